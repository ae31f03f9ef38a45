/*
 * Shows the list of controls and a Back button. Confirming returns to the main menu by changing
 * the scene and replacing this interface on top of the UI stack.
 */
using Microsoft.Xna.Framework;

namespace CashierCrisis.UserInterface
{
    /// <summary>
    /// lists the controls
    /// </summary>
    public class HelpUI : UI
    {
        public HelpUI(Game game) : base(game)
        {
            AddText("Arrow keys or left stick: walk the cashier\n" +
                    "Menus: Left and Right choose, Enter or A confirms\n" +
                    "In the store: T toggle mood growth, Y toggle mood decay,\n" +
                    "PageUp / PageDown longer / shorter time between customers,\n" +
                    "Q / A mood growth rate, W / S mood decay rate, E / D customer speed,\n" +
                    "P or Start pause, G show the path graph\n" +
                    "F: full screen    Esc: quit", new Vector2(100, 100));
            AddButton("Back", new Vector2(100, 600));
        }

        /// <summary>
        /// Any widget callback goes back to the main menu, whichever widget raised it. The scene
        /// and the top interface change together, so the menu scene and the menu interface stay in
        /// step.
        /// </summary>
        public override void WidgetCallback(UIWidget widget)
        {
            SceneManager.ChangeScene("MainMenu");
            UIManager.SwapUserInterface("MainMenu");
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Confirming presses the selected widget. The cast assumes that widget is an IButton.
            if (Input.ConfirmButton())
                (SelectedWidget() as IButton).OnPressed();
        }
    }
}
