using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace TalbeRel
{
    public static class Program
    {
        /// <summary>
        /// Reads the settings, creates the shared dialogs and runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ApplySettings();
            // The setup leaves the data folder; a first start without one makes it.
            Directory.CreateDirectory(Utilities.defaultDataPath);
            CreateSharedDialogs();
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Points the program's servers and back-end folders at what App.config names.
        /// </summary>
        public static void ApplySettings()
        {
            Utilities.defaultUrl = ConfigurationManager.AppSettings["defaultUrl"] ?? Utilities.defaultUrl;
            Utilities.defaultReportSMTP = ConfigurationManager.AppSettings["smtpHost"] ?? Utilities.defaultReportSMTP;
            InternetOps.smtpPort = Utilities.getSafeInt(ConfigurationManager.AppSettings["smtpPort"] ?? "25");
        }

        public static void CreateSharedDialogs()
        {
            Utilities.g_AnneMessageBox = new DlgMsg();
            Utilities.g_AnneInputBox = new DlgAsk();
            Utilities.g_anneWaitingBox = new DlgProgressBar();
            Utilities.g_AnneMessageListBox = new DlgMsgList();
            Utilities.dlgHelper = new DlgHelper();
        }
    }
}
