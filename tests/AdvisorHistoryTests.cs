/*
 * Tests the history viewer of saved Practice Advisor runs. Before each test the constructor makes
 * a new practice folder with four saved runs, two of them with the same stamp, and Dispose removes
 * the folder again. The tests open the modal AdvisorHistoryReport through Ui.WhenShown, pick runs
 * in its tree by their day and time labels, and then check the tree labels, the data the preview
 * holds and the files left under Reports/AdvisorReports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Dtx.crPrint;
using PracticeAdvisorUtils;
using RptPracticeDiagnostic;
using Xunit;

namespace Tests
{
    /// <summary>The history viewer on saved report sets of 19 and 20 November 2026.</summary>
    public class AdvisorHistoryTests : IDisposable
    {
        private readonly string practice = Ui.NewPractice();

        public AdvisorHistoryTests()
        {
            // xUnit builds a new instance for each test, so this runs before each one; the
            // environment variable is process-wide, and the second test sets it, so it is cleared
            // here to start every test with no right denied.
            Environment.SetEnvironmentVariable("DTX_DENY", null);
            Save(new DateTime(2026, 11, 19, 9, 5, 0), "early");
            Save(new DateTime(2026, 11, 20, 14, 30, 0), "first");
            // Same stamp as "first": the expected tree labels this later save "02:30 PM (1)" and
            // lists it above "02:30 PM", and previewing "(1)" shows the table "second".
            Save(new DateTime(2026, 11, 20, 14, 30, 0), "second");
            Save(new DateTime(2026, 11, 20, 16, 45, 0), "late");
        }

        public void Dispose()
        {
            // CR_Runner keeps one preview dialog in a static field; resetting it here keeps a
            // dialog made in this test from being handed to the next one.
            CR_Runner.ResetDialog();
            Directory.Delete(practice, true);
        }

        /// <summary>Saves a run whose one report holds a table named after the run.</summary>
        private void Save(DateTime run, string name)
        {
            var data = new DataSet();
            data.Tables.Add(name);
            var report = new KeyPerformance();
            report.SetDataSource(data);
            string file = Path.Combine(practice, "KPIKeyPerformance.RPT");
            report.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.CrystalReport, file);
            // The run stamp is passed explicitly, so the day and time labels in the tree come from
            // these fixed values and not from the clock.
            AdvisorUtilities.ZipAdvisorFiles(new List<string> { file, Path.Combine(practice, "KPIDetail.RPT") }, run);
            // The exported report is removed from the practice folder, so the next Save starts
            // from a fresh export.
            File.Delete(file);
        }

        private static string[] Labels(TreeNodeCollection nodes)
        {
            // Flattens the tree into one string per node, with its children in brackets, so the
            // whole tree can be compared in one assertion.
            return nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? " [" + string.Join(", ", Labels(n.Nodes)) + "]" : "")).ToArray();
        }

        private static void Choose(Form form, string day, string run)
        {
            var tree = Ui.Find<TreeView>(form, "treeViewAdvisor");
            // Single throws unless exactly one day and one run carry these labels, so a missing or
            // doubled label fails the test here.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == day).Nodes.Cast<TreeNode>().Single(n => n.Text == run);
        }

        [Fact]
        public void ListsPreviewsAndDeletesSavedReportSets()
        {
            string[] tree = null, previewed = null;
            string selectedAfterDelete = null;
            using (var history = new AdvisorHistoryReport())
            {
                Ui.WhenShown(() => history.ShowDialog(), form =>
                {
                    tree = Labels(Ui.Find<TreeView>(form, "treeViewAdvisor").Nodes);

                    Choose(form, "11/20/2026", "02:30 PM (1)");
                    // Clicking Preview opens a modal window, so the click goes through WhenShown
                    // too and the preview is read and closed inside the callback.
                    Ui.WhenShown(() => { Ui.Click(form, "btnPreview"); return 0; }, preview =>
                    {
                        // The table names show which saved run was loaded, since Save names each
                        // run's only table after the run.
                        previewed = ((PrintPreviewDlg)preview).InternalReport.DataSource.Tables.Cast<DataTable>().Select(t => t.TableName).ToArray();
                        preview.Close();
                    });

                    Choose(form, "11/19/2026", "09:05 AM");
                    Ui.WhenShown(() => { Ui.Click(form, "btnDeleteReport"); return 0; },
                                 ask => ask.Controls.OfType<Button>().Single(b => b.Text.Contains("Yes")).PerformClick());
                    selectedAfterDelete = Ui.Find<TreeView>(form, "treeViewAdvisor").SelectedNode.FullPath;
                    form.Close();
                });
            }

            // Days are listed newest first, and the runs of a day latest first.
            Assert.Equal(new[] { "Practice Advisor Report [11/20/2026 [04:45 PM, 02:30 PM (1), 02:30 PM], 11/19/2026 [09:05 AM]]" }, tree);
            Assert.Equal(new[] { "second" }, previewed);
            string reports = Path.Combine(practice, "Reports", "AdvisorReports");
            // The 19th had one run, so deleting it removes the whole day folder; the 20th keeps
            // its three run files.
            Assert.False(Directory.Exists(Path.Combine(reports, "Advisor20261119")));
            Assert.Equal(3, Directory.GetFiles(Path.Combine(reports, "Advisor20261120")).Length);
            // The last run of the last day went: the selection moves to the new last day's last run.
            Assert.Equal("Practice Advisor Report\\11/20/2026\\02:30 PM", selectedAfterDelete);
        }

        [Fact]
        public void StampsThatDoNotParseAndMissingRightsLeaveThingsAsTheyAre()
        {
            // A file whose name gives no stamp is put in a day folder: it appears in the tree as
            // "Notes", above the timed runs.
            File.WriteAllText(Path.Combine(practice, "Reports", "AdvisorReports", "Advisor20261120", "AdvisorNotes.txt"), "");
            // With file import and export denied, the delete below must leave the folder as it
            // was.
            Environment.SetEnvironmentVariable("DTX_DENY", "FILE_IMPORT_EXPORT");
            string[] runs = null;
            using (var history = new AdvisorHistoryReport())
            {
                Ui.WhenShown(() => history.ShowDialog(), form =>
                {
                    var tree = Ui.Find<TreeView>(form, "treeViewAdvisor");
                    runs = tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                    Choose(form, "11/20/2026", "04:45 PM");
                    // Clicked directly, not through WhenShown, because no confirmation is expected
                    // while the right is denied.
                    Ui.Click(form, "btnDeleteReport");
                    form.Close();
                });
            }

            Assert.Equal(new[] { "Notes", "04:45 PM", "02:30 PM (1)", "02:30 PM" }, runs);
            // Four files: the three runs of the 20th and the notes file, none deleted.
            Assert.Equal(4, Directory.GetFiles(Path.Combine(practice, "Reports", "AdvisorReports", "Advisor20261120")).Length);
            Assert.Equal("", AdvisorUtilities.ParseDateString("Notes"));
            // Worked example: 11/20/2026 02:30 PM becomes year, month, day, then the 24-hour time
            // 1430, giving 202611201430.
            Assert.Equal("202611201430", AdvisorUtilities.ParseDateString("11/20/2026 02:30 PM"));
        }
    }
}
