using System;
using System.Diagnostics;
using System.IO;
using GestoreFramework.Tests;
using Microsoft.SqlServer.Management.Smo;
using Xunit;

namespace GisFileInstaller.Tests
{
    /// <summary>
    /// One run of the example caller (005_GisFileInstaller/EsempioInstallazione: installServer, then
    /// installClient, pressing the installer's buttons) for the sigla PROVA, under Mono in the test's
    /// Xvfb, against the SQL Server stand-in, as README's start runs it: TEMP holds the caller's
    /// Temp\GisFileInstaller plus the TOREPLACE.bak made here, windir its Windows (net, cacls), the
    /// Mono registry a folder of its own. The stand-in has no browser: the server is given as
    /// 127.0.0.1,port, and .\gis (the restore) reaches it through a client alias.
    /// </summary>
    public sealed class InstallazioneFixture : IDisposable
    {
        public const string Sigla = "PROVA";
        public readonly SqlServerStandIn Sql = new SqlServerStandIn();
        public readonly string Cartella = Path.Combine(Path.GetTempPath(), "GisFileInstallerTest_" + Guid.NewGuid().ToString("N"));
        public string Uscita { get; private set; }
        public int CodiceUscita { get; private set; }

        public InstallazioneFixture()
        {
            try { Installa(); } catch { Dispose(); throw; } // the stand-in must not outlive a failed start
        }

        void Installa()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Program.sln"))) dir = dir.Parent;
            string esempio = Path.Combine(dir.FullName, "005_GisFileInstaller", "EsempioInstallazione", "bin", "Debug");
            string temp = Path.Combine(Cartella, "Temp"), registro = Path.Combine(Cartella, "registry");
            Directory.CreateDirectory(Path.Combine(temp, "GisFileInstaller", "DB"));
            foreach (string f in new[] { "Setup Business File 6.1.1.exe", "DB/script1.sql", "DB/script2.sql" })
                File.Copy(Path.Combine(esempio, "Temp", "GisFileInstaller", f), Path.Combine(temp, "GisFileInstaller", f));
            Valore(registro, "software/microsoft/windows nt/currentversion", "CurrentVersion", "6.1");
            Valore(registro, "software/microsoft/mssqlserver/client/connectto", ".\\gis", "DBMSSOCN," + Sql.Server);

            var server = new Server();
            server.ConnectionContext.LoginSecure = false;
            server.ConnectionContext.Login = "sa";
            server.ConnectionContext.Password = "test";
            server.ConnectionContext.ServerInstance = Sql.Server;
            server.Databases["master"].ExecuteNonQuery("CREATE DATABASE [TOREPLACE]");
            server.Databases["TOREPLACE"].ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Crea database BusinessFile6_1_0.SQL")) +
                "\nGO\n" + File.ReadAllText(Path.Combine(dir.FullName, "005_GisFileInstaller", "DB", "TOREPLACE.sql")));
            server.Databases["master"].ExecuteNonQuery("BACKUP DATABASE [TOREPLACE] TO DISK = '" + Path.Combine(temp, "GisFileInstaller", "DB", "TOREPLACE.bak") + "'");

            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(esempio, "EsempioInstallazione.exe") + "\" " + Sigla + " " + Sql.Server)
            {
                WorkingDirectory = Cartella,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            psi.EnvironmentVariables["TEMP"] = temp;
            psi.EnvironmentVariables["windir"] = Path.Combine(esempio, "Windows");
            psi.EnvironmentVariables["PATH"] = Path.Combine(esempio, "Windows", "System32") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");
            psi.EnvironmentVariables["ProgramFiles"] = Path.Combine(Cartella, "Programmi");
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = registro;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                var lettura = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(180000)) p.Kill(); // the installer waits for a button that cannot be pressed
                p.WaitForExit();
                Uscita = lettura.Result;
                CodiceUscita = p.ExitCode;
            }
        }

        // A string value in Mono's registry files (as 005_GisFileInstaller/avvia.sh writes them).
        static void Valore(string registro, string chiave, string nome, string valore)
        {
            string cartella = Path.Combine(registro, "LocalMachine", chiave);
            Directory.CreateDirectory(cartella);
            File.WriteAllText(Path.Combine(cartella, "values.xml"), "<values>\n<value name=\"" + nome + "\"\ntype=\"string\">" + valore + "</value>\n</values>\n");
        }

        public void Dispose()
        {
            Sql.Dispose();
            try { Directory.Delete(Cartella, true); } catch (IOException) { }
        }
    }

    public class InstallazioneTests : IClassFixture<InstallazioneFixture>
    {
        private readonly InstallazioneFixture f;

        public InstallazioneTests(InstallazioneFixture fixture)
        {
            f = fixture;
        }

        // I2: the template restored as the sigla's database, company TOREPLACE renamed, folders made,
        // true returned once the dialog's Ok is pressed.
        [Fact]
        public void InstallServer_RipristinaIlDatabaseDellaSigla()
        {
            Assert.Contains("installServer(PROVA): True", f.Uscita);
            Assert.Equal("PROVA", f.Sql.Scalare("PROVA", "SELECT Descrizione FROM Ditte WHERE Codice = 'PROVA'"));
            Assert.True(Directory.Exists(Path.Combine(f.Cartella, "GiStudio", "PROVA", "gisfile", "documenti", "indicizzati")));
        }

        // I3, as far as it runs here: the setup stand-in installs, Accessodb.ini is written for
        // 127.0.0.1,port\gis and copied under the sigla; the sharedloader_PROVA.bat it then runs is not
        // a Linux program, so the installer ends (exit 1) with that error.
        [Fact]
        public void InstallClient_ScriveAccessoDbPerLaSigla()
        {
            Assert.True(File.Exists(Path.Combine(f.Cartella, "Programmi", "Business File", "Sigle", "PROVA", "Accessodb.ini")), f.Uscita);
            Assert.Contains("sharedloader_PROVA.bat", f.Uscita);
            Assert.Equal(1, f.CodiceUscita);
        }
    }
}
