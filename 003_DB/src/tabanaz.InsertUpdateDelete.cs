#pragma warning disable 0219
using System;
using System.Data.SqlClient;
namespace DB {
	public partial class tabanaz : EntityGeneric {

		/// <summary>
		/// Builds an INSERT covering every column of this record but does not run it. Verifica runs
		/// before anything is allocated, so an over-long field throws and no command is returned.
		/// The command has no connection or transaction; whoever executes it must supply them.
		/// </summary>
		public SqlCommand GetInsertCommand() {
			this.Verifica();
			SqlCommand c = new SqlCommand();
			// Parameters come from AddParameters, and each @ name in the VALUES list below needs a
			// matching parameter on c, or SQL Server rejects the statement for an undeclared
			// variable when it runs.
			this.AddParameters(c);
			// The column list and the VALUES list pair up by position: the n-th column gets the
			// n-th @ name, and each name matches its column. Adding or removing a column means
			// editing both lists at the same spot, plus the SET list in GetUpdateCommand and, for
			// a string with a length limit, Verifica. codditt is written here as an ordinary
			// value, so the key of the new row is whatever the object holds.
			c.CommandText = "INSERT INTO tabanaz(codditt, tb_codanaz, tb_azrags1, tb_azrags2, tb_azindir, tb_azcap, tb_azcitta, tb_azprov, tb_azcodf, tb_azpiva, tb_mascli_1, tb_mascli_2, tb_mascli_3, tb_mascli_4, tb_mascli_5, tb_mascli_6, tb_mascli_7, tb_mascli_8, tb_mascli_9, tb_mascli_10, tb_masfor_1, tb_masfor_2, tb_masfor_3, tb_masfor_4, tb_masfor_5, tb_masfor_6, tb_masfor_7, tb_masfor_8, tb_masfor_9, tb_masfor_10, tb_mesech, tb_crediva, tb_uffiva, tb_escomp, tb_codatt, tb_mentri, tb_dtulliq, tb_plafond, tb_ventil, tb_aztmacq_1, tb_aztmacq_2, tb_aztmacq_3, tb_aztmacq_4, tb_aztmacq_5, tb_aztmacq_6, tb_aztmacq_7, tb_aztmacq_8, tb_aztmacq_9, tb_dtullg, tb_rgullg, tb_riullg, tb_prdalg, tb_pravlg, tb_dtulel, tb_rgulel, tb_dtulgm, tb_riulgm, tb_prcagm, tb_prscgm, tb_dtulap, tb_dtulst, tb_dtatsw, tb_oratsw, tb_dtavsw, tb_oravsw, tb_dtulrv, tb_dtulsv, tb_recuiva, tb_ac12iva, tb_dtulrci, tb_dtulrcv, tb_rgulrci, tb_rgulrcv, tb_dtulaca, tb_datnasc, tb_locnasc, tb_pronasc, tb_sesso, tb_perfis, tb_natura, tb_descatt, tb_subcdat, tb_dtulppj, tb_dtulmrp, tb_plafond2, tb_plafond3, tb_dtulplaf, tb_dtulplaf2, tb_dtulplaf3, tb_codattx, tb_multatt, tb_regautotr, tb_crivacomp, tb_crivacut, tb_crivacompa, tb_crivacuta, tb_intraper, tb_intraperacq, tb_azcodpcon, tb_azcodanag, tb_azgestscad, tb_azcodstud, tb_azcodgrua, tb_azstato, tb_azpersfg, tb_azprofes, tb_azcondom, tb_azcodcomu, tb_uldestcorr, tb_uldestsedel, tb_uldestdomf, tb_uldestresan, tb_azsiglaric, tb_azcognome, tb_aznome, tb_azcodcomn, tb_aznazion1, tb_aznazion2, tb_aztelef, tb_azfaxtlx, tb_azemail, tb_azwebsite, tb_azusaem, tb_azopnome, tb_azwebuid, tb_azwebpwd, tb_azstanasc, tb_azcodfisest, tb_azcell, tb_aztitolo, tb_azultagg, tb_azcoddpr, tb_azsolo740, tb_azstatofed, tb_pgullg, tb_azdoppes, tb_escompp, tb_dtullgp, tb_rgullgp, tb_riullgp, tb_prdalgp, tb_pravlgp, tb_pgullgp, tb_azsoggresi, tb_azomocodice, tb_azestcodiso, tb_azestpariva, tb_azcodrtac, tb_aznrtipo, tb_aznranid, tb_aznranrf, tb_codstatos, tb_azesconc, tb_datascad, tb_siglasoc, tb_azcodabi, tb_azcodcab, tb_azrifriba, tb_azcodcc, tb_azcodcaf, tb_azdichuni, tb_flriccf, tb_capdelco, tb_capsotco, tb_capverco, tb_capvalaz, tb_capnumaz, tb_dtulvcs, tb_dtulvat, tb_dtulvng, tb_dtulliqtri, tb_dtulcalamm, tb_dtulcontce, tb_dtulregce, tb_pgulregce) VALUES (@codditt, @tb_codanaz, @tb_azrags1, @tb_azrags2, @tb_azindir, @tb_azcap, @tb_azcitta, @tb_azprov, @tb_azcodf, @tb_azpiva, @tb_mascli_1, @tb_mascli_2, @tb_mascli_3, @tb_mascli_4, @tb_mascli_5, @tb_mascli_6, @tb_mascli_7, @tb_mascli_8, @tb_mascli_9, @tb_mascli_10, @tb_masfor_1, @tb_masfor_2, @tb_masfor_3, @tb_masfor_4, @tb_masfor_5, @tb_masfor_6, @tb_masfor_7, @tb_masfor_8, @tb_masfor_9, @tb_masfor_10, @tb_mesech, @tb_crediva, @tb_uffiva, @tb_escomp, @tb_codatt, @tb_mentri, @tb_dtulliq, @tb_plafond, @tb_ventil, @tb_aztmacq_1, @tb_aztmacq_2, @tb_aztmacq_3, @tb_aztmacq_4, @tb_aztmacq_5, @tb_aztmacq_6, @tb_aztmacq_7, @tb_aztmacq_8, @tb_aztmacq_9, @tb_dtullg, @tb_rgullg, @tb_riullg, @tb_prdalg, @tb_pravlg, @tb_dtulel, @tb_rgulel, @tb_dtulgm, @tb_riulgm, @tb_prcagm, @tb_prscgm, @tb_dtulap, @tb_dtulst, @tb_dtatsw, @tb_oratsw, @tb_dtavsw, @tb_oravsw, @tb_dtulrv, @tb_dtulsv, @tb_recuiva, @tb_ac12iva, @tb_dtulrci, @tb_dtulrcv, @tb_rgulrci, @tb_rgulrcv, @tb_dtulaca, @tb_datnasc, @tb_locnasc, @tb_pronasc, @tb_sesso, @tb_perfis, @tb_natura, @tb_descatt, @tb_subcdat, @tb_dtulppj, @tb_dtulmrp, @tb_plafond2, @tb_plafond3, @tb_dtulplaf, @tb_dtulplaf2, @tb_dtulplaf3, @tb_codattx, @tb_multatt, @tb_regautotr, @tb_crivacomp, @tb_crivacut, @tb_crivacompa, @tb_crivacuta, @tb_intraper, @tb_intraperacq, @tb_azcodpcon, @tb_azcodanag, @tb_azgestscad, @tb_azcodstud, @tb_azcodgrua, @tb_azstato, @tb_azpersfg, @tb_azprofes, @tb_azcondom, @tb_azcodcomu, @tb_uldestcorr, @tb_uldestsedel, @tb_uldestdomf, @tb_uldestresan, @tb_azsiglaric, @tb_azcognome, @tb_aznome, @tb_azcodcomn, @tb_aznazion1, @tb_aznazion2, @tb_aztelef, @tb_azfaxtlx, @tb_azemail, @tb_azwebsite, @tb_azusaem, @tb_azopnome, @tb_azwebuid, @tb_azwebpwd, @tb_azstanasc, @tb_azcodfisest, @tb_azcell, @tb_aztitolo, @tb_azultagg, @tb_azcoddpr, @tb_azsolo740, @tb_azstatofed, @tb_pgullg, @tb_azdoppes, @tb_escompp, @tb_dtullgp, @tb_rgullgp, @tb_riullgp, @tb_prdalgp, @tb_pravlgp, @tb_pgullgp, @tb_azsoggresi, @tb_azomocodice, @tb_azestcodiso, @tb_azestpariva, @tb_azcodrtac, @tb_aznrtipo, @tb_aznranid, @tb_aznranrf, @tb_codstatos, @tb_azesconc, @tb_datascad, @tb_siglasoc, @tb_azcodabi, @tb_azcodcab, @tb_azrifriba, @tb_azcodcc, @tb_azcodcaf, @tb_azdichuni, @tb_flriccf, @tb_capdelco, @tb_capsotco, @tb_capverco, @tb_capvalaz, @tb_capnumaz, @tb_dtulvcs, @tb_dtulvat, @tb_dtulvng, @tb_dtulliqtri, @tb_dtulcalamm, @tb_dtulcontce, @tb_dtulregce, @tb_pgulregce)";
			// The caller owns the returned command and should dispose it; this method keeps no
			// reference to it.
			return c;
		} //GetInsertCommand
		/// <summary>
		/// Runs the command from GetInsertCommand at once. Any exception from Verifica is thrown
		/// before TnetSql.ExecuteNonQuery is called.
		/// </summary>
		public int Insert() {
			// The int returned by TnetSql.ExecuteNonQuery is passed back unchanged.
			return TnetSql.ExecuteNonQuery(GetInsertCommand());
		} //Insert
		/// <summary>
		/// Builds an UPDATE for the row whose codditt equals this object's current _codditt, after
		/// the same Verifica check and AddParameters call as the insert.
		/// </summary>
		public SqlCommand GetUpdateCommand() {
			this.Verifica();
			SqlCommand c = new SqlCommand();
			// The WHERE clause needs @codditt, so the parameters from AddParameters must include
			// it as well as every name used in SET.
			this.AddParameters(c);
			// codditt appears only in the WHERE clause, never in SET, so this statement cannot
			// change the key. If _codditt is changed on the object, the UPDATE targets the row
			// holding the new value and leaves the row with the old value as it was. If no row
			// matches, the statement still runs and affects no rows.
			c.CommandText = "UPDATE tabanaz SET tb_codanaz = @tb_codanaz,tb_azrags1 = @tb_azrags1,tb_azrags2 = @tb_azrags2,tb_azindir = @tb_azindir,tb_azcap = @tb_azcap,tb_azcitta = @tb_azcitta,tb_azprov = @tb_azprov,tb_azcodf = @tb_azcodf,tb_azpiva = @tb_azpiva,tb_mascli_1 = @tb_mascli_1,tb_mascli_2 = @tb_mascli_2,tb_mascli_3 = @tb_mascli_3,tb_mascli_4 = @tb_mascli_4,tb_mascli_5 = @tb_mascli_5,tb_mascli_6 = @tb_mascli_6,tb_mascli_7 = @tb_mascli_7,tb_mascli_8 = @tb_mascli_8,tb_mascli_9 = @tb_mascli_9,tb_mascli_10 = @tb_mascli_10,tb_masfor_1 = @tb_masfor_1,tb_masfor_2 = @tb_masfor_2,tb_masfor_3 = @tb_masfor_3,tb_masfor_4 = @tb_masfor_4,tb_masfor_5 = @tb_masfor_5,tb_masfor_6 = @tb_masfor_6,tb_masfor_7 = @tb_masfor_7,tb_masfor_8 = @tb_masfor_8,tb_masfor_9 = @tb_masfor_9,tb_masfor_10 = @tb_masfor_10,tb_mesech = @tb_mesech,tb_crediva = @tb_crediva,tb_uffiva = @tb_uffiva,tb_escomp = @tb_escomp,tb_codatt = @tb_codatt,tb_mentri = @tb_mentri,tb_dtulliq = @tb_dtulliq,tb_plafond = @tb_plafond,tb_ventil = @tb_ventil,tb_aztmacq_1 = @tb_aztmacq_1,tb_aztmacq_2 = @tb_aztmacq_2,tb_aztmacq_3 = @tb_aztmacq_3,tb_aztmacq_4 = @tb_aztmacq_4,tb_aztmacq_5 = @tb_aztmacq_5,tb_aztmacq_6 = @tb_aztmacq_6,tb_aztmacq_7 = @tb_aztmacq_7,tb_aztmacq_8 = @tb_aztmacq_8,tb_aztmacq_9 = @tb_aztmacq_9,tb_dtullg = @tb_dtullg,tb_rgullg = @tb_rgullg,tb_riullg = @tb_riullg,tb_prdalg = @tb_prdalg,tb_pravlg = @tb_pravlg,tb_dtulel = @tb_dtulel,tb_rgulel = @tb_rgulel,tb_dtulgm = @tb_dtulgm,tb_riulgm = @tb_riulgm,tb_prcagm = @tb_prcagm,tb_prscgm = @tb_prscgm,tb_dtulap = @tb_dtulap,tb_dtulst = @tb_dtulst,tb_dtatsw = @tb_dtatsw,tb_oratsw = @tb_oratsw,tb_dtavsw = @tb_dtavsw,tb_oravsw = @tb_oravsw,tb_dtulrv = @tb_dtulrv,tb_dtulsv = @tb_dtulsv,tb_recuiva = @tb_recuiva,tb_ac12iva = @tb_ac12iva,tb_dtulrci = @tb_dtulrci,tb_dtulrcv = @tb_dtulrcv,tb_rgulrci = @tb_rgulrci,tb_rgulrcv = @tb_rgulrcv,tb_dtulaca = @tb_dtulaca,tb_datnasc = @tb_datnasc,tb_locnasc = @tb_locnasc,tb_pronasc = @tb_pronasc,tb_sesso = @tb_sesso,tb_perfis = @tb_perfis,tb_natura = @tb_natura,tb_descatt = @tb_descatt,tb_subcdat = @tb_subcdat,tb_dtulppj = @tb_dtulppj,tb_dtulmrp = @tb_dtulmrp,tb_plafond2 = @tb_plafond2,tb_plafond3 = @tb_plafond3,tb_dtulplaf = @tb_dtulplaf,tb_dtulplaf2 = @tb_dtulplaf2,tb_dtulplaf3 = @tb_dtulplaf3,tb_codattx = @tb_codattx,tb_multatt = @tb_multatt,tb_regautotr = @tb_regautotr,tb_crivacomp = @tb_crivacomp,tb_crivacut = @tb_crivacut,tb_crivacompa = @tb_crivacompa,tb_crivacuta = @tb_crivacuta,tb_intraper = @tb_intraper,tb_intraperacq = @tb_intraperacq,tb_azcodpcon = @tb_azcodpcon,tb_azcodanag = @tb_azcodanag,tb_azgestscad = @tb_azgestscad,tb_azcodstud = @tb_azcodstud,tb_azcodgrua = @tb_azcodgrua,tb_azstato = @tb_azstato,tb_azpersfg = @tb_azpersfg,tb_azprofes = @tb_azprofes,tb_azcondom = @tb_azcondom,tb_azcodcomu = @tb_azcodcomu,tb_uldestcorr = @tb_uldestcorr,tb_uldestsedel = @tb_uldestsedel,tb_uldestdomf = @tb_uldestdomf,tb_uldestresan = @tb_uldestresan,tb_azsiglaric = @tb_azsiglaric,tb_azcognome = @tb_azcognome,tb_aznome = @tb_aznome,tb_azcodcomn = @tb_azcodcomn,tb_aznazion1 = @tb_aznazion1,tb_aznazion2 = @tb_aznazion2,tb_aztelef = @tb_aztelef,tb_azfaxtlx = @tb_azfaxtlx,tb_azemail = @tb_azemail,tb_azwebsite = @tb_azwebsite,tb_azusaem = @tb_azusaem,tb_azopnome = @tb_azopnome,tb_azwebuid = @tb_azwebuid,tb_azwebpwd = @tb_azwebpwd,tb_azstanasc = @tb_azstanasc,tb_azcodfisest = @tb_azcodfisest,tb_azcell = @tb_azcell,tb_aztitolo = @tb_aztitolo,tb_azultagg = @tb_azultagg,tb_azcoddpr = @tb_azcoddpr,tb_azsolo740 = @tb_azsolo740,tb_azstatofed = @tb_azstatofed,tb_pgullg = @tb_pgullg,tb_azdoppes = @tb_azdoppes,tb_escompp = @tb_escompp,tb_dtullgp = @tb_dtullgp,tb_rgullgp = @tb_rgullgp,tb_riullgp = @tb_riullgp,tb_prdalgp = @tb_prdalgp,tb_pravlgp = @tb_pravlgp,tb_pgullgp = @tb_pgullgp,tb_azsoggresi = @tb_azsoggresi,tb_azomocodice = @tb_azomocodice,tb_azestcodiso = @tb_azestcodiso,tb_azestpariva = @tb_azestpariva,tb_azcodrtac = @tb_azcodrtac,tb_aznrtipo = @tb_aznrtipo,tb_aznranid = @tb_aznranid,tb_aznranrf = @tb_aznranrf,tb_codstatos = @tb_codstatos,tb_azesconc = @tb_azesconc,tb_datascad = @tb_datascad,tb_siglasoc = @tb_siglasoc,tb_azcodabi = @tb_azcodabi,tb_azcodcab = @tb_azcodcab,tb_azrifriba = @tb_azrifriba,tb_azcodcc = @tb_azcodcc,tb_azcodcaf = @tb_azcodcaf,tb_azdichuni = @tb_azdichuni,tb_flriccf = @tb_flriccf,tb_capdelco = @tb_capdelco,tb_capsotco = @tb_capsotco,tb_capverco = @tb_capverco,tb_capvalaz = @tb_capvalaz,tb_capnumaz = @tb_capnumaz,tb_dtulvcs = @tb_dtulvcs,tb_dtulvat = @tb_dtulvat,tb_dtulvng = @tb_dtulvng,tb_dtulliqtri = @tb_dtulliqtri,tb_dtulcalamm = @tb_dtulcalamm,tb_dtulcontce = @tb_dtulcontce,tb_dtulregce = @tb_dtulregce,tb_pgulregce = @tb_pgulregce WHERE codditt = @codditt";
			return c;
		} //GetUpdateCommand
		/// <summary>
		/// Executes the statement from GetUpdateCommand and returns the int from
		/// TnetSql.ExecuteNonQuery unchanged.
		/// </summary>
		public int Update() {
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());
		} //Update
		/// <summary>
		/// Builds a DELETE keyed only on codditt. Unlike insert and update, it skips both Verifica
		/// and AddParameters, so no length check runs and the command holds just this one
		/// parameter.
		/// </summary>
		public SqlCommand GetDeleteCommand() {
			SqlCommand c = new SqlCommand();
			SqlParameter p;
			// DBNull.Value is how ADO.NET sends SQL NULL, so a null key becomes NULL in the
			// statement. With SQL Server's default ANSI_NULLS behaviour, codditt = NULL is never
			// true, so a null key deletes no rows.
			if (this._codditt == null) p = new SqlParameter("@codditt", DBNull.Value);
			else p = new SqlParameter("@codditt", this._codditt);
			// Sets the type explicitly. The constructor infers NVarChar from a string value, and
			// this line changes it so the key is sent as VarChar.
			p.SqlDbType = System.Data.SqlDbType.VarChar;
			c.Parameters.Add(p);
			// T-SQL accepts DELETE without FROM, so this removes every tabanaz row whose codditt
			// equals the parameter; if more than one row shares that codditt, all of them are
			// deleted.
			c.CommandText = "DELETE tabanaz WHERE codditt = @codditt";
			return c;
		} //GetDeleteCommand
		/// <summary>
		/// Executes the statement from GetDeleteCommand and returns the int from
		/// TnetSql.ExecuteNonQuery. The object's fields and IsNew are left untouched.
		/// </summary>
		public int Delete() {
			return TnetSql.ExecuteNonQuery(GetDeleteCommand());
		} //Delete
		/// <summary>
		/// Chooses insert or update from IsNew and discards the int result.
		/// </summary>
		public void Save() {
			// Save never sets IsNew itself, so whether a second call on the same object inserts
			// again depends on how IsNew is maintained.
			if(this.IsNew) this.Insert();
			else this.Update();
		} //Save
		/// <summary>
		/// Uses the same IsNew branch as Save but returns the unexecuted command, so a caller can
		/// run it on a connection or transaction of its choosing. Verifica still runs inside the
		/// chosen builder, so an over-long field throws here and not later.
		/// </summary>
		public SqlCommand GetSaveCommand() {
			if(this.IsNew) return this.GetInsertCommand();
			else return this.GetUpdateCommand();
		} //GetSaveCommand
		/// <summary>
		/// Checks string fields against fixed maximum lengths before an insert or update. Each
		/// check skips a null or empty value; otherwise it compares String.Length, counted in
		/// UTF-16 code units, with the limit, and a value exactly at the limit passes. Checks run
		/// in the order written, and the first failure throws a plain Exception whose message names
		/// the field and its limit. Later fields are then not examined, so one call reports only
		/// one problem. Only the fields listed are checked; the other columns in the command texts
		/// get no check here.
		/// </summary>
		private void Verifica() {
			// The key is checked first, so an over-long codditt is reported before any other
			// field: a 13-character value throws, and a 12-character one passes.
			if (!string.IsNullOrEmpty(this._codditt)) if (this._codditt.Length > 12) throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azrags1)) if (this._tb_azrags1.Length > 50) throw new Exception("Campo tb_azrags1: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azrags2)) if (this._tb_azrags2.Length > 50) throw new Exception("Campo tb_azrags2: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azindir)) if (this._tb_azindir.Length > 35) throw new Exception("Campo tb_azindir: la lunghezza eccede i 35 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azcap)) if (this._tb_azcap.Length > 9) throw new Exception("Campo tb_azcap: la lunghezza eccede i 9 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azcitta)) if (this._tb_azcitta.Length > 50) throw new Exception("Campo tb_azcitta: la lunghezza eccede i 50 caratteri consentiti");
			// Two-character limit: "MI" passes, while a three-character value such as "MIL" throws
			// with a message naming tb_azprov and the limit 2.
			if (!string.IsNullOrEmpty(this._tb_azprov)) if (this._tb_azprov.Length > 2) throw new Exception("Campo tb_azprov: la lunghezza eccede i 2 caratteri consentiti");
			// Limit of 16: a 16-character value passes, and a 17-character one throws before
			// tb_azpiva is looked at.
			if (!string.IsNullOrEmpty(this._tb_azcodf)) if (this._tb_azcodf.Length > 16) throw new Exception("Campo tb_azcodf: la lunghezza eccede i 16 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azpiva)) if (this._tb_azpiva.Length > 11) throw new Exception("Campo tb_azpiva: la lunghezza eccede i 11 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_uffiva)) if (this._tb_uffiva.Length > 20) throw new Exception("Campo tb_uffiva: la lunghezza eccede i 20 caratteri consentiti");
			// From here on many fields have a limit of 1, so any value of two or more characters
			// throws, including one letter followed by a space, because the check does not trim.
			if (!string.IsNullOrEmpty(this._tb_mentri)) if (this._tb_mentri.Length > 1) throw new Exception("Campo tb_mentri: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_ventil)) if (this._tb_ventil.Length > 1) throw new Exception("Campo tb_ventil: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_locnasc)) if (this._tb_locnasc.Length > 50) throw new Exception("Campo tb_locnasc: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_pronasc)) if (this._tb_pronasc.Length > 2) throw new Exception("Campo tb_pronasc: la lunghezza eccede i 2 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_sesso)) if (this._tb_sesso.Length > 1) throw new Exception("Campo tb_sesso: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_perfis)) if (this._tb_perfis.Length > 1) throw new Exception("Campo tb_perfis: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_descatt)) if (this._tb_descatt.Length > 50) throw new Exception("Campo tb_descatt: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_codattx)) if (this._tb_codattx.Length > 6) throw new Exception("Campo tb_codattx: la lunghezza eccede i 6 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_multatt)) if (this._tb_multatt.Length > 1) throw new Exception("Campo tb_multatt: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_regautotr)) if (this._tb_regautotr.Length > 1) throw new Exception("Campo tb_regautotr: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_intraper)) if (this._tb_intraper.Length > 1) throw new Exception("Campo tb_intraper: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_intraperacq)) if (this._tb_intraperacq.Length > 1) throw new Exception("Campo tb_intraperacq: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azcodpcon)) if (this._tb_azcodpcon.Length > 12) throw new Exception("Campo tb_azcodpcon: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azgestscad)) if (this._tb_azgestscad.Length > 1) throw new Exception("Campo tb_azgestscad: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azstato)) if (this._tb_azstato.Length > 3) throw new Exception("Campo tb_azstato: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azpersfg)) if (this._tb_azpersfg.Length > 1) throw new Exception("Campo tb_azpersfg: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azprofes)) if (this._tb_azprofes.Length > 1) throw new Exception("Campo tb_azprofes: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azcondom)) if (this._tb_azcondom.Length > 1) throw new Exception("Campo tb_azcondom: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azcodcomu)) if (this._tb_azcodcomu.Length > 5) throw new Exception("Campo tb_azcodcomu: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azsiglaric)) if (this._tb_azsiglaric.Length > 20) throw new Exception("Campo tb_azsiglaric: la lunghezza eccede i 20 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azcognome)) if (this._tb_azcognome.Length > 30) throw new Exception("Campo tb_azcognome: la lunghezza eccede i 30 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_aznome)) if (this._tb_aznome.Length > 30) throw new Exception("Campo tb_aznome: la lunghezza eccede i 30 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azcodcomn)) if (this._tb_azcodcomn.Length > 5) throw new Exception("Campo tb_azcodcomn: la lunghezza eccede i 5 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_aznazion1)) if (this._tb_aznazion1.Length > 3) throw new Exception("Campo tb_aznazion1: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_aznazion2)) if (this._tb_aznazion2.Length > 3) throw new Exception("Campo tb_aznazion2: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_aztelef)) if (this._tb_aztelef.Length > 18) throw new Exception("Campo tb_aztelef: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azfaxtlx)) if (this._tb_azfaxtlx.Length > 18) throw new Exception("Campo tb_azfaxtlx: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azemail)) if (this._tb_azemail.Length > 50) throw new Exception("Campo tb_azemail: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azwebsite)) if (this._tb_azwebsite.Length > 50) throw new Exception("Campo tb_azwebsite: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azusaem)) if (this._tb_azusaem.Length > 1) throw new Exception("Campo tb_azusaem: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azopnome)) if (this._tb_azopnome.Length > 20) throw new Exception("Campo tb_azopnome: la lunghezza eccede i 20 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azwebuid)) if (this._tb_azwebuid.Length > 20) throw new Exception("Campo tb_azwebuid: la lunghezza eccede i 20 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azwebpwd)) if (this._tb_azwebpwd.Length > 20) throw new Exception("Campo tb_azwebpwd: la lunghezza eccede i 20 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azstanasc)) if (this._tb_azstanasc.Length > 3) throw new Exception("Campo tb_azstanasc: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azcodfisest)) if (this._tb_azcodfisest.Length > 25) throw new Exception("Campo tb_azcodfisest: la lunghezza eccede i 25 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azcell)) if (this._tb_azcell.Length > 18) throw new Exception("Campo tb_azcell: la lunghezza eccede i 18 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_aztitolo)) if (this._tb_aztitolo.Length > 8) throw new Exception("Campo tb_aztitolo: la lunghezza eccede i 8 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azcoddpr)) if (this._tb_azcoddpr.Length > 12) throw new Exception("Campo tb_azcoddpr: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azsolo740)) if (this._tb_azsolo740.Length > 1) throw new Exception("Campo tb_azsolo740: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azstatofed)) if (this._tb_azstatofed.Length > 30) throw new Exception("Campo tb_azstatofed: la lunghezza eccede i 30 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azdoppes)) if (this._tb_azdoppes.Length > 1) throw new Exception("Campo tb_azdoppes: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azsoggresi)) if (this._tb_azsoggresi.Length > 1) throw new Exception("Campo tb_azsoggresi: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azomocodice)) if (this._tb_azomocodice.Length > 1) throw new Exception("Campo tb_azomocodice: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azestcodiso)) if (this._tb_azestcodiso.Length > 3) throw new Exception("Campo tb_azestcodiso: la lunghezza eccede i 3 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azestpariva)) if (this._tb_azestpariva.Length > 12) throw new Exception("Campo tb_azestpariva: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_aznrtipo)) if (this._tb_aznrtipo.Length > 1) throw new Exception("Campo tb_aznrtipo: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azesconc)) if (this._tb_azesconc.Length > 1) throw new Exception("Campo tb_azesconc: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_siglasoc)) if (this._tb_siglasoc.Length > 15) throw new Exception("Campo tb_siglasoc: la lunghezza eccede i 15 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azrifriba)) if (this._tb_azrifriba.Length > 12) throw new Exception("Campo tb_azrifriba: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azcodcc)) if (this._tb_azcodcc.Length > 12) throw new Exception("Campo tb_azcodcc: la lunghezza eccede i 12 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._tb_azdichuni)) if (this._tb_azdichuni.Length > 1) throw new Exception("Campo tb_azdichuni: la lunghezza eccede i 1 caratteri consentiti");
			// This is the last check. If every listed field is null, empty or within its limit,
			// the method returns normally and the calling builder goes on to attach parameters and
			// set the command text.
			if (!string.IsNullOrEmpty(this._tb_flriccf)) if (this._tb_flriccf.Length > 1) throw new Exception("Campo tb_flriccf: la lunghezza eccede i 1 caratteri consentiti");
		} //Verifica
	}
} //namespace
