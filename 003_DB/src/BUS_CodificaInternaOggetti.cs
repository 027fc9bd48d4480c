/*
 * Maps rows of the BUS_CodificaInternaOggetti table to objects and back. Reads either go through a
 * query object (GetByCodOggetto, GetByPk) or pass raw SQL to GetByDataReader, which opens its own
 * connection and builds one object per row with GetByReaderRow. Writes build parameterized
 * commands from the four fields with AddParameters, after Verifica checks their lengths. Save
 * picks insert or update from IsNew. Rows are identified by the pair CodOggetto and
 * TipologiaOggetto, which update and delete use in their WHERE clauses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	public class BUS_CodificaInternaOggetti : EntityGeneric
	{
        /// <summary>
        /// Returns null rather than an empty collection when nothing matches, so callers must check
        /// for null before iterating.
        /// </summary>
        public static BUS_CodificaInternaOggetti_Collection GetByCodOggetto(object codOggetto)
        {
            BUS_CodificaInternaOggetti_Query q = new BUS_CodificaInternaOggetti_Query();
            q.AddWhereUguale(Columns.CodOggetto, codOggetto);
            BUS_CodificaInternaOggetti_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll;
            else return null;
        }

		#region Struct Columns
		/// <summary>
		/// These names feed the query builder only; GetByReaderRow and the SQL strings spell the
		/// column names literally, so renaming a constant here does not change them.
		/// </summary>
		public struct Columns
		{
			public const string CodOggetto = "CodOggetto";
			public const string TipologiaOggetto = "TipologiaOggetto";
			public const string CodificaInterna = "CodificaInterna";
			public const string DescrizioneEstesa = "DescrizioneEstesa";
        }

		#endregion

		#region ColumnValue
		private string _CodOggetto;
		private string _TipologiaOggetto;
		private string _CodificaInterna;
		private string _DescrizioneEstesa;
        /// <summary>
        /// Decides between insert and update in Save and GetSaveCommand; it is true for constructed
        /// objects and false for objects read from the database.
        /// </summary>
        private bool _IsNew;
		#endregion

		#region Public Properties
		public string CodOggetto
		{
			get{ return _CodOggetto;}
			set{ _CodOggetto = value;}
		}

		public string TipologiaOggetto
		{
			get{ return _TipologiaOggetto;}
			set{ _TipologiaOggetto = value;}
		}

		public string CodificaInterna
		{
			get{ return _CodificaInterna;}
			set{ _CodificaInterna = value;}
		}
		public string DescrizioneEstesa
		{
			get{ return _DescrizioneEstesa;}
			set{ _DescrizioneEstesa = value;}
		}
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

		#region Constructors
		/// <summary>
		/// The two key fields stay null while the descriptive fields start as "", so AddParameters
		/// sends an unset key as DBNull but an unset description as an empty string.
		/// </summary>
		public BUS_CodificaInternaOggetti()
		{
            _IsNew = true;
            _CodificaInterna = "";
            _DescrizioneEstesa = "";
		}
		#endregion

		#region GetByReader
		private static BUS_CodificaInternaOggetti GetByReaderRow(SqlDataReader rd)
		{
			BUS_CodificaInternaOggetti c = new BUS_CodificaInternaOggetti();
            // DBNull columns are skipped, leaving the constructor defaults: null for the key
            // fields, "" for CodificaInterna and DescrizioneEstesa.
            if (rd["CodOggetto"] != DBNull.Value) c.CodOggetto = Convert.ToString(rd["CodOggetto"]);
            if (rd["TipologiaOggetto"] != DBNull.Value) c.TipologiaOggetto = Convert.ToString(rd["TipologiaOggetto"]);
            if (rd["CodificaInterna"] != DBNull.Value) c.CodificaInterna = Convert.ToString(rd["CodificaInterna"]);
            if (rd["DescrizioneEstesa"] != DBNull.Value) c.DescrizioneEstesa = Convert.ToString(rd["DescrizioneEstesa"]);
            // Marks loaded rows as existing so that a later Save updates them instead of inserting
            // a duplicate key.
            c.IsNew = false; 
			return c;
		}
		#endregion

		#region Order check
		private static string CheckOrder(string colsOrder)
		{
			// Allows only word characters, whitespace, commas, dots and square brackets. For
			// example, "CodOggetto DESC, [TipologiaOggetto]" passes, while "CodOggetto; x" throws
			// on the ';'. Null or empty input is returned unchanged.
			if (!string.IsNullOrEmpty(colsOrder) && !Regex.IsMatch(colsOrder, @"^[\w\s,\.\[\]]+$"))
				throw new ArgumentException("Ordinamento non valido: " + colsOrder);
			return colsOrder;
		}
		#endregion

		#region GetALL
		public static BUS_CodificaInternaOggetti_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM BUS_CodificaInternaOggetti "));
		}
		#endregion

		#region GetALLOrdinati
		public static BUS_CodificaInternaOggetti_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The column list cannot be a SQL parameter, so it is concatenated into the text and
			// must pass CheckOrder first.
			return GetByDataReader(new SqlCommand("SELECT * FROM BUS_CodificaInternaOggetti ORDER BY " + CheckOrder(ColsOrder) + " "));
		}
		#endregion
		
		#region GetAll Datatables
		public static DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_CodificaInternaOggetti");
		}
		#endregion 
		
		#region GetAll Datatables Ordinati
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_CodificaInternaOggetti ORDER BY " + CheckOrder(ColsOrder) +" ");
		}
		#endregion 

		#region Get from DataReader
		public static BUS_CodificaInternaOggetti_Collection GetByDataReader(SqlCommand cmd)
		{
			BUS_CodificaInternaOggetti_Collection coll = new BUS_CodificaInternaOggetti_Collection ();
			SqlConnection cn = new SqlConnection (BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			// Replaces any connection already set on the command with a new one built from
			// BranotorSql.ConnectionString.
			cmd.Connection = cn;
			cn.Open ();
			bool first = true;
			try
			{
				rd = cmd.ExecuteReader ();
				while (rd.Read ())
				{
					// Only the first row is probed for a totaleRigheQuery column. A plain SELECT *
					// has no such column, and the resulting error is swallowed, so
					// TotaleRighePerPaginazione is left unchanged.
					if (first) 
					{
						first = false;
						try
						{
							coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						} 
						catch
						{
						}
					}
					coll.Add (GetByReaderRow(rd));
				}
			}
			catch (SqlException ex)
			{
				// Both handlers rethrow with the same message and keep the original exception as
				// InnerException.
				throw new Exception (ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new Exception (ex.Message, ex);
			}
			finally
			{
				// The finally block runs on success and on error, closing the reader before the
				// connection and disposing the connection even when an exception propagates.
				if (rd != null && !rd.IsClosed) rd.Close ();
				cn.Close();
				cn.Dispose();
			}
			return coll;
		}
		#endregion

		#region GetByPk
		/// <summary>
		/// Matches both parts of the composite key by equality and returns the first match, or null
		/// if none is found.
		/// </summary>
		public static BUS_CodificaInternaOggetti GetByPk (object par_CodOggetto, object par_TipologiaOggetto)
		{
			BUS_CodificaInternaOggetti_Query q = new BUS_CodificaInternaOggetti_Query();
			q.AddWhereUguale(Columns.CodOggetto,par_CodOggetto);
			q.AddWhereUguale(Columns.TipologiaOggetto,par_TipologiaOggetto);
			BUS_CodificaInternaOggetti_Collection coll =  q.GetCollection();
			if (coll.Count > 0) return coll[0]; else return null;
		}
		#endregion

		#region Add parameters
		/// <summary>
		/// Adds all four fields as VarChar parameters, with null mapped to DBNull. Insert and
		/// update share this method; update uses the two key parameters only in its WHERE clause.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter p;

			if (this._CodOggetto == null)
			{p = new SqlParameter ("@CodOggetto", System.DBNull.Value);}
			else
			{p = new SqlParameter ("@CodOggetto", _CodOggetto);}
			p.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add (p);

			if (this._TipologiaOggetto == null)
			{p = new SqlParameter ("@TipologiaOggetto", System.DBNull.Value);}
			else
			{p = new SqlParameter ("@TipologiaOggetto", _TipologiaOggetto);}
			p.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add (p);

			if (this._CodificaInterna == null)
			{p = new SqlParameter ("@CodificaInterna", System.DBNull.Value);}
			else
			{p = new SqlParameter ("@CodificaInterna", _CodificaInterna);}
			p.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add (p);

			if (this._DescrizioneEstesa == null)
			{p = new SqlParameter ("@DescrizioneEstesa", System.DBNull.Value);}
			else
			{p = new SqlParameter ("@DescrizioneEstesa", _DescrizioneEstesa);}
			p.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add (p);
		}
		#endregion

		#region INSERT Command
		//Campo primario non decidibile dall operatore
		// Inserimento elemento Chiave non-autoincrementale
		public SqlCommand GetInsertCommand()
		{
            // Runs before the command is built, so an overlong value throws here instead of
            // reaching the database.
            Verifica();
			SqlCommand cmd = new SqlCommand ();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO BUS_CodificaInternaOggetti(" + 
				"CodOggetto, " +
				"TipologiaOggetto, " +
				"CodificaInterna, " +
				"DescrizioneEstesa) " +
				"VALUES (" + 
				"@CodOggetto, " +
				"@TipologiaOggetto, " +
				"@CodificaInterna, " +
				"@DescrizioneEstesa)";
			return cmd ;
		}

		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}
		#endregion

		#region UPDATE Command
		public SqlCommand GetUpdateCommand()
		{
            Verifica();
			SqlCommand cmd = new SqlCommand ();
			AddParameters (cmd);
			// The key columns are not in the SET list. Changing CodOggetto or TipologiaOggetto on
			// a loaded object therefore makes Update target a different row, or none, rather than
			// renaming the row.
			cmd.CommandText = "UPDATE BUS_CodificaInternaOggetti SET " +
				"CodificaInterna = @CodificaInterna," +
				"DescrizioneEstesa = @DescrizioneEstesa " +
				"WHERE CodOggetto = @CodOggetto AND TipologiaOggetto = @TipologiaOggetto";
			return cmd;
		}

		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}
		#endregion

        #region DELETE Command
        /// <summary>
        /// Only the two key values are needed, so it adds just those parameters and skips Verifica.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
            SqlParameter p;

            if (this._CodOggetto == null)
            { p = new SqlParameter("@CodOggetto", System.DBNull.Value); }
            else
            { p = new SqlParameter("@CodOggetto", _CodOggetto); }
            p.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(p);

            if (this._TipologiaOggetto == null)
            { p = new SqlParameter("@TipologiaOggetto", System.DBNull.Value); }
            else
            { p = new SqlParameter("@TipologiaOggetto", _TipologiaOggetto); }
            p.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(p);

            cmd.CommandText = "DELETE BUS_CodificaInternaOggetti WHERE CodOggetto = @CodOggetto AND TipologiaOggetto = @TipologiaOggetto";
            return cmd;
        }

        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        #endregion
		
        #region SAVE Command
        /// <summary>
        /// Chooses insert or update from IsNew. IsNew is cleared after a successful insert, so a
        /// second Save on the same object updates the row.
        /// </summary>
        public void Save()
        {
            // The affected-row count from Insert and Update is discarded. If Insert throws, IsNew
            // stays true.
            if (IsNew) { Insert(); IsNew = false; }
            else Update();
        }
        #endregion

        #region GetSaveCommand
		public SqlCommand GetSaveCommand()
		{
			// Unlike Save, this does not clear IsNew. A caller that runs the insert command itself
			// must set IsNew to false afterwards, or a later Save will try to insert again.
			if (IsNew) return GetInsertCommand();
			else return GetUpdateCommand();
        }
        #endregion

        #region Verifica
        private void Verifica()
        {
            // Null or empty values skip the check. The limits are 16, 10, 50 and 100 characters;
            // for example, a 17-character CodOggetto throws.
            if (!string.IsNullOrEmpty(_CodOggetto)) if (_CodOggetto.Length > 16) throw new Exception("Campo CodOggetto: la lunghezza eccede i 16 caratteri consentiti");
            if (!string.IsNullOrEmpty(_TipologiaOggetto)) if (_TipologiaOggetto.Length > 10) throw new Exception("Campo TipologiaOggetto: la lunghezza eccede i 10 caratteri consentiti");
            if (!string.IsNullOrEmpty(_CodificaInterna)) if (_CodificaInterna.Length > 50) throw new Exception("Campo CodificaInterna: la lunghezza eccede i 50 caratteri consentiti");
            if (!string.IsNullOrEmpty(_DescrizioneEstesa)) if (_DescrizioneEstesa.Length > 100) throw new Exception("Campo DescrizioneEstesa: la lunghezza eccede i 100 caratteri consentiti");
        }
        #endregion
	}
}
