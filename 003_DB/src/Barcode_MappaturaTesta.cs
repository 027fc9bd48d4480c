using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Entity for one row of Barcode_MappaturaTesta; IsNew decides whether Save runs an INSERT or
	/// an UPDATE.
	/// </summary>
	public class Barcode_MappaturaTesta : EntityGeneric
	{
		public struct Columns
		{
			public const string Codice = "Codice";
			public const string CodCategoria = "CodCategoria";
			public const string Descrizione = "Descrizione";
		} // fine struct

		#region "Dichiaro le variabili locali"
		#region "Chiave"
		private Int32? _Codice;
		#endregion
		#region "FK"
		private Int32? _CodCategoria;
		#endregion
		#region "Altri campi"
		private string _Descrizione;
		#endregion
		#endregion
		#region "Override di metodi statici"
		public static Barcode_MappaturaTesta_Collection GetByCategoria(object par_Categoria)
		{
			DB.Barcode_MappaturaTesta_Query c = new DB.Barcode_MappaturaTesta_Query();
			c.AddWhereUguale("CodCategoria", par_Categoria);
			Barcode_MappaturaTesta_Collection coll = c.GetCollection();
			// Returns null, not an empty collection, when the category has no rows.
			if (coll.Count > 0) return coll; else return null;
		}

		public static int GetMaxDB()
		{
			// isnull makes an empty table yield 0, so the first new code can be GetMaxDB() + 1.
			string sql = " SELECT  isnull(max(Codice),0) AS massimo FROM  [Barcode_MappaturaTesta] ";
			DataTable DT = BranotorSql.ExecuteReader(sql);
			return DT.Rows[0].Field<int>(0);
		}
		#endregion
		#region "Proprietà"

		public Int32? Codice
		{
			get
			{
				return _Codice;
			}
			set
			{
				_Codice = value;
			}
		}


		public Int32? CodCategoria
		{
			get
			{
				return _CodCategoria;
			}
			set
			{
				_CodCategoria = value;
			}
		}


		public string Descrizione
		{
			get
			{
				return _Descrizione;
			}
			set
			{
				_Descrizione = value;
			}
		}
		#endregion

		#region "Proprietà non nullable"

		public Int32 NN_Codice
		{
			get
			{
				try
				{
					// Convert.ToInt32 of a null Int32? gives 0, so a missing code reads as 0.
					return Convert.ToInt32(_Codice);
				}
				catch
				{
					return 0; // DATO NULLO DAL DB
				}
			}
		}


		public Int32 NN_CodCategoria
		{
			get
			{
				try
				{
					return Convert.ToInt32(_CodCategoria);
				}
				catch
				{
					return 0; // DATO NULLO DAL DB
				}
			}
		}

		#endregion


		#region "Proprietà per il funzionamento classe interna"
		private bool _IsNew;
		public bool IsNew {get {return _IsNew;} set {_IsNew = value;}}
		#endregion

		#region "Costruttore"
		public Barcode_MappaturaTesta()
		{
			// Instances built by callers start as new so Save inserts; GetByReaderRow sets it to
			// false after loading from the database.
			_IsNew = true; //ATTENZIONE! lasciare sempre a true
		}

		#endregion

		#region "Recupero di singole entità"
		private static Barcode_MappaturaTesta GetByReaderRow(SqlDataReader rd)
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			Barcode_MappaturaTesta o = new Barcode_MappaturaTesta();
			if (rd["Codice"] != DBNull.Value) o.Codice = Convert.ToInt32(rd["Codice"]);
			if (rd["CodCategoria"] != DBNull.Value) o.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);
			if (rd["Descrizione"] != DBNull.Value) o.Descrizione = Convert.ToString(rd["Descrizione"]);
			// Loaded rows must be marked not new, otherwise Save would try to insert a duplicate
			// key.
			o.IsNew = false;
			return o;
		}
		#endregion
		#region "Filling della property Collection"
		public static Barcode_MappaturaTesta_Collection GetAllCollection()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return GetByDataReader(new SqlCommand ("SELECT * FROM Barcode_MappaturaTesta "));
		}

		public static Barcode_MappaturaTesta_Collection GetAllCollection_Ord(string ColsOrder)
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			// The ORDER BY text is concatenated into the SQL, so it must pass VerificaOrdinamento
			// first.
			return GetByDataReader(new SqlCommand ("SELECT * FROM Barcode_MappaturaTesta ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}
		#endregion
		#region "Filling della property Datatable senza usare DataReader"
		public static System.Data.DataTable GetAllDatatable()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return BranotorSql.ExecuteReader("SELECT * FROM Barcode_MappaturaTesta");
		}

		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return BranotorSql.ExecuteReader("SELECT * FROM Barcode_MappaturaTesta ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}
		#endregion
		#region "Override di rappresentazioni oggetti"
		public static Barcode_MappaturaTesta_Collection GetByDataReader(SqlCommand cmd)
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			DB.Barcode_MappaturaTesta_Collection coll = new DB.Barcode_MappaturaTesta_Collection();
			SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = cn;
			// The connection is opened before the try, so an Open failure is not wrapped and
			// nothing needs closing.
			cn.Open();
			Boolean fr = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					//memorizza il totale di righe disponibili, nel caso la query
					// sia prelevata per la paginazione
					if (fr)
					{
						fr = false;
						try
						{
							// Only the first row is read for the paging total; a query without a
							// totaleRigheQuery column throws here and is ignored, leaving the
							// total at 0.
							coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch { }
					}

					coll.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException ex)
			{
				// Every failure is rewrapped as a plain Exception with the same message, so
				// callers cannot catch SqlException directly; the original is kept as
				// InnerException.
				throw new System.Exception(ex.Message, ex);
			}
			catch (System.Exception ex)
			{
				throw new System.Exception(ex.Message, ex);
			}
			finally
			{
				// The finally block closes the reader and connection even when reading fails.
				if (rd != null && !rd.IsClosed) rd.Close();
				cn.Close();
				cn.Dispose();
			}
			return coll;
		}
		#endregion
		#region "Metodi statici di valorizzazione diretta"
		public static Barcode_MappaturaTesta GetByPk(
			object par_Codice
			)
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			DB.Barcode_MappaturaTesta_Query c = new DB.Barcode_MappaturaTesta_Query();
			c.AddWhereUguale("Codice", par_Codice);
			Barcode_MappaturaTesta_Collection coll = c.GetCollection();
			// Returns null when no row has this code; with one key column at most one row is
			// expected.
			if(coll.Count > 0) return coll[0]; else return null;
		}
		#endregion
		#region "Metodi SQL generati dalla classe e inaccessibili"
		private void AddParameters(SqlCommand cmd)
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			SqlParameter par;
			/// Codice /////////////////////////////////////////////////////////
			if (!_Codice.HasValue)
			{
				par = new SqlParameter("@Codice", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@Codice", _Codice);
			}
			// The SQL type is set explicitly so a DBNull value still goes out as int.
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);
			/// CodCategoria ///////////////////////////////////////////////////////
			if (!_CodCategoria.HasValue)
			{
				par = new SqlParameter("@CodCategoria", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@CodCategoria", _CodCategoria);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);
			/// Descrizione ////////////////////////////////////////////////////////
			if (_Descrizione == null)
			{
				par = new SqlParameter("@Descrizione", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@Descrizione", _Descrizione);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);
		}

		public SqlCommand GetInsertCommand()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			///Metodo sempre chiamato prima di un insert o di un update
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Codice is supplied by the caller, not generated by the database, so it must be set
			// before inserting.
			cmd.CommandText = "INSERT INTO Barcode_MappaturaTesta(Codice, CodCategoria, Descrizione) VALUES (@Codice, @CodCategoria, @Descrizione)";
			return cmd;
		}

		public int Insert()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}

		public SqlCommand GetUpdateCommand()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			///Metodo sempre chiamato prima di un insert o di un update
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Codice is only used to find the row and is never changed by an update.
			cmd.CommandText = "UPDATE Barcode_MappaturaTesta SET CodCategoria = @CodCategoria,Descrizione = @Descrizione WHERE Codice = @Codice";
			return cmd;
		}

		public int Update()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

		public SqlCommand GetDeleteCommand()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			SqlCommand cmd = new SqlCommand();
			SqlParameter par;
			/// Codice ///////////////////////////////////////
			if (!_Codice.HasValue)
			{
				par = new SqlParameter("@Codice", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@Codice", _Codice);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);
			cmd.CommandText = "DELETE Barcode_MappaturaTesta WHERE Codice = @Codice";
			return cmd;
		}

		public int Delete()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}

		public void Save()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			// The return value (rows affected) is discarded, so an update matching no row passes
			// silently.
			if (IsNew) Insert(); else Update();
		}

		public SqlCommand GetSaveCommand()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
		}
		#endregion

		#region "Metodi per la validazione del dato"
		/// <summary>
		/// Runs before every insert and update; the 100-character limit must match GetLength and
		/// the column width.
		/// </summary>
		private void Verifica()
		{   // METODO SCRITTO DALLA CLASSE E PROTETTO DA MODIFICHE
			/// Controlli per i campi stringa
			if (!String.IsNullOrEmpty(_Descrizione)) if (_Descrizione.Length > 100) throw new Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");
		}

		/// <summary>
		/// Ammette solo nomi di colonna, separati da virgola, con ASC/DESC facoltativo
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			// A null ColsOrder becomes an empty string, whose single empty part fails the pattern,
			// so a missing order always throws rather than producing "ORDER BY ".
			foreach (string parte in (ColsOrder ?? "").Split(','))
			{
				// Each comma-separated part must be a bare column name (letters, digits,
				// underscore, dots, brackets) optionally followed by ASC or DESC, e.g. "Codice
				// DESC, [CodCategoria]"; anything else, including spaces inside a name or
				// parentheses, throws before the text reaches the SQL string.
				if (!Regex.IsMatch(parte.Trim(), @"^[\w\.\[\]]+(\s+(ASC|DESC))?$", RegexOptions.IgnoreCase))
					throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
			}
			// The original text is returned untrimmed; only its shape has been checked.
			return ColsOrder;
		}

		/// <summary>
		/// Restituisce la lunghezza massima di un campo stringa della tabella
		/// </summary>
		public static int GetLength(string campo)
		{
			/// Colonne di tipo stringa
			if (campo == "Descrizione")
			{
				// Kept equal to the limit checked in Verifica; any other column name gives -1.
				return 100;
			} else
			return -1;
		}
		#endregion
	}
}
