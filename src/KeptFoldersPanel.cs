/*
 * Manages one list of folders kept in the current user's XML settings, used for backup, restore or
 * report depending on the type string. Load or LoadFolderType fills the folder combo from the
 * matching child of caller.gVars.curUsrNode and remembers that child in dropParaNode. Later
 * changes made through Add, Remove or a new selection are written back to that element by
 * SaveToNode. Backup packs the user's course data folder into a .dat file in the chosen folder,
 * renaming the previous file to yesterday's date and pruning dated files a week old or older.
 * Restore unpacks the file picked in the version combo, and the initial flag mutes the checkbox
 * handler while settings are loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace TalbeRel
{
    public class KeptFoldersPanel : UserControl
    {
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_folder;
        private System.Windows.Forms.ComboBox m_folder;
        private System.Windows.Forms.LinkLabel linkLabel_add;
        private System.Windows.Forms.LinkLabel linkLabel_delete;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label label_path;
        private System.Windows.Forms.CheckBox checkBox_autoBackup;
        /// <summary>
        /// Lists restore choices: "Latest" for the undated file and an eight-digit date for each
        /// dated copy; it is shown only for the restore type.
        /// </summary>
        private System.Windows.Forms.ComboBox m_version;
        private System.Windows.Forms.Label label_version;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_folder = new System.Windows.Forms.Label();
            this.m_folder = new System.Windows.Forms.ComboBox();
            this.linkLabel_add = new System.Windows.Forms.LinkLabel();
            this.linkLabel_delete = new System.Windows.Forms.LinkLabel();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.label_path = new System.Windows.Forms.Label();
            this.checkBox_autoBackup = new System.Windows.Forms.CheckBox();
            this.m_version = new System.Windows.Forms.ComboBox();
            this.label_version = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_folder
            // 
            this.label_folder.AutoSize = true;
            this.label_folder.Location = new System.Drawing.Point(15, 17);
            this.label_folder.Name = "label_folder";
            this.label_folder.Size = new System.Drawing.Size(76, 13);
            this.label_folder.TabIndex = 20;
            this.label_folder.Text = "Backup Folder";
            // 
            // m_folder
            // 
            this.m_folder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_folder.FormattingEnabled = true;
            this.m_folder.IntegralHeight = false;
            this.m_folder.Location = new System.Drawing.Point(18, 38);
            this.m_folder.Name = "m_folder";
            this.m_folder.Size = new System.Drawing.Size(301, 21);
            this.m_folder.TabIndex = 22;
            this.m_folder.TabStop = false;
            // A drop-down list changes its text only by selection, and Mono raises no TextChanged for it.
            this.m_folder.SelectedIndexChanged += new System.EventHandler(this.m_folder_TextChanged);
            // 
            // linkLabel_add
            // 
            this.linkLabel_add.AutoSize = true;
            this.linkLabel_add.Location = new System.Drawing.Point(243, 17);
            this.linkLabel_add.Name = "linkLabel_add";
            this.linkLabel_add.Size = new System.Drawing.Size(26, 13);
            this.linkLabel_add.TabIndex = 25;
            this.linkLabel_add.TabStop = true;
            this.linkLabel_add.Text = "Add";
            this.linkLabel_add.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_add_LinkClicked);
            // 
            // linkLabel_delete
            // 
            this.linkLabel_delete.AutoSize = true;
            this.linkLabel_delete.Location = new System.Drawing.Point(275, 17);
            this.linkLabel_delete.Name = "linkLabel_delete";
            this.linkLabel_delete.Size = new System.Drawing.Size(47, 13);
            this.linkLabel_delete.TabIndex = 26;
            this.linkLabel_delete.TabStop = true;
            this.linkLabel_delete.Text = "Remove";
            this.linkLabel_delete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_delete_LinkClicked);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // label_path
            // 
            this.label_path.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_path.Location = new System.Drawing.Point(18, 68);
            this.label_path.Name = "label_path";
            this.label_path.Size = new System.Drawing.Size(301, 67);
            this.label_path.TabIndex = 27;
            this.label_path.Text = "label1";
            // 
            // checkBox_autoBackup
            // 
            this.checkBox_autoBackup.AutoSize = true;
            this.checkBox_autoBackup.Location = new System.Drawing.Point(154, 16);
            this.checkBox_autoBackup.Name = "checkBox_autoBackup";
            this.checkBox_autoBackup.Size = new System.Drawing.Size(88, 17);
            this.checkBox_autoBackup.TabIndex = 28;
            this.checkBox_autoBackup.Text = "Auto Backup";
            this.checkBox_autoBackup.UseVisualStyleBackColor = true;
            this.checkBox_autoBackup.CheckedChanged += new System.EventHandler(this.checkBox_autoBackup_CheckedChanged);
            // 
            // m_version
            // 
            this.m_version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_version.FormattingEnabled = true;
            this.m_version.IntegralHeight = false;
            this.m_version.Location = new System.Drawing.Point(215, 114);
            this.m_version.Name = "m_version";
            this.m_version.Size = new System.Drawing.Size(104, 21);
            this.m_version.TabIndex = 29;
            this.m_version.TabStop = false;
            this.m_version.Visible = false;
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Location = new System.Drawing.Point(133, 118);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(68, 13);
            this.label_version.TabIndex = 30;
            this.label_version.Text = "Backup Files";
            this.label_version.Visible = false;
            // 
            // KeptFoldersPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.m_version);
            this.Controls.Add(this.checkBox_autoBackup);
            this.Controls.Add(this.label_path);
            this.Controls.Add(this.linkLabel_delete);
            this.Controls.Add(this.linkLabel_add);
            this.Controls.Add(this.label_folder);
            this.Controls.Add(this.m_folder);
            this.Name = "KeptFoldersPanel";
            this.Size = new System.Drawing.Size(339, 147);
            this.Load += new System.EventHandler(this.KeptFoldersPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Owner form whose gVars supplies the current user node, user id and the XML helpers; the
        /// methods that read settings or build file names need it non-null.
        /// </summary>
        private MainForm caller;
        /// <summary>
        /// One of "backup", "restore" or "report"; any other value leaves the combo unfilled on
        /// load and makes Remove do nothing.
        /// </summary>
        private String type;
        /// <summary>
        /// The user's backup_folder or report_folder element: its "option" children hold the combo
        /// items and its "auto" attribute holds the auto-backup flag. While it is null, SaveToNode
        /// and the checkbox handler write nothing.
        /// </summary>
        private XmlNode dropParaNode;

        /// <summary>
        /// Parameterless form for the designer; caller stays null and type is empty, so Load fills
        /// nothing until LoadFolderType or the other constructor supplies them.
        /// </summary>
        public KeptFoldersPanel()
        {
            InitializeComponent();

            this.caller = null;
            this.type = "";
            this.dropParaNode = null;
        }

        public KeptFoldersPanel(MainForm _caller, String _type)
        {
            InitializeComponent();

            this.caller = _caller;
            this.type = _type;
            this.dropParaNode = null;
        }

        /// <summary>
        /// Used for the report type: fills the combo from the report_folder child of the user node.
        /// If several exist, the last one wins, because each match overwrites both the combo and
        /// dropParaNode.
        /// </summary>
        public void LoadFolderType(MainForm _caller, String _type)
        {
            initial = true;

            this.type = _type;
            this.caller = _caller;

            if (type.Equals("report"))
            {
                XmlNodeList nodes = caller.gVars.curUsrNode.ChildNodes;
                for (int i=0; i<nodes.Count; i++)
                {
                    XmlNode n = nodes[i];
                    if (n.Name.Equals("report_folder"))
                    {
                        caller.gVars.SetComboFromXMLNodeList(m_folder, n.ChildNodes, "option");
                        this.dropParaNode = n;
                    }
                }

                label_folder.Text = "Report Folder";
            }

            // Mirrors the selected folder in the path label; for types other than report the combo
            // keeps whatever items it already had.
            label_path.Text = m_folder.Text;

            initial = false;
        }

        /// <summary>
        /// Runs an unattended backup when the user's backup_folder element has auto="1". It returns
        /// quietly when no user node is set or the type is not backup. A missing attribute counts
        /// as "0" and a missing element unchecks the box, so in both cases no backup runs.
        /// </summary>
        public void AutoBackup()
        {
            if (caller.gVars.curUsrNode == null)
                return;

            initial = true;

            if (type.Equals("backup"))
            {
                XmlNodeList nodes = caller.gVars.curUsrNode.ChildNodes;
                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlNode n = nodes[i];
                    if (n.Name.Equals("backup_folder"))
                    {
                        caller.gVars.SetComboFromXMLNodeList(m_folder, n.ChildNodes, "option");
                        this.dropParaNode = n;
                    }
                }

                if (this.dropParaNode == null)
                {
                    checkBox_autoBackup.Checked = false;
                }
                else
                {
                    checkBox_autoBackup.Checked = Utilities.GetElementAttribute(
                        (XmlElement)this.dropParaNode, "auto", "0").Equals("1");
                }

                if (!checkBox_autoBackup.Checked)
                    return;

                // Passing true suppresses the success message and keeps the parent form open.
                Backup(true);
            }

            initial = false;
        }

        /// <summary>
        /// True while controls are filled from settings, so checkBox_autoBackup_CheckedChanged does
        /// not write the loaded value back into the XML.
        /// </summary>
        private bool initial = true;
        /// <summary>
        /// Restore mode reuses the backup_folder list and shows the version row, while backup mode
        /// shows the auto-backup checkbox instead. Report mode fills nothing here and relies on
        /// LoadFolderType.
        /// </summary>
        private void KeptFoldersPanel_Load(object sender, EventArgs e)
        {
            initial = true;

            checkBox_autoBackup.Visible = false;
            if (type.Equals("backup") || type.Equals("restore"))
            {
                XmlNodeList nodes = caller.gVars.curUsrNode.ChildNodes;
                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlNode n = nodes[i];
                    if (n.Name.Equals("backup_folder"))
                    {
                        caller.gVars.SetComboFromXMLNodeList(m_folder, n.ChildNodes, "option");
                        // Lists versions for the folder selected after filling. This runs before
                        // dropParaNode is assigned, so on a first load any SaveToNode triggered by
                        // the filling writes nothing.
                        SetVersions();

                        this.dropParaNode = n;
                    }
                }

                if (type.Equals("restore"))
                {
                    label_folder.Text = "Backup Folder";

                    // Shrinks the path box from 67 to 43 pixels high, so it ends at y 111, above
                    // the version row placed at y 114.
                    label_path.Size = new Size(301, 43);
                    label_version.Visible = true;
                    m_version.Visible = true;
                }
                else
                {
                    label_folder.Text = "Backup Folder";
                    checkBox_autoBackup.Visible = true;
                }

                if (this.dropParaNode == null)
                {
                    checkBox_autoBackup.Checked = false;
                }
                else
                {
                    checkBox_autoBackup.Checked = Utilities.GetElementAttribute(
                        (XmlElement)this.dropParaNode, "auto", "0").Equals("1");
                }
            }

            label_path.Text = m_folder.Text;

            initial = false;
        }

        /// <summary>
        /// Rejects any folder whose full path contains the application's default path, compared
        /// without case, so neither that tree nor its subfolders can be added. For an unknown type
        /// the folder is still refused, just without a message.
        /// </summary>
        private void linkLabel_add_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult result = this.folderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string sDefaultPath = Path.GetFullPath(Utilities.defaultPath);
                string sNewPath = Path.GetFullPath(folderBrowserDialog.SelectedPath);

                if (sNewPath.ToLower().Contains(sDefaultPath.ToLower()))
                {
                    if (type.Equals("backup"))
                    {
                        Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Add Backup Folder",
                            "You cannot add any new backup folder under " + Utilities.defaultPath + ".", "info");
                    }
                    else if (type.Equals("restore"))
                    {
                        Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Add Restore Folder",
                            "You cannot add any new restore folder under " + Utilities.defaultPath + ".", "info");
                    }
                    else if (type.Equals("report"))
                    {
                        Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Add Report Folder",
                            "You cannot add any new report folder under " + Utilities.defaultPath + ".", "info");
                    }

                    return;
                }

                // Stores the path as the dialog returned it, not the normalised form used for the
                // check. Setting Text on the drop-down list selects the new item, which raises the
                // selection handler before SaveToNode runs again here.
                String added = folderBrowserDialog.SelectedPath;
                m_folder.Items.Add(added);
                m_folder.Text = added;
                SaveToNode();
            }
        }

        /// <summary>
        /// Rewrites the element's option children from the combo items and stores the checkbox
        /// state as "1" or "0", so every list change also re-saves the auto flag.
        /// </summary>
        private void SaveToNode()
        {
            if (this.dropParaNode != null)
            {
                caller.gVars.SetNodeByCombo(m_folder, dropParaNode, "option");
                ((XmlElement)dropParaNode).SetAttribute("auto", 
                    (this.checkBox_autoBackup.Checked ? "1" : "0"));
            }
        }

        private void linkLabel_delete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (type.Equals("backup"))
            {
                if (m_folder.Text.ToLower().StartsWith(Utilities.defaultBackupPath.ToLower()))
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Remove Backup Folder",
                        "You cannot remove default backup folder.", "info");
                    return;
                }
            }
            else if (type.Equals("restore"))
            {
                if (m_folder.Text.ToLower().StartsWith(Utilities.defaultBackupPath.ToLower()))
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Remove Restore Folder",
                        "You cannot remove default restore folder.", "info");
                    return;
                }
            }
            else if (type.Equals("report"))
            {
                string defaultReportPath = Utilities.defaultReportPath
                    + "\\" + caller.gVars.curUserId + "_" + Utilities.courseId;
                if (m_folder.Text.ToLower().Equals(defaultReportPath.ToLower()))
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Remove Report Folder",
                        "You cannot remove default report folder.", "info");
                    return;
                }
            }
            else
            {
                return;
            }

            // Removes the selected entry by its text. If items remain, the first one becomes
            // selected; otherwise the combo is left empty before the list is saved.
            m_folder.Items.Remove(m_folder.Text);
            if (m_folder.Items.Count > 0)
                m_folder.Text = m_folder.Items[0].ToString();

            SaveToNode();
        }

        /// <summary>
        /// Wired to SelectedIndexChanged: keeps the path label, the stored option list and the
        /// version list in step with the chosen folder.
        /// </summary>
        private void m_folder_TextChanged(object sender, EventArgs e)
        {
            label_path.Text = m_folder.Text;

            SaveToNode();

            SetVersions();
        }

        /// <summary>
        /// Only a change made while not loading reaches the XML, and it updates the auto attribute
        /// alone, leaving the options untouched.
        /// </summary>
        private void checkBox_autoBackup_CheckedChanged(object sender, EventArgs e)
        {
            if (initial)
                return;

            if (this.dropParaNode != null)
            {
                ((XmlElement)dropParaNode).SetAttribute("auto",
                    (this.checkBox_autoBackup.Checked ? "1" : "0"));
            }
        }

        /// <summary>
        /// Rebuilds the restore choices for the selected folder: "Latest" first when the undated
        /// backup file exists, then the date part of each dated file in the order GetFiles returns
        /// them. The first entry is selected. A missing folder leaves the list empty, which Restore
        /// reports.
        /// </summary>
        private void SetVersions()
        {
            m_version.Items.Clear();

            string path = m_folder.Text;

            if (Directory.Exists(path))
            {
                // The folder already exists here, so CreateDirectory only returns its
                // DirectoryInfo.
                DirectoryInfo di = Directory.CreateDirectory(path);

                if (File.Exists(m_folder.Text + "\\" + caller.gVars.curUserId + "_"
                        + Utilities.courseId + "_backup.dat"))
                {
                    m_version.Items.Add("Latest");
                }

                FileInfo[] files = di.GetFiles(caller.gVars.curUserId + "_"
                        + Utilities.courseId + "_backup????????.dat");

                for (int i = 0; i < files.Length; i++)
                {
                    // The wildcard pattern can also match the undated file, which already appears
                    // as "Latest".
                    if (files[i].Name.EndsWith("backup.dat"))
                        continue;

                    // Takes the eight characters before ".dat": in a name ending with eight digits
                    // and ".dat", Length minus 12 points at the first digit.
                    m_version.Items.Add(files[i].Name.Substring(files[i].Name.Length - 12, 8));
                }
            }

            if (m_version.Items.Count > 0)
                m_version.SelectedIndex = 0;
        }

        /// <summary>
        /// Packs the user's course data folder into userId_courseId_backup.dat in the chosen
        /// folder. If that folder is missing, the user is asked to attach the device; any answer
        /// other than OK, or the folder reappearing, ends the prompt. A folder still missing after
        /// that falls back to the default backup path.
        /// </summary>
        public void Backup(bool auto)
        {
            string backupFolder = m_folder.Text;
            string defaultFolder = Utilities.defaultBackupPath;

            if (String.IsNullOrEmpty(m_folder.Text))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Backup Folder",
                    "You did not set backup folder yet, or your setting does not work somehow. Backup failed.",
                    "warning");

                return;
            }

            while (!Directory.Exists(m_folder.Text))
            {
                string msg = "Your backup folder " + m_folder.Text
                     + " is not available.\r\n\r\nPlease check if your storage device has been attached. Continue?"
                     + "\r\n\r\n(If you choose No, your course files will be copied to default backup folder.)";
                String[] rs_m = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Backup Folder Not Available",
                    msg, "ask",
                    MsgBoxBtn.OkCancel, MsgBoxBtn.No);

                if (!rs_m[0].Equals("ok") || Directory.Exists(m_folder.Text))
                    break;
            }

            if (!Directory.Exists(m_folder.Text))
            {
                backupFolder = Utilities.defaultBackupPath;
            }

            // Refuses folders inside the application's default path, except the default backup
            // folder itself. The added separator means only paths below the default path match,
            // not the default path on its own.
            if (backupFolder.ToLower().Contains(Utilities.defaultPath.ToLower() + "\\")
                && !backupFolder.ToLower().Equals(defaultFolder.ToLower()))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Backup",
                    "The specified folder cannot be used to backup.", "info");

                return;
            }

            if (!Directory.Exists(Utilities.defaultWorkPath))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Backup",
                    "The source folder does not exist.", "info");

                return;
            }

            try
            {
                DirectoryInfo src = new DirectoryInfo(Utilities.defaultDataPath + "\\"
                    + caller.gVars.curUserId + "_" + Utilities.courseId);

                string basefile = backupFolder + "\\" + caller.gVars.curUserId + "_"
                        + Utilities.courseId + "_backup.dat";
                // A newly created folder holds no earlier backup, so rotation is only needed when
                // the folder already exists.
                if (!Directory.Exists(backupFolder))
                {
                    Directory.CreateDirectory(backupFolder);
                }
                else
                {
                    // Renames the current file to carry yesterday's date, replacing any file
                    // already of that name. Several runs on one day therefore keep only the latest
                    // previous file under that date.
                    string yesterday = basefile.Replace("_backup.dat", "_backup" + 
                        DateTime.Now.AddDays(-1).ToString("yyyyMMdd") + ".dat");
                    if (File.Exists(yesterday))
                        File.Delete(yesterday);

                    if (File.Exists(basefile))
                        File.Move(basefile, yesterday);
                }

                Utilities.BackupFolderToFile(src, basefile, 2048);

                // Interactive runs confirm success and hide the dialog; auto runs stay silent.
                if (!auto)
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Backup",
                        "All data files for your " + Utilities.contentName + " have been saved.", "info");

                    this.ParentForm.Hide();
                }

                DirectoryInfo backDi = new DirectoryInfo(backupFolder);
                FileInfo[] bdFiles = backDi.GetFiles(caller.gVars.curUserId + "_"
                    + Utilities.courseId + "_backup????????.dat");

                // Dated files whose name sorts at or below the name built with the date seven days
                // back are deleted. The yyyyMMdd format makes name order match date order.
                String lastweek = DateTime.Now.AddDays(-7).ToString("yyyyMMdd");
                // Names only: under Mono FullName joins the folder with '/', which sorts before
                // the '\' of a built path, so every dated file would be taken as old.
                for (int i = 0; i < bdFiles.Length; i++)
                {
                    if (bdFiles[i].FullName.EndsWith("backup.dat"))
                        continue;

                    if (bdFiles[i].Name.CompareTo(caller.gVars.curUserId + "_"
                        + Utilities.courseId + "_backup" + lastweek + ".dat") <= 0)
                    {
                        try
                        {
                            // A file that cannot be deleted is left for a later run without
                            // failing the backup.
                            bdFiles[i].Delete();
                        }
                        catch { }
                    }
                }
            }
            catch
            {
                // Any failure in packing, renaming or listing ends here with one generic warning.
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Backup",
                    "For some reason, this backup has not been completed, please try later.",
                    "warning");
            }
        }

        /// <summary>
        /// Unpacks the file chosen in the version combo into the user's course data folder; on
        /// success it flags the parent dialog, which must be a DlgRestore. An empty version list
        /// means the folder is missing or holds no backups.
        /// </summary>
        public void Restore()
        {
            if (m_version.Items.Count == 0)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Restore",
                    "The specified folder does not exist or has no data.",
                    "info");

                return;
            }

            string restoreFile;
            // Maps the choice back to a file name: "Latest" is the undated file, and any other
            // entry is the eight-digit date inserted after _backup.
            if (m_version.Text.Equals("Latest"))
            {
                restoreFile = m_folder.Text + "\\" + caller.gVars.curUserId + "_"
                        + Utilities.courseId + "_backup.dat";
            }
            else
            {
                restoreFile = m_folder.Text + "\\" + caller.gVars.curUserId + "_"
                        + Utilities.courseId + "_backup" + m_version.Text + ".dat";
            }

            if (File.Exists(restoreFile))
            {
                bool restored = true;

                try
                {
                    string relPath = Utilities.defaultDataPath + "\\" + caller.gVars.curUserId + "_" + Utilities.courseId;
                    // A false result and an exception both end in the same warning.
                    if (Utilities.RestoreFileToFolders(restoreFile, relPath))
                    {
                        ((DlgRestore)this.ParentForm).restore = true;
                    }
                    else
                    {
                        restored = false;
                    }
                }
                catch
                {
                    restored = false;
                }

                if (!restored)
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Restore",
                       "For some reason, this restore has not been completed, please try after restarting this application.",
                       "warning");
                }
            }
            else
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Restore",
                        "The specified file does not exist.", "info");
            }
        }
    }
}
