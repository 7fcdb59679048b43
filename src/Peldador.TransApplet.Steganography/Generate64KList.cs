using System;

namespace Peldador.TransApplet.Steganography
{
    /// <summary>
    /// The precomputed 64K Crypto List: computed once from a fixed seed,
    /// so that it is the same in every run and on every machine
    /// </summary>
    public class Generate64KList
    {
        private const int seed = 64;

        public static readonly int[] list64K = generate();

        private static int[] generate()
        {
            Random rnd = new Random(seed);
            int[] list = new int[65536];

            for (int i = 0; i < list.Length; i++)
            {
                list[i] = rnd.Next(256);
            }

            return list;
        }
    }
}
