using Peldador.TransApplet.Steganography;

namespace Peldador.TransApplet.Steganography {
    class Layer4 {
	private SteganographyDataStructure myObj = new SteganographyDataStructure();

	public bool setDataStructure4(SteganographyDataStructure steganographyDataStructure1) {
	    myObj = steganographyDataStructure1;
	    return true;
	}

	public SteganographyEncryptionDataStructure getEncryptionDataStructure4() {
	    return myObj.getEncryptionDataStructure();
	}

	public bool setEncryptionDataStructure4(SteganographyEncryptionDataStructure steganographyEncryptionDataStructure1) {
	    return myObj.setEncryptionDataStructure(steganographyEncryptionDataStructure1);
	}

	public SteganographyDataStructure getDataStructure4() {
	    return myObj;
	}
    }
}
