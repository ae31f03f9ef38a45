/*
 * Shows a line of key hints during play and forwards single key presses to the current stage.
 * Paired keys raise and lower the same setting: the interval moves by 500, and the growth rate,
 * decay rate and speed move by 1. Pause and Graph are pushed over this interface, unlike the menu,
 * which swaps interfaces. PauseUI pops itself when its button's callback fires.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using CashierCrisis.Scenes;

namespace CashierCrisis.UserInterface
{
    /// <summary>
    /// shown during play: key hints and the keys that reach the stage
    /// </summary>
    public class StageUI : UI
    {
        public StageUI(Game game) : base(game)
        {
            // The hint line sits near the bottom-left corner at (8, 690) and is inactive text, so
            // this screen has no selectable widget.
            AddText("T/Y growth/decay  PgUp/PgDn interval  Q/A growth rate  W/S decay rate  E/D speed  P pause  G graph",
                    new Vector2(8, 690));
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // The stage is fetched from the current scene on every frame rather than stored, and
            // the current scene is read as a PlayScene.
            Stage stage = (SceneManager.CurrentScene as PlayScene).Stage;

            if (Input.IsNewKeyPress(Keys.T))
                stage.ToggleGrowth();
            if (Input.IsNewKeyPress(Keys.Y))
                stage.ToggleDecay();
            if (Input.IsNewKeyPress(Keys.PageUp))
                stage.IncreaseInterval(500);
            if (Input.IsNewKeyPress(Keys.PageDown))
                stage.DecreaseInterval(500);
            if (Input.IsNewKeyPress(Keys.Q))
                stage.IncreaseMoodGrowthRate(1);
            if (Input.IsNewKeyPress(Keys.A))
                stage.DecreaseMoodGrowthRate(1);
            if (Input.IsNewKeyPress(Keys.W))
                stage.IncreaseMoodDecayRate(1);
            if (Input.IsNewKeyPress(Keys.S))
                stage.DecreaseMoodDecayRate(1);
            if (Input.IsNewKeyPress(Keys.E))
                stage.IncreaseSpeed(1);
            if (Input.IsNewKeyPress(Keys.D))
                stage.DecreaseSpeed(1);
            // Pause answers either the P key or a gamepad Start button.
            if (Input.IsNewKeyPress(Keys.P) || Input.IsNewButtonPress(Buttons.Start))
                UIManager.PushUserInterface("Pause");
            if (Input.IsNewKeyPress(Keys.G))
                UIManager.PushUserInterface("Graph");
        }
    }
}
