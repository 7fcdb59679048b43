using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace Peldador.TransApplet.Steganography.Tests
{
    public class SteganographyEntryPointTest
    {
        // every byte value 0..255, and chars whose high byte is not 0
        private static readonly string text = new string(Enumerable.Range(0, 256).Select(i => (char)i).ToArray()) + "Grüße aus Köln ✓";

        private static Bitmap plainImage(int width, int height)
        {
            Bitmap b = new Bitmap(width, height);
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    b.SetPixel(x, y, Color.FromArgb((x * 7 + y) % 256, (x + y * 5) % 256, (x * y) % 256));
            return b;
        }

        private static string tempFile()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
        }

        private static SteganographyEncryptionDataStructure bitsOf(string s)
        {
            SteganographyEntryPoint e = new SteganographyEntryPoint();
            e.setDataStructure4(new SteganographyDataStructure(s));
            return e.getEncryptionDataStructure4();
        }

        [Fact]
        public void encryptsEachCharIntoTwoCipherChars()
        {
            SteganographyEntryPoint e = new SteganographyEntryPoint();
            Assert.True(e.setPlainText2(text));
            string cipherText = e.getCipherText2();
            Assert.Equal(2 * text.Length, cipherText.Length);
            Assert.NotEqual(text, cipherText);
        }

        [Fact]
        public void decryptsInAnotherEntryPointAndFromAnotherRun()
        {
            SteganographyEntryPoint e = new SteganographyEntryPoint();
            e.setPlainText2(text);
            SteganographyEntryPoint other = new SteganographyEntryPoint();
            Assert.True(other.setCipherText2(e.getCipherText2()));
            Assert.Equal(text, other.getPlainText2());

            // a generator that makes a new list after grabbing the precomputed one
            CryptoGenerator generator = new CryptoGenerator();
            generator.grab64KList();
            generator.generate64KList();

            // encrypted in an earlier run
            other.setCipherText2("\u08c6\u0f17\u07b0\u0dce\u1980\u031c\u1980\u1a84\u0532\u045f\u2f1d\u22c9");
            Assert.Equal("Köln ✓", other.getPlainText2());
        }

        [Fact]
        public void carriesCipherTextAsDataStructure()
        {
            SteganographyEntryPoint e = new SteganographyEntryPoint();
            Assert.True(e.setCipherText3(text));
            SteganographyDataStructure d = e.getDataStructure3();
            Assert.Equal(text.Length, d.getLength());
            SteganographyEntryPoint other = new SteganographyEntryPoint();
            Assert.True(other.setDataStructure3(d));
            Assert.Equal(text, other.getCipherText3());
        }

        [Fact]
        public void turnsDataStructureIntoBitsAndBack()
        {
            SteganographyEncryptionDataStructure bits = bitsOf("Ab✓");
            Assert.Equal(new short[] { 1, 1 }, bits.getLength().Take(2));
            Assert.Equal(32, bits.getLength().Length);
            Assert.Equal(48, bits.getData().Length);
            Assert.Equal(new short[] { 1, 0, 0, 0, 0, 0, 1, 0 }, bits.getData().Take(8));
            SteganographyEntryPoint other = new SteganographyEntryPoint();
            Assert.True(other.setEncryptionDataStructure4(bits));
            Assert.Equal("Ab✓", other.getDataStructure4().toString());
        }

        [Fact]
        public void hidesBitsInLowestBitsOfImageFileAndBitmap()
        {
            string plainFile = tempFile();
            Bitmap plain = plainImage(20, 15);
            plain.Save(plainFile, ImageFormat.Png);
            SteganographyEncryptionDataStructure bits = bitsOf("Grüße aus Köln ✓");
            foreach (bool fromFile in new[] { true, false })
            {
                SteganographyEntryPoint e = new SteganographyEntryPoint();
                Assert.True(fromFile ? e.setPlainImage5(plainFile) : e.setPlainImage5(plain));
                Assert.True(e.setData5(bits), e.getMessage());
                Bitmap cypher = e.getCypherImage5();
                short[] all = bits.getLength().Concat(bits.getData()).ToArray();
                int n = 0;
                for (int x = 0; x < plain.Width; x++)
                    for (int y = 0; y < plain.Height; y++)
                    {
                        Color p = plain.GetPixel(x, y), c = cypher.GetPixel(x, y);
                        int[] pc = { p.R, p.G, p.B }, cc = { c.R, c.G, c.B };
                        for (int i = 0; i < 3; i++, n++)
                            Assert.Equal(n < all.Length ? (pc[i] & ~1) + all[n] : pc[i], cc[i]);
                    }
            }
            File.Delete(plainFile);
        }

        [Fact]
        public void readsBitsBackFromCipherImageFileAndBitmap()
        {
            SteganographyEncryptionDataStructure bits = bitsOf("Grüße aus Köln ✓");
            SteganographyEntryPoint e = new SteganographyEntryPoint();
            e.setPlainImage5(plainImage(20, 15));
            e.setData5(bits);
            string cypherFile = tempFile();
            e.getCypherImage5().Save(cypherFile, ImageFormat.Png);

            SteganographyEntryPoint other = new SteganographyEntryPoint();
            Assert.True(other.setCypherImage5(cypherFile));
            Assert.Equal(bits.getData(), other.getData5().getData());
            Assert.True(other.setCypherImage5(e.getCypherImage5()));
            Assert.Equal(bits.getLength(), other.getData5().getLength());
            Assert.Equal(bits.getData(), other.getData5().getData());
            File.Delete(cypherFile);
        }

        [Fact]
        public void saysWhatHappened()
        {
            SteganographyEntryPoint e = new SteganographyEntryPoint();
            e.setPlainText2("x");
            Assert.Equal("Set plain text", e.getMessage());
            e.setCipherText2("abc");
            Assert.Null(e.getPlainText2());
            Assert.Contains("IndexOutOfRange", e.getMessage());
            e.setPlainImage5(plainImage(5, 5));
            Assert.Equal("Set Image successful!", e.getMessage());
        }

        [Fact]
        public void answersMissingImagesWithMessage()
        {
            SteganographyEntryPoint e = new SteganographyEntryPoint();
            Assert.False(e.setData5(bitsOf("a")));
            Assert.Equal("Image does not exists.", e.getMessage());
            Assert.False(e.setPlainImage5("missing.png"));
            Assert.Equal("File does not exists: missing.png", e.getMessage());
            Assert.False(e.setCypherImage5("missing.png"));
            Assert.Equal("File does not exists: missing.png", e.getMessage());
            Assert.False(e.setPlainImage5((Bitmap)null));
            Assert.Equal("Image does not exists.", e.getMessage());
            Assert.False(e.setCypherImage5((Bitmap)null));
            Assert.Equal("Image does not exists.", e.getMessage());
        }

        [Fact]
        public void refusesImageTooSmallForData()
        {
            SteganographyEntryPoint e = new SteganographyEntryPoint();
            e.setPlainImage5(plainImage(4, 4));
            Assert.False(e.setData5(bitsOf("ab")));
            Assert.StartsWith("Image too small", e.getMessage());
        }

        // bit 9 gives a length too long for the image, bit 31 a negative length
        [Theory]
        [InlineData(0, 3, 0)]
        [InlineData(2, 2, 1)]
        public void refusesImageThatHoldsNoData(int x, int y, int channel)
        {
            Bitmap b = new Bitmap(4, 4);
            for (int i = 0; i < 16; i++)
                b.SetPixel(i / 4, i % 4, Color.Black);
            b.SetPixel(x, y, Color.FromArgb(channel == 0 ? 1 : 0, channel == 1 ? 1 : 0, 0));
            SteganographyEntryPoint e = new SteganographyEntryPoint();
            Assert.False(e.setCypherImage5(b));
            Assert.Equal(" Invalid image!", e.getMessage());
        }

        [Fact]
        public void exampleHidesAndRevealsInSeparateRuns()
        {
            string plainFile = tempFile(), cypherFile = tempFile();
            plainImage(30, 30).Save(plainFile, ImageFormat.Png);
            TextWriter stdout = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Assert.Equal(0, Example.Program.Main(new[] { "hide", plainFile, "Grüße aus Köln ✓", cypherFile }));
                Assert.Equal(0, Example.Program.Main(new[] { "reveal", cypherFile }));
                Assert.Equal(1, Example.Program.Main(new[] { "reveal", plainFile + ".missing" }));
            }
            finally
            {
                Console.SetOut(stdout);
            }
            Assert.Equal("Grüße aus Köln ✓" + Environment.NewLine, output.ToString());
            File.Delete(plainFile);
            File.Delete(cypherFile);
        }
    }
}
