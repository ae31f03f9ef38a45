using System;

using Microsoft.Xna.Framework;
using CashierCrisis.Entities;

namespace CashierCrisis.Behaviors
{
    /// <summary>
    /// Base condition action node
    /// </summary>
    public class Condition : Action
    {
        /// <summary>
        /// Condition evaluation method
        /// </summary>
        public EvaluateDelegate Evaluation { get; set; }

        /// <summary>
        /// flag for whether or not condition should be evaluated
        /// each update tic
        /// </summary>
        public bool IsContinuous {get; set;}

        /// <summary>
        /// Executes the behavior node
        /// Runs for continuous conditions
        /// completes for single evaluations
        /// </summary>
        /// <param name="gameTime">GameTime dt for update tic</param>
        /// <returns>Behavior Status</returns>
        public override Status Execute(GameTime gameTime)
        {
            /* evaluate condition */
            bool result = Evaluate();

            /* if the node failed */
            if (!result)
            {
                /* return a failed node */
                return Failed;
            }

            // Reaching here means the evaluation was true. A false result has already returned
            // Failed.
            if (!IsContinuous)
            {
                /* non continuing conditions are completed */
                return Completed;
            }

            /* continuous conditions are running */
            return Running;
        }

        /// <summary>
        /// Virtual method for custom evaluations
        /// </summary>
        /// <returns>True/False</returns>
        public virtual bool Evaluate()
        {
            // Invokes the Evaluation delegate, which throws if it was never set. Subclasses that
            // override Evaluate don't need it.
            return Evaluation();
        }
    }
}
