/*
 * Runs every child each tick, in order, and combines their statuses. By default the first child to
 * fail or complete decides the result. AllFail and AllComplete instead require every child to
 * fail, or every child to complete, in the same tick. Any running child keeps the node Running.
 * Otherwise the result falls through to the base Execute.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace CashierCrisis.Behaviors
{
    public class Parallel : Composite
    {
        public bool AllFail { get; set; }
        public bool AllComplete { get; set; }

        public Parallel()
        {
            AllComplete = false;
            AllFail = false;
        }

        public override Status Execute(GameTime gameTime)
        {
            int f = 0;
            int s = 0;
            bool running = false;
            // Example with AllComplete on and three children returning Completed, Completed,
            // Running: no count reaches three, so the result is Running.
            for(int i = 0; i < Children.Count; i++)
            {
                Status status = Children[i].Execute(gameTime);
                if(status == Status.Running)
                {
                    running = true;
                }
                else if(status == Status.Failed)
                {
                    // Without AllFail, one failure ends the tick, and the later children are not
                    // executed this tick.
                    if (!AllFail)
                    {
                        return Status.Failed;
                    }
                    else
                    {
                        f++;
                        // f counts failures in this tick only. With both flags on and three
                        // children, two failures and one completion reach neither total, so the
                        // result falls through to the end.
                        if(f >= Children.Count)
                        {
                            return Status.Failed;
                        }
                    }
                }
                else if(status == Status.Completed)
                {
                    if (!AllComplete)
                    {
                        return Status.Completed;
                    }
                    else
                    {
                        s++;
                        if (s >= Children.Count)
                        {
                            return Status.Completed;
                        }
                    }
                }
            }
            // Reached only when no early return ended the loop.
            if (running)
            {
                return Running;
            }
            return base.Execute(gameTime);
        }
    }
}
