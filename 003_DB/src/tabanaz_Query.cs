
/*
 * Describes the tabanaz table to the EntityQuery base class. The constructor fills in two SELECT
 * statements and a map from each column name to its SqlDbType. The three fetch methods then pass
 * the command from GetSqlCommand or GetSqlCommandPaged to tabanaz.GetByDataReader, which turns it
 * into a tabanaz_Collection. The plain, paged and idDb fetches differ only in which command
 * builder they call and whether idDb is passed on to the reader step. None of them changes the
 * select text or the type map after construction.
 */
namespace DB {
    /// <summary>
    /// Query object bound to the single table tabanaz. All table-specific knowledge sits in the
    /// constructor, and the rest is delegation to EntityQuery and to tabanaz.GetByDataReader.
    /// </summary>
    public class tabanaz_Query : EntityQuery {
        /// <summary>
        /// The base constructor runs first, so the three assignments below replace any value it
        /// gave select, selectTop1 or ColumnCollectionSqldbtype.
        /// </summary>
        public tabanaz_Query() : base() {
            // The literal pieces join into "SELECT * FROM (SELECT * FROM tabanaz) AS tabanaz". SQL
            // Server rejects a derived table without an alias. Reusing the table's own name as the
            // alias means a reference written as tabanaz.column resolves against the wrapper
            // exactly as it would against the table.
            this.select = "SELECT " + "*" + " FROM (SELECT " + "*" + " FROM tabanaz) AS tabanaz";
            // Same shape as select, but the inner query is "SELECT Top 1 * FROM tabanaz". It has
            // no ORDER BY, so SQL Server does not guarantee which row it returns. Any filter added
            // to the outer query is applied after TOP 1 has picked its row, so it can only keep or
            // drop that one row.
            this.selectTop1 = "SELECT " + "*" + " FROM (SELECT Top 1 " + "*" + " FROM tabanaz) AS tabanaz";
            EntityQuery_ColumnSqlDbType columnSqlDbType = new EntityQuery_ColumnSqlDbType();
            // Every text column is declared VarChar, the non-Unicode variable-length type. A value
            // given for one of them goes through as VarChar rather than NVarChar.
            columnSqlDbType.Add("codditt", System.Data.SqlDbType.VarChar);
            // SmallInt is a 16-bit integer, so values for this column must fit in -32768 to 32767.
            // The .NET value that matches it is short, not int.
            columnSqlDbType.Add("tb_codanaz", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_azrags1", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azrags2", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azindir", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcap", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcitta", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azprov", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcodf", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azpiva", System.Data.SqlDbType.VarChar);
            // Ten numbered Int columns, tb_mascli_1 through tb_mascli_10, each declared
            // separately. Adding an eleventh would need both a new table column and a new Add.
            columnSqlDbType.Add("tb_mascli_1", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_mascli_2", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_mascli_3", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_mascli_4", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_mascli_5", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_mascli_6", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_mascli_7", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_mascli_8", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_mascli_9", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_mascli_10", System.Data.SqlDbType.Int);
            // A second run of ten numbered Int columns, tb_masfor_1 through tb_masfor_10, in the
            // same pattern as the tb_mascli run above.
            columnSqlDbType.Add("tb_masfor_1", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_masfor_2", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_masfor_3", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_masfor_4", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_masfor_5", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_masfor_6", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_masfor_7", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_masfor_8", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_masfor_9", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_masfor_10", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_mesech", System.Data.SqlDbType.SmallInt);
            // Decimal is an exact numeric type. It is kept distinct from the Float entries further
            // down, which hold approximate binary values.
            columnSqlDbType.Add("tb_crediva", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_uffiva", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_escomp", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_codatt", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_mentri", System.Data.SqlDbType.VarChar);
            // SqlDbType.DateTime is the older SQL Server datetime type. It has a narrower range
            // and coarser precision than DateTime2, so values outside its range are rejected by
            // the server.
            columnSqlDbType.Add("tb_dtulliq", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_plafond", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_ventil", System.Data.SqlDbType.VarChar);
            // Only nine numbered tb_aztmacq columns are declared, 1 through 9, unlike the
            // ten-column runs above.
            columnSqlDbType.Add("tb_aztmacq_1", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_aztmacq_2", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_aztmacq_3", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_aztmacq_4", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_aztmacq_5", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_aztmacq_6", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_aztmacq_7", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_aztmacq_8", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_aztmacq_9", System.Data.SqlDbType.SmallInt);
            // This group of date, Int and Decimal columns is typed column by column. The order of
            // the Add calls follows the list and is not required by any code shown here.
            columnSqlDbType.Add("tb_dtullg", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_rgullg", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_riullg", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_prdalg", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_pravlg", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_dtulel", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_rgulel", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_dtulgm", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_riulgm", System.Data.SqlDbType.Int);
            // SqlDbType.Float is SQL Server's 64-bit float, which corresponds to .NET double.
            // tb_prcagm and tb_prscgm therefore hold approximate values, not exact decimals.
            columnSqlDbType.Add("tb_prcagm", System.Data.SqlDbType.Float);
            columnSqlDbType.Add("tb_prscgm", System.Data.SqlDbType.Float);
            columnSqlDbType.Add("tb_dtulap", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtulst", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtatsw", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_oratsw", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_dtavsw", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_oravsw", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_dtulrv", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtulsv", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_recuiva", System.Data.SqlDbType.Float);
            columnSqlDbType.Add("tb_ac12iva", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_dtulrci", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtulrcv", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_rgulrci", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_rgulrcv", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_dtulaca", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_datnasc", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_locnasc", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_pronasc", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_sesso", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_perfis", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_natura", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_descatt", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_subcdat", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_dtulppj", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtulmrp", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_plafond2", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_plafond3", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_dtulplaf", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtulplaf2", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtulplaf3", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_codattx", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_multatt", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_regautotr", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_crivacomp", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_crivacut", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_crivacompa", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_crivacuta", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_intraper", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_intraperacq", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcodpcon", System.Data.SqlDbType.VarChar);
            // tb_azcodanag is Int while its neighbours are VarChar. A value sent for it must be
            // numeric even though the surrounding columns take text.
            columnSqlDbType.Add("tb_azcodanag", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_azgestscad", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcodstud", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_azcodgrua", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_azstato", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azpersfg", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azprofes", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcondom", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcodcomu", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_uldestcorr", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_uldestsedel", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_uldestdomf", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_uldestresan", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_azsiglaric", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcognome", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_aznome", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcodcomn", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_aznazion1", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_aznazion2", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_aztelef", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azfaxtlx", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azemail", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azwebsite", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azusaem", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azopnome", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azwebuid", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azwebpwd", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azstanasc", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcodfisest", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcell", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_aztitolo", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azultagg", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_azcoddpr", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azsolo740", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azstatofed", System.Data.SqlDbType.VarChar);
            // tb_pgullg is declared here, apart from the tb_dtullg and tb_rgullg group above. Its
            // position in the list does not affect its type.
            columnSqlDbType.Add("tb_pgullg", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_azdoppes", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_escompp", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_dtullgp", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_rgullgp", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_riullgp", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_prdalgp", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_pravlgp", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_pgullgp", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_azsoggresi", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azomocodice", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azestcodiso", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azestpariva", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcodrtac", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_aznrtipo", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_aznranid", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_aznranrf", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_codstatos", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_azesconc", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_datascad", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_siglasoc", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcodabi", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_azcodcab", System.Data.SqlDbType.Int);
            columnSqlDbType.Add("tb_azrifriba", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcodcc", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_azcodcaf", System.Data.SqlDbType.SmallInt);
            columnSqlDbType.Add("tb_azdichuni", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_flriccf", System.Data.SqlDbType.VarChar);
            columnSqlDbType.Add("tb_capdelco", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_capsotco", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_capverco", System.Data.SqlDbType.Decimal);
            columnSqlDbType.Add("tb_capvalaz", System.Data.SqlDbType.Decimal);
            // tb_capnumaz is Float while the four tb_cap columns before it are Decimal.
            columnSqlDbType.Add("tb_capnumaz", System.Data.SqlDbType.Float);
            columnSqlDbType.Add("tb_dtulvcs", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtulvat", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtulvng", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtulliqtri", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtulcalamm", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtulcontce", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_dtulregce", System.Data.SqlDbType.DateTime);
            columnSqlDbType.Add("tb_pgulregce", System.Data.SqlDbType.Int);
            // The map is attached only after every Add has run. Any code that reads
            // ColumnCollectionSqldbtype after construction therefore sees all 175 entries.
            this.ColumnCollectionSqldbtype = columnSqlDbType;
        }

        /// <summary>
        /// Builds the command with GetSqlCommand and hands it straight to tabanaz.GetByDataReader.
        /// The collection it returns goes back unchanged. A new command is built on each call.
        /// </summary>
        public tabanaz_Collection GetCollection() {
            tabanaz_Collection tabanaz_List = tabanaz.GetByDataReader(this.GetSqlCommand());
            return tabanaz_List;
        }

        /// <summary>
        /// Passes numPagina, dimPagina and ordineGriglia unchanged to GetSqlCommandPaged and reads
        /// the result with the same GetByDataReader used by GetCollection. numPagina is nullable
        /// and is forwarded even when null; how null, zero or negative values are treated is
        /// decided inside GetSqlCommandPaged.
        /// </summary>
        public tabanaz_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia) {
            tabanaz_Collection table_List = tabanaz.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
            return table_List;

        }

        /// <summary>
        /// Uses the same GetSqlCommand as the parameterless overload. The only difference is that
        /// idDb goes to GetByDataReader as a second argument, so any change in which database is
        /// read happens in that call, not in the command built here.
        /// </summary>
        public tabanaz_Collection GetCollection(string idDb) {
            tabanaz_Collection tabanaz_List = tabanaz.GetByDataReader(this.GetSqlCommand(), idDb);
            return tabanaz_List;
        }

    }

}
