/*
 * Runs its children in order, one child per Execute call, until one completes; a failed child
 * moves on to the next.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;

namespace CashierCrisis.Behaviors
{
    public class Selector : Composite
    {
        /// <summary>
        /// Index of the child to run on the next call, kept between calls.
        /// </summary>
        private int childIndex = 0;

        public override Status Execute(GameTime gameTime)
        {
            // Having no children, or none left to try, fails the selector and resets the index for
            // the next attempt.
            if(Children.Count == 0 || childIndex >= Children.Count)
            {
                childIndex = 0;
                return Failed;
            }

            Behavior node = Children[childIndex];

            switch (node.Execute(gameTime))
            {
                case Status.Completed:
                    childIndex = 0;
                    return Completed;
                case Status.Failed:
                    // With three children where child 0 fails, this call reports Running and child
                    // 1 runs on the next call.
                    childIndex++;
                    return Running;
                case Status.Running: return Running;
            }

            return base.Execute(gameTime);   
        }
    }
}
