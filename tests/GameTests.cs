/*
 * Runs the whole game through TestGame: each test starts a fresh game, presses keys frame by
 * frame, and checks the UI stack, the current scene and the store's entities.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using CashierCrisis.Entities;
using CashierCrisis.Managers;
using CashierCrisis.Scenes;
using CashierCrisis.UserInterface;
using Xunit;

namespace CashierCrisis.Tests
{
    public class GameTests
    {
        [Fact]
        public void StartOpensTheWindowOnPressStart()
        {
            // Start clears the customer sprite cache and sets the game's static instance before it
            // runs one frame, so one test's game does not carry into the next.
            using (CashierGame game = TestGame.Start())
            {
                Assert.Equal(1280, game.GraphicsDevice.PresentationParameters.BackBufferWidth);
                Assert.Equal(720, game.GraphicsDevice.PresentationParameters.BackBufferHeight);
                Assert.IsType<PressStartUI>(game.Service<UIManager>().Current);
            }
        }

        [Fact]
        public void MenusLeadToHelpAndExitAndBack()
        {
            using (CashierGame game = TestGame.Start())
            {
                UIManager ui = game.Service<UIManager>();
                // Each Press holds a key for two frames and releases it for one, so a check for a
                // new press sees it on one frame only.
                game.Press(Keys.Enter);
                Assert.IsType<MainMenuUI>(ui.Current);

                // Left lands on Exit, and two Rights from there land on Help, one widget per
                // press.
                game.Press(Keys.Left);
                Assert.Equal("Exit", (ui.Current.SelectedWidget() as UIText).Text);
                game.Press(Keys.Right, Keys.Right);
                Assert.Equal("Help", (ui.Current.SelectedWidget() as UIText).Text);

                // Choosing Help changes both the top interface and the scene, and Enter on the
                // help screen restores both.
                game.Press(Keys.Enter);
                Assert.IsType<HelpUI>(ui.Current);
                Assert.IsType<HelpScene>(game.Service<SceneManager>().CurrentScene);
                game.Press(Keys.Enter);
                Assert.IsType<MainMenuUI>(ui.Current);
                Assert.IsType<MainMenuScene>(game.Service<SceneManager>().CurrentScene);

                // Right from Help then Enter opens the exit prompt; Left then Enter there goes
                // back to the main menu.
                game.Press(Keys.Right, Keys.Enter);
                Assert.IsType<ExitGameUI>(ui.Current);
                game.Press(Keys.Left, Keys.Enter);
                Assert.IsType<MainMenuUI>(ui.Current);
            }
        }

        [Fact]
        public void PlayRunsTheStoreWithItsKeys()
        {
            using (CashierGame game = TestGame.Start())
            {
                UIManager ui = game.Service<UIManager>();
                // The first Enter leaves the press-start screen, and the second picks the menu's
                // starting selection, which enters play.
                game.Press(Keys.Enter, Keys.Enter);
                Stage stage = (game.Service<SceneManager>().CurrentScene as PlayScene).Stage;
                Assert.IsType<StageUI>(ui.Current);
                Assert.Equal(new Vector2(8, 500), stage.Register.Position);
                Assert.Equal(4, stage.ItemShelves.Count);

                /* the cashier walks right and stops at the screen's edge */
                game.Hold(400, Keys.Right);
                // 400 frames are enough to reach the edge, where X is held at 1280 - 48.
                Assert.Equal(1280 - 48, stage.Player.Position.X);

                /* 12 x PageDown: a customer every 400 ms instead of 6.4 s */
                game.Press(Enumerable.Repeat(Keys.PageDown, 12).ToArray());
                game.Frames(30);
                Entity customer = stage.Customers[0];

                // After Q, S and D the first customer carries growth 4, decay 1 and a speed cap of
                // 2.
                game.Press(Keys.Q, Keys.S, Keys.D);
                var mood = customer.GetComponent("mood") as MoodComponent;
                Assert.Equal(4, mood.MoodGrowthRate);
                Assert.Equal(1, mood.MoodDecayRate);
                Assert.Equal(2f, (customer.GetComponent("physics") as PhysicsComponent).MaxSpeed);

                game.Press(Keys.P);
                Assert.IsType<PauseUI>(ui.Current);
                // P pushes the pause screen, so PlayScene disables the entity manager and skips
                // stage updates; over 40 frames the customer stays put and no one arrives.
                Vector2 pausedAt = customer.Position;
                int customers = stage.Customers.Count;
                game.Frames(40);
                Assert.Equal(pausedAt, customer.Position);
                Assert.Equal(customers, stage.Customers.Count);

                game.Press(Keys.Enter);
                Assert.IsType<StageUI>(ui.Current);
                // Enter returns to StageUI, after which the customer moves again and more
                // customers arrive.
                game.Frames(40);
                Assert.NotEqual(pausedAt, customer.Position);
                Assert.True(stage.Customers.Count > customers);

                game.Press(Keys.G);
                Assert.IsType<GraphDisplayUI>(ui.Current);
                game.Press(Keys.G);
                Assert.IsType<StageUI>(ui.Current);
            }
        }

        [Fact]
        public void MoodRisesNearTheCashierAndFallsAway()
        {
            using (CashierGame game = TestGame.Start())
            {
                game.Press(Keys.Enter, Keys.Enter);
                Stage stage = (game.Service<SceneManager>().CurrentScene as PlayScene).Stage;
                game.Press(Enumerable.Repeat(Keys.PageDown, 12).ToArray());
                game.Frames(30);
                Entity customer = stage.Customers[0];
                var mood = customer.GetComponent("mood") as MoodComponent;

                // Putting the cashier on the customer raises its mood over 60 frames, and moving
                // the cashier to (1200, 650) lowers it.
                stage.Player.Position = customer.Position;
                double before = mood.Mood;
                game.Frames(60);
                Assert.True(mood.Mood > before);

                stage.Player.Position = new Vector2(1200, 650);
                before = mood.Mood;
                game.Frames(60);
                Assert.True(mood.Mood < before);
            }
        }
    }
}
