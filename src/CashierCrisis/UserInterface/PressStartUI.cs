/*
 * A title screen that shows a single prompt at the MenuSlot1 position read from the shared
 * parameters. On each update it polls all four gamepads for Start. The first pad that presses
 * Start becomes the input manager's player, and the screen moves to the main menu. The input
 * manager's confirm button also leads to the main menu.
 */
using CashierCrisis.Managers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace CashierCrisis.UserInterface
{
    public class PressStartUI : UI
    {
        UIText startGame;
        public PressStartUI(Game game) : base(game)
        {
            FontManager fonts = (CashierGame.Instance.Services.GetService(typeof(FontManager)) as FontManager);
            var font1 = fonts.GetFont("Default");

            startGame = new UIText("Press Start to Begin");
            startGame.Font = font1;
            startGame.Position = Core.Parameters.GetParam<Vector2>("MenuSlot1");

            AddWidget(startGame);
        }

        public override void Update(GameTime gameTime)
        {
            // Pads are checked from PlayerIndex.One upward, so if several press Start in the same
            // frame the lowest index wins.
            for (int i = 0; i < 4; i++)
            {
                PlayerIndex player = (PlayerIndex)i;
                GamePadState state = GamePad.GetState(player);

                if (state.IsButtonDown(Buttons.Start))
                {

                    InputManager inputManager = (CashierGame.Instance.Services.GetService(typeof(InputManager)) as InputManager);
                    inputManager.Player = player;

                    // The screen hides itself before swapping. The break stops any further checks
                    // in this frame, so only one swap happens.
                    this.Visible = false;
                    UIManager.SwapUserInterface("MainMenu");
                    break;
                }

                InputManager input = (CashierGame.Instance.Services.GetService(typeof(InputManager)) as InputManager);

                // Unlike Start, confirm leaves the input manager's Player unchanged.
                if (input.ConfirmButton())
                {
                    this.Visible = false;
                    UIManager.SwapUserInterface("MainMenu");
                    break;
                }
            }
            base.Update(gameTime);
        }
    }
}
