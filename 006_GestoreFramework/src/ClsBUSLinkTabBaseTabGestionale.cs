/*
 * Business-layer object for one row that links a base table, identified by AziendaBusiness and
 * CodTabBase, to a table of the management system, with an optional WHERE filter, a company-code
 * field and an active flag. GetByPK and both GetAllCollection overloads read rows from the DB
 * layer and copy each one into an instance through GetLinkTabBaseTabGestionaleGestitiByDB. Insert,
 * Update and Delete go the other way through ValorizzaRecordLinkTabBaseTabGestionaleGestitiByDB.
 * The field-level links hang off LinkCampi, which rereads them on every access, and Delete removes
 * them before the row itself. MessaggioValida gathers all validation failures into one text, and
 * ValidaDati turns that text into a reported business error.
 */
using System;
using System.Collections.Generic;
using Utility;
using GestioneMessaggi = GestoreMessaggi.ClsGestioneMessaggi;

namespace GestoreFramework
{
    public class ClsBUSLinkTabBaseTabGestionale : Cls_Base
    {
        #region Public Property And Private Member

        /// <summary>
        /// Class name handed to GetChiamante together with each method name, so that error reports
        /// identify where they came from.
        /// </summary>
        private const string NomeClasse = "ClsBUSLinkTabBaseTabGestionale";

        /// <summary>
        /// Sender used by the static methods GetByPK and GetLinkTabBaseTabGestionaleGestitiByDB
        /// when they report errors, because they have no instance senderPerGestore to pass.
        /// </summary>
        static Object senderStatico;

        private string aziendaBusiness;
        private int? codTabBase;
        private string descrTabBase;
        private string tabellaGestionale;
        private string filtroWhere;
        private string campoCodiceDittaGestionale;
        private bool attivo;
        private bool isNew;
        /// <summary>
        /// Cached field links. MessaggioValida reuses this collection when it is already set, but
        /// the LinkCampi getter replaces it with a fresh read on every access.
        /// </summary>
        private ClsBUSLinkCampiTabBaseCampiGestionale.BUS_LinkCampiTabBaseCampiGestionale_Collection linkCampi = null;


        /// <summary>
        /// Gets or sets the AziendaBusiness value for.
        /// </summary>
        public string AziendaBusiness
        {
            get
            {
                return aziendaBusiness;
            }
            set
            {
                aziendaBusiness = value;
            }
        }
        /// <summary>
        /// Gets or sets the CodTabBase value for.
        /// </summary>
        public int? CodTabBase
        {
            get
            {
                return codTabBase;
            }
            set
            {
                codTabBase = value;
            }
        }
        /// <summary>
        /// Gets or sets the DescrTabBase value for.
        /// </summary>
        public string DescrTabBase
        {
            get
            {
                return descrTabBase;
            }
            set
            {
                descrTabBase = value;
            }
        }
        /// <summary>
        /// Gets or sets the TabellaGestionale value for.
        /// </summary>
        public string TabellaGestionale
        {
            get
            {
                return tabellaGestionale;
            }
            set
            {
                tabellaGestionale = value;
            }
        }

        /// <summary>
        /// WHERE condition for the management table. When it is not the empty string,
        /// MessaggioValida has ClsFiltro.ChekFiltro test it against TabellaGestionale for the
        /// company.
        /// </summary>
        public string FiltroWhere
        {
            get
            {
                return filtroWhere;
            }
            set
            {
                filtroWhere = value;
            }
        }

        /// <summary>
        /// Gets or sets the CampoCodiceDittaGestionale value for.
        /// </summary>
        public string CampoCodiceDittaGestionale
        {
            get
            {
                return campoCodiceDittaGestionale;
            }
            set
            {
                campoCodiceDittaGestionale = value;
            }
        }
        /// <summary>
        /// Gets or sets the Attivo value for.
        /// </summary>
        public bool Attivo
        {
            get
            {
                return attivo;
            }
            set
            {
                attivo = value;
            }
        }
        /// <summary>
        /// Neither DB mapping below reads or writes this flag, so it stays false unless a caller
        /// sets it.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return isNew;
            }
            set
            {
                isNew = value;
            }
        }
        /// <summary>
        /// Every read goes to the database: a value stored through the setter lasts only until the
        /// next get. CodTabBase.Value throws InvalidOperationException when CodTabBase is null, so
        /// this property needs a key first.
        /// </summary>
        public ClsBUSLinkCampiTabBaseCampiGestionale.BUS_LinkCampiTabBaseCampiGestionale_Collection LinkCampi
        {
            get
            {
                // Runs before the read, so whatever it changes for this company and CodTabBase is
                // already stored when GetAllCollection reloads the links.
                ClsBUSLinkCampiTabBaseCampiGestionale.AggiornaDescrizione(AziendaBusiness, CodTabBase.Value);
                ClsBUSLinkCampiTabBaseCampiGestionale objDb = new ClsBUSLinkCampiTabBaseCampiGestionale();
                linkCampi = objDb.GetAllCollection(AziendaBusiness,CodTabBase.Value);
                return linkCampi;
            }
            set
            {
                linkCampi = value;
            }
        }

        /// <summary>
        /// List of link rows. TotaleRighePerPaginazione is a paging total kept apart from Count; it
        /// is 0 until a caller assigns it.
        /// </summary>
        [Serializable]
        public class BUS_LinkTabBaseTabGestionale_Collection : List<ClsBUSLinkTabBaseTabGestionale>
        {
            private int _totaleRighePerPaginazione = 0;
            public BUS_LinkTabBaseTabGestionale_Collection()
            { 
            }
            public int TotaleRighePerPaginazione
            {
                get
                {
                    return _totaleRighePerPaginazione;
                }
                set
                {
                    _totaleRighePerPaginazione = value;
                }
            }
        }

        #endregion

        #region COSTRUTTORE
        public ClsBUSLinkTabBaseTabGestionale()
            :base()
        {
        }
        public ClsBUSLinkTabBaseTabGestionale(Object sender)
            : base(sender)
        {
        }
        #endregion

        #region Funzioni Pubbliche
        /// <summary>
        /// Returns all validation problems joined by line breaks, or the empty string when every
        /// check passes. The first check sets the text and each later one appends a newline plus
        /// its message. For example, a valid company with a missing description gives a result that
        /// starts with a line break. ValidaDati only compares the result with the empty string.
        /// </summary>
        public string MessaggioValida()
        {
            string nomeFunzione = "MessaggioValida";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            string strMsgErrore = "";
            // Logs a separator and the four main values before any check, so each call leaves a
            // trace in the custom log even when validation passes.
            strMsgErrore = "------------------------------------"; 
            GestoreFiles.ClsGestoreFiles.CustomLog(strMsgErrore);
            strMsgErrore = "Tabella Business File:" + this.descrTabBase;
            GestoreFiles.ClsGestoreFiles.CustomLog(strMsgErrore);
            strMsgErrore = "Tabella Gestionale:" + this.TabellaGestionale;
            GestoreFiles.ClsGestoreFiles.CustomLog(strMsgErrore);
            strMsgErrore = "Campo Gestionale:" + this.CampoCodiceDittaGestionale;
            GestoreFiles.ClsGestoreFiles.CustomLog(strMsgErrore);
            strMsgErrore = "Filtro Gestionale:" + this.filtroWhere;
            GestoreFiles.ClsGestoreFiles.CustomLog(strMsgErrore);
            string strMessaggio = string.Empty;
            try
            {

                if ((this.aziendaBusiness == null | this.aziendaBusiness == string.Empty))
                {
                    strMessaggio = "Il nome azienda non può essere nullo.";
                }
                if (!this.codTabBase.HasValue)
                {
                    strMessaggio += Environment.NewLine + "La tabella base non può essere nulla.";
                }
                if ((this.descrTabBase == null | this.descrTabBase == string.Empty))
                {
                    strMessaggio += Environment.NewLine + "La Descrizione tabella  essere nulla.";
                }
                if ((this.tabellaGestionale == null | this.tabellaGestionale == string.Empty))
                {
                    strMessaggio += Environment.NewLine + "In nome tabella gestionale  non può essere nullo.";
                }
                string nomeTestata = "";

                // Reads the columns of TabellaGestionale for the company. An empty column list is
                // reported as the table not existing.
                ClsFiltro objDbFiltro = new ClsFiltro();
                ClsFiltro.clsFiltro_Collection collDbFiltro = objDbFiltro.GetAllCololumns(AziendaBusiness, TabellaGestionale);
                if (collDbFiltro.Count == 0)
                {
                    strMessaggio += Environment.NewLine + @"La tabella del gestionale " + TabellaGestionale + " non esiste";
                }
                if (this.filtroWhere != string.Empty)
                {
                    if (!objDbFiltro.ChekFiltro(AziendaBusiness, this.filtroWhere, this.TabellaGestionale))
                    {
                        strMessaggio += Environment.NewLine + @"Il filtro non è corretto.";
                    }
                }
                // Loads the links through LinkCampi only when no cached collection exists. With a
                // null CodTabBase that getter throws, and the catch below returns the exception
                // text as the message, so validation still fails.
                if (this.linkCampi == null)
                {
                    this.linkCampi = this.LinkCampi;
                }

                // Appends each link's own ValidaDatiMessaggio text on a new line, skipping links
                // that return the empty string.
                foreach (ClsBUSLinkCampiTabBaseCampiGestionale item in this.linkCampi)
                {
                    string strMessaggioCampo = item.ValidaDatiMessaggio();
                    if (strMessaggioCampo != "") strMessaggio +=   Environment.NewLine + strMessaggioCampo;

                }

               // Also logs the final message, whether it is empty or not.
               GestoreFiles.ClsGestoreFiles.CustomLog(strMessaggio);
                return strMessaggio;
            }
            catch (Exception ex)
            {
                // The exception text becomes the validation message. Because it is never empty,
                // ValidaDati treats it as a failure.
                return ex.ToString();
            }
        }

        /// <summary>
        /// Returns true only when MessaggioValida returns the empty string. Otherwise it reports
        /// the whole message as a BUSINESSEXCEPTION through the instance sender and returns false.
        /// </summary>
        public bool ValidaDati()
        {
            string nomeFunzione = "ValidaDati";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            string strMsgErrore = "";
            strMsgErrore = MessaggioValida();
            if (strMsgErrore == string.Empty)
            {
                GestoreFiles.ClsGestoreFiles.CustomLog("Validazione corretta");
                return true;
            }
            else
            {
                GestioneMessaggi.GeneraErrore(this.senderPerGestore, funzioneChiamante, strMsgErrore, ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return false;
            }
        }
        /// <summary>
        /// DuplicaAssociazioni
        /// </summary>
        public static bool DuplicaAssociazioni(string AziendaBusinessOrigine, string AziendaBusinessDestinazione)
        {
            // Passes both company names straight to the DB layer and returns its result. There is
            // no try/catch here, so exceptions reach the caller.
            return DB.BUS_LinkTabBaseTabGestionale.DuplicaAssociazioni(AziendaBusinessOrigine, AziendaBusinessDestinazione);
        }
        /// <summary>
        /// Aggiorna descrizione
        /// </summary>
        public static bool AggiornaDescrizione(string AziendaBusiness)
        {
            // Delegates to the DB layer's UpdateDescrizione for the given company without catching
            // exceptions.
            return DB.BUS_LinkTabBaseTabGestionale.UpdateDescrizione(AziendaBusiness);
        }
        /// <summary>
        /// Reads the company's rows from the DB layer and converts each one in order. On any
        /// exception the error is reported and null is returned instead of a collection, so callers
        /// must test for null as well as for an empty list.
        /// </summary>
        public BUS_LinkTabBaseTabGestionale_Collection GetAllCollection(string AziendaBusiness)
        {
            string nomeFunzione = "GetAllCollection";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                BUS_LinkTabBaseTabGestionale_Collection objColl = new BUS_LinkTabBaseTabGestionale_Collection();
                DB.BUS_LinkTabBaseTabGestionale_Collection objDBColl = DB.BUS_LinkTabBaseTabGestionale.GetAllCollection(AziendaBusiness);
                foreach (DB.BUS_LinkTabBaseTabGestionale objDB in objDBColl)
                {
                    objColl.Add(GetLinkTabBaseTabGestionaleGestitiByDB(objDB));
                }
                return objColl;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(this.senderPerGestore, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }

        /// <summary>
        /// Same flow as the overload above, but the DB read is called with no company argument.
        /// </summary>
        public BUS_LinkTabBaseTabGestionale_Collection GetAllCollection()
        {
            string nomeFunzione = "GetAllCollection";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                BUS_LinkTabBaseTabGestionale_Collection objColl = new BUS_LinkTabBaseTabGestionale_Collection();
                DB.BUS_LinkTabBaseTabGestionale_Collection objDBColl = DB.BUS_LinkTabBaseTabGestionale.GetAllCollection();
                foreach (DB.BUS_LinkTabBaseTabGestionale objDB in objDBColl)
                {
                    objColl.Add(GetLinkTabBaseTabGestionaleGestitiByDB(objDB));
                }
                return objColl;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(this.senderPerGestore, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }

        /// <summary>
        /// Returns null both when no row matches and after a reported exception; only the second
        /// case produces an error report, sent through senderStatico. The Object parameters go to
        /// the DB lookup unchanged.
        /// </summary>
        public static ClsBUSLinkTabBaseTabGestionale GetByPK(Object par_AziendaBusiness, Object par_CodTabBase)
        {
            string nomeFunzione = "GetByPK";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.BUS_LinkTabBaseTabGestionale objDB = DB.BUS_LinkTabBaseTabGestionale.GetByPk(par_AziendaBusiness, par_CodTabBase);
                if (objDB != null)
                {
                    return GetLinkTabBaseTabGestionaleGestitiByDB(objDB);
                }
                return null;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(senderStatico, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }

        /// <summary>
        /// Builds a DB record from the current properties and returns the DB Insert result. After a
        /// reported exception it returns 0. ValidaDati is not called here.
        /// </summary>
        public int Insert()
        {
            string nomeFunzione = "Insert";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.BUS_LinkTabBaseTabGestionale objDB = ValorizzaRecordLinkTabBaseTabGestionaleGestitiByDB();
                return objDB.Insert();
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(this.senderPerGestore, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return 0;
            }
        }

        /// <summary>
        /// Same flow as Insert: the DB record is rebuilt from the properties on each call, and 0 is
        /// returned after a reported exception.
        /// </summary>
        public int Update()
        {
            string nomeFunzione = "Update";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.BUS_LinkTabBaseTabGestionale objDB = ValorizzaRecordLinkTabBaseTabGestionaleGestitiByDB();
                return objDB.Update();
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(this.senderPerGestore, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return 0;
            }
        }

        /// <summary>
        /// Deletes the dependent field links first and the row afterwards. The links come from
        /// LinkCampi, so they are reread from the database and need a non-null CodTabBase;
        /// otherwise the exception is reported and 0 returned before any Delete runs.
        /// </summary>
        public int Delete()
        {
            string nomeFunzione = "Delete";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                ClsBUSLinkCampiTabBaseCampiGestionale.BUS_LinkCampiTabBaseCampiGestionale_Collection Coll = this.LinkCampi;
                foreach (ClsBUSLinkCampiTabBaseCampiGestionale objClsLink in Coll)
                {
                    objClsLink.Delete();
                }

                DB.BUS_LinkTabBaseTabGestionale objDB = ValorizzaRecordLinkTabBaseTabGestionaleGestitiByDB();
                return objDB.Delete();
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(this.senderPerGestore, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return 0;
            }
        }


        #endregion
        #region Funzioni Private
        /// <summary>
        /// Attivo becomes true only for the string "S"; "N", null or any other value all give
        /// false. LinkCampi and IsNew are left unset. On an exception the error goes through
        /// senderStatico and null is returned, and the GetAllCollection loops add that null to
        /// their collection.
        /// </summary>
        private static ClsBUSLinkTabBaseTabGestionale GetLinkTabBaseTabGestionaleGestitiByDB(DB.BUS_LinkTabBaseTabGestionale tipoDB)
        {
            string nomeFunzione = "GetLinkTabBaseTabGestionaleGestitiByDB";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                ClsBUSLinkTabBaseTabGestionale item = new ClsBUSLinkTabBaseTabGestionale()
                {
                      Attivo = (tipoDB.Attivo == "S" ? true : false)
                    , AziendaBusiness = tipoDB.AziendaBusiness
                    , CampoCodiceDittaGestionale =tipoDB.CampoCodiceDittaGestionale
                    , CodTabBase =tipoDB.CodTabBase
                    , DescrTabBase =tipoDB.DescrTabBase
                    , FiltroWhere = tipoDB.FiltroWhere
                    , TabellaGestionale = tipoDB.TabellaGestionale
                };
                return item;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(senderStatico, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }
     
        /// <summary>
        /// Reverse of the mapping above: true is written as "S" and false as "N". A row read with
        /// any other Attivo value is therefore saved back as "N".
        /// </summary>
        private DB.BUS_LinkTabBaseTabGestionale ValorizzaRecordLinkTabBaseTabGestionaleGestitiByDB()
        {
            string nomeFunzione = "ValorizzaRecordMetadatoByDB";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.BUS_LinkTabBaseTabGestionale item = new DB.BUS_LinkTabBaseTabGestionale()
                {
                      Attivo = (Attivo ? "S" : "N")
                    , AziendaBusiness = AziendaBusiness
                    , CampoCodiceDittaGestionale = CampoCodiceDittaGestionale
                    , CodTabBase = CodTabBase
                    , DescrTabBase = DescrTabBase
                    , FiltroWhere = FiltroWhere
                    , TabellaGestionale = TabellaGestionale
                };
                return item;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(this.senderPerGestore, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }
        #endregion
    }
}
