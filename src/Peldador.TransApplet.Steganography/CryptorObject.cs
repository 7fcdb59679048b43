using System;
using System.Collections.Generic;
using System.Linq;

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
            return (char)((int)c + shift);
        }

        public char charDecryptionTest(char c)
        {
            return (char)((int)c - shift);
        }


        public char charEncryption(char c)
        {
            int index = (int)c;
            List<int> list = cryptoGenerator.list256[index];
            int grabindex = rnd.Next(list.Count); 
            int ee = list[grabindex];
            return (char)ee;
        }

        public char charDecryption(char c)
        {
            int index = (int)c;
            int e = cryptoGenerator.list64K[index];
            return (char)e;
        }
    }
}
