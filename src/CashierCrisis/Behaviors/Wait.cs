/*
 * Adds each frame's elapsed game time to a running total and reports Running until the total
 * reaches Miliseconds. With Miliseconds at 500 and about 16.7 ms per frame, it completes around
 * the 30th call.
 */
using Microsoft.Xna.Framework;

namespace CashierCrisis.Behaviors
{
    /// <summary>
    /// runs until its time in game milliseconds has passed
    /// </summary>
    public class Wait : Action
    {
        private int _miliseconds;
        private double _elapsed = 0;

        public int Miliseconds
        {
            get { return _miliseconds; }
            set { _miliseconds = value; }
        }

        public override Status Execute(GameTime gameTime)
        {
            _elapsed += gameTime.ElapsedGameTime.TotalMilliseconds;
            return (_elapsed >= Miliseconds) ? Completed : Running;
        }
    }
}
