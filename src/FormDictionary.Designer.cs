namespace TalbeRel
{
    partial class FormDictionary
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.t_sym = new System.Windows.Forms.TextBox();
            this.t_guid = new System.Windows.Forms.TextBox();
            this.t_word = new System.Windows.Forms.TextBox();
            this.t_type = new System.Windows.Forms.TextBox();
            this.t_code = new System.Windows.Forms.TextBox();
            this.t_explanation = new System.Windows.Forms.TextBox();
            this.t_example = new System.Windows.Forms.TextBox();
            this.c_filter = new System.Windows.Forms.ComboBox();
            this.l_refresh = new System.Windows.Forms.LinkLabel();
            this.label_guid = new System.Windows.Forms.Label();
            this.l_save = new System.Windows.Forms.LinkLabel();
            this.l_tempAction = new System.Windows.Forms.LinkLabel();
            this.label_index = new System.Windows.Forms.Label();
            this.l_insert = new System.Windows.Forms.LinkLabel();
            this.l_checkWord = new System.Windows.Forms.LinkLabel();
            this.l_makeShortDic = new System.Windows.Forms.LinkLabel();
            this.textBox_pronounce = new System.Windows.Forms.TextBox();
            this.label_pronounce = new System.Windows.Forms.Label();
            this.textBox_refer = new System.Windows.Forms.TextBox();
            this.tabControl_works = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.linkLabel_hotWords = new System.Windows.Forms.LinkLabel();
            this.linkLabel_make10002013 = new System.Windows.Forms.LinkLabel();
            this.linkLabel_new1000words = new System.Windows.Forms.LinkLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.linkLabel_1200In30 = new System.Windows.Forms.LinkLabel();
            this.linkLabel_toeflLevel = new System.Windows.Forms.LinkLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_version = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.l_saveGuid = new System.Windows.Forms.LinkLabel();
            this.l_delete = new System.Windows.Forms.LinkLabel();
            this.checkBox_cloneInsert = new System.Windows.Forms.CheckBox();
            this.comboBox_level = new System.Windows.Forms.ComboBox();
            this.comboBox_course = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.l_publishLanguageFiles = new System.Windows.Forms.LinkLabel();
            this.textBox_log = new System.Windows.Forms.TextBox();
            this.l_lookupChinese = new System.Windows.Forms.LinkLabel();
            this.l_lookupEnglish = new System.Windows.Forms.LinkLabel();
            this.listBox_chinese = new System.Windows.Forms.ListBox();
            this.listBox_english = new System.Windows.Forms.ListBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.linkLabel_makeAnnfile = new System.Windows.Forms.LinkLabel();
            this.linkLabel_soundMake = new System.Windows.Forms.LinkLabel();
            this.linkLabel_nextdup = new System.Windows.Forms.LinkLabel();
            this.linkLabel_loadphonetic = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Ann64Xml = new System.Windows.Forms.LinkLabel();
            this.linkLabel_64XmlAnn = new System.Windows.Forms.LinkLabel();
            this.t_freq = new System.Windows.Forms.TextBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.linkLabel_makesound2 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.tabControl_works.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.Location = new System.Drawing.Point(233, 6);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView.RowTemplate.Height = 25;
            this.dataGridView.Size = new System.Drawing.Size(758, 268);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(230, 296);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Word";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(231, 341);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Explanation";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(423, 296);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Type";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(519, 296);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Sym";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(231, 416);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Example";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(231, 320);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Code";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(379, 318);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Guid";
            // 
            // t_sym
            // 
            this.t_sym.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_sym.Location = new System.Drawing.Point(549, 291);
            this.t_sym.Name = "t_sym";
            this.t_sym.Size = new System.Drawing.Size(403, 22);
            this.t_sym.TabIndex = 5;
            this.t_sym.TextChanged += new System.EventHandler(this.t_sym_TextChanged);
            this.t_sym.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_sym_KeyDown);
            // 
            // t_guid
            // 
            this.t_guid.Location = new System.Drawing.Point(414, 318);
            this.t_guid.Name = "t_guid";
            this.t_guid.ReadOnly = true;
            this.t_guid.Size = new System.Drawing.Size(154, 20);
            this.t_guid.TabIndex = 9;
            this.t_guid.TabStop = false;
            // 
            // t_word
            // 
            this.t_word.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_word.Location = new System.Drawing.Point(267, 293);
            this.t_word.Name = "t_word";
            this.t_word.Size = new System.Drawing.Size(155, 22);
            this.t_word.TabIndex = 3;
            this.t_word.TextChanged += new System.EventHandler(this.t_word_TextChanged);
            // 
            // t_type
            // 
            this.t_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_type.Location = new System.Drawing.Point(457, 292);
            this.t_type.Name = "t_type";
            this.t_type.Size = new System.Drawing.Size(59, 22);
            this.t_type.TabIndex = 4;
            this.t_type.TextChanged += new System.EventHandler(this.t_type_TextChanged);
            // 
            // t_code
            // 
            this.t_code.Location = new System.Drawing.Point(269, 318);
            this.t_code.Name = "t_code";
            this.t_code.Size = new System.Drawing.Size(96, 20);
            this.t_code.TabIndex = 12;
            this.t_code.TextChanged += new System.EventHandler(this.t_code_TextChanged);
            // 
            // t_explanation
            // 
            this.t_explanation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_explanation.Location = new System.Drawing.Point(234, 360);
            this.t_explanation.Multiline = true;
            this.t_explanation.Name = "t_explanation";
            this.t_explanation.Size = new System.Drawing.Size(757, 53);
            this.t_explanation.TabIndex = 6;
            this.t_explanation.TextChanged += new System.EventHandler(this.t_explanation_TextChanged);
            // 
            // t_example
            // 
            this.t_example.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_example.Location = new System.Drawing.Point(233, 436);
            this.t_example.Multiline = true;
            this.t_example.Name = "t_example";
            this.t_example.Size = new System.Drawing.Size(761, 49);
            this.t_example.TabIndex = 7;
            this.t_example.TextChanged += new System.EventHandler(this.t_example_TextChanged);
            this.t_example.Leave += new System.EventHandler(this.t_example_Leave);
            // 
            // c_filter
            // 
            this.c_filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_filter.FormattingEnabled = true;
            this.c_filter.Items.AddRange(new object[] {
            "",
            "E",
            "I",
            "I1",
            "I2",
            "I3",
            "T",
            "G",
            "S",
            "S1",
            "S2",
            "S3"});
            this.c_filter.Location = new System.Drawing.Point(114, 30);
            this.c_filter.Name = "c_filter";
            this.c_filter.Size = new System.Drawing.Size(23, 21);
            this.c_filter.TabIndex = 15;
            this.c_filter.TabStop = false;
            this.c_filter.Visible = false;
            // 
            // l_refresh
            // 
            this.l_refresh.AutoSize = true;
            this.l_refresh.Location = new System.Drawing.Point(152, 38);
            this.l_refresh.Name = "l_refresh";
            this.l_refresh.Size = new System.Drawing.Size(44, 13);
            this.l_refresh.TabIndex = 16;
            this.l_refresh.TabStop = true;
            this.l_refresh.Text = "Refresh";
            this.l_refresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_refresh_LinkClicked);
            // 
            // label_guid
            // 
            this.label_guid.AutoSize = true;
            this.label_guid.Location = new System.Drawing.Point(904, 320);
            this.label_guid.Name = "label_guid";
            this.label_guid.Size = new System.Drawing.Size(32, 13);
            this.label_guid.TabIndex = 17;
            this.label_guid.Text = "Code";
            // 
            // l_save
            // 
            this.l_save.AutoSize = true;
            this.l_save.Location = new System.Drawing.Point(88, 70);
            this.l_save.Name = "l_save";
            this.l_save.Size = new System.Drawing.Size(32, 13);
            this.l_save.TabIndex = 18;
            this.l_save.TabStop = true;
            this.l_save.Text = "Save";
            this.l_save.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_save_LinkClicked);
            // 
            // l_tempAction
            // 
            this.l_tempAction.AutoSize = true;
            this.l_tempAction.Location = new System.Drawing.Point(24, 159);
            this.l_tempAction.Name = "l_tempAction";
            this.l_tempAction.Size = new System.Drawing.Size(67, 13);
            this.l_tempAction.TabIndex = 19;
            this.l_tempAction.TabStop = true;
            this.l_tempAction.Text = "Temp Action";
            this.l_tempAction.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_tempAction_LinkClicked);
            // 
            // label_index
            // 
            this.label_index.AutoSize = true;
            this.label_index.Location = new System.Drawing.Point(962, 320);
            this.label_index.Name = "label_index";
            this.label_index.Size = new System.Drawing.Size(32, 13);
            this.label_index.TabIndex = 20;
            this.label_index.Text = "Code";
            // 
            // l_insert
            // 
            this.l_insert.AutoSize = true;
            this.l_insert.Location = new System.Drawing.Point(6, 25);
            this.l_insert.Name = "l_insert";
            this.l_insert.Size = new System.Drawing.Size(81, 13);
            this.l_insert.TabIndex = 21;
            this.l_insert.TabStop = true;
            this.l_insert.Text = "Insert New Line";
            this.l_insert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_insert_LinkClicked);
            // 
            // l_checkWord
            // 
            this.l_checkWord.AutoSize = true;
            this.l_checkWord.Location = new System.Drawing.Point(6, 70);
            this.l_checkWord.Name = "l_checkWord";
            this.l_checkWord.Size = new System.Drawing.Size(67, 13);
            this.l_checkWord.TabIndex = 22;
            this.l_checkWord.TabStop = true;
            this.l_checkWord.Text = "Check Word";
            this.l_checkWord.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_checkWord_LinkClicked);
            // 
            // l_makeShortDic
            // 
            this.l_makeShortDic.AutoSize = true;
            this.l_makeShortDic.Location = new System.Drawing.Point(6, 45);
            this.l_makeShortDic.Name = "l_makeShortDic";
            this.l_makeShortDic.Size = new System.Drawing.Size(84, 13);
            this.l_makeShortDic.TabIndex = 23;
            this.l_makeShortDic.TabStop = true;
            this.l_makeShortDic.Text = "Make Dictionary";
            this.l_makeShortDic.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_makeShortDic_LinkClicked);
            // 
            // textBox_pronounce
            // 
            this.textBox_pronounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_pronounce.Location = new System.Drawing.Point(684, 317);
            this.textBox_pronounce.Name = "textBox_pronounce";
            this.textBox_pronounce.Size = new System.Drawing.Size(108, 22);
            this.textBox_pronounce.TabIndex = 26;
            this.textBox_pronounce.TextChanged += new System.EventHandler(this.textBox_pronounce_TextChanged);
            // 
            // label_pronounce
            // 
            this.label_pronounce.AutoSize = true;
            this.label_pronounce.Location = new System.Drawing.Point(574, 321);
            this.label_pronounce.Name = "label_pronounce";
            this.label_pronounce.Size = new System.Drawing.Size(59, 13);
            this.label_pronounce.TabIndex = 25;
            this.label_pronounce.Text = "Pronounce";
            // 
            // textBox_refer
            // 
            this.textBox_refer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_refer.Location = new System.Drawing.Point(798, 317);
            this.textBox_refer.Name = "textBox_refer";
            this.textBox_refer.Size = new System.Drawing.Size(91, 22);
            this.textBox_refer.TabIndex = 27;
            this.textBox_refer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_refer_KeyDown);
            // 
            // tabControl_works
            // 
            this.tabControl_works.Controls.Add(this.tabPage1);
            this.tabControl_works.Controls.Add(this.tabPage2);
            this.tabControl_works.Controls.Add(this.tabPage3);
            this.tabControl_works.Location = new System.Drawing.Point(7, 6);
            this.tabControl_works.Name = "tabControl_works";
            this.tabControl_works.SelectedIndex = 0;
            this.tabControl_works.Size = new System.Drawing.Size(220, 479);
            this.tabControl_works.TabIndex = 28;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.linkLabel_toeflLevel);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.comboBox_level);
            this.tabPage1.Controls.Add(this.comboBox_course);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.l_refresh);
            this.tabPage1.Controls.Add(this.c_filter);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(212, 453);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Course";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.linkLabel_hotWords);
            this.groupBox4.Controls.Add(this.linkLabel_make10002013);
            this.groupBox4.Controls.Add(this.linkLabel_new1000words);
            this.groupBox4.Location = new System.Drawing.Point(11, 373);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(191, 74);
            this.groupBox4.TabIndex = 28;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Make 1000 New Words";
            // 
            // linkLabel_hotWords
            // 
            this.linkLabel_hotWords.AutoSize = true;
            this.linkLabel_hotWords.Location = new System.Drawing.Point(76, 43);
            this.linkLabel_hotWords.Name = "linkLabel_hotWords";
            this.linkLabel_hotWords.Size = new System.Drawing.Size(88, 13);
            this.linkLabel_hotWords.TabIndex = 26;
            this.linkLabel_hotWords.TabStop = true;
            this.linkLabel_hotWords.Text = "Make Hot Words";
            this.linkLabel_hotWords.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_hotWords_LinkClicked);
            // 
            // linkLabel_make10002013
            // 
            this.linkLabel_make10002013.AutoSize = true;
            this.linkLabel_make10002013.Location = new System.Drawing.Point(76, 24);
            this.linkLabel_make10002013.Name = "linkLabel_make10002013";
            this.linkLabel_make10002013.Size = new System.Drawing.Size(98, 13);
            this.linkLabel_make10002013.TabIndex = 25;
            this.linkLabel_make10002013.TabStop = true;
            this.linkLabel_make10002013.Text = "Make xml file(2013)";
            this.linkLabel_make10002013.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_make10002013_LinkClicked);
            // 
            // linkLabel_new1000words
            // 
            this.linkLabel_new1000words.AutoSize = true;
            this.linkLabel_new1000words.Location = new System.Drawing.Point(6, 24);
            this.linkLabel_new1000words.Name = "linkLabel_new1000words";
            this.linkLabel_new1000words.Size = new System.Drawing.Size(73, 13);
            this.linkLabel_new1000words.TabIndex = 24;
            this.linkLabel_new1000words.TabStop = true;
            this.linkLabel_new1000words.Text = "Make xml files";
            this.linkLabel_new1000words.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_new1000words_LinkClicked);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.linkLabel_1200In30);
            this.groupBox3.Location = new System.Drawing.Point(14, 308);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(191, 59);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Make 1200 in 30 days";
            // 
            // linkLabel_1200In30
            // 
            this.linkLabel_1200In30.AutoSize = true;
            this.linkLabel_1200In30.Location = new System.Drawing.Point(6, 24);
            this.linkLabel_1200In30.Name = "linkLabel_1200In30";
            this.linkLabel_1200In30.Size = new System.Drawing.Size(65, 13);
            this.linkLabel_1200In30.TabIndex = 24;
            this.linkLabel_1200In30.TabStop = true;
            this.linkLabel_1200In30.Text = "Make js files";
            this.linkLabel_1200In30.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_1200In30_LinkClicked);
            // 
            // linkLabel_toeflLevel
            // 
            this.linkLabel_toeflLevel.AutoSize = true;
            this.linkLabel_toeflLevel.Location = new System.Drawing.Point(13, 59);
            this.linkLabel_toeflLevel.Name = "linkLabel_toeflLevel";
            this.linkLabel_toeflLevel.Size = new System.Drawing.Size(85, 13);
            this.linkLabel_toeflLevel.TabIndex = 26;
            this.linkLabel_toeflLevel.TabStop = true;
            this.linkLabel_toeflLevel.Text = "Re-level content";
            this.linkLabel_toeflLevel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_toeflLevel_LinkClicked);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.textBox_version);
            this.groupBox2.Controls.Add(this.l_makeShortDic);
            this.groupBox2.Location = new System.Drawing.Point(11, 178);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(195, 121);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Make basic course files";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(103, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Version ( V2010.12 )";
            // 
            // textBox_version
            // 
            this.textBox_version.Location = new System.Drawing.Point(107, 22);
            this.textBox_version.Name = "textBox_version";
            this.textBox_version.Size = new System.Drawing.Size(86, 20);
            this.textBox_version.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.l_saveGuid);
            this.groupBox1.Controls.Add(this.l_delete);
            this.groupBox1.Controls.Add(this.checkBox_cloneInsert);
            this.groupBox1.Controls.Add(this.l_insert);
            this.groupBox1.Controls.Add(this.l_checkWord);
            this.groupBox1.Controls.Add(this.l_save);
            this.groupBox1.Location = new System.Drawing.Point(11, 74);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(195, 93);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Edit word";
            // 
            // l_saveGuid
            // 
            this.l_saveGuid.AutoSize = true;
            this.l_saveGuid.Location = new System.Drawing.Point(141, 70);
            this.l_saveGuid.Name = "l_saveGuid";
            this.l_saveGuid.Size = new System.Drawing.Size(55, 13);
            this.l_saveGuid.TabIndex = 25;
            this.l_saveGuid.TabStop = true;
            this.l_saveGuid.Text = "Save guid";
            this.l_saveGuid.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_saveGuid_LinkClicked);
            // 
            // l_delete
            // 
            this.l_delete.AutoSize = true;
            this.l_delete.Location = new System.Drawing.Point(6, 47);
            this.l_delete.Name = "l_delete";
            this.l_delete.Size = new System.Drawing.Size(143, 13);
            this.l_delete.TabIndex = 24;
            this.l_delete.TabStop = true;
            this.l_delete.Text = "Delete Lines ( start with zzzz)";
            this.l_delete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_delete_LinkClicked);
            // 
            // checkBox_cloneInsert
            // 
            this.checkBox_cloneInsert.AutoSize = true;
            this.checkBox_cloneInsert.Location = new System.Drawing.Point(91, 24);
            this.checkBox_cloneInsert.Name = "checkBox_cloneInsert";
            this.checkBox_cloneInsert.Size = new System.Drawing.Size(53, 17);
            this.checkBox_cloneInsert.TabIndex = 23;
            this.checkBox_cloneInsert.Text = "Clone";
            this.checkBox_cloneInsert.UseVisualStyleBackColor = true;
            // 
            // comboBox_level
            // 
            this.comboBox_level.FormattingEnabled = true;
            this.comboBox_level.Location = new System.Drawing.Point(58, 34);
            this.comboBox_level.Name = "comboBox_level";
            this.comboBox_level.Size = new System.Drawing.Size(50, 21);
            this.comboBox_level.TabIndex = 3;
            // 
            // comboBox_course
            // 
            this.comboBox_course.FormattingEnabled = true;
            this.comboBox_course.Location = new System.Drawing.Point(58, 8);
            this.comboBox_course.Name = "comboBox_course";
            this.comboBox_course.Size = new System.Drawing.Size(138, 21);
            this.comboBox_course.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(33, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Level";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Course";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.l_publishLanguageFiles);
            this.tabPage2.Controls.Add(this.textBox_log);
            this.tabPage2.Controls.Add(this.l_lookupChinese);
            this.tabPage2.Controls.Add(this.l_lookupEnglish);
            this.tabPage2.Controls.Add(this.listBox_chinese);
            this.tabPage2.Controls.Add(this.listBox_english);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(212, 453);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Language";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // l_publishLanguageFiles
            // 
            this.l_publishLanguageFiles.AutoSize = true;
            this.l_publishLanguageFiles.Location = new System.Drawing.Point(8, 433);
            this.l_publishLanguageFiles.Name = "l_publishLanguageFiles";
            this.l_publishLanguageFiles.Size = new System.Drawing.Size(116, 13);
            this.l_publishLanguageFiles.TabIndex = 7;
            this.l_publishLanguageFiles.TabStop = true;
            this.l_publishLanguageFiles.Text = "Publish Language Files";
            this.l_publishLanguageFiles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_publishLanguageFiles_LinkClicked);
            // 
            // textBox_log
            // 
            this.textBox_log.Location = new System.Drawing.Point(9, 166);
            this.textBox_log.Multiline = true;
            this.textBox_log.Name = "textBox_log";
            this.textBox_log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_log.Size = new System.Drawing.Size(198, 189);
            this.textBox_log.TabIndex = 6;
            // 
            // l_lookupChinese
            // 
            this.l_lookupChinese.AutoSize = true;
            this.l_lookupChinese.Location = new System.Drawing.Point(110, 144);
            this.l_lookupChinese.Name = "l_lookupChinese";
            this.l_lookupChinese.Size = new System.Drawing.Size(98, 13);
            this.l_lookupChinese.TabIndex = 5;
            this.l_lookupChinese.TabStop = true;
            this.l_lookupChinese.Text = "Lookup by Chinese";
            this.l_lookupChinese.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_lookupChinese_LinkClicked);
            // 
            // l_lookupEnglish
            // 
            this.l_lookupEnglish.AutoSize = true;
            this.l_lookupEnglish.Location = new System.Drawing.Point(5, 144);
            this.l_lookupEnglish.Name = "l_lookupEnglish";
            this.l_lookupEnglish.Size = new System.Drawing.Size(94, 13);
            this.l_lookupEnglish.TabIndex = 4;
            this.l_lookupEnglish.TabStop = true;
            this.l_lookupEnglish.Text = "Lookup by English";
            this.l_lookupEnglish.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.l_lookupEnglish_LinkClicked);
            // 
            // listBox_chinese
            // 
            this.listBox_chinese.FormattingEnabled = true;
            this.listBox_chinese.Location = new System.Drawing.Point(107, 30);
            this.listBox_chinese.Name = "listBox_chinese";
            this.listBox_chinese.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBox_chinese.Size = new System.Drawing.Size(103, 108);
            this.listBox_chinese.TabIndex = 3;
            // 
            // listBox_english
            // 
            this.listBox_english.FormattingEnabled = true;
            this.listBox_english.Location = new System.Drawing.Point(3, 30);
            this.listBox_english.Name = "listBox_english";
            this.listBox_english.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_english.Size = new System.Drawing.Size(103, 108);
            this.listBox_english.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(110, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "By Chinese";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "By English";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.linkLabel_makesound2);
            this.tabPage3.Controls.Add(this.linkLabel_makeAnnfile);
            this.tabPage3.Controls.Add(this.linkLabel_soundMake);
            this.tabPage3.Controls.Add(this.linkLabel_nextdup);
            this.tabPage3.Controls.Add(this.linkLabel_loadphonetic);
            this.tabPage3.Controls.Add(this.linkLabel_Ann64Xml);
            this.tabPage3.Controls.Add(this.linkLabel_64XmlAnn);
            this.tabPage3.Controls.Add(this.l_tempAction);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(212, 453);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Special";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
            // 
            // linkLabel_makeAnnfile
            // 
            this.linkLabel_makeAnnfile.AutoSize = true;
            this.linkLabel_makeAnnfile.Location = new System.Drawing.Point(24, 233);
            this.linkLabel_makeAnnfile.Name = "linkLabel_makeAnnfile";
            this.linkLabel_makeAnnfile.Size = new System.Drawing.Size(72, 13);
            this.linkLabel_makeAnnfile.TabIndex = 25;
            this.linkLabel_makeAnnfile.TabStop = true;
            this.linkLabel_makeAnnfile.Text = "Make Ann file";
            this.linkLabel_makeAnnfile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_makeAnnfile_LinkClicked);
            // 
            // linkLabel_soundMake
            // 
            this.linkLabel_soundMake.AutoSize = true;
            this.linkLabel_soundMake.Location = new System.Drawing.Point(24, 196);
            this.linkLabel_soundMake.Name = "linkLabel_soundMake";
            this.linkLabel_soundMake.Size = new System.Drawing.Size(68, 13);
            this.linkLabel_soundMake.TabIndex = 24;
            this.linkLabel_soundMake.TabStop = true;
            this.linkLabel_soundMake.Text = "Sound Make";
            this.linkLabel_soundMake.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_soundMake_LinkClicked);
            // 
            // linkLabel_nextdup
            // 
            this.linkLabel_nextdup.AutoSize = true;
            this.linkLabel_nextdup.Location = new System.Drawing.Point(24, 97);
            this.linkLabel_nextdup.Name = "linkLabel_nextdup";
            this.linkLabel_nextdup.Size = new System.Drawing.Size(120, 13);
            this.linkLabel_nextdup.TabIndex = 23;
            this.linkLabel_nextdup.TabStop = true;
            this.linkLabel_nextdup.Text = "Find next Dup for visible";
            this.linkLabel_nextdup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_nextdup_LinkClicked);
            // 
            // linkLabel_loadphonetic
            // 
            this.linkLabel_loadphonetic.AutoSize = true;
            this.linkLabel_loadphonetic.Location = new System.Drawing.Point(24, 67);
            this.linkLabel_loadphonetic.Name = "linkLabel_loadphonetic";
            this.linkLabel_loadphonetic.Size = new System.Drawing.Size(123, 13);
            this.linkLabel_loadphonetic.TabIndex = 22;
            this.linkLabel_loadphonetic.TabStop = true;
            this.linkLabel_loadphonetic.Text = "Load Phonetic for visible";
            this.linkLabel_loadphonetic.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_loadphonetic_LinkClicked);
            // 
            // linkLabel_Ann64Xml
            // 
            this.linkLabel_Ann64Xml.AutoSize = true;
            this.linkLabel_Ann64Xml.Location = new System.Drawing.Point(24, 40);
            this.linkLabel_Ann64Xml.Name = "linkLabel_Ann64Xml";
            this.linkLabel_Ann64Xml.Size = new System.Drawing.Size(75, 13);
            this.linkLabel_Ann64Xml.TabIndex = 21;
            this.linkLabel_Ann64Xml.TabStop = true;
            this.linkLabel_Ann64Xml.Text = "Ann to 64XML";
            this.linkLabel_Ann64Xml.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Ann64Xml_LinkClicked);
            // 
            // linkLabel_64XmlAnn
            // 
            this.linkLabel_64XmlAnn.AutoSize = true;
            this.linkLabel_64XmlAnn.Location = new System.Drawing.Point(24, 13);
            this.linkLabel_64XmlAnn.Name = "linkLabel_64XmlAnn";
            this.linkLabel_64XmlAnn.Size = new System.Drawing.Size(75, 13);
            this.linkLabel_64XmlAnn.TabIndex = 20;
            this.linkLabel_64XmlAnn.TabStop = true;
            this.linkLabel_64XmlAnn.Text = "64XML to Ann";
            this.linkLabel_64XmlAnn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_64XmlAnn_LinkClicked);
            // 
            // t_freq
            // 
            this.t_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_freq.Location = new System.Drawing.Point(958, 290);
            this.t_freq.Name = "t_freq";
            this.t_freq.Size = new System.Drawing.Size(36, 22);
            this.t_freq.TabIndex = 29;
            this.t_freq.TextChanged += new System.EventHandler(this.t_freq_TextChanged);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // linkLabel_makesound2
            // 
            this.linkLabel_makesound2.AutoSize = true;
            this.linkLabel_makesound2.Location = new System.Drawing.Point(24, 274);
            this.linkLabel_makesound2.Name = "linkLabel_makesound2";
            this.linkLabel_makesound2.Size = new System.Drawing.Size(77, 13);
            this.linkLabel_makesound2.TabIndex = 26;
            this.linkLabel_makesound2.TabStop = true;
            this.linkLabel_makesound2.Text = "Sound Make 2";
            this.linkLabel_makesound2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_makesound2_LinkClicked);
            // 
            // FormDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 494);
            this.Controls.Add(this.t_freq);
            this.Controls.Add(this.tabControl_works);
            this.Controls.Add(this.textBox_refer);
            this.Controls.Add(this.textBox_pronounce);
            this.Controls.Add(this.label_pronounce);
            this.Controls.Add(this.label_index);
            this.Controls.Add(this.label_guid);
            this.Controls.Add(this.t_example);
            this.Controls.Add(this.t_explanation);
            this.Controls.Add(this.t_code);
            this.Controls.Add(this.t_type);
            this.Controls.Add(this.t_word);
            this.Controls.Add(this.t_guid);
            this.Controls.Add(this.t_sym);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView);
            this.Name = "FormDictionary";
            this.Text = "Dictionary Support";
            this.Load += new System.EventHandler(this.FormDictionary_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.tabControl_works.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox t_sym;
        private System.Windows.Forms.TextBox t_guid;
        private System.Windows.Forms.TextBox t_word;
        private System.Windows.Forms.TextBox t_type;
        private System.Windows.Forms.TextBox t_code;
        private System.Windows.Forms.TextBox t_explanation;
        private System.Windows.Forms.TextBox t_example;
        private System.Windows.Forms.ComboBox c_filter;
        private System.Windows.Forms.LinkLabel l_refresh;
        private System.Windows.Forms.Label label_guid;
        private System.Windows.Forms.LinkLabel l_save;
        private System.Windows.Forms.LinkLabel l_tempAction;
        private System.Windows.Forms.Label label_index;
        private System.Windows.Forms.LinkLabel l_insert;
        private System.Windows.Forms.LinkLabel l_checkWord;
        private System.Windows.Forms.LinkLabel l_makeShortDic;
        private System.Windows.Forms.TextBox textBox_pronounce;
        private System.Windows.Forms.Label label_pronounce;
        private System.Windows.Forms.TextBox textBox_refer;
        private System.Windows.Forms.TabControl tabControl_works;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox comboBox_level;
        private System.Windows.Forms.ComboBox comboBox_course;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_cloneInsert;
        private System.Windows.Forms.TextBox t_freq;
        private System.Windows.Forms.LinkLabel l_delete;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_version;
        private System.Windows.Forms.ListBox listBox_chinese;
        private System.Windows.Forms.ListBox listBox_english;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_log;
        private System.Windows.Forms.LinkLabel l_lookupChinese;
        private System.Windows.Forms.LinkLabel l_lookupEnglish;
        private System.Windows.Forms.LinkLabel l_publishLanguageFiles;
        private System.Windows.Forms.LinkLabel linkLabel_Ann64Xml;
        private System.Windows.Forms.LinkLabel linkLabel_64XmlAnn;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.LinkLabel linkLabel_toeflLevel;
        private System.Windows.Forms.LinkLabel linkLabel_loadphonetic;
        private System.Windows.Forms.LinkLabel linkLabel_nextdup;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.LinkLabel linkLabel_1200In30;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.LinkLabel linkLabel_new1000words;
        private System.Windows.Forms.LinkLabel l_saveGuid;
        private System.Windows.Forms.LinkLabel linkLabel_make10002013;
        private System.Windows.Forms.LinkLabel linkLabel_soundMake;
        private System.Windows.Forms.LinkLabel linkLabel_hotWords;
        private System.Windows.Forms.LinkLabel linkLabel_makeAnnfile;
        private System.Windows.Forms.LinkLabel linkLabel_makesound2;



    }
}
