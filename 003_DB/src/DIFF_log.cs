/*
 * Reads and appends rows of the DIFF_log table, where rows are selected by Id_Elab together with
 * DittaBusiness, as GetByPk and GetByEsito filter them. Reads run through GetByDataReader or
 * GetByDataReaderDistinct, which open their own connection and map rows with GetByReaderRow or the
 * two-column GetByReaderRowDistinct; the static helpers build their filters with DIFF_log_Query.
 * Writing is insert-only: Save inserts when IsNew is set, and GetProgressivoDIFF_log supplies the
 * next Id_Elab as the current maximum plus one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
namespace DB
{
	/// <summary>
	/// Classe di tipo Entity e relativi metodi. Tabella "DIFF_log".
	/// </summary>
	public class DIFF_log : EntityGeneric 
	{
		/// <summary>
		/// Id_Elab, NRiga, CodCategoria and DataElab are not nullable, so an unset object holds 0
		/// and DateTime.MinValue, and Insert sends those values, never NULL. DataElab must be set
		/// first, because DateTime.MinValue is below the SQL Server datetime range.
		/// </summary>
		private Int32 _id_Elab;
		private Int32 _nRiga;
        private DateTime _dataElab;
		private String _tipoElab;
		private String _utente;
		private String _esito;
		private String _note;
		private Int32 _codCategoria;
		private String _DittaBusiness;
		/// <summary>
		/// Ritorna TRUE se l'oggetto non esiste ancora sul db.
		/// </summary>
		private bool _IsNew;

		/// <summary>
		/// The setters assign only when the value differs, which has the same effect as a plain
		/// assignment; nothing records the change.
		/// </summary>
		public Int32 Id_Elab { get { return _id_Elab; } set { if (_id_Elab != value) { _id_Elab = value;} } }
		public Int32 NRiga { get { return _nRiga; } set { if (_nRiga != value) {_nRiga = value;} } }
        public DateTime DataElab { get { return _dataElab; } set { if (_dataElab != value) {_dataElab = value;} } }
		public String TipoElab { get { return _tipoElab; } set { if (_tipoElab != value) { _tipoElab = value;} } }
		public String Utente { get { return _utente; } set { if (_utente != value) { _utente = value;} } }
		public String Esito { get { return _esito; } set { if (_esito != value) { _esito = value;} } }
		public String Note { get { return _note; } set { if (_note != value) { _note = value;} } }
		public Int32 CodCategoria { get { return _codCategoria; } set { if (_codCategoria != value) {_codCategoria = value;} } }
		public String DittaBusiness { get { return _DittaBusiness; } set { if (_DittaBusiness != value) {_DittaBusiness = value;} } }
	

		public bool IsNew { get { return _IsNew; } set { _IsNew = value; } }

		public DIFF_log()
		{
			_IsNew = true;
		}
		
		/// <summary>
		/// Fills every field at once for a row that is to be inserted; IsNew is true, so Save
		/// inserts it.
		/// </summary>
		public DIFF_log(Int32 id_Elab, Int32 nRiga, DateTime dataElab, String tipoElab, string utente, String esito, String note, Int32 codCategoria, String DittaBusiness)
		{
			_id_Elab = id_Elab;
			_nRiga = nRiga;
			_dataElab = dataElab;
			_tipoElab = tipoElab;
			_utente = utente;
			_esito = esito;
			_note = note;
			_codCategoria = codCategoria;
			_DittaBusiness = DittaBusiness;
			_IsNew = true;
		}


		#region "Metodi di stato dell'entità"

		/// <summary>
		/// Reads all nine columns, which the result set must contain. Id_Elab, NRiga and
		/// CodCategoria go through Convert.ToInt16, so a stored value outside -32768..32767 raises
		/// OverflowException, which GetByDataReader rethrows wrapped. A DBNull leaves the field at
		/// its default.
		/// </summary>
		private static DIFF_log GetByReaderRow(SqlDataReader rd)
		{
			DIFF_log DIFF_log_o = new DIFF_log();

			if (rd["Id_Elab"] != DBNull.Value) DIFF_log_o._id_Elab = Convert.ToInt16(rd["Id_Elab"]);
			if (rd["NRiga"] != DBNull.Value) DIFF_log_o.NRiga = Convert.ToInt16(rd["NRiga"]);
            if (rd["DataElab"] != DBNull.Value) DIFF_log_o.DataElab = Convert.ToDateTime(rd["DataElab"]);
			if (rd["TipoElab"] != DBNull.Value) DIFF_log_o.TipoElab = Convert.ToString(rd["TipoElab"]);
			if (rd["Utente"] != DBNull.Value) DIFF_log_o.Utente = Convert.ToString(rd["Utente"]);
			if (rd["Esito"] != DBNull.Value) DIFF_log_o.Esito = Convert.ToString(rd["Esito"]);
			if (rd["Note"] != DBNull.Value) DIFF_log_o.Note = Convert.ToString(rd["Note"]);
			if (rd["CodCategoria"] != DBNull.Value) DIFF_log_o.CodCategoria = Convert.ToInt16(rd["CodCategoria"]);
			if (rd["DittaBusiness"] != DBNull.Value) DIFF_log_o.DittaBusiness = Convert.ToString(rd["DittaBusiness"]);

			DIFF_log_o._IsNew = false;

			return DIFF_log_o;
		}

		/// <summary>
		/// Reads only Id_Elab and DataElab, so it works with result sets limited to those two
		/// columns; every other field keeps its default of 0 or null.
		/// </summary>
		private static DIFF_log GetByReaderRowDistinct(SqlDataReader rd)
		{
			DIFF_log DIFF_log_o = new DIFF_log();

			if (rd["Id_Elab"] != DBNull.Value) DIFF_log_o._id_Elab = Convert.ToInt16(rd["Id_Elab"]);
			if (rd["DataElab"] != DBNull.Value) DIFF_log_o.DataElab = Convert.ToDateTime(rd["DataElab"]);
			DIFF_log_o._IsNew = false;

			return DIFF_log_o;
		}

		public static DIFF_log_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM DIFF_log " + ""));
		}

		public static DIFF_log_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// ORDER BY text is concatenated, so it is validated first. For example, "Id_Elab DESC,
			// NRiga" passes and "NRiga;" throws.
			VerificaOrdinamento(ColsOrder);
			return GetByDataReader(new SqlCommand("SELECT * FROM DIFF_log ORDER BY " + ColsOrder + " " + ""));
		}

		public static DataTable GetAllDatatable()
		{
			// Reads the same table as a DataTable through BranotorSql.ExecuteReader.
			return BranotorSql.ExecuteReader("SELECT * FROM DIFF_log" + "");
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			VerificaOrdinamento(ColsOrder);
			return BranotorSql.ExecuteReader("SELECT * FROM DIFF_log ORDER BY " + ColsOrder + " " + "");
		}

		/// <summary>
		/// Ammette nell'ordinamento solo nomi di colonna, virgole, spazi e parentesi quadre.
		/// </summary>
		private static void VerificaOrdinamento(string ColsOrder)
		{
			// Column names (word characters, dots, brackets), each optionally followed by ASC or
			// DESC, separated by commas. Null or empty skips the check.
			if (!String.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase)) throw new Exception("Ordinamento non valido: " + ColsOrder);
		}

		/// <summary>
		/// Esegue una query fatta con SqlCommand e ritorna una collection di oggetti
		/// </summary>
		public static DIFF_log_Collection GetByDataReader(SqlCommand cmd)
		{
			// Opens a new connection from BranotorSql.ConnectionString, replacing any connection
			// on cmd, and maps each row with GetByReaderRow. It takes totaleRigheQuery from the
			// first row only when that value is present as an int; otherwise the count stays 0.
			// All errors come back as a plain Exception with the original as InnerException.
			DIFF_log_Collection DIFF_log_Collection_o = new DIFF_log_Collection();

			SqlConnection connection = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = connection;
			connection.Open();
			bool first = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					if (first)
					{
						first = false;
						try
						{
							DIFF_log_Collection_o.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch
						{

						}
					}
					DIFF_log_Collection_o.Add(GetByReaderRow(rd));
				}


			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				if (rd != null && !rd.IsClosed) rd.Close();
				connection.Close();
				connection.Dispose();
			}
			return DIFF_log_Collection_o;
		}

		/// <summary>
		/// Runs the same loop as GetByDataReader, except that rows go through
		/// GetByReaderRowDistinct, so the query may return just Id_Elab and DataElab.
		/// </summary>
		public static DIFF_log_Collection GetByDataReaderDistinct(SqlCommand cmd)
		{
			DIFF_log_Collection DIFF_log_Collection_o = new DIFF_log_Collection();

			SqlConnection connection = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = connection;
			connection.Open();
			bool first = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					if (first)
					{
						first = false;
						try
						{
							DIFF_log_Collection_o.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch
						{

						}
					}
					DIFF_log_Collection_o.Add(GetByReaderRowDistinct(rd));
				}


			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				if (rd != null && !rd.IsClosed) rd.Close();
				connection.Close();
				connection.Dispose();
			}
			return DIFF_log_Collection_o;
		}

		/// <summary>
		/// Restituisce le righe di DIFF_log coi parametri della chiave primaria.
		/// </summary>
		public static DIFF_log_Collection GetByPk(object par_Id_Elab, object par_AzinedaBusiness)
		{
			// Equality on both Id_Elab and DittaBusiness returns every matching row, not a single
			// entity. An empty result comes back as null rather than an empty collection, so
			// callers must test for null.
			DIFF_log_Query qry = new DIFF_log_Query();
			qry.AddWhereUguale(DB.DIFF_log.Columns.Id_Elab, par_Id_Elab);
            qry.AddWhereUguale(DB.DIFF_log.Columns.DittaBusiness, par_AzinedaBusiness);
			DIFF_log_Collection coll = qry.GetCollection();

			if (coll.Count > 0) return coll; else return null;

		}

        /// <summary>
        /// Restituisce le righe di DIFF_log dell'elaborazione il cui esito corrisponde a quello indicato.
        /// </summary>
        public static DIFF_log_Collection GetByEsito(object par_Id_Elab, object par_AzinedaBusiness, object par_esito)
        {
            DIFF_log_Query qry = new DIFF_log_Query();
            qry.AddWhereUguale(DB.DIFF_log.Columns.Id_Elab, par_Id_Elab);
            qry.AddWhereUguale(DB.DIFF_log.Columns.DittaBusiness, par_AzinedaBusiness);
            // Esito uses the base query's LIKE filter, while the other two filters stay
            // equalities.
            qry.AddWhereLike(DB.DIFF_log.Columns.Esito, par_esito);
            DIFF_log_Collection coll = qry.GetCollection();

            if (coll.Count > 0) return coll; else return null;

        }

        /// <summary>
        /// Restituisce le elaborazioni distinte della ditta, dalla più recente.
        /// </summary>
        public static DIFF_log_Collection GetByDataElabDistinct(object par_AzinedaBusiness)
        {
            // The query is built with true and read with GetCollectionDistinct; ordering by
            // Id_Elab descending puts the highest Id_Elab first.
            DIFF_log_Query qry = new DIFF_log_Query(true);
            qry.AddWhereUguale(DB.DIFF_log.Columns.DittaBusiness, par_AzinedaBusiness);
            qry.AddOrderByDesc(DB.DIFF_log.Columns.Id_Elab);
            DIFF_log_Collection coll = qry.GetCollectionDistinct();

            if (coll.Count > 0) return coll; else return null;

        }

		/// <summary>
		/// Aggiunge parametri SQL all'oggetto SqlCommand
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			// The parameter names are literals that must match the INSERT text, including the
			// lower-case @codCategoria. Id_Elab and NRiga are declared SmallInt. Null strings
			// become DBNull, while the integer and date fields are always sent with their current
			// values.
			SqlParameter param;
			param = new SqlParameter("@Id_Elab", _id_Elab);
			param.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(param);
			param = new SqlParameter("@NRiga", _nRiga);
			param.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(param);
			param = new SqlParameter("@DataElab", _dataElab);
			param.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(param);
			if (_utente == null) param = new SqlParameter("@Utente", DBNull.Value);
			else param = new SqlParameter("@Utente", _utente);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			if (_tipoElab == null) param = new SqlParameter("@TipoElab", DBNull.Value);
			else param = new SqlParameter("@TipoElab", _tipoElab);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			if (_esito == null) param = new SqlParameter("@Esito", DBNull.Value);
			else param = new SqlParameter("@Esito", _esito);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			if (_note == null) param = new SqlParameter("@Note", DBNull.Value);
			else param = new SqlParameter("@Note", _note);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
			param = new SqlParameter("@codCategoria", _codCategoria);
			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);
			if (_DittaBusiness == null) param = new SqlParameter("@DittaBusiness", DBNull.Value);
			else param = new SqlParameter("@DittaBusiness", _DittaBusiness);
			param.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(param);
		}

		/// <summary>
		/// Prepara SqlCommand per la insert
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			// Length checks run before the command is built, so an overlong Utente or
			// DittaBusiness throws without a database call.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO DIFF_log(Id_Elab,NRiga,DataElab,TipoElab,Utente,Esito,Note " +
				",codCategoria " +
				",DittaBusiness" +
				") VALUES (@Id_Elab,@NRiga,@DataElab,@TipoElab,@Utente,@Esito,@Note " +
				",@codCategoria " +
				",@DittaBusiness" +
				")";
			return cmd;
		}

		/// <summary>
		/// Esegui insert
		/// </summary>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}

		/// <summary>
		/// Only inserts: when IsNew is false nothing happens. IsNew is not cleared after the
		/// insert, so calling Save again inserts another row.
		/// </summary>
		public void Save()
		{
			if (_IsNew) Insert();
		}

		/// <summary>
		/// Prima di INSERT e UPDATE; non si sa perchè, ma 
		/// se i campi hanno una lunghezza superiore a quella consentita il valore NON AGGIORNATO NON VIENE ripristinato
		/// </summary>
		private void Verifica()
		{
			// Limits are 100 characters for Utente and 12 for DittaBusiness; null or empty values
			// pass, and TipoElab, Esito and Note are not checked. For example, a 13-character
			// DittaBusiness throws.
			if (!String.IsNullOrEmpty(_utente)) if (_utente.Length > 100) throw new Exception("Campo Utente: la lunghezza eccede i 100 caratteri consentiti");
			if (!String.IsNullOrEmpty(_DittaBusiness)) if (_DittaBusiness.Length > 12) throw new Exception("Campo ditta: la lunghezza eccede i 12 caratteri consentiti");
		}

        public static int GetProgressivoDIFF_log()
        {
            // ISNULL turns the MAX of an empty table into 0, so the first number returned is 1;
            // with a maximum of 41 the method returns 42. Field<int> needs the column to come back
            // as int.
            string sql = "SELECT ISNULL(MAX(id_elab),0) AS massimo FROM  [DIFF_Log]";
            DataTable dt = BranotorSql.ExecuteReader(sql);
            int massimo = dt.Rows[0].Field<int>(0);

            return (massimo + 1);
        }

		#endregion

		#region "Struttura"

		/// <summary>
		/// Names used by the filters in GetByPk, GetByEsito and GetByDataElabDistinct;
		/// AddParameters and the INSERT text write their names out literally.
		/// </summary>
		public struct Columns
		{

			public const string Id_Elab = "Id_Elab";
			public const string NRiga = "NRiga";
			public const string DataElab = "DataElab";
			public const string TipoElab = "TipoElab";
			public const string Utente = "Utente";
			public const string Esito = "Esito";
			public const string Note = "Note";
			public const string CodCategoria = "CodCategoria";
			public const string DittaBusiness = "DittaBusiness";
		}
		#endregion
	}

	/// <summary>
	/// A list of log rows plus the paging total that GetByDataReader or GetByDataReaderDistinct
	/// reads from the first row; it is 0 when no such column is read.
	/// </summary>
	[Serializable]
	public class DIFF_log_Collection : System.Collections.Generic.List<DIFF_log>
	{
		private int _totaleRighePerPaginazione = 0;

		public DIFF_log_Collection() { }

		/// <summary>
		/// Se la query è di tipo PAGED, questo proeprty conterrà il numero di tutte le righe, 
		/// ossia il numero dei dati che otterresti se non ci fosse l'impaginazione.
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}

	}
}
