/*
 * Checks mood arithmetic and its bands, steering speed and look-ahead, and the order in which the
 * entity pool reuses entities, each on entities built by hand.
 */
using System;
using Microsoft.Xna.Framework;
using CashierCrisis.Entities;
using Xunit;

namespace CashierCrisis.Tests
{
    public class EntityTests
    {
        [Fact]
        public void MoodMovesByItsRatesWithinBoundsAndNamesItsBand()
        {
            Entity customer = new Entity();
            var bar = new StatusBarComponent("status");
            customer.AddComponent(bar);
            var mood = new MoodComponent("mood");
            customer.AddComponent(mood);
            mood.Mood = 50;
            mood.MoodGrowthRate = 3;
            mood.MoodDecayRate = 2;
            var second = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1));

            // Not growing: 50 - 2 x 1 s = 48, and the status bar shows the same 48.
            customer.Update(second);
            Assert.Equal(48, mood.Mood);
            Assert.Equal("Neutral", mood.MoodName);
            Assert.Equal(48, bar.Current);

            mood.IsGrowing = true;
            // 48 + 3 - 2 = 49, so decay still applies while the mood is growing.
            customer.Update(second);
            Assert.Equal(49, mood.Mood);

            mood.MoodGrowthRate = 100;
            // 49 + 100 - 2 = 147, which is held at the cap of 100 and named SuperHappy.
            customer.Update(second);
            Assert.Equal(100, mood.Mood);
            Assert.Equal("SuperHappy", mood.MoodName);

            mood.IsGrowing = false;
            mood.MoodDecayRate = 75;
            // 100 - 75 = 25, which is in the Angry band but not SuperAngry.
            customer.Update(second);
            Assert.Equal("Angry", mood.MoodName);
            Assert.True(mood.IsAngry);
            Assert.False(mood.IsSuperAngry);

            // 25 - 75 falls below zero and is held at 0.
            customer.Update(second);
            Assert.Equal(0, mood.Mood);
            Assert.True(mood.IsSuperAngry);
            Assert.Equal("SuperAngry", mood.MoodName);
        }

        [Fact]
        public void SteeringKeepsTheSpeedAndLooksAheadByBothSpeeds()
        {
            Entity customer = new Entity();
            var physics = new PhysicsComponent("physics");
            customer.AddComponent(physics);
            var steering = new SteeringComponent("steering");
            customer.AddComponent(steering);
            // Arrive toward (1000, 0): over ten 16 ms frames the speed stays between 2 and the
            // default MaxSpeed of 3, and it ends at 3 along +X.
            steering.TargetPosition = new Vector2(1000, 0);
            steering.ToggleSteeringBehavior(SteeringBehavior.Arrive, true);
            var frame = new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(16));

            for (int i = 0; i < 10; i++)
            {
                customer.Update(frame);
                Assert.InRange(physics.Velocity.Length(), 2, physics.MaxSpeed + 0.001f);
            }
            Assert.Equal(physics.MaxSpeed, physics.Velocity.Length(), 3);
            Assert.Equal(Vector2.UnitX, physics.Heading);

            /* the other is 60 pixels away moving down: both meet it after 60 / (3 + 3) frames */
            Entity other = new Entity();
            other.Position = customer.Position + new Vector2(60, 0);
            var otherPhysics = new PhysicsComponent("physics");
            otherPhysics.Velocity = Vector2.UnitY;
            other.AddComponent(otherPhysics);
            // The 3 + 3 in the comment above are the two entities' default MaxSpeed values; the
            // customer's own velocity is zeroed here.
            physics.Velocity = Vector2.Zero;
            // Ten frames at 1 px down put the other entity at (60, 10) from the customer, and that
            // direction scaled to 3 has a Y of 3 x 10 / sqrt(3700), about 0.493; Evade's Y is the
            // negative of that.
            Vector2 ahead = Vector2.Normalize(new Vector2(60, 10)) * physics.MaxSpeed;

            Assert.Equal(ahead.Y, steering.Pursuit(other).Y, 3);
            Assert.Equal(-ahead.Y, steering.Evade(other).Y, 3);
        }

        [Fact]
        public void PoolHandsBackAReturnedEntityBeforeANewOne()
        {
            // The first Fetch after a Return yields that same entity, and the next Fetch yields a
            // different one.
            var pool = new EntityPool(4);
            Entity returned = pool.Fetch();
            pool.Return(returned);

            Assert.Same(returned, pool.Fetch());
            Assert.NotSame(returned, pool.Fetch());
        }
    }
}
