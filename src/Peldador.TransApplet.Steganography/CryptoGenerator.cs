/*
 * Builds a substitution table for the values 0 to 255. list64K maps each of 65536 positions to a
 * byte value, filled either randomly or from a precomputed copy. list256 then inverts the first
 * 256 * level positions, so each byte value lists the positions that hold it. generate64KList or
 * grab64KList must run before generate256List, or the -1 placeholders make it return false.
 */
using System;
using System.Collections.Generic;

namespace Peldador.TransApplet.Steganography
{
    public class CryptoGenerator
    {
        /// <summary>
        /// Scales how many positions of list64K generate256List indexes: 256 * 50 = 12800.
        /// </summary>
        private int level = 50;
        private int m = DateTime.Now.Month;
        private int d = DateTime.Now.Day;
        private int h = DateTime.Now.Hour;
        private int minute = DateTime.Now.Minute;
        private int s = DateTime.Now.Second;

        private int initialEscape = 0;


        internal int[] list64K = new int[65536];
        private Random rnd = new Random();
        internal List<int>[] list256 = new List<int>[256];



        /// <summary>
        /// Constructor
        /// </summary>
        public CryptoGenerator()
        {
            // Skip count taken from the current clock; for example month 3, day 10, hour 2, minute
            // 5, second 7 gives 60 + 100 + 70 + 70 = 300 discarded draws.
            initialEscape = m * d * h +
                    d * h * minute +
                    h * minute * s +
                    h * minute * s;

            for (int q = 0; q < initialEscape; q++)
            {
                rnd.Next(256);
            }

            for (int i = 0; i < list64K.Length; i++)
            {
                // -1 marks an unfilled slot; used as an index into list256 it throws, so
                // generate256List returns false until the table is filled.
                list64K[i] = -1;
            }

            for (int i = 0; i < list256.Length; i++)
            {
                list256[i] = new List<int>();
            }
        }




        /// <summary>
        /// Create the 64K Crypto List
        /// </summary>
        public bool generate64KList()
        {
            try
            {
                for (int i = 0; i < list64K.Length; i++)
                {
                    // Each entry is a value from 0 to 255, the valid range of indices into
                    // list256.
                    int indexNo = rnd.Next(256);

                    list64K[i] = indexNo;
                }

                return true;
            }
            catch (Exception)
            { return false; }
        }//end generate64KList




        /// <summary>
        /// Grab the precomputed 64KList
        /// </summary>
        public bool grab64KList()
        {
            try
            {
                // Clone gives this instance its own array, so later writes to list64K here do not
                // alter the shared precomputed table.
                list64K = (int[])Generate64KList.list64K.Clone();
                return true;
            }
            catch (Exception)
            { return false; }
        }




        /// <summary>
        /// Generate 256 Decryption List & its associated ramdom list
        /// </summary>
        public bool generate256List()
        {
            try
            {
                int increment = 256 * level;

                for (int i = 0; i < increment; i++)
                {
                    // Position i is appended to the list for the value stored there, so list256[v]
                    // ends up holding every position p below 12800 with list64K[p] == v, in
                    // ascending order.
                    int index = list64K[i];
                    list256[index].Add(i);
                }

                return true;
            }
            catch (Exception)
            { return false; }
        }//end generate256List
    }
}
