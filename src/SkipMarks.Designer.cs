namespace TalbeRel
{
    partial class SkipMarks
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_marks = new System.Windows.Forms.GroupBox();
            this.checkBox_ignore = new System.Windows.Forms.CheckBox();
            this.radioButton_8 = new System.Windows.Forms.RadioButton();
            this.radioButton_7 = new System.Windows.Forms.RadioButton();
            this.radioButton_6 = new System.Windows.Forms.RadioButton();
            this.radioButton_5 = new System.Windows.Forms.RadioButton();
            this.radioButton_4 = new System.Windows.Forms.RadioButton();
            this.radioButton_3 = new System.Windows.Forms.RadioButton();
            this.radioButton_2 = new System.Windows.Forms.RadioButton();
            this.radioButton_p1 = new System.Windows.Forms.RadioButton();
            this.radioButton_p2 = new System.Windows.Forms.RadioButton();
            this.radioButton_p3 = new System.Windows.Forms.RadioButton();
            this.radioButton_p4 = new System.Windows.Forms.RadioButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.add = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.set = new System.Windows.Forms.TabPage();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.textBox_explanation = new System.Windows.Forms.TextBox();
            this.contextMenuStrip.SuspendLayout();
            this.groupBox_marks.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.add.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.set.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.BackColor = System.Drawing.SystemColors.Window;
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Size = new System.Drawing.Size(43, 26);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            this.contextMenuStrip.MouseLeave += new System.EventHandler(this.contextMenuStrip_MouseLeave);
            // 
            // toolStripMenuItem
            // 
            this.toolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItem.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStripMenuItem.Name = "toolStripMenuItem";
            this.toolStripMenuItem.Size = new System.Drawing.Size(42, 22);
            // 
            // groupBox_marks
            // 
            this.groupBox_marks.Controls.Add(this.checkBox_ignore);
            this.groupBox_marks.Controls.Add(this.radioButton_8);
            this.groupBox_marks.Controls.Add(this.radioButton_7);
            this.groupBox_marks.Controls.Add(this.radioButton_6);
            this.groupBox_marks.Controls.Add(this.radioButton_5);
            this.groupBox_marks.Controls.Add(this.radioButton_4);
            this.groupBox_marks.Controls.Add(this.radioButton_3);
            this.groupBox_marks.Controls.Add(this.radioButton_2);
            this.groupBox_marks.Location = new System.Drawing.Point(2, 4);
            this.groupBox_marks.Name = "groupBox_marks";
            this.groupBox_marks.Size = new System.Drawing.Size(179, 246);
            this.groupBox_marks.TabIndex = 1;
            this.groupBox_marks.TabStop = false;
            this.groupBox_marks.Text = "Set mark directly";
            // 
            // checkBox_ignore
            // 
            this.checkBox_ignore.Location = new System.Drawing.Point(19, 206);
            this.checkBox_ignore.Name = "checkBox_ignore";
            this.checkBox_ignore.Size = new System.Drawing.Size(160, 34);
            this.checkBox_ignore.TabIndex = 7;
            this.checkBox_ignore.Text = "Ignore if less than original";
            this.checkBox_ignore.UseVisualStyleBackColor = true;
            // 
            // radioButton_8
            // 
            this.radioButton_8.AutoSize = true;
            this.radioButton_8.Location = new System.Drawing.Point(18, 149);
            this.radioButton_8.Name = "radioButton_8";
            this.radioButton_8.Size = new System.Drawing.Size(85, 17);
            this.radioButton_8.TabIndex = 6;
            this.radioButton_8.TabStop = true;
            this.radioButton_8.Text = "radioButton1";
            this.radioButton_8.UseVisualStyleBackColor = true;
            // 
            // radioButton_7
            // 
            this.radioButton_7.AutoSize = true;
            this.radioButton_7.Location = new System.Drawing.Point(18, 129);
            this.radioButton_7.Name = "radioButton_7";
            this.radioButton_7.Size = new System.Drawing.Size(85, 17);
            this.radioButton_7.TabIndex = 5;
            this.radioButton_7.TabStop = true;
            this.radioButton_7.Text = "radioButton1";
            this.radioButton_7.UseVisualStyleBackColor = true;
            // 
            // radioButton_6
            // 
            this.radioButton_6.AutoSize = true;
            this.radioButton_6.Location = new System.Drawing.Point(18, 109);
            this.radioButton_6.Name = "radioButton_6";
            this.radioButton_6.Size = new System.Drawing.Size(85, 17);
            this.radioButton_6.TabIndex = 4;
            this.radioButton_6.TabStop = true;
            this.radioButton_6.Text = "radioButton1";
            this.radioButton_6.UseVisualStyleBackColor = true;
            // 
            // radioButton_5
            // 
            this.radioButton_5.AutoSize = true;
            this.radioButton_5.Location = new System.Drawing.Point(18, 89);
            this.radioButton_5.Name = "radioButton_5";
            this.radioButton_5.Size = new System.Drawing.Size(85, 17);
            this.radioButton_5.TabIndex = 3;
            this.radioButton_5.TabStop = true;
            this.radioButton_5.Text = "radioButton1";
            this.radioButton_5.UseVisualStyleBackColor = true;
            // 
            // radioButton_4
            // 
            this.radioButton_4.AutoSize = true;
            this.radioButton_4.Location = new System.Drawing.Point(18, 69);
            this.radioButton_4.Name = "radioButton_4";
            this.radioButton_4.Size = new System.Drawing.Size(85, 17);
            this.radioButton_4.TabIndex = 2;
            this.radioButton_4.TabStop = true;
            this.radioButton_4.Text = "radioButton1";
            this.radioButton_4.UseVisualStyleBackColor = true;
            // 
            // radioButton_3
            // 
            this.radioButton_3.AutoSize = true;
            this.radioButton_3.Location = new System.Drawing.Point(18, 49);
            this.radioButton_3.Name = "radioButton_3";
            this.radioButton_3.Size = new System.Drawing.Size(85, 17);
            this.radioButton_3.TabIndex = 1;
            this.radioButton_3.TabStop = true;
            this.radioButton_3.Text = "radioButton1";
            this.radioButton_3.UseVisualStyleBackColor = true;
            // 
            // radioButton_2
            // 
            this.radioButton_2.AutoSize = true;
            this.radioButton_2.Location = new System.Drawing.Point(18, 28);
            this.radioButton_2.Name = "radioButton_2";
            this.radioButton_2.Size = new System.Drawing.Size(85, 17);
            this.radioButton_2.TabIndex = 0;
            this.radioButton_2.TabStop = true;
            this.radioButton_2.Text = "radioButton1";
            this.radioButton_2.UseVisualStyleBackColor = true;
            // 
            // radioButton_p1
            // 
            this.radioButton_p1.AutoSize = true;
            this.radioButton_p1.Location = new System.Drawing.Point(18, 28);
            this.radioButton_p1.Name = "radioButton_p1";
            this.radioButton_p1.Size = new System.Drawing.Size(85, 17);
            this.radioButton_p1.TabIndex = 7;
            this.radioButton_p1.TabStop = true;
            this.radioButton_p1.Text = "radioButton1";
            this.radioButton_p1.UseVisualStyleBackColor = true;
            // 
            // radioButton_p2
            // 
            this.radioButton_p2.AutoSize = true;
            this.radioButton_p2.Location = new System.Drawing.Point(18, 48);
            this.radioButton_p2.Name = "radioButton_p2";
            this.radioButton_p2.Size = new System.Drawing.Size(85, 17);
            this.radioButton_p2.TabIndex = 8;
            this.radioButton_p2.TabStop = true;
            this.radioButton_p2.Text = "radioButton1";
            this.radioButton_p2.UseVisualStyleBackColor = true;
            // 
            // radioButton_p3
            // 
            this.radioButton_p3.AutoSize = true;
            this.radioButton_p3.Location = new System.Drawing.Point(18, 68);
            this.radioButton_p3.Name = "radioButton_p3";
            this.radioButton_p3.Size = new System.Drawing.Size(85, 17);
            this.radioButton_p3.TabIndex = 9;
            this.radioButton_p3.TabStop = true;
            this.radioButton_p3.Text = "radioButton1";
            this.radioButton_p3.UseVisualStyleBackColor = true;
            // 
            // radioButton_p4
            // 
            this.radioButton_p4.AutoSize = true;
            this.radioButton_p4.Location = new System.Drawing.Point(18, 88);
            this.radioButton_p4.Name = "radioButton_p4";
            this.radioButton_p4.Size = new System.Drawing.Size(85, 17);
            this.radioButton_p4.TabIndex = 10;
            this.radioButton_p4.TabStop = true;
            this.radioButton_p4.Text = "radioButton1";
            this.radioButton_p4.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.add);
            this.tabControl.Controls.Add(this.set);
            this.tabControl.Location = new System.Drawing.Point(486, 10);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(191, 282);
            this.tabControl.TabIndex = 2;
            // 
            // add
            // 
            this.add.Controls.Add(this.groupBox1);
            this.add.Location = new System.Drawing.Point(4, 22);
            this.add.Name = "add";
            this.add.Padding = new System.Windows.Forms.Padding(3);
            this.add.Size = new System.Drawing.Size(183, 256);
            this.add.TabIndex = 0;
            this.add.Text = "Add";
            this.add.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_p4);
            this.groupBox1.Controls.Add(this.radioButton_p1);
            this.groupBox1.Controls.Add(this.radioButton_p3);
            this.groupBox1.Controls.Add(this.radioButton_p2);
            this.groupBox1.Location = new System.Drawing.Point(2, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(179, 246);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Add mark upon current value";
            // 
            // set
            // 
            this.set.Controls.Add(this.groupBox_marks);
            this.set.Location = new System.Drawing.Point(4, 22);
            this.set.Name = "set";
            this.set.Padding = new System.Windows.Forms.Padding(3);
            this.set.Size = new System.Drawing.Size(183, 256);
            this.set.TabIndex = 1;
            this.set.Text = "Set";
            this.set.UseVisualStyleBackColor = true;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView.ColumnHeadersHeight = 4;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.ColumnHeadersVisible = false;
            this.dataGridView.Location = new System.Drawing.Point(11, 10);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 26;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView.RowTemplate.Height = 28;
            this.dataGridView.ShowCellToolTips = false;
            this.dataGridView.Size = new System.Drawing.Size(469, 278);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentDoubleClick);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            // 
            // textBox_explanation
            // 
            this.textBox_explanation.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_explanation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_explanation.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBox_explanation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_explanation.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.textBox_explanation.Location = new System.Drawing.Point(188, 3);
            this.textBox_explanation.Multiline = true;
            this.textBox_explanation.Name = "textBox_explanation";
            this.textBox_explanation.Size = new System.Drawing.Size(434, 170);
            this.textBox_explanation.TabIndex = 4;
            this.textBox_explanation.MouseLeave += new System.EventHandler(this.textBox_explanation_MouseLeave);
            // 
            // SkipMarks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox_explanation);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.tabControl);
            this.Name = "SkipMarks";
            this.Size = new System.Drawing.Size(680, 295);
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBox_marks.ResumeLayout(false);
            this.groupBox_marks.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.add.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.set.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox_marks;
        private System.Windows.Forms.RadioButton radioButton_8;
        private System.Windows.Forms.RadioButton radioButton_7;
        private System.Windows.Forms.RadioButton radioButton_6;
        private System.Windows.Forms.RadioButton radioButton_5;
        private System.Windows.Forms.RadioButton radioButton_4;
        private System.Windows.Forms.RadioButton radioButton_3;
        private System.Windows.Forms.RadioButton radioButton_2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem;
        private System.Windows.Forms.RadioButton radioButton_p3;
        private System.Windows.Forms.RadioButton radioButton_p2;
        private System.Windows.Forms.RadioButton radioButton_p1;
        private System.Windows.Forms.RadioButton radioButton_p4;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage add;
        private System.Windows.Forms.TabPage set;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_ignore;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.TextBox textBox_explanation;
    }
}
