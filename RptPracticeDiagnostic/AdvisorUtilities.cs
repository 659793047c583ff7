using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using Dtx.BizRules;
using Dtx.crPrint;

namespace PracticeAdvisorUtils
{
    /// <summary>
    /// The Practice Advisor's own helpers for its saved reports. Each run's report set is kept as
    /// an archive Advisor&lt;yyyyMMddHHmm&gt;.zip (a run number follows the stamp when a minute has
    /// several runs) in a folder per day, Advisor&lt;yyyyMMdd&gt;, under the practice's
    /// Reports\AdvisorReports folder.
    /// </summary>
    public static class AdvisorUtilities
    {
        private const string ADVISOR = "Advisor";

        public static string AdvisorReportFolder()
        {
            string folder = Path.Combine(RegFuncs.GetPelneroDbPath(), "Reports", "AdvisorReports");
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>The day's folder, created when needed.</summary>
        public static string GetAdvisorReportPath(DateTime date)
        {
            string folder = Path.Combine(AdvisorReportFolder(), ADVISOR + date.ToString("yyyyMMdd"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A day's label, "MM/dd/yyyy", back to its folder stamp yyyyMMdd; "" when it does not parse.</summary>
        public static string ParseMonthYearString(string day)
        {
            return ParseStamp(day, "MM/dd/yyyy", "yyyyMMdd");
        }

        /// <summary>A run's label, "MM/dd/yyyy hh:mm tt", back to its stamp yyyyMMddHHmm; "" when it does not parse.</summary>
        public static string ParseDateString(string dateTime)
        {
            return ParseStamp(dateTime, "MM/dd/yyyy hh:mm tt", "yyyyMMddHHmm");
        }

        private static string ParseStamp(string text, string labelFormat, string stampFormat)
        {
            DateTime date;
            return DateTime.TryParseExact(text, labelFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                ? date.ToString(stampFormat) : "";
        }

        /// <summary>Shows the reports of the run's archive fileName (without ".zip") in the folder path.</summary>
        public static void PreviewReports(string path, string fileName)
        {
            string folder = Path.Combine(Path.GetTempPath(), fileName + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(path + "\\" + fileName + ".zip"))
                {
                    crReport[] reports = zip.Entries.Select(entry =>
                    {
                        string file = Path.Combine(folder, entry.FullName);
                        entry.ExtractToFile(file);
                        var report = new ReportDocument();
                        report.Load(file);
                        var saved = new crReport();
                        saved.Populate(report.DataSource, report, Path.GetFileNameWithoutExtension(file));
                        return saved;
                    }).ToArray();
                    CR_Runner.ResetDialog();
                    CR_Runner.GetPrintPreviewDlg(reports).PreviewReport();
                    CR_Runner.ResetDialog();
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>Deletes the run's archive, and its day folder once that is empty.</summary>
        public static void DeleteReport(string path, string fileName)
        {
            File.Delete(path + "\\" + fileName + ".zip");
            if (Directory.GetFileSystemEntries(path).Length == 0)
            {
                Directory.Delete(path);
            }
        }

        /// <summary>Archives the files that exist into a new archive of the run; the others are skipped.</summary>
        public static void ZipAdvisorFiles(List<string> files, DateTime date)
        {
            string stamp = Path.Combine(GetAdvisorReportPath(date), ADVISOR + date.ToString("yyyyMMddHHmm"));
            string archive = stamp + ".zip";
            for (int run = 1; File.Exists(archive); run++)
            {
                archive = stamp + run + ".zip";
            }
            using (ZipArchive zip = ZipFile.Open(archive, ZipArchiveMode.Create))
            {
                foreach (string file in files)
                {
                    if (File.Exists(file))
                    {
                        zip.CreateEntryFromFile(file, file.Substring(file.LastIndexOfAny(new[] { '\\', '/' }) + 1));
                    }
                }
            }
        }
    }
}
