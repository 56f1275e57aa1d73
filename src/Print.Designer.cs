namespace Blaze
{
    partial class Print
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Print));
            this.printPreview = new System.Windows.Forms.PrintPreviewControl();
            this.landscapeRad = new System.Windows.Forms.RadioButton();
            this.portraitRad = new System.Windows.Forms.RadioButton();
            this.settingsBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.printBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // printPreview
            // 
            this.printPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.printPreview.BackColor = System.Drawing.Color.LightGray;
            this.printPreview.Location = new System.Drawing.Point(12, 46);
            this.printPreview.Name = "printPreview";
            this.printPreview.Size = new System.Drawing.Size(777, 452);
            this.printPreview.TabIndex = 0;
            this.printPreview.UseAntiAlias = true;
            // 
            // landscapeRad
            // 
            this.landscapeRad.AutoSize = true;
            this.landscapeRad.BackColor = System.Drawing.Color.Transparent;
            this.landscapeRad.Location = new System.Drawing.Point(12, 14);
            this.landscapeRad.Name = "landscapeRad";
            this.landscapeRad.Size = new System.Drawing.Size(79, 17);
            this.landscapeRad.TabIndex = 1;
            this.landscapeRad.TabStop = true;
            this.landscapeRad.Text = "Landscape";
            this.landscapeRad.UseVisualStyleBackColor = false;
            this.landscapeRad.CheckedChanged += new System.EventHandler(this.landscapeRad_CheckedChanged);
            // 
            // portraitRad
            // 
            this.portraitRad.AutoSize = true;
            this.portraitRad.BackColor = System.Drawing.Color.Transparent;
            this.portraitRad.Location = new System.Drawing.Point(113, 14);
            this.portraitRad.Name = "portraitRad";
            this.portraitRad.Size = new System.Drawing.Size(63, 17);
            this.portraitRad.TabIndex = 2;
            this.portraitRad.TabStop = true;
            this.portraitRad.Text = "Portrait";
            this.portraitRad.UseVisualStyleBackColor = false;
            // 
            // settingsBtn
            // 
            this.settingsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsBtn.Location = new System.Drawing.Point(714, 8);
            this.settingsBtn.Name = "settingsBtn";
            this.settingsBtn.Size = new System.Drawing.Size(75, 23);
            this.settingsBtn.TabIndex = 3;
            this.settingsBtn.Text = "Settings";
            this.settingsBtn.UseVisualStyleBackColor = true;
            this.settingsBtn.Click += new System.EventHandler(this.settingsBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(710, 504);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 4;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // printBtn
            // 
            this.printBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.printBtn.Location = new System.Drawing.Point(629, 504);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(75, 23);
            this.printBtn.TabIndex = 5;
            this.printBtn.Text = "Print";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(802, 539);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.settingsBtn);
            this.Controls.Add(this.portraitRad);
            this.Controls.Add(this.landscapeRad);
            this.Controls.Add(this.printPreview);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Print";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PrintPreviewControl printPreview;
        private System.Windows.Forms.RadioButton landscapeRad;
        private System.Windows.Forms.RadioButton portraitRad;
        private System.Windows.Forms.Button settingsBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button printBtn;
        private System.Windows.Forms.PrintDialog printDiag;
        private System.Drawing.Printing.PrintDocument printDoc;
    }
}
