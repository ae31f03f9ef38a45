/*
 * Base of every screen. It holds widgets in the order they were added and keeps a single selected
 * index that moves only over active widgets. Subclasses build their widgets in the constructor
 * with AddButton or AddText. They then drive the selection from Update through NextWidget and
 * PreviousWidget and read it with SelectedWidget. WidgetState 1 marks the selected widget, and 0
 * marks one that lost the selection. The constructor pulls the scene, UI, input and font managers
 * from the game's services, so those must be registered before any screen is built.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CashierCrisis.Managers;

namespace CashierCrisis.UserInterface
{
    /// <summary>
    /// base of every screen: a list of widgets, one of the active ones selected
    /// </summary>
    public class UI
    {
        private SceneManager _sceneManager;
        private UIManager _uiManager;
        private InputManager _input;
        private SpriteFont _font;
        private List<UIWidget> _widgets = new List<UIWidget>();
        /// <summary>
        /// -1 means no active widget has been added yet, and navigation does nothing until one is.
        /// </summary>
        private int _selected = -1;
        private bool _visible = true;

        public SceneManager SceneManager
        {
            get { return _sceneManager; }
        }

        public UIManager UIManager
        {
            get { return _uiManager; }
        }

        protected InputManager Input
        {
            get { return _input; }
        }

        protected SpriteFont Font
        {
            get { return _font; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public UI(Game game)
        {
            _sceneManager = game.Services.GetService(typeof(SceneManager)) as SceneManager;
            _uiManager = game.Services.GetService(typeof(UIManager)) as UIManager;
            _input = game.Services.GetService(typeof(InputManager)) as InputManager;
            _font = (game.Services.GetService(typeof(FontManager)) as FontManager).GetFont("Default");
        }

        /// <summary>
        /// adds a widget; the first active one is selected
        /// </summary>
        public void AddWidget(UIWidget widget)
        {
            widget.ParentUI = this;
            _widgets.Add(widget);

            // Only the first active widget takes the selection. Later widgets and inactive labels
            // leave it alone, so adding a label then a button selects index 1.
            if (_selected < 0 && widget.Active)
            {
                _selected = _widgets.Count - 1;
                widget.WidgetState = 1;
            }
        }

        protected UIButton AddButton(string text, Vector2 position)
        {
            UIButton button = new UIButton(text, Color.Red);
            button.Font = Font;
            button.Position = position;
            AddWidget(button);
            return button;
        }

        protected void AddText(string text, Vector2 position)
        {
            UIText label = new UIText(text);
            label.Font = Font;
            label.Position = position;
            // Inactive text is never selected and is skipped when the selection moves.
            label.Active = false;
            AddWidget(label);
        }

        public void NextWidget()
        {
            SelectWidget(1);
        }

        public void PreviousWidget()
        {
            SelectWidget(-1);
        }

        public UIWidget SelectedWidget()
        {
            // Null when the screen has no active widget, for example one made only of text.
            return (_selected < 0) ? null : _widgets[_selected];
        }

        /// <summary>
        /// moves the selection by step over the active widgets, wrapping round
        /// </summary>
        private void SelectWidget(int step)
        {
            // With nothing selected there is nothing to move from, so the call is ignored.
            if (_selected < 0)
            {
                return;
            }

            int index = _selected;
            do
            {
                // Adding Count before the modulo keeps a step of -1 from going negative. With 3
                // widgets at index 0, (0 - 1 + 3) % 3 = 2, and a step of 1 from index 2 wraps to
                // 0.
                index = (index + step + _widgets.Count) % _widgets.Count;
            } while (!_widgets[index].Active);

            // The old widget is cleared before the index changes, so only one widget ever holds
            // state 1.
            _widgets[_selected].WidgetState = 0;
            _selected = index;
            _widgets[_selected].WidgetState = 1;
        }

        /// <summary>
        /// Does nothing by default. Screens override it to act on their own widgets.
        /// </summary>
        public virtual void WidgetCallback(UIWidget widget)
        {
        }

        public virtual void Update(GameTime gameTime)
        {
            // Every widget is updated, whether it is active or visible.
            for (int i = 0; i < _widgets.Count; i++)
            {
                _widgets[i].Update(gameTime);
            }
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < _widgets.Count; i++)
            {
                // Hidden widgets are skipped when drawing but are still updated.
                if (_widgets[i].Visible)
                {
                    _widgets[i].Draw(spriteBatch);
                }
            }
        }
    }
}
