namespace TalbeRel
{
    partial class TestPanel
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
            this.button_start = new System.Windows.Forms.Button();
            this.button_submit = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_reload = new System.Windows.Forms.Button();
            this.label_words = new System.Windows.Forms.Label();
            this.label_words_show = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.WordMeaning = new System.Windows.Forms.TabPage();
            this.MatchSentence = new System.Windows.Forms.TabPage();
            this.Listening = new System.Windows.Forms.TabPage();
            this.m_word_hint = new System.Windows.Forms.CheckBox();
            this.groupBox_testCommand = new System.Windows.Forms.GroupBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.testWordPanel = new TestWordPanel();
            this.testSentencePanel = new TestSentencePanel();
            this.testListenPanel = new TestListenPanel();
            this.tabControl.SuspendLayout();
            this.WordMeaning.SuspendLayout();
            this.MatchSentence.SuspendLayout();
            this.Listening.SuspendLayout();
            this.groupBox_testCommand.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_start
            // 
            this.button_start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_start.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_start.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_start.Location = new System.Drawing.Point(6, 15);
            this.button_start.Margin = new System.Windows.Forms.Padding(0);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(97, 19);
            this.button_start.TabIndex = 0;
            this.button_start.Text = "Start Test";
            this.button_start.UseVisualStyleBackColor = true;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // button_submit
            // 
            this.button_submit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_submit.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_submit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_submit.Location = new System.Drawing.Point(6, 35);
            this.button_submit.Name = "button_submit";
            this.button_submit.Size = new System.Drawing.Size(97, 19);
            this.button_submit.TabIndex = 1;
            this.button_submit.Text = "Submit Test";
            this.button_submit.UseVisualStyleBackColor = true;
            this.button_submit.Click += new System.EventHandler(this.button_submit_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancel.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_cancel.Location = new System.Drawing.Point(6, 55);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(97, 19);
            this.button_cancel.TabIndex = 2;
            this.button_cancel.Text = "Cancel Test";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_reload
            // 
            this.button_reload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_reload.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_reload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_reload.Location = new System.Drawing.Point(6, 75);
            this.button_reload.Name = "button_reload";
            this.button_reload.Size = new System.Drawing.Size(97, 19);
            this.button_reload.TabIndex = 3;
            this.button_reload.Text = "Reload Words";
            this.button_reload.UseVisualStyleBackColor = true;
            this.button_reload.Click += new System.EventHandler(this.button_reload_Click);
            // 
            // label_words
            // 
            this.label_words.AutoSize = true;
            this.label_words.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_words.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label_words.Location = new System.Drawing.Point(117, 7);
            this.label_words.Name = "label_words";
            this.label_words.Size = new System.Drawing.Size(51, 16);
            this.label_words.TabIndex = 4;
            this.label_words.Text = "label1";
            // 
            // label_words_show
            // 
            this.label_words_show.BackColor = System.Drawing.SystemColors.Info;
            this.label_words_show.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_words_show.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_words_show.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label_words_show.Location = new System.Drawing.Point(118, 25);
            this.label_words_show.Name = "label_words_show";
            this.label_words_show.Size = new System.Drawing.Size(280, 67);
            this.label_words_show.TabIndex = 5;
            this.label_words_show.Text = "label1";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.WordMeaning);
            this.tabControl.Controls.Add(this.MatchSentence);
            this.tabControl.Controls.Add(this.Listening);
            this.tabControl.Location = new System.Drawing.Point(3, 98);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(395, 298);
            this.tabControl.TabIndex = 6;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.tabControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl_KeyDown);
            // 
            // WordMeaning
            // 
            this.WordMeaning.Controls.Add(this.testWordPanel);
            this.WordMeaning.Location = new System.Drawing.Point(4, 22);
            this.WordMeaning.Name = "WordMeaning";
            this.WordMeaning.Padding = new System.Windows.Forms.Padding(3);
            this.WordMeaning.Size = new System.Drawing.Size(387, 272);
            this.WordMeaning.TabIndex = 0;
            this.WordMeaning.Text = "Word Meaning [F7]";
            this.WordMeaning.UseVisualStyleBackColor = true;
            // 
            // MatchSentence
            // 
            this.MatchSentence.Controls.Add(this.testSentencePanel);
            this.MatchSentence.Location = new System.Drawing.Point(4, 22);
            this.MatchSentence.Name = "MatchSentence";
            this.MatchSentence.Padding = new System.Windows.Forms.Padding(3);
            this.MatchSentence.Size = new System.Drawing.Size(387, 272);
            this.MatchSentence.TabIndex = 1;
            this.MatchSentence.Text = "Match Sentence [F8]";
            this.MatchSentence.UseVisualStyleBackColor = true;
            // 
            // Listening
            // 
            this.Listening.Controls.Add(this.testListenPanel);
            this.Listening.Location = new System.Drawing.Point(4, 22);
            this.Listening.Name = "Listening";
            this.Listening.Size = new System.Drawing.Size(387, 272);
            this.Listening.TabIndex = 2;
            this.Listening.Text = "Listening [F9]";
            this.Listening.UseVisualStyleBackColor = true;
            // 
            // m_word_hint
            // 
            this.m_word_hint.AutoSize = true;
            this.m_word_hint.Location = new System.Drawing.Point(311, 6);
            this.m_word_hint.Name = "m_word_hint";
            this.m_word_hint.Size = new System.Drawing.Size(82, 17);
            this.m_word_hint.TabIndex = 7;
            this.m_word_hint.Text = "Hide Words";
            this.m_word_hint.UseVisualStyleBackColor = true;
            this.m_word_hint.Click += new System.EventHandler(this.m_word_hint_Click);
            this.m_word_hint.CheckedChanged += new System.EventHandler(this.m_word_hint_CheckedChanged);
            // 
            // groupBox_testCommand
            // 
            this.groupBox_testCommand.Controls.Add(this.button_reload);
            this.groupBox_testCommand.Controls.Add(this.button_start);
            this.groupBox_testCommand.Controls.Add(this.button_submit);
            this.groupBox_testCommand.Controls.Add(this.button_cancel);
            this.groupBox_testCommand.Location = new System.Drawing.Point(3, 0);
            this.groupBox_testCommand.Name = "groupBox_testCommand";
            this.groupBox_testCommand.Size = new System.Drawing.Size(109, 97);
            this.groupBox_testCommand.TabIndex = 8;
            this.groupBox_testCommand.TabStop = false;
            this.groupBox_testCommand.Text = "Test Commands";
            // 
            // testWordPanel
            // 
            this.testWordPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testWordPanel.Location = new System.Drawing.Point(3, 3);
            this.testWordPanel.Name = "testWordPanel";
            this.testWordPanel.Size = new System.Drawing.Size(381, 266);
            this.testWordPanel.TabIndex = 0;
            // 
            // testSentencePanel
            // 
            this.testSentencePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testSentencePanel.Location = new System.Drawing.Point(3, 3);
            this.testSentencePanel.Name = "testSentencePanel";
            this.testSentencePanel.Size = new System.Drawing.Size(381, 266);
            this.testSentencePanel.TabIndex = 0;
            // 
            // testListenPanel
            // 
            this.testListenPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testListenPanel.Location = new System.Drawing.Point(0, 0);
            this.testListenPanel.Name = "testListenPanel";
            this.testListenPanel.Size = new System.Drawing.Size(387, 272);
            this.testListenPanel.TabIndex = 0;
            // 
            // TestPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_testCommand);
            this.Controls.Add(this.m_word_hint);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.label_words_show);
            this.Controls.Add(this.label_words);
            this.Name = "TestPanel";
            this.Size = new System.Drawing.Size(407, 398);
            this.Load += new System.EventHandler(this.TestPanel_Load);
            this.Resize += new System.EventHandler(this.TestPanel_Resize);
            this.tabControl.ResumeLayout(false);
            this.WordMeaning.ResumeLayout(false);
            this.MatchSentence.ResumeLayout(false);
            this.Listening.ResumeLayout(false);
            this.groupBox_testCommand.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_start;
        private System.Windows.Forms.Button button_submit;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_reload;
        private System.Windows.Forms.Label label_words;
        private System.Windows.Forms.Label label_words_show;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage WordMeaning;
        private System.Windows.Forms.TabPage MatchSentence;
        private System.Windows.Forms.TabPage Listening;
        private System.Windows.Forms.CheckBox m_word_hint;
        private TestWordPanel testWordPanel;
        private System.Windows.Forms.GroupBox groupBox_testCommand;
        private System.Windows.Forms.ToolTip toolTip;
        private TestSentencePanel testSentencePanel;
        private TestListenPanel testListenPanel;
    }
}
