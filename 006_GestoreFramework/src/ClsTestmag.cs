/*
 * Reads warehouse-document data from the management database through `DB.testmag`, for documents
 * identified by values read from a barcode. Every method first takes the business company linked
 * to the current company from `ClsFramework.AziendaBusiness` and stops with an error message if it
 * is empty. Otherwise it passes that value, with the document key, to the DB query. Results and
 * error text go back through out parameters, with a bool for success; exceptions from the DB layer
 * are not caught here.
 */
using System;
using System.Collections.Generic;


namespace GestoreFramework
{
    /// <summary>
    /// Summary description for ClsTestmag
    /// </summary>
    public class ClsTestmag : Cls_Base
    {
        #region Proprieta


        #endregion

        #region Variabili di classe

        private const string NomeClasse = "ClsTestmag";

        private static object senderStatico;


        #endregion

        #region Costruttori

        public ClsTestmag()
            : base()
        { }

        public ClsTestmag(object sender)
            : base(sender)
        { }

        #endregion

        #region Metodi

       
        /// <summary>
        /// Queries the documents for a registration identified by date and number, both passed on
        /// untyped.
        /// </summary>
        public bool PrimaNota_GetDocumentiDiMagazzino(string codditt, object par_dataReg, object par_numReg, out System.Data.DataTable dt, out string msgErrore)
        {
            msgErrore = string.Empty;
            dt = new System.Data.DataTable();

            string aziendaBusinessCollegataAllaDitta = ClsFramework.AziendaBusiness;

            // This check returns before any query runs. The message names
            // `ClsFramework.CodiceDitta`, not the `codditt` argument.
            if (aziendaBusinessCollegataAllaDitta == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            // Only a `null` table counts as failure; a non-null table with zero rows returns
            // `true`.
            dt = DB.testmag.PrimaNota_GetDocumentiDiMagazzino(codditt, par_dataReg, par_numReg, aziendaBusinessCollegataAllaDitta);

            if (dt == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }

            return true;
        }

        /// <summary>
        /// `conto` stays `-1` on every failure path: no business company, no document, or a
        /// document whose `tm_conto` is null. Only a document with a value sets it and returns
        /// `true`.
        /// </summary>
        public bool DocMag_ClienteFornitore(string codditt, string tipork, int anno, string serie, int numero, out int conto, out string msgErrore)
        {
            msgErrore = string.Empty;
            conto = -1;

            string aziendaBusinessCollegataAllaDitta = ClsFramework.AziendaBusiness;

            if (aziendaBusinessCollegataAllaDitta == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            // The document is looked up by company, type, year, series and number, plus the linked
            // business company.
            DB.testmag testm = DB.testmag.GetByPk(codditt, tipork, anno, serie, numero, aziendaBusinessCollegataAllaDitta);

            if (testm == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }

            if (testm.tm_conto != null)
            {
                conto = testm.tm_conto.Value;
                return true;
            }
            else
            {
                msgErrore = "Nessun record trovato nel database del gestionale tramite i dati letti da barcode";
                return false;
            }

        }

        /// <summary>
        /// `connumeroRegto` starts at `-1` and `dataReg` at `default(DateTime)`. Success depends
        /// only on `tm_numregef` being set.
        /// </summary>
        public bool DocMag_RiferimentiPN(string codditt, string tipork, int anno, string serie, int numero, out int connumeroRegto, out DateTime dataReg, out string msgErrore)
        {
            dataReg = new DateTime();
            msgErrore = string.Empty;
            connumeroRegto = -1;

            string aziendaBusinessCollegataAllaDitta = ClsFramework.AziendaBusiness;

            if (aziendaBusinessCollegataAllaDitta == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            DB.testmag testm = DB.testmag.GetByPk(codditt, tipork, anno, serie, numero, aziendaBusinessCollegataAllaDitta);

            if (testm == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }

            if (testm.tm_numregef != null)
            {
                connumeroRegto = testm.tm_numregef.Value;
                // The date is optional. For example, with `tm_numregef` 15 and `tm_datregef` null,
                // the method returns `true`, 15, and `DateTime.MinValue`.
                if (testm.tm_datregef != null)
                    dataReg = testm.tm_datregef.Value;
                return true;
            }
            else
            {
                msgErrore = "Nessun record trovato nel database del gestionale tramite i dati letti da barcode";
                return false;
            }

        }

        /// <summary>
        /// Returns the document's distinct items as a table; a null table means failure, an empty
        /// one success.
        /// </summary>
        public bool DocMag_DistinctArticoli(string codditt, string tipork, int anno, string serie, int numero, out System.Data.DataTable dt, out string msgErrore)
        {
            msgErrore = string.Empty;
            dt = new System.Data.DataTable();

            string aziendaBusinessCollegataAllaDitta = ClsFramework.AziendaBusiness;

            if (aziendaBusinessCollegataAllaDitta == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            dt = DB.testmag.GetDistinctArticoli(codditt, tipork, anno, serie, numero, aziendaBusinessCollegataAllaDitta);

            if (dt == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same flow as `DocMag_DistinctArticoli`, but it queries the distinct job orders of the
        /// document.
        /// </summary>
        public bool DocMag_DistinctCommesse(string codditt, string tipork, int anno, string serie, int numero, out System.Data.DataTable dt, out string msgErrore)
        {
            msgErrore = string.Empty;
            dt = new System.Data.DataTable();

            string aziendaBusinessCollegataAllaDitta = ClsFramework.AziendaBusiness;

            if (aziendaBusinessCollegataAllaDitta == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            dt = DB.testmag.GetDistinctCommesse(codditt, tipork, anno, serie, numero, aziendaBusinessCollegataAllaDitta);

            if (dt == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same flow as `DocMag_DistinctArticoli`, but it queries the distinct centres of the
        /// document.
        /// </summary>
        public bool DocMag_DistinctCentri(string codditt, string tipork, int anno, string serie, int numero, out System.Data.DataTable dt, out string msgErrore)
        {
            msgErrore = string.Empty;
            dt = new System.Data.DataTable();

            string aziendaBusinessCollegataAllaDitta = ClsFramework.AziendaBusiness;

            if (aziendaBusinessCollegataAllaDitta == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            dt = DB.testmag.GetDistinctCentri(codditt, tipork, anno, serie, numero, aziendaBusinessCollegataAllaDitta);

            if (dt == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }

            return true;
        }


        #endregion

        #region Class Generica Collection

        /// <summary>
        /// Nested inside `ClsTestmag`, so outside code refers to it as
        /// `ClsTestmag.ClsTestmag_Collection`. The paging total defaults to `0`, and nothing in
        /// this file fills it.
        /// </summary>
        [Serializable]
        public class ClsTestmag_Collection : List<ClsTestmag>
        {
            private int _totaleRighePerPaginazione = 0;

            public ClsTestmag_Collection()
            { }

            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }

        #endregion
    }
}
