using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Peldador.TransApplet.Steganography.Example
{
    // A caller of the library: hides a text in an image, and reveals it in another run
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 4 && args[0] == "hide")
                return hide(args[1], args[2], args[3]);
            if (args.Length == 2 && args[0] == "reveal")
                return reveal(args[1]);
            Console.Error.WriteLine("usage: Example.exe hide <plain image> <text> <cipher image>");
            Console.Error.WriteLine("       Example.exe reveal <cipher image>");
            return 2;
        }

        static int hide(string plainImage, string text, string cipherImage)
        {
            I_SteganographyEntryPoint entryPoint = new SteganographyEntryPoint();
            if (!entryPoint.setPlainText2(text))
                return fail(entryPoint);
            string cipherText = entryPoint.getCipherText2();
            if (cipherText == null || !entryPoint.setCipherText3(cipherText))
                return fail(entryPoint);
            if (!entryPoint.setDataStructure4(entryPoint.getDataStructure3()))
                return fail(entryPoint);
            SteganographyEncryptionDataStructure bits = entryPoint.getEncryptionDataStructure4();
            if (!entryPoint.setPlainImage5(plainImage) || !entryPoint.setData5(bits))
                return fail(entryPoint);
            Bitmap image = entryPoint.getCypherImage5();
            if (image == null)
                return fail(entryPoint);
            image.Save(cipherImage, ImageFormat.Png);
            return 0;
        }

        static int reveal(string cipherImage)
        {
            I_SteganographyEntryPoint entryPoint = new SteganographyEntryPoint();
            if (!entryPoint.setCypherImage5(cipherImage))
                return fail(entryPoint);
            SteganographyEncryptionDataStructure bits = entryPoint.getData5();
            if (bits == null || !entryPoint.setEncryptionDataStructure4(bits))
                return fail(entryPoint);
            if (!entryPoint.setDataStructure3(entryPoint.getDataStructure4()))
                return fail(entryPoint);
            if (!entryPoint.setCipherText2(entryPoint.getCipherText3()))
                return fail(entryPoint);
            string text = entryPoint.getPlainText2();
            if (text == null)
                return fail(entryPoint);
            Console.WriteLine(text);
            return 0;
        }

        static int fail(I_SteganographyEntryPoint entryPoint)
        {
            Console.Error.WriteLine(entryPoint.getMessage());
            return 1;
        }
    }
}
