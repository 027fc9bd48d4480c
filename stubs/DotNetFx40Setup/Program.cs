// Stand-in for dotNetFx40_Full_x86_x64.exe, the .NET Framework 4 setup that 001_GistFilePre starts
// when no .NET 4 is registered. It does what the launcher relies on: it registers .NET 4 under
// HKLM\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full (Install = 1, Version), so the next
// start of the launcher finds it and does not run the setup again.
using System;
using Microsoft.Win32;

namespace DotNetFx40Setup
{
    static class Program
    {
        const string Versione = "4.0.30319";

        static int Main()
        {
            using (RegistryKey full = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full"))
            {
                full.SetValue("Install", 1, RegistryValueKind.DWord);
                full.SetValue("Version", Versione);
            }
            Console.WriteLine("dotNetFx40_Full_x86_x64 (stand-in): .NET Framework " + Versione + " registered");
            return 0;
        }
    }
}
