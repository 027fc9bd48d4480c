/*
 * Holds one set of electronic-invoice sending parameters, found by DittaImprontaInf, and moves it
 * between this in-memory form and the FE_Parametri database record. Loading goes through GetByPk,
 * which wraps the record returned by FE_Parametri.GetByPk in a new instance marked as not new.
 * Saving goes through Insert, Update or Delete, and each first builds a fresh record with
 * ValorizzaRecord. The registration date is kept as 1900-01-01 in memory when there is none and
 * written as null to the record, and blank optional strings become null on the way out. Valida
 * checks fields and presence flags before a save and gathers its messages into one string, and
 * AggiornaProgressivo stores a new sending counter on a given instance.
 */
using System;
using GestoreMessaggi;
using DB;

namespace GestoreFramework
{
  /// <summary>
  /// Builds on Cls_Base, whose constructor receives the sender that Insert, Update and Delete later
  /// pass to the message manager. The field initializers below are overwritten straight away by
  /// SetDefault in both constructors, so the literal values matter only where SetDefault writes
  /// them again.
  /// </summary>
  public  class ClsFE_Parametri: Cls_Base
    {

        #region CONSTANTS
        /// <summary>
        /// Passed with the method name to GetChiamante, so errors reported by Insert, Valida,
        /// Update, Delete and GetByPk carry a label naming this class and the failing method.
        /// </summary>
        private const string NomeClasse = "ClsFE_Parametri";
        #endregion
        #region Fields
        private string _DittaImprontaInf = "";
        private string _Tramisttente_IdPaese = "";
        private string _Tramisttente_IdCodice = "";
        private string _ProgressivoInvio = "";
        /// <summary>
        /// SetDefault writes this same value again after its copy from an empty record, so a new
        /// instance keeps it whatever the record's own default is. Valida rejects an empty value.
        /// </summary>
        private string _FormatoTrasmissione = "SDI11";
        private string _Trasmittente_Telefono = "";
        private string _Trasmittente_Email = "";
        private string _Cedente_IdPaese = "";
        private string _Cedente_IdCodice = "";
        private string _Cedente_CodiceFiscale = "";
        private string _Cedente_Denominazione = "";
        private string _Cedente_Nome = "";
        private string _Cedente_Cognome = "";
        private string _Cedente_Titolo = "";
        private string _Cedente_CodEori = "";
        private string _Cedente_AlboProfessionale = "";
        private string _Cedente_ProvinciaAlbo = "";
        private string _Cedente_NumeroIscrizioneAlbo = "";
        private DateTime? _Cedente_DataIscrizioneAlbo;
        private string _Cedente_RegimeFiscale = "";
        private string _Cedente_Indirizzo = "";
        private string _Cedente_NumeroCivico = "";
        private string _Cedente_Cap = "";
        private string _Cedente_Comune = "";
        private string _Cedente_Provincia = "";
        private string _Cedente_Nazione = "";
        /// <summary>
        /// Only this flag and the representative and third-party flags start as false here, while
        /// the REA and contacts flags start null; SetDefault sets all five to false, so Valida's
        /// HasValue checks pass on every freshly built instance.
        /// </summary>
        private bool? _Cedente_Organiz_Presente = false;
        private string _Cedente_Organiz_Indirizzo = "";
        private string _Cedente_Organiz_NumeroCivico = "";
        private string _Cedente_Organiz_Cap = "";
        private string _Cedente_Organiz_Comune = "";
        private string _Cedente_Organiz_Provincia = "";
        private string _Cedente_Organiz_Nazione = "";
        private bool? _Cedente_Rea_Presente;
        private string _Cedente_Rea_Ufficio = "";
        private string _Cedente_Rea_Numero = "";
        /// <summary>
        /// SetNull leaves this value as it is, so a null capital reaches the record as null; Valida
        /// never checks it.
        /// </summary>
        private decimal? _Cedente_Rea_Capitale;
        private string _Cedente_Rea_SocioUnico = "";
        private string _Cedente_Rea_StatoLiquidazione = "";
        private bool? _Cedente_Contatti_Presente;
        private string _Cedente_Contatti_Telefono = "";
        private string _Cedente_Contatti_Fax = "";
        private string _Cedente_Contatti_Email = "";
        private string _Cedente_RifAmministrazione = "";
        private bool? _Rappresent_Presente = false;
        private string _Rappresent_IdPaese = "";
        private string _Rappresent_IdCodice = "";
        private string _Rappresent_CodiceFiscale = "";
        private string _Rappresent_Denominazione = "";
        private string _Rappresent_Nome = "";
        private string _Rappresent_Cognome = "";
        private string _Rappresent_Titolo = "";
        private string _Rappresent_CodEori = "";
        private bool? _Terzo_Presente = false;
        private string _Terzo_IdPaese = "";
        private string _Terzo_IdCodice = "";
        private string _Terzo_CodiceFiscale = "";
        private string _Terzo_Denominazione = "";
        private string _Terzo_Nome = "";
        private string _Terzo_Cognome = "";
        private string _Terzo_Titolo = "";
        private string _Terzo_CodEori = "";
        private string _indirizzoPecSdi = "";
        private string _userNamePec = "";
        private string _passwordPec = "";
        private string _portaPec = "";
        private string _smtpServer = "";
        private string _indirizzoMittente = "";
        /// <summary>
        /// Copied unchanged by every mapping in both directions, together with _ProtSMTP; SetNull
        /// does not touch them, so a null here stays null in the record.
        /// </summary>
        private int? _maxDimInBytes;
        private string _imapAddress = "";
        private string _imapPort = "";
        private string _mailbox = "";
        private string _nomeXMLAllegatoCertificazione = "";
        private int? _ProtSMTP;
        private string _dominioDocEasy = "";
        private string _userDocEasy = "";
        private string _passwordDocEasy = "";
        private string _CartellaPadre = "";
        private string _IdTipoCartella = "";
        private string _testoPreavvisoIsNonConsegna = "";
        #endregion

        #region Properties
        /// <summary>
        /// Value used as the lookup key by GetByPk. Valida stops at once, with bloccaInserimento
        /// set, when it is empty, and SetNull never turns it into null, so an empty value would
        /// reach the record as an empty string.
        /// </summary>
        public string DittaImprontaInf
        {
            get { return _DittaImprontaInf; }
            set { _DittaImprontaInf = value; }

        }
        public string Tramisttente_IdPaese
        {
            get { return _Tramisttente_IdPaese; }
            set { _Tramisttente_IdPaese = value; }
        }
        public string Tramisttente_IdCodice
        {
            get { return _Tramisttente_IdCodice; }
            set { _Tramisttente_IdCodice = value; }
        }
        /// <summary>
        /// Sending counter kept as text. AggiornaProgressivo writes it on a given instance and
        /// saves at once; Valida requires it to be non-empty, and SetNull never turns it into null.
        /// </summary>
        public string ProgressivoInvio
        {
            get { return _ProgressivoInvio; }
            set { _ProgressivoInvio = value; }
        }
        public string FormatoTrasmissione
        {
            get { return _FormatoTrasmissione; }
            set { _FormatoTrasmissione = value; }
        }
        public string Trasmittente_Telefono
        {
            get { return _Trasmittente_Telefono; }
            set { _Trasmittente_Telefono = value; }
        }
        public string Trasmittente_Email
        {
            get { return _Trasmittente_Email; }
            set { _Trasmittente_Email = value; }
        }
        public string Cedente_IdPaese
        {
            get { return _Cedente_IdPaese; }
            set { _Cedente_IdPaese = value; }
        }
        public string Cedente_IdCodice
        {
            get { return _Cedente_IdCodice; }
            set { _Cedente_IdCodice = value; }
        }
        public string Cedente_CodiceFiscale
        {
            get { return _Cedente_CodiceFiscale; }
            set { _Cedente_CodiceFiscale = value; }
        }
        public string Cedente_Denominazione
        {
            get { return _Cedente_Denominazione; }
            set { _Cedente_Denominazione = value; }
        }
        public string Cedente_Nome
        {
            get { return _Cedente_Nome; }
            set { _Cedente_Nome = value; }
        }
        public string Cedente_Cognome
        {
            get { return _Cedente_Cognome; }
            set { _Cedente_Cognome = value; }
        }
        public string Cedente_Titolo
        {
            get { return _Cedente_Titolo; }
            set { _Cedente_Titolo = value; }
        }
        public string Cedente_CodEori
        {
            get { return _Cedente_CodEori; }
            set { _Cedente_CodEori = value; }
        }
        public string Cedente_AlboProfessionale
        {
            get { return _Cedente_AlboProfessionale; }
            set { _Cedente_AlboProfessionale = value; }
        }
        public string Cedente_ProvinciaAlbo
        {
            get { return _Cedente_ProvinciaAlbo; }
            set { _Cedente_ProvinciaAlbo = value; }
        }
        public string Cedente_NumeroIscrizioneAlbo
        {
            get { return _Cedente_NumeroIscrizioneAlbo; }
            set { _Cedente_NumeroIscrizioneAlbo = value; }
        }
        /// <summary>
        /// Loading writes 1900-01-01 here when the record has no date, and ValorizzaRecord writes
        /// null to the record when this holds 1900-01-01, so that date and null mean the same thing
        /// across a round trip.
        /// </summary>
        public DateTime? Cedente_DataIscrizioneAlbo
        {
            get { return _Cedente_DataIscrizioneAlbo; }
            set { _Cedente_DataIscrizioneAlbo = value; }
        }
        /// <summary>
        /// Text form of the registration date, converted through BranotorConvert in both directions.
        /// Setting it replaces the DateTime? value, null included when the text does not convert.
        /// </summary>
        public string Cedente_DataIscrizioneAlbo_Str
        {

            get { return BranotorConvert.ToDataString( _Cedente_DataIscrizioneAlbo ); }
        set { _Cedente_DataIscrizioneAlbo = BranotorConvert.ToDatetimeOrNull(value); }
        }
        public string Cedente_RegimeFiscale
        {
            get { return _Cedente_RegimeFiscale; }
            set { _Cedente_RegimeFiscale = value; }
        }
        public string Cedente_Indirizzo
        {
            get { return _Cedente_Indirizzo; }
            set { _Cedente_Indirizzo = value; }
        }
        public string Cedente_NumeroCivico
        {
            get { return _Cedente_NumeroCivico; }
            set { _Cedente_NumeroCivico = value; }
        }
        public string Cedente_Cap
        {
            get { return _Cedente_Cap; }
            set { _Cedente_Cap = value; }
        }
        public string Cedente_Comune
        {
            get { return _Cedente_Comune; }
            set { _Cedente_Comune = value; }
        }
        public string Cedente_Provincia
        {
            get { return _Cedente_Provincia; }
            set { _Cedente_Provincia = value; }
        }
        public string Cedente_Nazione
        {
            get { return _Cedente_Nazione; }
            set { _Cedente_Nazione = value; }
        }
        /// <summary>
        /// When true, Valida requires the organization address, CAP, comune and nation; the
        /// organization numero civico and provincia remain optional and become null on save when
        /// blank.
        /// </summary>
        public bool? Cedente_Organiz_Presente
        {
            get { return _Cedente_Organiz_Presente; }
            set { _Cedente_Organiz_Presente = value; }
        }
        public string Cedente_Organiz_Indirizzo
        {
            get { return _Cedente_Organiz_Indirizzo; }
            set { _Cedente_Organiz_Indirizzo = value; }
        }
        public string Cedente_Organiz_NumeroCivico
        {
            get { return _Cedente_Organiz_NumeroCivico; }
            set { _Cedente_Organiz_NumeroCivico = value; }
        }
        public string Cedente_Organiz_Cap
        {
            get { return _Cedente_Organiz_Cap; }
            set { _Cedente_Organiz_Cap = value; }
        }
        public string Cedente_Organiz_Comune
        {
            get { return _Cedente_Organiz_Comune; }
            set { _Cedente_Organiz_Comune = value; }
        }
        public string Cedente_Organiz_Provincia
        {
            get { return _Cedente_Organiz_Provincia; }
            set { _Cedente_Organiz_Provincia = value; }
        }
        public string Cedente_Organiz_Nazione
        {
            get { return _Cedente_Organiz_Nazione; }
            set { _Cedente_Organiz_Nazione = value; }
        }
        /// <summary>
        /// When true, Valida requires the REA office, number and liquidation state. SocioUnico and
        /// Capitale are never checked, so either may stay blank.
        /// </summary>
        public bool? Cedente_Rea_Presente
        {
            get { return _Cedente_Rea_Presente; }
            set { _Cedente_Rea_Presente = value; }
        }
        public string Cedente_Rea_Ufficio
        {
            get { return _Cedente_Rea_Ufficio; }
            set { _Cedente_Rea_Ufficio = value; }
        }
        public string Cedente_Rea_Numero
        {
            get { return _Cedente_Rea_Numero; }
            set { _Cedente_Rea_Numero = value; }
        }
        public decimal? Cedente_Rea_Capitale
        {
            get { return _Cedente_Rea_Capitale; }
            set { _Cedente_Rea_Capitale = value; }
        }
        public string Cedente_Rea_SocioUnico
        {
            get { return _Cedente_Rea_SocioUnico; }
            set { _Cedente_Rea_SocioUnico = value; }
        }
        public string Cedente_Rea_StatoLiquidazione
        {
            get { return _Cedente_Rea_StatoLiquidazione; }
            set { _Cedente_Rea_StatoLiquidazione = value; }
        }
        /// <summary>
        /// Valida reads neither this flag nor the three contact fields, so any combination of them
        /// saves; blank contact strings are turned into null by SetNull.
        /// </summary>
        public bool? Cedente_Contatti_Presente
        {
            get { return _Cedente_Contatti_Presente; }
            set { _Cedente_Contatti_Presente = value; }
        }
        public string Cedente_Contatti_Telefono
        {
            get { return _Cedente_Contatti_Telefono; }
            set { _Cedente_Contatti_Telefono = value; }
        }
        public string Cedente_Contatti_Fax
        {
            get { return _Cedente_Contatti_Fax; }
            set { _Cedente_Contatti_Fax = value; }
        }
        public string Cedente_Contatti_Email
        {
            get { return _Cedente_Contatti_Email; }
            set { _Cedente_Contatti_Email = value; }
        }
        public string Cedente_RifAmministrazione
        {
            get { return _Cedente_RifAmministrazione; }
            set { _Cedente_RifAmministrazione = value; }
        }
        /// <summary>
        /// When true, Valida requires only the representative's country and code; the other
        /// representative fields are optional and are nulled on save when blank.
        /// </summary>
        public bool? Rappresent_Presente
        {
            get { return _Rappresent_Presente; }
            set { _Rappresent_Presente = value; }
        }
        public string Rappresent_IdPaese
        {
            get { return _Rappresent_IdPaese; }
            set { _Rappresent_IdPaese = value; }
        }
        public string Rappresent_IdCodice
        {
            get { return _Rappresent_IdCodice; }
            set { _Rappresent_IdCodice = value; }
        }
        public string Rappresent_CodiceFiscale
        {
            get { return _Rappresent_CodiceFiscale; }
            set { _Rappresent_CodiceFiscale = value; }
        }
        public string Rappresent_Denominazione
        {
            get { return _Rappresent_Denominazione; }
            set { _Rappresent_Denominazione = value; }
        }
        public string Rappresent_Nome
        {
            get { return _Rappresent_Nome; }
            set { _Rappresent_Nome = value; }
        }
        public string Rappresent_Cognome
        {
            get { return _Rappresent_Cognome; }
            set { _Rappresent_Cognome = value; }
        }
        public string Rappresent_Titolo
        {
            get { return _Rappresent_Titolo; }
            set { _Rappresent_Titolo = value; }
        }
        public string Rappresent_CodEori
        {
            get { return _Rappresent_CodEori; }
            set { _Rappresent_CodEori = value; }
        }
        /// <summary>
        /// When true, Valida accepts either a non-empty Terzo_CodiceFiscale or both Terzo_IdPaese
        /// and Terzo_IdCodice; with a fiscal code present the other two are not checked at all.
        /// </summary>
        public bool? Terzo_Presente
        {
            get { return _Terzo_Presente; }
            set { _Terzo_Presente = value; }
        }
        public string Terzo_IdPaese
        {
            get { return _Terzo_IdPaese; }
            set { _Terzo_IdPaese = value; }
        }
        public string Terzo_IdCodice
        {
            get { return _Terzo_IdCodice; }
            set { _Terzo_IdCodice = value; }
        }
        public string Terzo_CodiceFiscale
        {
            get { return _Terzo_CodiceFiscale; }
            set { _Terzo_CodiceFiscale = value; }
        }
        public string Terzo_Denominazione
        {
            get { return _Terzo_Denominazione; }
            set { _Terzo_Denominazione = value; }
        }
        public string Terzo_Nome
        {
            get { return _Terzo_Nome; }
            set { _Terzo_Nome = value; }
        }
        public string Terzo_Cognome
        {
            get { return _Terzo_Cognome; }
            set { _Terzo_Cognome = value; }
        }
        public string Terzo_Titolo
        {
            get { return _Terzo_Titolo; }
            set { _Terzo_Titolo = value; }
        }
        public string Terzo_CodEori
        {
            get { return _Terzo_CodEori; }
            set { _Terzo_CodEori = value; }
        }
        public string indirizzoPecSdi
        {
            get { return _indirizzoPecSdi; }
            set { _indirizzoPecSdi = value; }
        }
        public string userNamePec
        {
            get { return _userNamePec; }
            set { _userNamePec = value; }
        }
        public string passwordPec
        {
            get { return _passwordPec; }
            set { _passwordPec = value; }
        }
        public string portaPec
        {
            get { return _portaPec; }
            set { _portaPec = value; }
        }
        public string smtpServer
        {
            get { return _smtpServer; }
            set { _smtpServer = value; }
        }
        public string indirizzoMittente
        {
            get { return _indirizzoMittente; }
            set { _indirizzoMittente = value; }
        }
        /// <summary>
        /// Nullable size limit, copied unchanged by every mapping; no method of this class reads or
        /// checks its value.
        /// </summary>
        public int? maxDimInBytes
        {
            get { return _maxDimInBytes; }
            set { _maxDimInBytes = value; }
        }
        public string imapAddress
        {
            get { return _imapAddress; }
            set { _imapAddress = value; }
        }
        public string imapPort
        {
            get { return _imapPort; }
            set { _imapPort = value; }
        }
        public string mailbox
        {
            get { return _mailbox; }
            set { _mailbox = value; }
        }
        public string nomeXMLAllegatoCertificazione
        {
            get { return _nomeXMLAllegatoCertificazione; }
            set { _nomeXMLAllegatoCertificazione = value; }
        }
        /// <summary>
        /// Nullable number copied unchanged by every mapping; Valida does not check it and SetNull
        /// does not touch it.
        /// </summary>
        public int? ProtSMTP
        {
            get { return _ProtSMTP; }
            set { _ProtSMTP = value; }
        }
        public string dominioDocEasy
        {
            get { return _dominioDocEasy; }
            set { _dominioDocEasy = value; }
        }
        public string userDocEasy
        {
            get { return _userDocEasy; }
            set { _userDocEasy = value; }
        }
        public string passwordDocEasy
        {
            get { return _passwordDocEasy; }
            set { _passwordDocEasy = value; }
        }
        public string CartellaPadre
        {
            get { return _CartellaPadre; }
            set { _CartellaPadre = value; }
        }
        public string IdTipoCartella
        {
            get { return _IdTipoCartella; }
            set { _IdTipoCartella = value; }
        }
        public string testoPreavvisoIsNonConsegna
        {
            get { return _testoPreavvisoIsNonConsegna; }
            set { _testoPreavvisoIsNonConsegna = value; }
        }

        /// <summary>
        /// True for every instance built by a constructor, Clone included; only GetFE_ParametriByDb
        /// sets it to false, for instances loaded through GetByPk. No method of this class reads
        /// it, so the choice between Insert and Update rests with the caller.
        /// </summary>
        private bool _IsNew = true;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        #endregion 

        #region Constructors
        /// <summary>
        /// Runs SetDefault, so every construction reads the FE_RegimeFiscale decoding table; Clone
        /// and the loading path in GetFE_ParametriByDb also build through this constructor and pay
        /// that cost before overwriting the values.
        /// </summary>
        public ClsFE_Parametri()
        {
            SetDefault();
        }

        /// <summary>
        /// Riempe i campi con valori di default
        /// </summary>
        private void SetDefault()
        {

            // Copies every mapped field from an empty FE_Parametri, replacing the literals set by
            // the field initializers, so the starting strings and flags are whatever that empty
            // record holds. If the empty record has no date, the copy puts 1900-01-01 into the
            // registration date.
            FE_Parametri objTemp = new FE_Parametri();
            GetClsFE_ParametriByDb(objTemp);
            // Written after the copy so these values win over the empty record's: the format, the
            // five presence flags as false and the two REA texts as empty. With every flag false,
            // a fresh instance passes the HasValue checks in Valida and skips all the conditional
            // groups.
            FormatoTrasmissione         = "SDI11";
            Terzo_Presente               = false;
            Rappresent_Presente             = false;
            Cedente_Organiz_Presente = false;
            Cedente_Contatti_Presente = false;
            Cedente_Rea_Presente = false;
            Cedente_Rea_SocioUnico = "";
            Cedente_Rea_StatoLiquidazione = "";

            // Default regime fiscale is the Codice of the first row of the FE_RegimeFiscale
            // decoding table. A null or empty collection leaves whatever the empty record
            // supplied, and Valida then reports the regime if that value is blank.
            ClsFE_Decodifica_Collection colRegFiscale = new ClsFE_Decodifica_Collection();

            colRegFiscale = ClsFE_Decodifica.GetAllCollection(FE_TabellaDecodifica.FE_RegimeFiscale);
            if (colRegFiscale != null)
            {
                if(colRegFiscale.Count > 0)
                    Cedente_RegimeFiscale = colRegFiscale[0].Codice;
            }
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, with the sender handed to the base
        /// class; Insert, Update and Delete pass senderPerGestore to GeneraErrore when they catch
        /// an exception.
        /// </summary>
        public ClsFE_Parametri(object senderPerGestore)
            : base(senderPerGestore)
        {
            SetDefault();
        }

        #endregion

        /// <summary>
        /// INSERISCE UN RECORD
        /// </summary>
        /// <returns></returns>
        public bool Insert()
        {
            // --- Setta il messaggio di chiamta ---
            string funzione = "Insert";
            // Label built before the try block so the catch can use it for the error report.
            string msgChiamante = GetChiamante(NomeClasse, funzione);

            try
            {
                // Builds a fresh record from the current values, with blank optional strings
                // turned into null and a 1900-01-01 date turned into null. The record's Insert
                // returning -1 gives false and any other value gives true; an exception is
                // reported with the sender and label and also gives false, so the caller sees one
                // bool for both kinds of failure.
                FE_Parametri objClasse = ValorizzaRecord();

                return !(objClasse.Insert() == -1);
            }
            // --- Gestione dell'errore ---
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, msgChiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns true only when every check passes. Each message after the first check is
        /// appended with a leading line break, so a non-empty errore starts with one. Example:
        /// empty Tramisttente_IdPaese and empty Cedente_Cap give errore as a line break, the first
        /// message, another line break and the second message, a false result and bloccaInserimento
        /// false. bloccaInserimento becomes true only for an empty DittaImprontaInf or a
        /// non-numeric organization CAP.
        /// </summary>
        public bool Valida(out string errore, out bool bloccaInserimento)
        {
            bool bRet = true;
            errore = "";
            string funzione = "Valida";
            bloccaInserimento = false;

            string msgChiamante = GetChiamante(NomeClasse, funzione);
            try
            {
                // The only check that returns at once: errore then holds just this message, with
                // no leading line break, and no other field is examined.
                if (string.IsNullOrEmpty(DittaImprontaInf))
                {
                    errore = Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_DITTAIMPRONTAINF);
                    bloccaInserimento = true;
                    return false;
                }

                // From here on the checks do not stop early; each failure adds its message and
                // clears bRet, so one call reports every missing field it finds.
                if (string.IsNullOrEmpty(Tramisttente_IdPaese))
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_TRAMISTTENTE_IDPAESE);
                    bRet = false;
                }

                if (string.IsNullOrEmpty(Tramisttente_IdCodice))
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_TRAMISTTENTE_IDCODICE);
                    bRet = false;
                }

                if (string.IsNullOrEmpty(ProgressivoInvio))
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_INVIO_PROGRESSIVO);
                    bRet = false;
                }

                if (string.IsNullOrEmpty(FormatoTrasmissione))
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_INVIO_TRASMISSIONE);
                    bRet = false;
                }

                if (string.IsNullOrEmpty(Cedente_IdPaese))
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_IDPAESE);
                    bRet = false;
                }
                
                if (string.IsNullOrEmpty(Cedente_IdCodice))
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_IDCODICE);
                    bRet = false;
                }
                
                if (string.IsNullOrEmpty(Cedente_RegimeFiscale))
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_REGIFISCALE);
                    bRet = false;
                }

                // Sender name rule: either Denominazione, or both Nome and Cognome. Denominazione
                // "X" with empty Nome passes; empty Denominazione with Nome "A" and empty Cognome
                // fails. The check flag keeps the same message from being appended a second time
                // by the block that follows.
                bool check = false;
                if (string.IsNullOrEmpty(Cedente_Denominazione))
                {
                    if (string.IsNullOrEmpty(Cedente_Nome) || string.IsNullOrEmpty(Cedente_Cognome))
                    {
                        errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_SEDE_SETDENOM);
                        bRet = false;
                        check = true;
                    }
                }

                if(!check)
                {
                    if (string.IsNullOrEmpty(Cedente_Nome) || string.IsNullOrEmpty(Cedente_Cognome))
                    {
                        if (string.IsNullOrEmpty(Cedente_Denominazione))
                        {
                            errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_SEDE_SETDENOM);
                            bRet = false;
                        }
                    }
                }

                if (!Cedente_Organiz_Presente.HasValue)
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_SEDE_ORGANIZPRES);
                    bRet = false;
                }

                // Head-office address, CAP and comune are required whatever the flags say; numero
                // civico, provincia and nazione of the head office are not checked here.
                if (string.IsNullOrEmpty(Cedente_Indirizzo))
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_SEDE_INDIRIZZO);
                    bRet = false;
                }

                if (string.IsNullOrEmpty(Cedente_Cap))
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_SEDE_CAP);
                    bRet = false;
                }

                if (string.IsNullOrEmpty(Cedente_Comune))
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_SEDE_COMUNE);
                    bRet = false;
                }

                // Organization group checked only when the flag is true; with false, the
                // organization address fields may stay blank and are nulled on save.
                if(Cedente_Organiz_Presente.Value)
                {
                    if (string.IsNullOrEmpty(Cedente_Organiz_Indirizzo))
                    {
                        errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_ORGANIZ_INDIR);
                        bRet = false;
                    }

                    if (string.IsNullOrEmpty(Cedente_Organiz_Cap))
                    {
                        errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_ORGANIZ_CAP);
                        bRet = false;
                    }

                    if (string.IsNullOrEmpty(Cedente_Organiz_Comune))
                    {
                        errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_ORGANIZ_COMUNE);
                        bRet = false;
                    }

                    if (string.IsNullOrEmpty(Cedente_Organiz_Nazione))
                    {
                        errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_ORGANIZ_NAZIONE);
                        bRet = false;
                    }
                }

                if(!Cedente_Rea_Presente.HasValue)
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_REA_PRESENTE);
                    bRet = false;
                }

                // REA group checked only when the flag is true; SocioUnico is not among the
                // required fields even though SetDefault gives it an empty value.
                if (Cedente_Rea_Presente.Value)
                {
                    if (string.IsNullOrEmpty(Cedente_Rea_Ufficio))
                    {
                        errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_REA_UFFICIO);
                        bRet = false;
                    }

                    if (string.IsNullOrEmpty(Cedente_Rea_Numero))
                    {
                        errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_REA_NUMERO);
                        bRet = false;
                    }

                    if (string.IsNullOrEmpty(Cedente_Rea_StatoLiquidazione))
                    {
                        errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_REA_STATSOCLIQ);
                        bRet = false;
                    }
                }

                if(!Rappresent_Presente.HasValue)
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_RAPPR_PRESENTE);
                    bRet = false;
                }

                // Representative group: only country and code are required when the flag is true.
                if(Rappresent_Presente.Value)
                { 
                    if (string.IsNullOrEmpty(Rappresent_IdPaese))
                    {
                        errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_RAPPR_RAPPPRESENTANTE_IDPAESE);
                        bRet = false;
                    }

                    if (string.IsNullOrEmpty(Rappresent_IdCodice))
                    {
                        errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_RAPPR_RAPPPRESENTANTE_IDCODICE);
                        bRet = false;
                    }
                }

                if(!Terzo_Presente.HasValue)
                {
                    errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_TERZO_PRESENTE);
                    bRet = false;
                }

                // Third-party group: a fiscal code alone is enough. Without one, country and code
                // are each checked and may add two separate messages.
                if (Terzo_Presente.Value)
                {
                    if (string.IsNullOrEmpty(Terzo_CodiceFiscale))
                    {
                        if (string.IsNullOrEmpty(Terzo_IdPaese))
                        {
                            errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_TERZO_IDPAESE);
                            bRet = false;
                        }

                        if (string.IsNullOrEmpty(Terzo_IdCodice))
                        {
                            errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_TERZO_IDCODICE);
                            bRet = false;
                        }
                    }
                }

                // Runs whenever the organization CAP is filled, even with Cedente_Organiz_Presente
                // false, and is the second case that sets bloccaInserimento. int.TryParse with
                // default settings accepts "00186" as 186, and also a leading sign or surrounding
                // spaces, while "0018A" fails; the head-office Cedente_Cap gets no such numeric
                // check.
                if(!string.IsNullOrEmpty(Cedente_Organiz_Cap))
                {
                    int testCap = 0;
                    if(!int.TryParse(Cedente_Organiz_Cap,out testCap))
                    {
                        errore += Environment.NewLine + Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FE_ERR_CEDENTE_ORGANIZ_CAP_NUM);
                        bloccaInserimento = true;
                        bRet = false;
                    }
                }
                // bRet is false if any check above failed; the messages collected so far stay in
                // errore for the caller to show.
                return bRet;
            }
            catch (Exception ex)
            {
                // Reported with an empty sender rather than senderPerGestore; the out parameters
                // keep what was set before the exception and the result is false.
                ClsGestioneMessaggi.GeneraErrore("", msgChiamante, ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// AGGIORNA UN RECORD
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            // --- Setta il messaggio di chiamta ---
            string funzione = "Update";
            // Label built before the try block so the catch can use it for the error report.
            string msgChiamante = GetChiamante(NomeClasse, funzione);

            try
            {
                // Same path as Insert: a fresh record from current values, then the record's
                // Update, where -1 gives false. An exception is reported with the sender and gives
                // false as well.
                FE_Parametri objClasse = ValorizzaRecord();
                return !(objClasse.Update() == -1);
            }
            // --- Gestione dell'errore ---
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, msgChiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// DELETE UN RECORD
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            // --- Setta il messaggio di chiamta ---
            string funzione = "Delete";
            // Label built before the try block so the catch can use it for the error report.
            string msgChiamante = GetChiamante(NomeClasse, funzione);

            try
            {
                // Builds the full record from every current value, not only the key, before
                // calling the record's Delete; -1 or an exception gives false.
                FE_Parametri objClasse = ValorizzaRecord();
                return !(objClasse.Delete() == -1);
            }
            // --- Gestione dell'errore ---
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, msgChiamante, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Starts from the parameterless constructor, so SetDefault runs and reads the decoding
        /// table before the initializer below overwrites the copied properties. IsNew is not
        /// copied, so the clone always reports true, and the clone gets no sender. The date is
        /// copied as it is, so 1900-01-01 stays 1900-01-01.
        /// </summary>
        public ClsFE_Parametri Clone()
        {
            ClsFE_Parametri obj = new ClsFE_Parametri() {
                DittaImprontaInf = this.DittaImprontaInf,
                Tramisttente_IdPaese = this.Tramisttente_IdPaese,
                Tramisttente_IdCodice = this.Tramisttente_IdCodice,
                ProgressivoInvio = this.ProgressivoInvio,
                FormatoTrasmissione = this.FormatoTrasmissione,
                Trasmittente_Telefono = this.Trasmittente_Telefono,
                Trasmittente_Email = this.Trasmittente_Email,
                Cedente_IdPaese = this.Cedente_IdPaese,
                Cedente_IdCodice = this.Cedente_IdCodice,
                Cedente_CodiceFiscale = this.Cedente_CodiceFiscale,
                Cedente_Denominazione = this.Cedente_Denominazione,
                Cedente_Nome = this.Cedente_Nome,
                Cedente_Cognome = this.Cedente_Cognome,
                Cedente_Titolo = this.Cedente_Titolo,
                Cedente_CodEori = this.Cedente_CodEori,
                Cedente_AlboProfessionale = this.Cedente_AlboProfessionale,
                Cedente_ProvinciaAlbo = this.Cedente_ProvinciaAlbo,
                Cedente_NumeroIscrizioneAlbo = this.Cedente_NumeroIscrizioneAlbo,
                Cedente_DataIscrizioneAlbo = this.Cedente_DataIscrizioneAlbo,
                Cedente_RegimeFiscale = this.Cedente_RegimeFiscale,
                Cedente_Indirizzo = this.Cedente_Indirizzo,
                Cedente_NumeroCivico = this.Cedente_NumeroCivico,
                Cedente_Cap = this.Cedente_Cap,
                Cedente_Comune = this.Cedente_Comune,
                Cedente_Provincia = this.Cedente_Provincia,
                Cedente_Nazione = this.Cedente_Nazione,
                Cedente_Organiz_Presente = this.Cedente_Organiz_Presente,
                Cedente_Organiz_Indirizzo = this.Cedente_Organiz_Indirizzo,
                Cedente_Organiz_NumeroCivico = this.Cedente_Organiz_NumeroCivico,
                Cedente_Organiz_Cap = this.Cedente_Organiz_Cap,
                Cedente_Organiz_Comune = this.Cedente_Organiz_Comune,
                Cedente_Organiz_Provincia = this.Cedente_Organiz_Provincia,
                Cedente_Organiz_Nazione = this.Cedente_Organiz_Nazione,
                Cedente_Rea_Presente = this.Cedente_Rea_Presente,
                Cedente_Rea_Ufficio = this.Cedente_Rea_Ufficio,
                Cedente_Rea_Numero = this.Cedente_Rea_Numero,
                Cedente_Rea_Capitale = this.Cedente_Rea_Capitale,
                Cedente_Rea_SocioUnico = this.Cedente_Rea_SocioUnico,
                Cedente_Rea_StatoLiquidazione = this.Cedente_Rea_StatoLiquidazione,
                Cedente_Contatti_Presente = this.Cedente_Contatti_Presente,
                Cedente_Contatti_Telefono = this.Cedente_Contatti_Telefono,
                Cedente_Contatti_Fax = this.Cedente_Contatti_Fax,
                Cedente_Contatti_Email = this.Cedente_Contatti_Email,
                Cedente_RifAmministrazione = this.Cedente_RifAmministrazione,
                Rappresent_Presente = this.Rappresent_Presente,
                Rappresent_IdPaese = this.Rappresent_IdPaese,
                Rappresent_IdCodice = this.Rappresent_IdCodice,
                Rappresent_CodiceFiscale = this.Rappresent_CodiceFiscale,
                Rappresent_Denominazione = this.Rappresent_Denominazione,
                Rappresent_Nome = this.Rappresent_Nome,
                Rappresent_Cognome = this.Rappresent_Cognome,
                Rappresent_Titolo = this.Rappresent_Titolo,
                Rappresent_CodEori = this.Rappresent_CodEori,
                Terzo_Presente = this.Terzo_Presente,
                Terzo_IdPaese = this.Terzo_IdPaese,
                Terzo_IdCodice = this.Terzo_IdCodice,
                Terzo_CodiceFiscale = this.Terzo_CodiceFiscale,
                Terzo_Denominazione = this.Terzo_Denominazione,
                Terzo_Nome = this.Terzo_Nome,
                Terzo_Cognome = this.Terzo_Cognome,
                Terzo_Titolo = this.Terzo_Titolo,
                Terzo_CodEori = this.Terzo_CodEori,
                indirizzoPecSdi = this.indirizzoPecSdi,
                userNamePec = this.userNamePec,
                passwordPec = this.passwordPec,
                portaPec = this.portaPec,
                smtpServer = this.smtpServer,
                indirizzoMittente = this.indirizzoMittente,
                maxDimInBytes = this.maxDimInBytes,
                imapAddress = this.imapAddress,
                imapPort = this.imapPort,
                mailbox = this.mailbox,
                nomeXMLAllegatoCertificazione = this.nomeXMLAllegatoCertificazione,
                ProtSMTP = this.ProtSMTP,
                dominioDocEasy = this.dominioDocEasy,
                userDocEasy = this.userDocEasy,
                passwordDocEasy = this.passwordDocEasy,
                CartellaPadre = this.CartellaPadre,
                IdTipoCartella = this.IdTipoCartella,
                testoPreavvisoIsNonConsegna = this.testoPreavvisoIsNonConsegna
            };

            return obj;
        }
        #region MapToCLasse_e_MapToTable

        #region MapToClasse

        /// <summary>
        /// Instance copy used only by SetDefault to take the empty record's values; unlike
        /// GetFE_ParametriByDb it leaves IsNew unchanged.
        /// </summary>
        private void GetClsFE_ParametriByDb(FE_Parametri param)
        {
            DittaImprontaInf = param.DittaImprontaInf;
            Tramisttente_IdPaese = param.Tramisttente_IdPaese;
            Tramisttente_IdCodice = param.Tramisttente_IdCodice;
            ProgressivoInvio = param.ProgressivoInvio;
            FormatoTrasmissione = param.FormatoTrasmissione;
            Trasmittente_Telefono = param.Trasmittente_Telefono;
            Trasmittente_Email = param.Trasmittente_Email;
            Cedente_IdPaese = param.Cedente_IdPaese;
            Cedente_IdCodice = param.Cedente_IdCodice;
            Cedente_CodiceFiscale = param.Cedente_CodiceFiscale;
            Cedente_Denominazione = param.Cedente_Denominazione;
            Cedente_Nome = param.Cedente_Nome;
            Cedente_Cognome = param.Cedente_Cognome;
            Cedente_Titolo = param.Cedente_Titolo;
            Cedente_CodEori = param.Cedente_CodEori;
            Cedente_AlboProfessionale = param.Cedente_AlboProfessionale;
            Cedente_ProvinciaAlbo = param.Cedente_ProvinciaAlbo;
            Cedente_NumeroIscrizioneAlbo = param.Cedente_NumeroIscrizioneAlbo;

            // A record without a date gives 1900-01-01 here; ValorizzaRecord turns that value back
            // into null.
            if (param.Cedente_DataIscrizioneAlbo.HasValue)
                Cedente_DataIscrizioneAlbo = param.Cedente_DataIscrizioneAlbo;
            else
                Cedente_DataIscrizioneAlbo = new DateTime(1900, 1, 1);

            Cedente_RegimeFiscale = param.Cedente_RegimeFiscale;
            Cedente_Indirizzo = param.Cedente_Indirizzo;
            Cedente_NumeroCivico = param.Cedente_NumeroCivico;
            Cedente_Cap = param.Cedente_Cap;
            Cedente_Comune = param.Cedente_Comune;
            Cedente_Provincia = param.Cedente_Provincia;
            Cedente_Nazione = param.Cedente_Nazione;
            Cedente_Organiz_Presente = param.Cedente_Organiz_Presente;
            Cedente_Organiz_Indirizzo = param.Cedente_Organiz_Indirizzo;
            Cedente_Organiz_NumeroCivico = param.Cedente_Organiz_NumeroCivico;
            Cedente_Organiz_Cap = param.Cedente_Organiz_Cap;
            Cedente_Organiz_Comune = param.Cedente_Organiz_Comune;
            Cedente_Organiz_Provincia = param.Cedente_Organiz_Provincia;
            Cedente_Organiz_Nazione = param.Cedente_Organiz_Nazione;
            Cedente_Rea_Presente = param.Cedente_Rea_Presente;
            Cedente_Rea_Ufficio = param.Cedente_Rea_Ufficio;
            Cedente_Rea_Numero = param.Cedente_Rea_Numero;
            Cedente_Rea_Capitale = param.Cedente_Rea_Capitale;
            Cedente_Rea_SocioUnico = param.Cedente_Rea_SocioUnico;
            Cedente_Rea_StatoLiquidazione = param.Cedente_Rea_StatoLiquidazione;
            Cedente_Contatti_Presente = param.Cedente_Contatti_Presente;
            Cedente_Contatti_Telefono = param.Cedente_Contatti_Telefono;
            Cedente_Contatti_Fax = param.Cedente_Contatti_Fax;
            Cedente_Contatti_Email = param.Cedente_Contatti_Email;
            Cedente_RifAmministrazione = param.Cedente_RifAmministrazione;
            Rappresent_Presente = param.Rappresent_Presente;
            Rappresent_IdPaese = param.Rappresent_IdPaese;
            Rappresent_IdCodice = param.Rappresent_IdCodice;
            Rappresent_CodiceFiscale = param.Rappresent_CodiceFiscale;
            Rappresent_Denominazione = param.Rappresent_Denominazione;
            Rappresent_Nome = param.Rappresent_Nome;
            Rappresent_Cognome = param.Rappresent_Cognome;
            Rappresent_Titolo = param.Rappresent_Titolo;
            Rappresent_CodEori = param.Rappresent_CodEori;
            Terzo_Presente = param.Terzo_Presente;
            Terzo_IdPaese = param.Terzo_IdPaese;
            Terzo_IdCodice = param.Terzo_IdCodice;
            Terzo_CodiceFiscale = param.Terzo_CodiceFiscale;
            Terzo_Denominazione = param.Terzo_Denominazione;
            Terzo_Nome = param.Terzo_Nome;
            Terzo_Cognome = param.Terzo_Cognome;
            Terzo_Titolo = param.Terzo_Titolo;
            Terzo_CodEori = param.Terzo_CodEori;
            indirizzoPecSdi = param.indirizzoPecSdi;
            userNamePec = param.userNamePec;
            passwordPec = param.passwordPec;
            portaPec = param.portaPec;
            smtpServer = param.smtpServer;
            indirizzoMittente = param.indirizzoMittente;
            maxDimInBytes = param.maxDimInBytes;
            imapAddress = param.imapAddress;
            imapPort = param.imapPort;
            mailbox = param.mailbox;
            nomeXMLAllegatoCertificazione = param.nomeXMLAllegatoCertificazione;
            passwordDocEasy = param.passwordDocEasy;
            userDocEasy = param.userDocEasy;
            dominioDocEasy = param.dominioDocEasy;
            ProtSMTP = param.ProtSMTP;
            CartellaPadre = param.CartellaPadre;
            IdTipoCartella = param.IdTipoCartella;
            testoPreavvisoIsNonConsegna = param.testoPreavvisoIsNonConsegna;
        }

        /// <summary>
        /// Static copy used by GetByPk. It starts from a new instance, so SetDefault's lookup runs
        /// and is then overwritten, regime fiscale and the five presence flags included; a flag
        /// that is null in the record becomes null here, and Valida reports it as missing. The
        /// result is marked as not new.
        /// </summary>
        private static ClsFE_Parametri GetFE_ParametriByDb(FE_Parametri param)
        {
            ClsFE_Parametri clsClasse = new ClsFE_Parametri();
            clsClasse.DittaImprontaInf = param.DittaImprontaInf;
            clsClasse.Tramisttente_IdPaese = param.Tramisttente_IdPaese;
            clsClasse.Tramisttente_IdCodice = param.Tramisttente_IdCodice;
            clsClasse.ProgressivoInvio = param.ProgressivoInvio;
            clsClasse.FormatoTrasmissione = param.FormatoTrasmissione;
            clsClasse.Trasmittente_Telefono = param.Trasmittente_Telefono;
            clsClasse.Trasmittente_Email = param.Trasmittente_Email;
            clsClasse.Cedente_IdPaese = param.Cedente_IdPaese;
            clsClasse.Cedente_IdCodice = param.Cedente_IdCodice;
            clsClasse.Cedente_CodiceFiscale = param.Cedente_CodiceFiscale;
            clsClasse.Cedente_Denominazione = param.Cedente_Denominazione;
            clsClasse.Cedente_Nome = param.Cedente_Nome;
            clsClasse.Cedente_Cognome = param.Cedente_Cognome;
            clsClasse.Cedente_Titolo = param.Cedente_Titolo;
            clsClasse.Cedente_CodEori = param.Cedente_CodEori;
            clsClasse.Cedente_AlboProfessionale = param.Cedente_AlboProfessionale;
            clsClasse.Cedente_ProvinciaAlbo = param.Cedente_ProvinciaAlbo;
            clsClasse.Cedente_NumeroIscrizioneAlbo = param.Cedente_NumeroIscrizioneAlbo;

            // Same date rule as the instance copy: no date in the record gives 1900-01-01 here.
            if (param.Cedente_DataIscrizioneAlbo.HasValue)
                clsClasse.Cedente_DataIscrizioneAlbo = param.Cedente_DataIscrizioneAlbo;
            else
                clsClasse.Cedente_DataIscrizioneAlbo = new DateTime(1900, 1, 1);

            clsClasse.Cedente_RegimeFiscale = param.Cedente_RegimeFiscale;
            clsClasse.Cedente_Indirizzo = param.Cedente_Indirizzo;
            clsClasse.Cedente_NumeroCivico = param.Cedente_NumeroCivico;
            clsClasse.Cedente_Cap = param.Cedente_Cap;
            clsClasse.Cedente_Comune = param.Cedente_Comune;
            clsClasse.Cedente_Provincia = param.Cedente_Provincia;
            clsClasse.Cedente_Nazione = param.Cedente_Nazione;
            clsClasse.Cedente_Organiz_Presente = param.Cedente_Organiz_Presente;
            clsClasse.Cedente_Organiz_Indirizzo = param.Cedente_Organiz_Indirizzo;
            clsClasse.Cedente_Organiz_NumeroCivico = param.Cedente_Organiz_NumeroCivico;
            clsClasse.Cedente_Organiz_Cap = param.Cedente_Organiz_Cap;
            clsClasse.Cedente_Organiz_Comune = param.Cedente_Organiz_Comune;
            clsClasse.Cedente_Organiz_Provincia = param.Cedente_Organiz_Provincia;
            clsClasse.Cedente_Organiz_Nazione = param.Cedente_Organiz_Nazione;
            clsClasse.Cedente_Rea_Presente = param.Cedente_Rea_Presente;
            clsClasse.Cedente_Rea_Ufficio = param.Cedente_Rea_Ufficio;
            clsClasse.Cedente_Rea_Numero = param.Cedente_Rea_Numero;
            clsClasse.Cedente_Rea_Capitale = param.Cedente_Rea_Capitale;
            clsClasse.Cedente_Rea_SocioUnico = param.Cedente_Rea_SocioUnico;
            clsClasse.Cedente_Rea_StatoLiquidazione = param.Cedente_Rea_StatoLiquidazione;
            clsClasse.Cedente_Contatti_Presente = param.Cedente_Contatti_Presente;
            clsClasse.Cedente_Contatti_Telefono = param.Cedente_Contatti_Telefono;
            clsClasse.Cedente_Contatti_Fax = param.Cedente_Contatti_Fax;
            clsClasse.Cedente_Contatti_Email = param.Cedente_Contatti_Email;
            clsClasse.Cedente_RifAmministrazione = param.Cedente_RifAmministrazione;
            clsClasse.Rappresent_Presente = param.Rappresent_Presente;
            clsClasse.Rappresent_IdPaese = param.Rappresent_IdPaese;
            clsClasse.Rappresent_IdCodice = param.Rappresent_IdCodice;
            clsClasse.Rappresent_CodiceFiscale = param.Rappresent_CodiceFiscale;
            clsClasse.Rappresent_Denominazione = param.Rappresent_Denominazione;
            clsClasse.Rappresent_Nome = param.Rappresent_Nome;
            clsClasse.Rappresent_Cognome = param.Rappresent_Cognome;
            clsClasse.Rappresent_Titolo = param.Rappresent_Titolo;
            clsClasse.Rappresent_CodEori = param.Rappresent_CodEori;
            clsClasse.Terzo_Presente = param.Terzo_Presente;
            clsClasse.Terzo_IdPaese = param.Terzo_IdPaese;
            clsClasse.Terzo_IdCodice = param.Terzo_IdCodice;
            clsClasse.Terzo_CodiceFiscale = param.Terzo_CodiceFiscale;
            clsClasse.Terzo_Denominazione = param.Terzo_Denominazione;
            clsClasse.Terzo_Nome = param.Terzo_Nome;
            clsClasse.Terzo_Cognome = param.Terzo_Cognome;
            clsClasse.Terzo_Titolo = param.Terzo_Titolo;
            clsClasse.Terzo_CodEori = param.Terzo_CodEori;
            clsClasse.indirizzoPecSdi = param.indirizzoPecSdi;
            clsClasse.userNamePec = param.userNamePec;
            clsClasse.passwordPec = param.passwordPec;
            clsClasse.portaPec = param.portaPec;
            clsClasse.smtpServer = param.smtpServer;
            clsClasse.indirizzoMittente = param.indirizzoMittente;
            clsClasse.maxDimInBytes = param.maxDimInBytes;
            clsClasse.imapAddress = param.imapAddress;
            clsClasse.imapPort = param.imapPort;
            clsClasse.mailbox = param.mailbox;
            clsClasse.nomeXMLAllegatoCertificazione = param.nomeXMLAllegatoCertificazione;
            clsClasse.ProtSMTP = param.ProtSMTP;
            clsClasse.userDocEasy = param.userDocEasy;
            clsClasse.dominioDocEasy = param.dominioDocEasy;
            clsClasse.passwordDocEasy = param.passwordDocEasy;
            clsClasse.CartellaPadre = param.CartellaPadre;
            clsClasse.IdTipoCartella = param.IdTipoCartella;
            clsClasse.testoPreavvisoIsNonConsegna = param.testoPreavvisoIsNonConsegna;
            // The only place IsNew becomes false, telling callers this instance came from the
            // database.
            clsClasse.IsNew = false;
            return clsClasse;
        }

        #endregion

        #region MapToTable
        /// <summary>
        /// Builds a new record on every call, so changes made to the returned record do not reach
        /// this instance. Used by Insert, Update, Delete and AggiornaProgressivo.
        /// </summary>
        public FE_Parametri ValorizzaRecord()
        {
            FE_Parametri objClasse = new FE_Parametri();

            objClasse.DittaImprontaInf = this.DittaImprontaInf;
            objClasse.Tramisttente_IdPaese = this.Tramisttente_IdPaese;
            objClasse.Tramisttente_IdCodice = this.Tramisttente_IdCodice;
            objClasse.ProgressivoInvio = this.ProgressivoInvio;
            objClasse.FormatoTrasmissione = this.FormatoTrasmissione;
            objClasse.Trasmittente_Telefono = this.Trasmittente_Telefono;
            objClasse.Trasmittente_Email = this.Trasmittente_Email;
            objClasse.Cedente_IdPaese = this.Cedente_IdPaese;
            objClasse.Cedente_IdCodice = this.Cedente_IdCodice;
            objClasse.Cedente_CodiceFiscale = this.Cedente_CodiceFiscale;
            objClasse.Cedente_Denominazione = this.Cedente_Denominazione;
            objClasse.Cedente_Nome = this.Cedente_Nome;
            objClasse.Cedente_Cognome = this.Cedente_Cognome;
            objClasse.Cedente_Titolo = this.Cedente_Titolo;
            objClasse.Cedente_CodEori = this.Cedente_CodEori;
            objClasse.Cedente_AlboProfessionale = this.Cedente_AlboProfessionale;
            objClasse.Cedente_ProvinciaAlbo = this.Cedente_ProvinciaAlbo;
            objClasse.Cedente_NumeroIscrizioneAlbo = this.Cedente_NumeroIscrizioneAlbo;
            // 1900-01-01 is written to the record as null; any other date passes through. Example:
            // a record loaded with no date reads back as 1900-01-01 and is saved as null, while a
            // date of 2 March 2015 is saved as that date. A null in memory, for instance after
            // setting the text property to something that does not convert, also compares as
            // different and is saved as null.
            if (this.Cedente_DataIscrizioneAlbo != new DateTime(1900, 1, 1))
                objClasse.Cedente_DataIscrizioneAlbo = this.Cedente_DataIscrizioneAlbo;
            else
                objClasse.Cedente_DataIscrizioneAlbo = null;
            objClasse.Cedente_RegimeFiscale = this.Cedente_RegimeFiscale;
            objClasse.Cedente_Indirizzo = this.Cedente_Indirizzo;
            objClasse.Cedente_NumeroCivico = this.Cedente_NumeroCivico;
            objClasse.Cedente_Cap = this.Cedente_Cap;
            objClasse.Cedente_Comune = this.Cedente_Comune;
            objClasse.Cedente_Provincia = this.Cedente_Provincia;
            objClasse.Cedente_Nazione = this.Cedente_Nazione;
            objClasse.Cedente_Organiz_Presente = this.Cedente_Organiz_Presente;
            objClasse.Cedente_Organiz_Indirizzo = this.Cedente_Organiz_Indirizzo;
            objClasse.Cedente_Organiz_NumeroCivico = this.Cedente_Organiz_NumeroCivico;
            objClasse.Cedente_Organiz_Cap = this.Cedente_Organiz_Cap;
            objClasse.Cedente_Organiz_Comune = this.Cedente_Organiz_Comune;
            objClasse.Cedente_Organiz_Provincia = this.Cedente_Organiz_Provincia;
            objClasse.Cedente_Organiz_Nazione = this.Cedente_Organiz_Nazione;
            objClasse.Cedente_Rea_Presente = this.Cedente_Rea_Presente;
            objClasse.Cedente_Rea_Ufficio = this.Cedente_Rea_Ufficio;
            objClasse.Cedente_Rea_Numero = this.Cedente_Rea_Numero;
            objClasse.Cedente_Rea_Capitale = this.Cedente_Rea_Capitale;
            objClasse.Cedente_Rea_SocioUnico = this.Cedente_Rea_SocioUnico;
            objClasse.Cedente_Rea_StatoLiquidazione = this.Cedente_Rea_StatoLiquidazione;
            objClasse.Cedente_Contatti_Presente = this.Cedente_Contatti_Presente;
            objClasse.Cedente_Contatti_Telefono = this.Cedente_Contatti_Telefono;
            objClasse.Cedente_Contatti_Fax = this.Cedente_Contatti_Fax;
            objClasse.Cedente_Contatti_Email = this.Cedente_Contatti_Email;
            objClasse.Cedente_RifAmministrazione = this.Cedente_RifAmministrazione;
            objClasse.Rappresent_Presente = this.Rappresent_Presente;
            objClasse.Rappresent_IdPaese = this.Rappresent_IdPaese;
            objClasse.Rappresent_IdCodice = this.Rappresent_IdCodice;
            objClasse.Rappresent_CodiceFiscale = this.Rappresent_CodiceFiscale;
            objClasse.Rappresent_Denominazione = this.Rappresent_Denominazione;
            objClasse.Rappresent_Nome = this.Rappresent_Nome;
            objClasse.Rappresent_Cognome = this.Rappresent_Cognome;
            objClasse.Rappresent_Titolo = this.Rappresent_Titolo;
            objClasse.Rappresent_CodEori = this.Rappresent_CodEori;
            objClasse.Terzo_Presente = this.Terzo_Presente;
            objClasse.Terzo_IdPaese = this.Terzo_IdPaese;
            objClasse.Terzo_IdCodice = this.Terzo_IdCodice;
            objClasse.Terzo_CodiceFiscale = this.Terzo_CodiceFiscale;
            objClasse.Terzo_Denominazione = this.Terzo_Denominazione;
            objClasse.Terzo_Nome = this.Terzo_Nome;
            objClasse.Terzo_Cognome = this.Terzo_Cognome;
            objClasse.Terzo_Titolo = this.Terzo_Titolo;
            objClasse.Terzo_CodEori = this.Terzo_CodEori;
            objClasse.indirizzoPecSdi = this.indirizzoPecSdi;
            objClasse.userNamePec = this.userNamePec;
            objClasse.passwordPec = this.passwordPec;
            objClasse.portaPec = this.portaPec;
            objClasse.smtpServer = this.smtpServer;
            objClasse.indirizzoMittente = this.indirizzoMittente;
            objClasse.maxDimInBytes = this.maxDimInBytes;
            objClasse.imapAddress = this.imapAddress;
            objClasse.imapPort = this.imapPort;
            objClasse.mailbox = this.mailbox;
            objClasse.nomeXMLAllegatoCertificazione = this.nomeXMLAllegatoCertificazione;
            objClasse.ProtSMTP = this.ProtSMTP;
            objClasse.userDocEasy = this.userDocEasy;
            objClasse.dominioDocEasy = this.dominioDocEasy;
            objClasse.passwordDocEasy = this.passwordDocEasy;
            objClasse.CartellaPadre = this.CartellaPadre;
            objClasse.IdTipoCartella = this.IdTipoCartella;
            objClasse.testoPreavvisoIsNonConsegna = this.testoPreavvisoIsNonConsegna;
            // Runs last so it sees every copied value; the 1900-01-01 date has already been
            // handled above and is not touched here.
            SetNull(ref objClasse);
            return objClasse;
        }

        /// <summary>
        /// Se i valori non sono valorizzati metto nullo in modo che li legga nel COALESCE
        /// </summary>
        /// <param name="clsClasse"></param>
        private void SetNull(ref FE_Parametri clsClasse)
        {
            // Only optional fields are listed: DittaImprontaInf, both transmitter identifiers, the
            // counter, the format, the sender's country, code, regime, address, CAP, comune and
            // nation, and the representative's country and code are never nulled, so blanks in
            // them reach the record as empty strings. Nullable numbers other than the REA capital
            // are not touched.
            if (string.IsNullOrEmpty(clsClasse.Trasmittente_Telefono))
                clsClasse.Trasmittente_Telefono = null;
            if (string.IsNullOrEmpty(clsClasse.Trasmittente_Email))
                clsClasse.Trasmittente_Email = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_CodiceFiscale))
                clsClasse.Cedente_CodiceFiscale = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Denominazione))
                clsClasse.Cedente_Denominazione = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Nome))
                clsClasse.Cedente_Nome = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Cognome))
                clsClasse.Cedente_Cognome = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Titolo))
                clsClasse.Cedente_Titolo = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_CodEori))
                clsClasse.Cedente_CodEori = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_AlboProfessionale))
                clsClasse.Cedente_AlboProfessionale = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_ProvinciaAlbo))
                clsClasse.Cedente_ProvinciaAlbo = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_NumeroIscrizioneAlbo))
                clsClasse.Cedente_NumeroIscrizioneAlbo = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_NumeroCivico))
                clsClasse.Cedente_NumeroCivico = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Provincia))
                clsClasse.Cedente_Provincia = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Organiz_Indirizzo))
                clsClasse.Cedente_Organiz_Indirizzo = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Organiz_NumeroCivico))
                clsClasse.Cedente_Organiz_NumeroCivico = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Organiz_Cap))
                clsClasse.Cedente_Organiz_Cap = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Organiz_Comune))
                clsClasse.Cedente_Organiz_Comune = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Organiz_Provincia))
                clsClasse.Cedente_Organiz_Provincia = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Organiz_Nazione))
                clsClasse.Cedente_Organiz_Nazione = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Rea_Ufficio))
                clsClasse.Cedente_Rea_Ufficio = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Rea_Numero))
                clsClasse.Cedente_Rea_Numero = null;
            // A null capital is assigned null again, so the value reaching the record is the same
            // as before this check.
            if (!clsClasse.Cedente_Rea_Capitale.HasValue)
                clsClasse.Cedente_Rea_Capitale = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Rea_SocioUnico))
                clsClasse.Cedente_Rea_SocioUnico = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Rea_StatoLiquidazione))
                clsClasse.Cedente_Rea_StatoLiquidazione = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Contatti_Telefono))
                clsClasse.Cedente_Contatti_Telefono = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Contatti_Fax))
                clsClasse.Cedente_Contatti_Fax = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_Contatti_Email))
                clsClasse.Cedente_Contatti_Email = null;
            if (string.IsNullOrEmpty(clsClasse.Cedente_RifAmministrazione))
                clsClasse.Cedente_RifAmministrazione = null;
            if (string.IsNullOrEmpty(clsClasse.Rappresent_CodiceFiscale))
                clsClasse.Rappresent_CodiceFiscale = null;
            if (string.IsNullOrEmpty(clsClasse.Rappresent_Denominazione))
                clsClasse.Rappresent_Denominazione = null;
            if (string.IsNullOrEmpty(clsClasse.Rappresent_Nome))
                clsClasse.Rappresent_Nome = null;
            if (string.IsNullOrEmpty(clsClasse.Rappresent_Cognome))
                clsClasse.Rappresent_Cognome = null;
            if (string.IsNullOrEmpty(clsClasse.Rappresent_Titolo))
                clsClasse.Rappresent_Titolo = null;
            if (string.IsNullOrEmpty(clsClasse.Rappresent_CodEori))
                clsClasse.Rappresent_CodEori = null;
            if (string.IsNullOrEmpty(clsClasse.Terzo_IdPaese))
                clsClasse.Terzo_IdPaese = null;
            if (string.IsNullOrEmpty(clsClasse.Terzo_IdCodice))
                clsClasse.Terzo_IdCodice = null;
            if (string.IsNullOrEmpty(clsClasse.Terzo_CodiceFiscale))
                clsClasse.Terzo_CodiceFiscale = null;
            if (string.IsNullOrEmpty(clsClasse.Terzo_Denominazione))
                clsClasse.Terzo_Denominazione = null;
            if (string.IsNullOrEmpty(clsClasse.Terzo_Nome))
                clsClasse.Terzo_Nome = null;
            if (string.IsNullOrEmpty(clsClasse.Terzo_Cognome))
                clsClasse.Terzo_Cognome = null;
            if (string.IsNullOrEmpty(clsClasse.Terzo_Titolo))
                clsClasse.Terzo_Titolo = null;
            if (string.IsNullOrEmpty(clsClasse.Terzo_CodEori))
                clsClasse.Terzo_CodEori = null;
            if (string.IsNullOrEmpty(clsClasse.indirizzoPecSdi))
                clsClasse.indirizzoPecSdi = null;
            if (string.IsNullOrEmpty(clsClasse.userNamePec))
                clsClasse.userNamePec = null;
            if (string.IsNullOrEmpty(clsClasse.passwordPec))
                clsClasse.passwordPec = null;
            if (string.IsNullOrEmpty(clsClasse.portaPec))
                clsClasse.portaPec = null;
            if (string.IsNullOrEmpty(clsClasse.smtpServer))
                clsClasse.smtpServer = null;
            if (string.IsNullOrEmpty(clsClasse.indirizzoMittente))
                clsClasse.indirizzoMittente = null;
            if (string.IsNullOrEmpty(clsClasse.imapAddress))
                clsClasse.imapAddress = null;
            if (string.IsNullOrEmpty(clsClasse.imapPort))
                clsClasse.imapPort = null;
            if (string.IsNullOrEmpty(clsClasse.mailbox))
                clsClasse.mailbox = null;
            if (string.IsNullOrEmpty(clsClasse.nomeXMLAllegatoCertificazione))
                clsClasse.nomeXMLAllegatoCertificazione = null;
            if (string.IsNullOrEmpty(clsClasse.userDocEasy))
                clsClasse.userDocEasy = null;
            if (string.IsNullOrEmpty(clsClasse.dominioDocEasy))
                clsClasse.dominioDocEasy = null;
            if (string.IsNullOrEmpty(clsClasse.passwordDocEasy))
                clsClasse.passwordDocEasy = null;
            if (string.IsNullOrEmpty(clsClasse.CartellaPadre))
                clsClasse.CartellaPadre = null;
            if (string.IsNullOrEmpty(clsClasse.IdTipoCartella))
                clsClasse.IdTipoCartella = null;
            if (string.IsNullOrEmpty(clsClasse.testoPreavvisoIsNonConsegna))
                clsClasse.testoPreavvisoIsNonConsegna = null;
        }

        #endregion
        #endregion

        #region Metodi Statici
        /// <summary>
        /// Returns null both when no record matches and when an exception occurs; only the second
        /// case reports an error, with a null sender, so a caller cannot tell them apart from the
        /// result alone.
        /// </summary>
        public static ClsFE_Parametri GetByPk(object par_DittaImprontaInf)
        {
            // --- Setta il messaggio di chiamta ---
            string funzione = "GetByPk";
            string msgChiamante = GetChiamante(NomeClasse, funzione);

            try
            {
                // The key is passed to the database layer as received, without any conversion or
                // check here.
                FE_Parametri param = FE_Parametri.GetByPk(par_DittaImprontaInf);
                if (param != null)
                {
                    // Goes through the static copy, so the returned instance is marked as not new
                    // and holds 1900-01-01 when the record has no date.
                    return GetFE_ParametriByDb(param);
                }

                return null;
            }
            // --- Gestione dell'errore ---
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(null, msgChiamante, ex.ToString());
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Aggiorna il progressivo della fattura nella tabella progressivo
        /// </summary>
        /// <param name="progressivo">Valore progressivo</param>
        /// <param name="par">Parametrri</param>
        /// <param name="strErrore">Eventuale errore</param>
        /// <returns>true update effettuato, false errore</returns>
        public bool AggiornaProgressivo(string progressivo, ref ClsFE_Parametri par, ref string strErrore)
        {
            // Works on par, not on this instance; par is never reassigned, so after the call it is
            // still the caller's object with the new counter applied.
            try
            {
                // The counter is written before the save and stays on par even when the save
                // fails. Example: passing "42" leaves par.ProgressivoInvio as "42" whatever Update
                // returns.
                par.ProgressivoInvio = progressivo;
                FE_Parametri param = new FE_Parametri();
                param = par.ValorizzaRecord();
                // Update returning -1 gives false with strErrore left as it came in; only an
                // exception writes strErrore, with the exception's message and no error report to
                // the message manager.
                return !(param.Update() == -1);
            }
            catch(Exception ex)
            {
                strErrore = ex.Message;
                return false;
            }
        }

    }
}
