using System;

namespace TalbeRel
{
    public partial class MainForm
    {
        private TestPanel testPanel;

        /// <summary>
        /// The Test tab. It stays blank until an account is loaded; the data is saved after each
        /// submitted test.
        /// </summary>
        partial void AddTestParts()
        {
            testPanel = new TestPanel();
            AddTab("Test", testPanel);
            testPanel.CleanTestPanel();
            testPanel.Controls.Find("button_submit", true)[0].Click += delegate
            {
                if (testPanel.status.Equals("blank"))
                    SaveUserData();
            };
            UserLoaded += delegate
            {
                testPanel.SetCaller(this);
                testPanel.SetInterfaceOptions();
                testPanel.ReloadNewWords();
            };
        }

        partial void CleanTestPart()
        {
            testPanel.CleanTestPanel();
        }
    }
}
