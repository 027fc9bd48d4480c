/*
 * Builds one tabanaz object from the row a SqlDataReader is currently on. Each listed column is
 * copied into the field of the same name, using the conversion chosen for that column: string,
 * Int16, Int32, Decimal or DateTime. A column holding database null is skipped, so that field
 * keeps whatever value the fresh instance started with. The method never calls Read, so the caller
 * owns the reader, advances it and decides how many rows become objects. After all columns are
 * copied it sets IsNew to false on the result and returns it.
 */
using System;
using System.Data.SqlClient;

namespace DB
{   
    public partial class tabanaz : EntityGeneric
    {

        #region Create_Entitiy_Instance

        /// <summary>
        /// Two preconditions hold. The reader must already be on a row, meaning Read has returned
        /// true, and the result set must contain every column named below. Reading with no current
        /// row makes SqlDataReader throw InvalidOperationException. Asking for a column name the
        /// query did not return throws IndexOutOfRangeException. In either case the exception
        /// leaves this method, and the partly filled object is never returned.
        /// </summary>
        private static tabanaz GetByReaderRow(SqlDataReader rd)
        {
            // Nothing below resets fields. A field whose column is null keeps whatever the
            // constructor and any field initializers of tabanaz set. So a null column and a
            // missing assignment look the same on the finished object.
            tabanaz obj = new tabanaz();

            // Each column is fetched through the reader's name indexer twice: once to test for
            // DBNull and once to convert. The == test compares object references, which works
            // because DBNull.Value is the single DBNull instance. Lookup is by name, so the query
            // may list columns in any order, and columns it returns that are not named here are
            // simply not read. Lines are independent of each other, but the first one that throws
            // stops all the lines after it.
            if (!(rd["codditt"] == DBNull.Value)) obj.codditt = Convert.ToString(rd["codditt"]);
            // Convert.ToInt16 only accepts values from -32768 to 32767. If the column yields a
            // wider integer such as 40000, it throws OverflowException rather than wrapping, and
            // the row is lost.
            if (!(rd["tb_codanaz"] == DBNull.Value)) obj.tb_codanaz = Convert.ToInt16(rd["tb_codanaz"]);
            // Convert.ToString on a value that is already a string returns that same string. A
            // null column is skipped rather than turned into an empty string, so callers cannot
            // assume these string fields are non-empty.
            if (!(rd["tb_azrags1"] == DBNull.Value)) obj.tb_azrags1 = Convert.ToString(rd["tb_azrags1"]);
            if (!(rd["tb_azrags2"] == DBNull.Value)) obj.tb_azrags2 = Convert.ToString(rd["tb_azrags2"]);
            if (!(rd["tb_azindir"] == DBNull.Value)) obj.tb_azindir = Convert.ToString(rd["tb_azindir"]);
            if (!(rd["tb_azcap"] == DBNull.Value)) obj.tb_azcap = Convert.ToString(rd["tb_azcap"]);
            if (!(rd["tb_azcitta"] == DBNull.Value)) obj.tb_azcitta = Convert.ToString(rd["tb_azcitta"]);
            if (!(rd["tb_azprov"] == DBNull.Value)) obj.tb_azprov = Convert.ToString(rd["tb_azprov"]);
            if (!(rd["tb_azcodf"] == DBNull.Value)) obj.tb_azcodf = Convert.ToString(rd["tb_azcodf"]);
            if (!(rd["tb_azpiva"] == DBNull.Value)) obj.tb_azpiva = Convert.ToString(rd["tb_azpiva"]);
            // tb_mascli_1 through tb_mascli_10 are ten separate Int32 fields, each tested on its
            // own. For example, if only tb_mascli_3 is null, fields 1, 2 and 4 to 10 are filled
            // and field 3 keeps its starting value.
            if (!(rd["tb_mascli_1"] == DBNull.Value)) obj.tb_mascli_1 = Convert.ToInt32(rd["tb_mascli_1"]);
            if (!(rd["tb_mascli_2"] == DBNull.Value)) obj.tb_mascli_2 = Convert.ToInt32(rd["tb_mascli_2"]);
            if (!(rd["tb_mascli_3"] == DBNull.Value)) obj.tb_mascli_3 = Convert.ToInt32(rd["tb_mascli_3"]);
            if (!(rd["tb_mascli_4"] == DBNull.Value)) obj.tb_mascli_4 = Convert.ToInt32(rd["tb_mascli_4"]);
            if (!(rd["tb_mascli_5"] == DBNull.Value)) obj.tb_mascli_5 = Convert.ToInt32(rd["tb_mascli_5"]);
            if (!(rd["tb_mascli_6"] == DBNull.Value)) obj.tb_mascli_6 = Convert.ToInt32(rd["tb_mascli_6"]);
            if (!(rd["tb_mascli_7"] == DBNull.Value)) obj.tb_mascli_7 = Convert.ToInt32(rd["tb_mascli_7"]);
            if (!(rd["tb_mascli_8"] == DBNull.Value)) obj.tb_mascli_8 = Convert.ToInt32(rd["tb_mascli_8"]);
            if (!(rd["tb_mascli_9"] == DBNull.Value)) obj.tb_mascli_9 = Convert.ToInt32(rd["tb_mascli_9"]);
            if (!(rd["tb_mascli_10"] == DBNull.Value)) obj.tb_mascli_10 = Convert.ToInt32(rd["tb_mascli_10"]);
            // tb_masfor_1 through tb_masfor_10 follow the same per-field pattern with Int32. A
            // value above 2147483647 from a wider column makes Convert.ToInt32 throw
            // OverflowException.
            if (!(rd["tb_masfor_1"] == DBNull.Value)) obj.tb_masfor_1 = Convert.ToInt32(rd["tb_masfor_1"]);
            if (!(rd["tb_masfor_2"] == DBNull.Value)) obj.tb_masfor_2 = Convert.ToInt32(rd["tb_masfor_2"]);
            if (!(rd["tb_masfor_3"] == DBNull.Value)) obj.tb_masfor_3 = Convert.ToInt32(rd["tb_masfor_3"]);
            if (!(rd["tb_masfor_4"] == DBNull.Value)) obj.tb_masfor_4 = Convert.ToInt32(rd["tb_masfor_4"]);
            if (!(rd["tb_masfor_5"] == DBNull.Value)) obj.tb_masfor_5 = Convert.ToInt32(rd["tb_masfor_5"]);
            if (!(rd["tb_masfor_6"] == DBNull.Value)) obj.tb_masfor_6 = Convert.ToInt32(rd["tb_masfor_6"]);
            if (!(rd["tb_masfor_7"] == DBNull.Value)) obj.tb_masfor_7 = Convert.ToInt32(rd["tb_masfor_7"]);
            if (!(rd["tb_masfor_8"] == DBNull.Value)) obj.tb_masfor_8 = Convert.ToInt32(rd["tb_masfor_8"]);
            if (!(rd["tb_masfor_9"] == DBNull.Value)) obj.tb_masfor_9 = Convert.ToInt32(rd["tb_masfor_9"]);
            if (!(rd["tb_masfor_10"] == DBNull.Value)) obj.tb_masfor_10 = Convert.ToInt32(rd["tb_masfor_10"]);
            // Int16 again, so the same -32768 to 32767 range applies to tb_mesech, tb_escomp and
            // tb_codatt below.
            if (!(rd["tb_mesech"] == DBNull.Value)) obj.tb_mesech = Convert.ToInt16(rd["tb_mesech"]);
            // When the reader returns a decimal, Convert.ToDecimal passes it through unchanged,
            // scale included. For example, 12.50 stays 12.50 rather than becoming 12.5. The same
            // holds for every Decimal field below.
            if (!(rd["tb_crediva"] == DBNull.Value)) obj.tb_crediva = Convert.ToDecimal(rd["tb_crediva"]);
            if (!(rd["tb_uffiva"] == DBNull.Value)) obj.tb_uffiva = Convert.ToString(rd["tb_uffiva"]);
            if (!(rd["tb_escomp"] == DBNull.Value)) obj.tb_escomp = Convert.ToInt16(rd["tb_escomp"]);
            if (!(rd["tb_codatt"] == DBNull.Value)) obj.tb_codatt = Convert.ToInt16(rd["tb_codatt"]);
            if (!(rd["tb_mentri"] == DBNull.Value)) obj.tb_mentri = Convert.ToString(rd["tb_mentri"]);
            // Convert.ToDateTime returns a DateTime value as is. Any other type is converted
            // instead, and a string would be parsed under the current thread culture. The same
            // rule covers every DateTime field in this method.
            if (!(rd["tb_dtulliq"] == DBNull.Value)) obj.tb_dtulliq = Convert.ToDateTime(rd["tb_dtulliq"]);
            if (!(rd["tb_plafond"] == DBNull.Value)) obj.tb_plafond = Convert.ToDecimal(rd["tb_plafond"]);
            if (!(rd["tb_ventil"] == DBNull.Value)) obj.tb_ventil = Convert.ToString(rd["tb_ventil"]);
            // tb_aztmacq_1 to tb_aztmacq_9 form a run of nine Int16 slots, not ten like the mascli
            // and masfor runs. Each is converted and null-checked on its own.
            if (!(rd["tb_aztmacq_1"] == DBNull.Value)) obj.tb_aztmacq_1 = Convert.ToInt16(rd["tb_aztmacq_1"]);
            if (!(rd["tb_aztmacq_2"] == DBNull.Value)) obj.tb_aztmacq_2 = Convert.ToInt16(rd["tb_aztmacq_2"]);
            if (!(rd["tb_aztmacq_3"] == DBNull.Value)) obj.tb_aztmacq_3 = Convert.ToInt16(rd["tb_aztmacq_3"]);
            if (!(rd["tb_aztmacq_4"] == DBNull.Value)) obj.tb_aztmacq_4 = Convert.ToInt16(rd["tb_aztmacq_4"]);
            if (!(rd["tb_aztmacq_5"] == DBNull.Value)) obj.tb_aztmacq_5 = Convert.ToInt16(rd["tb_aztmacq_5"]);
            if (!(rd["tb_aztmacq_6"] == DBNull.Value)) obj.tb_aztmacq_6 = Convert.ToInt16(rd["tb_aztmacq_6"]);
            if (!(rd["tb_aztmacq_7"] == DBNull.Value)) obj.tb_aztmacq_7 = Convert.ToInt16(rd["tb_aztmacq_7"]);
            if (!(rd["tb_aztmacq_8"] == DBNull.Value)) obj.tb_aztmacq_8 = Convert.ToInt16(rd["tb_aztmacq_8"]);
            if (!(rd["tb_aztmacq_9"] == DBNull.Value)) obj.tb_aztmacq_9 = Convert.ToInt16(rd["tb_aztmacq_9"]);
            // This group mixes types: a date, three Int32 counters (tb_rgullg and tb_riullg here,
            // tb_pgullg further down) and two decimals. Each conversion must suit the column's
            // data. Convert.ToInt32 on a DateTime, for example, throws InvalidCastException
            // instead of returning a number.
            if (!(rd["tb_dtullg"] == DBNull.Value)) obj.tb_dtullg = Convert.ToDateTime(rd["tb_dtullg"]);
            if (!(rd["tb_rgullg"] == DBNull.Value)) obj.tb_rgullg = Convert.ToInt32(rd["tb_rgullg"]);
            if (!(rd["tb_riullg"] == DBNull.Value)) obj.tb_riullg = Convert.ToInt32(rd["tb_riullg"]);
            if (!(rd["tb_prdalg"] == DBNull.Value)) obj.tb_prdalg = Convert.ToDecimal(rd["tb_prdalg"]);
            if (!(rd["tb_pravlg"] == DBNull.Value)) obj.tb_pravlg = Convert.ToDecimal(rd["tb_pravlg"]);
            if (!(rd["tb_dtulel"] == DBNull.Value)) obj.tb_dtulel = Convert.ToDateTime(rd["tb_dtulel"]);
            if (!(rd["tb_rgulel"] == DBNull.Value)) obj.tb_rgulel = Convert.ToInt32(rd["tb_rgulel"]);
            if (!(rd["tb_dtulgm"] == DBNull.Value)) obj.tb_dtulgm = Convert.ToDateTime(rd["tb_dtulgm"]);
            if (!(rd["tb_riulgm"] == DBNull.Value)) obj.tb_riulgm = Convert.ToInt32(rd["tb_riulgm"]);
            if (!(rd["tb_prcagm"] == DBNull.Value)) obj.tb_prcagm = Convert.ToDecimal(rd["tb_prcagm"]);
            if (!(rd["tb_prscgm"] == DBNull.Value)) obj.tb_prscgm = Convert.ToDecimal(rd["tb_prscgm"]);
            if (!(rd["tb_dtulap"] == DBNull.Value)) obj.tb_dtulap = Convert.ToDateTime(rd["tb_dtulap"]);
            if (!(rd["tb_dtulst"] == DBNull.Value)) obj.tb_dtulst = Convert.ToDateTime(rd["tb_dtulst"]);
            if (!(rd["tb_dtatsw"] == DBNull.Value)) obj.tb_dtatsw = Convert.ToDateTime(rd["tb_dtatsw"]);
            // tb_oratsw is read as a plain Int32, separate from the tb_dtatsw date above. The two
            // are kept as independent fields and not combined into one DateTime. tb_oravsw and
            // tb_dtavsw below are handled the same way.
            if (!(rd["tb_oratsw"] == DBNull.Value)) obj.tb_oratsw = Convert.ToInt32(rd["tb_oratsw"]);
            if (!(rd["tb_dtavsw"] == DBNull.Value)) obj.tb_dtavsw = Convert.ToDateTime(rd["tb_dtavsw"]);
            if (!(rd["tb_oravsw"] == DBNull.Value)) obj.tb_oravsw = Convert.ToInt32(rd["tb_oravsw"]);
            if (!(rd["tb_dtulrv"] == DBNull.Value)) obj.tb_dtulrv = Convert.ToDateTime(rd["tb_dtulrv"]);
            if (!(rd["tb_dtulsv"] == DBNull.Value)) obj.tb_dtulsv = Convert.ToDateTime(rd["tb_dtulsv"]);
            // tb_recuiva and tb_ac12iva are decimals and keep their scale. The two dates and two
            // Int32 values after them are independent fields, each with its own null check.
            if (!(rd["tb_recuiva"] == DBNull.Value)) obj.tb_recuiva = Convert.ToDecimal(rd["tb_recuiva"]);
            if (!(rd["tb_ac12iva"] == DBNull.Value)) obj.tb_ac12iva = Convert.ToDecimal(rd["tb_ac12iva"]);
            if (!(rd["tb_dtulrci"] == DBNull.Value)) obj.tb_dtulrci = Convert.ToDateTime(rd["tb_dtulrci"]);
            if (!(rd["tb_dtulrcv"] == DBNull.Value)) obj.tb_dtulrcv = Convert.ToDateTime(rd["tb_dtulrcv"]);
            if (!(rd["tb_rgulrci"] == DBNull.Value)) obj.tb_rgulrci = Convert.ToInt32(rd["tb_rgulrci"]);
            if (!(rd["tb_rgulrcv"] == DBNull.Value)) obj.tb_rgulrcv = Convert.ToInt32(rd["tb_rgulrcv"]);
            if (!(rd["tb_dtulaca"] == DBNull.Value)) obj.tb_dtulaca = Convert.ToDateTime(rd["tb_dtulaca"]);
            if (!(rd["tb_datnasc"] == DBNull.Value)) obj.tb_datnasc = Convert.ToDateTime(rd["tb_datnasc"]);
            if (!(rd["tb_locnasc"] == DBNull.Value)) obj.tb_locnasc = Convert.ToString(rd["tb_locnasc"]);
            if (!(rd["tb_pronasc"] == DBNull.Value)) obj.tb_pronasc = Convert.ToString(rd["tb_pronasc"]);
            if (!(rd["tb_sesso"] == DBNull.Value)) obj.tb_sesso = Convert.ToString(rd["tb_sesso"]);
            if (!(rd["tb_perfis"] == DBNull.Value)) obj.tb_perfis = Convert.ToString(rd["tb_perfis"]);
            // tb_natura and tb_subcdat are Int16, so values outside -32768 to 32767 throw here,
            // while tb_descatt between them is copied as a string.
            if (!(rd["tb_natura"] == DBNull.Value)) obj.tb_natura = Convert.ToInt16(rd["tb_natura"]);
            if (!(rd["tb_descatt"] == DBNull.Value)) obj.tb_descatt = Convert.ToString(rd["tb_descatt"]);
            if (!(rd["tb_subcdat"] == DBNull.Value)) obj.tb_subcdat = Convert.ToInt16(rd["tb_subcdat"]);
            if (!(rd["tb_dtulppj"] == DBNull.Value)) obj.tb_dtulppj = Convert.ToDateTime(rd["tb_dtulppj"]);
            if (!(rd["tb_dtulmrp"] == DBNull.Value)) obj.tb_dtulmrp = Convert.ToDateTime(rd["tb_dtulmrp"]);
            // tb_plafond2 and tb_plafond3 pair by name with tb_plafond above. The three
            // tb_dtulplaf dates below pair with them, and all six are null-checked separately.
            if (!(rd["tb_plafond2"] == DBNull.Value)) obj.tb_plafond2 = Convert.ToDecimal(rd["tb_plafond2"]);
            if (!(rd["tb_plafond3"] == DBNull.Value)) obj.tb_plafond3 = Convert.ToDecimal(rd["tb_plafond3"]);
            if (!(rd["tb_dtulplaf"] == DBNull.Value)) obj.tb_dtulplaf = Convert.ToDateTime(rd["tb_dtulplaf"]);
            if (!(rd["tb_dtulplaf2"] == DBNull.Value)) obj.tb_dtulplaf2 = Convert.ToDateTime(rd["tb_dtulplaf2"]);
            if (!(rd["tb_dtulplaf3"] == DBNull.Value)) obj.tb_dtulplaf3 = Convert.ToDateTime(rd["tb_dtulplaf3"]);
            if (!(rd["tb_codattx"] == DBNull.Value)) obj.tb_codattx = Convert.ToString(rd["tb_codattx"]);
            if (!(rd["tb_multatt"] == DBNull.Value)) obj.tb_multatt = Convert.ToString(rd["tb_multatt"]);
            if (!(rd["tb_regautotr"] == DBNull.Value)) obj.tb_regautotr = Convert.ToString(rd["tb_regautotr"]);
            // These four decimals are filled independently. A null in tb_crivacomp leaves
            // tb_crivacut, tb_crivacompa and tb_crivacuta unaffected.
            if (!(rd["tb_crivacomp"] == DBNull.Value)) obj.tb_crivacomp = Convert.ToDecimal(rd["tb_crivacomp"]);
            if (!(rd["tb_crivacut"] == DBNull.Value)) obj.tb_crivacut = Convert.ToDecimal(rd["tb_crivacut"]);
            if (!(rd["tb_crivacompa"] == DBNull.Value)) obj.tb_crivacompa = Convert.ToDecimal(rd["tb_crivacompa"]);
            if (!(rd["tb_crivacuta"] == DBNull.Value)) obj.tb_crivacuta = Convert.ToDecimal(rd["tb_crivacuta"]);
            if (!(rd["tb_intraper"] == DBNull.Value)) obj.tb_intraper = Convert.ToString(rd["tb_intraper"]);
            if (!(rd["tb_intraperacq"] == DBNull.Value)) obj.tb_intraperacq = Convert.ToString(rd["tb_intraperacq"]);
            if (!(rd["tb_azcodpcon"] == DBNull.Value)) obj.tb_azcodpcon = Convert.ToString(rd["tb_azcodpcon"]);
            // tb_azcodanag is Int32, while tb_azcodstud and tb_azcodgrua just below are Int16, so
            // the neighbouring code fields have different ranges.
            if (!(rd["tb_azcodanag"] == DBNull.Value)) obj.tb_azcodanag = Convert.ToInt32(rd["tb_azcodanag"]);
            if (!(rd["tb_azgestscad"] == DBNull.Value)) obj.tb_azgestscad = Convert.ToString(rd["tb_azgestscad"]);
            if (!(rd["tb_azcodstud"] == DBNull.Value)) obj.tb_azcodstud = Convert.ToInt16(rd["tb_azcodstud"]);
            if (!(rd["tb_azcodgrua"] == DBNull.Value)) obj.tb_azcodgrua = Convert.ToInt16(rd["tb_azcodgrua"]);
            if (!(rd["tb_azstato"] == DBNull.Value)) obj.tb_azstato = Convert.ToString(rd["tb_azstato"]);
            if (!(rd["tb_azpersfg"] == DBNull.Value)) obj.tb_azpersfg = Convert.ToString(rd["tb_azpersfg"]);
            if (!(rd["tb_azprofes"] == DBNull.Value)) obj.tb_azprofes = Convert.ToString(rd["tb_azprofes"]);
            if (!(rd["tb_azcondom"] == DBNull.Value)) obj.tb_azcondom = Convert.ToString(rd["tb_azcondom"]);
            if (!(rd["tb_azcodcomu"] == DBNull.Value)) obj.tb_azcodcomu = Convert.ToString(rd["tb_azcodcomu"]);
            // The four tb_uldest fields are all Int32, each with its own null check.
            if (!(rd["tb_uldestcorr"] == DBNull.Value)) obj.tb_uldestcorr = Convert.ToInt32(rd["tb_uldestcorr"]);
            if (!(rd["tb_uldestsedel"] == DBNull.Value)) obj.tb_uldestsedel = Convert.ToInt32(rd["tb_uldestsedel"]);
            if (!(rd["tb_uldestdomf"] == DBNull.Value)) obj.tb_uldestdomf = Convert.ToInt32(rd["tb_uldestdomf"]);
            if (!(rd["tb_uldestresan"] == DBNull.Value)) obj.tb_uldestresan = Convert.ToInt32(rd["tb_uldestresan"]);
            if (!(rd["tb_azsiglaric"] == DBNull.Value)) obj.tb_azsiglaric = Convert.ToString(rd["tb_azsiglaric"]);
            if (!(rd["tb_azcognome"] == DBNull.Value)) obj.tb_azcognome = Convert.ToString(rd["tb_azcognome"]);
            if (!(rd["tb_aznome"] == DBNull.Value)) obj.tb_aznome = Convert.ToString(rd["tb_aznome"]);
            if (!(rd["tb_azcodcomn"] == DBNull.Value)) obj.tb_azcodcomn = Convert.ToString(rd["tb_azcodcomn"]);
            if (!(rd["tb_aznazion1"] == DBNull.Value)) obj.tb_aznazion1 = Convert.ToString(rd["tb_aznazion1"]);
            if (!(rd["tb_aznazion2"] == DBNull.Value)) obj.tb_aznazion2 = Convert.ToString(rd["tb_aznazion2"]);
            if (!(rd["tb_aztelef"] == DBNull.Value)) obj.tb_aztelef = Convert.ToString(rd["tb_aztelef"]);
            if (!(rd["tb_azfaxtlx"] == DBNull.Value)) obj.tb_azfaxtlx = Convert.ToString(rd["tb_azfaxtlx"]);
            if (!(rd["tb_azemail"] == DBNull.Value)) obj.tb_azemail = Convert.ToString(rd["tb_azemail"]);
            if (!(rd["tb_azwebsite"] == DBNull.Value)) obj.tb_azwebsite = Convert.ToString(rd["tb_azwebsite"]);
            if (!(rd["tb_azusaem"] == DBNull.Value)) obj.tb_azusaem = Convert.ToString(rd["tb_azusaem"]);
            if (!(rd["tb_azopnome"] == DBNull.Value)) obj.tb_azopnome = Convert.ToString(rd["tb_azopnome"]);
            if (!(rd["tb_azwebuid"] == DBNull.Value)) obj.tb_azwebuid = Convert.ToString(rd["tb_azwebuid"]);
            if (!(rd["tb_azwebpwd"] == DBNull.Value)) obj.tb_azwebpwd = Convert.ToString(rd["tb_azwebpwd"]);
            if (!(rd["tb_azstanasc"] == DBNull.Value)) obj.tb_azstanasc = Convert.ToString(rd["tb_azstanasc"]);
            if (!(rd["tb_azcodfisest"] == DBNull.Value)) obj.tb_azcodfisest = Convert.ToString(rd["tb_azcodfisest"]);
            if (!(rd["tb_azcell"] == DBNull.Value)) obj.tb_azcell = Convert.ToString(rd["tb_azcell"]);
            if (!(rd["tb_aztitolo"] == DBNull.Value)) obj.tb_aztitolo = Convert.ToString(rd["tb_aztitolo"]);
            // tb_azultagg is the only DateTime in this run of string columns, so the culture rule
            // for DateTime conversion applies here alone in this stretch.
            if (!(rd["tb_azultagg"] == DBNull.Value)) obj.tb_azultagg = Convert.ToDateTime(rd["tb_azultagg"]);
            if (!(rd["tb_azcoddpr"] == DBNull.Value)) obj.tb_azcoddpr = Convert.ToString(rd["tb_azcoddpr"]);
            if (!(rd["tb_azsolo740"] == DBNull.Value)) obj.tb_azsolo740 = Convert.ToString(rd["tb_azsolo740"]);
            if (!(rd["tb_azstatofed"] == DBNull.Value)) obj.tb_azstatofed = Convert.ToString(rd["tb_azstatofed"]);
            // tb_pgullg is read here, apart from tb_rgullg and tb_riullg, but with the same Int32
            // conversion as theirs.
            if (!(rd["tb_pgullg"] == DBNull.Value)) obj.tb_pgullg = Convert.ToInt32(rd["tb_pgullg"]);
            if (!(rd["tb_azdoppes"] == DBNull.Value)) obj.tb_azdoppes = Convert.ToString(rd["tb_azdoppes"]);
            // From here to tb_pgullgp, each column carries the name of an earlier one plus a
            // trailing p: tb_escomp, tb_dtullg, tb_rgullg, tb_riullg, tb_prdalg, tb_pravlg and
            // tb_pgullg. Each uses the same conversion as its partner: Int16, DateTime, Int32,
            // Int32, Decimal, Decimal, Int32.
            if (!(rd["tb_escompp"] == DBNull.Value)) obj.tb_escompp = Convert.ToInt16(rd["tb_escompp"]);
            if (!(rd["tb_dtullgp"] == DBNull.Value)) obj.tb_dtullgp = Convert.ToDateTime(rd["tb_dtullgp"]);
            if (!(rd["tb_rgullgp"] == DBNull.Value)) obj.tb_rgullgp = Convert.ToInt32(rd["tb_rgullgp"]);
            if (!(rd["tb_riullgp"] == DBNull.Value)) obj.tb_riullgp = Convert.ToInt32(rd["tb_riullgp"]);
            if (!(rd["tb_prdalgp"] == DBNull.Value)) obj.tb_prdalgp = Convert.ToDecimal(rd["tb_prdalgp"]);
            if (!(rd["tb_pravlgp"] == DBNull.Value)) obj.tb_pravlgp = Convert.ToDecimal(rd["tb_pravlgp"]);
            if (!(rd["tb_pgullgp"] == DBNull.Value)) obj.tb_pgullgp = Convert.ToInt32(rd["tb_pgullgp"]);
            if (!(rd["tb_azsoggresi"] == DBNull.Value)) obj.tb_azsoggresi = Convert.ToString(rd["tb_azsoggresi"]);
            if (!(rd["tb_azomocodice"] == DBNull.Value)) obj.tb_azomocodice = Convert.ToString(rd["tb_azomocodice"]);
            if (!(rd["tb_azestcodiso"] == DBNull.Value)) obj.tb_azestcodiso = Convert.ToString(rd["tb_azestcodiso"]);
            if (!(rd["tb_azestpariva"] == DBNull.Value)) obj.tb_azestpariva = Convert.ToString(rd["tb_azestpariva"]);
            // tb_azcodrtac and tb_codstatos further down are Int16. tb_aznranid and tb_aznranrf
            // between them are Int32.
            if (!(rd["tb_azcodrtac"] == DBNull.Value)) obj.tb_azcodrtac = Convert.ToInt16(rd["tb_azcodrtac"]);
            if (!(rd["tb_aznrtipo"] == DBNull.Value)) obj.tb_aznrtipo = Convert.ToString(rd["tb_aznrtipo"]);
            if (!(rd["tb_aznranid"] == DBNull.Value)) obj.tb_aznranid = Convert.ToInt32(rd["tb_aznranid"]);
            if (!(rd["tb_aznranrf"] == DBNull.Value)) obj.tb_aznranrf = Convert.ToInt32(rd["tb_aznranrf"]);
            if (!(rd["tb_codstatos"] == DBNull.Value)) obj.tb_codstatos = Convert.ToInt16(rd["tb_codstatos"]);
            if (!(rd["tb_azesconc"] == DBNull.Value)) obj.tb_azesconc = Convert.ToString(rd["tb_azesconc"]);
            if (!(rd["tb_datascad"] == DBNull.Value)) obj.tb_datascad = Convert.ToDateTime(rd["tb_datascad"]);
            if (!(rd["tb_siglasoc"] == DBNull.Value)) obj.tb_siglasoc = Convert.ToString(rd["tb_siglasoc"]);
            // tb_azcodabi and tb_azcodcab are stored as Int32 numbers, so they hold no leading
            // zeros. A value shown as 01234 is held as 1234, and any zero-padded form must be
            // rebuilt when the value is displayed or compared as text.
            if (!(rd["tb_azcodabi"] == DBNull.Value)) obj.tb_azcodabi = Convert.ToInt32(rd["tb_azcodabi"]);
            if (!(rd["tb_azcodcab"] == DBNull.Value)) obj.tb_azcodcab = Convert.ToInt32(rd["tb_azcodcab"]);
            if (!(rd["tb_azrifriba"] == DBNull.Value)) obj.tb_azrifriba = Convert.ToString(rd["tb_azrifriba"]);
            if (!(rd["tb_azcodcc"] == DBNull.Value)) obj.tb_azcodcc = Convert.ToString(rd["tb_azcodcc"]);
            // tb_azcodcaf is Int16, set between string columns, so it has the narrower numeric
            // range.
            if (!(rd["tb_azcodcaf"] == DBNull.Value)) obj.tb_azcodcaf = Convert.ToInt16(rd["tb_azcodcaf"]);
            if (!(rd["tb_azdichuni"] == DBNull.Value)) obj.tb_azdichuni = Convert.ToString(rd["tb_azdichuni"]);
            if (!(rd["tb_flriccf"] == DBNull.Value)) obj.tb_flriccf = Convert.ToString(rd["tb_flriccf"]);
            // The five tb_cap fields are all Decimal, with scale kept as returned. tb_capnumaz is
            // read as Decimal too, not as an integer type.
            if (!(rd["tb_capdelco"] == DBNull.Value)) obj.tb_capdelco = Convert.ToDecimal(rd["tb_capdelco"]);
            if (!(rd["tb_capsotco"] == DBNull.Value)) obj.tb_capsotco = Convert.ToDecimal(rd["tb_capsotco"]);
            if (!(rd["tb_capverco"] == DBNull.Value)) obj.tb_capverco = Convert.ToDecimal(rd["tb_capverco"]);
            if (!(rd["tb_capvalaz"] == DBNull.Value)) obj.tb_capvalaz = Convert.ToDecimal(rd["tb_capvalaz"]);
            if (!(rd["tb_capnumaz"] == DBNull.Value)) obj.tb_capnumaz = Convert.ToDecimal(rd["tb_capnumaz"]);
            // These seven dates are converted one by one with the same DateTime rule as above. A
            // null in any one leaves only that field at its starting value.
            if (!(rd["tb_dtulvcs"] == DBNull.Value)) obj.tb_dtulvcs = Convert.ToDateTime(rd["tb_dtulvcs"]);
            if (!(rd["tb_dtulvat"] == DBNull.Value)) obj.tb_dtulvat = Convert.ToDateTime(rd["tb_dtulvat"]);
            if (!(rd["tb_dtulvng"] == DBNull.Value)) obj.tb_dtulvng = Convert.ToDateTime(rd["tb_dtulvng"]);
            if (!(rd["tb_dtulliqtri"] == DBNull.Value)) obj.tb_dtulliqtri = Convert.ToDateTime(rd["tb_dtulliqtri"]);
            if (!(rd["tb_dtulcalamm"] == DBNull.Value)) obj.tb_dtulcalamm = Convert.ToDateTime(rd["tb_dtulcalamm"]);
            if (!(rd["tb_dtulcontce"] == DBNull.Value)) obj.tb_dtulcontce = Convert.ToDateTime(rd["tb_dtulcontce"]);
            if (!(rd["tb_dtulregce"] == DBNull.Value)) obj.tb_dtulregce = Convert.ToDateTime(rd["tb_dtulregce"]);
            // This is the last column copied. After it the method sets IsNew to false on the
            // object and returns it. If any earlier line threw, neither of those happens and the
            // caller gets no object for this row.
            if (!(rd["tb_pgulregce"] == DBNull.Value)) obj.tb_pgulregce = Convert.ToInt32(rd["tb_pgulregce"]);

            //----------------------------------------------------
            // Imposta lo stato a non nuovo
            //----------------------------------------------------
            obj.IsNew = false;
            //----------------------------------------------------
            return obj;
        }
        #endregion

    }
}
