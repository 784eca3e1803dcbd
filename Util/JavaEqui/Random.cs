using System;

namespace WelviLio.Util.JavaEqui
{
    /// <summary>
    /// Implementation of random class that is the same as on java
    /// </summary>
    // https://stackoverflow.com/questions/15673868/java-random-number-generator
    public class Random
    {
        private ulong seed;
        
        public Random(ulong seed)
        {
            // Mixes in the multiplier and keeps only the low 48 bits of the state, as Java's
            // Random does.
            this.seed = (seed ^ 0x5DEECE66DUL) & ((1UL << 48) - 1);
        }

        public int NextInt(int n) {
            if (n <= 0)
            {
                throw new ArgumentException("n must be positive");
            }

            // For a power of two the top bits of the draw are scaled down, since the low bits of
            // this generator repeat with short periods.
            if ((n & -n) == n) // i.e., n is a power of 2
            {
                return (int)((n * (long)Next(31)) >> 31);
            }

            long bits, val;
            do
            {
                bits = Next(31);
                val = bits % n;
            } while ((int)(bits - val + (n - 1)) < 0); // overflows as Java's int does
            return (int)val;
        }
        
        protected uint Next(int bits)
        {
            seed = (seed * 0x5DEECE66DUL + 0xBUL) & ((1UL << 48) - 1);
            // Returns the top bits of the 48-bit state. With bits = 31 the result lies in 0 to
            // 2^31 - 1.
            return (uint)(seed >> (48 - bits));
        }
    }
}
