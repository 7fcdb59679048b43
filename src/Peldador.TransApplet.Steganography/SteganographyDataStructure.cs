/*
 * Holds characters with a stored length and converts both to and from a
 * SteganographyEncryptionDataStructure through bitOperation, converting the length and the
 * characters separately. Decoding overwrites both fields.
 */
namespace Peldador.TransApplet.Steganography
{
    public class SteganographyDataStructure
    {
        private int length;
        private char[] data;
        private BitOperation bitOperation = new BitOperation();
        private string sTemp = null;

        private SteganographyEncryptionDataStructure steganographyEncryptionDataStructure = null;

        public SteganographyDataStructure()
        {
            // Default Data Structure
            length = 9;
            data = new char[] {'N', 'o', 'r', 't', 'h', 'w', 'i', 'n', 'd'};
        }

        /// <summary>
        /// length1 is stored as given and never checked against data1.Length, so the two can
        /// differ.
        /// </summary>
        public SteganographyDataStructure(int length1, char[] data1)
        {
            length = length1;
            // The caller's array is kept by reference, so later changes to it show in toString and
            // in the encoding.
            data = data1;
        }

        public SteganographyDataStructure(string data1)
        {
            data = data1.ToCharArray();
            length = data.Length;
        }

        /// <summary>
        /// Shares data1's array instead of copying it.
        /// </summary>
        public SteganographyDataStructure(SteganographyDataStructure data1)
        {
            data = data1.getData();
            length = data1.getLength();
        }

        public int getLength()
        {
            return length;
        }

        public char[] getData()
        {
            return data;
        }

        public string toString()
        {
            sTemp = null;
            sTemp = new string(data);
            return sTemp;
        }

        public SteganographyEncryptionDataStructure getEncryptionDataStructure()
        {
            steganographyEncryptionDataStructure = null;
            // Length goes first and characters second; setEncryptionDataStructure reads them back
            // in the same pairing.
            short[] d = bitOperation.fromIntToBit(length);
            short[] e = bitOperation.fromCharArrayToBit(data);
            steganographyEncryptionDataStructure = new SteganographyEncryptionDataStructure(d, e);

            return steganographyEncryptionDataStructure;
        }

        public bool setEncryptionDataStructure(SteganographyEncryptionDataStructure s)
        {
            length = bitOperation.fromBitArrayToInt(s.getLength());
            data = bitOperation.fromBitArrayToCharArray(s.getData());

            // Returns true whenever the conversions don't throw.
            return true;
        }


    }
}
