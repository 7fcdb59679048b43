/*
 * Holds one SteganographyDataStructure and converts between it and a string: setCipherText3 builds
 * a new one from text, and getCipherText3 writes the current one out with toString.
 */
using System;

namespace Peldador.TransApplet.Steganography {
    class Layer3 {
	private SteganographyDataStructure steganographyDataStructure = new SteganographyDataStructure();

	internal bool setCipherText3(String cipherText) {
	    steganographyDataStructure = null;
	    steganographyDataStructure = new SteganographyDataStructure(cipherText);
	    return true;
	}

	internal SteganographyDataStructure getDataStructure3() {
	    return steganographyDataStructure;
	}

	/// <summary>
	/// Keeps the caller's reference; a null here makes getCipherText3 throw NullReferenceException.
	/// </summary>
	internal bool setDataStructure3(SteganographyDataStructure steganographyDataStructure1) {
	    steganographyDataStructure = steganographyDataStructure1;
	    return true;
	}

	internal String getCipherText3() {
	    return steganographyDataStructure.toString();
	}
    }
}
