/*
 * Builds a small mail form. Load fills the purpose list with captions paired with recipient
 * addresses taken from the current user's settings, with fallbacks. Choosing a purpose writes the
 * user name and caption into the subject. QuickSendMail checks every field, marks bad ones orange,
 * sends to the chosen item's address through InternetOps.SendMail and reports the result in a
 * message box. Typing into a box turns it white again, and updateFlag refuses a second send while
 * one is running.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace TalbeRel
{
    public class QuickSendPanel : UserControl
    {
        private MainForm caller;
        /// <summary>
        /// True only while QuickSendMail is running; every exit path resets it.
        /// </summary>
        private bool updateFlag;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private ComboBox comboBox_purpose;
        private Label label3;
        private TextBox textBox_sender;
        private TextBox textBox_subject;
        private Label label4;
        private TextBox textBox_context;

        public QuickSendPanel(MainForm _caller)
        {
            InitializeComponent();
            caller = _caller;
        }

        private void QuickSendPanel_Load(object sender, EventArgs e)
        {
            // The tutor falls back to defaultErrorReciever. The student falls back to
            // registerEmailUser, then registerEmail. The parent has no fallback, so the parent
            // item appears only when that setting is present.
            string tutorEmail = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_tutor", "");
            if (String.IsNullOrEmpty(tutorEmail))
                tutorEmail = Utilities.defaultErrorReciever;
            string studentEmail = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_student", "");
            if (String.IsNullOrEmpty(studentEmail))
                studentEmail = Utilities.registerEmailUser;
            if (String.IsNullOrEmpty(studentEmail))
                studentEmail = Utilities.registerEmail;
            string parentEmail = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_parent", "");


            comboBox_purpose.Items.Clear();
            // Blank first entry, so the list opens with no purpose. Its empty caption makes
            // comboBox_purpose.Text empty, which QuickSendMail flags.
            comboBox_purpose.Items.Add(new QuickSendItem("", ""));
            comboBox_purpose.Items.Add(new QuickSendItem("Report software issue to developer", Utilities.defaultErrorReciever));
            comboBox_purpose.Items.Add(new QuickSendItem("Report course issue to TalbeRel School", Utilities.defaultErrorReciever));
            comboBox_purpose.Items.Add(new QuickSendItem("Report course issue to my tutor", tutorEmail));
            comboBox_purpose.Items.Add(new QuickSendItem("Request software help from developer", Utilities.defaultErrorReciever));
            comboBox_purpose.Items.Add(new QuickSendItem("Request course help from TalbeRel School", Utilities.defaultErrorReciever));
            comboBox_purpose.Items.Add(new QuickSendItem("Request course help from my tutor", tutorEmail));
            if(!String.IsNullOrEmpty(studentEmail))
                comboBox_purpose.Items.Add(new QuickSendItem("Send email to myself", studentEmail));
            if (!String.IsNullOrEmpty(parentEmail))
                comboBox_purpose.Items.Add(new QuickSendItem("Send email to parent", parentEmail));

            comboBox_purpose.SelectedIndex = 0;
            // Subscribed after SelectedIndex is set to 0, so the initial selection does not fill
            // the subject.
            comboBox_purpose.SelectedIndexChanged += new EventHandler(comboBox_purpose_SelectedIndexChanged);
            // The sender box is hidden by InitializeComponent but is still validated, so this
            // default must be an address that ValidateString accepts.
            textBox_sender.Text = Utilities.defaultReportAnswer;

            textBox_context.Focus();
        }

        private void comboBox_purpose_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_purpose.BackColor = Color.White;
            // Example: user "Ann" picks "Send email to myself", so the subject becomes "Ann: Send
            // email to myself". Picking the blank entry gives "Ann: ", which is not empty.
            textBox_subject.Text = Utilities.userName + ": " + ((QuickSendItem)comboBox_purpose.SelectedItem).ToString();

            textBox_context.Focus();
        }

        /// <summary>
        /// Returns false if a send is already running, if any check fails, or if sending fails. All
        /// four checks run before returning, so every bad field is highlighted at once.
        /// </summary>
        public bool QuickSendMail()
        {
            if (updateFlag)
                return false;
            updateFlag = true;

            bool retFlag = true;
            //check email
            if (!ValidateString.IsOK(textBox_sender.Text, ValidateString.EMAIL) || String.IsNullOrEmpty(textBox_sender.Text))
            {
                textBox_sender.BackColor = Color.Orange;
                retFlag = false;
            }
            //check purpose
            if (String.IsNullOrEmpty(comboBox_purpose.Text))
            {
                comboBox_purpose.BackColor = Color.Orange;
                retFlag = false;
            }
            //subject
            if (String.IsNullOrEmpty(textBox_subject.Text))
            {
                textBox_subject.BackColor = Color.Orange;
                retFlag = false;
            }
            //context
            if (String.IsNullOrEmpty(textBox_context.Text))
            {
                textBox_context.BackColor = Color.Orange;
                retFlag = false;
            }
            if (!retFlag)
            {
                // Cleared before the early return so a later call is not blocked.
                updateFlag = false;
                return false;
            }

            //send
            if (InternetOps.SendMail(((QuickSendItem)comboBox_purpose.SelectedItem).GetEmail(), textBox_subject.Text, textBox_context.Text, textBox_sender.Text, false))
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Quick Send", "Your message has been sent by email successfully.", "info");
            else
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Quick Send", "For some reason, your message has not been sent. \r\nPlease try again later.", "info");
                retFlag = false;
            }

            updateFlag = false;
            return retFlag;
        }


        private void textBox_sender_TextChanged(object sender, EventArgs e)
        {
            textBox_sender.BackColor = Color.White;
        }

        private void textBox_subject_TextChanged(object sender, EventArgs e)
        {
            textBox_subject.BackColor = Color.White;
        }

        private void textBox_context_TextChanged(object sender, EventArgs e)
        {
            textBox_context.BackColor = Color.White;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            comboBox_purpose = new ComboBox();
            label3 = new Label();
            textBox_sender = new TextBox();
            textBox_subject = new TextBox();
            label4 = new Label();
            textBox_context = new TextBox();
            this.SuspendLayout();
            //label1
            label1.AutoSize = true;
            label1.Location = new Point(11, 11);
            label1.Name = "label1";
            label1.Size = new Size(46, 13);
            label1.TabIndex = 0;
            label1.Text = "Purpose";
            //label2
            label2.AutoSize = true;
            label2.Location = new Point(14, 36);
            label2.Name = "label2";
            label2.Size = new Size(43, 13);
            label2.TabIndex = 1;
            label2.Text = "Subject";
            //comboBox_purpose
            comboBox_purpose.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_purpose.FormattingEnabled = true;
            comboBox_purpose.Location = new Point(61, 6);
            comboBox_purpose.Name = "comboBox_purpose";
            comboBox_purpose.Size = new Size(233, 21);
            comboBox_purpose.TabIndex = 2;
            //label3
            label3.AutoSize = true;
            label3.Location = new Point(298, 11);
            label3.Name = "label3";
            label3.Size = new Size(41, 13);
            label3.TabIndex = 3;
            label3.Text = "Sender";
            label3.Visible = false;
            //textBox_sender
            textBox_sender.Location = new Point(342, 6);
            textBox_sender.MaxLength = 64;
            textBox_sender.Name = "textBox_sender";
            textBox_sender.Size = new Size(118, 20);
            textBox_sender.TabIndex = 4;
            textBox_sender.Visible = false;
            textBox_sender.TextChanged += new EventHandler(textBox_sender_TextChanged);
            //textBox_subject
            textBox_subject.Location = new Point(61, 33);
            textBox_subject.MaxLength = 256;
            textBox_subject.Name = "textBox_subject";
            textBox_subject.Size = new Size(399, 20);
            textBox_subject.TabIndex = 5;
            textBox_subject.TextChanged += new EventHandler(textBox_subject_TextChanged);
            //label4
            label4.AutoSize = true;
            label4.Location = new Point(13, 59);
            label4.Name = "label4";
            label4.Size = new Size(44, 13);
            label4.TabIndex = 6;
            label4.Text = "Content";
            //textBox_context
            textBox_context.Location = new Point(61, 59);
            textBox_context.MaxLength = 4096;
            textBox_context.Multiline = true;
            textBox_context.Name = "textBox_context";
            textBox_context.ScrollBars = ScrollBars.Vertical;
            textBox_context.Size = new Size(399, 184);
            textBox_context.TabIndex = 7;
            textBox_context.TextChanged += new EventHandler(textBox_context_TextChanged);
            //QuickSendPanel
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(textBox_context);
            this.Controls.Add(label4);
            this.Controls.Add(textBox_subject);
            this.Controls.Add(textBox_sender);
            this.Controls.Add(label3);
            this.Controls.Add(comboBox_purpose);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Name = "QuickSendPanel";
            this.Size = new Size(470, 252);
            this.Load += new EventHandler(QuickSendPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

    /// <summary>
    /// Purpose list entry. The ComboBox shows ToString (the caption), and GetEmail gives the
    /// recipient used by QuickSendMail.
    /// </summary>
    class QuickSendItem
    {
        private string email;
        private string caption;

        public QuickSendItem(string _caption, string _email)
        {
            email = _email;
            caption = _caption;
        }

        public override string ToString()
        {
            return caption;
        }

        public string GetEmail()
        {
            return email;
        }
    }
}
