/* Stand-in for XNA's GamerServicesComponent (the sign-in service), which
 * MonoGame does not have: a plain game component that does nothing. */
namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
