namespace VisioForge.Barcode.Types
{
    /// <summary>
    /// Barcode format to decode. Autodetect comes first, so a reader whose choice was never set
    /// decodes every supported format.
    /// </summary>
    public enum VFDecodeBarcodeType
    {
        Autodetect,
        UPCA,
        UPCE,
        EAN8,
        EAN13,
        Code39,
        Code93,
        Code128,
        ITF,
        Codabar,
        RSS14,
        DataMatrix,
        Aztec,
        QRCode,
        PDF417
    }
}
