/*
 * Motion state of an entity as a named component: a velocity plus mass, heading, side, speed cap
 * and force cap, all plain properties with no range checks, starting at mass 1, speed cap 3 and
 * force cap 2.
 */
using Microsoft.Xna.Framework;

namespace CashierCrisis.Entities
{
    public class PhysicsComponent : Component
    {
        /// <summary>
        /// A public field rather than a property, so callers can change Velocity.X or Velocity.Y in
        /// place.
        /// </summary>
        public Vector2 Velocity;

        private float _mass = 1;
        private Vector2 _heading;
        private Vector2 _side;
        private float _maxSpeed = 3;
        private float _maxForce = 2;

        public float Mass
        {
            get { return _mass; }
            set { _mass = value; }
        }

        public Vector2 Heading
        {
            get { return _heading; }
            set { _heading = value; }
        }

        public Vector2 Side
        {
            get { return _side; }
            set { _side = value; }
        }

        public float MaxSpeed
        {
            get { return _maxSpeed; }
            set { _maxSpeed = value; }
        }

        public float MaxForce
        {
            get { return _maxForce; }
            set { _maxForce = value; }
        }

        public PhysicsComponent(string name) : base(name)
        {
        }
    }
}
