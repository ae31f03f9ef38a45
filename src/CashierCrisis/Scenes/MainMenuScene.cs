/*
 * Scene that is current while the main menu shows; it keeps Scene's empty hooks.
 */
using Microsoft.Xna.Framework;

namespace CashierCrisis.Scenes
{
    public class MainMenuScene : Scene
    {
        public MainMenuScene(Game game) : base(game)
        {
        }
    }
}
