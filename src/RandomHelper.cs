using System;
using System.Threading;

namespace Common.DTO
{
    public static class RandomHelper
    {
        private static int seed = Environment.TickCount;

        private static readonly ThreadLocal<Random> rm =
            new ThreadLocal<Random>(() => new Random(Interlocked.Increment(ref seed)));

        public static Random Random
        {
            get { return rm.Value; }
        }


        public static int Next()
        {
            return rm.Value.Next();
        }

        public static int Next(int maxValue)     // maxValue is exclusive
        {
            return rm.Value.Next(maxValue);
        }

        public static int Next(int minValue, int maxValue)  // maxValue is exclusive
        {
            return rm.Value.Next(minValue, maxValue);
        }


        public static int NextInclusive(int minValue, int maxValue)  // maxValue is inclusive
        {
            return rm.Value.Next(minValue, maxValue + 1);
        }



        public static double NextDouble()
        {
            return rm.Value.NextDouble();  // 0.0 to 1.0 exclusive
        }

        public static void NextBytes(byte[] bytes)
        {
            rm.Value.NextBytes(bytes);
        }

        public static double NextDouble(double minimum, double maximum)
        {
            var res = (rm.Value.NextDouble() * (maximum - minimum) + minimum);
            return res;
        }


        public static double GetAproximateNumber(double hours)
        {
            return hours * (0.9 + NextDouble() * 0.2);
        }
    }
}
