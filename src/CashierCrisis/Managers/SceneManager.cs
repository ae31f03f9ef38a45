/*
 * Keeps scenes by name and forwards each framework update to the current scene. ChangeScene must
 * run before the first update, because until then no scene is current.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using CashierCrisis.Core;
using CashierCrisis.Scenes;

namespace CashierCrisis.Managers
{
    /// <summary>
    /// holds the game's scenes and updates the current one
    /// </summary>
    public class SceneManager : GameComponent
    {
        private Dictionary<string, Scene> _scenes = new Dictionary<string, Scene>();
        private Scene _currentScene;

        public SceneManager(Game game) : base(game)
        {
        }

        public Scene CurrentScene
        {
            get { return _currentScene; }
        }

        /// <summary>
        /// x at which right aligned widgets end
        /// </summary>
        public int RightAlign
        {
            // Example: a screen rectangle ending at x 1280 gives 1180. This needs the ScreenRect
            // parameter to be set.
            get { return Parameters.GetParam<Rectangle>("ScreenRect").Right - 100; }
        }

        public void AddScene(string name, Scene scene)
        {
            // Dictionary.Add throws if the name is already taken.
            _scenes.Add(name, scene);
        }

        /// <summary>
        /// Enter runs on every change, including a return to the same scene, so each scene's Enter
        /// must cope with repeated calls. PlayScene copes by building its stage only once.
        /// </summary>
        public void ChangeScene(string name)
        {
            _currentScene = _scenes[name];
            _currentScene.Enter();
        }

        public override void Update(GameTime gameTime)
        {
            _currentScene.Update(gameTime);
        }
    }
}
