/*
 * Base for UI elements. It holds position, drawing and state settings plus an optional callback,
 * and its Update and Draw are empty for subclasses to fill in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CashierCrisis.UserInterface
{
    public class UIWidget
    {
        /// <summary>
        /// Widgets start active and visible.
        /// </summary>
        private bool _active = true;
        private bool _visible = true;

        private Vector2 _position;
        private float _scale;
        private float _rotation;
        private Rectangle _bounds;
        private Vector2 _origin;
        /// <summary>
        /// Black is the default color, and UIText draws its text in it.
        /// </summary>
        private Color _color = Color.Black;
        /// <summary>
        /// A plain int: UIButton treats 0 as normal, 1 or more as highlighted and 2 as pressed.
        /// </summary>
        private int _widgetState;
        /// <summary>
        /// The UI this widget belongs to; UIButton.OnPressed calls back through it.
        /// </summary>
        private UI _parentUI;

        /// <summary>
        /// Widget callback / link
        /// </summary>
        public WidgetCallback Callback;

        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public Vector2 Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public float Scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        public float Rotation
        {
            get { return _rotation; }
            set { _rotation = value;}
        }

        public Rectangle Bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        public Vector2 Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        public Color WidgetColor
        {
            get { return _color; }
            set { _color = value; }
        }

        public int WidgetState
        {
            get { return _widgetState; }
            set { _widgetState = value; }
        }

        public UI ParentUI
        {
            get { return _parentUI; }
            set { _parentUI = value; }
        }

        /// <summary>
        /// Virtual callback method
        /// </summary>
        public virtual void OnCallback()
        {
            // Does nothing when no callback is set. The widget passes itself to the callback, so
            // the handler can tell which widget fired.
            if (Callback != null)
                Callback(this);
        }

        /// <summary>
        /// Virtual update method
        /// </summary>
        /// <param name="gameTime"></param>
        public virtual void Update(GameTime gameTime)
        {

        }

        /// <summary>
        /// Virtual draw method
        /// </summary>
        /// <param name="spriteBatch"></param>
        public virtual void Draw(SpriteBatch spriteBatch)
        {

        }
    }
}
