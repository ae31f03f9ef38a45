/*
 * Builds a game object from components, each given a back-reference to the entity. Through it,
 * components find their siblings by name and share the entity's Position. Update and Draw pass
 * through every component in the order the components were added.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CashierCrisis.Entities
{
    public delegate void EntityDelegate(Entity entity);

    /// <summary>
    /// game object made of named components
    /// </summary>
    public class Entity
    {
        /// <summary>
        /// A static counter shared by all entities. Each new entity takes the next value, starting
        /// at 0.
        /// </summary>
        private static int _nextID = 0;

        /// <summary>
        /// A public field rather than a property, so components can assign Position.X and
        /// Position.Y directly. On a property, that assignment would change a copy and not compile.
        /// </summary>
        public Vector2 Position;

        private int _id;
        private List<Component> _components = new List<Component>();

        public int ID
        {
            get { return _id; }
        }

        public Entity()
        {
            _id = _nextID++;
        }

        public void AddComponent(Component component)
        {
            _components.Add(component);
            component.Entity = this;
        }

        public Component GetComponent(string name)
        {
            // Returns the first component with that name, or null when none matches.
            return _components.Find(component => component.Name == name);
        }

        public void Update(GameTime gameTime)
        {
            for (int i = 0; i < _components.Count; i++)
            {
                _components[i].Update(gameTime);
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < _components.Count; i++)
            {
                _components[i].Draw(spriteBatch);
            }
        }
    }
}
