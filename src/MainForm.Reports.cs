using System;
using System.Windows.Forms;
using TalbeRel.Properties;

namespace TalbeRel
{
    /// <summary>
    /// The Report tab (study history and charts) and the Reports menu: the activity and analysis
    /// report makers, the report viewer and the report options.
    /// </summary>
    public partial class MainForm
    {
        private TabPage tabReport;
        /// <summary>
        /// The report makers only hide on Close, so each keeps its state until the next login.
        /// </summary>
        private DlgReportMake dlgReportMake;
        private DlgReportMakeAnalysis dlgReportMakeAnalysis;

        partial void AddReportParts()
        {
            tabReport = AddTab("Report", new Panel());
            // Built again at login and whenever the tab is shown, so it has the latest activity.
            tabControl.Selected += delegate(object sender, TabControlEventArgs e)
            {
                if (e.TabPage == tabReport)
                    RefreshReportTab();
            };
            UserLoaded += delegate
            {
                if (dlgReportMake != null)
                    dlgReportMake.Dispose();
                if (dlgReportMakeAnalysis != null)
                    dlgReportMakeAnalysis.Dispose();
                dlgReportMake = null;
                dlgReportMakeAnalysis = null;
                RefreshReportTab();
            };

            AddMenuItem(menuReports, "Make &Activity Report...", delegate
            {
                if (!Utilities.inLogin) return;
                if (dlgReportMake == null)
                    dlgReportMake = new DlgReportMake(this);
                dlgReportMake.ShowDialog(this);
            });
            AddMenuItem(menuReports, "Make A&nalysis Report...", delegate
            {
                if (!Utilities.inLogin) return;
                if (dlgReportMakeAnalysis == null)
                    dlgReportMakeAnalysis = new DlgReportMakeAnalysis(this);
                dlgReportMakeAnalysis.ShowDialog(this);
                // "Planned Words" may have re-planned the words and days.
                SaveUserData();
            });
            AddMenuItem(menuReports, "&View Reports...", delegate
            {
                if (!Utilities.inLogin) return;
                ReportViewPanel panel = new ReportViewPanel();
                panel.SetCaller(this);
                // Its Resize handler lays out the lists and the browser; a size change runs it.
                panel.Height += 30;
                using (DlgHost dlg = new DlgHost("View Reports", Resources.subscription, panel, null, null, null))
                    dlg.ShowDialog(this);
            });
            AddMenuItem(menuReports, "Report &Options...", delegate
            {
                if (!Utilities.inLogin) return;
                ReportSettings settings = new ReportSettings(this);
                DlgHost dlg = null;
                // Close keeps the dialog open while a field is invalid.
                dlg = new DlgHost("Report Options", Resources.property48, settings, null, null, delegate
                {
                    if (!settings.SaveCurrentValues())
                        return;
                    gVars.SaveUsers();
                    dlg.Hide();
                });
                using (dlg)
                    dlg.ShowDialog(this);
                RefreshReportTab();
            });
        }

        private void RefreshReportTab()
        {
            while (tabReport.Controls.Count > 0)
                tabReport.Controls[0].Dispose();
            if (!Utilities.inLogin) return;
            ReportGeneral report = new ReportGeneral(this);
            report.Dock = DockStyle.Fill;
            tabReport.Controls.Add(report);
        }
    }
}
