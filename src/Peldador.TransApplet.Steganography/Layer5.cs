using System;
using System.Drawing;
using Peldador.TransApplet.Steganography;

namespace Peldador.TransApplet.Steganography {
    class Layer5 {
        private SteganographyEncodingImage myObj = new SteganographyEncodingImage();
	private SteganographyEncryptionDataStructure data1 = new SteganographyEncryptionDataStructure();
	private SteganographyDecodingData myObj2 = new SteganographyDecodingData();

	private string message = "";

	public Layer5() {
	}

	public String getMessage() {
	    return message;
	}

	internal bool setPlainImage5(String plainText) {
	    try {
		bool result = myObj.setPlainImage(plainText);
		message = myObj.getErrorMessage();
		return result;
	    } catch (Exception e) {
		message = e.ToString();
		return false;
	    }
	}

	public bool setData5(SteganographyEncryptionDataStructure steganographyEncryptionDataStructure) {
	    try {
		data1 = steganographyEncryptionDataStructure;
		bool flag = myObj.setData(data1);
		message = myObj.getErrorMessage();
		return flag;
	    } catch (Exception eee) {
		message = eee.ToString();
		return false;
	    }
	}

	internal bool setPlainImage5(Bitmap plainImage) {
	    try {
		bool result = myObj.setPlainImage(plainImage);
		message = myObj.getErrorMessage();
		return result;
	    } catch (Exception e) {
		message = e.ToString();
		return false;
	    }
	}

	public Bitmap getCypherImage5() {
	    return myObj.getCypherImage();
	}

	public bool setCypherImage5(String cipherImage) {
	    try {
		bool result = myObj2.setCypherImage(cipherImage);
		message = myObj2.getErrorMessage();
		return result;
	    } catch (Exception eee) {
		message = eee.ToString();
		return false;
	    }
	}

	public bool setCypherImage5(Bitmap cipherImage) {
	    try {
		bool result = myObj2.setCypherImage(cipherImage);
		message = myObj2.getErrorMessage();
		return result;
	    } catch (Exception e) {
		message = e.ToString();
		return false;
	    }
	}

	public SteganographyEncryptionDataStructure getData5() {
	    try {
		message = myObj2.getErrorMessage();
		return myObj2.getData();
	    } catch (Exception ee) {
		message = ee.ToString();
		return null;
	    }
	}
    }
}
