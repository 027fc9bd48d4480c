using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Entity for one row of FE_DEC_Natura. IsNew decides whether Save and GetSaveCommand build an
	/// INSERT or an UPDATE.
	/// </summary>
	public class FE_DEC_Natura: EntityGeneric
	{
		
		private string _Codice;
		private string _Descrizione;

		/// <summary>
		/// This is true for objects built in code and false for objects read through
		/// GetByReaderRow.
		/// </summary>
		private bool _IsNew;
		
		public string Codice
		{
			get { return _Codice; }
			set { _Codice = value; }
		}
		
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
		
		public FE_DEC_Natura()
		{
			_IsNew = true;
				
		}
		
		/// <summary>
		/// Builds an entity from the reader's current row. A DBNull column leaves that property
		/// null. The reader must expose both columns by name, or the indexer throws.
		/// </summary>
		private static FE_DEC_Natura GetByReaderRow(SqlDataReader rd){
			
			FE_DEC_Natura objItem = new FE_DEC_Natura();
			
			if(!(rd["Codice"] == System.DBNull.Value) )
				objItem.Codice = Convert.ToString(rd["Codice"]);
			if(!(rd["Descrizione"] == System.DBNull.Value) )
				objItem.Descrizione = Convert.ToString(rd["Descrizione"]);
			
			// The row came from the database, so a later Save issues an UPDATE, not an INSERT.
			objItem.IsNew = false; 
			
			return objItem;
		}

		/// <summary>
		/// Verifica che l'ordinamento contenga solo nomi di colonna, eventualmente seguiti da ASC o DESC
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			// ORDER BY cannot take parameters, so the text is concatenated into the SQL. Only
			// comma-separated identifiers pass, optionally bracketed or dotted, each optionally
			// followed by ASC or DESC in any case. For example, "[Codice] DESC, Descrizione"
			// passes and "Codice; DELETE" throws. Null or empty input is returned unchanged.
			if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*\[?\w+\]?(\.\[?\w+\]?)*(\s+(ASC|DESC))?(\s*,\s*\[?\w+\]?(\.\[?\w+\]?)*(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido");
			return ColsOrder;
		}
		
		/// <summary>
		/// select * from FE_DEC_Natura
		/// </summary>
		/// <returns>FE_DEC_Natura_Collection</returns>
		public static FE_DEC_Natura_Collection GetAllCollection()
		{return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_Natura "));}

		/// <summary>
		/// select * from FE_DEC_Natura ORDER BY
		/// </summary>
		/// <returns>FE_DEC_Natura_Collection</returns>
		public static FE_DEC_Natura_Collection GetAllCollection_Ord(string ColsOrder)
		{return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_Natura ORDER BY " + VerificaOrdinamento(ColsOrder) +" "));}
		

		/// <summary>
		/// Select * From FE_DEC_Natura
		/// </summary>
		/// <returns>DataTable</returns>
		public static DataTable GetAllDatatable()
		{
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_DEC_Natura");
			return dt;
		}

		/// <summary>
		/// Select * From FE_DEC_Natura order by
		/// </summary>
		/// <returns>DataTable</returns>
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_DEC_Natura ORDER BY "+ VerificaOrdinamento(ColsOrder) +" ");
			return dt;
		}


		/// <summary>
		/// Select con qualsiasi query che restituisca tutti i campi di FE_DEC_Natura
		/// </summary>
		/// <param name="cmd">Query da eseguire</param>
		/// <returns>FE_DEC_Natura_Collection</returns>
		public static FE_DEC_Natura_Collection GetByDataReader(SqlCommand cmd)
		{
			FE_DEC_Natura_Collection objCollection = new FE_DEC_Natura_Collection();
			// A new connection is used per call and disposed in the finally block. Open runs
			// before the try, so an Open failure is not wrapped.
			SqlConnection objConnection = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = objConnection;
			objConnection.Open();
			// Only the first row is checked for the total row count.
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
							// Paged queries can add a totaleRigheQuery column. If the column is
							// missing, or is not an int, the exception is swallowed and
							// TotaleRighePerPaginazione stays 0.
							objCollection.TotaleRighePerPaginazione = (int) rd["totaleRigheQuery"];
						}
						catch { }
					}
                    objCollection.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException ex)
			{
				// Both handlers rethrow a plain Exception with the same message. Callers must look
				// at InnerException to tell a SqlException apart.
				throw new Exception(ex.Message,ex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message,ex);
			}
			
			finally
			{
				// The reader is closed before the connection, and only if it was actually opened.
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
		/// Select * From FE_DEC_Natura Where Primary Key = 
		/// </summary>
		/// <returns>FE_DEC_Natura</returns>
		public static FE_DEC_Natura GetByPk(object par_Codice)
		{
            // Returns the first match, or null when no row has this code.
            FE_DEC_Natura_Query objQuery = new FE_DEC_Natura_Query();
			objQuery.AddWhereUguale("Codice", par_Codice);
			FE_DEC_Natura_Collection objCollection = objQuery.GetCollection();
			if (objCollection.Count > 0)
				return objCollection[0];
			else
				return null;
		}

        /// <summary>
        /// Aggiunge delle SqlParameter al SqlCommand passato con i valori impostati nella FE_DEC_Natura
        /// </summary>
        /// <param name="cmd">SqlCommand a cui aggiungere i parametri</param>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter pCodice;
			// A null field is sent as SQL NULL. An empty string is sent as an empty string.
			if (_Codice == null)
			{
				pCodice = new SqlParameter("@Codice", System.DBNull.Value);
			}
			else
			{
				pCodice = new SqlParameter("@Codice", _Codice);
			}
			// The type is forced to VarChar after construction, replacing the type inferred from a
			// .NET string.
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
			// Validation runs first, so an overlong value throws before any command is built.
			Verifica();
			
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO FE_DEC_Natura(Codice, Descrizione) VALUES (@Codice, @Descrizione)";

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
			// Codice is the key and is only used in WHERE. Changing Codice and then calling Update
			// targets the row with the new code.
			cmd.CommandText = "UPDATE FE_DEC_Natura SET Descrizione = @Descrizione WHERE Codice = @Codice";
			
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
			cmd.CommandText = "DELETE FE_DEC_Natura WHERE Codice = @Codice";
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
			// Null or empty values skip the checks. The limits of 2 and 100 must match GetLength.
			if( !string.IsNullOrEmpty(_Codice) )
				if(_Codice.Length > 2)
					throw new Exception("Campo Codice: la lunghezza eccede i 2 caratteri consentiti");
			if( !string.IsNullOrEmpty(_Descrizione) )
				if(_Descrizione.Length > 100)
					throw new Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");

		}

        /// <summary>
        /// Ritorna la lunghezza massima prevista per un determinato campo
        /// </summary>
        /// <param name="campo">nome della proprietà di cui si vuole conoscere la lunghezza massima prevista per la valorizzazione</param>
        /// <returns>int indicante la lunghezza massima, oppure -1 se non è una stringa</returns>
		public static int GetLength(string campo)
		{
			// Keep these values in step with Verifica. For example, GetLength("Codice") returns 2
			// and an unknown name returns -1.
			switch( campo )
			{
				case "Codice":
					return 2;
				case "Descrizione":
					return 100;


			}
			return -1;
		}

		/// <summary>
		/// Column-name constants, so filters and sort strings avoid literal names.
		/// </summary>
		public struct Columns
		{
			public const string Codice = "Codice";
			public const string Descrizione = "Descrizione";

		}		
		
	}  	
}
