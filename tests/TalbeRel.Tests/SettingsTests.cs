/*
 * Works MainForm's menus to check that speech preferences reach the shared voice and the user
 * node, and that words are hidden and shown again. It also checks that backup and restore move the
 * user's data files and report the outcome through DlgMsg.Shown. Each test starts from a fresh
 * TestEnv data folder, so backup file names are built from the account tester1 and the course
 * exbs.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TalbeRel;
using Xunit;

namespace TalbeRel.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ChosenVoiceAndRateReachTheSharedVoiceWhenTheDialogCloses()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            Ui.Open<DlgPreferenceSpeeker>(form, "&Tools", "Speech Preferences...", dlg =>
            {
                PerferenceSpeechPanel panel = (PerferenceSpeechPanel)dlg.InfoAreaControl;
                Ui.Get<ComboBox>(panel, "m_speaker").SelectedItem = "Stand-in Voice B";
                Ui.Get<ComboBox>(panel, "m_speachRate").SelectedItem = "4";
                // The arpabet choice is expected to be stored as pronounce_type 2 on the user
                // node.
                Ui.Get<RadioButton>(panel, "radioButton_arpabet").Checked = true;
                Ui.Click(dlg, "Close");
            });

            // After Close, the shared voice carries the chosen voice and rate, and the rate is
            // also kept as the speach_rate option.
            Assert.Equal("Stand-in Voice B", form.gVars.vox.Voice.GetDescription(0));
            Assert.Equal(4, form.gVars.vox.Rate);
            Assert.Equal("2", form.gVars.curUsrNode.GetAttribute("pronounce_type"));
            Assert.Equal("4", form.gVars.GetSelectNodeValue("speach_rate", "option", ""));
        }

        [Fact]
        public void WordsAreHiddenByTextAndShownAgainByMark()
        {
            MainForm form = TestEnv.LoggedInMainForm(learned: 10);
            Ui.Open<DlgAdvancedAdjust>(form, "&Words", "Show or Hide Words...", dlg =>
            {
                AdvancedAdjust panel = (AdvancedAdjust)dlg.InfoAreaControl;
                // Ten words match: word10 to word19 contain word1 in Word and Example, while
                // word01 and its example do not.
                Ui.Get<TextBox>(panel, "m_loadByContent").Text = "word1";
                Ui.Get<RadioButton>(panel, "radioButton_remove").Checked = true;
                Ui.Click(dlg, "OK");
            });
            DataTable dic = form.GetMainDic();
            Assert.Equal(10, dic.Select("visible = false").Length);
            Assert.False((bool)dic.Select("Word = 'word15'")[0]["visible"]);

            // word10..word19 are new (TryMark 0): showing the new words brings them back.
            Ui.Open<DlgAdvancedAdjust>(form, "&Words", "Show or Hide Words...", dlg =>
            {
                AdvancedAdjust panel = (AdvancedAdjust)dlg.InfoAreaControl;
                // Switches to the second criteria page and keeps the choices it opens with.
                Ui.Get<TabControl>(panel, "m_criteria").SelectedIndex = 1;
                Ui.Click(dlg, "OK");
            });
            Assert.Empty(dic.Select("visible = false"));
        }

        [Fact]
        public void BackupRestoresTheOldDataAndAutoBackupRunsAtClose()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            Directory.CreateDirectory(Utilities.defaultBackupPath);
            // The backup file name joins the user id and the course id.
            string backup = Utilities.defaultBackupPath + "\\tester1_exbs_backup.dat";
            Ui.Open<DlgHost>(form, "&File", "Backup...", dlg =>
            {
                Ui.Click(dlg, "Backup");
                Assert.False(dlg.Visible);
            });
            Assert.True(File.Exists(backup));

            // The change is saved to disk, so the restore has to overwrite saved data, not just
            // the grid.
            form.GetMainDic().Rows[0]["Word"] = "changed";
            form.SaveUserData();
            Ui.Open<DlgRestore>(form, "&File", "Restore...", dlg =>
            {
                Ui.Click(dlg, "Restore");
                Assert.True(dlg.restore);
            });
            // Restore brings back the original first word and adds no message of its own, so the
            // backup message is the only one.
            Assert.Equal("word00", form.GetMainDic().Rows[0]["Word"]);
            Assert.Equal(new[] { "Backup: All data files for your SAT 3600 Words have been saved." }, DlgMsg.Shown);

            ((System.Xml.XmlElement)form.gVars.curUsrNode.SelectSingleNode("backup_folder")).SetAttribute("auto", "1");
            // Closing the main window, as its X button does.
            Ui.Call(form, "OnFormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));
            // The backup made before is kept under yesterday's date beside the new one.
            Assert.True(File.Exists(backup.Replace("_backup.dat", "_backup" + DateTime.Now.AddDays(-1).ToString("yyyyMMdd") + ".dat")));
        }

        [Fact]
        public void ABackupThatCannotBeWrittenWarns()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            // A folder stands where the backup file goes.
            Directory.CreateDirectory((Utilities.defaultBackupPath + "\\tester1_exbs_backup.dat").Replace('\\', '/'));
            // Because a folder holds the backup file's path, the write fails and exactly one
            // warning is shown.
            Ui.Open<DlgHost>(form, "&File", "Backup...", dlg => Ui.Click(dlg, "Backup"));
            Assert.Equal(new[] { "Backup: For some reason, this backup has not been completed, please try later." }, DlgMsg.Shown);
        }

        [Fact]
        public void RestoreFromAMissingBackupFileIsRefused()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            Directory.CreateDirectory(Utilities.defaultBackupPath);
            string backup = Utilities.defaultBackupPath + "\\tester1_exbs_backup.dat";
            // An empty file is enough for the dialog to list a latest backup.
            File.WriteAllText(backup, "");
            Ui.Open<DlgRestore>(form, "&File", "Restore...", dlg =>
            {
                // The file is listed as "Latest" when the dialog opens, and gone when Restore runs.
                File.Delete(backup);
                Ui.Click(dlg, "Restore");
                // A refused restore leaves the dialog open and its restore flag false.
                Assert.True(dlg.Visible);
                Assert.False(dlg.restore);
            });
            Assert.Equal(new[] { "Restore: The specified file does not exist." }, DlgMsg.Shown);
        }
    }
}
