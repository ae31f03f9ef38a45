/*
 * A confirmation screen for quitting. It gets the default font and the input manager from the
 * game's service container, then places Yes and No buttons and a question text. On update, left
 * and right input move the selection between widgets, and confirm presses the selected widget.
 * WidgetCallback then exits the game for Yes or swaps back to the MainMenu interface for No.
 */
using CashierCrisis.Managers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CashierCrisis.UserInterface
{
    public class ExitGameUI : UI
    {
        private InputManager input;
        private UIButton yesButton;
        private UIButton noButton;
        private UIText sureText;
        public ExitGameUI(Game game) : base(game)
        {
            FontManager fonts = (CashierGame.Instance.Services.GetService(typeof(FontManager)) as FontManager);
            SpriteFont font1 = fonts.GetFont("Default");

            input = (CashierGame.Instance.Services.GetService(typeof(InputManager)) as InputManager);
            yesButton = new UIButton("Yes", Color.Yellow);
            yesButton.Font = font1;
            yesButton.Position = new Vector2(SceneManager.RightAlign, 600);

            noButton = new UIButton("No", Color.Yellow);
            noButton.Font = font1;
            // No sits 100 pixels left of Yes on the same row, and the question text sits above
            // them at height 450.
            noButton.Position = new Vector2(SceneManager.RightAlign - 100, 600);
            sureText = new UIText("Are you sure you want to exit?");
            sureText.Font = font1;
            sureText.Position = new Vector2(SceneManager.RightAlign - 410, 450);
            sureText.Active = false;

            // The order of AddWidget calls sets the order that NextWidget and PreviousWidget step
            // through.
            AddWidget(yesButton);
            AddWidget(noButton);
            AddWidget(sureText);

        }

        public override void WidgetCallback(UIWidget widget)
        {
            if(widget == yesButton)
            {
                SceneManager.Game.Exit();
            }
            if(widget == noButton)
            {
                UIManager.SwapUserInterface("MainMenu");
            }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Left calls NextWidget, so from Yes the selection moves to No, which is drawn to its
            // left. Right steps back the other way.
            if (input.LeftButton())
                NextWidget();
            if (input.RightButton())
                PreviousWidget();
            if (input.ConfirmButton())
            {
                // Confirm acts on the currently selected widget, which is expected to be one of
                // the two buttons.
                IButton button = (SelectedWidget() as IButton);
                button.OnPressed();
            }
        }
    }
}
