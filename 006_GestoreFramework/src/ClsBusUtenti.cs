/*
 * Maps users between a DB.BUS_Utenti record and this business object, which carries two strings,
 * UtenteBed and UtenteBusiness. The static lookups fetch one DB record and convert it through
 * GetBUS_UtenteGestitiByDB. GetAllCollection converts every record into a BUS_Utenti_Collection.
 * Insert, Update and Delete go the other way: each builds a fresh DB record from the current
 * fields with ValorizzaRecordBUS_UtenteByDB and calls the matching DB method. Each lookup and
 * persistence method catches exceptions, reports them as critical through
 * ClsGestioneMessaggi.GeneraErrore, and returns null, 0 or false instead of throwing.
 */
using System;
using GestoreMessaggi;
using Utility;

namespace GestoreFramework
{
    public class ClsBusUtenti : Cls_Base
    {
        #region " Campi Privati "
        private const string NomeClasse = "ClsBusUtenti";
        /// <summary>
        /// Sender handed to the error handler by the static methods, which have no instance of
        /// their own; instance methods pass senderPerGestore instead.
        /// </summary>
        private static object senderStatico;
        private string utenteBed;    // DB.BUS_Utenti.UtenteBed;
        private string utenteBusiness;    // DB.BUS_Utenti.UtenteBusiness;

        #endregion
        #region " Costruttori "

        public ClsBusUtenti()
        {}

        public ClsBusUtenti(object sender)
            : base(sender)
        {

        }
        #endregion

        #region " Property "

        public string UtenteBed
        {
            get { return utenteBed; }
            set { utenteBed = value; }
        }

        public string UtenteBusiness
        {
            get { return utenteBusiness; }
            set { utenteBusiness = value; }
        }

        #endregion

        #region " Funzioni "

        /// <summary>
        /// Looks up the DB record through DB.BUS_Utenti.GetByUtenteGestionale with the given key
        /// and converts it. It returns null both when no record is found and when an exception is
        /// caught, so callers cannot tell the two cases apart.
        /// </summary>
        public static ClsBusUtenti GetByUtenteBusiness(object par_UtenteBusiness)
        {
            string NomeFunzione = "GetByUtenteBusiness";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.BUS_Utenti tipiBUS_UtenteDB = DB.BUS_Utenti.GetByUtenteGestionale(par_UtenteBusiness);
                if (tipiBUS_UtenteDB != null)
                    return GetBUS_UtenteGestitiByDB(tipiBUS_UtenteDB);
                return null;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Same flow as GetByUtenteBusiness, but keyed on the UtenteBed value through
        /// DB.BUS_Utenti.GetByUtenteBed.
        /// </summary>
        public static ClsBusUtenti GetByUtenteBed(object par_UtenteBed)
        {
            string NomeFunzione = "GetByUtenteBusiness";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.BUS_Utenti tipiBUS_UtenteDB = DB.BUS_Utenti.GetByUtenteBed(par_UtenteBed);
                if (tipiBUS_UtenteDB != null)
                    return GetBUS_UtenteGestitiByDB(tipiBUS_UtenteDB);
                return null;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Requires both user strings to be non-null and non-empty. The first missing one is
        /// reported as a critical error and the check stops there. A string made only of spaces
        /// passes. Of the write methods, only Update calls this.
        /// </summary>
        public bool ValidaDati()
        {
            string NomeFunzione = "ValidaDati";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                // The single | evaluates both comparisons; for these string tests the result is
                // the same as with ||.
                if ((utenteBed == null) | (utenteBed == string.Empty))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante,  "Il nome utente non può essere nullo." ,ClsStrutture.enumTipoErrore.Critico);
                    return false;
                }
                if ((utenteBusiness == null) | (utenteBusiness == string.Empty))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante,  "il nome utente  business può essere nullo.", ClsStrutture.enumTipoErrore.Critico);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return false;
            }
        }
        /// <summary>
        /// Copies the two fields of a DB record into a new instance built with the parameterless
        /// constructor, so the result carries no sender of its own.
        /// </summary>
        private static ClsBusUtenti GetBUS_UtenteGestitiByDB(DB.BUS_Utenti tipiBUS_UtenteDB)
        {
            string NomeFunzione = "GetBUS_UtenteGestitiByDB";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse,NomeFunzione);
            try
            {
                ClsBusUtenti tipiBUS_UtenteGestiti = new ClsBusUtenti() {
                    utenteBed = tipiBUS_UtenteDB.UtenteBed,
                    utenteBusiness = tipiBUS_UtenteDB.UtenteBusiness
                    };
                return tipiBUS_UtenteGestiti;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Instance method that loads all DB rows and converts each one in order. A row whose
        /// conversion fails adds a null entry rather than stopping the loop. On a caught exception
        /// the whole result is null, not a partial list.
        /// </summary>
        public  BUS_Utenti_Collection GetAllCollection()
        {
            string NomeFunzione = "GetAllCollection";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse,NomeFunzione);
            try
            {
                DB.BUS_Utenti_Collection tipiBUS_UtentiDBColl =  DB.BUS_Utenti.GetAllCollection();
                ClsBusUtenti.BUS_Utenti_Collection tipiBUS_UtentiGestitiColl =
                    new ClsBusUtenti.BUS_Utenti_Collection();
                foreach (DB.BUS_Utenti TipoBUS_UtenteDB in tipiBUS_UtentiDBColl)
                {
                    tipiBUS_UtentiGestitiColl.Add(GetBUS_UtenteGestitiByDB(TipoBUS_UtenteDB));
                }
                return tipiBUS_UtentiGestitiColl;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Writes the current fields as a new row without calling ValidaDati. Returns the DB
        /// layer's Insert result, or 0 after a caught exception.
        /// </summary>
        public int Insert()
        {
            string NomeFunzione = "Insert";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.BUS_Utenti tipoBUS_UtenteDB = ValorizzaRecordBUS_UtenteByDB();

                return tipoBUS_UtenteDB.Insert();
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante,ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return 0;
            }
        }

        /// <summary>
        /// The DB record is built before validation. When ValidaDati fails, it has already reported
        /// the error, and Update returns 0 without writing.
        /// </summary>
        public int Update()
        {
            string NomeFunzione = "Update";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.BUS_Utenti TipoBUS_UtenteDB = ValorizzaRecordBUS_UtenteByDB();
                if (ValidaDati()) return TipoBUS_UtenteDB.Update();
                else return 0;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante,ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return 0;
            }
        }

        /// <summary>
        /// Works from a record rebuilt from the current fields, not one loaded from the database.
        /// Returns the DB layer's Delete result, or 0 after a caught exception.
        /// </summary>
        public int Delete()
        {
            string NomeFunzione = "Delete";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse,NomeFunzione);
            try
            {
                DB.BUS_Utenti tipoBUS_UtenteDB = ValorizzaRecordBUS_UtenteByDB();

                return tipoBUS_UtenteDB.Delete();
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante,ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return 0;
            }
        }

        /// <summary>
        /// Builds the DB-side record from the two fields. Insert, Update and Delete each call this,
        /// so every write sends a new object.
        /// </summary>
        private DB.BUS_Utenti ValorizzaRecordBUS_UtenteByDB()
        {
            string NomeFunzione = "ValorizzaRecordBUS_UtenteByDB";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse,NomeFunzione);
            try
            {
                DB.BUS_Utenti tipoBED_UtenteDB = new DB.BUS_Utenti()
                {
                    UtenteBed = utenteBed,
                    UtenteBusiness = UtenteBusiness
                };

                return tipoBED_UtenteDB;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante,ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        #endregion

        #region " Collection "

        /// <summary>
        /// List of converted users with an extra row count for paging. The count starts at 0, and
        /// GetAllCollection leaves it at 0.
        /// </summary>
        [Serializable]
        public class BUS_Utenti_Collection : System.Collections.Generic.List<ClsBusUtenti>
        {
            private int _totaleRighePerPaginazione = 0;
            public BUS_Utenti_Collection()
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
