/*
 * Maps rows of the Barcode_Parametri table to entities and back. Reads go through GetByDataReader,
 * which runs a command on its own connection and builds each entity with GetByReaderRow, marking
 * it as not new. Writes go through command builders that call Verifica for field lengths and
 * AddParameters for values, and Save uses IsNew to choose between insert and update.
 * GetProgressivoBarcodeGenerico bypasses the entity and advances the stored counter directly in
 * SQL. Collections carry a paging total read from the first row when the query supplies one.
 */
using System;

namespace DB
{
	/// <summary>
	/// CREATE TABLE Barcode_Parametri(
	/// id int NULL DEFAULT 1,
	/// PercentualeTolleranza float NULL DEFAULT 100,
	/// ProgressivoBarcodeGenerico int NULL DEFAULT 0,
	/// CodCategoriaArchiviazioneBarcodeGenerici int NULL DEFAULT 0,
	/// GestisciBarcodeSpecifici char NULL DEFAULT 'S',
	/// GestisciBarcodeGenerici char NULL DEFAULT 'N',
	/// UtilizzaSerieTreCaratteri char NULL DEFAULT 'N'
	/// )
	/// </summary>
	public class Barcode_Parametri : EntityGeneric
	{
		/// <summary>
		/// Each field mirrors one table column; a null field is sent to the database as DBNull by
		/// AddParameters.
		/// </summary>
		private Nullable<int> _id;
		/// <summary>
		/// The column is float but the value is kept as decimal and sent with SqlDbType.Float.
		/// </summary>
		private Nullable<decimal> _PercentualeTolleranza;
		private Nullable<int> _ProgressivoBarcodeGenerico;
		private Nullable<int> _CodCategoriaArchiviazioneBarcodeGenerici;
		private string _GestisciBarcodeSpecifici;
		private string _GestisciBarcodeGenerici;
		private string _UtilizzaSerieTreCaratteri;

		/// <summary>
		/// Decides whether Save and GetSaveCommand insert or update; it is true after construction
		/// and false after a read or after Save inserts.
		/// </summary>
		private bool _IsNew;

		/// <summary>
		/// When nothing matches, this returns null rather than an empty collection, so callers must
		/// check for null before using Count or indexing.
		/// </summary>
		public static Barcode_Parametri_Collection GetByCategoria(object par_codCategoria)
		{
			Barcode_Parametri_Query q = new Barcode_Parametri_Query();
			q.AddWhereUguale("CodCategoriaArchiviazioneBarcodeGenerici", par_codCategoria);
			Barcode_Parametri_Collection coll = q.GetCollection();
			if (coll.Count > 0)
				return coll;
			else
				return null;
		}

		public static bool GetProgressivoBarcodeGenerico(ref int progressivo)
		{

			// The settings row is always looked up by id 1.
			// The counter wraps before reaching 999999999: a stored 999999998 yields 0, and 41
			// yields 42. A missing row 1 or a null counter throws here, because the value is read
			// without checks.
			// The write and the read run as one batch in the transaction of BranotorSql.ExecuteScalar,
			// and the UPDATE locks the row until the commit, so two callers at once always receive
			// different numbers.
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(
				"UPDATE Barcode_Parametri SET ProgressivoBarcodeGenerico = (ProgressivoBarcodeGenerico + 1) % 999999999 WHERE id = @id" +
				" SELECT ProgressivoBarcodeGenerico FROM Barcode_Parametri WHERE id = @id");
			cmd.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = 1;
			// The scalar read back is the counter after the increment, and it reaches the caller
			// through the ref argument.
			progressivo = (int)BranotorSql.ExecuteScalar(cmd);

			// Every path that does not throw returns true; failures reach the caller as
			// exceptions, never as false.
			return true;
		}

		#region Public Properties

		public Nullable<int> id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
		public Nullable<decimal> PercentualeTolleranza
		{
			get
			{
				return _PercentualeTolleranza;
			}
			set
			{
				_PercentualeTolleranza = value;
			}
		}
		public Nullable<int> ProgressivoBarcodeGenerico
		{
			get
			{
				return _ProgressivoBarcodeGenerico;
			}
			set
			{
				_ProgressivoBarcodeGenerico = value;
			}
		}
		public Nullable<int> CodCategoriaArchiviazioneBarcodeGenerici
		{
			get
			{
				return _CodCategoriaArchiviazioneBarcodeGenerici;
			}
			set
			{
				_CodCategoriaArchiviazioneBarcodeGenerici = value;
			}
		}
		public string GestisciBarcodeSpecifici
		{
			get
			{
				return _GestisciBarcodeSpecifici;
			}
			set
			{
				_GestisciBarcodeSpecifici = value;
			}
		}
		public string GestisciBarcodeGenerici
		{
			get
			{
				return _GestisciBarcodeGenerici;
			}
			set
			{
				_GestisciBarcodeGenerici = value;
			}
		}
		public string UtilizzaSerieTreCaratteri
		{
			get
			{
				return _UtilizzaSerieTreCaratteri;
			}
			set
			{
				_UtilizzaSerieTreCaratteri = value;
			}
		}
		#endregion

		#region Public Not nullable Properties

		/// <summary>
		/// A null _id is boxed to a null object, and Convert.ToInt32 turns that into 0, so the
		/// catch is not what handles null.
		/// </summary>
		public int NN_id
		{
			get
			{
				try
				{
					return Convert.ToInt32(_id);
				}
				catch
				{
					return 0;
				}
			}
		}
		/// <summary>
		/// A null tolerance reads as 0 here, even though the constructor starts it at 100.
		/// </summary>
		public decimal NN_PercentualeTolleranza
		{
			get
			{
				try
				{
					return Convert.ToDecimal(_PercentualeTolleranza);
				}
				catch
				{
					return 0;
				}
			}
		}
		public int NN_ProgressivoBarcodeGenerico
		{
			get
			{
				try
				{
					return Convert.ToInt32(_ProgressivoBarcodeGenerico);
				}
				catch
				{
					return 0;
				}
			}
		}
		public int NN_CodCategoriaArchiviazioneBarcodeGenerici
		{
			get
			{
				try
				{
					return Convert.ToInt32(_CodCategoriaArchiviazioneBarcodeGenerici);
				}
				catch
				{
					return 0;
				}
			}
		}
		#endregion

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
		/// <summary>
		/// These defaults match the DEFAULT clauses in the table definition. _id is not set, so it
		/// stays null until assigned, and an insert then sends NULL for id.
		/// </summary>
		public Barcode_Parametri()
		{
			_IsNew = true;
			_PercentualeTolleranza = 100;
			_ProgressivoBarcodeGenerico = 0;
			_CodCategoriaArchiviazioneBarcodeGenerici = 0;
			_GestisciBarcodeSpecifici = "S";
			_GestisciBarcodeGenerici = "N";
			_UtilizzaSerieTreCaratteri = "N";

		}
		#region Static methods
		/// <summary>
		/// A DBNull column is skipped and keeps its constructor default rather than becoming null.
		/// For example, a NULL GestisciBarcodeGenerici comes back as "N" and a NULL
		/// PercentualeTolleranza as 100. Every column must exist in the reader, because rd["name"]
		/// throws for an unknown column.
		/// </summary>
		private static Barcode_Parametri GetByReaderRow(System.Data.SqlClient.SqlDataReader rd)
		{
			Barcode_Parametri x = new Barcode_Parametri();
			#region Fill of the entity

			if (rd["id"] != DBNull.Value)
			x.id = Convert.ToInt32(rd["id"]);

			if (rd["PercentualeTolleranza"] != DBNull.Value)
			x.PercentualeTolleranza = Convert.ToDecimal(rd["PercentualeTolleranza"]);

			if (rd["ProgressivoBarcodeGenerico"] != DBNull.Value)
			x.ProgressivoBarcodeGenerico = Convert.ToInt32(rd["ProgressivoBarcodeGenerico"]);

			if (rd["CodCategoriaArchiviazioneBarcodeGenerici"] != DBNull.Value)
			x.CodCategoriaArchiviazioneBarcodeGenerici = Convert.ToInt32(rd["CodCategoriaArchiviazioneBarcodeGenerici"]);

			if (rd["GestisciBarcodeSpecifici"] != DBNull.Value)
			x.GestisciBarcodeSpecifici = Convert.ToString(rd["GestisciBarcodeSpecifici"]);

			if (rd["GestisciBarcodeGenerici"] != DBNull.Value)
			x.GestisciBarcodeGenerici = Convert.ToString(rd["GestisciBarcodeGenerici"]);

			if (rd["UtilizzaSerieTreCaratteri"] != DBNull.Value)
			x.UtilizzaSerieTreCaratteri = Convert.ToString(rd["UtilizzaSerieTreCaratteri"]);

			#endregion
			x.IsNew = false;
			return x;
		}

		/// <summary>
		/// Only word characters, whitespace, commas, dots and square brackets pass. For example,
		/// "id DESC, [PercentualeTolleranza]" is accepted, and any string containing a semicolon
		/// throws ArgumentException. Null or empty is returned unchanged.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			if (!string.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
				throw new ArgumentException("Ordinamento non valido");
			return ColsOrder;
		}

		public static Barcode_Parametri_Collection GetAllCollection()
		{
			return GetByDataReader(new System.Data.SqlClient.SqlCommand
				("SELECT * FROM Barcode_Parametri "));
		}

		public static Barcode_Parametri_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(
				new System.Data.SqlClient.SqlCommand(
					"SELECT * FROM Barcode_Parametri ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		/// <summary>
		/// Ritorna tutte le istanze della classe Barcode_Parametri in un oggetto DataTable.
		/// </summary>       
		public static System.Data.DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM Barcode_Parametri");
		}

		/// <summary>
		/// Ritorna tutte le istanze della classe Barcode_Parametri in un oggetto DataTable.
		/// </summary>       
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM Barcode_Parametri ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}

		/// <summary>
		/// The command must not already rely on its own connection, because it is given a new one
		/// here. Open is called before the try, so a failure to connect is not wrapped. Other
		/// errors are rethrown as a plain Exception that keeps the message and the original as
		/// inner exception. The reader and connection are closed in finally whatever happens.
		/// </summary>
		public static Barcode_Parametri_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
		{
			Barcode_Parametri_Collection coll = new Barcode_Parametri_Collection();
			System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(BranotorSql.ConnectionString);
			System.Data.SqlClient.SqlDataReader rd = null;
			cmd.Connection = connection;

			// execute
			connection.Open();
			Boolean prendiTotaleRighePerPaginazione = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					// The total is taken from the first row only. If totaleRigheQuery is missing
					// or not an Int32, the exception is swallowed and TotaleRighePerPaginazione
					// stays 0. An empty result also leaves it at 0.
					if (prendiTotaleRighePerPaginazione)
					{
						prendiTotaleRighePerPaginazione = false;
						try
						{
							// prendo il totale delle righe mi serve per fare la paginazione
							coll.TotaleRighePerPaginazione = (Int32)rd["totaleRigheQuery"];
						}
						catch
						{ }
					}
					coll.Add(GetByReaderRow(rd));
				}

			}
			catch (System.Data.SqlClient.SqlException sqlEx)
			{

				throw new Exception(sqlEx.Message, sqlEx);
			}
			catch (Exception ex)
			{

				throw new Exception(ex.Message, ex);
			}
			finally
			{
				//close reader
				if (rd != null && !rd.IsClosed)
					rd.Close();

				//close connection
				connection.Close();
				connection.Dispose();
			}
			return coll;
		}
		#endregion
		#region Generated Public Methods

		/// <summary>
		/// Returns the first matching row, or null when none matches.
		/// </summary>
		public static Barcode_Parametri GetByPk(object par_id)
		{
			Barcode_Parametri_Query q = new Barcode_Parametri_Query();
			q.AddWhereUguale("id", par_id);
			Barcode_Parametri_Collection coll = q.GetCollection();
			if (coll.Count > 0)
				return coll[0];
			else
				return null;
		}
		private void AddParameters(System.Data.SqlClient.SqlCommand cmd)
		{
			System.Data.SqlClient.SqlParameter parameter;
			if (_id == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@id", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@id", _id);
			}
			parameter.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parameter);
			if (_PercentualeTolleranza == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@PercentualeTolleranza", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@PercentualeTolleranza", _PercentualeTolleranza);
			}
			parameter.SqlDbType = System.Data.SqlDbType.Float;
			cmd.Parameters.Add(parameter);
			if (_ProgressivoBarcodeGenerico == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@ProgressivoBarcodeGenerico", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@ProgressivoBarcodeGenerico", _ProgressivoBarcodeGenerico);
			}
			parameter.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parameter);
			if (_CodCategoriaArchiviazioneBarcodeGenerici == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@CodCategoriaArchiviazioneBarcodeGenerici", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@CodCategoriaArchiviazioneBarcodeGenerici", _CodCategoriaArchiviazioneBarcodeGenerici);
			}
			parameter.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parameter);
			if(_GestisciBarcodeSpecifici == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@GestisciBarcodeSpecifici", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@GestisciBarcodeSpecifici", _GestisciBarcodeSpecifici);
			}
			parameter.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parameter);
			if(_GestisciBarcodeGenerici == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@GestisciBarcodeGenerici", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@GestisciBarcodeGenerici", _GestisciBarcodeGenerici);
			}
			parameter.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parameter);
			if(_UtilizzaSerieTreCaratteri == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@UtilizzaSerieTreCaratteri", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@UtilizzaSerieTreCaratteri", _UtilizzaSerieTreCaratteri);
			}
			parameter.SqlDbType = System.Data.SqlDbType.NVarChar;
			cmd.Parameters.Add(parameter);
		}
		/// <summary>
		/// Restituisce un command di inserimento
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetInsertCommand()
		{
			// Validation runs before the command is built, so an over-long flag throws before any
			// SQL is prepared.
			Verifica();
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			this.AddParameters(cmd);
			cmd.CommandText = @"INSERT INTO Barcode_Parametri(id, PercentualeTolleranza, ProgressivoBarcodeGenerico, CodCategoriaArchiviazioneBarcodeGenerici, GestisciBarcodeSpecifici, GestisciBarcodeGenerici, UtilizzaSerieTreCaratteri
			) VALUES (@id, @PercentualeTolleranza, @ProgressivoBarcodeGenerico, @CodCategoriaArchiviazioneBarcodeGenerici, @GestisciBarcodeSpecifici, @GestisciBarcodeGenerici, @UtilizzaSerieTreCaratteri)";
			return cmd;
		}
		/// <summary>
		/// Inserimento su Barcode_Parametri
		/// </summary>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(this.GetInsertCommand());
		}

		/// <summary>
		/// Restituisce un command di update
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetUpdateCommand()
		{
			Verifica();
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			this.AddParameters(cmd);
			// id appears only in the WHERE clause, so an update never changes the key. When no row
			// has that id, zero rows are affected and Update returns 0.
			cmd.CommandText = @"UPDATE Barcode_Parametri SET PercentualeTolleranza = @PercentualeTolleranza,ProgressivoBarcodeGenerico = @ProgressivoBarcodeGenerico,CodCategoriaArchiviazioneBarcodeGenerici = @CodCategoriaArchiviazioneBarcodeGenerici,GestisciBarcodeSpecifici = @GestisciBarcodeSpecifici,GestisciBarcodeGenerici = @GestisciBarcodeGenerici,UtilizzaSerieTreCaratteri = @UtilizzaSerieTreCaratteri WHERE id = @id";
			return cmd;
		}
		/// <summary>
		/// Aggiornamento di Barcode_Parametri
		/// </summary>
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(this.GetUpdateCommand());
		}
		/// <summary>
		///  Cancellazione di una Barcode_Parametri usando la Pk
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetDeleteCommand()
		{
			// Only id is bound. With a null _id the condition becomes id = NULL, which under
			// standard SQL null comparison matches no rows.
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
			System.Data.SqlClient.SqlParameter parameter;
			if (_id == null)
			{
				parameter = new System.Data.SqlClient.SqlParameter("@id", System.DBNull.Value);
			}
			else
			{
				parameter = new System.Data.SqlClient.SqlParameter("@id", _id);
			}
			parameter.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(parameter);
			cmd.CommandText = "DELETE Barcode_Parametri WHERE id = @id";
			return cmd;
		}
		/// <summary>
		///  Cancellazione di una Barcode_Parametri usando la Pk
		/// </summary>
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
		}
		/// <summary>
		///  Save di una Barcode_Parametri, se la entity è nuova fa una insert, se non è nuova effettua un update
		/// </summary>
		public void Save()
		{
			// IsNew is cleared only after Insert returns, so a second Save on the same object
			// updates instead of inserting again; if Insert throws, the flag stays true.
			if (IsNew)
			{
				Insert();
				IsNew = false;
			}
			else
				Update();
		}
		/// <summary>
		///  GetSaveCommand di una Barcode_Parametri, se la entity è nuova usa il command di insert, se non è nuova usa il command di update
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetSaveCommand()
		{
			// Unlike Save, this leaves IsNew unchanged, so a caller who executes the insert
			// command must reset IsNew themselves.
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}
		#endregion
 		/// <summary>
 		/// Only the three one-character flags are length-checked, and null or empty passes. For
 		/// example, "S" is accepted and "SI" throws, while numeric fields are never checked.
 		/// </summary>
 		private void Verifica()
		{
			
			if(!string.IsNullOrEmpty(_GestisciBarcodeSpecifici))
			if(_GestisciBarcodeSpecifici.Length > 1)
			throw new Exception("Campo GestisciBarcodeSpecifici: la lunghezza eccede i 1 caratteri consentiti");

			if(!string.IsNullOrEmpty(_GestisciBarcodeGenerici))
			if(_GestisciBarcodeGenerici.Length > 1)
			throw new Exception("Campo GestisciBarcodeGenerici: la lunghezza eccede i 1 caratteri consentiti");

			if(!string.IsNullOrEmpty(_UtilizzaSerieTreCaratteri))
			if(_UtilizzaSerieTreCaratteri.Length > 1)
			throw new Exception("Campo UtilizzaSerieTreCaratteri: la lunghezza eccede i 1 caratteri consentiti");

		}
		/// <summary>
		/// Returns the maximum length of the three single-character flag columns and -1 for any
		/// other name, such as "id" or a misspelled column.
		/// </summary>
		public static int GetLength(string campo)
		{
			if (campo == "GestisciBarcodeSpecifici")
			{
				return 1;
			}
			else if (campo == "GestisciBarcodeGenerici")
			{
				return 1;
			}
			else if (campo == "UtilizzaSerieTreCaratteri")
			{
				return 1;
			}
			return -1;
		}


		/// <summary>
		/// Column names as constants, matching the names used in the reader lookups and the query
		/// type map.
		/// </summary>
		public struct Columns
		{
			public const string id = "id";
			public const string PercentualeTolleranza = "PercentualeTolleranza";
			public const string ProgressivoBarcodeGenerico = "ProgressivoBarcodeGenerico";
			public const string CodCategoriaArchiviazioneBarcodeGenerici = "CodCategoriaArchiviazioneBarcodeGenerici";
			public const string GestisciBarcodeSpecifici = "GestisciBarcodeSpecifici";
			public const string GestisciBarcodeGenerici = "GestisciBarcodeGenerici";
			public const string UtilizzaSerieTreCaratteri = "UtilizzaSerieTreCaratteri";
		}
	}
}
