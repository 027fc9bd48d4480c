/*
 * Sets up data access for the Parametri table: an empty validation class, a List-based collection
 * that also carries a paging total, and a query class. The Parametri_Query constructor fills
 * inherited EntityQuery members with two SELECT texts and a column-to-SqlDbType map. GetCollection
 * and GetCollectionPaged get a command from inherited builders and hand it to
 * Parametri.GetByDataReader, which returns the rows as a Parametri_Collection.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DB
{
    /////////////////////////////////////////////////////////////////////////////
    public class Parametri_Validation
    {

        /// <summary>
        /// Holds no rules or state, so constructing it has no effect.
        /// </summary>
        public Parametri_Validation()
        {
        }


    }
    ///////////////////////////////////////////
    [Serializable]
    public class Parametri_Collection : List<Parametri>
    {
        /// <summary>
        /// Backs TotaleRighePerPaginazione and starts at 0; only the property setter changes it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public Parametri_Collection()
        {
        }
        /// <summary>
        /// A separate number from Count; the list never updates it itself, so it stays 0 unless the
        /// code that builds the collection sets it.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get
            {
                return this._totaleRighePerPaginazione;
            }
            set
            {
                this._totaleRighePerPaginazione = value;
            }
        }
    }

    public class Parametri_Query : EntityQuery
    {
        #region Constructor

        public Parametri_Query()
        {
            // The table is wrapped in a derived table with the same alias, which SQL Server
            // requires for a subquery in FROM, so column references qualified with Parametri still
            // resolve in the outer query.
            this.select = "SELECT * FROM (SELECT * FROM Parametri) AS Parametri";
            // Same shape with TOP 1 inside the derived table, so the outer query reads at most one
            // row of Parametri.
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Parametri) AS Parametri";
            // Maps each column name to its SQL Server type; the map is assigned to the inherited
            // ColumnCollectionSqldbtype only after every entry is added.
            EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();

            columns.Add("id", SqlDbType.Int);
            columns.Add("Versione", SqlDbType.Float);
            columns.Add("instid", SqlDbType.Int);
            columns.Add("IdRicercaEstesa", SqlDbType.Int);
            columns.Add("CartellaAppoggioBackupDb", SqlDbType.VarChar);
            columns.Add("DestinazioneBackup", SqlDbType.VarChar);
            columns.Add("MessaggioAvvenutaIndicizzazione", SqlDbType.VarChar);
            columns.Add("PathBaseFileIndicizzati", SqlDbType.VarChar);
            columns.Add("MessaggioIndicizzazioneNonRiuscita", SqlDbType.VarChar);
            columns.Add("Fascicoli_VisibilitaDefault", SqlDbType.VarChar);
            columns.Add("MaxFileIndicizzatiSuCartella", SqlDbType.Int);
            columns.Add("ComprimiFileInArchiviazione", SqlDbType.VarChar);
            columns.Add("SogliaCompressione", SqlDbType.Int);
            columns.Add("MessaggioCompressioneNonRiuscita", SqlDbType.VarChar);
            columns.Add("FiltroAutomaticoInRicercaInCategoria", SqlDbType.VarChar);
            columns.Add("RicercaAutomaticamenteFascicoli", SqlDbType.VarChar);
            columns.Add("ValidazioneUtentiBusiness", SqlDbType.VarChar);
            columns.Add("CartellaAggiornamenti", SqlDbType.VarChar);
            columns.Add("AggiornamentiAutomatici", SqlDbType.VarChar);
            columns.Add("TopGriglia", SqlDbType.Int);
            columns.Add("SmtpHost", SqlDbType.VarChar);
            columns.Add("SmtpPassword", SqlDbType.VarChar);
            columns.Add("SmtpUserName", SqlDbType.VarChar);
            // SmtpPorta is VarChar even though it looks numeric, so callers convert it, for
            // example with BranotorConvert.ToInt32OrZero.
            columns.Add("SmtpPorta", SqlDbType.VarChar);
            columns.Add("CancellaRevisioni", SqlDbType.Int);
            columns.Add("CancellaRevisioniBatch", SqlDbType.Int);
            columns.Add("BloccaModificheRevisioni", SqlDbType.VarChar);
            columns.Add("SmtpEmailFrom", SqlDbType.VarChar);
            columns.Add("CodGruppoRicerca", SqlDbType.VarChar);
            columns.Add("VisualizzaTutteCategorieInRicerca", SqlDbType.VarChar);
            columns.Add("ChiudiFormRicerca", SqlDbType.VarChar);
            columns.Add("ControllaValidazioneXml", SqlDbType.VarChar);
            columns.Add("AbilitaModicheStatoFE", SqlDbType.VarChar);
            columns.Add("NumeroGiorniRecuperoEmail", SqlDbType.Int);
            columns.Add("idCategoriaNotifiche", SqlDbType.Int);
            columns.Add("idCategorieAllegati", SqlDbType.Int);
            columns.Add("CodGruppoSuperWF", SqlDbType.VarChar);
            columns.Add("AbilitaActiveDirectory", SqlDbType.VarChar);
            columns.Add("urlWsDocEasy", SqlDbType.VarChar);
            columns.Add("AggiornaStatoDocEasyAutomatico", SqlDbType.VarChar);
            ColumnCollectionSqldbtype = columns;
        }
        #endregion
        #region Collection Factory Method
        /// <summary>
        /// Builds the command with the inherited GetSqlCommand and lets Parametri.GetByDataReader
        /// turn its result into a Parametri_Collection.
        /// </summary>
        public Parametri_Collection GetCollection()
        {
            return Parametri.GetByDataReader(this.GetSqlCommand());
        }
        #endregion
        #region Collection Factory Method
        /// <summary>
        /// Page number, page size and ordering text go unchanged to the inherited
        /// GetSqlCommandPaged; numPagina may be null, and how null or the ordering text is handled
        /// is left to that method.
        /// </summary>
        public Parametri_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return Parametri.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
        #endregion
    }
}
