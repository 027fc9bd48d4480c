/*
 * Sets up a movoff_Query object that fills inherited fields of EntityQuery: the SELECT texts and a
 * map from each movoff column name to its SqlDbType. The constructor must finish before either
 * getter runs, because the getters rely on those fields. Each getter asks the base class for a
 * SqlCommand, plain or paged, and passes it to movoff.GetByDataReader. That call turns the rows
 * into a movoff_Collection.
 */
using System;
using System.Data;



						
namespace DB
{
    //
    // Classe movoff_Query
    //
    public class movoff_Query : EntityQuery
    {
        public movoff_Query()
        {
            // Both texts read from a derived table aliased back to movoff, so the outer query
            // still refers to movoff. selectTop1 differs only in limiting the inner query to one
            // row.
            this.select = "SELECT * FROM (SELECT * FROM movoff) AS movoff";   
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM movoff) AS movoff";

            // The map is built in a local and assigned only after every column has been added. A
            // column left out of this list gets no SqlDbType entry.
            EntityQuery_ColumnSqlDbType c = new EntityQuery_ColumnSqlDbType();
				c.Add("codditt", SqlDbType.VarChar);
				c.Add("mo_tipork", SqlDbType.VarChar);
				c.Add("mo_anno", SqlDbType.SmallInt);
				c.Add("mo_serie", SqlDbType.VarChar);
				c.Add("mo_numord", SqlDbType.Int);
				c.Add("mo_vers", SqlDbType.Int);
				c.Add("mo_riga", SqlDbType.Int);
				c.Add("mo_codart", SqlDbType.VarChar);
				c.Add("mo_datcons", SqlDbType.DateTime);
				c.Add("mo_consggconf", SqlDbType.SmallInt);
				c.Add("mo_unmis", SqlDbType.VarChar);
				c.Add("mo_descr", SqlDbType.VarChar);
				c.Add("mo_colli", SqlDbType.Float);
				c.Add("mo_quant", SqlDbType.Float);
				c.Add("mo_flevas", SqlDbType.VarChar);
				c.Add("mo_prezzo", SqlDbType.Decimal);
				c.Add("mo_scont1", SqlDbType.Float);
				c.Add("mo_scont2", SqlDbType.Float);
				c.Add("mo_scont3", SqlDbType.Float);
				c.Add("mo_codiva", SqlDbType.SmallInt);
				c.Add("mo_preziva", SqlDbType.Decimal);
				c.Add("mo_prezvalc", SqlDbType.Decimal);
				c.Add("mo_note", SqlDbType.Text);
				c.Add("mo_stasino", SqlDbType.VarChar);
				c.Add("mo_prelist", SqlDbType.Decimal);
				c.Add("mo_codcfam", SqlDbType.VarChar);
				c.Add("mo_valore", SqlDbType.Decimal);
				c.Add("mo_desint", SqlDbType.VarChar);
				c.Add("mo_ump", SqlDbType.VarChar);
				c.Add("mo_confermato", SqlDbType.VarChar);
				c.Add("mo_rilasciato", SqlDbType.VarChar);
				c.Add("mo_misura1", SqlDbType.Float);
				c.Add("mo_misura2", SqlDbType.Float);
				c.Add("mo_misura3", SqlDbType.Float);
				c.Add("mo_ultagg", SqlDbType.DateTime);
				c.Add("mo_perqta", SqlDbType.Float);
				c.Add("mo_flkit", SqlDbType.VarChar);
				c.Add("mo_ktriga", SqlDbType.Int);
				c.Add("mo_prezivav", SqlDbType.Decimal);
				c.Add("mo_valorev", SqlDbType.Decimal);
				c.Add("mo_scont4", SqlDbType.Float);
				c.Add("mo_scont5", SqlDbType.Float);
				c.Add("mo_scont6", SqlDbType.Float);
				c.Add("mo_flprznet", SqlDbType.VarChar);
				c.Add("mo_flforf", SqlDbType.VarChar);
				c.Add("mo_umprz", SqlDbType.VarChar);
				c.Add("mo_fase", SqlDbType.SmallInt);
				c.Add("mo_codforn", SqlDbType.Int);
				c.Add("mo_costo", SqlDbType.Decimal);
				c.Add("mo_perrica", SqlDbType.Float);
				c.Add("mo_pathfile", SqlDbType.VarChar);
				c.Add("mo_codtpro", SqlDbType.SmallInt);
				c.Add("mo_abband", SqlDbType.VarChar);
				c.Add("mo_datconf", SqlDbType.DateTime);
				c.Add("mo_codmsos", SqlDbType.SmallInt);
				c.Add("mo_codattp", SqlDbType.Int);
				c.Add("mo_codrica", SqlDbType.Int);
				c.Add("mo_apriga", SqlDbType.SmallInt);
            
            // The assignment replaces whatever map the base class held before with this complete
            // one.
            this.ColumnCollectionSqldbtype = c;
        }

        //
        //  restituisce la raccolta "movoff_Collection" 
        //
        public movoff_Collection GetCollection()
        {
		    // Builds the command from the configured select text and column map, then reads every
		    // returned row into a new movoff_Collection.
		    return movoff.GetByDataReader(this.GetSqlCommand());		
		}
		


        //
        //  restituisce la raccolta "movoff_Collection" paginata
        //
        public movoff_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
        {
		    // numPagina may be null, and all three arguments reach GetSqlCommandPaged unchanged,
		    // because this class does no range or null checks of its own.
		    return movoff.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
    }
}
