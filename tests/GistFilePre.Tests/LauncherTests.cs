using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace GistFilePre.Tests
{
    // L1: the real Main, run as a process under Mono (it ends with Environment.Exit), with Mono's
    // registry kept in a temporary folder (MONO_REGISTRY_PATH) so the machine's registry is not read.
    public class LauncherTests
    {
        /// <summary>
        /// Copied from the test's output folder into the app folder from which Avvia runs the
        /// launcher.
        /// </summary>
        static readonly string[] Programmi = { "GistFilePre.exe", "dotNetFx40_Full_x86_x64.exe", "GistFileStarter.exe" };

        [Fact]
        public void PrimoAvvioInstallaDotNet4_SecondoNo_GistFileStarterSempre()
        {
            string radice = Path.Combine(Path.GetTempPath(), "GistFilePreTest_" + Guid.NewGuid().ToString("N"));
            string cartella = Path.Combine(radice, "app");
            string registro = Path.Combine(radice, "registry");
            Directory.CreateDirectory(cartella);
            Directory.CreateDirectory(registro);
            string origine = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string p in Programmi)
                File.Copy(Path.Combine(origine, p), Path.Combine(cartella, p));
            try
            {
                string primo = Avvia(cartella, registro);
                Assert.Contains("dotNetFx40_Full_x86_x64 (stand-in)", primo);
                Assert.Equal(1, AvviiStarter(cartella, 1));

                string secondo = Avvia(cartella, registro);
                Assert.DoesNotContain("dotNetFx40_Full_x86_x64 (stand-in)", secondo);
                // The count is cumulative (2, not 1) because the starter's log stays in the shared
                // folder between runs.
                Assert.Equal(2, AvviiStarter(cartella, 2));
            }
            finally
            {
                Directory.Delete(radice, true);
            }
        }

        static string Avvia(string cartella, string registro)
        {
            var psi = new ProcessStartInfo("mono", "GistFilePre.exe")
            {
                WorkingDirectory = cartella,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = registro;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                // Standard output is read to the end before waiting, so a full pipe cannot stall
                // the child while the test waits for it to exit.
                string uscita = p.StandardOutput.ReadToEnd();
                // Bounded at 60 seconds; a hang fails the test instead of blocking the run.
                Assert.True(p.WaitForExit(60000));
                Assert.Equal(0, p.ExitCode);
                return uscita;
            }
        }

        // GistFileStarter is started without waiting: give it a little time to write its line.
        static int AvviiStarter(string cartella, int attesi)
        {
            string log = Path.Combine(cartella, "GistFileStarter.log");
            // Up to 300 polls of 100 ms, about 30 seconds, stopping as soon as enough lines are
            // present.
            for (int i = 0; i < 300; i++)
            {
                // Only non-empty lines count, so a trailing blank line is not taken as a start.
                if (File.Exists(log) && File.ReadAllLines(log).Count(l => l.Length > 0) >= attesi) break;
                Thread.Sleep(100);
            }
            // Returns the real count even when below the expected one, so the caller's
            // Assert.Equal shows the number seen; 0 if the log never appeared.
            return File.Exists(log) ? File.ReadAllLines(log).Count(l => l.Length > 0) : 0;
        }
    }
}
