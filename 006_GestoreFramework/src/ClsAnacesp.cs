/*
 * Maps one anacesp record between the data-layer type DB.anacesp and ClsAnacesp, a plain object
 * with one get/set property per column. GetDB copies a record into a new instance: numeric columns
 * that are null become 0, while strings and the two dates keep their nulls. ValorizzaRecordByDB
 * builds a new record from the current property values. GetByPk loads a record by the key pair
 * _codditt and ae_codcesp and passes it through GetDB. Failures inside the two mapping methods are
 * reported through ClsGestioneMessaggi.GeneraErrore and become a null return, while a failure of
 * the lookup itself reaches the caller.
 */
using System;
using GestoreMessaggi;
using enumTipoErrore = Utility.ClsStrutture.enumTipoErrore;

namespace GestoreFramework
{
    /// <summary>
    /// Entità DB Anacesp
    /// </summary>
    public class ClsAnacesp : Cls_Base
    {
        #region COSTANTI

        /// <summary>
        /// Given to GetChiamante together with each method name, so the NomeFunzioneCompleto sent
        /// with an error names this class.
        /// </summary>
        private const string NomeClasse = "ClsAnacesp";

        #endregion

        #region STATIC

        /// <summary>
        /// Sender used by the static GetDB when it reports an error, because a static method has no
        /// instance sender to use. It is shared by every instance and every caller and starts as
        /// null. No code in this class assigns it, so until a caller sets it, GetDB reports with a
        /// null sender.
        /// </summary>
        public static object senderStatico = null;

        #endregion

        #region FIELDS PRIVATI

        /// <summary>
        /// There is one backing field per column copied by GetDB and ValorizzaRecordByDB. The
        /// value-type fields cannot hold null, so a null numeric column reads as 0 (0m for
        /// decimals). The string fields and the two DateTime? fields keep null. Example: a record
        /// with ae_status null and ae_descr2 null gives ae_status 0 and ae_descr2 null.
        /// </summary>
        private string _codditt;
        private int _ae_codcesp;
        private string _ae_descr1;
        private string _ae_descr2;
        private string _ae_descr3;
        private short _ae_codcace;
        private string _ae_speseman;
        private string _ae_ammtok;
        private string _ae_ammant;
        private string _ae_ammacc;
        private string _ae_ammrid;
        private string _ae_fisdim;
        private string _ae_cividim;
        private decimal _ae_alminis;
        private decimal _ae_alantic;
        private decimal _ae_alamacc;
        private decimal _ae_alamrid;
        private decimal _ae_civalminis;
        private decimal _ae_civalantic;
        private decimal _ae_civalamacc;
        private decimal _ae_civalamrid;
        private string _ae_nuousa;
        private short _ae_status;
        private decimal _ae_percindfisc;
        private decimal _ae_maxdedfisc;
        private short _ae_annoacq;
        private short _ae_aniniz;
        private int _ae_codcepr;
        private short _ae_civstatus;
        private short _ae_tipoamm;
        private short _ae_civtipoamm;
        private string _ae_matric;
        private int _ae_locaz;
        private string _ae_tipoce;
        private string _ae_punto;
        private string _ae_tipbene;
        private decimal _ae_alsim;
        private decimal _ae_civalsim;
        private decimal _ae_alorig;
        private string _ae_usoprom;
        private short _ae_codlmup;
        private string _ae_spesab;
        private string _ae_civspesab;
        private int _ae_conto;
        private decimal _ae_percmr;
        private string _ae_soggcanm;
        private string _ae_investim;
        private string _ae_agev388;
        private string _ae_ricavstu;
        private short _ae_coce;
        private short _ae_codtpce;
        /// <summary>
        /// These two are the only nullable value fields, so a missing date survives a round trip
        /// through GetDB and ValorizzaRecordByDB, unlike a missing number.
        /// </summary>
        private DateTime? _ae_dataacq;
        private DateTime? _ae_datainiz;
        private short _ae_mincalcut;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Together with ae_codcesp, this is the pair GetByPk looks records up by. All properties
        /// in this region are plain get/set with no checks, so any value is stored as given,
        /// including null strings and negative numbers.
        /// </summary>
        public string codditt
        {
            get { return _codditt; }
            set { _codditt = value; }
        }
        /// <summary>
        /// GetDB stores 0 here when the record's value is null, so a 0 cannot tell an absent key
        /// from a real code 0.
        /// </summary>
        public int ae_codcesp
        {
            get { return _ae_codcesp; }
            set { _ae_codcesp = value; }
        }
        public string ae_descr1
        {
            get { return _ae_descr1; }
            set { _ae_descr1 = value; }
        }
        public string ae_descr2
        {
            get { return _ae_descr2; }
            set { _ae_descr2 = value; }
        }
        public string ae_descr3
        {
            get { return _ae_descr3; }
            set { _ae_descr3 = value; }
        }
        public short ae_codcace
        {
            get { return _ae_codcace; }
            set { _ae_codcace = value; }
        }
        public string ae_speseman
        {
            get { return _ae_speseman; }
            set { _ae_speseman = value; }
        }
        public string ae_ammtok
        {
            get { return _ae_ammtok; }
            set { _ae_ammtok = value; }
        }
        public string ae_ammant
        {
            get { return _ae_ammant; }
            set { _ae_ammant = value; }
        }
        public string ae_ammacc
        {
            get { return _ae_ammacc; }
            set { _ae_ammacc = value; }
        }
        public string ae_ammrid
        {
            get { return _ae_ammrid; }
            set { _ae_ammrid = value; }
        }
        public string ae_fisdim
        {
            get { return _ae_fisdim; }
            set { _ae_fisdim = value; }
        }
        public string ae_cividim
        {
            get { return _ae_cividim; }
            set { _ae_cividim = value; }
        }
        /// <summary>
        /// For every decimal column, a null in the record becomes 0m here, and ValorizzaRecordByDB
        /// sends that 0m back as a value, not as null.
        /// </summary>
        public decimal ae_alminis
        {
            get { return _ae_alminis; }
            set { _ae_alminis = value; }
        }
        public decimal ae_alantic
        {
            get { return _ae_alantic; }
            set { _ae_alantic = value; }
        }
        public decimal ae_alamacc
        {
            get { return _ae_alamacc; }
            set { _ae_alamacc = value; }
        }
        public decimal ae_alamrid
        {
            get { return _ae_alamrid; }
            set { _ae_alamrid = value; }
        }
        public decimal ae_civalminis
        {
            get { return _ae_civalminis; }
            set { _ae_civalminis = value; }
        }
        public decimal ae_civalantic
        {
            get { return _ae_civalantic; }
            set { _ae_civalantic = value; }
        }
        public decimal ae_civalamacc
        {
            get { return _ae_civalamacc; }
            set { _ae_civalamacc = value; }
        }
        public decimal ae_civalamrid
        {
            get { return _ae_civalamrid; }
            set { _ae_civalamrid = value; }
        }
        public string ae_nuousa
        {
            get { return _ae_nuousa; }
            set { _ae_nuousa = value; }
        }
        /// <summary>
        /// Short columns follow the same rule: for example, an ae_status read as null is 0 in this
        /// object and goes back as 0.
        /// </summary>
        public short ae_status
        {
            get { return _ae_status; }
            set { _ae_status = value; }
        }
        public decimal ae_percindfisc
        {
            get { return _ae_percindfisc; }
            set { _ae_percindfisc = value; }
        }
        public decimal ae_maxdedfisc
        {
            get { return _ae_maxdedfisc; }
            set { _ae_maxdedfisc = value; }
        }
        public short ae_annoacq
        {
            get { return _ae_annoacq; }
            set { _ae_annoacq = value; }
        }
        public short ae_aniniz
        {
            get { return _ae_aniniz; }
            set { _ae_aniniz = value; }
        }
        public int ae_codcepr
        {
            get { return _ae_codcepr; }
            set { _ae_codcepr = value; }
        }
        public short ae_civstatus
        {
            get { return _ae_civstatus; }
            set { _ae_civstatus = value; }
        }
        public short ae_tipoamm
        {
            get { return _ae_tipoamm; }
            set { _ae_tipoamm = value; }
        }
        public short ae_civtipoamm
        {
            get { return _ae_civtipoamm; }
            set { _ae_civtipoamm = value; }
        }
        public string ae_matric
        {
            get { return _ae_matric; }
            set { _ae_matric = value; }
        }
        public int ae_locaz
        {
            get { return _ae_locaz; }
            set { _ae_locaz = value; }
        }
        public string ae_tipoce
        {
            get { return _ae_tipoce; }
            set { _ae_tipoce = value; }
        }
        public string ae_punto
        {
            get { return _ae_punto; }
            set { _ae_punto = value; }
        }
        public string ae_tipbene
        {
            get { return _ae_tipbene; }
            set { _ae_tipbene = value; }
        }
        public decimal ae_alsim
        {
            get { return _ae_alsim; }
            set { _ae_alsim = value; }
        }
        public decimal ae_civalsim
        {
            get { return _ae_civalsim; }
            set { _ae_civalsim = value; }
        }
        public decimal ae_alorig
        {
            get { return _ae_alorig; }
            set { _ae_alorig = value; }
        }
        public string ae_usoprom
        {
            get { return _ae_usoprom; }
            set { _ae_usoprom = value; }
        }
        public short ae_codlmup
        {
            get { return _ae_codlmup; }
            set { _ae_codlmup = value; }
        }
        public string ae_spesab
        {
            get { return _ae_spesab; }
            set { _ae_spesab = value; }
        }
        public string ae_civspesab
        {
            get { return _ae_civspesab; }
            set { _ae_civspesab = value; }
        }
        public int ae_conto
        {
            get { return _ae_conto; }
            set { _ae_conto = value; }
        }
        public decimal  ae_percmr
        {
            get { return _ae_percmr; }
            set { _ae_percmr = value; }
        }
        public string ae_soggcanm
        {
            get { return _ae_soggcanm; }
            set { _ae_soggcanm = value; }
        }
        public string ae_investim
        {
            get { return _ae_investim; }
            set { _ae_investim = value; }
        }
        public string ae_agev388
        {
            get { return _ae_agev388; }
            set { _ae_agev388 = value; }
        }
        public string ae_ricavstu
        {
            get { return _ae_ricavstu; }
            set { _ae_ricavstu = value; }
        }
        public short ae_coce
        {
            get { return _ae_coce; }
            set { _ae_coce = value; }
        }
        public short ae_codtpce
        {
            get { return _ae_codtpce; }
            set { _ae_codtpce = value; }
        }
        /// <summary>
        /// Exposes the nullable date unchanged. ae_dataacq_Str reads and writes the same backing
        /// field, so setting either property replaces the value the other one returns.
        /// </summary>
        public DateTime? ae_dataacq
        {
            get { return _ae_dataacq; }
            set { _ae_dataacq = value; }
        }
        /// <summary>
        /// String view over _ae_dataacq. The getter returns BranotorConvert.ToDataString of the
        /// stored date. The setter stores whatever BranotorConvert.ToDatetimeOrNull returns for the
        /// text, so assigning here is the same as assigning ae_dataacq.
        /// </summary>
        public string ae_dataacq_Str
        {
            get { return BranotorConvert.ToDataString(_ae_dataacq); }
            set { _ae_dataacq = BranotorConvert.ToDatetimeOrNull(value); }
        }
        public DateTime? ae_datainiz
        {
            get { return _ae_datainiz; }
            set { _ae_datainiz = value; }
        }
        /// <summary>
        /// Same pairing as ae_dataacq_Str, over _ae_datainiz.
        /// </summary>
        public string ae_datainiz_Str
        {
            get { return BranotorConvert.ToDataString(_ae_datainiz); }
            set { _ae_datainiz = BranotorConvert.ToDatetimeOrNull(value); }
        }
        public short ae_mincalcut
        {
            get { return _ae_mincalcut; }
            set { _ae_mincalcut = value; }
        }
        #endregion
        
        #region COSTRUTTORI

        /// <summary>
        /// Costruttore automatico
        /// </summary>
        public ClsAnacesp() : base() { }

        /// <summary>
        /// Costruttore automatico
        /// </summary>
        public ClsAnacesp(object sender) : base(sender) { }

        #endregion

        #region METODI

        /// <summary>
        /// Converte un'entità DB Anacesp in ClsAnacesp
        /// </summary>
        /// <param name="db">Record anacesp</param>
        public static ClsAnacesp GetDB(DB.anacesp db)
        {
            // The names are built before the try so the catch can pass NomeFunzioneCompleto to
            // GeneraErrore. An exception from GetChiamante itself is outside the try and reaches
            // the caller.
            string NomeFunzione = "GetDB";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                // Every column is copied. Numeric columns go through GetValueOrDefault, so null
                // becomes the type default 0; strings and the two dates are assigned unchanged. If
                // db is null, the first member access throws a NullReferenceException, which the
                // catch turns into an error report and a null result.
                ClsAnacesp ret = new ClsAnacesp()
                {
                    codditt = db.codditt,
                    ae_codcesp = db.ae_codcesp.GetValueOrDefault(),
                    ae_descr1 = db.ae_descr1,
                    ae_descr2 = db.ae_descr2,
                    ae_descr3 = db.ae_descr3,
                    ae_codcace = db.ae_codcace.GetValueOrDefault(),
                    ae_speseman = db.ae_speseman,
                    ae_ammtok = db.ae_ammtok,
                    ae_ammant = db.ae_ammant,
                    ae_ammacc = db.ae_ammacc,
                    ae_ammrid = db.ae_ammrid,
                    ae_fisdim = db.ae_fisdim,
                    ae_cividim = db.ae_cividim,
                    ae_alminis = db.ae_alminis.GetValueOrDefault(),
                    ae_alantic = db.ae_alantic.GetValueOrDefault(),
                    ae_alamacc = db.ae_alamacc.GetValueOrDefault(),
                    ae_alamrid = db.ae_alamrid.GetValueOrDefault(),
                    ae_civalminis = db.ae_civalminis.GetValueOrDefault(),
                    ae_civalantic = db.ae_civalantic.GetValueOrDefault(),
                    ae_civalamacc = db.ae_civalamacc.GetValueOrDefault(),
                    ae_civalamrid = db.ae_civalamrid.GetValueOrDefault(),
                    ae_nuousa = db.ae_nuousa,
                    ae_status = db.ae_status.GetValueOrDefault(),
                    ae_percindfisc = db.ae_percindfisc.GetValueOrDefault(),
                    ae_maxdedfisc = db.ae_maxdedfisc.GetValueOrDefault(),
                    ae_annoacq = db.ae_annoacq.GetValueOrDefault(),
                    ae_aniniz = db.ae_aniniz.GetValueOrDefault(),
                    ae_codcepr = db.ae_codcepr.GetValueOrDefault(),
                    ae_civstatus = db.ae_civstatus.GetValueOrDefault(),
                    ae_tipoamm = db.ae_tipoamm.GetValueOrDefault(),
                    ae_civtipoamm = db.ae_civtipoamm.GetValueOrDefault(),
                    ae_matric = db.ae_matric,
                    ae_locaz = db.ae_locaz.GetValueOrDefault(),
                    ae_tipoce = db.ae_tipoce,
                    ae_punto = db.ae_punto,
                    ae_tipbene = db.ae_tipbene,
                    ae_alsim = db.ae_alsim.GetValueOrDefault(),
                    ae_civalsim = db.ae_civalsim.GetValueOrDefault(),
                    ae_alorig = db.ae_alorig.GetValueOrDefault(),
                    ae_usoprom = db.ae_usoprom,
                    ae_codlmup = db.ae_codlmup.GetValueOrDefault(),
                    ae_spesab = db.ae_spesab,
                    ae_civspesab = db.ae_civspesab,
                    ae_conto = db.ae_conto.GetValueOrDefault(),
                    ae_percmr = db.ae_percmr.GetValueOrDefault(),
                    ae_soggcanm = db.ae_soggcanm,
                    ae_investim = db.ae_investim,
                    ae_agev388 = db.ae_agev388,
                    ae_ricavstu = db.ae_ricavstu,
                    ae_coce = db.ae_coce.GetValueOrDefault(),
                    ae_codtpce = db.ae_codtpce.GetValueOrDefault(),
                    ae_dataacq = db.ae_dataacq,
                    ae_datainiz = db.ae_datainiz,
                    ae_mincalcut = db.ae_mincalcut.GetValueOrDefault()
                    
                };

                // This is reached only when every assignment succeeded, so a throw midway never
                // hands a partly filled object to the caller.
                return ret;
            }
            catch (Exception ex)
            {
                // Reports through senderStatico because this method is static. The full exception
                // text goes in via ex.ToString(), and the caller receives null instead of an
                // exception.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
                return null;
            }
        }

        /// <summary>
        /// Metodo per la valorizzazione di un record anacesp
        /// </summary>
        public DB.anacesp ValorizzaRecordByDB()
        {
            String NomeFunzione = "ValorizzaRecordByDB";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                // Reverse of GetDB: each property goes into a new DB.anacesp, and this instance is
                // not changed. Non-nullable values convert implicitly to the record's nullable
                // columns, so every numeric column set here carries a value. A null first read by
                // GetDB therefore comes back as 0. Example: ae_codcace null in a loaded record is
                // 0 in the record built here.
                DB.anacesp ret = new DB.anacesp()
                {
                    codditt = codditt,
                    ae_codcesp = ae_codcesp,
                    ae_descr1 = ae_descr1,
                    ae_descr2 = ae_descr2,
                    ae_descr3 = ae_descr3,
                    ae_codcace = ae_codcace,
                    ae_speseman = ae_speseman,
                    ae_ammtok = ae_ammtok,
                    ae_ammant = ae_ammant,
                    ae_ammacc = ae_ammacc,
                    ae_ammrid = ae_ammrid,
                    ae_fisdim = ae_fisdim,
                    ae_cividim = ae_cividim,
                    ae_alminis = ae_alminis,
                    ae_alantic = ae_alantic,
                    ae_alamacc = ae_alamacc,
                    ae_alamrid = ae_alamrid,
                    ae_civalminis = ae_civalminis,
                    ae_civalantic = ae_civalantic,
                    ae_civalamacc = ae_civalamacc,
                    ae_civalamrid = ae_civalamrid,
                    ae_nuousa = ae_nuousa,
                    ae_status = ae_status,
                    ae_percindfisc = ae_percindfisc,
                    ae_maxdedfisc = ae_maxdedfisc,
                    ae_annoacq = ae_annoacq,
                    ae_aniniz = ae_aniniz,
                    ae_codcepr = ae_codcepr,
                    ae_civstatus = ae_civstatus,
                    ae_tipoamm = ae_tipoamm,
                    ae_civtipoamm = ae_civtipoamm,
                    ae_matric = ae_matric,
                    ae_locaz = ae_locaz,
                    ae_tipoce = ae_tipoce,
                    ae_punto = ae_punto,
                    ae_tipbene = ae_tipbene,
                    ae_alsim = ae_alsim,
                    ae_civalsim = ae_civalsim,
                    ae_alorig = ae_alorig,
                    ae_usoprom = ae_usoprom,
                    ae_codlmup = ae_codlmup,
                    ae_spesab = ae_spesab,
                    ae_civspesab = ae_civspesab,
                    ae_conto = ae_conto,
                    ae_percmr = ae_percmr,
                    ae_soggcanm = ae_soggcanm,
                    ae_investim = ae_investim,
                    ae_agev388 = ae_agev388,
                    ae_ricavstu = ae_ricavstu,
                    ae_coce = ae_coce,
                    ae_codtpce = ae_codtpce,
                    ae_dataacq = ae_dataacq,
                    ae_datainiz = ae_datainiz,
                    ae_mincalcut = ae_mincalcut
                    
                };
                return ret;
            }
            catch (Exception ex)
            {
                // Unlike GetDB, this instance method reports through the inherited
                // senderPerGestore rather than senderStatico.
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
                return null;
            }
        }

        /// <summary>
        /// Recupera il record anacesp
        /// </summary>
        /// <param name="_codditt">Codice Ditta</param>
        /// <param name="ae_codcesp">Codice Cespite</param>
        /// <param name="idDb">DBBusiness di riferimento</param>
        public ClsAnacesp GetByPk(string _codditt, int ae_codcesp, string idDb)
        {
            
            // The parameter ae_codcesp hides the property of the same name, and the method reads
            // no instance state. The result is a new object built by GetDB; the instance it is
            // called on stays unchanged, so only the return value carries the loaded data.
            try
            {
                // Any exception from this lookup is rethrown by the bare throw below with its
                // stack trace intact. If the lookup returns null, GetDB fails on it, reports
                // through senderStatico, and GetByPk returns null.
                DB.anacesp res = DB.anacesp.GetByPk(_codditt, ae_codcesp, idDb);
                return GetDB(res);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
