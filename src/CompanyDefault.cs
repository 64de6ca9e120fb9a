using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// An optional job that a dialog runs after the user confirms.
    /// </summary>
    public delegate void AppendOKJob();

    /// <summary>
    /// The standard dialog frame: a header with icon and caption, an info area hosting the panel
    /// passed in, and OK/Cancel buttons that only raise events. The handlers call Hide() themselves,
    /// so a dialog shown with ShowDialog is hidden and can be shown again, never disposed.
    /// </summary>
    public class CompanyDefault : Form
    {
        public delegate void ButtonClickDelegate(object sender, EventArgs e);

        public event ButtonClickDelegate OKClicked;
        public event ButtonClickDelegate CancelClicked;

        public AppendOKJob appendOKJob;

        private Panel headerPanel;
        private PictureBox iconBox;
        private Label captionLabel;
        private Panel infoArea;
        private FlowLayoutPanel buttonRow;
        private Button okButton;
        private Button cancelButton;
        private Control infoAreaControl;
        private bool beResize;
        private bool inUserClose;

        public CompanyDefault(bool maximizeBox, bool showInTaskbar, string okText, bool okVisible,
            string cancelText, bool cancelVisible, string windowTitle, string caption, Image icon,
            Control infoAreaControl, FormBorderStyle borderStyle)
        {
            this.infoAreaControl = infoAreaControl;
            InitializeComponent(okText, okVisible, cancelText, cancelVisible, caption, icon);
            this.Text = windowTitle;
            this.MaximizeBox = maximizeBox;
            this.MinimizeBox = false;
            this.ShowInTaskbar = showInTaskbar;
            this.FormBorderStyle = borderStyle;
        }

        private void InitializeComponent(string okText, bool okVisible, string cancelText, bool cancelVisible,
            string caption, Image icon)
        {
            headerPanel = new Panel();
            iconBox = new PictureBox();
            captionLabel = new Label();
            infoArea = new Panel();
            buttonRow = new FlowLayoutPanel();
            okButton = new Button();
            cancelButton = new Button();

            SuspendLayout();

            iconBox.Location = new Point(10, 8);
            iconBox.Size = new Size(48, 48);
            iconBox.SizeMode = PictureBoxSizeMode.Zoom;
            iconBox.Image = icon;

            captionLabel.AutoSize = true;
            captionLabel.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
            captionLabel.Location = new Point(68, 22);
            captionLabel.Text = caption;

            headerPanel.BackColor = Color.White;
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Height = 64;
            headerPanel.Controls.Add(iconBox);
            headerPanel.Controls.Add(captionLabel);

            okButton.Text = okText;
            okButton.Size = new Size(88, 26);
            okButton.Visible = okVisible;
            okButton.Click += new EventHandler(OKButton_Click);

            cancelButton.Text = cancelText;
            cancelButton.Size = new Size(88, 26);
            cancelButton.Visible = cancelVisible;
            cancelButton.Click += new EventHandler(CancelButton_Click);

            // Right to left, so a hidden Cancel leaves OK in the corner.
            buttonRow.FlowDirection = FlowDirection.RightToLeft;
            buttonRow.Dock = DockStyle.Bottom;
            buttonRow.Height = 42;
            buttonRow.Padding = new Padding(6, 6, 6, 0);
            buttonRow.Controls.Add(cancelButton);
            buttonRow.Controls.Add(okButton);

            infoArea.Dock = DockStyle.Fill;
            Size infoSize = new Size(300, 100);
            if (infoAreaControl != null)
            {
                infoAreaControl.Location = new Point(0, 0);
                infoArea.Controls.Add(infoAreaControl);
                infoSize = infoAreaControl.Size;
            }

            // Fill first, then the docked edges, so the info area takes the remaining space.
            Controls.Add(infoArea);
            Controls.Add(buttonRow);
            Controls.Add(headerPanel);

            ClientSize = new Size(Math.Max(infoSize.Width, 320),
                headerPanel.Height + infoSize.Height + buttonRow.Height);
            StartPosition = FormStartPosition.CenterParent;

            // Esc clicks Cancel; the setter gives the button DialogResult.Cancel, which would close
            // the form, so it is reset to keep closing in the handlers.
            CancelButton = cancelButton;
            cancelButton.DialogResult = DialogResult.None;

            ResumeLayout(false);
            PerformLayout();
        }

        public Control InfoAreaControl
        {
            get { return infoAreaControl; }
        }

        /// <summary>
        /// When true the info-area control is docked, so it follows the form size.
        /// </summary>
        public bool BeResize
        {
            get { return beResize; }
            set
            {
                beResize = value;
                if (infoAreaControl != null)
                {
                    infoAreaControl.Dock = value ? DockStyle.Fill : DockStyle.None;
                }
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            if (OKClicked != null)
            {
                OKClicked(this, e);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (CancelClicked != null)
            {
                CancelClicked(this, e);
            }
        }

        public new DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        /// <summary>
        /// Under Mono a modal dialog that ends by Hide() leaves the other windows disabled, so
        /// those enabled before are enabled again.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            System.Collections.Generic.List<Form> enabled = new System.Collections.Generic.List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                if (f.Enabled)
                    enabled.Add(f);
            }
            DialogResult result = base.ShowDialog(owner);
            foreach (Form f in enabled)
                f.Enabled = true;
            return result;
        }

        /// <summary>
        /// The X button acts as Cancel and never closes the form itself. The Visible check skips the
        /// second FormClosing that the modal loop raises after the handler hid the form.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && Visible && !inUserClose)
            {
                e.Cancel = true;
                inUserClose = true;
                try
                {
                    CancelButton_Click(this, EventArgs.Empty);
                }
                finally
                {
                    inUserClose = false;
                }
                return;
            }
            base.OnFormClosing(e);
        }
    }
}
