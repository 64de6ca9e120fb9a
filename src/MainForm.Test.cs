namespace TalbeRel
{
    public partial class MainForm
    {
        private TestPanel testPanel;

        /// <summary>
        /// The Test tab. It stays blank until an account is loaded; AdjustActionStatus saves the
        /// data when a test ends.
        /// </summary>
        partial void AddTestParts()
        {
            testPanel = new TestPanel();
            AddTab("Test", testPanel);
            testPanel.CleanTestPanel();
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
