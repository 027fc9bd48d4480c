using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DB
{
	/// <summary>
	/// Represents the table or view 'Gruppi_Anagrafe'.<br/>
	/// In the generate class is used to access to the data.<br/>
	/// this class Represent the entity itself verify the entity data to be saved in database<br/>
	/// The main method is Save() that insert or Update based on IsNew property.<br/>
	/// When the record is loaded from database IsNew is fase and verify only the record data.
	/// </summary>
	public class Gruppi_Anagrafe : EntityGeneric
	{
		
		#region Class Method
		
		/// <summary>
		/// Return an instance of Gruppi_Anagrafe_Collection with the flagAmministratore of the given groups
		/// </summary>
		public static Gruppi_Anagrafe_Collection GetBy_Gruppi(String strGruppi)
		{
			SqlCommand  cmd = new SqlCommand();
			// Each group becomes its own parameter, so the values never enter the SQL text; rows
			// with flagAmministratore S sort before N.
			cmd.CommandText = "SELECT flagAmministratore FROM Gruppi_Anagrafe WHERE CodGruppo IN (" + ParametriGruppi(cmd, strGruppi) + ")ORDER BY flagAmministratore DESC ";
		
			return GetCollectionCustom(cmd);
		}
		
		/// <summary>
		/// Aggiunge al comando un parametro per ogni gruppo della lista e ritorna i nomi dei parametri separati da virgola
		/// </summary>
		private static string ParametriGruppi(SqlCommand cmd, string strGruppi)
		{
			// Splits a comma list where items may be single-quoted with doubled quotes inside,
			// e.g. "'A''B', C" gives parameters A'B and C.
			List<string> nomi = new List<string>();
			if (strGruppi != null)
			{
				int len = strGruppi.Length;
				int i = 0;
				while (i < len)
				{
					while (i < len && char.IsWhiteSpace(strGruppi[i])) i++;
					if (i >= len) break;
					StringBuilder valore = new StringBuilder();
					if (strGruppi[i] == '\'')
					{
						i++;
						while (i < len)
						{
							if (strGruppi[i] == '\'')
							{
								if (i + 1 < len && strGruppi[i + 1] == '\'') { valore.Append('\''); i += 2; continue; }
								i++;
								break;
							}
							valore.Append(strGruppi[i]);
							i++;
						}
						while (i < len && strGruppi[i] != ',') i++;
					}
					else
					{
						int inizio = i;
						while (i < len && strGruppi[i] != ',') i++;
						valore.Append(strGruppi.Substring(inizio, i - inizio).Trim());
					}
					// Steps past the comma, or past the end on the last item.
					i++;
					string nome = "@Gruppo" + nomi.Count;
					SqlParameter par = new SqlParameter(nome, SqlDbType.VarChar);
					par.Value = valore.ToString();
					cmd.Parameters.Add(par);
					nomi.Add(nome);
				}
			}
			// With no groups the clause becomes IN (NULL), which matches no row instead of being a
			// syntax error.
			return nomi.Count > 0 ? string.Join(",", nomi.ToArray()) : "NULL";
		}
		
		/// <summary>
		/// Verifica che l'ordinamento contenga solo colonne della tabella con ASC o DESC
		/// </summary>
		private static string VerificaOrdinamento(string colsOrder)
		{
			// The order text is pasted into SQL, so each part must be a known column, optionally
			// prefixed or bracketed, with at most ASC or DESC.
			if (string.IsNullOrEmpty(colsOrder) || colsOrder.Trim().Length == 0) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			string[] colonne = { Columns.CodGruppo, Columns.DescrizioneEstesa, Columns.flagAmministratore };
			foreach (string parte in colsOrder.Split(','))
			{
				string[] elementi = parte.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (elementi.Length == 0 || elementi.Length > 2) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
				string colonna = elementi[0];
				// 16 is the length of "Gruppi_Anagrafe.", so the prefix is stripped before the
				// column check.
				if (colonna.StartsWith("Gruppi_Anagrafe.", StringComparison.OrdinalIgnoreCase)) colonna = colonna.Substring(16);
				if (colonna.StartsWith("[") && colonna.EndsWith("]") && colonna.Length > 2) colonna = colonna.Substring(1, colonna.Length - 2);
				if (!Array.Exists(colonne, c => string.Equals(c, colonna, StringComparison.OrdinalIgnoreCase))) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
				if (elementi.Length == 2 && !string.Equals(elementi[1], "ASC", StringComparison.OrdinalIgnoreCase) && !string.Equals(elementi[1], "DESC", StringComparison.OrdinalIgnoreCase)) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			}
			return colsOrder;
		}
		
		/// <summary>
		/// Controllo se il gruppo è un gruppo amministrativo
		/// </summary>
		public static int  IsGruppoAmministratore(string codGruppi)
		{
			string codGruppiSql = codGruppi == null ? null : codGruppi.Replace("'", "''");
			// Quotes are doubled because the code is concatenated into the literal; a null code
			// gives CodGruppo = '' here.
			string queryCount = "SELECT COUNT(*) FROM Gruppi_Anagrafe where CodGruppo ='" + codGruppiSql +"' AND flagAmministratore ='S'";
			
			DataTable dtRes =  BranotorSql.ExecuteReader(queryCount);
			// COUNT(*) always returns one row, so Rows[0] exists; the result is 0 or the number of
			// admin rows for that code.
			int  cont =   Convert.ToInt32( dtRes.Rows[0].Field<int>(0).ToString()  );
			return cont;
	
		}
		
		/// <summary>
		/// Ritorno la lista dei gruppi che non siano amministratori
		/// </summary>
		public static Gruppi_Anagrafe_Collection GetByNotAmministratore()
		{
			 Gruppi_Anagrafe_Query ent = new Gruppi_Anagrafe_Query();
			 ent.AddWhereUguale("flagAmministratore", "N");
		     Gruppi_Anagrafe_Collection col = ent.GetCollection();
			 // Returns null, not an empty collection, when every group is an administrator or the
			 // table is empty.
			 if (col.Count > 0) return col; else return null;
		}		
		/// <summary>
		/// Return an instance of Gruppi_Anagrafe from the datareader row
		/// Legge solo il campo flagAmministratore
		/// </summary>
		private static Gruppi_Anagrafe GetByReaderRowCustom(SqlDataReader rd)
		{
			Gruppi_Anagrafe obj = new Gruppi_Anagrafe();
			if (rd["flagAmministratore"] != System.DBNull.Value) obj.flagAmministratore = Convert.ToString(rd["flagAmministratore"]);
			

			
			
			obj.IsNew = false;
			return obj;
		}
		
		/// <summary>
		/// Metodo per ritornare una lista di gruppi_anagrafe da SqlCommand generica
		/// Utilizza la funzione GetByReaderRowCustom
		/// </summary>
		public static Gruppi_Anagrafe_Collection GetCollectionCustom(SqlCommand cmd)
		{
			Gruppi_Anagrafe_Collection coll = new Gruppi_Anagrafe_Collection();
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
			Boolean isFirst=true;
			try
			{
	
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
				  if (isFirst){
					isFirst = false;
					// The total column exists only in paged queries; a missing column throws and
					// is ignored, leaving the total at 0.
					try{
					 	coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"] ;
					    }catch{}
				  }	
				  coll.Add(GetByReaderRowCustom(rd));
				}
			}
			catch (SqlException ex)
			{
				// Every failure is rewrapped as a plain Exception with the original as inner
				// exception, so callers cannot catch SqlException directly.
				throw new Exception(ex.Message, ex);
			}
			catch (Exception exc)
			{
				throw new Exception(exc.Message,exc);
			}
			finally
			{
				// The reader is closed before the connection, and both happen even when reading
				// fails.
				if (rd != null && !rd.IsClosed) rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return coll;
		}
		#endregion
		
		#region Class Property

		/// <summary>
		/// Get or Set CodGruppo
		/// </summary>
		public string CodGruppo
		{
			get { return _CodGruppo; }
			set{ _CodGruppo = value;}
		}
		string _CodGruppo;
		/// <summary>
		/// Get or Set DescrizioneEstesa
		/// </summary>
		public string DescrizioneEstesa
		{
			get { return _DescrizioneEstesa; }
			set{ _DescrizioneEstesa = value;}
		}
		string _DescrizioneEstesa;
		/// <summary>
		/// Get or Set flagAmministratore
		/// </summary>
		public string flagAmministratore
		{
			get { return _flagAmministratore; }
			set{ _flagAmministratore = value;}
		}
		string _flagAmministratore;

				
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Gruppi_Anagrafe" /> is new.
		/// </summary>
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}
		private bool _IsNew;

		#endregion
		
		#region Contructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Gruppi_Anagrafe" /> class.
		/// </summary>
		public Gruppi_Anagrafe()
		{
			// New objects are inserted by Save; flagAmministratore defaults to N, meaning not an
			// administrator.
			_IsNew = true;
			_DescrizioneEstesa = ""; 
			_flagAmministratore = "N"; 

		}
		#endregion Contructors
		
		
		#region Static Method
		
		/// <summary>
		/// Return an instance of Gruppi_Anagrafe from the datareader row
		/// </summary>
		private static Gruppi_Anagrafe GetByReaderRow(SqlDataReader rd)
		{
			Gruppi_Anagrafe obj = new Gruppi_Anagrafe();
			if (rd["CodGruppo"] != System.DBNull.Value) obj.CodGruppo = Convert.ToString(rd["CodGruppo"]);
			if (rd["DescrizioneEstesa"] != System.DBNull.Value) obj.DescrizioneEstesa = Convert.ToString(rd["DescrizioneEstesa"]);
			if (rd["flagAmministratore"] != System.DBNull.Value) obj.flagAmministratore = Convert.ToString(rd["flagAmministratore"]);

			// Rows from the database are marked not new so Save issues an UPDATE on them.
			obj.IsNew = false;
			return obj;
		}
		/// <summary>
		/// Return an instance of Gruppi_Anagrafe_Collection loaded with all data on table
		/// </summary>
		public static Gruppi_Anagrafe_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM Gruppi_Anagrafe "));
		}
		/// <summary>
		/// Return an instance of Gruppi_Anagrafe_Collection loaded with all data on table ordered by one column
		/// </summary>
		public static Gruppi_Anagrafe_Collection GetAllCollection_Ord(String ColsOrder)
		{      
			return GetByDataReader(new SqlCommand("SELECT * FROM Gruppi_Anagrafe ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }
		
		/// <summary>
		/// Return a DataTable loaded with all data on table
		/// </summary>
		public static DataTable GetAllDatatable()
		{
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM Gruppi_Anagrafe");
			return dt ;
		}
		/// <summary>
		/// Return a DataTable loaded with all data on table order by one column
		/// </summary>
		public static DataTable GetAllDatatable_Ord(String ColsOrder)
		{
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM Gruppi_Anagrafe ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
			return dt ;
		}

		/// <summary>
		/// Return an instance of Gruppi_Anagrafe_Collection loaded with datareader result of SqlCommand
		/// </summary>
		public static Gruppi_Anagrafe_Collection GetByDataReader(SqlCommand cmd)
		{
			Gruppi_Anagrafe_Collection coll = new Gruppi_Anagrafe_Collection();
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
			Boolean isFirst=true;
			try
			{

                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (isFirst)
                    {
                        isFirst = false;
                        try
                        {
                            // Missing totaleRigheQuery column in non-paged queries throws here and
                            // is silently ignored, leaving the total at 0.
                            coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    coll.Add(GetByReaderRow(rd));
                }
			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex);
			}
			catch (Exception exc)
			{
				throw new Exception(exc.Message,exc);
			}
			finally
			{
				if (rd != null && !rd.IsClosed) rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return coll;
		}
		/// <summary>
		/// Return an instance of Gruppi_Anagrafe one row result.
		/// </summary>
		public static Gruppi_Anagrafe GetByPk(object par_CodGruppo)
		{
			Gruppi_Anagrafe_Query ent = new Gruppi_Anagrafe_Query();
			 ent.AddWhereUguale("CodGruppo", par_CodGruppo); 
		     Gruppi_Anagrafe_Collection col = ent.GetCollection();
			 if (col.Count > 0) return col[0]; else return null; 
		}
        public static  void  DeleteOggettiCollegatiGruppiCancellati()
        {
            // Each delete removes rows whose CodGruppo has no match in Gruppi_Anagrafe; each runs
            // in its own try, so one failure does not stop the rest.
            string query = "delete   from DirittiGruppiDitta  where CodGruppo in (select DirittiGruppiDitta.CodGruppo  from DirittiGruppiDitta left outer  join Gruppi_Anagrafe on Gruppi_Anagrafe.CodGruppo=DirittiGruppiDitta.CodGruppo  where Gruppi_Anagrafe.CodGruppo is null )"; ;
            try
            {
                BranotorSql.ExecuteScalar(query);
            }
            catch (Exception e){} 
            query = "delete  from Gruppi_AssociazioneUtenti where CodGruppo in (select Gruppi_AssociazioneUtenti.CodGruppo  from Gruppi_AssociazioneUtenti left outer  join Gruppi_Anagrafe on Gruppi_Anagrafe.CodGruppo=Gruppi_AssociazioneUtenti.CodGruppo where Gruppi_Anagrafe.CodGruppo is null)";
            try
            {
                BranotorSql.ExecuteReader(query);
            }
            catch (Exception e){ }
                query = "delete  from AS_DirittiLotti where CodGruppo in (select AS_DirittiLotti.CodGruppo  from AS_DirittiLotti left outer  join Gruppi_Anagrafe on Gruppi_Anagrafe.CodGruppo=AS_DirittiLotti.CodGruppo where Gruppi_Anagrafe.CodGruppo is null)";
                try{
                BranotorSql.ExecuteReader(query);}
        catch (Exception e){ }
                query = "delete  from TipiFileGestiti where CodGruppo in (select TipiFileGestiti.CodGruppo  from TipiFileGestiti left outer  join Gruppi_Anagrafe on Gruppi_Anagrafe.CodGruppo=TipiFileGestiti.CodGruppo where Gruppi_Anagrafe.CodGruppo is null)";

                
                    try{
	                   BranotorSql.ExecuteReader(query);
               }
        catch (Exception e){ }
             query = "delete  from DirittiGruppi where CodGruppo in (select DirittiGruppi.CodGruppo  from DirittiGruppi left outer  join Gruppi_Anagrafe on Gruppi_Anagrafe.CodGruppo=DirittiGruppi.CodGruppo where Gruppi_Anagrafe.CodGruppo is null)";
                    try{
	                    BranotorSql.ExecuteReader(query);
               }
        catch (Exception e){ }
                       query = "delete  from DirittiGruppiDitta where CodGruppo in (select DirittiGruppiDitta.CodGruppo  from DirittiGruppiDitta left outer  join Gruppi_Anagrafe on Gruppi_Anagrafe.CodGruppo=DirittiGruppiDitta.CodGruppo where Gruppi_Anagrafe.CodGruppo is null)";
                try{
                        BranotorSql.ExecuteReader(query);
              }
        catch (Exception e){ }  
        }
		
		#endregion
		
		#region Save
		/// <summary>
		/// Build an SqlParameter array for Insert or Update
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter par_CodGruppo;
			if (_CodGruppo == null){
			par_CodGruppo = new SqlParameter("@CodGruppo", DBNull.Value);
			}else
			{
			par_CodGruppo = new SqlParameter("@CodGruppo", _CodGruppo);
			}
			par_CodGruppo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par_CodGruppo);
			SqlParameter par_DescrizioneEstesa;
			if (_DescrizioneEstesa == null){
			par_DescrizioneEstesa = new SqlParameter("@DescrizioneEstesa", DBNull.Value);
			}else
			{
			par_DescrizioneEstesa = new SqlParameter("@DescrizioneEstesa", _DescrizioneEstesa);
			}
			par_DescrizioneEstesa.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par_DescrizioneEstesa);
			SqlParameter par_flagAmministratore;
			if (_flagAmministratore == null){
			par_flagAmministratore = new SqlParameter("@flagAmministratore", DBNull.Value);
			}else
			{
			par_flagAmministratore = new SqlParameter("@flagAmministratore", _flagAmministratore);
			}
			par_flagAmministratore.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par_flagAmministratore);
			}
		/// <summary>
		/// Return the sql command Insert
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
		    Verifica();
			SqlCommand cmd = new SqlCommand();

			AddParameters(cmd);
			// CodGruppo is inserted as given; Verifica only limits lengths and does not require
			// it.
			cmd.CommandText = "INSERT INTO Gruppi_Anagrafe(CodGruppo, DescrizioneEstesa, flagAmministratore) VALUES (@CodGruppo, @DescrizioneEstesa, @flagAmministratore)";
			return cmd;
		}

		/// <summary>
		/// Execute Insert command for of Gruppi_Anagrafe
		/// </summary>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand()); 
		}
		/// <summary>
		/// Return the sql command Update
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
		    Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// CodGruppo is the key and is used only in the WHERE, so changing it on an object
			// updates a different row or none.
			cmd.CommandText = "UPDATE Gruppi_Anagrafe SET DescrizioneEstesa = @DescrizioneEstesa,flagAmministratore = @flagAmministratore WHERE CodGruppo = @CodGruppo";
			return cmd;
		}

		/// <summary>
		/// Execute Update command for of Gruppi_Anagrafe
		/// </summary>
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

		/// <summary>
		/// Return the sql command Delete
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter par_CodGruppo;
			if (_CodGruppo == null){
			par_CodGruppo = new SqlParameter("@CodGruppo", DBNull.Value);
			}else
			{
			par_CodGruppo = new SqlParameter("@CodGruppo", _CodGruppo);
			}
			par_CodGruppo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par_CodGruppo);

			cmd.CommandText = "DELETE Gruppi_Anagrafe WHERE CodGruppo = @CodGruppo";
			return cmd;
		}

		/// <summary>
		/// Execute Delete command for of Gruppi_Anagrafe
		/// </summary>
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		/// <summary>
		/// Insert or Update Gruppi_Anagrafe
		/// </summary>
		public void Save()
		{
		   // IsNew chooses the statement; a loaded row with IsNew forced true would be inserted
		   // again.
		   if (IsNew) Insert(); else Update();
		}
		/// <summary>
		/// Return the sql command Insert or Update of the Gruppi_Anagrafe
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
		   if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
		}
		/// <summary>
		/// Struct for the columns name of the Gruppi_Anagrafe
		/// </summary>
		public struct Columns
		{
			public const string CodGruppo = "CodGruppo";
			public const string DescrizioneEstesa = "DescrizioneEstesa";
			public const string flagAmministratore = "flagAmministratore";
		}
		/// <summary>
		/// Verifica che il record rispetti i vincoli fisici.
		/// </summary>
		private void Verifica()
		{
			// Lengths match the column sizes, 50, 255 and 1, so an oversized value fails here
			// before reaching SQL Server.
			if ( ! string.IsNullOrEmpty(_CodGruppo ) )
				if (_CodGruppo.Length > 50) throw new Exception("Campo CodGruppo: la lunghezza eccede i 50 caratteri consentiti");
			if ( ! string.IsNullOrEmpty(_DescrizioneEstesa ) )
				if (_DescrizioneEstesa.Length > 255) throw new Exception("Campo DescrizioneEstesa: la lunghezza eccede i 255 caratteri consentiti");
			if ( ! string.IsNullOrEmpty(_flagAmministratore ) )
				if (_flagAmministratore.Length > 1) throw new Exception("Campo flagAmministratore: la lunghezza eccede i 1 caratteri consentiti");
		}
		#endregion
		
	}
}
