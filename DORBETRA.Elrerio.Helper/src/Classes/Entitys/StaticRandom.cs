/*
 * Gives each thread its own Random, created lazily and seeded from a shared counter that starts at
 * the tick count and is increased atomically for each new thread.
 */
using System;
using System.Threading;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public static class StaticRandom
    {
        private static int seed;
        private static ThreadLocal<Random> threadLocal;

        static StaticRandom()
        {
            threadLocal = new ThreadLocal<Random>
                (() => new Random(Interlocked.Increment(ref seed)));

            // This assignment runs before any seed is taken, because the factory only runs on the
            // first read of Instance.
            seed = Environment.TickCount;
        }

        public static Random Instance { get { return threadLocal.Value; } }
    }
}
