/*
 * Builds a new, empty tabanaz record by giving each backing field assigned here a fixed starting
 * value. The parameterless constructor first sets the _IsNew flag, then assigns zero to the
 * numeric fields, short text codes to the string fields, and midnight on 1 January 1900 to the
 * date fields. It reads no input and takes no arguments, so two instances built this way start
 * with identical field values.
 */
using System;

namespace DB {
    public partial class tabanaz : EntityGeneric {

        #region Constructors

        #region tabanaz
        /// <summary>
        /// Takes no arguments and does no validation. A field of the class that this body does not
        /// assign keeps its language default, which is null for strings.
        /// </summary>
        public tabanaz ()
		{
			// Raises the new-record flag before any field default is set. Nothing below reads the
			// flag.
			_IsNew = true;
                  // The explicit (short) cast gives a short zero. A constant 0 would convert
                  // implicitly to a short field, so the cast does not change the stored value.
                  _tb_codanaz = (short)0;
                        // The ten numbered _tb_mascli fields and the ten numbered _tb_masfor
                        // fields that follow all start at plain zero, with no cast.
                        _tb_mascli_1 = 0;
                        _tb_mascli_2 = 0;
                        _tb_mascli_3 = 0;
                        _tb_mascli_4 = 0;
                        _tb_mascli_5 = 0;
                        _tb_mascli_6 = 0;
                        _tb_mascli_7 = 0;
                        _tb_mascli_8 = 0;
                        _tb_mascli_9 = 0;
                        _tb_mascli_10 = 0;
                        _tb_masfor_1 = 0;
                        _tb_masfor_2 = 0;
                        _tb_masfor_3 = 0;
                        _tb_masfor_4 = 0;
                        _tb_masfor_5 = 0;
                        _tb_masfor_6 = 0;
                        _tb_masfor_7 = 0;
                        _tb_masfor_8 = 0;
                        _tb_masfor_9 = 0;
                        _tb_masfor_10 = 0;
                        _tb_mesech = (short)0;
                        _tb_crediva = 0;
                        _tb_escomp = (short)0;
                        _tb_codatt = (short)0;
                        // String defaults in this constructor are fixed literal codes. Most are
                        // one character, such as "M", "S", "N" or "F".
                        _tb_mentri = "M";
                        // Parses with the it-IT culture, which reads dates as day/month/year. The
                        // false argument tells CultureInfo to ignore user overrides of the
                        // regional settings, so the result does not depend on the machine's
                        // configuration. Because day and month are both 01, the text yields 1
                        // January 1900 at 00:00 with an unspecified DateTimeKind. Each date line
                        // below repeats this call, creating a new CultureInfo and parsing again,
                        // and each gets the same value.
                        _tb_dtulliq = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_plafond = 0;
                        _tb_ventil = "S";
                        // The nine numbered _tb_aztmacq fields all start at a short zero.
                        _tb_aztmacq_1 = (short)0;
                        _tb_aztmacq_2 = (short)0;
                        _tb_aztmacq_3 = (short)0;
                        _tb_aztmacq_4 = (short)0;
                        _tb_aztmacq_5 = (short)0;
                        _tb_aztmacq_6 = (short)0;
                        _tb_aztmacq_7 = (short)0;
                        _tb_aztmacq_8 = (short)0;
                        _tb_aztmacq_9 = (short)0;
                        // This uses the same 1 January 1900 value as _tb_dtulliq. Every date field
                        // in the constructor starts from this one date, never from
                        // DateTime.MinValue or the current time.
                        _tb_dtullg = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_rgullg = 0;
                        _tb_riullg = 0;
                        _tb_prdalg = 0;
                        _tb_pravlg = 0;
                        _tb_dtulel = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_rgulel = 0;
                        _tb_dtulgm = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_riulgm = 0;
                        _tb_prcagm = 0;
                        _tb_prscgm = 0;
                        _tb_dtulap = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_dtulst = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_dtatsw = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_oratsw = 0;
                        _tb_dtavsw = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_oravsw = 0;
                        _tb_dtulrv = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_dtulsv = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_recuiva = 0;
                        _tb_ac12iva = 0;
                        _tb_dtulrci = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_dtulrcv = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_rgulrci = 0;
                        _tb_rgulrcv = 0;
                        _tb_dtulaca = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_datnasc = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        // Both _tb_sesso and _tb_perfis get one-letter defaults, "S" and "N".
                        _tb_sesso = "S";
                        _tb_perfis = "N";
                        _tb_natura = (short)0;
                        _tb_subcdat = (short)0;
                        _tb_plafond2 = 0;
                        _tb_plafond3 = 0;
                        _tb_dtulplaf = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_dtulplaf2 = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_dtulplaf3 = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        // This default is one space character, not an empty string. A check for
                        // empty or null text does not treat it as empty.
                        _tb_codattx = " ";
                        _tb_multatt = "N";
                        _tb_regautotr = "N";
                        _tb_crivacomp = 0;
                        _tb_crivacut = 0;
                        _tb_crivacompa = 0;
                        _tb_crivacuta = 0;
                        _tb_intraper = "M";
                        _tb_intraperacq = "M";
                        // "BASE" is the only default in the constructor longer than one character.
                        _tb_azcodpcon = "BASE";
                        _tb_azcodanag = 0;
                        _tb_azgestscad = "S";
                        _tb_azcodstud = (short)0;
                        _tb_azcodgrua = (short)0;
                        _tb_azpersfg = "F";
                        _tb_azprofes = "N";
                        _tb_azcondom = "N";
                        // The four _tb_uldest fields start at zero.
                        _tb_uldestcorr = 0;
                        _tb_uldestsedel = 0;
                        _tb_uldestdomf = 0;
                        _tb_uldestresan = 0;
                        _tb_azusaem = "N";
                        _tb_azsolo740 = "N";
                        _tb_pgullg = 0;
                        _tb_azdoppes = "N";
                        // _tb_escompp and the _tb_...p fields after it get the same kinds of
                        // defaults as their counterparts without the p suffix: a short zero, the
                        // 1900 date, and zeros.
                        _tb_escompp = (short)0;
                        _tb_dtullgp = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_rgullgp = 0;
                        _tb_riullgp = 0;
                        _tb_prdalgp = 0;
                        _tb_pravlgp = 0;
                        _tb_pgullgp = 0;
                        _tb_azsoggresi = "S";
                        _tb_azomocodice = "N";
                        _tb_azcodrtac = (short)0;
                        _tb_aznrtipo = "N";
                        _tb_aznranid = 0;
                        _tb_aznranrf = 0;
                        _tb_codstatos = (short)0;
                        _tb_azesconc = "S";
                        _tb_azcodabi = 0;
                        _tb_azcodcab = 0;
                        _tb_azcodcaf = (short)0;
                        _tb_azdichuni = "N";
                        _tb_flriccf = "S";
                        _tb_capdelco = 0;
                        _tb_capsotco = 0;
                        _tb_capverco = 0;
                        _tb_capvalaz = 0;
                        _tb_capnumaz = 0;
                        // The run of date fields from here to _tb_dtulregce all start at the same
                        // 1900 date.
                        _tb_dtulvcs = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_dtulvat = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_dtulvng = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_dtulliqtri = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_dtulcalamm = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_dtulcontce = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        _tb_dtulregce = DateTime.Parse("01/01/1900",new System.Globalization.CultureInfo("it-IT",false));
                        // This is the last assignment, and nothing runs after it. The instance is
                        // returned with _IsNew set to true and every field listed above at its
                        // default.
                        _tb_pgulregce = 0;

 }
        #endregion

        #endregion

    } // tabanaz
} // DB
