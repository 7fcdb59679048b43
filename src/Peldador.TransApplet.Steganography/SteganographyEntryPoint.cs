/*
 * Public facade that forwards every call to a private SteganographyEntryPointLayer, which routes
 * the methods ending in 2, 3, 4 and 5 to Layer2 through Layer5. No layer passes results to
 * another. A caller chaining steps must feed one method's output into the next, for example
 * getCipherText2 into setCipherText3. State lives in the layer objects, so it lasts across calls
 * on the same instance.
 */
using System;
using System.Drawing;

namespace Peldador.TransApplet.Steganography {
    public class SteganographyEntryPoint : I_SteganographyEntryPoint {
	/// <summary>
	/// Created once per facade, so two SteganographyEntryPoint instances share no text, images or
	/// messages.
	/// </summary>
	private SteganographyEntryPointLayer steganographyEntryPointLayer;

	public SteganographyEntryPoint() {
	    steganographyEntryPointLayer = new SteganographyEntryPointLayer();
	}

	public bool setPlainText2(String plainText) {
	    return steganographyEntryPointLayer.setPlainText2(plainText);
	}

	public String getCipherText2() {
	    return steganographyEntryPointLayer.getCipherText2();
	}

	public bool setCipherText2(String cipherText) {
	    return steganographyEntryPointLayer.setCipherText2(cipherText);
	}

	public String getPlainText2() {
	    return steganographyEntryPointLayer.getPlainText2();
	}

	public bool setCipherText3(String cipherText) {
	    return steganographyEntryPointLayer.setCipherText3(cipherText);
	}

	public SteganographyDataStructure getDataStructure3() {
	    return steganographyEntryPointLayer.getDataStructure3();
	}

	public bool setDataStructure3(SteganographyDataStructure steganographyDataStructure) {
	    return steganographyEntryPointLayer.setDataStructure3(steganographyDataStructure);
	}

	public String getCipherText3() {
	    return steganographyEntryPointLayer.getCipherText3();
	}

	public bool setDataStructure4(SteganographyDataStructure steganographyDataStructure) {
	    return steganographyEntryPointLayer.setDataStructure4(steganographyDataStructure);
	}

	public SteganographyEncryptionDataStructure getEncryptionDataStructure4() {
	    return steganographyEntryPointLayer.getEncryptionDataStructure4();
	}

	public bool setEncryptionDataStructure4(SteganographyEncryptionDataStructure steganographyEncryptionDataStructure) {
	    return steganographyEntryPointLayer.setEncryptionDataStructure4(steganographyEncryptionDataStructure);
	}

	public SteganographyDataStructure getDataStructure4() {
	    return steganographyEntryPointLayer.getDataStructure4();
	}

	public bool setPlainImage5(String plainText) {
	    return steganographyEntryPointLayer.setPlainImage5(plainText);
	}

	/// <summary>
	/// This overload and the Bitmap overload of setCypherImage5 are public on the class but not
	/// declared in I_SteganographyEntryPoint. They can only be reached through a
	/// SteganographyEntryPoint reference.
	/// </summary>
	public bool setPlainImage5(Bitmap plainImage) {
	    return steganographyEntryPointLayer.setPlainImage5(plainImage);
	}

	public bool setData5(SteganographyEncryptionDataStructure steganographyEncryptionDataStructure) {
	    return steganographyEntryPointLayer.setData5(steganographyEncryptionDataStructure);
	}

	public Bitmap getCypherImage5() {
	    return steganographyEntryPointLayer.getCypherImage5();
	}

	public bool setCypherImage5(String cipherImage) {
	    return steganographyEntryPointLayer.setCypherImage5(cipherImage);
	}

	public bool setCypherImage5(Bitmap cipherImage) {
	    return steganographyEntryPointLayer.setCypherImage5(cipherImage);
	}

	public SteganographyEncryptionDataStructure getData5() {
	    return steganographyEntryPointLayer.getData5();
	}

	/// <summary>
	/// Reads the shared message field directly. Only the 2 and 5 methods update it, so after a 3 or
	/// 4 call it still shows the earlier status, and it is null before any update.
	/// </summary>
	public String getMessage() {
	    return steganographyEntryPointLayer.message;
	}
    }
}
