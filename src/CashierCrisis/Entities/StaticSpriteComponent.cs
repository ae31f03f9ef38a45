/*
 * Draws one texture at the entity's position, top-left aligned and untinted. BoundingComponent
 * reads this texture's size, so Sprite must be set before either of them runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CashierCrisis.Entities
{
    public class StaticSpriteComponent : Component
    {
        private Texture2D _sprite;

        public Texture2D Sprite
        {
            get { return _sprite; }
            set { _sprite = value; }
        }

        public StaticSpriteComponent(string name) : base(name)
        {
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Sprite, Entity.Position, Color.White);
        }
    }
}
