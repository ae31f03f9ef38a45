using Microsoft.Xna.Framework;

namespace CashierCrisis.Scenes
{
    /// <summary>
    /// base of the game's scenes
    /// </summary>
    public class Scene
    {
        private Game _game;

        public Game Game
        {
            get { return _game; }
        }

        public Scene(Game game)
        {
            _game = game;
        }

        /// <summary>
        /// called when the scene becomes the current one
        /// </summary>
        public virtual void Enter()
        {
        }

        public virtual void Update(GameTime gameTime)
        {
        }
    }
}
