// Stand-in for the host program's update installer, SmartUpdateInstall.exe. It installs
// nothing: it writes the arguments it was given, one a line, to SmartUpdateInstall.args
// beside itself, so that a run can be checked.
using System;
using System.IO;

namespace SmartUpdateInstall
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartUpdateInstall.args");
            File.WriteAllLines(file, args);
        }
    }
}
