/*
 * Holds one schedule row of DB.DIFF_Schedulazione as a bindable object, and also acts as the
 * service that loads, creates, saves and deletes such rows. Each data property setter (all but
 * isChange and isNew) sets the isChange flag and raises PropertyChanged when its value really
 * changes, so a bound form sees edits; loading and saving reset the flag afterwards.
 * setDIFF_Schedulazione_New returns a fresh object with defaults and isNew set.
 * setDIFF_Schedulazione_Save validates an object and writes it as an insert or an update inside a
 * transaction. GetDIFF_Schedulazione() fills the in-memory list that GetDIFF_SchedulazioneIndex
 * reads by position, and caught errors are reported through ClsGestioneMessaggi with
 * senderStatico.
 */
using System;
using System.Collections.Generic;
using GestoreMessaggi;
using Utility;

using System.ComponentModel;

using DB;



namespace GestoreFramework
{
    public class clsDIFF_Schedulazione : Cls_Base, INotifyPropertyChanged
    {
        #region "campi privati"
        private const string NomeClasse = "ClsDIFF_Schedulazione";
        private int? _id;
        private string _login;
        private string _password;
        private DateTime? _dataIni;
        private DateTime? _dataFine;
        private string _dittaBF;
        private string _oggettoBusiness;
        private string _elencoTipiDoc;
        private string _codIni;
        private string _codFine;
        private bool _assMultipla;
  
        public static object senderStatico;
        /// <summary>
        /// Dirty flag. NotifyPropertyChanged sets it on any real change; save, load and delete
        /// clear it on the instance they are called on.
        /// </summary>
        private bool _isChange = false;
        /// <summary>
        /// Marks an object not yet stored. setDIFF_Schedulazione_New sets it, and a successful save
        /// clears it on the saved object.
        /// </summary>
        private bool _isNew = false;


        public bool isChange
        {
            get { return _isChange; }
            set { _isChange = value; }
        }


        public bool isNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }


        /// <summary>
        /// The setter only notifies when the value differs; the lifted comparison on int? treats
        /// null and 0 as different values.
        /// </summary>
        public int? id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    NotifyPropertyChanged("id");
                }
            }
        }

        public string Login
        {
            get { return _login; }
            set
            {
                if (_login != value)
                {
                    _login = value;
                    NotifyPropertyChanged("Login");
                }
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    NotifyPropertyChanged("Password");
                }
            }
        }

        public DateTime? DataIni
        {
            get { return _dataIni; }
            set
            {
                if (_dataIni != value)
                {
                    _dataIni = value;
                    NotifyPropertyChanged("DataIni");
                }
            }
        }

        public DateTime? DataFine
        {
            get { return _dataFine; }
            set
            {
                if (_dataFine != value)
                {
                    _dataFine = value;
                    NotifyPropertyChanged("DataFine");
                }
            }
        }
        public string  DittaBF
        {
            get { return _dittaBF; }
            set
            {
                if (_dittaBF != value)
                {
                    _dittaBF = value;
                    NotifyPropertyChanged("dittaBF");
                }
            }
        }
        public string OggettoBusiness
        {
            get { return _oggettoBusiness; }
            set
            {
                if (_oggettoBusiness != value)
                {
                    _oggettoBusiness = value;
                    NotifyPropertyChanged("OggettoBusiness");
                }
            }
        }
        public string ElencoTipiDoc
        {
            get { return _elencoTipiDoc; }
            set
            {
                if (_elencoTipiDoc != value)
                {
                    _elencoTipiDoc = value;
                    NotifyPropertyChanged("ElencoTipiDoc");
                }
            }
        }

        
        public string CodIni
        {
            get { return _codIni; }
            set
            {
                if (_codIni != value)
                {
                    _codIni = value;
                    NotifyPropertyChanged("codIni");
                    
                }
            }
        }

        public string CodFine
        {
            get { return _codFine; }
            set
            {
                if (_codFine != value)
                {
                    _codFine = value;
                    NotifyPropertyChanged("codFine");
                    
                }
            }
        }


        public bool assMultipla
        {
            get { return _assMultipla; }
            set
            {
                if (_assMultipla != value)
                {
                    _assMultipla = value;
                    NotifyPropertyChanged("assMultipla");

                }
            }
        }


        #endregion


        #region "Event"

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region "Costruttori"
        public clsDIFF_Schedulazione()
        {
            ;
        }
        public clsDIFF_Schedulazione(object sender)
            : base(sender)
        {
            ;
        }
        #endregion

        #region "Funzioni"
        /// <summary>
        /// Central step for all data setters. It marks the object changed before notifying
        /// listeners, so a handler that reads isChange already sees true.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            _isChange = true;
            OnPropertyChanged(new PropertyChangedEventArgs(info));
        }

        /// <summary>
        /// Raises PropertyChanged with new arguments carrying the same property name. With no
        /// subscribers nothing is raised, but the caller has already set isChange.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(e.PropertyName));
            }
        }


        /// <summary>
        /// Saves clsDiffSche, not this instance. An id of exactly 0 means a new row: its Id comes
        /// from DB.DIFF_Schedulazione.getMaxid() and an insert command is queued; otherwise the
        /// existing id is kept and an update is queued. getMaxid runs before validation, so it is
        /// called even when validation then fails. On success the id is written back to clsDiffSche
        /// and its isNew is cleared; false means either a validation message or a caught exception.
        /// </summary>
        public bool setDIFF_Schedulazione_Save(clsDIFF_Schedulazione clsDiffSche)
        {

            string NomeFunzione = ("SetDIFF_Schedulazione");
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);

            // Examples: id 0 gives an insert, while id 5 or null gives an update using that id.
            bool salvataggioNew = ((clsDiffSche.id == 0) && (clsDiffSche.id != null));



            try
            {
                this.isNew = false;
                BranotorSqlCommandCollection TnetCommand;
                TnetCommand = new BranotorSqlCommandCollection();

                DIFF_Schedulazione DIFF_Schedulazione = new DIFF_Schedulazione();

                if (salvataggioNew)
                {
                    DIFF_Schedulazione.Id = DB.DIFF_Schedulazione.getMaxid();
                }
                else
                {
                    DIFF_Schedulazione.Id = clsDiffSche.id;
                }

                if (this.validate(clsDiffSche) == true)
                {
                    DIFF_Schedulazione.Login = clsDiffSche.Login;
                    DIFF_Schedulazione.Password = clsDiffSche.Password;
                    DIFF_Schedulazione.DataIni = clsDiffSche.DataIni;
                    DIFF_Schedulazione.DataFine = clsDiffSche.DataFine;
                    DIFF_Schedulazione.DittaBF = clsDiffSche.DittaBF;
                    DIFF_Schedulazione.OggettoBusiness = clsDiffSche.OggettoBusiness;
                    DIFF_Schedulazione.ElencoTipiDoc = clsDiffSche.ElencoTipiDoc;
                    DIFF_Schedulazione.codIni = clsDiffSche.CodIni;
                    DIFF_Schedulazione.codFine = clsDiffSche.CodFine;

                    // The DB column holds "S" or "N"; the load methods map these back to the bool.
                    DIFF_Schedulazione.assMultipla = (clsDiffSche.assMultipla == true) ? "S" : "N";

                    if (salvataggioNew)
                        TnetCommand.AddCommand(DIFF_Schedulazione.GetInsertCommand());
                    else
                        TnetCommand.AddCommand(DIFF_Schedulazione.GetUpdateCommand());

                    // Only one command is queued, so the transaction covers just this insert or
                    // update. The id is copied back only after the transaction runs without
                    // throwing.
                    BranotorSql.ExecuteTransaction(TnetCommand);
                    clsDiffSche.id = DIFF_Schedulazione.Id;
                    clsDiffSche.isNew = false;

                    // Clears the flag on this instance, which may be a different object from
                    // clsDiffSche; the saved object's own isChange is left as it was.
                    this.isChange = false;
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return false;
            }



        }

        /// <summary>
        /// Stops at the first failure and reports it as information, with a code from clsErrori.
        /// DittaBF and Login are rejected only when empty, so null passes. OggettoBusiness is
        /// rejected only when null, so an empty string passes.
        /// </summary>
        private Boolean validate(clsDIFF_Schedulazione obj)
        {
            string NomeFunzione = ("validate");
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);

            if (obj.DittaBF == string.Empty)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico ,Chiamante, clsErrori.enumTipoErrore.DITTA_DIFF_ERR, ClsStrutture.enumTipoErrore.INFORMAZIONE);
                return false;
            }

            if (obj.Login == string.Empty)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico ,Chiamante, clsErrori.enumTipoErrore.LOGIN_DIFF_ERR, ClsStrutture.enumTipoErrore.INFORMAZIONE);
                return false;
            }

            if (obj.OggettoBusiness == null)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico ,Chiamante, clsErrori.enumTipoErrore.OGGETTO_DIFF_ERR, ClsStrutture.enumTipoErrore.INFORMAZIONE);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Builds a new object instead of changing this one. Its id is 0, so the save inserts it.
        /// Login comes from ClsFramework.UtenteBusiness, and DittaBF comes from the DittaBed of the
        /// ClsBusDitte record matching ClsFramework.DittaBusiness and AziendaBusiness.
        /// OggettoBusiness is "DOC_MAG", and the remaining fields get fixed defaults. If that
        /// ClsBusDitte lookup yields null, reading DittaBed throws and the method returns null.
        /// </summary>
        public clsDIFF_Schedulazione setDIFF_Schedulazione_New()
        {
                       
            string NomeFunzione = ("SetDIFF_Schedulazione");
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);

            try
            {

                clsDIFF_Schedulazione Clsdiff = new clsDIFF_Schedulazione();

                Clsdiff.id = 0; 
                Clsdiff.Login = ClsFramework.UtenteBusiness; 
                Clsdiff.Password = string.Empty;  
                Clsdiff.DataIni = System.DateTime.Now;  
                Clsdiff.DataFine = Convert.ToDateTime("2099/12/31"); 
                Clsdiff.DittaBF = ClsBusDitte.GetByDittaBusiness(ClsFramework.DittaBusiness,ClsFramework.AziendaBusiness).DittaBed; 
                Clsdiff.OggettoBusiness = "DOC_MAG";
                Clsdiff.ElencoTipiDoc = string.Empty; 
                Clsdiff.CodIni = "0";
                Clsdiff.CodFine = "999999999";
                Clsdiff.isNew = true;  // passo alla forma in new mode
                Clsdiff.assMultipla = false;
                // The setters above have already flagged the new object; this line also flags the
                // calling instance.
                this.isChange = true;
                return Clsdiff;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico,Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }

        }
        
        /// <summary>
        /// Reads the list built by the last GetDIFF_Schedulazione() call; before any load the list
        /// is empty, so any index returns null. A negative index throws. After a failed load m_coll
        /// is null, so this also throws.
        /// </summary>
        public clsDIFF_Schedulazione GetDIFF_SchedulazioneIndex(int index)
        {
            if (index >= m_coll.Count)
            {
                return null;
            }
            else
            {
                return m_coll[index];
            }
        }

        /// <summary>
        /// Loads the row with this id into this instance through the property setters, so
        /// PropertyChanged fires for each field that changes; it then clears isChange and returns
        /// this. When no row matches, the current values stay and this is still returned.
        /// assMultipla becomes true only for "S"; a null column throws, and the method returns
        /// null.
        /// </summary>
        public clsDIFF_Schedulazione GetDIFF_Schedulazione(int id)
        {
            string NomeFunzione = ("GetoDiffSche");
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                DIFF_Schedulazione diffDB = DIFF_Schedulazione.GetByPk(id);

                if (diffDB != null)
                {
                    this.id = diffDB.Id;
                    this.Login = diffDB.Login;
                    Password = diffDB.Password;
                    DataIni = diffDB.DataIni;
                    DataFine = diffDB.DataFine;
                    CodIni = diffDB.codIni;
                    CodFine = diffDB.codFine;
                    DittaBF = diffDB.DittaBF;
                    OggettoBusiness = diffDB.OggettoBusiness;
                    ElencoTipiDoc = diffDB.ElencoTipiDoc;
                    assMultipla = (diffDB.assMultipla.Equals("S")? true: false);
                }
                this.isChange = false;
                return this;
            }
            catch (System.Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }


        /// <summary>
        /// Cache filled by GetDIFF_Schedulazione() and read by GetDIFF_SchedulazioneIndex. Each
        /// load replaces it with a new list, and a failed load sets it to null.
        /// </summary>
        private List<clsDIFF_Schedulazione> m_coll = new List<clsDIFF_Schedulazione>();   
        /// <summary>
        /// Rebuilds m_coll from every DB row, in the order DB.DIFF_Schedulazione.GetAllCollection
        /// returns them. It returns that same list object, so any changes the caller makes to it
        /// also show up in GetDIFF_SchedulazioneIndex.
        /// </summary>
        public List<clsDIFF_Schedulazione> GetDIFF_Schedulazione()
        {
            string NomeFunzione = "GetDIFF_SchedulazioneTranneCorrente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeFunzione);
            DIFF_Schedulazione_Collection DIFF_DBColl = new DIFF_Schedulazione_Collection();
            m_coll = new List<clsDIFF_Schedulazione>();

            try
            {
                DIFF_DBColl = DB.DIFF_Schedulazione.GetAllCollection();

                if (m_coll != null)
                {
                    foreach (DIFF_Schedulazione x in DIFF_DBColl)
                    {
                        clsDIFF_Schedulazione y = new clsDIFF_Schedulazione();

                        y.id = x.Id;
                        y.Login = x.Login;
                        y.Password = x.Password;
                        y.DataIni = x.DataIni;
                        y.DataFine = x.DataFine;
                        y.DittaBF = x.DittaBF;
                        y.OggettoBusiness = x.OggettoBusiness;
                        y.ElencoTipiDoc = x.ElencoTipiDoc;
                        y.CodIni = x.codIni;
                        y.CodFine = x.codFine;
                        // Here anything but "N", including null, maps to true, while the
                        // single-row load maps only "S" to true.
                        y.assMultipla = (x.assMultipla == "N" ? false : true);

                        m_coll.Add(y); 
                    }
                    
                }
                this.isChange = false;
            }
            catch (System.Exception ex)
            {
                m_coll = null;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
            }
            return m_coll;
        }

        /// <summary>
        /// Deletes the row with this id. If GetByPk yields no row, the Delete call throws; the
        /// error is reported and false is returned.
        /// </summary>
        public Boolean EliminaDIFF_Schedulazione(int id)
        {
            
            string NomeFunzione = ("EliminaUtente");
            string Chiamante = Cls_Base.GetChiamante(NomeClasse,NomeFunzione);
            Boolean esito = true;

            try
            {
                DB.DIFF_Schedulazione title = DIFF_Schedulazione.GetByPk(id);
                title.Delete();
                this.isChange = false;
            }
            catch (System.Exception ex)
            {
                esito = false;
                ClsGestioneMessaggi.GeneraErrore(senderStatico,Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
            }
            return esito;

        }
        /// <summary>
        /// Passes the table and column, together with ClsFramework.AziendaBusiness, to
        /// DB_InfoBus.ChekCampo and returns its string unchanged. There is no try/catch, so its
        /// exceptions reach the caller.
        /// </summary>
        public string checkField(string TableName, string ColumnName)
        {
            string decodifica = DB_InfoBus.ChekCampo(TableName, ColumnName,ClsFramework.AziendaBusiness);
            return decodifica;
        }

        #endregion

    }
}
