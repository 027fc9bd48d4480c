using System;
using System.Data.SqlClient;
using System.Linq;
using DB;
using Xunit;

namespace DB.Tests
{
    /// <summary>D1: entity classes of 003_DB on the database made by the creation script, through the SQL Server stand-in.</summary>
    [Collection("SqlServer")]
    public class EntitaTests
    {
        private static Utenti NuovoUtente(string login)
        {
            return new Utenti { Login = login, Password = "pwd-" + login, CartellaSorgente = @"C:\Sorgenti\" + login };
        }

        // D1: a row written by Insert is read back by GetByPk; the key compares without case, as on SQL Server.
        [Fact]
        public void Insert_GetByPk_RileggeIlRecord()
        {
            Assert.Equal(1, NuovoUtente("lettura.Rossi").Insert());

            Utenti letto = Utenti.GetByPk("LETTURA.ROSSI");

            Assert.NotNull(letto);
            Assert.Equal("lettura.Rossi", letto.Login);
            Assert.Equal(@"C:\Sorgenti\lettura.Rossi", letto.CartellaSorgente);
            Assert.Equal("N", letto.AttivoWeb);
            Assert.False(letto.IsNew);
        }

        // D1: Save on a loaded entity updates its row instead of inserting a new one.
        [Fact]
        public void Save_SuRecordCaricato_AggiornaLaRiga()
        {
            NuovoUtente("scrittura.bianchi").Insert();
            Utenti u = Utenti.GetByPk("scrittura.bianchi");
            u.AttivoWeb = "S";

            u.Save();

            Assert.Equal("S", Utenti.GetByPk("scrittura.bianchi").AttivoWeb);
            Assert.Single(Utenti.GetAllCollection(), x => x.Login == "scrittura.bianchi");

            // a table whose columns are all key columns: the UPDATE still needs a SET list
            new BUS_Ditte { DittaBed = "scrittura", AziendaBusiness = "AZ", DittaBusiness = "D1" }.Insert();
            Assert.Equal(1, BUS_Ditte.GetByPk("scrittura", "AZ", "D1").Update());
            // a key-only row loaded and saved again, and a new entity saved twice, update instead of failing
            new Gruppi_AssociazioneUtenti { CodGruppo = "Scrittura", Utente = "scrittura.bianchi" }.Insert();
            Gruppi_AssociazioneUtenti.GetAllCollection().Find(x => x.CodGruppo == "Scrittura").Save();
            var metadato = new Metadato { Nome = "scrittura.Protocollo", Tipo = "A", Lunghezza = 10 };
            metadato.Save();
            metadato.Lunghezza = 20;
            metadato.Save();
            Assert.Equal(20, Metadato.GetByPk("scrittura.Protocollo").Lunghezza);
            var procedura = new AS_Postel_NomiProcedure { Codice = "SC", Descrizione = "Scrittura", NomeProcedura = "proc_prima" };
            procedura.Save();
            procedura.NomeProcedura = "proc_seconda";
            procedura.Save();
            Assert.Equal("proc_seconda", AS_Postel_NomiProcedure.GetByPk("SC").NomeProcedura);
        }

        // D1: Delete sends "DELETE Utenti WHERE Login = @Login" and removes only that row.
        [Fact]
        public void Delete_RimuoveSoloLaRiga()
        {
            NuovoUtente("cancella.uno").Insert();
            NuovoUtente("cancella.due").Insert();

            Assert.Equal(1, Utenti.GetByPk("cancella.uno").Delete());

            Assert.Null(Utenti.GetByPk("cancella.uno"));
            Assert.NotNull(Utenti.GetByPk("cancella.due"));

            // a dossier link of one company is deleted; the same link of another company stays
            foreach (string ditta in new[] { "DITTA1", "DITTA2" })
                new Fascicoli_Corpo { CodFascicolo = 1, CodiceDitta = ditta, CodProspettiva = 2, ChiaveProspettiva = 3 }.Insert();
            Assert.Equal(1, Fascicoli_Corpo.GetByPk(1, 2, 3, "DITTA1").Delete());
            Assert.NotNull(Fascicoli_Corpo.GetByPk(1, 2, 3, "DITTA2"));
        }

        // D1: GetCollectionPaged returns the page asked for, in the grid order, with the total of the filtered rows.
        [Fact]
        public void GetCollectionPaged_RestituisceLaPaginaEIlTotale()
        {
            foreach (string login in new[] { "pag.05", "pag.02", "pag.04", "pag.01", "pag.03" })
                NuovoUtente(login).Insert();
            var query = new Utenti_Query();
            query.AddWhereLike("Login", "pag.%");
            query.AddOrderBy("Login");

            Utenti_Collection pagina = query.GetCollectionPaged(2, 2, "Login");

            Assert.Equal(new[] { "pag.03", "pag.04" }, pagina.Select(x => x.Login).ToArray());
            Assert.Equal(5, pagina.TotaleRighePerPaginazione);
        }

        // D1: ExecuteTransaction runs the commands of the collection on one transaction and commits them.
        [Fact]
        public void ExecuteTransaction_EseguiTuttiIComandi()
        {
            var comandi = new BranotorSqlCommandCollection();
            comandi.AddCommand(NuovoUtente("tran.uno").GetInsertCommand());
            comandi.AddCommand(NuovoUtente("tran.due").GetInsertCommand());

            BranotorSql.ExecuteTransaction(comandi);

            Assert.NotNull(Utenti.GetByPk("tran.uno"));
            Assert.NotNull(Utenti.GetByPk("tran.due"));
        }

        // D1: a failing command rolls back the commands before it; the SqlException (2627, duplicate key) stays inside.
        [Fact]
        public void ExecuteTransaction_ErroreAnnullaIComandiPrecedenti()
        {
            NuovoUtente("tran.esistente").Insert();
            var comandi = new BranotorSqlCommandCollection();
            comandi.AddCommand(NuovoUtente("tran.annullato").GetInsertCommand());
            comandi.AddCommand(NuovoUtente("TRAN.ESISTENTE").GetInsertCommand());

            Exception ex = Assert.ThrowsAny<Exception>(() => BranotorSql.ExecuteTransaction(comandi));

            Assert.Equal(2627, Assert.IsType<SqlException>(ex.InnerException).Number);
            Assert.Null(Utenti.GetByPk("tran.annullato"));
        }
    }
}
