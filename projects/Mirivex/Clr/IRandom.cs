using System;

namespace Mirivex.Clr
{
    /// <summary>
    /// A source of random numbers that callers can replace (a fixed sequence in a test).
    /// </summary>
    public interface IRandom
    {
        /// <summary>A non-negative number less than maxValue.</summary>
        int Next(int maxValue);
    }

    /// <summary>
    /// IRandom over System.Random; the same seed gives the same sequence.
    /// </summary>
    public class CommonRandom : IRandom
    {
        private readonly Random random;

        public CommonRandom(int seed)
        {
            random = new Random(seed);
        }

        public int Next(int maxValue) => random.Next(maxValue);
    }
}
