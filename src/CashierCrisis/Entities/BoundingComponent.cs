/*
 * Each update, clamps the entity's position so its whole sprite stays inside the ScreenRect
 * parameter. It reads the sprite's size from the entity's "sprite" component, so both the
 * parameter and that component must exist.
 */
using Microsoft.Xna.Framework;
using CashierCrisis.Core;

namespace CashierCrisis.Entities
{
    /// <summary>
    /// keeps the entity's sprite inside the screen
    /// </summary>
    public class BoundingComponent : Component
    {
        public BoundingComponent(string name) : base(name)
        {
        }

        public override void Update(GameTime gameTime)
        {
            Rectangle screen = Parameters.GetParam<Rectangle>("ScreenRect");
            var sprite = Entity.GetComponent("sprite") as StaticSpriteComponent;

            // The upper bound subtracts the sprite size because Position is the sprite's top-left
            // corner. On an 800-wide screen, a 32-wide sprite's X is kept between 0 and 768.
            Entity.Position.X = MathHelper.Clamp(Entity.Position.X, screen.Left, screen.Right - sprite.Sprite.Width);
            Entity.Position.Y = MathHelper.Clamp(Entity.Position.Y, screen.Top, screen.Bottom - sprite.Sprite.Height);
        }
    }
}
