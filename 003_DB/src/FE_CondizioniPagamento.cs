using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
	/// <summary>
	/// Riferimento alla tabella FE_CondizioniPagamento
	/// </summary>
	public class FE_CondizioniPagamento : EntityGeneric
	{
		#region Columns Struct
		public struct Columns
		{
			public const String CodGestionale = "CodGestionale";
			public const String CodFE = "CodFE";
		}
		#endregion
		#region Properties
		/// <summary>
		///CodGestionale
		/// </summary>
		private String _CodGestionale;
		/// <summary>
		///CodFE
		/// </summary>
		private String _CodFE;

		/// <summary>
		/// True until the object is loaded from a reader; Save and GetSaveCommand use it to choose
		/// between INSERT and UPDATE.
		/// </summary>
		private Boolean _IsNew;
		/// <summary>
		/// CodGestionale
		/// </summary>
		/// <returns>System.String</returns>
		public String CodGestionale
		{
			get
			{
				return _CodGestionale;
			}
			set
			{
				_CodGestionale=value;
			}
		}
		/// <summary>
		/// CodFE
		/// </summary>
		/// <returns>System.String</returns>
		public String CodFE
		{
			get
			{
				return _CodFE;
			}
			set
			{
				_CodFE=value;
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
		public FE_CondizioniPagamento()
		{
			_IsNew=true;
			// CodFE starts as "" while CodGestionale, the key, stays null until set.
			_CodFE = "";
		}
		#endregion
		#region GetByReaderRow
		/// <summary>
		/// Istanzia un oggetto della classe FE_CondizioniPagamento dalla tabella FE_CondizioniPagamento a
		/// partire dalla riga corrente di un data reader
		/// </summary>
		private static FE_CondizioniPagamento GetByReaderRow(SqlDataReader  rd)
		{
			FE_CondizioniPagamento cFE_CondizioniPagamento = new FE_CondizioniPagamento();
			// A NULL column is skipped, so CodFE keeps "" and CodGestionale keeps null.
			if (rd["CodGestionale"] != DBNull.Value) cFE_CondizioniPagamento.CodGestionale = Convert.ToString(rd["CodGestionale"]);
			if (rd["CodFE"] != DBNull.Value) cFE_CondizioniPagamento.CodFE = Convert.ToString(rd["CodFE"]);

			// Marks the row as already stored so a later Save issues an UPDATE keyed on
			// CodGestionale.
			cFE_CondizioniPagamento.IsNew = false;
			return cFE_CondizioniPagamento;
		}
		#endregion
		#region GetAll
		/// <summary>
		/// Ottiene lista di tutti gli oggetti 
		/// </summary>
		public static FE_CondizioniPagamento_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM FE_CondizioniPagamento "));
		}
		/// <summary>
		/// Ottiene lista di tutti gli oggetti con ordine
		/// </summary>
		public static FE_CondizioniPagamento_Collection GetAllCollection_Ord(string ColsOrder)
		{
		    // ColsOrder is concatenated into the SQL text, so it is first passed through
		    // VerificaOrdine; an empty value leaves a bare ORDER BY.
		    return GetByDataReader(new SqlCommand("SELECT * FROM FE_CondizioniPagamento ORDER BY " + VerificaOrdine(ColsOrder) + " "));
		}
		/// <summary>
		/// Ottiene lista di tutti gli oggetti come datatable
		/// </summary>
		public static DataTable GetAllDatatable()
		{
		    DataTable dt= BranotorSql.ExecuteReader("SELECT * FROM FE_CondizioniPagamento");
            return dt;
		}
		/// <summary>
		/// Ottiene lista di tutti gli oggetti come datatable con ordine
		/// </summary>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
		    DataTable dt= BranotorSql.ExecuteReader("SELECT * FROM FE_CondizioniPagamento ORDER BY " + VerificaOrdine(ColsOrder) + " ");
            return dt;
		}
		/// <summary>
		/// Ammette nell'ordinamento solo nomi di colonna separati da virgole, ciascuno seguito facoltativamente da ASC o DESC
		/// </summary>
		private static string VerificaOrdine(string ColsOrder)
		{
			if (!String.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido");
			return ColsOrder;
		}

		#endregion
		#region GetByDataReader
		/// <summary>
		/// Ottiene la lista di tutti gli oggetti dato un datareader
		/// </summary>
		public static FE_CondizioniPagamento_Collection GetByDataReader(SqlCommand cmd)
		{
			FE_CondizioniPagamento_Collection tmpColl = new FE_CondizioniPagamento_Collection();

			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			// The connection is opened before the try block, so an Open failure skips the finally.
			conn.Open();
			bool primaLettura = true;
			try
			{
			  rd = cmd.ExecuteReader();		
			  while (rd.Read()) 
			  {
				if (primaLettura)
				{
					primaLettura=false;
					// mi serve quando ho paginazione
					try
					{
						// Unpaged queries lack totaleRigheQuery; the error is swallowed and the
						// total stays 0.
						tmpColl.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
					}
					catch
					{
					}
				}	
			    FE_CondizioniPagamento tmpItem = GetByReaderRow(rd);
			    tmpColl.Add(tmpItem);
			  }
			} 
			catch (SqlException ex) 
			{
			    // Failures are rethrown as a plain Exception wrapping the original, so callers
			    // cannot catch SqlException directly.
			    throw new Exception(ex.Message, ex);
			} 
			catch (Exception ex) 
			{
			    throw new Exception(ex.Message, ex);
			}
			finally
			{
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
		public static FE_CondizioniPagamento GetByPk(object par_CodGestionale)
		{
		    FE_CondizioniPagamento_Query myQuery = new FE_CondizioniPagamento_Query();
		    myQuery.AddWhereUguale(FE_CondizioniPagamento.Columns.CodGestionale,par_CodGestionale);
		    // Returns the first match or null when no row has that code.
		    FE_CondizioniPagamento_Collection tmpColl = myQuery.GetCollection();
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
				SqlParameter parCodGestionale ;
				if (_CodGestionale==null)
				{
					parCodGestionale = new SqlParameter("@CodGestionale", DBNull.Value);
				}
				else
				{
					parCodGestionale = new SqlParameter("@CodGestionale", _CodGestionale);
				}		
				parCodGestionale.SqlDbType = System.Data.SqlDbType.VarChar;
				cmd.Parameters.Add(parCodGestionale);
				SqlParameter parCodFE ;
				if (_CodFE==null)
				{
					parCodFE = new SqlParameter("@CodFE", DBNull.Value);
				}
				else
				{
					parCodFE = new SqlParameter("@CodFE", _CodFE);
				}		
				parCodFE.SqlDbType = System.Data.SqlDbType.VarChar;
				cmd.Parameters.Add(parCodFE);
		}
		#endregion
		#region GetInsertCommand
		/// <summary>
		/// Restituisce un SqlCommand di INSERT per l'oggetto corrente
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = 	"INSERT INTO FE_CondizioniPagamento" +
								"(CodGestionale, CodFE) " +
							  "VALUES " +
							  "(@CodGestionale, @CodFE)";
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
			AddParameters(cmd);
			// Only CodFE is updated; changing CodGestionale on a loaded object makes the WHERE
			// target a different row, or none.
			cmd.CommandText = "UPDATE FE_CondizioniPagamento "+
							  "SET CodFE = @CodFE " +
							  "WHERE CodGestionale = @CodGestionale" ;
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
			// A null CodGestionale yields "WHERE CodGestionale = NULL", which matches no row.
			if(CodGestionale==null)
			p = new SqlParameter("@CodGestionale",System.DBNull.Value);
			else
			p = new SqlParameter("@CodGestionale",CodGestionale);

			p.SqlDbType=System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p);

			cmd.CommandText = "DELETE FE_CondizioniPagamento WHERE CodGestionale = @CodGestionale" ;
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
			// Save resets IsNew after an insert, so a second Save on the same object
			// issues an UPDATE.
			if (IsNew)
			{
				Insert();
				IsNew = false;
			}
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
			// Limits are 10 for CodGestionale and 4 for CodFE, matching GetLength; empty or null
			// values are not checked.
			if(!String.IsNullOrEmpty(CodGestionale))if(CodGestionale.Length > 10) throw new Exception("Campo CodGestionale: la lunghezza eccede i 10 caratteri consentiti");
			if(!String.IsNullOrEmpty(CodFE))if(CodFE.Length > 4) throw new Exception("Campo CodFE: la lunghezza eccede i 4 caratteri consentiti");
		}
		#endregion
		#region GetLength
		/// <summary>
		///  LENGTH DI UNA STRINGA
		/// </summary>
		public static int GetLength(string campo)
		{
			// Returns the maximum length of a text column, or -1 for an unknown name.
			if(campo=="CodGestionale")
			{
			return 10;
			}
			else if(campo=="CodFE")
			{
			return 4;
			}
			return -1;
		}
		#endregion
        #region  GetByCodGestionale
        /// <summary>
        ///  oggetto da [CodGestionale]
        /// </summary>
        public static FE_CondizioniPagamento GetByCodGestionale(string param)
        {
            // Same lookup as GetByPk, but typed to a string key.
            FE_CondizioniPagamento_Query myQuery = new FE_CondizioniPagamento_Query();
            myQuery.AddWhereUguale(FE_CondizioniPagamento.Columns.CodGestionale, param);
            FE_CondizioniPagamento_Collection tmpColl = myQuery.GetCollection();
            if (tmpColl.Count > 0)
                return tmpColl[0];
            else
                return null;
        }
        #endregion
	}
}
