/*
 * Runs a command-line round trip from its three arguments, TEXT, FORMAT and FILE. It parses FORMAT
 * into a ZXing BarcodeFormat. QR, PDF417, DataMatrix and Aztec are each drawn through their own
 * encoder with a 300×300 options object, and every other format goes through the generic Encode.
 * The bitmap is written to FILE as PNG, then a new Bitmap is loaded from that file and handed to a
 * fresh VFBarcodeReader, so what gets decoded is the image exactly as stored.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using VisioForge.Barcode.WinForms;
using ZXing;
using ZXing.Aztec;
using ZXing.Datamatrix;
using ZXing.PDF417;
using ZXing.QrCode;
using Result = VisioForge.Barcode.Types.Result;

namespace Example
{
    /// <summary>
    /// The library's short example: writes TEXT as a FORMAT barcode with VFBarcodeWriter, saves it
    /// to FILE as PNG, reads the file back with VFBarcodeReader and prints the text that came back.
    /// </summary>
    static class Program
    {
        private const int Width = 300;

        private const int Height = 300;

        static void Main(string[] args)
        {
            // With fewer than three arguments it prints usage and returns before anything is
            // written. Arguments after the third are ignored.
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: Example.exe TEXT FORMAT FILE (FORMAT is a ZXing BarcodeFormat name, such as QR_CODE)");
                return;
            }

            string text = args[0];
            // Enum.Parse is case-sensitive here and throws ArgumentException for a name that is
            // not a member. A digit string is accepted as an underlying value.
            BarcodeFormat format = (BarcodeFormat)Enum.Parse(typeof(BarcodeFormat), args[1]);
            Bitmap bitmap;
            // Each of the four 2D formats gets its own options type, so both sides of the switch
            // produce the same Width × Height size.
            switch (format)
            {
                case BarcodeFormat.QR_CODE:
                    bitmap = VFBarcodeWriter.EncodeQR(text, new QrCodeEncodingOptions { Width = Width, Height = Height });
                    break;
                case BarcodeFormat.PDF_417:
                    bitmap = VFBarcodeWriter.EncodePDF417(text, new PDF417EncodingOptions { Width = Width, Height = Height });
                    break;
                case BarcodeFormat.DATA_MATRIX:
                    bitmap = VFBarcodeWriter.EncodeDataMatrix(text, new DatamatrixEncodingOptions { Width = Width, Height = Height });
                    break;
                case BarcodeFormat.AZTEC:
                    bitmap = VFBarcodeWriter.EncodeAztec(text, new AztecEncodingOptions { Width = Width, Height = Height });
                    break;
                default:
                    bitmap = VFBarcodeWriter.Encode(text, format, Width, Height);
                    break;
            }

            // The encoded bitmap is disposed as soon as it is saved. Decoding works only from the
            // reloaded file.
            using (bitmap)
                bitmap.Save(args[2], ImageFormat.Png);

            using (Bitmap image = new Bitmap(args[2]))
            {
                Result result = new VFBarcodeReader().Detect(image);
                // A null result, meaning nothing was found, prints an empty line instead of
                // throwing.
                Console.WriteLine(result == null ? string.Empty : result.Text);
            }
        }
    }
}
