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
            Utilities.defaultBackEndMGN = BackEndFolder("backEndMGN", Utilities.defaultBackEndMGN);
            Utilities.defaultBackEndWEB = BackEndFolder("backEndWEB", Utilities.defaultBackEndWEB);
            Utilities.defaultBackEndWEBOld = BackEndFolder("backEndWEBOld", Utilities.defaultBackEndWEBOld);
            Utilities.defaultBackEndDAT = BackEndFolder("backEndDAT", Utilities.defaultBackEndDAT);
        }

        /// <summary>
        /// A back-end folder of the settings, relative to the program's folder unless absolute.
        /// </summary>
        private static string BackEndFolder(string key, string defaultFolder)
        {
            string folder = ConfigurationManager.AppSettings[key];
            return folder == null ? defaultFolder : Path.GetFullPath(Path.Combine(Utilities.GetCurrentEXEPath(), folder));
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
