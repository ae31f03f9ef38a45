/*
 * Draws a horizontal bar from one sprite: a full-width background strip, then a fill strip whose
 * width is Current taken as a percentage of the sprite width, colored LowColor once Current drops
 * to Low or below.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CashierCrisis.Entities
{
    public class StatusBarComponent : Component
    {
        public Texture2D Sprite
        {
            get { return _sprite; }
            set { _sprite = value; }
        }

        public Vector2 Position
        {
            get { return _position; }
            set { _position = value; }
        }
        public Color FillColor
        {
            get { return _fillColor; }
            set { _fillColor = value; }
        }
        public Color LowColor
        {
            get { return _lowColor; }
            set { _lowColor = value; }
        }
        public int Low
        {
            get { return _low; }
            set { _low = value; }
        }
        public int Current
        {
            get { return _current; }
            set { _current = value; }
        }
        public int BarHeight
        {
            get { return _barHeight; }
            set { _barHeight = value; }
        }

        private Texture2D _sprite;
        private Vector2 _position;
        private Color _fillColor;
        private Color _lowColor;
        private int _low;
        private int _current;
        private int _barHeight;

        public StatusBarComponent(string name):base(name)
        {
            BarHeight = 24;
            FillColor = Color.Green;
            LowColor = Color.Red;
            // The bar switches color at the mood threshold MoodComponent.AngryMood unless Low is
            // changed after construction.
            Low = MoodComponent.AngryMood;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The sprite holds two stacked strips of BarHeight rows each: the top one is drawn
            // whole as the background, the one below it is cropped for the fill.
            spriteBatch.Draw(Sprite, Position, new Rectangle(0, 0, Sprite.Width, BarHeight), Color.White);

            Color color = (Current > Low) ? FillColor : LowColor;
            //create rect for remainder
            var fillRect = new Rectangle(0,
                                         BarHeight,
                                         (int)(Sprite.Width * (Current / 100.0)),
                                         BarHeight
                                        );

            // Fill width scales with Current / 100: with a 200-pixel sprite and Current 40, the
            // leftmost 80 pixels of the lower strip are drawn over the background.
            spriteBatch.Draw(Sprite, Position, fillRect, color);

        }
    }
}
