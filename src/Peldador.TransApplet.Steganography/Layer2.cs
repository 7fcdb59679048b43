/*
 * Turns text into cipher text and back by splitting each UTF-16 character into two byte values and
 * passing each through a CryptorObject; exceptions are caught, kept for getMessage, and end in a
 * null result.
 */
using System;
using System.Text;

namespace Peldador.TransApplet.Steganography {
    class Layer2 {
	CryptorObject cryptorObject = new CryptorObject();

	private String plainText = "";
	private String cipherText = "";
	private String message = "";
	
	internal bool setPlainText2(String plainText1) {
	    this.plainText = plainText1;
	    this.message = "Set plain text";
	    return true;
	}

	internal String getCipherText2() {
	    try {
		char[] cArray1 = plainText.ToCharArray();
		StringBuilder strBuilder = new StringBuilder();
		for (int i = 0; i < cArray1.Length; i++) {
		    int intTemp = cArray1[i];
		    // Splits the character into a high and a low byte, each encrypted on its own. For
		    // example, '€' (8364) gives 32 and 172, so the output has two entries per input
		    // character.
		    int intTemp1 = intTemp / 256;
		    int intTemp2 = intTemp % 256;
		    strBuilder.Append(cryptorObject.charEncryption((char) intTemp1));
		    strBuilder.Append(cryptorObject.charEncryption((char) intTemp2));
		}
		return strBuilder.ToString();
	    } catch (Exception e) {
		message = e.ToString();
		return null;
	    }
	}

	/// <summary>
	/// Leaves message unchanged, so getMessage still shows the previous status.
	/// </summary>
	internal bool setCipherText2(String cipherText1) {
	    this.cipherText = cipherText1;
	    return true;
	}

	internal String getPlainText2() {
	    try {
		char[] cArray1 = cipherText.ToCharArray();
		StringBuilder strBuilder = new StringBuilder();
		// Reads cipher characters in pairs; an odd length makes cArray1[i+1] throw, which is
		// caught, stored in message and returned as null.
		for (int i = 0; i < cArray1.Length; i+=2) {
		    int intTemp1 = cryptorObject.charDecryption(cArray1[i]);
		    int intTemp2 = cryptorObject.charDecryption(cArray1[i+1]);
		    int intTemp = intTemp1 * 256 + intTemp2;
		    char charTemp = (char) intTemp;
		    strBuilder.Append(charTemp);
		}
		return strBuilder.ToString();
	    } catch (Exception e) {
		message = e.ToString();
		return null;
	    }
	}

	public String getMessage() {
	    return message;
	}
	
    }
}
