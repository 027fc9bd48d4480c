/*
 * Describes how to query the AS_ImprontaInf_AnagrafiDitte table through the EntityQuery base
 * class, and turns the commands that class builds into typed collections. The constructor sets two
 * SELECT texts and a map from each column name to its SqlDbType. GetCollection and
 * GetCollectionPaged then take the command built by the base class and pass it to
 * AS_ImprontaInf_AnagrafiDitte.GetByDataReader, which produces the records. The constructor's
 * settings are therefore in place before either read method asks the base class for a command.
 */
using System;

namespace DB
{
    public class AS_ImprontaInf_AnagrafiDitte_Query : EntityQuery
    {

        //Costruttore
        public AS_ImprontaInf_AnagrafiDitte_Query()
        {
            // The table is wrapped in a derived table that carries the table's own name as its
            // alias, so column references qualified with the table name still resolve against the
            // outer SELECT.
            select = "SELECT * FROM (SELECT * FROM AS_ImprontaInf_AnagrafiDitte) AS AS_ImprontaInf_AnagrafiDitte";
            // Same wrapping, but the inner query keeps a single row with TOP 1; with no ORDER BY
            // inside, the server decides which row that is.
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_ImprontaInf_AnagrafiDitte) AS AS_ImprontaInf_AnagrafiDitte";
            // Column types are collected in a local map, which is handed to the base class only
            // once it is complete, at the end of the constructor.
            EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype_tmp = new EntityQuery_ColumnSqlDbType();
            // Each Add pairs a column name with its SqlDbType; of the 43 entries, 39 are VarChar,
            // three are DateTime and one is SmallInt.
            ColumnCollectionSqldbtype_tmp.Add("Codice", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("Descrizione", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_CodFiscale", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_TipoSoggetto", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_Cognome", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_Nome", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_Sesso", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_ComuneStatoNascita", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_Provincia", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_DataNascita", System.Data.SqlDbType.DateTime);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_Denominazione", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_DomFisc_ComuneStato", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_DomFisc_Provincia", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_DomFisc_FrazVia", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_DomFisc_NumCivico", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_DomFisc_Cap", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("TitContab_FatturazioneElettronica", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_CodFiscale", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_TipoSoggetto", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_Cognome", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_Nome", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_Sesso", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_ComuneStatoNascita", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_Provincia", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_DataNascita", System.Data.SqlDbType.DateTime);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_Denominazione", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_DomFisc_ComuneStato", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_DomFisc_Provincia", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_DomFisc_FrazVia", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_DomFisc_NumCivico", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("RespConserv_DomFisc_Cap", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("DatiTrasm_SoggettoObbTrasm", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("IntermediarioTrasm_Usato", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("IntermediarioTrasm_CodFisc", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("IntermediarioTrasm_NumIscrCaf", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("IntermediarioTrasm_ImpegnoTrasm", System.Data.SqlDbType.SmallInt);
            ColumnCollectionSqldbtype_tmp.Add("IntermediarioTrasm_DataImpegno", System.Data.SqlDbType.DateTime);
            ColumnCollectionSqldbtype_tmp.Add("LuogoCons_ComuneStato", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("LuogoCons_Provincia", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("LuogoCons_FrazVia", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("LuogoCons_NumCivico", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype_tmp.Add("LuogoCons_Cap", System.Data.SqlDbType.VarChar);
            // TitContab_PartitaIva comes after the LuogoCons_ group instead of with the other
            // TitContab_ columns; the SELECT texts above use *, so this position does not change
            // what they return.
            ColumnCollectionSqldbtype_tmp.Add("TitContab_PartitaIva", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype = ColumnCollectionSqldbtype_tmp;
        }

        /// <summary>
        /// Runs the command that the base class builds from the settings above, and lets
        /// AS_ImprontaInf_AnagrafiDitte.GetByDataReader turn its rows into records.
        /// </summary>
        public AS_ImprontaInf_AnagrafiDitte_Collection GetCollection()
        {
            return AS_ImprontaInf_AnagrafiDitte.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Passes the page number, page size and grid ordering unchanged to the base class's paged
        /// command builder; numPagina may be null and is forwarded as null.
        /// </summary>
        public AS_ImprontaInf_AnagrafiDitte_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
        {
            return AS_ImprontaInf_AnagrafiDitte.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

    }
}
