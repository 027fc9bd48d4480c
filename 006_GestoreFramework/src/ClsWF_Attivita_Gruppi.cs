/*
 * Converts activity-group links (an activity code, a group code, a permission flag and a group
 * description) between the `DB.WF_Attivita_Gruppi` record and this business object. The static
 * readers `GetByPk` and `GetByAttivita` fetch records and turn each one into an object through
 * `GetDB`. The instance writers `Insert`, `Update` and `Delete` go the other way through
 * `ValorizzaRecordByDB` and then call the matching record method. Exceptions are caught and
 * reported through `ClsGestioneMessaggi.GeneraErrore`, and the method returns null or -1;
 * `Update(ref string)` and the collection's `SaveCollection` report through a string instead. The
 * collection class saves all its items for one activity in a single call.
 */
using System;
using System.Collections.Generic;
using DB;

namespace GestoreFramework
{
    public class ClsWF_Attivita_Gruppi : Cls_Base
    {
        private const string NomeClasse = "ClsWF_Attivita_Gruppi";


        /// <summary>
        /// Static sender passed to `GeneraErrore` by the static methods, which have no instance
        /// sender to use; it is shared by every caller and is null until something assigns it.
        /// </summary>
        public static object senderStatico;
        #region Membri Privati

        private int _wmc_codice ;
        private string _CodGruppo ;
        private bool _Permesso ;
        private string _GruppoDescrizione = "";


        #endregion

        #region Costruttori

        public ClsWF_Attivita_Gruppi() { }
        public ClsWF_Attivita_Gruppi(Object senderPerGestore)
            : base(senderPerGestore)
        {
        }

        #endregion
        #region Proprietà Pubbliche
        public int wmc_codice
        {
            get { return _wmc_codice; }
            set { _wmc_codice = value; }
        }
        public string CodGruppo
        {
            get { return _CodGruppo; }
            set { _CodGruppo = value; }
        }
        public bool Permesso
        {
            get { return _Permesso; }
            set { _Permesso = value; }
        }
        public string GruppoDescrizione
        {
            get { return _GruppoDescrizione; }
            set { _GruppoDescrizione = value; }
        }

        #endregion
        #region Metodi Privati

        /// <summary>
        /// Copies one record into a new object. If `db` is null, the first field access throws, the
        /// error is reported and null is returned.
        /// </summary>
        public static ClsWF_Attivita_Gruppi GetDB(DB.WF_Attivita_Gruppi db)
        {
            string NomeFunzione = "GetDB";
            string Provenienza = GetChiamante(NomeClasse, NomeFunzione);

            try
            {

                ClsWF_Attivita_Gruppi tmpDB = new ClsWF_Attivita_Gruppi();
                tmpDB.CodGruppo = db.CodGruppo;
                // A record with no `wmc_codice` gets -1 here, so -1 means "no activity code" on
                // this side.
                if (db.wmc_codice.HasValue) tmpDB.wmc_codice = db.wmc_codice.Value; else tmpDB.wmc_codice = -1;
                // Only the exact string "S" gives true; "N", "s", null or any other value all give
                // false.
                tmpDB.Permesso = db.Permesso == "S" ? true : false;
                tmpDB.GruppoDescrizione = db.GruppoDescrizione;
                return tmpDB;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Provenienza, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return null;
            }

        }
        /// <summary>
        /// Builds a fresh record from the current properties, writing `Permesso` as "S" or "N" so
        /// that `GetDB` reads it back unchanged. A -1 `wmc_codice` is written as -1, not as null,
        /// so the null read by `GetDB` does not survive a round trip. Errors are reported through
        /// the instance sender from `Cls_Base`.
        /// </summary>
        public WF_Attivita_Gruppi ValorizzaRecordByDB()
        {
            string NomeFunzione = "ValorizzaRecordByDB";
            string Provenienza = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                return new WF_Attivita_Gruppi(){
                    CodGruppo = CodGruppo,
                    wmc_codice = wmc_codice,
                    Permesso = Permesso ?"S":"N",
                    GruppoDescrizione = GruppoDescrizione};
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Provenienza, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Returns true unconditionally, so the guard in `Insert` and both `Update` overloads never
        /// stops a save. Returning false would make them return -1 or false without building a
        /// record.
        /// </summary>
        private bool Valida()
        {
            return true;
        }

        /// <summary>
        /// Same pattern as `Valida`, for `Delete`: while it returns true, deletion always goes
        /// ahead.
        /// </summary>
        private bool ValidaCancellazione()
        {
            return true;
        }
        #endregion
        #region Metodi Pubblici
        /// <summary>
        /// Returns whatever the record's own `Insert` returns. It returns -1 when validation
        /// refuses or when any exception is caught.
        /// </summary>
        public int Insert()
        {
            string NomeFunzione = "Insert";
            string Provenienza = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                if (!Valida())
                    return -1;
                DB.WF_Attivita_Gruppi tmpDB = ValorizzaRecordByDB();
                return tmpDB.Insert();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Provenienza, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return -1;
            }
        }

        /// <summary>
        /// Unlike the int overload, this one does not call `GeneraErrore`. It appends `ex.Message`
        /// to `strError` with `+=`, so repeated failures pile up in the caller's string. The result
        /// of the record's `Update` is ignored, so true only means no exception occurred.
        /// </summary>
        public bool Update(ref string strError)
        {
            string NomeFunzione = "Update";
            string Provenienza = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                if (!Valida())
                    return false;

                DB.WF_Attivita_Gruppi tmpDB = ValorizzaRecordByDB();
                tmpDB.Update();
                return true;
            }
            catch (Exception ex)
            {
                strError += "Errore nell'aggiornamento  dei dati della consolle. Err: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Passes on the record's `Update` result, or -1 on refusal or exception.
        /// </summary>
        public int Update()
        {
            string NomeFunzione = "Update";
            string Provenienza = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                if (!Valida())
                    return -1;
                DB.WF_Attivita_Gruppi tmpDB = ValorizzaRecordByDB();
                return tmpDB.Update();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Provenienza, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return -1;
            }
        }
        /// <summary>
        /// Hands the record built from all current properties to the DB layer's `Delete`. It
        /// returns that result, or -1 when `ValidaCancellazione` refuses or an exception is caught.
        /// </summary>
        public int Delete()
        {
            string NomeFunzione = "Delete";
            string Provenienza = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                if (ValidaCancellazione())
                {
                    DB.WF_Attivita_Gruppi tmpDB = ValorizzaRecordByDB();

                    return tmpDB.Delete();
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Provenienza, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return -1;
            }
        }

        /// <summary>
        /// Returns null both when no record matches and when an error occurs, so callers cannot
        /// tell the two apart from the result alone.
        /// </summary>
        public static ClsWF_Attivita_Gruppi GetByPk(Object CodiceAttivita, Object CodiceGruppo)
        {
            string NomeFunzione = "GetByPK";
            string Provenienza = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                DB.WF_Attivita_Gruppi tmpDB = WF_Attivita_Gruppi.GetByPk(CodiceAttivita, CodiceGruppo);
                if (tmpDB != null)
                {
                    return GetDB(tmpDB);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Provenienza, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return null;
            }

        }
        /// <summary>
        /// Returns null when the DB layer returns no collection, and an empty collection when it
        /// returns one with no items. Items keep the DB order. For example, three records give
        /// three objects, and if `GetDB` fails on one, that entry is null.
        /// </summary>
        public static ClsWF_Attivita_Gruppi_Collection GetByAttivita(Object CodiceAttivita)
        {
            string NomeFunzione = "GetByAttivita";
            string Provenienza = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                DB.WF_Attivita_Gruppi_Collection dbTmp = WF_Attivita_Gruppi.GetAllCollection_ByAttivita(CodiceAttivita);
                ClsWF_Attivita_Gruppi_Collection newCollection = new ClsWF_Attivita_Gruppi_Collection();
                if (dbTmp != null)
                {
                    foreach (WF_Attivita_Gruppi item in dbTmp)
                    {
                        ClsWF_Attivita_Gruppi newOpzione = GetDB(item);
                        newCollection.Add(newOpzione);
                    }
                }
                else
                    return null;
                return newCollection;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Provenienza, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        #endregion



    }
    /// <summary>
    /// Serializable list of the business objects. It can carry a paging total and save all its
    /// entries at once.
    /// </summary>
    [Serializable()]
    public class ClsWF_Attivita_Gruppi_Collection : List<ClsWF_Attivita_Gruppi>
    {
        #region Membri Privati

        /// <summary>
        /// Starts at 0 and changes only through the property; `SaveCollection` does not read it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        #endregion

        #region Costruttore

        public ClsWF_Attivita_Gruppi_Collection()
        { }

        #endregion

        #region Proprietà Pubbliche

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

        /// <summary>
        /// Converts every item with `ValorizzaRecordByDB`, in list order, and passes the whole set
        /// to the DB collection's `SaveCollection` along with `idAttivita`. An empty list still
        /// makes that call with no records.
        /// </summary>
        public bool SaveCollection(int idAttivita, out string err)
        {
            string NomeFunzione = "SaveCollection";

            // The out parameter has to be assigned on every path, so success always leaves `err`
            // as an empty string, while failure stores the full `ex.ToString()`.
            err = "";

            try
            {
                WF_Attivita_Gruppi_Collection collection = new WF_Attivita_Gruppi_Collection();
                DB.WF_Attivita_Gruppi temp;
                foreach (ClsWF_Attivita_Gruppi item in this)
                {
                    temp = item.ValorizzaRecordByDB();

                    // A null from `ValorizzaRecordByDB` is added as a null entry rather than being
                    // skipped.
                    collection.Add(temp);
                }
                collection.SaveCollection(idAttivita);
                return true;
            }
            catch (Exception ex)
            {
                err = ex.ToString();
                return false;
            }
        }
        #endregion


     

    }
}
