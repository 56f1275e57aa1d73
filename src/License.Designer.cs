namespace Blaze
{
    partial class License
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.licenseNumLbl = new System.Windows.Forms.Label();
            this.validateBtn = new System.Windows.Forms.Button();
            this.licenseKeyTxt = new System.Windows.Forms.TextBox();
            this.licensedToLbl = new System.Windows.Forms.Label();
            this.buyLbl = new System.Windows.Forms.Label();
            this.linkLbl = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // licenseNumLbl
            // 
            this.licenseNumLbl.AutoSize = true;
            this.licenseNumLbl.Location = new System.Drawing.Point(-3, 29);
            this.licenseNumLbl.Name = "licenseNumLbl";
            this.licenseNumLbl.Size = new System.Drawing.Size(121, 13);
            this.licenseNumLbl.TabIndex = 3;
            this.licenseNumLbl.Text = "Enter your license key:";
            // 
            // validateBtn
            // 
            this.validateBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.validateBtn.Location = new System.Drawing.Point(303, 26);
            this.validateBtn.Name = "validateBtn";
            this.validateBtn.Size = new System.Drawing.Size(34, 23);
            this.validateBtn.TabIndex = 5;
            this.validateBtn.Text = "OK";
            this.validateBtn.UseVisualStyleBackColor = true;
            this.validateBtn.Click += new System.EventHandler(this.button1_Click);
            // 
            // licenseKeyTxt
            // 
            this.licenseKeyTxt.Location = new System.Drawing.Point(124, 26);
            this.licenseKeyTxt.Name = "licenseKeyTxt";
            this.licenseKeyTxt.Size = new System.Drawing.Size(173, 22);
            this.licenseKeyTxt.TabIndex = 6;
            // 
            // licensedToLbl
            // 
            this.licensedToLbl.Location = new System.Drawing.Point(121, 3);
            this.licensedToLbl.Name = "licensedToLbl";
            this.licensedToLbl.Size = new System.Drawing.Size(185, 20);
            this.licensedToLbl.TabIndex = 2;
            // 
            // buyLbl
            // 
            this.buyLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buyLbl.AutoSize = true;
            this.buyLbl.Location = new System.Drawing.Point(12, 70);
            this.buyLbl.Name = "buyLbl";
            this.buyLbl.Size = new System.Drawing.Size(106, 13);
            this.buyLbl.TabIndex = 7;
            this.buyLbl.Text = "Buy a license key at";
            // 
            // linkLbl
            // 
            this.linkLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLbl.AutoSize = true;
            this.linkLbl.Location = new System.Drawing.Point(121, 70);
            this.linkLbl.Name = "linkLbl";
            this.linkLbl.Size = new System.Drawing.Size(166, 13);
            this.linkLbl.TabIndex = 8;
            this.linkLbl.TabStop = true;
            this.linkLbl.Text = "http://www.stats-product.example";
            this.linkLbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLbl_LinkClicked);
            // 
            // License
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.linkLbl);
            this.Controls.Add(this.buyLbl);
            this.Controls.Add(this.licenseKeyTxt);
            this.Controls.Add(this.validateBtn);
            this.Controls.Add(this.licenseNumLbl);
            this.Controls.Add(this.licensedToLbl);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.DimGray;
            this.Name = "License";
            this.Size = new System.Drawing.Size(347, 105);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label licenseNumLbl;
        private System.Windows.Forms.Button validateBtn;
        private System.Windows.Forms.TextBox licenseKeyTxt;
        private System.Windows.Forms.Label licensedToLbl;
        private System.Windows.Forms.Label buyLbl;
        private System.Windows.Forms.LinkLabel linkLbl;
    }
}
