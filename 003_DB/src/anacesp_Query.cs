using System.Data;

namespace DB
{
    /// <summary>
    /// This class represents the Object/Query of table anacesp
    /// </summary>
    public class anacesp_Query : EntityQuery
    {

        /// <summary>
        /// This method creates a new instance of the anacesp_Query class.
        /// </summary>
        public anacesp_Query() {
			
            // The inner select is wrapped in a derived table aliased anacesp, so conditions and
            // ordering added later can refer to anacesp columns exactly as they would on the bare
            // table.
            select = "SELECT * FROM (SELECT * FROM anacesp) AS anacesp";
            // This keeps the same alias shape as select, with the row limit on the outer select,
            // so it is applied after any outer condition.
            selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM anacesp) AS anacesp";

            // This maps each column name to the SQL type that parameters built for that column
            // will use; a column left out has no declared type here.
            EntityQuery_ColumnSqlDbType usersSqldbType = new EntityQuery_ColumnSqlDbType();
      			
            usersSqldbType.Add("codditt", SqlDbType.VarChar);
            usersSqldbType.Add("ae_codcesp", SqlDbType.Int);
            usersSqldbType.Add("ae_descr1", SqlDbType.VarChar);
            usersSqldbType.Add("ae_descr2", SqlDbType.VarChar);
            usersSqldbType.Add("ae_descr3", SqlDbType.VarChar);
            usersSqldbType.Add("ae_codcace", SqlDbType.SmallInt);
            usersSqldbType.Add("ae_speseman", SqlDbType.VarChar);
            usersSqldbType.Add("ae_ammtok", SqlDbType.VarChar);
            usersSqldbType.Add("ae_ammant", SqlDbType.VarChar);
            usersSqldbType.Add("ae_ammacc", SqlDbType.VarChar);
            usersSqldbType.Add("ae_ammrid", SqlDbType.VarChar);
            usersSqldbType.Add("ae_fisdim", SqlDbType.VarChar);
            usersSqldbType.Add("ae_cividim", SqlDbType.VarChar);
            // The rates from here through ae_civalamrid are declared Float, so parameter values
            // are sent as double precision rather than as exact decimals.
            usersSqldbType.Add("ae_alminis", SqlDbType.Float);
            usersSqldbType.Add("ae_alantic", SqlDbType.Float);
            usersSqldbType.Add("ae_alamacc", SqlDbType.Float);
            usersSqldbType.Add("ae_alamrid", SqlDbType.Float);
            usersSqldbType.Add("ae_civalminis", SqlDbType.Float);
            usersSqldbType.Add("ae_civalantic", SqlDbType.Float);
            usersSqldbType.Add("ae_civalamacc", SqlDbType.Float);
            usersSqldbType.Add("ae_civalamrid", SqlDbType.Float);
            usersSqldbType.Add("ae_nuousa", SqlDbType.VarChar);
            usersSqldbType.Add("ae_status", SqlDbType.SmallInt);
            usersSqldbType.Add("ae_percindfisc", SqlDbType.Float);
            // ae_maxdedfisc is the only column declared Decimal, unlike the other numeric amounts
            // and rates.
            usersSqldbType.Add("ae_maxdedfisc", SqlDbType.Decimal);
            usersSqldbType.Add("ae_annoacq", SqlDbType.SmallInt);
            usersSqldbType.Add("ae_aniniz", SqlDbType.SmallInt);
            usersSqldbType.Add("ae_codcepr", SqlDbType.Int);
            usersSqldbType.Add("ae_civstatus", SqlDbType.SmallInt);
            usersSqldbType.Add("ae_tipoamm", SqlDbType.SmallInt);
            usersSqldbType.Add("ae_civtipoamm", SqlDbType.SmallInt);
            usersSqldbType.Add("ae_matric", SqlDbType.VarChar);
            usersSqldbType.Add("ae_locaz", SqlDbType.Int);
            usersSqldbType.Add("ae_tipoce", SqlDbType.VarChar);
            usersSqldbType.Add("ae_punto", SqlDbType.VarChar);
            usersSqldbType.Add("ae_tipbene", SqlDbType.VarChar);
            usersSqldbType.Add("ae_alsim", SqlDbType.Float);
            usersSqldbType.Add("ae_civalsim", SqlDbType.Float);
            usersSqldbType.Add("ae_alorig", SqlDbType.Float);
            usersSqldbType.Add("ae_usoprom", SqlDbType.VarChar);
            usersSqldbType.Add("ae_codlmup", SqlDbType.SmallInt);
            usersSqldbType.Add("ae_spesab", SqlDbType.VarChar);
            usersSqldbType.Add("ae_civspesab", SqlDbType.VarChar);
            usersSqldbType.Add("ae_conto", SqlDbType.Int);
            usersSqldbType.Add("ae_percmr", SqlDbType.Float);
            usersSqldbType.Add("ae_soggcanm", SqlDbType.VarChar);
            usersSqldbType.Add("ae_investim", SqlDbType.VarChar);
            usersSqldbType.Add("ae_agev388", SqlDbType.VarChar);
            usersSqldbType.Add("ae_ricavstu", SqlDbType.VarChar);
            usersSqldbType.Add("ae_coce", SqlDbType.SmallInt);
            usersSqldbType.Add("ae_codtpce", SqlDbType.SmallInt);
            // The two date columns are declared DateTime, so a value given for either must be
            // convertible to a date.
            usersSqldbType.Add("ae_dataacq", SqlDbType.DateTime);
            usersSqldbType.Add("ae_datainiz", SqlDbType.DateTime);
            usersSqldbType.Add("ae_mincalcut", SqlDbType.SmallInt);

			
            // The map is assigned only after every column has been added, so the base class never
            // sees it partly filled.
            ColumnCollectionSqldbtype = usersSqldbType;
        }
        
        /// <summary>
        /// Executes Sql command and returns results as an anacesp_Collection
        /// </summary>
        /// <returns>A anacesp_Collection containing the results of the Sql select</returns>
        public anacesp_Collection GetCollection(string idDb) {
            // idDb is passed through to the loader to choose the target database.
            return anacesp.GetByDataReader(this.GetSqlCommand(), idDb);
        }
        
        /// <summary>
        /// Executes Sql command and returns results as an anacesp_Collection
        /// </summary>
        /// <returns>A anacesp_Collection containing the results of the Sql select</returns>
        public anacesp_Collection GetCollection() {
            // This overload leaves the choice of database to the loader.
            return anacesp.GetByDataReader(this.GetSqlCommand());
        }

        /// <summary>
        /// Executes Sql command and returns results as an anacesp_Collection
        /// </summary>
        /// <param name="numPagina">Numero della pagina</param>
        /// <param name="dimPagina">Dimensione della pagina</param>
        /// <param name="ordineGriglia">Ordinamento della griglia</param>
        /// <returns>A anacesp_Collection containing the requested page</returns>
        public anacesp_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia) {
            // The page number may be null, and ordineGriglia is handed on as given to build the
            // sort order of the page; no idDb is passed here.
            return anacesp.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
