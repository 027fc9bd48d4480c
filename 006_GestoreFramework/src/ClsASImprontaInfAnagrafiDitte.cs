/*
 * Holds one company registry entry (accounting holder, conservation manager, transmission
 * intermediary, storage place, code and description) and moves it to and from the
 * DB.AS_ImprontaInf_AnagrafiDitte row. Static lookups fetch rows and pass each one to GetDB, which
 * copies the columns in, turns "S" flags into booleans and marks the object as not new. Insert and
 * Update first call Valida, which both checks the fields and rewrites empty ones, and only then
 * call ValorizzaRecordByDB, so the normalized values are the ones that reach the row. Delete and
 * Duplica also act on delegate, parameter and link records that share the same Codice. Apart from
 * properties, constructors and the one-line overload, each method catches its own exceptions,
 * reports them through GestoreMessaggi and returns null, false or -1 instead of throwing.
 */
using System;

namespace GestoreFramework
{
    /// <summary>
    /// Derives from Cls_Base, which supplies GetChiamante and the senderPerGestore value that the
    /// instance methods here pass to the message handler.
    /// </summary>
    public class ClsASImprontaInfAnagrafiDitte : Cls_Base
    {
        #region "Dichiarazioni"

        /// <summary>
        /// Passed to GetChiamante together with each method's own name, so reported errors say
        /// which class and method produced them.
        /// </summary>
        private const string NomeClasse = "ClsASImprontaInfAnagrafiDitte";

        /// <summary>
        /// Static methods have no instance sender, so they report errors with this shared field
        /// instead; it is null until some caller assigns it, and one assignment affects every
        /// instance.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// Text fields start as empty strings, so a newly built object has no null text. The
        /// exception is _IntermediarioTrasm_ImpegnoTrasm, which has no initializer and stays null
        /// until it is set.
        /// </summary>
        private string _TitContab_CodFiscale = "";
        private string _TitContab_PartitaIva = "";
        private string _TitContab_TipoSoggetto = "";
        private string _TitContab_Cognome = "";
        private string _TitContab_Nome = "";
        private string _TitContab_Sesso = "";
        private string _TitContab_ComuneStatoNascita = "";
        private string _TitContab_Provincia = "";
        /// <summary>
        /// Null means no birth date. When the subject type is "F", Valida replaces null with 1
        /// January 1900 before the record is written.
        /// </summary>
        private Nullable<DateTime> _TitContab_DataNascita;
        private string _TitContab_Denominazione = "";
        private string _TitContab_DomFisc_ComuneStato = "";
        private string _TitContab_DomFisc_Provincia = "";
        private string _TitContab_DomFisc_FrazVia = "";
        private string _TitContab_DomFisc_NumCivico = "";
        private string _TitContab_DomFisc_Cap = "";
        /// <summary>
        /// Kept here as a bool; GetDB reads it from "S" and ValorizzaRecordByDB writes it back as
        /// "S" or "N".
        /// </summary>
        private bool _TitContab_FatturazioneElettronica;

        private string _RespConserv_CodFiscale = "";
        private string _RespConserv_TipoSoggetto = "";
        private string _RespConserv_Cognome = "";
        private string _RespConserv_Nome = "";
        private string _RespConserv_Sesso = "";
        private string _RespConserv_ComuneStatoNascita = "";
        private string _RespConserv_Provincia = "";
        private Nullable<DateTime> _RespConserv_DataNascita;
        private string _RespConserv_Denominazione = "";
        private string _RespConserv_DomFisc_ComuneStato = "";
        private string _RespConserv_DomFisc_Provincia = "";
        private string _RespConserv_DomFisc_FrazVia = "";
        private string _RespConserv_DomFisc_NumCivico = "";
        private string _RespConserv_DomFisc_Cap = "";

        /// <summary>
        /// Decides whether Valida applies the intermediary checks (commitment range,
        /// registration-number length, default date); persisted as "S" or "N".
        /// </summary>
        private bool _IntermediarioTrasm_Usato;
        private string _IntermediarioTrasm_CodFisc = "";
        private string _IntermediarioTrasm_NumIscrCaf = "";
        /// <summary>
        /// Kept as text although the column is numeric: GetDB fills it with ToString of the stored
        /// number, and ValorizzaRecordByDB converts it back with Convert.ToInt16.
        /// </summary>
        private string _IntermediarioTrasm_ImpegnoTrasm;
        private Nullable<DateTime> _IntermediarioTrasm_DataImpegno;

        private string _LuogoCons_ComuneStato = "";
        private string _LuogoCons_Provincia = "";
        private string _LuogoCons_FrazVia = "";
        private string _LuogoCons_NumCivico = "";
        private string _LuogoCons_Cap = "";

        private string _Codice = "";
        private string _Descrizione = "";
        private string _DatiTrasm_SoggettoObbTrasm = "";
        /// <summary>
        /// True on a fresh object and on clones. GetDB sets it to false, so Valida runs the "code
        /// required / code must not exist" check only for objects that did not come from the
        /// database.
        /// </summary>
        private bool _IsNew = true;

        #endregion

        #region "Costruttori"

        public ClsASImprontaInfAnagrafiDitte()
        {
        }

        /// <summary>
        /// Passes the sender to Cls_Base. Instance methods then use senderPerGestore for errors,
        /// while static ones use senderStatico.
        /// </summary>
        public ClsASImprontaInfAnagrafiDitte(object sender) : base(sender)
        {
        }
        #endregion

        #region "Costruttore Finale"

        public string TitContab_CodFiscale
        {
            get { return _TitContab_CodFiscale; }
            set { _TitContab_CodFiscale = value; }
        }

        public string TitContab_PartitaIva
        {
            get { return _TitContab_PartitaIva; }
            set { _TitContab_PartitaIva = value; }
        }

        public string TitContab_TipoSoggetto
        {
            get { return _TitContab_TipoSoggetto; }
            set { _TitContab_TipoSoggetto = value; }
        }

        public string TitContab_Cognome
        {
            get { return _TitContab_Cognome; }
            set { _TitContab_Cognome = value; }
        }

        public string TitContab_Nome
        {
            get { return _TitContab_Nome; }
            set { _TitContab_Nome = value; }
        }

        public string TitContab_Sesso
        {
            get { return _TitContab_Sesso; }
            set { _TitContab_Sesso = value; }
        }

        public string TitContab_ComuneStatoNascita
        {
            get { return _TitContab_ComuneStatoNascita; }
            set { _TitContab_ComuneStatoNascita = value; }
        }

        public string TitContab_Provincia
        {
            get { return _TitContab_Provincia; }
            set { _TitContab_Provincia = value; }
        }

        public Nullable<DateTime> TitContab_DataNascita
        {
            get { return _TitContab_DataNascita; }
            set { _TitContab_DataNascita = value; }
        }

        /// <summary>
        /// Text view of the same backing field as TitContab_DataNascita. The getter formats through
        /// BranotorConvert.ToDataString, and the setter parses with
        /// BranotorConvert.ToDatetimeOrNull, so setting either property changes both.
        /// </summary>
        public string TitContab_DataNascita_Str
        {
            get { return BranotorConvert.ToDataString(_TitContab_DataNascita); }
            set { _TitContab_DataNascita = BranotorConvert.ToDatetimeOrNull(value); }
        }

        public string TitContab_Denominazione
        {
            get { return _TitContab_Denominazione; }
            set { _TitContab_Denominazione = value; }
        }

        public string TitContab_DomFisc_ComuneStato
        {
            get { return _TitContab_DomFisc_ComuneStato; }
            set { _TitContab_DomFisc_ComuneStato = value; }
        }

        public string TitContab_DomFisc_Provincia
        {
            get { return _TitContab_DomFisc_Provincia; }
            set { _TitContab_DomFisc_Provincia = value; }
        }

        public string TitContab_DomFisc_FrazVia
        {
            get { return _TitContab_DomFisc_FrazVia; }
            set { _TitContab_DomFisc_FrazVia = value; }
        }

        public string TitContab_DomFisc_NumCivico
        {
            get { return _TitContab_DomFisc_NumCivico; }
            set { _TitContab_DomFisc_NumCivico = value; }
        }

        public string TitContab_DomFisc_Cap
        {
            get { return _TitContab_DomFisc_Cap; }
            set { _TitContab_DomFisc_Cap = value; }
        }

        public bool TitContab_FatturazioneElettronica
        {
            get { return _TitContab_FatturazioneElettronica; }
            set { _TitContab_FatturazioneElettronica = value; }
        }

        public string RespConserv_CodFiscale
        {
            get { return _RespConserv_CodFiscale; }
            set { _RespConserv_CodFiscale = value; }
        }

        public string RespConserv_TipoSoggetto
        {
            get { return _RespConserv_TipoSoggetto; }
            set { _RespConserv_TipoSoggetto = value; }
        }

        public string RespConserv_Cognome
        {
            get { return _RespConserv_Cognome; }
            set { _RespConserv_Cognome = value; }
        }

        public string RespConserv_Nome
        {
            get { return _RespConserv_Nome; }
            set { _RespConserv_Nome = value; }
        }

        public string RespConserv_Sesso
        {
            get { return _RespConserv_Sesso; }
            set { _RespConserv_Sesso = value; }
        }

        public string RespConserv_ComuneStatoNascita
        {
            get { return _RespConserv_ComuneStatoNascita; }
            set { _RespConserv_ComuneStatoNascita = value; }
        }

        public string RespConserv_Provincia
        {
            get { return _RespConserv_Provincia; }
            set { _RespConserv_Provincia = value; }
        }

        public Nullable<DateTime> RespConserv_DataNascita
        {
            get { return _RespConserv_DataNascita; }
            set { _RespConserv_DataNascita = value; }
        }

        /// <summary>
        /// Text view over _RespConserv_DataNascita, using the same BranotorConvert formatting and
        /// parsing as the accounting holder's date.
        /// </summary>
        public string RespConserv_DataNascita_Str
        {
            get { return BranotorConvert.ToDataString(_RespConserv_DataNascita); }
            set { _RespConserv_DataNascita = BranotorConvert.ToDatetimeOrNull(value); }
        }

        public string RespConserv_Denominazione
        {
            get { return _RespConserv_Denominazione; }
            set { _RespConserv_Denominazione = value; }
        }

        public string RespConserv_DomFisc_ComuneStato
        {
            get { return _RespConserv_DomFisc_ComuneStato; }
            set { _RespConserv_DomFisc_ComuneStato = value; }
        }

        public string RespConserv_DomFisc_Provincia
        {
            get { return _RespConserv_DomFisc_Provincia; }
            set { _RespConserv_DomFisc_Provincia = value; }
        }

        public string RespConserv_DomFisc_FrazVia
        {
            get { return _RespConserv_DomFisc_FrazVia; }
            set { _RespConserv_DomFisc_FrazVia = value; }
        }

        public string RespConserv_DomFisc_NumCivico
        {
            get { return _RespConserv_DomFisc_NumCivico; }
            set { _RespConserv_DomFisc_NumCivico = value; }
        }

        public string RespConserv_DomFisc_Cap
        {
            get { return _RespConserv_DomFisc_Cap; }
            set { _RespConserv_DomFisc_Cap = value; }
        }

        /// <summary>
        /// ci dice se ci sta un intermediario
        /// </summary>
        public bool IntermediarioTrasm_Usato
        {
            get { return _IntermediarioTrasm_Usato; }
            set { _IntermediarioTrasm_Usato = value; }
        }
        


        public string IntermediarioTrasm_CodFisc
        {
            get { return _IntermediarioTrasm_CodFisc; }
            set { _IntermediarioTrasm_CodFisc = value; }
        }

        public string IntermediarioTrasm_NumIscrCaf
        {
            get { return _IntermediarioTrasm_NumIscrCaf; }
            set { _IntermediarioTrasm_NumIscrCaf = value; }
        }

        /// <summary>
        /// Holds the commitment value as text. Valida turns an empty value into "0" and, when an
        /// intermediary is used, accepts only 1 or 2.
        /// </summary>
        public string IntermediarioTrasm_ImpegnoTrasm
        {
            get { return _IntermediarioTrasm_ImpegnoTrasm; }
            set { _IntermediarioTrasm_ImpegnoTrasm = value; }
        }

        public Nullable<DateTime> IntermediarioTrasm_DataImpegno
        {
            get { return _IntermediarioTrasm_DataImpegno; }
            set { _IntermediarioTrasm_DataImpegno = value; }
        }

        /// <summary>
        /// Text view over _IntermediarioTrasm_DataImpegno, converted in the same way as the
        /// birth-date text properties.
        /// </summary>
        public string IntermediarioTrasm_DataImpegno_Str
        {
            get { return BranotorConvert.ToDataString(_IntermediarioTrasm_DataImpegno); }
            set { _IntermediarioTrasm_DataImpegno = BranotorConvert.ToDatetimeOrNull(value); }
        }

        public string LuogoCons_ComuneStato
        {
            get { return _LuogoCons_ComuneStato; }
            set { _LuogoCons_ComuneStato = value; }
        }

        public string LuogoCons_Provincia
        {
            get { return _LuogoCons_Provincia; }
            set { _LuogoCons_Provincia = value; }
        }

        public string LuogoCons_FrazVia
        {
            get { return _LuogoCons_FrazVia; }
            set { _LuogoCons_FrazVia = value; }
        }

        public string LuogoCons_NumCivico
        {
            get { return _LuogoCons_NumCivico; }
            set { _LuogoCons_NumCivico = value; }
        }

        public string LuogoCons_Cap
        {
            get { return _LuogoCons_Cap; }
            set { _LuogoCons_Cap = value; }
        }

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

        public string DatiTrasm_SoggettoObbTrasm
        {
            get { return _DatiTrasm_SoggettoObbTrasm; }
            set { _DatiTrasm_SoggettoObbTrasm = value; }
        }

        /// <summary>
        /// Read by Valida to choose between insert-time checks and update-time checks; Duplica
        /// relies on clones keeping the default value true.
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion

        /// <summary>
        ///     valorizza una variable ClsASImprontaInfAnagrafiDitte in base 
        ///     ai valori di una classe rappresentata da un db
        /// </summary>
        private static ClsASImprontaInfAnagrafiDitte GetDB(DB.AS_ImprontaInf_AnagrafiDitte db)
        {
            // Method name and caller label are built before the try block so the catch can name
            // the failing method in its report.
            string strNomeFunzione = "GetDB";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);

            try
            {
                // Maps a database row into a new object one property at a time; any column added
                // to the row has to be added here, in ValorizzaRecordByDB and in Clone to survive
                // a round trip.
                var cls = new ClsASImprontaInfAnagrafiDitte();
                cls.TitContab_CodFiscale = db.TitContab_CodFiscale;
                cls.TitContab_PartitaIva = db.TitContab_PartitaIva;
                cls.TitContab_TipoSoggetto = db.TitContab_TipoSoggetto;
                cls.TitContab_Cognome = db.TitContab_Cognome;
                cls.TitContab_Nome = db.TitContab_Nome;
                cls.TitContab_Sesso = db.TitContab_Sesso;
                cls.TitContab_ComuneStatoNascita = db.TitContab_ComuneStatoNascita;
                cls.TitContab_Provincia = db.TitContab_Provincia;
                cls.TitContab_DataNascita = db.TitContab_DataNascita;
                cls.TitContab_Denominazione = db.TitContab_Denominazione;
                cls.TitContab_DomFisc_ComuneStato = db.TitContab_DomFisc_ComuneStato;
                cls.TitContab_DomFisc_Provincia = db.TitContab_DomFisc_Provincia;
                cls.TitContab_DomFisc_FrazVia = db.TitContab_DomFisc_FrazVia;
                cls.TitContab_DomFisc_NumCivico = db.TitContab_DomFisc_NumCivico;
                cls.TitContab_DomFisc_Cap = db.TitContab_DomFisc_Cap;
                // Only the exact string "S" gives true; "N", any other text or null all give
                // false.
                cls.TitContab_FatturazioneElettronica = db.TitContab_FatturazioneElettronica == "S";

                cls.RespConserv_CodFiscale = db.RespConserv_CodFiscale;
                cls.RespConserv_TipoSoggetto = db.RespConserv_TipoSoggetto;
                cls.RespConserv_Cognome = db.RespConserv_Cognome;
                cls.RespConserv_Nome = db.RespConserv_Nome;
                cls.RespConserv_Sesso = db.RespConserv_Sesso;
                cls.RespConserv_ComuneStatoNascita = db.RespConserv_ComuneStatoNascita;
                cls.RespConserv_Provincia = db.RespConserv_Provincia;
                cls.RespConserv_DataNascita = db.RespConserv_DataNascita;
                cls.RespConserv_Denominazione = db.RespConserv_Denominazione;
                cls.RespConserv_DomFisc_ComuneStato = db.RespConserv_DomFisc_ComuneStato;
                cls.RespConserv_DomFisc_Provincia = db.RespConserv_DomFisc_Provincia;
                cls.RespConserv_DomFisc_FrazVia = db.RespConserv_DomFisc_FrazVia;
                cls.RespConserv_DomFisc_NumCivico = db.RespConserv_DomFisc_NumCivico;
                cls.RespConserv_DomFisc_Cap = db.RespConserv_DomFisc_Cap;

                cls.IntermediarioTrasm_Usato = db.IntermediarioTrasm_Usato == "S";
                cls.IntermediarioTrasm_CodFisc = db.IntermediarioTrasm_CodFisc;
                cls.IntermediarioTrasm_NumIscrCaf = db.IntermediarioTrasm_NumIscrCaf;
                // Stores the numeric column as text, e.g. a stored 2 becomes "2", which
                // ValorizzaRecordByDB later turns back into 2.
                cls.IntermediarioTrasm_ImpegnoTrasm = db.IntermediarioTrasm_ImpegnoTrasm.ToString();
                cls.IntermediarioTrasm_DataImpegno = db.IntermediarioTrasm_DataImpegno;

                cls.LuogoCons_ComuneStato = db.LuogoCons_ComuneStato;
                cls.LuogoCons_Provincia = db.LuogoCons_Provincia;
                cls.LuogoCons_FrazVia = db.LuogoCons_FrazVia;
                cls.LuogoCons_NumCivico = db.LuogoCons_NumCivico;
                cls.LuogoCons_Cap = db.LuogoCons_Cap;

                cls.Codice = db.Codice;
                cls.Descrizione = db.Descrizione;
                cls.DatiTrasm_SoggettoObbTrasm = db.DatiTrasm_SoggettoObbTrasm;
                // Marks the object as loaded, so a later Update skips the duplicate-code check
                // that would otherwise reject the object's own existing row.
                cls.IsNew = false;
                return cls;
            }
            catch (Exception ex)
            {               
                // GetDB is static and so has no instance sender; it reports through senderStatico
                // and returns null, which callers such as GetByPk pass on unchanged.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, strChiamante, ex.ToString(),
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return null;
            }
        }
        /// <summary>
        ///     valoriamo info db in base alla classe
        /// </summary>
        private DB.AS_ImprontaInf_AnagrafiDitte ValorizzaRecordByDB()
        {
            string strNomeFunzione = "ValorizzaRecordByDB";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);
            try
            {
                // Builds a new row object from the current property values. Insert and Update run
                // Valida first, so the defaults Valida fills in are what this method copies.
                var db = new DB.AS_ImprontaInf_AnagrafiDitte();
                db.TitContab_CodFiscale    =  TitContab_CodFiscale;
                db.TitContab_PartitaIva    =  TitContab_PartitaIva;
                db.TitContab_TipoSoggetto  =  TitContab_TipoSoggetto;
                db.TitContab_Cognome    =  TitContab_Cognome;
                db.TitContab_Nome   =  TitContab_Nome;
                db.TitContab_Sesso =  TitContab_Sesso;
                db.TitContab_ComuneStatoNascita    =  TitContab_ComuneStatoNascita;
                db.TitContab_Provincia  =  TitContab_Provincia;
                db.TitContab_DataNascita    =  TitContab_DataNascita;
                db.TitContab_Denominazione  =  TitContab_Denominazione;
                db.TitContab_DomFisc_ComuneStato    =  TitContab_DomFisc_ComuneStato;
                db.TitContab_DomFisc_Provincia  =  TitContab_DomFisc_Provincia;
                db.TitContab_DomFisc_FrazVia  =  TitContab_DomFisc_FrazVia;
                db.TitContab_DomFisc_NumCivico  =  TitContab_DomFisc_NumCivico;
                db.TitContab_DomFisc_Cap  =  TitContab_DomFisc_Cap;
                // Writes the boolean back in the same "S"/"N" form that GetDB reads.
                db.TitContab_FatturazioneElettronica = TitContab_FatturazioneElettronica?"S":"N";
                
                db.RespConserv_CodFiscale   =  RespConserv_CodFiscale;
                db.RespConserv_TipoSoggetto =  RespConserv_TipoSoggetto;
                db.RespConserv_Cognome  =  RespConserv_Cognome;
                db.RespConserv_Nome =  RespConserv_Nome;
                db.RespConserv_Sesso    =  RespConserv_Sesso;
                db.RespConserv_ComuneStatoNascita   =  RespConserv_ComuneStatoNascita;
                db.RespConserv_Provincia    =  RespConserv_Provincia;
                db.RespConserv_DataNascita  =  RespConserv_DataNascita;
                db.RespConserv_Denominazione    =  RespConserv_Denominazione;
                db.RespConserv_DomFisc_ComuneStato  =  RespConserv_DomFisc_ComuneStato;
                db.RespConserv_DomFisc_Provincia    =  RespConserv_DomFisc_Provincia;
                db.RespConserv_DomFisc_FrazVia  =  RespConserv_DomFisc_FrazVia;
                db.RespConserv_DomFisc_NumCivico    =  RespConserv_DomFisc_NumCivico;
                db.RespConserv_DomFisc_Cap  =  RespConserv_DomFisc_Cap;
                
                db.IntermediarioTrasm_Usato =  IntermediarioTrasm_Usato ?"S":"N";
                db.IntermediarioTrasm_CodFisc   =  IntermediarioTrasm_CodFisc;
                db.IntermediarioTrasm_NumIscrCaf    =  IntermediarioTrasm_NumIscrCaf;
                // Converts the text commitment to a 16-bit number: "2" gives 2, and a null string
                // gives 0. Text that is not a valid Int16 throws, which the catch below logs
                // before the method returns null.
                db.IntermediarioTrasm_ImpegnoTrasm =  Convert.ToInt16 (IntermediarioTrasm_ImpegnoTrasm);
                db.IntermediarioTrasm_DataImpegno   =  IntermediarioTrasm_DataImpegno;
                
                db.LuogoCons_ComuneStato    =  LuogoCons_ComuneStato;
                db.LuogoCons_Provincia  =  LuogoCons_Provincia;
                db.LuogoCons_FrazVia    =  LuogoCons_FrazVia;
                db.LuogoCons_NumCivico  =  LuogoCons_NumCivico;
                db.LuogoCons_Cap    =  LuogoCons_Cap;
                                                
                db.Codice   =  Codice;
                db.Descrizione  =  Descrizione;
                db.DatiTrasm_SoggettoObbTrasm   =  DatiTrasm_SoggettoObbTrasm;
                
                return db;
            }
            catch (Exception ex)
            {                
                // As an instance method this reports through senderPerGestore rather than the
                // static sender.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, ex.ToString(),
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return null;
            }
        }

        

        /// <summary>
        /// Returns true when no other entry already uses the description. Every row with this
        /// description is fetched, and the check fails as soon as one row carries a different code.
        /// Example: if "Alfa" belongs to code "01", checking ("01", "Alfa") returns true, while
        /// ("02", "Alfa") returns false.
        /// </summary>
        public static bool chekUnicitaDescrizione(object Codice, object Descrizione)
        {
            string strNomeFunzione = "chekUnicitaDescrizione";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);
            try
            {
                DB.AS_ImprontaInf_AnagrafiDitte_Collection _col = DB.AS_ImprontaInf_AnagrafiDitte.GetByDescrizione(Descrizione);
                // A null or empty collection means the description is free, and the method falls
                // through to true.
                if (_col != null)
                {
                    foreach (DB.AS_ImprontaInf_AnagrafiDitte db in _col )
                    {
                        // Compares strings with exact ordinal equality, with no trimming and no
                        // case folding, so "01" and "01 " count as different codes.
                        if (db.Codice != Codice.ToString()) return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {                
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, strChiamante, ex.ToString(),
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                // An exception also returns false, so Valida then adds its "already used" message
                // on top of the serious error logged here.
                return false;
            }
        }
        /// <summary>
        /// Convenience overload that uses the current company code from ClsFramework.CodiceDitta.
        /// </summary>
        public static ClsASImprontaInfAnagrafiDitte GetByPreferitoAssociato()
        {
            return GetByPreferitoAssociato(ClsFramework.CodiceDitta);            
        }
        public static ClsASImprontaInfAnagrafiDitte GetByPreferitoAssociato(string dittaBus) {
            string strNomeFunzione = "GetByPreferitoAssociato";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);
            try
            {
                // Lets the data layer choose the entry associated with the given company code; a
                // null result means no association and is returned as null.
                DB.AS_ImprontaInf_AnagrafiDitte db = DB.AS_ImprontaInf_AnagrafiDitte.GetByPreferitoAssociato( dittaBus);

                if (db != null)
                {
                    return GetDB(db);
                }
                return null;
            }
            catch (Exception ex)
            {                            
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, strChiamante, ex.ToString(), 
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return null;
            }
        }
        /// <summary>
        /// Looks up the entry by code and maps it through GetDB. Null means either no such row or a
        /// failure, and in the failure case an error has already been reported.
        /// </summary>
        public static ClsASImprontaInfAnagrafiDitte GetByPk(object Codice)
        {
            string strNomeFunzione = "GetByPK";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);
            try
            {
                // The code is passed exactly as received; Valida trims it before calling, and
                // other callers have to do the same if they need that.
                DB.AS_ImprontaInf_AnagrafiDitte db = DB.AS_ImprontaInf_AnagrafiDitte.GetByPk(Codice);

                if (db != null)
                {
                    return GetDB(db);
                }
                return null;
            }
            catch (Exception ex)
            {                            
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, strChiamante, ex.ToString(), 
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return null;
            }
        }
        /// <summary>
        /// The return value only reports success: it is true even when nothing matches, and in that
        /// case the ref argument is null. When several rows share the description, only the first
        /// row in collection order is mapped. False is returned only after an exception.
        /// </summary>
        public static bool GetByDescrizione(string Descrizione,ref ClsASImprontaInfAnagrafiDitte AnagrafiDitta)
        {
            string strNomeFunzione = "GetByDescrizione";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);
            try
            {
                DB.AS_ImprontaInf_AnagrafiDitte_Collection colAnag = DB.AS_ImprontaInf_AnagrafiDitte.GetByDescrizione(Descrizione);
                // Clears the ref argument before the lookup result is examined, so a caller never
                // keeps a previous object when nothing is found.
                AnagrafiDitta = null;
                if (colAnag != null)
                {
                    if (colAnag.Count > 0)  AnagrafiDitta = GetDB(colAnag[0]);
                }
                else
                {
                    AnagrafiDitta=null;
                }
                return true;
            }
            catch (Exception ex)
            {                            
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, strChiamante, ex.ToString(), 
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return false;
            }
        }
        
        /// <summary>
        /// Returns -1 when validation fails or an exception occurs; otherwise it returns whatever
        /// the row's own Insert returns. Duplica treats any value other than -1 as success.
        /// </summary>
        public int Insert()
        {
            string strNomeFunzione = "Insert";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);

            try
            {
                // Valida must run before ValorizzaRecordByDB: it fills defaults (single spaces,
                // "0", 1900 dates) into this object's properties, and the row is built from them
                // afterwards.
                if (!Valida()) return -1;
                DB.AS_ImprontaInf_AnagrafiDitte db = ValorizzaRecordByDB();
                
                return db.Insert();
            }
            catch (Exception ex)
            {                
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, ex.ToString(), 
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return -1;
            }
        }
        /// <summary>
        /// Follows the same steps as Insert; because IsNew is false for loaded objects, Valida
        /// skips the existence check that would reject the row's own code.
        /// </summary>
        public int Update()
        {
            string strNomeFunzione = "Update";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);

            try
            {     
                if (!Valida()) return -1;
                DB.AS_ImprontaInf_AnagrafiDitte db = ValorizzaRecordByDB();
                return db.Update();
            }
            catch (Exception ex)
            {            
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, ex.ToString(), 
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return -1;
            }
        }

        /// <summary>
        /// Removes the dependent records keyed by this Codice (delegates, the FE_Parametri row and
        /// the company link rows) before removing the entry itself. Returns -1 when ValidaDelete
        /// refuses or when an exception occurs.
        /// </summary>
        public int Delete()
        {
            string strNomeFunzione = "Delete";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);

            try
            {
                if (ValidaDelete())
                {

                    //Delete Collezione delegati
                    ClsASImprontaInfDitteDelegati_Collection clcDelegati = ClsASImprontaInfDitteDelegati.GetByCodiceDittaAS(Codice);
                    // Each delegate is deleted through its own class's Delete, one at a time.
                    if (clcDelegati != null)
                    {
                        foreach (var lotto in clcDelegati)
                        {
                            lotto.Delete();
                        }
                    }
                    //Cancello il record nel file dei parametri
                    DB.FE_Parametri param = DB.FE_Parametri.GetByPk(Codice );
                    // The parameters row is looked up by the same code as this entry, and nothing
                    // is done when none exists.
                    if (param != null)  param.Delete();

                    //Delete Collezione elenco agganci ditte 
                    DB.AS_ImprontaInf_DitteBFDitteImpronta_Collection col = DB.AS_ImprontaInf_DitteBFDitteImpronta.GetBypar_CodiceAnagrafeDittaImprInf(Codice);
                    if (col != null)
                    {
                        foreach (var aggancio in col)
                        {
                            aggancio.Delete();
                        }
                    }

                    // The row is rebuilt from the current properties without calling Valida, so
                    // values are passed as they are; only the row's Delete decides what it uses.
                    DB.AS_ImprontaInf_AnagrafiDitte db = ValorizzaRecordByDB();
                    return db.Delete();
                }
                return -1;

            }
            catch (Exception ex)
            {                
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, ex.ToString(), 
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return -1;
            }
        }
        /// <summary>
        /// Checks the entry and also normalizes it, so calling it changes the object's properties.
        /// It returns false at the first failed rule, after sending an ERRORE message that names
        /// the problem, and it reports a serious error and returns false if an exception occurs.
        /// </summary>
        public bool Valida()
        {
            string strNomeFunzione = "Valida";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);

            try
            {
                // A new entry needs a non-empty code that is not already present; the lookup uses
                // the trimmed code, so "  01" collides with an existing "01".
                if (IsNew)
                {
                    if (String.IsNullOrEmpty(Codice))
                    {                        
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, "Inserire il codice ditta.",
                            Utility.ClsStrutture.enumTipoErrore.ERRORE);
                        return false;
                    }
                    ClsASImprontaInfAnagrafiDitte dtt = GetByPk(Codice.Trim());
                    if (dtt != null)
                    {                        
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, "La ditta è già esistente.",
                            Utility.ClsStrutture.enumTipoErrore.ERRORE);
                        return false;
                    }
                }

                // Runs for new and loaded entries alike: the description is always required and
                // must not be used by a different code.
                if (String.IsNullOrEmpty(Descrizione))
                {                    
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, "La descrizione  non è valorizzata.",
                        Utility.ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                if (!ClsASImprontaInfAnagrafiDitte.chekUnicitaDescrizione(Codice,Descrizione))
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, "La descrizione  è già stata utilizzata.",
                        Utility.ClsStrutture.enumTipoErrore.ERRORE);
                    return false;

                }

                #region "TITOLARE CONTABILITà"
                //Ricodifica Codice Fiscale
                if (String.IsNullOrEmpty(TitContab_CodFiscale))
                {
                    // An empty tax code is stored as one space rather than as an empty string; the
                    // VAT number below gets the same treatment.
                    TitContab_CodFiscale = " ";
                }

                //Ricodifica Partia Iva
                //Partita IVA = blank mappata a ' '
                if (String.IsNullOrEmpty(TitContab_PartitaIva))
                {
                    TitContab_PartitaIva = " ";
                }

                // Only subject type "F" fills the person fields (surname, name, birth place,
                // province, date); any other value, including empty, fills only the company name.
                if (TitContab_TipoSoggetto == "F")
                {
                    if (String.IsNullOrEmpty(TitContab_Cognome))
                    {
                        // Unlike the other person fields, an empty surname becomes a single space.
                        TitContab_Cognome = " ";
                    }


                    if (String.IsNullOrEmpty(TitContab_Nome))
                    {
                        // String.IsNullOrEmpty also matches null, so this and similar assignments
                        // below turn a null field into an empty string before the row is built.
                        TitContab_Nome = "";
                    }


                    if (String.IsNullOrEmpty(TitContab_ComuneStatoNascita))
                    {
                        TitContab_ComuneStatoNascita =  "";
                    }


                    if (String.IsNullOrEmpty(TitContab_Provincia))
                    {
                        TitContab_Provincia = "";
                    }


                    if (!TitContab_DataNascita.HasValue)
                    {
                        // A missing birth date defaults to 1 January 1900.
                        TitContab_DataNascita = new DateTime(1900, 1, 1);
                    }                    
                }
                else
                {
                    if (String.IsNullOrEmpty(TitContab_Denominazione))
                    {
                        TitContab_Denominazione = "";
                    }
                }

                // The fiscal-address fields are filled for every subject type, outside the "F"
                // branch.
                if (String.IsNullOrEmpty(TitContab_DomFisc_ComuneStato))
                {
                    TitContab_DomFisc_ComuneStato = "";
                }


                if (String.IsNullOrEmpty(TitContab_DomFisc_Provincia))
                {
                    TitContab_DomFisc_Provincia = "";
                }


                if (String.IsNullOrEmpty(TitContab_DomFisc_FrazVia))
                {
                    TitContab_DomFisc_FrazVia =   "";
                }


                if (String.IsNullOrEmpty(TitContab_DomFisc_NumCivico))
                {
                    TitContab_DomFisc_NumCivico =   "";
                }


                if (String.IsNullOrEmpty(TitContab_DomFisc_Cap))
                {
                    TitContab_DomFisc_Cap =   "";
                }
                #endregion

                #region "RESPONSABILE CONSERVAZIONE"
                // The conservation manager fields follow the accounting holder's pattern, except
                // that an empty tax code and surname become "" instead of a single space.
                if (String.IsNullOrEmpty(RespConserv_CodFiscale))
                {
                    RespConserv_CodFiscale = "";
                }
                
                //' Ripetizione aciclica dei campi PersFisica riferiti a RespConserv.

                if (RespConserv_TipoSoggetto == "F")
                {   
                    if (String.IsNullOrEmpty(RespConserv_Cognome))
                    {
                        RespConserv_Cognome = "";
                    }
                    

                    if (String.IsNullOrEmpty(RespConserv_Nome))
                    {
                        RespConserv_Nome = "";
                    }
                    
                    if (String.IsNullOrEmpty(RespConserv_ComuneStatoNascita))
                    {
                        RespConserv_ComuneStatoNascita = "";
                    }
                      

                    if (String.IsNullOrEmpty(RespConserv_Provincia))
                    {
                        RespConserv_Provincia = "";
                    }
                    

                    if (RespConserv_DataNascita==null)
                    {
                        // Same 1 January 1900 default as the accounting holder's birth date.
                        RespConserv_DataNascita =  new DateTime(1900, 1, 1) ;
                    }
                }
                else
                {
                    if (String.IsNullOrEmpty(RespConserv_Denominazione))
                    {
                        RespConserv_Denominazione  =  "";
                    }
                }

                if (String.IsNullOrEmpty(RespConserv_DomFisc_ComuneStato))
                {
                    RespConserv_DomFisc_ComuneStato = "";
                }

                
                if (String.IsNullOrEmpty(RespConserv_DomFisc_Provincia))
                {
                    RespConserv_DomFisc_Provincia = "";
                }

                
                if (String.IsNullOrEmpty(RespConserv_DomFisc_FrazVia))
                {
                    RespConserv_DomFisc_FrazVia =  "";
                }
                

                if (String.IsNullOrEmpty(RespConserv_DomFisc_NumCivico))
                {
                    RespConserv_DomFisc_NumCivico = "";
                }
                

                if (String.IsNullOrEmpty(RespConserv_DomFisc_Cap))
                {
                    RespConserv_DomFisc_Cap = "";
                }
                #endregion

                #region "INTERMEDIARIO TRASMISSIONE"                
                // The empty-code default applies only when an intermediary is used; otherwise the
                // code keeps its current value.
                if (String.IsNullOrEmpty(IntermediarioTrasm_CodFisc) && IntermediarioTrasm_Usato)
                {
                    IntermediarioTrasm_CodFisc = "";
                }
                if (String.IsNullOrEmpty(IntermediarioTrasm_ImpegnoTrasm))
                {
                    // Runs whether or not an intermediary is used, so the value is never empty
                    // afterwards and ValorizzaRecordByDB stores 0 when no intermediary applies.
                    IntermediarioTrasm_ImpegnoTrasm = "0";
                }
                // With an intermediary, the commitment ends up non-empty because of the earlier
                // default, so it is always checked. Example: an empty value becomes "0", passes
                // IsNumeric, and then fails the 1 to 2 range with an error.
                if (IntermediarioTrasm_Usato)
                {
                    if (String.IsNullOrEmpty(IntermediarioTrasm_ImpegnoTrasm))
                    {
                              IntermediarioTrasm_ImpegnoTrasm = "";
                          }
                    

                    if (IntermediarioTrasm_DataImpegno==null)
                    {
                        // The commitment date defaults to 1 January 1900 only when an intermediary
                        // is used.
                        IntermediarioTrasm_DataImpegno = new DateTime(1900, 1, 1);
                    }
                            
                    if (!String.IsNullOrEmpty(IntermediarioTrasm_ImpegnoTrasm))
                    {
                        if (!Utility.ClsFunzioni.IsNumeric(IntermediarioTrasm_ImpegnoTrasm))
                        {
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, "Il campo impegno trasmissione deve avere un valore numerico compreso tra 1 e 2.",
                                Utility.ClsStrutture.enumTipoErrore.ERRORE);
                                return false;                          
                        }
                                
                        // Both comparisons are evaluated because of the non-short-circuit |; a
                        // value such as "3" fails with the range message, "1" and "2" pass.
                        if (Convert.ToInt32(IntermediarioTrasm_ImpegnoTrasm) <1 | Convert.ToInt32(IntermediarioTrasm_ImpegnoTrasm) >2 )
                        {
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, "Il campo impegno trasmissione deve avere un valore compreso tra 1 e 2.", 
                                Utility.ClsStrutture.enumTipoErrore.ERRORE);
                            return false;
                        }
                    }
                    if (String.IsNullOrEmpty(IntermediarioTrasm_NumIscrCaf))
                    {
                        IntermediarioTrasm_NumIscrCaf = "";
                    }
                    

                    if (!String.IsNullOrEmpty(IntermediarioTrasm_NumIscrCaf))
                    {
                        
                        // A registration number, when present, must be exactly five characters:
                        // "12345" passes, while "1234" or "123456" is rejected.
                        if (IntermediarioTrasm_NumIscrCaf.Length != 5)
                        {
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, "Il campo num. iscrizione albo Caf deve avere 5 caratteri.", 
                                Utility.ClsStrutture.enumTipoErrore.ERRORE);
                            return false;
                        }
                    }
                    else{
                        IntermediarioTrasm_NumIscrCaf = "";
                    }
                }
                #endregion

                #region "LUOGO CUSTODIA CONSERVAZIONE CIVICO"                
                // Works on the backing fields directly, with the same effect as going through the
                // properties: null becomes "".
                if (String.IsNullOrEmpty(_LuogoCons_ComuneStato))
                {
                    _LuogoCons_ComuneStato =  "";
                }
                
                if (String.IsNullOrEmpty(_LuogoCons_Provincia))
                {
                    _LuogoCons_Provincia =   "";
                }
                
                if (String.IsNullOrEmpty(_LuogoCons_FrazVia))
                {
                    _LuogoCons_FrazVia = "";
                }
                
                if (String.IsNullOrEmpty(_LuogoCons_NumCivico))
                {
                    _LuogoCons_NumCivico = "";
                }
                
                if (String.IsNullOrEmpty(_LuogoCons_Cap))
                {
                    _LuogoCons_Cap= "";
                }
                #endregion

                return true;

            }
            catch (Exception ex)
            {                            
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, strChiamante, ex.ToString(), 
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return false;
            }

        }
        /// <summary>
        /// Refuses deletion while any batch refers to this code or while an electronic-invoice
        /// console record refers to it, sending a specific ERRORE message for each case.
        /// </summary>
        public bool ValidaDelete()
        {
            string strNomeFunzione = "ValidaDelete";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);

            try
            {
                // A null collection is treated the same as an empty one, so deletion is allowed to
                // continue.
                ClsASLottiTestata_Collection col = ClsASLottiTestata.GetByCodiceDitta(Codice);
                  if (col != null)
                   if ( col.Count  >0)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, "Attenzione non è possibile cancellare l'anagrafica ditta impronta informatica in quanto è associata ad almeno un lotto. Cancellazione non possibile.",
                            Utility.ClsStrutture.enumTipoErrore.ERRORE);
                        return false;
                    }

                try
                {
                    // Wrapped in its own try so a failed lookup only skips this check instead of
                    // stopping the whole validation.
                    if (DB.FE_Consolle.GetByCodiceDittaImprontaInformatica(Codice) != null)
                    {

                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, "Attenzione non è possibile cancellare l'anagrafica ditta impronta informatica in quanto è associata ad una fattura elettronica. Cancellazione non possibile.",
                            Utility.ClsStrutture.enumTipoErrore.ERRORE);
                        return false;
                    }
                    
                }
                catch 
                {
                    // se non riesce cmq non andrà a buon fine la cancellazione per via del fkreference quindi x avere un messaggio + specifico gestisco l'errore
                }


                // Reached when neither dependency was found or the invoice check could not run.
                return true;

            }
            catch (Exception ex)
            {                            
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, strChiamante, ex.ToString(),
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return false;
            }

        }

        /// <summary>
        /// Copies every data property into a new object built with the parameterless constructor.
        /// IsNew is not copied, so the copy keeps the default true and Insert treats it as a new
        /// entry.
        /// </summary>
        private ClsASImprontaInfAnagrafiDitte Clone()
        {
            string strNomeFunzione = "Clone";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);
            try
            {
                var cls = new ClsASImprontaInfAnagrafiDitte();
                cls.TitContab_CodFiscale = TitContab_CodFiscale;
                cls.TitContab_PartitaIva = TitContab_PartitaIva;
                cls.TitContab_TipoSoggetto = TitContab_TipoSoggetto;
                cls.TitContab_Cognome = TitContab_Cognome;
                cls.TitContab_Nome = TitContab_Nome;
                cls.TitContab_Sesso = TitContab_Sesso;
                cls.TitContab_ComuneStatoNascita = TitContab_ComuneStatoNascita;
                cls.TitContab_Provincia = TitContab_Provincia;
                cls.TitContab_DataNascita = TitContab_DataNascita;
                cls.TitContab_Denominazione = TitContab_Denominazione;
                cls.TitContab_DomFisc_ComuneStato = TitContab_DomFisc_ComuneStato;
                cls.TitContab_DomFisc_Provincia = TitContab_DomFisc_Provincia;
                cls.TitContab_DomFisc_FrazVia = TitContab_DomFisc_FrazVia;
                cls.TitContab_DomFisc_NumCivico = TitContab_DomFisc_NumCivico;
                cls.TitContab_DomFisc_Cap = TitContab_DomFisc_Cap;
                cls.TitContab_FatturazioneElettronica = TitContab_FatturazioneElettronica;

                cls.RespConserv_CodFiscale = RespConserv_CodFiscale;
                cls.RespConserv_TipoSoggetto = RespConserv_TipoSoggetto;
                cls.RespConserv_Cognome = RespConserv_Cognome;
                cls.RespConserv_Nome = RespConserv_Nome;
                cls.RespConserv_Sesso = RespConserv_Sesso;
                cls.RespConserv_ComuneStatoNascita = RespConserv_ComuneStatoNascita;
                cls.RespConserv_Provincia = RespConserv_Provincia;
                cls.RespConserv_DataNascita = RespConserv_DataNascita;
                cls.RespConserv_Denominazione = RespConserv_Denominazione;
                cls.RespConserv_DomFisc_ComuneStato = RespConserv_DomFisc_ComuneStato;
                cls.RespConserv_DomFisc_Provincia = RespConserv_DomFisc_Provincia;
                cls.RespConserv_DomFisc_FrazVia = RespConserv_DomFisc_FrazVia;
                cls.RespConserv_DomFisc_NumCivico = RespConserv_DomFisc_NumCivico;
                cls.RespConserv_DomFisc_Cap = RespConserv_DomFisc_Cap;

                cls.IntermediarioTrasm_Usato = IntermediarioTrasm_Usato;
                cls.IntermediarioTrasm_CodFisc = IntermediarioTrasm_CodFisc;
                cls.IntermediarioTrasm_NumIscrCaf = IntermediarioTrasm_NumIscrCaf;
                cls.IntermediarioTrasm_ImpegnoTrasm = IntermediarioTrasm_ImpegnoTrasm;
                cls.IntermediarioTrasm_DataImpegno = IntermediarioTrasm_DataImpegno;

                cls.LuogoCons_ComuneStato = LuogoCons_ComuneStato;
                cls.LuogoCons_Provincia = LuogoCons_Provincia;
                cls.LuogoCons_FrazVia = LuogoCons_FrazVia;
                cls.LuogoCons_NumCivico = LuogoCons_NumCivico;
                cls.LuogoCons_Cap = LuogoCons_Cap;

                cls.Codice = Codice;
                cls.Descrizione = Descrizione;
                cls.DatiTrasm_SoggettoObbTrasm = DatiTrasm_SoggettoObbTrasm;
                return cls;
            }
            catch (Exception ex)
            {                
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, strChiamante, ex.ToString(),
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return null;
            }
        }

        /// <summary>
        /// Creates a copy under CodiceNew, copies the delegates and the parameters to it, and
        /// reports success as a bool.
        /// </summary>
        public bool Duplica(string CodiceNew)
        {
            string strNomeFunzione = "Insert";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);
            try
            {
                ClsASImprontaInfAnagrafiDitte cls = Clone();
                cls.Codice = CodiceNew;
                // The description is set to the new code as well, because Valida requires a
                // description that no other code uses; the original description would fail that
                // check.
                cls.Descrizione = CodiceNew;
                
                // The clone's Insert runs the full Valida, so an empty or existing CodiceNew, or a
                // description clash, stops the copy before any delegates are touched.
                if (cls.Insert() != -1)
                {
                    
                    //Duplicazione dei delegati
                    ClsASImprontaInfDitteDelegati_Collection clcDelegati = ClsASImprontaInfDitteDelegati.GetByCodiceDittaAS(Codice);
                    if (clcDelegati != null)
                    {
                        foreach (var Del in clcDelegati)
                        {
                            Del.CodiceAnagrafeDittaImprInf = CodiceNew;
                            Del.Insert();
                        }
                    }

                    //duplicazione parametri
                    ClsFE_Parametri par =ClsFE_Parametri.GetByPk(Codice );
                    if (par != null)
                    {
                        ClsFE_Parametri dupPar = par.Clone();
                        dupPar.DittaImprontaInf = CodiceNew;
                        // When parameters exist, their insert result becomes the result of the
                        // whole copy; when they don't, the method returns true.
                        return dupPar.Insert();                        
                    }

                    return true;
                }
                return false ;

            }
            catch (Exception ex)
            {                            
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, strChiamante, ex.ToString(), 
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return false;
            }
        }
        /// <summary>
        /// Returns the entries linked to the current ClsFramework.CodiceDitta, each mapped through
        /// GetDB. A null result from the data layer gives an empty collection, and only an
        /// exception gives null.
        /// </summary>
        public static ClsASImprontaInfAnagrafiDitte_Collection GetAsDitteAssociate()
        {
            string strNomeFunzione = "GetAllCollection";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);
            try
            {
                var col = DB.AS_ImprontaInf_AnagrafiDitte.GetAsDitteAssociate(ClsFramework.CodiceDitta);
                var colCls = new ClsASImprontaInfAnagrafiDitte_Collection();
                if (col != null)
                {
                    foreach (DB.AS_ImprontaInf_AnagrafiDitte tab in col)
                    {
                        colCls.Add(GetDB(tab));
                    }
                }
                return colCls;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, strChiamante, ex.ToString(),
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return null;
            }
        }

        /// <summary>
        /// Maps every row the data layer returns into the class collection. As above, a null result
        /// gives an empty collection, and an exception gives null after the error is reported.
        /// </summary>
        public static ClsASImprontaInfAnagrafiDitte_Collection GetAllCollection()
        {
            
            string strNomeFunzione = "GetAllCollection";
            string strChiamante = GetChiamante(NomeClasse, strNomeFunzione);
            try
            {   
                DB.AS_ImprontaInf_AnagrafiDitte_Collection col = DB.AS_ImprontaInf_AnagrafiDitte.GetAllCollection();
                ClsASImprontaInfAnagrafiDitte_Collection colCls = new ClsASImprontaInfAnagrafiDitte_Collection();
                if (col != null)
                {
                    foreach (DB.AS_ImprontaInf_AnagrafiDitte tab in col)
                    {
                        colCls.Add(GetDB(tab));
                    }
                }
                return colCls;
            }
            catch (Exception ex)
            {                            
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, strChiamante, ex.ToString(), 
                    Utility.ClsStrutture.enumTipoErrore.GravissimoErrore);
                return null;
            }
        }
    }
}
