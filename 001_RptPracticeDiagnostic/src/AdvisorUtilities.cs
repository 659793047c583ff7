using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Dtx.BizRules;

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
