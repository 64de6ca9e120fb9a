/*
 * A settings panel that loads one user's report and contact options from attributes on the current
 * user's XML node, shows them in controls, and writes them back when asked. Load fills the
 * controls through the MainForm passed to the constructor, and SaveCurrentValues also reads
 * through it; the parameterless constructor leaves that reference null. AdjustControlStatus is the
 * single place that turns the tutor type and the verified flag into radio selection, field
 * contents and enabled states. The radio handlers and the key check call it after changing that
 * state. SaveCurrentValues validates the email and URL fields first and writes nothing if any
 * fail.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace TalbeRel
{
    public class ReportSettings : UserControl
    {
        /// <summary>
        /// Owning form; its gVars.curUsrNode is the XML element every setting is read from and
        /// written to.
        /// </summary>
        private MainForm caller;
        /// <summary>
        /// Set when a non-empty key is loaded or VerifySchoolKey succeeds; it decides which tutor
        /// fields are editable, whether key entry stays open, and whether the key is saved.
        /// </summary>
        private bool verified = false;
        /// <summary>
        /// Re-entrancy guard for AdjustControlStatus, whose radio assignments raise CheckedChanged
        /// handlers that call it again.
        /// </summary>
        bool updating = false;
        /// <summary>
        /// Selected tutor kind, read from and saved to report_tutor_type; the numbering is listed
        /// in AdjustControlStatus.
        /// </summary>
        int tutorType = 0;
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the controls and wires their events, but sets no radio button as checked; Load
        /// selects one through AdjustControlStatus. Load sets both drop-down lists by text, so the
        /// stored period and style values are these item strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_report_auto = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.m_report_period = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.m_report_style = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.m_report_includeToday = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel_subscribe = new System.Windows.Forms.LinkLabel();
            this.linkLabel_verify = new System.Windows.Forms.LinkLabel();
            this.textBox_key = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_tutor = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_student = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_parent = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_website = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_school = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_tutorName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButton_independence = new System.Windows.Forms.RadioButton();
            this.radioButton_affiliate = new System.Windows.Forms.RadioButton();
            this.radioButton_talberel = new System.Windows.Forms.RadioButton();
            this.radioButton_no = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.keptFoldersPanel = new TalbeRel.KeptFoldersPanel();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_report_auto
            // 
            this.m_report_auto.AutoSize = true;
            this.m_report_auto.Location = new System.Drawing.Point(66, 112);
            this.m_report_auto.Name = "m_report_auto";
            this.m_report_auto.Size = new System.Drawing.Size(15, 14);
            this.m_report_auto.TabIndex = 33;
            this.m_report_auto.UseVisualStyleBackColor = true;
            this.m_report_auto.Click += new System.EventHandler(this.m_report_auto_Click);
            this.m_report_auto.Validating += new System.ComponentModel.CancelEventHandler(this.m_report_auto_Validating);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(86, 113);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(100, 13);
            this.label39.TabIndex = 32;
            this.label39.Text = "Auto Update Status";
            // 
            // m_report_period
            // 
            this.m_report_period.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_report_period.FormattingEnabled = true;
            this.m_report_period.Items.AddRange(new object[] {
            "Not Available",
            "Week",
            "Bi-Week",
            "Month"});
            this.m_report_period.Location = new System.Drawing.Point(91, 18);
            this.m_report_period.Name = "m_report_period";
            this.m_report_period.Size = new System.Drawing.Size(90, 21);
            this.m_report_period.TabIndex = 31;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(52, 22);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(37, 13);
            this.label38.TabIndex = 30;
            this.label38.Text = "Period";
            // 
            // m_report_style
            // 
            this.m_report_style.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_report_style.FormattingEnabled = true;
            this.m_report_style.Items.AddRange(new object[] {
            "Abstract",
            "Simple",
            "Detail"});
            this.m_report_style.Location = new System.Drawing.Point(92, 45);
            this.m_report_style.Name = "m_report_style";
            this.m_report_style.Size = new System.Drawing.Size(90, 21);
            this.m_report_style.TabIndex = 28;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(2, 49);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(90, 13);
            this.label36.TabIndex = 27;
            this.label36.Text = "Activity Report by";
            // 
            // m_report_includeToday
            // 
            this.m_report_includeToday.AutoSize = true;
            this.m_report_includeToday.Location = new System.Drawing.Point(66, 93);
            this.m_report_includeToday.Name = "m_report_includeToday";
            this.m_report_includeToday.Size = new System.Drawing.Size(15, 14);
            this.m_report_includeToday.TabIndex = 35;
            this.m_report_includeToday.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(86, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Include End Day";
            // 
            // linkLabel_subscribe
            // 
            this.linkLabel_subscribe.AutoSize = true;
            this.linkLabel_subscribe.Location = new System.Drawing.Point(221, 150);
            this.linkLabel_subscribe.Name = "linkLabel_subscribe";
            this.linkLabel_subscribe.Size = new System.Drawing.Size(54, 13);
            this.linkLabel_subscribe.TabIndex = 45;
            this.linkLabel_subscribe.TabStop = true;
            this.linkLabel_subscribe.Text = "Subscribe";
            this.linkLabel_subscribe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_subscribe_LinkClicked);
            // 
            // linkLabel_verify
            // 
            this.linkLabel_verify.AutoSize = true;
            this.linkLabel_verify.Location = new System.Drawing.Point(175, 150);
            this.linkLabel_verify.Name = "linkLabel_verify";
            this.linkLabel_verify.Size = new System.Drawing.Size(46, 13);
            this.linkLabel_verify.TabIndex = 42;
            this.linkLabel_verify.TabStop = true;
            this.linkLabel_verify.Text = "Register";
            this.linkLabel_verify.Click += new System.EventHandler(this.linkLabel_verify_Click);
            // 
            // textBox_key
            // 
            this.textBox_key.Location = new System.Drawing.Point(92, 145);
            this.textBox_key.MaxLength = 256;
            this.textBox_key.Name = "textBox_key";
            this.textBox_key.Size = new System.Drawing.Size(80, 20);
            this.textBox_key.TabIndex = 41;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 40;
            this.label5.Text = "Registry Key";
            // 
            // textBox_tutor
            // 
            this.textBox_tutor.Location = new System.Drawing.Point(92, 90);
            this.textBox_tutor.MaxLength = 256;
            this.textBox_tutor.Name = "textBox_tutor";
            this.textBox_tutor.Size = new System.Drawing.Size(180, 20);
            this.textBox_tutor.TabIndex = 39;
            this.textBox_tutor.TextChanged += new System.EventHandler(this.textBox_tutor_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 38;
            this.label4.Text = "Tutor Email";
            // 
            // textBox_student
            // 
            this.textBox_student.Location = new System.Drawing.Point(92, 22);
            this.textBox_student.MaxLength = 256;
            this.textBox_student.Name = "textBox_student";
            this.textBox_student.Size = new System.Drawing.Size(180, 20);
            this.textBox_student.TabIndex = 37;
            this.textBox_student.TextChanged += new System.EventHandler(this.textBox_student_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "Student Email";
            // 
            // textBox_parent
            // 
            this.textBox_parent.Location = new System.Drawing.Point(350, 22);
            this.textBox_parent.MaxLength = 256;
            this.textBox_parent.Name = "textBox_parent";
            this.textBox_parent.Size = new System.Drawing.Size(180, 20);
            this.textBox_parent.TabIndex = 35;
            this.textBox_parent.TextChanged += new System.EventHandler(this.textBox_parent_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(280, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Parent Email";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.linkLabel_subscribe);
            this.groupBox1.Controls.Add(this.textBox_website);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.linkLabel_verify);
            this.groupBox1.Controls.Add(this.textBox_school);
            this.groupBox1.Controls.Add(this.textBox_key);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBox_tutorName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.textBox_student);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_parent);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox_tutor);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(545, 174);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Contacts";
            // 
            // textBox_website
            // 
            this.textBox_website.Location = new System.Drawing.Point(350, 114);
            this.textBox_website.MaxLength = 256;
            this.textBox_website.Name = "textBox_website";
            this.textBox_website.Size = new System.Drawing.Size(180, 20);
            this.textBox_website.TabIndex = 45;
            this.textBox_website.TextChanged += new System.EventHandler(this.textBox_website_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(296, 118);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 44;
            this.label8.Text = "Web Site";
            // 
            // textBox_school
            // 
            this.textBox_school.Location = new System.Drawing.Point(92, 116);
            this.textBox_school.MaxLength = 256;
            this.textBox_school.Name = "textBox_school";
            this.textBox_school.Size = new System.Drawing.Size(180, 20);
            this.textBox_school.TabIndex = 43;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "School Name";
            // 
            // textBox_tutorName
            // 
            this.textBox_tutorName.Location = new System.Drawing.Point(350, 88);
            this.textBox_tutorName.MaxLength = 256;
            this.textBox_tutorName.Name = "textBox_tutorName";
            this.textBox_tutorName.Size = new System.Drawing.Size(180, 20);
            this.textBox_tutorName.TabIndex = 41;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(287, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 40;
            this.label6.Text = "Tutor Name";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButton_independence);
            this.groupBox4.Controls.Add(this.radioButton_affiliate);
            this.groupBox4.Controls.Add(this.radioButton_talberel);
            this.groupBox4.Controls.Add(this.radioButton_no);
            this.groupBox4.Location = new System.Drawing.Point(11, 46);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(519, 36);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Tutor Type";
            // 
            // radioButton_independence
            //             
            this.radioButton_independence.AutoSize = true;
            this.radioButton_independence.Location = new System.Drawing.Point(331, 11);
            this.radioButton_independence.Name = "radioButton_independence";
            this.radioButton_independence.Size = new System.Drawing.Size(94, 17);
            this.radioButton_independence.TabIndex = 3;
            this.radioButton_independence.TabStop = true;
            this.radioButton_independence.Text = "Independence";
            this.radioButton_independence.UseVisualStyleBackColor = true;
            this.radioButton_independence.CheckedChanged += new System.EventHandler(this.radioButton_independence_CheckedChanged);
            // 
            // radioButton_affiliate
            // 
            this.radioButton_affiliate.AutoSize = true;
            this.radioButton_affiliate.Location = new System.Drawing.Point(255, 11);
            this.radioButton_affiliate.Name = "radioButton_affiliate";
            this.radioButton_affiliate.Size = new System.Drawing.Size(59, 17);
            this.radioButton_affiliate.TabIndex = 2;
            this.radioButton_affiliate.TabStop = true;
            this.radioButton_affiliate.Text = "Affiliate";
            this.radioButton_affiliate.UseVisualStyleBackColor = true;
            this.radioButton_affiliate.CheckedChanged += new System.EventHandler(this.radioButton_affiliate_CheckedChanged);
            // 
            // radioButton_talberel
            // 
            this.radioButton_talberel.AutoSize = true;
            this.radioButton_talberel.Location = new System.Drawing.Point(161, 11);
            this.radioButton_talberel.Name = "radioButton_talberel";
            this.radioButton_talberel.Size = new System.Drawing.Size(84, 17);
            this.radioButton_talberel.TabIndex = 1;
            this.radioButton_talberel.TabStop = true;
            this.radioButton_talberel.Text = "TalbeRel";
            this.radioButton_talberel.UseVisualStyleBackColor = true;
            this.radioButton_talberel.CheckedChanged += new System.EventHandler(this.radioButton_talberel_CheckedChanged);
            // 
            // radioButton_no
            // 
            this.radioButton_no.AutoSize = true;
            this.radioButton_no.Location = new System.Drawing.Point(81, 11);
            this.radioButton_no.Name = "radioButton_no";
            this.radioButton_no.Size = new System.Drawing.Size(63, 17);
            this.radioButton_no.TabIndex = 0;
            this.radioButton_no.TabStop = true;
            this.radioButton_no.Text = "No tutor";
            this.radioButton_no.UseVisualStyleBackColor = true;
            this.radioButton_no.CheckedChanged += new System.EventHandler(this.radioButton_no_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.m_report_period);
            this.groupBox2.Controls.Add(this.label39);
            this.groupBox2.Controls.Add(this.m_report_auto);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.m_report_includeToday);
            this.groupBox2.Controls.Add(this.m_report_style);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Location = new System.Drawing.Point(6, 182);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(190, 164);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Report Specification";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.keptFoldersPanel);
            this.groupBox3.Location = new System.Drawing.Point(204, 183);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(350, 163);
            this.groupBox3.TabIndex = 40;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Report Folder";
            // 
            // keptFoldersPanel
            // 
            this.keptFoldersPanel.Location = new System.Drawing.Point(8, 13);
            this.keptFoldersPanel.Name = "keptFoldersPanel";
            this.keptFoldersPanel.Size = new System.Drawing.Size(336, 144);
            this.keptFoldersPanel.TabIndex = 34;
            // 
            // ReportSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ReportSettings";
            this.Size = new System.Drawing.Size(558, 352);
            this.Load += new System.EventHandler(this.ReportSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public ReportSettings()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Only this constructor sets caller, which Load and SaveCurrentValues depend on.
        /// </summary>
        public ReportSettings(MainForm _caller)
        {
            InitializeComponent();
            caller = _caller;
        }

        #region Event Handlers

        /// <summary>
        /// Copies each report attribute into its control, using a default when it is missing: a
        /// node without report_period shows "Week", and one without report_style shows "Abstract".
        /// If there is no current user node, it returns before AdjustControlStatus, so every field
        /// keeps its designer state and no tutor type is selected.
        /// </summary>
        private void ReportSettings_Load(object sender, System.EventArgs e)
        {
            XmlNode curUsrNode = caller.gVars.curUsrNode;
            if (curUsrNode == null) return;

            m_report_period.Text = Utilities.GetElementAttribute((XmlElement)curUsrNode, "report_period", "Week");
            m_report_style.Text = Utilities.GetElementAttribute((XmlElement)curUsrNode, "report_style", "Abstract");
            m_report_includeToday.Checked = caller.gVars.GetCurBoolAttribute("report_include_today", "");
            m_report_auto.Checked = caller.gVars.GetCurBoolAttribute("report_auto", "");
            textBox_key.Text = Utilities.GetElementAttribute((XmlElement)curUsrNode, "report_school_key", "");
            // A stored key counts as verified without checking it again, because SaveCurrentValues
            // writes the key only while verified is true.
            verified = (textBox_key.Text.Length > 0);
            textBox_parent.Text = Utilities.GetElementAttribute((XmlElement)curUsrNode, "report_school_parent", "");
            textBox_student.Text = Utilities.GetElementAttribute((XmlElement)curUsrNode, "report_school_student", "");
            // Fills an empty student email from registerEmailUser first, then from registerEmail
            // if that is also empty.
            if (string.IsNullOrEmpty(textBox_student.Text)) { textBox_student.Text = Utilities.registerEmailUser; }
            if (string.IsNullOrEmpty(textBox_student.Text)) { textBox_student.Text = Utilities.registerEmail; }
            textBox_tutor.Text = Utilities.GetElementAttribute((XmlElement)curUsrNode, "report_school_tutor", "");
            textBox_tutorName.Text = Utilities.GetElementAttribute((XmlElement)curUsrNode, "report_tutor_name", "");
            textBox_school.Text = Utilities.GetElementAttribute((XmlElement)curUsrNode, "report_school_name", "");
            textBox_website.Text = Utilities.GetElementAttribute((XmlElement)curUsrNode, "report_web_site", "");
            // SaveCurrentValues stores this value as the decimal text of tutorType.
            tutorType = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)curUsrNode, "report_tutor_type", "0"));

            keptFoldersPanel.LoadFolderType(caller, "report");

            AdjustControlStatus();
        }

        /// <summary>
        /// Applies the rules for each tutor type, then locks or opens key entry. Example with type
        /// 2: if verified and the web site is empty, the site gets defaultUrl and all four fields
        /// become editable. If not verified, the tutor name and email are cleared, the site and
        /// school get the defaults, and all four are disabled.
        /// </summary>
        private void AdjustControlStatus()
        {
            // Nested calls from the radio CheckedChanged handlers raised below return here without
            // redoing the layout.
            if (updating) return;
            updating = true;

            // tutorType 0 = no tutor, 1 = TalbeRel, 2 = affiliate, 3 = independence. Any other
            // stored number falls to the final branch and is treated like 3.
            if (tutorType == 0)
            {
                // No tutor: all four tutor fields are emptied and disabled, so an empty string is
                // what SaveCurrentValues will store for each.
                radioButton_no.Checked = true;
                textBox_tutorName.Text = "";
                textBox_tutor.Text = "";
 
                textBox_website.Text = "";
                textBox_school.Text = "";
                textBox_tutorName.Enabled = false;
                textBox_tutor.Enabled = false;

                textBox_website.Enabled = false;
                textBox_school.Enabled = false;
            }
            else if (tutorType == 1)
            {
                radioButton_talberel.Checked = true;
                // The website and school are always overwritten with the defaults and locked. Only
                // the tutor's name and email become editable, and only after verification.
                if (verified)
                {
                    textBox_website.Text = Utilities.defaultUrl;
                    textBox_school.Text = Utilities.defaultSchoolName;
                    textBox_tutorName.Enabled = true;
                    textBox_tutor.Enabled = true;

                    textBox_website.Enabled = false;
                    textBox_school.Enabled = false;
                }
                else
                {
                    textBox_tutorName.Text = "";
                    textBox_tutor.Text = "";
                    textBox_website.Text = Utilities.defaultUrl;
                    textBox_school.Text = Utilities.defaultSchoolName;

                    textBox_tutorName.Enabled = false;
                    textBox_tutor.Enabled = false;
                    textBox_website.Enabled = false;
                    textBox_school.Enabled = false;
                }
            }
            else if (tutorType == 2)
            {
                radioButton_affiliate.Checked = true;
                if (verified)
                {
                    // Only blank fields get the defaults, so an affiliate's own site and school
                    // name survive reloads.
                    if (textBox_website.Text.Length == 0)
                    {
                        textBox_website.Text = Utilities.defaultUrl;
                    }
                    if (textBox_school.Text.Length == 0)
                    {
                        textBox_school.Text = Utilities.defaultSchoolName;
                    }

                    textBox_tutorName.Enabled = true;
                    textBox_tutor.Enabled = true;
                    textBox_website.Enabled = true;
                    textBox_school.Enabled = true;
                }
                else
                {
                    textBox_tutorName.Text = "";
                    textBox_tutor.Text = "";
                    textBox_website.Text = Utilities.defaultUrl;
                    textBox_school.Text = Utilities.defaultSchoolName;

                    textBox_tutorName.Enabled = false;
                    textBox_tutor.Enabled = false;
                    textBox_website.Enabled = false;
                    textBox_school.Enabled = false;
                }
            }
            else
            {
                // The text is left as it is and every field is editable.
                radioButton_independence.Checked = true;
                textBox_tutorName.Enabled = true;
                textBox_tutor.Enabled = true;
                textBox_website.Enabled = true;
                textBox_school.Enabled = true;
            }

            // Once a key is verified, the key box and both links are locked. Otherwise whether
            // they can be used follows Utilities.registerVerify.
            if (verified)
            {
                textBox_key.Enabled = false;
                linkLabel_verify.Enabled = false;
                linkLabel_subscribe.Enabled = false;
            }
            else
            {
                textBox_key.Enabled = Utilities.registerVerify;
                linkLabel_verify.Enabled = Utilities.registerVerify;
                linkLabel_subscribe.Enabled = Utilities.registerVerify;
            }

            updating = false;
        }

        /// <summary>
        /// Returns false after GeneralValidate has marked the bad fields, without writing anything.
        /// Returns true if there is no user node, even though nothing is written.
        /// </summary>
        public bool SaveCurrentValues()
        {
            if (!GeneralValidate())
                return false;

            // The attributes written below match those read in Load. Check boxes become "1" or
            // "0", text values are trimmed, and an unverified key is stored as an empty string.
            XmlNode curUsrNode = caller.gVars.curUsrNode;
            if (curUsrNode == null) return true;

            ((XmlElement)curUsrNode).SetAttribute("report_period", m_report_period.Text);
            ((XmlElement)curUsrNode).SetAttribute("report_style", m_report_style.Text);
            ((XmlElement)curUsrNode).SetAttribute("report_include_today", (m_report_includeToday.Checked ? "1" : "0"));
            ((XmlElement)curUsrNode).SetAttribute("report_auto", (m_report_auto.Checked ? "1" : "0"));
            ((XmlElement)curUsrNode).SetAttribute("report_school_key", (verified ? textBox_key.Text.Trim() : ""));
            ((XmlElement)curUsrNode).SetAttribute("report_school_parent", textBox_parent.Text.Trim());
            ((XmlElement)curUsrNode).SetAttribute("report_school_student", textBox_student.Text.Trim());
            ((XmlElement)curUsrNode).SetAttribute("report_school_tutor", textBox_tutor.Text.Trim());
            ((XmlElement)curUsrNode).SetAttribute("report_tutor_name", textBox_tutorName.Text.Trim());
            ((XmlElement)curUsrNode).SetAttribute("report_school_name", textBox_school.Text.Trim());
            ((XmlElement)curUsrNode).SetAttribute("report_web_site", textBox_website.Text.Trim());
            ((XmlElement)curUsrNode).SetAttribute("report_tutor_type", Convert.ToString(tutorType));
            return true;
        }

        /// <summary>
        /// Checks the trimmed key against Utilities.courseId and Utilities.registerEmail rather
        /// than the student email box. On success it refreshes the controls, which then lock key
        /// entry. On failure it only shows a warning and leaves verified unchanged.
        /// </summary>
        private void linkLabel_verify_Click(object sender, System.EventArgs e)
        {
            DictionaryHelper downloader = new DictionaryHelper(caller);
            if (downloader.VerifySchoolKey(Utilities.courseId, Utilities.registerEmail, textBox_key.Text.Trim()))
            {
                verified = true;
                AdjustControlStatus();
            }
            else
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Verify School Key",
                "Failed to verify distance school key. \r\n"
                +"Please ensure the key is for register email and current course.\r\n\r\n"
                +"Contact with "+Utilities.reportAnswer+" for any questions.", "Warning");
            }    
        }

        private void linkLabel_subscribe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommonTools.OpenURLByBrowser(CommonTools.GetPaymentUrl(-1, null));
        }

        /// <summary>
        /// The handler does not look at the sender's Checked value, so it runs whenever the button
        /// changes state, both when checked and when unchecked. The other three tutor-type handlers
        /// follow the same pattern with their own numbers.
        /// </summary>
        private void radioButton_no_CheckedChanged(object sender, EventArgs e)
        {
            tutorType = 0;
            AdjustControlStatus();
        }

        private void radioButton_talberel_CheckedChanged(object sender, EventArgs e)
        {
            tutorType = 1;
            AdjustControlStatus();
        }

        private void radioButton_affiliate_CheckedChanged(object sender, EventArgs e)
        {
            tutorType = 2;
            AdjustControlStatus();
        }

        private void radioButton_independence_CheckedChanged(object sender, EventArgs e)
        {
            tutorType = 3;
            AdjustControlStatus();
        }

        /// <summary>
        /// Clears the orange marking GeneralValidate puts on a failed field as soon as its text
        /// changes, including changes made by AdjustControlStatus.
        /// </summary>
        private void textBox_student_TextChanged(object sender, EventArgs e)
        {
            textBox_student.BackColor = System.Drawing.Color.White;
        }

        private void textBox_parent_TextChanged(object sender, EventArgs e)
        {
            textBox_parent.BackColor = System.Drawing.Color.White;
        }

        private void textBox_tutor_TextChanged(object sender, EventArgs e)
        {
            textBox_tutor.BackColor = System.Drawing.Color.White;
        }

        private void textBox_website_TextChanged(object sender, EventArgs e)
        {
            textBox_website.BackColor = System.Drawing.Color.White;
        }
        #endregion


        #region Subroutines

        /// <summary>
        /// Tests every field without stopping at the first failure, so all invalid fields are
        /// marked orange in one pass. The school and tutor name boxes are not checked.
        /// </summary>
        private bool GeneralValidate()
        {
            bool allBlockOK = true;

            if (!ValidateString.IsOK(textBox_student.Text, ValidateString.EMAIL))
            {
                allBlockOK = false;
                textBox_student.BackColor = System.Drawing.Color.Orange;
            }
            if (!ValidateString.IsOK(textBox_parent.Text, ValidateString.EMAIL))
            {
                allBlockOK = false;
                textBox_parent.BackColor = System.Drawing.Color.Orange;
            }
            if (!ValidateString.IsOK(textBox_tutor.Text, ValidateString.EMAIL))
            {
                allBlockOK = false;
                textBox_tutor.BackColor = System.Drawing.Color.Orange;
            }
            if (!ValidateString.IsOK(textBox_website.Text, ValidateString.URL))
            {
                allBlockOK = false;
                textBox_website.BackColor = System.Drawing.Color.Orange;
            }

            return allBlockOK;            
        }

        private void m_report_auto_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Click runs after the box toggles, so Checked is already the new state. It reads the key
        /// saved in the user node, so a key verified in this session counts only once
        /// SaveCurrentValues has written it.
        /// </summary>
        private void m_report_auto_Click(object sender, EventArgs e)
        {
            if (m_report_auto.Checked)
            {
                if (string.IsNullOrEmpty(Utilities.GetElementAttribute((XmlElement)caller.gVars.curUsrNode, "report_school_key", "")))
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Report Options",
                        "Update Study Status is only available after applying distance program key\r\n"
                        + "for either TalbeRel School or affiliate tutors.", "info");
                    m_report_auto.Checked = false;
                }
            }
        }
        #endregion

        #region UI Elements

        private System.Windows.Forms.CheckBox m_report_auto;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox m_report_period;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox m_report_style;
        private System.Windows.Forms.Label label36;
        private KeptFoldersPanel keptFoldersPanel;
        public System.Windows.Forms.CheckBox m_report_includeToday;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_parent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_student;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_tutor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_key;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel linkLabel_verify;
        private System.Windows.Forms.LinkLabel linkLabel_subscribe;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton_affiliate;
        private System.Windows.Forms.RadioButton radioButton_talberel;
        private System.Windows.Forms.RadioButton radioButton_no;
        private System.Windows.Forms.RadioButton radioButton_independence;
        private System.Windows.Forms.TextBox textBox_website;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_school;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_tutorName;
        private System.Windows.Forms.Label label6;
        #endregion
    }

}
