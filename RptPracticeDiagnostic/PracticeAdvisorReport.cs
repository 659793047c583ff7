using System.Windows.Forms;

namespace RptPracticeDiagnostic
{
    /// <summary>
    /// The Practice Advisor report as the practice program starts it: the options dialog, then
    /// the practice's figures gathered under the chosen options, in the order DatabaseData needs,
    /// then the report set previewed (and saved to the history) or the main report printed.
    /// </summary>
    public static class PracticeAdvisorReport
    {
        public static void Preview()
        {
            DatabaseData data = GatherData();
            if (data != null)
            {
                new KeyPerformanceRunner(data.m_allProviders, data).PreviewKeyPerformanceReport();
            }
        }

        public static void Print()
        {
            DatabaseData data = GatherData();
            if (data != null)
            {
                new KeyPerformanceRunner(data.m_allProviders, data).PrintKeyPerformanceReport();
            }
        }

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
