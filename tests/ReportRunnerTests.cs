/*
 * Runs the report set through KeyPerformanceRunner on a fresh copy of the sample practice and
 * checks what each run leaves behind: the titles and tables in the preview dialog, report files in
 * per-printer folders, zip archives in the day's history folder, and messages in the Mail folder.
 * Each test builds a runner with Runner, optionally changing the KPI options first. Tests that
 * preview call the runner inside Ui.WhenShown and work the modal preview from the callback before
 * the call returns. Dispose calls CR_Runner.ResetDialog and deletes the practice folder, so no
 * output carries over between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Dtx.crPrint;
using RptPracticeDiagnostic;
using Xunit;

namespace Tests
{
    /// <summary>The report set previewed, saved, printed and e-mailed, for the sample practice as of 20 November 2026.</summary>
    public class ReportRunnerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own practice folder.
        /// </summary>
        private readonly string practice = Ui.NewPractice(sample: true);

        public ReportRunnerTests()
        {
            // The tests expect printed reports to appear as files in the folder named for the
            // printer: "Front desk" for a plain print, "Office" after the preview switches
            // printers.
            Directory.CreateDirectory(Path.Combine(practice, "Printers", "Front desk"));
            Directory.CreateDirectory(Path.Combine(practice, "Printers", "Office"));
        }

        public void Dispose()
        {
            CR_Runner.ResetDialog();
            Directory.Delete(practice, true);
        }

        /// <summary>
        /// change is passed to PracticeDataTests.Options so a test can alter the options before the
        /// data are gathered; the runner gets the gathered provider list along with the data.
        /// </summary>
        private static KeyPerformanceRunner Runner(Action<KPIOption> change = null)
        {
            DatabaseData data = PracticeDataTests.Gather(PracticeDataTests.Options(change));
            return new KeyPerformanceRunner(data.m_allProviders, data);
        }

        private string[] Files(params string[] folder)
        {
            // Returns bare file names, sorted so whole arrays can be compared; for example,
            // Files("Printers", "Office") lists practice/Printers/Office.
            return Directory.GetFiles(Path.Combine(new[] { practice }.Concat(folder).ToArray())).Select(Path.GetFileName).OrderBy(f => f).ToArray();
        }

        /// <summary>The archives of today's history, each with the names of its reports.</summary>
        private string[][] History()
        {
            // The history folder is named Advisor plus today's date in yyyyMMdd form.
            string day = Path.Combine(practice, "Reports", "AdvisorReports", "Advisor" + DateTime.Now.ToString("yyyyMMdd"));
            return Directory.GetFiles(day, "Advisor*.zip").OrderBy(f => f).Select(f =>
            {
                using (ZipArchive zip = ZipFile.OpenRead(f))
                    return zip.Entries.Select(e => e.Name).ToArray();
            }).ToArray();
        }

        private ReportDocument SavedReport(string name)
        {
            string day = Path.Combine(practice, "Reports", "AdvisorReports", "Advisor" + DateTime.Now.ToString("yyyyMMdd"));
            string file = Path.Combine(practice, name);
            // ExtractToFile without overwrite throws if the file already exists, so a test can
            // extract each report name only once.
            using (ZipArchive zip = ZipFile.OpenRead(Directory.GetFiles(day, "Advisor*.zip").Last()))
                zip.GetEntry(name).ExtractToFile(file);
            var report = new ReportDocument();
            report.Load(file);
            return report;
        }

        [Fact]
        public void PreviewShowsTheSetRebuildsItForAnotherPrinterAndSavesItToTheHistory()
        {
            // These are filled inside the callback, which runs while the modal preview is open,
            // and are asserted after it closes.
            string[] titles = null, tables = null;
            ReportDocument before = null, after = null;
            KeyPerformanceRunner runner = Runner();
            // The preview is modal, so the call returns only after the close button is clicked; it
            // returns 0 because WhenShown takes a Func.
            Ui.WhenShown(() => { runner.PreviewKeyPerformanceReport(); return 0; }, form =>
            {
                var preview = (PrintPreviewDlg)form;
                titles = Ui.Find<ListBox>(preview, "reportList").Items.Cast<string>().ToArray();
                // Selecting the third entry, the provider detail, makes it the preview's
                // InternalReport, which is the report the tables are read from and the report that
                // is printed.
                Ui.Find<ListBox>(preview, "reportList").SelectedIndex = 2;
                tables = preview.InternalReport.DataSource.Tables.Cast<System.Data.DataTable>().Select(t => t.TableName).ToArray();
                before = preview.InternalReport;
                // Changing the printer builds a new report object, so before and after are checked
                // to be different objects.
                Ui.Find<ComboBox>(preview, "printerBox").SelectedItem = "Office";
                after = preview.InternalReport;
                Ui.Click(preview, "printButton");
                Ui.Click(preview, "closeButton");
            });

            Assert.Equal(new[] { "Practice Advisor Coverpage", "Practice Advisor Report", "Practice Advisor Report – Provider Detail" }, titles);
            Assert.Equal(new[] { "MainSection", "ProviderGroup", "RowInformation" }, tables);
            Assert.NotSame(before, after);
            Assert.Equal("Office", after.PrintOptions.PrinterName);
            Assert.Equal(new[] { "001 KeyPrefDetail.rpt.xml" }, Files("Printers", "Office"));

            // The archive still holds all three reports in their list order, even though the
            // printer was changed during the preview.
            string[][] history = History();
            Assert.Single(history);
            Assert.Equal(new[] { "KPICoverPage.RPT", "KPIKeyPerformance.RPT", "KPIDetail.RPT" }, history[0]);
            ReportDocument saved = SavedReport("KPIKeyPerformance.RPT");
            Assert.Equal(49, saved.DataSource.Tables["PracticeTotals"].Rows.Count);
            Assert.NotNull(saved.Subreports["Recommendations.rpt"].DataSource);
        }

        [Fact]
        public void PrintSendsTheMainReportToThePrinter()
        {
            // Printing without a preview writes only the main report, into the Front desk folder.
            Runner().PrintKeyPerformanceReport();

            Assert.Equal(new[] { "001 KeyPerformance.rpt.xml" }, Files("Printers", "Front desk"));
            var printed = new ReportDocument();
            printed.Load(Path.Combine(practice, "Printers", "Front desk", "001 KeyPerformance.rpt.xml"));
            // Figures are stored as formatted text, so the first row's Actual value is compared as
            // a string.
            Assert.Equal("1,295.00", printed.DataSource.Tables["PracticeTotals"].Rows[0]["Actual"]);
            Assert.NotNull(printed.Subreports["Recommendations.rpt"].DataSource);
        }

        [Fact]
        public void PreviewEmailsTheReportsAsAttachments()
        {
            // The option lists two addresses separated by a semicolon; the message heading lists
            // them separated by commas.
            KeyPerformanceRunner runner = Runner(o => { o.SendToEmail = true; o.EmailAddresses = "owner@lakeside.example; office@lakeside.example"; });
            Ui.WhenShown(() => { runner.PreviewKeyPerformanceReport(); return 0; }, preview => preview.Close());

            string message = File.ReadAllText(Directory.GetFiles(Path.Combine(practice, "Mail")).Single());
            Assert.Contains("To: owner@lakeside.example, office@lakeside.example", message);
            // Each PDF attachment is named for its report plus today's date in yyMMdd form.
            string stamp = DateTime.Now.ToString("yyMMdd");
            foreach (string attachment in new[] { "KPICoverPage", "KPIKeyPerformance", "KPIDetail" })
                Assert.Contains("name=" + attachment + stamp + ".PDF", message);
            // The PDFs are mailed without leaving a file in DocFiles.
            Assert.Empty(Files("DocFiles"));
        }

        [Fact]
        public void CoverPageDetailAndFootnotesAreLeftOutWhenNotChosen()
        {
            string[] titles = null;
            KeyPerformanceRunner runner = Runner(o =>
            {
                // Every option that adds the cover page, footnotes or a detail report is switched
                // off, which leaves only the main report.
                o.IncludeCoverPage = o.IncludeFootnotes = false;
                o.IncludeProdDentDetail = o.IncludeProdHygDetail = o.IncludePatAnalysisDetail = false;
                o.Include_SM_DentistDetail = o.Include_SM_HygientistDetail = false;
            });
            Ui.WhenShown(() => { runner.PreviewKeyPerformanceReport(); return 0; }, preview =>
            {
                titles = Ui.Find<ListBox>(preview, "reportList").Items.Cast<string>().ToArray();
                preview.Close();
            });

            Assert.Equal(new[] { "Practice Advisor Report" }, titles);
            Assert.Equal(new[] { "KPIKeyPerformance.RPT" }, History().Single());
            // With footnotes off, the Recommendations subreport gets no data source, unlike the
            // default run.
            Assert.Null(SavedReport("KPIKeyPerformance.RPT").Subreports["Recommendations.rpt"].DataSource);
        }

        [Fact]
        public void DetailOfSectionsLeftOutStaysOutWhenThePrinterChanges()
        {
            string[] titles = null;
            // Sections switched off lose their detail report, and the set rebuilt after the
            // printer change has to leave it out as well.
            KeyPerformanceRunner runner = Runner(o => o.Production = o.NewPatAnalysis = o.ScheduleManagement = false);
            Ui.WhenShown(() => { runner.PreviewKeyPerformanceReport(); return 0; }, preview =>
            {
                Ui.Find<ComboBox>(preview, "printerBox").SelectedItem = "Office";
                titles = Ui.Find<ListBox>(preview, "reportList").Items.Cast<string>().ToArray();
                preview.Close();
            });

            Assert.Equal(new[] { "Practice Advisor Coverpage", "Practice Advisor Report" }, titles);
            Assert.Equal(new[] { "KPICoverPage.RPT", "KPIKeyPerformance.RPT" }, History().Single());
        }
    }
}
