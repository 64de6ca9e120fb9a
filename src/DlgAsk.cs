using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// ShowAsk argument values; they follow VB MsgBoxStyle.OkCancel and MsgBoxResult.No.
    /// </summary>
    public static class MsgBoxBtn
    {
        public const int OkCancel = 1;
        public const int No = 7;
    }

    /// <summary>
    /// The shared modal question/input box (Utilities.g_AnneInputBox). It is hidden, not disposed,
    /// when it closes, so one instance is reused.
    /// </summary>
    public class DlgAsk : Form
    {
        /// <summary>
        /// The answer ShowAsk returns while DlgMsg.Silent is true.
        /// </summary>
        public static string[] Answer = new string[] { "ok", "" };

        /// <summary>
        /// Optional; runs when the user confirms, before ShowAsk returns. Callers reset it to null.
        /// </summary>
        public AppendOKJob appendOKJob;

        private Label captionLabel;
        private Label messageLabel;
        private TextBox inputBox;
        private Button okButton;
        private Button cancelButton;

        public DlgAsk()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            captionLabel = new Label();
            messageLabel = new Label();
            inputBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();

            SuspendLayout();

            captionLabel.AutoSize = true;
            captionLabel.Font = new Font(Font.FontFamily, 10F, FontStyle.Bold);
            captionLabel.Location = new Point(14, 14);

            messageLabel.Location = new Point(14, 40);
            messageLabel.UseMnemonic = false;

            okButton.Size = new Size(88, 26);
            okButton.DialogResult = DialogResult.OK;
            cancelButton.Size = new Size(88, 26);
            cancelButton.DialogResult = DialogResult.Cancel;

            Controls.Add(captionLabel);
            Controls.Add(messageLabel);
            Controls.Add(inputBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);

            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            ResumeLayout(false);
        }

        /// <summary>
        /// mode "ask": a Yes/No question; with buttons == MsgBoxBtn.OkCancel and
        /// defaultButton == MsgBoxBtn.No the No button is the default.
        /// mode "goon": a one-line input; buttons is the maximum length when &gt; 0.
        /// Returns { "ok" or "cancel", the typed text ("" in ask mode) }.
        /// </summary>
        public string[] ShowAsk(string windowTitle, string caption, string message, string mode,
            int buttons, int defaultButton, string defaultText = "")
        {
            bool input = "goon".Equals(mode, StringComparison.OrdinalIgnoreCase);
            string[] result;

            if (DlgMsg.Silent)
            {
                lock (DlgMsg.Shown)
                {
                    DlgMsg.Shown.Add(caption + ": " + message);
                }
                result = new string[] { Answer[0], input ? Answer[1] : "" };
            }
            else
            {
                Text = windowTitle;
                captionLabel.Text = caption;
                messageLabel.Text = message;
                okButton.Text = input ? "OK" : "Yes";
                cancelButton.Text = input ? "Cancel" : "No";

                Size textSize = TextRenderer.MeasureText(message ?? "", messageLabel.Font, new Size(420, 0),
                    TextFormatFlags.WordBreak);
                messageLabel.Size = new Size(Math.Max(textSize.Width, 300) + 4, textSize.Height + 4);
                int width = Math.Max(messageLabel.Right, captionLabel.Left + captionLabel.PreferredWidth) + 14;
                int y = messageLabel.Bottom + 8;

                inputBox.Visible = input;
                if (input)
                {
                    inputBox.MaxLength = buttons > 0 ? buttons : 32767;
                    inputBox.Text = defaultText ?? "";
                    inputBox.Location = new Point(14, y);
                    inputBox.Width = width - 28;
                    y = inputBox.Bottom + 8;
                }

                cancelButton.Location = new Point(width - cancelButton.Width - 14, y + 8);
                okButton.Location = new Point(cancelButton.Left - okButton.Width - 8, y + 8);
                ClientSize = new Size(width, okButton.Bottom + 12);

                bool noIsDefault = !input && buttons == MsgBoxBtn.OkCancel && defaultButton == MsgBoxBtn.No;
                AcceptButton = noIsDefault ? cancelButton : okButton;
                ActiveControl = input ? (Control)inputBox : (noIsDefault ? cancelButton : okButton);

                DialogResult dr = ShowDialog();
                result = new string[] { dr == DialogResult.OK ? "ok" : "cancel", input ? inputBox.Text : "" };
            }

            if (result[0].Equals("ok") && appendOKJob != null)
            {
                appendOKJob();
            }
            return result;
        }
    }
}
