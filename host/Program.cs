// The host program's part: each command calls one entry of the add-on as the practice
// program does, and prints what it returns.
using System;
using System.Windows.Forms;
using RptPracticeDiagnostic;
using SmartUpdate;

namespace Host
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms dialogs such as the options and history forms need a single-threaded
        /// apartment on the main thread.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            // The first argument picks the command; with no arguments the empty string reaches the
            // usage message and exit code 2.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "update-list":
                    // update-list passes 1 and update-startup passes 0 to the same update check,
                    // and each prints what the check returns.
                    Console.WriteLine(SmartUpdateDlg.CheckForUpdates(1));
                    return 0;
                case "update-startup":
                    Console.WriteLine(SmartUpdateDlg.CheckForUpdates(0));
                    return 0;
                case "advisor":
                    PracticeAdvisorReport.Preview();
                    return 0;
                case "advisor-print":
                    PracticeAdvisorReport.Print();
                    return 0;
                case "advisor-history":
                    new AdvisorHistoryReport().ShowDialog();
                    return 0;
                default:
                    Console.Error.WriteLine("usage: host.exe update-list | update-startup | advisor | advisor-print | advisor-history");
                    return 2;
            }
        }
    }
}
