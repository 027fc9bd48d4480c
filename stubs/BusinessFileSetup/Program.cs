// Stand-in for "Setup Business File 6.1.1.exe", the setup of the product's desktop program (not in
// the tree), which the client installer starts when the product is not installed. It does what the
// installer then relies on: it makes the installation folder (%ProgramFiles%\Business File) and
// writes it as PathInstallazione under HKLM\SOFTWARE\NTS_PROJECT. It installs no program files. It
// reports what it did on standard output (which the installer does not read) and in
// "Setup Business File 6.1.1.log" beside itself.
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace BusinessFileSetup
{
    static class Program
    {
        static int Main(string[] args)
        {
            string radice = Environment.GetEnvironmentVariable("ProgramFiles");
            string cartella = Path.Combine(radice, "Business File");
            Directory.CreateDirectory(cartella);
            using (RegistryKey chiave = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\NTS_PROJECT"))
                chiave.SetValue("PathInstallazione", cartella);
            string riga = "Setup Business File 6.1.1 (stand-in): installato in " + cartella + (args.Length > 0 ? " (argomenti: " + string.Join(" ", args) + ")" : "");
            Console.WriteLine(riga);
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "Setup Business File 6.1.1.log"), riga + Environment.NewLine);
            return 0;
        }
    }
}
