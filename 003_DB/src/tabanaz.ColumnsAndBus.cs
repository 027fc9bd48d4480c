/*
 * Maps the tabanaz table for the partial class tabanaz and loads its rows from SQL Server. Columns
 * holds the column names, ColumnsFix holds "_Str" names that pair with some of them, and GetLength
 * gives a fixed length for a subset of those columns. GetByPk and GetAllCollection both return
 * their results through GetByDataReader. GetByDataReader attaches a fresh connection for the given
 * idDb to a command, reads every row into a tabanaz_Collection through GetByReaderRow, and closes
 * the reader and connection afterwards.
 */
using System;
using System.Data.SqlClient;
namespace DB
{
	// classe che mappa il database
	public partial class tabanaz: EntityGeneric {
		/// <summary>
		/// Each constant's value is exactly its own name, so code can pass Columns.x wherever the
		/// column name string is expected: GetLength compares against these values and GetByPk
		/// filters on Columns.codditt.
		/// </summary>
		public struct Columns{
			public const string codditt = "codditt";
			public const string tb_codanaz = "tb_codanaz";
			public const string tb_azrags1 = "tb_azrags1";
			public const string tb_azrags2 = "tb_azrags2";
			public const string tb_azindir = "tb_azindir";
			public const string tb_azcap = "tb_azcap";
			public const string tb_azcitta = "tb_azcitta";
			public const string tb_azprov = "tb_azprov";
			public const string tb_azcodf = "tb_azcodf";
			public const string tb_azpiva = "tb_azpiva";
			public const string tb_mascli_1 = "tb_mascli_1";
			public const string tb_mascli_2 = "tb_mascli_2";
			public const string tb_mascli_3 = "tb_mascli_3";
			public const string tb_mascli_4 = "tb_mascli_4";
			public const string tb_mascli_5 = "tb_mascli_5";
			public const string tb_mascli_6 = "tb_mascli_6";
			public const string tb_mascli_7 = "tb_mascli_7";
			public const string tb_mascli_8 = "tb_mascli_8";
			public const string tb_mascli_9 = "tb_mascli_9";
			public const string tb_mascli_10 = "tb_mascli_10";

			/// <summary>
			/// The tb_masfor_1..10 block has ten numbered names, matching the ten tb_mascli names
			/// above it.
			/// </summary>
			public const string tb_masfor_1 = "tb_masfor_1";
			public const string tb_masfor_2 = "tb_masfor_2";
			public const string tb_masfor_3 = "tb_masfor_3";
			public const string tb_masfor_4 = "tb_masfor_4";
			public const string tb_masfor_5 = "tb_masfor_5";
			public const string tb_masfor_6 = "tb_masfor_6";
			public const string tb_masfor_7 = "tb_masfor_7";
			public const string tb_masfor_8 = "tb_masfor_8";
			public const string tb_masfor_9 = "tb_masfor_9";
			public const string tb_masfor_10 = "tb_masfor_10";

			public const string tb_mesech = "tb_mesech";
			public const string tb_crediva = "tb_crediva";
			public const string tb_uffiva = "tb_uffiva";
			public const string tb_escomp = "tb_escomp";
			public const string tb_codatt = "tb_codatt";
			public const string tb_mentri = "tb_mentri";
			public const string tb_dtulliq = "tb_dtulliq";
			public const string tb_plafond = "tb_plafond";
			public const string tb_ventil = "tb_ventil";
			
			/// <summary>
			/// This numbered series runs from 1 to 9, unlike the ten-member series above.
			/// </summary>
			public const string tb_aztmacq_1 = "tb_aztmacq_1";
			public const string tb_aztmacq_2 = "tb_aztmacq_2";
			public const string tb_aztmacq_3 = "tb_aztmacq_3";
			public const string tb_aztmacq_4 = "tb_aztmacq_4";
			public const string tb_aztmacq_5 = "tb_aztmacq_5";
			public const string tb_aztmacq_6 = "tb_aztmacq_6";
			public const string tb_aztmacq_7 = "tb_aztmacq_7";
			public const string tb_aztmacq_8 = "tb_aztmacq_8";
			public const string tb_aztmacq_9 = "tb_aztmacq_9";

			public const string tb_dtullg = "tb_dtullg";
			public const string tb_rgullg = "tb_rgullg";
			public const string tb_riullg = "tb_riullg";
			public const string tb_prdalg = "tb_prdalg";
			public const string tb_pravlg = "tb_pravlg";
			public const string tb_dtulel = "tb_dtulel";
			public const string tb_rgulel = "tb_rgulel";
			public const string tb_dtulgm = "tb_dtulgm";
			public const string tb_riulgm = "tb_riulgm";
			public const string tb_prcagm = "tb_prcagm";
			public const string tb_prscgm = "tb_prscgm";
			public const string tb_dtulap = "tb_dtulap";
			public const string tb_dtulst = "tb_dtulst";
			public const string tb_dtatsw = "tb_dtatsw";
			public const string tb_oratsw = "tb_oratsw";
			public const string tb_dtavsw = "tb_dtavsw";
			public const string tb_oravsw = "tb_oravsw";
			public const string tb_dtulrv = "tb_dtulrv";
			public const string tb_dtulsv = "tb_dtulsv";
			public const string tb_recuiva = "tb_recuiva";
			public const string tb_ac12iva = "tb_ac12iva";
			public const string tb_dtulrci = "tb_dtulrci";
			public const string tb_dtulrcv = "tb_dtulrcv";
			public const string tb_rgulrci = "tb_rgulrci";
			public const string tb_rgulrcv = "tb_rgulrcv";
			public const string tb_dtulaca = "tb_dtulaca";
			public const string tb_datnasc = "tb_datnasc";
			public const string tb_locnasc = "tb_locnasc";
			public const string tb_pronasc = "tb_pronasc";
			public const string tb_sesso = "tb_sesso";
			public const string tb_perfis = "tb_perfis";
			public const string tb_natura = "tb_natura";
			public const string tb_descatt = "tb_descatt";
			public const string tb_subcdat = "tb_subcdat";
			public const string tb_dtulppj = "tb_dtulppj";
			public const string tb_dtulmrp = "tb_dtulmrp";
			public const string tb_plafond2 = "tb_plafond2";
			public const string tb_plafond3 = "tb_plafond3";
			public const string tb_dtulplaf = "tb_dtulplaf";
			public const string tb_dtulplaf2 = "tb_dtulplaf2";
			public const string tb_dtulplaf3 = "tb_dtulplaf3";
			public const string tb_codattx = "tb_codattx";
			public const string tb_multatt = "tb_multatt";
			public const string tb_regautotr = "tb_regautotr";
			public const string tb_crivacomp = "tb_crivacomp";
			public const string tb_crivacut = "tb_crivacut";
			public const string tb_crivacompa = "tb_crivacompa";
			public const string tb_crivacuta = "tb_crivacuta";
			public const string tb_intraper = "tb_intraper";
			public const string tb_intraperacq = "tb_intraperacq";
			public const string tb_azcodpcon = "tb_azcodpcon";
			public const string tb_azcodanag = "tb_azcodanag";
			public const string tb_azgestscad = "tb_azgestscad";
			public const string tb_azcodstud = "tb_azcodstud";
			public const string tb_azcodgrua = "tb_azcodgrua";
			public const string tb_azstato = "tb_azstato";
			public const string tb_azpersfg = "tb_azpersfg";
			public const string tb_azprofes = "tb_azprofes";
			public const string tb_azcondom = "tb_azcondom";
			public const string tb_azcodcomu = "tb_azcodcomu";
			public const string tb_uldestcorr = "tb_uldestcorr";
			public const string tb_uldestsedel = "tb_uldestsedel";
			public const string tb_uldestdomf = "tb_uldestdomf";
			public const string tb_uldestresan = "tb_uldestresan";
			public const string tb_azsiglaric = "tb_azsiglaric";
			public const string tb_azcognome = "tb_azcognome";
			public const string tb_aznome = "tb_aznome";
			public const string tb_azcodcomn = "tb_azcodcomn";
			public const string tb_aznazion1 = "tb_aznazion1";
			public const string tb_aznazion2 = "tb_aznazion2";
			public const string tb_aztelef = "tb_aztelef";
			public const string tb_azfaxtlx = "tb_azfaxtlx";
			public const string tb_azemail = "tb_azemail";
			public const string tb_azwebsite = "tb_azwebsite";
			public const string tb_azusaem = "tb_azusaem";
			public const string tb_azopnome = "tb_azopnome";
			public const string tb_azwebuid = "tb_azwebuid";
			public const string tb_azwebpwd = "tb_azwebpwd";
			public const string tb_azstanasc = "tb_azstanasc";
			public const string tb_azcodfisest = "tb_azcodfisest";
			public const string tb_azcell = "tb_azcell";
			public const string tb_aztitolo = "tb_aztitolo";
			public const string tb_azultagg = "tb_azultagg";
			public const string tb_azcoddpr = "tb_azcoddpr";
			public const string tb_azsolo740 = "tb_azsolo740";
			public const string tb_azstatofed = "tb_azstatofed";
			public const string tb_pgullg = "tb_pgullg";
			public const string tb_azdoppes = "tb_azdoppes";
			public const string tb_escompp = "tb_escompp";
			public const string tb_dtullgp = "tb_dtullgp";
			public const string tb_rgullgp = "tb_rgullgp";
			public const string tb_riullgp = "tb_riullgp";
			public const string tb_prdalgp = "tb_prdalgp";
			public const string tb_pravlgp = "tb_pravlgp";
			public const string tb_pgullgp = "tb_pgullgp";
			public const string tb_azsoggresi = "tb_azsoggresi";
			public const string tb_azomocodice = "tb_azomocodice";
			public const string tb_azestcodiso = "tb_azestcodiso";
			public const string tb_azestpariva = "tb_azestpariva";
			public const string tb_azcodrtac = "tb_azcodrtac";
			public const string tb_aznrtipo = "tb_aznrtipo";
			public const string tb_aznranid = "tb_aznranid";
			public const string tb_aznranrf = "tb_aznranrf";
			public const string tb_codstatos = "tb_codstatos";
			public const string tb_azesconc = "tb_azesconc";
			public const string tb_datascad = "tb_datascad";
			public const string tb_siglasoc = "tb_siglasoc";
			public const string tb_azcodabi = "tb_azcodabi";
			public const string tb_azcodcab = "tb_azcodcab";
			public const string tb_azrifriba = "tb_azrifriba";
			public const string tb_azcodcc = "tb_azcodcc";
			public const string tb_azcodcaf = "tb_azcodcaf";
			public const string tb_azdichuni = "tb_azdichuni";
			public const string tb_flriccf = "tb_flriccf";
			public const string tb_capdelco = "tb_capdelco";
			public const string tb_capsotco = "tb_capsotco";
			public const string tb_capverco = "tb_capverco";
			public const string tb_capvalaz = "tb_capvalaz";
			public const string tb_capnumaz = "tb_capnumaz";

            public const string tb_dtulvcs = "tb_dtulvcs";
            public const string tb_dtulvat = "tb_dtulvat";
            public const string tb_dtulvng = "tb_dtulvng";
            public const string tb_dtulliqtri = "tb_dtulliqtri";
            public const string tb_dtulcalamm = "tb_dtulcalamm";

            public const string tb_dtulcontce = "tb_dtulcontce";
            public const string tb_dtulregce = "tb_dtulregce";
            public const string tb_pgulregce = "tb_pgulregce";
        }
		/// <summary>
		/// Every name here is a Columns name with "_Str" appended (tb_dtulliq becomes
		/// tb_dtulliq_Str), and there is one for 29 of the Columns names; none of them appear in
		/// GetLength, so GetLength returns -1 for all of them.
		/// </summary>
		public struct ColumnsFix{
			public const string tb_dtulliq_Str = "tb_dtulliq_Str";
			public const string tb_dtullg_Str = "tb_dtullg_Str";
			public const string tb_dtulel_Str = "tb_dtulel_Str";
			public const string tb_dtulgm_Str = "tb_dtulgm_Str";
			public const string tb_dtulap_Str = "tb_dtulap_Str";
			public const string tb_dtulst_Str = "tb_dtulst_Str";
			public const string tb_dtatsw_Str = "tb_dtatsw_Str";
			public const string tb_dtavsw_Str = "tb_dtavsw_Str";
			public const string tb_dtulrv_Str = "tb_dtulrv_Str";
			public const string tb_dtulsv_Str = "tb_dtulsv_Str";
			public const string tb_dtulrci_Str = "tb_dtulrci_Str";
			public const string tb_dtulrcv_Str = "tb_dtulrcv_Str";
			public const string tb_dtulaca_Str = "tb_dtulaca_Str";
			public const string tb_datnasc_Str = "tb_datnasc_Str";
			public const string tb_dtulppj_Str = "tb_dtulppj_Str";
			public const string tb_dtulmrp_Str = "tb_dtulmrp_Str";
			public const string tb_dtulplaf_Str = "tb_dtulplaf_Str";
			public const string tb_dtulplaf2_Str = "tb_dtulplaf2_Str";
			public const string tb_dtulplaf3_Str = "tb_dtulplaf3_Str";
			public const string tb_azultagg_Str = "tb_azultagg_Str";
			public const string tb_dtullgp_Str = "tb_dtullgp_Str";
			public const string tb_datascad_Str = "tb_datascad_Str";
			public const string tb_dtulvcs_Str = "tb_dtulvcs_Str";
			public const string tb_dtulvat_Str = "tb_dtulvat_Str";
			public const string tb_dtulvng_Str = "tb_dtulvng_Str";
			public const string tb_dtulliqtri_Str = "tb_dtulliqtri_Str";
			public const string tb_dtulcalamm_Str = "tb_dtulcalamm_Str";

			public const string tb_dtulcontce_Str = "tb_dtulcontce_Str";
			public const string tb_dtulregce_Str = "tb_dtulregce_Str";
        }
		// il nome del campo che sono nella tabella		
		public static int GetLength(string campo)
		{
			// codditt, the key that GetByPk filters on, has a length of 12.
			if (campo == Columns.codditt) return 12;
			if (campo == Columns.tb_azrags1) return 50;
			if (campo == Columns.tb_azrags2) return 50;
			if (campo == Columns.tb_azindir) return 35;
			if (campo == Columns.tb_azcap) return 9;
			if (campo == Columns.tb_azcitta) return 50;
			if (campo == Columns.tb_azprov) return 2;
			if (campo == Columns.tb_azcodf) return 16;
			if (campo == Columns.tb_azpiva) return 11;
			if (campo == Columns.tb_uffiva) return 20;
			// Several flag-like columns, such as tb_mentri, tb_ventil and tb_sesso, have a length
			// of 1.
			if (campo == Columns.tb_mentri) return 1;
			if (campo == Columns.tb_ventil) return 1;

			if (campo == Columns.tb_locnasc) return 50;
			if (campo == Columns.tb_pronasc) return 2;
			if (campo == Columns.tb_sesso) return 1;
			if (campo == Columns.tb_perfis) return 1;
			if (campo == Columns.tb_descatt) return 50;
			if (campo == Columns.tb_codattx) return 6;
			if (campo == Columns.tb_multatt) return 1;
			if (campo == Columns.tb_regautotr) return 1;
			if (campo == Columns.tb_intraper) return 1;
			if (campo == Columns.tb_intraperacq) return 1;
			if (campo == Columns.tb_azcodpcon) return 12;
			if (campo == Columns.tb_azgestscad) return 1;

			// Several codes in this group, such as tb_azstato, tb_aznazion1 and tb_aznazion2, have
			// a length of 3.
			if (campo == Columns.tb_azstato) return 3;
			if (campo == Columns.tb_azpersfg) return 1;
			if (campo == Columns.tb_azprofes) return 1;
			if (campo == Columns.tb_azcondom) return 1;
			if (campo == Columns.tb_azcodcomu) return 5;
			if (campo == Columns.tb_azsiglaric) return 20;
			if (campo == Columns.tb_azcognome) return 30;
			if (campo == Columns.tb_aznome) return 30;
			if (campo == Columns.tb_azcodcomn) return 5;
			if (campo == Columns.tb_aznazion1) return 3;
			if (campo == Columns.tb_aznazion2) return 3;
			if (campo == Columns.tb_aztelef) return 18;
			if (campo == Columns.tb_azfaxtlx) return 18;
			if (campo == Columns.tb_azemail) return 50;

			if (campo == Columns.tb_azwebsite) return 50;
			if (campo == Columns.tb_azusaem) return 1;
			if (campo == Columns.tb_azopnome) return 20;
			if (campo == Columns.tb_azwebuid) return 20;
			if (campo == Columns.tb_azwebpwd) return 20;
			if (campo == Columns.tb_azstanasc) return 3;
			// tb_azcodfisest allows 25, which is longer than the 16 given for tb_azcodf.
			if (campo == Columns.tb_azcodfisest) return 25;
			if (campo == Columns.tb_azcell) return 18;
			if (campo == Columns.tb_aztitolo) return 8;
			if (campo == Columns.tb_azcoddpr) return 12;
			if (campo == Columns.tb_azsolo740) return 1;
			if (campo == Columns.tb_azstatofed) return 30;

			if (campo == Columns.tb_azdoppes) return 1;
			if (campo == Columns.tb_azsoggresi) return 1;
			if (campo == Columns.tb_azomocodice) return 1;
			if (campo == Columns.tb_azestcodiso) return 3;
			if (campo == Columns.tb_azestpariva) return 12;
			if (campo == Columns.tb_aznrtipo) return 1;
			if (campo == Columns.tb_azesconc) return 1;
			if (campo == Columns.tb_siglasoc) return 15;
			if (campo == Columns.tb_azrifriba) return 12;
			if (campo == Columns.tb_azcodcc) return 12;
			if (campo == Columns.tb_azdichuni) return 1;
			if (campo == Columns.tb_flriccf) return 1;
			// A result of -1 means "no length known" rather than a real length, so callers must
			// check for it before using the value as a limit or for truncation.
			return -1;
		}
		
		/// <summary>
		/// Builds a tabanaz_Query with one condition on codditt, runs it against the database
		/// chosen by idDb, and returns the first row of the resulting collection. par_codditt is an
		/// object and is passed unchanged to the query.
		/// </summary>
		public static tabanaz GetByPk(object par_codditt,  string idDb)
		{
			tabanaz_Query c = new tabanaz_Query();
			c.AddWhereUguale(tabanaz.Columns.codditt, par_codditt);
			tabanaz_Collection coll = c.GetCollection(idDb);
			// Returns null when no row matches. If several rows share the same codditt, only the
			// first one in reader order is returned and the rest are discarded.
			if (coll.Count > 0 ) return coll[0]; else return null;
		}
		/// <summary>
		/// Loads the whole table with no filter and no ordering, so row order is whatever the
		/// server returns. The result goes through the same reader loop as every other query.
		/// </summary>
		public static tabanaz_Collection GetAllCollection(string idDb)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM tabanaz "), idDb);
		}

		/// <summary>
		/// Attaches a new SqlConnection to cmd, replacing any connection cmd already had. The
		/// connection string comes from TnetSql for idDb. The method returns an empty collection
		/// when there are no rows.
		/// </summary>
		public static tabanaz_Collection GetByDataReader(SqlCommand cmd , string idDb)
		{
			tabanaz_Collection coll = new tabanaz_Collection();
			// This connection belongs only to this method, which opens it and closes it, so
			// callers never share it or need to dispose it.
			SqlConnection conn = new SqlConnection(TnetSql.GetScringaconnessioneDbAlternativo(idDb));
			SqlDataReader dr = null;
			cmd.Connection = conn;
			conn.Open();
			// The paging total is read from the first row only; later rows are not checked for it.
			bool first = true;
			try
			{
				// Any exception from executing the command or reading rows is rethrown as a plain
				// System.Exception carrying the same message, with the original exception kept as
				// InnerException. Callers therefore cannot catch SqlException directly.
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					if (first)
					{
						first = false;
						// The cast succeeds only if the totaleRigheQuery column exists and holds a
						// boxed int. A missing column, DBNull, or another numeric type throws, and
						// the empty catch swallows that, leaving TotaleRighePerPaginazione at its
						// default of 0. For example, a plain SELECT * with no such column yields a
						// total of 0 even when many rows are returned.
						try {coll.TotaleRighePerPaginazione = (int)dr["totaleRigheQuery"];}catch	{}
					}
					// GetByReaderRow turns the current reader row into a tabanaz. Each row read is
					// added in reader order, so the collection's Count equals the number of rows
					// returned.
					coll.Add(GetByReaderRow(dr));
				}
			}
			catch(SqlException ex) {throw new Exception(ex.Message, ex );}
			catch(Exception ex) {throw new Exception(ex.Message, ex );}
			finally
			{
				// dr stays null when ExecuteReader throws, so the null check keeps the finally
				// block from masking the original error. The reader is closed before its
				// connection.
				if(dr != null && !dr.IsClosed) dr.Close();
				conn.Close();
				// Disposing right after Close releases the connection even when an exception is
				// propagating out of the try block.
				conn.Dispose();
			}
			// Reached only when no exception occurred, so the caller either gets a collection
			// (possibly empty, never null) or an exception.
			return coll;
		}
	}
}
