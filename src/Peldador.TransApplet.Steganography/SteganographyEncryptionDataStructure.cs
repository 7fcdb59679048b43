/*
 * Holds a pair of short arrays, a length array and a data array, either built with fixed 0/1
 * entries or taken from the caller, and returns them unchanged through two getters.
 */
namespace Peldador.TransApplet.Steganography
{
	public class SteganographyEncryptionDataStructure
	{
		
		private short[] length;
		
		private short[] data;
		
		public SteganographyEncryptionDataStructure()
		{
			length = new short[32];
			int index = 0;
			while (index < 32)
			{
				length[index++] = 0;
			}
			// Only entry 1 of length ends as 1; the rest stay 0.
			length[1] = 1;
			data = new short[32];
			index = 0;
			while (index < 32)
			{
				data[index++] = 0;
			}

			// Entries 0, 5, 6, 17, 21 and 22 of data become 1; the other 26 stay 0.
			data[0] = 1;
			data[5] = 1;
			data[6] = 1;
			data[17] = 1;
			data[21] = 1;
			data[22] = 1;
		}
		
		public SteganographyEncryptionDataStructure(short[] length1, short[] data1)
		{
			// The caller's arrays are stored by reference without size or null checks, so later
			// changes to them show through both getters.
			length = length1;
			data = data1;
		}
		
		public short[] getLength()
		{
			return length;
		}
		
		public short[] getData()
		{
			return data;
		}
	}
}
