/*
 * Decodes a barcode from a WPF bitmap using ZXing readers, after a local license-key check. Detect
 * converts the bitmap to packed RGB bytes and wraps them in a luminance source and a hybrid
 * binarizer. It then picks one reader from DecodeBarcodeType and passes it to DecodeWith, which
 * can retry the decode on a rotated or inverted image. The license key is set with SetLicenseKey
 * and read again on every Detect call. It is validated by a checksum pass followed by four
 * check-byte comparisons, using the small string helpers at the end of the class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using ZXing;
using ZXing.Common;
using VisioForge.Barcode.Types;
using ZXing.Aztec;
using ZXing.Datamatrix;
using ZXing.OneD;
using ZXing.OneD.RSS;
using ZXing.PDF417;
using ZXing.QrCode;
using System.Runtime.InteropServices;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Windows;
using System.Globalization;
using Result = VisioForge.Barcode.Types.Result;

namespace VisioForge.Barcode.WPF
{
    public class VFBarcodeReader
    {
        /// <summary>
        /// The multi-format reader handles the Autodetect case. Each single-format reader below is
        /// created once per instance and reused by every Detect call that selects its type.
        /// </summary>
        private readonly MultiFormatReader _barcodeMultiReader = new MultiFormatReader();

        private readonly QRCodeReader _qrReader = new QRCodeReader();

        private readonly PDF417Reader _pdfReader = new PDF417Reader();

        private readonly UPCAReader _upcAReader = new UPCAReader();

        private readonly UPCEReader _upcEReader = new UPCEReader();

        private readonly EAN8Reader _ean8Reader = new EAN8Reader();

        private readonly EAN13Reader _ean13Reader = new EAN13Reader();

        private readonly Code39Reader _code39Reader = new Code39Reader();

        private readonly Code93Reader _code93Reader = new Code93Reader();

        private readonly Code128Reader _code128Reader = new Code128Reader();

        private readonly ITFReader _itfReader = new ITFReader();

        private readonly CodaBarReader _codaBarReader = new CodaBarReader();

        private readonly RSS14Reader _rss14Reader = new RSS14Reader();

        private readonly DataMatrixReader _dataMatrixReader = new DataMatrixReader();

        private readonly AztecReader _aztecReader = new AztecReader();

        /// <summary>
        /// Set by SetLicenseKey and checked on each Detect call; a null or empty value counts as
        /// unregistered.
        /// </summary>
        private string _license;

        /// <summary>
        /// Selects the reader Detect dispatches to; a value with no matching case makes Detect
        /// return null.
        /// </summary>
        private VFDecodeBarcodeType _decodeBarcodeType;

        /// <summary>
        /// When true, DecodeWith retries a failed decode on the image turned 90 degrees
        /// counterclockwise, if the bitmap supports rotation.
        /// </summary>
        private bool _autoRotate;

        /// <summary>
        /// When true, DecodeWith makes a last attempt on the luminance-inverted image, which suits
        /// light codes on a dark background.
        /// </summary>
        private bool _autoInvert;

        private bool _processMultipleCodes;

        /// <summary>
        /// Decode barcode type
        /// </summary>
        public VFDecodeBarcodeType DecodeBarcodeType
        {
            get { return _decodeBarcodeType; }
            set { _decodeBarcodeType = value; }
        }

        /// <summary>
        /// Auto rotate
        /// </summary>
        public bool AutoRotate
        {
            get { return _autoRotate; }
            set { _autoRotate = value; }
        }

        /// <summary>
        /// Auto invert
        /// </summary>
        public bool AutoInvert
        {
            get { return _autoInvert; }
            set { _autoInvert = value; }
        }

        /// <summary>
        /// Process multiple codes
        /// </summary>
        public bool ProcessMultipleCodes
        {
            get { return _processMultipleCodes; }
            set { _processMultipleCodes = value; }
        }

        /// <summary>
        /// Set license key
        /// </summary>
        /// <param name="licenseKey"></param>
        public void SetLicenseKey(string licenseKey)
        {
            _license = licenseKey;
        }

        /// <summary>
        /// Derives one check byte from the key's leading numeric value. The first shift is reduced
        /// modulo 25 and the second modulo 3, so a first shift of 26 becomes 1 and a second shift
        /// of 12 becomes 0. An odd first shift combines the low byte of the first shifted value
        /// with the second shifted value through AND with the mask; an even first shift uses OR
        /// instead. The cast keeps only the low 8 bits.
        /// </summary>
        private static byte ComputeCheckByte(long value, byte firstShift, byte secondShift, byte mask)
        {
            byte result;

            try
            {
                firstShift = (byte)(firstShift % 25);
                secondShift = (byte)(secondShift % 3);
                if (firstShift % 2 != 0)
                {
                    result = (byte)(((value >> firstShift) & 255L) ^ ((value >> secondShift) & mask));
                }
                else
                {
                    result = (byte)(((value >> firstShift) & 255L) ^ ((value >> secondShift) | mask));
                }
            }
            catch
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Keeps two running sums, Fletcher style: each character is added to num, then num is
        /// added to crc, and each sum is folded by subtracting 255 when it goes past 255. A null
        /// key throws and yields an empty string.
        /// </summary>
        private static string ComputeChecksum(string key)
        {
            string result;
            int num2;

            try
            {
                ushort crc = 86;
                ushort num = 175;
                for (num2 = 0; num2 < key.Length; num2++)
                {
                    // The byte cast keeps only the low 8 bits of each UTF-16 character.
                    num += (byte)key[num2];
                    if (num > 255)
                    {
                        num -= 255;
                    }
                    crc += num;
                    if (crc > 255)
                    {
                        crc -= 255;
                    }
                }
                // crc forms the high byte and num the low byte, giving four uppercase hex digits.
                // For key "A": num = 175 + 65 = 240, crc = 86 + 240 = 326, folded to 71, so 71 *
                // 256 + 240 = 18416, which gives "47F0". An empty key gives "56AF".
                ushort num3 = (ushort)((ulong)((ulong)crc << 8) + (ulong)num);
                result = num3.ToString("x4").ToUpperInvariant();
            }
            catch
            {
                result = string.Empty;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ValidateKeyChecksum(string key)
        {
            bool result;

            try
            {
                // Dashes are stripped and the key is upper-cased first, so grouping and letter
                // case don't affect the result. The key must then be exactly 24 characters, and
                // characters 20 to 23 must equal the checksum of the first 20.
                string text = ((string)ReplaceText(key, "-", string.Empty)).ToUpper(CultureInfo.InvariantCulture);
                if (text.Length == 24)
                {
                    string text2 = text.Substring(20, 4);
                    text = (string)RemoveText(text, 20, 4);
                    result = text2 == ComputeChecksum(text);
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Localizable(false)]
        private static int GetLicenseStatus(string key)
        {
            int num;

            try
            {
                num = 1;
                if (!IsValidKey(key))
                {
                    return num;
                }

                string str = ((string)ReplaceText(key, "-", string.Empty)).ToUpper(CultureInfo.InvariantCulture);
                num = 3;
                long num2;
                try
                {
                    // The first eight characters are parsed as hexadecimal into the value all four
                    // check bytes are derived from; a non-hex character throws here and the method
                    // returns 3.
                    num2 = System.Convert.ToInt32("0x" + str.Substring(0, 8), 16);
                }
                catch
                {
                    return num;
                }
                // Each check pair is compared as two uppercase hex digits, as "X2" formatting
                // produces. The key was already upper-cased, so lowercase input still matches.
                string a = str.Substring(10, 2);
                byte num3 = ComputeCheckByte(num2, 1, 12, 141);
                if (a != num3.ToString("X2"))
                {
                    return num;
                }
                a = str.Substring(12, 2);
                num3 = ComputeCheckByte(num2, 11, 42, 141);
                if (a != num3.ToString("X2"))
                {
                    return num;
                }
                a = (string)SubstringText(str, 16, 2);
                num3 = ComputeCheckByte(num2, 13, 114, 141);
                if (a != ((string)num3.ToString("X2")).ToUpper(CultureInfo.InvariantCulture))
                {
                    return num;
                }
                a = str.Substring(18, 2);
                num3 = ComputeCheckByte(num2, 1, 121, 227);
                if (AreStringsDifferent(a, ((string)num3.ToString("X2")).ToUpper(CultureInfo.InvariantCulture)))
                {
                    return num;
                }
                num = 0;
            }
            catch
            {
                num = 1;
            }

            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Result DecodeWith(Reader reader, BinaryBitmap binaryBitmap, LuminanceSource source, VFDecodeBarcodeType barcodeType)
        {
            Result result = reader.decode(binaryBitmap);
            if (result == null && AutoRotate && binaryBitmap.RotateSupported)
                result = reader.decode(binaryBitmap.rotateCounterClockwise());
            if (result == null && AutoInvert)
                result = reader.decode(new BinaryBitmap(new HybridBinarizer(source.invert())));
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Detect(BitmapSource bitmap)
        {
            byte[] rgbValues;
            IntPtr ptr;
            int length;

            // An empty or failing key only shows a blocking message box; decoding continues either
            // way.
            if (IsStringEmpty(_license) || GetLicenseStatus(_license) > 0)
            {
                MessageBox.Show("Unregistered version!");
            }

            // Conversion to Rgb24 is requested, and the resulting format is still checked below,
            // with each accepted format sizing its buffer by its own bytes per pixel.
            FormatConvertedBitmap formatConvertedBitmap = new FormatConvertedBitmap();
            formatConvertedBitmap.BeginInit();
            formatConvertedBitmap.Source = bitmap;
            formatConvertedBitmap.DestinationFormat = PixelFormats.Rgb24;
            formatConvertedBitmap.EndInit();

            if (formatConvertedBitmap.Format == PixelFormats.Rgb24 || formatConvertedBitmap.Format == PixelFormats.Bgr24)
            {
                // The buffer holds width × height × 3 bytes with a stride of width × 3 and no row
                // padding; for example, a 100 × 50 image needs 15000 bytes.
                length = formatConvertedBitmap.PixelWidth * formatConvertedBitmap.PixelHeight * 3;
                ptr = Marshal.AllocCoTaskMem(length);
                rgbValues = new byte[length];
                formatConvertedBitmap.CopyPixels(new Int32Rect(0, 0, formatConvertedBitmap.PixelWidth, formatConvertedBitmap.PixelHeight), ptr, length, formatConvertedBitmap.PixelWidth * 3);
            }
            else if (formatConvertedBitmap.Format == PixelFormats.Bgr32 || formatConvertedBitmap.Format == PixelFormats.Pbgra32)
            {
                length = formatConvertedBitmap.PixelWidth * formatConvertedBitmap.PixelHeight * 4;
                ptr = Marshal.AllocCoTaskMem(length);
                rgbValues = new byte[length];
                formatConvertedBitmap.CopyPixels(new Int32Rect(0, 0, formatConvertedBitmap.PixelWidth, formatConvertedBitmap.PixelHeight), ptr, length, formatConvertedBitmap.PixelWidth * 4);
            }
            else
            {
                return null;
            }

            // Pixels go from the unmanaged buffer into the managed array before the buffer is
            // freed; reversing these two calls would read freed memory.
            Marshal.Copy(ptr, rgbValues, 0, length);
            Marshal.FreeCoTaskMem(ptr);

            // The hybrid binarizer thresholds by local blocks, which copes with uneven lighting
            // better than one global threshold.
            RGBLuminanceSource source = new RGBLuminanceSource(rgbValues, bitmap.PixelWidth, bitmap.PixelHeight);
            HybridBinarizer binarizer = new HybridBinarizer(source);
            BinaryBitmap binaryBitmap = new BinaryBitmap(binarizer);

            try
            {
                // Each case hands its dedicated reader, together with the shared bitmap and
                // source, to DecodeWith.
                switch (DecodeBarcodeType)
                {
                    case VFDecodeBarcodeType.Autodetect:
                        return DecodeWith(_barcodeMultiReader, binaryBitmap, source, VFDecodeBarcodeType.Autodetect);

                    case VFDecodeBarcodeType.UPCA:
                        return DecodeWith(_upcAReader, binaryBitmap, source, VFDecodeBarcodeType.UPCA);

                    case VFDecodeBarcodeType.UPCE:
                        return DecodeWith(_upcEReader, binaryBitmap, source, VFDecodeBarcodeType.UPCE);

                    case VFDecodeBarcodeType.EAN8:
                        return DecodeWith(_ean8Reader, binaryBitmap, source, VFDecodeBarcodeType.EAN8);

                    case VFDecodeBarcodeType.EAN13:
                        return DecodeWith(_ean13Reader, binaryBitmap, source, VFDecodeBarcodeType.EAN13);

                    case VFDecodeBarcodeType.Code39:
                        return DecodeWith(_code39Reader, binaryBitmap, source, VFDecodeBarcodeType.Code39);

                    case VFDecodeBarcodeType.Code93:
                        return DecodeWith(_code93Reader, binaryBitmap, source, VFDecodeBarcodeType.Code93);

                    case VFDecodeBarcodeType.Code128:
                        return DecodeWith(_code128Reader, binaryBitmap, source, VFDecodeBarcodeType.Code128);

                    case VFDecodeBarcodeType.ITF:
                        return DecodeWith(_itfReader, binaryBitmap, source, VFDecodeBarcodeType.ITF);

                    case VFDecodeBarcodeType.Codabar:
                        return DecodeWith(_codaBarReader, binaryBitmap, source, VFDecodeBarcodeType.Codabar);

                    case VFDecodeBarcodeType.RSS14:
                        return DecodeWith(_rss14Reader, binaryBitmap, source, VFDecodeBarcodeType.RSS14);

                    case VFDecodeBarcodeType.DataMatrix:
                        return DecodeWith(_dataMatrixReader, binaryBitmap, source, VFDecodeBarcodeType.DataMatrix);

                    case VFDecodeBarcodeType.Aztec:
                        return DecodeWith(_aztecReader, binaryBitmap, source, VFDecodeBarcodeType.Aztec);

                    case VFDecodeBarcodeType.QRCode:
                        return DecodeWith(_qrReader, binaryBitmap, source, VFDecodeBarcodeType.QRCode);

                    case VFDecodeBarcodeType.PDF417:
                        return DecodeWith(_pdfReader, binaryBitmap, source, VFDecodeBarcodeType.PDF417);
                }
            }
            catch
            {
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ReplaceText(object _param2, object _param3, object _param4)
        {
            return ((string)_param2).Replace((string)_param3, (string)_param4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object RemoveText(object _param2, int _param3, int _param4)
        {
            return ((string)_param2).Remove(_param3, _param4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsValidKey(object _param2)
        {
            return ValidateKeyChecksum((string)_param2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object SubstringText(object _param2, int _param3, int _param4)
        {
            return ((string)_param2).Substring(_param3, _param4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool AreStringsDifferent(object _param2, object _param3)
        {
            return (string)_param2 != (string)_param3;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsStringEmpty(object _param1)
        {
            return string.IsNullOrEmpty((string)_param1);
        }
    }
}
