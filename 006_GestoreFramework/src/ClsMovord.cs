/*
 * Reads data for one order, identified by ditta code, tipork, year, series and number, through
 * DB.movord, limited to the business company held in ClsFramework.AziendaBusiness. The four query
 * methods share one shape. Each fails with a message when AziendaBusiness is an empty string;
 * otherwise it runs its query and fails when the result is null. Every out table starts as a new
 * empty DataTable, so the company check leaves the caller an empty table, while the not-found path
 * leaves null.
 */
using System;
using System.Data;

namespace GestoreFramework
{
    public class ClsMovord : Cls_Base
    {

        private const string NomeClasse = "ClsMovord";
        private static new object senderStatico = null;


        public ClsMovord() { }

        public ClsMovord(object sender) : base(sender) { }



        /// <summary>
        /// Returns true with whatever table the query produced, including one with zero rows; only
        /// a null result counts as not found. The last argument passed to the query is the business
        /// company, not codditt.
        /// </summary>
        public bool Ordini_DistinctArticoli(String codditt, String tipork, Int32 anno, String serie, Int32 numero, out DataTable dtArticoli, out string msgErrore)
        {
            dtArticoli = new DataTable();
            msgErrore = String.Empty;
            string azzienda = ClsFramework.AziendaBusiness;
            if (azzienda == String.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }
            // Overwrites the empty table created at the start. When the query returns null, the
            // caller receives null rather than an empty table.
            dtArticoli = DB.movord.GetDistinctArticoli(codditt, tipork, anno, serie, numero, azzienda);
            if (dtArticoli == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same flow as Ordini_DistinctArticoli, calling the distinct-commesse query instead.
        /// </summary>
        public bool Ordini_DistinctCommesse(String codditt, String tipork, Int32 anno, String serie, Int32 numero, out DataTable dtCommesse, out string msgErrore)
        {
            dtCommesse = new DataTable();
            msgErrore = String.Empty;
            string azzienda = ClsFramework.AziendaBusiness;
            if (azzienda == String.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }
            dtCommesse = DB.movord.GetDistinctCommesse(codditt, tipork, anno, serie, numero, azzienda);
            if (dtCommesse == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same flow, calling the distinct-centri query.
        /// </summary>
        public bool Ordini_DistinctCentri(String codditt, String tipork, Int32 anno, String serie, Int32 numero, out DataTable dtCentri, out string msgErrore)
        {
            dtCentri = new DataTable();
            msgErrore = String.Empty;
            string azzienda = ClsFramework.AziendaBusiness;
            if (azzienda == String.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }
            dtCentri = DB.movord.GetDistinctCentri(codditt, tipork, anno, serie, numero, azzienda);
            if (dtCentri == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same flow, calling the row query instead of a distinct one.
        /// </summary>
        public bool Ordini_Righe(String codditt, String tipork, Int32 anno, String serie, Int32 numero, out DataTable dtRighe, out string msgErrore)
        {
            dtRighe = new DataTable();
            msgErrore = String.Empty;
            string azzienda = ClsFramework.AziendaBusiness;
            if (azzienda == String.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }
            dtRighe = DB.movord.GetRighe(codditt, tipork, anno, serie, numero, azzienda);
            if (dtRighe == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Nested inside ClsMovord, so code outside the class refers to it as
        /// ClsMovord.ClsMovord_Collection. Its paging total starts at 0.
        /// </summary>
        [Serializable]
        public class ClsMovord_Collection : System.Collections.Generic.List<ClsMovord>
        {
            private int _totaleRighePerPaginazione = 0;

            public ClsMovord_Collection() { }

            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }
    }
}
