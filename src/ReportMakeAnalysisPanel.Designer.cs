namespace TalbeRel
{
    partial class ReportMakeAnalysisPanel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.checkBox_todayPlan = new System.Windows.Forms.CheckBox();
            this.checkBox_todayHistory = new System.Windows.Forms.CheckBox();
            this.comboBox_receivers = new System.Windows.Forms.ComboBox();
            this.linkLabel_save = new System.Windows.Forms.LinkLabel();
            this.linkLabel_send = new System.Windows.Forms.LinkLabel();
            this.linkLabel_make = new System.Windows.Forms.LinkLabel();
            this.m_browser = new System.Windows.Forms.WebBrowser();
            this.m_style = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_byRange_value2 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.m_byRange_value1 = new System.Windows.Forms.DateTimePicker();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.checkBox_todayPlan);
            this.panel.Controls.Add(this.checkBox_todayHistory);
            this.panel.Controls.Add(this.comboBox_receivers);
            this.panel.Controls.Add(this.linkLabel_save);
            this.panel.Controls.Add(this.linkLabel_send);
            this.panel.Controls.Add(this.linkLabel_make);
            this.panel.Controls.Add(this.m_browser);
            this.panel.Controls.Add(this.m_style);
            this.panel.Controls.Add(this.label4);
            this.panel.Controls.Add(this.label3);
            this.panel.Controls.Add(this.label2);
            this.panel.Controls.Add(this.m_byRange_value2);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.m_byRange_value1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(560, 364);
            this.panel.TabIndex = 1;
            // 
            // comboBox_receivers
            // 
            this.comboBox_receivers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_receivers.FormattingEnabled = true;
            this.comboBox_receivers.Items.AddRange(new object[] {
            "Abstract",
            "Simple",
            "Detail"});
            this.comboBox_receivers.Location = new System.Drawing.Point(77, 32);
            this.comboBox_receivers.Name = "comboBox_receivers";
            this.comboBox_receivers.Size = new System.Drawing.Size(176, 21);
            this.comboBox_receivers.TabIndex = 34;
            // 
            // linkLabel_save
            // 
            this.linkLabel_save.AutoSize = true;
            this.linkLabel_save.Location = new System.Drawing.Point(473, 35);
            this.linkLabel_save.Name = "linkLabel_save";
            this.linkLabel_save.Size = new System.Drawing.Size(67, 13);
            this.linkLabel_save.TabIndex = 33;
            this.linkLabel_save.TabStop = true;
            this.linkLabel_save.Text = "Save Report";
            this.linkLabel_save.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_save_LinkClicked);
            // 
            // linkLabel_send
            // 
            this.linkLabel_send.AutoSize = true;
            this.linkLabel_send.Location = new System.Drawing.Point(348, 35);
            this.linkLabel_send.Name = "linkLabel_send";
            this.linkLabel_send.Size = new System.Drawing.Size(116, 13);
            this.linkLabel_send.TabIndex = 32;
            this.linkLabel_send.TabStop = true;
            this.linkLabel_send.Text = "Save and Send Report";
            this.linkLabel_send.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_send_LinkClicked);
            // 
            // linkLabel_make
            // 
            this.linkLabel_make.AutoSize = true;
            this.linkLabel_make.Location = new System.Drawing.Point(270, 35);
            this.linkLabel_make.Name = "linkLabel_make";
            this.linkLabel_make.Size = new System.Drawing.Size(69, 13);
            this.linkLabel_make.TabIndex = 31;
            this.linkLabel_make.TabStop = true;
            this.linkLabel_make.Text = "Make Report";
            this.linkLabel_make.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_make_LinkClicked);
            // 
            // m_browser
            // 
            this.m_browser.Location = new System.Drawing.Point(0, 59);
            this.m_browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_browser.Name = "m_browser";
            this.m_browser.Size = new System.Drawing.Size(560, 305);
            this.m_browser.TabIndex = 30;
            // 
            // m_style
            // 
            this.m_style.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_style.FormattingEnabled = true;
            this.m_style.Items.AddRange(new object[] {
            "Abstract",
            "Simple",
            "Detail"});
            this.m_style.Location = new System.Drawing.Point(77, 6);
            this.m_style.Name = "m_style";
            this.m_style.Size = new System.Drawing.Size(176, 21);
            this.m_style.TabIndex = 28;
            this.m_style.SelectedIndexChanged += new System.EventHandler(this.m_style_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Report Type";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Receiver";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(489, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Date Range ";
            this.label2.Visible = false;
            // 
            // m_byRange_value2
            // 
            this.m_byRange_value2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_byRange_value2.Location = new System.Drawing.Point(518, 11);
            this.m_byRange_value2.Name = "m_byRange_value2";
            this.m_byRange_value2.Size = new System.Drawing.Size(25, 20);
            this.m_byRange_value2.TabIndex = 22;
            this.m_byRange_value2.TabStop = false;
            this.m_byRange_value2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(497, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 16);
            this.label1.TabIndex = 24;
            this.label1.Text = "_";
            this.label1.Visible = false;
            // 
            // m_byRange_value1
            // 
            this.m_byRange_value1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_byRange_value1.Location = new System.Drawing.Point(459, 10);
            this.m_byRange_value1.Name = "m_byRange_value1";
            this.m_byRange_value1.Size = new System.Drawing.Size(32, 20);
            this.m_byRange_value1.TabIndex = 21;
            this.m_byRange_value1.TabStop = false;
            this.m_byRange_value1.Visible = false;
            // 
            // checkBox_todayHistory
            // 
            this.checkBox_todayHistory.AutoSize = true;
            this.checkBox_todayHistory.Location = new System.Drawing.Point(273, 10);
            this.checkBox_todayHistory.Name = "checkBox_todayHistory";
            this.checkBox_todayHistory.Size = new System.Drawing.Size(128, 17);
            this.checkBox_todayHistory.TabIndex = 35;
            this.checkBox_todayHistory.Text = "Include today(History)";
            this.checkBox_todayHistory.UseVisualStyleBackColor = true;
            // 
            // checkBox_todayPlan
            // 
            this.checkBox_todayPlan.AutoSize = true;
            this.checkBox_todayPlan.Location = new System.Drawing.Point(407, 10);
            this.checkBox_todayPlan.Name = "checkBox_todayPlan";
            this.checkBox_todayPlan.Size = new System.Drawing.Size(117, 17);
            this.checkBox_todayPlan.TabIndex = 36;
            this.checkBox_todayPlan.Text = "Include today(Plan)";
            this.checkBox_todayPlan.UseVisualStyleBackColor = true;
            // 
            // ReportMakeAnalysisPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "ReportMakeAnalysisPanel";
            this.Size = new System.Drawing.Size(560, 364);
            this.Load += new System.EventHandler(this.ReportMakePanel_Load);
            this.Resize += new System.EventHandler(this.ReportMakePanel_Resize);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ComboBox comboBox_receivers;
        private System.Windows.Forms.LinkLabel linkLabel_save;
        private System.Windows.Forms.LinkLabel linkLabel_send;
        private System.Windows.Forms.LinkLabel linkLabel_make;
        private System.Windows.Forms.WebBrowser m_browser;
        private System.Windows.Forms.ComboBox m_style;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker m_byRange_value2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker m_byRange_value1;
        private System.Windows.Forms.CheckBox checkBox_todayPlan;
        private System.Windows.Forms.CheckBox checkBox_todayHistory;
    }
}
