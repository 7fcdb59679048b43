/*
 * Holds a SteganographyDataStructure and reads or replaces the encryption data inside it by
 * calling that structure's own getter and setter.
 */
namespace Peldador.TransApplet.Steganography {
    class Layer4 {
	private SteganographyDataStructure steganographyDataStructure = new SteganographyDataStructure();

	/// <summary>
	/// Stores the caller's reference without copying; passing null makes the two encryption-data
	/// calls throw NullReferenceException.
	/// </summary>
	public bool setDataStructure4(SteganographyDataStructure steganographyDataStructure1) {
	    steganographyDataStructure = steganographyDataStructure1;
	    return true;
	}

	public SteganographyEncryptionDataStructure getEncryptionDataStructure4() {
	    return steganographyDataStructure.getEncryptionDataStructure();
	}

	public bool setEncryptionDataStructure4(SteganographyEncryptionDataStructure steganographyEncryptionDataStructure1) {
	    return steganographyDataStructure.setEncryptionDataStructure(steganographyEncryptionDataStructure1);
	}

	public SteganographyDataStructure getDataStructure4() {
	    return steganographyDataStructure;
	}
    }
}
