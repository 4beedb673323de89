/*
 * Gives each thread its own Random instance through a static facade, so callers on different
 * threads never share one generator. Seeds start from the tick count and are taken with an atomic
 * increment, so Random instances created at the same moment still differ.
 */
using System;
using System.Threading;

namespace Common.DTO
{
    public static class RandomHelper
    {
        /// <summary>
        /// Shared seed counter. Only Interlocked.Increment changes it, so each new thread-local
        /// Random gets the next value.
        /// </summary>
        private static int seed = Environment.TickCount;

        private static readonly ThreadLocal<Random> threadRandom =
            new ThreadLocal<Random>(() => new Random(Interlocked.Increment(ref seed)));

        public static Random Random
        {
            get { return threadRandom.Value; }
        }


        public static int Next()
        {
            return threadRandom.Value.Next();
        }

        public static int Next(int maxValue)     // maxValue is exclusive
        {
            return threadRandom.Value.Next(maxValue);
        }

        public static int Next(int minValue, int maxValue)  // maxValue is exclusive
        {
            return threadRandom.Value.Next(minValue, maxValue);
        }


        /// <summary>
        /// Adds one to the exclusive bound; e.g. (1, 6) can return 6. A maxValue of Int32.MaxValue
        /// would wrap to a negative bound.
        /// </summary>
        public static int NextInclusive(int minValue, int maxValue)  // maxValue is inclusive
        {
            return threadRandom.Value.Next(minValue, maxValue + 1);
        }



        public static double NextDouble()
        {
            return threadRandom.Value.NextDouble();  // 0.0 to 1.0 exclusive
        }

        public static void NextBytes(byte[] bytes)
        {
            threadRandom.Value.NextBytes(bytes);
        }

        public static double NextDouble(double minimum, double maximum)
        {
            // Scales a [0, 1) draw onto the range; e.g. min 2, max 4 and a draw of 0.5 give 3.
            return threadRandom.Value.NextDouble() * (maximum - minimum) + minimum;
        }


        public static double GetAproximateNumber(double hours)
        {
            // Returns a value within ±10 percent: 10 hours gives something from 9 up to, but not
            // including, 11.
            return hours * (0.9 + NextDouble() * 0.2);
        }
    }
}
