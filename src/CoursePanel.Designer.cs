namespace TalbeRel
{
    partial class CoursePanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_wordList = new System.Windows.Forms.GroupBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.linkLabel_refresh = new System.Windows.Forms.LinkLabel();
            this.checkBox_level5 = new System.Windows.Forms.CheckBox();
            this.checkBox_level3 = new System.Windows.Forms.CheckBox();
            this.checkBox_level2 = new System.Windows.Forms.CheckBox();
            this.checkBox_level4 = new System.Windows.Forms.CheckBox();
            this.checkBox_basic = new System.Windows.Forms.CheckBox();
            this.label_courseDescription3 = new System.Windows.Forms.Label();
            this.comboBox_course = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_abstract = new System.Windows.Forms.TextBox();
            this.groupBox_wordList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_wordList
            // 
            this.groupBox_wordList.Controls.Add(this.dataGridView);
            this.groupBox_wordList.Location = new System.Drawing.Point(3, 76);
            this.groupBox_wordList.Name = "groupBox_wordList";
            this.groupBox_wordList.Size = new System.Drawing.Size(392, 185);
            this.groupBox_wordList.TabIndex = 44;
            this.groupBox_wordList.TabStop = false;
            this.groupBox_wordList.Text = "Word List (Top 500)";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new System.Drawing.Point(6, 19);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 21;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 20;
            this.dataGridView.RowTemplate.ReadOnly = true;
            this.dataGridView.Size = new System.Drawing.Size(380, 160);
            this.dataGridView.TabIndex = 5;
            // 
            // linkLabel_refresh
            // 
            this.linkLabel_refresh.AutoSize = true;
            this.linkLabel_refresh.Location = new System.Drawing.Point(242, 16);
            this.linkLabel_refresh.Name = "linkLabel_refresh";
            this.linkLabel_refresh.Size = new System.Drawing.Size(31, 13);
            this.linkLabel_refresh.TabIndex = 45;
            this.linkLabel_refresh.TabStop = true;
            this.linkLabel_refresh.Text = "Load";
            this.linkLabel_refresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_refresh_LinkClicked);
            // 
            // checkBox_level5
            // 
            this.checkBox_level5.AutoSize = true;
            this.checkBox_level5.Location = new System.Drawing.Point(261, 58);
            this.checkBox_level5.Name = "checkBox_level5";
            this.checkBox_level5.Size = new System.Drawing.Size(61, 17);
            this.checkBox_level5.TabIndex = 4;
            this.checkBox_level5.Text = "Level 5";
            this.checkBox_level5.UseVisualStyleBackColor = true;
            // 
            // checkBox_level3
            // 
            this.checkBox_level3.AutoSize = true;
            this.checkBox_level3.Location = new System.Drawing.Point(133, 58);
            this.checkBox_level3.Name = "checkBox_level3";
            this.checkBox_level3.Size = new System.Drawing.Size(61, 17);
            this.checkBox_level3.TabIndex = 3;
            this.checkBox_level3.Text = "Level 3";
            this.checkBox_level3.UseVisualStyleBackColor = true;
            // 
            // checkBox_level2
            // 
            this.checkBox_level2.AutoSize = true;
            this.checkBox_level2.Location = new System.Drawing.Point(68, 58);
            this.checkBox_level2.Name = "checkBox_level2";
            this.checkBox_level2.Size = new System.Drawing.Size(61, 17);
            this.checkBox_level2.TabIndex = 2;
            this.checkBox_level2.Text = "Level 2";
            this.checkBox_level2.UseVisualStyleBackColor = true;
            // 
            // checkBox_level4
            // 
            this.checkBox_level4.AutoSize = true;
            this.checkBox_level4.Location = new System.Drawing.Point(196, 58);
            this.checkBox_level4.Name = "checkBox_level4";
            this.checkBox_level4.Size = new System.Drawing.Size(61, 17);
            this.checkBox_level4.TabIndex = 1;
            this.checkBox_level4.Text = "Level 4";
            this.checkBox_level4.UseVisualStyleBackColor = true;
            // 
            // checkBox_basic
            // 
            this.checkBox_basic.AutoSize = true;
            this.checkBox_basic.Location = new System.Drawing.Point(11, 58);
            this.checkBox_basic.Name = "checkBox_basic";
            this.checkBox_basic.Size = new System.Drawing.Size(52, 17);
            this.checkBox_basic.TabIndex = 0;
            this.checkBox_basic.Text = "Basic";
            this.checkBox_basic.UseVisualStyleBackColor = true;
            // 
            // label_courseDescription3
            // 
            this.label_courseDescription3.AutoSize = true;
            this.label_courseDescription3.Location = new System.Drawing.Point(51, 38);
            this.label_courseDescription3.Name = "label_courseDescription3";
            this.label_courseDescription3.Size = new System.Drawing.Size(96, 13);
            this.label_courseDescription3.TabIndex = 104;
            this.label_courseDescription3.Text = "Course Description";
            // 
            // comboBox_course
            // 
            this.comboBox_course.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_course.FormattingEnabled = true;
            this.comboBox_course.Location = new System.Drawing.Point(52, 12);
            this.comboBox_course.Name = "comboBox_course";
            this.comboBox_course.Size = new System.Drawing.Size(184, 21);
            this.comboBox_course.TabIndex = 103;
            this.comboBox_course.SelectedIndexChanged += new System.EventHandler(this.comboBox_course_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 102;
            this.label5.Text = "Course";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 264);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 105;
            this.label1.Text = "Abstract";
            // 
            // textBox_abstract
            // 
            this.textBox_abstract.Location = new System.Drawing.Point(12, 280);
            this.textBox_abstract.Multiline = true;
            this.textBox_abstract.Name = "textBox_abstract";
            this.textBox_abstract.ReadOnly = true;
            this.textBox_abstract.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_abstract.Size = new System.Drawing.Size(377, 105);
            this.textBox_abstract.TabIndex = 106;
            // 
            // CoursePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox_abstract);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabel_refresh);
            this.Controls.Add(this.label_courseDescription3);
            this.Controls.Add(this.comboBox_course);
            this.Controls.Add(this.checkBox_level4);
            this.Controls.Add(this.checkBox_level5);
            this.Controls.Add(this.checkBox_level3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.checkBox_level2);
            this.Controls.Add(this.groupBox_wordList);
            this.Controls.Add(this.checkBox_basic);
            this.Name = "CoursePanel";
            this.Size = new System.Drawing.Size(401, 395);
            this.Load += new System.EventHandler(this.CoursePanel_Load);
            this.groupBox_wordList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.Windows.Forms.GroupBox groupBox_wordList;
        private System.Windows.Forms.CheckBox checkBox_level4;
        private System.Windows.Forms.CheckBox checkBox_basic;
        private System.Windows.Forms.CheckBox checkBox_level5;
        private System.Windows.Forms.CheckBox checkBox_level3;
        private System.Windows.Forms.CheckBox checkBox_level2;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.LinkLabel linkLabel_refresh;
        private System.Windows.Forms.Label label_courseDescription3;
        private System.Windows.Forms.ComboBox comboBox_course;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_abstract;
    }
}
