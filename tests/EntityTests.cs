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

            customer.Update(second);
            Assert.Equal(48, mood.Mood);
            Assert.Equal("Neutral", mood.MoodName);
            Assert.Equal(48, bar.Current);

            mood.IsGrowing = true;
            customer.Update(second);
            Assert.Equal(49, mood.Mood);

            mood.MoodGrowthRate = 100;
            customer.Update(second);
            Assert.Equal(100, mood.Mood);
            Assert.Equal("SuperHappy", mood.MoodName);

            mood.IsGrowing = false;
            mood.MoodDecayRate = 75;
            customer.Update(second);
            Assert.Equal("Angry", mood.MoodName);
            Assert.True(mood.IsAngry);
            Assert.False(mood.IsSuperAngry);

            customer.Update(second);
            Assert.Equal(0, mood.Mood);
            Assert.True(mood.IsSuperAngry);
            Assert.Equal("SuperAngry", mood.MoodName);
        }

        [Fact]
        public void PoolHandsBackAReturnedEntityBeforeANewOne()
        {
            var pool = new EntityPool(4);
            Entity returned = pool.Fetch();
            pool.Return(returned);

            Assert.Same(returned, pool.Fetch());
            Assert.NotSame(returned, pool.Fetch());
        }
    }
}
