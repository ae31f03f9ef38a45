/*
 * Tests whether another entity is in reach by comparing the squared distance between positions
 * with Radius. Radius therefore holds the squared reach: a reach of 10 units needs a Radius of
 * 100.
 */
using Microsoft.Xna.Framework;

namespace CashierCrisis.Entities
{
    public class CollisionComponent : Component
    {
        private float _radius;

        /// <summary>
        /// squared reach of the entity
        /// </summary>
        public float Radius
        {
            get { return _radius; }
            set { _radius = value; }
        }

        public CollisionComponent(string name) : base(name)
        {
        }

        public bool Collide(Entity other)
        {
            return Vector2.DistanceSquared(Entity.Position, other.Position) <= Radius;
        }
    }
}
