using System;

namespace DB
{
	/// <summary>
	/// This class has no members.
	/// </summary>
	public class AS_TipiDocumento_Testata_Validation
	{
	}
    /// <summary>
    /// Classe di collection di oggetti AS_TipiDocumento_Testata.
    /// </summary>
    [Serializable]
    public class AS_TipiDocumento_Testata_Collection : System.Collections.Generic.List<AS_TipiDocumento_Testata>
    {
        /// <summary>
        /// Totale dei record trovati dalla query su database, non il totale delle righe restituite.
        /// Utile per sistemi di paginazione.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public AS_TipiDocumento_Testata_Collection()
        { }
        /// <summary>
        /// Totale dei record trovati dalla query su database, non il totale delle righe restituite.
        /// Utile per sistemi di paginazione.
        /// </summary>
        public int TotaleRighePerPaginazione { get { return _totaleRighePerPaginazione; } set { _totaleRighePerPaginazione = value; } }

    }

    /// <summary>
    /// Classe di query AS_TipiDocumento_Testata.
    /// </summary>
    public class AS_TipiDocumento_Testata_Query : EntityQuery
    {
        /// <summary>
        /// Inizializza le stringhe di query.
        /// </summary>
        public AS_TipiDocumento_Testata_Query()
        {
            #region campi query
            // Aliasing the derived table with the table name lets filters and paging refer to its
            // columns by their plain names.
            select = "SELECT * FROM (SELECT * FROM AS_TipiDocumento_Testata) AS AS_TipiDocumento_Testata";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_TipiDocumento_Testata) AS AS_TipiDocumento_Testata";
            EntityQuery_ColumnSqlDbType ecsdt = new EntityQuery_ColumnSqlDbType();
            // Codice is an Int here, and TipoDocImprontaInf is a SmallInt; filter values are bound
            // with these types.
            ecsdt.Add("Codice", System.Data.SqlDbType.Int);
            ecsdt.Add("Descrizione", System.Data.SqlDbType.VarChar);
            ecsdt.Add("AmmetteControlloProgressivi", System.Data.SqlDbType.VarChar);
            ecsdt.Add("Obbligatorio", System.Data.SqlDbType.VarChar);
            ecsdt.Add("TipoProceduraPostel", System.Data.SqlDbType.VarChar);
            ecsdt.Add("TipoDocImprontaInf", System.Data.SqlDbType.SmallInt);
            ecsdt.Add("flgDocEasy", System.Data.SqlDbType.VarChar);
            ecsdt.Add("CartellaDocEasy", System.Data.SqlDbType.NVarChar);
            ecsdt.Add("ClasseDocumentaleDocEasy", System.Data.SqlDbType.NVarChar);
            ColumnCollectionSqldbtype = ecsdt;
            #endregion campi query
        }
        /// <summary>
        /// Restituisce una collection di oggetti mediante la query costruita con le proprieta.
        /// </summary>
        public AS_TipiDocumento_Testata_Collection GetCollection()
        {
            // Loading goes through AS_TipiDocumento_Testata.GetByDataReader, which reads the total
            // row count from the first row for paging.
            return AS_TipiDocumento_Testata.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Restituisce una collection di oggetti mediante la query costruita con le proprieta e ne restituisce i record con paginazione.
        /// <param name="numPagina">
        ///  Un oggetto numerico che identifica pagina corrente partendo da 0, se specificato a NULL disattiva la query con paginazione.
        /// </param>
        /// <param name="dimPagina">
        /// Un oggetto numerico identifica il limite di righe per pagina.
        /// </param>
        /// <param name="ordineGriglia">
        /// Stringa relativa alla colonna per ordinarei dati che si desiderano (codiceColonna + " DESC" oppure codiceColonna + " ASC").
        /// </param>
        /// </summary>
        public AS_TipiDocumento_Testata_Collection GetCollectionPaged (int? numPagina, int dimPagina, string ordineGriglia)
        {
            return AS_TipiDocumento_Testata.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
	}
}
