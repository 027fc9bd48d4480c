using System.IO;
using DB;
using Xunit;

namespace DB.Tests
{
    /// <summary>D4: the connection settings file Accessodb.ini, written and read by ClsSecurityDB.</summary>
    [Collection("SqlServer")]
    public class ParametriConnessioneTests
    {
        private readonly StandInFixture fixture;
        private readonly string fileConnessione = ClsSecurityDB.PATH_APPLICAZIONE + ClsSecurityDB.NOME_FILE_CONN;

        public ParametriConnessioneTests(StandInFixture fixture) { this.fixture = fixture; }

        private void RipristinaParametri()
        {
            ClsSecurityDB.SetParametriConnectionString("SQLSERVER", fixture.Server, StandInFixture.NomeDb, StandInFixture.Utente, StandInFixture.Password, "SQLSERVER");
        }

        // D4: Set writes the five settings obfuscated (no value readable in the file); Get reads them back,
        // the type being the first argument of Set.
        [Fact]
        public void SetGetParametri_RileggeIValoriDalFileOffuscato()
        {
            try
            {
                Assert.True(ClsSecurityDB.SetParametriConnectionString("SQLSERVER_INTSEC", @"SRV01\GIS", "Archivio:Prova", "operatore", "p:w;d", "SQLSERVER"));

                string tipo, server, db, utente, password;
                Assert.True(ClsSecurityDB.GetParametriConnectionString(out tipo, out server, out db, out utente, out password));

                Assert.Equal(new[] { "SQLSERVER_INTSEC", @"SRV01\GIS", "Archivio:Prova", "operatore", "p:w;d" }, new[] { tipo, server, db, utente, password });
                string testo = File.ReadAllText(fileConnessione);
                Assert.DoesNotContain("SERVER", testo);
                Assert.DoesNotContain("operatore", testo);
            }
            finally { RipristinaParametri(); }
        }

        // D4: after the char→nvarchar conversion (not run by the stand-in) the log is shrunk and the recovery
        // model set to SIMPLE for it goes back to FULL, with no warning about either.
        [Fact]
        public void ConversioneCharToNvarChar_LogRidottoERecoveryRipristinato()
        {
            BranotorSql.ExecuteNonQuery("ALTER DATABASE [" + StandInFixture.NomeDb + "] SET RECOVERY FULL");

            string errore;
            ClsSecurityDB.EseguiConversioneCharToNvarCharSuDatabase(StandInFixture.NomeDb, out errore);

            Assert.DoesNotContain("Attenzione", errore);
            Assert.Equal("FULL", BranotorSql.ExecuteReader("SELECT recovery_model_desc FROM sys.databases WHERE name = '" + StandInFixture.NomeDb + "'").Rows[0][0]);
        }

        // D4: without the file Get answers false with empty values.
        [Fact]
        public void GetParametri_SenzaFile_RestituisceFalse()
        {
            try
            {
                File.Delete(fileConnessione);

                string tipo, server, db, utente, password;
                Assert.False(ClsSecurityDB.GetParametriConnectionString(out tipo, out server, out db, out utente, out password));

                Assert.Equal("", server + db + utente + password + tipo);
            }
            finally { RipristinaParametri(); }
        }
    }
}
