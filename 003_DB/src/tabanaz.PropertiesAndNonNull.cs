/*
 * Holds the values of one tabanaz entity: each string, number or date value sits in a private
 * field behind a plain get/set property, with null meaning no value for the Nullable ones. Each
 * date value also has a _Str twin that reads and writes the same field as text through
 * TnetConvert, so setting either view changes the other. The NN_ read-only properties return each
 * value as a plain short, int, decimal or DateTime by passing the field to System.Convert. When
 * that call throws, they return 0, or midnight 1900-01-01 for dates. IsNew is a separate flag that
 * callers set and read.
 */
using System;

namespace DB {
    #region tabanaz.cs
    public partial class tabanaz : EntityGeneric {
        /// <summary>
        /// String values are stored exactly as assigned, with no trimming, length check or null
        /// replacement, so an empty string and null stay distinct here.
        /// </summary>
        private string _tb_azcodfisest;
        public string tb_azcodfisest {
            set { _tb_azcodfisest = value; }
            get { return _tb_azcodfisest; }
        }
        private string _tb_azcell;
        public string tb_azcell {
            set { _tb_azcell = value; }
            get { return _tb_azcell; }
        }
        private string _tb_aztitolo;
        public string tb_aztitolo {
            set { _tb_aztitolo = value; }
            get { return _tb_aztitolo; }
        }
        /// <summary>
        /// Backing field shared by three views: tb_azultagg reads and writes it directly,
        /// tb_azultagg_Str goes through TnetConvert, and NN_tb_azultagg reads it as a plain
        /// DateTime.
        /// </summary>
        private Nullable<DateTime> _tb_azultagg;
        public Nullable<DateTime> tb_azultagg {
            set { _tb_azultagg = value; }
            get { return _tb_azultagg; }
        }
        /// <summary>
        /// The setter parses the text with TnetConvert.ToDatetimeOrNull and overwrites the same
        /// field tb_azultagg uses. The getter formats that field with TnetConvert.ToDataString.
        /// Text written here comes back in whatever format ToDataString produces, not necessarily
        /// as it was typed.
        /// </summary>
        public string tb_azultagg_Str {
            set { _tb_azultagg = TnetConvert.ToDatetimeOrNull(value); }
            get { return TnetConvert.ToDataString(_tb_azultagg); }
        }
        private string _tb_azcoddpr;
        public string tb_azcoddpr {
            set { _tb_azcoddpr = value; }
            get { return _tb_azcoddpr; }
        }
        private string _tb_azsolo740;
        public string tb_azsolo740 {
            set { _tb_azsolo740 = value; }
            get { return _tb_azsolo740; }
        }
        private string _tb_azstatofed;
        public string tb_azstatofed {
            set { _tb_azstatofed = value; }
            get { return _tb_azstatofed; }
        }
        /// <summary>
        /// Nullable int with no default, so a fresh instance holds null until a value is assigned.
        /// NN_tb_pgullg later turns that null into 0.
        /// </summary>
        private Nullable<int> _tb_pgullg;
        public Nullable<int> tb_pgullg {
            set { _tb_pgullg = value; }
            get { return _tb_pgullg; }
        }
        private string _tb_azdoppes;
        public string tb_azdoppes {
            set { _tb_azdoppes = value; }
            get { return _tb_azdoppes; }
        }
        /// <summary>
        /// Nullable&lt;short&gt; keeps the value within -32768..32767 by its type, so NN_tb_escompp
        /// never hits an overflow when converting it back to short.
        /// </summary>
        private Nullable<short> _tb_escompp;
        public Nullable<short> tb_escompp {
            set { _tb_escompp = value; }
            get { return _tb_escompp; }
        }
        /// <summary>
        /// Nullable date with its own string twin tb_dtullgp_Str and non-null reader NN_tb_dtullgp.
        /// All three share this one field.
        /// </summary>
        private Nullable<DateTime> _tb_dtullgp;
        public Nullable<DateTime> tb_dtullgp {
            set { _tb_dtullgp = value; }
            get { return _tb_dtullgp; }
        }
        /// <summary>
        /// Same conversion pair as the other _Str properties: writing text replaces tb_dtullgp, and
        /// reading formats the current tb_dtullgp value.
        /// </summary>
        public string tb_dtullgp_Str {
            set { _tb_dtullgp = TnetConvert.ToDatetimeOrNull(value); }
            get { return TnetConvert.ToDataString(_tb_dtullgp); }
        }
        private Nullable<int> _tb_rgullgp;
        public Nullable<int> tb_rgullgp {
            set { _tb_rgullgp = value; }
            get { return _tb_rgullgp; }
        }
        private Nullable<int> _tb_riullgp;
        public Nullable<int> tb_riullgp {
            set { _tb_riullgp = value; }
            get { return _tb_riullgp; }
        }
        /// <summary>
        /// Decimal values are held as Nullable&lt;decimal&gt;, so digits after the decimal point
        /// are kept exactly as assigned. Nothing in this class rounds them.
        /// </summary>
        private Nullable<decimal> _tb_prdalgp;
        public Nullable<decimal> tb_prdalgp {
            set { _tb_prdalgp = value; }
            get { return _tb_prdalgp; }
        }
        private Nullable<decimal> _tb_pravlgp;
        public Nullable<decimal> tb_pravlgp {
            set { _tb_pravlgp = value; }
            get { return _tb_pravlgp; }
        }
        private Nullable<int> _tb_pgullgp;
        public Nullable<int> tb_pgullgp {
            set { _tb_pgullgp = value; }
            get { return _tb_pgullgp; }
        }
        private string _tb_azsoggresi;
        public string tb_azsoggresi {
            set { _tb_azsoggresi = value; }
            get { return _tb_azsoggresi; }
        }
        private string _tb_azomocodice;
        public string tb_azomocodice {
            set { _tb_azomocodice = value; }
            get { return _tb_azomocodice; }
        }
        private string _tb_azestcodiso;
        public string tb_azestcodiso {
            set { _tb_azestcodiso = value; }
            get { return _tb_azestcodiso; }
        }
        private string _tb_azestpariva;
        public string tb_azestpariva {
            set { _tb_azestpariva = value; }
            get { return _tb_azestpariva; }
        }
        /// <summary>
        /// Short code held as Nullable&lt;short&gt;. NN_tb_azcodrtac reads it back as a plain
        /// short, with null becoming 0.
        /// </summary>
        private Nullable<short> _tb_azcodrtac;
        public Nullable<short> tb_azcodrtac {
            set { _tb_azcodrtac = value; }
            get { return _tb_azcodrtac; }
        }
        private string _tb_aznrtipo;
        public string tb_aznrtipo {
            set { _tb_aznrtipo = value; }
            get { return _tb_aznrtipo; }
        }
        private Nullable<int> _tb_aznranid;
        public Nullable<int> tb_aznranid {
            set { _tb_aznranid = value; }
            get { return _tb_aznranid; }
        }
        private Nullable<int> _tb_aznranrf;
        public Nullable<int> tb_aznranrf {
            set { _tb_aznranrf = value; }
            get { return _tb_aznranrf; }
        }
        private Nullable<short> _tb_codstatos;
        public Nullable<short> tb_codstatos {
            set { _tb_codstatos = value; }
            get { return _tb_codstatos; }
        }
        private string _tb_azesconc;
        public string tb_azesconc {
            set { _tb_azesconc = value; }
            get { return _tb_azesconc; }
        }
        /// <summary>
        /// Date behind three views: tb_datascad, tb_datascad_Str and NN_tb_datascad. Assigning
        /// through any setter changes what the other two return.
        /// </summary>
        private Nullable<DateTime> _tb_datascad;
        public Nullable<DateTime> tb_datascad {
            set { _tb_datascad = value; }
            get { return _tb_datascad; }
        }
        /// <summary>
        /// Text set here goes through TnetConvert.ToDatetimeOrNull before it reaches _tb_datascad.
        /// The raw string is not kept anywhere.
        /// </summary>
        public string tb_datascad_Str {
            set { _tb_datascad = TnetConvert.ToDatetimeOrNull(value); }
            get { return TnetConvert.ToDataString(_tb_datascad); }
        }
        private string _tb_siglasoc;
        public string tb_siglasoc {
            set { _tb_siglasoc = value; }
            get { return _tb_siglasoc; }
        }
        /// <summary>
        /// Held as an int rather than a string, so only the numeric value survives. For example, a
        /// code assigned from text such as 03069 would be stored as 3069 after any caller-side
        /// conversion.
        /// </summary>
        private Nullable<int> _tb_azcodabi;
        public Nullable<int> tb_azcodabi {
            set { _tb_azcodabi = value; }
            get { return _tb_azcodabi; }
        }
        private Nullable<int> _tb_azcodcab;
        public Nullable<int> tb_azcodcab {
            set { _tb_azcodcab = value; }
            get { return _tb_azcodcab; }
        }
        private string _tb_azrifriba;
        public string tb_azrifriba {
            set { _tb_azrifriba = value; }
            get { return _tb_azrifriba; }
        }
        private string _tb_azcodcc;
        public string tb_azcodcc {
            set { _tb_azcodcc = value; }
            get { return _tb_azcodcc; }
        }
        private Nullable<short> _tb_azcodcaf;
        public Nullable<short> tb_azcodcaf {
            set { _tb_azcodcaf = value; }
            get { return _tb_azcodcaf; }
        }
        private string _tb_azdichuni;
        public string tb_azdichuni {
            set { _tb_azdichuni = value; }
            get { return _tb_azdichuni; }
        }
        private string _tb_flriccf;
        public string tb_flriccf {
            set { _tb_flriccf = value; }
            get { return _tb_flriccf; }
        }
        /// <summary>
        /// The five cap* decimals that start here are independent Nullable&lt;decimal&gt; fields.
        /// Nothing in this class sums or cross-checks them.
        /// </summary>
        private Nullable<decimal> _tb_capdelco;
        public Nullable<decimal> tb_capdelco {
            set { _tb_capdelco = value; }
            get { return _tb_capdelco; }
        }
        private Nullable<decimal> _tb_capsotco;
        public Nullable<decimal> tb_capsotco {
            set { _tb_capsotco = value; }
            get { return _tb_capsotco; }
        }
        private Nullable<decimal> _tb_capverco;
        public Nullable<decimal> tb_capverco {
            set { _tb_capverco = value; }
            get { return _tb_capverco; }
        }
        private Nullable<decimal> _tb_capvalaz;
        public Nullable<decimal> tb_capvalaz {
            set { _tb_capvalaz = value; }
            get { return _tb_capvalaz; }
        }
        private Nullable<decimal> _tb_capnumaz;
        public Nullable<decimal> tb_capnumaz {
            set { _tb_capnumaz = value; }
            get { return _tb_capnumaz; }
        }
        /// <summary>
        /// First of a run of Nullable&lt;DateTime&gt; fields, each paired with a _Str property
        /// built the same way and an NN_ reader further down.
        /// </summary>
        private Nullable<DateTime> _tb_dtulvcs;
        public Nullable<DateTime> tb_dtulvcs {
            set { _tb_dtulvcs = value; }
            get { return _tb_dtulvcs; }
        }
        public string tb_dtulvcs_Str {
            set { _tb_dtulvcs = TnetConvert.ToDatetimeOrNull(value); }
            get { return TnetConvert.ToDataString(_tb_dtulvcs); }
        }
        private Nullable<DateTime> _tb_dtulvat;
        public Nullable<DateTime> tb_dtulvat {
            set { _tb_dtulvat = value; }
            get { return _tb_dtulvat; }
        }
        public string tb_dtulvat_Str {
            set { _tb_dtulvat = TnetConvert.ToDatetimeOrNull(value); }
            get { return TnetConvert.ToDataString(_tb_dtulvat); }
        }
        private Nullable<DateTime> _tb_dtulvng;
        public Nullable<DateTime> tb_dtulvng {
            set { _tb_dtulvng = value; }
            get { return _tb_dtulvng; }
        }
        public string tb_dtulvng_Str {
            set { _tb_dtulvng = TnetConvert.ToDatetimeOrNull(value); }
            get { return TnetConvert.ToDataString(_tb_dtulvng); }
        }
        private Nullable<DateTime> _tb_dtulliqtri;
        public Nullable<DateTime> tb_dtulliqtri {
            set { _tb_dtulliqtri = value; }
            get { return _tb_dtulliqtri; }
        }
        /// <summary>
        /// Writing text here replaces _tb_dtulliqtri, so tb_dtulliqtri and NN_tb_dtulliqtri reflect
        /// the change right away.
        /// </summary>
        public string tb_dtulliqtri_Str {
            set { _tb_dtulliqtri = TnetConvert.ToDatetimeOrNull(value); }
            get { return TnetConvert.ToDataString(_tb_dtulliqtri); }
        }
        private Nullable<DateTime> _tb_dtulcalamm;
        public Nullable<DateTime> tb_dtulcalamm {
            set { _tb_dtulcalamm = value; }
            get { return _tb_dtulcalamm; }
        }
        public string tb_dtulcalamm_Str {
            set { _tb_dtulcalamm = TnetConvert.ToDatetimeOrNull(value); }
            get { return TnetConvert.ToDataString(_tb_dtulcalamm); }
        }
        private Nullable<DateTime> _tb_dtulcontce;
        public Nullable<DateTime> tb_dtulcontce {
            set { _tb_dtulcontce = value; }
            get { return _tb_dtulcontce; }
        }
        public string tb_dtulcontce_Str {
            set { _tb_dtulcontce = TnetConvert.ToDatetimeOrNull(value); }
            get { return TnetConvert.ToDataString(_tb_dtulcontce); }
        }
        private Nullable<DateTime> _tb_dtulregce;
        public Nullable<DateTime> tb_dtulregce {
            set { _tb_dtulregce = value; }
            get { return _tb_dtulregce; }
        }
        public string tb_dtulregce_Str {
            set { _tb_dtulregce = TnetConvert.ToDatetimeOrNull(value); }
            get { return TnetConvert.ToDataString(_tb_dtulregce); }
        }


        /// <summary>
        /// Nullable int without a string twin. NN_tb_pgulregce gives its non-null reading.
        /// </summary>
        private Nullable<int> _tb_pgulregce;
        public Nullable<int> tb_pgulregce {
            set { _tb_pgulregce = value; }
            get { return _tb_pgulregce; }
        }
        /// <summary>
        /// First of the NN_ readers. System.Convert.ToInt16 converts the field's current value on
        /// every read; nothing is cached. A null value gives 0 from Convert itself. Any exception,
        /// such as an overflow past 32767 or text that is not a number, is caught and also gives 0.
        /// A stored 0, a null and a failed conversion therefore all read the same.
        /// </summary>
        public short NN_tb_codanaz {
            get {
                try {
                    return System.Convert.ToInt16(_tb_codanaz);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// One of ten mascli readers (1 to 10), each converting its own field with Convert.ToInt32.
        /// A failure in one does not affect the others, because each has its own try/catch.
        /// </summary>
        public int NN_tb_mascli_1 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_mascli_1);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_mascli_2 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_mascli_2);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_mascli_3 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_mascli_3);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_mascli_4 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_mascli_4);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_mascli_5 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_mascli_5);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_mascli_6 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_mascli_6);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_mascli_7 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_mascli_7);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_mascli_8 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_mascli_8);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_mascli_9 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_mascli_9);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_mascli_10 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_mascli_10);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// The masfor readers 1 to 10 follow the same pattern as mascli. Each returns the int form
        /// of its field, or 0 when Convert.ToInt32 throws.
        /// </summary>
        public int NN_tb_masfor_1 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_masfor_1);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_masfor_2 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_masfor_2);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_masfor_3 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_masfor_3);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_masfor_4 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_masfor_4);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_masfor_5 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_masfor_5);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_masfor_6 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_masfor_6);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_masfor_7 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_masfor_7);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_masfor_8 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_masfor_8);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_masfor_9 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_masfor_9);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_masfor_10 {
            get {
                try {
                    return System.Convert.ToInt32(_tb_masfor_10);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Target type is short, so a source value outside -32768..32767 makes Convert.ToInt16
        /// throw, and the reader then returns 0 instead of a clipped value.
        /// </summary>
        public short NN_tb_mesech {
            get {
                try {
                    return System.Convert.ToInt16(_tb_mesech);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Convert.ToDecimal returns the decimal form of the field. When the field already holds a
        /// decimal, no rounding takes place. The catch-all returns 0 when the conversion throws.
        /// </summary>
        public decimal NN_tb_crediva {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_crediva);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_escomp {
            get {
                try {
                    return System.Convert.ToInt16(_tb_escomp);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_codatt {
            get {
                try {
                    return System.Convert.ToInt16(_tb_codatt);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// First date reader. Convert.ToDateTime gives the field as a DateTime. When that throws,
        /// the catch builds a new DateTime of midnight 1900-01-01 with DateTimeKind.Unspecified.
        /// The fallback is built fresh on each failing read, so no shared instance exists to
        /// change.
        /// </summary>
        public DateTime NN_tb_dtulliq {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulliq);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public decimal NN_tb_plafond {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_plafond);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// The aztmacq readers 1 to 9 convert to short. Each catches its own exception and returns
        /// 0, so a bad value in one slot leaves the rest readable.
        /// </summary>
        public short NN_tb_aztmacq_1 {
            get {
                try {
                    return System.Convert.ToInt16(_tb_aztmacq_1);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_aztmacq_2 {
            get {
                try {
                    return System.Convert.ToInt16(_tb_aztmacq_2);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_aztmacq_3 {
            get {
                try {
                    return System.Convert.ToInt16(_tb_aztmacq_3);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_aztmacq_4 {
            get {
                try {
                    return System.Convert.ToInt16(_tb_aztmacq_4);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_aztmacq_5 {
            get {
                try {
                    return System.Convert.ToInt16(_tb_aztmacq_5);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_aztmacq_6 {
            get {
                try {
                    return System.Convert.ToInt16(_tb_aztmacq_6);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_aztmacq_7 {
            get {
                try {
                    return System.Convert.ToInt16(_tb_aztmacq_7);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_aztmacq_8 {
            get {
                try {
                    return System.Convert.ToInt16(_tb_aztmacq_8);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_aztmacq_9 {
            get {
                try {
                    return System.Convert.ToInt16(_tb_aztmacq_9);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Returns the field as a DateTime, or the 1900-01-01 fallback when Convert.ToDateTime
        /// throws. Callers comparing dates see that fallback, not an exception.
        /// </summary>
        public DateTime NN_tb_dtullg {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtullg);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        /// <summary>
        /// Int reader: Convert.ToInt32 either returns the converted value or, on any exception, 0.
        /// The getter never throws.
        /// </summary>
        public int NN_tb_rgullg {
            get {
                try {
                    return System.Convert.ToInt32(_tb_rgullg);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_riullg {
            get {
                try {
                    return System.Convert.ToInt32(_tb_riullg);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_prdalg {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_prdalg);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_pravlg {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_pravlg);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Same date conversion as the other DateTime readers. The 1900-01-01 value comes only from
        /// the catch branch, that is, when the conversion throws.
        /// </summary>
        public DateTime NN_tb_dtulel {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulel);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public int NN_tb_rgulel {
            get {
                try {
                    return System.Convert.ToInt32(_tb_rgulel);
                }
                catch { return 0; }
            }
        }
        public DateTime NN_tb_dtulgm {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulgm);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public int NN_tb_riulgm {
            get {
                try {
                    return System.Convert.ToInt32(_tb_riulgm);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_prcagm {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_prcagm);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_prscgm {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_prscgm);
                }
                catch { return 0; }
            }
        }
        public DateTime NN_tb_dtulap {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulap);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_dtulst {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulst);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        /// <summary>
        /// dtatsw and the oratsw reader below are converted separately, one to DateTime and one to
        /// int. A failure in either leaves the other unaffected.
        /// </summary>
        public DateTime NN_tb_dtatsw {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtatsw);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public int NN_tb_oratsw {
            get {
                try {
                    return System.Convert.ToInt32(_tb_oratsw);
                }
                catch { return 0; }
            }
        }
        public DateTime NN_tb_dtavsw {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtavsw);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public int NN_tb_oravsw {
            get {
                try {
                    return System.Convert.ToInt32(_tb_oravsw);
                }
                catch { return 0; }
            }
        }
        public DateTime NN_tb_dtulrv {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulrv);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_dtulsv {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulsv);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public decimal NN_tb_recuiva {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_recuiva);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_ac12iva {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_ac12iva);
                }
                catch { return 0; }
            }
        }
        public DateTime NN_tb_dtulrci {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulrci);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_dtulrcv {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulrcv);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public int NN_tb_rgulrci {
            get {
                try {
                    return System.Convert.ToInt32(_tb_rgulrci);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_rgulrcv {
            get {
                try {
                    return System.Convert.ToInt32(_tb_rgulrcv);
                }
                catch { return 0; }
            }
        }
        public DateTime NN_tb_dtulaca {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulaca);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_datnasc {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_datnasc);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public short NN_tb_natura {
            get {
                try {
                    return System.Convert.ToInt16(_tb_natura);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_subcdat {
            get {
                try {
                    return System.Convert.ToInt16(_tb_subcdat);
                }
                catch { return 0; }
            }
        }
        public DateTime NN_tb_dtulppj {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulppj);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_dtulmrp {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulmrp);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        /// <summary>
        /// plafond2 and plafond3 each convert their own field to decimal. They share no state with
        /// NN_tb_plafond, so each can fall back to 0 on its own.
        /// </summary>
        public decimal NN_tb_plafond2 {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_plafond2);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_plafond3 {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_plafond3);
                }
                catch { return 0; }
            }
        }
        public DateTime NN_tb_dtulplaf {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulplaf);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_dtulplaf2 {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulplaf2);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_dtulplaf3 {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulplaf3);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public decimal NN_tb_crivacomp {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_crivacomp);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_crivacut {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_crivacut);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_crivacompa {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_crivacompa);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_crivacuta {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_crivacuta);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Converts to a 32-bit int. A value above 2147483647 would make Convert.ToInt32 throw, and
        /// the reader would return 0.
        /// </summary>
        public int NN_tb_azcodanag {
            get {
                try {
                    return System.Convert.ToInt32(_tb_azcodanag);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_azcodstud {
            get {
                try {
                    return System.Convert.ToInt16(_tb_azcodstud);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_azcodgrua {
            get {
                try {
                    return System.Convert.ToInt16(_tb_azcodgrua);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_uldestcorr {
            get {
                try {
                    return System.Convert.ToInt32(_tb_uldestcorr);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_uldestsedel {
            get {
                try {
                    return System.Convert.ToInt32(_tb_uldestsedel);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_uldestdomf {
            get {
                try {
                    return System.Convert.ToInt32(_tb_uldestdomf);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_uldestresan {
            get {
                try {
                    return System.Convert.ToInt32(_tb_uldestresan);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// The field is Nullable&lt;DateTime&gt;, which Convert.ToDateTime receives as an object. A
        /// set value such as the one assigned through tb_azultagg comes back unchanged. The
        /// 1900-01-01 fallback appears only if the call throws.
        /// </summary>
        public DateTime NN_tb_azultagg {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_azultagg);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        /// <summary>
        /// The field is Nullable&lt;int&gt;. A null boxes to a null object, and Convert.ToInt32
        /// turns that into 0. For example, tb_pgullg = 37 reads back as 37, while tb_pgullg = null
        /// and tb_pgullg = 0 both read as 0.
        /// </summary>
        public int NN_tb_pgullg {
            get {
                try {
                    return System.Convert.ToInt32(_tb_pgullg);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Source and target are both short, so no overflow can occur. Null gives 0 and any set
        /// value is returned as is, for example 5 reads as 5.
        /// </summary>
        public short NN_tb_escompp {
            get {
                try {
                    return System.Convert.ToInt16(_tb_escompp);
                }
                catch { return 0; }
            }
        }
        public DateTime NN_tb_dtullgp {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtullgp);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public int NN_tb_rgullgp {
            get {
                try {
                    return System.Convert.ToInt32(_tb_rgullgp);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_riullgp {
            get {
                try {
                    return System.Convert.ToInt32(_tb_riullgp);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Nullable&lt;decimal&gt; to decimal: a set value such as 12.50 is returned exactly, and
        /// null gives 0.
        /// </summary>
        public decimal NN_tb_prdalgp {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_prdalgp);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_pravlgp {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_pravlgp);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_pgullgp {
            get {
                try {
                    return System.Convert.ToInt32(_tb_pgullgp);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_azcodrtac {
            get {
                try {
                    return System.Convert.ToInt16(_tb_azcodrtac);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Reads Nullable&lt;int&gt; tb_aznranid. Because its range matches int, a null value is
        /// the only way this reader returns 0 without a stored 0.
        /// </summary>
        public int NN_tb_aznranid {
            get {
                try {
                    return System.Convert.ToInt32(_tb_aznranid);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_aznranrf {
            get {
                try {
                    return System.Convert.ToInt32(_tb_aznranrf);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_codstatos {
            get {
                try {
                    return System.Convert.ToInt16(_tb_codstatos);
                }
                catch { return 0; }
            }
        }
        public DateTime NN_tb_datascad {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_datascad);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        /// <summary>
        /// Same Nullable&lt;int&gt; pattern as the other int readers: the stored int when set, 0
        /// when null. No formatting or padding is applied.
        /// </summary>
        public int NN_tb_azcodabi {
            get {
                try {
                    return System.Convert.ToInt32(_tb_azcodabi);
                }
                catch { return 0; }
            }
        }
        public int NN_tb_azcodcab {
            get {
                try {
                    return System.Convert.ToInt32(_tb_azcodcab);
                }
                catch { return 0; }
            }
        }
        public short NN_tb_azcodcaf {
            get {
                try {
                    return System.Convert.ToInt16(_tb_azcodcaf);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_capdelco {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_capdelco);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_capsotco {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_capsotco);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_capverco {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_capverco);
                }
                catch { return 0; }
            }
        }
        public decimal NN_tb_capvalaz {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_capvalaz);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Although this reader feeds a decimal into Convert.ToDecimal, it still uses a catch-all.
        /// With a Nullable&lt;decimal&gt; source, null gives 0 and a set value passes through
        /// unchanged.
        /// </summary>
        public decimal NN_tb_capnumaz {
            get {
                try {
                    return System.Convert.ToDecimal(_tb_capnumaz);
                }
                catch { return 0; }
            }
        }
        /// <summary>
        /// The dtulvcs, dtulvat, dtulvng, dtulliqtri, dtulcalamm, dtulcontce and dtulregce readers
        /// each convert their own Nullable&lt;DateTime&gt; field. Each falls back to 1900-01-01
        /// independently.
        /// </summary>
        public DateTime NN_tb_dtulvcs {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulvcs);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_dtulvat {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulvat);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_dtulvng {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulvng);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_dtulliqtri {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulliqtri);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_dtulcalamm {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulcalamm);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_dtulcontce {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulcontce);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        public DateTime NN_tb_dtulregce {
            get {
                try {
                    return System.Convert.ToDateTime(_tb_dtulregce);
                }
                catch { return new DateTime(1900, 1, 1); }
            }
        }
        /// <summary>
        /// Last numeric reader. Nullable&lt;int&gt; tb_pgulregce becomes a plain int, with null
        /// giving 0.
        /// </summary>
        public int NN_tb_pgulregce {
            get {
                try {
                    return System.Convert.ToInt32(_tb_pgulregce);
                }
                catch { return 0; }
            }
        }


        /// <summary>
        /// Plain flag with the bool default of false on a new instance. Nothing in this class sets
        /// it, so code that needs it true must assign IsNew itself.
        /// </summary>
        private bool _IsNew;
        public bool IsNew {
            set { _IsNew = value; }
            get { return _IsNew; }
        }
    }
    #endregion
}
