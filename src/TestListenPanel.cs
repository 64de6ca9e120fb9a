/*
 * Runs the listening step of a word test as a WinForms user control. It shows an answer sheet of
 * every item, an indication of which number to fill in, and a text box for the typed word, and it
 * speaks words through the shared speech voice in caller.gVars. All test state lives in the
 * TestPanel given to SetCaller: status, the item strings a2, the order array aac2, the position
 * ac2 and the guid list used to fetch dictionary rows from MainForm. Navigation saves the typed
 * text into the current item, moves ac2 with wraparound, then redraws through GetTestIndication
 * and NewListeningLine.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SpeechLib;

namespace TalbeRel {
public class TestListenPanel : System.Windows.Forms.UserControl {
	private PanelResizeHelper panelResize;
	private MainForm caller;
	private TestPanel test;
	/// <summary>
	/// Set true on Enter and false on Leave; GetTestIndication speaks the dictionary word only
	/// while it is true.
	/// </summary>
	private bool bListening;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel panel;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.GroupBox groupBox_test;
	private System.Windows.Forms.CheckBox m_test_listening_wordYouInput;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label m_test_word_keyboardHint_label;
	private System.Windows.Forms.RichTextBox m_listening_answer;
	private System.Windows.Forms.Label label_word;
	private System.Windows.Forms.Label label_listening;
	private System.Windows.Forms.Button m_listening_previous;
	private System.Windows.Forms.RichTextBox m_listening_indication;
	private System.Windows.Forms.Button m_listening_next;
	private System.Windows.Forms.TextBox m_listening_word;
	private System.Windows.Forms.Button m_listening_speech;

	public TestListenPanel() {
		InitializeComponent();
	}
	public void SetCaller(MainForm _caller, TestPanel _test) {
		this.caller = _caller;
		this.test = _test;
		// Controls are registered before InitParas, and the first Resize is applied only after
		// that; the Resize handler skips resizing until this helper exists.
		panelResize = new PanelResizeHelper(panel, this.m_listening_answer);
		panelResize.AddControlResized(this.m_listening_word, "width");
		panelResize.AddControlResized(this.m_listening_indication, "width");
		panelResize.AddControlResized(this.label_listening, "none");
		panelResize.AddControlResized(this.label_word, "none");
		panelResize.AddControlResized(this.groupBox_test, "none");
		panelResize.InitParas();
		panelResize.Resize();
		CommonTools.SetControlFontBySize(this.m_listening_word);
	}
	private void TestListenPanel_Load(object sender, System.EventArgs e) {
	}

	private void TestListenPanel_Resize(object sender, System.EventArgs e) {
		if (panelResize != null) {
			panelResize.Resize();
		}	
	}
	/// <summary>
	/// Only status "test" redraws the current item and focuses the word box; every other status
	/// clears the three text areas. Each branch re-reads the auto-read checkbox from the
	/// "test_auto_Reading_word" attribute with default "1".
	/// </summary>
	public void AdjustByStatus() {
		if (test.status.Equals("ready")) {
			this.m_listening_indication.Text = "";
			this.m_listening_word.Text = "";
			this.m_listening_answer.Text = "";
			this.m_test_listening_wordYouInput.Checked = caller.gVars.GetCurBoolAttribute("test_auto_Reading_word", "1");
		} else if (test.status.Equals("test")) {
			GetTestIndication();
			NewListeningLine(test.a2[test.aac2[0]]);
			this.m_test_listening_wordYouInput.Checked = caller.gVars.GetCurBoolAttribute("test_auto_Reading_word", "1");
			SetWorkAreaFocus();
		} else {
			this.m_listening_indication.Text = "";
			this.m_listening_word.Text = "";
			this.m_listening_answer.Text = "";
			this.m_test_listening_wordYouInput.Checked = caller.gVars.GetCurBoolAttribute("test_auto_Reading_word", "1");
		}
	}
	// 初始化分析界面题目，朗读
	private void GetTestIndication() {
		if (!test.status.Equals("test")) {
			this.m_listening_indication.Text = "";
			this.m_listening_word.Text = "";
			this.m_listening_answer.Text = "";
			return;
		}
		// ac2 indexes aac2, and that value indexes both guids and a2; with no matching row the
		// method returns before any redraw.
		DataRow r = caller.GetMainDicRowByGuid(test.guids[test.aac2[test.ac2]]);
		if (r == null) return;	
		string strAnswer = "";
		string strWord = r["Word"].ToString();
		this.m_listening_indication.Text = "Please input NO. " + Convert.ToString(test.ac2 + 1);
		// One block per guid, in aac2 order; an item "abc" adds " \n[ abc ]       \n".
		for (int i = 0; i < test.guids.Count; i++) {
			strAnswer = strAnswer + " \n";
			int j = test.aac2[i];
			strAnswer = strAnswer + "[ " + test.a2[j] + " ] ";
			strAnswer = strAnswer + "      ";
			strAnswer = strAnswer + "\n";
		}
		this.m_listening_answer.Text = strAnswer;
		Utilities.SetRtfStringColor(m_listening_answer, null, "\\cf1 ");
		// The word box gets the text after the first run of six spaces in the current item: for
		// "xy      abc", IndexOf gives 2 and Substring(8) gives "abc". With no such run, IndexOf
		// gives -1, so Substring(5) is taken.
		this.m_listening_word.Text = test.a2[test.aac2[test.ac2]].Substring(6 + test.a2[test.aac2[test.ac2]].IndexOf("      "));
		// 朗读单词「本身」
		if(bListening) {
			for (int i = 0; i < 1; i++) {
				caller.gVars.vox.Speak(strWord, SpeechVoiceSpeakFlags.SVSFlagsAsync);
			}
		}
		// 监听文本框自动滚动
		int k = test.ac2 == 0 ? test.ac2 : test.ac2 - 1; // 第一条不需要滚动
		Utilities.MoveScrollOfRichBox(m_listening_answer, test.a2[test.aac2[k]]);
	}
	// 新的听力环节
	private void NewListeningLine(string str) {
		if (!test.status.Equals("test")) {
			this.m_listening_indication.Text = "";
			this.m_listening_word.Text = "";
			this.m_listening_answer.Text = "";
			return;
		}
		// Reads the word box, which GetTestIndication has just filled, rather than the argument.
		// The label counts against Utilities.contentNumberPerTest, not guids.Count.
		string strWord = m_listening_word.Text;
		if(m_test_listening_wordYouInput.Checked) {
			caller.gVars.vox.Speak(strWord, SpeechVoiceSpeakFlags.SVSFlagsAsync);
		}
		label_word.Text = "Word : This is No:" + Convert.ToString(test.ac2 + 1) + " in " + Convert.ToString(Utilities.contentNumberPerTest) + ".";
	}
	// 结束听力环节(处理输入)
	private void EndListeningLine() {
		if (!test.status.Equals("test")) {
			this.m_listening_indication.Text = "";
			this.m_listening_word.Text = "";
			this.m_listening_answer.Text = "";
			return;
		}
		// Speaks the typed text; in the Return handler this runs before the box is cleared, so the
		// order of those two steps matters.
		if (m_test_listening_wordYouInput.Checked) {
			string strWord = m_listening_word.Text;
			caller.gVars.vox.Speak(strWord, SpeechVoiceSpeakFlags.SVSFlagsAsync);
		}
	}
	//////////////////////////////////////////////////////////////////////////////////////////
	// 处理用户表单界面键盘和命令事件
	//////////////////////////////////////////////////////////////////////////////////////////

	// 听力面板激活
	private void TestListenPanel_Enter(object sender, System.EventArgs e) {
		if (test.a2 == null) {
			return;
		}
		// Entering the panel enables speech in GetTestIndication and speaks the dictionary word of
		// the current item.
		this.bListening = true;
		// 读出单词原音
		DataRow r = caller.GetMainDicRowByGuid(test.guids[test.aac2[test.ac2]]);
		if (r == null) return;	
		string strWord = r["Word"].ToString();
		caller.gVars.vox.Speak(strWord, SpeechVoiceSpeakFlags.SVSFlagsAsync);
		// 初始化单词输入focus
		this.SetWorkAreaFocus();
	}
	private void TestListenPanel_Leave(object sender, System.EventArgs e) {
		this.bListening = false;
	}
	public void SetWorkAreaFocus() {
		this.m_listening_word.Focus();
	}
	private void m_test_listening_wordYouInput_Click(object sender, System.EventArgs e) {
		SetWorkAreaFocus();
	}
	// 试听面板鼠标事件处理
	private void m_listening_previous_Click(object sender, System.EventArgs e) {	
		if (test.a2 == null) {
			return;
		}
		// 保持输入
		test.a2[test.aac2[test.ac2]] = test.MergeValue(test.a2[test.aac2[test.ac2]], m_listening_word.Text);
		m_listening_word.Text = "";
		// 向前
		test.ac2--;
		// Wraps backward: stepping from 0 lands on the last item, guids.Count - 1.
		if (test.ac2 == -1) {
			test.ac2 = test.guids.Count - 1;
		}
		GetTestIndication();
		NewListeningLine(test.a2[test.aac2[test.ac2]]);
		m_listening_word.Focus();
	}
	private void m_listening_next_Click(object sender, System.EventArgs e) {
		if (test.a2 == null) {
			return;
		}
		// 保持输入
		test.a2[test.aac2[test.ac2]] = test.MergeValue(test.a2[test.aac2[test.ac2]], m_listening_word.Text);
		m_listening_word.Text = "";
		// 向后
		test.ac2++;
		// Wraps forward: with 3 items, ac2 goes 2 → 3 → 0.
		if (test.ac2 == test.guids.Count) {
			test.ac2 = 0;
		}
		GetTestIndication();
		NewListeningLine(test.a2[test.aac2[test.ac2]]);
		m_listening_word.Focus();
	}
	private void m_listening_word_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
		// 用户表格无效
		if (test.a2 == null) {
			return;
		}
		// The length test is always true, so any Return, even on an empty box, saves the input and
		// moves to the next item.
		if (e.KeyCode == Keys.Return && m_listening_word.Text.Length >= 0) {
			// 保存输入
			test.a2[test.aac2[test.ac2]] = test.MergeValue(test.a2[test.aac2[test.ac2]], m_listening_word.Text);
			// 跳转(最后一个从第一个开始)
			EndListeningLine();
			this.m_listening_word.Text = "";
			test.ac2++;
			if (test.ac2 == test.guids.Count) {
				test.ac2 = 0;
			}
			GetTestIndication();
			NewListeningLine(test.a2[test.aac2[test.ac2]]);
		}
	}
	private void m_listening_speech_Click(object sender, System.EventArgs e) {
		if (test.a2 == null) {
			return;
		}
		// 读出单词原音
		DataRow r = caller.GetMainDicRowByGuid(test.guids[test.aac2[test.ac2]]);
		if (r == null) return;	
		string strWord = r["Word"].ToString();
		caller.gVars.vox.Speak(strWord, SpeechVoiceSpeakFlags.SVSFlagsAsync);
		// 返回输入
		m_listening_word.Focus();
	}
	// 处理动作快捷键
	public void KeyDownActions(KeyEventArgs e) {
		// F1 speaks the typed text and F2 the dictionary word. Down and Up reuse the next and
		// previous handlers, which do their own a2 check.
		if (test.guids == null || test.guids.Count == 0) {
			return;
		}
		if (e.KeyCode == Keys.F1) {
			string strWord = m_listening_word.Text;
			caller.gVars.vox.Speak(strWord, SpeechVoiceSpeakFlags.SVSFlagsAsync);
		}
		if (e.KeyCode == Keys.F2) {
			DataRow r = caller.GetMainDicRowByGuid(test.guids[test.aac2[test.ac2]]);
			if (r == null) return;	
			string strWord = r["Word"].ToString();
			caller.gVars.vox.Speak(strWord, SpeechVoiceSpeakFlags.SVSFlagsAsync);
		}
		if (e.KeyCode == Keys.Down) {
			m_listening_next_Click(null, null);
		}
		if (e.KeyCode == Keys.Up) {
			m_listening_previous_Click(null, null);
		}	
	}
	/// <summary>
	/// Returns the typed word with surrounding whitespace removed.
	/// </summary>
	public string UserInput() {
		return m_listening_word.Text.Trim();
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Component Designer generated code
	/// <summary>
	/// Builds the designer layout and wires the click, key, Enter, Leave and Resize handlers, with
	/// layout suspended until every control has been added.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestListenPanel));
		this.panel = new System.Windows.Forms.Panel();
		this.m_listening_speech = new System.Windows.Forms.Button();
		this.label3 = new System.Windows.Forms.Label();
		this.groupBox_test = new System.Windows.Forms.GroupBox();
		this.m_test_listening_wordYouInput = new System.Windows.Forms.CheckBox();
		this.label4 = new System.Windows.Forms.Label();
		this.m_test_word_keyboardHint_label = new System.Windows.Forms.Label();
		this.m_listening_answer = new System.Windows.Forms.RichTextBox();
		this.label_word = new System.Windows.Forms.Label();
		this.label_listening = new System.Windows.Forms.Label();
		this.m_listening_previous = new System.Windows.Forms.Button();
		this.m_listening_indication = new System.Windows.Forms.RichTextBox();
		this.m_listening_next = new System.Windows.Forms.Button();
		this.m_listening_word = new System.Windows.Forms.TextBox();
		this.panel.SuspendLayout();
		this.groupBox_test.SuspendLayout();
		this.SuspendLayout();
		// 
		// panel
		// 
		this.panel.Controls.Add(this.m_listening_speech);
		this.panel.Controls.Add(this.label3);
		this.panel.Controls.Add(this.groupBox_test);
		this.panel.Controls.Add(this.m_listening_answer);
		this.panel.Controls.Add(this.label_word);
		this.panel.Controls.Add(this.label_listening);
		this.panel.Controls.Add(this.m_listening_previous);
		this.panel.Controls.Add(this.m_listening_indication);
		this.panel.Controls.Add(this.m_listening_next);
		this.panel.Controls.Add(this.m_listening_word);
		this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel.Location = new System.Drawing.Point(0, 0);
		this.panel.Name = "panel";
		this.panel.Size = new System.Drawing.Size(387, 269);
		this.panel.TabIndex = 0;
		// 
		// m_listening_speech
		// 
		this.m_listening_speech.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_listening_speech.BackgroundImage")));
		this.m_listening_speech.Cursor = System.Windows.Forms.Cursors.Hand;
		this.m_listening_speech.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.m_listening_speech.Location = new System.Drawing.Point(361, 103);
		this.m_listening_speech.Name = "m_listening_speech";
		this.m_listening_speech.Size = new System.Drawing.Size(19, 12);
		this.m_listening_speech.TabIndex = 47;
		this.m_listening_speech.UseVisualStyleBackColor = true;
		this.m_listening_speech.Click += new System.EventHandler(this.m_listening_speech_Click);
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.ForeColor = System.Drawing.Color.MediumBlue;
		this.label3.Location = new System.Drawing.Point(4, 4);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(195, 13);
		this.label3.TabIndex = 38;
		this.label3.Text = "Answer Sheet : Input word by Indication";
		// 
		// groupBox_test
		// 
		this.groupBox_test.Controls.Add(this.m_test_listening_wordYouInput);
		this.groupBox_test.Controls.Add(this.label4);
		this.groupBox_test.Controls.Add(this.m_test_word_keyboardHint_label);
		this.groupBox_test.Location = new System.Drawing.Point(4, 209);
		this.groupBox_test.Name = "groupBox_test";
		this.groupBox_test.Size = new System.Drawing.Size(379, 55);
		this.groupBox_test.TabIndex = 46;
		this.groupBox_test.TabStop = false;
		this.groupBox_test.Text = "Read Settings";
		// 
		// m_test_listening_wordYouInput
		// 
		this.m_test_listening_wordYouInput.AutoSize = true;
		this.m_test_listening_wordYouInput.ForeColor = System.Drawing.Color.RoyalBlue;
		this.m_test_listening_wordYouInput.Location = new System.Drawing.Point(81, 16);
		this.m_test_listening_wordYouInput.Name = "m_test_listening_wordYouInput";
		this.m_test_listening_wordYouInput.Size = new System.Drawing.Size(103, 17);
		this.m_test_listening_wordYouInput.TabIndex = 0;
		this.m_test_listening_wordYouInput.TabStop = false;
		this.m_test_listening_wordYouInput.Text = "Word(You input)";
		this.m_test_listening_wordYouInput.UseVisualStyleBackColor = true;
		this.m_test_listening_wordYouInput.Click += new System.EventHandler(this.m_test_listening_wordYouInput_Click);
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.ForeColor = System.Drawing.Color.RoyalBlue;
		this.label4.Location = new System.Drawing.Point(38, 21);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(41, 13);
		this.label4.TabIndex = 1;
		this.label4.Text = "Auto :  ";
		// 
		// m_test_word_keyboardHint_label
		// 
		this.m_test_word_keyboardHint_label.AutoSize = true;
		this.m_test_word_keyboardHint_label.ForeColor = System.Drawing.Color.RoyalBlue;
		this.m_test_word_keyboardHint_label.Location = new System.Drawing.Point(24, 36);
		this.m_test_word_keyboardHint_label.Name = "m_test_word_keyboardHint_label";
		this.m_test_word_keyboardHint_label.Size = new System.Drawing.Size(304, 13);
		this.m_test_word_keyboardHint_label.TabIndex = 0;
		this.m_test_word_keyboardHint_label.Text = "Manual :   [F1] Read Word (You input)    [F2] Repeat Indication";
		// 
		// m_listening_answer
		// 
		this.m_listening_answer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.m_listening_answer.Location = new System.Drawing.Point(4, 20);
		this.m_listening_answer.Name = "m_listening_answer";
		this.m_listening_answer.ReadOnly = true;
		this.m_listening_answer.Size = new System.Drawing.Size(378, 78);
		this.m_listening_answer.TabIndex = 39;
		this.m_listening_answer.Text = "";
		// 
		// label_word
		// 
		this.label_word.AutoSize = true;
		this.label_word.ForeColor = System.Drawing.Color.MediumBlue;
		this.label_word.Location = new System.Drawing.Point(4, 159);
		this.label_word.Name = "label_word";
		this.label_word.Size = new System.Drawing.Size(33, 13);
		this.label_word.TabIndex = 45;
		this.label_word.Text = "Word";
		// 
		// label_listening
		// 
		this.label_listening.AutoSize = true;
		this.label_listening.ForeColor = System.Drawing.Color.MediumBlue;
		this.label_listening.Location = new System.Drawing.Point(4, 101);
		this.label_listening.Name = "label_listening";
		this.label_listening.Size = new System.Drawing.Size(53, 13);
		this.label_listening.TabIndex = 40;
		this.label_listening.Text = "Indication";
		// 
		// m_listening_previous
		// 
		this.m_listening_previous.Image = global::TalbeRel.Properties.Resources.previous22;
		this.m_listening_previous.Location = new System.Drawing.Point(300, 153);
		this.m_listening_previous.Name = "m_listening_previous";
		this.m_listening_previous.Size = new System.Drawing.Size(38, 22);
		this.m_listening_previous.TabIndex = 44;
		this.m_listening_previous.UseVisualStyleBackColor = true;
		this.m_listening_previous.Click += new System.EventHandler(this.m_listening_previous_Click);
		// 
		// m_listening_indication
		// 
		this.m_listening_indication.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.m_listening_indication.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.m_listening_indication.ForeColor = System.Drawing.Color.MidnightBlue;
		this.m_listening_indication.Location = new System.Drawing.Point(4, 117);
		this.m_listening_indication.Name = "m_listening_indication";
		this.m_listening_indication.ReadOnly = true;
		this.m_listening_indication.Size = new System.Drawing.Size(379, 34);
		this.m_listening_indication.TabIndex = 41;
		this.m_listening_indication.Text = "";
		// 
		// m_listening_next
		// 
		this.m_listening_next.Image = global::TalbeRel.Properties.Resources.next22;
		this.m_listening_next.Location = new System.Drawing.Point(344, 153);
		this.m_listening_next.Name = "m_listening_next";
		this.m_listening_next.Size = new System.Drawing.Size(38, 22);
		this.m_listening_next.TabIndex = 43;
		this.m_listening_next.UseVisualStyleBackColor = true;
		this.m_listening_next.Click += new System.EventHandler(this.m_listening_next_Click);
		// 
		// m_listening_word
		// 
		this.m_listening_word.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.m_listening_word.ForeColor = System.Drawing.Color.Indigo;
		this.m_listening_word.Location = new System.Drawing.Point(4, 177);
		this.m_listening_word.Name = "m_listening_word";
		this.m_listening_word.Size = new System.Drawing.Size(378, 26);
		this.m_listening_word.TabIndex = 42;
		this.m_listening_word.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listening_word_KeyDown);
		// 
		// TestListenPanel
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.panel);
		this.Name = "TestListenPanel";
		this.Size = new System.Drawing.Size(387, 269);
		this.Load += new System.EventHandler(this.TestListenPanel_Load);
		this.Leave += new System.EventHandler(this.TestListenPanel_Leave);
		this.Resize += new System.EventHandler(this.TestListenPanel_Resize);
		this.Enter += new System.EventHandler(this.TestListenPanel_Enter);
		this.panel.ResumeLayout(false);
		this.panel.PerformLayout();
		this.groupBox_test.ResumeLayout(false);
		this.groupBox_test.PerformLayout();
		this.ResumeLayout(false);
	}
	#endregion
}
}
