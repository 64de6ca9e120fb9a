namespace TalbeRel
{
    partial class Translator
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_souce = new System.Windows.Forms.ComboBox();
            this.comboBox_goal = new System.Windows.Forms.ComboBox();
            this.textBox_source = new System.Windows.Forms.TextBox();
            this.textBox_goal = new System.Windows.Forms.TextBox();
            this.textBox_url = new System.Windows.Forms.TextBox();
            this.button_browser = new System.Windows.Forms.Button();
            this.button_convert = new System.Windows.Forms.Button();
            this.webBrowser_gg = new System.Windows.Forms.WebBrowser();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.textBox_number = new System.Windows.Forms.TextBox();
            this.textBox_deli = new System.Windows.Forms.TextBox();
            this.button_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(127, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Goal";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // comboBox_souce
            // 
            this.comboBox_souce.FormattingEnabled = true;
            this.comboBox_souce.Location = new System.Drawing.Point(58, 13);
            this.comboBox_souce.Name = "comboBox_souce";
            this.comboBox_souce.Size = new System.Drawing.Size(63, 21);
            this.comboBox_souce.TabIndex = 2;
            // 
            // comboBox_goal
            // 
            this.comboBox_goal.FormattingEnabled = true;
            this.comboBox_goal.Location = new System.Drawing.Point(162, 12);
            this.comboBox_goal.Name = "comboBox_goal";
            this.comboBox_goal.Size = new System.Drawing.Size(65, 21);
            this.comboBox_goal.TabIndex = 3;
            this.comboBox_goal.SelectedIndexChanged += new System.EventHandler(this.comboBox_goal_SelectedIndexChanged);
            // 
            // textBox_source
            // 
            this.textBox_source.Location = new System.Drawing.Point(12, 356);
            this.textBox_source.Multiline = true;
            this.textBox_source.Name = "textBox_source";
            this.textBox_source.Size = new System.Drawing.Size(335, 42);
            this.textBox_source.TabIndex = 4;
            // 
            // textBox_goal
            // 
            this.textBox_goal.Location = new System.Drawing.Point(356, 356);
            this.textBox_goal.Multiline = true;
            this.textBox_goal.Name = "textBox_goal";
            this.textBox_goal.Size = new System.Drawing.Size(469, 42);
            this.textBox_goal.TabIndex = 5;
            this.textBox_goal.TextChanged += new System.EventHandler(this.textBox_goal_TextChanged);
            // 
            // textBox_url
            // 
            this.textBox_url.Location = new System.Drawing.Point(372, 11);
            this.textBox_url.Name = "textBox_url";
            this.textBox_url.Size = new System.Drawing.Size(315, 20);
            this.textBox_url.TabIndex = 6;
            // 
            // button_browser
            // 
            this.button_browser.Location = new System.Drawing.Point(693, 7);
            this.button_browser.Name = "button_browser";
            this.button_browser.Size = new System.Drawing.Size(59, 26);
            this.button_browser.TabIndex = 7;
            this.button_browser.Text = "Resume";
            this.button_browser.UseVisualStyleBackColor = true;
            this.button_browser.Click += new System.EventHandler(this.button_browser_Click);
            // 
            // button_convert
            // 
            this.button_convert.Location = new System.Drawing.Point(310, 7);
            this.button_convert.Name = "button_convert";
            this.button_convert.Size = new System.Drawing.Size(49, 26);
            this.button_convert.TabIndex = 8;
            this.button_convert.Text = "convert";
            this.button_convert.UseVisualStyleBackColor = true;
            this.button_convert.Click += new System.EventHandler(this.button_convert_Click);
            // 
            // webBrowser_gg
            // 
            this.webBrowser_gg.Location = new System.Drawing.Point(16, 39);
            this.webBrowser_gg.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_gg.Name = "webBrowser_gg";
            this.webBrowser_gg.Size = new System.Drawing.Size(809, 311);
            this.webBrowser_gg.TabIndex = 9;
            this.webBrowser_gg.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_gg_DocumentCompleted);
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // textBox_number
            // 
            this.textBox_number.Location = new System.Drawing.Point(244, 11);
            this.textBox_number.Name = "textBox_number";
            this.textBox_number.Size = new System.Drawing.Size(29, 20);
            this.textBox_number.TabIndex = 10;
            this.textBox_number.Text = "100";
            // 
            // textBox_deli
            // 
            this.textBox_deli.Location = new System.Drawing.Point(275, 11);
            this.textBox_deli.Name = "textBox_deli";
            this.textBox_deli.Size = new System.Drawing.Size(29, 20);
            this.textBox_deli.TabIndex = 11;
            this.textBox_deli.Text = "|";
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(758, 7);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(59, 26);
            this.button_save.TabIndex = 12;
            this.button_save.Text = "Save";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // Translator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 410);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.textBox_deli);
            this.Controls.Add(this.textBox_number);
            this.Controls.Add(this.webBrowser_gg);
            this.Controls.Add(this.button_convert);
            this.Controls.Add(this.button_browser);
            this.Controls.Add(this.textBox_url);
            this.Controls.Add(this.textBox_goal);
            this.Controls.Add(this.textBox_source);
            this.Controls.Add(this.comboBox_goal);
            this.Controls.Add(this.comboBox_souce);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "Translator";
            this.Text = "Translator";
            this.Load += new System.EventHandler(this.Translator_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_souce;
        private System.Windows.Forms.ComboBox comboBox_goal;
        private System.Windows.Forms.TextBox textBox_source;
        private System.Windows.Forms.TextBox textBox_goal;
        private System.Windows.Forms.TextBox textBox_url;
        private System.Windows.Forms.Button button_browser;
        private System.Windows.Forms.Button button_convert;
        private System.Windows.Forms.WebBrowser webBrowser_gg;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox textBox_number;
        private System.Windows.Forms.TextBox textBox_deli;
        private System.Windows.Forms.Button button_save;
    }
}
