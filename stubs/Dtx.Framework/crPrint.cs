// Stand-in for the host program's print layer (Dtx.crPrint). The preview is a modal window that
// lists the reports of a set and shows the current one's title and data tables; choosing another
// printer raises OnRebuildReport. The printers are stand-ins: each is a folder below the folder
// that DTX_PRINTERS names (default <practice folder>/Printers, with one printer "Printer"), and a
// printed report is a file in its printer's folder.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Dtx.crPrint
{
    public delegate void RebuildReport(string printerName);

    public enum EReportDefaultPrinter
    {
        /// <summary>The printer the report names, else the one chosen in the preview.</summary>
        REPORT
    }

    /// <summary>One report of a set, with its data bound.</summary>
    public class crReport
    {
        public ReportDocument CrystalReport { get; private set; }
        public string Title { get; private set; }

        public void Populate(DataSet dataSet, ReportDocument report, string title)
        {
            report.SetDataSource(dataSet);
            CrystalReport = report;
            Title = title;
        }
    }

    public static class CR_Runner
    {
        private static PrintPreviewDlg s_dialog;

        public static PrintPreviewDlg GetPrintPreviewDlg(DataSet dataSet, ReportDocument report)
        {
            var single = new crReport();
            single.Populate(dataSet, report, report.Name);
            return GetPrintPreviewDlg(new[] { single });
        }

        public static PrintPreviewDlg GetPrintPreviewDlg(crReport[] reports)
        {
            if (s_dialog == null || s_dialog.IsDisposed)
                s_dialog = new PrintPreviewDlg();
            s_dialog.ResetReports(reports, true);
            return s_dialog;
        }

        /// <summary>The next GetPrintPreviewDlg makes a new dialog; one on screen stays open.</summary>
        public static void ResetDialog()
        {
            if (s_dialog != null && !s_dialog.Visible)
                s_dialog.Dispose();
            s_dialog = null;
        }
    }

    public class PrintPreviewDlg : Form
    {
        private crReport[] m_reports = new crReport[0];
        public int m_currentReportIndex;
        private readonly ListBox reportList = new ListBox { Name = "reportList", Location = new Point(8, 8), Size = new Size(200, 420) };
        private readonly TextBox reportView = new TextBox { Name = "reportView", Location = new Point(216, 38), Size = new Size(560, 390),
                                                            Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
        private readonly ComboBox printerBox = new ComboBox { Name = "printerBox", Location = new Point(216, 8), Size = new Size(250, 21), DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button printButton = new Button { Name = "printButton", Text = "&Print", Location = new Point(620, 436) };
        private readonly Button closeButton = new Button { Name = "closeButton", Text = "&Close", Location = new Point(701, 436), DialogResult = DialogResult.Cancel };
        private bool m_filling;

        public event RebuildReport OnRebuildReport;

        public PrintPreviewDlg()
        {
            Text = "Print Preview";
            ClientSize = new Size(784, 467);
            StartPosition = FormStartPosition.CenterScreen;
            NumCopies = 1;
            Controls.AddRange(new Control[] { reportList, printerBox, reportView, printButton, closeButton });
            CancelButton = closeButton;
            printerBox.Items.AddRange(Printers());
            printerBox.SelectedIndex = 0;

            reportList.SelectedIndexChanged += (s, e) =>
            {
                if (m_filling || reportList.SelectedIndex < 0)
                    return;
                m_currentReportIndex = reportList.SelectedIndex;
                InternalReport = m_reports[m_currentReportIndex].CrystalReport;
                ShowReport();
            };
            printerBox.SelectedIndexChanged += (s, e) =>
            {
                if (OnRebuildReport != null)
                    OnRebuildReport((string)printerBox.SelectedItem);
            };
            printButton.Click += (s, e) => PrintToPrinter(NumCopies, 1, -1);
        }

        public EReportDefaultPrinter DefaultPrinter { get; set; }
        public int NumCopies { get; set; }
        public ReportDocument InternalReport { get; set; }

        /// <summary>The folder whose subfolders are the stand-in printers.</summary>
        public static string PrinterFolder
        {
            get
            {
                return Environment.GetEnvironmentVariable("DTX_PRINTERS")
                       ?? Path.Combine(Dtx.BizRules.RegFuncs.GetPelneroDbPath(), "Printers");
            }
        }

        private static object[] Printers()
        {
            if (!Directory.Exists(PrinterFolder) || Directory.GetDirectories(PrinterFolder).Length == 0)
                Directory.CreateDirectory(Path.Combine(PrinterFolder, "Printer"));
            return Directory.GetDirectories(PrinterFolder).Select(d => (object)Path.GetFileName(d)).OrderBy(d => d).ToArray();
        }

        /// <summary>Shows the set until the user closes the window.</summary>
        public void PreviewReport()
        {
            ShowDialog();
        }

        public void ResetReports(crReport[] reports, bool firstReport)
        {
            m_reports = reports;
            if (firstReport || m_currentReportIndex >= reports.Length)
                m_currentReportIndex = 0;
            InternalReport = reports.Length > 0 ? reports[m_currentReportIndex].CrystalReport : null;
            m_filling = true;
            reportList.Items.Clear();
            reportList.Items.AddRange(reports.Select(r => (object)r.Title).ToArray());
            if (reports.Length > 0)
                reportList.SelectedIndex = m_currentReportIndex;
            m_filling = false;
            ShowReport();
        }

        private void ShowReport()
        {
            var text = new StringBuilder();
            if (InternalReport != null)
            {
                text.AppendLine(m_reports[m_currentReportIndex].Title);
                foreach (DataTable table in InternalReport.DataSource == null ? new DataTable[0] : InternalReport.DataSource.Tables.Cast<DataTable>())
                {
                    text.AppendLine().AppendLine(table.TableName);
                    text.AppendLine(string.Join("\t", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                    foreach (DataRow row in table.Rows)
                        text.AppendLine(string.Join("\t", row.ItemArray.Select(v => v is byte[] ? "[image]" : Convert.ToString(v))));
                }
            }
            reportView.Text = text.ToString();
        }

        /// <summary>Prints the current report: a file a copy in the printer's folder.</summary>
        public void PrintToPrinter(int copies, int firstPage, int lastPage)
        {
            string printer = DefaultPrinter == EReportDefaultPrinter.REPORT && !string.IsNullOrEmpty(InternalReport.PrintOptions.PrinterName)
                             ? InternalReport.PrintOptions.PrinterName : (string)printerBox.SelectedItem;
            PrintToPrinter(copies, firstPage, lastPage, true, false, printer);
        }

        public void PrintToPrinter(int copies, int firstPage, int lastPage, bool collated, bool toFile, string printerName)
        {
            string folder = Path.Combine(PrinterFolder, printerName);
            Directory.CreateDirectory(folder);
            for (int copy = 0; copy < copies; copy++)
            {
                int job = Directory.GetFiles(folder).Length + 1;
                InternalReport.ExportToDisk(ExportFormatType.CrystalReport, Path.Combine(folder, job.ToString("000") + " " + InternalReport.Name + ".xml"));
            }
        }

        public void ExportDocumentToFile(string fileName, ExportFormatType formatType)
        {
            InternalReport.ExportToDisk(formatType, fileName);
        }
    }
}
