// Stand-in for net.exe, Windows' network command, for the one form the installer sends:
//   net share <nome>=<cartella> [/REMARK:<testo>] [/GRANT:<utente>,<diritto>]
// It shares the folder as Windows keeps its shares: a value <nome> under
// HKLM\SYSTEM\CurrentControlSet\Services\LanmanServer\Shares (Path=, Remark=, Permissions=),
// and reports what it was asked on standard output. No SMB server serves the share here.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace Net
{
    static class Program
    {
        static int Main(string[] args)
        {
            Console.WriteLine("net (stand-in): net " + string.Join(" ", args));
            if (args.Length < 2 || !args[0].Equals("share", StringComparison.OrdinalIgnoreCase) || !args[1].Contains("="))
            {
                Console.WriteLine("net (stand-in): solo \"net share <nome>=<cartella>\" è gestito");
                return 1;
            }
            string nome = args[1].Substring(0, args[1].IndexOf('='));
            string cartella = args[1].Substring(nome.Length + 1);
            if (!Directory.Exists(cartella))
            {
                Console.WriteLine("Errore di sistema 2. Impossibile trovare il file specificato.");
                return 2;
            }
            var valori = new List<string> { "Path=" + cartella };
            for (int i = 2; i < args.Length; i++)
            {
                if (args[i].StartsWith("/REMARK:", StringComparison.OrdinalIgnoreCase)) valori.Add("Remark=" + args[i].Substring(8));
                else if (args[i].StartsWith("/GRANT:", StringComparison.OrdinalIgnoreCase)) valori.Add("Permissions=" + args[i].Substring(7));
            }
            using (RegistryKey condivisioni = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\LanmanServer\Shares"))
                condivisioni.SetValue(nome, valori.ToArray(), RegistryValueKind.MultiString);
            Console.WriteLine(nome + " condiviso correttamente.");
            return 0;
        }
    }
}
