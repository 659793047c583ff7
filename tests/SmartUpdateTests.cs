/*
 * Tests the update check dialog, UpdateInfo and VersionInfo against an updates ini file written
 * into a fresh practice folder. Each test writes sections with Update and WriteUpdates, then calls
 * SmartUpdateDlg.CheckForUpdates with 1 for a check on request or 0 for the startup check, reading
 * the dialog's rows and working its buttons through Ui.WhenShown. Afterwards it checks the result,
 * the lastprompted keys written back into the ini file, the AUTOUPDATES keys in Dtxdata.inf, and
 * the lines written to SmartUpdateInstall.args. The constructor sets the installed version, clears
 * DTX_DENY and deletes any leftover args file, so every test starts from the same state.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SmartUpdate;
using Xunit;

namespace Tests
{
    public class SmartUpdateTests : IDisposable
    {
        /// <summary>
        /// Both fields are set in the constructor, because the ini path depends on the new practice
        /// folder.
        /// </summary>
        private readonly string practice;
        private readonly string ini;
        /// <summary>
        /// The args file sits in the shared binaries folder rather than the practice folder, so it
        /// is deleted for each test.
        /// </summary>
        private readonly string installerArgs = Path.Combine(Ui.Bin, "SmartUpdateInstall.args");
        /// <summary>
        /// MM/dd/yyyy is the form the asserts expect in lastprompted and StartCheckDate.
        /// </summary>
        private readonly string today = DateTime.Now.ToString("MM/dd/yyyy");

        public SmartUpdateTests()
        {
            practice = Ui.NewPractice();
            ini = Path.Combine(practice, "Installs", "DtxUpdates.ini");
            Ui.SetInstalledVersion("16.1.0.10 i1");
            // Clearing DTX_DENY leaves no right denied unless a test sets it.
            Environment.SetEnvironmentVariable("DTX_DENY", null);
            File.Delete(installerArgs);
        }

        public void Dispose()
        {
            Directory.Delete(practice, true);
        }

        /// <summary>
        /// Builds one section; updatepath is Upd plus the section name, so section "02" installs
        /// from Upd02\setup.exe. extra appends further keys such as lastprompted.
        /// </summary>
        private static string Update(string section, string description, string version, bool required,
                                     bool installed = false, bool baseVersion = false, string extra = "")
        {
            return "[" + section + "]\r\ndescription=" + description + "\r\nupdatepath=Upd" + section +
                   "\r\nversion=" + version + "\r\nbaseversion=" + (baseVersion ? "true" : "false") +
                   "\r\nrequired=" + (required ? "true" : "false") + "\r\ninstalled=" + (installed ? "true" : "false") +
                   "\r\nexe=setup.exe\r\ndownloaded=3-7-2026\r\n" + extra;
        }

        private void WriteUpdates(params string[] sections)
        {
            // sections is set to the number of sections passed, so the header matches the sections
            // that follow it.
            File.WriteAllText(ini, "[BRIVINOUpdates]\r\nnewestversion=16.3.0.0 i1\r\nsections=" + sections.Length +
                                   "\r\n" + string.Concat(sections));
        }

        private string Read(string file, string section, string key)
        {
            // "(none)" comes back when the key is absent.
            return UpdateInfo.GetIniString(section, key, "(none)", file);
        }

        /// <summary>The rows of the dialog, top to bottom: required labels and optional check boxes.</summary>
        private static string[] Rows(Form dlg)
        {
            // Required updates appear as labels named reqLbl and optional ones as check boxes with
            // text. Sorting by Top gives the order seen on screen.
            return dlg.Controls.Cast<Control>()
                      .Where(c => c.Name.StartsWith("reqLbl") || (c is CheckBox && c.Text != ""))
                      .OrderBy(c => c.Top).Select(c => c.Text).ToArray();
        }

        [Fact]
        public void UpdateListOnRequestOrdersUpdatesAndInstallLaterPostponesThem()
        {
            WriteUpdates(
                Update("01", "Opt B", "16.2.0.40 i1", false),
                Update("02", "Req B", "16.1.1.30 i2", true),
                Update("03", "Base", "16.1.0.20 i1", true, baseVersion: true),
                Update("04", "Opt A", "16.1.5.0 i1", false),
                Update("05", "Older", "16.0.0.0 i1", false),
                Update("06", "Postponed", "16.1.2.0 i1", true, extra: "lastprompted=" + today + "\r\n"),
                Update("07", "Installed", "16.1.0.25 i1", false, installed: true));
            string[] rows = null;
            int result = Ui.WhenShown(() => SmartUpdateDlg.CheckForUpdates(1), dlg =>
            {
                rows = Rows(dlg);
                Ui.Click(dlg, "CloseBtn");
            });

            Assert.Equal(0, result);
            Assert.Equal(new[] { "Base", "Installed", "Req B", "Opt A", "Opt B" }, rows);
            // Every listed section is stamped with today's date, even the one marked installed.
            // Section 05 is never shown and stays unstamped.
            foreach (string listed in new[] { "01", "02", "03", "04", "07" })
                Assert.Equal(today, Read(ini, listed, "lastprompted"));
            Assert.Equal("(none)", Read(ini, "05", "lastprompted"));
            string inf = Path.Combine(practice, "Dtxdata.inf");
            // A check on request also records today as StartCheckDate and sets Flag to 1 in
            // Dtxdata.inf.
            Assert.Equal(today, Read(inf, "AUTOUPDATES", "StartCheckDate"));
            Assert.Equal("1", Read(inf, "AUTOUPDATES", "Flag"));

            // Postponed today: the next request finds nothing but the update left out already.
            Assert.Equal(0, Ui.WhenShown(() => SmartUpdateDlg.CheckForUpdates(1), box =>
            {
                // Some other window, a message, opens instead of the dialog; WhenShown still
                // returns the call's result of 0.
                Assert.IsNotType<SmartUpdateDlg>(box);
                box.Close();
            }));

            // A base update after older required ones goes first; the older ones stay listed.
            WriteUpdates(
                Update("01", "Req A", "16.1.1.0 i1", true),
                Update("02", "Req C", "16.1.1.5 i1", true),
                Update("03", "Base", "16.1.2.0 i1", true, baseVersion: true));
            // rows is cleared so the assert below cannot pass on the previous dialog's rows.
            rows = null;
            Ui.WhenShown(() => SmartUpdateDlg.CheckForUpdates(1), dlg =>
            {
                rows = Rows(dlg);
                Ui.Click(dlg, "CloseBtn");
            });
            Assert.Equal(new[] { "Base", "Req A", "Req C" }, rows);
        }

        /// <summary>
        /// Opens the dialog on request, lets the test change it, then clicks Install Now; it
        /// returns CheckForUpdates's result.
        /// </summary>
        private int InstallNow(Action<Form> beforeClick)
        {
            return Ui.WhenShown(() => SmartUpdateDlg.CheckForUpdates(1), dlg =>
            {
                beforeClick(dlg);
                Ui.Click(dlg, "OKBtn");
            });
        }

        /// <summary>The arguments the installer stand-in was started with, once it has written them.</summary>
        private string[] InstallerArgs()
        {
            // Polls up to 100 times at 100 ms, about ten seconds, for the file to appear, then
            // waits 200 ms more so the writing can finish. ReadAllLines throws if the file never
            // appears.
            for (int i = 0; i < 100 && !File.Exists(installerArgs); i++) Thread.Sleep(100);
            Thread.Sleep(200);
            return File.ReadAllLines(installerArgs);
        }

        [Fact]
        public void InstallNowHandsTheCheckedUpdatesToTheInstaller()
        {
            WriteUpdates(
                Update("01", "Req", "16.1.1.0 i1", true),
                Update("02", "Opt \"A\"", "16.1.2.0 i1", false),
                Update("03", "Opt B", "16.1.3.0 i1", false));

            // Opt B is unchecked, so only Req and Opt "A" should reach the installer.
            int result = InstallNow(dlg => Ui.All<CheckBox>(dlg).Single(c => c.Text == "Opt B").Checked = false);

            Assert.Equal(1, result);
            // The expected path keeps the mixed separators exactly as they are produced.
            string upd = practice + "/Installs\\Upd";
            // Each update takes four lines: R or O for required or optional, the exe path, the
            // section name and the description. The quotes inside the description are passed
            // through unchanged.
            Assert.Equal(new[] { "R", upd + "01\\setup.exe", "01", "Req", "O", upd + "02\\setup.exe", "02", "Opt \"A\"" },
                         InstallerArgs());
        }

        [Fact]
        public void InstallNowWithoutTheRootUpdateRightStartsNothing()
        {
            WriteUpdates(Update("01", "Req", "16.1.1.0 i1", true));
            // Denying this right makes Install Now return 0 and start no installer.
            Environment.SetEnvironmentVariable("DTX_DENY", "INSTALL_ROOT_UPDATE");

            Assert.Equal(0, InstallNow(dlg => { }));
            // The wait gives a wrongly started installer time to write its args file, so its
            // absence means something.
            Thread.Sleep(1000);
            Assert.False(File.Exists(installerArgs));
        }

        [Fact]
        public void StartupCheckShowsTheDialogOnlyForRequiredUpdates()
        {
            WriteUpdates(Update("01", "Opt", "16.1.2.0 i1", false));
            // With only an optional update, the startup check returns 0 without showing a window
            // or creating Dtxdata.inf.
            Assert.Equal(0, SmartUpdateDlg.CheckForUpdates(0));
            Assert.False(File.Exists(Path.Combine(practice, "Dtxdata.inf")));

            // An update already marked installed heads the required list: Install Later is disabled.
            WriteUpdates(Update("01", "Opt", "16.1.2.0 i1", false), Update("02", "Inst", "16.1.1.0 i1", false, installed: true));
            bool laterEnabled = true;
            string warning = null;
            string[] rows = null;
            int result = Ui.WhenShown(() => SmartUpdateDlg.CheckForUpdates(0), dlg =>
            {
                // The controls are read inside the callback, before the click on OK closes the
                // dialog.
                laterEnabled = dlg.Controls["CloseBtn"].Enabled;
                warning = dlg.Controls["Warninglb1"].Text;
                rows = Rows(dlg);
                Ui.Click(dlg, "OKBtn");
            });
            Assert.Equal(1, result);
            Assert.False(laterEnabled);
            Assert.Equal("The following updates need to be installed before running", warning);
            Assert.Equal(new[] { "Inst", "Opt" }, rows);
            // Section 02, the installed update, is first in the arguments, matching its first
            // place in the rows.
            Assert.Equal("02", InstallerArgs()[2]);
            Assert.Equal("1", Read(Path.Combine(practice, "Dtxdata.inf"), "AUTOUPDATES", "Flag"));
        }

        [Fact]
        public void InvalidSectionsAreLeftOut()
        {
            // Each bad section breaks one key: an empty description, a two-part version, an
            // upper-case exe name, a differently formatted downloaded date, an empty required
            // flag, or a differently formatted lastprompted date.
            WriteUpdates(
                Update("01", "", "16.1.1.0 i1", true),
                Update("02", "Good", "16.1.2.0 i1", false),
                Update("03", "Bad version", "16.1 i1", false),
                Update("04", "Bad exe", "16.1.4.0 i1", false).Replace("setup.exe", "Setup.EXE"),
                Update("05", "Bad date", "16.1.5.0 i1", false).Replace("3-7-2026", "2026/03/07"),
                Update("06", "No flag", "16.1.6.0 i1", false).Replace("required=false", "required="),
                Update("07", "Bad prompt", "16.1.7.0 i1", false, extra: "lastprompted=2026-03-07\r\n"),
                Update("08", "Good 2", "16.1.8.0 i1", false));
            string[] rows = null;
            Ui.WhenShown(() => SmartUpdateDlg.CheckForUpdates(1), dlg =>
            {
                rows = Rows(dlg);
                Ui.Click(dlg, "CloseBtn");
            });
            Assert.Equal(new[] { "Good", "Good 2" }, rows);

            // An UpdateInfo built from a section name reports through IsValid and ErrorMessage why
            // that section was left out.
            var info = new UpdateInfo("04");
            Assert.False(info.IsValid);
            Assert.Equal("Invalid executable name", info.ErrorMessage);
            Assert.Equal("Invalid last prompted date", new UpdateInfo("07").ErrorMessage);
        }

        [Fact]
        public void NoUpdatesFileOrNoSectionsMeansNoAvailableUpdates()
        {
            Form shown = null;
            // With no updates file, a message box opens in place of the dialog and the result is
            // 0.
            Assert.Equal(0, Ui.WhenShown(() => SmartUpdateDlg.CheckForUpdates(1), box =>
            {
                shown = box;
                box.Close();
            }));
            Assert.IsNotType<SmartUpdateDlg>(shown);
            Assert.Equal("Pelnero Dental Systems", shown.Text);

            // A header with no sections key makes GetNewestVersionAndNumberOfSections return
            // false.
            File.WriteAllText(ini, "[BRIVINOUpdates]\r\nnewestversion=16.1.0.10 i1\r\n");
            string version = "", path = practice + "/Installs/";
            int sections = 0;
            Assert.False(UpdateInfo.GetNewestVersionAndNumberOfSections(ref version, ref path, ref sections));
        }

        [Fact]
        public void VersionInfoParsesAndCompares()
        {
            var v = new VersionInfo("16.2.3.45 i7");
            Assert.True(v.bIsValid);
            Assert.Equal(new[] { 16, 2, 3, 45, 7 }, new[] { v.iProduct, v.iMajor, v.iMinor, v.iBuild, v.iInc });

            Assert.Equal(VersionInfo.CompResult.A_EQ_B, v.CompareVersions(new VersionInfo("16.2.3.45 i7")));
            // Earlier fields decide the comparison before later ones: a higher build beats any
            // increment, and minor 3 beats 1.9.99 i9.
            Assert.Equal(VersionInfo.CompResult.A_GT_B, v.CompareVersions(new VersionInfo("16.2.3.45 i6")));
            Assert.Equal(VersionInfo.CompResult.A_LT_B, v.CompareVersions(new VersionInfo("16.2.3.46 i1")));
            Assert.Equal(VersionInfo.CompResult.A_LT_B, v.CompareVersions(new VersionInfo("17.0.0.0 i0")));
            Assert.Equal(VersionInfo.CompResult.A_GT_B, v.CompareVersions(new VersionInfo("16.1.9.99 i9")));

            var bad = new VersionInfo("16.2 i7");
            Assert.False(bad.bIsValid);
            Assert.Equal("0.0.0.0 i0", bad.sVersion);
            Assert.Equal(VersionInfo.CompResult.ERROR, v.CompareVersions(bad));
            Assert.True(new VersionInfo("").bIsBlank);

            var installed = new VersionInfo("PELNERO");
            Assert.Equal("16.1.0.10 i1", installed.sVersion);
            Assert.Equal(VersionInfo.CompResult.A_GT_B, v.CompareVersions(installed));
        }
    }
}
