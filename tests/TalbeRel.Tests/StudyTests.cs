/*
 * Drives the Study and Words tabs of a shown MainForm and the Add Word dialog, checking what the
 * grids list, what is spoken and what is saved. Speech is read back from SpVoice.Spoken, whose
 * entries end with a bar and the spoken text. Saved data is checked by a second TestEnv.LogIn on
 * the same folder. The Study test switches the panel's radio buttons in a set order, since each
 * check depends on the list and mode the step before left.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SpeechLib;
using TalbeRel;
using Xunit;

namespace TalbeRel.Tests
{
    /// <summary>
    /// The Study tab (ExercisePanel), the Words tab (WordDetail list mode) and Words > Add Word
    /// (WordDetail add mode), driven as MainForm hosts them.
    /// </summary>
    public class StudyTests
    {
        /// <summary>
        /// Showing the form offers a login dialog; it is cancelled so the account TestEnv logged in
        /// stays, and DoEvents processes the messages left by the tab switch.
        /// </summary>
        static MainForm Shown(string tab)
        {
            MainForm form = TestEnv.LoggedInMainForm();
            Ui.Run<DlgLogin>(form.Show, dlg => Ui.Click(dlg, "Cancel"));   // the login that Shown offers
            Ui.Tab<Control>(form, tab);
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void WordListShowsAWordSpeaksItAndKeepsAnEditAfterRestart()
        {
            MainForm form = Shown("Words");
            DataGridView grid = Ui.Get<DataGridView>(form, "wordGrid");
            WordDetail detail = Ui.Get<WordDetail>(form, "wordDetail");
            Assert.Equal(TestEnv.WordCount, grid.Rows.Count);

            // Moving the current cell to row 3 loads word03 into the detail panel.
            grid.CurrentCell = grid.Rows[3].Cells["Word"];
            Assert.Equal("word03", Ui.Get<TextBox>(detail, "m_word").Text);
            Ui.Get<CheckBox>(detail, "checkBox_explanation").Checked = true;
            Ui.Get<LocalizedExplanationPanel>(detail, "m_lePanel").Controls[0].Text = "a changed meaning";
            Ui.Get<TextBox>(detail, "m_example").Text = "Word03 begins this example.";
            SpVoice.Spoken.Clear();
            Ui.Get<Button>(detail, "m_word_speech").PerformClick();
            Ui.Get<Button>(detail, "m_explanation_speech").PerformClick();
            // Spoken was cleared before both speech buttons were pressed, so entries 0 and 1 are
            // the word and the new meaning.
            Ui.Get<Button>(detail, "button_update").PerformClick();
            Assert.EndsWith("|word03", SpVoice.Spoken[0]);
            Assert.EndsWith("|a changed meaning", SpVoice.Spoken[1]);
            // The next login reads from disk, so the edit shows only if Update saved it.
            form.Close();

            DataRow row = TestEnv.LogIn().GetMainDic().Select("Word = 'word03'")[0];
            Assert.Equal("a changed meaning", row["Explanation"]);
            Assert.Equal("Word03 begins this example.", row["Example"]);
            Assert.Equal("|M", row["Antonym"]);
        }

        [Fact]
        public void AddWordRefusesAnEmptyExplanationThenAddsTheWord()
        {
            MainForm form = Shown("Words");
            // Holds the row count read between the two submits.
            int added = -1;
            Ui.Open<DlgHost>(form, "&Words", "&Add Word...", dlg =>
            {
                WordDetail d = (WordDetail)dlg.InfoAreaControl;
                Ui.Get<TextBox>(d, "m_type").Text = " n ";
                Ui.Get<TextBox>(d, "m_example").Text = "A zephyr came.";
                // This first Submit has no word and no meaning; the count read next shows that
                // nothing was added.
                Ui.Click(dlg, "Submit");
                added = form.GetMainDic().Rows.Count;
                Ui.Get<TextBox>(d, "m_word").Text = "zephyr";
                Ui.Get<LocalizedExplanationPanel>(d, "m_lePanel").Controls[0].Text = "a gentle breeze";
                Ui.Click(dlg, "Submit");
                Ui.Click(dlg, "Cancel");
            });

            Assert.Equal(TestEnv.WordCount, added);
            // A single message names both missing fields, but not the type, which was given.
            Assert.Contains("Explanation cannot be empty.", DlgMsg.Shown.Single());
            Assert.Contains("Word cannot be empty.", DlgMsg.Shown.Single());
            Assert.DoesNotContain("Type cannot be empty", DlgMsg.Shown.Single());
            Assert.Equal(TestEnv.WordCount + 1, Ui.Get<DataGridView>(form, "wordGrid").Rows.Count);
            DataRow row = TestEnv.LogIn().GetMainDic().Select("Word = 'zephyr'")[0];
            Assert.Equal("a gentle breeze", row["Explanation"]);
            // The type typed as " n " is stored as "n.", and the guid ends in }U, unlike the
            // braced guids TestEnv writes.
            Assert.Equal("n.", row["Type"]);
            Assert.EndsWith("}U", (string)row["guid"]);
        }

        [Fact]
        public void StudyTabLoadsNewPickedAndReminderWordsAndChecksTypedAnswers()
        {
            MainForm form = Shown("Study");
            ExercisePanel panel = Ui.Get<ExercisePanel>(form, "exercisePanel");
            DataGridView grid = Ui.Get<DataGridView>(panel, "m_select_dataGridView");

            Ui.Get<RadioButton>(panel, "radioButton_new").Checked = true;
            // New mode lists 12 words, starting at word10, the first word after the 10 learned.
            Assert.Equal(12, grid.Rows.Count);
            Assert.Equal("word10", grid.Rows[0].Cells["Word"].Value);
            SpVoice.Spoken.Clear();
            Ui.Call(panel, "m_select_dataGridView_KeyDown", grid, new KeyEventArgs(Keys.Down));
            Assert.EndsWith("|word11", SpVoice.Spoken.Single());
            // The grid helper, opened by a right click, finds the minimum of Word in the first row.
            GridHelper helper = Ui.Get<GridHelper>(panel, "gridExerciseHelper");
            form.Size = new Size(1200, 900);   // room for the helper's panel
            // A right click at (5, 5) opens the grid helper; its first content control chooses the
            // column to search.
            Ui.Call(grid, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            ComboBox findIn = (ComboBox)Ui.Get<List<Control>>(helper, "contentControls")[0];
            findIn.SelectedItem = findIn.Items.Cast<ColumnNameCaption>().First(c => c.Name == "Word");
            Ui.Call(helper, "linkLabelMin_LinkClicked", null, null);
            // As text, word10 is the smallest of word10 to word21, so the minimum is found at row
            // 0.
            Assert.Equal(0, grid.CurrentCell.RowIndex);

            Ui.Run<DlgSelectWords>(Ui.Get<RadioButton>(panel, "radioButton_general").PerformClick, dlg =>
            {
                DataGridView pick = Ui.Get<DataGridView>(dlg.InfoAreaControl, "m_grid");
                Label count = Ui.Get<Label>(dlg.InfoAreaControl, "label_count");
                // Scrolling first puts the row on screen, so GetCellDisplayRectangle gives a real
                // box; the press, release and click are then sent at the centre of its check cell.
                Action<int> tick = row =>
                {
                    pick.FirstDisplayedScrollingRowIndex = row;
                    Rectangle box = pick.GetCellDisplayRectangle(0, row, false);
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
                    Ui.Call(pick, "OnMouseDown", click);
                    Ui.Call(pick, "OnMouseUp", click);
                    Ui.Call(pick, "OnMouseClick", click);
                };
                for (int row = 0; row < 13; row++)   // each click counts at once; the 13th is over the limit of 12
                {
                    tick(row);
                    Assert.Equal("Selected " + Math.Min(row + 1, 12) + " of 12", count.Text);
                }
                // Clicking row 1 again clears its tick, leaving 11.
                tick(1);
                Assert.Equal("Selected 11 of 12", count.Text);
                Ui.Get<TextBox>(dlg.InfoAreaControl, "textBox_find").Text = "word3";   // the ticks stay
                Ui.Click(dlg, "Submit");
            });
            // All 11 ticked words are loaded, even though the find text changed before Submit.
            Assert.Equal(11, grid.Rows.Count);

            // Exercise stays on in another mode while a shorter list loads: it asks over the new rows.
            Ui.Get<RadioButton>(panel, "radioButton_exercise").Checked = true;
            Ui.Get<RadioButton>(panel, "m_select_follow_word").Checked = true;
            // Answers until the asked row index reaches 2, past the end of the two-row list loaded
            // next.
            while (panel.select_sort[panel.select_loc] < 2)
                panel.NewInputString();
            DataTable dic = form.GetMainDic();
            panel.SetReminderWords(new Dictionary<string, string> { { (string)dic.Rows[5]["guid"], "word05" }, { (string)dic.Rows[6]["guid"], "word06" } });
            Assert.Equal(new[] { "word05", "word06" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Word"].Value));

            Ui.Get<RadioButton>(panel, "radioButton_exercise").Checked = true;
            // select_sort holds the asking order; the first asked row gets a right answer and the
            // second a wrong one.
            int first = panel.select_sort[0], second = panel.select_sort[1];
            TextBox input = Ui.Get<TextBox>(panel, "m_select_try");
            input.Text = (string)grid.Rows[first].Cells["Word"].Value;
            panel.NewInputString();
            input.Text = "wrong";
            panel.NewInputString();
            Assert.Equal(Color.Green, grid.Rows[first].Cells["WordYouInput"].Style.ForeColor);
            Assert.Equal(Color.Coral, grid.Rows[second].Cells["WordYouInput"].Style.ForeColor);
            Ui.Get<RadioButton>(panel, "radioButton_showInput").Checked = true;
            Assert.True(grid.Columns["WordYouInput"].Visible);
            Ui.Get<RadioButton>(panel, "radioButton_exercise").Checked = true;
            Ui.Get<RadioButton>(panel, "radioButton_blank").Checked = true;
            Ui.Get<RadioButton>(panel, "radioButton_showInput").Checked = true;
            // Blank mode followed by showing input leaves the grid with no rows.
            Assert.Equal(0, grid.Rows.Count);
        }

        [Fact]
        public void AfterATestOnlyNewWordsAreClearedFromTheStudyTab()
        {
            MainForm form = Shown("Study");
            ExercisePanel panel = Ui.Get<ExercisePanel>(form, "exercisePanel");
            DataGridView grid = Ui.Get<DataGridView>(panel, "m_select_dataGridView");
            // Reminder words survive this clean, so the one row stays.
            panel.SetReminderWords(new Dictionary<string, string> { { (string)form.GetMainDic().Rows[5]["guid"], "word05" } });
            form.CleanStudyExercisePanels(false, true);
            Assert.Equal(1, grid.Rows.Count);

            // Once new words are loaded, the same clean empties the grid.
            panel.SetNewWords();
            form.CleanStudyExercisePanels(false, true);
            Assert.Equal(0, grid.Rows.Count);
        }
    }
}
