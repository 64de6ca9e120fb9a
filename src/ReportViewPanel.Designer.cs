namespace TalbeRel
{
    partial class ReportViewPanel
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

        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.comboBox_category = new System.Windows.Forms.ComboBox();
            this.linkLabel_delete = new System.Windows.Forms.LinkLabel();
            this.groupBox_sent = new System.Windows.Forms.GroupBox();
            this.comboBox_receivers = new System.Windows.Forms.ComboBox();
            this.linkLabel_send = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.m_sendList = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_report_files = new System.Windows.Forms.ListBox();
            this.m_browser = new System.Windows.Forms.WebBrowser();
            this.panel.SuspendLayout();
            this.groupBox_sent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.comboBox_category);
            this.panel.Controls.Add(this.linkLabel_delete);
            this.panel.Controls.Add(this.groupBox_sent);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.m_report_files);
            this.panel.Controls.Add(this.m_browser);
            this.panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(536, 313);
            this.panel.TabIndex = 0;
            // 
            // comboBox_category
            // 
            this.comboBox_category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_category.FormattingEnabled = true;
            this.comboBox_category.Items.AddRange(new object[] {
            "Abstract",
            "Simple",
            "Detail"});
            this.comboBox_category.Location = new System.Drawing.Point(7, 29);
            this.comboBox_category.Name = "comboBox_category";
            this.comboBox_category.Size = new System.Drawing.Size(194, 21);
            this.comboBox_category.TabIndex = 41;
            // 
            // linkLabel_delete
            // 
            this.linkLabel_delete.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.linkLabel_delete.AutoSize = true;
            this.linkLabel_delete.Location = new System.Drawing.Point(137, 13);
            this.linkLabel_delete.Name = "linkLabel_delete";
            this.linkLabel_delete.Size = new System.Drawing.Size(73, 13);
            this.linkLabel_delete.TabIndex = 39;
            this.linkLabel_delete.TabStop = true;
            this.linkLabel_delete.Text = "Delete Report";
            this.linkLabel_delete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_delete_LinkClicked);
            // 
            // groupBox_sent
            // 
            this.groupBox_sent.Controls.Add(this.comboBox_receivers);
            this.groupBox_sent.Controls.Add(this.linkLabel_send);
            this.groupBox_sent.Controls.Add(this.label3);
            this.groupBox_sent.Controls.Add(this.m_sendList);
            this.groupBox_sent.Location = new System.Drawing.Point(7, 145);
            this.groupBox_sent.Name = "groupBox_sent";
            this.groupBox_sent.Size = new System.Drawing.Size(200, 166);
            this.groupBox_sent.TabIndex = 37;
            this.groupBox_sent.TabStop = false;
            this.groupBox_sent.Text = "Sent Records";
            // 
            // comboBox_receivers
            // 
            this.comboBox_receivers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_receivers.FormattingEnabled = true;
            this.comboBox_receivers.Items.AddRange(new object[] {
            "Abstract",
            "Simple",
            "Detail"});
            this.comboBox_receivers.Location = new System.Drawing.Point(6, 139);
            this.comboBox_receivers.Name = "comboBox_receivers";
            this.comboBox_receivers.Size = new System.Drawing.Size(188, 21);
            this.comboBox_receivers.TabIndex = 40;
            // 
            // linkLabel_send
            // 
            this.linkLabel_send.AutoSize = true;
            this.linkLabel_send.Location = new System.Drawing.Point(127, 123);
            this.linkLabel_send.Name = "linkLabel_send";
            this.linkLabel_send.Size = new System.Drawing.Size(67, 13);
            this.linkLabel_send.TabIndex = 38;
            this.linkLabel_send.TabStop = true;
            this.linkLabel_send.Text = "Send Report";
            this.linkLabel_send.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_send_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "Send to";
            // 
            // m_sendList
            // 
            this.m_sendList.FormattingEnabled = true;
            this.m_sendList.HorizontalScrollbar = true;
            this.m_sendList.Location = new System.Drawing.Point(6, 20);
            this.m_sendList.Name = "m_sendList";
            this.m_sendList.Size = new System.Drawing.Size(188, 95);
            this.m_sendList.TabIndex = 27;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Report Categories";
            // 
            // m_report_files
            // 
            this.m_report_files.FormattingEnabled = true;
            this.m_report_files.HorizontalScrollbar = true;
            this.m_report_files.Location = new System.Drawing.Point(7, 55);
            this.m_report_files.Name = "m_report_files";
            this.m_report_files.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_report_files.Size = new System.Drawing.Size(195, 82);
            this.m_report_files.TabIndex = 34;
            this.m_report_files.SelectedIndexChanged += new System.EventHandler(this.m_report_files_SelectedIndexChanged);
            this.m_report_files.DoubleClick += new System.EventHandler(this.m_report_files_DoubleClick);
            // 
            // m_browser
            // 
            this.m_browser.Location = new System.Drawing.Point(213, 0);
            this.m_browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_browser.Name = "m_browser";
            this.m_browser.Size = new System.Drawing.Size(325, 315);
            this.m_browser.TabIndex = 33;
            // 
            // ReportViewPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel);
            this.Name = "ReportViewPanel";
            this.Size = new System.Drawing.Size(536, 313);
            this.Load += new System.EventHandler(this.ReportViewPanel_Load);
            this.Resize += new System.EventHandler(this.ReportViewPanel_Resize);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.groupBox_sent.ResumeLayout(false);
            this.groupBox_sent.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ListBox m_report_files;
        private System.Windows.Forms.WebBrowser m_browser;
        private System.Windows.Forms.GroupBox groupBox_sent;
        public System.Windows.Forms.ListBox m_sendList;
        private System.Windows.Forms.LinkLabel linkLabel_send;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkLabel_delete;
        private System.Windows.Forms.ComboBox comboBox_receivers;
        private System.Windows.Forms.ComboBox comboBox_category;
    }
}
