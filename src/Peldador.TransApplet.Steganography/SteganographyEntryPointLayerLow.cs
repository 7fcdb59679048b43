/*
 * Adds no members; SteganographyEntryPointLayer inherits the layer fields through it.
 */
namespace Peldador.TransApplet.Steganography {
    class SteganographyEntryPointLayerLow : SteganographyEntryPointLayerData {
    }
}
