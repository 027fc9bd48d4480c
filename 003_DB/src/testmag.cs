/*
 * Holds one testmag record as a flat set of values. Each column has a private backing field, and
 * many also have a public get/set property that hands back exactly what was last stored, with no
 * validation, rounding or conversion. The exceptions are six string properties ending in _Str.
 * Each reads and writes the same field as a matching DateTime property through TnetConvert, so a
 * date can move as text. Numbers and dates are Nullable and strings are reference types, so a new
 * instance reports null everywhere until a caller assigns values. No call order matters, since
 * each setter assigns a single backing field and nothing else.
 */
using System;

namespace DB
{
	/// <summary>
	/// Oggetto business del documento testmag
	/// </summary>	
	public partial class testmag : EntityGeneric
	{
        #region Properties

        
        /// <summary>
        /// Kept as a plain string with no trimming, casing or length check, and a new instance
        /// holds null here rather than an empty string, so callers that concatenate or call methods
        /// on it must handle null first.
        /// </summary>
        private string _codditt;
        /// <summary>
        /// The getter and setter pass the reference straight through, so reading right after
        /// writing returns the very same string object that was assigned.
        /// </summary>
        public string codditt
        {
            get { return _codditt; }
            set { _codditt = value; }
        }
        /// <summary>
        /// Nullable&lt;int&gt; keeps "not set" distinct from 0. Test HasValue, or call
        /// GetValueOrDefault(), which turns null into 0, before using it where a plain int is
        /// required, since reading .Value on a null instance throws InvalidOperationException.
        /// </summary>
        private Nullable<int> _tm_conto;
        public Nullable<int> tm_conto
        {
            get { return _tm_conto; }
            set { _tm_conto = value; }
        }
        /// <summary>
        /// Comparing this string with == is ordinal and case-sensitive, so text that differs only
        /// in letter case or trailing spaces will not match. The setter keeps whatever text it
        /// receives, exactly as given.
        /// </summary>
        private string _tm_tipork;
        public string tm_tipork
        {
            get { return _tm_tipork; }
            set { _tm_tipork = value; }
        }
        /// <summary>
        /// Nullable&lt;short&gt; only holds -32768 to 32767, so an int source needs an explicit
        /// cast. Under the default unchecked arithmetic, casting 40000 gives -25536 instead of
        /// raising an error.
        /// </summary>
        private Nullable<short> _tm_anno;
        public Nullable<short> tm_anno
        {
            get { return _tm_anno; }
            set { _tm_anno = value; }
        }
        private string _tm_serie;
        public string tm_serie
        {
            get { return _tm_serie; }
            set { _tm_serie = value; }
        }
        /// <summary>
        /// Nullable&lt;int&gt; spans up to 2147483647. Incrementing int.MaxValue in unchecked code
        /// wraps to -2147483648, so counters derived from this value need their own overflow
        /// handling.
        /// </summary>
        private Nullable<int> _tm_numdoc;
        public Nullable<int> tm_numdoc
        {
            get { return _tm_numdoc; }
            set { _tm_numdoc = value; }
        }
        /// <summary>
        /// Stores the full DateTime, including any time of day and its Kind, as assigned. Two
        /// values on the same calendar day but with different times therefore compare unequal.
        /// </summary>
        private Nullable<DateTime> _tm_datdoc;
        public Nullable<DateTime> tm_datdoc
        {
            get { return _tm_datdoc; }
            set { _tm_datdoc = value; }
        }
        /// <summary>
        /// A text view with no field of its own, so writing it overwrites tm_datdoc, and reading it
        /// reflects the latest write through either property. The getter formats _tm_datdoc with
        /// TnetConvert.ToDataString, and the setter stores whatever TnetConvert.ToDatetimeOrNull
        /// returns for the given text.
        /// </summary>
        public string tm_datdoc_Str
        {
            get { return TnetConvert.ToDataString(_tm_datdoc); }
            set { _tm_datdoc = TnetConvert.ToDatetimeOrNull(value); }
        }
        /// <summary>
        /// Same type as tm_conto but a separate field. Assigning one never changes the other, so
        /// code that needs both to agree must set each explicitly.
        /// </summary>
        private Nullable<int> _tm_conto2;
        public Nullable<int> tm_conto2
        {
            get { return _tm_conto2; }
            set { _tm_conto2 = value; }
        }
        private string _tm_riferim;
        public string tm_riferim
        {
            get { return _tm_riferim; }
            set { _tm_riferim = value; }
        }
        private Nullable<short> _tm_tipobf;
        public Nullable<short> tm_tipobf
        {
            get { return _tm_tipobf; }
            set { _tm_tipobf = value; }
        }
        /// <summary>
        /// Declared as string rather than bool, so the setter accepts any text at all. Tests
        /// against it have to match the exact characters stored, including case.
        /// </summary>
        private string _tm_flfatt;
        public string tm_flfatt
        {
            get { return _tm_flfatt; }
            set { _tm_flfatt = value; }
        }
        private string _tm_alffat;
        public string tm_alffat
        {
            get { return _tm_alffat; }
            set { _tm_alffat = value; }
        }
        /// <summary>
        /// The paired strings and ints nearby (tm_alffat, tm_numfat) are independent fields.
        /// Nothing here keeps them consistent with one another when only one is assigned.
        /// </summary>
        private Nullable<int> _tm_numfat;
        public Nullable<int> tm_numfat
        {
            get { return _tm_numfat; }
            set { _tm_numfat = value; }
        }
        private Nullable<short> _tm_codpaga;
        public Nullable<short> tm_codpaga
        {
            get { return _tm_codpaga; }
            set { _tm_codpaga = value; }
        }
        /// <summary>
        /// Same DateTime storage as _tm_datdoc. No check relates it to any other date field, so it
        /// may hold a value earlier or later than tm_datdoc.
        /// </summary>
        private Nullable<DateTime> _tm_datapag;
        public Nullable<DateTime> tm_datapag
        {
            get { return _tm_datapag; }
            set { _tm_datapag = value; }
        }
        /// <summary>
        /// Text wrapper bound to _tm_datapag in the same way tm_datdoc_Str is bound to _tm_datdoc.
        /// A write through either property lands in the one shared field.
        /// </summary>
        public string tm_datapag_Str
        {
            get { return TnetConvert.ToDataString(_tm_datapag); }
            set { _tm_datapag = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<short> _tm_codagen;
        public Nullable<short> tm_codagen
        {
            get { return _tm_codagen; }
            set { _tm_codagen = value; }
        }
        private Nullable<short> _tm_codrsta;
        public Nullable<short> tm_codrsta
        {
            get { return _tm_codrsta; }
            set { _tm_codrsta = value; }
        }
        private string _tm_codport;
        public string tm_codport
        {
            get { return _tm_codport; }
            set { _tm_codport = value; }
        }
        private Nullable<short> _tm_codntra;
        public Nullable<short> tm_codntra
        {
            get { return _tm_codntra; }
            set { _tm_codntra = value; }
        }
        private Nullable<short> _tm_listino;
        public Nullable<short> tm_listino
        {
            get { return _tm_listino; }
            set { _tm_listino = value; }
        }
        private Nullable<short> _tm_controp;
        public Nullable<short> tm_controp
        {
            get { return _tm_controp; }
            set { _tm_controp = value; }
        }
        /// <summary>
        /// Arithmetic on Nullable&lt;decimal&gt; is lifted, so tm_scont1 + tm_scont2 is null
        /// whenever either side is null. For example, 5m + null gives null rather than 5m, and sums
        /// over these fields need GetValueOrDefault() to treat a missing value as 0.
        /// </summary>
        private Nullable<decimal> _tm_scont1;
        public Nullable<decimal> tm_scont1
        {
            get { return _tm_scont1; }
            set { _tm_scont1 = value; }
        }
        private Nullable<decimal> _tm_scont2;
        public Nullable<decimal> tm_scont2
        {
            get { return _tm_scont2; }
            set { _tm_scont2 = value; }
        }
        private Nullable<decimal> _tm_scopag;
        public Nullable<decimal> tm_scopag
        {
            get { return _tm_scopag; }
            set { _tm_scopag = value; }
        }
        private Nullable<short> _tm_magaz;
        public Nullable<short> tm_magaz
        {
            get { return _tm_magaz; }
            set { _tm_magaz = value; }
        }
        /// <summary>
        /// A separate field from _tm_magaz with the same short range, and assigning either one
        /// leaves the other untouched.
        /// </summary>
        private Nullable<short> _tm_magaz2;
        public Nullable<short> tm_magaz2
        {
            get { return _tm_magaz2; }
            set { _tm_magaz2 = value; }
        }
        private Nullable<decimal> _tm_bolli;
        public Nullable<decimal> tm_bolli
        {
            get { return _tm_bolli; }
            set { _tm_bolli = value; }
        }
        private Nullable<decimal> _tm_speinc;
        public Nullable<decimal> tm_speinc
        {
            get { return _tm_speinc; }
            set { _tm_speinc = value; }
        }
        private Nullable<decimal> _tm_speacc;
        public Nullable<decimal> tm_speacc
        {
            get { return _tm_speacc; }
            set { _tm_speacc = value; }
        }
        /// <summary>
        /// One of several members whose name is another member's name plus a trailing v, here
        /// tm_speacc. The accessors keep each member of such a pair in its own field and never copy
        /// or derive one from the other.
        /// </summary>
        private Nullable<decimal> _tm_speaccv;
        public Nullable<decimal> tm_speaccv
        {
            get { return _tm_speaccv; }
            set { _tm_speaccv = value; }
        }
        private Nullable<short> _tm_valuta;
        public Nullable<short> tm_valuta
        {
            get { return _tm_valuta; }
            set { _tm_valuta = value; }
        }
        /// <summary>
        /// No rounding or range check is applied, so 0 and negative values are stored as given.
        /// Dividing a decimal by this value when it holds 0m throws DivideByZeroException, while
        /// lifted division by a null value yields null without throwing.
        /// </summary>
        private Nullable<decimal> _tm_cambio;
        public Nullable<decimal> tm_cambio
        {
            get { return _tm_cambio; }
            set { _tm_cambio = value; }
        }
        private string _tm_scorpo;
        public string tm_scorpo
        {
            get { return _tm_scorpo; }
            set { _tm_scorpo = value; }
        }
        private string _tm_acuradi;
        public string tm_acuradi
        {
            get { return _tm_acuradi; }
            set { _tm_acuradi = value; }
        }
        private Nullable<short> _tm_vettor;
        public Nullable<short> tm_vettor
        {
            get { return _tm_vettor; }
            set { _tm_vettor = value; }
        }
        private Nullable<DateTime> _tm_dtiniz;
        public Nullable<DateTime> tm_dtiniz
        {
            get { return _tm_dtiniz; }
            set { _tm_dtiniz = value; }
        }
        /// <summary>
        /// Text wrapper over _tm_dtiniz, following the same read and write path through TnetConvert
        /// as the other _Str properties.
        /// </summary>
        public string tm_dtiniz_Str
        {
            get { return TnetConvert.ToDataString(_tm_dtiniz); }
            set { _tm_dtiniz = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<decimal> _tm_oriniz;
        public Nullable<decimal> tm_oriniz
        {
            get { return _tm_oriniz; }
            set { _tm_oriniz = value; }
        }
        private string _tm_aspetto;
        public string tm_aspetto
        {
            get { return _tm_aspetto; }
            set { _tm_aspetto = value; }
        }
        /// <summary>
        /// Whole-number count held as Nullable&lt;int&gt;. Negative values are not rejected by the
        /// setter.
        /// </summary>
        private Nullable<int> _tm_totcoll;
        public Nullable<int> tm_totcoll
        {
            get { return _tm_totcoll; }
            set { _tm_totcoll = value; }
        }
        private Nullable<short> _tm_caustra;
        public Nullable<short> tm_caustra
        {
            get { return _tm_caustra; }
            set { _tm_caustra = value; }
        }
        private Nullable<decimal> _tm_peso;
        public Nullable<decimal> tm_peso
        {
            get { return _tm_peso; }
            set { _tm_peso = value; }
        }
        private string _tm_flprov;
        public string tm_flprov
        {
            get { return _tm_flprov; }
            set { _tm_flprov = value; }
        }
        private Nullable<decimal> _tm_impprov;
        public Nullable<decimal> tm_impprov
        {
            get { return _tm_impprov; }
            set { _tm_impprov = value; }
        }
        private Nullable<decimal> _tm_totprov;
        public Nullable<decimal> tm_totprov
        {
            get { return _tm_totprov; }
            set { _tm_totprov = value; }
        }
        /// <summary>
        /// A string like the other fl-prefixed members, so any text is accepted and null is a
        /// distinct state from an empty string.
        /// </summary>
        private string _tm_flcont;
        public string tm_flcont
        {
            get { return _tm_flcont; }
            set { _tm_flcont = value; }
        }
        /// <summary>
        /// Lifted comparisons return false when an operand is null. A null total therefore makes
        /// both tm_totdoc &gt; 0 and tm_totdoc &lt;= 0 false, so test HasValue first whenever a
        /// null total needs a branch of its own.
        /// </summary>
        private Nullable<decimal> _tm_totdoc;
        public Nullable<decimal> tm_totdoc
        {
            get { return _tm_totdoc; }
            set { _tm_totdoc = value; }
        }
        private Nullable<decimal> _tm_pagato;
        public Nullable<decimal> tm_pagato
        {
            get { return _tm_pagato; }
            set { _tm_pagato = value; }
        }
        private Nullable<decimal> _tm_abbuono;
        public Nullable<decimal> tm_abbuono
        {
            get { return _tm_abbuono; }
            set { _tm_abbuono = value; }
        }
        private Nullable<decimal> _tm_totomag;
        public Nullable<decimal> tm_totomag
        {
            get { return _tm_totomag; }
            set { _tm_totomag = value; }
        }
        /// <summary>
        /// First of eight numbered slots, tm_codiva_1 to tm_codiva_8, each a separate field. There
        /// is no array or indexer, so code that walks the slots must name every one, and a ninth
        /// slot would need new members here.
        /// </summary>
        private Nullable<short> _tm_codiva_1;
        public Nullable<short> tm_codiva_1
        {
            get { return _tm_codiva_1; }
            set { _tm_codiva_1 = value; }
        }
        private Nullable<short> _tm_codiva_2;
        public Nullable<short> tm_codiva_2
        {
            get { return _tm_codiva_2; }
            set { _tm_codiva_2 = value; }
        }
        private Nullable<short> _tm_codiva_3;
        public Nullable<short> tm_codiva_3
        {
            get { return _tm_codiva_3; }
            set { _tm_codiva_3 = value; }
        }
        private Nullable<short> _tm_codiva_4;
        public Nullable<short> tm_codiva_4
        {
            get { return _tm_codiva_4; }
            set { _tm_codiva_4 = value; }
        }
        private Nullable<short> _tm_codiva_5;
        public Nullable<short> tm_codiva_5
        {
            get { return _tm_codiva_5; }
            set { _tm_codiva_5 = value; }
        }
        private Nullable<short> _tm_codiva_6;
        public Nullable<short> tm_codiva_6
        {
            get { return _tm_codiva_6; }
            set { _tm_codiva_6 = value; }
        }
        private Nullable<short> _tm_codiva_7;
        public Nullable<short> tm_codiva_7
        {
            get { return _tm_codiva_7; }
            set { _tm_codiva_7 = value; }
        }
        private Nullable<short> _tm_codiva_8;
        public Nullable<short> tm_codiva_8
        {
            get { return _tm_codiva_8; }
            set { _tm_codiva_8 = value; }
        }
        /// <summary>
        /// Another eight-slot group, tm_imponib_1 to tm_imponib_8, sharing the _1 to _8 suffixes
        /// with tm_codiva. Nothing in these accessors ties slot n of one group to slot n of
        /// another, so keeping them aligned is up to the code that fills them.
        /// </summary>
        private Nullable<decimal> _tm_imponib_1;
        public Nullable<decimal> tm_imponib_1
        {
            get { return _tm_imponib_1; }
            set { _tm_imponib_1 = value; }
        }
        private Nullable<decimal> _tm_imponib_2;
        public Nullable<decimal> tm_imponib_2
        {
            get { return _tm_imponib_2; }
            set { _tm_imponib_2 = value; }
        }
        private Nullable<decimal> _tm_imponib_3;
        public Nullable<decimal> tm_imponib_3
        {
            get { return _tm_imponib_3; }
            set { _tm_imponib_3 = value; }
        }
        private Nullable<decimal> _tm_imponib_4;
        public Nullable<decimal> tm_imponib_4
        {
            get { return _tm_imponib_4; }
            set { _tm_imponib_4 = value; }
        }
        private Nullable<decimal> _tm_imponib_5;
        public Nullable<decimal> tm_imponib_5
        {
            get { return _tm_imponib_5; }
            set { _tm_imponib_5 = value; }
        }
        private Nullable<decimal> _tm_imponib_6;
        public Nullable<decimal> tm_imponib_6
        {
            get { return _tm_imponib_6; }
            set { _tm_imponib_6 = value; }
        }
        private Nullable<decimal> _tm_imponib_7;
        public Nullable<decimal> tm_imponib_7
        {
            get { return _tm_imponib_7; }
            set { _tm_imponib_7 = value; }
        }
        private Nullable<decimal> _tm_imponib_8;
        public Nullable<decimal> tm_imponib_8
        {
            get { return _tm_imponib_8; }
            set { _tm_imponib_8 = value; }
        }
        /// <summary>
        /// Eight decimal slots in the same numbering. Each slot is null until assigned, so a loop
        /// adding them up must skip or zero the nulls, or the lifted sum becomes null.
        /// </summary>
        private Nullable<decimal> _tm_imposta_1;
        public Nullable<decimal> tm_imposta_1
        {
            get { return _tm_imposta_1; }
            set { _tm_imposta_1 = value; }
        }
        private Nullable<decimal> _tm_imposta_2;
        public Nullable<decimal> tm_imposta_2
        {
            get { return _tm_imposta_2; }
            set { _tm_imposta_2 = value; }
        }
        private Nullable<decimal> _tm_imposta_3;
        public Nullable<decimal> tm_imposta_3
        {
            get { return _tm_imposta_3; }
            set { _tm_imposta_3 = value; }
        }
        private Nullable<decimal> _tm_imposta_4;
        public Nullable<decimal> tm_imposta_4
        {
            get { return _tm_imposta_4; }
            set { _tm_imposta_4 = value; }
        }
        private Nullable<decimal> _tm_imposta_5;
        public Nullable<decimal> tm_imposta_5
        {
            get { return _tm_imposta_5; }
            set { _tm_imposta_5 = value; }
        }
        private Nullable<decimal> _tm_imposta_6;
        public Nullable<decimal> tm_imposta_6
        {
            get { return _tm_imposta_6; }
            set { _tm_imposta_6 = value; }
        }
        private Nullable<decimal> _tm_imposta_7;
        public Nullable<decimal> tm_imposta_7
        {
            get { return _tm_imposta_7; }
            set { _tm_imposta_7 = value; }
        }
        private Nullable<decimal> _tm_imposta_8;
        public Nullable<decimal> tm_imposta_8
        {
            get { return _tm_imposta_8; }
            set { _tm_imposta_8 = value; }
        }
        /// <summary>
        /// Eight string slots numbered like the groups above. Each holds whatever text is assigned,
        /// and null when unset.
        /// </summary>
        private string _tm_flagiva_1;
        public string tm_flagiva_1
        {
            get { return _tm_flagiva_1; }
            set { _tm_flagiva_1 = value; }
        }
        private string _tm_flagiva_2;
        public string tm_flagiva_2
        {
            get { return _tm_flagiva_2; }
            set { _tm_flagiva_2 = value; }
        }
        private string _tm_flagiva_3;
        public string tm_flagiva_3
        {
            get { return _tm_flagiva_3; }
            set { _tm_flagiva_3 = value; }
        }
        private string _tm_flagiva_4;
        public string tm_flagiva_4
        {
            get { return _tm_flagiva_4; }
            set { _tm_flagiva_4 = value; }
        }
        private string _tm_flagiva_5;
        public string tm_flagiva_5
        {
            get { return _tm_flagiva_5; }
            set { _tm_flagiva_5 = value; }
        }
        private string _tm_flagiva_6;
        public string tm_flagiva_6
        {
            get { return _tm_flagiva_6; }
            set { _tm_flagiva_6 = value; }
        }
        private string _tm_flagiva_7;
        public string tm_flagiva_7
        {
            get { return _tm_flagiva_7; }
            set { _tm_flagiva_7 = value; }
        }
        private string _tm_flagiva_8;
        public string tm_flagiva_8
        {
            get { return _tm_flagiva_8; }
            set { _tm_flagiva_8 = value; }
        }
        private Nullable<DateTime> _tm_datfat;
        public Nullable<DateTime> tm_datfat
        {
            get { return _tm_datfat; }
            set { _tm_datfat = value; }
        }
        /// <summary>
        /// Text wrapper for _tm_datfat, sharing its field in the same way as the other _Str
        /// properties.
        /// </summary>
        public string tm_datfat_Str
        {
            get { return TnetConvert.ToDataString(_tm_datfat); }
            set { _tm_datfat = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<int> _tm_numprot;
        public Nullable<int> tm_numprot
        {
            get { return _tm_numprot; }
            set { _tm_numprot = value; }
        }
        /// <summary>
        /// short slot, limited to -32768 to 32767 like every Nullable&lt;short&gt; member here.
        /// </summary>
        private Nullable<short> _tm_nregiva;
        public Nullable<short> tm_nregiva
        {
            get { return _tm_nregiva; }
            set { _tm_nregiva = value; }
        }
        private Nullable<short> _tm_annpar;
        public Nullable<short> tm_annpar
        {
            get { return _tm_annpar; }
            set { _tm_annpar = value; }
        }
        private string _tm_alfpar;
        public string tm_alfpar
        {
            get { return _tm_alfpar; }
            set { _tm_alfpar = value; }
        }
        private Nullable<int> _tm_numpar;
        public Nullable<int> tm_numpar
        {
            get { return _tm_numpar; }
            set { _tm_numpar = value; }
        }
        private string _tm_porto;
        public string tm_porto
        {
            get { return _tm_porto; }
            set { _tm_porto = value; }
        }
        private Nullable<short> _tm_codese;
        public Nullable<short> tm_codese
        {
            get { return _tm_codese; }
            set { _tm_codese = value; }
        }
        private Nullable<int> _tm_coddest;
        public Nullable<int> tm_coddest
        {
            get { return _tm_coddest; }
            set { _tm_coddest = value; }
        }
        private string _tm_flspinc;
        public string tm_flspinc
        {
            get { return _tm_flspinc; }
            set { _tm_flspinc = value; }
        }
        private string _tm_flbolli;
        public string tm_flbolli
        {
            get { return _tm_flbolli; }
            set { _tm_flbolli = value; }
        }
        private string _tm_proforma;
        public string tm_proforma
        {
            get { return _tm_proforma; }
            set { _tm_proforma = value; }
        }
        private string _tm_flscdb;
        public string tm_flscdb
        {
            get { return _tm_flscdb; }
            set { _tm_flscdb = value; }
        }
        private Nullable<int> _tm_coddest2;
        public Nullable<int> tm_coddest2
        {
            get { return _tm_coddest2; }
            set { _tm_coddest2 = value; }
        }
        private Nullable<short> _tm_codagen2;
        public Nullable<short> tm_codagen2
        {
            get { return _tm_codagen2; }
            set { _tm_codagen2 = value; }
        }
        private Nullable<decimal> _tm_impvuopr;
        public Nullable<decimal> tm_impvuopr
        {
            get { return _tm_impvuopr; }
            set { _tm_impvuopr = value; }
        }
        private Nullable<decimal> _tm_impvuore;
        public Nullable<decimal> tm_impvuore
        {
            get { return _tm_impvuore; }
            set { _tm_impvuore = value; }
        }
        private string _tm_fleleff;
        public string tm_fleleff
        {
            get { return _tm_fleleff; }
            set { _tm_fleleff = value; }
        }
        private string _tm_flelvuo;
        public string tm_flelvuo
        {
            get { return _tm_flelvuo; }
            set { _tm_flelvuo = value; }
        }
        private Nullable<decimal> _tm_totprov2;
        public Nullable<decimal> tm_totprov2
        {
            get { return _tm_totprov2; }
            set { _tm_totprov2 = value; }
        }
        /// <summary>
        /// The v counterparts of tm_imponib_1 to tm_imponib_8, eight more independent fields that
        /// no accessor links to the unsuffixed group.
        /// </summary>
        private Nullable<decimal> _tm_imponibv_1;
        public Nullable<decimal> tm_imponibv_1
        {
            get { return _tm_imponibv_1; }
            set { _tm_imponibv_1 = value; }
        }
        private Nullable<decimal> _tm_imponibv_2;
        public Nullable<decimal> tm_imponibv_2
        {
            get { return _tm_imponibv_2; }
            set { _tm_imponibv_2 = value; }
        }
        private Nullable<decimal> _tm_imponibv_3;
        public Nullable<decimal> tm_imponibv_3
        {
            get { return _tm_imponibv_3; }
            set { _tm_imponibv_3 = value; }
        }
        private Nullable<decimal> _tm_imponibv_4;
        public Nullable<decimal> tm_imponibv_4
        {
            get { return _tm_imponibv_4; }
            set { _tm_imponibv_4 = value; }
        }
        private Nullable<decimal> _tm_imponibv_5;
        public Nullable<decimal> tm_imponibv_5
        {
            get { return _tm_imponibv_5; }
            set { _tm_imponibv_5 = value; }
        }
        private Nullable<decimal> _tm_imponibv_6;
        public Nullable<decimal> tm_imponibv_6
        {
            get { return _tm_imponibv_6; }
            set { _tm_imponibv_6 = value; }
        }
        private Nullable<decimal> _tm_imponibv_7;
        public Nullable<decimal> tm_imponibv_7
        {
            get { return _tm_imponibv_7; }
            set { _tm_imponibv_7 = value; }
        }
        private Nullable<decimal> _tm_imponibv_8;
        public Nullable<decimal> tm_imponibv_8
        {
            get { return _tm_imponibv_8; }
            set { _tm_imponibv_8 = value; }
        }
        private Nullable<decimal> _tm_impostav_1;
        public Nullable<decimal> tm_impostav_1
        {
            get { return _tm_impostav_1; }
            set { _tm_impostav_1 = value; }
        }
        private Nullable<decimal> _tm_impostav_2;
        public Nullable<decimal> tm_impostav_2
        {
            get { return _tm_impostav_2; }
            set { _tm_impostav_2 = value; }
        }
        private Nullable<decimal> _tm_impostav_3;
        public Nullable<decimal> tm_impostav_3
        {
            get { return _tm_impostav_3; }
            set { _tm_impostav_3 = value; }
        }
        private Nullable<decimal> _tm_impostav_4;
        public Nullable<decimal> tm_impostav_4
        {
            get { return _tm_impostav_4; }
            set { _tm_impostav_4 = value; }
        }
        private Nullable<decimal> _tm_impostav_5;
        public Nullable<decimal> tm_impostav_5
        {
            get { return _tm_impostav_5; }
            set { _tm_impostav_5 = value; }
        }
        private Nullable<decimal> _tm_impostav_6;
        public Nullable<decimal> tm_impostav_6
        {
            get { return _tm_impostav_6; }
            set { _tm_impostav_6 = value; }
        }
        private Nullable<decimal> _tm_impostav_7;
        public Nullable<decimal> tm_impostav_7
        {
            get { return _tm_impostav_7; }
            set { _tm_impostav_7 = value; }
        }
        private Nullable<decimal> _tm_impostav_8;
        public Nullable<decimal> tm_impostav_8
        {
            get { return _tm_impostav_8; }
            set { _tm_impostav_8 = value; }
        }
        /// <summary>
        /// Stored independently of tm_totdoc, so the two may diverge unless the caller sets both.
        /// </summary>
        private Nullable<decimal> _tm_totdocv;
        public Nullable<decimal> tm_totdocv
        {
            get { return _tm_totdocv; }
            set { _tm_totdocv = value; }
        }
        /// <summary>
        /// The setter accepts text of any length, including empty or null, and stores it unchanged.
        /// </summary>
        private string _tm_note;
        public string tm_note
        {
            get { return _tm_note; }
            set { _tm_note = value; }
        }
        private Nullable<DateTime> _tm_datregef;
        public Nullable<DateTime> tm_datregef
        {
            get { return _tm_datregef; }
            set { _tm_datregef = value; }
        }
        /// <summary>
        /// Text wrapper over _tm_datregef, following the same pattern as tm_datdoc_Str.
        /// </summary>
        public string tm_datregef_Str
        {
            get { return TnetConvert.ToDataString(_tm_datregef); }
            set { _tm_datregef = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<int> _tm_numregef;
        public Nullable<int> tm_numregef
        {
            get { return _tm_numregef; }
            set { _tm_numregef = value; }
        }
        private Nullable<DateTime> _tm_datregin;
        public Nullable<DateTime> tm_datregin
        {
            get { return _tm_datregin; }
            set { _tm_datregin = value; }
        }
        /// <summary>
        /// Text wrapper over _tm_datregin, following the same pattern as tm_datdoc_Str.
        /// </summary>
        public string tm_datregin_Str
        {
            get { return TnetConvert.ToDataString(_tm_datregin); }
            set { _tm_datregin = TnetConvert.ToDatetimeOrNull(value); }
        }
        private Nullable<int> _tm_numrgin;
        public Nullable<int> tm_numrgin
        {
            get { return _tm_numrgin; }
            set { _tm_numrgin = value; }
        }
        private Nullable<short> _tm_causale;
        public Nullable<short> tm_causale
        {
            get { return _tm_causale; }
            set { _tm_causale = value; }
        }
        /// <summary>
        /// Four decimal totals follow, two plain and two with the v suffix. Each is assigned on its
        /// own, and none is recomputed from another when a value changes.
        /// </summary>
        private Nullable<decimal> _tm_totlordo;
        public Nullable<decimal> tm_totlordo
        {
            get { return _tm_totlordo; }
            set { _tm_totlordo = value; }
        }
        private Nullable<decimal> _tm_totmerce;
        public Nullable<decimal> tm_totmerce
        {
            get { return _tm_totmerce; }
            set { _tm_totmerce = value; }
        }
        private Nullable<decimal> _tm_totlordov;
        public Nullable<decimal> tm_totlordov
        {
            get { return _tm_totlordov; }
            set { _tm_totlordov = value; }
        }
        private Nullable<decimal> _tm_totmercev;
        public Nullable<decimal> tm_totmercev
        {
            get { return _tm_totmercev; }
            set { _tm_totmercev = value; }
        }
        private Nullable<int> _tm_codcena;
        public Nullable<int> tm_codcena
        {
            get { return _tm_codcena; }
            set { _tm_codcena = value; }
        }
        private Nullable<short> _tm_codaspe;
        public Nullable<short> tm_codaspe
        {
            get { return _tm_codaspe; }
            set { _tm_codaspe = value; }
        }
        /// <summary>
        /// From here to the end of the region, fields have no property in this declaration, so only
        /// code inside testmag can read or assign them. Each starts as null on a new instance.
        /// </summary>
        private Nullable<int> _tm_abi;
        private Nullable<int> _tm_cab;
        private Nullable<decimal> _tm_pesonetto;
        private Nullable<DateTime> _tm_datpar;
        private Nullable<short> _tm_annfat;
        private string _tm_tiporkfat;
        private Nullable<int> _tm_commeca;
        private string _tm_subcommeca;
        /// <summary>
        /// The dated group is numbered _1 to _5 here and continues with _6 to _8 further down.
        /// Changes to the slot set must touch both places.
        /// </summary>
        private Nullable<DateTime> _tm_datsca_1;
        private Nullable<DateTime> _tm_datsca_2;
        private Nullable<DateTime> _tm_datsca_3;
        private Nullable<DateTime> _tm_datsca_4;
        private Nullable<DateTime> _tm_datsca_5;
        /// <summary>
        /// Decimal slots _1 to _5, with _6 to _8 declared after _tm_datsca_8.
        /// </summary>
        private Nullable<decimal> _tm_impsca_1;
        private Nullable<decimal> _tm_impsca_2;
        private Nullable<decimal> _tm_impsca_3;
        private Nullable<decimal> _tm_impsca_4;
        private Nullable<decimal> _tm_impsca_5;
        private string _tm_vistato;
        private Nullable<DateTime> _tm_datregom;
        private Nullable<int> _tm_numregom;
        private Nullable<short> _tm_magimp;
        private string _tm_banc1;
        private string _tm_banc2;
        private string _tm_flevas;
        private Nullable<short> _tm_causcap;
        /// <summary>
        /// This DateTime has no _Str wrapper, so turning it into text or parsing it back needs
        /// TnetConvert to be called directly.
        /// </summary>
        private Nullable<DateTime> _tm_ultagg;
        private Nullable<short> _tm_vettor2;
        private Nullable<decimal> _tm_bolliv;
        private Nullable<decimal> _tm_speincv;
        private Nullable<decimal> _tm_pagatov;
        private Nullable<decimal> _tm_abbuonov;
        private Nullable<decimal> _tm_totomagv;
        /// <summary>
        /// The v counterparts of the _tm_impsca slots, numbered _1 to _5 here, with _6 to _8
        /// declared after _tm_tippaga_8.
        /// </summary>
        private Nullable<decimal> _tm_impscav_1;
        private Nullable<decimal> _tm_impscav_2;
        private Nullable<decimal> _tm_impscav_3;
        private Nullable<decimal> _tm_impscav_4;
        private Nullable<decimal> _tm_impscav_5;
        /// <summary>
        /// Seven string fields sharing the _tm_an prefix. As with every string here, they start as
        /// null, not empty.
        /// </summary>
        private string _tm_andescr1;
        private string _tm_andescr2;
        private string _tm_anindir;
        private string _tm_ancap;
        private string _tm_ancitta;
        private string _tm_anprov;
        private string _tm_ancodfis;
        private string _tm_fattsep;
        private Nullable<decimal> _tm_totriemrf;
        private Nullable<decimal> _tm_totriemrfv;
        private string _tm_salriemrf;
        private Nullable<decimal> _tm_totacceva;
        private Nullable<decimal> _tm_totaccevav;
        private string _tm_salacceva;
        private Nullable<DateTime> _tm_dtcomiva;
        /// <summary>
        /// Nullable&lt;int&gt; field with no accessor, so only members of testmag can change it.
        /// </summary>
        private Nullable<int> _tm_ccambiati;
        private Nullable<decimal> _tm_speimb;
        private Nullable<decimal> _tm_speimbv;
        private Nullable<decimal> _tm_diffda;
        private Nullable<decimal> _tm_diffiva;
        private Nullable<decimal> _tm_cosdog;
        private Nullable<decimal> _tm_costrasp;
        private Nullable<decimal> _tm_cosvar1;
        private Nullable<decimal> _tm_cosvar2;
        private Nullable<decimal> _tm_cosvar3;
        /// <summary>
        /// Short slots _1 to _5. Slots _6 to _8 come after _tm_opnome.
        /// </summary>
        private Nullable<short> _tm_tippaga_1;
        private Nullable<short> _tm_tippaga_2;
        private Nullable<short> _tm_tippaga_3;
        private Nullable<short> _tm_tippaga_4;
        private Nullable<short> _tm_tippaga_5;
        private Nullable<short> _tm_codbanc;
        private string _tm_opnome;
        private Nullable<short> _tm_tippaga_6;
        private Nullable<short> _tm_tippaga_7;
        private Nullable<short> _tm_tippaga_8;
        /// <summary>
        /// The _6 to _8 continuation of the _tm_impscav group that begins above.
        /// </summary>
        private Nullable<decimal> _tm_impscav_6;

        private Nullable<decimal> _tm_impscav_7;
        private Nullable<decimal> _tm_impscav_8;
        /// <summary>
        /// The _6 to _8 continuation of _tm_datsca.
        /// </summary>
        private Nullable<DateTime> _tm_datsca_6;
        private Nullable<DateTime> _tm_datsca_7;
        private Nullable<DateTime> _tm_datsca_8;
        /// <summary>
        /// The _6 to _8 continuation of _tm_impsca. With this line every split group reaches eight
        /// slots.
        /// </summary>
        private Nullable<decimal> _tm_impsca_6;
        private Nullable<decimal> _tm_impsca_7;
        private Nullable<decimal> _tm_impsca_8;
        private string _tm_autpag;
        private Nullable<short> _tm_annotco;
        private Nullable<short> _tm_codstag;
        private string _tm_codcfam;
        /// <summary>
        /// Plain nullable ints with no accessor. They stay null unless code inside the class
        /// assigns them.
        /// </summary>
        private Nullable<int> _tm_idpick;
        private Nullable<int> _tm_codchia;
        private Nullable<int> _tm_numcontr;
        private Nullable<int> _tm_rinnid;
        private Nullable<int> _tm_codattc;
        private Nullable<int> _tm_contfatt;
        #endregion Properties
        
        /// <summary>
        /// Private flag outside the Properties region. Its initialiser restates the default false
        /// for bool, so every new object starts with it false, and only members of testmag can read
        /// or change it.
        /// </summary>
        private bool _IsNew = false;
	}
}
