/*
 * Lists saved report files from the configured report folder, shows the selected one in an
 * embedded browser and lets the user delete reports or email one to a receiver. SetCaller must run
 * first: it fills the category list from file names in the folder, shows the first matching report
 * and builds the receiver list. After that, category changes rebuild the file list, and each new
 * selection loads the report's XML, writes its content attribute to a fixed HTML file for the
 * browser, and lists its send history. Sending appends to that history and saves it back into the
 * same XML file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using System.Text.RegularExpressions;
using System.IO;

namespace TalbeRel
{
    public partial class ReportViewPanel : UserControl
    {
        /// <summary>
        /// Supplies the settings (report folder, current user node and date) used by every method
        /// below, so it must be set before SetCaller or any list refresh runs.
        /// </summary>
        MainForm caller;
        /// <summary>
        /// Stays false until SetCaller finishes, so that selection changes made while the lists are
        /// first filled do not load a report before reportFilePath is set.
        /// </summary>
        bool initFlag;
        /// <summary>
        /// Re-entry guard shared by SelectNewReport and ShowNoData: while one of them runs, any
        /// nested call to either returns at once.
        /// </summary>
        bool sendFlag;
        String reportFileName;
        String reportFilePath;
        XmlDocument doc;
        String reportContent;
        /// <summary>
        /// Send history kept as "|address=stamp" entries appended one after another, as stored in
        /// the report's send_list attribute.
        /// </summary>
        String sendList;
        /// <summary>
        /// Index of the report now in the browser; -1 means none, which blocks sending and forces
        /// SelectNewReport to reload even if the same index is selected again.
        /// </summary>
        int shownFileIndex = -1;

        public ReportViewPanel()
        {
            InitializeComponent();
        }

        public ReportViewPanel(MainForm _caller)
        {
            InitializeComponent();
            caller = _caller;
        }

        private void ReportViewPanel_Load(object sender, EventArgs e)
        {

        }

        private void ReportViewPanel_Resize(object sender, EventArgs e)
        {
            // The browser takes the width right of its own left edge and the full height; the file
            // list stretches down to meet the group box, which is pinned to the bottom edge.
            m_browser.Size = new Size(this.Width - m_browser.Location.X, this.Height);
            m_report_files.Size = new Size(m_report_files.Size.Width, this.Height - groupBox_sent.Size.Height - m_report_files.Location.Y);
            groupBox_sent.Location = new Point(groupBox_sent.Location.X, this.Height - groupBox_sent.Size.Height);
        }
        public void SetCaller(MainForm _caller)
        {
            caller = _caller;
            // Categories come from file names: each path matching this pattern gives one item, and
            // Contains keeps duplicates out of the list.
            comboBox_category.Items.Clear();
            String rpName = GetReportPathName();
            String[] filePaths = Directory.GetFiles(rpName);
            for (int i = 0; i < filePaths.Length; i++)
            {
                try
                {
                    Regex reg1 = new Regex("^*[0-9]{14}_[\\w]+_(?<g1>[\\w]+_|[\\w]+\\.){2}ann$");
                    Match m1 = reg1.Match(filePaths[i]);
                    if (m1.Success)
                    {
                        ReportCategoryItem item = new ReportCategoryItem(m1);
                        if (!comboBox_category.Items.Contains(item))
                            comboBox_category.Items.Add(item);
                    }
                }
                catch
                {

                }
            }
            // The category handler is attached only after the first SelectedIndex is set here, so
            // that assignment does not also trigger a list refresh through the event.
            if (comboBox_category.Items.Count > 0)
            {
                comboBox_category.SelectedIndex = 0;
                RefreshReportList(m_report_files);
                if (m_report_files.Items.Count > 0)
                {
                    m_report_files.SelectedIndex = 0;
                    // reportFilePath is set before SelectNewReport, which reads the XML from that
                    // folder; initFlag is still false here, so the index change above did not load
                    // anything yet.
                    reportFilePath = GetReportPathName();
                    SelectNewReport();
                }
                else
                    ShowNoData();
                comboBox_category.SelectedIndexChanged += new EventHandler(comboBox_category_SelectedIndexChanged);
            }
            // Receivers are added as "Role: address"; the student address falls back to
            // registerEmailUser, then registerEmail, and roles with no address are left out.
            comboBox_receivers.Items.Clear();
            String str = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_tutor", "");
            if (!string.IsNullOrEmpty(str))
            {
                comboBox_receivers.Items.Add("Tutor: " + str);
            }
            str = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_student", "");
            if (string.IsNullOrEmpty(str))
            {
                str = Utilities.registerEmailUser;
            }
            if (string.IsNullOrEmpty(str))
            {
                str = Utilities.registerEmail;
            }
            if (!string.IsNullOrEmpty(str))
            {
                comboBox_receivers.Items.Add("Student: " + str);
            }
            str = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_parent", "");
            if (!string.IsNullOrEmpty(str))
            {
                comboBox_receivers.Items.Add("Parent: " + str);
            }
            if (comboBox_receivers.Items.Count > 0)
            {
                comboBox_receivers.Text = comboBox_receivers.Items[0].ToString();
            }
            else
            {
                comboBox_receivers.Text = "";
            }
            initFlag = true;
        }

        private void comboBox_category_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset before reloading so SelectNewReport does not skip index 0 just because the
            // previous category also showed index 0.
            shownFileIndex = -1;
            RefreshReportList(m_report_files);
            if (m_report_files.Items.Count > 0)
            {
                m_report_files.SelectedIndex = 0;
                reportFilePath = GetReportPathName();
                SelectNewReport();
            }
            else
                ShowNoData();
        }

        public void RefreshReportList(ListBox lBox)
        {
            lBox.Items.Clear();
            if (comboBox_category.Items.Count == 0)
                return;
            // The category's flag becomes the last part of the pattern, so only files whose names
            // end with that flag followed by "ann" are listed for it.
            String flag = ((ReportCategoryItem)comboBox_category.SelectedItem).GetFileFlag();
            String curRPPath = GetReportPathName();
            String[] fp = Directory.GetFiles(curRPPath);
            for (int i = 0; i < fp.Length; i++)
            {
                try
                {
                    Regex reg1 = new Regex("^*(?<g1>[0-9]{14})_(?<g2>[0-9a-zA-Z]+_)+(?<g3>" + flag + ")ann$");
                    Match m1 = reg1.Match(fp[i]);
                    if (m1.Success)
                    {
                        lBox.Items.Add(new ReportFileItem(m1, fp[i]));
                    }
                }
                catch
                {
                }
            }
        }

        public string GetReportPathName()
        {
            // The folder comes from the "report_folder" option, with a fallback path, and is
            // created when missing, so the Directory.GetFiles calls that use it find an existing
            // folder.
            String RPPath = caller.gVars.GetSelectNodeValue("report_folder", "option", @"C:\\talberelreport");
            if (!Directory.Exists(RPPath))
                Directory.CreateDirectory(RPPath);
            return RPPath;
        }
        public void SelectNewReport()
        {
            if (m_report_files.Items.Count == 0)
            {
                return;
            }
            if (m_report_files.SelectedIndices.Count == 0)
            {
                return;
            }
            // Re-selecting the report that is already shown does nothing; callers set
            // shownFileIndex to -1 when they need a reload.
            if (shownFileIndex == m_report_files.SelectedIndices[0])
            {
                return;
            }
            if (sendFlag)
            {
                return;
            }
            sendFlag = true;
            this.Cursor = Cursors.WaitCursor;
            reportFileName = ((ReportFileItem)m_report_files.SelectedItems[0]).GetReportFimeName();
            shownFileIndex = m_report_files.SelectedIndices[0];
            doc = new System.Xml.XmlDocument();
            // The report is an XML file whose root carries the HTML in "content" and the send
            // history in "send_list"; a missing attribute yields an empty string.
            doc = Utilities.ReadFromXML(doc, reportFilePath, reportFileName, "<report />");
            reportContent = doc.DocumentElement.GetAttribute("content");
            sendList = doc.DocumentElement.GetAttribute("send_list");
            m_browser.Url = new System.Uri(WriteCurrentReport(reportContent));
            // Blocks the UI thread for one second after pointing the browser at the new file,
            // before the send list is refreshed.
            Thread.Sleep(1000);
            RefreshSendList(sendList);
            this.Cursor = Cursors.Default;
            sendFlag = false;
        }
        void ShowNoData()
        {
            if (sendFlag)
                return;
            sendFlag = true;
            this.Cursor = Cursors.WaitCursor;
            shownFileIndex = -1;
            // Shows a placeholder page and an empty send list; shownFileIndex of -1 makes the send
            // link refuse to send.
            reportContent = "<html><body><center><h3>No Report Data</h3></center></body></html>";
            sendList = "";
            m_browser.Url = new System.Uri(WriteCurrentReport(reportContent));
            Thread.Sleep(1000);
            RefreshSendList(sendList);
            this.Cursor = Cursors.Default;
            sendFlag = false;
        }
        public string WriteCurrentReport(String htmlStr)
        {
            // The browser always loads the single file currentreport.html in the report folder,
            // which is deleted and rewritten on each call; its name does not end in "ann", so the
            // report list patterns skip it.
            String reportPath = GetReportPathName();
            String fileName = reportPath + "\\currentreport.html";
            if (File.Exists(fileName))
                File.Delete(fileName);
            StreamWriter sWriter;
            sWriter = File.CreateText(fileName);
            sWriter.Write(htmlStr);
            sWriter.Close();
            return fileName;
        }

        public void RefreshSendList(String sendList)
        {
            m_sendList.Items.Clear();
            // Element 0 is the text before the first '|', so it is skipped. For example
            // "|a@b=stamp" splits into "" and "a@b=stamp", and the list shows "a@b stamp".
            String[] rList = sendList.Split('|');
            for (int i = 1; i < rList.Length; i++)
            {
                if (rList[i].Length != 0)
                {
                    m_sendList.Items.Add(rList[i].Replace('=', ' '));
                }
            }
            if (m_sendList.Items.Count > 0)
                m_sendList.SelectedIndex = 0;
        }
        private void m_report_files_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored until SetCaller has finished, so the initial selection is loaded only once
            // and with the right folder.
            if (initFlag)
                SelectNewReport();
        }


        private void m_report_files_DoubleClick(object sender, EventArgs e)
        {

        }

        private void linkLabel_delete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String[] str = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "View Reports", "Are you sure to delete selected reports ?", "ask", 0, 0);
            if (str[0].Equals("ok"))
            {
                // Keeps the first selected position; after the list is rebuilt the same position
                // is selected again, or the last item if the list became shorter.
                int nSelectedRecordMaxIndex = m_report_files.SelectedIndex;
                for (int i = 0; i < m_report_files.SelectedItems.Count; i++) 
                {
                    // Every selected file is deleted from reportFilePath, the folder set when a
                    // report was last loaded.
                    Utilities.DeleteFile(reportFilePath, ((ReportFileItem)m_report_files.SelectedItems[i]).GetReportFimeName(), "ann");
                }
                // Cleared so that SelectNewReport reloads even when the new selection has the old
                // index.
                shownFileIndex = -1;
                RefreshReportList(m_report_files);
                if (nSelectedRecordMaxIndex > -1 && m_report_files.Items.Count > 0)
                {
                    if (nSelectedRecordMaxIndex < m_report_files.Items.Count)
                    {
                        m_report_files.SelectedIndex = nSelectedRecordMaxIndex;
                    }
                    else
                    {
                        m_report_files.SelectedIndex = m_report_files.Items.Count - 1;
                    }
                    SelectNewReport();
                }
                else
                    ShowNoData();
            }
        }

        private void linkLabel_send_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (comboBox_receivers.Items.Count == 0 || comboBox_receivers.Text.Trim().Length == 0)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "View Reports", "Please specify receiver for this report. \r\n\r\n(You can set report receivers from Report Options.)", "info");
                return;
            }
            if (shownFileIndex < 0)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "View Reports", "There is no report selected to send.", "info");
                return;
            }
            // Receiver text has the form "Role: address", so the part after the first ':' is the
            // address; for "Tutor: a@b" this gives "a@b" after Trim.
            String[] str2 = comboBox_receivers.Text.Trim().Split(':');
            if (InternetOps.SendMail(str2[1].Trim(), Utilities.contentName + " 's report for " + Utilities.userName + " --- " + reportFileName, reportContent, Utilities.reportAnswer, true))
            {
                // Only a successful send is recorded: the address and current work time are
                // appended, written back to the report's XML file and shown in the send list.
                sendList += "|" + str2[1] + "=" + Utilities.workDate.NowF(caller).ToString("yyyy-MM-dd HH:mm:ss");
                doc.DocumentElement.SetAttribute("content", reportContent);
                doc.DocumentElement.SetAttribute("send_list", sendList);
                Utilities.SaveXML(doc, reportFilePath, reportFileName);
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "View Reports", "Report has been sent to " + comboBox_receivers.Text + ". \r\n\r\nReport File Name:\r\n" + reportFileName, "info");
                RefreshSendList(sendList);

            }
            else
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "View Reports", "For some reason, this report has not been sent to \r\n" + comboBox_receivers.Text + ". \r\nPlease try again later.", "info");
        }

    }
}
