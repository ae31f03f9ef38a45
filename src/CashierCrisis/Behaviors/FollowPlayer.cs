/*
 * An action that keeps its entity trailing Player by switching the entity's Arrive steering on or
 * off on each Execute call.
 */
using CashierCrisis.Core;
using CashierCrisis.Entities;
using Microsoft.Xna.Framework;
using System;

namespace CashierCrisis.Behaviors
{
    public class FollowPlayer : Action
    {
        public SteeringComponent steering;
        Entity _player;
        private float _followDistance;

        public Entity Player
        {
            get { return _player; }
            set { _player = value; }
        }
        public float FollowDistance
        {
            get { return _followDistance; }
            set { _followDistance = value; }
        }

        public override Status Execute(GameTime gameTime)
        {
            // The steering component is looked up again on every call, and Player must already be
            // set because its Position is read directly.
            steering = (Entity.GetComponent("steering") as SteeringComponent);

            // Arrive stays on while the entity is more than 0.9 units from the player and turns
            // off once it is within that distance. For example, at 2 units the target is set and
            // the entity moves toward the player.
            if (!Entity.Position.Close(Player.Position,.9f))
            {
                steering.TargetEntity = Player;
                steering.ToggleSteeringBehavior(SteeringBehavior.Arrive, true);


            }
            else
            {

                steering.ToggleSteeringBehavior(SteeringBehavior.Arrive, false);
            }

            // This always returns Running, so the action never completes on its own.
            return Running;
        }
    }
}
