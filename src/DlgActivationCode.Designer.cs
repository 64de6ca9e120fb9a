namespace TalbeRel
{
    partial class DlgActivationCode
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_code = new System.Windows.Forms.TextBox();
            this.button_verify = new System.Windows.Forms.Button();
            this.label_info = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel_school = new System.Windows.Forms.LinkLabel();
            this.linkLabel_exit = new System.Windows.Forms.LinkLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_note = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_email = new System.Windows.Forms.TextBox();
            this.textBox_accesscode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(294, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Before create any account, please activate your software by:";
            // 
            // textBox_code
            // 
            this.textBox_code.Location = new System.Drawing.Point(280, 109);
            this.textBox_code.Name = "textBox_code";
            this.textBox_code.Size = new System.Drawing.Size(77, 20);
            this.textBox_code.TabIndex = 3;
            // 
            // button_verify
            // 
            this.button_verify.Location = new System.Drawing.Point(145, 137);
            this.button_verify.Name = "button_verify";
            this.button_verify.Size = new System.Drawing.Size(87, 23);
            this.button_verify.TabIndex = 2;
            this.button_verify.Text = "Verify";
            this.button_verify.UseVisualStyleBackColor = true;
            this.button_verify.Click += new System.EventHandler(this.button_verify_Click);
            // 
            // label_info
            // 
            this.label_info.ForeColor = System.Drawing.Color.Maroon;
            this.label_info.Location = new System.Drawing.Point(20, 163);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(341, 42);
            this.label_info.TabIndex = 3;
            this.label_info.Text = "No input!";
            this.label_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(19, 205);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(341, 21);
            this.label2.TabIndex = 4;
            this.label2.Text = "Subscribe membership of tutoring.example: ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabel_school
            // 
            this.linkLabel_school.AutoSize = true;
            this.linkLabel_school.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_school.Location = new System.Drawing.Point(33, 226);
            this.linkLabel_school.Name = "linkLabel_school";
            this.linkLabel_school.Size = new System.Drawing.Size(310, 16);
            this.linkLabel_school.TabIndex = 5;
            this.linkLabel_school.TabStop = true;
            this.linkLabel_school.Text = "Northwind Tutoring Center (www.tutoring.example)";
            this.linkLabel_school.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_school_LinkClicked);
            // 
            // linkLabel_exit
            // 
            this.linkLabel_exit.AutoSize = true;
            this.linkLabel_exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_exit.Location = new System.Drawing.Point(344, 21);
            this.linkLabel_exit.Name = "linkLabel_exit";
            this.linkLabel_exit.Size = new System.Drawing.Size(29, 16);
            this.linkLabel_exit.TabIndex = 6;
            this.linkLabel_exit.TabStop = true;
            this.linkLabel_exit.Text = "Exit";
            this.linkLabel_exit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_exit_LinkClicked);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_note);
            this.groupBox1.Location = new System.Drawing.Point(12, 245);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(361, 70);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Note";
            // 
            // label_note
            // 
            this.label_note.ForeColor = System.Drawing.Color.Navy;
            this.label_note.Location = new System.Drawing.Point(9, 16);
            this.label_note.Name = "label_note";
            this.label_note.Size = new System.Drawing.Size(341, 49);
            this.label_note.TabIndex = 1;
            this.label_note.Text = "Before create any account, please activate the software by tutoring.example\'s acc" +
                "ount email and access code.  If you bought activation code before, you still can" +
                " use it.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(21, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(211, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "tutoring.example Membership Access Code:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Email";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(239, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Access Code";
            // 
            // textBox_email
            // 
            this.textBox_email.Location = new System.Drawing.Point(23, 83);
            this.textBox_email.Name = "textBox_email";
            this.textBox_email.Size = new System.Drawing.Size(209, 20);
            this.textBox_email.TabIndex = 1;
            // 
            // textBox_accesscode
            // 
            this.textBox_accesscode.Location = new System.Drawing.Point(242, 83);
            this.textBox_accesscode.Name = "textBox_accesscode";
            this.textBox_accesscode.Size = new System.Drawing.Size(121, 20);
            this.textBox_accesscode.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(262, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "( For old users who have activation code, please input";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(363, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(10, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = ")";
            // 
            // DlgActivationCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 327);
            this.ControlBox = false;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox_accesscode);
            this.Controls.Add(this.textBox_email);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.linkLabel_exit);
            this.Controls.Add(this.linkLabel_school);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.button_verify);
            this.Controls.Add(this.textBox_code);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgActivationCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Activate English Vocabulary Builder";
            this.Load += new System.EventHandler(this.DlgActivationCode_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_code;
        private System.Windows.Forms.Button button_verify;
        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabel_school;
        private System.Windows.Forms.LinkLabel linkLabel_exit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_note;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_email;
        private System.Windows.Forms.TextBox textBox_accesscode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
    }
}
