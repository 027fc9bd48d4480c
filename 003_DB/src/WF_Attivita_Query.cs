
/*
 * Holds the query object for WF_Attivita. Its constructor sets the base SELECT texts and maps each
 * column name to its SqlDbType, and its two methods run the command it builds through
 * WF_Attivita.GetByDataReader, unpaged or paged.
 */
namespace DB
{
    public class WF_Attivita_Validation
    {
        #region Costruttore

        public WF_Attivita_Validation()
        {
        }
        #endregion
    }


    /// <summary>
    /// Classe di riferimento alla query su WF_Attivita
    /// </summary>
    public class WF_Attivita_Query : EntityQuery
    {
        #region Costruttori

        public WF_Attivita_Query()
		{
			// imposta la query di partenza
			select = "SELECT * FROM (SELECT * FROM WF_Attivita) AS WF_Attivita"; selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM WF_Attivita) AS WF_Attivita";	
			// definisce il tipo di ogni colonna per una corretta gestione nelle clausole MIN, MAX e nelle where in.
			EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
			// Each name must match a WF_Attivita column exactly; a column left out of this map
			// gets no declared type.
			ColumnCollectionSqldbtype.Add("IdAttivitaWorkFlow", System.Data.SqlDbType.Int);
			ColumnCollectionSqldbtype.Add("IdAttivitaWorkFlowPadre", System.Data.SqlDbType.Int);
			ColumnCollectionSqldbtype.Add("CodiceDitta", System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("wmt_Codice", System.Data.SqlDbType.Int);
			ColumnCollectionSqldbtype.Add("codiceFascicolo", System.Data.SqlDbType.Int);
			ColumnCollectionSqldbtype.Add("wmc_codice", System.Data.SqlDbType.Int);
			ColumnCollectionSqldbtype.Add("dataCreazione", System.Data.SqlDbType.DateTime);
			ColumnCollectionSqldbtype.Add("dataPrevistaChiusura", System.Data.SqlDbType.DateTime);
			ColumnCollectionSqldbtype.Add("dataChiusura", System.Data.SqlDbType.DateTime);
			ColumnCollectionSqldbtype.Add("CodGruppoInCarico", System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("UtenteChiusura", System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("UtenteApertura", System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("Stato", System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("NotePerRespinta", System.Data.SqlDbType.NVarChar);
			ColumnCollectionSqldbtype.Add("NoteUtente", System.Data.SqlDbType.NVarChar);
			ColumnCollectionSqldbtype.Add("wmc_CodicePadre", System.Data.SqlDbType.Int);
			// The map is filled fully before it is assigned to the inherited property.
			this.ColumnCollectionSqldbtype = ColumnCollectionSqldbtype;

        }
        #endregion

        public WF_Attivita_Collection GetCollection()
        {
            // Every call builds a fresh command and reads all matching rows into a new collection.
            return WF_Attivita.GetByDataReader(this.GetSqlCommand());
        }

        public WF_Attivita_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // The page number, page size and grid ordering are all passed to GetSqlCommandPaged,
            // and the resulting rows are read through the same reader path as GetCollection.
            return WF_Attivita.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
