using System;

/* Stand-in for the MersenneTwister random number class the stage uses:
 * it hands every call on to System.Random, seeded when a seed is given. */
namespace CashierCrisis
{
    public class MersenneTwister
    {
        private Random _random;

        public MersenneTwister()
        {
            _random = new Random();
        }

        public MersenneTwister(uint seed)
        {
            _random = new Random((int)seed);
        }

        public int Next(int maxValue)
        {
            return _random.Next(maxValue);
        }

        public int Next(int minValue, int maxValue)
        {
            return _random.Next(minValue, maxValue);
        }

        public double NextDouble()
        {
            return _random.NextDouble();
        }
    }
}
