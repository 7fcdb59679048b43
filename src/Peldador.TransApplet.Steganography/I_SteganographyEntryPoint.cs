/*
 * Declares the public contract of the steganography facade. It covers converting text to and from
 * cipher text (2), cipher text to and from a data structure (3), reading or replacing the
 * encryption data inside that structure (4), and putting that data into or taking it out of images
 * (5). getMessage reports the last status.
 */
using System;
using System.Drawing;

namespace Peldador.TransApplet.Steganography {
    public interface I_SteganographyEntryPoint {
	bool setPlainText2(String plainText);
	String getCipherText2();
	bool setCipherText2(String cipherText);
	String getPlainText2();
	bool setCipherText3(String cipherText);
	SteganographyDataStructure getDataStructure3();
	bool setDataStructure3(SteganographyDataStructure steganographyDataStructure);
	String getCipherText3();
	bool setDataStructure4(SteganographyDataStructure steganographyDataStructure);
	SteganographyEncryptionDataStructure getEncryptionDataStructure4();
	bool setEncryptionDataStructure4(SteganographyEncryptionDataStructure steganographyEncryptionDataStructure);
	SteganographyDataStructure getDataStructure4();
	bool setPlainImage5(String plainText);
	bool setData5(SteganographyEncryptionDataStructure steganographyEncryptionDataStructure);
	Bitmap getCypherImage5();
	/// <summary>
	/// Only String overloads are declared here; the Bitmap overloads exist only on the implementing
	/// class.
	/// </summary>
	bool setCypherImage5(String cipherImage);
	SteganographyEncryptionDataStructure getData5();
	String getMessage();
    }
}
