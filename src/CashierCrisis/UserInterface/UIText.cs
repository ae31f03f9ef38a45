/*
 * Widget that draws one string at its position in WidgetColor, using its assigned font.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CashierCrisis.UserInterface
{
    public class UIText : UIWidget
    {
        private SpriteFont _font;
        private string _text;

        public SpriteFont Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public UIText(string text)
        {
            _text = text;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The constructor does not set Font, so it must be assigned before Draw is called.
            spriteBatch.DrawString(Font, Text, Position, WidgetColor);
        }
    }
}
