using Microsoft.Xna.Framework;
using CashierCrisis.Managers;
using CashierCrisis.UserInterface;

namespace CashierCrisis.Scenes
{
    /// <summary>
    /// the store: builds the stage once and runs it while play is not paused
    /// </summary>
    public class PlayScene : Scene
    {
        private Stage _stage;
        private UIManager _uiManager;
        private EntityManager _entityManager;

        public Stage Stage
        {
            get { return _stage; }
        }

        public PlayScene(Game game) : base(game)
        {
        }

        public override void Enter()
        {
            if (_stage == null)
            {
                _uiManager = Game.Services.GetService(typeof(UIManager)) as UIManager;
                _entityManager = Game.Services.GetService(typeof(EntityManager)) as EntityManager;
                _stage = new Stage();
                _stage.Initialize(Game.Content);
            }
        }

        public override void Update(GameTime gameTime)
        {
            /* the stage and its entities rest while the pause screen shows */
            _entityManager.Enabled = !(_uiManager.Current is PauseUI);
            if (_entityManager.Enabled)
            {
                _stage.Update(gameTime);
            }
        }
    }
}
