using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	#region Validation BUS_UtentiBusiness_Temp
	public class BUS_UtentiBusiness_Temp_Validation{}
	#endregion
	
	/// <summary>
	/// Entity for BUS_UtentiBusiness_Temp. The key is the pair instid and UtenteBusiness, and there
	/// are no other columns.
	/// </summary>
	public class BUS_UtentiBusiness_Temp: EntityGeneric
	{
		
		private int? _instid;
		private string _UtenteBusiness;

		/// <summary>
		/// This is true for objects built in code and false for objects read through
		/// GetByReaderRow.
		/// </summary>
		private bool _IsNew;
		
		/// <summary>
		/// (tabella institutes) instid
		/// </summary>
		public int? instid
		{
			get { return _instid; }
			set { _instid = value; }
		}
		
		/// <summary>
		/// Utente Business
		/// </summary>
		public string UtenteBusiness
		{
			get { return _UtenteBusiness; }
			set { _UtenteBusiness = value; }
		}


		/// <summary>
		/// Non-null view of instid. A null instid gives 0.
		/// </summary>
		public int NN_instid
		{
			get
			{
				try
				{
					return System.Convert.ToInt32(this._instid);
				}
				catch
				{
					return 0;
				}
			}
		}
		
		
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}
		
		public BUS_UtentiBusiness_Temp()
		{
			_IsNew = true;
				
		}
		
		/// <summary>
		/// A DBNull column leaves that property null. Both columns must be present in the reader.
		/// </summary>
		private static BUS_UtentiBusiness_Temp GetByReaderRow(SqlDataReader rd){
			
			BUS_UtentiBusiness_Temp objItem = new BUS_UtentiBusiness_Temp();
			
			if(!(rd["instid"] == System.DBNull.Value) )
				objItem.instid = Convert.ToInt32(rd["instid"]);
			if(!(rd["UtenteBusiness"] == System.DBNull.Value) )
				objItem.UtenteBusiness = Convert.ToString(rd["UtenteBusiness"]);
			
			// The row came from the database, so Save takes the Update branch.
			objItem.IsNew = false; 
			
			return objItem;
		}

		/// <summary>
		/// Verifica che l'ordinamento contenga solo nomi di colonna, eventualmente seguiti da ASC o DESC
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			// Same rule as the other entities: only column names, each optionally followed by ASC
			// or DESC. Null or empty input is returned unchanged.
			if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*\[?\w+\]?(\.\[?\w+\]?)*(\s+(ASC|DESC))?(\s*,\s*\[?\w+\]?(\.\[?\w+\]?)*(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido");
			return ColsOrder;
		}
		
		/// <summary>
		/// select * from BUS_UtentiBusiness_Temp
		/// </summary>
		/// <returns>BUS_UtentiBusiness_Temp_Collection</returns>
		public static BUS_UtentiBusiness_Temp_Collection GetAllCollection()
		{return GetByDataReader(new SqlCommand("SELECT * FROM BUS_UtentiBusiness_Temp "));}

		/// <summary>
		/// select * from BUS_UtentiBusiness_Temp ORDER BY
		/// </summary>
		/// <returns>BUS_UtentiBusiness_Temp_Collection</returns>
		public static BUS_UtentiBusiness_Temp_Collection GetAllCollection_Ord(string ColsOrder)
		{return GetByDataReader(new SqlCommand("SELECT * FROM BUS_UtentiBusiness_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) +" "));}
		

		/// <summary>
		/// Select * From BUS_UtentiBusiness_Temp
		/// </summary>
		/// <returns>DataTable</returns>
		public static DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_UtentiBusiness_Temp");
		}

		/// <summary>
		/// Select * From BUS_UtentiBusiness_Temp order by
		/// </summary>
		/// <returns>DataTable</returns>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM BUS_UtentiBusiness_Temp ORDER BY "+ VerificaOrdinamento(ColsOrder) +" ");
		}


		/// <summary>
		/// Select con qualsiasi query che restituisca tutti i campi di BUS_UtentiBusiness_Temp
		/// </summary>
		/// <param name="cmd">Query da eseguire</param>
		/// <returns>BUS_UtentiBusiness_Temp_Collection</returns>
		public static BUS_UtentiBusiness_Temp_Collection GetByDataReader(SqlCommand cmd)
		{
			BUS_UtentiBusiness_Temp_Collection objCollection = new BUS_UtentiBusiness_Temp_Collection();
			SqlConnection objConnection = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			// A new connection is used per call and disposed in the finally block. Open runs
			// outside the try, so its failure is not wrapped.
			cmd.Connection = objConnection;
			objConnection.Open();
			bool primaVolta = true;

			try
			{
				rd = cmd.ExecuteReader();
				while(rd.Read())
				{
					if (primaVolta)
											{
						primaVolta = false;
						try
						{
							// If totaleRigheQuery is missing or not an int, the exception is
							// swallowed and the total stays 0.
							objCollection.TotaleRighePerPaginazione = (int) rd["totaleRigheQuery"];
						}
						catch { }
					}
objCollection.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException ex)
			{
				// The exception is rewrapped as a plain Exception. The original is kept in
				// InnerException.
				throw new Exception(ex.Message,ex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message,ex);
			}
			
			finally
			{
				if (rd != null && !rd.IsClosed)
				{
					rd.Close();
				}
				objConnection.Close();
				objConnection.Dispose();
			}
			return objCollection;
		}

		
		/// <summary>
		/// Select * From BUS_UtentiBusiness_Temp Where Primary Key = 		/// </summary>
		/// <returns>BUS_UtentiBusiness_Temp</returns>
		public static BUS_UtentiBusiness_Temp GetByPk(object par_instid, object par_UtenteBusiness)
		{
            // Both key parts are filtered. Returns the first match, or null.
            BUS_UtentiBusiness_Temp_Query objQuery = new BUS_UtentiBusiness_Temp_Query();
			objQuery.AddWhereUguale("instid", par_instid);
			objQuery.AddWhereUguale("UtenteBusiness", par_UtenteBusiness);
			BUS_UtentiBusiness_Temp_Collection objCollection = objQuery.GetCollection();
			if (objCollection.Count > 0)
				return objCollection[0];
			else
				return null;
		}

        /// <summary>
        /// Aggiunge delle SqlParameter al SqlCommand passato con i valori impostati nella BUS_UtentiBusiness_Temp
        /// </summary>
        /// <param name="cmd">SqlCommand a cui aggiungere i parametri</param>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter pinstid;
			// A null instid is sent as SQL NULL with Int type.
			if (!_instid.HasValue)
			{
				pinstid = new SqlParameter("@instid", System.DBNull.Value);
			}
			else
			{
				pinstid = new SqlParameter("@instid", _instid);
			}
			pinstid.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(pinstid);
			
			SqlParameter pUtenteBusiness;
			// A null UtenteBusiness is sent as SQL NULL. The type is forced to VarChar.
			if (_UtenteBusiness == null)
			{
				pUtenteBusiness = new SqlParameter("@UtenteBusiness", System.DBNull.Value);
			}
			else
			{
				pUtenteBusiness = new SqlParameter("@UtenteBusiness", _UtenteBusiness);
			}
			pUtenteBusiness.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(pUtenteBusiness);
			
		}
		
        /// <summary>
        /// Prepara il comando di insert del record corrente e lo ritorna
        /// </summary>
        /// <returns>SqlCommand</returns>
		public SqlCommand GetInsertCommand()
		{
			// Validation runs before the command is built, so overlong values throw before any
			// SQL.
			Verifica();
			
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO BUS_UtentiBusiness_Temp(instid, UtenteBusiness) VALUES (@instid, @UtenteBusiness)";

			return cmd;
		}

		
        /// <summary>
        /// Effettua una insert sul database inserendo il record corrente e ritorna il numero di righe modificate
        /// </summary>
        /// <returns>int</returns>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}
		
        /// <summary>
        /// Prepara il comando di update del record corrente e lo ritorna
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetUpdateCommand()
		{
			Verifica();

			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "UPDATE BUS_UtentiBusiness_Temp SET instid = @instid WHERE instid = @instid AND UtenteBusiness = @UtenteBusiness";
			
			return cmd;
		}

		
        /// <summary>
        /// Effettua una update sul database del record corrente e ritorna il numero di righe modificate
        /// </summary>
        /// <returns>int</returns>
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}
		
		
        /// <summary>
        /// Prepara il comando di delete del record corrente e lo ritorna
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			
			SqlParameter pinstid;
			if (!_instid.HasValue)
			{
				pinstid = new SqlParameter("@instid", System.DBNull.Value);
			}
			else
			{
				pinstid = new SqlParameter("@instid", _instid);
			}
			pinstid.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(pinstid);
			
			SqlParameter pUtenteBusiness;
			if (_UtenteBusiness == null)
			{
				pUtenteBusiness = new SqlParameter("@UtenteBusiness", System.DBNull.Value);
			}
			else
			{
				pUtenteBusiness = new SqlParameter("@UtenteBusiness", _UtenteBusiness);
			}
			pUtenteBusiness.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(pUtenteBusiness);
			// Both key parts must match. A null part becomes NULL, and "= NULL" matches no row in
			// SQL, so nothing is deleted.
			cmd.CommandText = "DELETE BUS_UtentiBusiness_Temp WHERE instid = @instid AND UtenteBusiness = @UtenteBusiness";
			return cmd;
		}

		
        /// <summary>
        /// Effettua una delete sul database riferita al record corrente e ritorna il numero di righe modificate
        /// </summary>
        /// <returns>int</returns>
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}

		/// <summary>
		/// Effettua un salvataggio del record corrente, se IsNew = true allora esegue l'insert, altrimenti esegue l'update
		/// </summary>
		public void Save()
		{
			// The affected-row count is discarded. IsNew is reset after Insert.
			if(IsNew)
			{
				Insert();
				IsNew = false;
			}
			else
				Update();
		}

		/// <summary>
		/// Ritorna il SqlCommand corrispondente al salvataggio
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if(IsNew)
				return GetInsertCommand();
			else
                return GetUpdateCommand();
		}


		/// <summary>
		/// Esegue la validazione del record prima di eseguire il salvataggio
		/// </summary>
		private void Verifica()
		{
			// Only UtenteBusiness has a length limit, of 20 characters. Null or empty skips the
			// check.
			if( !string.IsNullOrEmpty(_UtenteBusiness) )
				if(_UtenteBusiness.Length > 20)
					throw new Exception("Campo UtenteBusiness: la lunghezza eccede i 20 caratteri consentiti");

		}

		/// <summary>
		/// Column-name constants for filters and sort strings.
		/// </summary>
		public struct Columns
		{
			public const string instid = "instid";
			public const string UtenteBusiness = "UtenteBusiness";

		}		
		
	}  	
}
