/*
 * Maps rows of the DB.BUS_Oggetti table layer to and from an in-memory object whose yes/no
 * columns, stored as "S"/"N" strings, become bool properties. The static lookups query
 * DB.BUS_Oggetti, pass each returned row through GetBUS_OggettiGestitiByDB and gather the results
 * in the nested BUS_Oggetti_Collection. The three Is...Ammessa checks are built on GetByPK.
 * Insert, Update and Delete work the other way: ValorizzaRecordBUS_OggettiByDB turns the current
 * fields into a fresh DB record, and then the record's own method is called. Each lookup and write
 * method catches exceptions, reports them through ClsGestioneMessaggi.GeneraErrore and returns
 * null, false or 0 instead of throwing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Utility;
using GestoreMessaggi;
using System.Linq;

namespace GestoreFramework
{
    //----------------------------------------------------------------------
    #region ClsBusOggetti Classe di livello GestoreBasico
    public class ClsBusOggetti : Cls_Base
    {
        /// <summary>
        /// Passed to GetChiamante together with each method's own name; the result is the caller
        /// label handed to GeneraErrore when an error is reported.
        /// </summary>
        private const string NomeClasse = "ClsBusOggetti";
        /// <summary>
        /// Static methods have no instance, so they pass this value as the sender in error reports.
        /// Instance methods pass the inherited senderPerGestore instead.
        /// </summary>
        private static object senderStatico;

        #region Variabili

        private string _Codice;
        private string _Descrizione;
        /// <summary>
        /// This field and the bool fields after it, apart from _IsNew, are stored in the table as
        /// "S"/"N" strings. The conversion happens only in GetBUS_OggettiGestitiByDB and
        /// ValorizzaRecordBUS_OggettiByDB.
        /// </summary>
        private bool _Visibile;
        private string _TabellaGestionale;
        private bool _Fl_Diff;
        private bool _AmmetteSerie;
        private bool _AmmetteTipoDoc;
        private bool _AmmetteArchAuto;
        private bool _AmmetteFascAuto;
        private string _CampiSalvataggioDoc;
        private bool _AmmetteArchConBarcode;
        private bool _AmmetteRegistro;
        /// <summary>
        /// Copied straight from the record's IsNew when loading. ValorizzaRecordBUS_OggettiByDB
        /// does not write it back, and no method in this class reads it.
        /// </summary>
        private bool _IsNew;
        private string _CampoRicerca;
        private string _CampoTipoDoc;
        private string _CampoSerie;
        private bool _AmmetteWhere;
        private string _FunzioneNomeFascicolo;

        #endregion

        #region Costruttori
        public ClsBusOggetti()
        { }

        /// <summary>
        /// Only this constructor forwards a sender to Cls_Base. Objects built through the other two
        /// constructors do not get one, and that includes every object created by the static
        /// methods.
        /// </summary>
        public ClsBusOggetti(object sender)
            : base(sender)
        { }

        /// <summary>
        /// Sets only the nine given values. Visibile, Fl_Diff, AmmetteArchAuto, AmmetteFascAuto,
        /// AmmetteArchConBarcode, AmmetteRegistro, AmmetteWhere and IsNew stay false, and
        /// FunzioneNomeFascicolo stays null. Saving such an object therefore writes "N" for each of
        /// those flags except IsNew, which is not written.
        /// </summary>
        public ClsBusOggetti(string codice, string descrizione, string tabellaGestionale, string campoRicerca, string campoTipoDoc, bool ammetteTipoDoc,
                               string campoSerie, bool ammetteSerie, string campiSalvataggioDoc)
        {
            this.Codice = codice;
            this.Descrizione = descrizione;
            this.TabellaGestionale = tabellaGestionale;
            this.CampoRicerca = campoRicerca;
            this.CampoTipoDoc = campoTipoDoc;
            this._AmmetteTipoDoc = ammetteTipoDoc;
            this._CampoSerie = campoSerie;
            this._AmmetteSerie = ammetteSerie;
            this._CampiSalvataggioDoc = campiSalvataggioDoc;
        }
        #endregion

        #region Metodi Pubblici Proprietà
        public string Codice
        {
            get { return _Codice; }
            set { _Codice = value; }
        }
        public string Descrizione
        {
            get { return _Descrizione; }
            set { _Descrizione = value; }
        }

        /// <summary>
        /// Identifica se l'oggetto deve essere visibile
        /// </summary>
        public bool Visibile
        {
            get { return _Visibile; }
            set { _Visibile = value; }
        }

        /// <summary>
        /// Nome della tabella del gestionale relativa all'oggetto bus.
        /// </summary>
        public string TabellaGestionale
        {
            get { return _TabellaGestionale; }
            set { _TabellaGestionale = value; }
        }

        /// <summary>
        /// Qualora valorizzato, identifica se, per i documenti di questo oggetti, eseguire la diffusione al gestionale tramite il web service.
        /// </summary>
        public bool Fl_Diff
        {
            get { return _Fl_Diff; }
            set { _Fl_Diff = value; }
        }
        /// <summary>
        /// Identifica se questo oggetto ammette l'utilizzo della serie documenti
        /// </summary>
        public bool AmmetteSerie
        {
            get { return _AmmetteSerie; }
            set { _AmmetteSerie = value; }
        }
        /// <summary>
        /// Identifica se questo oggetto ammette l'utilizzo del tipo documento
        /// </summary>
        public bool AmmetteTipoDoc
        {
            get { return _AmmetteTipoDoc; }
            set { _AmmetteTipoDoc = value; }
        }
        public bool AmmetteArchAuto
        {
            get { return _AmmetteArchAuto; }
            set { _AmmetteArchAuto = value; }
        }

        /// <summary>
        /// Identifica se è ammesso la gestione del fascicolo automatico per tipodoc
        /// </summary>
        public bool AmmetteFascAuto
        {
            get { return _AmmetteFascAuto; }
            set { _AmmetteFascAuto = value; }
        }
        /// <summary>
        /// Identifica i campi da usare per l'oggetto.
        /// </summary>
        public string CampiSalvataggioDoc
        {
            get { return _CampiSalvataggioDoc; }
            set { _CampiSalvataggioDoc = value; }
        }

        /// <summary>
        /// N:Non ammette l'archiviazione automatica  S:Ammette l'archiviazione automatica
        /// </summary>
        public bool AmmetteArchConBarcode { get => _AmmetteArchConBarcode; set => _AmmetteArchConBarcode = value; }
        public bool AmmetteRegistro { get => _AmmetteRegistro; set => _AmmetteRegistro = value; }
        public bool IsNew { get => _IsNew; set => _IsNew = value; }

        /// <summary>
        /// Campo della ricerca
        /// </summary>
        public string CampoRicerca { get => _CampoRicerca; set => _CampoRicerca = value; }

        /// <summary>
        /// Campo Codice dei tipi doc
        /// </summary>
        public string CampoTipoDoc { get => _CampoTipoDoc; set => _CampoTipoDoc = value; }

        /// <summary>
        /// Campo Serie presente nell'oggetto.
        /// </summary>       
        public string CampoSerie { get => _CampoSerie; set => _CampoSerie = value; }
        public bool AmmetteWhere { get => _AmmetteWhere; set => _AmmetteWhere = value; }

        public string FunzioneNomeFascicolo { get => _FunzioneNomeFascicolo; set => _FunzioneNomeFascicolo = value; }

        public static ClsBusOggetti.BUS_Oggetti_Collection GetAllCollectionFascicolazione()
        {
            string nomeMetodo = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // If the DB layer returns null here, the foreach throws and the catch below
                // handles it. Callers then get null, not an empty collection; the same holds for
                // the other collection getters.
                DB.BUS_Oggetti_Collection objCol = DB.BUS_Oggetti.GetAllCollectionFascicolazione();
                ClsBusOggetti.BUS_Oggetti_Collection objColGestito = new BUS_Oggetti_Collection();

                foreach (DB.BUS_Oggetti oSar in objCol)
                {
                    // GetBUS_OggettiGestitiByDB reports its own failures and returns null instead
                    // of throwing. A row that fails to convert therefore becomes a null entry and
                    // the loop goes on; the other loops in this class behave the same way.
                    objColGestito.Add(GetBUS_OggettiGestitiByDB(oSar));
                }
                return objColGestito;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return null;
            }
        }

        /// <summary>
        /// Recupera tutti gli oggetti Visibili o non visibili e li carica nella combo 
        /// </summary>
        public static ClsBusOggetti.BUS_Oggetti_Collection GetAllVisibleForCombo(Boolean bVisibile)
        {
            string nomeMetodo = "GetAllVisibleForCombo";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // If GetAllVisible fails it returns null. The Add below then throws a
                // NullReferenceException, which the catch reports, and this method returns null as
                // well.
                ClsBusOggetti.BUS_Oggetti_Collection objColGestito = GetAllVisible(bVisibile);

                // Placeholder entry appended after the loaded objects: Codice and Descrizione are
                // a single space and every flag is false. Example: two matching objects give a
                // list of three, with the blank entry at index 2.
                ClsBusOggetti oBusDocu = new ClsBusOggetti();
                oBusDocu.Codice = " ";
                oBusDocu.Descrizione = " ";

                objColGestito.Add(oBusDocu);
                return objColGestito;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return null;
            }
        }

        /// <summary>
        /// Returns true without inspecting any field, so the check in Update never stops a write.
        /// Insert and Delete do not call it.
        /// </summary>
        public bool ValidaDati()
        {
            string nomeMetodo = "ValidaDati";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                return true;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return false;
            }
        }

        /// <summary>
        /// Recupera tutti gli oggetti
        /// </summary>
        public static ClsBusOggetti.BUS_Oggetti_Collection GetAllCollection()
        {

            // Valorizzo variabili per gestione errori
            string nomeMetodo = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Uses the same load-and-convert loop as the other collection getters. No argument
                // filters the rows here, so every row the DB layer returns is converted.
                DB.BUS_Oggetti_Collection objCol = DB.BUS_Oggetti.GetAllCollection();
                ClsBusOggetti.BUS_Oggetti_Collection objColGestito = new BUS_Oggetti_Collection();

                foreach (DB.BUS_Oggetti oSar in objCol)
                {
                    objColGestito.Add(GetBUS_OggettiGestitiByDB(oSar));
                }
                return objColGestito;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return null;
            }
        }
        /// <summary>
        /// Returns null both when no row matches and when the lookup fails, so callers cannot tell
        /// the two cases apart. The Is...Ammessa methods rely on this to answer false in either
        /// case.
        /// </summary>
        public static ClsBusOggetti GetByPK(object par_Codice)
        {
            string nomeMetodo = "GetByPK";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.BUS_Oggetti objDb = DB.BUS_Oggetti.GetByPk(par_Codice);
                // Casting to object makes this a reference comparison, so any == or != operator
                // that DB.BUS_Oggetti might overload is not used.
                if ((object)objDb != null)
                {
                    return GetBUS_OggettiGestitiByDB(objDb);
                }
                return null;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return null;
            }
        }
        /// <summary>
        /// Collection in relazione alla primarykey
        /// </summary>
        public static ClsBusOggetti.BUS_Oggetti_Collection GetCollectionByPk(object par_Codice)
        {
            string nomeMetodo = "GetCollectionByPk";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Unlike GetByPK, a key with no match gives an empty collection rather than null,
                // provided the DB layer returns an empty collection.
                DB.BUS_Oggetti_Collection objDbCol = DB.BUS_Oggetti.GetCollectionByPk(par_Codice);
                ClsBusOggetti.BUS_Oggetti_Collection objColGestito = new BUS_Oggetti_Collection();

                foreach (DB.BUS_Oggetti objDb in objDbCol)
                {
                    objColGestito.Add(GetBUS_OggettiGestitiByDB(objDb));
                }
                return objColGestito;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return null;
            }
        }
        /// <summary>
        /// Carica tutti gli oggetti visibili definiti
        /// </summary>
        public static ClsBusOggetti.BUS_Oggetti_Collection GetAllVisible(Boolean bVisibile)
        {
            // Valorizzo variabili per gestione errori
            string nomeMetodo = "GetAllVisible";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Maps true to "S" and false to "N", the same encoding used for the Visibile
                // column. GetAllVisible(false) therefore asks for the hidden objects ("N"), not
                // for all objects.
                object par_Visibile = null;
                if (bVisibile)
                    par_Visibile = "S";
                else
                    par_Visibile = "N";

                DB.BUS_Oggetti_Collection objDbCol = DB.BUS_Oggetti.GetAllVisibile(par_Visibile);
                ClsBusOggetti.BUS_Oggetti_Collection objColGestito = new BUS_Oggetti_Collection();

                foreach (DB.BUS_Oggetti bus in objDbCol)
                {
                    objColGestito.Add(GetBUS_OggettiGestitiByDB(bus));
                }
                return objColGestito;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return null;
            }
        }
        /// <summary>
        /// Carica elenco degli oggetti in base ad un valore di Diffusione
        /// </summary>
        public static ClsBusOggetti.BUS_Oggetti_Collection GetAllFl_Diff(Boolean par_Fl_Diff)
        {
            // Valorizzo variabili per gestione errori
            string nomeMetodo = "GetAllFl_Diff";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Uses the same "S"/"N" encoding as GetAllVisible, here for the Fl_Diff column. No
                // argument value selects rows regardless of the flag.
                String par_fl_diff = "";
                if (par_Fl_Diff)
                    par_fl_diff = "S";
                else
                    par_fl_diff = "N";

                DB.BUS_Oggetti_Collection objDbCol = DB.BUS_Oggetti.GetAllFl_Diff(par_fl_diff);
                ClsBusOggetti.BUS_Oggetti_Collection objColGestito = new BUS_Oggetti_Collection();

                foreach (DB.BUS_Oggetti bus in objDbCol)
                {
                    objColGestito.Add(GetBUS_OggettiGestitiByDB(bus));
                }
                return objColGestito;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return null;
            }

        }

        /// <summary>
        /// This checks AmmetteArchAuto, so it can give a different answer from
        /// IsGestioneArchiviazioneTramiteBarcodeAmmessa.
        /// </summary>
        public static bool IsGestioneArchiviazioneAutomaticaAmmessa(string codOggetto)
        {
            // Valorizzo variabili per gestione errori
            string nomeMetodo = "IsGestioneArchiviazioneAutomaticaAmmessa";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // GetByPK reports its own lookup errors and returns null, so an unknown code and a
                // failed read both end in false here. The catch below only sees exceptions thrown
                // outside that call.
                ClsBusOggetti oggetto = GetByPK(codOggetto);
                if (oggetto != null)
                {
                    if (oggetto.AmmetteArchAuto == true)
                    {
                        return true;
                    }

                }
                return false;
            }
            catch (Exception e)
            {
                // In caso di errore Torno False
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di verifica gestione archiviazione automatica ammessa:"+ e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return false;
            }

        }

        public static bool IsGestioneArchiviazioneTramiteBarcodeAmmessa(string codOggetto)
        {
            // Valorizzo variabili per gestione errori
            string nomeMetodo = "IsGestioneArchiviazioneTramiteBarcodeAmmessa";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // Follows the same pattern as the automatic-archiving check: a missing object or a
                // failed lookup gives false.
                ClsBusOggetti oggetto = GetByPK(codOggetto);
                if (oggetto != null)
                {
                    if (oggetto.AmmetteArchConBarcode == true)
                    {
                        return true;
                    }

                }
                return false;
            }
            catch (Exception e)
            {
                // In caso di errore Torno False
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di verifica gestione archiviazione tramite barcode ammessa:" + e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return false;
            }
        }




        /// <summary>  
        /// Verifica se per l'oggetto è abilitata la fascicolazione automatica
        /// </summary>
        public static bool IsGestioneFascicoloAutomaticoAmmesso(string codOggetto)
        {
            // Valorizzo variabili per gestione errori
            string nomeMetodo = "IsGestioneFascicoloAutomaticoAmmesso";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);

            try
            {

                // A row whose AmmetteFascAuto column holds anything other than exactly "S" was
                // loaded as false, so it counts as not allowed.
                ClsBusOggetti oggetto = GetByPK(codOggetto);
                if (oggetto != null)
                {
                    if (oggetto.AmmetteFascAuto == true)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                // In caso di errore Torno False 
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, "Si è verificata la seguente eccezione nella routine di verifica gestione fascicolazione automatica ammessa: " + e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return false;
            }
        }
        #region Metodi di uso comune

        /// <summary>
        /// Inserimento del record
        /// </summary>
        public int Insert()
        {
            // Valorizzo variabili per gestione errori
            string nomeMetodo = "Insert";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // ValorizzaRecordBUS_OggettiByDB returns null after reporting its own error. In
                // that case the call below throws, the catch reports the error a second time, and
                // the method returns 0.
                DB.BUS_Oggetti objTab = ValorizzaRecordBUS_OggettiByDB();
                // Unlike Update, no ValidaDati call guards the insert. The result is whatever
                // DB.BUS_Oggetti.Insert returns.
                return objTab.Insert();
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
            }
            return 0;
        }

        /// <summary>
        /// Update del record
        /// </summary>
        public int Update()
        {
            // Valorizzo variabili per gestione errori
            string nomeMetodo = "Update";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.BUS_Oggetti objTab = ValorizzaRecordBUS_OggettiByDB();
                if (ValidaDati())
                    return objTab.Update();
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
            }
            // Reached after an error or when ValidaDati returns false. 0 is this class's failure
            // value, whereas ClsWF_Email uses -1.
            return 0;
        }

        /// <summary>
        /// Delete del record
        /// </summary>
        public int Delete()
        {
            // Valorizzo variabili per gestione errori
            string nomeMetodo = "Delete";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // The record handed to Delete is rebuilt from this object's current fields, not
                // reloaded from the table.
                DB.BUS_Oggetti objTab = ValorizzaRecordBUS_OggettiByDB();
                return objTab.Delete();
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
            }
            return 0;
        }
        #endregion

        #endregion

        #region Metodi Privati    


        /// <summary>
        /// Impostazione oggetto in base ai valori nel DB
        /// </summary>
        private static ClsBusOggetti GetBUS_OggettiGestitiByDB(DB.BUS_Oggetti oggetti)
        {
            // Valorizzo variabili per gestione errori
            string nomeMetodo = "GetBUS_OggettiGestitiByDB";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {

                ClsBusOggetti oggettoGestibile = new ClsBusOggetti();
                // Assegno i campi
                oggettoGestibile._AmmetteArchAuto = (oggetti.AmmetteArchAuto == "S" ? true : false);
                oggettoGestibile._AmmetteArchConBarcode = (oggetti.AmmetteArchConBarcode == "S" ? true : false);
                oggettoGestibile._AmmetteFascAuto = (oggetti.AmmetteFascAuto == "S" ? true : false);
                oggettoGestibile._AmmetteSerie = (oggetti.AmmetteSerie == "S" ? true : false);
                oggettoGestibile._AmmetteTipoDoc = (oggetti.AmmetteTipoDoc == "S" ? true : false);
                oggettoGestibile._AmmetteRegistro = (oggetti.AmmetteRegistro == "S" ? true : false);
                oggettoGestibile._CampiSalvataggioDoc = oggetti.CampiSalvataggioDoc;
                oggettoGestibile._Codice = oggetti.Codice;
                oggettoGestibile._Descrizione = oggetti.Descrizione;
                oggettoGestibile._Fl_Diff = (oggetti.Fl_Diff == "S" ? true : false);
                oggettoGestibile._TabellaGestionale = oggetti.TabellaGestionale;
                oggettoGestibile._Visibile = (oggetti.Visibile == "S" ? true : false);
                oggettoGestibile._IsNew = oggetti.IsNew;
                oggettoGestibile._CampoRicerca = oggetti.CampoRicerca;
                oggettoGestibile._CampoTipoDoc = oggetti.CampoTipoDoc;
                oggettoGestibile._CampoSerie = oggetti.CampoSerie;
                oggettoGestibile._AmmetteWhere = (oggetti.AmmetteWhere == "S" ? true : false);
                oggettoGestibile._FunzioneNomeFascicolo = oggetti.FunzioneNomeFascicolo;



                return oggettoGestibile;
            }
            catch (Exception e)
            {
                // A null record makes the first field access throw, so that case also ends here
                // and the caller receives null.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return null;
            }
        }

        /// <summary>
        /// Impostazione oggetto DB in base ai valorei della classe
        /// </summary>
        private DB.BUS_Oggetti ValorizzaRecordBUS_OggettiByDB()
        {
            // Valorizzo variabili per gestione errori
            string nomeMetodo = "ValorizzaRecordBUS_OggettiByDB";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {

                // A new record is created on each call, so Insert, Update and Delete each work on
                // a separate copy. Later changes to this object do not reach records that were
                // already built.
                DB.BUS_Oggetti oggettoGestibile = new DB.BUS_Oggetti();
                // Assegno i campi
                oggettoGestibile.AmmetteArchAuto = (this._AmmetteArchAuto == true ? "S" : "N");
                oggettoGestibile.AmmetteArchConBarcode = (this._AmmetteArchConBarcode == true ? "S" : "N");
                oggettoGestibile.AmmetteFascAuto = (this._AmmetteFascAuto == true ? "S" : "N");
                oggettoGestibile.AmmetteSerie = (this._AmmetteSerie == true ? "S" : "N");
                oggettoGestibile.AmmetteTipoDoc = (this._AmmetteTipoDoc == true ? "S" : "N");
                oggettoGestibile.AmmetteRegistro = (this._AmmetteRegistro == true ? "S" : "N");
                oggettoGestibile.CampoRicerca = this._CampoRicerca;
                oggettoGestibile.CampoTipoDoc = this._CampoTipoDoc;
                oggettoGestibile.CampoSerie = this._CampoSerie;

                oggettoGestibile.CampiSalvataggioDoc = this._CampiSalvataggioDoc;
                oggettoGestibile.Codice = this._Codice;
                oggettoGestibile.Descrizione = this._Descrizione;
                oggettoGestibile.Fl_Diff = (this._Fl_Diff == true ? "S" : "N");
                oggettoGestibile.TabellaGestionale = this._TabellaGestionale;
                oggettoGestibile.Visibile = (this._Visibile == true ? "S" : "N");
                // These two lines read the properties rather than the fields. The getters return
                // the fields directly, so the values are the same.
                oggettoGestibile.AmmetteWhere = (this.AmmetteWhere == true ? "S" : "N");
                oggettoGestibile.FunzioneNomeFascicolo = this.FunzioneNomeFascicolo;


                return oggettoGestibile;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return null;
            }
        }

        /// <summary>
        /// Torna la List con tutti i campi per ogetto associazione multifile per BUS_Oggetti
        /// </summary>
        public string[] GetCampiOggettoPerAssociazioneMultifileTabBase(string codBusOggetto)
        {
            // Valorizzo variabili per gestione errori
            string nomeMetodo = "GetCampiOggettoPerAssociazioneMultifileTabBase";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Loads the row named by codBusOggetto straight from DB.BUS_Oggetti. No field of
                // this instance is read, so the result does not depend on the object the method is
                // called on.
                DB.BUS_Oggetti dati = DB.BUS_Oggetti.GetByPk(codBusOggetto);
                if (dati != null)
                {
                    // Splits on commas without trimming. A null CampiSalvataggioDoc throws and
                    // ends in the catch with null; an empty one yields a single empty entry.
                    var tabella = dati.CampiSalvataggioDoc.Split(',');
                    // Drops entries equal to "codditt", ignoring case, and keeps the order of the
                    // rest. Example: "CODDITT,numdoc,anno" gives ["numdoc","anno"], but "numdoc,
                    // codditt" keeps " codditt" because of its leading space.
                    var campiSenzaCodimprCodditt = tabella.Where(x => String.Compare(x, "codditt", true) != 0).ToArray();
                    return campiSenzaCodimprCodditt;
                }
                else
                    return null;

            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.CiclicoInterrompi);
                return null;
            }
        }

        #endregion

        /// <summary>
        /// A List subclass with an extra count that no method in this file sets, so it stays 0
        /// unless a caller assigns it. It is separate from Count, which the Add calls above
        /// increase.
        /// </summary>
        [Serializable]
        public class BUS_Oggetti_Collection : List<ClsBusOggetti>
        {
            private int _totaleRighePerPaginazione = 0;

            public BUS_Oggetti_Collection()
            { }
            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }
    }
    #endregion
}
