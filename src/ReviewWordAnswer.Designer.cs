namespace TalbeRel
{
    partial class ReviewWordAnswer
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
            this.panel = new System.Windows.Forms.Panel();
            this.button_next = new System.Windows.Forms.Button();
            this.button_previous = new System.Windows.Forms.Button();
            this.button_zoom = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rich_example = new System.Windows.Forms.RichTextBox();
            this.button_options = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.rich_explanation = new System.Windows.Forms.RichTextBox();
            this.radioButton_a6 = new System.Windows.Forms.RadioButton();
            this.radioButton_a5 = new System.Windows.Forms.RadioButton();
            this.radioButton_a4 = new System.Windows.Forms.RadioButton();
            this.radioButton_a3 = new System.Windows.Forms.RadioButton();
            this.radioButton_a2 = new System.Windows.Forms.RadioButton();
            this.radioButton_a1 = new System.Windows.Forms.RadioButton();
            this.label_word = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel.Controls.Add(this.button_next);
            this.panel.Controls.Add(this.button_previous);
            this.panel.Controls.Add(this.button_zoom);
            this.panel.Controls.Add(this.panel2);
            this.panel.Controls.Add(this.button_options);
            this.panel.Controls.Add(this.button_close);
            this.panel.Controls.Add(this.rich_explanation);
            this.panel.Controls.Add(this.radioButton_a6);
            this.panel.Controls.Add(this.radioButton_a5);
            this.panel.Controls.Add(this.radioButton_a4);
            this.panel.Controls.Add(this.radioButton_a3);
            this.panel.Controls.Add(this.radioButton_a2);
            this.panel.Controls.Add(this.radioButton_a1);
            this.panel.Controls.Add(this.label_word);
            this.panel.Location = new System.Drawing.Point(3, 3);
            this.panel.Margin = new System.Windows.Forms.Padding(0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(312, 211);
            this.panel.TabIndex = 0;
            this.panel.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // button_next
            // 
            this.button_next.BackgroundImage = TalbeRel.Properties.Resources.smallnext;
            this.button_next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_next.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_next.Location = new System.Drawing.Point(220, 5);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(19, 12);
            this.button_next.TabIndex = 24;
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // button_previous
            // 
            this.button_previous.BackgroundImage = TalbeRel.Properties.Resources.smallprevious;
            this.button_previous.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_previous.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_previous.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_previous.Location = new System.Drawing.Point(198, 5);
            this.button_previous.Name = "button_previous";
            this.button_previous.Size = new System.Drawing.Size(19, 12);
            this.button_previous.TabIndex = 23;
            this.button_previous.UseVisualStyleBackColor = true;
            this.button_previous.Click += new System.EventHandler(this.button_previous_Click);
            // 
            // button_zoom
            // 
            this.button_zoom.BackgroundImage = TalbeRel.Properties.Resources.smallzoomout;
            this.button_zoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_zoom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_zoom.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_zoom.Location = new System.Drawing.Point(266, 5);
            this.button_zoom.Name = "button_zoom";
            this.button_zoom.Size = new System.Drawing.Size(19, 12);
            this.button_zoom.TabIndex = 22;
            this.button_zoom.UseVisualStyleBackColor = true;
            this.button_zoom.Click += new System.EventHandler(this.button_zoom_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rich_example);
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(312, 125);
            this.panel2.TabIndex = 21;
            // 
            // rich_example
            // 
            this.rich_example.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rich_example.Location = new System.Drawing.Point(20, 12);
            this.rich_example.Margin = new System.Windows.Forms.Padding(0);
            this.rich_example.Name = "rich_example";
            this.rich_example.ReadOnly = true;
            this.rich_example.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rich_example.Size = new System.Drawing.Size(284, 99);
            this.rich_example.TabIndex = 0;
            this.rich_example.TabStop = false;
            this.rich_example.Text = "";
            // 
            // button_options
            // 
            this.button_options.BackgroundImage = TalbeRel.Properties.Resources.smallexample;
            this.button_options.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_options.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_options.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_options.Location = new System.Drawing.Point(244, 5);
            this.button_options.Name = "button_options";
            this.button_options.Size = new System.Drawing.Size(19, 12);
            this.button_options.TabIndex = 20;
            this.button_options.UseVisualStyleBackColor = true;
            this.button_options.Click += new System.EventHandler(this.button_options_Click);
            // 
            // button_close
            // 
            this.button_close.BackgroundImage = TalbeRel.Properties.Resources.smallclose;
            this.button_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_close.Location = new System.Drawing.Point(286, 5);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(19, 12);
            this.button_close.TabIndex = 18;
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // rich_explanation
            // 
            this.rich_explanation.BackColor = System.Drawing.SystemColors.Window;
            this.rich_explanation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rich_explanation.ForeColor = System.Drawing.Color.Navy;
            this.rich_explanation.Location = new System.Drawing.Point(14, 154);
            this.rich_explanation.Margin = new System.Windows.Forms.Padding(0);
            this.rich_explanation.Name = "rich_explanation";
            this.rich_explanation.ReadOnly = true;
            this.rich_explanation.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rich_explanation.Size = new System.Drawing.Size(284, 52);
            this.rich_explanation.TabIndex = 8;
            this.rich_explanation.TabStop = false;
            this.rich_explanation.Text = "";
            // 
            // radioButton_a6
            // 
            this.radioButton_a6.AutoEllipsis = true;
            this.radioButton_a6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_a6.Location = new System.Drawing.Point(12, 132);
            this.radioButton_a6.Name = "radioButton_a6";
            this.radioButton_a6.Size = new System.Drawing.Size(284, 22);
            this.radioButton_a6.TabIndex = 7;
            this.radioButton_a6.TabStop = true;
            this.radioButton_a6.Text = "Do Not Select";
            this.radioButton_a6.UseVisualStyleBackColor = true;
            this.radioButton_a6.MouseLeave += new System.EventHandler(this.radioButton1_MouseLeave);
            this.radioButton_a6.MouseEnter += new System.EventHandler(this.radioButton1_MouseEnter);
            this.radioButton_a6.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_a5
            // 
            this.radioButton_a5.AutoEllipsis = true;
            this.radioButton_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_a5.Location = new System.Drawing.Point(12, 110);
            this.radioButton_a5.Name = "radioButton_a5";
            this.radioButton_a5.Size = new System.Drawing.Size(284, 22);
            this.radioButton_a5.TabIndex = 5;
            this.radioButton_a5.TabStop = true;
            this.radioButton_a5.Text = "radioButton5";
            this.radioButton_a5.UseVisualStyleBackColor = true;
            this.radioButton_a5.MouseLeave += new System.EventHandler(this.radioButton_a5_MouseLeave);
            this.radioButton_a5.MouseEnter += new System.EventHandler(this.radioButton_a5_MouseEnter);
            this.radioButton_a5.CheckedChanged += new System.EventHandler(this.radioButton_a5_CheckedChanged);
            // 
            // radioButton_a4
            // 
            this.radioButton_a4.AutoEllipsis = true;
            this.radioButton_a4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_a4.Location = new System.Drawing.Point(12, 88);
            this.radioButton_a4.Name = "radioButton_a4";
            this.radioButton_a4.Size = new System.Drawing.Size(284, 22);
            this.radioButton_a4.TabIndex = 4;
            this.radioButton_a4.TabStop = true;
            this.radioButton_a4.Text = "radioButton4";
            this.radioButton_a4.UseVisualStyleBackColor = true;
            this.radioButton_a4.MouseLeave += new System.EventHandler(this.radioButton_a4_MouseLeave);
            this.radioButton_a4.MouseEnter += new System.EventHandler(this.radioButton_a4_MouseEnter);
            this.radioButton_a4.CheckedChanged += new System.EventHandler(this.radioButton_a4_CheckedChanged);
            // 
            // radioButton_a3
            // 
            this.radioButton_a3.AutoEllipsis = true;
            this.radioButton_a3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_a3.Location = new System.Drawing.Point(12, 66);
            this.radioButton_a3.Name = "radioButton_a3";
            this.radioButton_a3.Size = new System.Drawing.Size(284, 22);
            this.radioButton_a3.TabIndex = 3;
            this.radioButton_a3.TabStop = true;
            this.radioButton_a3.Text = "radioButton3";
            this.radioButton_a3.UseVisualStyleBackColor = true;
            this.radioButton_a3.MouseLeave += new System.EventHandler(this.radioButton_a3_MouseLeave);
            this.radioButton_a3.MouseEnter += new System.EventHandler(this.radioButton_a3_MouseEnter);
            this.radioButton_a3.CheckedChanged += new System.EventHandler(this.radioButton_a3_CheckedChanged);
            // 
            // radioButton_a2
            // 
            this.radioButton_a2.AutoEllipsis = true;
            this.radioButton_a2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_a2.Location = new System.Drawing.Point(12, 44);
            this.radioButton_a2.Name = "radioButton_a2";
            this.radioButton_a2.Size = new System.Drawing.Size(284, 22);
            this.radioButton_a2.TabIndex = 2;
            this.radioButton_a2.TabStop = true;
            this.radioButton_a2.Text = "radioButton2";
            this.radioButton_a2.UseVisualStyleBackColor = true;
            this.radioButton_a2.MouseLeave += new System.EventHandler(this.radioButton_a2_MouseLeave);
            this.radioButton_a2.MouseEnter += new System.EventHandler(this.radioButton_a2_MouseEnter);
            this.radioButton_a2.CheckedChanged += new System.EventHandler(this.radioButton_a2_CheckedChanged);
            // 
            // radioButton_a1
            // 
            this.radioButton_a1.AutoEllipsis = true;
            this.radioButton_a1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_a1.Location = new System.Drawing.Point(12, 22);
            this.radioButton_a1.Name = "radioButton_a1";
            this.radioButton_a1.Size = new System.Drawing.Size(284, 22);
            this.radioButton_a1.TabIndex = 1;
            this.radioButton_a1.TabStop = true;
            this.radioButton_a1.Text = "radioButton1";
            this.radioButton_a1.UseVisualStyleBackColor = true;
            this.radioButton_a1.MouseLeave += new System.EventHandler(this.radioButton_a1_MouseLeave);
            this.radioButton_a1.MouseEnter += new System.EventHandler(this.radioButton_a1_MouseEnter);
            this.radioButton_a1.CheckedChanged += new System.EventHandler(this.radioButton_a1_CheckedChanged);
            // 
            // label_word
            // 
            this.label_word.AutoSize = true;
            this.label_word.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_word.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_word.Location = new System.Drawing.Point(26, 2);
            this.label_word.Name = "label_word";
            this.label_word.Size = new System.Drawing.Size(57, 20);
            this.label_word.TabIndex = 0;
            this.label_word.Text = "label1";
            // 
            // ReviewWordAnswer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.HotTrack;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ReviewWordAnswer";
            this.Size = new System.Drawing.Size(318, 219);
            this.MouseLeave += new System.EventHandler(this.ReviewWordAnswer_MouseLeave);
            this.Leave += new System.EventHandler(this.ReviewWordAnswer_Leave);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.RadioButton radioButton_a1;
        private System.Windows.Forms.Label label_word;
        private System.Windows.Forms.RadioButton radioButton_a4;
        private System.Windows.Forms.RadioButton radioButton_a3;
        private System.Windows.Forms.RadioButton radioButton_a2;
        private System.Windows.Forms.RadioButton radioButton_a5;
        private System.Windows.Forms.RadioButton radioButton_a6;
        private System.Windows.Forms.RichTextBox rich_explanation;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Button button_options;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RichTextBox rich_example;
        private System.Windows.Forms.Button button_zoom;
        private System.Windows.Forms.Button button_next;
        private System.Windows.Forms.Button button_previous;
    }
}
