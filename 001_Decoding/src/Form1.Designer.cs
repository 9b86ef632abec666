namespace Decoding
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.edImage = new System.Windows.Forms.PictureBox();
            this.btOpenImage = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbAztec = new System.Windows.Forms.RadioButton();
            this.rbDataMatrix = new System.Windows.Forms.RadioButton();
            this.rbRSS14 = new System.Windows.Forms.RadioButton();
            this.rbCodaBar = new System.Windows.Forms.RadioButton();
            this.rbITF = new System.Windows.Forms.RadioButton();
            this.rbCode128 = new System.Windows.Forms.RadioButton();
            this.rbCode93 = new System.Windows.Forms.RadioButton();
            this.rbCode39 = new System.Windows.Forms.RadioButton();
            this.rbEAN13 = new System.Windows.Forms.RadioButton();
            this.rbEAN8 = new System.Windows.Forms.RadioButton();
            this.rbUPCE = new System.Windows.Forms.RadioButton();
            this.rbUPCA = new System.Windows.Forms.RadioButton();
            this.rbPDF417 = new System.Windows.Forms.RadioButton();
            this.rbQR = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.btDecode = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.edResult = new System.Windows.Forms.TextBox();
            this.cbAutoRotate = new System.Windows.Forms.CheckBox();
            this.cbMultiple = new System.Windows.Forms.CheckBox();
            this.cbAutoInvert = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.edImage)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // edImage
            // 
            this.edImage.BackColor = System.Drawing.Color.Black;
            this.edImage.Location = new System.Drawing.Point(11, 41);
            this.edImage.Name = "edImage";
            this.edImage.Size = new System.Drawing.Size(408, 283);
            this.edImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.edImage.TabIndex = 0;
            this.edImage.TabStop = false;
            // 
            // btOpenImage
            // 
            this.btOpenImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOpenImage.Location = new System.Drawing.Point(12, 12);
            this.btOpenImage.Name = "btOpenImage";
            this.btOpenImage.Size = new System.Drawing.Size(109, 23);
            this.btOpenImage.TabIndex = 1;
            this.btOpenImage.Text = "Open image file";
            this.btOpenImage.UseVisualStyleBackColor = true;
            this.btOpenImage.Click += new System.EventHandler(this.btOpenImage_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbAztec);
            this.groupBox1.Controls.Add(this.rbDataMatrix);
            this.groupBox1.Controls.Add(this.rbRSS14);
            this.groupBox1.Controls.Add(this.rbCodaBar);
            this.groupBox1.Controls.Add(this.rbITF);
            this.groupBox1.Controls.Add(this.rbCode128);
            this.groupBox1.Controls.Add(this.rbCode93);
            this.groupBox1.Controls.Add(this.rbCode39);
            this.groupBox1.Controls.Add(this.rbEAN13);
            this.groupBox1.Controls.Add(this.rbEAN8);
            this.groupBox1.Controls.Add(this.rbUPCE);
            this.groupBox1.Controls.Add(this.rbUPCA);
            this.groupBox1.Controls.Add(this.rbPDF417);
            this.groupBox1.Controls.Add(this.rbQR);
            this.groupBox1.Controls.Add(this.rbAll);
            this.groupBox1.Location = new System.Drawing.Point(11, 330);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(408, 127);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Decoding formats";
            // 
            // rbAztec
            // 
            this.rbAztec.AutoSize = true;
            this.rbAztec.Location = new System.Drawing.Point(206, 99);
            this.rbAztec.Name = "rbAztec";
            this.rbAztec.Size = new System.Drawing.Size(52, 17);
            this.rbAztec.TabIndex = 14;
            this.rbAztec.TabStop = true;
            this.rbAztec.Text = "Aztec";
            this.rbAztec.UseVisualStyleBackColor = true;
            // 
            // rbDataMatrix
            // 
            this.rbDataMatrix.AutoSize = true;
            this.rbDataMatrix.Location = new System.Drawing.Point(122, 99);
            this.rbDataMatrix.Name = "rbDataMatrix";
            this.rbDataMatrix.Size = new System.Drawing.Size(76, 17);
            this.rbDataMatrix.TabIndex = 13;
            this.rbDataMatrix.TabStop = true;
            this.rbDataMatrix.Text = "DataMatrix";
            this.rbDataMatrix.UseVisualStyleBackColor = true;
            // 
            // rbRSS14
            // 
            this.rbRSS14.AutoSize = true;
            this.rbRSS14.Location = new System.Drawing.Point(16, 99);
            this.rbRSS14.Name = "rbRSS14";
            this.rbRSS14.Size = new System.Drawing.Size(62, 17);
            this.rbRSS14.TabIndex = 12;
            this.rbRSS14.TabStop = true;
            this.rbRSS14.Text = "RSS-14";
            this.rbRSS14.UseVisualStyleBackColor = true;
            // 
            // rbCodaBar
            // 
            this.rbCodaBar.AutoSize = true;
            this.rbCodaBar.Location = new System.Drawing.Point(299, 76);
            this.rbCodaBar.Name = "rbCodaBar";
            this.rbCodaBar.Size = new System.Drawing.Size(66, 17);
            this.rbCodaBar.TabIndex = 11;
            this.rbCodaBar.TabStop = true;
            this.rbCodaBar.Text = "CodaBar";
            this.rbCodaBar.UseVisualStyleBackColor = true;
            // 
            // rbITF
            // 
            this.rbITF.AutoSize = true;
            this.rbITF.Location = new System.Drawing.Point(206, 76);
            this.rbITF.Name = "rbITF";
            this.rbITF.Size = new System.Drawing.Size(41, 17);
            this.rbITF.TabIndex = 10;
            this.rbITF.TabStop = true;
            this.rbITF.Text = "ITF";
            this.rbITF.UseVisualStyleBackColor = true;
            // 
            // rbCode128
            // 
            this.rbCode128.AutoSize = true;
            this.rbCode128.Location = new System.Drawing.Point(122, 76);
            this.rbCode128.Name = "rbCode128";
            this.rbCode128.Size = new System.Drawing.Size(71, 17);
            this.rbCode128.TabIndex = 9;
            this.rbCode128.TabStop = true;
            this.rbCode128.Text = "Code 128";
            this.rbCode128.UseVisualStyleBackColor = true;
            // 
            // rbCode93
            // 
            this.rbCode93.AutoSize = true;
            this.rbCode93.Location = new System.Drawing.Point(16, 76);
            this.rbCode93.Name = "rbCode93";
            this.rbCode93.Size = new System.Drawing.Size(65, 17);
            this.rbCode93.TabIndex = 8;
            this.rbCode93.TabStop = true;
            this.rbCode93.Text = "Code 93";
            this.rbCode93.UseVisualStyleBackColor = true;
            // 
            // rbCode39
            // 
            this.rbCode39.AutoSize = true;
            this.rbCode39.Location = new System.Drawing.Point(299, 53);
            this.rbCode39.Name = "rbCode39";
            this.rbCode39.Size = new System.Drawing.Size(65, 17);
            this.rbCode39.TabIndex = 7;
            this.rbCode39.TabStop = true;
            this.rbCode39.Text = "Code 39";
            this.rbCode39.UseVisualStyleBackColor = true;
            // 
            // rbEAN13
            // 
            this.rbEAN13.AutoSize = true;
            this.rbEAN13.Location = new System.Drawing.Point(16, 53);
            this.rbEAN13.Name = "rbEAN13";
            this.rbEAN13.Size = new System.Drawing.Size(62, 17);
            this.rbEAN13.TabIndex = 6;
            this.rbEAN13.TabStop = true;
            this.rbEAN13.Text = "EAN-13";
            this.rbEAN13.UseVisualStyleBackColor = true;
            // 
            // rbEAN8
            // 
            this.rbEAN8.AutoSize = true;
            this.rbEAN8.Location = new System.Drawing.Point(299, 30);
            this.rbEAN8.Name = "rbEAN8";
            this.rbEAN8.Size = new System.Drawing.Size(56, 17);
            this.rbEAN8.TabIndex = 5;
            this.rbEAN8.TabStop = true;
            this.rbEAN8.Text = "EAN-8";
            this.rbEAN8.UseVisualStyleBackColor = true;
            // 
            // rbUPCE
            // 
            this.rbUPCE.AutoSize = true;
            this.rbUPCE.Location = new System.Drawing.Point(122, 53);
            this.rbUPCE.Name = "rbUPCE";
            this.rbUPCE.Size = new System.Drawing.Size(57, 17);
            this.rbUPCE.TabIndex = 4;
            this.rbUPCE.TabStop = true;
            this.rbUPCE.Text = "UPC-E";
            this.rbUPCE.UseVisualStyleBackColor = true;
            // 
            // rbUPCA
            // 
            this.rbUPCA.AutoSize = true;
            this.rbUPCA.Location = new System.Drawing.Point(206, 53);
            this.rbUPCA.Name = "rbUPCA";
            this.rbUPCA.Size = new System.Drawing.Size(57, 17);
            this.rbUPCA.TabIndex = 3;
            this.rbUPCA.TabStop = true;
            this.rbUPCA.Text = "UPC-A";
            this.rbUPCA.UseVisualStyleBackColor = true;
            // 
            // rbPDF417
            // 
            this.rbPDF417.AutoSize = true;
            this.rbPDF417.Location = new System.Drawing.Point(206, 30);
            this.rbPDF417.Name = "rbPDF417";
            this.rbPDF417.Size = new System.Drawing.Size(67, 17);
            this.rbPDF417.TabIndex = 2;
            this.rbPDF417.TabStop = true;
            this.rbPDF417.Text = "PDF-417";
            this.rbPDF417.UseVisualStyleBackColor = true;
            // 
            // rbQR
            // 
            this.rbQR.AutoSize = true;
            this.rbQR.Location = new System.Drawing.Point(122, 30);
            this.rbQR.Name = "rbQR";
            this.rbQR.Size = new System.Drawing.Size(41, 17);
            this.rbQR.TabIndex = 1;
            this.rbQR.Text = "QR";
            this.rbQR.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(16, 30);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(86, 17);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "All supported";
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // btDecode
            // 
            this.btDecode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btDecode.Location = new System.Drawing.Point(344, 12);
            this.btDecode.Name = "btDecode";
            this.btDecode.Size = new System.Drawing.Size(75, 23);
            this.btDecode.TabIndex = 3;
            this.btDecode.Text = "Decode";
            this.btDecode.UseVisualStyleBackColor = true;
            this.btDecode.Click += new System.EventHandler(this.btDecode_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 495);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Result";
            // 
            // edResult
            // 
            this.edResult.Location = new System.Drawing.Point(11, 511);
            this.edResult.Name = "edResult";
            this.edResult.Size = new System.Drawing.Size(404, 20);
            this.edResult.TabIndex = 5;
            // 
            // cbAutoRotate
            // 
            this.cbAutoRotate.AutoSize = true;
            this.cbAutoRotate.Checked = true;
            this.cbAutoRotate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoRotate.Location = new System.Drawing.Point(12, 466);
            this.cbAutoRotate.Name = "cbAutoRotate";
            this.cbAutoRotate.Size = new System.Drawing.Size(78, 17);
            this.cbAutoRotate.TabIndex = 6;
            this.cbAutoRotate.Text = "Auto-rotate";
            this.cbAutoRotate.UseVisualStyleBackColor = true;
            // 
            // cbMultiple
            // 
            this.cbMultiple.AutoSize = true;
            this.cbMultiple.Checked = true;
            this.cbMultiple.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMultiple.Location = new System.Drawing.Point(108, 466);
            this.cbMultiple.Name = "cbMultiple";
            this.cbMultiple.Size = new System.Drawing.Size(134, 17);
            this.cbMultiple.TabIndex = 7;
            this.cbMultiple.Text = "Process multiple codes";
            this.cbMultiple.UseVisualStyleBackColor = true;
            // 
            // cbAutoInvert
            // 
            this.cbAutoInvert.AutoSize = true;
            this.cbAutoInvert.Checked = true;
            this.cbAutoInvert.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoInvert.Location = new System.Drawing.Point(265, 466);
            this.cbAutoInvert.Name = "cbAutoInvert";
            this.cbAutoInvert.Size = new System.Drawing.Size(77, 17);
            this.cbAutoInvert.TabIndex = 8;
            this.cbAutoInvert.Text = "Auto-invert";
            this.cbAutoInvert.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 542);
            this.Controls.Add(this.cbAutoInvert);
            this.Controls.Add(this.cbMultiple);
            this.Controls.Add(this.cbAutoRotate);
            this.Controls.Add(this.edResult);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btDecode);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btOpenImage);
            this.Controls.Add(this.edImage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "VisioForge Barcode SDK .Net - Decoder Demo";
            ((System.ComponentModel.ISupportInitialize)(this.edImage)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox edImage;
        private System.Windows.Forms.Button btOpenImage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btDecode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox edResult;
        private System.Windows.Forms.CheckBox cbAutoRotate;
        private System.Windows.Forms.CheckBox cbMultiple;
        private System.Windows.Forms.CheckBox cbAutoInvert;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.RadioButton rbPDF417;
        private System.Windows.Forms.RadioButton rbQR;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbUPCE;
        private System.Windows.Forms.RadioButton rbUPCA;
        private System.Windows.Forms.RadioButton rbEAN13;
        private System.Windows.Forms.RadioButton rbEAN8;
        private System.Windows.Forms.RadioButton rbCode93;
        private System.Windows.Forms.RadioButton rbCode39;
        private System.Windows.Forms.RadioButton rbITF;
        private System.Windows.Forms.RadioButton rbCode128;
        private System.Windows.Forms.RadioButton rbRSS14;
        private System.Windows.Forms.RadioButton rbCodaBar;
        private System.Windows.Forms.RadioButton rbDataMatrix;
        private System.Windows.Forms.RadioButton rbAztec;
    }
}
