/*
 * Maps each character below 256 to one of the positions that hold it in the generator's table, and
 * maps positions back to characters. The constructor loads the table and builds its inverse before
 * any call.
 */
using System;
using System.Collections.Generic;

namespace Peldador.TransApplet.Steganography
{
    public class CryptorObject
    {
        private int shift = 1;
        private CryptoGenerator cryptoGenerator = new CryptoGenerator();

        private Random rnd = new Random();

        public CryptorObject()
        {
            cryptoGenerator.grab64KList();
            cryptoGenerator.generate256List();
        }



        public char charEncryptionTest(char c)
        {
            return (char)(c + shift);
        }

        public char charDecryptionTest(char c)
        {
            return (char)(c - shift);
        }


        public char charEncryption(char c)
        {
            List<int> list = cryptoGenerator.list256[c];
            // A random choice among the positions lets repeated encryptions of one character
            // differ; c above 255 or an empty list throws.
            int grabindex = rnd.Next(list.Count); 
            return (char)list[grabindex];
        }

        public char charDecryption(char c)
        {
            // The stored value at the position is the original character, which reverses
            // charEncryption.
            return (char)cryptoGenerator.list64K[c];
        }
    }
}
