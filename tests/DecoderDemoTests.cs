/*
 * Drives the decoder demo's Form1 through its private controls. It clicks decode with no file,
 * then with a QR image, then with EAN13 selected, and checks the result box after each click.
 */
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Decoding;
using VisioForge.Barcode.WinForms;
using Xunit;
using ZXing;

namespace Tests
{
    public class DecoderDemoTests
    {
        /// <summary>
        /// The field is read by its private name through reflection. A renamed field makes GetField
        /// return null and the call throw.
        /// </summary>
        private static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void DecodeShowsTheTextOfThePickedFileAndClearsWhenNothingMatches()
        {
            // GetTempFileName creates an empty file on disk, which the last line deletes.
            string file = Path.GetTempFileName();
            using (var closer = new MessageBoxCloser())
            using (var form = new Form1())
            {
                VFBarcodeWriter.Encode("Decoder demo", BarcodeFormat.QR_CODE, 200, 200).Save(file, ImageFormat.Png);
                form.Show();
                TextBox result = Field<TextBox>(form, "edResult");
                Button decode = Field<Button>(form, "btDecode");

                // With no file picked, one message box is closed and the box keeps its preset
                // text, so this click writes no result.
                result.Text = "unchanged";
                decode.PerformClick();
                Assert.Equal("unchanged", result.Text);
                Assert.Equal(1, closer.Closed);

                Field<OpenFileDialog>(form, "openFileDialog1").FileName = file;
                decode.PerformClick();
                Assert.Equal("Decoder demo", result.Text);

                // The image is a QR code, so restricting the reader to EAN13 finds nothing, and
                // the box is emptied rather than left as it was.
                Field<RadioButton>(form, "rbEAN13").Checked = true;
                decode.PerformClick();
                Assert.Equal("", result.Text);
            }

            File.Delete(file);
        }
    }
}
