/*
 * Holds Fascicoli_Corpo entities and their paging total, and can rewrite, in one batch, all stored
 * rows of a document from the entries in this list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    [Serializable()]
	public class Fascicoli_Corpo_Collection : List<Fascicoli_Corpo>
	{
        #region metodi custom

        /// <summary>
        /// Queues a DELETE of every row matching the company, category and document key, then one
        /// INSERT per item, and hands them together to BranotorSql.ExecuteTransaction. The delete
        /// comes first so that items carrying the same keys can be written again. Items are
        /// inserted with their own key values, which are not compared with the arguments. An empty
        /// list only deletes.
        /// </summary>
        public bool Aggiorna(int CodCategoria, int codDocumento, string codiceDitta)
        {
            try
            {
                BranotorSqlCommandCollection _commands = new BranotorSqlCommandCollection();

                SqlCommand cmd = new SqlCommand();





                SqlParameter pCodiceditta = new SqlParameter("@CodiceDitta", codiceDitta);
                pCodiceditta.SqlDbType = SqlDbType.NVarChar;
                cmd.Parameters.Add(pCodiceditta);

                SqlParameter pCodprospettiva = new SqlParameter("@CodProspettiva", CodCategoria);
                pCodprospettiva.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(pCodprospettiva);

                SqlParameter pChiaveprospettiva = new SqlParameter("@ChiaveProspettiva", codDocumento);
                pChiaveprospettiva.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(pChiaveprospettiva);



                cmd.CommandText = "DELETE Fascicoli_Corpo" +
                                    "  WHERE CodiceDitta = @CodiceDitta " +
                                     " and CodProspettiva =@CodProspettiva " +
                                     "and ChiaveProspettiva=@ChiaveProspettiva " +
                                       "";
                
                _commands.AddCommand(cmd);


                foreach (Fascicoli_Corpo item in this)
                {
                    // GetInsertCommand runs Verifica on each item, so one invalid item throws
                    // before the batch is executed.
                    _commands.AddCommand(item.GetInsertCommand());
                }





                BranotorSql.ExecuteTransaction(_commands);

                return true;

            }
            catch (Exception)
            {
                // Any failure, whether in building a command or in executing the batch, returns
                // false, and the exception is discarded.
                return false;

            }
           

        }
  


        #endregion
        private int _totaleRighePerPaginazione = 0;

        #region Default ( Empty ) Class Constructor
        public Fascicoli_Corpo_Collection()
        {
        }
        #endregion
        public int TotaleRighePerPaginazione { get { return _totaleRighePerPaginazione; } set { _totaleRighePerPaginazione = value; } }

    }
}
