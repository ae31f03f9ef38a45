/*
 * Builds the main menu as a row of three buttons and turns presses into scene and interface
 * changes. The constructor lays out Play, Help and Exit from the "MenuSlot1" parameter. Update
 * moves the selection with left and right input and presses the selected widget on confirm.
 * WidgetCallback matches the widget it receives against the stored buttons.
 */
using Microsoft.Xna.Framework;
using CashierCrisis.Core;

namespace CashierCrisis.UserInterface
{
    public class MainMenuUI : UI
    {
        private UIButton _playButton;
        private UIButton _helpButton;
        private UIButton _exitButton;

        public MainMenuUI(Game game) : base(game)
        {
            // Buttons sit 150 units apart on one row, so a slot of (100, 400) puts Play at x 100,
            // Help at 250 and Exit at 400. Play is added first, so it starts selected.
            Vector2 slot = Parameters.GetParam<Vector2>("MenuSlot1");
            _playButton = AddButton("Play", slot);
            _helpButton = AddButton("Help", slot + new Vector2(150, 0));
            _exitButton = AddButton("Exit", slot + new Vector2(300, 0));
        }

        /// <summary>
        /// Widgets are compared by reference. Exit swaps only the interface and leaves the current
        /// scene as it is.
        /// </summary>
        public override void WidgetCallback(UIWidget widget)
        {
            if (widget == _playButton)
            {
                SceneManager.ChangeScene("Play");
                UIManager.SwapUserInterface("Stage");
            }
            if (widget == _helpButton)
            {
                SceneManager.ChangeScene("Help");
                UIManager.SwapUserInterface("Help");
            }
            if (widget == _exitButton)
            {
                UIManager.SwapUserInterface("Exit");
            }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            if (Input.LeftButton())
                PreviousWidget();
            if (Input.RightButton())
                NextWidget();
            if (Input.ConfirmButton())
                (SelectedWidget() as IButton).OnPressed();
        }
    }
}
