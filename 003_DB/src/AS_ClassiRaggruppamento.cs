using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	#region Validation AS_ClassiRaggruppamento
	public class AS_ClassiRaggruppamento_Validation{}
	#endregion
	
	/// <summary>
	/// Entity for AS_ClassiRaggruppamento, keyed by Codice. IsNew selects INSERT or UPDATE on Save.
	/// </summary>
	public class AS_ClassiRaggruppamento: EntityGeneric
	{
		
		private string _Codice;
		private string _Descrizione;

		private bool _IsNew;
		
		/// <summary>
		/// Codice Classe [ClassiRaggruppamento.Codice]
		/// </summary>
		public string Codice
		{
			get { return _Codice; }
			set { _Codice = value; }
		}
		
		/// <summary>
		/// Descrizione Classe [ClassiRaggruppamento.Descrizione]
		/// </summary>
		public string Descrizione
		{
			get { return _Descrizione; }
			set { _Descrizione = value; }
		}
		
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}
		
		public AS_ClassiRaggruppamento()
		{
			_IsNew = true;
						
			// Descrizione starts as an empty string. A new object saved without a description
			// sends an empty string, not NULL.
			this._Descrizione = "";
		}
		
		/// <summary>
		/// A DBNull column leaves the constructor default: Codice stays null and Descrizione stays
		/// an empty string.
		/// </summary>
		private static AS_ClassiRaggruppamento GetByReaderRow(SqlDataReader rd){
			
			AS_ClassiRaggruppamento objItem = new AS_ClassiRaggruppamento();
			
			if(!(rd["Codice"] == System.DBNull.Value) )
				objItem.Codice = Convert.ToString(rd["Codice"]);
			if(!(rd["Descrizione"] == System.DBNull.Value) )
				objItem.Descrizione = Convert.ToString(rd["Descrizione"]);
			
			// The row came from the database, so Save takes the Update branch.
			objItem.IsNew = false; 
			
			return objItem;
		}

		/// <summary>
		/// Verifica che l'ordinamento contenga solo nomi di colonna, eventualmente seguiti da ASC o DESC
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			// Only column names pass, each optionally followed by ASC or DESC. Null or empty input
			// is returned unchanged.
			if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*\[?\w+\]?(\.\[?\w+\]?)*(\s+(ASC|DESC))?(\s*,\s*\[?\w+\]?(\.\[?\w+\]?)*(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido");
			return ColsOrder;
		}
		
		/// <summary>
		/// select * from AS_ClassiRaggruppamento
		/// </summary>
		/// <returns>AS_ClassiRaggruppamento_Collection</returns>
		public static AS_ClassiRaggruppamento_Collection GetAllCollection()
		{return GetByDataReader(new SqlCommand("SELECT * FROM AS_ClassiRaggruppamento "));}

		/// <summary>
		/// select * from AS_ClassiRaggruppamento ORDER BY
		/// </summary>
		/// <returns>AS_ClassiRaggruppamento_Collection</returns>
		public static AS_ClassiRaggruppamento_Collection GetAllCollection_Ord(string ColsOrder)
		{return GetByDataReader(new SqlCommand("SELECT * FROM AS_ClassiRaggruppamento ORDER BY " + VerificaOrdinamento(ColsOrder) +" "));}
		

		/// <summary>
		/// Select * From AS_ClassiRaggruppamento
		/// </summary>
		/// <returns>DataTable</returns>
		public static DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM AS_ClassiRaggruppamento");
		}

		/// <summary>
		/// Select * From AS_ClassiRaggruppamento order by
		/// </summary>
		/// <returns>DataTable</returns>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM AS_ClassiRaggruppamento ORDER BY "+ VerificaOrdinamento(ColsOrder) +" ");
		}


		/// <summary>
		/// Select con qualsiasi query che restituisca tutti i campi di AS_ClassiRaggruppamento
		/// </summary>
		/// <param name="cmd">Query da eseguire</param>
		/// <returns>AS_ClassiRaggruppamento_Collection</returns>
		public static AS_ClassiRaggruppamento_Collection GetByDataReader(SqlCommand cmd)
		{
			AS_ClassiRaggruppamento_Collection objCollection = new AS_ClassiRaggruppamento_Collection();
			SqlConnection objConnection = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			// A new connection is used per call and disposed in the finally block. Open runs
			// outside the try.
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
		/// Select * From AS_ClassiRaggruppamento Where Primary Key = 
		/// </summary>
		/// <returns>AS_ClassiRaggruppamento</returns>
		public static AS_ClassiRaggruppamento GetByPk(object par_Codice)
		{
            AS_ClassiRaggruppamento_Query objQuery = new AS_ClassiRaggruppamento_Query();
			// Returns the first row with this code, or null.
			objQuery.AddWhereUguale("Codice", par_Codice);
			AS_ClassiRaggruppamento_Collection objCollection = objQuery.GetCollection();
			if (objCollection.Count > 0)
				return objCollection[0];
			else
				return null;
		}

        /// <summary>
        /// Aggiunge delle SqlParameter al SqlCommand passato con i valori impostati nella AS_ClassiRaggruppamento
        /// </summary>
        /// <param name="cmd">SqlCommand a cui aggiungere i parametri</param>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter pCodice;
			// A null field is sent as SQL NULL. Both parameters are forced to VarChar.
			if (_Codice == null)
			{
				pCodice = new SqlParameter("@Codice", System.DBNull.Value);
			}
			else
			{
				pCodice = new SqlParameter("@Codice", _Codice);
			}
			pCodice.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(pCodice);
			
			SqlParameter pDescrizione;
			if (_Descrizione == null)
			{
				pDescrizione = new SqlParameter("@Descrizione", System.DBNull.Value);
			}
			else
			{
				pDescrizione = new SqlParameter("@Descrizione", _Descrizione);
			}
			pDescrizione.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(pDescrizione);
			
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
			cmd.CommandText = "INSERT INTO AS_ClassiRaggruppamento(Codice, Descrizione) VALUES (@Codice, @Descrizione)";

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
			// Codice is only used in WHERE. Changing it and then calling Update targets the row
			// with the new code.
			cmd.CommandText = "UPDATE AS_ClassiRaggruppamento SET Descrizione = @Descrizione WHERE Codice = @Codice";
			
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
			
			SqlParameter pCodice;
			if (_Codice == null)
			{
				pCodice = new SqlParameter("@Codice", System.DBNull.Value);
			}
			else
			{
				pCodice = new SqlParameter("@Codice", _Codice);
			}
			pCodice.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(pCodice);
			// Delete does not call Verifica. Only the key parameter is added.
			cmd.CommandText = "DELETE AS_ClassiRaggruppamento WHERE Codice = @Codice";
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
			// The affected-row count is discarded. IsNew is reset after Insert, so a second
			// Save updates.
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
			// Codice is limited to 15 characters and Descrizione to 100. Null or empty values skip
			// the checks.
			if( !string.IsNullOrEmpty(_Codice) )
				if(_Codice.Length > 15)
					throw new Exception("Campo Codice: la lunghezza eccede i 15 caratteri consentiti");
			if( !string.IsNullOrEmpty(_Descrizione) )
				if(_Descrizione.Length > 100)
					throw new Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");

		}
		

		/// <summary>
		/// Select * From AS_ClassiRaggruppamento Where Descrizione = 
		/// </summary>
		/// <returns>AS_ClassiRaggruppamento_Collection, oppure null se vuota</returns>
		public static AS_ClassiRaggruppamento_Collection GetByDescrizione(object par_Descrizione)
		{
			// Unlike GetAllCollection, this returns null rather than an empty collection when
			// nothing matches. Callers must check for null.
			AS_ClassiRaggruppamento_Query objQuery = new AS_ClassiRaggruppamento_Query() ;
			objQuery.AddWhereUguale("Descrizione", par_Descrizione);
			AS_ClassiRaggruppamento_Collection objCollection = objQuery.GetCollection();
			if (objCollection.Count > 0)
				return objCollection;
			else
				return null;
		}

		/// <summary>
		/// Column-name constants for filters and sort strings.
		/// </summary>
		public struct Columns
		{
			public const string Codice = "Codice";
			public const string Descrizione = "Descrizione";

		}		
		
	}  	
}
