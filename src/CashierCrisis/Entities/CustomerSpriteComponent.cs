/*
 * Chooses the customer's texture on every draw from CustomerName, Color and the MoodName of the
 * entity's "mood" component. The picture therefore follows mood changes without an update step,
 * but that component must exist.
 */
using Microsoft.Xna.Framework.Graphics;

namespace CashierCrisis.Entities
{
    /// <summary>
    /// draws the customer's sprite for its name, mood and color
    /// </summary>
    public class CustomerSpriteComponent : Component
    {
        private CustomerColor _color;
        private string _customerName;

        public CustomerColor Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }

        public CustomerSpriteComponent(string name) : base(name)
        {
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            var mood = Entity.GetComponent("mood") as MoodComponent;
            Texture2D sprite = CustomerSpriteContent.GetSprite(CustomerName, mood.MoodName, Color);
            // The type name is fully qualified because the Color property hides the XNA Color type
            // here. White draws the texture untinted.
            spriteBatch.Draw(sprite, Entity.Position, Microsoft.Xna.Framework.Color.White);
        }
    }
}
