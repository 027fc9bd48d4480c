using System;
using System.Data;
using System.Data.SqlClient;
namespace DB
{
	/// <summary>
	/// Riferimento alla tabella HH_Parametri_Weltario
	/// </summary>
	public class HH_Parametri_Weltario : EntityGeneric
	{
		#region Columns Struct
		/// <summary>
		/// Column-name constants, used in place of string literals when adding query filters such
		/// as in GetByPk.
		/// </summary>
		public struct Columns
		{
			public const String Id = "Id";
			public const String CodCategoriaSchedeMatricola = "CodCategoriaSchedeMatricola";
			public const String NomeCampoBarcodeSchedeMatr = "NomeCampoBarcodeSchedeMatr";
		}
		#endregion
		#region Properties
		/// <summary>
		///Id
		/// </summary>
		private Int32? _Id;
		/// <summary>
		///CodCategoriaSchedeMatricola
		/// </summary>
		private Int32? _CodCategoriaSchedeMatricola;
		/// <summary>
		///NomeCampoBarcodeSchedeMatr
		/// </summary>
		private String _NomeCampoBarcodeSchedeMatr;

		/// <summary>
		/// True until the object is loaded from a reader; Save and GetSaveCommand use it to choose
		/// between INSERT and UPDATE.
		/// </summary>
		private Boolean _IsNew;
		/// <summary>
		/// Id
		/// </summary>
		/// <returns>System.Int32</returns>
		public Int32? Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id=value;
			}
		}
		/// <summary>
		/// CodCategoriaSchedeMatricola
		/// </summary>
		/// <returns>System.Int32</returns>
		public Int32? CodCategoriaSchedeMatricola
		{
			get
			{
				return _CodCategoriaSchedeMatricola;
			}
			set
			{
				_CodCategoriaSchedeMatricola=value;
			}
		}
		/// <summary>
		/// NomeCampoBarcodeSchedeMatr
		/// </summary>
		/// <returns>System.String</returns>
		public String NomeCampoBarcodeSchedeMatr
		{
			get
			{
				return _NomeCampoBarcodeSchedeMatr;
			}
			set
			{
				_NomeCampoBarcodeSchedeMatr=value;
			}
		}
		/// <summary>
		/// IsNotNullId
		/// </summary>
		/// <returns>Int32</returns>
		public Int32 NN_Id
		{
			get
			{
				try
				{
					// Convert.ToInt32 on a null Int32? returns 0, so a missing Id reads as 0 here
					// rather than throwing.
					return Convert.ToInt32(_Id);
				}
				catch
				{
					return (0);
				}
			}
		}
		/// <summary>
		/// IsNotNullCodCategoriaSchedeMatricola
		/// </summary>
		/// <returns>Int32</returns>
		public Int32 NN_CodCategoriaSchedeMatricola
		{
			get
			{
				try
				{
					return Convert.ToInt32(_CodCategoriaSchedeMatricola);
				}
				catch
				{
					return (0);
				}
			}
		}
		/// <summary> 
		/// Indica se stiamo veicolando un nuovo oggetto 
		///</summary>
		public Boolean IsNew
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
		#region Costruttore
		/// <summary>
		/// Inizializza i campi (se occorre)
		/// </summary>
		public HH_Parametri_Weltario()
		{
			// A new object starts as an insert candidate with category 0 and an empty barcode
			// name, not null; Id stays null until set.
			_IsNew=true;
			_CodCategoriaSchedeMatricola = 0;
			_NomeCampoBarcodeSchedeMatr = "";
		}
		#endregion
		#region GetByReaderRow
		/// <summary>
		/// Istanzia un oggetto della classe HH_Parametri_Weltario dalla tabella HH_Parametri_Weltario a
		/// partire dalla riga corrente di un data reader
		/// </summary>
		private static HH_Parametri_Weltario GetByReaderRow(SqlDataReader  rd)
		{
			HH_Parametri_Weltario cHH_Parametri_Weltario = new HH_Parametri_Weltario();
			// Each column is copied only when not DBNull, so a NULL category or barcode name keeps
			// the constructor defaults of 0 and "" instead of null.
			if (rd["Id"] != DBNull.Value) cHH_Parametri_Weltario.Id = Convert.ToInt32(rd["Id"]);
			if (rd["CodCategoriaSchedeMatricola"] != DBNull.Value) cHH_Parametri_Weltario.CodCategoriaSchedeMatricola = Convert.ToInt32(rd["CodCategoriaSchedeMatricola"]);
			if (rd["NomeCampoBarcodeSchedeMatr"] != DBNull.Value) cHH_Parametri_Weltario.NomeCampoBarcodeSchedeMatr = Convert.ToString(rd["NomeCampoBarcodeSchedeMatr"]);

			// Marks the row as already stored so a later Save issues an UPDATE keyed on Id.
			cHH_Parametri_Weltario.IsNew = false;
			return cHH_Parametri_Weltario;
		}
		#endregion
		#region GetAll
		/// <summary>
		/// Ottiene lista di tutti gli oggetti 
		/// </summary>
		public static HH_Parametri_Weltario_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM HH_Parametri_Weltario "));
		}
		/// <summary>
		/// Ottiene lista di tutti gli oggetti con ordine
		/// </summary>
		public static HH_Parametri_Weltario_Collection GetAllCollection_Ord(string ColsOrder)
		{
		    // ColsOrder is concatenated into the SQL text, so it is first passed through
		    // VerificaOrdine; an empty or null value passes unchecked and leaves a bare ORDER BY.
		    return GetByDataReader(new SqlCommand("SELECT * FROM HH_Parametri_Weltario ORDER BY " + VerificaOrdine(ColsOrder) + " "));
		}
		/// <summary>
		/// Ottiene lista di tutti gli oggetti come datatable
		/// </summary>
		public static DataTable GetAllDatatable()
		{
		    DataTable dt= BranotorSql.ExecuteReader("SELECT * FROM HH_Parametri_Weltario");
            return dt;
		}
		/// <summary>
		/// Ottiene lista di tutti gli oggetti come datatable con ordine
		/// </summary>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
		    DataTable dt= BranotorSql.ExecuteReader("SELECT * FROM HH_Parametri_Weltario ORDER BY " + VerificaOrdine(ColsOrder) + " ");
            return dt;
		}
		/// <summary>
		/// Ammette nell'ordinamento solo nomi di colonna, spazi, virgole, punti e parentesi quadre
		/// </summary>
		private static string VerificaOrdine(string ColsOrder)
		{
			// Only word characters, whitespace, commas, dots and square brackets are allowed, e.g.
			// "[Id] DESC, CodCategoriaSchedeMatricola" passes while a quote or semicolon throws.
			if (!String.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]+$"))
				throw new ArgumentException("Ordinamento non valido");
			return ColsOrder;
		}

		#endregion
		#region GetByDataReader
		/// <summary>
		/// Ottiene la lista di tutti gli oggetti dato un datareader
		/// </summary>
		public static HH_Parametri_Weltario_Collection GetByDataReader(SqlCommand cmd)
		{
			HH_Parametri_Weltario_Collection tmpColl = new HH_Parametri_Weltario_Collection();

			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			// The connection is opened before the try block, so an Open failure propagates
			// directly and skips the finally.
			conn.Open();
			bool primaLettura = true;
			try
			{
			  rd = cmd.ExecuteReader();		
			  while (rd.Read()) 
			  {
				// The row total is read once from the first row; paged queries return it as the
				// extra column totaleRigheQuery.
				if (primaLettura)
				{
					primaLettura=false;
					// mi serve quando ho paginazione
					try
					{
						// Unpaged queries lack the column or return it as another type, so the
						// error is swallowed and the total stays 0.
						tmpColl.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
					}
					catch
					{
					}
				}	
			    HH_Parametri_Weltario tmpItem = GetByReaderRow(rd);
			    tmpColl.Add(tmpItem);
			  }
			} 
			catch (SqlException ex) 
			{
			    // Every failure is rethrown as a plain Exception with the original as
			    // InnerException, so callers cannot catch SqlException directly.
			    throw new Exception(ex.Message, ex);
			} 
			catch (Exception ex) 
			{
			    throw new Exception(ex.Message, ex);
			}
			finally
			{
 				// Reader and connection are always released here, whether the read succeeds or
 				// throws.
 				if (rd != null && !rd.IsClosed) rd.Close(); 
				conn.Close();
				conn.Dispose();
				}
			return tmpColl;
		}
		#endregion
		#region GetRecord

		/// <summary>
		/// Ottiene l'oggetto della classe a partire da un object del tipo del campo chiave della tabella
		/// </summary>
		public static HH_Parametri_Weltario GetByPk(object par_Id)
		{
		    HH_Parametri_Weltario_Query myQuery = new HH_Parametri_Weltario_Query();
		    myQuery.AddWhereUguale(HH_Parametri_Weltario.Columns.Id,par_Id);
		    // Returns the first match or null when no row has that Id.
		    HH_Parametri_Weltario_Collection tmpColl = myQuery.GetCollection();
			if (tmpColl.Count > 0) 
				return tmpColl[0];
			else
				return null;
		}

		#endregion
		#region AddParameters
		/// <summary>
		/// Aggiunge tutti i parametri del nostro oggetto al command
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
				// A null field is sent as DBNull with an explicit SQL type, so NULL is written
				// instead of the parameter being omitted.
				SqlParameter parId ;
				if (_Id==null)
				{
					parId = new SqlParameter("@Id", DBNull.Value);
				}
				else
				{
					parId = new SqlParameter("@Id", _Id);
				}		
				parId.SqlDbType = System.Data.SqlDbType.Int;
				cmd.Parameters.Add(parId);
				SqlParameter parCodCategoriaSchedeMatricola ;
				if (_CodCategoriaSchedeMatricola==null)
				{
					parCodCategoriaSchedeMatricola = new SqlParameter("@CodCategoriaSchedeMatricola", DBNull.Value);
				}
				else
				{
					parCodCategoriaSchedeMatricola = new SqlParameter("@CodCategoriaSchedeMatricola", _CodCategoriaSchedeMatricola);
				}		
				parCodCategoriaSchedeMatricola.SqlDbType = System.Data.SqlDbType.Int;
				cmd.Parameters.Add(parCodCategoriaSchedeMatricola);
				SqlParameter parNomeCampoBarcodeSchedeMatr ;
				if (_NomeCampoBarcodeSchedeMatr==null)
				{
					parNomeCampoBarcodeSchedeMatr = new SqlParameter("@NomeCampoBarcodeSchedeMatr", DBNull.Value);
				}
				else
				{
					parNomeCampoBarcodeSchedeMatr = new SqlParameter("@NomeCampoBarcodeSchedeMatr", _NomeCampoBarcodeSchedeMatr);
				}		
				// VarChar with no explicit Size; the length is bounded only by Verifica before
				// insert and update.
				parNomeCampoBarcodeSchedeMatr.SqlDbType = System.Data.SqlDbType.VarChar;
				cmd.Parameters.Add(parNomeCampoBarcodeSchedeMatr);
		}
		#endregion
		#region GetInsertCommand
		/// <summary>
		/// Restituisce un SqlCommand di INSERT per l'oggetto corrente
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			// Length checks run before any parameter is built, so an oversize value throws without
			// touching the database.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = 	"INSERT INTO HH_Parametri_Weltario" +
								"(Id, CodCategoriaSchedeMatricola, NomeCampoBarcodeSchedeMatr) " +
							  "VALUES " +
							  "(@Id, @CodCategoriaSchedeMatricola, @NomeCampoBarcodeSchedeMatr)";
			return cmd;
		}
	    #endregion
		#region Insert
		/// <summary>
		///  INSERT DELL'OGGETTO CORRENTE NEL DATABASE
		/// </summary>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}
		#endregion 
		#region GetUpdateCommand
		/// <summary>
		/// Restituisce un SqlCommand di UPDATE dell'oggetto corrente
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			// The same parameter set serves INSERT and UPDATE; here @Id only selects the row and
			// is not itself updated.
			AddParameters(cmd);
			cmd.CommandText = "UPDATE HH_Parametri_Weltario "+
							  "SET CodCategoriaSchedeMatricola = @CodCategoriaSchedeMatricola," +
								  "NomeCampoBarcodeSchedeMatr = @NomeCampoBarcodeSchedeMatr " +
							  "WHERE Id = @Id" ;
			return cmd;
		}
		#endregion
		#region Update
		/// <summary>
		/// UPDATE DELL'ENTITIES CORRENTE NEL DATABASE
		/// </summary>
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}
		#endregion 
		#region GetDeleteCommand
		/// <summary>
		/// Restituisce un SqlCommand di DELETE per l'oggetto corrente
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
            SqlCommand cmd = new SqlCommand();

			SqlParameter p;
			// A null Id becomes "WHERE Id = NULL", which matches no row, so nothing is deleted.
			if(Id==null)
			p = new SqlParameter("@Id",System.DBNull.Value);
			else
			p = new SqlParameter("@Id",Id);

			p.SqlDbType=System.Data.SqlDbType.Int;
			cmd.Parameters.Add(p);

			cmd.CommandText = "DELETE HH_Parametri_Weltario WHERE Id = @Id" ;
			return cmd;
		}
		#endregion
		#region Delete
		/// <summary>
		/// DELETE DELL'ENTITIES CORRENTE NEL DATABASE
		/// </summary>
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		#endregion 
		#region Save
		/// <summary>
		/// IL NOME PARLA DA SOLO
		/// </summary>
		public void Save()
		{
			// Save returns nothing and does not reset IsNew after an insert, so calling Save twice
			// on a new object attempts two inserts.
			if (IsNew)
				Insert();
			else
				Update();
		}
		#endregion
		#region GetSaveCommand
		/// <summary>
		/// IL NOME PARLA DA SOLO
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}
		#endregion
		#region Verifica
		/// <summary>
		/// Verifica la validità dell'oggetto corrente
		/// </summary>
		private void Verifica()
		{
			// Empty or null values skip the check; the limit of 400 matches GetLength.
			if(!String.IsNullOrEmpty(NomeCampoBarcodeSchedeMatr))if(NomeCampoBarcodeSchedeMatr.Length > 400) throw new Exception("Campo NomeCampoBarcodeSchedeMatr: la lunghezza eccede i 400 caratteri consentiti");
		}
		#endregion
		#region GetLength
		/// <summary>
		///  LENGTH DI UNA STRINGA
		/// </summary>
		public static int GetLength(string campo)
		{
			// Returns the maximum character length of a text column, or -1 for non-text or unknown
			// names.
			if(campo=="NomeCampoBarcodeSchedeMatr")
			{
			return 400;
			}
			return -1;
		}
		#endregion
	}
}
