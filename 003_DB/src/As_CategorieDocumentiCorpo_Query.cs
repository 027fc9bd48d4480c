/*
 * Builds the query that lists each StrutturaProspettive field with its table metadata and, when
 * one exists, the document-type field linked to it through AS_Categorie and AS_CampiCategorie. The
 * constructor assembles the SELECT text from two static SQL fragments and registers the SQL type
 * of each output column. GetCollection and GetCollectionPaged pass the resulting command to
 * As_CategorieDocumentiCorpo.GetByDataReader, which yields the collection whose Save writes links
 * back.
 */
namespace DB
{
    using System;
    using System.Data;

    public class As_CategorieDocumentiCorpo_Query : EntityQuery
    {

        /// <summary>
        /// Minimo filtro di query  
        /// </summary>
        public As_CategorieDocumentiCorpo_Query()
        {

            // The join is wrapped in a derived table named As_CategorieDocumentiCorpo, so the
            // outer SELECT * exposes only the output names such as CategoriaDescrizione and
            // Expr10, not table-qualified columns.
            this.select = "SELECT * FROM (SELECT " + sqlSelect + @"  FROM " + sqlSelectJoin + ") AS As_CategorieDocumentiCorpo";
            // Same wrapping as select, with TOP 1 applied inside the derived table.
            this.selectTop1 = "SELECT * FROM (SELECT Top 1  " + sqlSelect + "  FROM " + sqlSelectJoin + ") AS As_CategorieDocumentiCorpo";

            // Keys are the output names from sqlSelect, each paired with its SqlDbType; for
            // example, Expr10 is CampiAssociati.CodCampo and CategoriaTipo is
            // StrutturaProspettive.Tipo.
            EntityQuery_ColumnSqlDbType tempColumnSqlDbType = new EntityQuery_ColumnSqlDbType();
            tempColumnSqlDbType.Add("CategoriaDescrizione", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("CategoriaTipo", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("CategoriaLunghezza", SqlDbType.SmallInt);
            tempColumnSqlDbType.Add("Descrizione", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("Tipo", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("Lunghezza", SqlDbType.SmallInt);
            tempColumnSqlDbType.Add("ProgressivoNumerico", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("ProgressivoDataDa", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("ProgressivoDataA", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("Categoria", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("DescrizioneTabellaBase", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("CodScheda", SqlDbType.Int);
            tempColumnSqlDbType.Add("NumCampo", SqlDbType.Int);
            tempColumnSqlDbType.Add("CodGruppo", SqlDbType.Int);
            tempColumnSqlDbType.Add("CodCategoria", SqlDbType.Int);
            tempColumnSqlDbType.Add("CodCampoCategoria", SqlDbType.Int);
            tempColumnSqlDbType.Add("CodCampoTipoDocumento", SqlDbType.Int);
            tempColumnSqlDbType.Add("Expr10", SqlDbType.Int);
            tempColumnSqlDbType.Add("CodTipoDocumento", SqlDbType.Int);
            tempColumnSqlDbType.Add("CampoDiSistema", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("Visibile", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("CampoRottura", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("Obbligatorio", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("CampoControlloProgrLottoPrecedenti", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("CodiceMetadatoPostel", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("DataInizioValiditaDocumenti", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("DataFineValiditaDocumenti", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("CodCampo", SqlDbType.Int);
            tempColumnSqlDbType.Add("Nome", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("ValDefault", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("CampoAggiuntivo", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("Univoco", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("CampoCategoriaObbligatorio", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("Metadato", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("NascondiAdUtente", SqlDbType.VarChar);
            tempColumnSqlDbType.Add("CodTabella", SqlDbType.Int);
            tempColumnSqlDbType.Add("Posizione", SqlDbType.Int);
            tempColumnSqlDbType.Add("ChiavePrimaria", SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype = tempColumnSqlDbType;

        }


        public As_CategorieDocumentiCorpo_Collection GetCollection()
        {
            // Turns the rows of GetSqlCommand into a collection through the entity's data-reader
            // loader.
            return As_CategorieDocumentiCorpo.GetByDataReader(this.GetSqlCommand());
        }

        public As_CategorieDocumentiCorpo_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
        {
            // numPagina, dimPagina and ordineGriglia go unchanged to GetSqlCommandPaged, which
            // decides how a null page number is handled.
            return As_CategorieDocumentiCorpo.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

        /// <summary>
        /// Static, so it is initialized before the constructor first runs and reads it. Columns
        /// taken from CampiAssociati are null for structure fields with no link, which is why a
        /// value in Expr10 marks a linked field in As_CategorieDocumentiCorpo_Collection.Save.
        /// CampiAssociati.CodCampo is renamed Expr10 because StrutturaProspettive.CodCampo is also
        /// output as CodCampo.
        /// </summary>
        private static string sqlSelect = " StrutturaProspettive.Descrizione AS CategoriaDescrizione,  StrutturaProspettive.Tipo AS CategoriaTipo, StrutturaProspettive.Lunghezza AS CategoriaLunghezza,  CampiAssociati.Descrizione,CampiAssociati.Tipo,  CampiAssociati.Lunghezza, CampiAssociati.ProgressivoNumerico,  CampiAssociati.ProgressivoDataDa,   CampiAssociati.ProgressivoDataA,   Tabelle.Descrizione AS DescrizioneTabellaBase, StrutturaProspettive.CodScheda,  StrutturaProspettive.NumCampo,  StrutturaProspettive.CodGruppo,   CampiAssociati.CodCategoria,  CampiAssociati.CodCampoCategoria,   CampiAssociati.CodCampoTipoDocumento, CampiAssociati.CodCampo AS Expr10,  CampiAssociati.CodTipoDocumento, StrutturaProspettive.CampoDiSistema,     StrutturaProspettive.Visibile, CampiAssociati.CampoRottura,  CampiAssociati.Obbligatorio,   CampiAssociati.CampoControlloProgrLottoPrecedenti, CampiAssociati.CodiceMetadatoPostel, CampiAssociati.DataInizioValiditaDocumenti, CampiAssociati.DataFineValiditaDocumenti, StrutturaProspettive.CodCampo, StrutturaProspettive.Nome,   StrutturaProspettive.ValDefault, StrutturaProspettive.CampoAggiuntivo,   StrutturaProspettive.Univoco, StrutturaProspettive.Obbligatorio AS campoCategoriaObbligatorio,  StrutturaProspettive.Metadato, StrutturaProspettive.NascondiAdUtente, CampiTabella.ChiavePrimaria , StrutturaProspettive.CodTabella, StrutturaProspettive.Posizione ";
        /// <summary>
        /// StrutturaProspettive drives the query through LEFT joins only, so each of its rows
        /// appears at least once; Tabelle and CampiTabella add the base table name and
        /// ChiavePrimaria. CampiAssociati is built with inner joins, so it holds only document-type
        /// fields that already have an AS_CampiCategorie link. It matches a structure field when
        /// CodCategoria equals CodScheda and CodCampoCategoria equals NumCampo. Example: scheda 5,
        /// field 3, linked to document field 12 gives CodScheda 5, NumCampo 3, Expr10 12, while
        /// unlinked field 4 gives Expr10 null.
        /// </summary>
        private static string sqlSelectJoin = " StrutturaProspettive LEFT OUTER JOIN Tabelle  ON StrutturaProspettive.CodTabella = Tabelle.Codice  LEFT OUTER JOIN CampiTabella  ON CampiTabella.CodTabella = Tabelle.Codice  and CampiTabella.CodCampo=StrutturaProspettive.CodCampo Left outer join( "+
                                    "\tselect AS_Categorie.CodCategoria, CodCampoCategoria, CodCampoTipoDocumento, CodClasseRaggruppamento, AS_TipiDocumento_Corpo.* "+
                                    "\tfrom  "+
                                    "\tAS_TipiDocumento_Testata inner join  "+
                                    "\tAS_TipiDocumento_Corpo on AS_TipiDocumento_Corpo.CodTipoDocumento  =AS_TipiDocumento_Testata.codice "+
                                    "\tinner join AS_Categorie on   AS_Categorie.CodTipoDocumento=AS_TipiDocumento_Testata.codice "+
                                    "\tinner join AS_CampiCategorie on  AS_Categorie.CodCategoria=AS_CampiCategorie.CodCategoria "+
	                                "\tand AS_CampiCategorie.CodCampoTipoDocumento=AS_TipiDocumento_Corpo.CodCampo "+
	                                "\t)          as CampiAssociati on CampiAssociati.CodCategoria=StrutturaProspettive.CodScheda and CampiAssociati.CodCampoCategoria=StrutturaProspettive.NumCampo ";

    }
}
