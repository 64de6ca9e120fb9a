using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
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
        static T F<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        static MainForm Shown(string tab, MainForm form = null)
        {
            form = form ?? TestEnv.LoggedInMainForm();
            OnDialog<DlgLogin>(dlg => Click(dlg, "cancelButton"));   // the login that Shown offers
            form.Show();
            TabControl tabs = form.Controls.OfType<TabControl>().First();
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == tab);
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs job on the first visible dialog of type T once a modal loop shows it.
        /// </summary>
        static void OnDialog<T>(Action<T> job) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                timer.Stop();
                job(dlg);
            };
            timer.Start();
        }

        static void Click(CompanyDefault dlg, string button)
        {
            F<Button>(dlg, button).PerformClick();
        }

        static MainForm Restart()
        {
            MainForm form = new MainForm();
            DlgLogin dlg = new DlgLogin(form);
            dlg.appendOKJob = new AppendOKJob(form.LoadUserData);
            dlg.Show();
            dlg.Login();
            dlg.Close();
            return form;
        }

        [Fact]
        public void WordListShowsAWordSpeaksItAndKeepsAnEditAfterRestart()
        {
            MainForm form = Shown("Words");
            DataGridView grid = F<DataGridView>(form, "wordGrid");
            WordDetail detail = F<WordDetail>(form, "wordDetail");
            Assert.Equal(TestEnv.WordCount, grid.Rows.Count);

            grid.CurrentCell = grid.Rows[3].Cells["Word"];
            Assert.Equal("word03", F<TextBox>(detail, "m_word").Text);
            F<CheckBox>(detail, "checkBox_explanation").Checked = true;
            F<LocalizedExplanationPanel>(detail, "m_lePanel").Controls[0].Text = "a changed meaning";
            SpVoice.Spoken.Clear();
            F<Button>(detail, "m_word_speech").PerformClick();
            F<Button>(detail, "m_explanation_speech").PerformClick();
            F<Button>(detail, "button_update").PerformClick();
            Assert.EndsWith("|word03", SpVoice.Spoken[0]);
            Assert.EndsWith("|a changed meaning", SpVoice.Spoken[1]);
            form.Close();

            DataRow row = Restart().GetMainDic().Select("Word = 'word03'")[0];
            Assert.Equal("a changed meaning", row["Explanation"]);
            Assert.Equal("|M", row["Antonym"]);
        }

        [Fact]
        public void AddWordRefusesAnEmptyExplanationThenAddsTheWord()
        {
            MainForm form = Shown("Words");
            int added = -1;
            OnDialog<DlgHost>(dlg =>
            {
                WordDetail d = (WordDetail)dlg.InfoAreaControl;
                F<TextBox>(d, "m_word").Text = "zephyr";
                F<TextBox>(d, "m_type").Text = " n ";
                F<TextBox>(d, "m_example").Text = "A zephyr came.";
                Click(dlg, "okButton");
                added = form.GetMainDic().Rows.Count;
                F<LocalizedExplanationPanel>(d, "m_lePanel").Controls[0].Text = "a gentle breeze";
                Click(dlg, "okButton");
                Click(dlg, "cancelButton");
            });
            F<ToolStripMenuItem>(form, "menuWords").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "&Add Word...").PerformClick();

            Assert.Equal(TestEnv.WordCount, added);
            Assert.Contains("Explanation cannot be empty.", DlgMsg.Shown.Single());
            Assert.DoesNotContain("Type cannot be empty", DlgMsg.Shown.Single());
            Assert.Equal(TestEnv.WordCount + 1, F<DataGridView>(form, "wordGrid").Rows.Count);
            DataRow row = Restart().GetMainDic().Select("Word = 'zephyr'")[0];
            Assert.Equal("a gentle breeze", row["Explanation"]);
            Assert.Equal("n.", row["Type"]);
            Assert.EndsWith("}U", (string)row["guid"]);
        }

        [Fact]
        public void StudyTabLoadsNewPickedAndReminderWordsAndChecksTypedAnswers()
        {
            MainForm form = Shown("Study");
            ExercisePanel panel = F<ExercisePanel>(form, "exercisePanel");
            DataGridView grid = F<DataGridView>(panel, "m_select_dataGridView");

            F<RadioButton>(panel, "radioButton_new").Checked = true;
            Assert.Equal(12, grid.Rows.Count);
            Assert.Equal("word10", grid.Rows[0].Cells["Word"].Value);
            SpVoice.Spoken.Clear();
            typeof(ExercisePanel).GetMethod("m_select_dataGridView_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(panel, new object[] { grid, new KeyEventArgs(Keys.Down) });
            Assert.EndsWith("|word11", SpVoice.Spoken.Single());

            OnDialog<DlgSelectWords>(dlg =>
            {
                DataGridView pick = F<DataGridView>(dlg.InfoAreaControl, "m_grid");
                pick.Rows[0].Cells["check"].Value = true;
                pick.Rows[2].Cells["check"].Value = true;
                Click(dlg, "okButton");
            });
            F<RadioButton>(panel, "radioButton_general").PerformClick();
            Assert.Equal(2, grid.Rows.Count);

            DataTable dic = form.GetMainDic();
            panel.SetReminderWords(new Dictionary<string, string> { { (string)dic.Rows[5]["guid"], "word05" }, { (string)dic.Rows[6]["guid"], "word06" } });
            Assert.Equal(new[] { "word05", "word06" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Word"].Value));

            F<RadioButton>(panel, "radioButton_exercise").Checked = true;
            int first = panel.select_sort[0], second = panel.select_sort[1];
            TextBox input = F<TextBox>(panel, "m_select_try");
            input.Text = (string)grid.Rows[first].Cells["Word"].Value;
            panel.NewInputString();
            input.Text = "wrong";
            panel.NewInputString();
            Assert.Equal(Color.Green, grid.Rows[first].Cells["WordYouInput"].Style.ForeColor);
            Assert.Equal(Color.Coral, grid.Rows[second].Cells["WordYouInput"].Style.ForeColor);
            F<RadioButton>(panel, "radioButton_showInput").Checked = true;
            Assert.True(grid.Columns["WordYouInput"].Visible);
        }

        [Fact]
        public void AfterATestOnlyNewWordsAreClearedFromTheStudyTab()
        {
            MainForm form = Shown("Study");
            ExercisePanel panel = F<ExercisePanel>(form, "exercisePanel");
            DataGridView grid = F<DataGridView>(panel, "m_select_dataGridView");
            panel.SetReminderWords(new Dictionary<string, string> { { (string)form.GetMainDic().Rows[5]["guid"], "word05" } });
            form.CleanStudyExercisePanels(false, true);
            Assert.Equal(1, grid.Rows.Count);

            panel.SetNewWords();
            form.CleanStudyExercisePanels(false, true);
            Assert.Equal(0, grid.Rows.Count);
        }
    }
}
