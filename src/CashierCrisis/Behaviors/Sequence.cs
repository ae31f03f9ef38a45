/*
 * Runs children one after another, moving to the next only when the current one completes. A
 * running child holds the sequence and a failed child fails it. The index is kept across calls, so
 * the same instance resumes where it stopped.
 */
using Microsoft.Xna.Framework;

namespace CashierCrisis.Behaviors
{
    /// <summary>
    /// runs its children in order, one at a time
    /// </summary>
    public class Sequence : Composite
    {
        private int _childIndex = 0;

        public override Status Execute(GameTime gameTime)
        {
            if (_childIndex >= Children.Count)
            {
                return Completed;
            }

            switch (Children[_childIndex].Execute(gameTime))
            {
                case Status.Running: return Running;
                case Status.Failed: return Failed;
            }

            // With two children, completing the second returns Completed in the same tick.
            _childIndex++;
            return (_childIndex < Children.Count) ? Running : Completed;
        }
    }
}
