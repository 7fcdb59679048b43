/*
 * Routes each numbered call to the matching layer object inherited from
 * SteganographyEntryPointLayerData. For layers 2 and 5, it copies that layer's message into the
 * shared message field after the call so the facade can report it. Layer 3 and 4 calls return the
 * layer's result directly and leave message as it was.
 */
using System;
using System.Drawing;

namespace Peldador.TransApplet.Steganography {
    class SteganographyEntryPointLayer : SteganographyEntryPointLayerLow {

	/// <summary>
	/// Holds the most recent getData5 result; it is only written and read within getData5.
	/// </summary>
	private SteganographyEncryptionDataStructure dTemp = null;

	internal bool setPlainText2(String plainText) {
	    bool boolTemp = layer2.setPlainText2(plainText);
	    message = layer2.getMessage();
	    return boolTemp;
	}

	/// <summary>
	/// A null result here means Layer2 caught an exception, whose text is now in message.
	/// </summary>
	internal String getCipherText2() {
	    String strTemp = layer2.getCipherText2();
	    message = layer2.getMessage();
	    return strTemp;
	}

	internal bool setCipherText2(String cipherText) {
	    bool boolTemp = layer2.setCipherText2(cipherText);
	    message = layer2.getMessage();
	    return boolTemp;
	}

	internal String getPlainText2() {
	    String strTemp = layer2.getPlainText2();
	    message = layer2.getMessage();
	    return strTemp;
	}

	internal bool setCipherText3(String cipherText) {
	    return layer3.setCipherText3(cipherText);
	}

	internal SteganographyDataStructure getDataStructure3() {
	    return layer3.getDataStructure3();
	}

	internal bool setDataStructure3(SteganographyDataStructure steganographyDataStructure) {
	    return layer3.setDataStructure3(steganographyDataStructure);
	}

	internal String getCipherText3() {
	    return layer3.getCipherText3();
	}

	internal bool setDataStructure4(SteganographyDataStructure steganographyDataStructure) {
	    return layer4.setDataStructure4(steganographyDataStructure);
	}

	internal SteganographyEncryptionDataStructure getEncryptionDataStructure4() {
	    return layer4.getEncryptionDataStructure4();
	}


	internal bool setEncryptionDataStructure4(SteganographyEncryptionDataStructure steganographyEncryptionDataStructure) {
	    return layer4.setEncryptionDataStructure4(steganographyEncryptionDataStructure);
	}

	internal SteganographyDataStructure getDataStructure4() {
	    return layer4.getDataStructure4();
	}

	internal bool setPlainImage5(String plainText) {
	    bool boolTemp = layer5.setPlainImage5(plainText);
	    message = layer5.getMessage();
	    return boolTemp;
	}

	internal bool setPlainImage5(Bitmap plainImage) {
	    bool boolTemp = layer5.setPlainImage5(plainImage);
	    message = layer5.getMessage();
	    return boolTemp;
	}

	internal bool setData5(SteganographyEncryptionDataStructure steganographyEncryptionDataStructure) {
	    bool boolTemp = layer5.setData5(steganographyEncryptionDataStructure);
	    message = layer5.getMessage();
	    return boolTemp;
	}

	/// <summary>
	/// Copies the message before calling getCypherImage5, and that call does not set message, so
	/// the text comes from the previous layer 5 call.
	/// </summary>
	internal Bitmap getCypherImage5() {
	    message = layer5.getMessage();
	    return layer5.getCypherImage5();
	}

	internal bool setCypherImage5(String cipherImage) {
	    bool boolTemp = layer5.setCypherImage5(cipherImage);
	    message = layer5.getMessage();
	    return boolTemp;
	}

	internal bool setCypherImage5(Bitmap cipherImage) {
	    bool boolTemp = layer5.setCypherImage5(cipherImage);
	    message = layer5.getMessage();
	    return boolTemp;
	}

	internal SteganographyEncryptionDataStructure getData5() {
	    // Cleared first so dTemp holds no earlier result; Layer5.getData5 catches its own
	    // exceptions and returns null on failure.
	    dTemp = null;
	    dTemp = layer5.getData5();
	    message = layer5.getMessage();
	    return dTemp;
	}
    }
}
