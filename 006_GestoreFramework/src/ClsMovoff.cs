/*
 * Looks up offer documents in the management database through DB.movoff, each call taking the same
 * key of codditt, tipork, anno, serie, numero and versione. Every public method first reads
 * ClsFramework.AziendaBusiness. When that value is the empty string, the method stops with a
 * message in msgErrore; otherwise it passes the value as the last argument of the DB call.
 * Failures come back as a return value plus msgErrore rather than as error reports, and none of
 * the methods catch exceptions, so anything thrown by DB.movoff reaches the caller. The class
 * keeps no instance state between calls, so the methods can be called in any order.
 */
namespace GestoreFramework
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// ClsMovoff Class
    /// </summary>
    public class ClsMovoff : Cls_Base
    {
        #region Constructor

        private const string NomeClasse = "ClsMovoff";
        private static object senderStatico;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClsMovoff" /> class.
        /// </summary>
        public ClsMovoff()
        {
        }
        /// <summary>
        /// Hands the sender to Cls_Base; the lookups themselves do not depend on which constructor
        /// was used.
        /// </summary>
        public ClsMovoff(object sender) : base(sender){ }
        #endregion

        #region public methods

        /// <summary>
        /// Gets the cliente by offerta.
        /// </summary>
        /// <param name="codditt">The codditt.</param>
        /// <param name="tipork">The tipork.</param>
        /// <param name="anno">The anno.</param>
        /// <param name="serie">The serie.</param>
        /// <param name="numero">The numero.</param>
        /// <param name="versione">The versione.</param>
        /// <param name="msgErrore">The MSG errore.</param>
        /// <returns>string con codkey Cliente</returns>
        public string GetClienteByOfferta(
                                        string codditt,
                                        string tipork,
                                        int anno,
                                        string serie,
                                        int numero,
                                        int versione,
                                        ref string msgErrore
                                        )
        {

            // Only the empty string stops here; a null AziendaBusiness is not equal to
            // string.Empty and goes on to DB.movoff as it is.
            string aziendaBusiness = ClsFramework.AziendaBusiness;
            if(aziendaBusiness == string.Empty)
            {
                // msgErrore is passed by ref and written only on this path, so after a successful
                // lookup it still holds whatever the caller passed in.
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return "";
            }
            // The key is passed through unchanged and the result is returned as DB.movoff gives
            // it; an empty return with msgErrore set marks the missing business company case.
            return DB.movoff.GetClienteByOfferta(
                                                    codditt, 
                                                    tipork, 
                                                    anno,
                                                    serie,
                                                    numero,
                                                    versione,
                                                    aziendaBusiness);
                   
             
        }  

        /// <summary>
        /// Gets the lead by offerta.
        /// </summary>
        /// <param name="codditt">The codditt.</param>
        /// <param name="tipork">The tipork.</param>
        /// <param name="anno">The anno.</param>
        /// <param name="serie">The serie.</param>
        /// <param name="numero">The numero.</param>
        /// <param name="versione">The versione.</param>
        /// <param name="msgErrore">The MSG errore.</param>
        /// <returns>string con codkey Lead</returns>
        public string GetLeadByOfferta(
                                        string codditt,
                                        string tipork,
                                        int anno,
                                        string serie,
                                        int numero,
                                        int versione,
                                        ref string msgErrore
                                        )
        {

            // The business company is read fresh on every call, so a change to
            // ClsFramework.AziendaBusiness between calls takes effect at once.
            string aziendaBusiness = ClsFramework.AziendaBusiness;

            // Same guard as GetClienteByOfferta; here too msgErrore is left untouched on success.
            if (aziendaBusiness == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return "";
            }
            // Differs from GetClienteByOfferta only in the DB query it calls.
            return DB.movoff.GetLeadByOfferta(
                                                codditt,
                                                tipork,
                                                anno,
                                                serie,
                                                numero,
                                                versione,
                                                aziendaBusiness);


        }  


        /// <summary>
        /// Chekes the esistenza offerta.
        /// </summary>
        /// <param name="codditt">The codditt.</param>
        /// <param name="tipork">The tipork.</param>
        /// <param name="anno">The anno.</param>
        /// <param name="serie">The serie.</param>
        /// <param name="numero">The numero.</param>
        /// <param name="versione">The versione.</param>
        /// <param name="msgErrore">The MSG errore.</param>
        /// <returns></returns>
        public bool chekEsistenzaOfferta(
                                        string codditt,
                                        string tipork,
                                        int anno,
                                        string serie,
                                        int numero,
                                        int versione,
                                        ref string msgErrore
                                        )
        {
         
            DataTable dt = new DataTable();
            // Cleared up front, unlike in the two lookups above, so a message from an earlier call
            // cannot survive a successful check.
            msgErrore = string.Empty;

            string aziendaBusiness = ClsFramework.AziendaBusiness;
            if (aziendaBusiness == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }
            // The key and the business company are passed through unchanged, and whatever the
            // query returns replaces the table created above.
            dt = DB.movoff.GetOfferta(
                                        codditt,
                                        tipork,
                                        anno,
                                        serie,
                                        numero,
                                        versione,
                                        aziendaBusiness);

            // A null table and a table with zero rows are both reported as not found with the same
            // message; for example, an offer number that matches nothing yields false with that
            // text.
            if (dt == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale";
                return false;
            }
            else
            {
                if (dt.Rows.Count == 0)
                {
                    msgErrore = "Nessun record trovato nel database del gestionale";
                    return false;
                }
            }

            // Reached only when the query returned at least one row.
            return true;

        }
        /// <summary>
        /// Gets the distinct articles of the offer.
        /// </summary>
        /// <param name="codditt">The codditt.</param>
        /// <param name="tipork">The tipork.</param>
        /// <param name="anno">The anno.</param>
        /// <param name="serie">The serie.</param>
        /// <param name="numero">The numero.</param>
        /// <param name="versione">The versione.</param>
        /// <param name="dtArticoli">The dt articoli.</param>
        /// <param name="msgErrore">The MSG errore.</param>
        /// <returns></returns>
        public bool Offerte_DistinctArticoli(
                                        string codditt,
                                        string tipork,
                                        int anno,
                                        string serie,
                                        int numero,
                                        int versione,
                                        out DataTable dtArticoli,
                                        out string msgErrore
                                        )
        {

            // Both out parameters are assigned before any return, so on the business-company
            // failure path the caller receives an empty DataTable rather than null.
            dtArticoli = new DataTable();
            msgErrore = string.Empty;

            string aziendaBusiness = ClsFramework.AziendaBusiness;
            // Checked before the query, so no DB call is made without a business company.
            if (aziendaBusiness == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            // The returned table replaces the empty default; what makes the articles distinct is
            // decided by DB.movoff.GetDistinctArticoli.
            dtArticoli = DB.movoff.GetDistinctArticoli(
                                                        codditt,
                                                        tipork,
                                                        anno,
                                                        serie,
                                                        numero,
                                                        versione,
                                                        aziendaBusiness);
            // Only null counts as failure here: a table with zero rows returns true with an empty
            // msgErrore, unlike in chekEsistenzaOfferta, so callers must check Rows.Count
            // themselves. On a null result dtArticoli is left null.
            if (dtArticoli == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the rows of the offer.
        /// </summary>
        /// <param name="codditt">The codditt.</param>
        /// <param name="tipork">The tipork.</param>
        /// <param name="anno">The anno.</param>
        /// <param name="serie">The serie.</param>
        /// <param name="numero">The numero.</param>
        /// <param name="versione">The versione.</param>
        /// <param name="dtRighe">The dt righe.</param>
        /// <param name="msgErrore">The MSG errore.</param>
        /// <returns></returns>
        public bool Offerta_Righe(
                                        string codditt,
                                        string tipork,
                                        int anno,
                                        string serie,
                                        int numero,
                                        int versione,
                                        out DataTable dtRighe,
                                        out string msgErrore
                                        )
        {

            // As in Offerte_DistinctArticoli, the empty table and empty message are defaults that
            // the early return hands back unchanged.
            dtRighe = new DataTable();
            msgErrore = string.Empty;

            string aziendaBusiness = ClsFramework.AziendaBusiness;
            if (aziendaBusiness == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            // The returned table replaces the empty default assigned above.
            dtRighe = DB.movoff.GetRighe(
                                        codditt,
                                        tipork,
                                        anno,
                                        serie,
                                        numero,
                                        versione,
                                        aziendaBusiness);
            // Again only a null table fails; zero rows returns true, and dtRighe is null on the
            // failure path.
            if (dtRighe == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }
            return true; 
        }

        
        #endregion
        /// <summary>
        /// Declared inside ClsMovoff, so outside code names it ClsMovoff.ClsMovoff_Collection; it
        /// is marked Serializable, and TotaleRighePerPaginazione stays 0 unless a caller sets it.
        /// </summary>
        [Serializable()]
        public class ClsMovoff_Collection : List<ClsMovoff>
        {
            private int _totaleRighePerPaginazione = 0;

            #region Properties
            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
            #endregion
        }

    }
}
