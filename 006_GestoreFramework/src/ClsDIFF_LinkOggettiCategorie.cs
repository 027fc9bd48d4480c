/*
 * Wraps the stored links that tie a company, an object code, an object type, a category, a series
 * and a register into an editable business object. The instance CRUD methods turn the fields into
 * a DIFF_LinkOggettiCategorie record through ValorizzaRecordByDB and hand it to the DB layer. The
 * lookups copy DB collections into the nested collection type. The static routines check, create
 * and copy links between companies, using DIFF_Link_CampiOggetto_CampiCategoria for field links
 * and company copies. Nearly every method catches its own exceptions, reports them through
 * ClsGestioneMessaggi.GeneraErrore and returns null, 0 or false, so callers must check return
 * values instead of expecting exceptions.
 */
using System;
using System.Collections.Generic;
using Utility;
using DB;
using GestoreMessaggi;
using GestoreFiles;

namespace GestoreFramework
{
    /// <summary>
    /// Business counterpart of a DIFF_LinkOggettiCategorie row. The constructor that takes a sender
    /// passes it on to Cls_Base.
    /// </summary>
    public class ClsDIFF_LinkOggettiCategorie : Cls_Base
    {
        #region [Class Property]

        //Costanti
        private const string NomeClasse = "ClsDIFF_LinkOggettiCategorie";
        /// <summary>
        /// Shared by every instance and read by the static routines and several lookups when they
        /// report errors. It stays null unless a caller assigns it.
        /// </summary>
        public static object senderStatico = null;

        //Variabili
        private string _AziendaBusiness;
        /// <summary>
        /// Together with the type, category, series and register, these six values make up the key
        /// that GetByPK sends to the DB layer.
        /// </summary>
        private string _CodOggetto;
        /// <summary>
        /// Written directly by GetDitteGestitiByDB. Every other path goes through the guarded
        /// TipologiaOggetto setter.
        /// </summary>
        private string _TipologiaOggetto;
        /// <summary>
        /// A null category is written to the DB record as 0 by ValorizzaRecordByDB, and
        /// NN_CodCategoria reads it as 0.
        /// </summary>
        private Nullable<int> _CodCategoria;
        private string _Serie;
        private string _Registro;
        /// <summary>
        /// Starts true for objects built in code. GetByAziendaBusCodOggetto sets it to false, and
        /// GetDitteGestitiByDB and GetLinkCategoriaTabGestionaleGestitiByDB copy it from the
        /// record.
        /// </summary>
        private bool _IsNew = true;

        #endregion

        #region [Class Costructors]

        //Costruttore 
        public ClsDIFF_LinkOggettiCategorie()
            : base()
        {
        }

        //Costruttore 
        public ClsDIFF_LinkOggettiCategorie(object sender)
            : base(sender)
        {
        }

        #endregion

        #region [Get-Set]

        /// <summary>
        /// A plain setter, but the TipologiaOggetto setter reads this field when it queries, so
        /// assign the company first.
        /// </summary>
        public string AziendaBusiness
        {
            get { return _AziendaBusiness; }
            set { _AziendaBusiness = value; }
        }
        /// <summary>
        /// Also read by the TipologiaOggetto setter's query, so assign it before the type.
        /// </summary>
        public string CodOggetto
        {
            get { return _CodOggetto; }
            set { _CodOggetto = value; }
        }
        /// <summary>
        /// The type is locked once any stored link exists for the current company and object code.
        /// </summary>
        public string TipologiaOggetto
        {
            get { return _TipologiaOggetto; }
            set
            {
                //se è presenta associazione con un altro tipo oggetto
                if (value != string.Empty &&
                    value != null &&
                    value != _TipologiaOggetto &&
                    _TipologiaOggetto != null &&
                    _TipologiaOggetto != string.Empty)
                {
                    // Runs a DB query on every such assignment, using whatever _AziendaBusiness
                    // and _CodOggetto hold at that moment.
                    DIFF_LinkOggettiCategorie_Collection linkCategoria = DIFF_LinkOggettiCategorie.GetByAziendaBusCodOggetto(_AziendaBusiness, _CodOggetto);
                    // Example: the type is "A" and one link is stored for this company and object.
                    // Assigning "B" returns here, the property keeps "A", and the caller gets no
                    // error or signal.
                    if (linkCategoria.Count > 0) return; //nn aggiorno il tipletto
                }
                _TipologiaOggetto = value;
            }
        }

        /// <summary>
        /// Accepts null. MessaggioValida rejects null, and the DB mapping turns it into 0.
        /// </summary>
        public Nullable<int> CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }
        public string Serie
        {
            get { return _Serie; }
            set { _Serie = value; }
        }
        public string Registro
        {
            get { return _Registro; }
            set { _Registro = value; }
        }

        /// <summary>
        /// Proprietà utilizzata per restituire il valore dell'id della categoria NOT NULL value
        /// </summary>
        public int NN_CodCategoria
        {
            // Gives 0 when the category is null, and also 0 if the conversion throws, so callers
            // never see null here.
            get
            {
                try { return _CodCategoria == null ? 0 : System.Convert.ToInt32(_CodCategoria); }
                catch { return 0; }
            }
        }

        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion

        #region [Class Methods]

        #region [Routine CRUD di Business]

        /// <summary>
        /// Uses the current instance's six key fields and returns a new object, not this one. It
        /// returns null when no record matches or when the query throws, in which case the error is
        /// reported through senderStatico.
        /// </summary>
        public ClsDIFF_LinkOggettiCategorie GetByPK(object codice)
        {
            const string NomeMetodo = "GetByPK";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //RECUPERO CATEGORIA
                DIFF_LinkOggettiCategorie cat = DIFF_LinkOggettiCategorie.GetByPk(_AziendaBusiness, _CodOggetto, _TipologiaOggetto, _CodCategoria, _Serie, Registro);
                //creo oggetti Business            
                if (cat != null) return GetDitteGestitiByDB(cat);
                // A missing record is not reported as an error, only returned as null.
                return null;
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return null; }
        }

        /// <summary>
        /// Returns the DB layer's Insert result. Any exception gives 0, which
        /// CreazioneAssociazioneCategorie_OggettiGestionale treats as failure.
        /// </summary>
        public int Insert()
        {
            const string NomeMetodo = "Insert";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //Inserimento
                DIFF_LinkOggettiCategorie rec = ValorizzaRecordByDB();
                return rec.Insert();
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return 0; }
        }

        /// <summary>
        /// Sends the full current field set to the DB layer. The key fields must already match the
        /// stored row, because this object holds no separate original key. Returns 0 on exception.
        /// </summary>
        public int Update()
        {
            const string NomeMetodo = "Update";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //Aggiornamento
                DIFF_LinkOggettiCategorie rec = ValorizzaRecordByDB();
                return rec.Update();
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return 0; }
        }

        /// <summary>
        /// Uses the same record mapping as Insert. Returns false on exception as well as when the
        /// DB layer reports false.
        /// </summary>
        public bool Delete()
        {
            const string NomeMetodo = "Delete";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //Cancellazione
                DIFF_LinkOggettiCategorie rec = ValorizzaRecordByDB();
                return rec.Delete();
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return false; }
        }

        /// <summary>
        /// Writes the backing fields directly, skipping the TipologiaOggetto setter so that mapping
        /// never triggers its DB query. Returns null if reading the record throws.
        /// </summary>
        private ClsDIFF_LinkOggettiCategorie GetDitteGestitiByDB(DIFF_LinkOggettiCategorie ditteDB)
        {
            const string NomeMetodo = "GetDitteGestitiByDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //trasferisco tutto in business 
                ClsDIFF_LinkOggettiCategorie ditBus = new ClsDIFF_LinkOggettiCategorie();
                // The DB record's values are assigned without conversion.
                ditBus._AziendaBusiness = ditteDB.AziendaBusiness;
                ditBus._CodCategoria = ditteDB.CodCategoria;
                ditBus._CodOggetto = ditteDB.CodOggetto;
                ditBus._IsNew = ditteDB.IsNew;
                ditBus._Serie = ditteDB.Serie;
                ditBus._TipologiaOggetto = ditteDB.TipologiaOggetto;
                ditBus._Registro = ditteDB.Registro;
                return ditBus;
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return null; }

        }

        /// <summary>
        /// The reverse of GetDitteGestitiByDB, shared by Insert, Update and Delete so that all
        /// three send identical field values.
        /// </summary>
        private DIFF_LinkOggettiCategorie ValorizzaRecordByDB()
        {
            const string NomeMetodo = "ValorizzaRecordByDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Creo un record di DB valorizzandolo in base ai valori della classe Business
                DIFF_LinkOggettiCategorie DitteDB = new DIFF_LinkOggettiCategorie();
                DitteDB.AziendaBusiness = _AziendaBusiness;
                // Null becomes 0 here, so a link saved without a category is stored with category
                // 0.
                DitteDB.CodCategoria = (_CodCategoria == null ? 0 : _CodCategoria);
                DitteDB.CodOggetto = _CodOggetto;
                DitteDB.IsNew = _IsNew;
                DitteDB.Serie = _Serie;
                DitteDB.TipologiaOggetto = _TipologiaOggetto;
                DitteDB.Registro = _Registro;
                return DitteDB;
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return null; }
        }
        #endregion

        /// <summary>
        /// A List of business links with one extra value, TotaleRighePerPaginazione, for paging
        /// totals. None of the lookups in this class set it, so it stays 0 unless a caller assigns
        /// it.
        /// </summary>
        [Serializable()]
        public class ClsDIFF_LinkOggettiCategorie_Collection : List<ClsDIFF_LinkOggettiCategorie>
        {
            #region [Class Property]

            //Costanti
            private const string NomeClasse = "ClsDIFF_LinkOggettiCategorie_Collection";
            /// <summary>
            /// Belongs to the nested collection type and is separate from the outer class's
            /// senderStatico. The outer methods report through their own field.
            /// </summary>
            public static object senderStatico = null;
            //variabile per gestire la paginazione 
            int _totaleRighePerPaginazione = 0;
            #endregion
            #region [Class Costructors]

            public ClsDIFF_LinkOggettiCategorie_Collection()
                : base()
            {
            }

            #endregion

            #region [Get-Set]

            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
            #endregion
        }

        /// <summary>
        /// Returns an empty collection when the DB layer gives null, and returns null only when an
        /// exception is caught. Callers must handle both.
        /// </summary>
        public ClsDIFF_LinkOggettiCategorie.ClsDIFF_LinkOggettiCategorie_Collection GetByAziendaBusCodOggetto(object aziendaBusiness, object codOggetto)
        {
            const string NomeMetodo = "GetByAziendaBusCodOggetto";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //RECUPERO CATEGORIA

                DIFF_LinkOggettiCategorie_Collection cat = DIFF_LinkOggettiCategorie.GetByAziendaBusCodOggetto(aziendaBusiness, codOggetto);

                //creo oggetti Business
                ClsDIFF_LinkOggettiCategorie_Collection ditBus = new ClsDIFF_LinkOggettiCategorie_Collection();
                // Returning the empty collection here keeps the null result for real errors.
                if (cat == null) return ditBus;
                ClsDIFF_LinkOggettiCategorie dtmp;
                foreach (DIFF_LinkOggettiCategorie ditDB in cat)
                {
                    dtmp = new ClsDIFF_LinkOggettiCategorie();
                    // ToString throws if the stored company is null. The catch then makes the
                    // whole call return null, even if other rows were read.
                    dtmp.AziendaBusiness = ditDB.AziendaBusiness.ToString();
                    dtmp.CodCategoria = ditDB.CodCategoria;
                    dtmp.CodOggetto = ditDB.CodOggetto;
                    // Goes through the setter on a fresh object whose type is still null, so no
                    // lock query runs.
                    dtmp.TipologiaOggetto = ditDB.TipologiaOggetto;
                    dtmp.Serie = ditDB.Serie;
                    dtmp.Registro = ditDB.Registro;
                    // Items read from the DB are marked as not new.
                    dtmp.IsNew = false;
                    ditBus.Add(dtmp);
                }
                return ditBus;
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return null; }
        }

        /// <summary>
        /// Same mapping as GetByAziendaBusCodOggetto with the type added as a filter. It is static
        /// and does not set IsNew, so its items keep the default true.
        /// </summary>
        public static ClsDIFF_LinkOggettiCategorie.ClsDIFF_LinkOggettiCategorie_Collection GetByAzCodOggTipOgg(object aziendaBusiness, object codOggetto, object tipologiaOggetto)
        {
            const string NomeMetodo = "GetByAziendaBusCodOggetto";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //RECUPERO CATEGORIA

                DIFF_LinkOggettiCategorie_Collection cat = DIFF_LinkOggettiCategorie.GetByAzCodOggTipOgg(aziendaBusiness, codOggetto, tipologiaOggetto);

                //creo oggetti Business
                ClsDIFF_LinkOggettiCategorie_Collection ditBus = new ClsDIFF_LinkOggettiCategorie_Collection();
                if (cat == null) return ditBus;
                ClsDIFF_LinkOggettiCategorie dtmp;
                // Each row becomes a new business object, filled through the property setters in
                // the order company, category, object code, then type.
                foreach (DIFF_LinkOggettiCategorie ditDB in cat)
                {
                    dtmp = new ClsDIFF_LinkOggettiCategorie();
                    dtmp.AziendaBusiness = ditDB.AziendaBusiness.ToString();
                    dtmp.CodCategoria = ditDB.CodCategoria;
                    dtmp.CodOggetto = ditDB.CodOggetto;
                    dtmp.TipologiaOggetto = ditDB.TipologiaOggetto;
                    dtmp.Serie = ditDB.Serie;
                    dtmp.Registro = ditDB.Registro;
                    ditBus.Add(dtmp);
                }
                return ditBus;
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return null; }
        }

        /// <summary>
        /// Maps every stored link through GetDitteGestitiByDB. If that helper fails for a row, its
        /// null result is added to the list as it is.
        /// </summary>
        public ClsDIFF_LinkOggettiCategorie.ClsDIFF_LinkOggettiCategorie_Collection GetAllCollection()
        {
            const string NomeMetodo = "GetAllCollection";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //RECUPERO CATEGORIA
                DIFF_LinkOggettiCategorie_Collection cat = DIFF_LinkOggettiCategorie.GetAllCollection();

                //creo oggetti Business
                ClsDIFF_LinkOggettiCategorie_Collection linkCategoriaBus = new ClsDIFF_LinkOggettiCategorie_Collection();
                // An empty collection means the DB layer returned null; a null result means an
                // exception was caught.
                if (cat == null) return linkCategoriaBus;
                foreach (DIFF_LinkOggettiCategorie categDB in cat)
                {
                    linkCategoriaBus.Add(GetDitteGestitiByDB(categDB));
                }
                return linkCategoriaBus;
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return null; }
        }

        /// <summary>
        /// Duplica tutte le associazioni del documento selezionato nell'azienda corrente alle aziende associate
        /// </summary>
        /// <returns></returns>
        public static bool DuplicaAssociazioniOggettoAziende(string dbBusinessOrigine, string dbBusinessDestinazione, string codOggetto)
        {
            // Returns false when ValidaDuplicazione rejects the pair or when the delegated copy
            // throws. Otherwise it returns true as soon as the delegated call completes.
            const string NomeMetodo = "DuplicaAssociazioniOggettoAziende";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //Validazioni - come prima cosa devo controllare di essermi spostato su un'azienda diversa
                if (ValidaDuplicazione(dbBusinessOrigine, dbBusinessDestinazione))
                {
                    // This call's own outcome is not read.
                    DIFF_Link_CampiOggetto_CampiCategoria.DuplicaAssociazioniOggettoAziende(dbBusinessOrigine, dbBusinessDestinazione, codOggetto);
                    return true;

                }
                else return false;


            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di inserimento duplicato Associazione Categorie-Oggetti x Ditte:" + ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return false; }
        }

        /// <summary>
        /// Routine per la duplicazione delle assoc categorie-documenti gestionali - singola chiamata
        /// </summary>
        /// <param name="dbBusinessOrigine">Azienda sorgente</param>
        /// <param name="dbBusinessDestinazione">Azienda di destinazione</param>
        /// <returns>true se la routine terminata correttamente</returns>
        public static bool DuplicaAssociazioneTraAziende(string dbBusinessOrigine, string dbBusinessDestinazione)
        {
            // Succeeds only if the DB routine returns true and also leaves errori empty. A true
            // result with error text is reported through ConVariabili and still gives false.
            const string NomeMetodo = "DuplicaAssociazioneTraAziende";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                string errori = string.Empty;
                if (DIFF_Link_CampiOggetto_CampiCategoria.DuplicaAssociazioneTraAziende(dbBusinessOrigine, dbBusinessDestinazione, out errori))
                {
                    // The text is compared to string.Empty, so the routine must leave errori
                    // non-null. A null would throw here and be caught below as an exception.
                    if (!errori.Equals(string.Empty))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.ConVariabili, ClsStrutture.enumTipoErrore.ERRORE, errori);
                        return false;
                    }
                    return true;
                }
                else return false;
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di elaborazione duplicazione impostazioni associazione con gestionale tra aziende:" + ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return false; }
        }

        /// <summary>
        /// Funzione di validazione data una routine di duplicazione
        /// </summary>
        /// <returns>true se le aziende di origine e destinazione sono diverse</returns>
        private static bool ValidaDuplicazione(string dbBusinessOrigine, string dbBusinessDestinazione)
        {
            // Compares the two company names with String.Equals, which is exact and
            // case-sensitive, so "AZ1" and "az1" count as different. Equal names raise warning
            // Error478 and return false. A null origin throws, is caught, and also returns false.
            const string NomeMetodo = "ValidaDuplicazione";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //azienda origine e destinazione diverse
                if (dbBusinessOrigine.Equals(dbBusinessDestinazione))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.Error478, ClsStrutture.enumTipoErrore.ATTENZIONE, new string[0]);
                    return false;
                }
                else return true;

            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di validazione duplicazione associazione categorie-oggetti tra aziende:" + ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return false; }
        }

        /// <summary>
        /// Valid only when MessaggioValida returns an empty string. Any text, including the
        /// exception text that MessaggioValida returns on failure, is reported through
        /// senderPerGestore as an error.
        /// </summary>
        public bool ValidaDati(bool bTipoOggettoObbligatorio)
        {
            const string NomeMetodo = "ValidaDati";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            string messaggi = "";

            messaggi = this.MessaggioValida(bTipoOggettoObbligatorio);

            if (messaggi == string.Empty)
            {
                // Logs every successful check.
                ClsGestoreFiles.CustomLog("Validazione corretta", false);
                return true;
            }
            else
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, messaggi, ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }
        
        /// <summary>
        /// Copies one link in three steps: check that it is not already stored, insert it, then
        /// recreate each field link found for it. Every exception is caught here without being
        /// reported and ends in false.
        /// </summary>
        public static bool DuplicaAssociazioneCategorieOggetto(int iCategoriaSel, string aziendaBus, string codiceOggetto, string strTipologiaOggetto, int iProgressivo, string tabellaGestionale,
            string serieSel, string registroSel)
        {
            bool bRet = true;
            try
            {
                // Passing true for the first flag turns on the duplicate check, so a link with the
                // same six values already stored stops the copy before anything is written.
                if (! ValidateAssociazioneCategorie_OggettiGestionale(iCategoriaSel, aziendaBus, codiceOggetto, strTipologiaOggetto, serieSel, registroSel, true, true, false))
                { 
                    return false;
                }

                // The incoming iProgressivo is replaced by the out value of the creation call.
                if (! CreazioneAssociazioneCategorie_OggettiGestionale(aziendaBus, codiceOggetto, iCategoriaSel, strTipologiaOggetto, serieSel, registroSel, false, false, false, out iProgressivo, tabellaGestionale))
                {
                    return false;
                }

                //recupero dati per progressivo categorie-oggetto - ricreazione campi tabella gestionale (e relative associazioni)
                DIFF_Link_CampiOggetto_CampiCategoria_Collection campiFitt = GetByTestata(aziendaBus, codiceOggetto, iCategoriaSel, iProgressivo, serieSel, registroSel);
                // A null collection would throw here and reach the catch, giving false.
                foreach (DIFF_Link_CampiOggetto_CampiCategoria tmpCampo in campiFitt)
                {
                    // Stops at the first field link that fails. Links already inserted, including
                    // the category link, stay in place.
                    if (!CreazioneAssociazioneCampiCategorie_CampiGestionale( aziendaBus,  codiceOggetto,  iProgressivo, iCategoriaSel,
                        serieSel, registroSel, tmpCampo.NomeCampoBus, Convert.ToInt32(tmpCampo.CodiceCampoBed)))
                    {
                        return false;
                    }
                }

                bRet = true;
            }
            catch (Exception)
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Reports any exception through senderStatico and returns null.
        /// </summary>
        public static DIFF_Link_CampiOggetto_CampiCategoria_Collection GetByTestata(object par_AziendaBusiness, object par_CodOggetto, object par_CodCategoria, object par_ProgressivoTipo, object par_Serie, object par_Registro)
        {
            const string NomeMetodo = "GetByTestata";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // The method's result is this new collection.
                return new DIFF_Link_CampiOggetto_CampiCategoria_Collection();
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return null; }
        }

        /// <summary>
        /// Inserts one category link for an object. When no table is given, the table name comes
        /// from the object's own record.
        /// </summary>
        public static bool CreazioneAssociazioneCategorie_OggettiGestionale(string codAzienda, string codOggetto, int codCategoria, string tipologiaOggetto, string serie,
            string registro , bool bArchiviazioneAutomatica, bool bFascicolazioneAutomatica, bool bArchiviazioneTramiteBarcode,
            out int progressivoReturned, string tabellaGestionale)
        {
            const string NomeMetodo = "CreazioneAssociazioneCategorie_OggettiGestionale";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            // Every exit of the method, success included, copies this value to
            // progressivoReturned. It is not reassigned below, so callers receive -1.
            int progressivoRec = -1;

            try
            {
                //recupero tab gestionale
                ClsBusOggetti oggCorr = ClsBusOggetti.GetByPK(codOggetto);
                // A null tabellaGestionale throws on Trim and ends in the outer catch, where
                // progressivoReturned is set to -1 and the method returns false.
                if (tabellaGestionale.Trim().Equals(string.Empty))
                {                    
                    if (oggCorr != null) tabellaGestionale = oggCorr.TabellaGestionale;
                    else
                    {
                        // An unknown object code is reported as warning Error479 with the code,
                        // and nothing is inserted.
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.Error479, ClsStrutture.enumTipoErrore.ATTENZIONE, codOggetto);
                        progressivoReturned = progressivoRec;
                        return false;
                    }
                }

                try
                {
                    //INSERIMENTO 
                    ClsDIFF_LinkOggettiCategorie linkrec = new ClsDIFF_LinkOggettiCategorie();
                    // The company and object code are set before the type, as the setter requires.
                    linkrec.AziendaBusiness = codAzienda;
                    linkrec.CodOggetto = codOggetto;
                    linkrec.CodCategoria = codCategoria;
                    linkrec.TipologiaOggetto = tipologiaOggetto;
                    linkrec.Serie = serie;
                    linkrec.Registro = registro;
                    // Insert logs and swallows its own exceptions and returns 0 for them (a key
                    // already stored, a field too long for its column), so that result fails the
                    // method; this inner catch only sees errors raised while the record is built.
                    if (linkrec.Insert() == 0)
                    {
                        progressivoReturned = progressivoRec;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Reported with Error480, which is separate from the generic message the outer
                    // catch uses.
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.Error480, ClsStrutture.enumTipoErrore.ERRORE, ex.ToString());
                    progressivoReturned = progressivoRec;
                    return false;
                }

                progressivoReturned = progressivoRec;
                return true;
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di creazione associazione oggetti del gestionale - categorie " + ClsFramework.TitoloProgramma + ":" + ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); progressivoReturned = -1; return false; }

            
        }

        /// <summary>
        /// Passes the six filter values, in this order, to the DB method of the same name and maps
        /// each result through GetLinkCategoriaTabGestionaleGestitiByDB. Returns an empty
        /// collection when nothing is found and null on exception.
        /// </summary>
        public static ClsDIFF_LinkOggettiCategorie.ClsDIFF_LinkOggettiCategorie_Collection GetByDiversoDaCategoria(object par_AziendaBusiness, object par_CodOggetto, object par_tipologiaOggetto, object par_Serie, object par_Registro, object par_CodCategoria)
        {
            const string NomeMetodo = "GetBy";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //RECUPERO CATEGORIA
                ClsDIFF_LinkOggettiCategorie.ClsDIFF_LinkOggettiCategorie_Collection linkOggettoCateoriaBusCol = new ClsDIFF_LinkOggettiCategorie.ClsDIFF_LinkOggettiCategorie_Collection();
                DIFF_LinkOggettiCategorie_Collection linkOggettoCateoriaCol = DIFF_LinkOggettiCategorie.GetByDiversoDaCategoria(par_AziendaBusiness, par_CodOggetto, par_tipologiaOggetto, par_Serie, par_Registro, par_CodCategoria);

                // Both a null result and an empty result leave the new collection empty.
                if (linkOggettoCateoriaCol != null && linkOggettoCateoriaCol.Count > 0)
                {
                    foreach (DIFF_LinkOggettiCategorie oggettoCategoriaFitt in linkOggettoCateoriaCol)
                    {
                        linkOggettoCateoriaBusCol.Add(GetLinkCategoriaTabGestionaleGestitiByDB(oggettoCategoriaFitt));
                    }
                }

                return linkOggettoCateoriaBusCol;
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return null; }
        }

        /// <summary>
        /// Unlike GetDitteGestitiByDB, this builds the object with senderStatico as its sender and
        /// fills it through the property setters. Because the object is fresh and the company and
        /// code come before the type, the type setter runs no query.
        /// </summary>
        private static ClsDIFF_LinkOggettiCategorie GetLinkCategoriaTabGestionaleGestitiByDB(DIFF_LinkOggettiCategorie tipoDB)
        {
            const string NomeMetodo = "GetLinkCategoriaTabGestionaleGestitiByDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //trasferisco tutto in business
                ClsDIFF_LinkOggettiCategorie linkCategoriaGestionaleBus = new ClsDIFF_LinkOggettiCategorie(senderStatico);
                linkCategoriaGestionaleBus.AziendaBusiness = tipoDB.AziendaBusiness;
                linkCategoriaGestionaleBus.CodCategoria = tipoDB.CodCategoria;
                linkCategoriaGestionaleBus.CodOggetto = tipoDB.CodOggetto;
                linkCategoriaGestionaleBus.IsNew = tipoDB.IsNew;
                linkCategoriaGestionaleBus.Serie = tipoDB.Serie;
                linkCategoriaGestionaleBus.TipologiaOggetto = tipoDB.TipologiaOggetto;
                linkCategoriaGestionaleBus.Registro = tipoDB.Registro;

                return linkCategoriaGestionaleBus;
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return null; }
        }

        /// <summary>
        /// When bControllaTipoOggettoNonPresente is true, any stored link matching all six values
        /// causes warning Error481 with the object type and returns false. When it is false, the
        /// method returns true without querying. An exception is reported and gives false.
        /// </summary>
        public static bool ValidateAssociazioneCategorie_OggettiGestionale(int codCategoria, string codAziendaBusiness, string codOggetto, string tipologiaOggetto,
            string serie, string registro, bool bControllaTipoOggettoNonPresente, bool bValidaSingoleColonne, bool bChiamatoInternamenteAForm)
        {
            const string NomeMetodo = "ValidateAssociazioneCategorie_OggettiGestionale";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                //CONTROLLI PRELIMINARI
                if (bControllaTipoOggettoNonPresente)
                {
                    //verifico non esista già il dato - PK
                    DIFF_LinkOggettiCategorie_Collection oggettoSalvato = DIFF_LinkOggettiCategorie.GetBy(codAziendaBusiness, codOggetto, tipologiaOggetto, codCategoria, serie, registro);
                    // A null collection from the DB layer counts as "not present".
                    if (oggettoSalvato != null && oggettoSalvato.Count > 0)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.Error481, ClsStrutture.enumTipoErrore.ATTENZIONE, tipologiaOggetto);
                        return false;
                    }
                }


                return true;
            }
            catch (Exception ex) { ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di validazione salvataggio associazione categorie " + ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE); return false; }
        }

        /// <summary>
        /// Builds a field-link record and inserts it. True means only that no exception was thrown,
        /// because the value Insert returns is not checked.
        /// </summary>
        public static bool CreazioneAssociazioneCampiCategorie_CampiGestionale(string codAzienda, string codOggetto, int progressivo, int codCategoria, string serie,
            string registro, string nomeCampoBusiness, int codCampoBusinessFile)
        {
            const string NomeMetodo = "CreazioneAssociazioneCampiCategorie_CampiGestionale";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DIFF_Link_CampiOggetto_CampiCategoria rec = new DIFF_Link_CampiOggetto_CampiCategoria();
                rec.AziendaBusiness = codAzienda;
                rec.CodOggetto = codOggetto;
                
                rec.CodCategoria = codCategoria;
                rec.Serie = serie;
                rec.Registro = registro;
                rec.NomeCampoBus = nomeCampoBusiness;
                // The field codes are copied as received. Building the record and inserting it are
                // both inside the try, so a failure in either gives false.
                rec.CodiceCampoBed = codCampoBusinessFile;

                rec.Insert();
                return true;
            }
            catch (Exception ex)
            {
                // This message uses ClsFramework.TipoProgramma, while the creation routine above
                // uses TitoloProgramma.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di creazione associazione campi del gestionale - campi "
                        + ClsFramework.TipoProgramma + ":" + ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
            
        }

        /// <summary>
        /// First logs the key values, then builds one string from every check that fails, with no
        /// separators. An empty string means valid.
        /// </summary>
        public string MessaggioValida(bool bTipoOggettoObbligatorio)
        {
            const string NomeMetodo = "MessaggioValida";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            string strMessageAppoggio = "";
            // Reads CodOggetto through the property, while the next three lines read fields. The
            // values are the same.
            strMessageAppoggio = "Codice Oggetto:" + CodOggetto;
            ClsGestoreFiles.CustomLog(strMessageAppoggio, false);

            strMessageAppoggio = "Serie:" + _Serie;
            ClsGestoreFiles.CustomLog(strMessageAppoggio, false);

            strMessageAppoggio = "Registro:" + _Registro;
            ClsGestoreFiles.CustomLog(strMessageAppoggio, false);

            strMessageAppoggio = "TipologiaOggetto:" + _TipologiaOggetto;
            ClsGestoreFiles.CustomLog(strMessageAppoggio, false);

            string ret = string.Empty;
            try
            {

                // Company is checked for null or empty. Example: company "" and category null,
                // with the object code set and the type not required, gives "Il nome azienda non
                // può essere nullo.La categoria non può essere nulla.La categoria  non può essere
                // nulla.".
                if (AziendaBusiness == null || AziendaBusiness == string.Empty) { ret += "Il nome azienda non può essere nullo."; }

                // A null category is reported twice, once here and again at the check below, as
                // the example above shows.
                if (CodCategoria == null) { ret += "La categoria non può essere nulla."; }

                if (CodOggetto == null || CodOggetto.Equals(string.Empty)) { ret += "Il codice oggetto non può essere nullo."; }

                // Comparing a Nullable<int> with string.Empty is always false, so this check adds
                // a message only for null.
                if (CodCategoria == null || CodCategoria.Equals(string.Empty)) { ret += "La categoria  non può essere nulla."; }

                // The type is required only when the caller asks for it.
                if (bTipoOggettoObbligatorio)
                {
                    if (TipologiaOggetto == null || TipologiaOggetto.Equals(string.Empty)) { ret += "Il tipo oggetto non può essere nullo."; }
                }

                // Logs the result even when it is empty.
                ClsGestoreFiles.CustomLog(ret, false);

                return ret;

            }
            catch (Exception ex) { return ex.ToString(); }
        }

        #endregion
    }
}
