using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data;

namespace DB
{
	/// <summary>
	/// Lookup entity keyed by a string Codice of at most 4 characters.
	/// </summary>
	public class FE_DEC_TipoCassa: EntityGeneric
	{
		private String _Codice;
		private String _Descrizione;
		private Boolean _IsNew;
		public String Codice
		{
			get { return _Codice;}
			set {_Codice = value;}
		}

		public String Descrizione
		{
			get { return _Descrizione;}
			set {_Descrizione = value;}
		}

		public Boolean IsNew
		{
			get { return _IsNew;}
			set {_IsNew = value;}
		}
	
		

		public FE_DEC_TipoCassa()
		{
			_IsNew= true;
		}

    

		/// <summary>
		/// Crea un nuvo oggetto, legge "DataReader" la riga ed inserisce i dati dento le variabili membro dell'oggetto stesso
		/// </summary>
		/// <param name="rd"></param>
		/// <returns></returns>
		private static FE_DEC_TipoCassa GetByReaderRow(SqlDataReader rd)
		{
            FE_DEC_TipoCassa obj = new FE_DEC_TipoCassa();
            if (rd["Codice"] != DBNull.Value) obj.Codice = Convert.ToString(rd["Codice"]);
            if (rd["Descrizione"] != DBNull.Value) obj.Descrizione = Convert.ToString(rd["Descrizione"]);
			obj.IsNew= false;
			return obj;
		}

		/// <summary>
		/// Ritorna tutto il contenuto della tabella (NO WHERE)
		/// </summary>
		public static FE_DEC_TipoCassa_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_TipoCassa "));
		}

		/// <summary>
		/// Ritorna tutto il contenuto della tabella (NO WHERE) ordinato per una colonna esistente
		/// </summary>
		public static FE_DEC_TipoCassa_Collection GetAllCollection_Ord(String ColsOrder)
		{
			// ColsOrder is pasted into the SQL text, so it is checked before use.
			VerificaOrdinamento(ColsOrder);
			return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_TipoCassa ORDER BY "+ColsOrder+" "));
		}

		/// <summary>
		/// Ritorna tutto il contenuto della tabella (NO WHERE) 
		/// </summary>
		public static System.Data.DataTable GetAllDatatable()
		{

            System.Data.DataTable dt = TnetSql.ExecuteReader("SELECT * FROM FE_DEC_TipoCassa");
			return dt ;
		}

		/// <summary>
		/// Ritorna tutto il contenuto della tabella (NO WHERE) ordinato per una colonna esistente 
		/// </summary>
		public static  System.Data.DataTable GetAllDatatable_Ord(String ColsOrder)
		{
			VerificaOrdinamento(ColsOrder);
            System.Data.DataTable dt = TnetSql.ExecuteReader("SELECT * FROM FE_DEC_TipoCassa ORDER BY " + ColsOrder + " ");
			return dt ;
		}

		/// <summary>
		/// Ammette nell'ordinamento solo nomi di colonna, virgole, spazi e ASC/DESC
		/// </summary>
		private static void VerificaOrdinamento(String ColsOrder)
		{
			// Null and empty strings pass; an empty string leaves ORDER BY without a column.
			if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[A-Za-z0-9_\[\]\.,\s]*$")) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
		}

		
		/// <summary>
		/// Conotiene la logica necessaria a leggere ed inserire i dati dal DataReader all'interno della collection
		/// </summary>
		/// <param name="cmd"></param>
		/// <returns></returns>
		public static FE_DEC_TipoCassa_Collection GetByDataReader(SqlCommand cmd)
		{
			FE_DEC_TipoCassa_Collection objList = new FE_DEC_TipoCassa_Collection();

            SqlConnection cn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = cn;
			cn.Open();
            bool BolPrimaRiga = true;
			try
			{
				rd = cmd.ExecuteReader();
				while(rd.Read())
				{
                    if (BolPrimaRiga)
                    {
                        BolPrimaRiga = false;
                        // Only paged queries return totaleRigheQuery. Otherwise the count stays 0.
                        try { objList.TotaleRighePerPaginazione = (Int32)rd["totaleRigheQuery"]; }
                        catch { }
                    }

					objList.Add(GetByReaderRow(rd));
				}

			}
			catch(SqlException ex)
			{
				// The original error is kept as InnerException.
				throw new Exception(ex.Message, ex);
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				if(rd != null && !(rd.IsClosed)) rd.Close();
				cn.Close();
				cn.Dispose();
			}
			return objList;
		}
		
		/// <summary>
		/// getByPk
		/// </summary>
		public static FE_DEC_TipoCassa GetByPk(Object par_Codice)
		{
			FE_DEC_TipoCassa_Query objQuery= new FE_DEC_TipoCassa_Query();
			// An empty result returns null, and duplicate Codice values return the first row.
			objQuery.AddWhereUguale("Codice", par_Codice);
			FE_DEC_TipoCassa_Collection objCollecton= objQuery.GetCollection();
			if (objCollecton.Count > 0)
				return objCollecton[0];
			else
				return null;
		}
		
		/// <summary>
		/// Mette a disposizione i parametri necessari per la manipolazione della tabella (Inserimento, aggiornamento, cancellazione...)
		/// </summary>
		/// <param name="cmd"></param>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter p;
			
			if (_Codice == null)
			{
				p = new SqlParameter("@Codice", DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Codice", _Codice);
			}
            p.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(p);

			if (_Descrizione == null)
			{
				p = new SqlParameter("@Descrizione", DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Descrizione", _Descrizione);
			}
            p.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(p);

				
		}
		
		/// <summary>
		/// Serve a creare l'oggetto SqlCommand per l'inserimento di un nuovo record nella tabella
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Codice is the key and is inserted as given, so it must be set before Insert.
			cmd.CommandText = "INSERT INTO FE_DEC_TipoCassa(Codice, Descrizione) VALUES (@Codice, @Descrizione)";
			return cmd;
		}

		/// <summary>
		/// Serve ad eseguire la query di inserimento di un nuovo record
		/// </summary>
		public Int32 Insert()
		{
 			return TnetSql.ExecuteNonQuery(GetInsertCommand());
 		}		

		/// <summary>
		/// Serve a creare l'oggetto SqlCommand per l'aggiornamento di un record esistente sulla tabella
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Only Descrizione changes. A null Codice updates no rows.
			cmd.CommandText = "UPDATE FE_DEC_TipoCassa SET Descrizione = @Descrizione WHERE Codice = @Codice";
			return cmd;
		}

		/// <summary>
		/// Serve ad eseguire la query di aggiornamento del record
		/// </summary>
		public Int32 Update()
		{
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());
		}		

		public SqlCommand GetDeleteCommand()
		{
			SqlCommand msqlC_Cmd = new SqlCommand();
			SqlParameter msqlP_Param;

			if (_Codice == null)
			{
				msqlP_Param = new SqlParameter("@Codice", DBNull.Value);
			}
			else
			{
				msqlP_Param = new SqlParameter("@Codice", _Codice);
			}
			msqlP_Param.SqlDbType = SqlDbType.VarChar;
			msqlC_Cmd.Parameters.Add(msqlP_Param);

			// A null Codice deletes nothing.
			msqlC_Cmd.CommandText = "DELETE FE_DEC_TipoCassa WHERE Codice = @Codice";
			return msqlC_Cmd;
		}
	
		/// <summary>
		/// Serve ad eseguire la query di cancellazione del record
		/// </summary>
		public Int32 Delete()
		{
			 return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
		}

    /// <summary>
		/// Serve ad eseguire la query di inserimento o aggiornamento in base a se l'oggetto in questione è insert o Update
		/// </summary>
		public void Save()
		{
			if(IsNew)
				this.Insert();
			else 
				this.Update();
		}

		public SqlCommand GetSaveCommand()
		{
			if(IsNew)
				return this.GetInsertCommand();
			else 
				return this.GetUpdateCommand();
		}
		
		/// <summary>
		/// Verifica() serve a stabilire se i dati da inserire sono corretti ( esempio se  alcuni campi sono obbligatori )
		/// </summary>
		private void Verifica()
		{
			// Codice is limited to 4 characters and Descrizione to 100. These must match
			// GetLength.
			if (!String.IsNullOrEmpty(_Codice)) if (_Codice.Length > 4) throw new Exception("Campo Codice: la lunghezza eccede i 4 caratteri consentiti");
			if (!String.IsNullOrEmpty(_Descrizione)) if (_Descrizione.Length > 100) throw new Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");
		}
	
		/// <summary>
		/// Returns -1 for column names it does not know.
		/// </summary>
		public static int GetLength(String campo)
		{
			if (campo=="Codice")
			{
				return 4;
			}
			else if (campo=="Descrizione")
			{
				return 100;
			}
			
			return -1; 
		}
		
		public struct Columns
		{
			public const String Codice = "Codice";
			public const String Descrizione = "Descrizione";
		}
	}
}
