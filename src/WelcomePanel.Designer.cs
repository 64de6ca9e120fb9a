namespace TalbeRel
{
    partial class WelcomePanel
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
            this.m_software_value = new System.Windows.Forms.TextBox();
            this.m_software = new System.Windows.Forms.TextBox();
            this.m_dict_value = new System.Windows.Forms.TextBox();
            this.m_dict_title = new System.Windows.Forms.TextBox();
            this.m_hi = new System.Windows.Forms.TextBox();
            this.groupBox_activity = new System.Windows.Forms.GroupBox();
            this.m_activity_mark8_label = new System.Windows.Forms.Label();
            this.m_activity_mark7_label = new System.Windows.Forms.Label();
            this.m_activity_mark6_label = new System.Windows.Forms.Label();
            this.m_activity_mark5_label = new System.Windows.Forms.Label();
            this.m_activity_mark4_label = new System.Windows.Forms.Label();
            this.m_activity_mark3_label = new System.Windows.Forms.Label();
            this.m_activity_mark2_label = new System.Windows.Forms.Label();
            this.m_activity_mark1_label = new System.Windows.Forms.Label();
            this.m_activity_learnedWordNumber_label = new System.Windows.Forms.Label();
            this.m_activity_totalWordNumber_label = new System.Windows.Forms.Label();
            this.m_activity_startTime_label = new System.Windows.Forms.Label();
            this.groupBox_activity.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_software_value
            // 
            this.m_software_value.BackColor = System.Drawing.SystemColors.Window;
            this.m_software_value.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_software_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_software_value.ForeColor = System.Drawing.Color.Navy;
            this.m_software_value.Location = new System.Drawing.Point(20, 145);
            this.m_software_value.Multiline = true;
            this.m_software_value.Name = "m_software_value";
            this.m_software_value.ReadOnly = true;
            this.m_software_value.Size = new System.Drawing.Size(348, 26);
            this.m_software_value.TabIndex = 10;
            this.m_software_value.TabStop = false;
            this.m_software_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_software
            // 
            this.m_software.BackColor = System.Drawing.SystemColors.Window;
            this.m_software.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_software.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_software.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_software.ForeColor = System.Drawing.Color.Indigo;
            this.m_software.Location = new System.Drawing.Point(61, 124);
            this.m_software.Name = "m_software";
            this.m_software.ReadOnly = true;
            this.m_software.Size = new System.Drawing.Size(253, 15);
            this.m_software.TabIndex = 9;
            this.m_software.TabStop = false;
            this.m_software.Text = "Your software is";
            this.m_software.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_dict_value
            // 
            this.m_dict_value.BackColor = System.Drawing.SystemColors.Window;
            this.m_dict_value.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_dict_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_dict_value.ForeColor = System.Drawing.Color.Navy;
            this.m_dict_value.Location = new System.Drawing.Point(18, 60);
            this.m_dict_value.Multiline = true;
            this.m_dict_value.Name = "m_dict_value";
            this.m_dict_value.ReadOnly = true;
            this.m_dict_value.Size = new System.Drawing.Size(348, 58);
            this.m_dict_value.TabIndex = 8;
            this.m_dict_value.TabStop = false;
            this.m_dict_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_dict_title
            // 
            this.m_dict_title.BackColor = System.Drawing.SystemColors.Window;
            this.m_dict_title.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dict_title.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_dict_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_dict_title.ForeColor = System.Drawing.Color.Indigo;
            this.m_dict_title.Location = new System.Drawing.Point(61, 39);
            this.m_dict_title.Name = "m_dict_title";
            this.m_dict_title.ReadOnly = true;
            this.m_dict_title.Size = new System.Drawing.Size(253, 15);
            this.m_dict_title.TabIndex = 7;
            this.m_dict_title.TabStop = false;
            this.m_dict_title.Text = "Your learning content is";
            this.m_dict_title.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_hi
            // 
            this.m_hi.BackColor = System.Drawing.SystemColors.Window;
            this.m_hi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_hi.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_hi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_hi.ForeColor = System.Drawing.Color.Navy;
            this.m_hi.Location = new System.Drawing.Point(18, 14);
            this.m_hi.Name = "m_hi";
            this.m_hi.ReadOnly = true;
            this.m_hi.Size = new System.Drawing.Size(350, 19);
            this.m_hi.TabIndex = 6;
            this.m_hi.TabStop = false;
            this.m_hi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox_activity
            // 
            this.groupBox_activity.Controls.Add(this.m_activity_mark8_label);
            this.groupBox_activity.Controls.Add(this.m_activity_mark7_label);
            this.groupBox_activity.Controls.Add(this.m_activity_mark6_label);
            this.groupBox_activity.Controls.Add(this.m_activity_mark5_label);
            this.groupBox_activity.Controls.Add(this.m_activity_mark4_label);
            this.groupBox_activity.Controls.Add(this.m_activity_mark3_label);
            this.groupBox_activity.Controls.Add(this.m_activity_mark2_label);
            this.groupBox_activity.Controls.Add(this.m_activity_mark1_label);
            this.groupBox_activity.Controls.Add(this.m_activity_learnedWordNumber_label);
            this.groupBox_activity.Controls.Add(this.m_activity_totalWordNumber_label);
            this.groupBox_activity.Controls.Add(this.m_activity_startTime_label);
            this.groupBox_activity.Location = new System.Drawing.Point(20, 177);
            this.groupBox_activity.Name = "groupBox_activity";
            this.groupBox_activity.Size = new System.Drawing.Size(348, 229);
            this.groupBox_activity.TabIndex = 12;
            this.groupBox_activity.TabStop = false;
            this.groupBox_activity.Visible = false;
            // 
            // m_activity_mark8_label
            // 
            this.m_activity_mark8_label.AutoSize = true;
            this.m_activity_mark8_label.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_activity_mark8_label.Location = new System.Drawing.Point(186, 124);
            this.m_activity_mark8_label.Name = "m_activity_mark8_label";
            this.m_activity_mark8_label.Size = new System.Drawing.Size(115, 13);
            this.m_activity_mark8_label.TabIndex = 24;
            this.m_activity_mark8_label.Text = "With 8 or more Mark  : ";
            // 
            // m_activity_mark7_label
            // 
            this.m_activity_mark7_label.AutoSize = true;
            this.m_activity_mark7_label.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_activity_mark7_label.Location = new System.Drawing.Point(186, 110);
            this.m_activity_mark7_label.Name = "m_activity_mark7_label";
            this.m_activity_mark7_label.Size = new System.Drawing.Size(77, 13);
            this.m_activity_mark7_label.TabIndex = 23;
            this.m_activity_mark7_label.Text = "With 7 Mark  : ";
            // 
            // m_activity_mark6_label
            // 
            this.m_activity_mark6_label.AutoSize = true;
            this.m_activity_mark6_label.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_activity_mark6_label.Location = new System.Drawing.Point(186, 96);
            this.m_activity_mark6_label.Name = "m_activity_mark6_label";
            this.m_activity_mark6_label.Size = new System.Drawing.Size(77, 13);
            this.m_activity_mark6_label.TabIndex = 22;
            this.m_activity_mark6_label.Text = "With 6 Mark  : ";
            // 
            // m_activity_mark5_label
            // 
            this.m_activity_mark5_label.AutoSize = true;
            this.m_activity_mark5_label.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_activity_mark5_label.Location = new System.Drawing.Point(186, 82);
            this.m_activity_mark5_label.Name = "m_activity_mark5_label";
            this.m_activity_mark5_label.Size = new System.Drawing.Size(77, 13);
            this.m_activity_mark5_label.TabIndex = 21;
            this.m_activity_mark5_label.Text = "With 5 Mark  : ";
            // 
            // m_activity_mark4_label
            // 
            this.m_activity_mark4_label.AutoSize = true;
            this.m_activity_mark4_label.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_activity_mark4_label.Location = new System.Drawing.Point(186, 68);
            this.m_activity_mark4_label.Name = "m_activity_mark4_label";
            this.m_activity_mark4_label.Size = new System.Drawing.Size(77, 13);
            this.m_activity_mark4_label.TabIndex = 20;
            this.m_activity_mark4_label.Text = "With 4 Mark  : ";
            // 
            // m_activity_mark3_label
            // 
            this.m_activity_mark3_label.AutoSize = true;
            this.m_activity_mark3_label.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_activity_mark3_label.Location = new System.Drawing.Point(186, 54);
            this.m_activity_mark3_label.Name = "m_activity_mark3_label";
            this.m_activity_mark3_label.Size = new System.Drawing.Size(77, 13);
            this.m_activity_mark3_label.TabIndex = 19;
            this.m_activity_mark3_label.Text = "With 3 Mark  : ";
            // 
            // m_activity_mark2_label
            // 
            this.m_activity_mark2_label.AutoSize = true;
            this.m_activity_mark2_label.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_activity_mark2_label.Location = new System.Drawing.Point(186, 40);
            this.m_activity_mark2_label.Name = "m_activity_mark2_label";
            this.m_activity_mark2_label.Size = new System.Drawing.Size(77, 13);
            this.m_activity_mark2_label.TabIndex = 18;
            this.m_activity_mark2_label.Text = "With 2 Mark  : ";
            // 
            // m_activity_mark1_label
            // 
            this.m_activity_mark1_label.AutoSize = true;
            this.m_activity_mark1_label.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_activity_mark1_label.Location = new System.Drawing.Point(186, 26);
            this.m_activity_mark1_label.Name = "m_activity_mark1_label";
            this.m_activity_mark1_label.Size = new System.Drawing.Size(77, 13);
            this.m_activity_mark1_label.TabIndex = 17;
            this.m_activity_mark1_label.Text = "With 1 Mark  : ";
            // 
            // m_activity_learnedWordNumber_label
            // 
            this.m_activity_learnedWordNumber_label.AutoSize = true;
            this.m_activity_learnedWordNumber_label.ForeColor = System.Drawing.Color.MediumBlue;
            this.m_activity_learnedWordNumber_label.Location = new System.Drawing.Point(168, 12);
            this.m_activity_learnedWordNumber_label.Name = "m_activity_learnedWordNumber_label";
            this.m_activity_learnedWordNumber_label.Size = new System.Drawing.Size(127, 13);
            this.m_activity_learnedWordNumber_label.TabIndex = 16;
            this.m_activity_learnedWordNumber_label.Text = "Learned Word Number  : ";
            // 
            // m_activity_totalWordNumber_label
            // 
            this.m_activity_totalWordNumber_label.AutoSize = true;
            this.m_activity_totalWordNumber_label.ForeColor = System.Drawing.Color.MediumBlue;
            this.m_activity_totalWordNumber_label.Location = new System.Drawing.Point(6, 26);
            this.m_activity_totalWordNumber_label.Name = "m_activity_totalWordNumber_label";
            this.m_activity_totalWordNumber_label.Size = new System.Drawing.Size(109, 13);
            this.m_activity_totalWordNumber_label.TabIndex = 8;
            this.m_activity_totalWordNumber_label.Text = "Total Word Number : ";
            // 
            // m_activity_startTime_label
            // 
            this.m_activity_startTime_label.AutoSize = true;
            this.m_activity_startTime_label.ForeColor = System.Drawing.Color.MediumBlue;
            this.m_activity_startTime_label.Location = new System.Drawing.Point(6, 12);
            this.m_activity_startTime_label.Name = "m_activity_startTime_label";
            this.m_activity_startTime_label.Size = new System.Drawing.Size(64, 13);
            this.m_activity_startTime_label.TabIndex = 7;
            this.m_activity_startTime_label.Text = "Start Date : ";
            // 
            // WelcomePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.groupBox_activity);
            this.Controls.Add(this.m_software_value);
            this.Controls.Add(this.m_software);
            this.Controls.Add(this.m_dict_value);
            this.Controls.Add(this.m_dict_title);
            this.Controls.Add(this.m_hi);
            this.Name = "WelcomePanel";
            this.Size = new System.Drawing.Size(390, 417);
            this.Load += new System.EventHandler(this.WelcomePanel_Load);
            this.groupBox_activity.ResumeLayout(false);
            this.groupBox_activity.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox m_software_value;
        private System.Windows.Forms.TextBox m_software;
        private System.Windows.Forms.TextBox m_dict_value;
        private System.Windows.Forms.TextBox m_dict_title;
        private System.Windows.Forms.TextBox m_hi;
        private System.Windows.Forms.GroupBox groupBox_activity;
        public System.Windows.Forms.Label m_activity_totalWordNumber_label;
        public System.Windows.Forms.Label m_activity_startTime_label;
        public System.Windows.Forms.Label m_activity_mark8_label;
        public System.Windows.Forms.Label m_activity_mark7_label;
        public System.Windows.Forms.Label m_activity_mark6_label;
        public System.Windows.Forms.Label m_activity_mark5_label;
        public System.Windows.Forms.Label m_activity_mark4_label;
        public System.Windows.Forms.Label m_activity_mark3_label;
        public System.Windows.Forms.Label m_activity_mark2_label;
        public System.Windows.Forms.Label m_activity_mark1_label;
        public System.Windows.Forms.Label m_activity_learnedWordNumber_label;

    }
}
