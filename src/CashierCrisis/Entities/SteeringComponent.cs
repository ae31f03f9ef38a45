/*
 * Combines the enabled steering behaviors into one force, capped by the physics component's
 * MaxForce, and applies it to velocity and position on each update. OnAttached must run first,
 * because it fetches the entity's "physics" component that every force and the movement step read.
 * Behaviors are switched with ToggleSteeringBehavior, and their targets come from TargetPosition,
 * TargetEntity and Neighbors, which must be set for whichever behaviors are on.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CashierCrisis.Entities
{
    public class SteeringComponent : Component
    {
        private PhysicsComponent physics;
        private Vector2 steeringForce;

        /// <summary>
        /// The constructor adds all six behaviors as off, so the lookups in Update and Calculate
        /// find every key.
        /// </summary>
        private Dictionary<SteeringBehavior, bool> steeringBehaviors = new Dictionary<SteeringBehavior, bool>();

        

        public Vector2 TargetPosition
        {
            set { _targetPosition = value; }
            get { return _targetPosition; }
        }

        public Entity TargetEntity
        {
            set { _targetEntity = value; }
            get { return _targetEntity; }
        }

        public List<Entity> Neighbors
        {
            set { _neighbors = value; }
            get { return _neighbors; }
        }

        private Vector2 _targetPosition;
        private Entity _targetEntity;
        private List<Entity>_neighbors;

        public SteeringComponent(string name):base(name)
        {
            steeringBehaviors.Add(SteeringBehavior.Arrive, false);
            steeringBehaviors.Add(SteeringBehavior.Evade, false);
            steeringBehaviors.Add(SteeringBehavior.Flee, false);
            steeringBehaviors.Add(SteeringBehavior.Pursuit, false);
            steeringBehaviors.Add(SteeringBehavior.Seek, false);
            steeringBehaviors.Add(SteeringBehavior.Seperation, false);
        }

        public override void Update(GameTime gameTime)
        {
            // With nothing enabled, velocity, position and heading are left as they are for this
            // update.
            if (!steeringBehaviors[SteeringBehavior.Arrive] && !steeringBehaviors[SteeringBehavior.Evade] &&
                !steeringBehaviors[SteeringBehavior.Flee] && !steeringBehaviors[SteeringBehavior.Pursuit] &&
                !steeringBehaviors[SteeringBehavior.Seek] && !steeringBehaviors[SteeringBehavior.Seperation])
                return;

            Vector2 force = Calculate();

            // The change is applied once per call and is not scaled by elapsed gameTime.
            Vector2 acceleration = force / physics.Mass;

            physics.Velocity.X = physics.Velocity.X + acceleration.X;
            physics.Velocity.Y = physics.Velocity.Y + acceleration.Y;

            // Speed is clamped: a velocity of length 10 with MaxSpeed 4 is rescaled to length 4 in
            // the same direction.
            if(physics.Velocity.Length()> physics.MaxSpeed)
            {
                physics.Velocity = Vector2.Normalize(physics.Velocity) * physics.MaxSpeed;
            }

            this.Entity.Position.X += physics.Velocity.X;
            this.Entity.Position.Y += physics.Velocity.Y;

            // Heading is refreshed only while moving, so a stopped entity keeps its last heading
            // instead of normalizing a near-zero vector; Side is Heading turned a quarter turn.
            if(physics.Velocity.LengthSquared() > 0.0000001)
            {
                physics.Heading = Vector2.Normalize(physics.Velocity);
                physics.Side = new Vector2(-physics.Heading.Y, physics.Heading.X);
            }
        }

        private Vector2 Calculate()
        {
            // Behaviors are added in the order Seek, Flee, Arrive, Evade, Pursuit, Seperation, so
            // earlier ones take priority once MaxForce is reached.
            steeringForce = Vector2.Zero;
            Vector2 force;

            //this version of caluclate uses a prioritization method...
            //functioned cut short when a force reaches its limit

            if (steeringBehaviors[SteeringBehavior.Seek])
            {
                force = Seek(TargetPosition);
                // False means the budget was already spent, so the total so far is returned and
                // later behaviors are skipped.
                if (!AccumulateForce(ref steeringForce, force))
                {
                    return steeringForce;
                }
            }

            if (steeringBehaviors[SteeringBehavior.Flee])
            {
                force = Flee(TargetPosition) * 1.0f;
                if (!AccumulateForce(ref steeringForce, force))
                {
                    return steeringForce;
                }
            }

            if (steeringBehaviors[SteeringBehavior.Arrive])
            {
                force = Arrive(TargetPosition, 1) * 1.0f;
                if (!AccumulateForce(ref steeringForce, force))
                {
                    return steeringForce;
                }
            }

            if (steeringBehaviors[SteeringBehavior.Evade])
            {
                force = Evade(TargetEntity) * 1.0f;
                if (!AccumulateForce(ref steeringForce, force))
                {
                    return steeringForce;
                }
            }

            if (steeringBehaviors[SteeringBehavior.Pursuit])
            {
                force = Pursuit(TargetEntity) * 1.0f;
                if (!AccumulateForce(ref steeringForce, force))
                {
                    return steeringForce;
                }
            }

            if (steeringBehaviors[SteeringBehavior.Seperation])
            {
                force = Seperation(Neighbors);
                if (!AccumulateForce(ref steeringForce, force))
                {
                    return steeringForce;
                }
            }

            return steeringForce;
        }

        public void ToggleSteeringBehavior(SteeringBehavior behavior, bool on)
        {
            steeringBehaviors[behavior] = on;
        }

        /// <summary>
        /// Adds forceToAdd without letting the total pass MaxForce, returning false only when no
        /// budget remained beforehand. Example: MaxForce 10, total length 6, force length 8 gives
        /// forceLeft 4, so the force is shortened to length 4, added, and true is returned.
        /// </summary>
        private bool AccumulateForce(ref Vector2 runningTotal, Vector2 forceToAdd)
        {
            //calculates how much steering force the vehicle has used so far
            float forceMagnitude = runningTotal.Length();

            //calulcates how much force the vehicle has left to use
            float forceLeft = physics.MaxForce - forceMagnitude;

            //return false if there is no more force left to use
            if (forceLeft <= 0.0f) return false;

            float forceToAddMagnitude = forceToAdd.Length();

            //if the magnitude of the forceToAdd exceeds the amount left
            //truncat it then add to the steeringForce and return true
            if (forceToAddMagnitude < forceLeft)
            {
                runningTotal = runningTotal + forceToAdd;
            }
            else
            {
                runningTotal = runningTotal + ((Vector2.Normalize(forceToAdd) * forceLeft));
            }
            return true;
        }

        public Vector2 Seek(Vector2 TargetPos)
        {
            Vector2 desiredVelocity = Vector2.Normalize(TargetPos - this.Entity.Position) * physics.MaxSpeed;
            return desiredVelocity - physics.Velocity;
        }

        public Vector2 Flee(Vector2 TargetPos)
        {
            Vector2 desiredVelocity = Vector2.Normalize(this.Entity.Position - TargetPos) * physics.MaxSpeed;
            return desiredVelocity - physics.Velocity;
        }

        public Vector2 Arrive(Vector2 TargetPos, int deceleration)
        {
            Vector2 ToTarget = TargetPos - this.Entity.Position;

            //calculate the distance to the target
            float dist = ToTarget.Length();

            // The distance check avoids dividing by zero when the entity sits on the target, which
            // then gets no force.
            if (dist > 0.0f)
            {
                //Because Deceleration is entered as an int this may need tweaked
                float DecelerationTweaker = 0.3f;
                // Desired speed shrinks with distance: at distance 100 with deceleration 1 it is
                // 30, at 10 it is 3, and it is not limited to MaxSpeed here.
                float speed = dist / deceleration * DecelerationTweaker;

                //from here proceed just like Seek
                Vector2 DesiredVelocity = ToTarget * speed / dist;

                return DesiredVelocity - physics.Velocity;
            }
            return Vector2.Zero;

        }

        public Vector2 Pursuit(Entity evader)
        {
            var toEvader = evader.Position - this.Entity.Position;
            PhysicsComponent evadersPhysics = (PhysicsComponent)evader.GetComponent("physics");

            float relativeHeading = Vector2.Dot(physics.Heading, evadersPhysics.Heading);

            // When the evader is ahead and the headings are nearly opposite (dot product below
            // -0.95), the two are closing head-on, so its current position is sought directly.
            if ((Vector2.Dot(toEvader, physics.Heading) > 0) && (relativeHeading < -0.95))
            {
                return Seek(evader.Position);
            }

            // Look-ahead grows with distance and falls with the combined top speeds: distance 30
            // with speeds 2 and 1 predicts 10 updates ahead along the evader's velocity.
            float LookAheadTime = toEvader.Length() / (physics.MaxSpeed + evadersPhysics.MaxSpeed);

            return Seek(evader.Position + evadersPhysics.Velocity * LookAheadTime);

        }

        public Vector2 Evade(Entity pursuer)
        {
            var toPursuer = pursuer.Position - this.Entity.Position;
            PhysicsComponent pursuersPhysics = (PhysicsComponent)pursuer.GetComponent("physics");

            // Same prediction as Pursuit, but the pursuer's predicted position is fled from.
            float LookAheadTime = toPursuer.Length() / (physics.MaxSpeed + pursuersPhysics.MaxSpeed);

            return Flee(pursuer.Position + pursuersPhysics.Velocity * LookAheadTime);

        }

        public Vector2 Seperation(List<Entity> entities)
        {
            Vector2 steeringForce = Vector2.Zero;
            for(int i = 0; i< entities.Count;i++)
            {
                // Skipped by reference equality with this component's own entity, so Neighbors may
                // include it.
                if (entities[i] == this.Entity) continue;

                var toEntity = Entity.Position - entities[i].Position;

                // Each neighbor pushes away with strength 1/distance: one 2 units away adds a
                // vector of length 0.5. This local total is separate from the steeringForce field.
                steeringForce += Vector2.Normalize(toEntity) / toEntity.Length();
            }
            return steeringForce;
        }

        public override void OnAttached(Entity entity)
        {
            // Stored before base attachment; Update and every behavior read it.
            physics = (PhysicsComponent)entity.GetComponent("physics");
            base.OnAttached(entity);
        }


    }
}
