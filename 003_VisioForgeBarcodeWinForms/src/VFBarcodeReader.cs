/*
 * Decodes one barcode from a WinForms Bitmap by turning its pixels into a ZXing luminance source,
 * binarizing it, and passing it to the reader chosen by DecodeBarcodeType. A failed pass can be
 * retried on a rotated image and then on an inverted one. Before decoding, Detect checks the
 * stored license key: dashes are stripped, a trailing four-character checksum is compared, and
 * several two-character check bytes are derived from a seed taken from the first eight hex
 * characters. A failed check shows a message box, and decoding then continues anyway.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using VisioForge.Barcode.Core;
using VisioForge.Barcode.Types;
using ZXing;
using ZXing.Aztec;
using ZXing.Common;
using ZXing.Datamatrix;
using ZXing.PDF417;
using ZXing.OneD;
using ZXing.OneD.RSS;
using ZXing.QrCode;
using Result = VisioForge.Barcode.Types.Result;

namespace VisioForge.Barcode.WinForms
{
    public class VFBarcodeReader
    {
        /// <summary>
        /// Set only through SetLicenseKey and re-validated on every Detect call, so a key changed
        /// between calls takes effect on the next detection.
        /// </summary>
        private string _licenseKey;

        public VFDecodeBarcodeType DecodeBarcodeType { get; set; }

        /// <summary>
        /// Reader instances are created once per VFBarcodeReader and reused by every Detect call on
        /// this object.
        /// </summary>
        private readonly MultiFormatReader _reader = new MultiFormatReader();

        private readonly QRCodeReader _qrReader = new QRCodeReader();

        private readonly PDF417Reader _pdfReader = new PDF417Reader();

        // 1D
        private readonly UPCAReader _upcAReader = new UPCAReader();

        private readonly UPCEReader _upceReader = new UPCEReader();

        private readonly EAN8Reader _ean8Reader = new EAN8Reader();

        private readonly EAN13Reader _ean13Reader = new EAN13Reader();

        private readonly Code39Reader _code39Reader = new Code39Reader();

        private readonly Code93Reader _code93Reader = new Code93Reader();

        private readonly Code128Reader _code128Reader = new Code128Reader();

        private readonly ITFReader _itfReader = new ITFReader();

        private readonly CodaBarReader _codaBarReader = new CodaBarReader();

        private readonly RSS14Reader _rss14Reader = new RSS14Reader();

        // Ext 2D
        private readonly DataMatrixReader _dataMatrixReader = new DataMatrixReader();

        private readonly AztecReader _aztecReader = new AztecReader();

        public bool AutoRotate { get; set; }

        public bool AutoInvert { get; set; }

        public bool ProcessMultipleCodes { get; set; }

        /// <summary>
        /// Mixes selected bits of the seed into one byte. shiftA is reduced modulo 25 and shiftB
        /// modulo 3, so a call with shiftB 121 actually shifts by 1. An odd shiftA ANDs the mask
        /// into the second term, and an even one ORs it in. Casting to byte keeps the low eight
        /// bits.
        /// </summary>
        private static byte ComputeCheckByte(long value, byte shiftA, byte shiftB, byte mask)
        {
            try
            {
                shiftA = (byte)(shiftA % 25);
                shiftB = (byte)(shiftB % 3);
                if (shiftA % 2 != 0)
                {
                    return (byte)(((value >> shiftA) & 255L) ^ ((value >> shiftB) & mask));
                }

                return (byte)(((value >> shiftA) & 255L) ^ ((value >> shiftB) | mask));
            }
            catch
            {
                return 0;
            }
        }

        [Localizable(false)]
        private static string ComputeChecksum(string text)
        {
            try
            {
                ushort highSum = 86;
                ushort lowSum = 175;
                for (int i = 0; i < text.Length; i++)
                {
                    lowSum += (byte)text[i];
                    if (lowSum > 255)
                    {
                        lowSum -= 255;
                    }

                    highSum += lowSum;
                    if (highSum > 255)
                    {
                        highSum -= 255;
                    }
                }

                ushort checksum = (ushort)((highSum << 8) + lowSum);
                return checksum.ToString("x4").ToUpperInvariant();
            }
            catch
            {
                return string.Empty;
            }
        }

        [Localizable(false)]
        private static bool IsLicenseKeyFormatValid(string licenseKey)
        {
            try
            {
                string key = licenseKey.Replace("-", string.Empty).ToUpper(CultureInfo.InvariantCulture);
                if (key.Length != 24)
                {
                    return false;
                }

                string checksum = key.Substring(20, 4);
                key = (string)RemoveSubstring(key, 20, 4);
                return checksum == ComputeChecksum(key);
            }
            catch
            {
                return false;
            }
        }

        [Localizable(false)]
        private static int GetLicenseKeyStatus(string licenseKey)
        {
            int status;
            try
            {
                status = 1;
                if (!IsLicenseKeyFormatValid(licenseKey))
                {
                    return status;
                }

                string key = licenseKey.Replace("-", string.Empty).ToUpper(CultureInfo.InvariantCulture);
                status = 3;
                long seed;
                try
                {
                    // Convert.ToInt32 with base 16 accepts the "0x" prefix and reads eight hex
                    // digits as a 32-bit two's-complement value. A key starting with 8 or higher
                    // therefore gives a negative seed, which is sign-extended into the long.
                    seed = ConvertToInt32Base("0x" + key.Substring(0, 8), 16);
                }
                catch
                {
                    return status;
                }

                // Only the character pairs at positions 10, 12, 16 and 18 are checked against
                // derived bytes. Positions 8 and 14 are not checked here, and positions 20 to 23
                // were already covered by the checksum.
                string part = (string)GetSubstring(key, 10, 2);
                byte checkByte = ComputeCheckByte(seed, 1, 12, 141);
                if (part != checkByte.ToString("X2"))
                {
                    return status;
                }

                part = key.Substring(12, 2);
                checkByte = ComputeCheckByte(seed, 11, 42, 141);
                if (part != checkByte.ToString("X2"))
                {
                    return status;
                }

                part = key.Substring(16, 2);
                checkByte = ComputeCheckByte(seed, 13, 114, 141);
                if (IsNotEqual(part, checkByte.ToString("X2").ToUpper(CultureInfo.InvariantCulture)))
                {
                    return status;
                }

                part = key.Substring(18, 2);
                // After reduction this call uses shiftB 1, while the three earlier calls reduce
                // shiftB to 0.
                checkByte = ComputeCheckByte(seed, 1, 121, 227);
                if (part != (string)ToUpperWithCulture(checkByte.ToString("X2"), CultureInfo.InvariantCulture))
                {
                    return status;
                }

                status = 0;
            }
            catch
            {
                status = 1;
            }

            return status;
        }

        /// <summary>
        /// Only stores the key; validation is deferred until Detect.
        /// </summary>
        public void SetLicenseKey(string licenseKey)
        {
            _licenseKey = licenseKey;
        }

        /// <summary>
        /// Makes up to three attempts, each one only if the previous returned null: the image as
        /// given, then a counterclockwise rotation when AutoRotate is set and the bitmap supports
        /// rotation, then an unrotated inverted luminance source re-binarized with a new
        /// HybridBinarizer when AutoInvert is set.
        /// </summary>
        private Result DecodeWith(Reader reader, BinaryBitmap image, LuminanceSource source, VFDecodeBarcodeType barcodeType)
        {
            Result result = reader.decode(image);
            if (result == null && AutoRotate && image.RotateSupported)
                result = reader.decode(image.rotateCounterClockwise());
            if (result == null && AutoInvert)
                result = reader.decode(new BinaryBitmap(new HybridBinarizer(source.invert())));
            return result;
        }

        /// <summary>
        /// Returns the decoded result, or null when nothing is found, when DecodeBarcodeType
        /// matches no case, or when any exception is thrown during decoding, because the empty
        /// catch swallows it.
        /// </summary>
        public Result Detect(Bitmap bitmap)
        {
            // The message box blocks the calling thread until dismissed, and is shown on every
            // call while the key is missing or invalid.
            if (IsNullOrEmptyString(_licenseKey) || ValidateLicenseKey(_licenseKey) > 0)
            {
                MessageBox.Show("Unregistered version!");
            }

            byte[] array = null;
            // The buffer is requested as 24-bit RGB, and RGBLuminanceSource is then given the same
            // width and height.
            ImageHelper.BitmapToByteArray(bitmap, ref array, bitmap.Width, bitmap.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            LuminanceSource luminanceSource = new RGBLuminanceSource(array, bitmap.Width, bitmap.Height);
            HybridBinarizer binarizer = new HybridBinarizer(luminanceSource);
            BinaryBitmap binaryBitmap = new BinaryBitmap(binarizer);

            try
            {
                switch (DecodeBarcodeType)
                {
                    case VFDecodeBarcodeType.Autodetect:
                        return DecodeWith(_reader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.Autodetect);
                    case VFDecodeBarcodeType.UPCA:
                        return DecodeWith(_upcAReader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.UPCA);
                    case VFDecodeBarcodeType.UPCE:
                        return DecodeWith(_upceReader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.UPCE);
                    case VFDecodeBarcodeType.EAN8:
                        return DecodeWith(_ean8Reader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.EAN8);
                    case VFDecodeBarcodeType.EAN13:
                        return DecodeWith(_ean13Reader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.EAN13);
                    case VFDecodeBarcodeType.Code39:
                        return DecodeWith(_code39Reader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.Code39);
                    case VFDecodeBarcodeType.Code93:
                        return DecodeWith(_code93Reader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.Code93);
                    case VFDecodeBarcodeType.Code128:
                        return DecodeWith(_code128Reader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.Code128);
                    case VFDecodeBarcodeType.ITF:
                        return DecodeWith(_itfReader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.ITF);
                    case VFDecodeBarcodeType.Codabar:
                        return DecodeWith(_codaBarReader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.Codabar);
                    case VFDecodeBarcodeType.RSS14:
                        return DecodeWith(_rss14Reader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.RSS14);
                    case VFDecodeBarcodeType.DataMatrix:
                        return DecodeWith(_dataMatrixReader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.DataMatrix);
                    case VFDecodeBarcodeType.Aztec:
                        return DecodeWith(_aztecReader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.Aztec);
                    case VFDecodeBarcodeType.QRCode:
                        return DecodeWith(_qrReader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.QRCode);
                    case VFDecodeBarcodeType.PDF417:
                        return DecodeWith(_pdfReader, binaryBitmap, luminanceSource, VFDecodeBarcodeType.PDF417);
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// These helpers cast their object arguments to string or CultureInfo, so any other
        /// argument type throws InvalidCastException. The license checks call them inside try
        /// blocks.
        /// </summary>
        internal static object RemoveSubstring(object text, int startIndex, int count)
        {
            return ((string)text).Remove(startIndex, count);
        }

        internal static int ConvertToInt32Base(object text, int fromBase)
        {
            return Convert.ToInt32((string)text, fromBase);
        }

        internal static object GetSubstring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        internal static bool IsNotEqual(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static object ToUpperWithCulture(object text, object culture)
        {
            return ((string)text).ToUpper((CultureInfo)culture);
        }

        internal static bool IsNullOrEmptyString(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// Returns GetLicenseKeyStatus unchanged: 0 for a passing key, 1 or 3 otherwise.
        /// </summary>
        internal static int ValidateLicenseKey(object licenseKey)
        {
            return GetLicenseKeyStatus((string)licenseKey);
        }
    }
}
