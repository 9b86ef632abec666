/*
 * Tests VFBarcodeReader.Detect on images made by VFBarcodeWriter. One test covers every
 * VFDecodeBarcodeType member, one a turned or colour-inverted code with AutoRotate or AutoInvert,
 * and one a blank image under a null or wrong licence key. Each test runs inside a
 * MessageBoxCloser so any box that opens is closed and counted.
 */
using System.Drawing;
using VisioForge.Barcode.Types;
using VisioForge.Barcode.WinForms;
using Xunit;
using ZXing;

namespace Tests
{
    public class VFBarcodeReaderTests
    {
        /// <summary>
        /// The linear formats are drawn at 300×100, the square 2D formats at about 200×200, and
        /// PDF417 at 300×150. The Autodetect row uses a Code 39 image, so the reader must find it
        /// without being told the format.
        /// </summary>
        [Theory]
        [InlineData(VFDecodeBarcodeType.Autodetect, BarcodeFormat.CODE_39, "AUTODETECT", 300, 100)]
        [InlineData(VFDecodeBarcodeType.UPCA, BarcodeFormat.UPC_A, "036000291452", 300, 100)]
        [InlineData(VFDecodeBarcodeType.UPCE, BarcodeFormat.UPC_E, "01234565", 300, 100)]
        [InlineData(VFDecodeBarcodeType.EAN8, BarcodeFormat.EAN_8, "96385074", 300, 100)]
        [InlineData(VFDecodeBarcodeType.EAN13, BarcodeFormat.EAN_13, "5901234123457", 300, 100)]
        [InlineData(VFDecodeBarcodeType.Code39, BarcodeFormat.CODE_39, "CODE39", 300, 100)]
        [InlineData(VFDecodeBarcodeType.Code93, BarcodeFormat.CODE_93, "CODE93", 300, 100)]
        [InlineData(VFDecodeBarcodeType.Code128, BarcodeFormat.CODE_128, "Code 128", 300, 100)]
        [InlineData(VFDecodeBarcodeType.ITF, BarcodeFormat.ITF, "12345678", 300, 100)]
        [InlineData(VFDecodeBarcodeType.Codabar, BarcodeFormat.CODABAR, "40156", 300, 100)]
        [InlineData(VFDecodeBarcodeType.DataMatrix, BarcodeFormat.DATA_MATRIX, "DataMatrix", 200, 200)]
        [InlineData(VFDecodeBarcodeType.Aztec, BarcodeFormat.AZTEC, "Aztec", 200, 200)]
        [InlineData(VFDecodeBarcodeType.QRCode, BarcodeFormat.QR_CODE, "QR code", 201, 201)]
        [InlineData(VFDecodeBarcodeType.PDF417, BarcodeFormat.PDF_417, "PDF417", 300, 150)]
        public void DetectReadsWhatTheWriterMade(VFDecodeBarcodeType type, BarcodeFormat format, string text, int width, int height)
        {
            using (new MessageBoxCloser())
            {
                var reader = new VFBarcodeReader { DecodeBarcodeType = type };
                // If Detect returns null, this line throws NullReferenceException instead of
                // reporting a text mismatch.
                Assert.Equal(text, reader.Detect(VFBarcodeWriter.Encode(text, format, width, height)).Text);
            }
        }

        [Theory]
        [InlineData(VFDecodeBarcodeType.Code128, BarcodeFormat.CODE_128, false)]
        [InlineData(VFDecodeBarcodeType.QRCode, BarcodeFormat.QR_CODE, true)]
        [InlineData(VFDecodeBarcodeType.Code128, BarcodeFormat.CODE_128, true)]
        public void DetectReadsATurnedOrInvertedCodeWhenAskedTo(VFDecodeBarcodeType type, BarcodeFormat format, bool invert)
        {
            using (new MessageBoxCloser())
            using (var image = new Bitmap(VFBarcodeWriter.Encode("Turned", format, 300, 150)))
            {
                // A 300×150 image turned by 90° becomes 150 wide and 300 tall. The invert branch
                // maps each channel c to 255 - c, so black (0,0,0) becomes white and the reset
                // alpha is opaque.
                if (!invert)
                    image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                else
                    for (int y = 0; y < image.Height; y++)
                        for (int x = 0; x < image.Width; x++)
                        {
                            Color color = image.GetPixel(x, y);
                            image.SetPixel(x, y, Color.FromArgb(255 - color.R, 255 - color.G, 255 - color.B));
                        }

                // Each case switches on only the option its image needs, so AutoRotate and
                // AutoInvert are tested separately.
                var reader = new VFBarcodeReader { DecodeBarcodeType = type, AutoRotate = !invert, AutoInvert = invert };
                // The ?. operator turns a missed code into a null text, so the test fails on Equal
                // instead of throwing.
                Assert.Equal("Turned", reader.Detect(image)?.Text);
            }
        }

        /// <summary>
        /// Both a null key and a wrong key must show exactly one box, and on a plain white 200×100
        /// image Detect must return null.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("WRONG-KEY")]
        public void DetectWithoutValidKeyShowsTheBoxAndFindsNothingInABlankImage(string key)
        {
            using (var closer = new MessageBoxCloser())
            using (var blank = new Bitmap(200, 100))
            {
                var reader = new VFBarcodeReader();
                reader.SetLicenseKey(key);
                using (Graphics graphics = Graphics.FromImage(blank))
                    graphics.Clear(Color.White);

                Assert.Null(reader.Detect(blank));
                Assert.Equal(1, closer.Closed);
            }
        }
    }
}
