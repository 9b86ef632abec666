using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Windows.Forms;

using VisioForge.Barcode.Types;

using ZXing;
using ZXing.Aztec;
using ZXing.Common;
using ZXing.Datamatrix;
using ZXing.PDF417;
using ZXing.QrCode;

namespace VisioForge.Barcode.WinForms
{
    /// <summary>
    /// Barcode writer/encoder.
    /// </summary>
    public static class VFBarcodeWriter
    {
        #region Variables

        private static string licenseKey;

        #endregion

        #region Methods

        /// <summary>
        /// Set license key.
        /// </summary>
        /// <param name="licenseKey">License key.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetLicenseKey(string licenseKey)
        {
            VFBarcodeWriter.licenseKey = licenseKey;
        }

        /// <summary>
        /// Encode barcode.
        /// </summary>
        /// <param name="code">Code to encode.</param>
        /// <param name="encodeFormat">Encoding format.</param>
        /// <param name="width">Barcode width.</param>
        /// <param name="height">Barcode height.</param>
        /// <returns>Barcode image.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
#if NETCOREAPP3_0_OR_GREATER
        [SupportedOSPlatform("windows")]
#endif
        public static Bitmap Encode(string code, BarcodeFormat encodeFormat, int width, int height)
        {
            if (string.IsNullOrEmpty(licenseKey) || Validated(licenseKey) > 0)
                MessageBox.Show("Unregistered version!");

            var bw = new BarcodeWriter();
            bw.Format = encodeFormat;
            bw.Options = new EncodingOptions
            {
                Height = height,
                Width = width
            };
            return bw.Write(code);
        }

        /// <summary>
        /// Encode Qr-code.
        /// </summary>
        /// <param name="code">Text content.</param>
        /// <param name="options">Qr encoding options.</param>
        /// <returns>Bitmap.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
#if NETCOREAPP3_0_OR_GREATER
        [SupportedOSPlatform("windows")]
#endif
        public static Bitmap EncodeQR(string code, QrCodeEncodingOptions options)
        {
            if (string.IsNullOrEmpty(licenseKey) || Validated(licenseKey) > 0)
                MessageBox.Show("Unregistered version!");

            var bw = new BarcodeWriter();
            bw.Format = BarcodeFormat.QR_CODE;
            bw.Options = options;
            return bw.Write(code);
        }

        /// <summary>
        /// Encode PDF 417 code.
        /// </summary>
        /// <param name="code">Text content.</param>
        /// <param name="options">PDF417 encoding options.</param>
        /// <returns>Bitmap.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
#if NETCOREAPP3_0_OR_GREATER
        [SupportedOSPlatform("windows")]
#endif
        public static Bitmap EncodePDF417(string code, PDF417EncodingOptions options)
        {
            if (string.IsNullOrEmpty(licenseKey) || Validated(licenseKey) > 0)
                MessageBox.Show("Unregistered version!");

            var bw = new BarcodeWriter();
            bw.Format = BarcodeFormat.PDF_417;
            bw.Options = options;
            return bw.Write(code);
        }

        /// <summary>
        /// Encode datamatrix.
        /// </summary>
        /// <param name="code">Text content.</param>
        /// <param name="options">DataMatrix encoding options.</param>
        /// <returns>Bitmap.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
#if NETCOREAPP3_0_OR_GREATER
        [SupportedOSPlatform("windows")]
#endif
        public static Bitmap EncodeDataMatrix(string code, DatamatrixEncodingOptions options)
        {
            if (string.IsNullOrEmpty(licenseKey) || Validated(licenseKey) > 0)
                MessageBox.Show("Unregistered version!");

            var bw = new BarcodeWriter();
            bw.Format = BarcodeFormat.DATA_MATRIX;
            bw.Options = options;
            return bw.Write(code);
        }

        /// <summary>
        /// Encode Aztec.
        /// </summary>
        /// <param name="code">Text content.</param>
        /// <param name="options">Aztec encoding options.</param>
        /// <returns>Bitmap.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
#if NETCOREAPP3_0_OR_GREATER
        [SupportedOSPlatform("windows")]
#endif
        public static Bitmap EncodeAztec(string code, AztecEncodingOptions options)
        {
            if (string.IsNullOrEmpty(licenseKey) || Validated(licenseKey) > 0)
                MessageBox.Show("Unregistered version!");

            var bw = new BarcodeWriter();
            bw.Format = BarcodeFormat.AZTEC;
            bw.Options = options;
            return bw.Write(code);
        }

        #endregion

        #region Private


        [MethodImpl(MethodImplOptions.NoInlining)]
#if NETCOREAPP3_0_OR_GREATER
        [SupportedOSPlatform("windows")]
#endif
        private static byte GenBurp(long a1, byte a2, byte a3, byte a4)
        {
            a2 %= 25;
            a3 = (byte)(a3 % 3);
            try
            {
                if (a2 % 2 != 0)
                    return (byte)(a1 >> a2 & byte.MaxValue ^ (a1 >> a3) & a4);

                return (byte)(a1 >> a2 & byte.MaxValue ^ (a1 >> a3 | a4));
            }
            catch
            {
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GenSlurp(string s)
        {
            try
            {
                ushort num1 = 86, num2 = 175;
                for (var index = 0; index < s.Length; ++index)
                {
                    num2 += (byte)s[index];
                    if (num2 > byte.MaxValue) num2 -= byte.MaxValue;
                    num1 += num2;
                    if (num1 > byte.MaxValue) num1 -= byte.MaxValue;
                }

                return ((ushort)((uint)num1 << 8 | num2)).ToString("x4").ToUpperInvariant();
            }
            catch
            {
                return string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsKeyChecksumValid(string s)
        {
            try
            {
                string s2;
                var userKey = s.Replace("-", string.Empty).ToUpper(CultureInfo.InvariantCulture);
                if (userKey.Length != 24) return false;
                s2 = userKey.Substring(20, 4);
                userKey = userKey.Remove(20, 4);
                return s2 == GenSlurp(userKey);
            }
            catch
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
#if NETCOREAPP3_0_OR_GREATER
        [SupportedOSPlatform("windows")]
#endif
        private static int Validated(string licenseKey)
        {
            try
            {
                int num = 1;

                if (!IsKeyChecksumValid(licenseKey))
                    return num;

                var s = licenseKey.Replace("-", string.Empty).ToUpper(CultureInfo.InvariantCulture);

                long num1;
                try
                {
                    num1 = Convert.ToInt32("0x" + s.Substring(0, 8), 16);
                }
                catch
                {
                    num = 3;
                    return num;
                }

                string str;

                str = s.Substring(10, 2);
                var burp = GenBurp(num1, 1, 12, 141);
                if (str != burp.ToString("X2"))
                {
                    num = 3;
                    return num;
                }

                str = s.Substring(12, 2);
                burp = GenBurp(num1, 11, 42, 141);
                if (str != burp.ToString("X2"))
                {
                    num = 3;
                    return num;
                }

                str = s.Substring(16, 2);
                burp = GenBurp(num1, 13, 114, 141);
                if (str != burp.ToString("X2").ToUpper(CultureInfo.InvariantCulture))
                {
                    num = 3;
                    return num;
                }

                str = s.Substring(18, 2);
                burp = GenBurp(num1, 1, 121, 227);
                if (str != burp.ToString("X2").ToUpper(CultureInfo.InvariantCulture))
                {
                    num = 3;
                    return num;
                }

                num = 0;
                return num;
            }
            catch
            {
                return 1;
            }
        }

        #endregion
    }
}
