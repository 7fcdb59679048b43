/*
 * Owns the four layer objects, created once per instance, and the shared message string, initially
 * null.
 */
using System;

namespace Peldador.TransApplet.Steganography {
    class SteganographyEntryPointLayerData {
	internal String message;
	internal Layer5 layer5 = new Layer5();
	internal Layer4 layer4 = new Layer4();
	internal Layer3 layer3 = new Layer3();
	internal Layer2 layer2 = new Layer2();
    }
}
