// Stand-in for cacls.exe, Windows' folder permission command, for the form the installer sends:
//   cacls <cartella> [/T] [/E] [/C] /G Everyone:F
// The grant to Everyone is made with the file system's rights for everyone (others), through the
// system's chmod: F gives read, write and pass-through; /T also on everything under the folder.
// It reports what it was asked and what it did on standard output.
using System;
using System.Diagnostics;
using System.IO;

namespace Cacls
{
    static class Program
    {
        static int Main(string[] args)
        {
            Console.WriteLine("cacls (stand-in): cacls " + string.Join(" ", args));
            if (args.Length < 1 || !Directory.Exists(args[0]))
            {
                Console.WriteLine("Impossibile trovare il file specificato.");
                return 2;
            }
            bool sotto = false;
            string concessione = null;
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i].Equals("/T", StringComparison.OrdinalIgnoreCase)) sotto = true;
                else if (args[i].Equals("/G", StringComparison.OrdinalIgnoreCase) && i + 1 < args.Length) concessione = args[++i];
            }
            if (!"Everyone:F".Equals(concessione, StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine("cacls (stand-in): solo /G Everyone:F è gestito");
                return 1;
            }
            string diritti = "o+rwX";
            var chmod = new ProcessStartInfo("chmod", (sotto ? "-R " : "") + diritti + " \"" + args[0] + "\"") { UseShellExecute = false };
            using (Process p = Process.Start(chmod))
            {
                p.WaitForExit();
                Console.WriteLine("file elaborato: " + args[0] + (sotto ? " e il suo contenuto" : "") + " (Everyone: " + diritti + ")");
                return p.ExitCode;
            }
        }
    }
}
