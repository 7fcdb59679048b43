using System;
using System.Drawing;
using System.IO;

namespace Peldador.TransApplet.Steganography
{
    public class SteganographyEncodingImage
    {
        private Bitmap bPlainImage = null;
        private Bitmap bCypherImage = null;

        // default message
        private string message = "Start";

        public SteganographyEncodingImage()
        {

        }

        public string getErrorMessage()
        {
            return message;
        }

        // public, must set Plain Image
        public bool setPlainImage(Bitmap b1)
        {
            if (b1 == null)
            {
                message = "Image does not exists.";
                return false;
            }
            bPlainImage = b1;
            message = "Set Image successful!";
            return true;
        }

        // public, must set Plain Image
        public bool setPlainImage(string sPlainImage)
        {
            try
            {
                if (!File.Exists(sPlainImage))
                {
                    message = "File does not exists: " + sPlainImage;
                    return false;
                }
                // a copy, so that the file is not held open
                using (Bitmap b1 = new Bitmap(sPlainImage))
                {
                    return setPlainImage(new Bitmap(b1));
                }
            }
            catch (Exception e)
            {
                message = e.ToString();
                return false;
            }
        }

        // public, Must call after setPlainImage above
        // writes the 32 length bits, then the data bits, into the lowest bit of R, G, B
        public bool setData(SteganographyEncryptionDataStructure data)
        {
            try
            {
                if (bPlainImage == null)
                {
                    message = "Image does not exists.";
                    return false;
                }
                short[] theLength = data.getLength();
                short[] theData = data.getData();
                int dataLength = (theData == null) ? 0 : theData.Length;
                int thisLength = theLength.Length + dataLength;
                int imageLength = bPlainImage.Width * bPlainImage.Height * 3;
                if (thisLength > imageLength)
                {
                    message = "Image too small: " + thisLength + " bits to hide, " + imageLength + " bits in the image.";
                    return false;
                }

                short[] bits = new short[thisLength];
                theLength.CopyTo(bits, 0);
                if (theData != null)
                    theData.CopyTo(bits, theLength.Length);

                bCypherImage = null;
                bCypherImage = new Bitmap(bPlainImage);
                int myArrLength = 0;
                for (int x = 0; x < bCypherImage.Width && myArrLength < thisLength; x++)
                {
                    for (int y = 0; y < bCypherImage.Height && myArrLength < thisLength; y++)
                    {
                        Color pixel = bCypherImage.GetPixel(x, y);
                        int[] rgb = new int[] { pixel.R, pixel.G, pixel.B };
                        for (int i = 0; i < 3 && myArrLength < thisLength; i++)
                        {
                            rgb[i] = (rgb[i] & ~1) + bits[myArrLength];
                            myArrLength++;
                        }
                        bCypherImage.SetPixel(x, y, Color.FromArgb(pixel.A, rgb[0], rgb[1], rgb[2]));
                    }
                }

                message = "Data OK!";
                return true;
            }
            catch (Exception e)
            {
                message = e.ToString();
                return false;
            }
        }

        // public, Must call after setData above
        public Bitmap getCypherImage()
        {
            return bCypherImage;
        }
    }
}
