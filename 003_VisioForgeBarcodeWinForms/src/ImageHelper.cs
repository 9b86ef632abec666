using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace VisioForge.Barcode.Core
{
    /// <summary>
    /// Image helper.
    /// </summary>
    internal static class ImageHelper
    {
        /// <summary>
        /// Copies the bitmap's pixels in the given format into the array, rows packed without the
        /// bitmap's stride padding.
        /// </summary>
        /// <param name="bitmap">Bitmap.</param>
        /// <param name="array">Array to fill; made when null.</param>
        /// <param name="width">Width.</param>
        /// <param name="height">Height.</param>
        /// <param name="format">Pixel format.</param>
        public static void BitmapToByteArray(Bitmap bitmap, ref byte[] array, int width, int height, PixelFormat format)
        {
            int rowLength = width * Image.GetPixelFormatSize(format) / 8;
            if (array == null)
                array = new byte[rowLength * height];

            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, format);
            try
            {
                for (int y = 0; y < height; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, array, y * rowLength, rowLength);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }
    }
}
