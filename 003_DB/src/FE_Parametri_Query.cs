/*
 * Describes how to read the FE_Parametri table. The constructor sets two SELECT texts and a map
 * from column name to SqlDbType on fields inherited from EntityQuery. The two read methods pass
 * the command built by the inherited helpers to FE_Parametri.GetByDataReader, which returns an
 * FE_Parametri_Collection. Every value the object holds is fixed in the constructor, so each
 * instance starts with the same text and column map. The read methods add only the paging
 * arguments.
 */
using System;
using System.Data;

namespace DB
{
    public class FE_Parametri_Query : EntityQuery
    {
        public FE_Parametri_Query()
        {
            // The inner SELECT is wrapped as a derived table whose alias is the table's own name,
            // so the outer text reads like a plain query on FE_Parametri and returns every column.
            this.select = "SELECT * FROM (SELECT * FROM FE_Parametri) AS FE_Parametri";
            // Same shape with Top 1 inside the derived table, so at most one row comes back; with
            // no ORDER BY, SQL Server does not fix which row that is.
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_Parametri) AS FE_Parametri";

            // Most columns map to VarChar. The exceptions are one DateTime, five Bit, one Decimal
            // and three Int columns, plus one NVarChar at the end.
            EntityQuery_ColumnSqlDbType c = new EntityQuery_ColumnSqlDbType();
            c.Add("DittaImprontaInf", SqlDbType.VarChar);
            c.Add("Tramisttente_IdPaese", SqlDbType.VarChar);
            c.Add("Tramisttente_IdCodice", SqlDbType.VarChar);
            c.Add("ProgressivoInvio", SqlDbType.VarChar);
            c.Add("FormatoTrasmissione", SqlDbType.VarChar);
            c.Add("Trasmittente_Telefono", SqlDbType.VarChar);
            c.Add("Trasmittente_Email", SqlDbType.VarChar);
            c.Add("Cedente_IdPaese", SqlDbType.VarChar);
            c.Add("Cedente_IdCodice", SqlDbType.VarChar);
            c.Add("Cedente_CodiceFiscale", SqlDbType.VarChar);
            c.Add("Cedente_Denominazione", SqlDbType.VarChar);
            c.Add("Cedente_Nome", SqlDbType.VarChar);
            c.Add("Cedente_Cognome", SqlDbType.VarChar);
            c.Add("Cedente_Titolo", SqlDbType.VarChar);
            c.Add("Cedente_CodEori", SqlDbType.VarChar);
            c.Add("Cedente_AlboProfessionale", SqlDbType.VarChar);
            c.Add("Cedente_ProvinciaAlbo", SqlDbType.VarChar);
            c.Add("Cedente_NumeroIscrizioneAlbo", SqlDbType.VarChar);
            // This is the only date column in the map, so its values are typed as dates rather
            // than text.
            c.Add("Cedente_DataIscrizioneAlbo", SqlDbType.DateTime);
            c.Add("Cedente_RegimeFiscale", SqlDbType.VarChar);
            c.Add("Cedente_Indirizzo", SqlDbType.VarChar);
            c.Add("Cedente_NumeroCivico", SqlDbType.VarChar);
            c.Add("Cedente_Cap", SqlDbType.VarChar);
            c.Add("Cedente_Comune", SqlDbType.VarChar);
            c.Add("Cedente_Provincia", SqlDbType.VarChar);
            c.Add("Cedente_Nazione", SqlDbType.VarChar);
            // Each _Presente Bit column sits just before the columns that share its prefix.
            c.Add("Cedente_Organiz_Presente", SqlDbType.Bit);
            c.Add("Cedente_Organiz_Indirizzo", SqlDbType.VarChar);
            c.Add("Cedente_Organiz_NumeroCivico", SqlDbType.VarChar);
            c.Add("Cedente_Organiz_Cap", SqlDbType.VarChar);
            c.Add("Cedente_Organiz_Comune", SqlDbType.VarChar);
            c.Add("Cedente_Organiz_Provincia", SqlDbType.VarChar);
            c.Add("Cedente_Organiz_Nazione", SqlDbType.VarChar);
            c.Add("Cedente_Rea_Presente", SqlDbType.Bit);
            c.Add("Cedente_Rea_Ufficio", SqlDbType.VarChar);
            c.Add("Cedente_Rea_Numero", SqlDbType.VarChar);
            // Decimal keeps the amount in exact digits instead of floating-point values.
            c.Add("Cedente_Rea_Capitale", SqlDbType.Decimal);
            c.Add("Cedente_Rea_SocioUnico", SqlDbType.VarChar);
            c.Add("Cedente_Rea_StatoLiquidazione", SqlDbType.VarChar);
            c.Add("Cedente_Contatti_Presente", SqlDbType.Bit);
            c.Add("Cedente_Contatti_Telefono", SqlDbType.VarChar);
            c.Add("Cedente_Contatti_Fax", SqlDbType.VarChar);
            c.Add("Cedente_Contatti_Email", SqlDbType.VarChar);
            c.Add("Cedente_RifAmministrazione", SqlDbType.VarChar);
            c.Add("Rappresent_Presente", SqlDbType.Bit);
            c.Add("Rappresent_IdPaese", SqlDbType.VarChar);
            c.Add("Rappresent_IdCodice", SqlDbType.VarChar);
            c.Add("Rappresent_CodiceFiscale", SqlDbType.VarChar);
            c.Add("Rappresent_Denominazione", SqlDbType.VarChar);
            c.Add("Rappresent_Nome", SqlDbType.VarChar);
            c.Add("Rappresent_Cognome", SqlDbType.VarChar);
            c.Add("Rappresent_Titolo", SqlDbType.VarChar);
            c.Add("Rappresent_CodEori", SqlDbType.VarChar);
            c.Add("Terzo_Presente", SqlDbType.Bit);
            c.Add("Terzo_IdPaese", SqlDbType.VarChar);
            c.Add("Terzo_IdCodice", SqlDbType.VarChar);
            c.Add("Terzo_CodiceFiscale", SqlDbType.VarChar);
            c.Add("Terzo_Denominazione", SqlDbType.VarChar);
            c.Add("Terzo_Nome", SqlDbType.VarChar);
            c.Add("Terzo_Cognome", SqlDbType.VarChar);
            c.Add("Terzo_Titolo", SqlDbType.VarChar);
            c.Add("Terzo_CodEori", SqlDbType.VarChar);
            c.Add("indirizzoPecSdi", SqlDbType.VarChar);
            c.Add("userNamePec", SqlDbType.VarChar);
            c.Add("passwordPec", SqlDbType.VarChar);
            // portaPec and imapPort are mapped as VarChar, while maxDimInBytes,
            // NumeroGiorniRecuperoEmail and ProtSMTP below are Int. Their parameters therefore
            // carry text and numbers respectively.
            c.Add("portaPec", SqlDbType.VarChar);
            c.Add("smtpServer", SqlDbType.VarChar);
            c.Add("indirizzoMittente", SqlDbType.VarChar);
            c.Add("maxDimInBytes", SqlDbType.Int);
            c.Add("imapAddress", SqlDbType.VarChar);
            c.Add("imapPort", SqlDbType.VarChar);
            c.Add("mailbox", SqlDbType.VarChar);
            c.Add("nomeXMLAllegatoCertificazione", SqlDbType.VarChar);
            c.Add("NumeroGiorniRecuperoEmail", SqlDbType.Int);
            c.Add("ProtSMTP", SqlDbType.Int);
            c.Add("dominioDocEasy", SqlDbType.VarChar);
            c.Add("userDocEasy", SqlDbType.VarChar);
            c.Add("passwordDocEasy", SqlDbType.VarChar);
            c.Add("CartellaPadre", SqlDbType.VarChar);
            c.Add("IdTipoCartella", SqlDbType.VarChar);
            // This is the only NVarChar column, so unlike the VarChar columns it can hold Unicode
            // text.
            c.Add("testoPreavvisoIsNonConsegna", SqlDbType.NVarChar);
            // Stores the finished map in the inherited field. A column left out of the map has no
            // declared type in it.
            this.ColumnCollectionSqldbtype = c;
        }

        /// <summary>
        /// Passes the command from the inherited GetSqlCommand straight to
        /// FE_Parametri.GetByDataReader, which turns the result into the collection. No filter or
        /// ordering is added here.
        /// </summary>
        public FE_Parametri_Collection GetCollection()
        {
            return FE_Parametri.GetByDataReader(this.GetSqlCommand());
        }

        /// <summary>
        /// Forwards numPagina, dimPagina and ordineGriglia unchanged to the inherited
        /// GetSqlCommandPaged. numPagina may be null, and how a null page or the ordering string is
        /// handled is left to that method.
        /// </summary>
        public FE_Parametri_Collection GetCollectionPaged(Nullable<Int32> numPagina, Int32 dimPagina, String ordineGriglia)
        {
            return FE_Parametri.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

    }
}
