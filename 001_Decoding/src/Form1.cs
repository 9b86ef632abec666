/*
 * Lets the user pick an image file and shows it; on Decode it reads the same file again into a
 * bitmap, configures one shared barcode reader from the format radio buttons and three checkboxes,
 * and writes the decoded text to the result box. The open handler just loads the preview, and the
 * decode handler relies on the dialog's FileName it leaves behind, so an image must be opened
 * before decoding does anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VisioForge.Barcode.Types;

namespace Decoding
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created once with the form and reused on every click, so settings from an earlier decode
        /// stay on it until overwritten.
        /// </summary>
        VisioForge.Barcode.WinForms.VFBarcodeReader reader = new VisioForge.Barcode.WinForms.VFBarcodeReader();

        public Form1()
        {
            InitializeComponent();
            
        }

        private void btOpenImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                edImage.Load(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Decodes the file named by the dialog, not the picture held by the preview box.
        /// </summary>
        private void btDecode_Click(object sender, EventArgs e)
        {
            // No file has been opened yet, so there is nothing to read.
            if (string.IsNullOrEmpty(openFileDialog1.FileName))
                return;

            // A fresh bitmap is built from disk on each click and disposed right after detection.
            Bitmap image = new Bitmap(openFileDialog1.FileName);

            // The radio buttons share one group box, so at most one branch matches; if none is
            // checked the reader keeps its previous type. With EAN-13 selected, for example, every
            // earlier test fails and the type becomes EAN13.
            if (rbAll.Checked)
                reader.DecodeBarcodeType = VFDecodeBarcodeType.Autodetect;
            else
                if (rbAztec.Checked)
                    reader.DecodeBarcodeType = VFDecodeBarcodeType.Aztec;
                else
                    if (rbCodaBar.Checked)
                        reader.DecodeBarcodeType = VFDecodeBarcodeType.Codabar;
                    else
                        if (rbCode128.Checked)
                            reader.DecodeBarcodeType = VFDecodeBarcodeType.Code128;
                        else
                            if (rbCode39.Checked)
                                reader.DecodeBarcodeType = VFDecodeBarcodeType.Code39;
                            else
                                if (rbCode93.Checked)
                                    reader.DecodeBarcodeType = VFDecodeBarcodeType.Code93;
                                else
                                    if (rbDataMatrix.Checked)
                                        reader.DecodeBarcodeType = VFDecodeBarcodeType.DataMatrix;
                                    else
                                        if (rbEAN13.Checked)
                                            reader.DecodeBarcodeType = VFDecodeBarcodeType.EAN13;
                                        else
                                            if (rbEAN8.Checked)
                                                reader.DecodeBarcodeType = VFDecodeBarcodeType.EAN8;
                                            else
                                                if (rbITF.Checked)
                                                    reader.DecodeBarcodeType = VFDecodeBarcodeType.ITF;
                                                else
                                                    if (rbPDF417.Checked)
                                                        reader.DecodeBarcodeType = VFDecodeBarcodeType.PDF417;
                                                    else
                                                        if (rbQR.Checked)
                                                            reader.DecodeBarcodeType = VFDecodeBarcodeType.QRCode;
                                                        else
                                                            if (rbRSS14.Checked)
                                                                reader.DecodeBarcodeType = VFDecodeBarcodeType.RSS14;
                                                            else
                                                                if (rbUPCA.Checked)
                                                                    reader.DecodeBarcodeType = VFDecodeBarcodeType.UPCA;
                                                                else
                                                                    if (rbUPCE.Checked)
                                                                        reader.DecodeBarcodeType = VFDecodeBarcodeType.UPCE;

            // The checkboxes are copied on every click, so changes take effect on the next decode.
            reader.AutoRotate = cbAutoRotate.Checked;
            reader.ProcessMultipleCodes = cbMultiple.Checked;
            reader.AutoInvert = cbAutoInvert.Checked;

            Result result = reader.Detect(image);
            image.Dispose();
            // A null result clears the box instead of leaving the previous decode's text.
            if (result == null)
                edResult.Text = "";
            else
                edResult.Text = result.Text;
        }

    }
}
