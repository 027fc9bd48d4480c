/*
 * Looks up one customer or supplier account record in the business company's data and returns its
 * type through a ref parameter. Failures come back as false plus a message rather than an
 * exception, and the business company code that completes the record key comes from shared
 * ClsFramework state.
 */
using System;


namespace GestoreFramework
{
    public class ClsAnagra : Cls_Base
    {
        #region  PROPRIETA' E CAMPI

        private const string NomeClasse = "ClsAnagra";

        private static object senderStatico;


        #endregion

        #region Costruttori

        public ClsAnagra() { }

        public ClsAnagra(object sender)
            : base(sender)
        { }

        #endregion

        #region Metodi

        /// <summary>
        /// Restituisce il tipo del conto cliente o fornitore indicato
        /// </summary>
        /// <param name="codditt"></param>
        /// <param name="conto"></param>
        /// <param name="tipoOggetto"></param>
        /// <returns></returns>
        public bool TipologiaOggettoAnagrafeClientiFornitori(string codditt, int conto, ref string tipoOggetto, ref string msgErrore)
        {
            // The business company is read from shared framework state, not from a parameter. When
            // it is empty, no lookup is attempted and the message names ClsFramework.CodiceDitta
            // instead.
            string AzBusiness = ClsFramework.AziendaBusiness;
            if (AzBusiness == String.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            // The key is company code, account number and business company. There is no try/catch,
            // so exceptions from the data layer reach the caller.
            DB.anagra Rec = DB.anagra.GetByPk(codditt, conto, AzBusiness);

            if (Rec == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, in fase di ricerca tipo oggetto, tramite i dati letti da barcode";
                return false;
            }

            // tipoOggetto is written only on success. On either failure path it keeps the value
            // the caller passed in, and msgErrore is left untouched on success.
            tipoOggetto = Rec.an_tipo;

            return true;
        }

        #endregion

        /// <summary>
        /// Collection di oggetti di tipo ClsAnagra
        /// </summary>
        [Serializable]
        public class ClsAnagra_Collection : System.Collections.Generic.List<ClsAnagra>
        {
            #region COSTRUTTORI - const
            public ClsAnagra_Collection()
            { }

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
