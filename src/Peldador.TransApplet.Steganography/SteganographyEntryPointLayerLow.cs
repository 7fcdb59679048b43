using Peldador.TransApplet.Steganography;

namespace Peldador.TransApplet.Steganography {
    class SteganographyEntryPointLayerLow : SteganographyEntryPointLayerData {
    }
}
