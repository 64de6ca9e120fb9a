namespace TalbeRel
{
    partial class ExercisePanel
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExercisePanel));
            this.panel = new System.Windows.Forms.Panel();
            this.groupBox_status = new System.Windows.Forms.GroupBox();
            this.radioButton_showInput = new System.Windows.Forms.RadioButton();
            this.radioButton_exercise = new System.Windows.Forms.RadioButton();
            this.radioButton_none = new System.Windows.Forms.RadioButton();
            this.label_try = new System.Windows.Forms.Label();
            this.m_select_explanation_speech = new System.Windows.Forms.Button();
            this.m_select_example_speech = new System.Windows.Forms.Button();
            this.m_select_example = new System.Windows.Forms.RichTextBox();
            this.label_example = new System.Windows.Forms.Label();
            this.m_select_word_speech = new System.Windows.Forms.Button();
            this.label_explanation = new System.Windows.Forms.Label();
            this.m_select_word = new System.Windows.Forms.TextBox();
            this.label_word = new System.Windows.Forms.Label();
            this.m_select_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_select_try = new System.Windows.Forms.TextBox();
            this.m_select_groupBox = new System.Windows.Forms.GroupBox();
            this.m_select_from_word_to_explanation = new System.Windows.Forms.RadioButton();
            this.m_select_from_explanation_to_word = new System.Windows.Forms.RadioButton();
            this.m_select_follow_explanation = new System.Windows.Forms.RadioButton();
            this.m_select_follow_word = new System.Windows.Forms.RadioButton();
            this.m_select_groupBox_autoRead = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_select_autoRead_example = new System.Windows.Forms.CheckBox();
            this.m_select_autoReading_explanation = new System.Windows.Forms.CheckBox();
            this.m_select_autoReading_word = new System.Windows.Forms.CheckBox();
            this.groupBox_object = new System.Windows.Forms.GroupBox();
            this.radioButton_reminder = new System.Windows.Forms.RadioButton();
            this.radioButton_blank = new System.Windows.Forms.RadioButton();
            this.radioButton_general = new System.Windows.Forms.RadioButton();
            this.radioButton_new = new System.Windows.Forms.RadioButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.bLESelector = new TalbeRel.ButtonLocalizedExplanationSelector();
            this.m_select_le = new TalbeRel.LocalizedExplanationPanel();
            this.panel.SuspendLayout();
            this.groupBox_status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_select_dataGridView)).BeginInit();
            this.m_select_groupBox.SuspendLayout();
            this.m_select_groupBox_autoRead.SuspendLayout();
            this.groupBox_object.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.bLESelector);
            this.panel.Controls.Add(this.m_select_le);
            this.panel.Controls.Add(this.groupBox_status);
            this.panel.Controls.Add(this.label_try);
            this.panel.Controls.Add(this.m_select_explanation_speech);
            this.panel.Controls.Add(this.m_select_example_speech);
            this.panel.Controls.Add(this.m_select_example);
            this.panel.Controls.Add(this.label_example);
            this.panel.Controls.Add(this.m_select_word_speech);
            this.panel.Controls.Add(this.label_explanation);
            this.panel.Controls.Add(this.m_select_word);
            this.panel.Controls.Add(this.label_word);
            this.panel.Controls.Add(this.m_select_dataGridView);
            this.panel.Controls.Add(this.m_select_try);
            this.panel.Controls.Add(this.m_select_groupBox);
            this.panel.Controls.Add(this.m_select_groupBox_autoRead);
            this.panel.Controls.Add(this.groupBox_object);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(407, 398);
            this.panel.TabIndex = 0;
            // 
            // groupBox_status
            // 
            this.groupBox_status.Controls.Add(this.radioButton_showInput);
            this.groupBox_status.Controls.Add(this.radioButton_exercise);
            this.groupBox_status.Controls.Add(this.radioButton_none);
            this.groupBox_status.Location = new System.Drawing.Point(178, 321);
            this.groupBox_status.Name = "groupBox_status";
            this.groupBox_status.Size = new System.Drawing.Size(217, 36);
            this.groupBox_status.TabIndex = 56;
            this.groupBox_status.TabStop = false;
            this.groupBox_status.Text = "Exercise Status";
            // 
            // radioButton_showInput
            // 
            this.radioButton_showInput.AutoSize = true;
            this.radioButton_showInput.Location = new System.Drawing.Point(131, 15);
            this.radioButton_showInput.Name = "radioButton_showInput";
            this.radioButton_showInput.Size = new System.Drawing.Size(79, 17);
            this.radioButton_showInput.TabIndex = 3;
            this.radioButton_showInput.TabStop = true;
            this.radioButton_showInput.Text = "Show Input";
            this.radioButton_showInput.UseVisualStyleBackColor = true;
            this.radioButton_showInput.CheckedChanged += new System.EventHandler(this.radioButton_showInput_CheckedChanged);
            // 
            // radioButton_exercise
            // 
            this.radioButton_exercise.AutoSize = true;
            this.radioButton_exercise.Location = new System.Drawing.Point(66, 15);
            this.radioButton_exercise.Name = "radioButton_exercise";
            this.radioButton_exercise.Size = new System.Drawing.Size(65, 17);
            this.radioButton_exercise.TabIndex = 1;
            this.radioButton_exercise.TabStop = true;
            this.radioButton_exercise.Text = "Exercise";
            this.radioButton_exercise.UseVisualStyleBackColor = true;
            this.radioButton_exercise.CheckedChanged += new System.EventHandler(this.radioButton_exercise_CheckedChanged);
            // 
            // radioButton_none
            // 
            this.radioButton_none.AutoSize = true;
            this.radioButton_none.Location = new System.Drawing.Point(6, 15);
            this.radioButton_none.Name = "radioButton_none";
            this.radioButton_none.Size = new System.Drawing.Size(52, 17);
            this.radioButton_none.TabIndex = 0;
            this.radioButton_none.TabStop = true;
            this.radioButton_none.Text = "Blank";
            this.radioButton_none.UseVisualStyleBackColor = true;
            this.radioButton_none.CheckedChanged += new System.EventHandler(this.radioButton_none_CheckedChanged);
            // 
            // label_try
            // 
            this.label_try.AutoSize = true;
            this.label_try.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_try.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label_try.Location = new System.Drawing.Point(127, 335);
            this.label_try.Name = "label_try";
            this.label_try.Size = new System.Drawing.Size(41, 16);
            this.label_try.TabIndex = 55;
            this.label_try.Text = "Input";
            // 
            // m_select_explanation_speech
            // 
            this.m_select_explanation_speech.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_select_explanation_speech.BackgroundImage")));
            this.m_select_explanation_speech.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_select_explanation_speech.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_select_explanation_speech.Location = new System.Drawing.Point(377, 176);
            this.m_select_explanation_speech.Name = "m_select_explanation_speech";
            this.m_select_explanation_speech.Size = new System.Drawing.Size(19, 12);
            this.m_select_explanation_speech.TabIndex = 53;
            this.m_select_explanation_speech.TabStop = false;
            this.m_select_explanation_speech.UseVisualStyleBackColor = true;
            this.m_select_explanation_speech.Click += new System.EventHandler(this.m_select_explanation_speech_Click);
            // 
            // m_select_example_speech
            // 
            this.m_select_example_speech.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_select_example_speech.BackgroundImage")));
            this.m_select_example_speech.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_select_example_speech.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_select_example_speech.Location = new System.Drawing.Point(377, 239);
            this.m_select_example_speech.Name = "m_select_example_speech";
            this.m_select_example_speech.Size = new System.Drawing.Size(19, 12);
            this.m_select_example_speech.TabIndex = 54;
            this.m_select_example_speech.TabStop = false;
            this.m_select_example_speech.UseVisualStyleBackColor = true;
            this.m_select_example_speech.Click += new System.EventHandler(this.m_select_example_speech_Click);
            // 
            // m_select_example
            // 
            this.m_select_example.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_select_example.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_select_example.Location = new System.Drawing.Point(127, 252);
            this.m_select_example.Name = "m_select_example";
            this.m_select_example.ReadOnly = true;
            this.m_select_example.Size = new System.Drawing.Size(270, 66);
            this.m_select_example.TabIndex = 51;
            this.m_select_example.TabStop = false;
            this.m_select_example.Text = "";
            this.m_select_example.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_select_example_KeyDown);
            // 
            // label_example
            // 
            this.label_example.AutoSize = true;
            this.label_example.Location = new System.Drawing.Point(127, 238);
            this.label_example.Name = "label_example";
            this.label_example.Size = new System.Drawing.Size(47, 13);
            this.label_example.TabIndex = 50;
            this.label_example.Text = "Example";
            // 
            // m_select_word_speech
            // 
            this.m_select_word_speech.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_select_word_speech.BackgroundImage")));
            this.m_select_word_speech.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_select_word_speech.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_select_word_speech.Location = new System.Drawing.Point(377, 135);
            this.m_select_word_speech.Name = "m_select_word_speech";
            this.m_select_word_speech.Size = new System.Drawing.Size(19, 12);
            this.m_select_word_speech.TabIndex = 52;
            this.m_select_word_speech.TabStop = false;
            this.m_select_word_speech.UseVisualStyleBackColor = true;
            this.m_select_word_speech.Click += new System.EventHandler(this.m_select_word_speech_Click);
            // 
            // label_explanation
            // 
            this.label_explanation.AutoSize = true;
            this.label_explanation.Location = new System.Drawing.Point(127, 176);
            this.label_explanation.Name = "label_explanation";
            this.label_explanation.Size = new System.Drawing.Size(62, 13);
            this.label_explanation.TabIndex = 48;
            this.label_explanation.Text = "Explanation";
            // 
            // m_select_word
            // 
            this.m_select_word.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_select_word.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.m_select_word.Location = new System.Drawing.Point(127, 148);
            this.m_select_word.Name = "m_select_word";
            this.m_select_word.ReadOnly = true;
            this.m_select_word.Size = new System.Drawing.Size(270, 26);
            this.m_select_word.TabIndex = 47;
            this.m_select_word.TabStop = false;
            this.m_select_word.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_select_word_KeyDown);
            // 
            // label_word
            // 
            this.label_word.AutoSize = true;
            this.label_word.Location = new System.Drawing.Point(127, 135);
            this.label_word.Name = "label_word";
            this.label_word.Size = new System.Drawing.Size(33, 13);
            this.label_word.TabIndex = 46;
            this.label_word.Text = "Word";
            // 
            // m_select_dataGridView
            // 
            this.m_select_dataGridView.AllowUserToAddRows = false;
            this.m_select_dataGridView.AllowUserToDeleteRows = false;
            this.m_select_dataGridView.AllowUserToResizeRows = false;
            this.m_select_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_select_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_select_dataGridView.Location = new System.Drawing.Point(127, 7);
            this.m_select_dataGridView.MultiSelect = false;
            this.m_select_dataGridView.Name = "m_select_dataGridView";
            this.m_select_dataGridView.ReadOnly = true;
            this.m_select_dataGridView.RowHeadersWidth = 20;
            this.m_select_dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_select_dataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_select_dataGridView.Size = new System.Drawing.Size(270, 122);
            this.m_select_dataGridView.TabIndex = 45;
            this.m_select_dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_select_dataGridView_CellClick);
            this.m_select_dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_select_dataGridView_KeyDown);
            // 
            // m_select_try
            // 
            this.m_select_try.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_select_try.ForeColor = System.Drawing.Color.DarkGreen;
            this.m_select_try.Location = new System.Drawing.Point(127, 360);
            this.m_select_try.Name = "m_select_try";
            this.m_select_try.Size = new System.Drawing.Size(270, 26);
            this.m_select_try.TabIndex = 4;
            this.m_select_try.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_select_try_KeyDown);
            // 
            // m_select_groupBox
            // 
            this.m_select_groupBox.Controls.Add(this.m_select_from_word_to_explanation);
            this.m_select_groupBox.Controls.Add(this.m_select_from_explanation_to_word);
            this.m_select_groupBox.Controls.Add(this.m_select_follow_explanation);
            this.m_select_groupBox.Controls.Add(this.m_select_follow_word);
            this.m_select_groupBox.Location = new System.Drawing.Point(2, 259);
            this.m_select_groupBox.Name = "m_select_groupBox";
            this.m_select_groupBox.Size = new System.Drawing.Size(116, 96);
            this.m_select_groupBox.TabIndex = 44;
            this.m_select_groupBox.TabStop = false;
            this.m_select_groupBox.Text = "Exercise Mode";
            // 
            // m_select_from_word_to_explanation
            // 
            this.m_select_from_word_to_explanation.AutoSize = true;
            this.m_select_from_word_to_explanation.Location = new System.Drawing.Point(6, 72);
            this.m_select_from_word_to_explanation.Name = "m_select_from_word_to_explanation";
            this.m_select_from_word_to_explanation.Size = new System.Drawing.Size(77, 17);
            this.m_select_from_word_to_explanation.TabIndex = 3;
            this.m_select_from_word_to_explanation.TabStop = true;
            this.m_select_from_word_to_explanation.Text = "From Word";
            this.m_select_from_word_to_explanation.UseVisualStyleBackColor = true;
            this.m_select_from_word_to_explanation.CheckedChanged += new System.EventHandler(this.m_select_from_word_to_explanation_CheckedChanged);
            this.m_select_from_word_to_explanation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_select_from_word_to_explanation_KeyDown);
            // 
            // m_select_from_explanation_to_word
            // 
            this.m_select_from_explanation_to_word.AutoSize = true;
            this.m_select_from_explanation_to_word.Location = new System.Drawing.Point(6, 53);
            this.m_select_from_explanation_to_word.Name = "m_select_from_explanation_to_word";
            this.m_select_from_explanation_to_word.Size = new System.Drawing.Size(106, 17);
            this.m_select_from_explanation_to_word.TabIndex = 2;
            this.m_select_from_explanation_to_word.TabStop = true;
            this.m_select_from_explanation_to_word.Text = "From Explanation";
            this.m_select_from_explanation_to_word.UseVisualStyleBackColor = true;
            this.m_select_from_explanation_to_word.CheckedChanged += new System.EventHandler(this.m_select_from_explanation_to_word_CheckedChanged);
            this.m_select_from_explanation_to_word.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_select_from_explanation_to_word_KeyDown);
            // 
            // m_select_follow_explanation
            // 
            this.m_select_follow_explanation.AutoSize = true;
            this.m_select_follow_explanation.Location = new System.Drawing.Point(6, 34);
            this.m_select_follow_explanation.Name = "m_select_follow_explanation";
            this.m_select_follow_explanation.Size = new System.Drawing.Size(95, 17);
            this.m_select_follow_explanation.TabIndex = 1;
            this.m_select_follow_explanation.TabStop = true;
            this.m_select_follow_explanation.Text = "By Explanation";
            this.m_select_follow_explanation.UseVisualStyleBackColor = true;
            this.m_select_follow_explanation.CheckedChanged += new System.EventHandler(this.m_select_follow_explanation_CheckedChanged);
            this.m_select_follow_explanation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_select_follow_explanation_KeyDown);
            // 
            // m_select_follow_word
            // 
            this.m_select_follow_word.AutoSize = true;
            this.m_select_follow_word.Location = new System.Drawing.Point(6, 15);
            this.m_select_follow_word.Name = "m_select_follow_word";
            this.m_select_follow_word.Size = new System.Drawing.Size(66, 17);
            this.m_select_follow_word.TabIndex = 0;
            this.m_select_follow_word.TabStop = true;
            this.m_select_follow_word.Text = "By Word";
            this.m_select_follow_word.UseVisualStyleBackColor = true;
            this.m_select_follow_word.CheckedChanged += new System.EventHandler(this.m_select_follow_word_CheckedChanged);
            this.m_select_follow_word.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_select_follow_word_KeyDown);
            // 
            // m_select_groupBox_autoRead
            // 
            this.m_select_groupBox_autoRead.Controls.Add(this.label6);
            this.m_select_groupBox_autoRead.Controls.Add(this.label5);
            this.m_select_groupBox_autoRead.Controls.Add(this.label4);
            this.m_select_groupBox_autoRead.Controls.Add(this.label3);
            this.m_select_groupBox_autoRead.Controls.Add(this.label2);
            this.m_select_groupBox_autoRead.Controls.Add(this.label1);
            this.m_select_groupBox_autoRead.Controls.Add(this.m_select_autoRead_example);
            this.m_select_groupBox_autoRead.Controls.Add(this.m_select_autoReading_explanation);
            this.m_select_groupBox_autoRead.Controls.Add(this.m_select_autoReading_word);
            this.m_select_groupBox_autoRead.Location = new System.Drawing.Point(3, 97);
            this.m_select_groupBox_autoRead.Name = "m_select_groupBox_autoRead";
            this.m_select_groupBox_autoRead.Size = new System.Drawing.Size(119, 156);
            this.m_select_groupBox_autoRead.TabIndex = 43;
            this.m_select_groupBox_autoRead.TabStop = false;
            this.m_select_groupBox_autoRead.Text = "Reading Settings";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label6.Location = new System.Drawing.Point(13, 135);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 50;
            this.label6.Text = "[F3] Example";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label5.Location = new System.Drawing.Point(13, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 13);
            this.label5.TabIndex = 49;
            this.label5.Text = "[F2] Explanation";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label4.Location = new System.Drawing.Point(13, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 48;
            this.label4.Text = "[F1] Word";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label3.Location = new System.Drawing.Point(13, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "[F12] Choose Grid";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label2.Location = new System.Drawing.Point(6, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "Manual";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 45;
            this.label1.Text = "Auto";
            // 
            // m_select_autoRead_example
            // 
            this.m_select_autoRead_example.AutoSize = true;
            this.m_select_autoRead_example.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_select_autoRead_example.Location = new System.Drawing.Point(35, 53);
            this.m_select_autoRead_example.Name = "m_select_autoRead_example";
            this.m_select_autoRead_example.Size = new System.Drawing.Size(66, 17);
            this.m_select_autoRead_example.TabIndex = 2;
            this.m_select_autoRead_example.TabStop = false;
            this.m_select_autoRead_example.Text = "Example";
            this.m_select_autoRead_example.UseVisualStyleBackColor = true;
            this.m_select_autoRead_example.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_select_autoRead_example_KeyDown);
            // 
            // m_select_autoReading_explanation
            // 
            this.m_select_autoReading_explanation.AutoSize = true;
            this.m_select_autoReading_explanation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_select_autoReading_explanation.Location = new System.Drawing.Point(35, 35);
            this.m_select_autoReading_explanation.Name = "m_select_autoReading_explanation";
            this.m_select_autoReading_explanation.Size = new System.Drawing.Size(81, 17);
            this.m_select_autoReading_explanation.TabIndex = 1;
            this.m_select_autoReading_explanation.TabStop = false;
            this.m_select_autoReading_explanation.Text = "Explanation";
            this.m_select_autoReading_explanation.UseVisualStyleBackColor = true;
            this.m_select_autoReading_explanation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_select_autoReading_explanation_KeyDown);
            // 
            // m_select_autoReading_word
            // 
            this.m_select_autoReading_word.AutoSize = true;
            this.m_select_autoReading_word.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_select_autoReading_word.Location = new System.Drawing.Point(35, 17);
            this.m_select_autoReading_word.Name = "m_select_autoReading_word";
            this.m_select_autoReading_word.Size = new System.Drawing.Size(52, 17);
            this.m_select_autoReading_word.TabIndex = 0;
            this.m_select_autoReading_word.TabStop = false;
            this.m_select_autoReading_word.Text = "Word";
            this.m_select_autoReading_word.UseVisualStyleBackColor = true;
            this.m_select_autoReading_word.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_select_autoReading_word_KeyDown);
            // 
            // groupBox_object
            // 
            this.groupBox_object.Controls.Add(this.radioButton_reminder);
            this.groupBox_object.Controls.Add(this.radioButton_blank);
            this.groupBox_object.Controls.Add(this.radioButton_general);
            this.groupBox_object.Controls.Add(this.radioButton_new);
            this.groupBox_object.Location = new System.Drawing.Point(2, 2);
            this.groupBox_object.Name = "groupBox_object";
            this.groupBox_object.Size = new System.Drawing.Size(119, 89);
            this.groupBox_object.TabIndex = 1;
            this.groupBox_object.TabStop = false;
            this.groupBox_object.Text = "Exercise Object";
            // 
            // radioButton_reminder
            // 
            this.radioButton_reminder.AutoSize = true;
            this.radioButton_reminder.Location = new System.Drawing.Point(12, 68);
            this.radioButton_reminder.Name = "radioButton_reminder";
            this.radioButton_reminder.Size = new System.Drawing.Size(70, 17);
            this.radioButton_reminder.TabIndex = 3;
            this.radioButton_reminder.TabStop = true;
            this.radioButton_reminder.Text = "Reminder";
            this.radioButton_reminder.UseVisualStyleBackColor = true;
            this.radioButton_reminder.Click += new System.EventHandler(this.radioButton_reminder_Click);
            // 
            // radioButton_blank
            // 
            this.radioButton_blank.AutoSize = true;
            this.radioButton_blank.Location = new System.Drawing.Point(12, 14);
            this.radioButton_blank.Name = "radioButton_blank";
            this.radioButton_blank.Size = new System.Drawing.Size(52, 17);
            this.radioButton_blank.TabIndex = 2;
            this.radioButton_blank.TabStop = true;
            this.radioButton_blank.Text = "Blank";
            this.radioButton_blank.UseVisualStyleBackColor = true;
            this.radioButton_blank.CheckedChanged += new System.EventHandler(this.radioButton_blank_CheckedChanged);
            this.radioButton_blank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radioButton_blank_KeyDown);
            // 
            // radioButton_general
            // 
            this.radioButton_general.AutoSize = true;
            this.radioButton_general.Location = new System.Drawing.Point(12, 50);
            this.radioButton_general.Name = "radioButton_general";
            this.radioButton_general.Size = new System.Drawing.Size(62, 17);
            this.radioButton_general.TabIndex = 1;
            this.radioButton_general.TabStop = true;
            this.radioButton_general.Text = "General";
            this.radioButton_general.UseVisualStyleBackColor = true;
            this.radioButton_general.Click += new System.EventHandler(this.radioButton_general_Click);
            this.radioButton_general.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radioButton_general_KeyDown);
            // 
            // radioButton_new
            // 
            this.radioButton_new.AutoSize = true;
            this.radioButton_new.Location = new System.Drawing.Point(12, 31);
            this.radioButton_new.Name = "radioButton_new";
            this.radioButton_new.Size = new System.Drawing.Size(50, 17);
            this.radioButton_new.TabIndex = 0;
            this.radioButton_new.TabStop = true;
            this.radioButton_new.Text = " New";
            this.radioButton_new.UseVisualStyleBackColor = true;
            this.radioButton_new.CheckedChanged += new System.EventHandler(this.radioButton_new_CheckedChanged);
            this.radioButton_new.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radioButton_new_KeyDown);
            // 
            // bLESelector
            // 
            this.bLESelector.Location = new System.Drawing.Point(357, 176);
            this.bLESelector.Name = "bLESelector";
            this.bLESelector.ShowCode = "-1";
            this.bLESelector.Size = new System.Drawing.Size(17, 12);
            this.bLESelector.TabIndex = 58;
            // 
            // m_select_le
            // 
            this.m_select_le.Location = new System.Drawing.Point(127, 189);
            this.m_select_le.Name = "m_select_le";
            this.m_select_le.ReadOnly = false;
            this.m_select_le.Size = new System.Drawing.Size(270, 48);
            this.m_select_le.TabIndex = 57;
            this.m_select_le.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_select_le_KeyDown);
            // 
            // ExercisePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "ExercisePanel";
            this.Size = new System.Drawing.Size(407, 398);
            this.Load += new System.EventHandler(this.ExercisePanel_Load);
            this.Resize += new System.EventHandler(this.ExercisePanel_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExercisePanel_KeyDown);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.groupBox_status.ResumeLayout(false);
            this.groupBox_status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_select_dataGridView)).EndInit();
            this.m_select_groupBox.ResumeLayout(false);
            this.m_select_groupBox.PerformLayout();
            this.m_select_groupBox_autoRead.ResumeLayout(false);
            this.m_select_groupBox_autoRead.PerformLayout();
            this.groupBox_object.ResumeLayout(false);
            this.groupBox_object.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.GroupBox groupBox_object;
        private System.Windows.Forms.RadioButton radioButton_blank;
        private System.Windows.Forms.RadioButton radioButton_general;
        private System.Windows.Forms.RadioButton radioButton_new;
        private System.Windows.Forms.GroupBox m_select_groupBox_autoRead;
        private System.Windows.Forms.CheckBox m_select_autoRead_example;
        private System.Windows.Forms.CheckBox m_select_autoReading_explanation;
        private System.Windows.Forms.CheckBox m_select_autoReading_word;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_select_try;
        private System.Windows.Forms.GroupBox m_select_groupBox;
        private System.Windows.Forms.RadioButton m_select_from_word_to_explanation;
        private System.Windows.Forms.RadioButton m_select_from_explanation_to_word;
        private System.Windows.Forms.RadioButton m_select_follow_explanation;
        private System.Windows.Forms.RadioButton m_select_follow_word;
        private System.Windows.Forms.DataGridView m_select_dataGridView;
        private System.Windows.Forms.Button m_select_explanation_speech;
        private System.Windows.Forms.Button m_select_example_speech;
        private System.Windows.Forms.RichTextBox m_select_example;
        private System.Windows.Forms.Label label_example;
        private System.Windows.Forms.Button m_select_word_speech;
        private System.Windows.Forms.Label label_explanation;
        private System.Windows.Forms.TextBox m_select_word;
        private System.Windows.Forms.Label label_word;
        private System.Windows.Forms.Label label_try;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBox_status;
        private System.Windows.Forms.RadioButton radioButton_showInput;
        private System.Windows.Forms.RadioButton radioButton_exercise;
        private System.Windows.Forms.RadioButton radioButton_none;
        private System.Windows.Forms.RadioButton radioButton_reminder;
        private LocalizedExplanationPanel m_select_le;
        private ButtonLocalizedExplanationSelector bLESelector;
    }
}
