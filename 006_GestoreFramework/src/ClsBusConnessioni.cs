using System;
using System.Collections.Generic;
using DB;
using Utility;

namespace GestoreFramework
{
    /// <summary>
    /// Classe di Business
    /// Tabella di riferimento DB.BUS_Connessioni
    /// Classe che estende DB.BUS_Connessioni
    /// </summary>
    public class ClsBusConnessioni : Cls_Base
    {
        /// <summary>
        /// Nome classe, utilizzato per la generazione del log.
        /// </summary>
        private const String NomeClasse = "ClsBusConnessioni";
        /// <summary>
        /// Error group for the static methods; it is never assigned in this class, so it stays null
        /// unless set elsewhere.
        /// </summary>
        private static object senderStatico;

        private string aziendaBusiness;
        private string descrizione;
        private string server;
        private string login;
        private string password;
        private string dB;
        private bool isArcProc;
        private bool isBusiness;
        private string tipoDatabase;

        /// <summary>
        /// Collezione di ClsBUS_Connessioni per valorizzare delle ComboBox
        /// </summary>
        [Serializable]
        public class BUS_Connessioni_Collection : List<ClsBusConnessioni>
        {
            #region Proprietà
            /// <summary>
            /// Total row count for paging, kept apart from Count, which holds only the rows loaded.
            /// </summary>
            private int _totaleRighePerPaginazione = 0;
            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
            #endregion Proprietà
        }

        #region Costruttori

        /// <summary>
        /// Costruttore di default
        /// </summary>
        public ClsBusConnessioni()
            : base()
        {
        }

        /// <summary>
        /// nuovo constuttore per assegnare visibilità unificata alla chiave di 
        /// raggruppamento dei messaggi di errore sulla gestione messaggi centralizzata
        /// </summary>
        /// <param name="sender">stringa con chiava del gruppo di appartenenza dei messaggi</param>
        public ClsBusConnessioni(Object sender) : base(sender)
        {
        }

        #endregion Costruttori

        #region Proprietà
        /// <summary>
        /// Questi  get set servono per implementare una logica NON PERSISTENTE
        /// relativa alla creazione di servizi
        /// </summary>
        public string AziendaBusiness
        {
            get { return aziendaBusiness; }
            set { aziendaBusiness = value; }
        }

        public string Descrizione
        {
            get { return descrizione; }
            set { descrizione = value; }
        }

        public string Server
        {
            get { return server; }
            set { server = value; }
        }

        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string DataBase
        {
            get { return dB; }
            set { dB = value; }
        }

        public bool IsArcProc
        {
            get { return isArcProc; }
            set { isArcProc = value; }
        }
        public bool IsBusiness
        {
            get { return isBusiness; }
            set { isBusiness = value; }
        }
        public string TipoDatabase
        {
            get { return tipoDatabase; }
            set { tipoDatabase = value; }
        }
        #endregion Proprietà


        /// <summary>
        /// GetAllCollection Renturn una BUS_Connessioni_Collection  delle ConnessioniBusiness 
        /// </summary>
        /// <returns>
        ///  Se non riesce torna Nullo.
        /// </returns>
        public ClsBusConnessioni.BUS_Connessioni_Collection GetAllCollection(bool isArcProc)
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "GetAllCollection";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // TipoArcProc is stored as "S" or "N"; the same mapping is used when reading (line
                // 391) and writing (line 425).
                String strSelByTipo = "N";
                if (isArcProc)
                    strSelByTipo = "S";
                //Invoco il metodo della classe originale
                DB.BUS_Connessioni_Collection collezioneDB = DB.BUS_Connessioni.GetByTipo(strSelByTipo);

                //dichiaro e definisco l' oggetto di ritorno
                ClsBusConnessioni.BUS_Connessioni_Collection collezioneClsBUS_Connessioni = new ClsBusConnessioni.BUS_Connessioni_Collection();

                //Verifico.con La dimensione della collezione
                if (collezioneDB != null)
                {
                    //scorro la collezione
                    foreach (BUS_Connessioni BUS_ConnessioniDB in collezioneDB)
                    {
                        // Each DB row is copied into a new ClsBusConnessioni built without a
                        // sender, so its errors go to the default group.
                        collezioneClsBUS_Connessioni.Add(GetBUS_ConnessioniGestitiByDB(BUS_ConnessioniDB));
                    }
                }

                //ritorno
                return collezioneClsBUS_Connessioni;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Ritorna collezione di tutti record
        /// </summary>
        /// <returns></returns>
        public ClsBusConnessioni.BUS_Connessioni_Collection GetAllCollection()
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "GetAllCollection";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                
                //Invoco il metodo della classe originale
                DB.BUS_Connessioni_Collection collezioneDB = DB.BUS_Connessioni.GetAllCollection();

                //dichiaro e definisco l' oggetto di ritorno
                ClsBusConnessioni.BUS_Connessioni_Collection collezioneClsBUS_Connessioni = new ClsBusConnessioni.BUS_Connessioni_Collection();

                //scorro la collezione
                foreach (BUS_Connessioni BUS_ConnessioniDB in collezioneDB)
                {
                        collezioneClsBUS_Connessioni.Add(GetBUS_ConnessioniGestitiByDB(BUS_ConnessioniDB));
                  
                }

                //ritorno
                return collezioneClsBUS_Connessioni;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// GetByPK  Renturn una istanza di ClsBUS_Connessioni. Attraverso la chiave primaria dela tabella.
        /// </summary>
        /// <returns>
        ///  Se non riesce torna Nullo.
        /// </returns>
        public static ClsBusConnessioni GetByPK(Object AziendaBusiness)
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "GetByPK";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                //Invoco il metodo della classe originale
                BUS_Connessioni BUS_ConnessioniDB = DB.BUS_Connessioni.GetByPk(AziendaBusiness);

                //definisco l' oggetto di ritorno
                //verifico.con il record presente sul DB
                if (BUS_ConnessioniDB != null)
                {
                    // A missing record returns null, the same value returned on error, so callers
                    // cannot tell the two apart.
                    return GetBUS_ConnessioniGestitiByDB(BUS_ConnessioniDB);
                }

                //ritorno nullo
                return null;
            }
            catch (Exception ex)
            {
                // Static methods report with senderStatico, which is never assigned in this class.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Insert  Renturn (int) 0 se fallisce, 1 se riesce.
        ///inseriesce il record corrente iniziale sul DB.
        /// </summary>
        /// <returns>
        ///  Se non riesce torna Nullo.
        /// </returns>
        public int Insert()
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "Insert";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                //Valorizza la ClsBUS_ConnessioniGestiti.
                BUS_Connessioni BUS_ConnessioniDB = ValorizzaRecordBUS_ConnessioniByDB();
                //Invoco il metodo di inserimento della classe originale

                return BUS_ConnessioniDB.Insert();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString());
                return 0;
            }
        }
        /// <summary>
        /// Update  Renturn (int) 0 se fallisce, 1 se riesce.
        ///Aggiorna il record corrente sul DB.
        /// </summary>
        /// <returns>
        ///  Se non riesce torna Nullo.
        /// </returns>
        public int Update()
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "Update";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                //Valorizza la ClsBUS_ConnessioniGestiti.
                BUS_Connessioni BUS_ConnessioniDB = ValorizzaRecordBUS_ConnessioniByDB();
            

                //Invoco il metodo di update della classe originale               
                if (ValidaDati())
                    return BUS_ConnessioniDB.Update();
                return 0;
            }
            catch (Exception ex)
            {
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Delete  Renturn (int) 0 se fallisce, 1 se riesce.
        ///Cancella il record corrente sul DB.
        /// </summary>
        /// <returns>
        ///  Se non riesce torna Nullo.
        /// </returns>
        public int Delete()
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "Delete";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //Valorizza la ClsBUS_ConnessioniGestiti.
                BUS_Connessioni BUS_ConnessioniDB = ValorizzaRecordBUS_ConnessioniByDB();

                // Linked records are deleted before the connection row, child tables first; the
                // connection itself is removed last on line 358. If any step throws, the catch
                // returns 0 and rows already deleted stay deleted, since no transaction is opened
                // here.
                DB.BUS_Ditte_Collection ClsBUS_Ditte_CollectionDB = DB.BUS_Ditte.GetByPkAziendaBusiness(BUS_ConnessioniDB.AziendaBusiness);
                if (ClsBUS_Ditte_CollectionDB != null)
                {
                    foreach (DB.BUS_Ditte BUS_DitteDB in ClsBUS_Ditte_CollectionDB)
                    {
                        BUS_DitteDB.Delete();                        
                    }
                }

                // Both link tables are filtered by the same AziendaBusiness key as the BUS_Ditte
                // rows; a null collection means there is nothing to delete.
                DB.BUS_LinkCampiTabBaseCampiGestionale_Collection ClsBUS_LinkCampiTabBaseCampiGestionale_CollectionDB = DB.BUS_LinkCampiTabBaseCampiGestionale.GetAllCollection(BUS_ConnessioniDB.AziendaBusiness);
                if (ClsBUS_LinkCampiTabBaseCampiGestionale_CollectionDB != null)
                {
                    foreach (DB.BUS_LinkCampiTabBaseCampiGestionale BUS_LinkCampiTabBaseCampiGestionaleDB in ClsBUS_LinkCampiTabBaseCampiGestionale_CollectionDB)
                    {
                        BUS_LinkCampiTabBaseCampiGestionaleDB.Delete();
                    }
                }
                
                DB.BUS_LinkTabBaseTabGestionale_Collection ClsBUS_LinkTabBaseTabGestionale_CollectionDB = DB.BUS_LinkTabBaseTabGestionale.GetAllCollection(BUS_ConnessioniDB.AziendaBusiness);
                if (ClsBUS_LinkTabBaseTabGestionale_CollectionDB != null)
                {
                    foreach (DB.BUS_LinkTabBaseTabGestionale BUS_BUS_LinkTabBaseTabGestionaleDB in ClsBUS_LinkTabBaseTabGestionale_CollectionDB)
                    {
                        BUS_BUS_LinkTabBaseTabGestionaleDB.Delete();
                    }
                }
                DB.BUS_Link_CampiOggetto_CampiCategoria_Collection ClsBUS_Link_CampiOggetto_CampiCategoria_CollectionDB = DB.BUS_Link_CampiOggetto_CampiCategoria.GetAllCollection(BUS_ConnessioniDB.AziendaBusiness);
                if (ClsBUS_Link_CampiOggetto_CampiCategoria_CollectionDB != null)
                {
                    foreach (DB.BUS_Link_CampiOggetto_CampiCategoria BUS_Link_CampiOggetto_CampiCategoriaDB in ClsBUS_Link_CampiOggetto_CampiCategoria_CollectionDB)
                    {
                        BUS_Link_CampiOggetto_CampiCategoriaDB.Delete();
                    }
                }

                // The key is passed boxed as Object, unlike the three calls above, which pass it
                // as it is.
                DB.BUS_LinkOggettiCategorie_Collection bUS_LinkOggettiCategorie_CollectionDB = DB.BUS_LinkOggettiCategorie.GetAllCollection((Object)BUS_ConnessioniDB.AziendaBusiness);
                if (bUS_LinkOggettiCategorie_CollectionDB != null)
                {
                    foreach (DB.BUS_LinkOggettiCategorie bUS_LinkOggettiCategorie in bUS_LinkOggettiCategorie_CollectionDB)
                    {
                        bUS_LinkOggettiCategorie.Delete();
                    }
                }
                // Returns the result of the row delete; the linked records above are removed even
                // when this returns 0.
                return BUS_ConnessioniDB.Delete();
            }
            catch (Exception ex)
            {
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString());
                return 0;
            }
        }


        /// <summary>
        ///  GetBUS_ConnessioniGestitiByDB  Renturn una istanza di ClsBUS_ConnessioniGestiti (classe costruita con le proprietà della classe di DB), partendo da una istanza di  classe di DB.
        /// </summary>
        /// <param name="tipiBUS_ConnessioniDB">Interna alla classe.</param>
        /// <returns>
        ///  Se non riesce torna Nullo.
        /// </returns>
        static ClsBusConnessioni GetBUS_ConnessioniGestitiByDB(BUS_Connessioni tipiBUS_ConnessioniDB)
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "GetBUS_ConnessioniGestitiByDB";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                //definisco l' oggetto di ritorno valorizzano le proprietà desiderate
                return new ClsBusConnessioni
                {
                     AziendaBusiness =  tipiBUS_ConnessioniDB.AziendaBusiness,
                     Descrizione = tipiBUS_ConnessioniDB.Descrizione,
                     DataBase = tipiBUS_ConnessioniDB.Db,
                     Login = tipiBUS_ConnessioniDB.Login,
                     Password = tipiBUS_ConnessioniDB.Password,
                     Server = tipiBUS_ConnessioniDB.Server,
                     isArcProc = (tipiBUS_ConnessioniDB.TipoArcProc == "S") ? true : false,
                     isBusiness = (tipiBUS_ConnessioniDB.DbBusiness == "S") ? true : false,
                     tipoDatabase = tipiBUS_ConnessioniDB.TipoDatabase
                };
            }
            catch (Exception ex)
            {
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString());
                return null;
            }
        }
        /// <summary>
        ///  ValorizzaRecordBUS_ConnessioniByDB  Renturn una istanza ClsBUS_ConnessioniGestiti (classe interna), partendo da una ClsBUS_Connessioni (Oggetto della classe corrente .
        /// </summary>
        /// <returns>
        ///  Se non riesce torna Nullo.
        /// </returns>
        private DB.BUS_Connessioni ValorizzaRecordBUS_ConnessioniByDB(
            )
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "ValorizzaRecordBUS_ConnessioniByDB";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                //definisco l' oggetto di ritorno valorizzando le proprietà desiderate
                return new DB.BUS_Connessioni
                {
                    Descrizione = this.Descrizione ,
                    AziendaBusiness = this.AziendaBusiness,
                    Server = Server,
                    Db = this.DataBase,
                    Login = login,
                    Password = this.Password,
                    TipoArcProc = this.IsArcProc?"S":"N",
                    DbBusiness = this.isBusiness?"S":"N",
                    TipoDatabase = this.TipoDatabase
                };
            }
            catch (Exception ex)
            {
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString());
                return null;
            }
        }
     

        /// <summary>
        /// Metodo che valida i dati  prima degli inserimenti o aggiornamenti
        /// </summary>
        /// <returns></returns>
        public bool ValidaDati()
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "ValidaDati";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //controlli di obbligatorietà
                if (aziendaBusiness == null || aziendaBusiness == String.Empty)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, "Il nome azienda non può essere nullo.", ClsStrutture.enumTipoErrore.ApplicationError);
                    return false;
                }
                
                // Login is mandatory only when TipoDatabase is "sqlserver", compared trimmed and
                // case-insensitively. TipoDatabase must not be null here, or the exception is
                // caught and the method returns false.
                if ((login == null || login == String.Empty) && TipoDatabase.Trim().ToLower() == "sqlserver")
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, "Il login non può essere nullo.", ClsStrutture.enumTipoErrore.ApplicationError);
                    return false;
                }

                if (server == null || server == String.Empty)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, "Il nome server non può essere nullo.", ClsStrutture.enumTipoErrore.ApplicationError);
                    return false;
                }

                if (dB == null || dB == String.Empty)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, "In nome database  non può essere nullo.", ClsStrutture.enumTipoErrore.ApplicationError);
                    return false;
                }

                // Descrizione must not be null, or Length throws and the catch returns false; 100
                // characters pass, 101 fail.
                if (Descrizione.Length > 100)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, "La descrizione del database non può superare i 100 caratteri.", ClsStrutture.enumTipoErrore.ApplicationError);
                    return false;
                }
               
                ////controlli di dipendenza
                if (this.isBusiness)
                {
                    // This opens a real connection, so validating a business record is slower and
                    // depends on the server being reachable.
                    if (!ValidaConnessione())
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, "Attenzione database business non valido.", ClsStrutture.enumTipoErrore.ApplicationError);
                        return false;
                    }

                    if (aziendaBusiness.Trim().ToLower() != this.DataBase.Trim().ToLower())
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, "Attenzione nome database business e nome azienda  devono coincidere.", ClsStrutture.enumTipoErrore.ApplicationError);
                        return false;
                    }

                   
                }

                return true;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ApplicationError);
                return false;
            }
        }

        public bool ValidaConnessione()
        {
            string strerrore = string.Empty;
            bool BConnessioneValida = false;
            
            // Returns true only when the test call succeeds and the out flag BConnessioneValida is set.
            bool BRetVal = DB.BUS_Connessioni.TestConnessione(this.isArcProc,this.isBusiness,this.server,this.dB,this.login,this.password,this.TipoDatabase, out BConnessioneValida);
            return BRetVal && BConnessioneValida;
        }

        public bool TestConnessione(out bool bConnessioneValida)
        {
            string strerrore = string.Empty;
             // The return value and the out flag are passed back separately, so callers can tell
             // the result of the call apart from whether the connection is valid.
             bool BRetVal = DB.BUS_Connessioni.TestConnessione(this.isArcProc, this.isBusiness, this.server, this.dB, this.login, this.password, this.TipoDatabase, out bConnessioneValida);
             return BRetVal;
        }


        /// <summary>
        /// Metodo che torna l'indice di aggiornamento del file di aggiornamento
        /// </summary>
        /// <param name="strErrore"></param>
        /// <returns></returns>
        public static int GetIndexFileAggiornamentoBusiness(ref string strErrore)
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "GetIndexFileAggiornamentoBusiness";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // The update index is read from the "AggBusiness" folder under the application
                // path, for non-ArcProc databases only.
                string strPath = ClsFramework.PATH_APPLICAZIONE + "AggBusiness";

                return DB.BUS_Connessioni.GetIndexFileAggiornamentoBusiness(strPath, out strErrore);

            }
            catch (Exception ex)
            {
                // -1 signals failure to callers, which check for a negative index.
                strErrore = ex.ToString();
                return -1;
            }
        }


        /// <summary>
        /// CheckAggiornamentiBusinessFile -- Metodo che controlla se ci sono aggioramenti per un database business
        /// </summary>
        /// <param name="codazienda">codazienda</param>
        /// <param name="bAggiornamentiDisponibili">bool</param>
        /// <param name="strErrore"></param>
        /// <returns></returns>
        public static bool CheckAggiornamentiBusinessFile(string codazienda,ref bool bAggiornamentiDisponibili, ref string strErrore)
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "CheckAggiornamentiBusinessFile";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Reset first so that an early return never leaves a stale true in the caller's
                // variable.
                bAggiornamentiDisponibili = false;

                //controllo indice aggiornamento
                int indexFile = GetIndexFileAggiornamentoBusiness(ref strErrore);
                // A negative index means an error; strErrore has already been set by the call
                // above.
                if (indexFile < 0)
                    return false;

                ClsBusConnessioni clsBus = new ClsBusConnessioni();

                // Updates are pending when the highest order applied to this company is below the
                // index found in the update files, e.g. 12 applied and 15 available gives true.
                if (DB.BUS_Connessioni.GetMaxOrdineBusness(codazienda) < indexFile)
                    bAggiornamentiDisponibili = true;

               

                return true;

            }
            catch (Exception ex)
            {
                strErrore = ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// CheckAggiornamentiBusinessFile -- Metodo che controlla se ci sono aggioramenti per tutti i database business
        /// </summary>
        /// <param name="bAggiornamentiDisponibili">bool</param>
        /// <param name="strErrore"></param>
        /// <returns></returns>
        public static bool CheckAggiornamentiBusinessFile(ref bool bAggiornamentiDisponibili, ref string strErrore)
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "CheckAggiornamentiBusinessFile";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                bAggiornamentiDisponibili = false;

                //controllo indice aggiornamento
                int indexFile = GetIndexFileAggiornamentoBusiness(ref strErrore);
                if (indexFile < 0)
                    return false;

                ClsBusConnessioni clsBus = new ClsBusConnessioni();
                //controllo indice max aggiornamento database business
                ClsBusConnessioni.BUS_Connessioni_Collection collection = clsBus.GetAllCollection(false);
                // A null collection means the read failed and was already reported; the method
                // still returns true with no updates flagged.
                if (collection != null)
                {
                    foreach (ClsBusConnessioni clsBusDitta in collection)
                    {
                        // Stops at the first company with pending updates; the others are not
                        // checked.
                        if (DB.BUS_Connessioni.GetMaxOrdineBusness(clsBusDitta.AziendaBusiness) < indexFile)
                        {
                            bAggiornamentiDisponibili = true;
                            return true;
                        }
                    }
                }               

                // true means the check ran, not that updates exist; read bAggiornamentiDisponibili
                // for that.
                return true;

            }
            catch (Exception ex)
            {
                strErrore = ex.ToString();
                return false;
            }
        }

        public bool AggiornamentoBusiness(string idDbBusiness,bool bSimulazione, bool bArcProc, ref string strErrore)
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "CreaCollegamentiDatabaseBusiness";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            string strErr = string.Empty;
            try
            {
                string strPath = ClsFramework.PATH_APPLICAZIONE;
                // ArcProc databases take their update scripts from a separate folder from business
                // ones.
                if (bArcProc)
                    strPath += "AggBusinessArcProc";
                else
                    strPath += "AggBusiness";

                // Errors from the update call are returned in strErrore and not sent to the
                // message manager; only exceptions are reported there.
                if (DB.BUS_Connessioni.AggiornamentoBusiness(idDbBusiness, bSimulazione ,strPath, out strErrore))                                   
                    return true;                               
                return false;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString());
                return false;
            }
        }
        public bool CreaCollegamentiDatabaseBusiness(string idDbBusiness)
        {
            //Nome del metodo attuale per il log
            const String NomeMetodo = "CreaCollegamentiDatabaseBusiness";
            String Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            string strErr = string.Empty;
            try
            {
                // The link definitions are read from the "Agg\XML" folder under the application
                // path.
                string strPath = ClsFramework.PATH_APPLICAZIONE + "Agg\\XML";

                if (DB.BUS_Connessioni.CreaCollegamentiBusiness(idDbBusiness, strPath, out strErr))
                    return true;
                // On failure the error text from the DB call is sent to the message manager under
                // this instance's sender group.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, strErr);
                return false;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString());
                return false;
            }
        }

        
    }
}
