// Stand-in for the host program's settings (Dtx.BizRules): the practice folder and the install
// folder come from the stand-in settings file named by DTX_SETTINGS, read through the Dtx32
// stand-in; the practice's own settings from Dtxdata.inf in the practice folder.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Dtx.BizRules
{
    public static class RegFuncs
    {
        [DllImport("Dtx32", CharSet = CharSet.Ansi)]
        private static extern int DTX_GetPrivateProfileString(string section, string key, string dflt,
                                                              StringBuilder value, int size, string group);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString(string section, string key, string dflt,
                                                          StringBuilder value, int size, string file);

        private static string General(string key)
        {
            var value = new StringBuilder(1024);
            DTX_GetPrivateProfileString("General", key, "", value, value.Capacity, "");
            return value.ToString();
        }

        /// <summary>The practice folder, where the database files and Dtxdata.inf lie.</summary>
        public static string GetPelneroDbPath()
        {
            return General("Path");
        }

        /// <summary>The install folder of the practice program.</summary>
        public static string GetPelneroPath()
        {
            return General("EXEPATH");
        }

        /// <summary>An entry of the practice's Dtxdata.inf; sections match without regard to case.</summary>
        public static string GetInfString(string section, string key, string dflt)
        {
            var value = new StringBuilder(4096);
            GetPrivateProfileString(section, key, dflt, value, value.Capacity, GetPelneroDbPath() + "Dtxdata.inf");
            return value.ToString();
        }
    }

    public static class InfFuncs
    {
        public static string GetPrivateInfEntry(string section, string key, string dflt)
        {
            return RegFuncs.GetInfString(section, key, dflt);
        }

        public static int GetPrivateInfEntry(string section, string key, int dflt)
        {
            int value;
            return int.TryParse(RegFuncs.GetInfString(section, key, ""), out value) ? value : dflt;
        }
    }
}

namespace Dtx.Shared.Nondb
{
    public static class DateUtilities
    {
        public static string DateToString(DateTime date, string format)
        {
            return date.ToString(format);
        }

        public static string DateToString(DateTime date)
        {
            return DateToString(date, "MM/dd/yyyy");
        }
    }
}

namespace Dtx.ReportBase
{
    public static class Utilities
    {
        /// <summary>The amount with two decimals (whole units when cents is false), no currency symbol.</summary>
        public static string GetMoneyString(decimal value, bool cents)
        {
            return value.ToString(cents ? "N2" : "N0");
        }

        public static string GetMoneyString(decimal value)
        {
            return GetMoneyString(value, true);
        }
    }
}

namespace Dtx.Common.Interfaces.Settings
{
    public enum EThemeType
    {
        KeyPerformance
    }

    /// <summary>A named set of options.</summary>
    public interface ITheme
    {
        string ThemeName { get; set; }
        EThemeType ThemeType { get; set; }
    }

    public interface ISettingsManager
    {
        ITheme CurrentTheme { get; set; }
        ITheme GetDefaultTheme();
    }
}
