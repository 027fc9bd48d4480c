using System;
using System.Data;
using System.Data.SqlClient;
using DB;
using Xunit;

namespace DB.Tests
{
    /// <summary>D2: alternate connections through a BUS_Connessioni row pointing at another database of the stand-in.</summary>
    [Collection("SqlServer")]
    public class ConnessioniAlternativeTests
    {
        private const string IdErp = "AziendaErp";
        private const string DbErp = "ErpTest";

        public ConnessioniAlternativeTests(StandInFixture fixture)
        {
            if (BUS_Connessioni.GetByPk(IdErp) != null) return;
            BranotorSql.ExecuteNonQuery("CREATE DATABASE [" + DbErp + "]");
            new BUS_Connessioni
            {
                AziendaBusiness = IdErp, Server = fixture.Server, Db = DbErp,
                Login = StandInFixture.Utente, Password = StandInFixture.Password, TipoDatabase = "SQLSERVER"
            }.Insert();
        }

        // D2: ExecuteNonQuery(cmd, idDb) and ExecuteReader(sql, idDb) reach the database named by the row;
        // the next call without idDb is back on the default database, which has no such table.
        [Fact]
        public void IdDbAlternativo_RaggiungeIlDatabaseDellaConnessione()
        {
            BranotorSql.ExecuteNonQuery(new SqlCommand("CREATE TABLE anagra (codditt nvarchar(12), an_conto int, an_descr1 nvarchar(50))"), IdErp);
            var cmd = new SqlCommand("INSERT INTO anagra (codditt, an_conto, an_descr1) VALUES (@ditta, @conto, @descr)");
            cmd.Parameters.AddWithValue("@ditta", "PROVA");
            cmd.Parameters.AddWithValue("@conto", 4010001);
            cmd.Parameters.AddWithValue("@descr", "Cliente Erp");
            Assert.Equal(1, BranotorSql.ExecuteNonQuery(cmd, IdErp));

            DataTable dt = BranotorSql.ExecuteReader("SELECT an_conto, an_descr1 FROM anagra WHERE codditt = 'PROVA'", IdErp);

            Assert.Equal("Cliente Erp", ((DataRow)Assert.Single(dt.Rows))["an_descr1"]);
            Assert.ThrowsAny<Exception>(() => BranotorSql.ExecuteReader("SELECT * FROM anagra"));
        }

        // D2: an id with no BUS_Connessioni row gives no connection string: the call fails and the selection is cleared.
        [Fact]
        public void IdDbSconosciuto_ErroreEDefaultRipristinato()
        {
            Assert.ThrowsAny<Exception>(() => BranotorSql.ExecuteReader("SELECT * FROM Utenti", "AziendaInesistente"));
            // the readers that open their own connection with GetScringaconnessioneDbAlternativo fail too, not on the default database
            Assert.ThrowsAny<InvalidOperationException>(() => new SqlConnection(BranotorSql.GetScringaconnessioneDbAlternativo("AziendaInesistente")).Open());

            Assert.Single(BranotorSql.ExecuteReader("SELECT * FROM BUS_Connessioni WHERE AziendaBusiness = '" + IdErp + "'").Rows);
            Assert.Equal("SQLSERVER", Assert.Single(BUS_Connessioni.GetBUS_ConnessioniAggiornamento(), c => c.AziendaBusiness == IdErp).TipoDatabase);
        }

        // F33/S15: the lines of an offer and its articles are read from movoff of the ERP database.
        [Fact]
        public void Movoff_RigheEArticoliDellOfferta()
        {
            BranotorSql.ExecuteNonQuery(new SqlCommand("CREATE TABLE movoff (codditt nvarchar(12), mo_tipork nvarchar(1), mo_anno smallint, mo_serie nvarchar(3), mo_numord int, mo_vers int, mo_riga int, mo_codart nvarchar(50))"), IdErp);
            foreach (string riga in new[] { "1, 'ART1'", "2, 'ART1'", "3, 'ART2'" })
                BranotorSql.ExecuteNonQuery(new SqlCommand("INSERT INTO movoff VALUES ('PROVA', '!', 2024, 'A', 7, 0, " + riga + ")"), IdErp);

            Assert.Equal(3, movoff.GetRighe("PROVA", "!", 2024, "A", 7, 0, IdErp).Rows.Count);
            Assert.Equal(2, movoff.GetDistinctArticoli("PROVA", "!", 2024, "A", 7, 0, IdErp).Rows.Count);
        }
    }
}
