using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CashierCrisis.UserInterface;

namespace CashierCrisis.Managers
{
    /// <summary>
    /// stack of user interfaces: the top one is updated,
    /// all of them are drawn over the entities
    /// </summary>
    public class UIManager : DrawableGameComponent
    {
        private Dictionary<string, UI> _interfaces = new Dictionary<string, UI>();
        private List<UI> _stack = new List<UI>();
        private SpriteBatch _spriteBatch;

        public UIManager(Game game) : base(game)
        {
            _spriteBatch = new SpriteBatch(game.GraphicsDevice);
            DrawOrder = 1;
        }

        /// <summary>
        /// user interface on top of the stack
        /// </summary>
        public UI Current
        {
            get { return _stack[_stack.Count - 1]; }
        }

        public void AddUserInterface(string name, UI ui)
        {
            _interfaces.Add(name, ui);
        }

        public void PushUserInterface(string name)
        {
            _stack.Add(_interfaces[name]);
        }

        public void PopUserInterface()
        {
            _stack.RemoveAt(_stack.Count - 1);
        }

        /// <summary>
        /// replaces the top user interface
        /// </summary>
        public void SwapUserInterface(string name)
        {
            PopUserInterface();
            PushUserInterface(name);
        }

        public override void Update(GameTime gameTime)
        {
            Current.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            _spriteBatch.Begin();
            for (int i = 0; i < _stack.Count; i++)
            {
                if (_stack[i].Visible)
                {
                    _stack[i].Draw(_spriteBatch);
                }
            }
            _spriteBatch.End();
        }
    }
}
