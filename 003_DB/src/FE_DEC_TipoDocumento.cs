using System;
using System.Data.SqlClient;
using System.Data;

namespace DB
{
   /// <summary>
   /// Classe che rappresenta la tabella FE_DEC_TipoDocumento
   /// Creazione: 06/04/2016 09.55.26
   /// </summary>
   public class FE_DEC_TipoDocumento : EntityGeneric
   {
   	#region Proprieta'
    	public  string Codice
        {
           get{ return _Codice;}
           set{_Codice=value;}
    	}

    	public  string Descrizione
        {
           get{ return _Descrizione;}
           set{_Descrizione=value;}
    	}

        /// <summary>
        /// False after a row is read from the database; Save uses it to choose between INSERT and
        /// UPDATE.
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew;}
            set { _IsNew=value;}
        }

   	#endregion
   	#region Attributi
    private string _Codice;
    private string _Descrizione;
    private bool _IsNew;
    /// <summary>
    /// Nomi delle colonne della tabella.
    /// <example>string s=FE_DEC_TipoDocumento.Columns.Codice</example>
    /// </summary>
    public struct Columns
    {
        public const string Codice = "Codice" ;
        public const string Descrizione = "Descrizione" ;
    }
   	#endregion
        /// <summary>
        /// Contrsuttore
        /// </summary>
        public FE_DEC_TipoDocumento() 
        {
            // New objects start as not yet stored, so Save runs INSERT.
            _IsNew=true;
        }

        #region CostruttoriStatici
        /// <summary>
        /// Ritorna un oggetto con le proprietà valorizzate dal chiamante
        /// </summary>
        /// <param name="rd">SqlDataReader</param>
        /// <returns>FE_DEC_TipoDocumento</returns>
        private static FE_DEC_TipoDocumento GetByReaderRow(SqlDataReader rd)
        {
            FE_DEC_TipoDocumento cs=new FE_DEC_TipoDocumento();
            if (rd["Codice"]!=System.DBNull.Value) cs.Codice=Convert.ToString(rd["Codice"]);
            if (rd["Descrizione"]!=System.DBNull.Value) cs.Descrizione=Convert.ToString(rd["Descrizione"]);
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
            // are allowed, because the text is concatenated into ORDER BY. A null or empty value
            // is returned unchanged.
            if (!string.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido");
            return ColsOrder;
        }
        /// <summary>
        /// Estrae tutte le righe attuale della tabella/vista FE_DEC_TipoDocumento sottoforma di collezione
        /// </summary>
        /// <returns>FE_DEC_TipoDocumento_Collection</returns>
        public static FE_DEC_TipoDocumento_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_TipoDocumento "));
        }
        /// <summary>
        /// Estrae tutte le righe attuale della tabella/vista FE_DEC_TipoDocumento sottoforma di collezione
        /// </summary>
        /// <param name="ColsOrder">Colonne per ordinamento</param>
        /// <returns>FE_DEC_TipoDocumento_Collection</returns>
        public static FE_DEC_TipoDocumento_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // An empty ColsOrder leaves a bare "ORDER BY ", which SQL Server rejects.
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_TipoDocumento ORDER BY "+VerificaOrdinamento(ColsOrder)+" "));
        }
        /// <summary>
        /// Estrae tutte le righe dela tabella/vista FE_DEC_TipoDocumento sottoforma di DataTable
        /// </summary>
        /// <returns>DataTable</returns>
        public static System.Data.DataTable GetAllDatatable()
        {
            DataTable dt= TnetSql.ExecuteReader("SELECT * FROM FE_DEC_TipoDocumento");
            return dt;
        }
        /// <summary>
        /// Estrae tutte le righe dela tabella/vista FE_DEC_TipoDocumento sottoforma di DataTable
        /// </summary>
        /// <param name="ColsOrder">Colonne per ordinamento</param>
        /// <returns>DataTable</returns>
        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt= TnetSql.ExecuteReader("SELECT * FROM FE_DEC_TipoDocumento ORDER BY "+VerificaOrdinamento(ColsOrder)+" ");
            return dt;
        }
        /// <summary>
        /// Esegue il comando e ritorna le righe lette sottoforma di collezione
        /// </summary>
        /// <returns>FE_DEC_TipoDocumento_Collection</returns>
        /// <param name="cmd">SqlCommand</param>
        public static FE_DEC_TipoDocumento_Collection GetByDataReader(SqlCommand cmd)
        {
            FE_DEC_TipoDocumento_Collection coll=new FE_DEC_TipoDocumento_Collection();
            using (SqlConnection cn = new SqlConnection( TnetSql.ConnectionString))
            {
                SqlDataReader rd=null;
                cmd.Connection=cn;
                cn.Open();
                // totaleRigheQuery is read from the first row only, because in a paged result
                // every row repeats the same total.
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

                         // Unpaged queries have no such column; the exception is swallowed and the
                         // total stays 0.
                         coll.TotaleRighePerPaginazione=(int)rd["totaleRigheQuery"];

                      }
                      catch{}
                    }
                    coll.Add(GetByReaderRow(rd));
                }
                }
                catch (System.Data.SqlClient.SqlException SER)
                {
                    // Errors are wrapped in a plain Exception that keeps the same message, with
                    // the cause as InnerException.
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
        /// Estrae la riga di chiave corrispondente dalla tabella/vista FE_DEC_TipoDocumento
        /// </summary>
        /// <param name="par_Codice">Opta_String</param>
        /// <returns>FE_DEC_TipoDocumento</returns>
        public static FE_DEC_TipoDocumento GetByPk(object par_Codice)
        {
        	FE_DEC_TipoDocumento_Query Q_sql=new FE_DEC_TipoDocumento_Query();
        	Q_sql.AddWhereUguale("Codice",par_Codice);
        	FE_DEC_TipoDocumento_Collection cs=Q_sql.GetCollection() ;
            if (cs.Count>0) return cs[0]; else  return null;
        }

        #endregion

        #region SqlCommad
        /// <summary>
        /// Codice and Descrizione are bound as VarChar; null is sent as DBNull.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter pCodice;
            if (_Codice==null) 
            {
             pCodice=new SqlParameter("@Codice",System.DBNull.Value);
            }
            else 
            {
            	pCodice=new SqlParameter("@Codice",_Codice);
            }
            pCodice.SqlDbType=System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(pCodice);
            SqlParameter pDescrizione;
            if (_Descrizione==null) 
            {
             pDescrizione=new SqlParameter("@Descrizione",System.DBNull.Value);
            }
            else 
            {
            	pDescrizione=new SqlParameter("@Descrizione",_Descrizione);
            }
            pDescrizione.SqlDbType=System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(pDescrizione);
        }
        /// <summary>
        /// Ritorna un comando Sql per inserire la classe nella tabella FE_DEC_TipoDocumento
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetInsertCommand()
        {
        	// Throws before any SQL is built when Codice is over 4 or Descrizione over 100
        	// characters.
        	Verifica();
            SqlCommand cmd=new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText="INSERT INTO FE_DEC_TipoDocumento(Codice, Descrizione)"+
            			" VALUES (@Codice, @Descrizione)";
            return cmd;
        }
		/// <summary>
        /// Inserisce la classe nella tabella FE_DEC_TipoDocumento
        /// </summary>
        /// <returns>int</returns>
        public int  Insert()
        {
            return TnetSql.ExecuteNonQuery(GetInsertCommand());

        }
        /// <summary>
        /// Ritorna un comando Sql per aggiornare la tabella FE_DEC_TipoDocumento relativamente alla classe
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetUpdateCommand()
        {
        	Verifica();
            SqlCommand cmd=new SqlCommand();
            AddParameters(cmd);
            // Codice is the key and is never changed; to change it, delete the row and insert a
            // new one.
            cmd.CommandText="UPDATE FE_DEC_TipoDocumento SET "+
            		"Descrizione = @Descrizione"+
            		" WHERE Codice = @Codice";
            return cmd;
        }
		/// <summary>
        /// Aggiorna la tabella FE_DEC_TipoDocumento relativamente alla classe
        /// </summary>
        /// <returns>int</returns>
        public int  Update()
        {
            return TnetSql.ExecuteNonQuery(GetUpdateCommand());
        }
        /// <summary>
        /// Ritorna un comando Sql per eliminare dalla tabella FE_DEC_TipoDocumento la classe
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd=new SqlCommand();
            SqlParameter pCodice;
            if (_Codice==null) 
            {
             pCodice=new SqlParameter("@Codice",System.DBNull.Value);
            }
            else 
            {
            	pCodice=new SqlParameter("@Codice",_Codice);
            }
            pCodice.SqlDbType=System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(pCodice);

            // With Codice null the WHERE clause matches nothing and 0 rows are deleted.
            cmd.CommandText="DELETE FE_DEC_TipoDocumento"+
            			" WHERE Codice = @Codice";
            return cmd;
        }
        /// <summary>
        /// Elimina dalla tabella FE_DEC_TipoDocumento la classe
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
            // The affected row count is discarded; IsNew is cleared after an insert.
            if (IsNew) { Insert(); _IsNew=false; } else Update();
        }
        /// <summary>
        /// Ritorna o inserimento o aggiornamento a seconda del valore di Isnew
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew) return GetInsertCommand(); else  return GetUpdateCommand();
        }
        /// <summary>
        /// The limits must match GetLength: Codice 4 and Descrizione 100. Null and empty values
        /// skip the check.
        /// </summary>
        private void Verifica()
        {
            if (!string.IsNullOrEmpty(_Codice))
            {
               if (_Codice.Length>4) throw new Exception ("Campo Codice: la lunghezza eccede i 4 caratteri consentiti");
            }
            if (!string.IsNullOrEmpty(_Descrizione))
            {
               if (_Descrizione.Length>100) throw new Exception ("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");
            }
        }
        /// <summary>
        /// Returns the maximum length of a column, or -1 for a name it does not know; the match is
        /// case-sensitive.
        /// </summary>
        public static int GetLength(string campo)
        {
            if (campo=="Codice")
            {
                return 4;
            }
            else if (campo=="Descrizione")
            {
                return 100;
            }
            else return -1;

        }


   	#endregion
   }

}
