/*
 * A dialog that activates the software in one of two ways: by an online membership check with an
 * email and an access code, or by a locally checked activation code. Either success locks all
 * inputs and stores the result in a file, while a failure only updates the message label.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TalbeRel
{
    public partial class DlgActivationCode : Form
    {
        /// <summary>
        /// Created with the form; it checks and stores activation codes.
        /// </summary>
        ActivationCode ac = new ActivationCode();
        public DlgActivationCode()
        {
            InitializeComponent();
        }
        private void button_verify_Click(object sender, EventArgs e)
        {
            //Verify by online access code
            if (!string.IsNullOrEmpty(this.textBox_accesscode.Text.Trim()) &&
                !string.IsNullOrEmpty(this.textBox_email.Text.Trim()))
            {
                // An empty return value counts as a successful download, and the server's reply is
                // saved to accesscode.txt.
                string errmsg=Utilities.DownloadByURL(Utilities.defaultDataPath + "\\accesscode.txt", "http://www.tutoring.example/netservice/yearsubs.aspx?at=getyear&em=" + Uri.EscapeDataString(this.textBox_email.Text.Trim()) + "&co=" + Uri.EscapeDataString(this.textBox_accesscode.Text.Trim()));
                string accesscodeValue=string.IsNullOrEmpty(errmsg) ? File.ReadAllText(Utilities.defaultDataPath + "\\accesscode.txt") : "";
                // Only a reply that is exactly "y" counts as verified, with no trimming, so "y"
                // followed by a line break fails.
                if (string.IsNullOrEmpty(errmsg) && accesscodeValue.Equals("y"))
                {
                    this.textBox_accesscode.Enabled = false;
                    this.textBox_email.Enabled = false;
                    this.textBox_code.Enabled = false;
                    this.button_verify.Enabled = false;
                    this.label_info.Text = "Your membership is verified.";
                    // Keeps the verified email in the data folder.
                    File.WriteAllText(Utilities.defaultDataPath + "\\accesscodeemail.txt", this.textBox_email.Text.Trim());
                }
                else
                {
                    this.label_info.Text = "Your membership cannot be verified, please check input and ensure Internet is ready.";
                }
                return;
            }
            //Verify by activation code
            if (this.textBox_code.Text.Trim().Length == 0)
            {
                this.label_info.Text = "No input!";
                return;
            }
            // The activation code must be at least 11 characters long and start with "H1" before
            // it is passed to ac; for example, "H12345" fails on length.
            if (this.textBox_code.Text.Trim().Length < 11 || !this.textBox_code.Text.Trim().StartsWith("H1"))
            {
                this.label_info.Text = "Activation code is in wrong pattern.";
                return;
            }
            if (ac.VerifyActivationCode(this.textBox_code.Text.Trim()))
            {
                this.textBox_accesscode.Enabled = false;
                this.textBox_email.Enabled = false;
                this.textBox_code.Enabled = false;
                this.button_verify.Enabled = false;
                this.label_info.Text = "Activation code is verified.";
                ac.SaveCode(this.textBox_code.Text.Trim());
            }
            else
            {
                this.label_info.Text = "Activation code is wrong, please try again.";
            }
            
        }
        private void linkLabel_exit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Close();
        }
        private void linkLabel_school_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts a process with Utilities.defaultUrl as its file name, in a normal window.
            System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
            myProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            myProcess.StartInfo.FileName = Utilities.defaultUrl;
            myProcess.Start();
        }

        private void DlgActivationCode_Load(object sender, EventArgs e)
        {

        }
    }
}
