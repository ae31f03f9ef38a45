/*
 * Text widget that draws in its highlight color whenever WidgetState is 1 or more, and fires its
 * callback on every update while WidgetState is 2.
 */
using CashierCrisis.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace CashierCrisis.UserInterface
{
    public class UIButton : UIText, IButton
    {
        private Color _highlightColor;

        public Color HighlightColor
        {
            get { return _highlightColor; }
            set { _highlightColor = value; }
        }

        public UIButton(string text, Color highlightColor)
            : base(text)
        {
            _highlightColor = highlightColor;
        }

        /// <summary>
        /// WidgetState 2 counts as pressed: OnCallback runs on each update for as long as the state
        /// stays 2, not just once.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            /* do update button */
            if (WidgetState == 2)
            {
                OnCallback();
            }            
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (WidgetState == 0)
            {
                base.Draw(spriteBatch);
            } /* if button highlight */
            else if (WidgetState >= 1)
            {
                spriteBatch.DrawString(Font, Text, Position, HighlightColor);
            }
        }

        /// <summary>
        /// Reports to the parent UI rather than to the widget's own Callback, so ParentUI must be
        /// set first.
        /// </summary>
        public void OnPressed()
        {
            ParentUI.WidgetCallback(this);
        }

    }
}
