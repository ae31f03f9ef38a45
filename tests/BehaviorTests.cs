/*
 * Drives behavior-tree nodes with a fixed 16 ms frame and checks their statuses: first a
 * customer's whole tree run through Entity.Update, then Sequence, Selector and Timer on their own.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using CashierCrisis.Behaviors;
using CashierCrisis.Entities;
using Xunit;

namespace CashierCrisis.Tests
{
    public class BehaviorTests
    {
        /// <summary>
        /// Zero total time and 16 ms elapsed; every call in these tests advances by this one frame.
        /// </summary>
        private static readonly GameTime Frame = new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(16));

        [Fact]
        public void CustomerFollowsItsPathUntilAngryThenWalksToTheDoor()
        {
            /* a customer and a tree built as Stage builds them */
            Entity customer = new Entity();
            customer.Position = new Vector2(100, 100);
            customer.AddComponent(new StatusBarComponent("status"));
            var mood = new MoodComponent("mood");
            customer.AddComponent(mood);
            customer.AddComponent(new PhysicsComponent("physics"));
            customer.AddComponent(new SteeringComponent("steering"));
            var brain = new BrainComponent("brain");
            customer.AddComponent(brain);

            // Only the condition, the path and the door get the customer, through Accept(init),
            // which sets Entity on any IAction it visits.
            var init = new InitializeBehavior(customer);
            var enter = new Selector();
            var visit = new Parallel();
            var condition = new ConditionCustomerMad();
            condition.IsContinuous = true;
            condition.Accept(init);
            var sequence = new Sequence();
            visit.Add(condition);
            visit.Add(sequence);
            var path = new FollowPath { Path = new List<Vector2> { new Vector2(150, 100), new Vector2(150, 160) } };
            path.Accept(init);
            sequence.Add(path);
            sequence.Add(new Wait { Miliseconds = 300 });
            var door = new Move { Destination = Vector2.Zero };
            door.Accept(init);
            enter.Add(visit);
            enter.Add(door);
            brain.Add(enter);

            for (int i = 0; i < 600; i++)
            {
                customer.Update(Frame);
            }
            Assert.InRange(Vector2.Distance(customer.Position, new Vector2(150, 160)), 0, 1);
            // This Completed comes from the visit branch, since the customer stands at the path's
            // end rather than at the door.
            Assert.Equal(Status.Completed, enter.CurrentStatus);

            // One below AngryMood should trip the mad condition, and the next 600 frames must then
            // bring the customer within 1 pixel of the door at the origin.
            mood.Mood = MoodComponent.AngryMood - 1;
            for (int i = 0; i < 600; i++)
            {
                customer.Update(Frame);
            }
            Assert.InRange(customer.Position.Length(), 0, 1);
        }

        [Fact]
        public void SequenceWaitsForEachChildAndFailsWithOne()
        {
            var sequence = new Sequence();
            sequence.Add(new Wait { Miliseconds = 20 });
            var condition = new Condition();
            bool pass = true;
            condition.Evaluation = () => pass;
            sequence.Add(condition);

            // With 16 ms frames the 20 ms wait keeps the sequence Running for two calls, and the
            // third call reports Completed once the condition passes.
            Assert.Equal(Status.Running, sequence.Execute(Frame));
            Assert.Equal(Status.Running, sequence.Execute(Frame));
            Assert.Equal(Status.Completed, sequence.Execute(Frame));

            var failing = new Sequence();
            failing.Add(condition);
            failing.Add(new Wait());
            // The same condition object now fails, and as the first child it fails this sequence
            // on its very first call.
            pass = false;
            Assert.Equal(Status.Failed, failing.Execute(Frame));
        }

        [Fact]
        public void SelectorStartsAgainFromItsFirstChild()
        {
            var selector = new Selector();
            bool first = false;
            bool second = true;
            selector.Add(new Condition { Evaluation = () => first });
            selector.Add(new Condition { Evaluation = () => second });

            // The first child fails, so this call reports Running, and the next call completes
            // through the second child.
            Assert.Equal(Status.Running, selector.Execute(Frame));
            Assert.Equal(Status.Completed, selector.Execute(Frame));
            first = true;
            second = false;
            // Completed at once from the first child, so a finished selector starts again from
            // child 0.
            Assert.Equal(Status.Completed, selector.Execute(Frame));

            first = false;
            // With both children false it takes three calls to report Failed, and afterwards a
            // passing first child completes it at once.
            Assert.Equal(Status.Running, selector.Execute(Frame));
            Assert.Equal(Status.Running, selector.Execute(Frame));
            Assert.Equal(Status.Failed, selector.Execute(Frame));
            first = true;
            Assert.Equal(Status.Completed, selector.Execute(Frame));
        }

        [Fact]
        public void TimerEndsItsChildAfterItsSeconds()
        {
            var timer = new Timer { Seconds = 1 };
            timer.Add(new Wait { Miliseconds = int.MaxValue });

            // Two calls give only 32 ms of frame time, so the Completed after the 1.1 s Sleep
            // shows the timer reads real time, not the frame's elapsed time.
            Assert.Equal(Status.Running, timer.Execute(Frame));
            System.Threading.Thread.Sleep(1100);
            Assert.Equal(Status.Completed, timer.Execute(Frame));
        }
    }
}
