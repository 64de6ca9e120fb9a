namespace TalbeRel
{
    /// <summary>
    /// Restores a backup of the course accounts through KeptFoldersPanel("restore"); restore is
    /// set when a backup was restored, and the owner then reloads the account.
    /// </summary>
    public class DlgRestore : DlgHost
    {
        public bool restore;

        public DlgRestore(MainForm caller)
            : this(new KeptFoldersPanel(caller, "restore"))
        {
        }

        private DlgRestore(KeptFoldersPanel panel)
            : base("Restore Data", null, panel, "Restore", delegate { panel.Restore(); }, null)
        {
            OKClicked += delegate { if (restore) Hide(); };
        }
    }
}
