/*
 * Maps rows of the tabcauc table to objects that hold one nullable field per column, and builds
 * the SQL that reads, inserts, updates and deletes those rows. Reads go through GetByDataReader:
 * it runs a command on a new SqlConnection and turns each row into an object with GetByReaderRow.
 * GetAllCollection feeds it directly, while GetByPk goes through tabcauc_Query. Writes start from
 * AddParameters, which binds every field as a named parameter. The Get*Command methods then add
 * the statement text, and Insert, Update and Delete pass that command to
 * BranotorSql.ExecuteNonQuery. IsNew, set by the constructor and cleared by a read or by Save,
 * decides whether Save inserts or updates.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Entity for one tabcauc row. Each private field backs a public property of the same name
	/// without the underscore, and holds one column value. Field names match the column names and
	/// parameter names used in the SQL text, and GetByReaderRow, AddParameters, GetInsertCommand,
	/// GetUpdateCommand and Verifica each list the columns by hand. A new column must be added in
	/// all of those places, with the same name and type, or reads, writes or length checks drift
	/// apart.
	/// </summary>
	public class tabcauc :  EntityGeneric
	{

		#region Definzione variabili private

		/// <summary>
		/// Key column. GetUpdateCommand and GetDeleteCommand match rows on it in their WHERE
		/// clause, and GetByPk filters on it. The constructor gives it no default, so a new object
		/// keeps null until the caller sets it. Bound as SmallInt, and read back through
		/// Convert.ToInt16, so row values outside the short range throw OverflowException while
		/// mapping.
		/// </summary>
		private System.Nullable<short> _tb_codcauc;
		/// <summary>
		/// Verifica limits this to 30 characters. The constructor gives it no default, so it stays
		/// null on a new object and is written as DBNull unless the caller sets it.
		/// </summary>
		private string _tb_descauc;
		/// <summary>
		/// One-character field. The constructor sets a single space, and Verifica rejects any value
		/// longer than one character. A DBNull column on read leaves that space in place instead of
		/// null.
		/// </summary>
		private string _tb_tipreg;
		private string _tb_tipmov;
		/// <summary>
		/// Integer column bound as SqlDbType.Int. It starts at 0 in the constructor, and
		/// NN_tb_contiva reads it as a plain int.
		/// </summary>
		private System.Nullable<int> _tb_contiva;
		/// <summary>
		/// One-character flag. Like tb_obbndoc and tb_obbnpro, the constructor sets it to "N" and
		/// Verifica caps it at one character.
		/// </summary>
		private string _tb_obbddoc;
		private string _tb_obbndoc;
		private string _tb_obbnpro;
		/// <summary>
		/// First of ten one-character fields, tb_tcd_1 to tb_tcd_10, declared in two runs of five.
		/// Each starts as a single space, and Verifica caps each at one character. They pair by
		/// index with the int fields tb_cd_1 to tb_cd_10, which each start at 0.
		/// </summary>
		private string _tb_tcd_1;
		private string _tb_tcd_2;
		private string _tb_tcd_3;
		private string _tb_tcd_4;
		private string _tb_tcd_5;
		/// <summary>
		/// First of the int fields tb_cd_1 to tb_cd_10. Each is bound as SqlDbType.Int, starts at
		/// 0, and has an NN_ getter that returns 0 for null.
		/// </summary>
		private System.Nullable<int> _tb_cd_1;
		private System.Nullable<int> _tb_cd_2;
		private System.Nullable<int> _tb_cd_3;
		private System.Nullable<int> _tb_cd_4;
		private System.Nullable<int> _tb_cd_5;
		/// <summary>
		/// First of ten one-character fields, tb_tca_1 to tb_tca_10. They mirror the tb_tcd_ group:
		/// a single-space default and a one-character limit in Verifica.
		/// </summary>
		private string _tb_tca_1;
		private string _tb_tca_2;
		private string _tb_tca_3;
		private string _tb_tca_4;
		private string _tb_tca_5;
		/// <summary>
		/// First of the int fields tb_ca_1 to tb_ca_10. They mirror the tb_cd_ group: SqlDbType.Int
		/// binding, a default of 0, and NN_ getters.
		/// </summary>
		private System.Nullable<int> _tb_ca_1;
		private System.Nullable<int> _tb_ca_2;
		private System.Nullable<int> _tb_ca_3;
		private System.Nullable<int> _tb_ca_4;
		private System.Nullable<int> _tb_ca_5;
		/// <summary>
		/// Short column bound as SmallInt, with a default of 0. tb_numregi2 below follows the same
		/// pattern.
		/// </summary>
		private System.Nullable<short> _tb_numregi;
		private System.Nullable<short> _tb_totmacq;
		/// <summary>
		/// One-character field with a single-space default, like tb_segnoiva2. Verifica caps both
		/// at one character.
		/// </summary>
		private string _tb_segnoiva;
		/// <summary>
		/// Second int column alongside tb_contiva, also defaulting to 0 and bound as SqlDbType.Int.
		/// </summary>
		private System.Nullable<int> _tb_contiva2;
		private string _tb_segnoiva2;
		private string _tb_tipreg2;
		private System.Nullable<short> _tb_numregi2;
		/// <summary>
		/// One-character flag that starts as "N", as do tb_flriten and tb_flintra. Verifica allows
		/// at most one character.
		/// </summary>
		private string _tb_flcesp;
		private string _tb_flriten;
		private string _tb_flintra;
		/// <summary>
		/// Short column with a default of 0, bound as SmallInt. NN_tb_caumovc reads it as a plain
		/// short.
		/// </summary>
		private System.Nullable<short> _tb_caumovc;
		/// <summary>
		/// Start of the second run of the tb_tcd_ group, indices 6 to 10. Its rules are the same as
		/// for indices 1 to 5.
		/// </summary>
		private string _tb_tcd_6;
		private string _tb_tcd_7;
		private string _tb_tcd_8;
		private string _tb_tcd_9;
		private string _tb_tcd_10;
		/// <summary>
		/// Second run of the tb_cd_ ints, indices 6 to 10. Its rules are the same as for indices 1
		/// to 5.
		/// </summary>
		private System.Nullable<int> _tb_cd_6;
		private System.Nullable<int> _tb_cd_7;
		private System.Nullable<int> _tb_cd_8;
		private System.Nullable<int> _tb_cd_9;
		private System.Nullable<int> _tb_cd_10;
		/// <summary>
		/// Second run of the tb_tca_ group, indices 6 to 10. Each gets a single-space default and a
		/// one-character cap.
		/// </summary>
		private string _tb_tca_6;
		private string _tb_tca_7;
		private string _tb_tca_8;
		private string _tb_tca_9;
		private string _tb_tca_10;
		/// <summary>
		/// Second run of the tb_ca_ ints, indices 6 to 10. Each defaults to 0 and is bound as Int.
		/// </summary>
		private System.Nullable<int> _tb_ca_6;
		private System.Nullable<int> _tb_ca_7;
		private System.Nullable<int> _tb_ca_8;
		private System.Nullable<int> _tb_ca_9;
		private System.Nullable<int> _tb_ca_10;
		/// <summary>
		/// One-character field that starts as a single space. Verifica checks its length.
		/// </summary>
		private string _tb_gestdtciva;
		/// <summary>
		/// Short column, like tb_ccontriva2 on the next line. Both default to 0 and are bound as
		/// SmallInt.
		/// </summary>
		private System.Nullable<short> _tb_ccontriva;
		private System.Nullable<short> _tb_ccontriva2;
		/// <summary>
		/// Short column with a default of 0, bound as SmallInt.
		/// </summary>
		private System.Nullable<short> _tb_caucsec;
		/// <summary>
		/// One-character text field. It defaults to the string "0", not a number, and is bound as
		/// VarChar. tb_tdociva is the same.
		/// </summary>
		private string _tb_tipcont;
		private string _tb_pnint;
		private string _tb_tipuso;
		private string _tb_prisec;
		/// <summary>
		/// Short column, like tb_codcaupse and tb_codcaupor. All three default to 0 and are bound
		/// as SmallInt.
		/// </summary>
		private System.Nullable<short> _tb_codcause;
		private System.Nullable<short> _tb_codcaupse;
		private System.Nullable<short> _tb_codcaupor;
		/// <summary>
		/// One-character text field that starts as the string "0". Verifica caps it at one
		/// character.
		/// </summary>
		private string _tb_tdociva;
		private string _tb_stlg;
		private string _tb_seqobb;
		/// <summary>
		/// Verifica caps this at 4 characters. The constructor gives it no default, so it stays
		/// null on a new object until set or read.
		/// </summary>
		private string _tb_codcaucal;
		/// <summary>
		/// Verifica caps this at 12 characters. The constructor sets a single space.
		/// </summary>
		private string _tb_codpcon;
		/// <summary>
		/// Nullable date, bound as SqlDbType.DateTime. The constructor fills it with a fixed early
		/// date, and tb_cdatini_Str is its string view.
		/// </summary>
		private System.Nullable<DateTime> _tb_cdatini;
		/// <summary>
		/// Nullable date, bound as SqlDbType.DateTime. The constructor fills it with a fixed late
		/// date, and tb_cdatfin_Str is its string view.
		/// </summary>
		private System.Nullable<DateTime> _tb_cdatfin;


		/// <summary>
		/// Decides the branch taken by Save and GetSaveCommand. The constructor sets it to true,
		/// GetByReaderRow sets it to false, and Save sets it to false after a successful Insert.
		/// </summary>
		private bool _IsNew;

        #endregion

        #region Public Methods


        /// <summary>
        /// Looks up one row by key in the database named by idDb. The key is passed as object and
        /// handed to AddWhereUguale unchanged. If the query returns several rows, only the first is
        /// returned. An empty result gives null, so callers must check for null before using the
        /// object.
        /// </summary>
        public static tabcauc GetByPk(object par_tb_codcauc, string idDb) {
			tabcauc_Query objSearch = new tabcauc_Query();
            // Filters on the column name as a literal string, the same name as Columns.tb_codcauc.
            objSearch.AddWhereUguale("tb_codcauc", par_tb_codcauc);
			tabcauc_Collection obj = objSearch.GetCollection(idDb);
            // Count 0 means no matching row, and the method returns null rather than throwing.
            if (obj.Count > 0)
                return obj[0];
            else
                return null;
		
		}

        /// <summary>
        /// Reads every row of tabcauc from the database named by idDb, in the order the server
        /// returns them, since the query has no ORDER BY.
        /// </summary>
        public static tabcauc_Collection GetAllCollection(string idDb) {
            return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM tabcauc "), idDb);
		}

        /// <summary>
        /// Runs the caller's command and maps every row to a tabcauc object. The caller builds the
        /// command text; this method only sets its Connection. The command must return every column
        /// that GetByReaderRow reads. If it does not, the reader indexer throws and the error comes
        /// back wrapped in Exception.
        /// </summary>
        public static tabcauc_Collection GetByDataReader(SqlCommand cmd, string idDb) {
			tabcauc_Collection objs = new tabcauc_Collection();
			// This overload uses the connection string that BranotorSql returns for idDb. The
			// overload without idDb uses BranotorSql.ConnectionString.
			SqlConnection cn = new SqlConnection(BranotorSql.GetScringaconnessioneDbAlternativo(idDb));
			SqlDataReader rd = null;
			// The caller's command is pointed at a connection that the finally block later
			// disposes, so the command object cannot be run again as it is after this returns.
			cmd.Connection = cn;
			// The connection opens before the try block. A failure here reaches the caller as the
			// original exception, not wrapped in Exception, and the finally block does not run.
			cn.Open();
			// True only until the first row is read, so the paging total is taken from the first
			// row alone.
			bool prima = true; 
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					// Rows of a paged query all carry the same total, so reading it once per
					// result is enough. Later rows skip the lookup.
					if (prima)
					{
						prima = false;
						try
						{
							// Reads an optional total-count column. When the query has no such
							// column, the indexer throws, and the empty catch leaves
							// TotaleRighePerPaginazione unchanged. The cast also throws unless the
							// value is a boxed int, so a bigint total is ignored in the same way.
							objs.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch{}
					}
					{
						// Every row, including the first one, is mapped and added, so the
						// collection's count equals the rows read.
						objs.Add(GetByReaderRow(rd));
					}
				}
			}
			catch (System.Data.SqlClient.SqlException exc)
			{
				// Both catch blocks wrap the error in a plain Exception with the same message and
				// keep the original as InnerException. Callers that catch SqlException directly
				// will not see it; they must look at the inner exception.
				throw new Exception(exc.Message, exc);
			}
			catch (Exception exc)
			{
				throw new Exception(exc.Message, exc);	
			}
			finally
            {
                if (rd != null)
                {
                    if (!rd.IsClosed)
                        rd.Close();
                }
                // Runs whether or not mapping failed, so the connection is closed and disposed on
                // every path after Open succeeded.
                cn.Close();
                cn.Dispose();
			}
			// Returns an empty collection, not null, when the query yields no rows.
			return objs;
		}
        #endregion

        #region Proprieta' Public
        /// <summary>
        /// Plain get and set for the key. Changing it on an object loaded from the database makes
        /// GetUpdateCommand and GetDeleteCommand target the row with the new key.
        /// </summary>
        public System.Nullable<short> tb_codcauc
        {
            get { return _tb_codcauc; }
            set { _tb_codcauc = value; }
        }
        public string tb_descauc
        {
            get { return _tb_descauc; }
            set { _tb_descauc = value; }
        }
        public string tb_tipreg
        {
            get { return _tb_tipreg; }
            set { _tb_tipreg = value; }
        }
        public string tb_tipmov
        {
            get { return _tb_tipmov; }
            set { _tb_tipmov = value; }
        }
        public System.Nullable<int> tb_contiva
        {
            get { return _tb_contiva; }
            set { _tb_contiva = value; }
        }
        public string tb_obbddoc
        {
            get { return _tb_obbddoc; }
            set { _tb_obbddoc = value; }
        }
        public string tb_obbndoc
        {
            get { return _tb_obbndoc; }
            set { _tb_obbndoc = value; }
        }
        public string tb_obbnpro
        {
            get { return _tb_obbnpro; }
            set { _tb_obbnpro = value; }
        }
        public string tb_tcd_1
        {
            get { return _tb_tcd_1; }
            set { _tb_tcd_1 = value; }
        }
        public string tb_tcd_2
        {
            get { return _tb_tcd_2; }
            set { _tb_tcd_2 = value; }
        }
        public string tb_tcd_3
        {
            get { return _tb_tcd_3; }
            set { _tb_tcd_3 = value; }
        }
        public string tb_tcd_4
        {
            get { return _tb_tcd_4; }
            set { _tb_tcd_4 = value; }
        }
        public string tb_tcd_5
        {
            get { return _tb_tcd_5; }
            set { _tb_tcd_5 = value; }
        }
        public System.Nullable<int> tb_cd_1
        {
            get { return _tb_cd_1; }
            set { _tb_cd_1 = value; }
        }
        public System.Nullable<int> tb_cd_2
        {
            get { return _tb_cd_2; }
            set { _tb_cd_2 = value; }
        }
        public System.Nullable<int> tb_cd_3
        {
            get { return _tb_cd_3; }
            set { _tb_cd_3 = value; }
        }
        public System.Nullable<int> tb_cd_4
        {
            get { return _tb_cd_4; }
            set { _tb_cd_4 = value; }
        }
        public System.Nullable<int> tb_cd_5
        {
            get { return _tb_cd_5; }
            set { _tb_cd_5 = value; }
        }
        public string tb_tca_1
        {
            get { return _tb_tca_1; }
            set { _tb_tca_1 = value; }
        }
        public string tb_tca_2
        {
            get { return _tb_tca_2; }
            set { _tb_tca_2 = value; }
        }
        public string tb_tca_3
        {
            get { return _tb_tca_3; }
            set { _tb_tca_3 = value; }
        }
        public string tb_tca_4
        {
            get { return _tb_tca_4; }
            set { _tb_tca_4 = value; }
        }
        public string tb_tca_5
        {
            get { return _tb_tca_5; }
            set { _tb_tca_5 = value; }
        }
        public System.Nullable<int> tb_ca_1
        {
            get { return _tb_ca_1; }
            set { _tb_ca_1 = value; }
        }
        public System.Nullable<int> tb_ca_2
        {
            get { return _tb_ca_2; }
            set { _tb_ca_2 = value; }
        }
        public System.Nullable<int> tb_ca_3
        {
            get { return _tb_ca_3; }
            set { _tb_ca_3 = value; }
        }
        public System.Nullable<int> tb_ca_4
        {
            get { return _tb_ca_4; }
            set { _tb_ca_4 = value; }
        }
        public System.Nullable<int> tb_ca_5
        {
            get { return _tb_ca_5; }
            set { _tb_ca_5 = value; }
        }
        public System.Nullable<short> tb_numregi
        {
            get { return _tb_numregi; }
            set { _tb_numregi = value; }
        }
        public System.Nullable<short> tb_totmacq
        {
            get { return _tb_totmacq; }
            set { _tb_totmacq = value; }
        }
        public string tb_segnoiva
        {
            get { return _tb_segnoiva; }
            set { _tb_segnoiva = value; }
        }
        public System.Nullable<int> tb_contiva2
        {
            get { return _tb_contiva2; }
            set { _tb_contiva2 = value; }
        }
        public string tb_segnoiva2
        {
            get { return _tb_segnoiva2; }
            set { _tb_segnoiva2 = value; }
        }
        public string tb_tipreg2
        {
            get { return _tb_tipreg2; }
            set { _tb_tipreg2 = value; }
        }
        public System.Nullable<short> tb_numregi2
        {
            get { return _tb_numregi2; }
            set { _tb_numregi2 = value; }
        }
        public string tb_flcesp
        {
            get { return _tb_flcesp; }
            set { _tb_flcesp = value; }
        }
        public string tb_flriten
        {
            get { return _tb_flriten; }
            set { _tb_flriten = value; }
        }
        public string tb_flintra
        {
            get { return _tb_flintra; }
            set { _tb_flintra = value; }
        }
        public System.Nullable<short> tb_caumovc
        {
            get { return _tb_caumovc; }
            set { _tb_caumovc = value; }
        }
        public string tb_tcd_6
        {
            get { return _tb_tcd_6; }
            set { _tb_tcd_6 = value; }
        }
        public string tb_tcd_7
        {
            get { return _tb_tcd_7; }
            set { _tb_tcd_7 = value; }
        }
        public string tb_tcd_8
        {
            get { return _tb_tcd_8; }
            set { _tb_tcd_8 = value; }
        }
        public string tb_tcd_9
        {
            get { return _tb_tcd_9; }
            set { _tb_tcd_9 = value; }
        }
        public string tb_tcd_10
        {
            get { return _tb_tcd_10; }
            set { _tb_tcd_10 = value; }
        }
        public System.Nullable<int> tb_cd_6
        {
            get { return _tb_cd_6; }
            set { _tb_cd_6 = value; }
        }
        public System.Nullable<int> tb_cd_7
        {
            get { return _tb_cd_7; }
            set { _tb_cd_7 = value; }
        }
        public System.Nullable<int> tb_cd_8
        {
            get { return _tb_cd_8; }
            set { _tb_cd_8 = value; }
        }
        public System.Nullable<int> tb_cd_9
        {
            get { return _tb_cd_9; }
            set { _tb_cd_9 = value; }
        }
        public System.Nullable<int> tb_cd_10
        {
            get { return _tb_cd_10; }
            set { _tb_cd_10 = value; }
        }
        public string tb_tca_6
        {
            get { return _tb_tca_6; }
            set { _tb_tca_6 = value; }
        }
        public string tb_tca_7
        {
            get { return _tb_tca_7; }
            set { _tb_tca_7 = value; }
        }
        public string tb_tca_8
        {
            get { return _tb_tca_8; }
            set { _tb_tca_8 = value; }
        }
        public string tb_tca_9
        {
            get { return _tb_tca_9; }
            set { _tb_tca_9 = value; }
        }
        public string tb_tca_10
        {
            get { return _tb_tca_10; }
            set { _tb_tca_10 = value; }
        }
        public System.Nullable<int> tb_ca_6
        {
            get { return _tb_ca_6; }
            set { _tb_ca_6 = value; }
        }
        public System.Nullable<int> tb_ca_7
        {
            get { return _tb_ca_7; }
            set { _tb_ca_7 = value; }
        }
        public System.Nullable<int> tb_ca_8
        {
            get { return _tb_ca_8; }
            set { _tb_ca_8 = value; }
        }
        public System.Nullable<int> tb_ca_9
        {
            get { return _tb_ca_9; }
            set { _tb_ca_9 = value; }
        }
        public System.Nullable<int> tb_ca_10
        {
            get { return _tb_ca_10; }
            set { _tb_ca_10 = value; }
        }
        public string tb_gestdtciva
        {
            get { return _tb_gestdtciva; }
            set { _tb_gestdtciva = value; }
        }
        public System.Nullable<short> tb_ccontriva
        {
            get { return _tb_ccontriva; }
            set { _tb_ccontriva = value; }
        }
        public System.Nullable<short> tb_ccontriva2
        {
            get { return _tb_ccontriva2; }
            set { _tb_ccontriva2 = value; }
        }
        public System.Nullable<short> tb_caucsec
        {
            get { return _tb_caucsec; }
            set { _tb_caucsec = value; }
        }
        public string tb_tipcont
        {
            get { return _tb_tipcont; }
            set { _tb_tipcont = value; }
        }
        public string tb_pnint
        {
            get { return _tb_pnint; }
            set { _tb_pnint = value; }
        }
        public string tb_tipuso
        {
            get { return _tb_tipuso; }
            set { _tb_tipuso = value; }
        }
        public string tb_prisec
        {
            get { return _tb_prisec; }
            set { _tb_prisec = value; }
        }
        public System.Nullable<short> tb_codcause
        {
            get { return _tb_codcause; }
            set { _tb_codcause = value; }
        }
        public System.Nullable<short> tb_codcaupse
        {
            get { return _tb_codcaupse; }
            set { _tb_codcaupse = value; }
        }
        public System.Nullable<short> tb_codcaupor
        {
            get { return _tb_codcaupor; }
            set { _tb_codcaupor = value; }
        }
        public string tb_tdociva
        {
            get { return _tb_tdociva; }
            set { _tb_tdociva = value; }
        }
        public string tb_stlg
        {
            get { return _tb_stlg; }
            set { _tb_stlg = value; }
        }
        public string tb_seqobb
        {
            get { return _tb_seqobb; }
            set { _tb_seqobb = value; }
        }
        public string tb_codcaucal
        {
            get { return _tb_codcaucal; }
            set { _tb_codcaucal = value; }
        }
        public string tb_codpcon
        {
            get { return _tb_codpcon; }
            set { _tb_codpcon = value; }
        }
        /// <summary>
        /// Raw date access. Setting null here writes DBNull on the next insert or update.
        /// </summary>
        public System.Nullable<DateTime> tb_cdatini
        {
            get { return _tb_cdatini; }
            set { _tb_cdatini = value; }
        }
        /// <summary>
        /// This is a string view of tb_cdatini through BranotorConvert. Setting it replaces the date
        /// with the parsed value, or with null when parsing fails as BranotorConvert decides.
        /// </summary>
        public string tb_cdatini_Str
        {
            get { return BranotorConvert.ToDataString(_tb_cdatini); }
            set { _tb_cdatini = BranotorConvert.ToDatetimeOrNull(value); }
        }
        public System.Nullable<DateTime> tb_cdatfin
        {
            get { return _tb_cdatfin; }
            set { _tb_cdatfin = value; }
        }
        /// <summary>
        /// Works the same way as tb_cdatini_Str, but reads and writes _tb_cdatfin.
        /// </summary>
        public string tb_cdatfin_Str
        {
            get { return BranotorConvert.ToDataString(_tb_cdatfin); }
            set { _tb_cdatfin = BranotorConvert.ToDatetimeOrNull(value); }
        }


        /// <summary>
        /// Non-nullable view of the key for callers that need a plain short. The nullable short
        /// goes through Convert.ToInt16(object), which returns 0 when the field is null.
        /// </summary>
        public short NN_tb_codcauc
        {
            get
            {
                try
                {
                    // Converts a value that is already a short, so for a present value this only
                    // unboxes it. For null, the result is 0.
                    return System.Convert.ToInt16(_tb_codcauc);
                }
                catch
                {
                    // Fallback if the conversion throws. It gives the same 0 that null already
                    // produces, so 0 can mean either a stored 0 or a missing value.
                    return 0;
                }
            }
        }
        /// <summary>
        /// Plain int view of tb_contiva. Null gives 0 through Convert.ToInt32(object), so a stored
        /// 0 and null look the same to callers.
        /// </summary>
        public int NN_tb_contiva
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_contiva);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Plain int view of tb_cd_1. The NN_tb_cd_ and NN_tb_ca_ getters below all follow this
        /// pattern: null or a failed conversion gives 0.
        /// </summary>
        public int NN_tb_cd_1
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_cd_1);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_cd_2
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_cd_2);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_cd_3
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_cd_3);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_cd_4
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_cd_4);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_cd_5
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_cd_5);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Plain int view of tb_ca_1. It uses the same null-to-0 rule as NN_tb_cd_1.
        /// </summary>
        public int NN_tb_ca_1
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_ca_1);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_ca_2
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_ca_2);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_ca_3
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_ca_3);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_ca_4
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_ca_4);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_ca_5
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_ca_5);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Plain short view of tb_numregi. The short NN_ getters below, for tb_totmacq,
        /// tb_numregi2, tb_caumovc, tb_ccontriva, tb_ccontriva2, tb_caucsec, tb_codcause,
        /// tb_codcaupse and tb_codcaupor, use the same null-to-0 rule.
        /// </summary>
        public short NN_tb_numregi
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_tb_numregi);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_tb_totmacq
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_tb_totmacq);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_contiva2
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_contiva2);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_tb_numregi2
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_tb_numregi2);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_tb_caumovc
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_tb_caumovc);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_cd_6
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_cd_6);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_cd_7
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_cd_7);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_cd_8
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_cd_8);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_cd_9
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_cd_9);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_cd_10
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_cd_10);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_ca_6
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_ca_6);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_ca_7
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_ca_7);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_ca_8
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_ca_8);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_ca_9
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_ca_9);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_tb_ca_10
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_tb_ca_10);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_tb_ccontriva
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_tb_ccontriva);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_tb_ccontriva2
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_tb_ccontriva2);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_tb_caucsec
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_tb_caucsec);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_tb_codcause
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_tb_codcause);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_tb_codcaupse
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_tb_codcaupse);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public short NN_tb_codcaupor
        {
            get
            {
                try
                {
                    return System.Convert.ToInt16(_tb_codcaupor);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Non-nullable view of tb_cdatini. A present date is returned unchanged.
        /// </summary>
        public DateTime NN_tb_cdatini
        {
            get
            {
                try
                {
                    // The nullable DateTime is passed to Convert.ToDateTime(object). For null,
                    // that overload returns DateTime.MinValue, not the date in the catch below.
                    return System.Convert.ToDateTime(_tb_cdatini);
                }
                catch
                {
                    // Reached only when Convert.ToDateTime throws. It returns the same early date
                    // the constructor stores in _tb_cdatini.
                    return new System.DateTime(1900,1,1);
                }
            }
        }
        /// <summary>
        /// Non-nullable view of tb_cdatfin. Null gives DateTime.MinValue through
        /// Convert.ToDateTime(object), and a throwing conversion gives the early date in the catch.
        /// Neither matches the late default the constructor stores for this field.
        /// </summary>
        public DateTime NN_tb_cdatfin
        {
            get
            {
                try
                {
                    return System.Convert.ToDateTime(_tb_cdatfin);
                }
                catch
                {
                    return new System.DateTime(1900,1,1);
                }
            }
        }
        /// <summary>
        /// Callers can set this by hand, for example to true so that Save inserts a copy of a
        /// loaded row under a new key. Save trusts the flag and does not check whether a row
        /// exists.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return _IsNew;
            }
            set
            {
                _IsNew = value;
            }
        }


		#endregion

		#region Costruttori

		/// <summary>
		/// Sets the values a new row gets when the caller does not assign them. GetByReaderRow also
		/// starts from these values, so a DBNull column on read leaves the default here, not null.
		/// tb_codcauc, tb_descauc and tb_codcaucal get no default and stay null.
		/// </summary>
		public tabcauc()
		{
			// Marks the object as not yet stored, so the first Save runs an INSERT.
			_IsNew=true;
			
			// A single space, not an empty string or null, so the column gets a one-character
			// value that Verifica accepts.
			_tb_tipreg=" ";
			
			_tb_tipmov=" ";
			
			// Numeric defaults are 0, not null, so AddParameters binds 0 instead of DBNull for
			// numeric fields the caller leaves alone.
			_tb_contiva=0;
			
			// "N" is stored as text. Nothing in this class interprets the value; Verifica only
			// checks its length.
			_tb_obbddoc="N";
			
			_tb_obbndoc="N";
			
			_tb_obbnpro="N";
			
			_tb_tcd_1=" ";
			
			_tb_tcd_2=" ";
			
			_tb_tcd_3=" ";
			
			_tb_tcd_4=" ";
			
			_tb_tcd_5=" ";
			
			_tb_cd_1=0;
			
			_tb_cd_2=0;
			
			_tb_cd_3=0;
			
			_tb_cd_4=0;
			
			_tb_cd_5=0;
			
			_tb_tca_1=" ";
			
			_tb_tca_2=" ";
			
			_tb_tca_3=" ";
			
			_tb_tca_4=" ";
			
			_tb_tca_5=" ";
			
			_tb_ca_1=0;
			
			_tb_ca_2=0;
			
			_tb_ca_3=0;
			
			_tb_ca_4=0;
			
			_tb_ca_5=0;
			
			_tb_numregi=0;
			
			_tb_totmacq=0;
			
			_tb_segnoiva=" ";
			
			_tb_contiva2=0;
			
			_tb_segnoiva2=" ";
			
			_tb_tipreg2=" ";
			
			_tb_numregi2=0;
			
			_tb_flcesp="N";
			
			_tb_flriten="N";
			
			_tb_flintra="N";
			
			_tb_caumovc=0;
			
			_tb_tcd_6=" ";
			
			_tb_tcd_7=" ";
			
			_tb_tcd_8=" ";
			
			_tb_tcd_9=" ";
			
			_tb_tcd_10=" ";
			
			_tb_cd_6=0;
			
			_tb_cd_7=0;
			
			_tb_cd_8=0;
			
			_tb_cd_9=0;
			
			_tb_cd_10=0;
			
			_tb_tca_6=" ";
			
			_tb_tca_7=" ";
			
			_tb_tca_8=" ";
			
			_tb_tca_9=" ";
			
			_tb_tca_10=" ";
			
			_tb_ca_6=0;
			
			_tb_ca_7=0;
			
			_tb_ca_8=0;
			
			_tb_ca_9=0;
			
			_tb_ca_10=0;
			
			_tb_gestdtciva=" ";
			
			_tb_ccontriva=0;
			
			_tb_ccontriva2=0;
			
			_tb_caucsec=0;
			
			// A one-character string "0", not a number. The column is bound as VarChar.
			_tb_tipcont="0";
			
			// Single-letter default, stored as given. Verifica allows it because it is one
			// character long.
			_tb_pnint="E";
			
			// The string "3" is stored as text. This class attaches no meaning to it.
			_tb_tipuso="3";
			
			_tb_prisec="S";
			
			_tb_codcause=0;
			
			_tb_codcaupse=0;
			
			_tb_codcaupor=0;
			
			_tb_tdociva="0";
			
			_tb_stlg="S";
			
			_tb_seqobb="N";
			
			// A single space. Verifica allows up to 12 characters here.
			_tb_codpcon=" ";
			
			// The string is day-first, and the it-IT culture reads it as day, then month, then
			// year. Parsing it with a month-first culture would swap or reject the parts. The same
			// early date is the fallback in NN_tb_cdatini.
			_tb_cdatini=Convert.ToDateTime("01/01/1900",new CultureInfo("it-IT",false));

			// Parsed day-first with it-IT. The first field, 31, is only valid as a day, so a
			// month-first culture would throw a FormatException here.
			_tb_cdatfin=Convert.ToDateTime("31/12/2099",new CultureInfo("it-IT",false));

		}

        #endregion
        #region Proprieta' static

        /// <summary>
        /// Builds one object from the reader's current row. It starts from a new object, so every
        /// DBNull column keeps the constructor default. For example, a DBNull tb_tipreg stays a
        /// single space, and a DBNull tb_cdatini keeps the early default date. Each column is read
        /// by name, so column order in the result does not matter, but a missing column makes the
        /// indexer throw.
        /// </summary>
        private static tabcauc GetByReaderRow(SqlDataReader rd)
		{
			tabcauc obj = new tabcauc();


			// DBNull.Value is a single shared instance, so this reference comparison against the
			// boxed column value tells DBNull apart from real values.
			if(rd["tb_codcauc"] != System.DBNull.Value)
			    obj.tb_codcauc= Convert.ToInt16(rd["tb_codcauc"]);
			
			if(rd["tb_descauc"] != System.DBNull.Value)
			    obj.tb_descauc= Convert.ToString(rd["tb_descauc"]);
			
			if(rd["tb_tipreg"] != System.DBNull.Value)
			    obj.tb_tipreg= Convert.ToString(rd["tb_tipreg"]);
			
			if(rd["tb_tipmov"] != System.DBNull.Value)
			    obj.tb_tipmov= Convert.ToString(rd["tb_tipmov"]);
			
			// Convert.ToInt32 accepts any numeric column type that fits. A value outside the int
			// range throws OverflowException, which GetByDataReader wraps.
			if(rd["tb_contiva"] != System.DBNull.Value)
			    obj.tb_contiva= Convert.ToInt32(rd["tb_contiva"]);
			
			if(rd["tb_obbddoc"] != System.DBNull.Value)
			    obj.tb_obbddoc= Convert.ToString(rd["tb_obbddoc"]);
			
			if(rd["tb_obbndoc"] != System.DBNull.Value)
			    obj.tb_obbndoc= Convert.ToString(rd["tb_obbndoc"]);
			
			if(rd["tb_obbnpro"] != System.DBNull.Value)
			    obj.tb_obbnpro= Convert.ToString(rd["tb_obbnpro"]);
			
			if(rd["tb_tcd_1"] != System.DBNull.Value)
			    obj.tb_tcd_1= Convert.ToString(rd["tb_tcd_1"]);
			
			if(rd["tb_tcd_2"] != System.DBNull.Value)
			    obj.tb_tcd_2= Convert.ToString(rd["tb_tcd_2"]);
			
			if(rd["tb_tcd_3"] != System.DBNull.Value)
			    obj.tb_tcd_3= Convert.ToString(rd["tb_tcd_3"]);
			
			if(rd["tb_tcd_4"] != System.DBNull.Value)
			    obj.tb_tcd_4= Convert.ToString(rd["tb_tcd_4"]);
			
			if(rd["tb_tcd_5"] != System.DBNull.Value)
			    obj.tb_tcd_5= Convert.ToString(rd["tb_tcd_5"]);
			
			if(rd["tb_cd_1"] != System.DBNull.Value)
			    obj.tb_cd_1= Convert.ToInt32(rd["tb_cd_1"]);
			
			if(rd["tb_cd_2"] != System.DBNull.Value)
			    obj.tb_cd_2= Convert.ToInt32(rd["tb_cd_2"]);
			
			if(rd["tb_cd_3"] != System.DBNull.Value)
			    obj.tb_cd_3= Convert.ToInt32(rd["tb_cd_3"]);
			
			if(rd["tb_cd_4"] != System.DBNull.Value)
			    obj.tb_cd_4= Convert.ToInt32(rd["tb_cd_4"]);
			
			if(rd["tb_cd_5"] != System.DBNull.Value)
			    obj.tb_cd_5= Convert.ToInt32(rd["tb_cd_5"]);
			
			if(rd["tb_tca_1"] != System.DBNull.Value)
			    obj.tb_tca_1= Convert.ToString(rd["tb_tca_1"]);
			
			if(rd["tb_tca_2"] != System.DBNull.Value)
			    obj.tb_tca_2= Convert.ToString(rd["tb_tca_2"]);
			
			if(rd["tb_tca_3"] != System.DBNull.Value)
			    obj.tb_tca_3= Convert.ToString(rd["tb_tca_3"]);
			
			if(rd["tb_tca_4"] != System.DBNull.Value)
			    obj.tb_tca_4= Convert.ToString(rd["tb_tca_4"]);
			
			if(rd["tb_tca_5"] != System.DBNull.Value)
			    obj.tb_tca_5= Convert.ToString(rd["tb_tca_5"]);
			
			if(rd["tb_ca_1"] != System.DBNull.Value)
			    obj.tb_ca_1= Convert.ToInt32(rd["tb_ca_1"]);
			
			if(rd["tb_ca_2"] != System.DBNull.Value)
			    obj.tb_ca_2= Convert.ToInt32(rd["tb_ca_2"]);
			
			if(rd["tb_ca_3"] != System.DBNull.Value)
			    obj.tb_ca_3= Convert.ToInt32(rd["tb_ca_3"]);
			
			if(rd["tb_ca_4"] != System.DBNull.Value)
			    obj.tb_ca_4= Convert.ToInt32(rd["tb_ca_4"]);
			
			if(rd["tb_ca_5"] != System.DBNull.Value)
			    obj.tb_ca_5= Convert.ToInt32(rd["tb_ca_5"]);
			
			// Short columns go through Convert.ToInt16, which throws OverflowException for values
			// beyond the short range of -32768 to 32767.
			if(rd["tb_numregi"] != System.DBNull.Value)
			    obj.tb_numregi= Convert.ToInt16(rd["tb_numregi"]);
			
			if(rd["tb_totmacq"] != System.DBNull.Value)
			    obj.tb_totmacq= Convert.ToInt16(rd["tb_totmacq"]);
			
			if(rd["tb_segnoiva"] != System.DBNull.Value)
			    obj.tb_segnoiva= Convert.ToString(rd["tb_segnoiva"]);
			
			if(rd["tb_contiva2"] != System.DBNull.Value)
			    obj.tb_contiva2= Convert.ToInt32(rd["tb_contiva2"]);
			
			if(rd["tb_segnoiva2"] != System.DBNull.Value)
			    obj.tb_segnoiva2= Convert.ToString(rd["tb_segnoiva2"]);
			
			if(rd["tb_tipreg2"] != System.DBNull.Value)
			    obj.tb_tipreg2= Convert.ToString(rd["tb_tipreg2"]);
			
			if(rd["tb_numregi2"] != System.DBNull.Value)
			    obj.tb_numregi2= Convert.ToInt16(rd["tb_numregi2"]);
			
			if(rd["tb_flcesp"] != System.DBNull.Value)
			    obj.tb_flcesp= Convert.ToString(rd["tb_flcesp"]);
			
			if(rd["tb_flriten"] != System.DBNull.Value)
			    obj.tb_flriten= Convert.ToString(rd["tb_flriten"]);
			
			if(rd["tb_flintra"] != System.DBNull.Value)
			    obj.tb_flintra= Convert.ToString(rd["tb_flintra"]);
			
			if(rd["tb_caumovc"] != System.DBNull.Value)
			    obj.tb_caumovc= Convert.ToInt16(rd["tb_caumovc"]);
			
			if(rd["tb_tcd_6"] != System.DBNull.Value)
			    obj.tb_tcd_6= Convert.ToString(rd["tb_tcd_6"]);
			
			if(rd["tb_tcd_7"] != System.DBNull.Value)
			    obj.tb_tcd_7= Convert.ToString(rd["tb_tcd_7"]);
			
			if(rd["tb_tcd_8"] != System.DBNull.Value)
			    obj.tb_tcd_8= Convert.ToString(rd["tb_tcd_8"]);
			
			if(rd["tb_tcd_9"] != System.DBNull.Value)
			    obj.tb_tcd_9= Convert.ToString(rd["tb_tcd_9"]);
			
			if(rd["tb_tcd_10"] != System.DBNull.Value)
			    obj.tb_tcd_10= Convert.ToString(rd["tb_tcd_10"]);
			
			if(rd["tb_cd_6"] != System.DBNull.Value)
			    obj.tb_cd_6= Convert.ToInt32(rd["tb_cd_6"]);
			
			if(rd["tb_cd_7"] != System.DBNull.Value)
			    obj.tb_cd_7= Convert.ToInt32(rd["tb_cd_7"]);
			
			if(rd["tb_cd_8"] != System.DBNull.Value)
			    obj.tb_cd_8= Convert.ToInt32(rd["tb_cd_8"]);
			
			if(rd["tb_cd_9"] != System.DBNull.Value)
			    obj.tb_cd_9= Convert.ToInt32(rd["tb_cd_9"]);
			
			if(rd["tb_cd_10"] != System.DBNull.Value)
			    obj.tb_cd_10= Convert.ToInt32(rd["tb_cd_10"]);
			
			if(rd["tb_tca_6"] != System.DBNull.Value)
			    obj.tb_tca_6= Convert.ToString(rd["tb_tca_6"]);
			
			if(rd["tb_tca_7"] != System.DBNull.Value)
			    obj.tb_tca_7= Convert.ToString(rd["tb_tca_7"]);
			
			if(rd["tb_tca_8"] != System.DBNull.Value)
			    obj.tb_tca_8= Convert.ToString(rd["tb_tca_8"]);
			
			if(rd["tb_tca_9"] != System.DBNull.Value)
			    obj.tb_tca_9= Convert.ToString(rd["tb_tca_9"]);
			
			if(rd["tb_tca_10"] != System.DBNull.Value)
			    obj.tb_tca_10= Convert.ToString(rd["tb_tca_10"]);
			
			if(rd["tb_ca_6"] != System.DBNull.Value)
			    obj.tb_ca_6= Convert.ToInt32(rd["tb_ca_6"]);
			
			if(rd["tb_ca_7"] != System.DBNull.Value)
			    obj.tb_ca_7= Convert.ToInt32(rd["tb_ca_7"]);
			
			if(rd["tb_ca_8"] != System.DBNull.Value)
			    obj.tb_ca_8= Convert.ToInt32(rd["tb_ca_8"]);
			
			if(rd["tb_ca_9"] != System.DBNull.Value)
			    obj.tb_ca_9= Convert.ToInt32(rd["tb_ca_9"]);
			
			if(rd["tb_ca_10"] != System.DBNull.Value)
			    obj.tb_ca_10= Convert.ToInt32(rd["tb_ca_10"]);
			
			if(rd["tb_gestdtciva"] != System.DBNull.Value)
			    obj.tb_gestdtciva= Convert.ToString(rd["tb_gestdtciva"]);
			
			if(rd["tb_ccontriva"] != System.DBNull.Value)
			    obj.tb_ccontriva= Convert.ToInt16(rd["tb_ccontriva"]);
			
			if(rd["tb_ccontriva2"] != System.DBNull.Value)
			    obj.tb_ccontriva2= Convert.ToInt16(rd["tb_ccontriva2"]);
			
			if(rd["tb_caucsec"] != System.DBNull.Value)
			    obj.tb_caucsec= Convert.ToInt16(rd["tb_caucsec"]);
			
			if(rd["tb_tipcont"] != System.DBNull.Value)
			    obj.tb_tipcont= Convert.ToString(rd["tb_tipcont"]);
			
			if(rd["tb_pnint"] != System.DBNull.Value)
			    obj.tb_pnint= Convert.ToString(rd["tb_pnint"]);
			
			if(rd["tb_tipuso"] != System.DBNull.Value)
			    obj.tb_tipuso= Convert.ToString(rd["tb_tipuso"]);
			
			if(rd["tb_prisec"] != System.DBNull.Value)
			    obj.tb_prisec= Convert.ToString(rd["tb_prisec"]);
			
			if(rd["tb_codcause"] != System.DBNull.Value)
			    obj.tb_codcause= Convert.ToInt16(rd["tb_codcause"]);
			
			if(rd["tb_codcaupse"] != System.DBNull.Value)
			    obj.tb_codcaupse= Convert.ToInt16(rd["tb_codcaupse"]);
			
			if(rd["tb_codcaupor"] != System.DBNull.Value)
			    obj.tb_codcaupor= Convert.ToInt16(rd["tb_codcaupor"]);
			
			if(rd["tb_tdociva"] != System.DBNull.Value)
			    obj.tb_tdociva= Convert.ToString(rd["tb_tdociva"]);
			
			if(rd["tb_stlg"] != System.DBNull.Value)
			    obj.tb_stlg= Convert.ToString(rd["tb_stlg"]);
			
			if(rd["tb_seqobb"] != System.DBNull.Value)
			    obj.tb_seqobb= Convert.ToString(rd["tb_seqobb"]);
			
			// The length is not checked on read, so a longer stored value loads fine but fails
			// Verifica on the next insert or update.
			if(rd["tb_codcaucal"] != System.DBNull.Value)
			    obj.tb_codcaucal= Convert.ToString(rd["tb_codcaucal"]);
			
			if(rd["tb_codpcon"] != System.DBNull.Value)
			    obj.tb_codpcon= Convert.ToString(rd["tb_codpcon"]);
			
			// A non-DBNull value replaces the constructor default. A DBNull date keeps the default
			// rather than becoming null.
			if(rd["tb_cdatini"] != System.DBNull.Value)
			    obj.tb_cdatini= Convert.ToDateTime(rd["tb_cdatini"]);
			
			if(rd["tb_cdatfin"] != System.DBNull.Value)
			    obj.tb_cdatfin= Convert.ToDateTime(rd["tb_cdatfin"]);
			

			// Marks the object as stored, so a later Save runs an UPDATE keyed on tb_codcauc.
			obj.IsNew=false;
			return obj;
		}

        /// <summary>
        /// Reads all rows through the default connection string, unordered.
        /// </summary>
        public static tabcauc_Collection GetAllCollection() {
            return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM tabcauc "));
		}
        /// <summary>
        /// Reads all rows ordered by the caller's column list. The list is checked by
        /// ControllaOrdinamento before it is joined into the SQL text, and a rejected list throws
        /// ArgumentException before any connection opens.
        /// </summary>
        public static tabcauc_Collection GetAllCollection_Ord(string ColsOrder) {
            // The checked list is pasted into the statement as it is. For example, "tb_descauc
            // DESC" gives SELECT * FROM tabcauc ORDER BY tb_descauc DESC, and an unknown column
            // name passes the check but fails on the server.
            return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM tabcauc ORDER BY " + ControllaOrdinamento(ColsOrder) + " "));
		}
        /// <summary>
        /// The DataTable variants go through BranotorSql.ExecuteReader on its own connection, not
        /// through GetByReaderRow, so column defaults are not applied.
        /// </summary>
        public static System.Data.DataTable GetAllDatatable()
        {
            System.Data.DataTable dt =  BranotorSql.ExecuteReader("SELECT * FROM tabcauc");
            return dt;
        }
        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            // Uses the same order-list check as GetAllCollection_Ord, so the same strings are
            // accepted or rejected.
            System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM tabcauc ORDER BY " + ControllaOrdinamento(ColsOrder) + " ");
            return dt;
        }


        /// <summary>
        /// Same mapping loop as the idDb overload: a paging total read once from the first row, one
        /// object per row, errors wrapped in Exception, and the reader and connection released in
        /// finally.
        /// </summary>
        public static tabcauc_Collection GetByDataReader(SqlCommand cmd) {
            tabcauc_Collection objs = new tabcauc_Collection();
            // This overload uses the default BranotorSql.ConnectionString. GetByPk and
            // GetAllCollection without idDb also read through it.
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection=cn;
            cn.Open();
            bool prima = true; 
            try{
                rd = cmd.ExecuteReader();

		        while(rd.Read())
                {
                    // The flag stops the optional total-count lookup, and its empty catch, after
                    // the first row.
                    if (prima)
                    {
                        prima = false;
                        try {
                            // Missing or non-int totals are ignored by the empty catch, leaving
                            // the collection's default value.
                            objs.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        } catch {
                        }
                    }

					objs.Add(GetByReaderRow(rd));
                }
            } catch (System.Data.SqlClient.SqlException exc) {
                // The message is copied, and the SqlException stays reachable as InnerException.
                throw new Exception(exc.Message, exc);
            } catch (Exception exc) {
                throw new Exception(exc.Message, exc);	
            }finally{
                    // The reader is null when ExecuteReader itself failed, so the null test runs
                    // before the IsClosed test.
                    if(rd != null && !rd.IsClosed)
                        rd.Close();
                    cn.Close();
                    cn.Dispose();
						}
            return objs;
            }

        /// <summary>
        /// Key lookup through the default connection. As in the idDb overload, the first match is
        /// returned and null means no row.
        /// </summary>
        public static tabcauc GetByPk(object par_tb_codcauc) {
            tabcauc_Query objSearch = new tabcauc_Query();
            objSearch.AddWhereUguale("tb_codcauc",par_tb_codcauc);
            tabcauc_Collection objs = objSearch.GetCollection();
            if(objs.Count>0)
                return objs[0];
            else
                return null;
		
		}
		#endregion
		#region metodi comandi
		
		private void AddParameters(SqlCommand cmd)
		{
            // Nullable value types compare to null by HasValue, so this branch covers the unset
            // key.
            if (_tb_codcauc == null)
            {
                // DBNull.Value makes SQL Server store NULL. Passing C# null as a parameter value
                // would instead make SqlClient omit the value.
                SqlParameter par_tb_codcauc = new SqlParameter("@tb_codcauc", System.DBNull.Value);
                par_tb_codcauc.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_codcauc);
            }
            else
            {
                // The boxed short is sent as SmallInt. The explicit type keeps the parameter type
                // fixed whatever the value is.
                SqlParameter par_tb_codcauc = new SqlParameter("@tb_codcauc", _tb_codcauc);
                par_tb_codcauc.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_codcauc);
            }
            // Strings are sent as VarChar with no size set, so the length checks in Verifica are
            // what keep values within the column widths.
            if (_tb_descauc == null)
            {
                SqlParameter par_tb_descauc = new SqlParameter("@tb_descauc", System.DBNull.Value);
                par_tb_descauc.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_descauc);
            }
            else
            {
                SqlParameter par_tb_descauc = new SqlParameter("@tb_descauc", _tb_descauc);
                par_tb_descauc.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_descauc);
            }
            if (_tb_tipreg == null)
            {
                SqlParameter par_tb_tipreg = new SqlParameter("@tb_tipreg", System.DBNull.Value);
                par_tb_tipreg.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tipreg);
            }
            else
            {
                SqlParameter par_tb_tipreg = new SqlParameter("@tb_tipreg", _tb_tipreg);
                par_tb_tipreg.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tipreg);
            }
            if (_tb_tipmov == null)
            {
                SqlParameter par_tb_tipmov = new SqlParameter("@tb_tipmov", System.DBNull.Value);
                par_tb_tipmov.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tipmov);
            }
            else
            {
                SqlParameter par_tb_tipmov = new SqlParameter("@tb_tipmov", _tb_tipmov);
                par_tb_tipmov.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tipmov);
            }
            // Int columns use SqlDbType.Int. A default of 0 from the constructor takes the else
            // branch, not DBNull.
            if (_tb_contiva == null)
            {
                SqlParameter par_tb_contiva = new SqlParameter("@tb_contiva", System.DBNull.Value);
                par_tb_contiva.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_contiva);
            }
            else
            {
                SqlParameter par_tb_contiva = new SqlParameter("@tb_contiva", _tb_contiva);
                par_tb_contiva.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_contiva);
            }
            if (_tb_obbddoc == null)
            {
                SqlParameter par_tb_obbddoc = new SqlParameter("@tb_obbddoc", System.DBNull.Value);
                par_tb_obbddoc.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_obbddoc);
            }
            else
            {
                SqlParameter par_tb_obbddoc = new SqlParameter("@tb_obbddoc", _tb_obbddoc);
                par_tb_obbddoc.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_obbddoc);
            }
            if (_tb_obbndoc == null)
            {
                SqlParameter par_tb_obbndoc = new SqlParameter("@tb_obbndoc", System.DBNull.Value);
                par_tb_obbndoc.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_obbndoc);
            }
            else
            {
                SqlParameter par_tb_obbndoc = new SqlParameter("@tb_obbndoc", _tb_obbndoc);
                par_tb_obbndoc.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_obbndoc);
            }
            if (_tb_obbnpro == null)
            {
                SqlParameter par_tb_obbnpro = new SqlParameter("@tb_obbnpro", System.DBNull.Value);
                par_tb_obbnpro.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_obbnpro);
            }
            else
            {
                SqlParameter par_tb_obbnpro = new SqlParameter("@tb_obbnpro", _tb_obbnpro);
                par_tb_obbnpro.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_obbnpro);
            }
            if (_tb_tcd_1 == null)
            {
                SqlParameter par_tb_tcd_1 = new SqlParameter("@tb_tcd_1", System.DBNull.Value);
                par_tb_tcd_1.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_1);
            }
            else
            {
                SqlParameter par_tb_tcd_1 = new SqlParameter("@tb_tcd_1", _tb_tcd_1);
                par_tb_tcd_1.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_1);
            }
            if (_tb_tcd_2 == null)
            {
                SqlParameter par_tb_tcd_2 = new SqlParameter("@tb_tcd_2", System.DBNull.Value);
                par_tb_tcd_2.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_2);
            }
            else
            {
                SqlParameter par_tb_tcd_2 = new SqlParameter("@tb_tcd_2", _tb_tcd_2);
                par_tb_tcd_2.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_2);
            }
            if (_tb_tcd_3 == null)
            {
                SqlParameter par_tb_tcd_3 = new SqlParameter("@tb_tcd_3", System.DBNull.Value);
                par_tb_tcd_3.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_3);
            }
            else
            {
                SqlParameter par_tb_tcd_3 = new SqlParameter("@tb_tcd_3", _tb_tcd_3);
                par_tb_tcd_3.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_3);
            }
            if (_tb_tcd_4 == null)
            {
                SqlParameter par_tb_tcd_4 = new SqlParameter("@tb_tcd_4", System.DBNull.Value);
                par_tb_tcd_4.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_4);
            }
            else
            {
                SqlParameter par_tb_tcd_4 = new SqlParameter("@tb_tcd_4", _tb_tcd_4);
                par_tb_tcd_4.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_4);
            }
            if (_tb_tcd_5 == null)
            {
                SqlParameter par_tb_tcd_5 = new SqlParameter("@tb_tcd_5", System.DBNull.Value);
                par_tb_tcd_5.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_5);
            }
            else
            {
                SqlParameter par_tb_tcd_5 = new SqlParameter("@tb_tcd_5", _tb_tcd_5);
                par_tb_tcd_5.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_5);
            }
            if (_tb_cd_1 == null)
            {
                SqlParameter par_tb_cd_1 = new SqlParameter("@tb_cd_1", System.DBNull.Value);
                par_tb_cd_1.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_1);
            }
            else
            {
                SqlParameter par_tb_cd_1 = new SqlParameter("@tb_cd_1", _tb_cd_1);
                par_tb_cd_1.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_1);
            }
            if (_tb_cd_2 == null)
            {
                SqlParameter par_tb_cd_2 = new SqlParameter("@tb_cd_2", System.DBNull.Value);
                par_tb_cd_2.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_2);
            }
            else
            {
                SqlParameter par_tb_cd_2 = new SqlParameter("@tb_cd_2", _tb_cd_2);
                par_tb_cd_2.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_2);
            }
            if (_tb_cd_3 == null)
            {
                SqlParameter par_tb_cd_3 = new SqlParameter("@tb_cd_3", System.DBNull.Value);
                par_tb_cd_3.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_3);
            }
            else
            {
                SqlParameter par_tb_cd_3 = new SqlParameter("@tb_cd_3", _tb_cd_3);
                par_tb_cd_3.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_3);
            }
            if (_tb_cd_4 == null)
            {
                SqlParameter par_tb_cd_4 = new SqlParameter("@tb_cd_4", System.DBNull.Value);
                par_tb_cd_4.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_4);
            }
            else
            {
                SqlParameter par_tb_cd_4 = new SqlParameter("@tb_cd_4", _tb_cd_4);
                par_tb_cd_4.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_4);
            }
            if (_tb_cd_5 == null)
            {
                SqlParameter par_tb_cd_5 = new SqlParameter("@tb_cd_5", System.DBNull.Value);
                par_tb_cd_5.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_5);
            }
            else
            {
                SqlParameter par_tb_cd_5 = new SqlParameter("@tb_cd_5", _tb_cd_5);
                par_tb_cd_5.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_5);
            }
            if (_tb_tca_1 == null)
            {
                SqlParameter par_tb_tca_1 = new SqlParameter("@tb_tca_1", System.DBNull.Value);
                par_tb_tca_1.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_1);
            }
            else
            {
                SqlParameter par_tb_tca_1 = new SqlParameter("@tb_tca_1", _tb_tca_1);
                par_tb_tca_1.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_1);
            }
            if (_tb_tca_2 == null)
            {
                SqlParameter par_tb_tca_2 = new SqlParameter("@tb_tca_2", System.DBNull.Value);
                par_tb_tca_2.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_2);
            }
            else
            {
                SqlParameter par_tb_tca_2 = new SqlParameter("@tb_tca_2", _tb_tca_2);
                par_tb_tca_2.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_2);
            }
            if (_tb_tca_3 == null)
            {
                SqlParameter par_tb_tca_3 = new SqlParameter("@tb_tca_3", System.DBNull.Value);
                par_tb_tca_3.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_3);
            }
            else
            {
                SqlParameter par_tb_tca_3 = new SqlParameter("@tb_tca_3", _tb_tca_3);
                par_tb_tca_3.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_3);
            }
            if (_tb_tca_4 == null)
            {
                SqlParameter par_tb_tca_4 = new SqlParameter("@tb_tca_4", System.DBNull.Value);
                par_tb_tca_4.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_4);
            }
            else
            {
                SqlParameter par_tb_tca_4 = new SqlParameter("@tb_tca_4", _tb_tca_4);
                par_tb_tca_4.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_4);
            }
            if (_tb_tca_5 == null)
            {
                SqlParameter par_tb_tca_5 = new SqlParameter("@tb_tca_5", System.DBNull.Value);
                par_tb_tca_5.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_5);
            }
            else
            {
                SqlParameter par_tb_tca_5 = new SqlParameter("@tb_tca_5", _tb_tca_5);
                par_tb_tca_5.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_5);
            }
            if (_tb_ca_1 == null)
            {
                SqlParameter par_tb_ca_1 = new SqlParameter("@tb_ca_1", System.DBNull.Value);
                par_tb_ca_1.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_1);
            }
            else
            {
                SqlParameter par_tb_ca_1 = new SqlParameter("@tb_ca_1", _tb_ca_1);
                par_tb_ca_1.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_1);
            }
            if (_tb_ca_2 == null)
            {
                SqlParameter par_tb_ca_2 = new SqlParameter("@tb_ca_2", System.DBNull.Value);
                par_tb_ca_2.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_2);
            }
            else
            {
                SqlParameter par_tb_ca_2 = new SqlParameter("@tb_ca_2", _tb_ca_2);
                par_tb_ca_2.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_2);
            }
            if (_tb_ca_3 == null)
            {
                SqlParameter par_tb_ca_3 = new SqlParameter("@tb_ca_3", System.DBNull.Value);
                par_tb_ca_3.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_3);
            }
            else
            {
                SqlParameter par_tb_ca_3 = new SqlParameter("@tb_ca_3", _tb_ca_3);
                par_tb_ca_3.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_3);
            }
            if (_tb_ca_4 == null)
            {
                SqlParameter par_tb_ca_4 = new SqlParameter("@tb_ca_4", System.DBNull.Value);
                par_tb_ca_4.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_4);
            }
            else
            {
                SqlParameter par_tb_ca_4 = new SqlParameter("@tb_ca_4", _tb_ca_4);
                par_tb_ca_4.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_4);
            }
            if (_tb_ca_5 == null)
            {
                SqlParameter par_tb_ca_5 = new SqlParameter("@tb_ca_5", System.DBNull.Value);
                par_tb_ca_5.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_5);
            }
            else
            {
                SqlParameter par_tb_ca_5 = new SqlParameter("@tb_ca_5", _tb_ca_5);
                par_tb_ca_5.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_5);
            }
            // Short fields are sent as SmallInt to match their Nullable<short> type.
            if (_tb_numregi == null)
            {
                SqlParameter par_tb_numregi = new SqlParameter("@tb_numregi", System.DBNull.Value);
                par_tb_numregi.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_numregi);
            }
            else
            {
                SqlParameter par_tb_numregi = new SqlParameter("@tb_numregi", _tb_numregi);
                par_tb_numregi.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_numregi);
            }
            if (_tb_totmacq == null)
            {
                SqlParameter par_tb_totmacq = new SqlParameter("@tb_totmacq", System.DBNull.Value);
                par_tb_totmacq.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_totmacq);
            }
            else
            {
                SqlParameter par_tb_totmacq = new SqlParameter("@tb_totmacq", _tb_totmacq);
                par_tb_totmacq.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_totmacq);
            }
            if (_tb_segnoiva == null)
            {
                SqlParameter par_tb_segnoiva = new SqlParameter("@tb_segnoiva", System.DBNull.Value);
                par_tb_segnoiva.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_segnoiva);
            }
            else
            {
                SqlParameter par_tb_segnoiva = new SqlParameter("@tb_segnoiva", _tb_segnoiva);
                par_tb_segnoiva.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_segnoiva);
            }
            if (_tb_contiva2 == null)
            {
                SqlParameter par_tb_contiva2 = new SqlParameter("@tb_contiva2", System.DBNull.Value);
                par_tb_contiva2.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_contiva2);
            }
            else
            {
                SqlParameter par_tb_contiva2 = new SqlParameter("@tb_contiva2", _tb_contiva2);
                par_tb_contiva2.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_contiva2);
            }
            if (_tb_segnoiva2 == null)
            {
                SqlParameter par_tb_segnoiva2 = new SqlParameter("@tb_segnoiva2", System.DBNull.Value);
                par_tb_segnoiva2.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_segnoiva2);
            }
            else
            {
                SqlParameter par_tb_segnoiva2 = new SqlParameter("@tb_segnoiva2", _tb_segnoiva2);
                par_tb_segnoiva2.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_segnoiva2);
            }
            if (_tb_tipreg2 == null)
            {
                SqlParameter par_tb_tipreg2 = new SqlParameter("@tb_tipreg2", System.DBNull.Value);
                par_tb_tipreg2.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tipreg2);
            }
            else
            {
                SqlParameter par_tb_tipreg2 = new SqlParameter("@tb_tipreg2", _tb_tipreg2);
                par_tb_tipreg2.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tipreg2);
            }
            if (_tb_numregi2 == null)
            {
                SqlParameter par_tb_numregi2 = new SqlParameter("@tb_numregi2", System.DBNull.Value);
                par_tb_numregi2.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_numregi2);
            }
            else
            {
                SqlParameter par_tb_numregi2 = new SqlParameter("@tb_numregi2", _tb_numregi2);
                par_tb_numregi2.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_numregi2);
            }
            if (_tb_flcesp == null)
            {
                SqlParameter par_tb_flcesp = new SqlParameter("@tb_flcesp", System.DBNull.Value);
                par_tb_flcesp.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_flcesp);
            }
            else
            {
                SqlParameter par_tb_flcesp = new SqlParameter("@tb_flcesp", _tb_flcesp);
                par_tb_flcesp.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_flcesp);
            }
            if (_tb_flriten == null)
            {
                SqlParameter par_tb_flriten = new SqlParameter("@tb_flriten", System.DBNull.Value);
                par_tb_flriten.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_flriten);
            }
            else
            {
                SqlParameter par_tb_flriten = new SqlParameter("@tb_flriten", _tb_flriten);
                par_tb_flriten.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_flriten);
            }
            if (_tb_flintra == null)
            {
                SqlParameter par_tb_flintra = new SqlParameter("@tb_flintra", System.DBNull.Value);
                par_tb_flintra.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_flintra);
            }
            else
            {
                SqlParameter par_tb_flintra = new SqlParameter("@tb_flintra", _tb_flintra);
                par_tb_flintra.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_flintra);
            }
            if (_tb_caumovc == null)
            {
                SqlParameter par_tb_caumovc = new SqlParameter("@tb_caumovc", System.DBNull.Value);
                par_tb_caumovc.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_caumovc);
            }
            else
            {
                SqlParameter par_tb_caumovc = new SqlParameter("@tb_caumovc", _tb_caumovc);
                par_tb_caumovc.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_caumovc);
            }
            if (_tb_tcd_6 == null)
            {
                SqlParameter par_tb_tcd_6 = new SqlParameter("@tb_tcd_6", System.DBNull.Value);
                par_tb_tcd_6.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_6);
            }
            else
            {
                SqlParameter par_tb_tcd_6 = new SqlParameter("@tb_tcd_6", _tb_tcd_6);
                par_tb_tcd_6.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_6);
            }
            if (_tb_tcd_7 == null)
            {
                SqlParameter par_tb_tcd_7 = new SqlParameter("@tb_tcd_7", System.DBNull.Value);
                par_tb_tcd_7.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_7);
            }
            else
            {
                SqlParameter par_tb_tcd_7 = new SqlParameter("@tb_tcd_7", _tb_tcd_7);
                par_tb_tcd_7.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_7);
            }
            if (_tb_tcd_8 == null)
            {
                SqlParameter par_tb_tcd_8 = new SqlParameter("@tb_tcd_8", System.DBNull.Value);
                par_tb_tcd_8.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_8);
            }
            else
            {
                SqlParameter par_tb_tcd_8 = new SqlParameter("@tb_tcd_8", _tb_tcd_8);
                par_tb_tcd_8.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_8);
            }
            if (_tb_tcd_9 == null)
            {
                SqlParameter par_tb_tcd_9 = new SqlParameter("@tb_tcd_9", System.DBNull.Value);
                par_tb_tcd_9.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_9);
            }
            else
            {
                SqlParameter par_tb_tcd_9 = new SqlParameter("@tb_tcd_9", _tb_tcd_9);
                par_tb_tcd_9.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_9);
            }
            if (_tb_tcd_10 == null)
            {
                SqlParameter par_tb_tcd_10 = new SqlParameter("@tb_tcd_10", System.DBNull.Value);
                par_tb_tcd_10.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_10);
            }
            else
            {
                SqlParameter par_tb_tcd_10 = new SqlParameter("@tb_tcd_10", _tb_tcd_10);
                par_tb_tcd_10.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tcd_10);
            }
            if (_tb_cd_6 == null)
            {
                SqlParameter par_tb_cd_6 = new SqlParameter("@tb_cd_6", System.DBNull.Value);
                par_tb_cd_6.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_6);
            }
            else
            {
                SqlParameter par_tb_cd_6 = new SqlParameter("@tb_cd_6", _tb_cd_6);
                par_tb_cd_6.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_6);
            }
            if (_tb_cd_7 == null)
            {
                SqlParameter par_tb_cd_7 = new SqlParameter("@tb_cd_7", System.DBNull.Value);
                par_tb_cd_7.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_7);
            }
            else
            {
                SqlParameter par_tb_cd_7 = new SqlParameter("@tb_cd_7", _tb_cd_7);
                par_tb_cd_7.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_7);
            }
            if (_tb_cd_8 == null)
            {
                SqlParameter par_tb_cd_8 = new SqlParameter("@tb_cd_8", System.DBNull.Value);
                par_tb_cd_8.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_8);
            }
            else
            {
                SqlParameter par_tb_cd_8 = new SqlParameter("@tb_cd_8", _tb_cd_8);
                par_tb_cd_8.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_8);
            }
            if (_tb_cd_9 == null)
            {
                SqlParameter par_tb_cd_9 = new SqlParameter("@tb_cd_9", System.DBNull.Value);
                par_tb_cd_9.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_9);
            }
            else
            {
                SqlParameter par_tb_cd_9 = new SqlParameter("@tb_cd_9", _tb_cd_9);
                par_tb_cd_9.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_9);
            }
            if (_tb_cd_10 == null)
            {
                SqlParameter par_tb_cd_10 = new SqlParameter("@tb_cd_10", System.DBNull.Value);
                par_tb_cd_10.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_10);
            }
            else
            {
                SqlParameter par_tb_cd_10 = new SqlParameter("@tb_cd_10", _tb_cd_10);
                par_tb_cd_10.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_cd_10);
            }
            if (_tb_tca_6 == null)
            {
                SqlParameter par_tb_tca_6 = new SqlParameter("@tb_tca_6", System.DBNull.Value);
                par_tb_tca_6.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_6);
            }
            else
            {
                SqlParameter par_tb_tca_6 = new SqlParameter("@tb_tca_6", _tb_tca_6);
                par_tb_tca_6.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_6);
            }
            if (_tb_tca_7 == null)
            {
                SqlParameter par_tb_tca_7 = new SqlParameter("@tb_tca_7", System.DBNull.Value);
                par_tb_tca_7.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_7);
            }
            else
            {
                SqlParameter par_tb_tca_7 = new SqlParameter("@tb_tca_7", _tb_tca_7);
                par_tb_tca_7.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_7);
            }
            if (_tb_tca_8 == null)
            {
                SqlParameter par_tb_tca_8 = new SqlParameter("@tb_tca_8", System.DBNull.Value);
                par_tb_tca_8.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_8);
            }
            else
            {
                SqlParameter par_tb_tca_8 = new SqlParameter("@tb_tca_8", _tb_tca_8);
                par_tb_tca_8.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_8);
            }
            if (_tb_tca_9 == null)
            {
                SqlParameter par_tb_tca_9 = new SqlParameter("@tb_tca_9", System.DBNull.Value);
                par_tb_tca_9.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_9);
            }
            else
            {
                SqlParameter par_tb_tca_9 = new SqlParameter("@tb_tca_9", _tb_tca_9);
                par_tb_tca_9.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_9);
            }
            if (_tb_tca_10 == null)
            {
                SqlParameter par_tb_tca_10 = new SqlParameter("@tb_tca_10", System.DBNull.Value);
                par_tb_tca_10.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_10);
            }
            else
            {
                SqlParameter par_tb_tca_10 = new SqlParameter("@tb_tca_10", _tb_tca_10);
                par_tb_tca_10.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tca_10);
            }
            if (_tb_ca_6 == null)
            {
                SqlParameter par_tb_ca_6 = new SqlParameter("@tb_ca_6", System.DBNull.Value);
                par_tb_ca_6.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_6);
            }
            else
            {
                SqlParameter par_tb_ca_6 = new SqlParameter("@tb_ca_6", _tb_ca_6);
                par_tb_ca_6.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_6);
            }
            if (_tb_ca_7 == null)
            {
                SqlParameter par_tb_ca_7 = new SqlParameter("@tb_ca_7", System.DBNull.Value);
                par_tb_ca_7.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_7);
            }
            else
            {
                SqlParameter par_tb_ca_7 = new SqlParameter("@tb_ca_7", _tb_ca_7);
                par_tb_ca_7.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_7);
            }
            if (_tb_ca_8 == null)
            {
                SqlParameter par_tb_ca_8 = new SqlParameter("@tb_ca_8", System.DBNull.Value);
                par_tb_ca_8.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_8);
            }
            else
            {
                SqlParameter par_tb_ca_8 = new SqlParameter("@tb_ca_8", _tb_ca_8);
                par_tb_ca_8.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_8);
            }
            if (_tb_ca_9 == null)
            {
                SqlParameter par_tb_ca_9 = new SqlParameter("@tb_ca_9", System.DBNull.Value);
                par_tb_ca_9.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_9);
            }
            else
            {
                SqlParameter par_tb_ca_9 = new SqlParameter("@tb_ca_9", _tb_ca_9);
                par_tb_ca_9.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_9);
            }
            if (_tb_ca_10 == null)
            {
                SqlParameter par_tb_ca_10 = new SqlParameter("@tb_ca_10", System.DBNull.Value);
                par_tb_ca_10.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_10);
            }
            else
            {
                SqlParameter par_tb_ca_10 = new SqlParameter("@tb_ca_10", _tb_ca_10);
                par_tb_ca_10.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(par_tb_ca_10);
            }
            if (_tb_gestdtciva == null)
            {
                SqlParameter par_tb_gestdtciva = new SqlParameter("@tb_gestdtciva", System.DBNull.Value);
                par_tb_gestdtciva.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_gestdtciva);
            }
            else
            {
                SqlParameter par_tb_gestdtciva = new SqlParameter("@tb_gestdtciva", _tb_gestdtciva);
                par_tb_gestdtciva.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_gestdtciva);
            }
            if (_tb_ccontriva == null)
            {
                SqlParameter par_tb_ccontriva = new SqlParameter("@tb_ccontriva", System.DBNull.Value);
                par_tb_ccontriva.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_ccontriva);
            }
            else
            {
                SqlParameter par_tb_ccontriva = new SqlParameter("@tb_ccontriva", _tb_ccontriva);
                par_tb_ccontriva.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_ccontriva);
            }
            if (_tb_ccontriva2 == null)
            {
                SqlParameter par_tb_ccontriva2 = new SqlParameter("@tb_ccontriva2", System.DBNull.Value);
                par_tb_ccontriva2.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_ccontriva2);
            }
            else
            {
                SqlParameter par_tb_ccontriva2 = new SqlParameter("@tb_ccontriva2", _tb_ccontriva2);
                par_tb_ccontriva2.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_ccontriva2);
            }
            if (_tb_caucsec == null)
            {
                SqlParameter par_tb_caucsec = new SqlParameter("@tb_caucsec", System.DBNull.Value);
                par_tb_caucsec.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_caucsec);
            }
            else
            {
                SqlParameter par_tb_caucsec = new SqlParameter("@tb_caucsec", _tb_caucsec);
                par_tb_caucsec.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_caucsec);
            }
            if (_tb_tipcont == null)
            {
                SqlParameter par_tb_tipcont = new SqlParameter("@tb_tipcont", System.DBNull.Value);
                par_tb_tipcont.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tipcont);
            }
            else
            {
                SqlParameter par_tb_tipcont = new SqlParameter("@tb_tipcont", _tb_tipcont);
                par_tb_tipcont.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tipcont);
            }
            if (_tb_pnint == null)
            {
                SqlParameter par_tb_pnint = new SqlParameter("@tb_pnint", System.DBNull.Value);
                par_tb_pnint.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_pnint);
            }
            else
            {
                SqlParameter par_tb_pnint = new SqlParameter("@tb_pnint", _tb_pnint);
                par_tb_pnint.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_pnint);
            }
            if (_tb_tipuso == null)
            {
                SqlParameter par_tb_tipuso = new SqlParameter("@tb_tipuso", System.DBNull.Value);
                par_tb_tipuso.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tipuso);
            }
            else
            {
                SqlParameter par_tb_tipuso = new SqlParameter("@tb_tipuso", _tb_tipuso);
                par_tb_tipuso.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tipuso);
            }
            if (_tb_prisec == null)
            {
                SqlParameter par_tb_prisec = new SqlParameter("@tb_prisec", System.DBNull.Value);
                par_tb_prisec.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_prisec);
            }
            else
            {
                SqlParameter par_tb_prisec = new SqlParameter("@tb_prisec", _tb_prisec);
                par_tb_prisec.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_prisec);
            }
            if (_tb_codcause == null)
            {
                SqlParameter par_tb_codcause = new SqlParameter("@tb_codcause", System.DBNull.Value);
                par_tb_codcause.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_codcause);
            }
            else
            {
                SqlParameter par_tb_codcause = new SqlParameter("@tb_codcause", _tb_codcause);
                par_tb_codcause.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_codcause);
            }
            if (_tb_codcaupse == null)
            {
                SqlParameter par_tb_codcaupse = new SqlParameter("@tb_codcaupse", System.DBNull.Value);
                par_tb_codcaupse.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_codcaupse);
            }
            else
            {
                SqlParameter par_tb_codcaupse = new SqlParameter("@tb_codcaupse", _tb_codcaupse);
                par_tb_codcaupse.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_codcaupse);
            }
            if (_tb_codcaupor == null)
            {
                SqlParameter par_tb_codcaupor = new SqlParameter("@tb_codcaupor", System.DBNull.Value);
                par_tb_codcaupor.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_codcaupor);
            }
            else
            {
                SqlParameter par_tb_codcaupor = new SqlParameter("@tb_codcaupor", _tb_codcaupor);
                par_tb_codcaupor.SqlDbType = System.Data.SqlDbType.SmallInt;
                cmd.Parameters.Add(par_tb_codcaupor);
            }
            if (_tb_tdociva == null)
            {
                SqlParameter par_tb_tdociva = new SqlParameter("@tb_tdociva", System.DBNull.Value);
                par_tb_tdociva.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tdociva);
            }
            else
            {
                SqlParameter par_tb_tdociva = new SqlParameter("@tb_tdociva", _tb_tdociva);
                par_tb_tdociva.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_tdociva);
            }
            if (_tb_stlg == null)
            {
                SqlParameter par_tb_stlg = new SqlParameter("@tb_stlg", System.DBNull.Value);
                par_tb_stlg.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_stlg);
            }
            else
            {
                SqlParameter par_tb_stlg = new SqlParameter("@tb_stlg", _tb_stlg);
                par_tb_stlg.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_stlg);
            }
            if (_tb_seqobb == null)
            {
                SqlParameter par_tb_seqobb = new SqlParameter("@tb_seqobb", System.DBNull.Value);
                par_tb_seqobb.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_seqobb);
            }
            else
            {
                SqlParameter par_tb_seqobb = new SqlParameter("@tb_seqobb", _tb_seqobb);
                par_tb_seqobb.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_seqobb);
            }
            if (_tb_codcaucal == null)
            {
                SqlParameter par_tb_codcaucal = new SqlParameter("@tb_codcaucal", System.DBNull.Value);
                par_tb_codcaucal.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_codcaucal);
            }
            else
            {
                SqlParameter par_tb_codcaucal = new SqlParameter("@tb_codcaucal", _tb_codcaucal);
                par_tb_codcaucal.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_codcaucal);
            }
            if (_tb_codpcon == null)
            {
                SqlParameter par_tb_codpcon = new SqlParameter("@tb_codpcon", System.DBNull.Value);
                par_tb_codpcon.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_codpcon);
            }
            else
            {
                SqlParameter par_tb_codpcon = new SqlParameter("@tb_codpcon", _tb_codpcon);
                par_tb_codpcon.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(par_tb_codpcon);
            }
            // Dates are sent as SqlDbType.DateTime. Values before 1753 are outside that type's
            // range and fail when the command runs.
            if (_tb_cdatini == null)
            {
                SqlParameter par_tb_cdatini = new SqlParameter("@tb_cdatini", System.DBNull.Value);
                par_tb_cdatini.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(par_tb_cdatini);
            }
            else
            {
                SqlParameter par_tb_cdatini = new SqlParameter("@tb_cdatini", _tb_cdatini);
                par_tb_cdatini.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(par_tb_cdatini);
            }
            if (_tb_cdatfin == null)
            {
                SqlParameter par_tb_cdatfin = new SqlParameter("@tb_cdatfin", System.DBNull.Value);
                par_tb_cdatfin.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(par_tb_cdatfin);
            }
            else
            {
                SqlParameter par_tb_cdatfin = new SqlParameter("@tb_cdatfin", _tb_cdatfin);
                par_tb_cdatfin.SqlDbType = System.Data.SqlDbType.DateTime;
                cmd.Parameters.Add(par_tb_cdatfin);
            }
		}

        /// <summary>
        /// Returns a ready INSERT command whose text and parameters cover every column, key
        /// included. No connection is set, so whatever runs it must supply one. It does not change
        /// IsNew.
        /// </summary>
        public SqlCommand GetInsertCommand() {
			
			// Length checks run first, so an over-long string throws before any command is built.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			// Parameters are bound by name, so their order here need not match the column order in
			// the text.
			AddParameters(cmd);
			// The column list and the VALUES list below are built in the same order. SQL Server
			// pairs them by position, so a column added to one list must go in the same place in
			// the other.
			cmd.CommandText = "INSERT INTO tabcauc("; 
			
			cmd.CommandText += "tb_codcauc";
			
			cmd.CommandText += ", tb_descauc";
			
			cmd.CommandText += ", tb_tipreg";
			
			cmd.CommandText += ", tb_tipmov";
			
			cmd.CommandText += ", tb_contiva";
			
			cmd.CommandText += ", tb_obbddoc";
			
			cmd.CommandText += ", tb_obbndoc";
			
			cmd.CommandText += ", tb_obbnpro";
			
			cmd.CommandText += ", tb_tcd_1";
			
			cmd.CommandText += ", tb_tcd_2";
			
			cmd.CommandText += ", tb_tcd_3";
			
			cmd.CommandText += ", tb_tcd_4";
			
			cmd.CommandText += ", tb_tcd_5";
			
			cmd.CommandText += ", tb_cd_1";
			
			cmd.CommandText += ", tb_cd_2";
			
			cmd.CommandText += ", tb_cd_3";
			
			cmd.CommandText += ", tb_cd_4";
			
			cmd.CommandText += ", tb_cd_5";
			
			cmd.CommandText += ", tb_tca_1";
			
			cmd.CommandText += ", tb_tca_2";
			
			cmd.CommandText += ", tb_tca_3";
			
			cmd.CommandText += ", tb_tca_4";
			
			cmd.CommandText += ", tb_tca_5";
			
			cmd.CommandText += ", tb_ca_1";
			
			cmd.CommandText += ", tb_ca_2";
			
			cmd.CommandText += ", tb_ca_3";
			
			cmd.CommandText += ", tb_ca_4";
			
			cmd.CommandText += ", tb_ca_5";
			
			cmd.CommandText += ", tb_numregi";
			
			cmd.CommandText += ", tb_totmacq";
			
			cmd.CommandText += ", tb_segnoiva";
			
			cmd.CommandText += ", tb_contiva2";
			
			cmd.CommandText += ", tb_segnoiva2";
			
			cmd.CommandText += ", tb_tipreg2";
			
			cmd.CommandText += ", tb_numregi2";
			
			cmd.CommandText += ", tb_flcesp";
			
			cmd.CommandText += ", tb_flriten";
			
			cmd.CommandText += ", tb_flintra";
			
			cmd.CommandText += ", tb_caumovc";
			
			cmd.CommandText += ", tb_tcd_6";
			
			cmd.CommandText += ", tb_tcd_7";
			
			cmd.CommandText += ", tb_tcd_8";
			
			cmd.CommandText += ", tb_tcd_9";
			
			cmd.CommandText += ", tb_tcd_10";
			
			cmd.CommandText += ", tb_cd_6";
			
			cmd.CommandText += ", tb_cd_7";
			
			cmd.CommandText += ", tb_cd_8";
			
			cmd.CommandText += ", tb_cd_9";
			
			cmd.CommandText += ", tb_cd_10";
			
			cmd.CommandText += ", tb_tca_6";
			
			cmd.CommandText += ", tb_tca_7";
			
			cmd.CommandText += ", tb_tca_8";
			
			cmd.CommandText += ", tb_tca_9";
			
			cmd.CommandText += ", tb_tca_10";
			
			cmd.CommandText += ", tb_ca_6";
			
			cmd.CommandText += ", tb_ca_7";
			
			cmd.CommandText += ", tb_ca_8";
			
			cmd.CommandText += ", tb_ca_9";
			
			cmd.CommandText += ", tb_ca_10";
			
			cmd.CommandText += ", tb_gestdtciva";
			
			cmd.CommandText += ", tb_ccontriva";
			
			cmd.CommandText += ", tb_ccontriva2";
			
			cmd.CommandText += ", tb_caucsec";
			
			cmd.CommandText += ", tb_tipcont";
			
			cmd.CommandText += ", tb_pnint";
			
			cmd.CommandText += ", tb_tipuso";
			
			cmd.CommandText += ", tb_prisec";
			
			cmd.CommandText += ", tb_codcause";
			
			cmd.CommandText += ", tb_codcaupse";
			
			cmd.CommandText += ", tb_codcaupor";
			
			cmd.CommandText += ", tb_tdociva";
			
			cmd.CommandText += ", tb_stlg";
			
			cmd.CommandText += ", tb_seqobb";
			
			cmd.CommandText += ", tb_codcaucal";
			
			cmd.CommandText += ", tb_codpcon";
			
			cmd.CommandText += ", tb_cdatini";
			
			cmd.CommandText += ", tb_cdatfin";
			
			// Closes the column list. The number of names before this must equal the number of
			// placeholders after it.
			cmd.CommandText += ") VALUES (";
			 
			// Each placeholder must match a parameter name added in AddParameters, or SQL Server
			// reports an undeclared variable.
			cmd.CommandText += "@tb_codcauc";
			
			cmd.CommandText += ", @tb_descauc";
			
			cmd.CommandText += ", @tb_tipreg";
			
			cmd.CommandText += ", @tb_tipmov";
			
			cmd.CommandText += ", @tb_contiva";
			
			cmd.CommandText += ", @tb_obbddoc";
			
			cmd.CommandText += ", @tb_obbndoc";
			
			cmd.CommandText += ", @tb_obbnpro";
			
			cmd.CommandText += ", @tb_tcd_1";
			
			cmd.CommandText += ", @tb_tcd_2";
			
			cmd.CommandText += ", @tb_tcd_3";
			
			cmd.CommandText += ", @tb_tcd_4";
			
			cmd.CommandText += ", @tb_tcd_5";
			
			cmd.CommandText += ", @tb_cd_1";
			
			cmd.CommandText += ", @tb_cd_2";
			
			cmd.CommandText += ", @tb_cd_3";
			
			cmd.CommandText += ", @tb_cd_4";
			
			cmd.CommandText += ", @tb_cd_5";
			
			cmd.CommandText += ", @tb_tca_1";
			
			cmd.CommandText += ", @tb_tca_2";
			
			cmd.CommandText += ", @tb_tca_3";
			
			cmd.CommandText += ", @tb_tca_4";
			
			cmd.CommandText += ", @tb_tca_5";
			
			cmd.CommandText += ", @tb_ca_1";
			
			cmd.CommandText += ", @tb_ca_2";
			
			cmd.CommandText += ", @tb_ca_3";
			
			cmd.CommandText += ", @tb_ca_4";
			
			cmd.CommandText += ", @tb_ca_5";
			
			cmd.CommandText += ", @tb_numregi";
			
			cmd.CommandText += ", @tb_totmacq";
			
			cmd.CommandText += ", @tb_segnoiva";
			
			cmd.CommandText += ", @tb_contiva2";
			
			cmd.CommandText += ", @tb_segnoiva2";
			
			cmd.CommandText += ", @tb_tipreg2";
			
			cmd.CommandText += ", @tb_numregi2";
			
			cmd.CommandText += ", @tb_flcesp";
			
			cmd.CommandText += ", @tb_flriten";
			
			cmd.CommandText += ", @tb_flintra";
			
			cmd.CommandText += ", @tb_caumovc";
			
			cmd.CommandText += ", @tb_tcd_6";
			
			cmd.CommandText += ", @tb_tcd_7";
			
			cmd.CommandText += ", @tb_tcd_8";
			
			cmd.CommandText += ", @tb_tcd_9";
			
			cmd.CommandText += ", @tb_tcd_10";
			
			cmd.CommandText += ", @tb_cd_6";
			
			cmd.CommandText += ", @tb_cd_7";
			
			cmd.CommandText += ", @tb_cd_8";
			
			cmd.CommandText += ", @tb_cd_9";
			
			cmd.CommandText += ", @tb_cd_10";
			
			cmd.CommandText += ", @tb_tca_6";
			
			cmd.CommandText += ", @tb_tca_7";
			
			cmd.CommandText += ", @tb_tca_8";
			
			cmd.CommandText += ", @tb_tca_9";
			
			cmd.CommandText += ", @tb_tca_10";
			
			cmd.CommandText += ", @tb_ca_6";
			
			cmd.CommandText += ", @tb_ca_7";
			
			cmd.CommandText += ", @tb_ca_8";
			
			cmd.CommandText += ", @tb_ca_9";
			
			cmd.CommandText += ", @tb_ca_10";
			
			cmd.CommandText += ", @tb_gestdtciva";
			
			cmd.CommandText += ", @tb_ccontriva";
			
			cmd.CommandText += ", @tb_ccontriva2";
			
			cmd.CommandText += ", @tb_caucsec";
			
			cmd.CommandText += ", @tb_tipcont";
			
			cmd.CommandText += ", @tb_pnint";
			
			cmd.CommandText += ", @tb_tipuso";
			
			cmd.CommandText += ", @tb_prisec";
			
			cmd.CommandText += ", @tb_codcause";
			
			cmd.CommandText += ", @tb_codcaupse";
			
			cmd.CommandText += ", @tb_codcaupor";
			
			cmd.CommandText += ", @tb_tdociva";
			
			cmd.CommandText += ", @tb_stlg";
			
			cmd.CommandText += ", @tb_seqobb";
			
			cmd.CommandText += ", @tb_codcaucal";
			
			cmd.CommandText += ", @tb_codpcon";
			
			cmd.CommandText += ", @tb_cdatini";
			
			cmd.CommandText += ", @tb_cdatfin";
			
			// Closes the VALUES list and completes the statement.
			cmd.CommandText += ")";
			
			return cmd;
		}
        /// <summary>
        /// This returns the affected row count from BranotorSql.ExecuteNonQuery.
        /// </summary>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        /// <summary>
        /// Builds an UPDATE that writes every non-key column from the object's fields, including
        /// null or default values. A field left unset on a loaded object therefore writes back
        /// whatever it holds.
        /// </summary>
        public SqlCommand GetUpdateCommand() {
			
			// Same length checks as insert, run before any command is built.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// tb_codcauc is left out of SET, so an update never rewrites the key; the key only
			// selects the row.
			cmd.CommandText = "UPDATE tabcauc SET " ;
			
            // The first assignment has no leading comma, and each later one adds its own comma
            // before the column name.
            cmd.CommandText += "tb_descauc = @tb_descauc";
            cmd.CommandText += ",tb_tipreg = @tb_tipreg";
            cmd.CommandText += ",tb_tipmov = @tb_tipmov";
            cmd.CommandText += ",tb_contiva = @tb_contiva";
            cmd.CommandText += ",tb_obbddoc = @tb_obbddoc";
            cmd.CommandText += ",tb_obbndoc = @tb_obbndoc";
            cmd.CommandText += ",tb_obbnpro = @tb_obbnpro";
            cmd.CommandText += ",tb_tcd_1 = @tb_tcd_1";
            cmd.CommandText += ",tb_tcd_2 = @tb_tcd_2";
            cmd.CommandText += ",tb_tcd_3 = @tb_tcd_3";
            cmd.CommandText += ",tb_tcd_4 = @tb_tcd_4";
            cmd.CommandText += ",tb_tcd_5 = @tb_tcd_5";
            cmd.CommandText += ",tb_cd_1 = @tb_cd_1";
            cmd.CommandText += ",tb_cd_2 = @tb_cd_2";
            cmd.CommandText += ",tb_cd_3 = @tb_cd_3";
            cmd.CommandText += ",tb_cd_4 = @tb_cd_4";
            cmd.CommandText += ",tb_cd_5 = @tb_cd_5";
            cmd.CommandText += ",tb_tca_1 = @tb_tca_1";
            cmd.CommandText += ",tb_tca_2 = @tb_tca_2";
            cmd.CommandText += ",tb_tca_3 = @tb_tca_3";
            cmd.CommandText += ",tb_tca_4 = @tb_tca_4";
            cmd.CommandText += ",tb_tca_5 = @tb_tca_5";
            cmd.CommandText += ",tb_ca_1 = @tb_ca_1";
            cmd.CommandText += ",tb_ca_2 = @tb_ca_2";
            cmd.CommandText += ",tb_ca_3 = @tb_ca_3";
            cmd.CommandText += ",tb_ca_4 = @tb_ca_4";
            cmd.CommandText += ",tb_ca_5 = @tb_ca_5";
            cmd.CommandText += ",tb_numregi = @tb_numregi";
            cmd.CommandText += ",tb_totmacq = @tb_totmacq";
            cmd.CommandText += ",tb_segnoiva = @tb_segnoiva";
            cmd.CommandText += ",tb_contiva2 = @tb_contiva2";
            cmd.CommandText += ",tb_segnoiva2 = @tb_segnoiva2";
            cmd.CommandText += ",tb_tipreg2 = @tb_tipreg2";
            cmd.CommandText += ",tb_numregi2 = @tb_numregi2";
            cmd.CommandText += ",tb_flcesp = @tb_flcesp";
            cmd.CommandText += ",tb_flriten = @tb_flriten";
            cmd.CommandText += ",tb_flintra = @tb_flintra";
            cmd.CommandText += ",tb_caumovc = @tb_caumovc";
            cmd.CommandText += ",tb_tcd_6 = @tb_tcd_6";
            cmd.CommandText += ",tb_tcd_7 = @tb_tcd_7";
            cmd.CommandText += ",tb_tcd_8 = @tb_tcd_8";
            cmd.CommandText += ",tb_tcd_9 = @tb_tcd_9";
            cmd.CommandText += ",tb_tcd_10 = @tb_tcd_10";
            cmd.CommandText += ",tb_cd_6 = @tb_cd_6";
            cmd.CommandText += ",tb_cd_7 = @tb_cd_7";
            cmd.CommandText += ",tb_cd_8 = @tb_cd_8";
            cmd.CommandText += ",tb_cd_9 = @tb_cd_9";
            cmd.CommandText += ",tb_cd_10 = @tb_cd_10";
            cmd.CommandText += ",tb_tca_6 = @tb_tca_6";
            cmd.CommandText += ",tb_tca_7 = @tb_tca_7";
            cmd.CommandText += ",tb_tca_8 = @tb_tca_8";
            cmd.CommandText += ",tb_tca_9 = @tb_tca_9";
            cmd.CommandText += ",tb_tca_10 = @tb_tca_10";
            cmd.CommandText += ",tb_ca_6 = @tb_ca_6";
            cmd.CommandText += ",tb_ca_7 = @tb_ca_7";
            cmd.CommandText += ",tb_ca_8 = @tb_ca_8";
            cmd.CommandText += ",tb_ca_9 = @tb_ca_9";
            cmd.CommandText += ",tb_ca_10 = @tb_ca_10";
            cmd.CommandText += ",tb_gestdtciva = @tb_gestdtciva";
            cmd.CommandText += ",tb_ccontriva = @tb_ccontriva";
            cmd.CommandText += ",tb_ccontriva2 = @tb_ccontriva2";
            cmd.CommandText += ",tb_caucsec = @tb_caucsec";
            cmd.CommandText += ",tb_tipcont = @tb_tipcont";
            cmd.CommandText += ",tb_pnint = @tb_pnint";
            cmd.CommandText += ",tb_tipuso = @tb_tipuso";
            cmd.CommandText += ",tb_prisec = @tb_prisec";
            cmd.CommandText += ",tb_codcause = @tb_codcause";
            cmd.CommandText += ",tb_codcaupse = @tb_codcaupse";
            cmd.CommandText += ",tb_codcaupor = @tb_codcaupor";
            cmd.CommandText += ",tb_tdociva = @tb_tdociva";
            cmd.CommandText += ",tb_stlg = @tb_stlg";
            cmd.CommandText += ",tb_seqobb = @tb_seqobb";
            cmd.CommandText += ",tb_codcaucal = @tb_codcaucal";
            cmd.CommandText += ",tb_codpcon = @tb_codpcon";
            cmd.CommandText += ",tb_cdatini = @tb_cdatini";
            cmd.CommandText += ",tb_cdatfin = @tb_cdatfin";
			// The WHERE clause uses the same @tb_codcauc parameter that AddParameters bound from
			// _tb_codcauc.
			cmd.CommandText += " WHERE ";  
			            // With a null key, the parameter is DBNull, and the comparison with NULL
			            // is not true under ANSI_NULLS, so no row is updated.
			            cmd.CommandText += "tb_codcauc = @tb_codcauc" ;			
			return cmd;
			}
        /// <summary>
        /// Returns the row count from BranotorSql.ExecuteNonQuery. A count of 0 means no row had
        /// this key; this method does not turn that into an error.
        /// </summary>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// Builds a DELETE that only needs the key. It calls neither Verifica nor AddParameters, so
        /// the other fields are never checked or bound.
        /// </summary>
        public SqlCommand GetDeleteCommand() {
			SqlCommand cmd = new SqlCommand();
			
			// Starts with a DBNull parameter, which is replaced below when the key is set.
			SqlParameter par_tb_codcauc = new SqlParameter("@tb_codcauc", System.DBNull.Value);
		    // A set key replaces the DBNull parameter with one holding the value. The SmallInt
		    // type is applied after, whichever parameter is kept.
		    if(this._tb_codcauc != null)
			    par_tb_codcauc = new SqlParameter("@tb_codcauc", _tb_codcauc);
			// Applied to whichever parameter survived the check above, keeping the type fixed for
			// both the null and the set case.
			par_tb_codcauc.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(par_tb_codcauc);
			
			// DELETE without FROM is accepted by SQL Server. The WHERE on the key limits it to the
			// row with that key.
			cmd.CommandText = "DELETE tabcauc " ;
			cmd.CommandText += "WHERE "  ;
			cmd.CommandText += "tb_codcauc = @tb_codcauc"				        					
			;
			
			
			return cmd;
			}
        /// <summary>
        /// Returns the affected row count, where 0 means the key was not found or was null. IsNew
        /// is not changed, so a later Save still runs an UPDATE, which then finds no row.
        /// </summary>
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        /// <summary>
        /// The choice between INSERT and UPDATE rests only on IsNew. After a successful Insert,
        /// IsNew is set to false, so a second Save updates the row rather than inserting again.
        /// </summary>
        public void Save()
        {
            // The Insert row count is not checked. If Insert throws, IsNew stays true and a retry
            // inserts again. Otherwise the flag flips only after Insert returns.
            if (IsNew) { Insert(); IsNew = false; }
            else Update();
        }
        /// <summary>
        /// Picks the same command that Save would run, but does not change IsNew. A caller that
        /// runs the insert command itself must set IsNew to false, or the next Save inserts again.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew) return GetInsertCommand();
            else return GetUpdateCommand();
        }
		#endregion

		#region metodi di utilita

		/// <summary>
		/// Checks each string field against a fixed width and throws a plain Exception with an
		/// Italian message naming the first field that is too long. Null and empty strings pass.
		/// For example, a 31-character tb_descauc throws, while a 30-character one passes. Numeric
		/// and date fields are not checked here. The limits match those returned by GetLength.
		/// </summary>
		private void Verifica()
		{
            // verifica la lunghezza delle stringhe

		    if (_tb_descauc != null)
			    if(_tb_descauc.Length>30)
				    throw new Exception("Campo tb_descauc: la lunghezza eccede i 30 caratteri consentiti");
		    // The one-character fields all follow this pattern. Any string of two or more
		    // characters, such as "NN", throws.
		    if (_tb_tipreg != null)
			    if(_tb_tipreg.Length>1)
				    throw new Exception("Campo tb_tipreg: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tipmov != null)
			    if(_tb_tipmov.Length>1)
				    throw new Exception("Campo tb_tipmov: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_obbddoc != null)
			    if(_tb_obbddoc.Length>1)
				    throw new Exception("Campo tb_obbddoc: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_obbndoc != null)
			    if(_tb_obbndoc.Length>1)
				    throw new Exception("Campo tb_obbndoc: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_obbnpro != null)
			    if(_tb_obbnpro.Length>1)
				    throw new Exception("Campo tb_obbnpro: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tcd_1 != null)
			    if(_tb_tcd_1.Length>1)
				    throw new Exception("Campo tb_tcd_1: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tcd_2 != null)
			    if(_tb_tcd_2.Length>1)
				    throw new Exception("Campo tb_tcd_2: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tcd_3 != null)
			    if(_tb_tcd_3.Length>1)
				    throw new Exception("Campo tb_tcd_3: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tcd_4 != null)
			    if(_tb_tcd_4.Length>1)
				    throw new Exception("Campo tb_tcd_4: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tcd_5 != null)
			    if(_tb_tcd_5.Length>1)
				    throw new Exception("Campo tb_tcd_5: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tca_1 != null)
			    if(_tb_tca_1.Length>1)
				    throw new Exception("Campo tb_tca_1: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tca_2 != null)
			    if(_tb_tca_2.Length>1)
				    throw new Exception("Campo tb_tca_2: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tca_3 != null)
			    if(_tb_tca_3.Length>1)
				    throw new Exception("Campo tb_tca_3: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tca_4 != null)
			    if(_tb_tca_4.Length>1)
				    throw new Exception("Campo tb_tca_4: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tca_5 != null)
			    if(_tb_tca_5.Length>1)
				    throw new Exception("Campo tb_tca_5: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_segnoiva != null)
			    if(_tb_segnoiva.Length>1)
				    throw new Exception("Campo tb_segnoiva: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_segnoiva2 != null)
			    if(_tb_segnoiva2.Length>1)
				    throw new Exception("Campo tb_segnoiva2: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tipreg2 != null)
			    if(_tb_tipreg2.Length>1)
				    throw new Exception("Campo tb_tipreg2: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_flcesp != null)
			    if(_tb_flcesp.Length>1)
				    throw new Exception("Campo tb_flcesp: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_flriten != null)
			    if(_tb_flriten.Length>1)
				    throw new Exception("Campo tb_flriten: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_flintra != null)
			    if(_tb_flintra.Length>1)
				    throw new Exception("Campo tb_flintra: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tcd_6 != null)
			    if(_tb_tcd_6.Length>1)
				    throw new Exception("Campo tb_tcd_6: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tcd_7 != null)
			    if(_tb_tcd_7.Length>1)
				    throw new Exception("Campo tb_tcd_7: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tcd_8 != null)
			    if(_tb_tcd_8.Length>1)
				    throw new Exception("Campo tb_tcd_8: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tcd_9 != null)
			    if(_tb_tcd_9.Length>1)
				    throw new Exception("Campo tb_tcd_9: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tcd_10 != null)
			    if(_tb_tcd_10.Length>1)
				    throw new Exception("Campo tb_tcd_10: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tca_6 != null)
			    if(_tb_tca_6.Length>1)
				    throw new Exception("Campo tb_tca_6: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tca_7 != null)
			    if(_tb_tca_7.Length>1)
				    throw new Exception("Campo tb_tca_7: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tca_8 != null)
			    if(_tb_tca_8.Length>1)
				    throw new Exception("Campo tb_tca_8: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tca_9 != null)
			    if(_tb_tca_9.Length>1)
				    throw new Exception("Campo tb_tca_9: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tca_10 != null)
			    if(_tb_tca_10.Length>1)
				    throw new Exception("Campo tb_tca_10: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_gestdtciva != null)
			    if(_tb_gestdtciva.Length>1)
				    throw new Exception("Campo tb_gestdtciva: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tipcont != null)
			    if(_tb_tipcont.Length>1)
				    throw new Exception("Campo tb_tipcont: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_pnint != null)
			    if(_tb_pnint.Length>1)
				    throw new Exception("Campo tb_pnint: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tipuso != null)
			    if(_tb_tipuso.Length>1)
				    throw new Exception("Campo tb_tipuso: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_prisec != null)
			    if(_tb_prisec.Length>1)
				    throw new Exception("Campo tb_prisec: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_tdociva != null)
			    if(_tb_tdociva.Length>1)
				    throw new Exception("Campo tb_tdociva: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_stlg != null)
			    if(_tb_stlg.Length>1)
				    throw new Exception("Campo tb_stlg: la lunghezza eccede i 1 caratteri consentiti");
		    if (_tb_seqobb != null)
			    if(_tb_seqobb.Length>1)
				    throw new Exception("Campo tb_seqobb: la lunghezza eccede i 1 caratteri consentiti");
		    // The 4-character limit matches GetLength for tb_codcaucal. "ABCDE" throws and "ABCD"
		    // passes.
		    if (_tb_codcaucal != null)
			    if(_tb_codcaucal.Length>4)
				    throw new Exception("Campo tb_codcaucal: la lunghezza eccede i 4 caratteri consentiti");
		    // The 12-character limit matches GetLength for tb_codpcon. The constructor's
		    // single-space default passes.
		    if (_tb_codpcon != null)
			    if(_tb_codpcon.Length>12)
				    throw new Exception("Campo tb_codpcon: la lunghezza eccede i 12 caratteri consentiti");
		 
		}

        /// <summary>
        /// Checks an ORDER BY list before it is joined into SQL text. It accepts one or more
        /// comma-separated names made of word characters and dots, each optionally followed by ASC
        /// or DESC in any case. A valid list is returned unchanged, and any other string throws
        /// ArgumentException.
        /// </summary>
        private static string ControllaOrdinamento(string ColsOrder)
        {
            // A null or empty list skips the pattern check and is returned as it came.
            if (string.IsNullOrEmpty(ColsOrder))
                return ColsOrder;
            // Trace for "tb_descauc desc , t.tb_codcauc": tb_descauc matches [\w\.]+, "desc"
            // matches DESC under IgnoreCase, then ", t.tb_codcauc" matches the repeated group, so
            // the check passes. "tb_descauc)" fails on the parenthesis. "1" passes, since \w
            // includes digits.
            if (!Regex.IsMatch(ColsOrder, @"^\s*[\w\.]+(\s+(ASC|DESC))?\s*(,\s*[\w\.]+(\s+(ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido");
            return ColsOrder;
        }

        /// <summary>
        /// Returns the maximum length of a string column, using the same limits as Verifica, or -1
        /// for any other name. Numeric and date columns such as tb_codcauc, and unknown names, give
        /// -1. The == comparison is ordinal and case-sensitive, so "TB_DESCAUC" also gives -1.
        /// </summary>
        public static int GetLength(string campo)
        {
            // The only column with a 30-character limit. Most other string columns are capped at
            // 1.
            if (campo == "tb_descauc")
            {
                return 30;
            }
            else if (campo == "tb_tipreg")
            {
                return 1;
            }
            else if (campo == "tb_tipmov")
            {
                return 1;
            }
            else if (campo == "tb_obbddoc")
            {
                return 1;
            }
            else if (campo == "tb_obbndoc")
            {
                return 1;
            }
            else if (campo == "tb_obbnpro")
            {
                return 1;
            }
            else if (campo == "tb_tcd_1")
            {
                return 1;
            }
            else if (campo == "tb_tcd_2")
            {
                return 1;
            }
            else if (campo == "tb_tcd_3")
            {
                return 1;
            }
            else if (campo == "tb_tcd_4")
            {
                return 1;
            }
            else if (campo == "tb_tcd_5")
            {
                return 1;
            }
            else if (campo == "tb_tca_1")
            {
                return 1;
            }
            else if (campo == "tb_tca_2")
            {
                return 1;
            }
            else if (campo == "tb_tca_3")
            {
                return 1;
            }
            else if (campo == "tb_tca_4")
            {
                return 1;
            }
            else if (campo == "tb_tca_5")
            {
                return 1;
            }
            else if (campo == "tb_segnoiva")
            {
                return 1;
            }
            else if (campo == "tb_segnoiva2")
            {
                return 1;
            }
            else if (campo == "tb_tipreg2")
            {
                return 1;
            }
            else if (campo == "tb_flcesp")
            {
                return 1;
            }
            else if (campo == "tb_flriten")
            {
                return 1;
            }
            else if (campo == "tb_flintra")
            {
                return 1;
            }
            else if (campo == "tb_tcd_6")
            {
                return 1;
            }
            else if (campo == "tb_tcd_7")
            {
                return 1;
            }
            else if (campo == "tb_tcd_8")
            {
                return 1;
            }
            else if (campo == "tb_tcd_9")
            {
                return 1;
            }
            else if (campo == "tb_tcd_10")
            {
                return 1;
            }
            else if (campo == "tb_tca_6")
            {
                return 1;
            }
            else if (campo == "tb_tca_7")
            {
                return 1;
            }
            else if (campo == "tb_tca_8")
            {
                return 1;
            }
            else if (campo == "tb_tca_9")
            {
                return 1;
            }
            else if (campo == "tb_tca_10")
            {
                return 1;
            }
            else if (campo == "tb_gestdtciva")
            {
                return 1;
            }
            else if (campo == "tb_tipcont")
            {
                return 1;
            }
            else if (campo == "tb_pnint")
            {
                return 1;
            }
            else if (campo == "tb_tipuso")
            {
                return 1;
            }
            else if (campo == "tb_prisec")
            {
                return 1;
            }
            else if (campo == "tb_tdociva")
            {
                return 1;
            }
            else if (campo == "tb_stlg")
            {
                return 1;
            }
            else if (campo == "tb_seqobb")
            {
                return 1;
            }
            else if (campo == "tb_codcaucal")
            {
                // tb_codcaucal is capped at 4, the same limit Verifica enforces.
                return 4;
            }
            else if (campo == "tb_codpcon")
            {
                // tb_codpcon is capped at 12. Any name not matched by the chain falls through to
                // the final -1.
                return 12;
            }
            else
                return -1;
        }
	
		
		#endregion
		#region metodi di utilizzo pubblico nelle select
		/// <summary>
		/// Compile-time column names for building queries, such as passing Columns.tb_codcauc where
		/// GetByPk passes the literal "tb_codcauc". Each constant's value equals its own name, so
		/// renaming a column means changing both the constant and the hand-written SQL.
		/// </summary>
		public struct Columns
		{
			/// <summary>
			/// The key column name, the same string used in the UPDATE and DELETE WHERE clauses.
			/// </summary>
			public const string tb_codcauc =  "tb_codcauc";
			public const string tb_descauc =  "tb_descauc";
			public const string tb_tipreg =  "tb_tipreg";
			public const string tb_tipmov =  "tb_tipmov";
			public const string tb_contiva =  "tb_contiva";
			public const string tb_obbddoc =  "tb_obbddoc";
			public const string tb_obbndoc =  "tb_obbndoc";
			public const string tb_obbnpro =  "tb_obbnpro";
			public const string tb_tcd_1 = "tb_tcd_1";
			public const string tb_tcd_2 = "tb_tcd_2";
			public const string tb_tcd_3 = "tb_tcd_3";
			public const string tb_tcd_4 = "tb_tcd_4";
			public const string tb_tcd_5 = "tb_tcd_5";
			public const string tb_cd_1 =  "tb_cd_1";
			public const string tb_cd_2 =  "tb_cd_2";
			public const string tb_cd_3 =  "tb_cd_3";
			public const string tb_cd_4 =  "tb_cd_4";
			public const string tb_cd_5 =  "tb_cd_5";
			public const string tb_tca_1 = "tb_tca_1";
			public const string tb_tca_2 = "tb_tca_2";
			public const string tb_tca_3 = "tb_tca_3";
			public const string tb_tca_4 = "tb_tca_4";
			public const string tb_tca_5 = "tb_tca_5";
			public const string tb_ca_1 =  "tb_ca_1";
			public const string tb_ca_2 =  "tb_ca_2";
			public const string tb_ca_3 =  "tb_ca_3";
			public const string tb_ca_4 =  "tb_ca_4";
			public const string tb_ca_5 =  "tb_ca_5";
			public const string tb_numregi =  "tb_numregi";
			public const string tb_totmacq =  "tb_totmacq";
			public const string tb_segnoiva = "tb_segnoiva";
			public const string tb_contiva2 =  "tb_contiva2";
			public const string tb_segnoiva2 = "tb_segnoiva2";
			public const string tb_tipreg2 = "tb_tipreg2";
			public const string tb_numregi2 =  "tb_numregi2";
			public const string tb_flcesp = "tb_flcesp";
			public const string tb_flriten = "tb_flriten";
			public const string tb_flintra = "tb_flintra";
			public const string tb_caumovc =  "tb_caumovc";
			public const string tb_tcd_6 = "tb_tcd_6";
			public const string tb_tcd_7 = "tb_tcd_7";
			public const string tb_tcd_8 = "tb_tcd_8";
			public const string tb_tcd_9 = "tb_tcd_9";
			public const string tb_tcd_10 = "tb_tcd_10";
			public const string tb_cd_6 =  "tb_cd_6";
			public const string tb_cd_7 =  "tb_cd_7";
			public const string tb_cd_8 =  "tb_cd_8";
			public const string tb_cd_9 =  "tb_cd_9";
			public const string tb_cd_10 =  "tb_cd_10";
			public const string tb_tca_6 = "tb_tca_6";
			public const string tb_tca_7 = "tb_tca_7";
			public const string tb_tca_8 = "tb_tca_8";
			public const string tb_tca_9 = "tb_tca_9";
			public const string tb_tca_10 = "tb_tca_10";
			public const string tb_ca_6 =  "tb_ca_6";
			public const string tb_ca_7 =  "tb_ca_7";
			public const string tb_ca_8 =  "tb_ca_8";
			public const string tb_ca_9 =  "tb_ca_9";
			public const string tb_ca_10 =  "tb_ca_10";
			public const string tb_gestdtciva = "tb_gestdtciva";
			public const string tb_ccontriva =  "tb_ccontriva";
			public const string tb_ccontriva2 =  "tb_ccontriva2";
			public const string tb_caucsec =  "tb_caucsec";
			public const string tb_tipcont = "tb_tipcont";
			public const string tb_pnint = "tb_pnint";
			public const string tb_tipuso = "tb_tipuso";
			public const string tb_prisec = "tb_prisec";
			public const string tb_codcause =  "tb_codcause";
			public const string tb_codcaupse =  "tb_codcaupse";
			public const string tb_codcaupor =  "tb_codcaupor";
			public const string tb_tdociva = "tb_tdociva";
			public const string tb_stlg = "tb_stlg";
			public const string tb_seqobb = "tb_seqobb";
			public const string tb_codcaucal = "tb_codcaucal";
			public const string tb_codpcon = "tb_codpcon";
			/// <summary>
			/// The date columns hold the raw DateTime values; their string views are listed
			/// separately in ColumnsFix.
			/// </summary>
			public const string tb_cdatini =  "tb_cdatini";
			public const string tb_cdatfin =  "tb_cdatfin";
		}
		/// <summary>
		/// Names of the string-view properties tb_cdatini_Str and tb_cdatfin_Str. These are
		/// property names, not columns in the INSERT or UPDATE text, so they name no table column.
		/// </summary>
		public struct ColumnsFix {
			public const string tb_cdatini_Str = "tb_cdatini_Str";
			public const string tb_cdatfin_Str = "tb_cdatfin_Str";
		}
		#endregion

	}
}
