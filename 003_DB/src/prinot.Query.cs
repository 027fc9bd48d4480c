/*
 * Reads rows of the prinot table as prinot objects. The prinot_Query constructor stores two SELECT
 * texts and a map from column names to SqlDbType in members inherited from EntityQuery. Each
 * retrieval method asks the inherited GetSqlCommand or GetSqlCommandPaged for a command and passes
 * it to prinot.GetByDataReader, which returns a prinot_Collection. prinot_Collection is a List of
 * prinot that carries one extra integer, TotaleRighePerPaginazione, alongside the rows.
 */
using System;
using System.Data;

namespace DB
{
    /// <summary>
    /// Represents a collection of prinot_Entity objects.
    /// </summary>
    [Serializable]
    public class prinot_Collection : System.Collections.Generic.List<prinot>
    {
        /// <summary>
        /// Starts at 0 and nothing in this file assigns it, so it stays 0 unless the code that
        /// fills or reads the collection sets it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Plain read/write wrapper over the field with no checks, so negative or oversized values
        /// are stored as given.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }

    /// <summary>
    /// Represents a query for prinot_Entity objects.
    /// </summary>
    public class prinot_Query : EntityQuery
    {
        /// <summary>
        /// Represents a query that will return one or more prinot_Entity objects.
        /// </summary>
        public prinot_Query() : base()
        {
            // The inner SELECT * is wrapped in a derived table that keeps the alias prinot, so the
            // outer query exposes the same column names as the table itself.
            this.select = "SELECT * FROM (SELECT * FROM prinot) AS prinot";
            // Uses the same wrapping with Top 1, so a query built from this text returns at most
            // one row; this text sets no ORDER BY, so it does not fix which row that is.
            this.selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM prinot) AS prinot";
            // Each entry pairs a prinot column name with its SQL type; the names and types must
            // match the table, since this map is the only column type information this class
            // supplies.
            EntityQuery_ColumnSqlDbType c = new EntityQuery_ColumnSqlDbType();
            c.Add("codditt", SqlDbType.VarChar);
            c.Add("pn_datreg", SqlDbType.DateTime);
            c.Add("pn_numreg", SqlDbType.Int);
            c.Add("pn_riga", SqlDbType.Int);
            c.Add("pn_conto", SqlDbType.Int);
            c.Add("pn_causale", SqlDbType.SmallInt);
            c.Add("pn_partite", SqlDbType.VarChar);
            c.Add("pn_darave", SqlDbType.VarChar);
            c.Add("pn_importo", SqlDbType.Decimal);
            c.Add("pn_dare", SqlDbType.Decimal);
            c.Add("pn_avere", SqlDbType.Decimal);
            c.Add("pn_datdoc", SqlDbType.DateTime);
            c.Add("pn_alfdoc", SqlDbType.VarChar);
            c.Add("pn_numdoc", SqlDbType.Int);
            c.Add("pn_annpar", SqlDbType.SmallInt);
            c.Add("pn_alfpar", SqlDbType.VarChar);
            c.Add("pn_numpar", SqlDbType.Int);
            c.Add("pn_descr", SqlDbType.VarChar);
            c.Add("pn_scadenz", SqlDbType.VarChar);
            c.Add("pn_escomp", SqlDbType.SmallInt);
            c.Add("pn_controp", SqlDbType.Int);
            c.Add("pn_fllg", SqlDbType.VarChar);
            c.Add("pn_flri", SqlDbType.VarChar);
            c.Add("pn_flst", SqlDbType.VarChar);
            c.Add("pn_contocf", SqlDbType.Int);
            c.Add("pn_tregiva", SqlDbType.VarChar);
            c.Add("pn_nregiva", SqlDbType.SmallInt);
            c.Add("pn_codiva", SqlDbType.SmallInt);
            c.Add("pn_aliqiva", SqlDbType.Float);
            c.Add("pn_indetr", SqlDbType.Float);
            c.Add("pn_numpro", SqlDbType.Int);
            c.Add("pn_imponib", SqlDbType.Decimal);
            c.Add("pn_imponibval", SqlDbType.Decimal);
            c.Add("pn_tipacq", SqlDbType.VarChar);
            c.Add("pn_codvalu", SqlDbType.SmallInt);
            c.Add("pn_impval", SqlDbType.Decimal);
            c.Add("pn_dareval", SqlDbType.Decimal);
            c.Add("pn_avereval", SqlDbType.Decimal);
            c.Add("pn_codccos", SqlDbType.Int);
            c.Add("pn_ultdesc", SqlDbType.VarChar);
            c.Add("pn_cambio", SqlDbType.Float);
            c.Add("pn_integr", SqlDbType.VarChar);
            c.Add("pn_dtcomiva", SqlDbType.DateTime);
            c.Add("pn_dtvaluta", SqlDbType.DateTime);
            c.Add("pn_datini", SqlDbType.DateTime);
            c.Add("pn_datfin", SqlDbType.DateTime);
            c.Add("pn_ultagg", SqlDbType.DateTime);
            c.Add("pn_opnome", SqlDbType.VarChar);
            c.Add("pn_spunta", SqlDbType.VarChar);
            c.Add("pn_chiusecb", SqlDbType.VarChar);
            c.Add("pn_dtcomplaf", SqlDbType.DateTime);
            c.Add("pn_csriga", SqlDbType.SmallInt);
            c.Add("pn_movincp", SqlDbType.VarChar);
            c.Add("pn_movcron", SqlDbType.VarChar);
            c.Add("pn_descauc", SqlDbType.VarChar);
            c.Add("pn_codstsa", SqlDbType.SmallInt);
            c.Add("pn_codagr", SqlDbType.SmallInt);
            c.Add("pn_flcee", SqlDbType.VarChar);
            c.Add("pn_flrsm1", SqlDbType.VarChar);
            c.Add("pn_flrsm2", SqlDbType.VarChar);
            c.Add("pn_rivend", SqlDbType.VarChar);
            c.Add("pn_mista", SqlDbType.VarChar);
            c.Add("pn_codforf", SqlDbType.SmallInt);
            c.Add("pn_topagr", SqlDbType.SmallInt);
            c.Add("pn_contodef", SqlDbType.Int);
            c.Add("pn_alfpro", SqlDbType.VarChar);
            c.Add("pn_tipmovr", SqlDbType.SmallInt);
            c.Add("pn_tipmovc", SqlDbType.SmallInt);
            c.Add("pn_ieddatregr", SqlDbType.DateTime);
            c.Add("pn_iednumregr", SqlDbType.Int);
            c.Add("pn_iedrigaregr", SqlDbType.Int);
            c.Add("pn_rigaiva", SqlDbType.Int);
            // Assigning the finished map to the inherited property is the last step of
            // construction, so every retrieval method below runs with these column types already
            // in place.
            ColumnCollectionSqldbtype = c;
        }

        /// <summary>
        /// Gets a prinot_Collection object from the database using the SqlCommand defined in this class.
        /// </summary>
        public prinot_Collection GetCollection()
        {
            // Builds the command from the inherited query state and lets prinot.GetByDataReader
            // run it and turn the rows into prinot objects; the result is whatever that method
            // returns.
            return prinot.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Gets a prinot_Collection object from the database using the SqlCommand defined in this class.
        /// </summary>
        public prinot_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // numPagina may be null, and all three arguments go unchanged to the inherited
            // GetSqlCommandPaged; this method adds no checks, so a null page, a zero size or an
            // empty order is handled there.
            return prinot.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

        /// <summary>
        /// Gets a prinot_Collection object from the database using the SqlCommand defined in this class.
        /// </summary>
        public prinot_Collection GetCollection(string idDb)
        {
            // Works like the parameterless overload, except that idDb is passed on to the
            // GetByDataReader overload that takes it; idDb is not checked here.
            return prinot.GetByDataReader(GetSqlCommand(), idDb);
        }

    }


}
