/*
 * Checks and records the program's licence state, using a Base64-encoded text file under the
 * user's app-data folder as its store. ValidateLicense creates that file on first run with a trial
 * end date fourteen days out. It then decodes the file and hands the text to ValidateLic, which
 * treats a parseable date as a trial and any other text as a key checked by ValidateKey. The OK
 * button runs ValidateLic on the typed input and, when it sets LicState.IsValid, overwrites the
 * file with that key. Each outcome is reported through the LicState flags and the control's
 * labels.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime;
using System.Text;
using System.Windows.Forms;

namespace Blaze
{
    public partial class License : UserControl
    {
        /// <summary>
        /// Shared by ValidateLicense and the OK handler, which both read or write this one encoded
        /// file.
        /// </summary>
        private string path = System.Windows.Forms.Application.UserAppDataPath + @"\_cache";

        #region Validation
        public void ValidateLicense()
        {
            string licString = "";
            string encString = "";
            try
            {

                // Only the first run creates the file, so the trial end date is fixed then and
                // reused later. The date is written in the current culture's short format and read
                // back by TryParse in the current culture.
                if (!File.Exists(path))
                {
                    using (FileStream fs = File.Create(path))
                    {
                        UTF8Encoding encodingS = new UTF8Encoding(true);
                        Byte[] titleBytes = encodingS.GetBytes(DateTime.Today.AddDays(14).ToShortDateString().ToString());
                        encString = Convert.ToBase64String(titleBytes);
                        TextWriter tw = new StreamWriter(fs);
                        tw.Write(encString);
                        tw.Close();
                        fs.Close();
                    }
                }

                using (FileStream fs = File.OpenRead(path))
                {

                    Byte[] b = new Byte[1024];
                    UTF8Encoding encodingText = new UTF8Encoding(true);
                    TextReader tr = new StreamReader(fs);
                    encString = tr.ReadToEnd();
                    // Content that is not valid Base64 throws here and reaches the catch below,
                    // which marks the state invalid.
                    b = Convert.FromBase64String(encString);
                    licString = System.Text.Encoding.UTF8.GetString(b);
                    fs.Close();
                    ValidateLic(licString);                  
                }


            }
            catch
            {
                licensedToLbl.Text = "INVALID LICENSE KEY";
                LicState.IsTrial = false;
                LicState.IsValid = false;
            }

        }
        /// <summary>
        /// Accepts a 19-character key that splits on dashes into four 4-character groups. The first
        /// characters of groups one and two must sum to an odd code, and so must those of groups
        /// three and four. For AAAA-BAAA-AAAA-BAAA, 'A' (65) plus 'B' (66) gives 131 for both
        /// pairs, so the key passes. ABCD-EFGH-IJKL-MNOP fails because 65 plus 69 is 134.
        /// </summary>
        private bool ValidateKey(String Key)
        {
            int[] codes = new int[4];
            String[] pieces = new String[4];
            codes[0] = Key[0];
            codes[1] = Key[5];
            codes[2] = Key[10];
            codes[3] = Key[15];

            if (Key.Length != 19)
            {
                return false;
            }

            pieces = Key.Split(new Char[] { '-' });
            if (pieces.Length != 4)
            {
                return false;
            }
            foreach (String Piece in pieces)
            {
                if (Piece.Length != 4)
                {
                    return false;
                }
            }

            if ((codes[0] + codes[1]) % 2 == 0)
            {
                return false;
            }

            if ((codes[2] + codes[3]) % 2 == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Tries the text as a date first, so a stored trial date takes the trial branch and any
        /// other text is judged as a key.
        /// </summary>
        private void ValidateLic(string Key)
        {
            DateTime expDate;
            if (DateTime.TryParse(Key, out expDate))
            {
                // A trial date equal to today still counts as active; it expires from the next
                // day.
                if (DateTime.Today > expDate)
                {
                    LicState.IsValid = false;
                    LicState.IsTrial = true;
                    licensedToLbl.Text = "TRIAL EXPIRED";
                    return;
                }
                LicState.IsValid = true;
                LicState.IsTrial = true;
                licensedToLbl.Text = "TRIAL VERSION. EXPIRES " + expDate.ToString();
                return;
            }
            if (ValidateKey(Key))
            {
                LicState.IsValid = true;
                LicState.IsTrial = false;
                licenseKeyTxt.Visible = false;
                validateBtn.Visible = false;
                licensedToLbl.Visible = false;
                linkLbl.Visible = false;
                buyLbl.Visible = false;
                licenseNumLbl.Text = "This is a licensed installation of Blaze.";
            }
            else
            {
                LicState.IsValid = false;
                LicState.IsTrial = false;
                licensedToLbl.Text = "INVALID LICENSE KEY";

            }
        }
        #endregion

        public License()
        {
            InitializeComponent();
            // Under Mono the parent's font scaling grows the controls in here but not this
            // control, which then hides the OK button; growing to fit keeps it in view.
            AutoSize = true;
        }


        private void button1_Click(object sender, EventArgs e)
        {
            string input = "";
            string encString = "";
            try
            {
                input = licenseKeyTxt.Text;
                // ValidateLic updates LicState and the labels before the file is touched, so a
                // rejected key leaves the stored trial date or earlier key in place.
                ValidateLic(input);
                if (LicState.IsValid)
                {
                    using (FileStream fs = File.Create(path))
                    {
                        UTF8Encoding encodingS = new UTF8Encoding(true);
                        // The typed key is stored as entered, so the next ValidateLicense call
                        // decodes it and runs it through ValidateKey again.
                        Byte[] titleBytes = encodingS.GetBytes(licenseKeyTxt.Text);
                        encString = Convert.ToBase64String(titleBytes);
                        TextWriter tw = new StreamWriter(fs);
                        tw.Write(encString);
                        tw.Close();
                        fs.Close();
                    }
                    MessageBox.Show("Congratulations on your purchase of Blaze!", "License Key Valid");
                }
                else
                {
                    MessageBox.Show("That is not a valid license key.", "License Key Invalid");
                }
                
            }
            catch
            {
                // Any exception from checking or writing is shown to the user as an invalid key.
                MessageBox.Show("That is not a valid license key.", "License Key Invalid");
            }
        }

        /// <summary>
        /// Opens the purchase address shown in linkLbl with the system's default handler.
        /// </summary>
        private void linkLbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.stats-product.example");
        }

    }
}
