/*
 * Checks records of DB.testord, looked up by firm code, type, year, series, number and the
 * business company linked to the current firm. Both methods read ClsFramework.AziendaBusiness,
 * fail with a message if it is empty, look the record up with DB.testord.GetByPk, and report
 * problems through msgErrore rather than by throwing. They catch nothing, so DB errors propagate
 * to the caller. A nested serializable list type for ClsTestord is declared inside the class.
 */
using System;

namespace GestoreFramework
{
    public class ClsTestord : Cls_Base
    {
        private const string NomeClasse = "ClsTestord";
        private static object senderStatico;
        #region costruttori

        public ClsTestord()
        {

        }
        /// <summary>
        /// Costruttore di base. Occorre il parametro di riferimento per il log degli errori
        /// </summary>
        /// <param name="sender"></param>
        public ClsTestord(object sender)
            : base(sender)
        {

        }
        #endregion

        /// <summary>
        /// Controllo che l'oggetto con i codici passati in input esiste realmente
        /// </summary>
        public bool Ordini_ChekEsistenza(
               string codditt
             , string tipork
             , int anno
             , string serie
             , int numero
             , ref string msgErrore)
        {
            // Cleared on entry, so a true result leaves msgErrore empty.
            msgErrore = string.Empty;

            //Leggo il codice dell'azienda business associata alla ditta 
            string AziendaAssociata = ClsFramework.AziendaBusiness;
            // Only an empty string is rejected here. The message names ClsFramework.CodiceDitta,
            // not the codditt argument.
            if (AziendaAssociata == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }
            // The business company is passed as the sixth key component, after the five codes
            // given by the caller.
            DB.testord OrdRecord = DB.testord.GetByPk(codditt, tipork, anno, serie, numero, AziendaAssociata);
            if (OrdRecord == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }

            return true;
        }

        public bool Ordini_ClienteFornitore(
              string codditt
            , string tipork
            , int anno
            , string serie
            , int numero
            , out int conto
            , ref string msgErrore)
        {
            msgErrore = string.Empty;

            // Set first because an out parameter must be assigned on every return path; callers
            // see -1 on each false result.
            conto = -1;
            string AziendaAssociata = ClsFramework.AziendaBusiness;
            if (AziendaAssociata == string.Empty)
            {
                msgErrore = "Nessun azienda business associata alla ditta: " + ClsFramework.CodiceDitta;
                return false;
            }

            DB.testord recGen = DB.testord.GetByPk(codditt, tipork, anno, serie, numero, AziendaAssociata);
            if (recGen == null)
            {
                msgErrore = "Nessun record trovato nel database del gestionale, tramite i dati letti da barcode";
                return false;
            }

            // A found record without td_conto still counts as a failure and is reported with the
            // not-found wording.
            if (recGen.td_conto.HasValue == true)
            {
                conto = recGen.td_conto.Value;
                return true;
            }
            else
            {
                msgErrore = "Nessun record trovato nel database del gestionale tramite i dati letti da barcode";
                return false;
            }
        }

        /// <summary>
        /// Declared inside ClsTestord, so other code names it ClsTestord.ClsTestord_Collection. Its
        /// page-total counter is kept apart from Count and starts at 0.
        /// </summary>
        [Serializable()]
    public class ClsTestord_Collection :
    System.Collections.Generic.List<ClsTestord>
    {
        // VARIABILE PER LA PAGINAZIONE
        int _totaleRighePerPaginazione = 0;

        //----------------------------------------------------------
        public ClsTestord_Collection()
        {

        }

        //----------------------------------------------------------
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione;}
            set { _totaleRighePerPaginazione = value;}
        }

    }
    }
}
