using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace TalbeRel
{
    public delegate void ProgressJob(BatchReturnInfo brInfo);

    /// <summary>
    /// The job's result; returnType 0 means success, other values select a message in
    /// ParaToProgressJob.returns.
    /// </summary>
    public class BatchReturnInfo
    {
        public int returnType;
    }

    public class ParaToProgressJob
    {
        public Dictionary<int, object> pars;
        public Dictionary<int, string> returns;
        public string title;

        public ParaToProgressJob(Dictionary<int, object> pars, Dictionary<int, string> returns, string title)
        {
            this.pars = pars;
            this.returns = returns;
            this.title = title;
        }
    }

    /// <summary>
    /// The shared wait box (Utilities.g_anneWaitingBox). ShowProgress shows it modally, runs the job
    /// on a worker thread, hides it when the job returns and then shows the job's result message.
    /// </summary>
    public class DlgProgressBar : Form
    {
        private Label captionLabel;
        private ProgressBar progressBar;
        private Label appendLabel;
        private Button quitButton;

        private volatile bool beQuit;
        private volatile bool jobRunning;
        private string appendMsg = "";
        private ProgressJob pendingJob;
        private BatchReturnInfo brInfo;
        private Thread uiThread;
        private SynchronizationContext uiContext;

        public DlgProgressBar()
        {
            InitializeComponent();
            // ShowDialog destroys the form's handle when it returns, so InvokeRequired is unreliable;
            // the creating thread and its WinForms context are kept for marshalling instead.
            uiThread = Thread.CurrentThread;
            uiContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
        }

        private void InitializeComponent()
        {
            captionLabel = new Label();
            progressBar = new ProgressBar();
            appendLabel = new Label();
            quitButton = new Button();

            SuspendLayout();

            captionLabel.AutoSize = true;
            captionLabel.Font = new Font(Font.FontFamily, 10F, FontStyle.Bold);
            captionLabel.Location = new Point(14, 14);

            progressBar.Location = new Point(14, 42);
            progressBar.Size = new Size(300, 20);
            progressBar.Style = ProgressBarStyle.Marquee;

            appendLabel.AutoSize = true;
            appendLabel.Location = new Point(320, 45);

            quitButton.Text = "Quit";
            quitButton.Size = new Size(88, 26);
            quitButton.Location = new Point(306, 76);
            quitButton.Click += new EventHandler(QuitButton_Click);

            Controls.Add(captionLabel);
            Controls.Add(progressBar);
            Controls.Add(appendLabel);
            Controls.Add(quitButton);

            ClientSize = new Size(408, 114);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            ResumeLayout(false);
        }

        public void ShowProgress(string windowTitle, string caption, int min, int max, int value,
            ProgressJob job, ParaToProgressJob para)
        {
            beQuit = false;
            brInfo = new BatchReturnInfo();
            Text = windowTitle;
            captionLabel.Text = caption;
            progressBar.Minimum = min;
            progressBar.Maximum = Math.Max(min, max);
            progressBar.Value = Math.Min(Math.Max(value, progressBar.Minimum), progressBar.Maximum);
            quitButton.Enabled = true;

            if (DlgMsg.Silent)
            {
                Thread worker = new Thread(() => RunJob(job, false));
                worker.IsBackground = true;
                jobRunning = true;
                worker.Start();
                worker.Join();
            }
            else
            {
                // Started from OnVisibleChanged, so the closing Post reaches a shown dialog.
                pendingJob = job;
                ShowDialog();
            }

            if (para != null && para.returns != null && para.returns.ContainsKey(brInfo.returnType))
            {
                Utilities.g_AnneMessageBox.ShowMsg(windowTitle, para.title, para.returns[brInfo.returnType], "info");
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && pendingJob != null)
            {
                ProgressJob job = pendingJob;
                pendingJob = null;
                Thread worker = new Thread(() => RunJob(job, true));
                worker.IsBackground = true;
                jobRunning = true;
                worker.Start();
            }
        }

        /// <summary>
        /// A job that throws ends with returnType 2 ("One or more errors appear").
        /// </summary>
        private void RunJob(ProgressJob job, bool closeWhenDone)
        {
            try
            {
                if (job != null)
                {
                    job(brInfo);
                }
            }
            catch (Exception)
            {
                brInfo.returnType = 2;
            }
            finally
            {
                jobRunning = false;
                if (closeWhenDone)
                {
                    uiContext.Post(state => { DialogResult = DialogResult.OK; }, null);
                }
            }
        }

        /// <summary>
        /// Extra status text next to the bar; safe to call from the worker thread.
        /// </summary>
        public void SetAppendMsg(string msg)
        {
            appendMsg = msg;
            if (Thread.CurrentThread != uiThread)
            {
                uiContext.Post(state => { appendLabel.Text = appendMsg; }, null);
            }
            else
            {
                appendLabel.Text = msg;
            }
        }

        public bool GetBeQuit()
        {
            return beQuit;
        }

        private void QuitButton_Click(object sender, EventArgs e)
        {
            beQuit = true;
            quitButton.Enabled = false;
        }

        /// <summary>
        /// The X button asks the job to quit like the Quit button; the box closes when the job returns.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && jobRunning)
            {
                e.Cancel = true;
                QuitButton_Click(this, EventArgs.Empty);
                return;
            }
            base.OnFormClosing(e);
        }
    }
}
