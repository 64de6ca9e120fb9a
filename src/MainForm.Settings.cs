using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// Speech preferences, showing or hiding words, backup and restore, and the automatic backup
    /// at close.
    /// </summary>
    public partial class MainForm
    {
        partial void AddSettingsParts()
        {
            AddMenuItem(menuTools, "Speech Preferences...", delegate { ShowSpeechPreferences(); });
            AddMenuItem(menuWords, "Show or Hide Words...", delegate
            {
                if (Utilities.inLogin)
                    new DlgAdvancedAdjust(this, GetMainDic()).ShowDialog(this);
            });
            AddMenuItem(menuFile, "Backup...", delegate { ShowBackup(); });
            AddMenuItem(menuFile, "Restore...", delegate { ShowRestore(); });
            FormClosing += delegate
            {
                if (Utilities.inLogin)
                    new KeptFoldersPanel(this, "backup").AutoBackup();
            };
        }

        /// <summary>
        /// The panel edits the user's speeker and speach_rate lists; after it closes the voice takes
        /// them, and the tabs that read the user's options read them again.
        /// </summary>
        private void ShowSpeechPreferences()
        {
            if (!Utilities.inLogin)
                return;
            new DlgPreferenceSpeeker(this).ShowDialog(this);
            gVars.ApplyVoice();
            gVars.SaveUsers();
            exercisePanel.SetInterfaceOptions();
            reviewPanel.SetInterfaceOptions();
            quickTestPanel.SetInterfaceOptions();
            testPanel.SetInterfaceOptions();
        }

        /// <summary>
        /// Backs up the account's files as they are saved now.
        /// </summary>
        private void ShowBackup()
        {
            if (!Utilities.inLogin)
                return;
            SaveUserData();
            KeptFoldersPanel panel = new KeptFoldersPanel(this, "backup");
            new DlgHost("Backup Data", null, panel, "Backup", delegate { panel.Backup(false); }, null).ShowDialog(this);
            gVars.SaveUsers();
        }

        private void ShowRestore()
        {
            if (!Utilities.inLogin)
                return;
            DlgRestore dlg = new DlgRestore(this);
            dlg.ShowDialog(this);
            gVars.SaveUsers();
            if (dlg.restore)
                LoadUserData();
        }
    }
}
