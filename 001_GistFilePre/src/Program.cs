/*
 * Reads the machine's .NET Framework setup registry entries to find the highest installed major
 * version. If that major is below 4, it runs a bundled .NET Framework 4 setup program from the
 * executable's folder. It then starts GistFileStarter.exe from the same folder. A failed setup
 * shows an error box and exits with -1; otherwise the process exits with 0 right after launching
 * the starter, without waiting for it.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace GistFilePre
{
    class Program
    {
        static void Main(string[] args)
        {
            

            // Only the major part is kept; for example, versions 2.0.50727 and 3.5.30729 leave 3,
            // which triggers the install, and an empty list leaves 0.
            var latest = 0;
            foreach (var version in InstalledDotNetVersions())
            {
                if (latest < version.Major)
                    latest = version.Major;
            }

            //* se non è installato .net 4× installo .net 4× 
            if (latest < 4)
            {
                if (!installaDotNet4())
                {
                    MessageBox.Show("Impossibile installare .NET Framework 4, provare manualmente e ripetere questa installazione", "Impossibile installare .NET Framework 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(-1);
                }
            }
            Process.Start(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\GistFileStarter.exe");
            Environment.Exit(0);
        }
        /// <summary>
        /// Blocks until the setup program exits; any exception while starting or waiting on it,
        /// such as a missing file, yields false.
        /// </summary>
        private static bool installaDotNet4()
        {

            try
            {
                var p = Process.Start(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\dotNetFx40_Full_x86_x64.exe");
                p.WaitForExit();
                // Success means the setup process started and exited with code 0, or with 1641/3010
                // (installed, restart required).
                return p.ExitCode == 0 || p.ExitCode == 1641 || p.ExitCode == 3010;
            }
            catch (Exception)
            {
                
                return false;
            }
        }

        public static Collection<Version> InstalledDotNetVersions()
        {
            Collection<Version> versionList = new Collection<Version>();

            // Each child of NDP (for example "v3.5") is checked itself and through its Client and
            // Full children, since the Install and Version values may sit at either level.
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP");

            if (registryKey != null)
            {
                string[] subKeyNames = registryKey.GetSubKeyNames();
                foreach (string sk in subKeyNames)
                {
                    GetDotNetVersion(registryKey.OpenSubKey(sk), sk, versionList);
                    GetDotNetVersion(registryKey.OpenSubKey(sk).OpenSubKey("Client"), sk, versionList);
                    GetDotNetVersion(registryKey.OpenSubKey(sk).OpenSubKey("Full"), sk, versionList);
                }
            }

            return versionList;
        }

        private static void GetDotNetVersion(RegistryKey parentKey, String subVersionName, Collection<Version> versions)
        {
            if (parentKey != null)
            {

                // Only keys whose Install value converts to the string "1" count as installed.
                string installed = Convert.ToString(parentKey.GetValue("Install"));
                if (installed == "1")
                {
                    string versionName = Convert.ToString(parentKey.GetValue("Version"));
                    // When there is no Version value, the key name is used instead, minus a
                    // leading "v", so "v3.5" becomes "3.5".
                    if (string.IsNullOrEmpty(versionName))
                    {
                        if (subVersionName.StartsWith("v"))
                            versionName = subVersionName.Substring(1);
                        else
                            versionName = subVersionName;
                    }
                    Version version = new Version(versionName);
                    // A version found under both Client and Full of one release, or under a parent
                    // and its child, is added only once.
                    if (!versions.Contains(version))
                        versions.Add(version);

                }

            }
        }
    }
}
