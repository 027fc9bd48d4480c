/*
 * Maps rows of the SQL Server table prinot to prinot objects and writes them back with
 * parameterised INSERT, UPDATE and DELETE statements. Each object keeps one nullable field per
 * column. A new instance gets constructor defaults and IsNew true, while GetByReaderRow fills an
 * instance from a data reader, keeps those defaults for DBNull columns and sets IsNew false. The
 * static Get methods either turn each result row into a prinot through GetByReaderRow or return a
 * DataTable from BranotorSql. Save picks the INSERT or UPDATE through IsNew, and both statements
 * run Verifica first, so an over-long string throws before any SQL is sent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
    /// <summary>
    /// One instance stands for one row of prinot. Its state lives only in the private fields below,
    /// and IsNew decides whether persisting it inserts a new row or updates the row named by the
    /// four key fields.
    /// </summary>
    public class prinot : EntityGeneric
    {
        #region Fields

        /// <summary>
        /// _codditt, _pn_datreg, _pn_numreg and _pn_riga together select the row in
        /// GetUpdateCommand, GetDeleteCommand and GetByPk. The constructor leaves all four null, so
        /// they must be set before an update or delete. A null key value is sent as DBNull, and
        /// under SQL's usual comparison rules an equality test against NULL matches no row.
        /// </summary>
        string _codditt;
        /// <summary>
        /// Only the key date is null on a new object. Most date fields further down start at 1
        /// January 1900 instead.
        /// </summary>
        DateTime? _pn_datreg;
        Int32? _pn_numreg;
        Int32? _pn_riga;
        /// <summary>
        /// The constructor gives this field and most of those below a non-null default: zero, a
        /// single space, a one-letter flag or 1 January 1900. AddParameters therefore sends those
        /// values rather than DBNull unless a caller sets the property to null.
        /// </summary>
        Int32? _pn_conto;
        Int16? _pn_causale;
        string _pn_partite;
        string _pn_darave;
        Decimal? _pn_importo;
        Decimal? _pn_dare;
        Decimal? _pn_avere;
        /// <summary>
        /// _pn_datdoc has no constructor default, so it stays null on a new object and is saved as
        /// DBNull unless a caller sets it.
        /// </summary>
        DateTime? _pn_datdoc;
        string _pn_alfdoc;
        Int32? _pn_numdoc;
        Int16? _pn_annpar;
        string _pn_alfpar;
        Int32? _pn_numpar;
        /// <summary>
        /// _pn_descr has no constructor default, so a new object writes DBNull for it. Verifica
        /// caps it at 255 characters.
        /// </summary>
        string _pn_descr;
        string _pn_scadenz;
        Int16? _pn_escomp;
        Int32? _pn_controp;
        string _pn_fllg;
        string _pn_flri;
        string _pn_flst;
        Int32? _pn_contocf;
        string _pn_tregiva;
        Int16? _pn_nregiva;
        Int16? _pn_codiva;
        /// <summary>
        /// Like _pn_indetr and _pn_cambio, this Decimal is handed to the database as
        /// SqlDbType.Float by AddParameters.
        /// </summary>
        Decimal? _pn_aliqiva;
        Decimal? _pn_indetr;
        Int32? _pn_numpro;
        Decimal? _pn_imponib;
        Decimal? _pn_imponibval;
        /// <summary>
        /// _pn_tipacq has no constructor default and, at up to 4 characters, is one of the few
        /// multi-character codes that Verifica accepts.
        /// </summary>
        string _pn_tipacq;
        Int16? _pn_codvalu;
        Decimal? _pn_impval;
        Decimal? _pn_dareval;
        Decimal? _pn_avereval;
        Int32? _pn_codccos;
        string _pn_ultdesc;
        Decimal? _pn_cambio;
        string _pn_integr;
        DateTime? _pn_dtcomiva;
        DateTime? _pn_dtvaluta;
        DateTime? _pn_datini;
        DateTime? _pn_datfin;
        DateTime? _pn_ultagg;
        string _pn_opnome;
        string _pn_spunta;
        string _pn_chiusecb;
        DateTime? _pn_dtcomplaf;
        Int16? _pn_csriga;
        string _pn_movincp;
        string _pn_movcron;
        /// <summary>
        /// _pn_descauc has no constructor default and may hold up to 30 characters.
        /// </summary>
        string _pn_descauc;
        Int16? _pn_codstsa;
        Int16? _pn_codagr;
        string _pn_flcee;
        string _pn_flrsm1;
        string _pn_flrsm2;
        string _pn_rivend;
        string _pn_mista;
        Int16? _pn_codforf;
        Int16? _pn_topagr;
        Int32? _pn_contodef;
        string _pn_alfpro;
        Int16? _pn_tipmovr;
        Int16? _pn_tipmovc;
        /// <summary>
        /// _pn_ieddatregr has no constructor default, unlike the other date fields that are not
        /// part of the key.
        /// </summary>
        DateTime? _pn_ieddatregr;
        Int32? _pn_iednumregr;
        Int32? _pn_iedrigaregr;
        Int32? _pn_rigaiva;
        #endregion

        #region Proprieta

        /// <summary>
        /// Part of the row key. Verifica allows at most 12 characters, and AddParameters and
        /// GetDeleteCommand send it as VarChar. Being a string, it has no NN_ or _Str companion.
        /// </summary>
        public string codditt
        {
            get { return _codditt; }
            set { _codditt = value; }
        }

        /// <summary>
        /// Key column, sent as SqlDbType.DateTime. NN_pn_datreg gives a non-null view and
        /// pn_datreg_Str a text view of the same field.
        /// </summary>
        public DateTime? pn_datreg
        {
            get { return _pn_datreg; }
            set { _pn_datreg = value; }
        }
        /// <summary>
        /// Exposes pn_datreg as text through BranotorConvert in both directions. Text that
        /// BranotorConvert.ToDatetimeOrNull returns null for leaves the date null.
        /// </summary>
        public string pn_datreg_Str
        {
            get { return BranotorConvert.ToDataString(_pn_datreg); }
            set { _pn_datreg = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// Key column, sent as SqlDbType.Int. It is null on a new object, so NN_pn_numreg reads 0
        /// until it is set.
        /// </summary>
        public Int32? pn_numreg
        {
            get { return _pn_numreg; }
            set { _pn_numreg = value; }
        }

        /// <summary>
        /// Key column, sent as Int. PrinotGetPrimaRiga looks up the row of a registration where
        /// this equals 1.
        /// </summary>
        public Int32? pn_riga
        {
            get { return _pn_riga; }
            set { _pn_riga = value; }
        }

        /// <summary>
        /// Defaults to 0. GetClientiFornitori and GetStructTablePrimaNota join this column to
        /// anagra.an_conto within the same codditt.
        /// </summary>
        public Int32? pn_conto
        {
            get { return _pn_conto; }
            set { _pn_conto = value; }
        }

        /// <summary>
        /// Int16 sent as SmallInt, default 0. A value read from the database must fit Int16, or
        /// Convert.ToInt16 in GetByReaderRow throws.
        /// </summary>
        public Int16? pn_causale
        {
            get { return _pn_causale; }
            set { _pn_causale = value; }
        }

        /// <summary>
        /// Defaults to "N". Verifica rejects any value longer than one character.
        /// </summary>
        public string pn_partite
        {
            get { return _pn_partite; }
            set { _pn_partite = value; }
        }

        /// <summary>
        /// Defaults to "D". Verifica allows one character at most, so "DA" would throw at save
        /// time.
        /// </summary>
        public string pn_darave
        {
            get { return _pn_darave; }
            set { _pn_darave = value; }
        }

        /// <summary>
        /// Decimal sent as SqlDbType.Decimal, default 0. NN_pn_importo reads it without a null
        /// check.
        /// </summary>
        public Decimal? pn_importo
        {
            get { return _pn_importo; }
            set { _pn_importo = value; }
        }

        /// <summary>
        /// Defaults to 0 and is written as Decimal, like pn_avere below.
        /// </summary>
        public Decimal? pn_dare
        {
            get { return _pn_dare; }
            set { _pn_dare = value; }
        }

        /// <summary>
        /// Defaults to 0. It is independent of pn_dare and pn_importo; no code here keeps the three
        /// consistent.
        /// </summary>
        public Decimal? pn_avere
        {
            get { return _pn_avere; }
            set { _pn_avere = value; }
        }

        /// <summary>
        /// No constructor default, so it is null on a new object and pn_datdoc_Str reads whatever
        /// BranotorConvert.ToDataString gives for null.
        /// </summary>
        public DateTime? pn_datdoc
        {
            get { return _pn_datdoc; }
            set { _pn_datdoc = value; }
        }
        /// <summary>
        /// Text view of _pn_datdoc using the same BranotorConvert pair as pn_datreg_Str. Writing
        /// text that converts to null clears the date.
        /// </summary>
        public string pn_datdoc_Str
        {
            get { return BranotorConvert.ToDataString(_pn_datdoc); }
            set { _pn_datdoc = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// Defaults to a single space rather than null or empty. One character at most.
        /// </summary>
        public string pn_alfdoc
        {
            get { return _pn_alfdoc; }
            set { _pn_alfdoc = value; }
        }

        /// <summary>
        /// Defaults to 0 and is sent as Int.
        /// </summary>
        public Int32? pn_numdoc
        {
            get { return _pn_numdoc; }
            set { _pn_numdoc = value; }
        }

        /// <summary>
        /// Int16 sent as SmallInt, default 0.
        /// </summary>
        public Int16? pn_annpar
        {
            get { return _pn_annpar; }
            set { _pn_annpar = value; }
        }

        /// <summary>
        /// Defaults to a single space, one character at most.
        /// </summary>
        public string pn_alfpar
        {
            get { return _pn_alfpar; }
            set { _pn_alfpar = value; }
        }

        /// <summary>
        /// Defaults to 0, sent as Int.
        /// </summary>
        public Int32? pn_numpar
        {
            get { return _pn_numpar; }
            set { _pn_numpar = value; }
        }

        /// <summary>
        /// Free text up to 255 characters per Verifica. It has no default, so a new object saves
        /// DBNull here.
        /// </summary>
        public string pn_descr
        {
            get { return _pn_descr; }
            set { _pn_descr = value; }
        }

        /// <summary>
        /// Defaults to "N", one character at most.
        /// </summary>
        public string pn_scadenz
        {
            get { return _pn_scadenz; }
            set { _pn_scadenz = value; }
        }

        /// <summary>
        /// Int16 default 0, sent as SmallInt.
        /// </summary>
        public Int16? pn_escomp
        {
            get { return _pn_escomp; }
            set { _pn_escomp = value; }
        }

        /// <summary>
        /// Defaults to 0, sent as Int.
        /// </summary>
        public Int32? pn_controp
        {
            get { return _pn_controp; }
            set { _pn_controp = value; }
        }

        /// <summary>
        /// Defaults to a single space, and so do pn_flri and pn_flst below. Each is limited to one
        /// character.
        /// </summary>
        public string pn_fllg
        {
            get { return _pn_fllg; }
            set { _pn_fllg = value; }
        }

        public string pn_flri
        {
            get { return _pn_flri; }
            set { _pn_flri = value; }
        }

        public string pn_flst
        {
            get { return _pn_flst; }
            set { _pn_flst = value; }
        }

        /// <summary>
        /// Defaults to 0, sent as Int.
        /// </summary>
        public Int32? pn_contocf
        {
            get { return _pn_contocf; }
            set { _pn_contocf = value; }
        }

        /// <summary>
        /// Defaults to a single space. GetSerieRegistroPrimaNota returns the distinct combinations
        /// of this column with pn_nregiva and pn_alfpro.
        /// </summary>
        public string pn_tregiva
        {
            get { return _pn_tregiva; }
            set { _pn_tregiva = value; }
        }

        /// <summary>
        /// Int16 default 0, sent as SmallInt. It is part of the triple returned by
        /// GetSerieRegistroPrimaNota.
        /// </summary>
        public Int16? pn_nregiva
        {
            get { return _pn_nregiva; }
            set { _pn_nregiva = value; }
        }

        /// <summary>
        /// Int16 default 0, sent as SmallInt.
        /// </summary>
        public Int16? pn_codiva
        {
            get { return _pn_codiva; }
            set { _pn_codiva = value; }
        }

        /// <summary>
        /// Defaults to 0 and is held as Decimal, but AddParameters types its parameter as Float, so
        /// the value goes through a double on its way to the database.
        /// </summary>
        public Decimal? pn_aliqiva
        {
            get { return _pn_aliqiva; }
            set { _pn_aliqiva = value; }
        }

        /// <summary>
        /// Same Decimal-held, Float-sent handling as pn_aliqiva, with default 0.
        /// </summary>
        public Decimal? pn_indetr
        {
            get { return _pn_indetr; }
            set { _pn_indetr = value; }
        }

        /// <summary>
        /// Defaults to 0, sent as Int.
        /// </summary>
        public Int32? pn_numpro
        {
            get { return _pn_numpro; }
            set { _pn_numpro = value; }
        }

        /// <summary>
        /// Decimal default 0, sent as SqlDbType.Decimal.
        /// </summary>
        public Decimal? pn_imponib
        {
            get { return _pn_imponib; }
            set { _pn_imponib = value; }
        }

        /// <summary>
        /// Decimal default 0, sent as SqlDbType.Decimal.
        /// </summary>
        public Decimal? pn_imponibval
        {
            get { return _pn_imponibval; }
            set { _pn_imponibval = value; }
        }

        /// <summary>
        /// At most 4 characters, and null on a new object because the constructor does not set it.
        /// </summary>
        public string pn_tipacq
        {
            get { return _pn_tipacq; }
            set { _pn_tipacq = value; }
        }

        /// <summary>
        /// Int16 default 0, sent as SmallInt.
        /// </summary>
        public Int16? pn_codvalu
        {
            get { return _pn_codvalu; }
            set { _pn_codvalu = value; }
        }

        /// <summary>
        /// Decimal default 0, like pn_dareval and pn_avereval below.
        /// </summary>
        public Decimal? pn_impval
        {
            get { return _pn_impval; }
            set { _pn_impval = value; }
        }

        public Decimal? pn_dareval
        {
            get { return _pn_dareval; }
            set { _pn_dareval = value; }
        }

        public Decimal? pn_avereval
        {
            get { return _pn_avereval; }
            set { _pn_avereval = value; }
        }

        /// <summary>
        /// Defaults to 0, sent as Int.
        /// </summary>
        public Int32? pn_codccos
        {
            get { return _pn_codccos; }
            set { _pn_codccos = value; }
        }

        /// <summary>
        /// Defaults to a single space, one character at most.
        /// </summary>
        public string pn_ultdesc
        {
            get { return _pn_ultdesc; }
            set { _pn_ultdesc = value; }
        }

        /// <summary>
        /// Decimal field with default 0 whose parameter is typed Float, like pn_aliqiva.
        /// </summary>
        public Decimal? pn_cambio
        {
            get { return _pn_cambio; }
            set { _pn_cambio = value; }
        }

        /// <summary>
        /// Defaults to "N", one character at most.
        /// </summary>
        public string pn_integr
        {
            get { return _pn_integr; }
            set { _pn_integr = value; }
        }

        /// <summary>
        /// Defaults to 1 January 1900, so on a new object both NN_pn_dtcomiva and this property
        /// give that date rather than null.
        /// </summary>
        public DateTime? pn_dtcomiva
        {
            get { return _pn_dtcomiva; }
            set { _pn_dtcomiva = value; }
        }
        /// <summary>
        /// Text view of _pn_dtcomiva through BranotorConvert. A new object shows the 1 January 1900
        /// default in whatever format ToDataString produces.
        /// </summary>
        public string pn_dtcomiva_Str
        {
            get { return BranotorConvert.ToDataString(_pn_dtcomiva); }
            set { _pn_dtcomiva = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// Defaults to 1 January 1900, like pn_datini, pn_datfin, pn_ultagg and pn_dtcomplaf.
        /// </summary>
        public DateTime? pn_dtvaluta
        {
            get { return _pn_dtvaluta; }
            set { _pn_dtvaluta = value; }
        }
        public string pn_dtvaluta_Str
        {
            get { return BranotorConvert.ToDataString(_pn_dtvaluta); }
            set { _pn_dtvaluta = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// Defaults to 1 January 1900 and is sent as DateTime.
        /// </summary>
        public DateTime? pn_datini
        {
            get { return _pn_datini; }
            set { _pn_datini = value; }
        }
        public string pn_datini_Str
        {
            get { return BranotorConvert.ToDataString(_pn_datini); }
            set { _pn_datini = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// Defaults to 1 January 1900 and is sent as DateTime. No code here checks it against
        /// pn_datini.
        /// </summary>
        public DateTime? pn_datfin
        {
            get { return _pn_datfin; }
            set { _pn_datfin = value; }
        }
        public string pn_datfin_Str
        {
            get { return BranotorConvert.ToDataString(_pn_datfin); }
            set { _pn_datfin = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// Defaults to 1 January 1900. Nothing in this class updates it automatically when saving.
        /// </summary>
        public DateTime? pn_ultagg
        {
            get { return _pn_ultagg; }
            set { _pn_ultagg = value; }
        }
        public string pn_ultagg_Str
        {
            get { return BranotorConvert.ToDataString(_pn_ultagg); }
            set { _pn_ultagg = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// Defaults to a single space. Verifica allows up to 20 characters.
        /// </summary>
        public string pn_opnome
        {
            get { return _pn_opnome; }
            set { _pn_opnome = value; }
        }

        /// <summary>
        /// Defaults to "N", one character at most.
        /// </summary>
        public string pn_spunta
        {
            get { return _pn_spunta; }
            set { _pn_spunta = value; }
        }

        /// <summary>
        /// Defaults to "N", one character at most.
        /// </summary>
        public string pn_chiusecb
        {
            get { return _pn_chiusecb; }
            set { _pn_chiusecb = value; }
        }

        /// <summary>
        /// Defaults to 1 January 1900.
        /// </summary>
        public DateTime? pn_dtcomplaf
        {
            get { return _pn_dtcomplaf; }
            set { _pn_dtcomplaf = value; }
        }
        public string pn_dtcomplaf_Str
        {
            get { return BranotorConvert.ToDataString(_pn_dtcomplaf); }
            set { _pn_dtcomplaf = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// Int16 default 0, sent as SmallInt.
        /// </summary>
        public Int16? pn_csriga
        {
            get { return _pn_csriga; }
            set { _pn_csriga = value; }
        }

        /// <summary>
        /// Defaults to the one-character string "0", not to a number. pn_movcron below behaves the
        /// same way.
        /// </summary>
        public string pn_movincp
        {
            get { return _pn_movincp; }
            set { _pn_movincp = value; }
        }

        public string pn_movcron
        {
            get { return _pn_movcron; }
            set { _pn_movcron = value; }
        }

        /// <summary>
        /// Up to 30 characters and no constructor default.
        /// </summary>
        public string pn_descauc
        {
            get { return _pn_descauc; }
            set { _pn_descauc = value; }
        }

        /// <summary>
        /// Int16 default 0, as is pn_codagr.
        /// </summary>
        public Int16? pn_codstsa
        {
            get { return _pn_codstsa; }
            set { _pn_codstsa = value; }
        }

        public Int16? pn_codagr
        {
            get { return _pn_codagr; }
            set { _pn_codagr = value; }
        }

        /// <summary>
        /// Defaults to "M", one character at most.
        /// </summary>
        public string pn_flcee
        {
            get { return _pn_flcee; }
            set { _pn_flcee = value; }
        }

        /// <summary>
        /// Defaults to "O", while pn_flrsm2 defaults to "N". Both are one character at most.
        /// </summary>
        public string pn_flrsm1
        {
            get { return _pn_flrsm1; }
            set { _pn_flrsm1 = value; }
        }

        public string pn_flrsm2
        {
            get { return _pn_flrsm2; }
            set { _pn_flrsm2 = value; }
        }

        /// <summary>
        /// Defaults to "N", and so does pn_mista. Both are one character at most.
        /// </summary>
        public string pn_rivend
        {
            get { return _pn_rivend; }
            set { _pn_rivend = value; }
        }

        public string pn_mista
        {
            get { return _pn_mista; }
            set { _pn_mista = value; }
        }

        /// <summary>
        /// Int16 default 0, as is pn_topagr.
        /// </summary>
        public Int16? pn_codforf
        {
            get { return _pn_codforf; }
            set { _pn_codforf = value; }
        }

        public Int16? pn_topagr
        {
            get { return _pn_topagr; }
            set { _pn_topagr = value; }
        }

        /// <summary>
        /// Defaults to 0, sent as Int.
        /// </summary>
        public Int32? pn_contodef
        {
            get { return _pn_contodef; }
            set { _pn_contodef = value; }
        }

        /// <summary>
        /// Defaults to a single space. It is part of the triple returned by
        /// GetSerieRegistroPrimaNota.
        /// </summary>
        public string pn_alfpro
        {
            get { return _pn_alfpro; }
            set { _pn_alfpro = value; }
        }

        /// <summary>
        /// Int16 default 0, as is pn_tipmovc. Both are sent as SmallInt.
        /// </summary>
        public Int16? pn_tipmovr
        {
            get { return _pn_tipmovr; }
            set { _pn_tipmovr = value; }
        }

        public Int16? pn_tipmovc
        {
            get { return _pn_tipmovc; }
            set { _pn_tipmovc = value; }
        }

        /// <summary>
        /// The only date outside the key without a constructor default, so it is null on a new
        /// object.
        /// </summary>
        public DateTime? pn_ieddatregr
        {
            get { return _pn_ieddatregr; }
            set { _pn_ieddatregr = value; }
        }
        /// <summary>
        /// Text view of _pn_ieddatregr. Because the field starts null, the getter passes null to
        /// ToDataString on a new object.
        /// </summary>
        public string pn_ieddatregr_Str
        {
            get { return BranotorConvert.ToDataString(_pn_ieddatregr); }
            set { _pn_ieddatregr = BranotorConvert.ToDatetimeOrNull(value); }
        }

        /// <summary>
        /// Defaults to 0, as does pn_iedrigaregr.
        /// </summary>
        public Int32? pn_iednumregr
        {
            get { return _pn_iednumregr; }
            set { _pn_iednumregr = value; }
        }

        public Int32? pn_iedrigaregr
        {
            get { return _pn_iedrigaregr; }
            set { _pn_iedrigaregr = value; }
        }

        /// <summary>
        /// Defaults to 0, sent as Int.
        /// </summary>
        public Int32? pn_rigaiva
        {
            get { return _pn_rigaiva; }
            set { _pn_rigaiva = value; }
        }

        // propietà NN - Not Null
        public DateTime NN_pn_datreg
        {
            // The nullable field is boxed to object for Convert.ToDateTime. A null _pn_datreg
            // boxes to null, and Convert.ToDateTime returns DateTime.MinValue for a null object,
            // so an unset key date reads as DateTime.MinValue.
            get
            {
                try
                {
                    return Convert.ToDateTime(_pn_datreg);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }

        public Int32 NN_pn_numreg
        {
            // Convert.ToInt32 on a boxed null returns 0, so an unset _pn_numreg, which is null on
            // every new object, reads as 0 and cannot be told apart from a stored 0.
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_numreg);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int32 NN_pn_riga
        {
            // As with NN_pn_numreg, a null _pn_riga reads as 0 because Convert.ToInt32 maps a null
            // object to 0.
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_riga);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int32 NN_pn_conto
        {
            // Both the constructor and GetByReaderRow start _pn_conto at 0, so it is null here
            // only if a caller assigned null. In that case this still returns 0.
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_conto);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int16 NN_pn_causale
        {
            // Convert.ToInt16 on a boxed null returns 0, so a null causale and a stored 0 look the
            // same here.
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_causale);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Decimal NN_pn_importo
        {
            // Convert.ToDecimal on a null object returns 0, so sums built from NN_pn_importo treat
            // an unset amount as zero.
            get
            {
                try
                {
                    return Convert.ToDecimal(_pn_importo);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Decimal NN_pn_dare
        {
            // A null _pn_dare reads as 0, the same as the constructor default.
            get
            {
                try
                {
                    return Convert.ToDecimal(_pn_dare);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Decimal NN_pn_avere
        {
            // A null _pn_avere reads as 0, the same as the constructor default.
            get
            {
                try
                {
                    return Convert.ToDecimal(_pn_avere);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public DateTime NN_pn_datdoc
        {
            // _pn_datdoc has no constructor default, so on a new object this returns
            // DateTime.MinValue, the result of Convert.ToDateTime for a null object.
            get
            {
                try
                {
                    return Convert.ToDateTime(_pn_datdoc);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }

        public Int32 NN_pn_numdoc
        {
            // A null _pn_numdoc reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_numdoc);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int16 NN_pn_annpar
        {
            // A null _pn_annpar reads as 0 through Convert.ToInt16.
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_annpar);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int32 NN_pn_numpar
        {
            // A null _pn_numpar reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_numpar);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int16 NN_pn_escomp
        {
            // A null _pn_escomp reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_escomp);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int32 NN_pn_controp
        {
            // A null _pn_controp reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_controp);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int32 NN_pn_contocf
        {
            // A null _pn_contocf reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_contocf);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int16 NN_pn_nregiva
        {
            // A null _pn_nregiva reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_nregiva);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int16 NN_pn_codiva
        {
            // A null _pn_codiva reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_codiva);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Decimal NN_pn_aliqiva
        {
            // A null _pn_aliqiva reads as 0.
            get
            {
                try
                {
                    return Convert.ToDecimal(_pn_aliqiva);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Decimal NN_pn_indetr
        {
            // A null _pn_indetr reads as 0.
            get
            {
                try
                {
                    return Convert.ToDecimal(_pn_indetr);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int32 NN_pn_numpro
        {
            // A null _pn_numpro reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_numpro);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Decimal NN_pn_imponib
        {
            // A null _pn_imponib reads as 0, and so does _pn_imponibval below.
            get
            {
                try
                {
                    return Convert.ToDecimal(_pn_imponib);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Decimal NN_pn_imponibval
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_pn_imponibval);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int16 NN_pn_codvalu
        {
            // A null _pn_codvalu reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_codvalu);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Decimal NN_pn_impval
        {
            // A null _pn_impval reads as 0, and so do _pn_dareval and _pn_avereval below.
            get
            {
                try
                {
                    return Convert.ToDecimal(_pn_impval);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Decimal NN_pn_dareval
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_pn_dareval);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Decimal NN_pn_avereval
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(_pn_avereval);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int32 NN_pn_codccos
        {
            // A null _pn_codccos reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_codccos);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Decimal NN_pn_cambio
        {
            // A null _pn_cambio reads as 0, and a caller dividing by this value must handle that
            // case.
            get
            {
                try
                {
                    return Convert.ToDecimal(_pn_cambio);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public DateTime NN_pn_dtcomiva
        {
            // On a new object the field already holds 1 January 1900, which is returned as is.
            // Only an explicit null gives DateTime.MinValue.
            get
            {
                try
                {
                    return Convert.ToDateTime(_pn_dtcomiva);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }

        public DateTime NN_pn_dtvaluta
        {
            // A set value is returned unchanged; an explicit null gives DateTime.MinValue, as for
            // the other date NN_ properties.
            get
            {
                try
                {
                    return Convert.ToDateTime(_pn_dtvaluta);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }

        public DateTime NN_pn_datini
        {
            // The 1 January 1900 default of _pn_datini is returned as is.
            get
            {
                try
                {
                    return Convert.ToDateTime(_pn_datini);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }

        public DateTime NN_pn_datfin
        {
            // The 1 January 1900 default of _pn_datfin is returned as is.
            get
            {
                try
                {
                    return Convert.ToDateTime(_pn_datfin);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }

        public DateTime NN_pn_ultagg
        {
            // The 1 January 1900 default of _pn_ultagg is returned as is.
            get
            {
                try
                {
                    return Convert.ToDateTime(_pn_ultagg);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }

        public DateTime NN_pn_dtcomplaf
        {
            // The 1 January 1900 default of _pn_dtcomplaf is returned as is.
            get
            {
                try
                {
                    return Convert.ToDateTime(_pn_dtcomplaf);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }

        public Int16 NN_pn_csriga
        {
            // A null _pn_csriga reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_csriga);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int16 NN_pn_codstsa
        {
            // A null _pn_codstsa reads as 0, and so does _pn_codagr below.
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_codstsa);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int16 NN_pn_codagr
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_codagr);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int16 NN_pn_codforf
        {
            // A null _pn_codforf reads as 0, and so does _pn_topagr below.
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_codforf);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int16 NN_pn_topagr
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_topagr);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int32 NN_pn_contodef
        {
            // A null _pn_contodef reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_contodef);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int16 NN_pn_tipmovr
        {
            // A null _pn_tipmovr reads as 0, and so does _pn_tipmovc below.
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_tipmovr);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int16 NN_pn_tipmovc
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_pn_tipmovc);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public DateTime NN_pn_ieddatregr
        {
            // _pn_ieddatregr has no default, so a new object yields DateTime.MinValue here rather
            // than 1 January 1900.
            get
            {
                try
                {
                    return Convert.ToDateTime(_pn_ieddatregr);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }
        }

        public Int32 NN_pn_iednumregr
        {
            // A null _pn_iednumregr reads as 0, and so does _pn_iedrigaregr below.
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_iednumregr);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int32 NN_pn_iedrigaregr
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_iedrigaregr);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Int32 NN_pn_rigaiva
        {
            // A null _pn_rigaiva reads as 0.
            get
            {
                try
                {
                    return Convert.ToInt32(_pn_rigaiva);
                }
                catch
                {
                    return 0;
                }
            }
        }


        /// <summary>
        /// Decides whether Save and GetSaveCommand produce an INSERT or an UPDATE. It is true after
        /// construction and false after loading from a reader. Save sets it back to false after a
        /// successful Insert, so a second Save on the same object updates.
        /// </summary>
        bool _IsNew;
        /// <summary>
        /// Se true genera una inserimento altrimenti un aggiornalemto
        /// </summary>
        public bool IsNew
        {
            // A caller can set IsNew by hand to force the next Save to insert or update, for
            // instance after running the INSERT returned by GetSaveCommand itself.
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion

        #region constructors
        /// <summary>
        /// Produces an object meant for insertion. It sets IsNew to true and gives most non-key
        /// fields a fixed default, so an object saved with only its key filled in still writes
        /// non-null values for those columns. The key fields, pn_datdoc, pn_descr, pn_tipacq,
        /// pn_descauc and pn_ieddatregr stay null. GetByReaderRow also calls this constructor,
        /// which is why DBNull columns there keep these defaults.
        /// </summary>
        public prinot()
        {
            _IsNew = true;
            // Convert.ToInt32("0") gives 0. The Int16 and Decimal fields below get their zeros the
            // same way.
            _pn_conto = System.Convert.ToInt32("0");
            _pn_causale = System.Convert.ToInt16("0");
            _pn_partite = "N";
            _pn_darave = "D";
            _pn_importo = System.Convert.ToDecimal("0");
            _pn_dare = System.Convert.ToDecimal("0");
            _pn_avere = System.Convert.ToDecimal("0");
            // A single space, not an empty string, is the default for most one-character text
            // fields. It passes Verifica's one-character limit.
            _pn_alfdoc = " ";
            _pn_numdoc = System.Convert.ToInt32("0");
            _pn_annpar = System.Convert.ToInt16("0");
            _pn_alfpar = " ";
            _pn_numpar = System.Convert.ToInt32("0");
            _pn_scadenz = "N";
            _pn_escomp = System.Convert.ToInt16("0");
            _pn_controp = System.Convert.ToInt32("0");
            _pn_fllg = " ";
            _pn_flri = " ";
            _pn_flst = " ";
            _pn_contocf = System.Convert.ToInt32("0");
            _pn_tregiva = " ";
            _pn_nregiva = System.Convert.ToInt16("0");
            _pn_codiva = System.Convert.ToInt16("0");
            _pn_aliqiva = System.Convert.ToDecimal("0");
            _pn_indetr = System.Convert.ToDecimal("0");
            _pn_numpro = System.Convert.ToInt32("0");
            _pn_imponib = System.Convert.ToDecimal("0");
            _pn_imponibval = System.Convert.ToDecimal("0");
            _pn_codvalu = System.Convert.ToInt16("0");
            _pn_impval = System.Convert.ToDecimal("0");
            _pn_dareval = System.Convert.ToDecimal("0");
            _pn_avereval = System.Convert.ToDecimal("0");
            _pn_codccos = System.Convert.ToInt32("0");
            _pn_ultdesc = " ";
            _pn_cambio = System.Convert.ToDecimal("0");
            _pn_integr = "N";
            // "01/01/1900" is parsed with the it-IT culture without user overrides, which reads
            // day before month. Both parts are 1, so the result is 1 January 1900 at midnight,
            // inside the SQL datetime range that AddParameters' DateTime parameters need.
            _pn_dtcomiva = System.Convert.ToDateTime("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
            _pn_dtvaluta = System.Convert.ToDateTime("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
            _pn_datini = System.Convert.ToDateTime("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
            _pn_datfin = System.Convert.ToDateTime("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
            _pn_ultagg = System.Convert.ToDateTime("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
            _pn_opnome = " ";
            _pn_spunta = "N";
            _pn_chiusecb = "N";
            _pn_dtcomplaf = System.Convert.ToDateTime("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
            _pn_csriga = System.Convert.ToInt16("0");
            // _pn_movincp and _pn_movcron default to the character "0" as a string. Each fits
            // Verifica's one-character limit.
            _pn_movincp = "0";
            _pn_movcron = "0";
            _pn_codstsa = System.Convert.ToInt16("0");
            _pn_codagr = System.Convert.ToInt16("0");
            // The three one-letter flags get different defaults, "M", "O" and "N". They are
            // written as is on insert.
            _pn_flcee = "M";
            _pn_flrsm1 = "O";
            _pn_flrsm2 = "N";
            _pn_rivend = "N";
            _pn_mista = "N";
            _pn_codforf = System.Convert.ToInt16("0");
            _pn_topagr = System.Convert.ToInt16("0");
            _pn_contodef = System.Convert.ToInt32("0");
            _pn_alfpro = " ";
            _pn_tipmovr = System.Convert.ToInt16("0");
            _pn_tipmovc = System.Convert.ToInt16("0");
            _pn_iednumregr = System.Convert.ToInt32("0");
            _pn_iedrigaregr = System.Convert.ToInt32("0");
            _pn_rigaiva = System.Convert.ToInt32("0");
        }
        #endregion

        #region Metodi di Popolamento
        /// <summary>
        /// Builds one prinot from the reader's current row. It starts from the constructor, so a
        /// DBNull column keeps the constructor default instead of becoming null: a DBNull
        /// pn_partite comes back as "N" and a DBNull pn_conto as 0, while pn_datdoc and pn_descr
        /// stay null because they have no default. Every column is read by name, so the reader must
        /// expose all 72 prinot columns; a missing one makes the indexer throw
        /// IndexOutOfRangeException.
        /// </summary>
        static prinot GetByReaderRow(SqlDataReader rd)
        {
            prinot p = new prinot();
            // Each column is fetched twice, once for the DBNull test and once for the conversion.
            // Values go through the property setters, which here only assign the field.
            if (rd["codditt"] != DBNull.Value)
                p.codditt = Convert.ToString(rd["codditt"]);
            if (rd["pn_datreg"] != DBNull.Value)
                p.pn_datreg = Convert.ToDateTime(rd["pn_datreg"]);
            if (rd["pn_numreg"] != DBNull.Value)
                p.pn_numreg = Convert.ToInt32(rd["pn_numreg"]);
            if (rd["pn_riga"] != DBNull.Value)
                p.pn_riga = Convert.ToInt32(rd["pn_riga"]);
            if (rd["pn_conto"] != DBNull.Value)
                p.pn_conto = Convert.ToInt32(rd["pn_conto"]);
            // Convert.ToInt16 throws OverflowException if the stored number does not fit Int16.
            // That would abort the whole load in GetByDataReader.
            if (rd["pn_causale"] != DBNull.Value)
                p.pn_causale = Convert.ToInt16(rd["pn_causale"]);
            if (rd["pn_partite"] != DBNull.Value)
                p.pn_partite = Convert.ToString(rd["pn_partite"]);
            if (rd["pn_darave"] != DBNull.Value)
                p.pn_darave = Convert.ToString(rd["pn_darave"]);
            if (rd["pn_importo"] != DBNull.Value)
                p.pn_importo = Convert.ToDecimal(rd["pn_importo"]);
            if (rd["pn_dare"] != DBNull.Value)
                p.pn_dare = Convert.ToDecimal(rd["pn_dare"]);
            if (rd["pn_avere"] != DBNull.Value)
                p.pn_avere = Convert.ToDecimal(rd["pn_avere"]);
            if (rd["pn_datdoc"] != DBNull.Value)
                p.pn_datdoc = Convert.ToDateTime(rd["pn_datdoc"]);
            if (rd["pn_alfdoc"] != DBNull.Value)
                p.pn_alfdoc = Convert.ToString(rd["pn_alfdoc"]);
            if (rd["pn_numdoc"] != DBNull.Value)
                p.pn_numdoc = Convert.ToInt32(rd["pn_numdoc"]);
            if (rd["pn_annpar"] != DBNull.Value)
                p.pn_annpar = Convert.ToInt16(rd["pn_annpar"]);
            if (rd["pn_alfpar"] != DBNull.Value)
                p.pn_alfpar = Convert.ToString(rd["pn_alfpar"]);
            if (rd["pn_numpar"] != DBNull.Value)
                p.pn_numpar = Convert.ToInt32(rd["pn_numpar"]);
            if (rd["pn_descr"] != DBNull.Value)
                p.pn_descr = Convert.ToString(rd["pn_descr"]);
            if (rd["pn_scadenz"] != DBNull.Value)
                p.pn_scadenz = Convert.ToString(rd["pn_scadenz"]);
            if (rd["pn_escomp"] != DBNull.Value)
                p.pn_escomp = Convert.ToInt16(rd["pn_escomp"]);
            if (rd["pn_controp"] != DBNull.Value)
                p.pn_controp = Convert.ToInt32(rd["pn_controp"]);
            if (rd["pn_fllg"] != DBNull.Value)
                p.pn_fllg = Convert.ToString(rd["pn_fllg"]);
            if (rd["pn_flri"] != DBNull.Value)
                p.pn_flri = Convert.ToString(rd["pn_flri"]);
            if (rd["pn_flst"] != DBNull.Value)
                p.pn_flst = Convert.ToString(rd["pn_flst"]);
            if (rd["pn_contocf"] != DBNull.Value)
                p.pn_contocf = Convert.ToInt32(rd["pn_contocf"]);
            if (rd["pn_tregiva"] != DBNull.Value)
                p.pn_tregiva = Convert.ToString(rd["pn_tregiva"]);
            if (rd["pn_nregiva"] != DBNull.Value)
                p.pn_nregiva = Convert.ToInt16(rd["pn_nregiva"]);
            if (rd["pn_codiva"] != DBNull.Value)
                p.pn_codiva = Convert.ToInt16(rd["pn_codiva"]);
            if (rd["pn_aliqiva"] != DBNull.Value)
                p.pn_aliqiva = Convert.ToDecimal(rd["pn_aliqiva"]);
            if (rd["pn_indetr"] != DBNull.Value)
                p.pn_indetr = Convert.ToDecimal(rd["pn_indetr"]);
            if (rd["pn_numpro"] != DBNull.Value)
                p.pn_numpro = Convert.ToInt32(rd["pn_numpro"]);
            if (rd["pn_imponib"] != DBNull.Value)
                p.pn_imponib = Convert.ToDecimal(rd["pn_imponib"]);
            if (rd["pn_imponibval"] != DBNull.Value)
                p.pn_imponibval = Convert.ToDecimal(rd["pn_imponibval"]);
            if (rd["pn_tipacq"] != DBNull.Value)
                p.pn_tipacq = Convert.ToString(rd["pn_tipacq"]);
            if (rd["pn_codvalu"] != DBNull.Value)
                p.pn_codvalu = Convert.ToInt16(rd["pn_codvalu"]);
            if (rd["pn_impval"] != DBNull.Value)
                p.pn_impval = Convert.ToDecimal(rd["pn_impval"]);
            if (rd["pn_dareval"] != DBNull.Value)
                p.pn_dareval = Convert.ToDecimal(rd["pn_dareval"]);
            if (rd["pn_avereval"] != DBNull.Value)
                p.pn_avereval = Convert.ToDecimal(rd["pn_avereval"]);
            if (rd["pn_codccos"] != DBNull.Value)
                p.pn_codccos = Convert.ToInt32(rd["pn_codccos"]);
            if (rd["pn_ultdesc"] != DBNull.Value)
                p.pn_ultdesc = Convert.ToString(rd["pn_ultdesc"]);
            if (rd["pn_cambio"] != DBNull.Value)
                p.pn_cambio = Convert.ToDecimal(rd["pn_cambio"]);
            if (rd["pn_integr"] != DBNull.Value)
                p.pn_integr = Convert.ToString(rd["pn_integr"]);
            if (rd["pn_dtcomiva"] != DBNull.Value)
                p.pn_dtcomiva = Convert.ToDateTime(rd["pn_dtcomiva"]);
            if (rd["pn_dtvaluta"] != DBNull.Value)
                p.pn_dtvaluta = Convert.ToDateTime(rd["pn_dtvaluta"]);
            if (rd["pn_datini"] != DBNull.Value)
                p.pn_datini = Convert.ToDateTime(rd["pn_datini"]);
            if (rd["pn_datfin"] != DBNull.Value)
                p.pn_datfin = Convert.ToDateTime(rd["pn_datfin"]);
            if (rd["pn_ultagg"] != DBNull.Value)
                p.pn_ultagg = Convert.ToDateTime(rd["pn_ultagg"]);
            if (rd["pn_opnome"] != DBNull.Value)
                p.pn_opnome = Convert.ToString(rd["pn_opnome"]);
            if (rd["pn_spunta"] != DBNull.Value)
                p.pn_spunta = Convert.ToString(rd["pn_spunta"]);
            if (rd["pn_chiusecb"] != DBNull.Value)
                p.pn_chiusecb = Convert.ToString(rd["pn_chiusecb"]);
            if (rd["pn_dtcomplaf"] != DBNull.Value)
                p.pn_dtcomplaf = Convert.ToDateTime(rd["pn_dtcomplaf"]);
            if (rd["pn_csriga"] != DBNull.Value)
                p.pn_csriga = Convert.ToInt16(rd["pn_csriga"]);
            if (rd["pn_movincp"] != DBNull.Value)
                p.pn_movincp = Convert.ToString(rd["pn_movincp"]);
            if (rd["pn_movcron"] != DBNull.Value)
                p.pn_movcron = Convert.ToString(rd["pn_movcron"]);
            if (rd["pn_descauc"] != DBNull.Value)
                p.pn_descauc = Convert.ToString(rd["pn_descauc"]);
            if (rd["pn_codstsa"] != DBNull.Value)
                p.pn_codstsa = Convert.ToInt16(rd["pn_codstsa"]);
            if (rd["pn_codagr"] != DBNull.Value)
                p.pn_codagr = Convert.ToInt16(rd["pn_codagr"]);
            if (rd["pn_flcee"] != DBNull.Value)
                p.pn_flcee = Convert.ToString(rd["pn_flcee"]);
            if (rd["pn_flrsm1"] != DBNull.Value)
                p.pn_flrsm1 = Convert.ToString(rd["pn_flrsm1"]);
            if (rd["pn_flrsm2"] != DBNull.Value)
                p.pn_flrsm2 = Convert.ToString(rd["pn_flrsm2"]);
            if (rd["pn_rivend"] != DBNull.Value)
                p.pn_rivend = Convert.ToString(rd["pn_rivend"]);
            if (rd["pn_mista"] != DBNull.Value)
                p.pn_mista = Convert.ToString(rd["pn_mista"]);
            if (rd["pn_codforf"] != DBNull.Value)
                p.pn_codforf = Convert.ToInt16(rd["pn_codforf"]);
            if (rd["pn_topagr"] != DBNull.Value)
                p.pn_topagr = Convert.ToInt16(rd["pn_topagr"]);
            if (rd["pn_contodef"] != DBNull.Value)
                p.pn_contodef = Convert.ToInt32(rd["pn_contodef"]);
            if (rd["pn_alfpro"] != DBNull.Value)
                p.pn_alfpro = Convert.ToString(rd["pn_alfpro"]);
            if (rd["pn_tipmovr"] != DBNull.Value)
                p.pn_tipmovr = Convert.ToInt16(rd["pn_tipmovr"]);
            if (rd["pn_tipmovc"] != DBNull.Value)
                p.pn_tipmovc = Convert.ToInt16(rd["pn_tipmovc"]);
            if (rd["pn_ieddatregr"] != DBNull.Value)
                p.pn_ieddatregr = Convert.ToDateTime(rd["pn_ieddatregr"]);
            if (rd["pn_iednumregr"] != DBNull.Value)
                p.pn_iednumregr = Convert.ToInt32(rd["pn_iednumregr"]);
            if (rd["pn_iedrigaregr"] != DBNull.Value)
                p.pn_iedrigaregr = Convert.ToInt32(rd["pn_iedrigaregr"]);
            if (rd["pn_rigaiva"] != DBNull.Value)
                p.pn_rigaiva = Convert.ToInt32(rd["pn_rigaiva"]);
            // Marks the object as loaded, so a later Save builds an UPDATE keyed on the four key
            // fields instead of an INSERT.
            p.IsNew = false;
            return p;
        }
        #endregion

        #region Metodi Get
        /// <summary>
        /// Ritorna una collection di oggetti prinot
        /// </summary>
        public static prinot_Collection GetAllCollection()
        {
            // Loads every row of prinot through GetByDataReader on the default connection. The
            // plain SELECT * has no totaleRigheQuery column, so the first-row lookup fails
            // silently and TotaleRighePerPaginazione is not set.
            return GetByDataReader(new SqlCommand("SELECT * FROM prinot "));
        }
        /// <summary>
        /// Ritorna una collection di oggetti prinot ordinata
        /// </summary>
        /// <param name="ColsOrder">colonne da ordinare nel formato "nomecol1 asc,nomecol2 desc"</param>  
        public static prinot_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder passes through VerificaColsOrder before it is appended after ORDER BY. For
            // example, "pn_datreg desc, pn_riga" is accepted, while text containing a semicolon or
            // a quote throws ArgumentException before any connection is opened.
            return GetByDataReader(new SqlCommand("SELECT * FROM prinot ORDER BY " + VerificaColsOrder(ColsOrder) + " "));
        }

        /// <summary>
        /// Ritorna una collection di oggetti prinot in un oggetto DataTable
        /// </summary>  
        public static DataTable GetAllDatatable()
        {
            // BranotorSql.ExecuteReader receives only SQL text here, so no SqlCommand or
            // parameters are involved. The DataTable columns follow the table's own column names.
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM prinot");
            return dt;
        }

        /// <summary>
        /// Ritorna una collection di oggetti prinot in un oggetto DataTable
        /// </summary>          
        /// <param name="ColsOrder">colonne da ordinare nel formato "nomecol1 asc,nomecol2 desc"</param>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            // Same ColsOrder check as GetAllCollection_Ord, but the result comes back as a
            // DataTable rather than prinot objects.
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM prinot ORDER BY " + VerificaColsOrder(ColsOrder) + " ");
            return dt;
        }

        /// <summary>
        /// Guards the only place where caller text is concatenated into SQL, the ORDER BY list. It
        /// returns the input unchanged when it fits the pattern and throws otherwise, so callers
        /// get either the same string or an exception.
        /// </summary>
        private static string VerificaColsOrder(string ColsOrder)
        {
            // Null or empty input is returned without the pattern check and is then appended after
            // ORDER BY as it is.
            if (string.IsNullOrEmpty(ColsOrder))
                return ColsOrder;
            // Each item is one or more word characters, dots or square brackets, optionally
            // followed by whitespace and asc or desc in any case. Items are separated by commas,
            // and the anchors force the whole string to fit. "[prinot].pn_riga ASC" matches;
            // "pn_riga asc desc", "pn_riga-1" and "pn_riga; x" do not.
            if (!Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(asc|desc))?\s*(,\s*[\w\.\[\]]+(\s+(asc|desc))?\s*)*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido");
            return ColsOrder;
        }

        /// <summary>
        /// Runs the given command on a new connection built from BranotorSql.ConnectionString. The
        /// command's Connection property is overwritten, so any connection it already had is
        /// ignored. The result has one prinot per row, in reader order. An empty result set gives
        /// an empty collection, not null.
        /// </summary>
        public static prinot_Collection GetByDataReader(SqlCommand cmd)
        {
            prinot_Collection col = new prinot_Collection();
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            conn.Open();
            // PrimaRiga makes the totaleRigheQuery lookup happen only on the first row. A paging
            // query that repeats a total-count column on every row is read once.
            bool PrimaRiga = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (PrimaRiga)
                    {
                        PrimaRiga = false;
                        try
                        {
                            // The (Int32) unboxing succeeds only for an SQL int value. A missing
                            // column, a bigint or DBNull throws, and the empty catch leaves
                            // TotaleRighePerPaginazione untouched, so queries without the column
                            // still load normally.
                            col.TotaleRighePerPaginazione = (Int32)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    // GetByReaderRow reads every prinot column by name, so the command must return
                    // all of them. Extra columns such as totaleRigheQuery are ignored.
                    col.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // Both catch clauses rethrow a plain Exception with the same message and the
                // original exception as InnerException. A caller looking for SqlException must
                // check InnerException, not the thrown type.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // The finally block closes the reader before the connection, on success and on
                // failure alike.
                if (rd != null && !rd.IsClosed) rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return col;

        }


        /// <summary>
        /// Filters prinot_Query on all four key columns by equality and returns the first object of
        /// the resulting collection, or null when it is empty. It uses the default database, unlike
        /// the overload taking idDb. The parameters are objects, so the caller decides the runtime
        /// type of each key value.
        /// </summary>
        public static prinot GetByPk(  object par_codditt,   object par_pn_datreg,   object par_pn_numreg,   object par_pn_riga)
        {
            prinot_Query qry = new prinot_Query();
            
            qry.AddWhereUguale("codditt", par_codditt);
            qry.AddWhereUguale("pn_datreg", par_pn_datreg);
            qry.AddWhereUguale("pn_numreg", par_pn_numreg);
            qry.AddWhereUguale("pn_riga", par_pn_riga);

            // Only the first element is returned. Any further rows in the collection are dropped.
            prinot_Collection col = qry.GetCollection();
            if (col.Count > 0)
               return col[0];
            else
               return null;
           

        }

        #endregion

        #region Metodi di Comando

        /// <summary>
        /// Adds one parameter per column, 72 in all, each named @ plus the column name with an
        /// explicit SqlDbType. A null field becomes DBNull.Value. Because the type is set in both
        /// branches, a parameter's type does not depend on whether its value is null.
        /// GetInsertCommand and GetUpdateCommand share this list, so their SQL texts must use
        /// exactly these names.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            
           // This null/not-null pair repeats for every column. Adding a column means adding a
           // field, a branch here, a read in GetByReaderRow and the column in both the INSERT and
           // UPDATE texts.
           if (_codditt == null)
            {
                SqlParameter p_codditt = new SqlParameter("@codditt", DBNull.Value);
                p_codditt.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_codditt);
            }
            else
            {
                SqlParameter p_codditt = new SqlParameter("@codditt", _codditt);
                p_codditt.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_codditt);
            }

            if (_pn_datreg == null)
            {
                SqlParameter p_pn_datreg = new SqlParameter("@pn_datreg", DBNull.Value);
                p_pn_datreg.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_datreg);
            }
            else
            {
                // The nullable DateTime is passed boxed. With SqlDbType.DateTime set, a value
                // before 1753, such as DateTime.MinValue from an NN_ date property, is outside the
                // SQL datetime range, and the command fails when executed.
                SqlParameter p_pn_datreg = new SqlParameter("@pn_datreg", _pn_datreg);
                p_pn_datreg.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_datreg);
            }

            if (_pn_numreg == null)
            {
                SqlParameter p_pn_numreg = new SqlParameter("@pn_numreg", DBNull.Value);
                p_pn_numreg.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_numreg);
            }
            else
            {
                SqlParameter p_pn_numreg = new SqlParameter("@pn_numreg", _pn_numreg);
                p_pn_numreg.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_numreg);
            }

            if (_pn_riga == null)
            {
                SqlParameter p_pn_riga = new SqlParameter("@pn_riga", DBNull.Value);
                p_pn_riga.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_riga);
            }
            else
            {
                SqlParameter p_pn_riga = new SqlParameter("@pn_riga", _pn_riga);
                p_pn_riga.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_riga);
            }

            if (_pn_conto == null)
            {
                SqlParameter p_pn_conto = new SqlParameter("@pn_conto", DBNull.Value);
                p_pn_conto.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_conto);
            }
            else
            {
                SqlParameter p_pn_conto = new SqlParameter("@pn_conto", _pn_conto);
                p_pn_conto.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_conto);
            }

            if (_pn_causale == null)
            {
                SqlParameter p_pn_causale = new SqlParameter("@pn_causale", DBNull.Value);
                p_pn_causale.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_causale);
            }
            else
            {
                SqlParameter p_pn_causale = new SqlParameter("@pn_causale", _pn_causale);
                p_pn_causale.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_causale);
            }

            if (_pn_partite == null)
            {
                SqlParameter p_pn_partite = new SqlParameter("@pn_partite", DBNull.Value);
                p_pn_partite.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_partite);
            }
            else
            {
                SqlParameter p_pn_partite = new SqlParameter("@pn_partite", _pn_partite);
                p_pn_partite.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_partite);
            }

            if (_pn_darave == null)
            {
                SqlParameter p_pn_darave = new SqlParameter("@pn_darave", DBNull.Value);
                p_pn_darave.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_darave);
            }
            else
            {
                SqlParameter p_pn_darave = new SqlParameter("@pn_darave", _pn_darave);
                p_pn_darave.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_darave);
            }

            if (_pn_importo == null)
            {
                SqlParameter p_pn_importo = new SqlParameter("@pn_importo", DBNull.Value);
                p_pn_importo.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_importo);
            }
            else
            {
                // The Decimal value is sent with SqlDbType.Decimal and no Precision or Scale set
                // on the parameter.
                SqlParameter p_pn_importo = new SqlParameter("@pn_importo", _pn_importo);
                p_pn_importo.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_importo);
            }

            if (_pn_dare == null)
            {
                SqlParameter p_pn_dare = new SqlParameter("@pn_dare", DBNull.Value);
                p_pn_dare.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_dare);
            }
            else
            {
                SqlParameter p_pn_dare = new SqlParameter("@pn_dare", _pn_dare);
                p_pn_dare.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_dare);
            }

            if (_pn_avere == null)
            {
                SqlParameter p_pn_avere = new SqlParameter("@pn_avere", DBNull.Value);
                p_pn_avere.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_avere);
            }
            else
            {
                SqlParameter p_pn_avere = new SqlParameter("@pn_avere", _pn_avere);
                p_pn_avere.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_avere);
            }

            if (_pn_datdoc == null)
            {
                SqlParameter p_pn_datdoc = new SqlParameter("@pn_datdoc", DBNull.Value);
                p_pn_datdoc.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_datdoc);
            }
            else
            {
                SqlParameter p_pn_datdoc = new SqlParameter("@pn_datdoc", _pn_datdoc);
                p_pn_datdoc.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_datdoc);
            }

            if (_pn_alfdoc == null)
            {
                SqlParameter p_pn_alfdoc = new SqlParameter("@pn_alfdoc", DBNull.Value);
                p_pn_alfdoc.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_alfdoc);
            }
            else
            {
                SqlParameter p_pn_alfdoc = new SqlParameter("@pn_alfdoc", _pn_alfdoc);
                p_pn_alfdoc.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_alfdoc);
            }

            if (_pn_numdoc == null)
            {
                SqlParameter p_pn_numdoc = new SqlParameter("@pn_numdoc", DBNull.Value);
                p_pn_numdoc.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_numdoc);
            }
            else
            {
                SqlParameter p_pn_numdoc = new SqlParameter("@pn_numdoc", _pn_numdoc);
                p_pn_numdoc.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_numdoc);
            }

            if (_pn_annpar == null)
            {
                SqlParameter p_pn_annpar = new SqlParameter("@pn_annpar", DBNull.Value);
                p_pn_annpar.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_annpar);
            }
            else
            {
                SqlParameter p_pn_annpar = new SqlParameter("@pn_annpar", _pn_annpar);
                p_pn_annpar.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_annpar);
            }

            if (_pn_alfpar == null)
            {
                SqlParameter p_pn_alfpar = new SqlParameter("@pn_alfpar", DBNull.Value);
                p_pn_alfpar.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_alfpar);
            }
            else
            {
                SqlParameter p_pn_alfpar = new SqlParameter("@pn_alfpar", _pn_alfpar);
                p_pn_alfpar.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_alfpar);
            }

            if (_pn_numpar == null)
            {
                SqlParameter p_pn_numpar = new SqlParameter("@pn_numpar", DBNull.Value);
                p_pn_numpar.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_numpar);
            }
            else
            {
                SqlParameter p_pn_numpar = new SqlParameter("@pn_numpar", _pn_numpar);
                p_pn_numpar.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_numpar);
            }

            if (_pn_descr == null)
            {
                SqlParameter p_pn_descr = new SqlParameter("@pn_descr", DBNull.Value);
                p_pn_descr.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_descr);
            }
            else
            {
                SqlParameter p_pn_descr = new SqlParameter("@pn_descr", _pn_descr);
                p_pn_descr.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_descr);
            }

            if (_pn_scadenz == null)
            {
                SqlParameter p_pn_scadenz = new SqlParameter("@pn_scadenz", DBNull.Value);
                p_pn_scadenz.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_scadenz);
            }
            else
            {
                SqlParameter p_pn_scadenz = new SqlParameter("@pn_scadenz", _pn_scadenz);
                p_pn_scadenz.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_scadenz);
            }

            if (_pn_escomp == null)
            {
                SqlParameter p_pn_escomp = new SqlParameter("@pn_escomp", DBNull.Value);
                p_pn_escomp.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_escomp);
            }
            else
            {
                SqlParameter p_pn_escomp = new SqlParameter("@pn_escomp", _pn_escomp);
                p_pn_escomp.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_escomp);
            }

            if (_pn_controp == null)
            {
                SqlParameter p_pn_controp = new SqlParameter("@pn_controp", DBNull.Value);
                p_pn_controp.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_controp);
            }
            else
            {
                SqlParameter p_pn_controp = new SqlParameter("@pn_controp", _pn_controp);
                p_pn_controp.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_controp);
            }

            if (_pn_fllg == null)
            {
                SqlParameter p_pn_fllg = new SqlParameter("@pn_fllg", DBNull.Value);
                p_pn_fllg.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_fllg);
            }
            else
            {
                SqlParameter p_pn_fllg = new SqlParameter("@pn_fllg", _pn_fllg);
                p_pn_fllg.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_fllg);
            }

            if (_pn_flri == null)
            {
                SqlParameter p_pn_flri = new SqlParameter("@pn_flri", DBNull.Value);
                p_pn_flri.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_flri);
            }
            else
            {
                SqlParameter p_pn_flri = new SqlParameter("@pn_flri", _pn_flri);
                p_pn_flri.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_flri);
            }

            if (_pn_flst == null)
            {
                SqlParameter p_pn_flst = new SqlParameter("@pn_flst", DBNull.Value);
                p_pn_flst.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_flst);
            }
            else
            {
                SqlParameter p_pn_flst = new SqlParameter("@pn_flst", _pn_flst);
                p_pn_flst.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_flst);
            }

            if (_pn_contocf == null)
            {
                SqlParameter p_pn_contocf = new SqlParameter("@pn_contocf", DBNull.Value);
                p_pn_contocf.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_contocf);
            }
            else
            {
                SqlParameter p_pn_contocf = new SqlParameter("@pn_contocf", _pn_contocf);
                p_pn_contocf.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_contocf);
            }

            if (_pn_tregiva == null)
            {
                SqlParameter p_pn_tregiva = new SqlParameter("@pn_tregiva", DBNull.Value);
                p_pn_tregiva.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_tregiva);
            }
            else
            {
                SqlParameter p_pn_tregiva = new SqlParameter("@pn_tregiva", _pn_tregiva);
                p_pn_tregiva.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_tregiva);
            }

            if (_pn_nregiva == null)
            {
                SqlParameter p_pn_nregiva = new SqlParameter("@pn_nregiva", DBNull.Value);
                p_pn_nregiva.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_nregiva);
            }
            else
            {
                SqlParameter p_pn_nregiva = new SqlParameter("@pn_nregiva", _pn_nregiva);
                p_pn_nregiva.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_nregiva);
            }

            if (_pn_codiva == null)
            {
                SqlParameter p_pn_codiva = new SqlParameter("@pn_codiva", DBNull.Value);
                p_pn_codiva.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_codiva);
            }
            else
            {
                SqlParameter p_pn_codiva = new SqlParameter("@pn_codiva", _pn_codiva);
                p_pn_codiva.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_codiva);
            }

            if (_pn_aliqiva == null)
            {
                SqlParameter p_pn_aliqiva = new SqlParameter("@pn_aliqiva", DBNull.Value);
                // pn_aliqiva is a Decimal field, but this parameter is typed Float, so the value
                // is converted to double when sent. pn_indetr and pn_cambio are handled the same
                // way.
                p_pn_aliqiva.SqlDbType = System.Data.SqlDbType.Float;
                cmd.Parameters.Add(p_pn_aliqiva);
            }
            else
            {
                SqlParameter p_pn_aliqiva = new SqlParameter("@pn_aliqiva", _pn_aliqiva);
                p_pn_aliqiva.SqlDbType = System.Data.SqlDbType.Float;
                cmd.Parameters.Add(p_pn_aliqiva);
            }

            if (_pn_indetr == null)
            {
                SqlParameter p_pn_indetr = new SqlParameter("@pn_indetr", DBNull.Value);
                p_pn_indetr.SqlDbType = System.Data.SqlDbType.Float;
                cmd.Parameters.Add(p_pn_indetr);
            }
            else
            {
                SqlParameter p_pn_indetr = new SqlParameter("@pn_indetr", _pn_indetr);
                p_pn_indetr.SqlDbType = System.Data.SqlDbType.Float;
                cmd.Parameters.Add(p_pn_indetr);
            }

            if (_pn_numpro == null)
            {
                SqlParameter p_pn_numpro = new SqlParameter("@pn_numpro", DBNull.Value);
                p_pn_numpro.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_numpro);
            }
            else
            {
                SqlParameter p_pn_numpro = new SqlParameter("@pn_numpro", _pn_numpro);
                p_pn_numpro.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_numpro);
            }

            if (_pn_imponib == null)
            {
                SqlParameter p_pn_imponib = new SqlParameter("@pn_imponib", DBNull.Value);
                p_pn_imponib.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_imponib);
            }
            else
            {
                SqlParameter p_pn_imponib = new SqlParameter("@pn_imponib", _pn_imponib);
                p_pn_imponib.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_imponib);
            }

            if (_pn_imponibval == null)
            {
                SqlParameter p_pn_imponibval = new SqlParameter("@pn_imponibval", DBNull.Value);
                p_pn_imponibval.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_imponibval);
            }
            else
            {
                SqlParameter p_pn_imponibval = new SqlParameter("@pn_imponibval", _pn_imponibval);
                p_pn_imponibval.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_imponibval);
            }

            if (_pn_tipacq == null)
            {
                SqlParameter p_pn_tipacq = new SqlParameter("@pn_tipacq", DBNull.Value);
                p_pn_tipacq.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_tipacq);
            }
            else
            {
                SqlParameter p_pn_tipacq = new SqlParameter("@pn_tipacq", _pn_tipacq);
                p_pn_tipacq.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_tipacq);
            }

            if (_pn_codvalu == null)
            {
                SqlParameter p_pn_codvalu = new SqlParameter("@pn_codvalu", DBNull.Value);
                p_pn_codvalu.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_codvalu);
            }
            else
            {
                SqlParameter p_pn_codvalu = new SqlParameter("@pn_codvalu", _pn_codvalu);
                p_pn_codvalu.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_codvalu);
            }

            if (_pn_impval == null)
            {
                SqlParameter p_pn_impval = new SqlParameter("@pn_impval", DBNull.Value);
                p_pn_impval.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_impval);
            }
            else
            {
                SqlParameter p_pn_impval = new SqlParameter("@pn_impval", _pn_impval);
                p_pn_impval.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_impval);
            }

            if (_pn_dareval == null)
            {
                SqlParameter p_pn_dareval = new SqlParameter("@pn_dareval", DBNull.Value);
                p_pn_dareval.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_dareval);
            }
            else
            {
                SqlParameter p_pn_dareval = new SqlParameter("@pn_dareval", _pn_dareval);
                p_pn_dareval.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_dareval);
            }

            if (_pn_avereval == null)
            {
                SqlParameter p_pn_avereval = new SqlParameter("@pn_avereval", DBNull.Value);
                p_pn_avereval.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_avereval);
            }
            else
            {
                SqlParameter p_pn_avereval = new SqlParameter("@pn_avereval", _pn_avereval);
                p_pn_avereval.SqlDbType = System.Data.SqlDbType.Decimal;
                cmd.Parameters.Add(p_pn_avereval);
            }

            if (_pn_codccos == null)
            {
                SqlParameter p_pn_codccos = new SqlParameter("@pn_codccos", DBNull.Value);
                p_pn_codccos.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_codccos);
            }
            else
            {
                SqlParameter p_pn_codccos = new SqlParameter("@pn_codccos", _pn_codccos);
                p_pn_codccos.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_codccos);
            }

            if (_pn_ultdesc == null)
            {
                SqlParameter p_pn_ultdesc = new SqlParameter("@pn_ultdesc", DBNull.Value);
                p_pn_ultdesc.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_ultdesc);
            }
            else
            {
                SqlParameter p_pn_ultdesc = new SqlParameter("@pn_ultdesc", _pn_ultdesc);
                p_pn_ultdesc.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_ultdesc);
            }

            // Float again for a Decimal field, so a rate such as 1.2345 reaches the database as a
            // double.
            if (_pn_cambio == null)
            {
                SqlParameter p_pn_cambio = new SqlParameter("@pn_cambio", DBNull.Value);
                p_pn_cambio.SqlDbType = System.Data.SqlDbType.Float;
                cmd.Parameters.Add(p_pn_cambio);
            }
            else
            {
                SqlParameter p_pn_cambio = new SqlParameter("@pn_cambio", _pn_cambio);
                p_pn_cambio.SqlDbType = System.Data.SqlDbType.Float;
                cmd.Parameters.Add(p_pn_cambio);
            }

            if (_pn_integr == null)
            {
                SqlParameter p_pn_integr = new SqlParameter("@pn_integr", DBNull.Value);
                p_pn_integr.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_integr);
            }
            else
            {
                SqlParameter p_pn_integr = new SqlParameter("@pn_integr", _pn_integr);
                p_pn_integr.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_integr);
            }

            if (_pn_dtcomiva == null)
            {
                SqlParameter p_pn_dtcomiva = new SqlParameter("@pn_dtcomiva", DBNull.Value);
                p_pn_dtcomiva.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_dtcomiva);
            }
            else
            {
                SqlParameter p_pn_dtcomiva = new SqlParameter("@pn_dtcomiva", _pn_dtcomiva);
                p_pn_dtcomiva.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_dtcomiva);
            }

            if (_pn_dtvaluta == null)
            {
                SqlParameter p_pn_dtvaluta = new SqlParameter("@pn_dtvaluta", DBNull.Value);
                p_pn_dtvaluta.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_dtvaluta);
            }
            else
            {
                SqlParameter p_pn_dtvaluta = new SqlParameter("@pn_dtvaluta", _pn_dtvaluta);
                p_pn_dtvaluta.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_dtvaluta);
            }

            if (_pn_datini == null)
            {
                SqlParameter p_pn_datini = new SqlParameter("@pn_datini", DBNull.Value);
                p_pn_datini.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_datini);
            }
            else
            {
                SqlParameter p_pn_datini = new SqlParameter("@pn_datini", _pn_datini);
                p_pn_datini.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_datini);
            }

            if (_pn_datfin == null)
            {
                SqlParameter p_pn_datfin = new SqlParameter("@pn_datfin", DBNull.Value);
                p_pn_datfin.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_datfin);
            }
            else
            {
                SqlParameter p_pn_datfin = new SqlParameter("@pn_datfin", _pn_datfin);
                p_pn_datfin.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_datfin);
            }

            if (_pn_ultagg == null)
            {
                SqlParameter p_pn_ultagg = new SqlParameter("@pn_ultagg", DBNull.Value);
                p_pn_ultagg.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_ultagg);
            }
            else
            {
                SqlParameter p_pn_ultagg = new SqlParameter("@pn_ultagg", _pn_ultagg);
                p_pn_ultagg.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_ultagg);
            }

            if (_pn_opnome == null)
            {
                SqlParameter p_pn_opnome = new SqlParameter("@pn_opnome", DBNull.Value);
                p_pn_opnome.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_opnome);
            }
            else
            {
                SqlParameter p_pn_opnome = new SqlParameter("@pn_opnome", _pn_opnome);
                p_pn_opnome.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_opnome);
            }

            if (_pn_spunta == null)
            {
                SqlParameter p_pn_spunta = new SqlParameter("@pn_spunta", DBNull.Value);
                p_pn_spunta.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_spunta);
            }
            else
            {
                SqlParameter p_pn_spunta = new SqlParameter("@pn_spunta", _pn_spunta);
                p_pn_spunta.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_spunta);
            }

            if (_pn_chiusecb == null)
            {
                SqlParameter p_pn_chiusecb = new SqlParameter("@pn_chiusecb", DBNull.Value);
                p_pn_chiusecb.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_chiusecb);
            }
            else
            {
                SqlParameter p_pn_chiusecb = new SqlParameter("@pn_chiusecb", _pn_chiusecb);
                p_pn_chiusecb.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_chiusecb);
            }

            if (_pn_dtcomplaf == null)
            {
                SqlParameter p_pn_dtcomplaf = new SqlParameter("@pn_dtcomplaf", DBNull.Value);
                p_pn_dtcomplaf.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_dtcomplaf);
            }
            else
            {
                SqlParameter p_pn_dtcomplaf = new SqlParameter("@pn_dtcomplaf", _pn_dtcomplaf);
                p_pn_dtcomplaf.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_dtcomplaf);
            }

            if (_pn_csriga == null)
            {
                SqlParameter p_pn_csriga = new SqlParameter("@pn_csriga", DBNull.Value);
                p_pn_csriga.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_csriga);
            }
            else
            {
                SqlParameter p_pn_csriga = new SqlParameter("@pn_csriga", _pn_csriga);
                p_pn_csriga.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_csriga);
            }

            if (_pn_movincp == null)
            {
                SqlParameter p_pn_movincp = new SqlParameter("@pn_movincp", DBNull.Value);
                p_pn_movincp.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_movincp);
            }
            else
            {
                SqlParameter p_pn_movincp = new SqlParameter("@pn_movincp", _pn_movincp);
                p_pn_movincp.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_movincp);
            }

            if (_pn_movcron == null)
            {
                SqlParameter p_pn_movcron = new SqlParameter("@pn_movcron", DBNull.Value);
                p_pn_movcron.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_movcron);
            }
            else
            {
                SqlParameter p_pn_movcron = new SqlParameter("@pn_movcron", _pn_movcron);
                p_pn_movcron.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_movcron);
            }

            if (_pn_descauc == null)
            {
                SqlParameter p_pn_descauc = new SqlParameter("@pn_descauc", DBNull.Value);
                p_pn_descauc.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_descauc);
            }
            else
            {
                SqlParameter p_pn_descauc = new SqlParameter("@pn_descauc", _pn_descauc);
                p_pn_descauc.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_descauc);
            }

            if (_pn_codstsa == null)
            {
                SqlParameter p_pn_codstsa = new SqlParameter("@pn_codstsa", DBNull.Value);
                p_pn_codstsa.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_codstsa);
            }
            else
            {
                SqlParameter p_pn_codstsa = new SqlParameter("@pn_codstsa", _pn_codstsa);
                p_pn_codstsa.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_codstsa);
            }

            if (_pn_codagr == null)
            {
                SqlParameter p_pn_codagr = new SqlParameter("@pn_codagr", DBNull.Value);
                p_pn_codagr.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_codagr);
            }
            else
            {
                SqlParameter p_pn_codagr = new SqlParameter("@pn_codagr", _pn_codagr);
                p_pn_codagr.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_codagr);
            }

            if (_pn_flcee == null)
            {
                SqlParameter p_pn_flcee = new SqlParameter("@pn_flcee", DBNull.Value);
                p_pn_flcee.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_flcee);
            }
            else
            {
                SqlParameter p_pn_flcee = new SqlParameter("@pn_flcee", _pn_flcee);
                p_pn_flcee.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_flcee);
            }

            if (_pn_flrsm1 == null)
            {
                SqlParameter p_pn_flrsm1 = new SqlParameter("@pn_flrsm1", DBNull.Value);
                p_pn_flrsm1.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_flrsm1);
            }
            else
            {
                SqlParameter p_pn_flrsm1 = new SqlParameter("@pn_flrsm1", _pn_flrsm1);
                p_pn_flrsm1.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_flrsm1);
            }

            if (_pn_flrsm2 == null)
            {
                SqlParameter p_pn_flrsm2 = new SqlParameter("@pn_flrsm2", DBNull.Value);
                p_pn_flrsm2.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_flrsm2);
            }
            else
            {
                SqlParameter p_pn_flrsm2 = new SqlParameter("@pn_flrsm2", _pn_flrsm2);
                p_pn_flrsm2.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_flrsm2);
            }

            if (_pn_rivend == null)
            {
                SqlParameter p_pn_rivend = new SqlParameter("@pn_rivend", DBNull.Value);
                p_pn_rivend.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_rivend);
            }
            else
            {
                SqlParameter p_pn_rivend = new SqlParameter("@pn_rivend", _pn_rivend);
                p_pn_rivend.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_rivend);
            }

            if (_pn_mista == null)
            {
                SqlParameter p_pn_mista = new SqlParameter("@pn_mista", DBNull.Value);
                p_pn_mista.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_mista);
            }
            else
            {
                SqlParameter p_pn_mista = new SqlParameter("@pn_mista", _pn_mista);
                p_pn_mista.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_mista);
            }

            if (_pn_codforf == null)
            {
                SqlParameter p_pn_codforf = new SqlParameter("@pn_codforf", DBNull.Value);
                p_pn_codforf.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_codforf);
            }
            else
            {
                SqlParameter p_pn_codforf = new SqlParameter("@pn_codforf", _pn_codforf);
                p_pn_codforf.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_codforf);
            }

            if (_pn_topagr == null)
            {
                SqlParameter p_pn_topagr = new SqlParameter("@pn_topagr", DBNull.Value);
                p_pn_topagr.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_topagr);
            }
            else
            {
                SqlParameter p_pn_topagr = new SqlParameter("@pn_topagr", _pn_topagr);
                p_pn_topagr.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_topagr);
            }

            if (_pn_contodef == null)
            {
                SqlParameter p_pn_contodef = new SqlParameter("@pn_contodef", DBNull.Value);
                p_pn_contodef.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_contodef);
            }
            else
            {
                SqlParameter p_pn_contodef = new SqlParameter("@pn_contodef", _pn_contodef);
                p_pn_contodef.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_contodef);
            }

            if (_pn_alfpro == null)
            {
                SqlParameter p_pn_alfpro = new SqlParameter("@pn_alfpro", DBNull.Value);
                p_pn_alfpro.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_alfpro);
            }
            else
            {
                SqlParameter p_pn_alfpro = new SqlParameter("@pn_alfpro", _pn_alfpro);
                p_pn_alfpro.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_pn_alfpro);
            }

            if (_pn_tipmovr == null)
            {
                SqlParameter p_pn_tipmovr = new SqlParameter("@pn_tipmovr", DBNull.Value);
                p_pn_tipmovr.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_tipmovr);
            }
            else
            {
                SqlParameter p_pn_tipmovr = new SqlParameter("@pn_tipmovr", _pn_tipmovr);
                p_pn_tipmovr.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_tipmovr);
            }

            if (_pn_tipmovc == null)
            {
                SqlParameter p_pn_tipmovc = new SqlParameter("@pn_tipmovc", DBNull.Value);
                p_pn_tipmovc.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_tipmovc);
            }
            else
            {
                SqlParameter p_pn_tipmovc = new SqlParameter("@pn_tipmovc", _pn_tipmovc);
                p_pn_tipmovc.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(p_pn_tipmovc);
            }

            if (_pn_ieddatregr == null)
            {
                SqlParameter p_pn_ieddatregr = new SqlParameter("@pn_ieddatregr", DBNull.Value);
                p_pn_ieddatregr.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_ieddatregr);
            }
            else
            {
                SqlParameter p_pn_ieddatregr = new SqlParameter("@pn_ieddatregr", _pn_ieddatregr);
                p_pn_ieddatregr.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_ieddatregr);
            }

            if (_pn_iednumregr == null)
            {
                SqlParameter p_pn_iednumregr = new SqlParameter("@pn_iednumregr", DBNull.Value);
                p_pn_iednumregr.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_iednumregr);
            }
            else
            {
                SqlParameter p_pn_iednumregr = new SqlParameter("@pn_iednumregr", _pn_iednumregr);
                p_pn_iednumregr.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_iednumregr);
            }

            if (_pn_iedrigaregr == null)
            {
                SqlParameter p_pn_iedrigaregr = new SqlParameter("@pn_iedrigaregr", DBNull.Value);
                p_pn_iedrigaregr.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_iedrigaregr);
            }
            else
            {
                SqlParameter p_pn_iedrigaregr = new SqlParameter("@pn_iedrigaregr", _pn_iedrigaregr);
                p_pn_iedrigaregr.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_iedrigaregr);
            }

            if (_pn_rigaiva == null)
            {
                SqlParameter p_pn_rigaiva = new SqlParameter("@pn_rigaiva", DBNull.Value);
                p_pn_rigaiva.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_rigaiva);
            }
            else
            {
                SqlParameter p_pn_rigaiva = new SqlParameter("@pn_rigaiva", _pn_rigaiva);
                p_pn_rigaiva.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_rigaiva);
            }
        }

        /// <summary>
        /// Returns an INSERT covering all 72 columns, with no Connection set. Whoever executes it
        /// must supply one.
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            // Verifica runs before the command is built, so a string that is too long throws here
            // and no command is returned.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // The column list and the VALUES list must keep the same order. Every placeholder must
            // have a parameter from AddParameters, or SQL Server rejects the undeclared variable
            // at execution.
            cmd.CommandText = @"INSERT INTO prinot(codditt, pn_datreg, pn_numreg, pn_riga, pn_conto, pn_causale, pn_partite, pn_darave, pn_importo, pn_dare, pn_avere, pn_datdoc, pn_alfdoc, pn_numdoc, pn_annpar, pn_alfpar, pn_numpar, pn_descr, pn_scadenz, pn_escomp, pn_controp, pn_fllg, pn_flri, pn_flst, pn_contocf, pn_tregiva, pn_nregiva, pn_codiva, pn_aliqiva, pn_indetr, pn_numpro, pn_imponib, pn_imponibval, pn_tipacq, pn_codvalu, pn_impval, pn_dareval, pn_avereval, pn_codccos, pn_ultdesc, pn_cambio, pn_integr, pn_dtcomiva, pn_dtvaluta, pn_datini, pn_datfin, pn_ultagg, pn_opnome, pn_spunta, pn_chiusecb, pn_dtcomplaf, pn_csriga, pn_movincp, pn_movcron, pn_descauc, pn_codstsa, pn_codagr, pn_flcee, pn_flrsm1, pn_flrsm2, pn_rivend, pn_mista, pn_codforf, pn_topagr, pn_contodef, pn_alfpro, pn_tipmovr, pn_tipmovc, pn_ieddatregr, pn_iednumregr, pn_iedrigaregr, pn_rigaiva) VALUES (@codditt, @pn_datreg, @pn_numreg, @pn_riga, @pn_conto, @pn_causale, @pn_partite, @pn_darave, @pn_importo, @pn_dare, @pn_avere, @pn_datdoc, @pn_alfdoc, @pn_numdoc, @pn_annpar, @pn_alfpar, @pn_numpar, @pn_descr, @pn_scadenz, @pn_escomp, @pn_controp, @pn_fllg, @pn_flri, @pn_flst, @pn_contocf, @pn_tregiva, @pn_nregiva, @pn_codiva, @pn_aliqiva, @pn_indetr, @pn_numpro, @pn_imponib, @pn_imponibval, @pn_tipacq, @pn_codvalu, @pn_impval, @pn_dareval, @pn_avereval, @pn_codccos, @pn_ultdesc, @pn_cambio, @pn_integr, @pn_dtcomiva, @pn_dtvaluta, @pn_datini, @pn_datfin, @pn_ultagg, @pn_opnome, @pn_spunta, @pn_chiusecb, @pn_dtcomplaf, @pn_csriga, @pn_movincp, @pn_movcron, @pn_descauc, @pn_codstsa, @pn_codagr, @pn_flcee, @pn_flrsm1, @pn_flrsm2, @pn_rivend, @pn_mista, @pn_codforf, @pn_topagr, @pn_contodef, @pn_alfpro, @pn_tipmovr, @pn_tipmovc, @pn_ieddatregr, @pn_iednumregr, @pn_iedrigaregr, @pn_rigaiva)";
            return cmd;
        }

        /// <summary>
        /// Returns the affected row count from BranotorSql.ExecuteNonQuery. It does not change
        /// IsNew.
        /// </summary>
        public Int32 Insert()
        {
            // Insert can be called whatever IsNew says. Calling it twice on the same object
            // attempts the same insert twice.
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        /// <summary>
        /// Ritorna il comando di aggiornamento
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            // Runs the same length check as GetInsertCommand, so an update also throws before any
            // SQL is built.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // The SET list covers every non-key column, and the WHERE clause uses the four key
            // parameters. The key therefore cannot be changed through Update: a different codditt,
            // pn_datreg, pn_numreg or pn_riga makes the statement target that other key instead.
            cmd.CommandText = @"UPDATE prinot SET pn_conto = @pn_conto,pn_causale = @pn_causale,pn_partite = @pn_partite,pn_darave = @pn_darave,pn_importo = @pn_importo,pn_dare = @pn_dare,pn_avere = @pn_avere,pn_datdoc = @pn_datdoc,pn_alfdoc = @pn_alfdoc,pn_numdoc = @pn_numdoc,pn_annpar = @pn_annpar,pn_alfpar = @pn_alfpar,pn_numpar = @pn_numpar,pn_descr = @pn_descr,pn_scadenz = @pn_scadenz,pn_escomp = @pn_escomp,pn_controp = @pn_controp,pn_fllg = @pn_fllg,pn_flri = @pn_flri,pn_flst = @pn_flst,pn_contocf = @pn_contocf,pn_tregiva = @pn_tregiva,pn_nregiva = @pn_nregiva,pn_codiva = @pn_codiva,pn_aliqiva = @pn_aliqiva,pn_indetr = @pn_indetr,pn_numpro = @pn_numpro,pn_imponib = @pn_imponib,pn_imponibval = @pn_imponibval,pn_tipacq = @pn_tipacq,pn_codvalu = @pn_codvalu,pn_impval = @pn_impval,pn_dareval = @pn_dareval,pn_avereval = @pn_avereval,pn_codccos = @pn_codccos,pn_ultdesc = @pn_ultdesc,pn_cambio = @pn_cambio,pn_integr = @pn_integr,pn_dtcomiva = @pn_dtcomiva,pn_dtvaluta = @pn_dtvaluta,pn_datini = @pn_datini,pn_datfin = @pn_datfin,pn_ultagg = @pn_ultagg,pn_opnome = @pn_opnome,pn_spunta = @pn_spunta,pn_chiusecb = @pn_chiusecb,pn_dtcomplaf = @pn_dtcomplaf,pn_csriga = @pn_csriga,pn_movincp = @pn_movincp,pn_movcron = @pn_movcron,pn_descauc = @pn_descauc,pn_codstsa = @pn_codstsa,pn_codagr = @pn_codagr,pn_flcee = @pn_flcee,pn_flrsm1 = @pn_flrsm1,pn_flrsm2 = @pn_flrsm2,pn_rivend = @pn_rivend,pn_mista = @pn_mista,pn_codforf = @pn_codforf,pn_topagr = @pn_topagr,pn_contodef = @pn_contodef,pn_alfpro = @pn_alfpro,pn_tipmovr = @pn_tipmovr,pn_tipmovc = @pn_tipmovc,pn_ieddatregr = @pn_ieddatregr,pn_iednumregr = @pn_iednumregr,pn_iedrigaregr = @pn_iedrigaregr,pn_rigaiva = @pn_rigaiva WHERE codditt = @codditt AND pn_datreg = @pn_datreg AND pn_numreg = @pn_numreg AND pn_riga = @pn_riga";
            return cmd;
        }

        /// <summary>
        /// Aggiornamento di un oggetto prinot
        /// </summary>
        public Int32 Update()
        {
            // Returns the affected row count. 0 means no row had the object's current key values.
            return BranotorSql.ExecuteNonQuery( GetUpdateCommand());
        }

        /// <summary>
        /// Builds only the four key parameters, with the same null handling and types as
        /// AddParameters. It skips Verifica, so string lengths are not checked before a delete.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
           if (_codditt == null)
            {
                SqlParameter p_codditt = new SqlParameter("@codditt", DBNull.Value);
                p_codditt.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_codditt);
            }
            else
            {
                SqlParameter p_codditt = new SqlParameter("@codditt", _codditt);
                p_codditt.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(p_codditt);
            }

            if (_pn_datreg == null)
            {
                SqlParameter p_pn_datreg = new SqlParameter("@pn_datreg", DBNull.Value);
                p_pn_datreg.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_datreg);
            }
            else
            {
                SqlParameter p_pn_datreg = new SqlParameter("@pn_datreg", _pn_datreg);
                p_pn_datreg.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(p_pn_datreg);
            }

            if (_pn_numreg == null)
            {
                SqlParameter p_pn_numreg = new SqlParameter("@pn_numreg", DBNull.Value);
                p_pn_numreg.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_numreg);
            }
            else
            {
                SqlParameter p_pn_numreg = new SqlParameter("@pn_numreg", _pn_numreg);
                p_pn_numreg.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_numreg);
            }

            if (_pn_riga == null)
            {
                SqlParameter p_pn_riga = new SqlParameter("@pn_riga", DBNull.Value);
                p_pn_riga.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_riga);
            }
            else
            {
                SqlParameter p_pn_riga = new SqlParameter("@pn_riga", _pn_riga);
                p_pn_riga.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(p_pn_riga);
            }

            // DELETE without FROM is accepted by SQL Server. The WHERE clause matches on the four
            // key columns only.
            cmd.CommandText = @"DELETE prinot WHERE codditt = @codditt AND pn_datreg = @pn_datreg AND pn_numreg = @pn_numreg AND pn_riga = @pn_riga";
            return cmd;
        }

        /// <summary>
        /// Elimina un oggetto prinot
        /// </summary>
        public Int32 Delete()
        {
            // Returns the number of rows deleted. IsNew is not changed, so a later Save on the
            // same object would attempt an UPDATE of the removed row.
            return BranotorSql.ExecuteNonQuery( GetDeleteCommand());
        }
        /// <summary>
        /// Inserts when IsNew is true, otherwise updates. IsNew becomes false only after Insert
        /// returns, so if Insert throws the object stays new and the next Save tries the INSERT
        /// again. Neither row count reaches the caller, so an UPDATE that matched no row goes
        /// unnoticed here.
        /// </summary>
        public void Save()
        {
            if (IsNew)
            {
                Insert();
                IsNew = false;
            }
            else
                Update();
        }
        /// <summary>
        /// Chooses the same statement Save would, but neither executes it nor changes IsNew. After
        /// running the returned INSERT, the caller must set IsNew to false itself, or a later Save
        /// inserts again.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

        /// <summary>
        /// Checks every string field against its maximum length in field order and throws a plain
        /// Exception for the first one that is too long, so only one problem is reported per call.
        /// Nulls and non-string fields are not checked. For example, a 13-character codditt throws,
        /// as does a two-letter pn_darave such as "DA".
        /// </summary>
        private void Verifica()
        {
            // The null test comes first because a null string is sent as DBNull and has no length
            // to measure.
            if (_codditt != null)
               if (_codditt.Length >  12 )
                  throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti");
            if (_pn_partite != null)
               if (_pn_partite.Length >  1 )
                  throw new Exception("Campo pn_partite: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_darave != null)
               if (_pn_darave.Length >  1 )
                  throw new Exception("Campo pn_darave: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_alfdoc != null)
               if (_pn_alfdoc.Length >  1 )
                  throw new Exception("Campo pn_alfdoc: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_alfpar != null)
               if (_pn_alfpar.Length >  1 )
                  throw new Exception("Campo pn_alfpar: la lunghezza eccede i 1 caratteri consentiti");
            // pn_descr allows 255 characters, the longest limit checked here.
            if (_pn_descr != null)
               if (_pn_descr.Length >  255 )
                  throw new Exception("Campo pn_descr: la lunghezza eccede i 255 caratteri consentiti");
            if (_pn_scadenz != null)
               if (_pn_scadenz.Length >  1 )
                  throw new Exception("Campo pn_scadenz: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_fllg != null)
               if (_pn_fllg.Length >  1 )
                  throw new Exception("Campo pn_fllg: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_flri != null)
               if (_pn_flri.Length >  1 )
                  throw new Exception("Campo pn_flri: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_flst != null)
               if (_pn_flst.Length >  1 )
                  throw new Exception("Campo pn_flst: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_tregiva != null)
               if (_pn_tregiva.Length >  1 )
                  throw new Exception("Campo pn_tregiva: la lunghezza eccede i 1 caratteri consentiti");
            // pn_tipacq allows 4 characters.
            if (_pn_tipacq != null)
               if (_pn_tipacq.Length >  4 )
                  throw new Exception("Campo pn_tipacq: la lunghezza eccede i 4 caratteri consentiti");
            if (_pn_ultdesc != null)
               if (_pn_ultdesc.Length >  1 )
                  throw new Exception("Campo pn_ultdesc: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_integr != null)
               if (_pn_integr.Length >  1 )
                  throw new Exception("Campo pn_integr: la lunghezza eccede i 1 caratteri consentiti");
            // pn_opnome allows 20 characters.
            if (_pn_opnome != null)
               if (_pn_opnome.Length >  20 )
                  throw new Exception("Campo pn_opnome: la lunghezza eccede i 20 caratteri consentiti");
            if (_pn_spunta != null)
               if (_pn_spunta.Length >  1 )
                  throw new Exception("Campo pn_spunta: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_chiusecb != null)
               if (_pn_chiusecb.Length >  1 )
                  throw new Exception("Campo pn_chiusecb: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_movincp != null)
               if (_pn_movincp.Length >  1 )
                  throw new Exception("Campo pn_movincp: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_movcron != null)
               if (_pn_movcron.Length >  1 )
                  throw new Exception("Campo pn_movcron: la lunghezza eccede i 1 caratteri consentiti");
            // pn_descauc allows 30 characters.
            if (_pn_descauc != null)
               if (_pn_descauc.Length >  30 )
                  throw new Exception("Campo pn_descauc: la lunghezza eccede i 30 caratteri consentiti");
            if (_pn_flcee != null)
               if (_pn_flcee.Length >  1 )
                  throw new Exception("Campo pn_flcee: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_flrsm1 != null)
               if (_pn_flrsm1.Length >  1 )
                  throw new Exception("Campo pn_flrsm1: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_flrsm2 != null)
               if (_pn_flrsm2.Length >  1 )
                  throw new Exception("Campo pn_flrsm2: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_rivend != null)
               if (_pn_rivend.Length >  1 )
                  throw new Exception("Campo pn_rivend: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_mista != null)
               if (_pn_mista.Length >  1 )
                  throw new Exception("Campo pn_mista: la lunghezza eccede i 1 caratteri consentiti");
            if (_pn_alfpro != null)
               if (_pn_alfpro.Length >  1 )
                  throw new Exception("Campo pn_alfpro: la lunghezza eccede i 1 caratteri consentiti");
        }

        /// <summary>
        /// Returns the maximum length for the 26 string columns that Verifica checks, with the same
        /// limits, and -1 for any other name. Comparison is exact and case-sensitive:
        /// GetLength("pn_descr") is 255, while GetLength("PN_DESCR") and GetLength("pn_importo")
        /// are both -1. A limit changed here should be changed in Verifica too.
        /// </summary>
        public static int GetLength(string campo)
        {
            if (campo == "codditt")
                return 12;
            else if (campo == "pn_partite")
                return 1;
            else if (campo == "pn_darave")
                return 1;
            else if (campo == "pn_alfdoc")
                return 1;
            else if (campo == "pn_alfpar")
                return 1;
            else if (campo == "pn_descr")
                return 255;
            else if (campo == "pn_scadenz")
                return 1;
            else if (campo == "pn_fllg")
                return 1;
            else if (campo == "pn_flri")
                return 1;
            else if (campo == "pn_flst")
                return 1;
            else if (campo == "pn_tregiva")
                return 1;
            else if (campo == "pn_tipacq")
                return 4;
            else if (campo == "pn_ultdesc")
                return 1;
            else if (campo == "pn_integr")
                return 1;
            else if (campo == "pn_opnome")
                return 20;
            else if (campo == "pn_spunta")
                return 1;
            else if (campo == "pn_chiusecb")
                return 1;
            else if (campo == "pn_movincp")
                return 1;
            else if (campo == "pn_movcron")
                return 1;
            else if (campo == "pn_descauc")
                return 30;
            else if (campo == "pn_flcee")
                return 1;
            else if (campo == "pn_flrsm1")
                return 1;
            else if (campo == "pn_flrsm2")
                return 1;
            else if (campo == "pn_rivend")
                return 1;
            else if (campo == "pn_mista")
                return 1;
            else if (campo == "pn_alfpro")
                return 1;
            else
                return -1;
        }

        #endregion

        #region Struttura Tabella

        /// <summary>
        /// Column names as constants, so callers can refer to them without string literals. Each
        /// value equals its member name and the name used in the SQL texts and in GetByReaderRow.
        /// </summary>
        public struct Columns
        {
             public const string codditt = "codditt";
             public const string pn_datreg = "pn_datreg";
             public const string pn_numreg = "pn_numreg";
             public const string pn_riga = "pn_riga";
             public const string pn_conto = "pn_conto";
             public const string pn_causale = "pn_causale";
             public const string pn_partite = "pn_partite";
             public const string pn_darave = "pn_darave";
             public const string pn_importo = "pn_importo";
             public const string pn_dare = "pn_dare";
             public const string pn_avere = "pn_avere";
             public const string pn_datdoc = "pn_datdoc";
             public const string pn_alfdoc = "pn_alfdoc";
             public const string pn_numdoc = "pn_numdoc";
             public const string pn_annpar = "pn_annpar";
             public const string pn_alfpar = "pn_alfpar";
             public const string pn_numpar = "pn_numpar";
             public const string pn_descr = "pn_descr";
             public const string pn_scadenz = "pn_scadenz";
             public const string pn_escomp = "pn_escomp";
             public const string pn_controp = "pn_controp";
             public const string pn_fllg = "pn_fllg";
             public const string pn_flri = "pn_flri";
             public const string pn_flst = "pn_flst";
             public const string pn_contocf = "pn_contocf";
             public const string pn_tregiva = "pn_tregiva";
             public const string pn_nregiva = "pn_nregiva";
             public const string pn_codiva = "pn_codiva";
             public const string pn_aliqiva = "pn_aliqiva";
             public const string pn_indetr = "pn_indetr";
             public const string pn_numpro = "pn_numpro";
             public const string pn_imponib = "pn_imponib";
             public const string pn_imponibval = "pn_imponibval";
             public const string pn_tipacq = "pn_tipacq";
             public const string pn_codvalu = "pn_codvalu";
             public const string pn_impval = "pn_impval";
             public const string pn_dareval = "pn_dareval";
             public const string pn_avereval = "pn_avereval";
             public const string pn_codccos = "pn_codccos";
             public const string pn_ultdesc = "pn_ultdesc";
             public const string pn_cambio = "pn_cambio";
             public const string pn_integr = "pn_integr";
             public const string pn_dtcomiva = "pn_dtcomiva";
             public const string pn_dtvaluta = "pn_dtvaluta";
             public const string pn_datini = "pn_datini";
             public const string pn_datfin = "pn_datfin";
             public const string pn_ultagg = "pn_ultagg";
             public const string pn_opnome = "pn_opnome";
             public const string pn_spunta = "pn_spunta";
             public const string pn_chiusecb = "pn_chiusecb";
             public const string pn_dtcomplaf = "pn_dtcomplaf";
             public const string pn_csriga = "pn_csriga";
             public const string pn_movincp = "pn_movincp";
             public const string pn_movcron = "pn_movcron";
             public const string pn_descauc = "pn_descauc";
             public const string pn_codstsa = "pn_codstsa";
             public const string pn_codagr = "pn_codagr";
             public const string pn_flcee = "pn_flcee";
             public const string pn_flrsm1 = "pn_flrsm1";
             public const string pn_flrsm2 = "pn_flrsm2";
             public const string pn_rivend = "pn_rivend";
             public const string pn_mista = "pn_mista";
             public const string pn_codforf = "pn_codforf";
             public const string pn_topagr = "pn_topagr";
             public const string pn_contodef = "pn_contodef";
             public const string pn_alfpro = "pn_alfpro";
             public const string pn_tipmovr = "pn_tipmovr";
             public const string pn_tipmovc = "pn_tipmovc";
             public const string pn_ieddatregr = "pn_ieddatregr";
             public const string pn_iednumregr = "pn_iednumregr";
             public const string pn_iedrigaregr = "pn_iedrigaregr";
             public const string pn_rigaiva = "pn_rigaiva";
        }

        /// <summary>
        /// Names of the nine text-view date properties ending in _Str. These are property names of
        /// this class, not among the columns read or written here.
        /// </summary>
        public struct ColumnsFix
        {
           public const string pn_datreg_Str = "pn_datreg_Str";
           public const string pn_datdoc_Str = "pn_datdoc_Str";
           public const string pn_dtcomiva_Str = "pn_dtcomiva_Str";
           public const string pn_dtvaluta_Str = "pn_dtvaluta_Str";
           public const string pn_datini_Str = "pn_datini_Str";
           public const string pn_datfin_Str = "pn_datfin_Str";
           public const string pn_ultagg_Str = "pn_ultagg_Str";
           public const string pn_dtcomplaf_Str = "pn_dtcomplaf_Str";
           public const string pn_ieddatregr_Str = "pn_ieddatregr_Str";
        }
        #endregion

        #region Metodi Custom

        /// <summary>
        /// Returns a DataTable of the distinct pn_tregiva, pn_nregiva and pn_alfpro combinations
        /// found on the rows of one registration, identified by codditt, pn_datreg and pn_numreg.
        /// The command runs through BranotorSql.ExecuteReaderBus with idDb.
        /// </summary>
        public static System.Data.DataTable GetSerieRegistroPrimaNota(object par_codditt, object par_pn_datreg, object par_pn_numreg,string idDb)
        {
            // DISTINCT collapses rows that share the same three values. A registration whose rows
            // all have one combination gives a single-row table.
            var qry = @"SELECT DISTINCT pn_tregiva, pn_nregiva, pn_alfpro 
                    FROM prinot
                    WHERE codditt=@codditt
                        AND pn_datreg=@pn_datreg
                        AND pn_numreg=@pn_numreg";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = qry;
            // ADO.NET treats a parameter whose Value is C# null as not supplied, so each argument
            // must carry a value or DBNull.Value. The declared types make the values convert to
            // VarChar, DateTime and Int on send.
            cmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            cmd.Parameters.Add("@pn_datreg", SqlDbType.DateTime).Value = par_pn_datreg;
            cmd.Parameters.Add("@pn_numreg", SqlDbType.Int).Value = par_pn_numreg;
            // idDb is passed on to BranotorSql.ExecuteReaderBus together with the command.
            System.Data.DataTable dt = BranotorSql.ExecuteReaderBus(cmd,idDb);

            return dt;
        }

        /// <summary>
        /// Returns the distinct anagra.an_conto values linked to one registration's rows, keeping
        /// only anagra rows whose an_tipo is 'C' or 'F'. The result has a single column, an_conto.
        /// </summary>
        public static System.Data.DataTable GetClientiFornitori( object par_codditt, object par_dataReg, object par_numReg,string idDb)
        {
            // The join matches both the account number and codditt, so accounts of another codditt
            // never match. An account that appears on several rows of the registration is returned
            // once.
            var qry = @"SELECT DISTINCT A.an_conto 
                    FROM prinot P JOIN anagra A
                        ON P.pn_conto = A.an_conto AND P.codditt = A.codditt
                    WHERE P.codditt=@codditt
                        AND P.pn_datreg=@pn_datreg
                        AND P.pn_numreg=@pn_numreg
                        AND (A.an_tipo='C' OR A.an_tipo='F')";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = qry;
            cmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            cmd.Parameters.Add("@pn_datreg", SqlDbType.DateTime).Value = par_dataReg;
            cmd.Parameters.Add("@pn_numreg", SqlDbType.Int).Value = par_numReg;
            System.Data.DataTable dt = BranotorSql.ExecuteReaderBus(cmd,idDb);

            return dt;
        }

        /// <summary>
        /// Looks up row 1 of a registration in the database chosen by idDb. Unlike GetByPk, the
        /// arguments are typed, so the values reach prinot_Query as a string, a DateTime and an
        /// int.
        /// </summary>
        public static prinot PrinotGetPrimaRiga(string codditt, DateTime dataReg, int numReg,string idDb)
        {
            prinot_Query qry = new prinot_Query();
            qry.AddWhereUguale("codditt", codditt);
            qry.AddWhereUguale("pn_datreg",dataReg);
            qry.AddWhereUguale("pn_numreg",numReg);
            // The literal 1 selects the registration row numbered 1 through pn_riga.
            qry.AddWhereUguale("pn_riga", 1);

            prinot_Collection col = qry.GetCollection(idDb);
            // Both a null collection and an empty one give null. Otherwise the first element is
            // returned.
            if (col == null || col.Count == 0)
                return null;
            else
                return col[0];

        }

        /// <summary>
        /// Same key lookup as the four-argument GetByPk, but the collection is fetched through
        /// prinot_Query.GetCollection with idDb.
        /// </summary>
        public static prinot GetByPk(object par_codditt, object par_pn_datreg, object par_pn_numreg, object par_pn_riga,string idDb)
        {
            prinot_Query qry = new prinot_Query();

            qry.AddWhereUguale("codditt", par_codditt);
            qry.AddWhereUguale("pn_datreg", par_pn_datreg);
            qry.AddWhereUguale("pn_numreg", par_pn_numreg);
            qry.AddWhereUguale("pn_riga", par_pn_riga);

            // col is used without a null check, unlike in PrinotGetPrimaRiga.
            prinot_Collection col = qry.GetCollection(idDb);
            if (col.Count > 0)
                return col[0];
            else
                return null;

        }

        /// <summary>
        /// Same as GetByDataReader(SqlCommand), but the connection string comes from
        /// BranotorSql.GetScringaconnessioneDbAlternativo for the given idDb. The same command can
        /// therefore be run against a database other than the default one.
        /// </summary>
        public static prinot_Collection GetByDataReader(SqlCommand cmd,string idDb)
        {
            prinot_Collection col = new prinot_Collection();
            SqlConnection conn = new SqlConnection(BranotorSql.GetScringaconnessioneDbAlternativo(idDb));
            SqlDataReader rd = null;
            cmd.Connection = conn;
            conn.Open();
            // The first-row paging lookup and the exception wrapping below behave exactly as in
            // the default-connection overload.
            bool PrimaRiga = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (PrimaRiga)
                    {
                        PrimaRiga = false;
                        try
                        {
                            col.TotaleRighePerPaginazione = (Int32)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    // Each row still goes through GetByReaderRow, so the command run against the
                    // other database must return all prinot columns too.
                    col.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (rd != null && !rd.IsClosed) rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return col;

        }

        /// <summary>
        /// Returns every prinot column, as P.*, for the rows of one registration whose pn_conto
        /// links to an anagra row of type 'C' or 'F'. Rows on other accounts are left out. The
        /// result is a DataTable from BranotorSql.ExecuteReaderBus with idDb.
        /// </summary>
        public static System.Data.DataTable GetStructTablePrimaNota(object par_codditt, object par_pn_datreg, object par_pn_numreg,string idDb)
        {
            // Because of the inner join, a row whose pn_conto has no matching anagra row for the
            // same codditt is omitted as well.
            var qry = @"SELECT P.* 
                    FROM prinot  P JOIN anagra A
                    ON P.pn_conto = A.an_conto AND P.codditt = A.codditt 
                    WHERE P.codditt=@codditt
                        AND P.pn_datreg=@pn_datreg
                        AND P.pn_numreg=@pn_numreg
                        AND (A.an_tipo = 'C' OR A.an_tipo = 'F') ";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = qry;
            cmd.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
            cmd.Parameters.Add("@pn_datreg", SqlDbType.DateTime).Value = par_pn_datreg;
            // (int) is an unboxing cast, so par_pn_numreg must hold exactly a boxed int. A boxed
            // short, long, decimal or string throws InvalidCastException, and null throws
            // NullReferenceException, before the command runs.
            cmd.Parameters.Add("@pn_numreg", SqlDbType.Int).Value = (int)par_pn_numreg;
            System.Data.DataTable dt = BranotorSql.ExecuteReaderBus(cmd,idDb);

            return dt;
        }

        #endregion


    }
}
