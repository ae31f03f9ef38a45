/*
 * An action that walks its entity toward Destination using Arrive steering. It reports Running
 * until the entity is within 0.9 units, then turns Arrive off and reports Completed.
 */
using CashierCrisis.Entities;
using Microsoft.Xna.Framework;
using System;

namespace CashierCrisis.Behaviors
{
    public class Move : Action
    {
        private Vector2 _destination;

        public Vector2 Destination
        {
            get { return _destination; }
            set {_destination = value; }
        }

        public override Status Execute(GameTime gameTime)
        {
            SteeringComponent steering = (Entity.GetComponent("steering") as SteeringComponent);
            if (ReachedDestination())
            {
                steering.ToggleSteeringBehavior(SteeringBehavior.Arrive, false);
                return Completed;
            }
            else
            {
                //"Action not completed this frame"
                steering.TargetPosition = Destination;
                // The target is reassigned every frame, so changing Destination in the middle of a
                // move redirects the entity on the next Execute.
                steering.ToggleSteeringBehavior(SteeringBehavior.Arrive, true);
                return Running;
            }
        }

        public bool ReachedDestination()
        {
            // This is the Euclidean distance, compared inclusively. For example, an entity at
            // (3,4) with a destination at the origin is 5 units away, so the move is not finished.
            return ((Destination - Entity.Position).Length() <= 0.9);
        }
       
        
    }
}
