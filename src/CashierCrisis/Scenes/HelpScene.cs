/*
 * Scene that is current while the help screen shows; it keeps Scene's empty hooks.
 */
using Microsoft.Xna.Framework;

namespace CashierCrisis.Scenes
{
    public class HelpScene : Scene
    {
        public HelpScene(Game game) : base(game)
        {
        }
    }
}
