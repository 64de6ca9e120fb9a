using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// The shared modal message box (Utilities.g_AnneMessageBox). OK hides it, so one instance is
    /// reused; calls from worker threads are marshalled to the thread that created it.
    /// </summary>
    public class DlgMsg : Form
    {
        /// <summary>
        /// For tests and headless runs: when true, ShowMsg, DlgAsk.ShowAsk and DlgProgressBar never
        /// show a window; messages and questions are appended to Shown instead.
        /// Shown hides the inherited Form.Shown event, which this box never uses.
        /// </summary>
        public static bool Silent;
        public static new List<string> Shown = new List<string>();

        private PictureBox iconBox;
        private Label captionLabel;
        private Label messageLabel;
        private Button okButton;
        private Thread uiThread;
        private SynchronizationContext uiContext;

        public DlgMsg()
        {
            InitializeComponent();
            // ShowDialog destroys the form's handle when it returns, so InvokeRequired is unreliable;
            // the creating thread and its WinForms context are kept for marshalling instead.
            uiThread = Thread.CurrentThread;
            uiContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
        }

        private void InitializeComponent()
        {
            iconBox = new PictureBox();
            captionLabel = new Label();
            messageLabel = new Label();
            okButton = new Button();

            SuspendLayout();

            iconBox.Location = new Point(14, 14);
            iconBox.Size = new Size(32, 32);
            iconBox.SizeMode = PictureBoxSizeMode.Zoom;

            captionLabel.AutoSize = true;
            captionLabel.Font = new Font(Font.FontFamily, 10F, FontStyle.Bold);
            captionLabel.Location = new Point(58, 14);

            messageLabel.Location = new Point(58, 40);
            messageLabel.UseMnemonic = false;

            okButton.Text = "OK";
            okButton.Size = new Size(88, 26);
            okButton.DialogResult = DialogResult.OK;

            Controls.Add(iconBox);
            Controls.Add(captionLabel);
            Controls.Add(messageLabel);
            Controls.Add(okButton);

            AcceptButton = okButton;
            CancelButton = okButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            ResumeLayout(false);
        }

        public void ShowMsg(string windowTitle, string caption, string message, string iconKind)
        {
            if (Silent)
            {
                lock (Shown)
                {
                    Shown.Add(caption + ": " + message);
                }
                return;
            }
            if (Thread.CurrentThread != uiThread)
            {
                uiContext.Send(state => ShowMsg(windowTitle, caption, message, iconKind), null);
                return;
            }
            if (Visible)
            {
                // Already showing (a nested call while the box is open): use a temporary box.
                using (DlgMsg extra = new DlgMsg())
                {
                    extra.ShowMsg(windowTitle, caption, message, iconKind);
                }
                return;
            }

            Text = windowTitle;
            captionLabel.Text = caption;
            messageLabel.Text = message;
            iconBox.Image = string.Equals(iconKind, "warning", StringComparison.OrdinalIgnoreCase)
                ? SystemIcons.Warning.ToBitmap() : SystemIcons.Information.ToBitmap();

            Size textSize = TextRenderer.MeasureText(message ?? "", messageLabel.Font, new Size(420, 0),
                TextFormatFlags.WordBreak);
            messageLabel.Size = new Size(Math.Max(textSize.Width, 200) + 4, textSize.Height + 4);
            int width = Math.Max(messageLabel.Right, captionLabel.Left + captionLabel.PreferredWidth) + 20;
            okButton.Location = new Point(width - okButton.Width - 14, messageLabel.Bottom + 16);
            ClientSize = new Size(width, okButton.Bottom + 12);

            ShowDialog();
        }
    }
}
