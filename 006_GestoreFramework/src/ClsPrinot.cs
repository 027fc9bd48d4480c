/*
 * Reads data about an accounting registration, identified by company code, registration date and
 * number, from the business company's database. Each of the four public methods follows the same
 * steps. It takes the business company from ClsFramework.AziendaBusiness, stops with a message if
 * that is empty, runs one DB.prinot query, and treats a null result as not found. Results go back
 * through ref parameters plus a bool. There is no try/catch, so data-layer exceptions reach the
 * caller.
 */
using System;

namespace GestoreFramework
{
    public class ClsPrinot : Cls_Base
    {
        #region  PROPRIETA' E CAMPI

        private const string NomeClasse = "ClsPrinot";

        private static object senderStatico;


        #endregion

        #region Costruttori

        public ClsPrinot() { }

        public ClsPrinot(object sender)
            : base(sender)
        { }

        #endregion

        #region Metodi

        /// <summary>
        /// Restituisce la serie del registro iva relativa alla registrazione documento contabile indicata
        /// </summary>
        /// <param name="codditt"></param>
        /// <param name="dataReg"></param>
        /// <param name="numReg"></param>
        /// <returns></returns>
        public bool SerieRegistroPrimaNota(string codditt, DateTime dataReg, int numReg, ref System.Data.DataTable dtPrimaNota, ref string msgErrore)
        {
            // Without a business company the queries cannot be keyed, so false is returned before
            // any database access. The message names the current CodiceDitta.
            string AzBusiness = ClsFramework.AziendaBusiness;
            if (AzBusiness == String.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            // The DataTable is assigned even when null, replacing whatever the caller passed in.
            dtPrimaNota = DB.prinot.GetSerieRegistroPrimaNota(codditt, dataReg, numReg, AzBusiness);

            // Only null counts as failure. A table with zero rows still returns true, so callers
            // must check Rows.Count themselves.
            if (dtPrimaNota == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, in fase di ricerca tipo oggetto, tramite i dati letti da barcode";
                return false;
            }

            return true;
        }



        /// <summary>
        /// Restituisce i clienti o fornitori presenti in registrazione contabile 
        /// </summary>
        /// <param name="codditt"></param>
        /// <param name="dataReg"></param>
        /// <param name="numReg"></param>
        /// <returns></returns>
        public bool PrimaNota_GetClientiFornitori(string codditt, DateTime dataReg, int numReg, ref System.Data.DataTable dtClientiFornitori, ref string msgErrore)
        {
            string AzBusiness = ClsFramework.AziendaBusiness;
            if (AzBusiness == String.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            // These are the same steps as SerieRegistroPrimaNota, including the not-found message
            // text that all four methods share.
            dtClientiFornitori = DB.prinot.GetClientiFornitori(codditt, dataReg, numReg, AzBusiness);

            if (dtClientiFornitori == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, in fase di ricerca tipo oggetto, tramite i dati letti da barcode";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Restituisce la causale della prima riga della registrazione contabile indicata
        /// </summary>
        /// <param name="codditt"></param>
        /// <param name="dataReg"></param>
        /// <param name="numReg"></param>
        /// <param name="tipoOggetto"></param>
        /// <returns></returns>
        public bool TipologiaOggettoPrimaNota(string codditt, DateTime dataReg, int numReg, ref string tipoOggetto, ref string msgErrore)
        {
            string AzBusiness = ClsFramework.AziendaBusiness;
            if (AzBusiness == String.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            // Only the first row of the registration is read, so the result reflects that row
            // alone.
            DB.prinot Rec = DB.prinot.PrinotGetPrimaRiga(codditt, dataReg, numReg, AzBusiness);

            if (Rec == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, in fase di ricerca tipo oggetto, tramite i dati letti da barcode";
                return false;
            }

            // tipoOggetto receives the text form of pn_causale. It keeps the caller's value on
            // either failure path.
            tipoOggetto = Rec.pn_causale.ToString();

            return true;
        }

        /// <summary>
        /// Ottiene la struttura delle tabelle del databse per visualizzare un documento contabile
        /// </summary>
        /// <param name="codditt"></param>
        /// <param name="dataReg"></param>
        /// <param name="numReg"></param>
        /// <param name="dtStructTable"></param>
        /// <param name="msgErrore"></param>
        /// <returns></returns>
        public bool PrimaNota_GetStructTable(string codditt, DateTime dataReg, int numReg, ref System.Data.DataTable dtStructTable, ref string msgErrore)
        {
            string AzBusiness = ClsFramework.AziendaBusiness;
            if (AzBusiness == String.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            // As in the other methods, dtStructTable is overwritten with the query result, and a
            // null result makes the method return false.
            dtStructTable = DB.prinot.GetStructTablePrimaNota(codditt, dataReg, numReg, AzBusiness);

            if (dtStructTable == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, in fase di ricerca tipo oggetto, tramite i dati letti da barcode";
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Collection di oggetti di tipo ClsPrinot
        /// </summary>
        [Serializable]
        public class ClsPrinot_Collection : System.Collections.Generic.List<ClsPrinot>
        {
            #region COSTRUTTORI - const
            public ClsPrinot_Collection()
            { }

            /// <summary>
            /// This counter is separate from the list's Count and starts at 0. Nothing in this file
            /// sets it.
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
}
