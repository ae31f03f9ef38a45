/*
 * Base for parts of an entity that the entity can update, draw and copy; assigning Entity calls
 * OnAttached so subclasses can react to being attached.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace CashierCrisis.Entities
{
    public abstract class Component
    {
        private string _name;
        private Entity _entity;
        
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Entity Entity
        {
            get { return _entity; }
            // OnAttached runs on every assignment, including a null value.
            set
            {
                _entity = value;
                OnAttached(_entity);
            }
        }

        public Component(string name)
        {
            _name = name;
        }
        
        /// <summary>
        /// Copies only the name; overrides add their own fields.
        /// </summary>
        public virtual void CopyTo(Component component)
        {
            component.Name = Name;
        }

        public virtual void Update(GameTime gameTime)
        {

        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {

        }

        public virtual void OnAttached(Entity entity)
        {
        }
    }
}
