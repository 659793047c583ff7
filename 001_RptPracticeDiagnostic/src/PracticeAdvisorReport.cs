using System.Windows.Forms;

namespace RptPracticeDiagnostic
{
    /// <summary>
    /// The Practice Advisor report as the practice program starts it: the options dialog, then
    /// the practice's figures gathered under the chosen options, in the order DatabaseData needs.
    /// </summary>
    public static class PracticeAdvisorReport
    {
        /// <summary>The gathered figures, or null when the dialog or the gathering was canceled or failed.</summary>
        public static DatabaseData GatherData()
        {
            DatabaseData data = new DatabaseData();
            data.LoadDialogData();

            KPIOption options;
            using (KPIReportForm form = new KPIReportForm(data))
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                options = (KPIOption)KPISettingManager.TheInstance.CurrentTheme;
                form.SetNonThemeOptions(ref options);
            }

            data.InitStructuresAndDates(options);
            using (ReportStatusForm status = new ReportStatusForm())
            {
                status.Show();
                if (!data.LoadDatabaseData(status))
                {
                    return null;
                }
            }
            return data;
        }
    }
}
