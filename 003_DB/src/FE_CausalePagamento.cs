using System;
using System.Data.SqlClient;
using System.Data;

namespace DB
{
   /// <summary>
   /// Classe che rappresenta la tabella FE_CausalePagamento
   /// Creazione: 06/04/2016 09.55.33
   /// </summary>
   public class FE_CausalePagamento : EntityGeneric
   {

    #region Proprieta'
   	    public  string CodGestionale
        {
           get{ return _CodGestionale;}
           set{_CodGestionale=value;}
    	}

    	public  string CodFE
        {
           get{ return _CodFE;}
           set{_CodFE=value;}
    	}

        /// <summary>
        /// Save and GetSaveCommand read this to choose between INSERT and UPDATE.
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew;}
            set { _IsNew=value;}
        }

   	#endregion
   	#region Attributi
    private string _CodGestionale;
    private string _CodFE;
    private bool _IsNew;
    /// <summary>
    /// Nomi delle colonne della tabella.
    /// <example>string s=FE_CausalePagamento.Columns.CodGestionale</example>
    /// </summary>
    public struct Columns
    {
        public const string CodGestionale = "CodGestionale" ;
        public const string CodFE = "CodFE" ;
    }
   	#endregion
        /// <summary>
        /// Contrsuttore
        /// </summary>
        public FE_CausalePagamento() 
        {
            // New objects start as not yet stored.
            _IsNew=true;
            // CodFE starts as an empty string rather than null, so an unset code is stored as ''
            // and not as NULL.
            _CodFE="";
        }

        #region CostruttoriStatici
        /// <summary>
        /// Ritorna un oggetto con le proprietà valorizzate dal chiamante
        /// </summary>
        /// <param name="rd">SqlDataReader</param>
        /// <returns>FE_CausalePagamento</returns>
        private static FE_CausalePagamento GetByReaderRow(SqlDataReader rd)
        {
            FE_CausalePagamento cs=new FE_CausalePagamento();
            if (rd["CodGestionale"]!=System.DBNull.Value) cs.CodGestionale=Convert.ToString(rd["CodGestionale"]);
            if (rd["CodFE"]!=System.DBNull.Value) cs.CodFE=Convert.ToString(rd["CodFE"]);
            cs.IsNew=false;
            return cs;
        }
        /// <summary>
        /// Verifica che l'ordinamento contenga solo nomi di colonna
        /// </summary>
        /// <param name="ColsOrder">Colonne per ordinamento</param>
        /// <returns>string</returns>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // Only column names, each optionally followed by ASC or DESC and separated by commas,
            // are allowed, because the value is pasted into ORDER BY. A null or empty value is
            // returned unchanged.
            if (!string.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido");
            return ColsOrder;
        }
        /// <summary>
        /// Estrae tutte le righe attuale della tabella/vista FE_CausalePagamento sottoforma di collezione
        /// </summary>
        /// <returns>FE_CausalePagamento_Collection</returns>
        public static FE_CausalePagamento_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_CausalePagamento "));
        }
        /// <summary>
        /// Estrae tutte le righe attuale della tabella/vista FE_CausalePagamento sottoforma di collezione
        /// </summary>
        /// <param name="ColsOrder">Colonne per ordinamento</param>
        /// <returns>FE_CausalePagamento_Collection</returns>
        public static FE_CausalePagamento_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // An empty ColsOrder produces "ORDER BY " with no column, which SQL Server rejects.
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_CausalePagamento ORDER BY "+VerificaOrdinamento(ColsOrder)+" "));
        }
        /// <summary>
        /// Estrae tutte le righe dela tabella/vista FE_CausalePagamento sottoforma di DataTable
        /// </summary>
        /// <returns>DataTable</returns>
        public static System.Data.DataTable GetAllDatatable()
        {
            DataTable dt= TnetSql.ExecuteReader("SELECT * FROM FE_CausalePagamento");
            return dt;
        }
        /// <summary>
        /// Estrae tutte le righe dela tabella/vista FE_CausalePagamento sottoforma di DataTable
        /// </summary>
        /// <param name="ColsOrder">Colonne per ordinamento</param>
        /// <returns>DataTable</returns>
        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt= TnetSql.ExecuteReader("SELECT * FROM FE_CausalePagamento ORDER BY "+VerificaOrdinamento(ColsOrder)+" ");
            return dt;
        }
        /// <summary>
        /// Esegue il comando e ritorna le righe lette sottoforma di collezione
        /// </summary>
        /// <returns>FE_CausalePagamento_Collection</returns>
        /// <param name="cmd">SqlCommand</param>
        public static FE_CausalePagamento_Collection GetByDataReader(SqlCommand cmd)
        {
            FE_CausalePagamento_Collection coll=new FE_CausalePagamento_Collection();
            using (SqlConnection cn = new SqlConnection( TnetSql.ConnectionString))
            {
                SqlDataReader rd=null;
                cmd.Connection=cn;
                cn.Open();
                // Only the first row is checked for totaleRigheQuery, because paged results repeat
                // the same total on every row.
                bool docount=true;
                try
                {
                rd=cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (docount)
                    {
                      docount=false;
                      try
                      {

                         // When the column is absent the exception is ignored and the total stays
                         // 0.
                         coll.TotaleRighePerPaginazione=(int)rd["totaleRigheQuery"];

                      }
                      catch{}
                    }
                    coll.Add(GetByReaderRow(rd));
                }
                }
                catch (System.Data.SqlClient.SqlException SER)
                {
                    // Rethrown as a plain Exception that keeps the original as InnerException.
                    throw new System.Exception (SER.Message ,SER );
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception (ex.Message ,ex );
                }
                finally
                {
                   if (rd!=null && !rd.IsClosed) rd.Close();
                   cn.Close();
                   cn.Dispose ();
                 }
            }
            return coll;
        }

        /// <summary>
        /// Estrae la riga di chiave corrispondente dalla tabella/vista FE_CausalePagamento
        /// </summary>
        /// <param name="par_CodGestionale">Opta_String</param>
        /// <returns>FE_CausalePagamento</returns>
        public static FE_CausalePagamento GetByPk(object par_CodGestionale)
        {
        	FE_CausalePagamento_Query Q_sql=new FE_CausalePagamento_Query();
        	Q_sql.AddWhereUguale("CodGestionale",par_CodGestionale);
        	FE_CausalePagamento_Collection cs=Q_sql.GetCollection() ;
            if (cs.Count>0) return cs[0]; else  return null;
        }

        #endregion

        #region SqlCommad
        /// <summary>
        /// Both codes are bound as VarChar, and a null value becomes DBNull.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter pCodGestionale;
            if (_CodGestionale==null) 
            {
             pCodGestionale=new SqlParameter("@CodGestionale",System.DBNull.Value);
            }
            else 
            {
            	pCodGestionale=new SqlParameter("@CodGestionale",_CodGestionale);
            }
            pCodGestionale.SqlDbType=System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(pCodGestionale);
            SqlParameter pCodFE;
            if (_CodFE==null) 
            {
             pCodFE=new SqlParameter("@CodFE",System.DBNull.Value);
            }
            else 
            {
            	pCodFE=new SqlParameter("@CodFE",_CodFE);
            }
            pCodFE.SqlDbType=System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(pCodFE);
        }
        /// <summary>
        /// Ritorna un comando Sql per inserire la classe nella tabella FE_CausalePagamento
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetInsertCommand()
        {
        	// Throws when CodGestionale is over 10 characters or CodFE over 2, before the command
        	// is built.
        	Verifica();
            SqlCommand cmd=new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText="INSERT INTO FE_CausalePagamento(CodGestionale, CodFE)"+
            			" VALUES (@CodGestionale, @CodFE)";
            return cmd;
        }
		/// <summary>
        /// Inserisce la classe nella tabella FE_CausalePagamento
        /// </summary>
        /// <returns>int</returns>
        public int  Insert()
        {
            return TnetSql.ExecuteNonQuery(GetInsertCommand());

        }
        /// <summary>
        /// Ritorna un comando Sql per aggiornare la tabella FE_CausalePagamento relativamente alla classe
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetUpdateCommand()
        {
        	Verifica();
            SqlCommand cmd=new SqlCommand();
            AddParameters(cmd);
            // Only CodFE is updated, with CodGestionale as the key; changing the key needs a
            // delete followed by an insert.
            cmd.CommandText="UPDATE FE_CausalePagamento SET "+
            		"CodFE = @CodFE"+
            		" WHERE CodGestionale = @CodGestionale";
            return cmd;
        }
		/// <summary>
        /// Aggiorna la tabella FE_CausalePagamento relativamente alla classe
        /// </summary>
        /// <returns>int</returns>
        public int  Update()
        {
            return TnetSql.ExecuteNonQuery(GetUpdateCommand());
        }
        /// <summary>
        /// Ritorna un comando Sql per eliminare dalla tabella FE_CausalePagamento la classe
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd=new SqlCommand();
            SqlParameter pCodGestionale;
            if (_CodGestionale==null) 
            {
             pCodGestionale=new SqlParameter("@CodGestionale",System.DBNull.Value);
            }
            else 
            {
            	pCodGestionale=new SqlParameter("@CodGestionale",_CodGestionale);
            }
            pCodGestionale.SqlDbType=System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(pCodGestionale);

            // A null CodGestionale matches no row, so the delete affects 0 rows.
            cmd.CommandText="DELETE FE_CausalePagamento"+
            			" WHERE CodGestionale = @CodGestionale";
            return cmd;
        }
        /// <summary>
        /// Elimina dalla tabella FE_CausalePagamento la classe
        /// </summary>
        /// <returns>int</returns>
        public int  Delete()
        {
            return TnetSql.ExecuteNonQuery(GetDeleteCommand());
        }
        /// <summary>
        /// Inserisce o aggiorna 
        /// </summary>
        public void Save()
        {
            // The row count is discarded, and IsNew becomes false after a successful insert.
            if (IsNew) { Insert(); IsNew=false; } else Update();
        }
        /// <summary>
        /// Ritorna o inserimento o aggiornamento a seconda del valore di Isnew
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew) return GetInsertCommand(); else  return GetUpdateCommand();
        }
        /// <summary>
        /// Limits must stay in step with GetLength. Null and empty values are not checked.
        /// </summary>
        private void Verifica()
        {
            if (!string.IsNullOrEmpty(_CodGestionale))
            {
               if (_CodGestionale.Length>10) throw new Exception ("Campo CodGestionale: la lunghezza eccede i 10 caratteri consentiti");
            }
            if (!string.IsNullOrEmpty(_CodFE))
            {
               if (_CodFE.Length>2) throw new Exception ("Campo CodFE: la lunghezza eccede i 2 caratteri consentiti");
            }
        }
        /// <summary>
        /// Maximum length of a column, or -1 for an unknown name; the comparison is case-sensitive.
        /// </summary>
        public static int GetLength(string campo)
        {
            if (campo=="CodGestionale")
            {
                return 10;
            }
            else if (campo=="CodFE")
            {
                return 2;
            }
            else return -1;

        }
        /// <summary>
        /// Does the same lookup as GetByPk but takes a string: the first match, or null.
        /// </summary>
        public static FE_CausalePagamento GetByCodGestionale(string param)
        {
        	FE_CausalePagamento_Query Q_sql=new FE_CausalePagamento_Query();
        	Q_sql.AddWhereUguale("CodGestionale",param);
        	FE_CausalePagamento_Collection cs=Q_sql.GetCollection() ;
            if (cs.Count>0) return cs[0]; else  return null;
        }
   	#endregion
   }

}
