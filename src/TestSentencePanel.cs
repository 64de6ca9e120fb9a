using System;
using System.Data;

namespace TalbeRel {
/// <summary>
/// The Match Sentence part of the test: shows each word's example with the word blanked out and
/// takes the word. It works on the test's a1/aac1/ac1.
/// </summary>
public class TestSentencePanel : TestWordPanel {
	public TestSentencePanel() {
		part = 1;
		label_indication.Text = "Sentence";
	}
	protected override string Indication(DataRow r) {
		return Utilities.ReplaceSubstring(r["Example"].ToString(), r["Word"].ToString().Trim(), "______");
	}
}
}
