/*
 * Builds and runs the SQL Server statements that write one testmag record: insert, update, delete,
 * and a save that chooses between insert and update. Each Get...Command method only builds a
 * parameterised SqlCommand. The matching Insert, Update and Delete methods pass that command to
 * TnetSql.ExecuteNonQuery and return its result. Insert and update call Verifica and then share
 * the parameter set from AddParameters, while delete builds its own parameters for the five key
 * fields. Those five columns (codditt, tm_tipork, tm_anno, tm_serie, tm_numdoc) pick the row in
 * the WHERE clauses of both update and delete.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace DB
{
	/// <summary> 
	/// Classe Generated_EntityTestmag.
	/// </summary>
	public partial class testmag : EntityGeneric
	{
		#region SQL INSERT

		/// <summary>
		/// Builds the INSERT for the current field values without running it, so the caller can
		/// execute it where and when it chooses.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			// Verifica runs before any parameter is created, so any change it makes to the fields
			// is reflected in the values sent. Delete does not call it.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			// AddParameters must add a parameter for every @name used in the text below. SQL
			// Server rejects the statement at execution time if it references a name that was
			// never supplied, not when the command is built.
			AddParameters(cmd);
			// The column list and the VALUES list pair up by position. A new column must go in the
			// same place in both lists and also into the update's SET list, or values land in the
			// wrong columns.
			cmd.CommandText = 
			"INSERT INTO testmag(codditt, tm_conto, tm_tipork, tm_anno, tm_serie, tm_numdoc, tm_datdoc, tm_conto2, tm_riferim, tm_tipobf, tm_flfatt, tm_alffat, tm_numfat, tm_codpaga, tm_datapag, tm_codagen, tm_codrsta, tm_codport, tm_codntra, tm_listino, tm_controp, tm_scont1, tm_scont2, tm_scopag, tm_magaz, tm_magaz2, tm_bolli, tm_speinc, tm_speacc, tm_speaccv, tm_valuta, tm_cambio, tm_scorpo, tm_acuradi, tm_vettor, tm_dtiniz, tm_oriniz, tm_aspetto, tm_totcoll, tm_caustra, tm_peso, tm_flprov, tm_impprov, tm_totprov, tm_flcont, tm_totdoc, tm_pagato, tm_abbuono, tm_totomag, tm_codiva_1, tm_codiva_2, tm_codiva_3, tm_codiva_4, tm_codiva_5, tm_codiva_6, tm_codiva_7, tm_codiva_8, tm_imponib_1, tm_imponib_2, tm_imponib_3, tm_imponib_4, tm_imponib_5, tm_imponib_6, tm_imponib_7, tm_imponib_8, tm_imposta_1, tm_imposta_2, tm_imposta_3, tm_imposta_4, tm_imposta_5, tm_imposta_6, tm_imposta_7, tm_imposta_8, tm_flagiva_1, tm_flagiva_2, tm_flagiva_3, tm_flagiva_4, tm_flagiva_5, tm_flagiva_6, tm_flagiva_7, tm_flagiva_8, tm_datfat, tm_numprot, tm_nregiva, tm_annpar, tm_alfpar, tm_numpar, tm_porto, tm_codese, tm_coddest, tm_flspinc, tm_flbolli, tm_proforma, tm_flscdb, tm_coddest2, tm_codagen2, tm_impvuopr, tm_impvuore, tm_fleleff, tm_flelvuo, tm_totprov2, tm_imponibv_1, tm_imponibv_2, tm_imponibv_3, tm_imponibv_4, tm_imponibv_5, tm_imponibv_6, tm_imponibv_7, tm_imponibv_8, tm_impostav_1, tm_impostav_2, tm_impostav_3, tm_impostav_4, tm_impostav_5, tm_impostav_6, tm_impostav_7, tm_impostav_8, tm_totdocv, tm_note, tm_datregef, tm_numregef, tm_datregin, tm_numrgin, tm_causale, tm_totlordo, tm_totmerce, tm_totlordov, tm_totmercev, tm_codcena, tm_codaspe, tm_abi, tm_cab, tm_pesonetto, tm_datpar, tm_annfat, tm_tiporkfat, tm_commeca, tm_subcommeca, tm_datsca_1, tm_datsca_2, tm_datsca_3, tm_datsca_4, tm_datsca_5, tm_impsca_1, tm_impsca_2, tm_impsca_3, tm_impsca_4, tm_impsca_5, tm_vistato, tm_datregom, tm_numregom, tm_magimp, tm_banc1, tm_banc2, tm_flevas, tm_causcap, tm_ultagg, tm_vettor2, tm_bolliv, tm_speincv, tm_pagatov, tm_abbuonov, tm_totomagv, tm_impscav_1, tm_impscav_2, tm_impscav_3, tm_impscav_4, tm_impscav_5, tm_andescr1, tm_andescr2, tm_anindir, tm_ancap, tm_ancitta, tm_anprov, tm_ancodfis, tm_fattsep, tm_totriemrf, tm_totriemrfv, tm_salriemrf, tm_totacceva, tm_totaccevav, tm_salacceva, tm_dtcomiva, tm_ccambiati, tm_speimb, tm_speimbv, tm_diffda, tm_diffiva, tm_cosdog, tm_costrasp, tm_cosvar1, tm_cosvar2, tm_cosvar3, tm_tippaga_1, tm_tippaga_2, tm_tippaga_3, tm_tippaga_4, tm_tippaga_5, tm_codbanc, tm_opnome, tm_tippaga_6, tm_tippaga_7, tm_tippaga_8, tm_impscav_6, tm_impscav_7, tm_impscav_8, tm_datsca_6, tm_datsca_7, tm_datsca_8, tm_impsca_6, tm_impsca_7, tm_impsca_8, tm_autpag, tm_annotco, tm_codstag, tm_codcfam, tm_idpick, tm_codchia, tm_numcontr, tm_rinnid, tm_codattc, tm_contfatt) VALUES (@codditt, @tm_conto, @tm_tipork, @tm_anno, @tm_serie, @tm_numdoc, @tm_datdoc, @tm_conto2, @tm_riferim, @tm_tipobf, @tm_flfatt, @tm_alffat, @tm_numfat, @tm_codpaga, @tm_datapag, @tm_codagen, @tm_codrsta, @tm_codport, @tm_codntra, @tm_listino, @tm_controp, @tm_scont1, @tm_scont2, @tm_scopag, @tm_magaz, @tm_magaz2, @tm_bolli, @tm_speinc, @tm_speacc, @tm_speaccv, @tm_valuta, @tm_cambio, @tm_scorpo, @tm_acuradi, @tm_vettor, @tm_dtiniz, @tm_oriniz, @tm_aspetto, @tm_totcoll, @tm_caustra, @tm_peso, @tm_flprov, @tm_impprov, @tm_totprov, @tm_flcont, @tm_totdoc, @tm_pagato, @tm_abbuono, @tm_totomag, @tm_codiva_1, @tm_codiva_2, @tm_codiva_3, @tm_codiva_4, @tm_codiva_5, @tm_codiva_6, @tm_codiva_7, @tm_codiva_8, @tm_imponib_1, @tm_imponib_2, @tm_imponib_3, @tm_imponib_4, @tm_imponib_5, @tm_imponib_6, @tm_imponib_7, @tm_imponib_8, @tm_imposta_1, @tm_imposta_2, @tm_imposta_3, @tm_imposta_4, @tm_imposta_5, @tm_imposta_6, @tm_imposta_7, @tm_imposta_8, @tm_flagiva_1, @tm_flagiva_2, @tm_flagiva_3, @tm_flagiva_4, @tm_flagiva_5, @tm_flagiva_6, @tm_flagiva_7, @tm_flagiva_8, @tm_datfat, @tm_numprot, @tm_nregiva, @tm_annpar, @tm_alfpar, @tm_numpar, @tm_porto, @tm_codese, @tm_coddest, @tm_flspinc, @tm_flbolli, @tm_proforma, @tm_flscdb, @tm_coddest2, @tm_codagen2, @tm_impvuopr, @tm_impvuore, @tm_fleleff, @tm_flelvuo, @tm_totprov2, @tm_imponibv_1, @tm_imponibv_2, @tm_imponibv_3, @tm_imponibv_4, @tm_imponibv_5, @tm_imponibv_6, @tm_imponibv_7, @tm_imponibv_8, @tm_impostav_1, @tm_impostav_2, @tm_impostav_3, @tm_impostav_4, @tm_impostav_5, @tm_impostav_6, @tm_impostav_7, @tm_impostav_8, @tm_totdocv, @tm_note, @tm_datregef, @tm_numregef, @tm_datregin, @tm_numrgin, @tm_causale, @tm_totlordo, @tm_totmerce, @tm_totlordov, @tm_totmercev, @tm_codcena, @tm_codaspe, @tm_abi, @tm_cab, @tm_pesonetto, @tm_datpar, @tm_annfat, @tm_tiporkfat, @tm_commeca, @tm_subcommeca, @tm_datsca_1, @tm_datsca_2, @tm_datsca_3, @tm_datsca_4, @tm_datsca_5, @tm_impsca_1, @tm_impsca_2, @tm_impsca_3, @tm_impsca_4, @tm_impsca_5, @tm_vistato, @tm_datregom, @tm_numregom, @tm_magimp, @tm_banc1, @tm_banc2, @tm_flevas, @tm_causcap, @tm_ultagg, @tm_vettor2, @tm_bolliv, @tm_speincv, @tm_pagatov, @tm_abbuonov, @tm_totomagv, @tm_impscav_1, @tm_impscav_2, @tm_impscav_3, @tm_impscav_4, @tm_impscav_5, @tm_andescr1, @tm_andescr2, @tm_anindir, @tm_ancap, @tm_ancitta, @tm_anprov, @tm_ancodfis, @tm_fattsep, @tm_totriemrf, @tm_totriemrfv, @tm_salriemrf, @tm_totacceva, @tm_totaccevav, @tm_salacceva, @tm_dtcomiva, @tm_ccambiati, @tm_speimb, @tm_speimbv, @tm_diffda, @tm_diffiva, @tm_cosdog, @tm_costrasp, @tm_cosvar1, @tm_cosvar2, @tm_cosvar3, @tm_tippaga_1, @tm_tippaga_2, @tm_tippaga_3, @tm_tippaga_4, @tm_tippaga_5, @tm_codbanc, @tm_opnome, @tm_tippaga_6, @tm_tippaga_7, @tm_tippaga_8, @tm_impscav_6, @tm_impscav_7, @tm_impscav_8, @tm_datsca_6, @tm_datsca_7, @tm_datsca_8, @tm_impsca_6, @tm_impsca_7, @tm_impsca_8, @tm_autpag, @tm_annotco, @tm_codstag, @tm_codcfam, @tm_idpick, @tm_codchia, @tm_numcontr, @tm_rinnid, @tm_codattc, @tm_contfatt)";
			// No connection or transaction is assigned here, so whoever executes the command must
			// provide them.
			return cmd;
		}

		public int Insert()
		{
			// Builds a fresh command on every call and returns TnetSql.ExecuteNonQuery's result
			// unchanged.
			return TnetSql.ExecuteNonQuery(GetInsertCommand());
		}

		
	 	#endregion

		#region SQL UPDATE

		/// <summary>
		/// Builds the UPDATE for the current field values without running it; the same connection
		/// rule as the insert command applies.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			// Uses the same Verifica then AddParameters sequence as insert, so both statements
			// draw from one parameter set. The five key parameters serve only the WHERE clause
			// here.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// The five key columns are left out of SET and appear only in WHERE, so Update never
			// changes a record's key. If a key field is changed in memory, the statement targets
			// the row with the new key, not the one originally loaded. For example, setting
			// tm_numdoc from 10 to 11 rewrites document 11 if it exists and otherwise matches
			// nothing, leaving document 10 as it was.
			cmd.CommandText = 
			"UPDATE testmag SET tm_conto = @tm_conto,tm_datdoc = @tm_datdoc,tm_conto2 = @tm_conto2,tm_riferim = @tm_riferim,tm_tipobf = @tm_tipobf,tm_flfatt = @tm_flfatt,tm_alffat = @tm_alffat,tm_numfat = @tm_numfat,tm_codpaga = @tm_codpaga,tm_datapag = @tm_datapag,tm_codagen = @tm_codagen,tm_codrsta = @tm_codrsta,tm_codport = @tm_codport,tm_codntra = @tm_codntra,tm_listino = @tm_listino,tm_controp = @tm_controp,tm_scont1 = @tm_scont1,tm_scont2 = @tm_scont2,tm_scopag = @tm_scopag,tm_magaz = @tm_magaz,tm_magaz2 = @tm_magaz2,tm_bolli = @tm_bolli,tm_speinc = @tm_speinc,tm_speacc = @tm_speacc,tm_speaccv = @tm_speaccv,tm_valuta = @tm_valuta,tm_cambio = @tm_cambio,tm_scorpo = @tm_scorpo,tm_acuradi = @tm_acuradi,tm_vettor = @tm_vettor,tm_dtiniz = @tm_dtiniz,tm_oriniz = @tm_oriniz,tm_aspetto = @tm_aspetto,tm_totcoll = @tm_totcoll,tm_caustra = @tm_caustra,tm_peso = @tm_peso,tm_flprov = @tm_flprov,tm_impprov = @tm_impprov,tm_totprov = @tm_totprov,tm_flcont = @tm_flcont,tm_totdoc = @tm_totdoc,tm_pagato = @tm_pagato,tm_abbuono = @tm_abbuono,tm_totomag = @tm_totomag,tm_codiva_1 = @tm_codiva_1,tm_codiva_2 = @tm_codiva_2,tm_codiva_3 = @tm_codiva_3,tm_codiva_4 = @tm_codiva_4,tm_codiva_5 = @tm_codiva_5,tm_codiva_6 = @tm_codiva_6,tm_codiva_7 = @tm_codiva_7,tm_codiva_8 = @tm_codiva_8,tm_imponib_1 = @tm_imponib_1,tm_imponib_2 = @tm_imponib_2,tm_imponib_3 = @tm_imponib_3,tm_imponib_4 = @tm_imponib_4,tm_imponib_5 = @tm_imponib_5,tm_imponib_6 = @tm_imponib_6,tm_imponib_7 = @tm_imponib_7,tm_imponib_8 = @tm_imponib_8,tm_imposta_1 = @tm_imposta_1,tm_imposta_2 = @tm_imposta_2,tm_imposta_3 = @tm_imposta_3,tm_imposta_4 = @tm_imposta_4,tm_imposta_5 = @tm_imposta_5,tm_imposta_6 = @tm_imposta_6,tm_imposta_7 = @tm_imposta_7,tm_imposta_8 = @tm_imposta_8,tm_flagiva_1 = @tm_flagiva_1,tm_flagiva_2 = @tm_flagiva_2,tm_flagiva_3 = @tm_flagiva_3,tm_flagiva_4 = @tm_flagiva_4,tm_flagiva_5 = @tm_flagiva_5,tm_flagiva_6 = @tm_flagiva_6,tm_flagiva_7 = @tm_flagiva_7,tm_flagiva_8 = @tm_flagiva_8,tm_datfat = @tm_datfat,tm_numprot = @tm_numprot,tm_nregiva = @tm_nregiva,tm_annpar = @tm_annpar,tm_alfpar = @tm_alfpar,tm_numpar = @tm_numpar,tm_porto = @tm_porto,tm_codese = @tm_codese,tm_coddest = @tm_coddest,tm_flspinc = @tm_flspinc,tm_flbolli = @tm_flbolli,tm_proforma = @tm_proforma,tm_flscdb = @tm_flscdb,tm_coddest2 = @tm_coddest2,tm_codagen2 = @tm_codagen2,tm_impvuopr = @tm_impvuopr,tm_impvuore = @tm_impvuore,tm_fleleff = @tm_fleleff,tm_flelvuo = @tm_flelvuo,tm_totprov2 = @tm_totprov2,tm_imponibv_1 = @tm_imponibv_1,tm_imponibv_2 = @tm_imponibv_2,tm_imponibv_3 = @tm_imponibv_3,tm_imponibv_4 = @tm_imponibv_4,tm_imponibv_5 = @tm_imponibv_5,tm_imponibv_6 = @tm_imponibv_6,tm_imponibv_7 = @tm_imponibv_7,tm_imponibv_8 = @tm_imponibv_8,tm_impostav_1 = @tm_impostav_1,tm_impostav_2 = @tm_impostav_2,tm_impostav_3 = @tm_impostav_3,tm_impostav_4 = @tm_impostav_4,tm_impostav_5 = @tm_impostav_5,tm_impostav_6 = @tm_impostav_6,tm_impostav_7 = @tm_impostav_7,tm_impostav_8 = @tm_impostav_8,tm_totdocv = @tm_totdocv,tm_note = @tm_note,tm_datregef = @tm_datregef,tm_numregef = @tm_numregef,tm_datregin = @tm_datregin,tm_numrgin = @tm_numrgin,tm_causale = @tm_causale,tm_totlordo = @tm_totlordo,tm_totmerce = @tm_totmerce,tm_totlordov = @tm_totlordov,tm_totmercev = @tm_totmercev,tm_codcena = @tm_codcena,tm_codaspe = @tm_codaspe,tm_abi = @tm_abi,tm_cab = @tm_cab,tm_pesonetto = @tm_pesonetto,tm_datpar = @tm_datpar,tm_annfat = @tm_annfat,tm_tiporkfat = @tm_tiporkfat,tm_commeca = @tm_commeca,tm_subcommeca = @tm_subcommeca,tm_datsca_1 = @tm_datsca_1,tm_datsca_2 = @tm_datsca_2,tm_datsca_3 = @tm_datsca_3,tm_datsca_4 = @tm_datsca_4,tm_datsca_5 = @tm_datsca_5,tm_impsca_1 = @tm_impsca_1,tm_impsca_2 = @tm_impsca_2,tm_impsca_3 = @tm_impsca_3,tm_impsca_4 = @tm_impsca_4,tm_impsca_5 = @tm_impsca_5,tm_vistato = @tm_vistato,tm_datregom = @tm_datregom,tm_numregom = @tm_numregom,tm_magimp = @tm_magimp,tm_banc1 = @tm_banc1,tm_banc2 = @tm_banc2,tm_flevas = @tm_flevas,tm_causcap = @tm_causcap,tm_ultagg = @tm_ultagg,tm_vettor2 = @tm_vettor2,tm_bolliv = @tm_bolliv,tm_speincv = @tm_speincv,tm_pagatov = @tm_pagatov,tm_abbuonov = @tm_abbuonov,tm_totomagv = @tm_totomagv,tm_impscav_1 = @tm_impscav_1,tm_impscav_2 = @tm_impscav_2,tm_impscav_3 = @tm_impscav_3,tm_impscav_4 = @tm_impscav_4,tm_impscav_5 = @tm_impscav_5,tm_andescr1 = @tm_andescr1,tm_andescr2 = @tm_andescr2,tm_anindir = @tm_anindir,tm_ancap = @tm_ancap,tm_ancitta = @tm_ancitta,tm_anprov = @tm_anprov,tm_ancodfis = @tm_ancodfis,tm_fattsep = @tm_fattsep,tm_totriemrf = @tm_totriemrf,tm_totriemrfv = @tm_totriemrfv,tm_salriemrf = @tm_salriemrf,tm_totacceva = @tm_totacceva,tm_totaccevav = @tm_totaccevav,tm_salacceva = @tm_salacceva,tm_dtcomiva = @tm_dtcomiva,tm_ccambiati = @tm_ccambiati,tm_speimb = @tm_speimb,tm_speimbv = @tm_speimbv,tm_diffda = @tm_diffda,tm_diffiva = @tm_diffiva,tm_cosdog = @tm_cosdog,tm_costrasp = @tm_costrasp,tm_cosvar1 = @tm_cosvar1,tm_cosvar2 = @tm_cosvar2,tm_cosvar3 = @tm_cosvar3,tm_tippaga_1 = @tm_tippaga_1,tm_tippaga_2 = @tm_tippaga_2,tm_tippaga_3 = @tm_tippaga_3,tm_tippaga_4 = @tm_tippaga_4,tm_tippaga_5 = @tm_tippaga_5,tm_codbanc = @tm_codbanc,tm_opnome = @tm_opnome,tm_tippaga_6 = @tm_tippaga_6,tm_tippaga_7 = @tm_tippaga_7,tm_tippaga_8 = @tm_tippaga_8,tm_impscav_6 = @tm_impscav_6,tm_impscav_7 = @tm_impscav_7,tm_impscav_8 = @tm_impscav_8,tm_datsca_6 = @tm_datsca_6,tm_datsca_7 = @tm_datsca_7,tm_datsca_8 = @tm_datsca_8,tm_impsca_6 = @tm_impsca_6,tm_impsca_7 = @tm_impsca_7,tm_impsca_8 = @tm_impsca_8,tm_autpag = @tm_autpag,tm_annotco = @tm_annotco,tm_codstag = @tm_codstag,tm_codcfam = @tm_codcfam,tm_idpick = @tm_idpick,tm_codchia = @tm_codchia,tm_numcontr = @tm_numcontr,tm_rinnid = @tm_rinnid,tm_codattc = @tm_codattc,tm_contfatt = @tm_contfatt WHERE codditt = @codditt AND tm_tipork = @tm_tipork AND tm_anno = @tm_anno AND tm_serie = @tm_serie AND tm_numdoc = @tm_numdoc";
			return cmd;
		}

		public int Update()
		{
			// The result is passed back unchanged, so any check that a row was actually matched is
			// left to the caller.
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());
		}

		
	 	#endregion

		#region SQL DELETE

		/// <summary>
		/// Builds the DELETE from the five key fields only. The other fields do not matter and need
		/// not be valid.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			// Unlike insert and update, this method skips Verifica and AddParameters and creates
			// exactly the five parameters that the WHERE clause uses.
			SqlCommand cmd = new SqlCommand();
			SqlParameter parm;
			
			// A null field is sent as DBNull.Value because SqlClient treats a parameter whose
			// Value is plain null as not supplied and fails. With the default ANSI_NULLS setting,
			// "= NULL" matches nothing, so a null key field makes the delete remove no rows.
			if (_codditt == null)
				parm = new SqlParameter("@codditt", DBNull.Value);
			else
				parm = new SqlParameter("@codditt", _codditt);
			// Setting SqlDbType after construction overrides the type inferred from the value. It
			// also gives the DBNull case a definite type. VarChar sends the string as non-Unicode
			// text.
			parm.SqlDbType = SqlDbType.VarChar;
			// Parameters are matched to the SQL text by name, so the order in which they are added
			// does not matter.
			cmd.Parameters.Add(parm);
			
			
			// Same null-to-DBNull handling as codditt. This is the document-type part of the key,
			// also sent as VarChar.
			if (_tm_tipork == null)
				parm = new SqlParameter("@tm_tipork", DBNull.Value);
			else
				parm = new SqlParameter("@tm_tipork", _tm_tipork);
			parm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parm);
			
			
			// Comparing the field with null shows it is a nullable value, so an unset year takes
			// the DBNull path rather than sending 0.
			if (_tm_anno == null)
				parm = new SqlParameter("@tm_anno", DBNull.Value);
			else
				parm = new SqlParameter("@tm_anno", _tm_anno);
			// SmallInt holds -32768 to 32767, which the year value must fit.
			parm.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(parm);
			
			
			// Same handling as the other VarChar key parts.
			if (_tm_serie == null)
				parm = new SqlParameter("@tm_serie", DBNull.Value);
			else
				parm = new SqlParameter("@tm_serie", _tm_serie);
			parm.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parm);
			
			
			// The document number is the last of the five key parts. Like the others, a null here
			// deletes nothing.
			if (_tm_numdoc == null)
				parm = new SqlParameter("@tm_numdoc", DBNull.Value);
			else
				parm = new SqlParameter("@tm_numdoc", _tm_numdoc);
			// Int is a 32-bit SQL integer, matching a 32-bit number on the .NET side.
			parm.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(parm);
			
			// T-SQL accepts DELETE without FROM. The WHERE clause uses the same five columns, in
			// the same form, as the update, so both commands address the same row.
			cmd.CommandText = "DELETE testmag WHERE codditt = @codditt AND tm_tipork = @tm_tipork AND tm_anno = @tm_anno AND tm_serie = @tm_serie AND tm_numdoc = @tm_numdoc";
			// As with the other builders, the command has no connection assigned.
			return cmd;
		}

		public int Delete()
		{
			// A delete whose key matches no row returns TnetSql.ExecuteNonQuery's result without
			// raising an error here.
			return TnetSql.ExecuteNonQuery(GetDeleteCommand());
		}

		#endregion

		#region SAVE

		// Combines Insert and Update
		public void Save()
		{
			// IsNew decides the statement: true runs Insert, false runs Update. The int returned
			// by either is discarded, so Save reports nothing about how many rows were written.
			if (IsNew)
				Insert();
			else
				Update();
		}

		/// <summary>
		/// Makes the same IsNew choice as Save but returns the unexecuted command, which needs a
		/// connection supplied by the caller.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			// IsNew is read when the command is built, so a change to IsNew afterwards does not
			// alter a command already returned.
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}
		#endregion
	}
}
