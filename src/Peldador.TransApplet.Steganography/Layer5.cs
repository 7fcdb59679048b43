/*
 * Wraps an encoder, fed a plain image and data and read as a cypher image, and a decoder, fed a
 * cypher image and read as data. Each wrapper copies the worker's getErrorMessage into message.
 * When an exception occurs, it stores e.ToString() instead and returns false or null.
 */
using System;
using System.Drawing;

namespace Peldador.TransApplet.Steganography {
    class Layer5 {
        private SteganographyEncodingImage steganographyEncodingImage = new SteganographyEncodingImage();
	/// <summary>
	/// Keeps the last data passed to setData5; the initial instance is replaced on the first call.
	/// </summary>
	private SteganographyEncryptionDataStructure data1 = new SteganographyEncryptionDataStructure();
	private SteganographyDecodingData steganographyDecodingData = new SteganographyDecodingData();

	private string message = "";

	public Layer5() {
	}

	public String getMessage() {
	    return message;
	}

	internal bool setPlainImage5(String plainText) {
	    try {
		bool result = steganographyEncodingImage.setPlainImage(plainText);
		message = steganographyEncodingImage.getErrorMessage();
		return result;
	    } catch (Exception e) {
		message = e.ToString();
		return false;
	    }
	}

	public bool setData5(SteganographyEncryptionDataStructure steganographyEncryptionDataStructure) {
	    try {
		data1 = steganographyEncryptionDataStructure;
		bool flag = steganographyEncodingImage.setData(data1);
		message = steganographyEncodingImage.getErrorMessage();
		return flag;
	    } catch (Exception e) {
		message = e.ToString();
		return false;
	    }
	}

	internal bool setPlainImage5(Bitmap plainImage) {
	    try {
		bool result = steganographyEncodingImage.setPlainImage(plainImage);
		message = steganographyEncodingImage.getErrorMessage();
		return result;
	    } catch (Exception e) {
		message = e.ToString();
		return false;
	    }
	}

	/// <summary>
	/// Unlike the other members, has no try block and leaves message untouched, so an exception
	/// from getCypherImage reaches the caller.
	/// </summary>
	public Bitmap getCypherImage5() {
	    return steganographyEncodingImage.getCypherImage();
	}

	public bool setCypherImage5(String cipherImage) {
	    try {
		bool result = steganographyDecodingData.setCypherImage(cipherImage);
		message = steganographyDecodingData.getErrorMessage();
		return result;
	    } catch (Exception e) {
		message = e.ToString();
		return false;
	    }
	}

	public bool setCypherImage5(Bitmap cipherImage) {
	    try {
		bool result = steganographyDecodingData.setCypherImage(cipherImage);
		message = steganographyDecodingData.getErrorMessage();
		return result;
	    } catch (Exception e) {
		message = e.ToString();
		return false;
	    }
	}

	public SteganographyEncryptionDataStructure getData5() {
	    try {
		// The error message is read before getData runs, so message shows the decoder's state from
		// the preceding call, not from this one.
		message = steganographyDecodingData.getErrorMessage();
		return steganographyDecodingData.getData();
	    } catch (Exception e) {
		message = e.ToString();
		return null;
	    }
	}
    }
}
