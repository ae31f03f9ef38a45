using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace CashierCrisis.Managers
{
    /// <summary>
    /// reads the keyboard and the player's gamepad each frame
    /// </summary>
    public class InputManager : GameComponent
    {
        private PlayerIndex _player = PlayerIndex.One;
        private KeyboardState _keyboard;
        private KeyboardState _previousKeyboard;
        private GamePadState _gamePad;
        private GamePadState _previousGamePad;

        public PlayerIndex Player
        {
            get { return _player; }
            set { _player = value; }
        }

        public InputManager(Game game) : base(game)
        {
        }

        public override void Update(GameTime gameTime)
        {
            _previousKeyboard = _keyboard;
            _previousGamePad = _gamePad;
            _keyboard = Keyboard.GetState();
            _gamePad = GamePad.GetState(Player);
        }

        /// <summary>
        /// key is down now
        /// </summary>
        public bool IsKeyPressed(Keys key)
        {
            return _keyboard.IsKeyDown(key);
        }

        /// <summary>
        /// button is down now
        /// </summary>
        public bool IsButtonPressed(Buttons button)
        {
            return _gamePad.IsButtonDown(button);
        }

        /// <summary>
        /// key is down now and was up the frame before
        /// </summary>
        public bool IsNewKeyPress(Keys key)
        {
            return _keyboard.IsKeyDown(key) && _previousKeyboard.IsKeyUp(key);
        }

        /// <summary>
        /// button is down now and was up the frame before
        /// </summary>
        public bool IsNewButtonPress(Buttons button)
        {
            return _gamePad.IsButtonDown(button) && _previousGamePad.IsButtonUp(button);
        }

        public bool LeftButton()
        {
            return IsNewKeyPress(Keys.Left) || IsNewButtonPress(Buttons.DPadLeft);
        }

        public bool RightButton()
        {
            return IsNewKeyPress(Keys.Right) || IsNewButtonPress(Buttons.DPadRight);
        }

        public bool ConfirmButton()
        {
            return IsNewKeyPress(Keys.Enter) || IsNewButtonPress(Buttons.A);
        }
    }
}
