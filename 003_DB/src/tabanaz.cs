/*
 * Holds one set of values as an entity derived from EntityGeneric. Each private field backs one
 * public property whose getter returns the field and whose setter overwrites it, with no checks,
 * defaults or side effects. Numeric and date values use Nullable types, so an absent value stays
 * null and is not mistaken for zero or DateTime.MinValue. Each of the nineteen Nullable<DateTime>
 * properties has a companion ending in _Str that keeps no state of its own: its getter formats the
 * current date through TnetConvert.ToDataString, and its setter parses text through
 * TnetConvert.ToDatetimeOrNull and writes through the date property. Apart from each _Str and its
 * date, no property reads or changes another, so they can be set in any order.
 */
using System;

namespace DB
    {
    public partial class tabanaz : EntityGeneric
        {
        /// <summary>
        /// Every backing field starts as null, because strings and Nullable types default to null.
        /// A new instance therefore reports no value for any property until its setter runs.
        /// </summary>
        private string _codditt;
        /// <summary>
        /// Int16 holds -32768 to 32767. A caller converting a wider number into this field must
        /// keep it in that range, because nothing in this class checks or clamps it.
        /// </summary>
        private Nullable<Int16> _tb_codanaz;
        /// <summary>
        /// String fields take null and empty alike. Nothing here trims, pads or limits length, so
        /// any length or format rule has to be enforced by whoever assigns the value.
        /// </summary>
        private string _tb_azrags1;
        private string _tb_azrags2;
        private string _tb_azindir;
        private string _tb_azcap;
        private string _tb_azcitta;
        private string _tb_azprov;
        private string _tb_azcodf;
        private string _tb_azpiva;
        /// <summary>
        /// The ten tb_mascli fields are separate members, not an array. Code that walks them has to
        /// name each of tb_mascli_1 to tb_mascli_10, and an eleventh would need its own field and
        /// property.
        /// </summary>
        private Nullable<Int32> _tb_mascli_1;
        private Nullable<Int32> _tb_mascli_2;
        private Nullable<Int32> _tb_mascli_3;
        private Nullable<Int32> _tb_mascli_4;
        private Nullable<Int32> _tb_mascli_5;
        private Nullable<Int32> _tb_mascli_6;
        private Nullable<Int32> _tb_mascli_7;
        private Nullable<Int32> _tb_mascli_8;
        private Nullable<Int32> _tb_mascli_9;
        private Nullable<Int32> _tb_mascli_10;
        /// <summary>
        /// Same layout as the tb_mascli group: ten independent Int32 fields, numbered 1 to 10, each
        /// able to be null on its own.
        /// </summary>
        private Nullable<Int32> _tb_masfor_1;
        private Nullable<Int32> _tb_masfor_2;
        private Nullable<Int32> _tb_masfor_3;
        private Nullable<Int32> _tb_masfor_4;
        private Nullable<Int32> _tb_masfor_5;
        private Nullable<Int32> _tb_masfor_6;
        private Nullable<Int32> _tb_masfor_7;
        private Nullable<Int32> _tb_masfor_8;
        private Nullable<Int32> _tb_masfor_9;
        private Nullable<Int32> _tb_masfor_10;
        private Nullable<Int16> _tb_mesech;
        /// <summary>
        /// Decimal keeps the exact value it is given, with no rounding, scale or sign rule applied
        /// by this class. Null stays distinct from 0.
        /// </summary>
        private Nullable<decimal> _tb_crediva;
        private string _tb_uffiva;
        private Nullable<Int16> _tb_escomp;
        private Nullable<Int16> _tb_codatt;
        private string _tb_mentri;
        /// <summary>
        /// First of the nineteen Nullable&lt;DateTime&gt; fields. Each is reached through its own
        /// property and, through that property, by a matching _Str property, so the field is the
        /// only store behind both.
        /// </summary>
        private Nullable<DateTime> _tb_dtulliq;
        private Nullable<decimal> _tb_plafond;
        private string _tb_ventil;
        /// <summary>
        /// Unlike the two ten-member groups above, the tb_aztmacq group has nine fields, numbered 1
        /// to 9, and uses Int16 rather than Int32.
        /// </summary>
        private Nullable<Int16> _tb_aztmacq_1;
        private Nullable<Int16> _tb_aztmacq_2;
        private Nullable<Int16> _tb_aztmacq_3;
        private Nullable<Int16> _tb_aztmacq_4;
        private Nullable<Int16> _tb_aztmacq_5;
        private Nullable<Int16> _tb_aztmacq_6;
        private Nullable<Int16> _tb_aztmacq_7;
        private Nullable<Int16> _tb_aztmacq_8;
        private Nullable<Int16> _tb_aztmacq_9;
        private Nullable<DateTime> _tb_dtullg;
        /// <summary>
        /// Int32 fields hold -2147483648 to 2147483647. Nothing here checks the sign or range of
        /// the value assigned.
        /// </summary>
        private Nullable<Int32> _tb_rgullg;
        private Nullable<Int32> _tb_riullg;
        private Nullable<decimal> _tb_prdalg;
        private Nullable<decimal> _tb_pravlg;
        private Nullable<DateTime> _tb_dtulel;
        private Nullable<Int32> _tb_rgulel;
        private Nullable<DateTime> _tb_dtulgm;
        private Nullable<Int32> _tb_riulgm;
        private Nullable<decimal> _tb_prcagm;
        private Nullable<decimal> _tb_prscgm;
        private Nullable<DateTime> _tb_dtulap;
        private Nullable<DateTime> _tb_dtulst;
        /// <summary>
        /// tb_dtatsw and tb_oratsw are stored side by side but nothing here combines them. Each is
        /// read and written on its own, and either may be null while the other holds a value.
        /// </summary>
        private Nullable<DateTime> _tb_dtatsw;
        private Nullable<Int32> _tb_oratsw;
        /// <summary>
        /// tb_dtavsw and tb_oravsw follow the same pattern: a date and an Int32 kept in separate
        /// fields with no link enforced between them.
        /// </summary>
        private Nullable<DateTime> _tb_dtavsw;
        private Nullable<Int32> _tb_oravsw;
        private Nullable<DateTime> _tb_dtulrv;
        private Nullable<DateTime> _tb_dtulsv;
        private Nullable<decimal> _tb_recuiva;
        private Nullable<decimal> _tb_ac12iva;
        private Nullable<DateTime> _tb_dtulrci;
        private Nullable<DateTime> _tb_dtulrcv;
        private Nullable<Int32> _tb_rgulrci;
        private Nullable<Int32> _tb_rgulrcv;
        private Nullable<DateTime> _tb_dtulaca;
        private Nullable<DateTime> _tb_datnasc;
        private string _tb_locnasc;
        private string _tb_pronasc;
        private string _tb_sesso;
        private string _tb_perfis;
        private Nullable<Int16> _tb_natura;
        private string _tb_descatt;
        private Nullable<Int16> _tb_subcdat;
        private Nullable<DateTime> _tb_dtulppj;
        private Nullable<DateTime> _tb_dtulmrp;
        /// <summary>
        /// tb_plafond, tb_plafond2 and tb_plafond3 and the dates tb_dtulplaf to tb_dtulplaf3 are
        /// six independent fields. Setting one never updates another.
        /// </summary>
        private Nullable<decimal> _tb_plafond2;
        private Nullable<decimal> _tb_plafond3;
        private Nullable<DateTime> _tb_dtulplaf;
        private Nullable<DateTime> _tb_dtulplaf2;
        private Nullable<DateTime> _tb_dtulplaf3;
        private string _tb_codattx;
        private string _tb_multatt;
        private string _tb_regautotr;
        /// <summary>
        /// Four decimal fields with similar names. Each has its own field and property, and no
        /// total or relation among them is kept here.
        /// </summary>
        private Nullable<decimal> _tb_crivacomp;
        private Nullable<decimal> _tb_crivacut;
        private Nullable<decimal> _tb_crivacompa;
        private Nullable<decimal> _tb_crivacuta;
        private string _tb_intraper;
        private string _tb_intraperacq;
        private string _tb_azcodpcon;
        private Nullable<Int32> _tb_azcodanag;
        private string _tb_azgestscad;
        private Nullable<Int16> _tb_azcodstud;
        private Nullable<Int16> _tb_azcodgrua;
        private string _tb_azstato;
        private string _tb_azpersfg;
        private string _tb_azprofes;
        private string _tb_azcondom;
        private string _tb_azcodcomu;
        private Nullable<Int32> _tb_uldestcorr;
        private Nullable<Int32> _tb_uldestsedel;
        private Nullable<Int32> _tb_uldestdomf;
        private Nullable<Int32> _tb_uldestresan;
        private string _tb_azsiglaric;
        private string _tb_azcognome;
        private string _tb_aznome;
        private string _tb_azcodcomn;
        private string _tb_aznazion1;
        private string _tb_aznazion2;
        private string _tb_aztelef;
        private string _tb_azfaxtlx;
        private string _tb_azemail;
        private string _tb_azwebsite;
        private string _tb_azusaem;
        private string _tb_azopnome;
        private string _tb_azwebuid;
        /// <summary>
        /// Held as an ordinary string like the rest. This class applies no transformation to it on
        /// get or set.
        /// </summary>
        private string _tb_azwebpwd;
        private string _tb_azstanasc;
        /// <summary>
        /// Returns exactly what was last assigned, null included. Assigning the same value again
        /// has no further effect, since the setter only overwrites the field.
        /// </summary>
        public string codditt
            {
            get
                {
                return _codditt;
                }
            set
                {
                _codditt = value;
                }
            }
        /// <summary>
        /// HasValue separates an unset value from a stored 0. Reading .Value while it is null
        /// throws the InvalidOperationException that Nullable raises.
        /// </summary>
        public Nullable<Int16> tb_codanaz
            {
            get
                {
                return _tb_codanaz;
                }
            set
                {
                _tb_codanaz = value;
                }
            }
        /// <summary>
        /// Like every string property here, the getter can return null, so callers that concatenate
        /// or compare should allow for it.
        /// </summary>
        public string tb_azrags1
            {
            get
                {
                return _tb_azrags1;
                }
            set
                {
                _tb_azrags1 = value;
                }
            }
        public string tb_azrags2
            {
            get
                {
                return _tb_azrags2;
                }
            set
                {
                _tb_azrags2 = value;
                }
            }
        public string tb_azindir
            {
            get
                {
                return _tb_azindir;
                }
            set
                {
                _tb_azindir = value;
                }
            }
        public string tb_azcap
            {
            get
                {
                return _tb_azcap;
                }
            set
                {
                _tb_azcap = value;
                }
            }
        public string tb_azcitta
            {
            get
                {
                return _tb_azcitta;
                }
            set
                {
                _tb_azcitta = value;
                }
            }
        public string tb_azprov
            {
            get
                {
                return _tb_azprov;
                }
            set
                {
                _tb_azprov = value;
                }
            }
        public string tb_azcodf
            {
            get
                {
                return _tb_azcodf;
                }
            set
                {
                _tb_azcodf = value;
                }
            }
        public string tb_azpiva
            {
            get
                {
                return _tb_azpiva;
                }
            set
                {
                _tb_azpiva = value;
                }
            }
        /// <summary>
        /// Each of the ten tb_mascli properties reads and writes only its own field. Setting one
        /// leaves the other nine as they were.
        /// </summary>
        public Nullable<Int32> tb_mascli_1
            {
            get
                {
                return _tb_mascli_1;
                }
            set
                {
                _tb_mascli_1 = value;
                }
            }
        public Nullable<Int32> tb_mascli_2
            {
            get
                {
                return _tb_mascli_2;
                }
            set
                {
                _tb_mascli_2 = value;
                }
            }
        public Nullable<Int32> tb_mascli_3
            {
            get
                {
                return _tb_mascli_3;
                }
            set
                {
                _tb_mascli_3 = value;
                }
            }
        public Nullable<Int32> tb_mascli_4
            {
            get
                {
                return _tb_mascli_4;
                }
            set
                {
                _tb_mascli_4 = value;
                }
            }
        public Nullable<Int32> tb_mascli_5
            {
            get
                {
                return _tb_mascli_5;
                }
            set
                {
                _tb_mascli_5 = value;
                }
            }
        public Nullable<Int32> tb_mascli_6
            {
            get
                {
                return _tb_mascli_6;
                }
            set
                {
                _tb_mascli_6 = value;
                }
            }
        public Nullable<Int32> tb_mascli_7
            {
            get
                {
                return _tb_mascli_7;
                }
            set
                {
                _tb_mascli_7 = value;
                }
            }
        public Nullable<Int32> tb_mascli_8
            {
            get
                {
                return _tb_mascli_8;
                }
            set
                {
                _tb_mascli_8 = value;
                }
            }
        public Nullable<Int32> tb_mascli_9
            {
            get
                {
                return _tb_mascli_9;
                }
            set
                {
                _tb_mascli_9 = value;
                }
            }
        public Nullable<Int32> tb_mascli_10
            {
            get
                {
                return _tb_mascli_10;
                }
            set
                {
                _tb_mascli_10 = value;
                }
            }
        /// <summary>
        /// Each of the ten tb_masfor properties reads and writes only its own field. For example,
        /// assigning 5 to tb_masfor_3 leaves tb_masfor_1 and tb_masfor_10 unchanged, including
        /// null.
        /// </summary>
        public Nullable<Int32> tb_masfor_1
            {
            get
                {
                return _tb_masfor_1;
                }
            set
                {
                _tb_masfor_1 = value;
                }
            }
        public Nullable<Int32> tb_masfor_2
            {
            get
                {
                return _tb_masfor_2;
                }
            set
                {
                _tb_masfor_2 = value;
                }
            }
        public Nullable<Int32> tb_masfor_3
            {
            get
                {
                return _tb_masfor_3;
                }
            set
                {
                _tb_masfor_3 = value;
                }
            }
        public Nullable<Int32> tb_masfor_4
            {
            get
                {
                return _tb_masfor_4;
                }
            set
                {
                _tb_masfor_4 = value;
                }
            }
        public Nullable<Int32> tb_masfor_5
            {
            get
                {
                return _tb_masfor_5;
                }
            set
                {
                _tb_masfor_5 = value;
                }
            }
        public Nullable<Int32> tb_masfor_6
            {
            get
                {
                return _tb_masfor_6;
                }
            set
                {
                _tb_masfor_6 = value;
                }
            }
        public Nullable<Int32> tb_masfor_7
            {
            get
                {
                return _tb_masfor_7;
                }
            set
                {
                _tb_masfor_7 = value;
                }
            }
        public Nullable<Int32> tb_masfor_8
            {
            get
                {
                return _tb_masfor_8;
                }
            set
                {
                _tb_masfor_8 = value;
                }
            }
        public Nullable<Int32> tb_masfor_9
            {
            get
                {
                return _tb_masfor_9;
                }
            set
                {
                _tb_masfor_9 = value;
                }
            }
        public Nullable<Int32> tb_masfor_10
            {
            get
                {
                return _tb_masfor_10;
                }
            set
                {
                _tb_masfor_10 = value;
                }
            }
        /// <summary>
        /// Int16 nullable. Storing a value outside -32768 to 32767 fails at the caller's
        /// conversion, not in this setter.
        /// </summary>
        public Nullable<Int16> tb_mesech
            {
            get
                {
                return _tb_mesech;
                }
            set
                {
                _tb_mesech = value;
                }
            }
        /// <summary>
        /// Decimal nullable. A value such as 12.50m is kept with its scale, so reading it back
        /// gives 12.50m rather than 12.5m.
        /// </summary>
        public Nullable<decimal> tb_crediva
            {
            get
                {
                return _tb_crediva;
                }
            set
                {
                _tb_crediva = value;
                }
            }
        public string tb_uffiva
            {
            get
                {
                return _tb_uffiva;
                }
            set
                {
                _tb_uffiva = value;
                }
            }
        public Nullable<Int16> tb_escomp
            {
            get
                {
                return _tb_escomp;
                }
            set
                {
                _tb_escomp = value;
                }
            }
        public Nullable<Int16> tb_codatt
            {
            get
                {
                return _tb_codatt;
                }
            set
                {
                _tb_codatt = value;
                }
            }
        public string tb_mentri
            {
            get
                {
                return _tb_mentri;
                }
            set
                {
                _tb_mentri = value;
                }
            }
        /// <summary>
        /// Setting this property directly and setting tb_dtulliq_Str both end in the same field, so
        /// whichever was assigned last wins.
        /// </summary>
        public Nullable<DateTime> tb_dtulliq
            {
            get
                {
                return _tb_dtulliq;
                }
            set
                {
                _tb_dtulliq = value;
                }
            }
        /// <summary>
        /// Text view of tb_dtulliq with no field of its own. For example, after tb_dtulliq_Str = s,
        /// tb_dtulliq holds ToDatetimeOrNull(s). Reading tb_dtulliq_Str then gives ToDataString of
        /// that value, which need not match s character for character.
        /// </summary>
        public string tb_dtulliq_Str
            {
            get
                {
                // Passes the nullable date, null included, to ToDataString. What text stands for
                // an unset date is decided there, not here.
                return TnetConvert.ToDataString(tb_dtulliq);
                }
            set
                {
                // Writes through the tb_dtulliq property rather than the field, so anything added
                // later to that setter also applies to text input.
                tb_dtulliq = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        /// <summary>
        /// Independent of the dates and of tb_plafond2 and tb_plafond3. Null means no value, not
        /// zero.
        /// </summary>
        public Nullable<decimal> tb_plafond
            {
            get
                {
                return _tb_plafond;
                }
            set
                {
                _tb_plafond = value;
                }
            }
        public string tb_ventil
            {
            get
                {
                return _tb_ventil;
                }
            set
                {
                _tb_ventil = value;
                }
            }
        /// <summary>
        /// Each of the nine tb_aztmacq properties touches only its own Int16 field.
        /// </summary>
        public Nullable<Int16> tb_aztmacq_1
            {
            get
                {
                return _tb_aztmacq_1;
                }
            set
                {
                _tb_aztmacq_1 = value;
                }
            }
        public Nullable<Int16> tb_aztmacq_2
            {
            get
                {
                return _tb_aztmacq_2;
                }
            set
                {
                _tb_aztmacq_2 = value;
                }
            }
        public Nullable<Int16> tb_aztmacq_3
            {
            get
                {
                return _tb_aztmacq_3;
                }
            set
                {
                _tb_aztmacq_3 = value;
                }
            }
        public Nullable<Int16> tb_aztmacq_4
            {
            get
                {
                return _tb_aztmacq_4;
                }
            set
                {
                _tb_aztmacq_4 = value;
                }
            }
        public Nullable<Int16> tb_aztmacq_5
            {
            get
                {
                return _tb_aztmacq_5;
                }
            set
                {
                _tb_aztmacq_5 = value;
                }
            }
        public Nullable<Int16> tb_aztmacq_6
            {
            get
                {
                return _tb_aztmacq_6;
                }
            set
                {
                _tb_aztmacq_6 = value;
                }
            }
        public Nullable<Int16> tb_aztmacq_7
            {
            get
                {
                return _tb_aztmacq_7;
                }
            set
                {
                _tb_aztmacq_7 = value;
                }
            }
        public Nullable<Int16> tb_aztmacq_8
            {
            get
                {
                return _tb_aztmacq_8;
                }
            set
                {
                _tb_aztmacq_8 = value;
                }
            }
        public Nullable<Int16> tb_aztmacq_9
            {
            get
                {
                return _tb_aztmacq_9;
                }
            set
                {
                _tb_aztmacq_9 = value;
                }
            }
        /// <summary>
        /// Assigning this date also changes what tb_dtullg_Str returns, because that property
        /// formats this value on every read.
        /// </summary>
        public Nullable<DateTime> tb_dtullg
            {
            get
                {
                return _tb_dtullg;
                }
            set
                {
                _tb_dtullg = value;
                }
            }
        /// <summary>
        /// Same pairing as tb_dtulliq_Str, for tb_dtullg. The text is recomputed on each get and
        /// never cached.
        /// </summary>
        public string tb_dtullg_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtullg);
                }
            set
                {
                tb_dtullg = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        /// <summary>
        /// tb_rgullg and tb_riullg are separate Int32 values. Nothing here relates them to
        /// tb_dtullg or to each other.
        /// </summary>
        public Nullable<Int32> tb_rgullg
            {
            get
                {
                return _tb_rgullg;
                }
            set
                {
                _tb_rgullg = value;
                }
            }
        public Nullable<Int32> tb_riullg
            {
            get
                {
                return _tb_riullg;
                }
            set
                {
                _tb_riullg = value;
                }
            }
        /// <summary>
        /// The two decimal properties after it are independent. Neither is derived from the other
        /// or from any date.
        /// </summary>
        public Nullable<decimal> tb_prdalg
            {
            get
                {
                return _tb_prdalg;
                }
            set
                {
                _tb_prdalg = value;
                }
            }
        public Nullable<decimal> tb_pravlg
            {
            get
                {
                return _tb_pravlg;
                }
            set
                {
                _tb_pravlg = value;
                }
            }
        public Nullable<DateTime> tb_dtulel
            {
            get
                {
                return _tb_dtulel;
                }
            set
                {
                _tb_dtulel = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulel. Setting it replaces tb_dtulel with whatever
        /// ToDatetimeOrNull returns for the text.
        /// </summary>
        public string tb_dtulel_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulel);
                }
            set
                {
                tb_dtulel = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        public Nullable<Int32> tb_rgulel
            {
            get
                {
                return _tb_rgulel;
                }
            set
                {
                _tb_rgulel = value;
                }
            }
        public Nullable<DateTime> tb_dtulgm
            {
            get
                {
                return _tb_dtulgm;
                }
            set
                {
                _tb_dtulgm = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulgm. Reading it after tb_dtulgm is set to null gives whatever
        /// ToDataString returns for null.
        /// </summary>
        public string tb_dtulgm_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulgm);
                }
            set
                {
                tb_dtulgm = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        public Nullable<Int32> tb_riulgm
            {
            get
                {
                return _tb_riulgm;
                }
            set
                {
                _tb_riulgm = value;
                }
            }
        public Nullable<decimal> tb_prcagm
            {
            get
                {
                return _tb_prcagm;
                }
            set
                {
                _tb_prcagm = value;
                }
            }
        public Nullable<decimal> tb_prscgm
            {
            get
                {
                return _tb_prscgm;
                }
            set
                {
                _tb_prscgm = value;
                }
            }
        public Nullable<DateTime> tb_dtulap
            {
            get
                {
                return _tb_dtulap;
                }
            set
                {
                _tb_dtulap = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulap. Its getter and setter go through the tb_dtulap property,
        /// not the field.
        /// </summary>
        public string tb_dtulap_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulap);
                }
            set
                {
                tb_dtulap = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        public Nullable<DateTime> tb_dtulst
            {
            get
                {
                return _tb_dtulst;
                }
            set
                {
                _tb_dtulst = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulst. The date property and this text always describe the same
        /// stored value, since there is one field behind both.
        /// </summary>
        public string tb_dtulst_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulst);
                }
            set
                {
                tb_dtulst = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        public Nullable<DateTime> tb_dtatsw
            {
            get
                {
                return _tb_dtatsw;
                }
            set
                {
                _tb_dtatsw = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtatsw. It converts only the date; tb_oratsw is neither read nor
        /// written by it.
        /// </summary>
        public string tb_dtatsw_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtatsw);
                }
            set
                {
                tb_dtatsw = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        /// <summary>
        /// Int32 stored apart from tb_dtatsw. Changing tb_dtatsw_Str leaves it untouched.
        /// </summary>
        public Nullable<Int32> tb_oratsw
            {
            get
                {
                return _tb_oratsw;
                }
            set
                {
                _tb_oratsw = value;
                }
            }
        public Nullable<DateTime> tb_dtavsw
            {
            get
                {
                return _tb_dtavsw;
                }
            set
                {
                _tb_dtavsw = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtavsw. Like tb_dtatsw_Str, it ignores the Int32 stored next to it.
        /// </summary>
        public string tb_dtavsw_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtavsw);
                }
            set
                {
                tb_dtavsw = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        /// <summary>
        /// Int32 stored apart from tb_dtavsw. Changing tb_dtavsw_Str leaves it untouched.
        /// </summary>
        public Nullable<Int32> tb_oravsw
            {
            get
                {
                return _tb_oravsw;
                }
            set
                {
                _tb_oravsw = value;
                }
            }
        public Nullable<DateTime> tb_dtulrv
            {
            get
                {
                return _tb_dtulrv;
                }
            set
                {
                _tb_dtulrv = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulrv. Any parse result, including null, replaces the previous
        /// date.
        /// </summary>
        public string tb_dtulrv_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulrv);
                }
            set
                {
                tb_dtulrv = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        public Nullable<DateTime> tb_dtulsv
            {
            get
                {
                return _tb_dtulsv;
                }
            set
                {
                _tb_dtulsv = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulsv. How unparseable text is handled depends on
        /// ToDatetimeOrNull, not on this setter.
        /// </summary>
        public string tb_dtulsv_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulsv);
                }
            set
                {
                tb_dtulsv = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        /// <summary>
        /// Both decimal properties here accept any decimal, negative values included, since no
        /// range is checked.
        /// </summary>
        public Nullable<decimal> tb_recuiva
            {
            get
                {
                return _tb_recuiva;
                }
            set
                {
                _tb_recuiva = value;
                }
            }
        public Nullable<decimal> tb_ac12iva
            {
            get
                {
                return _tb_ac12iva;
                }
            set
                {
                _tb_ac12iva = value;
                }
            }
        public Nullable<DateTime> tb_dtulrci
            {
            get
                {
                return _tb_dtulrci;
                }
            set
                {
                _tb_dtulrci = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulrci. It shares its only field with tb_dtulrci.
        /// </summary>
        public string tb_dtulrci_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulrci);
                }
            set
                {
                tb_dtulrci = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        public Nullable<DateTime> tb_dtulrcv
            {
            get
                {
                return _tb_dtulrcv;
                }
            set
                {
                _tb_dtulrcv = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulrcv. It shares its only field with tb_dtulrcv.
        /// </summary>
        public string tb_dtulrcv_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulrcv);
                }
            set
                {
                tb_dtulrcv = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        /// <summary>
        /// tb_rgulrci and tb_rgulrcv are plain Int32 values. They are not updated when the matching
        /// dates change.
        /// </summary>
        public Nullable<Int32> tb_rgulrci
            {
            get
                {
                return _tb_rgulrci;
                }
            set
                {
                _tb_rgulrci = value;
                }
            }
        public Nullable<Int32> tb_rgulrcv
            {
            get
                {
                return _tb_rgulrcv;
                }
            set
                {
                _tb_rgulrcv = value;
                }
            }
        public Nullable<DateTime> tb_dtulaca
            {
            get
                {
                return _tb_dtulaca;
                }
            set
                {
                _tb_dtulaca = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulaca, following the same get-format and set-parse pairing as the
        /// other _Str properties.
        /// </summary>
        public string tb_dtulaca_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulaca);
                }
            set
                {
                tb_dtulaca = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        public Nullable<DateTime> tb_datnasc
            {
            get
                {
                return _tb_datnasc;
                }
            set
                {
                _tb_datnasc = value;
                }
            }
        /// <summary>
        /// Text companion of tb_datnasc. Assigning it passes the text through ToDatetimeOrNull
        /// before anything is stored.
        /// </summary>
        public string tb_datnasc_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_datnasc);
                }
            set
                {
                tb_datnasc = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        /// <summary>
        /// The string properties around it are independent of tb_datnasc. Setting the date does not
        /// fill or clear them.
        /// </summary>
        public string tb_locnasc
            {
            get
                {
                return _tb_locnasc;
                }
            set
                {
                _tb_locnasc = value;
                }
            }
        public string tb_pronasc
            {
            get
                {
                return _tb_pronasc;
                }
            set
                {
                _tb_pronasc = value;
                }
            }
        public string tb_sesso
            {
            get
                {
                return _tb_sesso;
                }
            set
                {
                _tb_sesso = value;
                }
            }
        public string tb_perfis
            {
            get
                {
                return _tb_perfis;
                }
            set
                {
                _tb_perfis = value;
                }
            }
        /// <summary>
        /// Int16 nullable. Null and 0 remain distinguishable through HasValue.
        /// </summary>
        public Nullable<Int16> tb_natura
            {
            get
                {
                return _tb_natura;
                }
            set
                {
                _tb_natura = value;
                }
            }
        public string tb_descatt
            {
            get
                {
                return _tb_descatt;
                }
            set
                {
                _tb_descatt = value;
                }
            }
        public Nullable<Int16> tb_subcdat
            {
            get
                {
                return _tb_subcdat;
                }
            set
                {
                _tb_subcdat = value;
                }
            }
        public Nullable<DateTime> tb_dtulppj
            {
            get
                {
                return _tb_dtulppj;
                }
            set
                {
                _tb_dtulppj = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulppj. The text returned is recomputed from the stored date on
        /// every get.
        /// </summary>
        public string tb_dtulppj_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulppj);
                }
            set
                {
                tb_dtulppj = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        public Nullable<DateTime> tb_dtulmrp
            {
            get
                {
                return _tb_dtulmrp;
                }
            set
                {
                _tb_dtulmrp = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulmrp. Writing it and writing tb_dtulmrp both end in the same
        /// field.
        /// </summary>
        public string tb_dtulmrp_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulmrp);
                }
            set
                {
                tb_dtulmrp = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        /// <summary>
        /// Independent of tb_plafond and tb_plafond3. Setting this leaves both unchanged.
        /// </summary>
        public Nullable<decimal> tb_plafond2
            {
            get
                {
                return _tb_plafond2;
                }
            set
                {
                _tb_plafond2 = value;
                }
            }
        public Nullable<decimal> tb_plafond3
            {
            get
                {
                return _tb_plafond3;
                }
            set
                {
                _tb_plafond3 = value;
                }
            }
        public Nullable<DateTime> tb_dtulplaf
            {
            get
                {
                return _tb_dtulplaf;
                }
            set
                {
                _tb_dtulplaf = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulplaf. It does not read or change tb_plafond.
        /// </summary>
        public string tb_dtulplaf_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulplaf);
                }
            set
                {
                tb_dtulplaf = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        public Nullable<DateTime> tb_dtulplaf2
            {
            get
                {
                return _tb_dtulplaf2;
                }
            set
                {
                _tb_dtulplaf2 = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulplaf2, stored through tb_dtulplaf2 alone.
        /// </summary>
        public string tb_dtulplaf2_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulplaf2);
                }
            set
                {
                tb_dtulplaf2 = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        public Nullable<DateTime> tb_dtulplaf3
            {
            get
                {
                return _tb_dtulplaf3;
                }
            set
                {
                _tb_dtulplaf3 = value;
                }
            }
        /// <summary>
        /// Text companion of tb_dtulplaf3, the last of the nineteen date/text pairs.
        /// </summary>
        public string tb_dtulplaf3_Str
            {
            get
                {
                return TnetConvert.ToDataString(tb_dtulplaf3);
                }
            set
                {
                tb_dtulplaf3 = TnetConvert.ToDatetimeOrNull(value);
                }
            }
        public string tb_codattx
            {
            get
                {
                return _tb_codattx;
                }
            set
                {
                _tb_codattx = value;
                }
            }
        public string tb_multatt
            {
            get
                {
                return _tb_multatt;
                }
            set
                {
                _tb_multatt = value;
                }
            }
        public string tb_regautotr
            {
            get
                {
                return _tb_regautotr;
                }
            set
                {
                _tb_regautotr = value;
                }
            }
        /// <summary>
        /// The four decimal properties from here on each hold one value. None is computed from the
        /// others.
        /// </summary>
        public Nullable<decimal> tb_crivacomp
            {
            get
                {
                return _tb_crivacomp;
                }
            set
                {
                _tb_crivacomp = value;
                }
            }
        public Nullable<decimal> tb_crivacut
            {
            get
                {
                return _tb_crivacut;
                }
            set
                {
                _tb_crivacut = value;
                }
            }
        public Nullable<decimal> tb_crivacompa
            {
            get
                {
                return _tb_crivacompa;
                }
            set
                {
                _tb_crivacompa = value;
                }
            }
        public Nullable<decimal> tb_crivacuta
            {
            get
                {
                return _tb_crivacuta;
                }
            set
                {
                _tb_crivacuta = value;
                }
            }
        public string tb_intraper
            {
            get
                {
                return _tb_intraper;
                }
            set
                {
                _tb_intraper = value;
                }
            }
        public string tb_intraperacq
            {
            get
                {
                return _tb_intraperacq;
                }
            set
                {
                _tb_intraperacq = value;
                }
            }
        public string tb_azcodpcon
            {
            get
                {
                return _tb_azcodpcon;
                }
            set
                {
                _tb_azcodpcon = value;
                }
            }
        /// <summary>
        /// Int32 nullable kept apart from the string-valued code properties around it. No lookup or
        /// check is made on assignment.
        /// </summary>
        public Nullable<Int32> tb_azcodanag
            {
            get
                {
                return _tb_azcodanag;
                }
            set
                {
                _tb_azcodanag = value;
                }
            }
        public string tb_azgestscad
            {
            get
                {
                return _tb_azgestscad;
                }
            set
                {
                _tb_azgestscad = value;
                }
            }
        public Nullable<Int16> tb_azcodstud
            {
            get
                {
                return _tb_azcodstud;
                }
            set
                {
                _tb_azcodstud = value;
                }
            }
        public Nullable<Int16> tb_azcodgrua
            {
            get
                {
                return _tb_azcodgrua;
                }
            set
                {
                _tb_azcodgrua = value;
                }
            }
        public string tb_azstato
            {
            get
                {
                return _tb_azstato;
                }
            set
                {
                _tb_azstato = value;
                }
            }
        public string tb_azpersfg
            {
            get
                {
                return _tb_azpersfg;
                }
            set
                {
                _tb_azpersfg = value;
                }
            }
        public string tb_azprofes
            {
            get
                {
                return _tb_azprofes;
                }
            set
                {
                _tb_azprofes = value;
                }
            }
        public string tb_azcondom
            {
            get
                {
                return _tb_azcondom;
                }
            set
                {
                _tb_azcondom = value;
                }
            }
        public string tb_azcodcomu
            {
            get
                {
                return _tb_azcodcomu;
                }
            set
                {
                _tb_azcodcomu = value;
                }
            }
        /// <summary>
        /// The four Int32 properties from here on are independent and may each be null.
        /// </summary>
        public Nullable<Int32> tb_uldestcorr
            {
            get
                {
                return _tb_uldestcorr;
                }
            set
                {
                _tb_uldestcorr = value;
                }
            }
        public Nullable<Int32> tb_uldestsedel
            {
            get
                {
                return _tb_uldestsedel;
                }
            set
                {
                _tb_uldestsedel = value;
                }
            }
        public Nullable<Int32> tb_uldestdomf
            {
            get
                {
                return _tb_uldestdomf;
                }
            set
                {
                _tb_uldestdomf = value;
                }
            }
        public Nullable<Int32> tb_uldestresan
            {
            get
                {
                return _tb_uldestresan;
                }
            set
                {
                _tb_uldestresan = value;
                }
            }
        public string tb_azsiglaric
            {
            get
                {
                return _tb_azsiglaric;
                }
            set
                {
                _tb_azsiglaric = value;
                }
            }
        /// <summary>
        /// Stored separately from tb_aznome and from tb_azrags1 and tb_azrags2. Nothing here builds
        /// one from the others.
        /// </summary>
        public string tb_azcognome
            {
            get
                {
                return _tb_azcognome;
                }
            set
                {
                _tb_azcognome = value;
                }
            }
        public string tb_aznome
            {
            get
                {
                return _tb_aznome;
                }
            set
                {
                _tb_aznome = value;
                }
            }
        public string tb_azcodcomn
            {
            get
                {
                return _tb_azcodcomn;
                }
            set
                {
                _tb_azcodcomn = value;
                }
            }
        /// <summary>
        /// tb_aznazion1 and tb_aznazion2 are two unrelated string fields. Setting one leaves the
        /// other as it was.
        /// </summary>
        public string tb_aznazion1
            {
            get
                {
                return _tb_aznazion1;
                }
            set
                {
                _tb_aznazion1 = value;
                }
            }
        public string tb_aznazion2
            {
            get
                {
                return _tb_aznazion2;
                }
            set
                {
                _tb_aznazion2 = value;
                }
            }
        public string tb_aztelef
            {
            get
                {
                return _tb_aztelef;
                }
            set
                {
                _tb_aztelef = value;
                }
            }
        public string tb_azfaxtlx
            {
            get
                {
                return _tb_azfaxtlx;
                }
            set
                {
                _tb_azfaxtlx = value;
                }
            }
        /// <summary>
        /// Accepts any string. No format check is made on assignment.
        /// </summary>
        public string tb_azemail
            {
            get
                {
                return _tb_azemail;
                }
            set
                {
                _tb_azemail = value;
                }
            }
        public string tb_azwebsite
            {
            get
                {
                return _tb_azwebsite;
                }
            set
                {
                _tb_azwebsite = value;
                }
            }
        public string tb_azusaem
            {
            get
                {
                return _tb_azusaem;
                }
            set
                {
                _tb_azusaem = value;
                }
            }
        public string tb_azopnome
            {
            get
                {
                return _tb_azopnome;
                }
            set
                {
                _tb_azopnome = value;
                }
            }
        public string tb_azwebuid
            {
            get
                {
                return _tb_azwebuid;
                }
            set
                {
                _tb_azwebuid = value;
                }
            }
        /// <summary>
        /// Returned exactly as assigned, like every other string property in this class.
        /// </summary>
        public string tb_azwebpwd
            {
            get
                {
                return _tb_azwebpwd;
                }
            set
                {
                _tb_azwebpwd = value;
                }
            }
        /// <summary>
        /// The last property. Like the rest, it only reads and writes its own field.
        /// </summary>
        public string tb_azstanasc
            {
            get
                {
                return _tb_azstanasc;
                }
            set
                {
                _tb_azstanasc = value;
                }
            }
        }
    }
