/*
 * Pause screen with a "Paused" label and a Resume button 60 units below the "MenuSlot1" position.
 * On confirm it presses the selected widget.
 */
using Microsoft.Xna.Framework;
using CashierCrisis.Core;

namespace CashierCrisis.UserInterface
{
    /// <summary>
    /// shown over the stage while play is paused
    /// </summary>
    public class PauseUI : UI
    {
        public PauseUI(Game game) : base(game)
        {
            Vector2 slot = Parameters.GetParam<Vector2>("MenuSlot1");
            AddText("Paused", slot);
            // The label is inactive, so Resume is the only selectable widget and is selected as
            // soon as it is added.
            AddButton("Resume", slot + new Vector2(0, 60));
        }

        public override void WidgetCallback(UIWidget widget)
        {
            // Any callback pops this screen off through the UIManager, since Resume is the only
            // button.
            UIManager.PopUserInterface();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            if (Input.ConfirmButton())
                (SelectedWidget() as IButton).OnPressed();
        }
    }
}
