namespace Blaze
{
    partial class NewDocumentTypeViewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewDocumentTypeViewer));
            this.label5 = new System.Windows.Forms.Label();
            this.createMemoBtn = new System.Windows.Forms.Button();
            this.analysisTypeLBox = new System.Windows.Forms.ListBox();
            this.analysisTypeDescLbl = new System.Windows.Forms.Label();
            this.statsTechniquesLbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.analysisThumbPicBx = new System.Windows.Forms.PictureBox();
            this.licenseCtrl = new License();
            ((System.ComponentModel.ISupportInitialize)(this.analysisThumbPicBx)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(15, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(422, 25);
            this.label5.TabIndex = 51;
            this.label5.Text = "Select the type of analysis you want to perform ...";
            // 
            // createMemoBtn
            // 
            this.createMemoBtn.Location = new System.Drawing.Point(406, 417);
            this.createMemoBtn.Name = "createMemoBtn";
            this.createMemoBtn.Size = new System.Drawing.Size(123, 33);
            this.createMemoBtn.TabIndex = 52;
            this.createMemoBtn.Text = "Start Analyzing";
            this.createMemoBtn.UseVisualStyleBackColor = true;
            this.createMemoBtn.Click += new System.EventHandler(this.createMemoBtn_Click);
            // 
            // analysisTypeLBox
            // 
            this.analysisTypeLBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.analysisTypeLBox.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.analysisTypeLBox.FormattingEnabled = true;
            this.analysisTypeLBox.ItemHeight = 17;
            this.analysisTypeLBox.Items.AddRange(new object[] {
            "Create a Histogram and Descriptive Statistics",
            "T-Test or a Mann-Whitney U Test",
            "ANOVA (Single factor) with Tukey-Kramer Post hoc Test",
            "Chi Square Goodness of fit Test",
            "Chi Square Test of Independence"});
            this.analysisTypeLBox.Location = new System.Drawing.Point(20, 121);
            this.analysisTypeLBox.Name = "analysisTypeLBox";
            this.analysisTypeLBox.Size = new System.Drawing.Size(335, 206);
            this.analysisTypeLBox.TabIndex = 56;
            this.analysisTypeLBox.SelectedIndexChanged += new System.EventHandler(this.analysisTypeLBox_SelectedIndexChanged);
            this.analysisTypeLBox.DoubleClick += new System.EventHandler(this.analysisTypeLBox_DoubleClick);
            // 
            // analysisTypeDescLbl
            // 
            this.analysisTypeDescLbl.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.analysisTypeDescLbl.ForeColor = System.Drawing.Color.Gray;
            this.analysisTypeDescLbl.Location = new System.Drawing.Point(19, 336);
            this.analysisTypeDescLbl.Name = "analysisTypeDescLbl";
            this.analysisTypeDescLbl.Size = new System.Drawing.Size(336, 114);
            this.analysisTypeDescLbl.TabIndex = 54;
            this.analysisTypeDescLbl.Text = "Determine whether the means of two subsets of your data are significantly different using a T test or a Mann-Whitney U test.";
            // 
            // statsTechniquesLbl
            // 
            this.statsTechniquesLbl.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statsTechniquesLbl.ForeColor = System.Drawing.Color.Gray;
            this.statsTechniquesLbl.Location = new System.Drawing.Point(374, 355);
            this.statsTechniquesLbl.Name = "statsTechniquesLbl";
            this.statsTechniquesLbl.Size = new System.Drawing.Size(253, 63);
            this.statsTechniquesLbl.TabIndex = 62;
            this.statsTechniquesLbl.Text = "Descriptive statistics and histograms";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(374, 336);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 19);
            this.label2.TabIndex = 64;
            this.label2.Text = "Statistical Techniques:";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(16, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(262, 21);
            this.label1.TabIndex = 61;
            this.label1.Text = "Type of Analysis";
            // 
            // analysisThumbPicBx
            // 
            this.analysisThumbPicBx.Image = ((System.Drawing.Image)(resources.GetObject("analysisThumbPicBx.Image")));
            this.analysisThumbPicBx.Location = new System.Drawing.Point(361, 105);
            this.analysisThumbPicBx.Name = "analysisThumbPicBx";
            this.analysisThumbPicBx.Size = new System.Drawing.Size(237, 228);
            this.analysisThumbPicBx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.analysisThumbPicBx.TabIndex = 55;
            this.analysisThumbPicBx.TabStop = false;
            // 
            // licenseCtrl
            // 
            this.licenseCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.licenseCtrl.BackColor = System.Drawing.Color.Transparent;
            this.licenseCtrl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.licenseCtrl.ForeColor = System.Drawing.Color.DimGray;
            this.licenseCtrl.Location = new System.Drawing.Point(23, 453);
            this.licenseCtrl.Name = "licenseCtrl";
            this.licenseCtrl.Size = new System.Drawing.Size(349, 107);
            this.licenseCtrl.TabIndex = 65;
            // 
            // NewDocumentTypeViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.licenseCtrl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.statsTechniquesLbl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.analysisTypeLBox);
            this.Controls.Add(this.analysisThumbPicBx);
            this.Controls.Add(this.analysisTypeDescLbl);
            this.Controls.Add(this.createMemoBtn);
            this.Controls.Add(this.label5);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NewDocumentTypeViewer";
            this.Size = new System.Drawing.Size(625, 575);
            ((System.ComponentModel.ISupportInitialize)(this.analysisThumbPicBx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button createMemoBtn;
        private System.Windows.Forms.ListBox analysisTypeLBox;
        private System.Windows.Forms.PictureBox analysisThumbPicBx;
        private System.Windows.Forms.Label analysisTypeDescLbl;
        private System.Windows.Forms.Label statsTechniquesLbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private License licenseCtrl;
    }
}
