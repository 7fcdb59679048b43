using System;
using System.Drawing;
using System.IO;

namespace Peldador.TransApplet.Steganography
{
    public class SteganographyDecodingData
    {
        private Bitmap bCypherImage = null;
        private Bitmap bCypherImage1 = null;

        private SteganographyEncryptionDataStructure data = null;
        // default message
        private string message = "Start";

        private BitOperation bitOperation = new BitOperation();

        private int[] tempArray = null;
        private short[] theLength = null;
        private short[] theData = null;

        public SteganographyDecodingData()
	    {

	    }

        public string getErrorMessage()
        {
            return message;
        }

        private bool setImage(Bitmap b1)
        {
            try
            {

                if (b1 == null)
                {
                    message = "Image does not exists.";
                    return false;
                }
                bCypherImage = null;
                bCypherImage = b1;
                GC.Collect();
                message = "Set Image successful!";

                return true;
            }
            catch (Exception e)
            {
                message = e.ToString();
                return false;
            }
        }

        private bool setImage(string sCypherImage)
        {
            try
            {

                if (!File.Exists(sCypherImage))
                {
                    message = "File does not exists: " + sCypherImage;
                    return false;
                }
                bCypherImage = null;
                bCypherImage1 = null;
                message = "Set Image successful!";
                bCypherImage1 = new Bitmap(sCypherImage);
                bCypherImage = (Bitmap)bCypherImage1.Clone();
                bCypherImage1.Dispose();
                bCypherImage1 = null;
                GC.Collect();

                return true;
            }
            catch (Exception e)
            {
                message = e.ToString();
                return false;
            }
        }

        internal int getBitArrayLength()
        {
            int arrLength = 0;
            try
            {
                int returnLength = 0;
                if (bCypherImage == null)
                    return -1;

                int[] chars1Array = new int[32];
                arrLength = 0;

                for (int x = 0; x < bCypherImage.Width; x++)
                {
                    for (int y = 0; y < bCypherImage.Height; y++)
                    {
                        Color pixel = bCypherImage.GetPixel(x, y);
                        int mask = 1;
                        int rModified = mask & pixel.R;
                        int gModified = mask & pixel.G;
                        int bModified = mask & pixel.B;

                        chars1Array[arrLength] = rModified;
                        arrLength++;
                        chars1Array[arrLength] = gModified;
                        arrLength++;
                        if (arrLength == 32)
                        {
                            break;
                        }
                        chars1Array[arrLength] = bModified;
                        arrLength++;
                    }
                    if (arrLength == 32)
                        break;
                }

                returnLength = bitOperation.fromBitArrayToInt(chars1Array);
                message = "length = " + returnLength;
                return returnLength;
            }
            catch (Exception e)
            {
                message = arrLength + "  " + e.ToString();
                return -1;
            }
        }

        internal bool setDataBitArray()
        {
            int myArrLength = getBitArrayLength();
            int myArrLength1 = 0;
            try
            {
                int thisLength = 32 + myArrLength * 16;
                int imageLength = bCypherImage.Width * bCypherImage.Height * 3;
                if (myArrLength < 0 || myArrLength > imageLength || thisLength > imageLength)
                {
                    message = " Invalid image!";
                    return false;
                }
                tempArray = null;
                tempArray = new int[thisLength];
                myArrLength1 = 0;
                message = "";
                for (int x = 0; x < bCypherImage.Width; x++)
                {
                    for (int y = 0; y < bCypherImage.Height; y++)
                    {
                        Color pixel = bCypherImage.GetPixel(x, y);
                        int mask = 1;
                        int rModified = mask & pixel.R;
                        int gModified = mask & pixel.G;
                        int bModified = mask & pixel.B;

                        tempArray[myArrLength1] = rModified;
                        message += tempArray[myArrLength1];
                        myArrLength1++;
                        if (myArrLength1 == thisLength)
                        {
                            break;
                        }

                        tempArray[myArrLength1] = gModified;
                        message += tempArray[myArrLength1];
                        myArrLength1++;
                        if (myArrLength1 == thisLength)
                        {
                            break;
                        }


                        tempArray[myArrLength1] = bModified;
                        message += tempArray[myArrLength1];
                        myArrLength1++;
                        if (myArrLength1 == thisLength)
                        {
                            break;
                        }
                    }
                    if (myArrLength1 == thisLength)
                        break;
                }
                return true;
            }
            catch (Exception e)
            {
                message = e.ToString();
                return false;
            }
        }

        // char length is length of char[]
        private bool setData(int charLength)
        {
            try
            {
                int start = 0;
                int end = 0;

                int myLength = 32;
                theLength = null;
                theLength = new short[32];

                for (start = end; start < myLength; start++)
                {
                    theLength[start] = (short)tempArray[start];
                }

                end = 32;
                myLength = 32 + charLength * 16;

                theData = null;
                theData = new short[charLength * 16];

                for (start = end; start < myLength; start++)
                {
                    theData[start - end] = (short)tempArray[start];
                }

                data = null;
                data = new SteganographyEncryptionDataStructure(theLength, theData);

                message = "Data OK!";

                return true;
            }
            catch (Exception e)
            {
                message = e.ToString();
                return false;
            }
        }

        // public method or interface

        // public, must set Cypher Image
        public bool setCypherImage(Bitmap b1)
        {
            try
            {
                bool success = setImage(b1);
                if (!success)
                    return false;
                int length = getBitArrayLength();
                if (length == -1)
                {
                    return false;
                }
                success = setDataBitArray();
                if (!success)
                    return false;

                success = setData(length);
                if (!success)
                    return false;

            }
            catch (Exception e)
            {
                message = e.ToString();
                return false;
            }
            return true;
        }

        // public, must set Cypher Image
        public bool setCypherImage(string sCypherImage)
        {
            try
            {
                bool success = setImage(sCypherImage);
                if (!success)
                    return false;
                int length = getBitArrayLength();
                if (length == -1)
                {
                    return false;
                }
                success = setDataBitArray();
                if (!success)
                    return false;

                success = setData(length);
                if (!success)
                    return false;

            }
            catch (Exception e)
            {
                message = e.ToString();
                return false;
            }
            return true;
        }

        // public, Must call after setCypherImage above
        public SteganographyEncryptionDataStructure getData()
        {
            return data;            
        }
    }

    public class BitOperation
    {
        public int[] fromInt32ToBit(int x)
        {
            int[] bitArr32 = new int[32];
            int mask = 1;
            for (int i = 0; i < bitArr32.Length; i++)
            {
                if ((x & mask) > 0)
                    bitArr32[i] = 1;
                else
                    bitArr32[i] = 0;
                mask *= 2;
            }
            return bitArr32;
        }

        public short[] fromIntToBit(int x)
        {
            short[] bitArr32 = new short[32];
            int mask = 1;
            for (int i = 0; i < bitArr32.Length; i++)
            {
                if ((x & mask) > 0)
                    bitArr32[i] = 1;
                else
                    bitArr32[i] = 0;
                mask *= 2;
            }
            return bitArr32;
        }

        public int[] fromCharToBit32(char x)
        {
            int[] bitArr16 = new int[16];
            int mask = 1;
            for (int i = 0; i < bitArr16.Length; i++)
            {
                if ((x & mask) > 0)
                    bitArr16[i] = 1;
                else
                    bitArr16[i] = 0;
                mask *= 2;
            }
            return bitArr16;
        }

        public short[] fromCharToBit(char x)
        {
            short[] bitArr16 = new short[16];
            int mask = 1;
            for (int i = 0; i < bitArr16.Length; i++)
            {
                if ((x & mask) > 0)
                    bitArr16[i] = 1;
                else
                    bitArr16[i] = 0;
                mask *= 2;
            }
            return bitArr16;
        }

        public int[] fromCharArrayToBit32(char[] x)
        {
            if (x == null)
                return null;
            if (x.Length == 0)
                return null;
            int[] bitArrN = new int[16 * x.Length];
            int start = 0;
            for (int arrCount = 0; arrCount < x.Length; arrCount++)
            {
                int[] bitArr16 = fromCharToBit32(x[arrCount]);
                for (int bitLen = 0; bitLen < bitArr16.Length; bitLen++)
                {
                    bitArrN[start] = bitArr16[bitLen];
                    start++;
                }
            }

            return bitArrN;
        }

        public short[] fromCharArrayToBit(char[] x)
        {
            if (x == null)
                return null;
            if (x.Length == 0)
                return null;
            short[] bitArrN = new short[16 * x.Length];
            int start = 0;
            for (int arrCount = 0; arrCount < x.Length; arrCount++)
            {
                short[] bitArr16 = fromCharToBit(x[arrCount]);
                for (int bitLen = 0; bitLen < bitArr16.Length; bitLen++)
                {
                    bitArrN[start] = bitArr16[bitLen];
                    start++;
                }
            }

            return bitArrN;
        }
        
        public int fromBitArrayToInt(int[] bitArray)
        {
            int returnInt = 0;
            int mask = 1;
            for (int i = 0; i < bitArray.Length; i++)
            {
                returnInt += mask * (bitArray[i]);
                mask *= 2;
            }
            return returnInt;
        }

        public int fromBitArrayToInt(short[] bitArray)
        {
            int returnInt = 0;
            int mask = 1;
            for (int i = 0; i < bitArray.Length; i++)
            {
                returnInt += mask * (bitArray[i]);
                mask *= 2;
            }
            return returnInt;
        }

        public char fromBitArrayToChar(int[] bitArray)
        {
            int returnInt = 0;
            int mask = 1;
            for (int i = 0; i < bitArray.Length; i++)
            {
                returnInt += mask * (bitArray[i]);
                mask *= 2;
            }
            return (char)returnInt;
        }

        public char[] fromBitArrayToCharArray(int[] bitArray)
        {
            if (bitArray == null)
                return null;
            if (bitArray.Length == 0)
                return null;

            char[] returnArr = new char[bitArray.Length / 16];
            int[] tempArr = new int[16];
            int start = 0;
            for (int arrCount = 0; arrCount < returnArr.Length; arrCount++)
            {
                for (int i = 0; i < 16; i++)
                {
                    tempArr[i] = bitArray[start];
                    start++;
                }
                returnArr[arrCount] = fromBitArrayToChar(tempArr);
            }
            return returnArr;
        }

        public char[] fromBitArrayToCharArray(short[] bitArray)
        {
            if (bitArray == null)
                return null;
            if (bitArray.Length == 0)
                return null;

            char[] returnArr = new char[bitArray.Length / 16];
            int[] tempArr = new int[16];
            int start = 0;
            for (int arrCount = 0; arrCount < returnArr.Length; arrCount++)
            {
                for (int i = 0; i < 16; i++)
                {
                    tempArr[i] = bitArray[start];
                    start++;
                }
                returnArr[arrCount] = fromBitArrayToChar(tempArr);
            }
            return returnArr;
        }
    }
}
