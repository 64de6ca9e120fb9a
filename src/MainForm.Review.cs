namespace TalbeRel
{
    public partial class MainForm
    {
        private ReviewPanel reviewPanel, quickTestPanel;

        /// <summary>
        /// The Review tab (due words) and the Quick Test tab (today's new words). A panel loads its
        /// words when it is first shown; one already shown is cleared when an account logs in.
        /// </summary>
        partial void AddReviewParts()
        {
            reviewPanel = new ReviewPanel();
            reviewPanel.SetCaller(this, 0);
            AddTab("Review", reviewPanel);
            quickTestPanel = new ReviewPanel();
            quickTestPanel.SetCaller(this, 1);
            AddTab("Quick Test", quickTestPanel);
            UserLoaded += delegate
            {
                foreach (ReviewPanel panel in new[] { reviewPanel, quickTestPanel })
                {
                    panel.SetInterfaceOptions();
                    // The grid gets its columns in the panel's Load; a panel already shown drops
                    // the words of the account before, and Reload loads the new account's.
                    if (panel.m_review_grid.ColumnCount > 0)
                        panel.CleanReviewPanel();
                }
            };
        }

        partial void CleanQuickTestPart()
        {
            quickTestPanel.CleanReviewPanel();
        }
    }
}
