namespace TalbeRel
{
    partial class UserPanel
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
            this.label28 = new System.Windows.Forms.Label();
            this.m_registerCountry = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.m_registerPostcode = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.m_registerAddress = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.m_registerName = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_userName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_userNameExplanation = new System.Windows.Forms.Label();
            this.textBox_password = new System.Windows.Forms.TextBox();
            this.label_password1 = new System.Windows.Forms.Label();
            this.textBox_password2 = new System.Windows.Forms.TextBox();
            this.label_password2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_registerEmailUser = new System.Windows.Forms.TextBox();
            this.label_localLanguage = new System.Windows.Forms.Label();
            this.comboBox_localLanguage = new System.Windows.Forms.ComboBox();
            this.checkBox_loadDefaultLocal = new System.Windows.Forms.CheckBox();
            this.label_courseName = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Navy;
            this.label28.Location = new System.Drawing.Point(104, 178);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(287, 13);
            this.label28.TabIndex = 49;
            this.label28.Text = " Additional user information. They are optional except Email.";
            // 
            // m_registerCountry
            // 
            this.m_registerCountry.Location = new System.Drawing.Point(304, 254);
            this.m_registerCountry.MaxLength = 256;
            this.m_registerCountry.Name = "m_registerCountry";
            this.m_registerCountry.Size = new System.Drawing.Size(150, 20);
            this.m_registerCountry.TabIndex = 8;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(259, 256);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(43, 13);
            this.label25.TabIndex = 45;
            this.label25.Text = "Country";
            // 
            // m_registerPostcode
            // 
            this.m_registerPostcode.Location = new System.Drawing.Point(106, 255);
            this.m_registerPostcode.MaxLength = 256;
            this.m_registerPostcode.Name = "m_registerPostcode";
            this.m_registerPostcode.Size = new System.Drawing.Size(116, 20);
            this.m_registerPostcode.TabIndex = 7;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(47, 257);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 13);
            this.label24.TabIndex = 43;
            this.label24.Text = "Post Code";
            // 
            // m_registerAddress
            // 
            this.m_registerAddress.Location = new System.Drawing.Point(106, 227);
            this.m_registerAddress.MaxLength = 256;
            this.m_registerAddress.Name = "m_registerAddress";
            this.m_registerAddress.Size = new System.Drawing.Size(348, 20);
            this.m_registerAddress.TabIndex = 6;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(59, 231);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(45, 13);
            this.label23.TabIndex = 41;
            this.label23.Text = "Address";
            // 
            // m_registerName
            // 
            this.m_registerName.Location = new System.Drawing.Point(106, 200);
            this.m_registerName.MaxLength = 256;
            this.m_registerName.Name = "m_registerName";
            this.m_registerName.Size = new System.Drawing.Size(117, 20);
            this.m_registerName.TabIndex = 4;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(67, 204);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 13);
            this.label22.TabIndex = 39;
            this.label22.Text = "Name";
            // 
            // textBox_userName
            // 
            this.textBox_userName.Location = new System.Drawing.Point(107, 37);
            this.textBox_userName.MaxLength = 256;
            this.textBox_userName.Name = "textBox_userName";
            this.textBox_userName.Size = new System.Drawing.Size(86, 20);
            this.textBox_userName.TabIndex = 1;
            this.textBox_userName.TextChanged += new System.EventHandler(this.textBox_userName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 50;
            this.label1.Text = "Course Account";
            // 
            // label_userNameExplanation
            // 
            this.label_userNameExplanation.AutoSize = true;
            this.label_userNameExplanation.Location = new System.Drawing.Point(199, 41);
            this.label_userNameExplanation.Name = "label_userNameExplanation";
            this.label_userNameExplanation.Size = new System.Drawing.Size(290, 13);
            this.label_userNameExplanation.TabIndex = 52;
            this.label_userNameExplanation.Text = "[e.g. anne007. Don\'t use space, underscore, or other signs.]";
            // 
            // textBox_password
            // 
            this.textBox_password.Location = new System.Drawing.Point(107, 63);
            this.textBox_password.MaxLength = 256;
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.PasswordChar = '*';
            this.textBox_password.Size = new System.Drawing.Size(86, 20);
            this.textBox_password.TabIndex = 2;
            // 
            // label_password1
            // 
            this.label_password1.AutoSize = true;
            this.label_password1.Location = new System.Drawing.Point(27, 67);
            this.label_password1.Name = "label_password1";
            this.label_password1.Size = new System.Drawing.Size(78, 13);
            this.label_password1.TabIndex = 53;
            this.label_password1.Text = "New Password";
            // 
            // textBox_password2
            // 
            this.textBox_password2.Location = new System.Drawing.Point(107, 89);
            this.textBox_password2.MaxLength = 256;
            this.textBox_password2.Name = "textBox_password2";
            this.textBox_password2.PasswordChar = '*';
            this.textBox_password2.Size = new System.Drawing.Size(86, 20);
            this.textBox_password2.TabIndex = 3;
            // 
            // label_password2
            // 
            this.label_password2.AutoSize = true;
            this.label_password2.Location = new System.Drawing.Point(23, 93);
            this.label_password2.Name = "label_password2";
            this.label_password2.Size = new System.Drawing.Size(82, 13);
            this.label_password2.TabIndex = 55;
            this.label_password2.Text = "Verify Password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(269, 202);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 58;
            this.label2.Text = "Email";
            // 
            // m_registerEmailUser
            // 
            this.m_registerEmailUser.Location = new System.Drawing.Point(303, 199);
            this.m_registerEmailUser.MaxLength = 256;
            this.m_registerEmailUser.Name = "m_registerEmailUser";
            this.m_registerEmailUser.Size = new System.Drawing.Size(150, 20);
            this.m_registerEmailUser.TabIndex = 5;
            this.m_registerEmailUser.TextChanged += new System.EventHandler(this.m_registerEmailUser_TextChanged);
            // 
            // label_localLanguage
            // 
            this.label_localLanguage.AutoSize = true;
            this.label_localLanguage.Location = new System.Drawing.Point(21, 119);
            this.label_localLanguage.Name = "label_localLanguage";
            this.label_localLanguage.Size = new System.Drawing.Size(84, 13);
            this.label_localLanguage.TabIndex = 60;
            this.label_localLanguage.Text = "Local Language";
            // 
            // comboBox_localLanguage
            // 
            this.comboBox_localLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_localLanguage.FormattingEnabled = true;
            this.comboBox_localLanguage.Location = new System.Drawing.Point(107, 115);
            this.comboBox_localLanguage.Name = "comboBox_localLanguage";
            this.comboBox_localLanguage.Size = new System.Drawing.Size(116, 21);
            this.comboBox_localLanguage.TabIndex = 61;
            this.comboBox_localLanguage.TextChanged += new System.EventHandler(this.comboBox_localLanguage_TextChanged);
            // A drop-down list changes its text only by selection, and Mono raises no TextChanged for it.
            this.comboBox_localLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBox_localLanguage_TextChanged);
            // 
            // checkBox_loadDefaultLocal
            // 
            this.checkBox_loadDefaultLocal.AutoSize = true;
            this.checkBox_loadDefaultLocal.ForeColor = System.Drawing.Color.Red;
            this.checkBox_loadDefaultLocal.Location = new System.Drawing.Point(107, 139);
            this.checkBox_loadDefaultLocal.Name = "checkBox_loadDefaultLocal";
            this.checkBox_loadDefaultLocal.Size = new System.Drawing.Size(244, 17);
            this.checkBox_loadDefaultLocal.TabIndex = 62;
            this.checkBox_loadDefaultLocal.Text = "Load Default Localized Explanation for Course";
            this.checkBox_loadDefaultLocal.UseVisualStyleBackColor = true;
            this.checkBox_loadDefaultLocal.CheckedChanged += new System.EventHandler(this.checkBox_loadDefaultLocal_CheckedChanged);
            // 
            // label_courseName
            // 
            this.label_courseName.AutoSize = true;
            this.label_courseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_courseName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label_courseName.Location = new System.Drawing.Point(106, 12);
            this.label_courseName.Name = "label_courseName";
            this.label_courseName.Size = new System.Drawing.Size(52, 15);
            this.label_courseName.TabIndex = 64;
            this.label_courseName.Text = "Course";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(67, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 63;
            this.label12.Text = "Course";
            // 
            // UserPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_courseName);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.checkBox_loadDefaultLocal);
            this.Controls.Add(this.comboBox_localLanguage);
            this.Controls.Add(this.label_localLanguage);
            this.Controls.Add(this.m_registerEmailUser);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_password2);
            this.Controls.Add(this.label_password2);
            this.Controls.Add(this.textBox_password);
            this.Controls.Add(this.label_password1);
            this.Controls.Add(this.label_userNameExplanation);
            this.Controls.Add(this.textBox_userName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.m_registerCountry);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.m_registerPostcode);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.m_registerAddress);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.m_registerName);
            this.Controls.Add(this.label22);
            this.Name = "UserPanel";
            this.Size = new System.Drawing.Size(507, 286);
            this.Load += new System.EventHandler(this.UserPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox m_registerCountry;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox m_registerPostcode;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox m_registerAddress;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox m_registerName;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox_userName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_userNameExplanation;
        private System.Windows.Forms.TextBox textBox_password;
        private System.Windows.Forms.Label label_password1;
        private System.Windows.Forms.TextBox textBox_password2;
        private System.Windows.Forms.Label label_password2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_registerEmailUser;
        private System.Windows.Forms.Label label_localLanguage;
        private System.Windows.Forms.ComboBox comboBox_localLanguage;
        private System.Windows.Forms.CheckBox checkBox_loadDefaultLocal;
        private System.Windows.Forms.Label label_courseName;
        private System.Windows.Forms.Label label12;
    }
}
