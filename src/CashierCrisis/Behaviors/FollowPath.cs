/*
 * Feeds the path's points one at a time to the base Move as its destination, and moves to the next
 * point when Move reports Completed. It stays Running until it is past the last point, and an
 * empty path completes at once.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace CashierCrisis.Behaviors
{
    /// <summary>
    /// moves the entity through each point of the path in turn
    /// </summary>
    public class FollowPath : Move
    {
        private List<Vector2> _path = new List<Vector2>();
        private int _pointIndex = 0;

        public List<Vector2> Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public override Status Execute(GameTime gameTime)
        {
            if (_pointIndex < Path.Count)
            {
                Destination = Path[_pointIndex];
                if (base.Execute(gameTime) == Status.Completed)
                {
                    _pointIndex++;
                }
            }
            // This check runs after the index advances, so the tick that reaches the last point
            // already returns Completed.
            return (_pointIndex < Path.Count) ? Running : Completed;
        }
    }
}
