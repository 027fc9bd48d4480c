/*
 * Wraps DB.movmag queries that return the distinct articles, commesse or centri of a warehouse
 * document identified by codditt, tipork, anno, serie and numero. Each has a plain variant and a
 * _movmag variant that calls the matching DB method. Every method follows one contract: it reads
 * ClsFramework.AziendaBusiness, refuses to query when that value is the empty string, and passes
 * it as the last query argument. The outcome comes back as a bool, with the table and an error
 * text in out parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GestoreFramework
{
    public class ClsMovmag: Cls_Base
    {
        private const string NomeClasse = "ClsMovmag";
        private static object senderStatico = null;

        public ClsMovmag() { }
        public ClsMovmag(object sender) : base(sender) { }

        /// <summary>
        /// List of ClsMovmag with an extra row total that starts at 0 and is kept apart from Count.
        /// </summary>
        [Serializable]
        public class ClsMovmag_Collection : List<ClsMovmag>
        {
            private int _totaleRighePerPaginazione = 0;
            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }


        /// <summary>
        /// Returns true only when the query returns a table. An empty table still counts as
        /// success, so callers should check dt.Rows.Count. On false, msgErrore says whether the
        /// business company was missing or no record was found.
        /// </summary>
        public bool DocMag_DistinctArticoli(string codditt,string tipork,int anno,string serie,int numero,out DataTable dt,out string msgErrore)
        {
            bool Esito = false;
            msgErrore = string.Empty;
            // dt starts as an empty table, so the early return for a missing company still hands
            // back a non-null table. dt becomes null only when the query itself returns null.
            dt = new DataTable();            
            string par_ditta = ClsFramework.AziendaBusiness;
            
            // Only the empty string is rejected here; a null AziendaBusiness passes this check and
            // reaches the query.
            if (par_ditta == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return Esito;
            }
            dt = DB.movmag.GetDistinctArticoli(codditt, tipork, anno, serie, numero, par_ditta);
            // A null table, not an empty one, is what counts as not found, and dt stays null on
            // this path.
            if (dt == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return Esito;
            } 
            Esito = true;

            return Esito;
        }

        /// <summary>
        /// Same contract as DocMag_DistinctArticoli, but queries
        /// DB.movmag.GetDistinctArticoli_movmag instead.
        /// </summary>
        public bool DocMag_DistinctArticoli_movmag(string codditt, string tipork, int anno, string serie, int numero, out DataTable dt, out string msgErrore)
        {
            bool Esito = false;
            msgErrore = string.Empty;
            dt = new DataTable();
            string par_ditta = ClsFramework.AziendaBusiness;

            if (par_ditta == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return Esito;
            }
            dt = DB.movmag.GetDistinctArticoli_movmag(codditt, tipork, anno, serie, numero, par_ditta);
            if (dt == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return Esito;
            }
            Esito = true;

            return Esito;
        }

        /// <summary>
        /// Same contract, returning the distinct commesse from GetDistinctCommesse.
        /// </summary>
        public bool DocMag_DistinctCommesse(string codditt, string tipork, int anno, string serie, int numero, out DataTable dt, out string msgErrore)
        {
            bool Esito = false;
            msgErrore = string.Empty;
            dt = new DataTable();
            string par_ditta = ClsFramework.AziendaBusiness;

            if (par_ditta == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return Esito;
            }
            dt = DB.movmag.GetDistinctCommesse(codditt, tipork, anno, serie, numero, par_ditta);
            if (dt == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return Esito;
            }
            Esito = true;

            return Esito;
        }

        /// <summary>
        /// Same contract, returning the distinct centri from GetDistinctCentri.
        /// </summary>
        public bool DocMag_DistinctCentri(string codditt, string tipork, int anno, string serie, int numero, out DataTable dt, out string msgErrore)
        {
            bool Esito = false;
            msgErrore = string.Empty;
            dt = new DataTable();
            string par_ditta = ClsFramework.AziendaBusiness;

            if (par_ditta == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return Esito;
            }
            dt = DB.movmag.GetDistinctCentri(codditt, tipork, anno, serie, numero, par_ditta);
            if (dt == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return Esito;
            }
            Esito = true;

            return Esito;
        }

        /// <summary>
        /// Same contract, returning the distinct commesse from GetDistinctCommesse_movmag.
        /// </summary>
        public bool DocMag_DistinctCommesse_movmag(string codditt, string tipork, int anno, string serie, int numero, out DataTable dt, out string msgErrore)
        {
            bool Esito = false;
            msgErrore = string.Empty;
            dt = new DataTable();
            string par_ditta = ClsFramework.AziendaBusiness;

            if (par_ditta == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return Esito;
            }
            dt = DB.movmag.GetDistinctCommesse_movmag(codditt, tipork, anno, serie, numero, par_ditta);
            if (dt == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return Esito;
            }
            Esito = true;

            return Esito;
        }

        /// <summary>
        /// Same contract, returning the distinct centri from GetDistinctCentri_movmag.
        /// </summary>
        public bool DocMag_DistinctCentri_movmag(string codditt, string tipork, int anno, string serie, int numero, out DataTable dt, out string msgErrore)
        {
            bool Esito = false;
            msgErrore = string.Empty;
            dt = new DataTable();
            string par_ditta = ClsFramework.AziendaBusiness;

            if (par_ditta == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return Esito;
            }
            dt = DB.movmag.GetDistinctCentri_movmag(codditt, tipork, anno, serie, numero, par_ditta);
            if (dt == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return Esito;
            }
            Esito = true;

            return Esito;
        }


    }

}
