using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Blaze
{
    public partial class ColorPicker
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPicker));
            this.orangePicBox = new System.Windows.Forms.PictureBox();
            this.orangeRdo = new System.Windows.Forms.RadioButton();
            this.blueRdo = new System.Windows.Forms.RadioButton();
            this.bluePicBox = new System.Windows.Forms.PictureBox();
            this.yellowRdo = new System.Windows.Forms.RadioButton();
            this.yellowPicBox = new System.Windows.Forms.PictureBox();
            this.redRdo = new System.Windows.Forms.RadioButton();
            this.redPicBox = new System.Windows.Forms.PictureBox();
            this.greenRdo = new System.Windows.Forms.RadioButton();
            this.greenPicBox = new System.Windows.Forms.PictureBox();
            this.grayRdo = new System.Windows.Forms.RadioButton();
            this.grayPicBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.orangePicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bluePicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yellowPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.redPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grayPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // orangePicBox
            // 
            this.orangePicBox.Image = ((System.Drawing.Image)(resources.GetObject("orangePicBox.Image")));
            this.orangePicBox.Location = new System.Drawing.Point(12, 12);
            this.orangePicBox.Name = "orangePicBox";
            this.orangePicBox.Size = new System.Drawing.Size(40, 30);
            this.orangePicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.orangePicBox.TabIndex = 0;
            this.orangePicBox.TabStop = false;
            // 
            // orangeRdo
            // 
            this.orangeRdo.AutoSize = true;
            this.orangeRdo.Location = new System.Drawing.Point(26, 49);
            this.orangeRdo.Name = "orangeRdo";
            this.orangeRdo.Size = new System.Drawing.Size(14, 13);
            this.orangeRdo.TabIndex = 1;
            this.orangeRdo.TabStop = true;
            this.orangeRdo.UseVisualStyleBackColor = true;
            // 
            // blueRdo
            // 
            this.blueRdo.AutoSize = true;
            this.blueRdo.Location = new System.Drawing.Point(72, 49);
            this.blueRdo.Name = "blueRdo";
            this.blueRdo.Size = new System.Drawing.Size(14, 13);
            this.blueRdo.TabIndex = 3;
            this.blueRdo.TabStop = true;
            this.blueRdo.UseVisualStyleBackColor = true;
            // 
            // bluePicBox
            // 
            this.bluePicBox.Image = ((System.Drawing.Image)(resources.GetObject("bluePicBox.Image")));
            this.bluePicBox.Location = new System.Drawing.Point(58, 12);
            this.bluePicBox.Name = "bluePicBox";
            this.bluePicBox.Size = new System.Drawing.Size(40, 30);
            this.bluePicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bluePicBox.TabIndex = 2;
            this.bluePicBox.TabStop = false;
            // 
            // yellowRdo
            // 
            this.yellowRdo.AutoSize = true;
            this.yellowRdo.Location = new System.Drawing.Point(118, 49);
            this.yellowRdo.Name = "yellowRdo";
            this.yellowRdo.Size = new System.Drawing.Size(14, 13);
            this.yellowRdo.TabIndex = 5;
            this.yellowRdo.TabStop = true;
            this.yellowRdo.UseVisualStyleBackColor = true;
            // 
            // yellowPicBox
            // 
            this.yellowPicBox.Image = ((System.Drawing.Image)(resources.GetObject("yellowPicBox.Image")));
            this.yellowPicBox.Location = new System.Drawing.Point(104, 12);
            this.yellowPicBox.Name = "yellowPicBox";
            this.yellowPicBox.Size = new System.Drawing.Size(40, 30);
            this.yellowPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.yellowPicBox.TabIndex = 4;
            this.yellowPicBox.TabStop = false;
            // 
            // redRdo
            // 
            this.redRdo.AutoSize = true;
            this.redRdo.Location = new System.Drawing.Point(164, 49);
            this.redRdo.Name = "redRdo";
            this.redRdo.Size = new System.Drawing.Size(14, 13);
            this.redRdo.TabIndex = 7;
            this.redRdo.TabStop = true;
            this.redRdo.UseVisualStyleBackColor = true;
            // 
            // redPicBox
            // 
            this.redPicBox.Image = ((System.Drawing.Image)(resources.GetObject("redPicBox.Image")));
            this.redPicBox.Location = new System.Drawing.Point(150, 12);
            this.redPicBox.Name = "redPicBox";
            this.redPicBox.Size = new System.Drawing.Size(40, 30);
            this.redPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.redPicBox.TabIndex = 6;
            this.redPicBox.TabStop = false;
            // 
            // greenRdo
            // 
            this.greenRdo.AutoSize = true;
            this.greenRdo.Location = new System.Drawing.Point(210, 49);
            this.greenRdo.Name = "greenRdo";
            this.greenRdo.Size = new System.Drawing.Size(14, 13);
            this.greenRdo.TabIndex = 9;
            this.greenRdo.TabStop = true;
            this.greenRdo.UseVisualStyleBackColor = true;
            // 
            // greenPicBox
            // 
            this.greenPicBox.Image = ((System.Drawing.Image)(resources.GetObject("greenPicBox.Image")));
            this.greenPicBox.Location = new System.Drawing.Point(196, 12);
            this.greenPicBox.Name = "greenPicBox";
            this.greenPicBox.Size = new System.Drawing.Size(40, 30);
            this.greenPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.greenPicBox.TabIndex = 8;
            this.greenPicBox.TabStop = false;
            // 
            // grayRdo
            // 
            this.grayRdo.AutoSize = true;
            this.grayRdo.Location = new System.Drawing.Point(256, 49);
            this.grayRdo.Name = "grayRdo";
            this.grayRdo.Size = new System.Drawing.Size(14, 13);
            this.grayRdo.TabIndex = 11;
            this.grayRdo.TabStop = true;
            this.grayRdo.UseVisualStyleBackColor = true;
            // 
            // grayPicBox
            // 
            this.grayPicBox.Image = ((System.Drawing.Image)(resources.GetObject("grayPicBox.Image")));
            this.grayPicBox.Location = new System.Drawing.Point(242, 12);
            this.grayPicBox.Name = "grayPicBox";
            this.grayPicBox.Size = new System.Drawing.Size(40, 30);
            this.grayPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.grayPicBox.TabIndex = 10;
            this.grayPicBox.TabStop = false;
            // 
            // ColorPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 67);
            this.Controls.Add(this.grayRdo);
            this.Controls.Add(this.grayPicBox);
            this.Controls.Add(this.greenRdo);
            this.Controls.Add(this.greenPicBox);
            this.Controls.Add(this.redRdo);
            this.Controls.Add(this.redPicBox);
            this.Controls.Add(this.yellowRdo);
            this.Controls.Add(this.yellowPicBox);
            this.Controls.Add(this.blueRdo);
            this.Controls.Add(this.bluePicBox);
            this.Controls.Add(this.orangeRdo);
            this.Controls.Add(this.orangePicBox);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ColorPicker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select the color you want to use";
            ((System.ComponentModel.ISupportInitialize)(this.orangePicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bluePicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yellowPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grayPicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PictureBox orangePicBox;
        private RadioButton orangeRdo;
        private RadioButton blueRdo;
        private PictureBox bluePicBox;
        private RadioButton yellowRdo;
        private PictureBox yellowPicBox;
        private RadioButton redRdo;
        private PictureBox redPicBox;
        private RadioButton greenRdo;
        private PictureBox greenPicBox;
        private RadioButton grayRdo;
        private PictureBox grayPicBox;
    }
}
