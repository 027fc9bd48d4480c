using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data;

namespace DB
{
	/// <summary>
	/// Entity for a temporary group right on a dossier. The key is instid plus CodGruppo plus
	/// CodFascicolo, and the three must all be set for Update and Delete to hit a row.
	/// </summary>
	public class Fascicoli_DirittiGruppi_Temp: EntityGeneric
	{
		private System.Nullable<Int32> _instid;
		private String _CodGruppo;
		private System.Nullable<Int32> _CodFascicolo;
		private String _Scrittura;
		private Boolean _IsNew;
		public System.Nullable<Int32> instid
		{
			get { return _instid;}
			set {_instid = value;}
		}

		public String CodGruppo
		{
			get { return _CodGruppo;}
			set {_CodGruppo = value;}
		}

		public System.Nullable<Int32> CodFascicolo
		{
			get { return _CodFascicolo;}
			set {_CodFascicolo = value;}
		}

		public String Scrittura
		{
			get { return _Scrittura;}
			set {_Scrittura = value;}
		}

		/// <summary>
		/// Gives 0 instead of null when instid is unset.
		/// </summary>
		public Int32 NN_instid
		{
			get{try{return Convert.ToInt32(_instid);}catch{ return 0;}}
		}


		/// <summary>
		/// Gives 0 instead of null when CodFascicolo is unset.
		/// </summary>
		public Int32 NN_CodFascicolo
		{
			get{try{return Convert.ToInt32(_CodFascicolo);}catch{ return 0;}}
		}


		public Boolean IsNew
		{
			get { return _IsNew;}
			set {_IsNew = value;}
		}
	
		

		public Fascicoli_DirittiGruppi_Temp()
		{
			_IsNew= true;
		// New rights default to Scrittura "S". Verifica allows at most one character in this
		// field.
		_Scrittura= "S";
		}

    

		/// <summary>
		/// Crea un nuvo oggetto, legge "DataReader" la riga ed inserisce i dati dento le variabili membro dell'oggetto stesso
		/// </summary>
		/// <param name="rd"></param>
		/// <returns></returns>
		private static Fascicoli_DirittiGruppi_Temp GetByReaderRow(SqlDataReader rd)
		{
            Fascicoli_DirittiGruppi_Temp obj = new Fascicoli_DirittiGruppi_Temp();
            if (rd["instid"] != DBNull.Value) obj.instid = Convert.ToInt32(rd["instid"]);
            if (rd["CodGruppo"] != DBNull.Value) obj.CodGruppo = Convert.ToString(rd["CodGruppo"]);
            if (rd["CodFascicolo"] != DBNull.Value) obj.CodFascicolo = Convert.ToInt32(rd["CodFascicolo"]);
            // A NULL Scrittura in the database overwrites the "S" default with nothing, because
            // the property keeps the value the constructor gave it only when the column is not
            // NULL. Here it stays "S".
            if (rd["Scrittura"] != DBNull.Value) obj.Scrittura = Convert.ToString(rd["Scrittura"]);
			obj.IsNew= false;
			return obj;
		}

		/// <summary>
		/// Ritorna tutto il contenuto della tabella (NO WHERE)
		/// </summary>
		public static Fascicoli_DirittiGruppi_Temp_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM Fascicoli_DirittiGruppi_Temp "));
		}

		/// <summary>
		/// Ritorna tutto il contenuto della tabella (NO WHERE) ordinato per una colonna esistente
		/// </summary>
		public static Fascicoli_DirittiGruppi_Temp_Collection GetAllCollection_Ord(String ColsOrder)
		{
			// ColsOrder is concatenated into the SQL text, so it is checked first.
			VerificaOrdinamento(ColsOrder);
			return GetByDataReader(new SqlCommand("SELECT * FROM Fascicoli_DirittiGruppi_Temp ORDER BY "+ColsOrder+" "));
		}

		/// <summary>
		/// Ritorna tutto il contenuto della tabella (NO WHERE) 
		/// </summary>
		public static System.Data.DataTable GetAllDatatable()
		{

            System.Data.DataTable dt = TnetSql.ExecuteReader("SELECT * FROM Fascicoli_DirittiGruppi_Temp");
			return dt ;
		}

		/// <summary>
		/// Ritorna tutto il contenuto della tabella (NO WHERE) ordinato per una colonna esistente 
		/// </summary>
		public static  System.Data.DataTable GetAllDatatable_Ord(String ColsOrder)
		{
			VerificaOrdinamento(ColsOrder);
            System.Data.DataTable dt = TnetSql.ExecuteReader("SELECT * FROM Fascicoli_DirittiGruppi_Temp ORDER BY " + ColsOrder + " ");
			return dt ;
		}

		/// <summary>
		/// Ammette nell'ordinamento solo nomi di colonna, virgole, spazi e ASC/DESC
		/// </summary>
		private static void VerificaOrdinamento(String ColsOrder)
		{
			// Null and empty strings pass this check; an empty string yields an ORDER BY with no
			// column.
			if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[A-Za-z0-9_\[\]\.,\s]*$")) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
		}

		
		/// <summary>
		/// Conotiene la logica necessaria a leggere ed inserire i dati dal DataReader all'interno della collection
		/// </summary>
		/// <param name="cmd"></param>
		/// <returns></returns>
		public static Fascicoli_DirittiGruppi_Temp_Collection GetByDataReader(SqlCommand cmd)
		{
			Fascicoli_DirittiGruppi_Temp_Collection objList = new Fascicoli_DirittiGruppi_Temp_Collection();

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
				// Rethrows as a plain Exception with the original error kept as InnerException.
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
		public static Fascicoli_DirittiGruppi_Temp GetByPk(Object par_instid,Object par_CodGruppo,Object par_CodFascicolo)
		{
			Fascicoli_DirittiGruppi_Temp_Query objQuery= new Fascicoli_DirittiGruppi_Temp_Query();
			// A null key part becomes a filter that may match nothing, which makes the method
			// return null.
			objQuery.AddWhereUguale("instid", par_instid);
			objQuery.AddWhereUguale("CodGruppo", par_CodGruppo);
			objQuery.AddWhereUguale("CodFascicolo", par_CodFascicolo);
			Fascicoli_DirittiGruppi_Temp_Collection objCollecton= objQuery.GetCollection();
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
			
			if (!_instid.HasValue)
			{
				p = new SqlParameter("@instid", DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@instid", _instid);
			}
			p.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(p);

			if (_CodGruppo == null)
			{
				p = new SqlParameter("@CodGruppo", DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@CodGruppo", _CodGruppo);
			}
            p.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(p);

			if (!_CodFascicolo.HasValue)
			{
				p = new SqlParameter("@CodFascicolo", DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@CodFascicolo", _CodFascicolo);
			}
			p.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(p);

			if (_Scrittura == null)
			{
				p = new SqlParameter("@Scrittura", DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Scrittura", _Scrittura);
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
			// All four columns are written, so the whole key must be set before Insert.
			cmd.CommandText = "INSERT INTO Fascicoli_DirittiGruppi_Temp(instid, CodGruppo, CodFascicolo, Scrittura) VALUES (@instid, @CodGruppo, @CodFascicolo, @Scrittura)";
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
			// Only Scrittura can change. Changing a key field turns the update into a search for a
			// different row.
			cmd.CommandText = "UPDATE Fascicoli_DirittiGruppi_Temp SET Scrittura = @Scrittura WHERE instid = @instid AND CodGruppo = @CodGruppo AND CodFascicolo = @CodFascicolo";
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

			if (!_instid.HasValue)
			{
				msqlP_Param = new SqlParameter("@instid", DBNull.Value);
			}
			else
			{
				msqlP_Param = new SqlParameter("@instid", _instid);
			}
			msqlP_Param.SqlDbType = SqlDbType.Int;
			msqlC_Cmd.Parameters.Add(msqlP_Param);

			if (_CodGruppo == null)
			{
				msqlP_Param = new SqlParameter("@CodGruppo", DBNull.Value);
			}
			else
			{
				msqlP_Param = new SqlParameter("@CodGruppo", _CodGruppo);
			}
			msqlP_Param.SqlDbType = SqlDbType.VarChar;
			msqlC_Cmd.Parameters.Add(msqlP_Param);

			if (!_CodFascicolo.HasValue)
			{
				msqlP_Param = new SqlParameter("@CodFascicolo", DBNull.Value);
			}
			else
			{
				msqlP_Param = new SqlParameter("@CodFascicolo", _CodFascicolo);
			}
			msqlP_Param.SqlDbType = SqlDbType.Int;
			msqlC_Cmd.Parameters.Add(msqlP_Param);

			// If any key part is null, "= NULL" matches nothing and nothing is deleted.
			msqlC_Cmd.CommandText = "DELETE Fascicoli_DirittiGruppi_Temp WHERE instid = @instid AND CodGruppo = @CodGruppo AND CodFascicolo = @CodFascicolo";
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
			// The row count returned by Insert or Update is discarded.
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
			// CodGruppo is limited to 50 characters and Scrittura to 1.
			if (!String.IsNullOrEmpty(_CodGruppo)) if (_CodGruppo.Length > 50) throw new Exception("Campo CodGruppo: la lunghezza eccede i 50 caratteri consentiti");
			if (!String.IsNullOrEmpty(_Scrittura)) if (_Scrittura.Length > 1) throw new Exception("Campo Scrittura: la lunghezza eccede i 1 caratteri consentiti");
		}
	

		
		public struct Columns
		{
			public const String instid = "instid";
			public const String CodGruppo = "CodGruppo";
			public const String CodFascicolo = "CodFascicolo";
			public const String Scrittura = "Scrittura";
		}
	}
}
