/*
 * Stores layout strings keyed by user, ditta and identifier, converting between ClsRecentLayout
 * objects and DB.RecentLayout records. GetDB and ValorizzaRecordByDB copy the four fields in each
 * direction. Insert, Update and Delete build a fresh record from the current fields and run that
 * operation on it. The static helpers use the logged-in user from ClsFramework.Login with ditta
 * fixed to "*". SetLayout replaces a layout by deleting and then inserting,
 * GetLayoutByIdentificatore reads it back as text, and ResetFilterLayout deletes every record that
 * the identifier-only lookup returns.
 */
using System;
using Utility;
using GestoreMessaggi;
using DB;

namespace GestoreFramework
{
    public class ClsRecentLayout : Cls_Base
    {
        private string _Utente;
        private string _Ditta;
        private string _Identificatico;
        /// <summary>
        /// The saved layout text, written by SetLayout from Valore.ToString() and returned by
        /// GetLayoutByIdentificatore.
        /// </summary>
        private string _LayoutStr;

        public string Utente
        {
            get { return _Utente; }
            set { _Utente = value; }
        }

        public string Ditta
        {
            get { return _Ditta; }
            set { _Ditta = value; }
        }

        public string Identificatico
        {
            get { return _Identificatico; }
            set { _Identificatico = value; }
        }

        public string LayoutStr
        {
            get { return _LayoutStr; }
            set { _LayoutStr = value; }
        }

        private const string NomeClasse = "ClsRecentLayout";
        /// <summary>
        /// Hides the base member. The static methods report their exceptions through it, while
        /// instance operations use senderPerGestore.
        /// </summary>
        public static new object senderStatico;

        public ClsRecentLayout()
        {
        }

        public ClsRecentLayout(object senderPerGestore)
            : base(senderPerGestore)
        {
        }
        //Istanzia un nuovo oggetto 'ClsRecentLayout' dal record del database
        public static ClsRecentLayout GetDB(RecentLayout db)
        {
            string NomeFunzione = "GetDB";
            // Builds the caller label passed to GeneraErrore if the copy below throws.
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                //Nuova istanza di 'ClsRecentLayout'
                ClsRecentLayout res = new ClsRecentLayout()
                {
                    Utente = db.Utente,
                    Ditta = db.Ditta,
                    Identificatico = db.Identificatico,
                    LayoutStr = db.LayoutStr
                };

                //Restituisco l'elemento
                return res;
            }
            catch (Exception ex)
            {
                // A null db makes the field copy throw, so a missing record ends here and the
                // method returns null.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return null;
            }
        }
        //Genera il record del database a partire dall'oggetto
        public RecentLayout ValorizzaRecordByDB()
        {
            string NomeFunzione = "ValorizzaRecordByDB";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            // Creates a new record on every call, so changes made to this object afterwards are
            // not seen by a record already returned.
            try
            {
                //Genero la nuova istanza del record
                DB.RecentLayout _consoleStyle = new RecentLayout()
                {
                    Utente = this.Utente,
                    Ditta = this.Ditta,
                    Identificatico = this.Identificatico,
                    LayoutStr = this.LayoutStr

                };
                //Restituisco il record
                return _consoleStyle;

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return null;
            }
        }

        /// <summary>
        /// Always returns true, so Insert and Update go on to storage unless an exception occurs.
        /// </summary>
        private bool Valida()
        {
            return true;
        }

        /// <summary>
        /// Always returns true, so Delete always reaches the record's Delete.
        /// </summary>
        private bool ValidaCancellazione()
        {
            return true;
        }

        //Esegue l'inserimento nella tabella dei layout
        public int Insert()
        {

            string NomeFunzione = "Insert";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                bool esito = this.Valida();

                // Returns the record's own Insert result. The only -1 this method produces comes
                // from a failed Valida or a caught exception.
                if (!esito) return -1;

                RecentLayout c = this.ValorizzaRecordByDB();


                return c.Insert();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return -1;
            }
        }
        //Esegue l'update nella tabella dei layout
        public bool Update(ref string strError)
        {
            string NomeFunzione = "Update";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                bool esito = this.Valida();

                if (!esito) return false;


                RecentLayout c = this.ValorizzaRecordByDB();

                // The result of the record's Update is not examined. True here only means the call
                // finished without throwing.
                c.Update();

                return true;
            }
            catch (Exception ex)
            {

                // Appends to the caller's existing text rather than replacing it. Only ex.Message
                // is kept, and nothing goes through GeneraErrore on this path.
                strError = strError + "Errore nell'aggiornamento  dei dati della consolle. Err: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Same steps as the ref overload, but returns the record's Update result, with -1 standing
        /// for a failed Valida or an exception.
        /// </summary>
        public int Update()
        {
            string NomeFunzione = "Update";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                bool esito = this.Valida();

                if (!esito) return -1;


                RecentLayout c = this.ValorizzaRecordByDB();

                return c.Update();

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return -1;
            }
        }
        //Esegue la cancellazione nella tabella dei layout
        public int Delete()
        {

            string NomeFunzione = "Delete";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                bool esito = ValidaCancellazione();

                if (esito)
                {

                    RecentLayout c = this.ValorizzaRecordByDB();

                    // The record carries all four current fields, not only the key.
                    return c.Delete();
                }
                else
                    return -1;


            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return -1;
            }
        }

        /// <summary>
        /// Looks up the row for the current login, ditta "*" and the identifier. Returns "" when
        /// there is no such row or when the lookup throws.
        /// </summary>
        public static string GetLayoutByIdentificatore(object Identificatore)
        {
            ClsRecentLayout c = GetByPk(ClsFramework.Login, "*", Identificatore);
            if (c != null)
                return c.LayoutStr;
            else
                return "";
        }

        public static ClsRecentLayout GetByIdentificatore(object Identificatore)
        {
            ClsRecentLayout c = GetByPk(ClsFramework.Login, "*", Identificatore);
            return c;
        }

        /// <summary>
        /// Replaces a layout by deleting and then inserting instead of updating, so it works
        /// whether or not a row already exists. With brest true, it only deletes, which clears the
        /// layout. Example: SetLayout("grid1", text, false) removes any row for the current login,
        /// "*" and "grid1", then inserts a new row whose LayoutStr is the text.
        /// </summary>
        public static void SetLayout(object Identificatore, object Valore, bool brest)
        {
            ClsRecentLayout c = GetByIdentificatore(Identificatore);

            if (c != null)
                c.Delete();

            //se chiamato dal reset, ritorno
            if (brest) return;

            c = new ClsRecentLayout();
            c.Ditta = "*";
            // Both object arguments are stored as their ToString text.
            c.Identificatico = Identificatore.ToString();
            c.LayoutStr = Valore.ToString();
            c.Utente = ClsFramework.Login;

            // The Insert result is discarded, so the caller gets no sign of whether the new row
            // was stored.
            c.Insert();

        }

        /// <summary>
        /// Deletes each record in the collection returned for the identifier, one at a time. A null
        /// collection, which the lookup returns after an exception, means nothing is deleted.
        /// </summary>
        public static void ResetFilterLayout(object Identificatore)
        {
            RecentLayout_Collection c = GetRecordByIdentificatore(Identificatore);

            if (c != null)
            {
                foreach (RecentLayout el in c)
                {
                    el.Delete();
                }
            }

        }
        //Carica la collection dei layout con l'identificatore indicato
        private static RecentLayout_Collection GetRecordByIdentificatore(object Identificatore)
        {
            // Passes straight through to the single-argument GetByPk overload.
            return GetByPk(Identificatore);
        }
        //Carica la collection dei layout con l'identificatore indicato
        private static RecentLayout_Collection GetByPk(object Identificatore)
        {
            string NomeFunzione = "GetByPk";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // The collection comes back unchanged, or null; the if/else returns the same value
                // in both branches. An exception is reported and becomes null.
                RecentLayout_Collection c = RecentLayout.GetByPk(Identificatore);
                if (c != null)
                {
                    return c;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return null;
            }

        }

        //Carica la riga dalla tabella dei layout
        public static ClsRecentLayout GetByPk(object Utente, object Ditta, object Identificatore)
        {
            string NomeFunzione = "GetByPK";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // Converts through GetDB only when a row is found. A missing row, or a lookup that
                // throws, gives null, which GetLayoutByIdentificatore turns into "" and SetLayout
                // treats as nothing to delete.
                RecentLayout c = RecentLayout.GetByPk(Utente, Ditta, Identificatore);
                if (c != null)
                {
                    return GetDB(c);
                }
                else return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return null;
            }

        }

    }
}
