/*
 * Saves the links between a category and a document type's fields as one transaction. The list
 * rows come from As_CategorieDocumentiCorpo_Query, and Save turns them into delete, insert and
 * update commands queued on a BranotorSqlCommandCollection. The old links and the old AS_Categorie
 * header are removed first. Then the header is written, along with one AS_CampiCategorie row for
 * each list row whose Expr10 (the linked document-type field) has a value.
 */
namespace DB
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    [Serializable()]
    public class As_CategorieDocumentiCorpo_Collection :  List<As_CategorieDocumentiCorpo>
    {

        /// <summary>
        /// On every path that reaches the end, this returns true and leaves Err empty, and
        /// exceptions from the transaction are not caught here. If no row has Expr10, only the
        /// deletes run, so the category ends with no header and no links.
        /// </summary>
        public bool Save(int coodiceCategoria,int codTipoDocumento,string codClasseRaggruppamento,out string Err)
        {
            Err = string.Empty;

            BranotorSqlCommandCollection branotorSqlColl = new BranotorSqlCommandCollection();

            //cancello
            SqlCommand deleteCommand = new SqlCommand();
            SqlParameter parCodCategoria = new SqlParameter("@CodCategoria", coodiceCategoria);
            parCodCategoria.SqlDbType = SqlDbType.Int;
            deleteCommand.Parameters.Add(parCodCategoria);
            // Queued first, ahead of the header delete and all inserts, so the links are rebuilt
            // from the list rather than merged with existing ones.
            deleteCommand.CommandText = "DELETE AS_CampiCategorie WHERE CodCategoria = @CodCategoria";
            branotorSqlColl.AddCommand(deleteCommand);
            AS_Categorie tmpCategoria = AS_Categorie.GetByCodCategoria(coodiceCategoria);
            if (tmpCategoria!=null)
            {
                SqlCommand c = tmpCategoria.GetDeleteCommand();
                branotorSqlColl.AddCommand(c);
            }

            
            //inserisco testata
            AS_Categorie newCategoria = new AS_Categorie();
            newCategoria.CodCategoria = coodiceCategoria;
            newCategoria.CodClasseRaggruppamento = codClasseRaggruppamento;
            newCategoria.CodTipoDocumento = codTipoDocumento;
                        
            // With an empty list or no linked rows, isOk stays false and no header insert is
            // queued.
            bool isOk = false;
            foreach (As_CategorieDocumentiCorpo item in this)
            {
                As_CategorieDocumentiCorpo row = item;
                if (row.Expr10.HasValue)
                {
                    isOk = true;
                    break;
                }
            }
            if (isOk)
            {
                SqlCommand cmdInsertCategoria = newCategoria.GetInsertCommand();
                branotorSqlColl.AddCommand(cmdInsertCategoria);
            }

            
            //ciclo i campi
            foreach (As_CategorieDocumentiCorpo item in this)
            {
                As_CategorieDocumentiCorpo row = item;
                if (row.Expr10.HasValue)
                {
                    AS_CampiCategorie campoCate = new AS_CampiCategorie();
                    // The new link takes CodCategoria from row.CodScheda, while the delete and the
                    // update below use the coodiceCategoria argument.
                    campoCate.CodCampoCategoria = row.NumCampo;
                    campoCate.CodCampoTipoDocumento = row.Expr10;
                    campoCate.CodCategoria = row.CodScheda;
                    SqlCommand cmdInsertCampo = campoCate.GetInsertCommand();
                    branotorSqlColl.AddCommand(cmdInsertCampo);

                    //imposto il campo su struttura prospettiva obbligatorio in quanto è stato associato a un campo di un tipo doc.
                    SqlCommand sSettaCampoObbl = new SqlCommand();
                    SqlParameter parCodScheda = new SqlParameter("@CodScheda", coodiceCategoria);
                    parCodScheda.SqlDbType = SqlDbType.Int;
                    sSettaCampoObbl.Parameters.Add(parCodScheda);
                    // A row with no NumCampo sends DBNull for @NumCampo; the scheda key always
                    // comes from the method argument.
                    SqlParameter parNumCampo;
                    if (row.NumCampo.HasValue == false)
                    {
                        parNumCampo = new SqlParameter("@NumCampo", DBNull.Value);
                    }
                    else
                    {
                        
                        parNumCampo = new SqlParameter("@NumCampo", row.NumCampo);
                    }
                    parNumCampo.SqlDbType = SqlDbType.Int;
                    sSettaCampoObbl.Parameters.Add(parNumCampo);
                    sSettaCampoObbl.CommandText = "UPDATE StrutturaProspettive SET  Obbligatorio='S' WHERE CodScheda=@CodScheda  AND NumCampo=@NumCampo ";
                    branotorSqlColl.AddCommand(sSettaCampoObbl);


                }
            }

            // Commands run in the order they were queued: the two deletes, the header insert, then
            // one link insert and one update for each linked row.
            BranotorSql.ExecuteTransaction(branotorSqlColl);

            return true;
        }




        #region "Paginazione"

        /// <summary>
        /// Row total for paging; it starts at 0 and nothing in this class sets it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

        #endregion

    }
}
