namespace TalbeRel
{
    partial class ReminderPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_grid = new System.Windows.Forms.DataGridView();
            this.checkBox_all = new System.Windows.Forms.CheckBox();
            this.linkLabel_Add = new System.Windows.Forms.LinkLabel();
            this.linkLabel_remove = new System.Windows.Forms.LinkLabel();
            this.linkLabel_study = new System.Windows.Forms.LinkLabel();
            this.linkLabel_exercise = new System.Windows.Forms.LinkLabel();
            this.linkLabel_print = new System.Windows.Forms.LinkLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.wordDetail = new WordDetail();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grid
            // 
            this.m_grid.AllowUserToAddRows = false;
            this.m_grid.AllowUserToDeleteRows = false;
            this.m_grid.AllowUserToResizeRows = false;
            this.m_grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_grid.Location = new System.Drawing.Point(3, 29);
            this.m_grid.MultiSelect = false;
            this.m_grid.Name = "m_grid";
            this.m_grid.RowHeadersWidth = 20;
            this.m_grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_grid.Size = new System.Drawing.Size(531, 181);
            this.m_grid.TabIndex = 45;
            this.m_grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_grid_CellDoubleClick);
            this.m_grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_grid_CellClick);
            this.m_grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_grid_KeyDown);
            // 
            // checkBox_all
            // 
            this.checkBox_all.AutoSize = true;
            this.checkBox_all.Location = new System.Drawing.Point(30, 9);
            this.checkBox_all.Name = "checkBox_all";
            this.checkBox_all.Size = new System.Drawing.Size(15, 14);
            this.checkBox_all.TabIndex = 51;
            this.checkBox_all.UseVisualStyleBackColor = true;
            this.checkBox_all.CheckedChanged += new System.EventHandler(this.checkBox_all_CheckedChanged);
            // 
            // linkLabel_Add
            // 
            this.linkLabel_Add.AutoSize = true;
            this.linkLabel_Add.Location = new System.Drawing.Point(52, 8);
            this.linkLabel_Add.Name = "linkLabel_Add";
            this.linkLabel_Add.Size = new System.Drawing.Size(26, 13);
            this.linkLabel_Add.TabIndex = 52;
            this.linkLabel_Add.TabStop = true;
            this.linkLabel_Add.Text = "Add";
            this.linkLabel_Add.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Add_LinkClicked);
            // 
            // linkLabel_remove
            // 
            this.linkLabel_remove.AutoSize = true;
            this.linkLabel_remove.Location = new System.Drawing.Point(78, 8);
            this.linkLabel_remove.Name = "linkLabel_remove";
            this.linkLabel_remove.Size = new System.Drawing.Size(47, 13);
            this.linkLabel_remove.TabIndex = 53;
            this.linkLabel_remove.TabStop = true;
            this.linkLabel_remove.Text = "Remove";
            this.linkLabel_remove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_remove_LinkClicked);
            // 
            // linkLabel_study
            // 
            this.linkLabel_study.AutoSize = true;
            this.linkLabel_study.Location = new System.Drawing.Point(417, 8);
            this.linkLabel_study.Name = "linkLabel_study";
            this.linkLabel_study.Size = new System.Drawing.Size(34, 13);
            this.linkLabel_study.TabIndex = 54;
            this.linkLabel_study.TabStop = true;
            this.linkLabel_study.Text = "Study";
            this.linkLabel_study.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_study_LinkClicked);
            // 
            // linkLabel_exercise
            // 
            this.linkLabel_exercise.AutoSize = true;
            this.linkLabel_exercise.Location = new System.Drawing.Point(453, 8);
            this.linkLabel_exercise.Name = "linkLabel_exercise";
            this.linkLabel_exercise.Size = new System.Drawing.Size(47, 13);
            this.linkLabel_exercise.TabIndex = 55;
            this.linkLabel_exercise.TabStop = true;
            this.linkLabel_exercise.Text = "Exercise";
            this.linkLabel_exercise.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_exercise_LinkClicked);
            // 
            // linkLabel_print
            // 
            this.linkLabel_print.AutoSize = true;
            this.linkLabel_print.Location = new System.Drawing.Point(501, 8);
            this.linkLabel_print.Name = "linkLabel_print";
            this.linkLabel_print.Size = new System.Drawing.Size(28, 13);
            this.linkLabel_print.TabIndex = 56;
            this.linkLabel_print.TabStop = true;
            this.linkLabel_print.Text = "Print";
            this.linkLabel_print.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_print_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 57;
            this.label1.Text = "All";
            // 
            // wordDetail
            // 
            this.wordDetail.Location = new System.Drawing.Point(0, 211);
            this.wordDetail.Margin = new System.Windows.Forms.Padding(0);
            this.wordDetail.Name = "wordDetail";
            this.wordDetail.Size = new System.Drawing.Size(534, 174);
            this.wordDetail.TabIndex = 50;
            this.wordDetail.Load += new System.EventHandler(this.wordDetail_Load);
            // 
            // ReminderPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabel_print);
            this.Controls.Add(this.linkLabel_exercise);
            this.Controls.Add(this.linkLabel_study);
            this.Controls.Add(this.linkLabel_remove);
            this.Controls.Add(this.linkLabel_Add);
            this.Controls.Add(this.checkBox_all);
            this.Controls.Add(this.wordDetail);
            this.Controls.Add(this.m_grid);
            this.Name = "ReminderPanel";
            this.Size = new System.Drawing.Size(538, 389);
            this.Load += new System.EventHandler(this.ReminderPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.DataGridView m_grid;
        private WordDetail wordDetail;
        private System.Windows.Forms.CheckBox checkBox_all;
        private System.Windows.Forms.LinkLabel linkLabel_Add;
        private System.Windows.Forms.LinkLabel linkLabel_remove;
        private System.Windows.Forms.LinkLabel linkLabel_study;
        private System.Windows.Forms.LinkLabel linkLabel_exercise;
        private System.Windows.Forms.LinkLabel linkLabel_print;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label1;
    }
}
