using System;
using System.Data;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// The Study tab (ExercisePanel), the Words tab (the course words with a WordDetail in list
    /// mode) and Words > Add Word (a WordDetail in add mode).
    /// </summary>
    public partial class MainForm
    {
        private ExercisePanel exercisePanel;
        private DataGridView wordGrid;
        private WordDetail wordDetail;

        partial void AddStudyParts()
        {
            exercisePanel = new ExercisePanel();
            exercisePanel.SetCaller(this);
            AddTab("Study", exercisePanel);

            Panel words = new Panel();
            wordGrid = new DataGridView();
            wordGrid.Dock = DockStyle.Fill;
            // Its own context: binding through the form's one moves the activity grid off today (Mono).
            wordGrid.BindingContext = new BindingContext();
            CommonTools.SetListGrid(wordGrid, true);
            wordGrid.CurrentCellChanged += delegate
            {
                if (wordGrid.CurrentRow != null)
                    wordDetail.ShowDetail(wordGrid.CurrentRow);
            };
            wordDetail = new WordDetail();
            wordDetail.Dock = DockStyle.Bottom;
            wordDetail.InitializeParams(this, 1);
            words.Controls.Add(wordGrid);
            words.Controls.Add(wordDetail);
            AddTab("Words", words);

            AddMenuItem(menuWords, "&Add Word...", delegate { ShowAddWord(); });
            UserLoaded += delegate
            {
                exercisePanel.SetInterfaceOptions();
                exercisePanel.CleanExercisePanel(false);
                wordDetail.CleanDetailRow();
                wordGrid.DataSource = new DataView(mainDic, "visible = true", "", DataViewRowState.CurrentRows);
            };
            // Columns are generated again whenever the grid rebinds.
            wordGrid.DataBindingComplete += delegate
            {
                foreach (DataGridViewColumn c in wordGrid.Columns)
                {
                    if (c.Name == "explanation2")
                        c.Name = "Explanation2";
                    c.Visible = c.Name == "Word" || c.Name == "Type" || c.Name == "Explanation";
                }
                new LocalizedExplanationHelper(this).AdjustExplanationColumns(wordGrid);
            };
        }

        /// <summary>
        /// Submit adds the word and keeps the dialog open for the next; Cancel ends adding through
        /// ExitAddNewWord, which offers to add a complete word not yet submitted.
        /// </summary>
        private void ShowAddWord()
        {
            if (!Utilities.inLogin) return;
            WordDetail detail = new WordDetail();
            detail.InitializeParams(this, 2);
            DlgHost dlg = null;
            dlg = new DlgHost("Add User Word", Properties.Resources.word48, detail, "Submit",
                delegate { detail.SubmitWord(mainDic); },
                delegate { detail.ExitAddNewWord(mainDic); dlg.Hide(); });
            dlg.ShowDialog(this);
            SaveUserData();
        }

        /// <summary>
        /// clearAll clears whatever the exercise tab holds; clearNewWords clears it only when
        /// it holds today's new words, as after a test (TestPanel) those are no longer new.
        /// </summary>
        partial void CleanStudyExercisePart(bool clearAll, bool clearNewWords)
        {
            if (clearAll || clearNewWords)
                exercisePanel.CleanExercisePanel(!clearAll);
        }
    }
}
