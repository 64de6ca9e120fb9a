namespace TalbeRel {
    partial class AdvancedAdjust {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.m_criteria = new System.Windows.Forms.TabControl();
            this.content = new System.Windows.Forms.TabPage();
            this.m_loadByContent_example = new System.Windows.Forms.CheckBox();
            this.m_loadByContent_explanation = new System.Windows.Forms.CheckBox();
            this.m_loadByContent_word = new System.Windows.Forms.CheckBox();
            this.m_loadByContent = new System.Windows.Forms.TextBox();
            this.mark = new System.Windows.Forms.TabPage();
            this.m_load_review = new System.Windows.Forms.CheckBox();
            this.m_load_new = new System.Windows.Forms.CheckBox();
            this.m_load_review_option = new System.Windows.Forms.ComboBox();
            this.m_load_locked = new System.Windows.Forms.CheckBox();
            this.radioButton_add = new System.Windows.Forms.RadioButton();
            this.radioButton_remove = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_criteria.SuspendLayout();
            this.content.SuspendLayout();
            this.mark.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_criteria
            // 
            this.m_criteria.Controls.Add(this.content);
            this.m_criteria.Controls.Add(this.mark);
            this.m_criteria.Location = new System.Drawing.Point(1, 3);
            this.m_criteria.Name = "m_criteria";
            this.m_criteria.SelectedIndex = 0;
            this.m_criteria.Size = new System.Drawing.Size(423, 61);
            this.m_criteria.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_criteria.TabIndex = 46;
            // 
            // content
            // 
            this.content.Controls.Add(this.m_loadByContent_example);
            this.content.Controls.Add(this.m_loadByContent_explanation);
            this.content.Controls.Add(this.m_loadByContent_word);
            this.content.Controls.Add(this.m_loadByContent);
            this.content.Location = new System.Drawing.Point(4, 22);
            this.content.Name = "content";
            this.content.Padding = new System.Windows.Forms.Padding(3);
            this.content.Size = new System.Drawing.Size(415, 35);
            this.content.TabIndex = 0;
            this.content.Text = "By content";
            this.content.UseVisualStyleBackColor = true;
            // 
            // m_loadByContent_example
            // 
            this.m_loadByContent_example.AutoSize = true;
            this.m_loadByContent_example.Location = new System.Drawing.Point(335, 10);
            this.m_loadByContent_example.Name = "m_loadByContent_example";
            this.m_loadByContent_example.Size = new System.Drawing.Size(77, 17);
            this.m_loadByContent_example.TabIndex = 4;
            this.m_loadByContent_example.Text = "In example";
            this.m_loadByContent_example.UseVisualStyleBackColor = true;
            // 
            // m_loadByContent_explanation
            // 
            this.m_loadByContent_explanation.AutoSize = true;
            this.m_loadByContent_explanation.Location = new System.Drawing.Point(245, 10);
            this.m_loadByContent_explanation.Name = "m_loadByContent_explanation";
            this.m_loadByContent_explanation.Size = new System.Drawing.Size(92, 17);
            this.m_loadByContent_explanation.TabIndex = 3;
            this.m_loadByContent_explanation.Text = "In explanation";
            this.m_loadByContent_explanation.UseVisualStyleBackColor = true;
            // 
            // m_loadByContent_word
            // 
            this.m_loadByContent_word.AutoSize = true;
            this.m_loadByContent_word.Checked = true;
            this.m_loadByContent_word.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_loadByContent_word.Location = new System.Drawing.Point(185, 10);
            this.m_loadByContent_word.Name = "m_loadByContent_word";
            this.m_loadByContent_word.Size = new System.Drawing.Size(61, 17);
            this.m_loadByContent_word.TabIndex = 2;
            this.m_loadByContent_word.Text = "In word";
            this.m_loadByContent_word.UseVisualStyleBackColor = true;
            // 
            // m_loadByContent
            // 
            this.m_loadByContent.Location = new System.Drawing.Point(9, 7);
            this.m_loadByContent.Name = "m_loadByContent";
            this.m_loadByContent.Size = new System.Drawing.Size(170, 20);
            this.m_loadByContent.TabIndex = 0;
            // 
            // mark
            // 
            this.mark.Controls.Add(this.m_load_review);
            this.mark.Controls.Add(this.m_load_new);
            this.mark.Controls.Add(this.m_load_review_option);
            this.mark.Controls.Add(this.m_load_locked);
            this.mark.Location = new System.Drawing.Point(4, 22);
            this.mark.Name = "mark";
            this.mark.Size = new System.Drawing.Size(415, 35);
            this.mark.TabIndex = 2;
            this.mark.Text = "By mark";
            this.mark.UseVisualStyleBackColor = true;
            // 
            // m_load_review
            // 
            this.m_load_review.AutoSize = true;
            this.m_load_review.Location = new System.Drawing.Point(171, 10);
            this.m_load_review.Name = "m_load_review";
            this.m_load_review.Size = new System.Drawing.Size(181, 17);
            this.m_load_review.TabIndex = 3;
            this.m_load_review.Text = "Is learned  [Please choose Mark]";
            this.m_load_review.UseVisualStyleBackColor = true;
            this.m_load_review.CheckedChanged += new System.EventHandler(this.m_load_review_CheckedChanged);
            // 
            // m_load_new
            // 
            this.m_load_new.AutoSize = true;
            this.m_load_new.Checked = true;
            this.m_load_new.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_load_new.Location = new System.Drawing.Point(97, 10);
            this.m_load_new.Name = "m_load_new";
            this.m_load_new.Size = new System.Drawing.Size(57, 17);
            this.m_load_new.TabIndex = 2;
            this.m_load_new.Text = "Is new";
            this.m_load_new.UseVisualStyleBackColor = true;
            // 
            // m_load_review_option
            // 
            this.m_load_review_option.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_load_review_option.Enabled = false;
            this.m_load_review_option.FormattingEnabled = true;
            this.m_load_review_option.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            ">7"});
            this.m_load_review_option.Location = new System.Drawing.Point(368, 7);
            this.m_load_review_option.Name = "m_load_review_option";
            this.m_load_review_option.Size = new System.Drawing.Size(42, 21);
            this.m_load_review_option.TabIndex = 5;
            // 
            // m_load_locked
            // 
            this.m_load_locked.AutoSize = true;
            this.m_load_locked.Location = new System.Drawing.Point(18, 10);
            this.m_load_locked.Name = "m_load_locked";
            this.m_load_locked.Size = new System.Drawing.Size(69, 17);
            this.m_load_locked.TabIndex = 0;
            this.m_load_locked.Text = "Is locked";
            this.m_load_locked.UseVisualStyleBackColor = true;
            // 
            // radioButton_add
            // 
            this.radioButton_add.AutoSize = true;
            this.radioButton_add.Checked = true;
            this.radioButton_add.Location = new System.Drawing.Point(13, 8);
            this.radioButton_add.Name = "radioButton_add";
            this.radioButton_add.Size = new System.Drawing.Size(44, 17);
            this.radioButton_add.TabIndex = 47;
            this.radioButton_add.TabStop = true;
            this.radioButton_add.Text = "Add";
            this.radioButton_add.UseVisualStyleBackColor = true;
            // 
            // radioButton_remove
            // 
            this.radioButton_remove.AutoSize = true;
            this.radioButton_remove.Location = new System.Drawing.Point(63, 8);
            this.radioButton_remove.Name = "radioButton_remove";
            this.radioButton_remove.Size = new System.Drawing.Size(65, 17);
            this.radioButton_remove.TabIndex = 48;
            this.radioButton_remove.Text = "Remove";
            this.radioButton_remove.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_remove);
            this.groupBox1.Controls.Add(this.radioButton_add);
            this.groupBox1.Location = new System.Drawing.Point(3, 67);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(138, 29);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            // 
            // AdvancedAdjust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_criteria);
            this.Name = "AdvancedAdjust";
            this.Size = new System.Drawing.Size(426, 105);
            this.m_criteria.ResumeLayout(false);
            this.content.ResumeLayout(false);
            this.content.PerformLayout();
            this.mark.ResumeLayout(false);
            this.mark.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl m_criteria;
        private System.Windows.Forms.TabPage content;
        private System.Windows.Forms.CheckBox m_loadByContent_example;
        private System.Windows.Forms.CheckBox m_loadByContent_explanation;
        private System.Windows.Forms.CheckBox m_loadByContent_word;
        private System.Windows.Forms.TextBox m_loadByContent;
        private System.Windows.Forms.TabPage mark;
        private System.Windows.Forms.CheckBox m_load_review;
        private System.Windows.Forms.CheckBox m_load_new;
        private System.Windows.Forms.ComboBox m_load_review_option;
        private System.Windows.Forms.CheckBox m_load_locked;
        private System.Windows.Forms.RadioButton radioButton_add;
        private System.Windows.Forms.RadioButton radioButton_remove;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
