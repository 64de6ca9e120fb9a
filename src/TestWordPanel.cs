/*
 * Runs one text-entry part of a test over state held by the TestPanel passed to SetCaller: the
 * guids list, the part's answer-slot array, its slot-order array, its current position and the
 * status string. SetCaller must come before the other public calls, since they read test. The
 * position AC indexes the order array, whose value picks both the guid and the answer slot, so
 * questions can be shown in an order of their own. MoveQuestion writes the typed text into the
 * current slot through MergeValue before moving, and GetTestIndication then redraws the answer
 * sheet, the question and the kept answer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel {
/// <summary>
/// The Word Meaning part of the test: shows each word's explanation and takes the word. It works
/// on the test's a0/aac0/ac0 as TestListenPanel works on a2/aac2/ac2; TestSentencePanel reuses it
/// on a1/aac1/ac1.
/// </summary>
public class TestWordPanel : System.Windows.Forms.UserControl {
	private PanelResizeHelper panelResize;
	private MainForm caller;
	private TestPanel test;
	/// <summary>
	/// 0 for Word Meaning (a0, aac0, ac0), 1 for Match Sentence (a1, aac1, ac1).
	/// </summary>
	protected int part = 0;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel panel;
	private System.Windows.Forms.Label label3;
	protected System.Windows.Forms.Label label_indication;
	private System.Windows.Forms.RichTextBox m_word_answer;
	private System.Windows.Forms.Label label_word;
	private System.Windows.Forms.Button m_word_previous;
	private System.Windows.Forms.RichTextBox m_word_indication;
	private System.Windows.Forms.Button m_word_next;
	private System.Windows.Forms.TextBox m_word_word;

	public TestWordPanel() {
		InitializeComponent();
	}
	public void SetCaller(MainForm _caller, TestPanel _test) {
		this.caller = _caller;
		this.test = _test;
		panelResize = new PanelResizeHelper(panel, this.m_word_answer);
		panelResize.AddControlResized(this.m_word_word, "width");
		panelResize.AddControlResized(this.m_word_indication, "width");
		panelResize.AddControlResized(this.label_indication, "none");
		panelResize.AddControlResized(this.label_word, "none");
		panelResize.AddControlResized(this.m_word_previous, "none");
		panelResize.AddControlResized(this.m_word_next, "none");
		panelResize.InitParas();
		panelResize.Resize();
		CommonTools.SetControlFontBySize(this.m_word_word);
	}
	private void TestWordPanel_Resize(object sender, System.EventArgs e) {
		// Resize can fire before SetCaller has built the helper.
		if (panelResize != null) {
			panelResize.Resize();
		}
	}
	// This part's answer slots, slot order and current display position.
	private string[] A { get { return part == 0 ? test.a0 : test.a1; } }
	private int[] AAC { get { return part == 0 ? test.aac0 : test.aac1; } }
	private int AC {
		get { return part == 0 ? test.ac0 : test.ac1; }
		set { if (part == 0) test.ac0 = value; else test.ac1 = value; }
	}
	/// <summary>
	/// The question shown for a word.
	/// </summary>
	protected virtual string Indication(DataRow r) {
		return r["Explanation"].ToString();
	}
	public void AdjustByStatus() {
		// Outside the "test" status the fields are blanked, so no question or answer stays on
		// screen.
		if (test.status.Equals("test")) {
			GetTestIndication();
			SetWorkAreaFocus();
		} else {
			this.m_word_indication.Text = "";
			this.m_word_word.Text = "";
			this.m_word_answer.Text = "";
			this.label_word.Text = "Word";
		}
	}
	// Shows the answer sheet, the current question and its kept answer.
	private void GetTestIndication() {
		DataRow r = caller.GetMainDicRowByGuid(test.guids[AAC[AC]]);
		// A guid with no row in the main dictionary leaves the display as it was.
		if (r == null) return;
		string strAnswer = "";
		// The sheet lists every slot in display order, one bracketed line each.
		for (int i = 0; i < test.guids.Count; i++) {
			strAnswer = strAnswer + " \n[ " + A[AAC[i]] + " ]       \n";
		}
		this.m_word_answer.Text = strAnswer;
		Utilities.SetRtfStringColor(m_word_answer, null, "\\cf1 ");
		this.m_word_indication.Text = Indication(r);
		// The kept answer is the text after the first run of six spaces in the slot: for a slot "x
		// abc", IndexOf gives 1 and Substring(7) yields "abc".
		this.m_word_word.Text = A[AAC[AC]].Substring(6 + A[AAC[AC]].IndexOf("      "));
		label_word.Text = "Word : This is No:" + Convert.ToString(AC + 1) + " in " + Convert.ToString(test.guids.Count) + ".";
		// k is the previous position, or 0 at the first question; that slot's text is what the
		// sheet is scrolled by.
		int k = AC == 0 ? AC : AC - 1;
		Utilities.MoveScrollOfRichBox(m_word_answer, A[AAC[k]]);
	}
	// Keeps the input and moves step questions on; the last is followed by the first.
	private void MoveQuestion(int step) {
		// When there are no answer slots yet or the test is not running, input is neither kept nor
		// moved.
		if (A == null || !test.status.Equals("test")) {
			return;
		}
		A[AAC[AC]] = test.MergeValue(A[AAC[AC]], m_word_word.Text);
		// Adding the count before the modulo keeps the result non-negative: with 5 questions, step
		// -1 from 0 gives (0 - 1 + 5) % 5 = 4, and step 1 from 4 gives 0.
		AC = (AC + step + test.guids.Count) % test.guids.Count;
		GetTestIndication();
		m_word_word.Focus();
	}
	public void SetWorkAreaFocus() {
		this.m_word_word.Focus();
	}
	private void m_word_previous_Click(object sender, System.EventArgs e) {
		MoveQuestion(-1);
	}
	private void m_word_next_Click(object sender, System.EventArgs e) {
		MoveQuestion(1);
	}
	private void m_word_word_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
		if (e.KeyCode == Keys.Return) {
			MoveQuestion(1);
		}
	}
	public void KeyDownActions(KeyEventArgs e) {
		// Without questions, the modulo in MoveQuestion would divide by zero.
		if (test.guids == null || test.guids.Count == 0) {
			return;
		}
		if (e.KeyCode == Keys.Down) {
			MoveQuestion(1);
		}
		if (e.KeyCode == Keys.Up) {
			MoveQuestion(-1);
		}
	}
	public string UserInput() {
		// The current question's text is only merged into its slot on a move, so this returns what
		// is typed now, trimmed.
		return m_word_word.Text.Trim();
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Component Designer generated code
	private void InitializeComponent() {
		this.panel = new System.Windows.Forms.Panel();
		this.label3 = new System.Windows.Forms.Label();
		this.m_word_answer = new System.Windows.Forms.RichTextBox();
		this.label_indication = new System.Windows.Forms.Label();
		this.m_word_indication = new System.Windows.Forms.RichTextBox();
		this.label_word = new System.Windows.Forms.Label();
		this.m_word_previous = new System.Windows.Forms.Button();
		this.m_word_next = new System.Windows.Forms.Button();
		this.m_word_word = new System.Windows.Forms.TextBox();
		this.panel.SuspendLayout();
		this.SuspendLayout();
		// 
		// panel
		// 
		this.panel.Controls.Add(this.label3);
		this.panel.Controls.Add(this.m_word_answer);
		this.panel.Controls.Add(this.label_indication);
		this.panel.Controls.Add(this.m_word_indication);
		this.panel.Controls.Add(this.label_word);
		this.panel.Controls.Add(this.m_word_previous);
		this.panel.Controls.Add(this.m_word_next);
		this.panel.Controls.Add(this.m_word_word);
		this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel.Location = new System.Drawing.Point(0, 0);
		this.panel.Name = "panel";
		this.panel.Size = new System.Drawing.Size(387, 269);
		this.panel.TabIndex = 0;
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.ForeColor = System.Drawing.Color.MediumBlue;
		this.label3.Location = new System.Drawing.Point(4, 4);
		this.label3.Name = "label3";
		this.label3.Text = "Answer Sheet : Input word by Indication";
		// 
		// m_word_answer
		// 
		this.m_word_answer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.m_word_answer.Location = new System.Drawing.Point(4, 20);
		this.m_word_answer.Name = "m_word_answer";
		this.m_word_answer.ReadOnly = true;
		this.m_word_answer.Size = new System.Drawing.Size(378, 78);
		this.m_word_answer.TabStop = false;
		// 
		// label_indication
		// 
		this.label_indication.AutoSize = true;
		this.label_indication.ForeColor = System.Drawing.Color.MediumBlue;
		this.label_indication.Location = new System.Drawing.Point(4, 101);
		this.label_indication.Name = "label_indication";
		this.label_indication.Text = "Meaning";
		// 
		// m_word_indication
		// 
		this.m_word_indication.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.m_word_indication.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.m_word_indication.ForeColor = System.Drawing.Color.MidnightBlue;
		this.m_word_indication.Location = new System.Drawing.Point(4, 117);
		this.m_word_indication.Name = "m_word_indication";
		this.m_word_indication.ReadOnly = true;
		this.m_word_indication.Size = new System.Drawing.Size(379, 56);
		this.m_word_indication.TabStop = false;
		// 
		// label_word
		// 
		this.label_word.AutoSize = true;
		this.label_word.ForeColor = System.Drawing.Color.MediumBlue;
		this.label_word.Location = new System.Drawing.Point(4, 181);
		this.label_word.Name = "label_word";
		this.label_word.Text = "Word";
		// 
		// m_word_previous
		// 
		this.m_word_previous.Image = global::TalbeRel.Properties.Resources.previous22;
		this.m_word_previous.Location = new System.Drawing.Point(300, 175);
		this.m_word_previous.Name = "m_word_previous";
		this.m_word_previous.Size = new System.Drawing.Size(38, 22);
		this.m_word_previous.TabStop = false;
		this.m_word_previous.Click += new System.EventHandler(this.m_word_previous_Click);
		// 
		// m_word_next
		// 
		this.m_word_next.Image = global::TalbeRel.Properties.Resources.next22;
		this.m_word_next.Location = new System.Drawing.Point(344, 175);
		this.m_word_next.Name = "m_word_next";
		this.m_word_next.Size = new System.Drawing.Size(38, 22);
		this.m_word_next.TabStop = false;
		this.m_word_next.Click += new System.EventHandler(this.m_word_next_Click);
		// 
		// m_word_word
		// 
		this.m_word_word.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.m_word_word.ForeColor = System.Drawing.Color.Indigo;
		this.m_word_word.Location = new System.Drawing.Point(4, 199);
		this.m_word_word.Name = "m_word_word";
		this.m_word_word.Size = new System.Drawing.Size(378, 26);
		this.m_word_word.TabIndex = 0;
		this.m_word_word.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_word_word_KeyDown);
		// 
		// TestWordPanel
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.panel);
		this.Name = "TestWordPanel";
		this.Size = new System.Drawing.Size(387, 269);
		this.Resize += new System.EventHandler(this.TestWordPanel_Resize);
		this.panel.ResumeLayout(false);
		this.panel.PerformLayout();
		this.ResumeLayout(false);
	}
	#endregion
}
}
