using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Test helpers: a practice folder with the stand-in settings, and modal windows driven from a timer.</summary>
    internal static class Ui
    {
        public static readonly string Bin = Path.GetDirectoryName(typeof(Ui).Assembly.Location) + "/";

        /// <summary>
        /// A new practice folder with an Installs folder, named by a new stand-in settings file;
        /// with sample, a copy of the sample practice's files.
        /// </summary>
        public static string NewPractice(bool sample = false)
        {
            string dir = Path.Combine(Path.GetTempPath(), "practice-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Installs"));
            if (sample)
                foreach (string file in Directory.GetFiles(Path.Combine(Bin, "../stubs/sample/practice")))
                    File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            string settings = Path.Combine(dir, "settings.ini");
            File.WriteAllText(settings, "[General]\r\nPath=" + dir + "/\r\nEXEPATH=" + Bin + "\r\n");
            Environment.SetEnvironmentVariable("DTX_SETTINGS", settings);
            return dir;
        }

        public static void SetInstalledVersion(string version)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\Pelnero Dental Systems, Inc.\\Pelnero\\General"))
                key.SetValue("Installed Version", version);
        }

        /// <summary>
        /// Runs call; the first window that opens meanwhile is handed to onShown, once. A modal
        /// window after it (an error message) is closed, so that a failing test ends.
        /// </summary>
        public static T WhenShown<T>(Func<T> call, Action<Form> onShown)
        {
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            bool done = false, busy = false;
            timer.Tick += (s, e) =>
            {
                Form form = busy ? null : Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                if (form == null) return;
                before.Add(form);
                if (done)
                {
                    if (form.Modal) form.Close();
                    return;
                }
                done = busy = true;
                onShown(form);
                busy = false;
            };
            timer.Start();
            try { return call(); }
            finally { timer.Dispose(); }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            return parent.Controls.OfType<T>();
        }

        public static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }
    }
}
