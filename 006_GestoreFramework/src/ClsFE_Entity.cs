/*
 * Pairs a CodGestionale code with a CodFE code in one of several tables, chosen by an
 * FE_TabellaDecodifica value, and moves that pair between this class and the matching DB.FE_*
 * class. Each instance operation switches on the table kind. Valida checks the codes, GetObj
 * copies the fields into a new object of the matching DB class, and Insert, Update and Delete run
 * the chosen operation on that object, treating any result other than -1 as success.
 * GetAllCollection loads every row of one table into a ClsFE_Entity_Collection and clears IsNew on
 * each entry. Valida calls ChekEsistenza only while IsNew is true, so entries loaded through
 * GetAllCollection skip the duplicate-key check. Only the document-type kind carries the category,
 * the NumCampoDoc* fields and idCartellaDocEasy; every other kind copies just CodFE and
 * CodGestionale.
 */
using System;
using Utility;
using GestoreMessaggi;
using System.Data;


namespace GestoreFramework
{
	public class ClsFE_Entity : Cls_Base
    {
    	#region Proprieta' della classe

        /// <summary>
        /// Key passed to ChekEsistenza. Valida requires it to be non-empty and at most 10
        /// characters long.
        /// </summary>
        private string _CodGestionale;
        private string _CodFE;
        /// <summary>
        /// Starts at 0, which Valida treats as "no category" for FE_TipoDocumento. GetObj copies it
        /// into the record's CodiceCategoria property.
        /// </summary>
        private int _CodCategoria = 0;
        /// <summary>
        /// The six NumCampoDoc* values reach storage only for FE_TipoDocumento. Null means unset,
        /// and GetAllCollection leaves a value null when its column text does not parse as an
        /// integer.
        /// </summary>
        private Nullable<Int32> _NumCampoDocData;
        private Nullable<Int32> _NumCampoDocNum;
        private Nullable<Int32> _NumCampoDocTipo;
        private Nullable<Int32> _NumCampoDocCliente;
        private Nullable<Int32> _NumCampoDocClienteRagioneSociale;
        private Nullable<Int32> _NumCampoDocSerie;
        /// <summary>
        /// True by default, so an entity built in code gets the duplicate-key check in Valida.
        /// GetAllCollection sets it to false for every row it loads.
        /// </summary>
        private bool _IsNew = true;
        /// <summary>
        /// Starts as an empty string rather than null. GetObj sends it only with FE_TipoDocumento.
        /// </summary>
        private string _idCartellaDocEasy = "";

        public string CodGestionale
        {
            get { return _CodGestionale; }
            set { _CodGestionale = value; }
        }
        
        public string CodFE
        {
            get { return _CodFE; }
            set { _CodFE = value; }
        }

        public int CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }

        public Nullable<Int32> NumCampoDocData
        {
            get { return _NumCampoDocData; }
            set { _NumCampoDocData = value; }
        }

        public Nullable<Int32> NumCampoDocNum
        {
            get { return _NumCampoDocNum; }
            set { _NumCampoDocNum = value; }
        }

        public Nullable<Int32> NumCampoDocTipo
        {
            get { return _NumCampoDocTipo; }
            set { _NumCampoDocTipo = value; }
        }

        public Nullable<Int32> NumCampoDocCliente
        {
            get { return _NumCampoDocCliente; }
            set { _NumCampoDocCliente = value; }
        }

        public Nullable<Int32> NumCampoDocClienteRagioneSociale
        {
            get { return _NumCampoDocClienteRagioneSociale; }
            set { _NumCampoDocClienteRagioneSociale = value; }
        }

        public Nullable<Int32> NumCampoDocSerie
        {
            get { return _NumCampoDocSerie; }
            set { _NumCampoDocSerie = value; }
        }

        public string idCartellaDocEasy
        {
            get { return _idCartellaDocEasy; }
            set { _idCartellaDocEasy = value; }
        }
        

        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion

        #region Costruttori

        public ClsFE_Entity()
        {
               
        }

        public ClsFE_Entity(object senderPerGestore)
            :base(senderPerGestore)
        {
        }

        /// <summary>
        /// Passed to GetChiamante together with each method's name to build the caller label used
        /// in error reports.
        /// </summary>
        private const string NomeClasse = "ClsFE_Entity";
        /// <summary>
        /// Hides the base member with a static field. Insert, Update, Delete, GetAllCollection and
        /// ChekEsistenza report exceptions through it, while Valida uses the instance's
        /// senderPerGestore.
        /// </summary>
        public static new object senderStatico;

        #endregion

        #region Metodi SHARED

        /// <summary>
        /// Runs its checks in a fixed order and stops at the first failure, returning false with
        /// error holding the message. When bVisualizzaMsg is true, the same message is also raised
        /// through GeneraErrore. The order is: CodGestionale present, CodGestionale at most 10
        /// characters, no stored row with that key when the entity is new, CodFE present, and a
        /// nonzero category for FE_TipoDocumento. Example: an 11-character CodGestionale fails on
        /// length before any lookup runs.
        /// </summary>
        public bool Valida(FE_TabellaDecodifica tipo, bool bVisualizzaMsg, out string error)
        {
            string NomeFunzione = "Valida";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);
            // Cleared first, so a successful run leaves error as an empty string.
            error = "";
            try
            {
                if (string.IsNullOrEmpty(CodGestionale))
                {
                    if (bVisualizzaMsg)
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Cod Gestionale obbligatorio", ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                    error = "Cod Gestionale obbligatorio";
                    return false;
                }

                // A length of 10 passes and 11 fails. Because the null and empty case has already
                // returned, the ToString call here always has a string to work on.
                if (CodGestionale.ToString().Length > 10)
                {
                    if (bVisualizzaMsg)
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Cod Gestionale lunghezza massima 10 caratteri.", ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                    error = "Cod Gestionale lunghezza massima 10 caratteri";
                    return false;
                }

                // Only new entries are looked up, because an entry being edited would otherwise
                // find its own key already stored and fail as a duplicate.
                if (IsNew)
                {
                    // ChekEsistenza returns false when its lookup throws, so a failed lookup lets
                    // validation continue rather than stopping it here.
                    if (ChekEsistenza(CodGestionale, tipo))
                    {
                        if (bVisualizzaMsg)
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Cod Gestionale già inserito", ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                        error = "Cod Gestionale già inserito";
                        return false;
                    }

                }

                if (string.IsNullOrEmpty(CodFE))
                {
                    if (bVisualizzaMsg)
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Cod FE obbligatorio", ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                    error = "Cod FE obbligatorio";
                    return false;
                }

                // Only the document-type table requires a category; every other kind passes once
                // CodFE is present.
                if(tipo==FE_TabellaDecodifica.FE_TipoDocumento)
                {
                    if (CodCategoria == 0)
                    {
                        if (bVisualizzaMsg)
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Categoria  obbligatoria", ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                        error = "Categoria  obbligatoria";
                        return false;
                    }
                }
                
                return true;
            }
            catch (Exception ex)
            {
                // An exception is always reported, whatever bVisualizzaMsg says, and in that case
                // error keeps the empty value set at the start.
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return false;
            }
        }

        /// <summary>
        /// Builds a fresh object with GetObj and calls its Update, returning true unless that call
        /// yields -1. An unknown kind returns false without any call. Each cast must match the type
        /// GetObj creates for the same kind, so a new kind has to be added to both switches, and
        /// likewise to Insert and Delete.
        /// </summary>
        public bool Update(FE_TabellaDecodifica tipo)
        {

            string NomeFunzione = "Update";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                switch (tipo)
                {
                    case FE_TabellaDecodifica.FE_CausalePagamento:
                        return (((DB.FE_CausalePagamento)GetObj(tipo)).Update()!=-1);

                    case FE_TabellaDecodifica.FE_CondizioniPagamento:
                        return (((DB.FE_CondizioniPagamento)GetObj(tipo)).Update()!=-1);

                    case FE_TabellaDecodifica.FE_ModalitaPagamento:
                        return (((DB.FE_ModalitaPagamento)GetObj(tipo)).Update()!=-1);

                    case FE_TabellaDecodifica.FE_Natura:
                        return (((DB.FE_Natura)GetObj(tipo)).Update()!=-1);

                    case FE_TabellaDecodifica.FE_TipoCassa:
                        return (((DB.FE_TipoCassa)GetObj(tipo)).Update()!=-1);

                    case FE_TabellaDecodifica.FE_TipoDocumento:
                        return (((DB.FE_TipoDocumento)GetObj(tipo)).Update() != -1);

                    case FE_TabellaDecodifica.FE_TipoRitenuta:
                        return (((DB.FE_TipoRitenuta)GetObj(tipo)).Update()!=-1);


                    default:
                        return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast, is reported through the static sender
                // and turns into false.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return false;
            }

        }

        /// <summary>
        /// Returns a new object of the DB class for the given kind, filled from this entity's
        /// current fields, or null for a kind it does not list. The object is rebuilt on every
        /// call, so later changes to this entity never reach an object already returned.
        /// </summary>
        private object GetObj(FE_TabellaDecodifica tipo)
        {

            switch (tipo)
            {
                case FE_TabellaDecodifica.FE_CausalePagamento:
                    return new DB.FE_CausalePagamento()
                    {
                        CodFE = this.CodFE,
                        CodGestionale = this.CodGestionale
                    };

                case FE_TabellaDecodifica.FE_CondizioniPagamento:
                    return new DB.FE_CondizioniPagamento()
                    {
                        CodFE = this.CodFE,
                        CodGestionale = this.CodGestionale
                    };


                case FE_TabellaDecodifica.FE_ModalitaPagamento:
                    return new DB.FE_ModalitaPagamento()
                    {
                        CodFE = this.CodFE,
                        CodGestionale = this.CodGestionale
                    };

                case FE_TabellaDecodifica.FE_Natura:
                    return new DB.FE_Natura()
                    {
                        CodFE = this.CodFE,
                        CodGestionale = this.CodGestionale
                    };

                case FE_TabellaDecodifica.FE_TipoCassa:
                    return new DB.FE_TipoCassa()
                    {
                        CodFE = this.CodFE,
                        CodGestionale = this.CodGestionale
                    };

                // The only kind that carries more than the two codes. CodCategoria is sent as
                // CodiceCategoria, and null NumCampoDoc* values are passed through unchanged.
                case FE_TabellaDecodifica.FE_TipoDocumento:
                    return new DB.FE_TipoDocumento()
                    {
                        CodFE = this.CodFE,
                        CodGestionale = this.CodGestionale,
                        CodiceCategoria=this.CodCategoria,
                        NumCampoDocData = this.NumCampoDocData,
                        NumCampoDocNum = this.NumCampoDocNum,
                        NumCampoDocTipo = this.NumCampoDocTipo,
                        NumCampoDocCliente = this.NumCampoDocCliente,
                        NumCampoDocClienteRagioneSociale = this.NumCampoDocClienteRagioneSociale,
                        NumCampoDocSerie = this.NumCampoDocSerie,
                        idCartellaDocEasy = this.idCartellaDocEasy
                        

                    };

                case FE_TabellaDecodifica.FE_TipoRitenuta:
                    return new DB.FE_TipoRitenuta()
                    {
                        CodFE = this.CodFE,
                        CodGestionale = this.CodGestionale
                    };
                default:
                    return null;
            }

        }

        /// <summary>
        /// Uses the same dispatch as Update. The object handed to Delete carries all the current
        /// fields, not only the key.
        /// </summary>
        public bool Delete(FE_TabellaDecodifica tipo)
        {

            string NomeFunzione = "Delete";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                switch (tipo)
                {
                    case FE_TabellaDecodifica.FE_CausalePagamento:
                        return (((DB.FE_CausalePagamento)GetObj(tipo)).Delete()!=-1);

                    case FE_TabellaDecodifica.FE_CondizioniPagamento:
                        return (((DB.FE_CondizioniPagamento)GetObj(tipo)).Delete() != -1);

                    case FE_TabellaDecodifica.FE_ModalitaPagamento:
                        return (((DB.FE_ModalitaPagamento)GetObj(tipo)).Delete() != -1);

                    case FE_TabellaDecodifica.FE_Natura:
                        return (((DB.FE_Natura)GetObj(tipo)).Delete()!=-1);

                    case FE_TabellaDecodifica.FE_TipoCassa:
                        return (((DB.FE_TipoCassa)GetObj(tipo)).Delete()!=-1);

                    case FE_TabellaDecodifica.FE_TipoDocumento:
                        return (((DB.FE_TipoDocumento)GetObj(tipo)).Delete() != -1);

                    case FE_TabellaDecodifica.FE_TipoRitenuta:
                        return (((DB.FE_TipoRitenuta)GetObj(tipo)).Delete()!=-1);

                    default:
                        return false;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return false;
            }

        }

        /// <summary>
        /// Does not call Valida itself, so validation is a separate step done before this one.
        /// Success again means a result other than -1.
        /// </summary>
        public bool Insert(FE_TabellaDecodifica tipo)
        {

            string NomeFunzione = "Insert";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                switch (tipo)
                {
                    case FE_TabellaDecodifica.FE_CausalePagamento:
                        return (((DB.FE_CausalePagamento)GetObj(tipo)).Insert()!=-1);

                    case FE_TabellaDecodifica.FE_CondizioniPagamento:
                        return (((DB.FE_CondizioniPagamento)GetObj(tipo)).Insert()!=-1);

                    case FE_TabellaDecodifica.FE_ModalitaPagamento:
                        return (((DB.FE_ModalitaPagamento)GetObj(tipo)).Insert()!=-1);

                    case FE_TabellaDecodifica.FE_Natura:
                        return (((DB.FE_Natura)GetObj(tipo)).Insert()!=-1);

                    case FE_TabellaDecodifica.FE_TipoCassa:
                        return (((DB.FE_TipoCassa)GetObj(tipo)).Insert()!=-1);

                    case FE_TabellaDecodifica.FE_TipoDocumento:
                        return (((DB.FE_TipoDocumento)GetObj(tipo)).Insert() != -1);

                    case FE_TabellaDecodifica.FE_TipoRitenuta:
                        return (((DB.FE_TipoRitenuta)GetObj(tipo)).Insert()!=-1);

                    default:
                        return false;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return false;
            }

        }

        /// <summary>
        /// Static. Picks the full-table read for the kind and converts each DataRow into a
        /// ClsFE_Entity. Each column is read only if the table has it, so kinds without a category
        /// or NumCampoDoc* columns leave those values at 0, null or an empty string. Returns an
        /// empty collection for an unknown kind or a table with no rows, and null when any step
        /// throws.
        /// </summary>
        public static ClsFE_Entity_Collection GetAllCollection(FE_TabellaDecodifica tipo)
        {
            string NomeFunzione = "GetAllCollection";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // Stays null for a kind with no case below, which leads to an empty collection
                // rather than an error.
                DataTable dt = null;
                switch (tipo)
                {
                    case FE_TabellaDecodifica.FE_CausalePagamento:
                        dt = DB.FE_CausalePagamento.GetAllDatatable();
                        break;

                    case FE_TabellaDecodifica.FE_CondizioniPagamento:
                        dt = DB.FE_CondizioniPagamento.GetAllDatatable();
                        break;

                    case FE_TabellaDecodifica.FE_ModalitaPagamento:
                        dt = DB.FE_ModalitaPagamento.GetAllDatatable();
                        break;

                    case FE_TabellaDecodifica.FE_Natura:
                        dt = DB.FE_Natura.GetAllDatatable();
                        break;

                    case FE_TabellaDecodifica.FE_TipoCassa:
                        dt = DB.FE_TipoCassa.GetAllDatatable();
                        break;

                    case FE_TabellaDecodifica.FE_TipoDocumento:
                        dt = DB.FE_TipoDocumento.GetAllDatatable();
                        break;

                    case FE_TabellaDecodifica.FE_TipoRitenuta:
                        dt = DB.FE_TipoRitenuta.GetAllDatatable();
                        break;
                }

                ClsFE_Entity_Collection coll = new ClsFE_Entity_Collection();

                if (dt != null)
                    if (dt.Rows.Count > 0)
                    {
                        ClsFE_Entity cls;
                        // A single parse target shared by all the TryParse calls. It is only read
                        // right after a successful parse.
                        int tmp;
                        foreach (DataRow row in dt.Rows)
                        {
                            cls = new ClsFE_Entity();
                            // Contains guards every column access, so reading a table that lacks a
                            // column does not throw.
                            if (dt.Columns.Contains("CodFE"))
                            {
                                cls.CodFE = row["CodFE"].ToString();
                                
                            }

                            if (dt.Columns.Contains("CodGestionale"))
                            {
                                cls.CodGestionale = row["CodGestionale"].ToString();
                                
                            }

                            if (dt.Columns.Contains("CodiceCategoria"))
                            {
                                // int.Parse throws on an empty or non-numeric value. That sends
                                // control to the catch, and the whole call then returns null
                                // instead of a partial collection.
                                cls.CodCategoria = int.Parse(row["CodiceCategoria"].ToString());
                                
                            }

                            if (dt.Columns.Contains("NumCampoDocData"))
                            {
                                // Reset to null before parsing, so text that fails TryParse, such
                                // as the empty string a DBNull gives from ToString, leaves the
                                // value null. Text "12" becomes 12.
                                cls.NumCampoDocData = null;
                                if (int.TryParse(row["NumCampoDocData"].ToString(), out tmp))
                                    cls.NumCampoDocData = tmp;
                            }

                            if (dt.Columns.Contains("NumCampoDocNum"))
                            {
                                cls.NumCampoDocNum = null;
                                if (int.TryParse(row["NumCampoDocNum"].ToString(), out tmp))
                                    cls.NumCampoDocNum = tmp;
                            }

                            if (dt.Columns.Contains("NumCampoDocTipo"))
                            {
                                cls.NumCampoDocTipo = null;
                                if (int.TryParse(row["NumCampoDocTipo"].ToString(), out tmp))
                                    cls.NumCampoDocTipo = tmp;
                            }

                            if (dt.Columns.Contains("NumCampoDocCliente"))
                            {
                                cls.NumCampoDocCliente = null;
                                if (int.TryParse(row["NumCampoDocCliente"].ToString(), out tmp))
                                    cls.NumCampoDocCliente = tmp;
                            }

                            if (dt.Columns.Contains("NumCampoDocClienteRagioneSociale"))
                            {
                                cls.NumCampoDocClienteRagioneSociale = null;
                                if (int.TryParse(row["NumCampoDocClienteRagioneSociale"].ToString(), out tmp))
                                    cls.NumCampoDocClienteRagioneSociale = tmp;
                            }

                            if (dt.Columns.Contains("NumCampoDocSerie"))
                            {
                                cls.NumCampoDocSerie = null;
                                if (int.TryParse(row["NumCampoDocSerie"].ToString(), out tmp))
                                    cls.NumCampoDocSerie = tmp;
                            }
                            if (dt.Columns.Contains("idCartellaDocEasy"))
                            {
                                // Copied as text; a DBNull value becomes an empty string.
                                cls.idCartellaDocEasy = row["idCartellaDocEasy"].ToString();

                            }
                            // Loaded rows are marked as not new, so that saving them later skips
                            // the duplicate-key lookup in Valida.
                            cls.IsNew = false;
                            coll.Add(cls);
                        }
                    }

                return coll;
               
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return null;
            }
        }

        /// <summary>
        /// Returns true when the kind's GetByPk gives a non-null result for codGest. Returns false
        /// for an unknown kind, and also when the lookup throws, after reporting the exception. A
        /// caller therefore cannot tell "not found" apart from "lookup failed".
        /// </summary>
        public static bool ChekEsistenza(string codGest, FE_TabellaDecodifica tipo)
        {
            string NomeFunzione = "ChekEsistenza";
            String Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                switch (tipo)
                {
                    case FE_TabellaDecodifica.FE_CausalePagamento:
                        return DB.FE_CausalePagamento.GetByPk(codGest) != null;
                        

                    case FE_TabellaDecodifica.FE_CondizioniPagamento:
                        return DB.FE_CondizioniPagamento.GetByPk(codGest) != null;

                    case FE_TabellaDecodifica.FE_ModalitaPagamento:
                        return DB.FE_ModalitaPagamento.GetByPk(codGest) != null;

                    case FE_TabellaDecodifica.FE_Natura:
                        return DB.FE_Natura.GetByPk(codGest)!=null;

                    case FE_TabellaDecodifica.FE_TipoCassa:
                        return DB.FE_TipoCassa.GetByPk(codGest)!=null;

                    case FE_TabellaDecodifica.FE_TipoDocumento:
                        return DB.FE_TipoDocumento.GetByPk(codGest)!=null;

                    case FE_TabellaDecodifica.FE_TipoRitenuta:
                        return DB.FE_TipoRitenuta.GetByPk(codGest)!=null;
                    default: return false;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE_GRAVE);
                return false;
            }

        }
        #endregion
    }

    /// <summary>
    /// A list of entities plus a paging total. GetAllCollection never sets that total, so
    /// collections it returns keep 0.
    /// </summary>
    [Serializable]
    public class ClsFE_Entity_Collection : System.Collections.Generic.List<ClsFE_Entity>
    {
        private int _totaleRighePerPaginazione = 0;

        public ClsFE_Entity_Collection()
        {
        }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }


}
