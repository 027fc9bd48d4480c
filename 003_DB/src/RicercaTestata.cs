/*
 * Maps rows of the RicercaTestata table to objects and back, on top of the shared TnetSql helper.
 * Reads go through GetByDataReader, which opens its own connection, turns each row into an object
 * with GetByReaderRow and marks it as not new; the key lookups build a RicercaTestata_Query and
 * reuse that same path. Writes build parameterised commands from the private fields, with Verifica
 * checking lengths before INSERT or UPDATE, and Save picks one of them by IsNew. GetMax and
 * DeleteAll are extra helpers: one for the highest key and one for the detail rows of this header.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace DB
{
   /// <summary>
   /// Classe che rappresenta la tabella RicercaTestata
   /// Creazione: 01/04/2016 15.59.40
   /// </summary>
   public class RicercaTestata : EntityGeneric
   {
   	public static Int32 GetMax()
   	{
   		// isnull turns the MAX of an empty table into 0, so the query always returns exactly one
   		// row; with keys 3 and 7 the result is 7, with no rows it is 0.
   		string Q_sql=" SELECT  isnull(max(IdTestataRicerca),0) AS massimo FROM  RicercaTestata ";
   		DataTable Dtm=TnetSql.ExecuteReader(Q_sql);
   		// The single value is read as a typed Int32 from the first row and first column, then
   		// taken through a string back to Int32.
   		Int32 max=Convert.ToInt32(Dtm.Rows[0].Field<Int32>(0).ToString());
   		return max;
   	}
   	
   	    /// <summary>
   	    /// Deletes from RicercaDettaglio, not from RicercaTestata, every row whose IdTestataRicerca
   	    /// equals this object's key, and returns the affected row count from ExecuteNonQuery; the
   	    /// header row itself stays.
   	    /// </summary>
   	    public Int32 DeleteAll()
       {
           SqlCommand cmd=new SqlCommand();
           SqlParameter pIdTestataRicerca;
           // A missing key is sent as DBNull, and under standard SQL null comparison "= NULL"
           // matches no row, so nothing is deleted.
           if (!_IdTestataRicerca.HasValue) 
           {
               pIdTestataRicerca=new SqlParameter("@IdTestataRicerca",System.DBNull.Value);
           }
           else 
           {
               pIdTestataRicerca=new SqlParameter("@IdTestataRicerca",_IdTestataRicerca);
           }
           pIdTestataRicerca.SqlDbType=System.Data.SqlDbType.Int;
           cmd.Parameters.Add(pIdTestataRicerca);
           cmd.CommandText="DELETE RicercaDettaglio " + " WHERE IdTestataRicerca = @IdTestataRicerca"
;
           return TnetSql.ExecuteNonQuery(cmd);
       } 
   	
   	   /// <summary>
   	   /// Unlike GetByPk this returns every matching row, because Descrizione is not the key; an
   	   /// empty collection means no match.
   	   /// </summary>
   	   public static RicercaTestata_Collection GetByDescrizione(object par_Descrizione)
       {
           	RicercaTestata_Query Q_sql=new RicercaTestata_Query();
       	Q_sql.AddWhereUguale("Descrizione",par_Descrizione);
       	RicercaTestata_Collection UR_coll=Q_sql.GetCollection() ;  
           return UR_coll;
       }
   	
   	    #region Proprieta'
        public Nullable<Int32> IdTestataRicerca
        {
           get{ return _IdTestataRicerca;}
           set{_IdTestataRicerca=value;}
    	}

    	public  string Descrizione
        {
           get{ return _Descrizione;}
           set{_Descrizione=value;}
    	}

    	public  string TipoQuery
        {
           get{ return _TipoQuery;}
           set{_TipoQuery=value;}
    	}

    	public  string CodificaQuery
        {
           get{ return _CodificaQuery;}
           set{_CodificaQuery=value;}
    	}

    	public  string VisualizzaRevisioni
        {
           get{ return _VisualizzaRevisioni;}
           set{_VisualizzaRevisioni=value;}
    	}

        /// <summary>
        /// Convert.ToInt32 receives the boxed nullable, so a null key becomes 0 and a key of 15
        /// becomes 15; the catch also returns 0 if conversion fails.
        /// </summary>
        public Int32 NN_IdTestataRicerca
        {
            get
            {
                try 
                {
                    return Convert.ToInt32(_IdTestataRicerca);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// True for objects made with the constructor and false for those read from the database;
        /// Save and GetSaveCommand use it to choose between INSERT and UPDATE.
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew;}
            set { _IsNew=value;}
        }

        #endregion

    private Nullable<Int32> _IdTestataRicerca;
    private string _Descrizione;
    private string _TipoQuery;
    private string _CodificaQuery;
    private string _VisualizzaRevisioni;
    private bool _IsNew;
    /// <summary>
    /// Nomi delle colonne della tabella.
    /// <example>string s=RicercaTestata.Columns.IdTestataRicerca</example>
    /// </summary>
    public struct Columns
    {
        public const string IdTestataRicerca = "IdTestataRicerca" ;
        public const string Descrizione = "Descrizione" ;
        public const string TipoQuery = "TipoQuery" ;
        public const string CodificaQuery = "CodificaQuery" ;
        public const string VisualizzaRevisioni = "VisualizzaRevisioni" ;
    }
        /// <summary>
        /// Contrsuttore
        /// </summary>
        public RicercaTestata() 
        {
            // A fresh object is assumed to be absent from the table, so a first Save inserts it.
            _IsNew=true;
        }

        #region CostruttoriStatici
        /// <summary>
        /// Ritorna un oggetto con le proprietà valorizzate dal chiamante
        /// </summary>
        /// <param name="rd">SqlDataReader</param>
        /// <returns>RicercaTestata</returns>
        private static RicercaTestata GetByReaderRow(SqlDataReader rd)
        {
            RicercaTestata cs=new RicercaTestata();
            // Each column is copied only when it is not DBNull, so a null column leaves the
            // property at its default: null for the strings and the nullable key.
            if (rd["IdTestataRicerca"]!=System.DBNull.Value) cs.IdTestataRicerca=Convert.ToInt32(rd["IdTestataRicerca"]);
            if (rd["Descrizione"]!=System.DBNull.Value) cs.Descrizione=Convert.ToString(rd["Descrizione"]);
            if (rd["TipoQuery"]!=System.DBNull.Value) cs.TipoQuery=Convert.ToString(rd["TipoQuery"]);
            if (rd["CodificaQuery"]!=System.DBNull.Value) cs.CodificaQuery=Convert.ToString(rd["CodificaQuery"]);
            if (rd["VisualizzaRevisioni"]!=System.DBNull.Value) cs.VisualizzaRevisioni=Convert.ToString(rd["VisualizzaRevisioni"]);
            // Rows read from the table are marked as existing, so Save on them issues an UPDATE.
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
            // The text is concatenated into ORDER BY, so it may contain only word characters,
            // spaces, commas, dots and square brackets: "Descrizione DESC, IdTestataRicerca"
            // passes, while anything with a semicolon, quote or parenthesis throws
            // ArgumentException. Null or empty is returned as is.
            if (!string.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]+$"))
                throw new ArgumentException("Ordinamento non valido");
            return ColsOrder;
        }
        /// <summary>
        /// Estrae tutte le righe attuale della tabella/vista RicercaTestata sottoforma di collezione
        /// </summary>
        /// <returns>RicercaTestata_Collection</returns>
        public static RicercaTestata_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM RicercaTestata "));
        }
        /// <summary>
        /// Estrae tutte le righe attuale della tabella/vista RicercaTestata sottoforma di collezione
        /// </summary>
        /// <param name="ColsOrder">Colonne per ordinamento</param>
        /// <returns>RicercaTestata_Collection</returns>
        public static RicercaTestata_Collection GetAllCollection_Ord(string ColsOrder)
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM RicercaTestata ORDER BY "+VerificaOrdinamento(ColsOrder)+" "));
        }
        /// <summary>
        /// Estrae tutte le righe dela tabella/vista RicercaTestata sottoforma di DataTable
        /// </summary>
        /// <returns>DataTable</returns>
        public static System.Data.DataTable GetAllDatatable()
        {
            DataTable dt= TnetSql.ExecuteReader("SELECT * FROM RicercaTestata");
            return dt;
        }
        /// <summary>
        /// Estrae tutte le righe dela tabella/vista RicercaTestata sottoforma di DataTable
        /// </summary>
        /// <param name="ColsOrder">Colonne per ordinamento</param>
        /// <returns>DataTable</returns>
        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt= TnetSql.ExecuteReader("SELECT * FROM RicercaTestata ORDER BY "+VerificaOrdinamento(ColsOrder)+" ");
            return dt;
        }
        /// <summary>
        /// Esegue il comando e ritorna le righe lette sottoforma di collezione
        /// </summary>
        /// <returns>RicercaTestata_Collection</returns>
        /// <param name="cmd">SqlCommand</param>
        public static RicercaTestata_Collection GetByDataReader(SqlCommand cmd)
        {
            RicercaTestata_Collection coll=new RicercaTestata_Collection();
            // Each call opens and closes its own connection from TnetSql.ConnectionString; the
            // caller's command is attached to it, so a command must not be shared between two
            // concurrent calls.
            using (SqlConnection cn = new SqlConnection( TnetSql.ConnectionString))
            {
                SqlDataReader rd=null;
                cmd.Connection=cn;
                cn.Open();
                // Only the first row is checked for the paging total, since a paged query repeats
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

                         // A plain query has no totaleRigheQuery column; reading it throws, the
                         // empty catch swallows that, and TotaleRighePerPaginazione stays 0.
                         coll.TotaleRighePerPaginazione=(int)rd["totaleRigheQuery"];

                      }
                      catch{}
                    }
                    coll.Add(GetByReaderRow(rd));
                }
                }
                catch (System.Data.SqlClient.SqlException SER)
                {
                    // Errors are rethrown as System.Exception with the same message and the
                    // original as inner exception, so callers catching SqlException must look at
                    // InnerException.
                    throw new System.Exception (SER.Message ,SER );
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception (ex.Message ,ex );
                }
                finally
                {
                   // The reader is closed before the connection; the using block disposes the
                   // connection again, which is harmless.
                   if (rd!=null && !rd.IsClosed) rd.Close();
                   cn.Close();
                   cn.Dispose ();
                 }
            }
            return coll;
        }

        /// <summary>
        /// Estrae la riga di chiave corrispondente dalla tabella/vista RicercaTestata
        /// </summary>
        /// <param name="par_IdTestataRicerca">Opta_Int</param>
        /// <returns>RicercaTestata</returns>
        public static RicercaTestata GetByPk(object par_IdTestataRicerca)
        {
        	RicercaTestata_Query Q_sql=new RicercaTestata_Query();
        	Q_sql.AddWhereUguale("IdTestataRicerca",par_IdTestataRicerca);
        	RicercaTestata_Collection cs=Q_sql.GetCollection() ;
            // The first row of the result is returned, or null when no row has that key.
            if (cs.Count>0) return cs[0]; else  return null;
        }

        #endregion

        #region SqlCommad
        /// <summary>
        /// Adds one named parameter per column, so the same set serves both the INSERT and the
        /// UPDATE text, which refer to them by name; null fields are sent as DBNull.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
        	SqlParameter pIdTestataRicerca;
        	if (!_IdTestataRicerca.HasValue) 
        	{
        		pIdTestataRicerca=new SqlParameter("@IdTestataRicerca",System.DBNull.Value);
        	}
        	else 
        	{
        		pIdTestataRicerca=new SqlParameter("@IdTestataRicerca",_IdTestataRicerca);
        	}
        	// The key is typed Int and the text columns NVarChar, matching the mapping built in
        	// the query class for this table.
        	pIdTestataRicerca.SqlDbType=System.Data.SqlDbType.Int;
        	cmd.Parameters.Add(pIdTestataRicerca);
            SqlParameter pDescrizione;
            if (_Descrizione==null) 
            {
             pDescrizione=new SqlParameter("@Descrizione",System.DBNull.Value);
            }
            else 
            {
            	pDescrizione=new SqlParameter("@Descrizione",_Descrizione);
            }
            pDescrizione.SqlDbType=System.Data.SqlDbType.NVarChar;
            cmd.Parameters.Add(pDescrizione);
            SqlParameter pTipoQuery;
            if (_TipoQuery==null) 
            {
             pTipoQuery=new SqlParameter("@TipoQuery",System.DBNull.Value);
            }
            else 
            {
            	pTipoQuery=new SqlParameter("@TipoQuery",_TipoQuery);
            }
            pTipoQuery.SqlDbType=System.Data.SqlDbType.NVarChar;
            cmd.Parameters.Add(pTipoQuery);
            SqlParameter pCodificaQuery;
            if (_CodificaQuery==null) 
            {
             pCodificaQuery=new SqlParameter("@CodificaQuery",System.DBNull.Value);
            }
            else 
            {
            	pCodificaQuery=new SqlParameter("@CodificaQuery",_CodificaQuery);
            }
            pCodificaQuery.SqlDbType=System.Data.SqlDbType.NVarChar;
            cmd.Parameters.Add(pCodificaQuery);
            SqlParameter pVisualizzaRevisioni;
            if (_VisualizzaRevisioni==null) 
            {
             pVisualizzaRevisioni=new SqlParameter("@VisualizzaRevisioni",System.DBNull.Value);
            }
            else 
            {
            	pVisualizzaRevisioni=new SqlParameter("@VisualizzaRevisioni",_VisualizzaRevisioni);
            }
            pVisualizzaRevisioni.SqlDbType=System.Data.SqlDbType.NVarChar;
            cmd.Parameters.Add(pVisualizzaRevisioni);
        }
        /// <summary>
        /// Ritorna un comando Sql per inserire la classe nella tabella RicercaTestata
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetInsertCommand()
        {
        	// Lengths are checked before any command is built, so an oversized field throws here
        	// and nothing reaches the database.
        	Verifica();
            SqlCommand cmd=new SqlCommand();
            AddParameters(cmd);
            // The key is written from IdTestataRicerca as set on the object; this code does not
            // generate it, and GetMax reports the highest key already present.
            cmd.CommandText="INSERT INTO RicercaTestata(IdTestataRicerca, Descrizione, TipoQuery, CodificaQuery, VisualizzaRevisioni)"+
            			" VALUES (@IdTestataRicerca, @Descrizione, @TipoQuery, @CodificaQuery, @VisualizzaRevisioni)";
            return cmd;
        }
		/// <summary>
        /// Inserisce la classe nella tabella RicercaTestata
        /// </summary>
        /// <returns>int</returns>
        public int  Insert()
        {
            return TnetSql.ExecuteNonQuery(GetInsertCommand());

        }
        /// <summary>
        /// Ritorna un comando Sql per aggiornare la tabella RicercaTestata relativamente alla classe
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetUpdateCommand()
        {
        	Verifica();
            SqlCommand cmd=new SqlCommand();
            AddParameters(cmd);
            // Every column except the key is overwritten, including with NULL when the field is
            // null; the key only selects the row in WHERE.
            cmd.CommandText="UPDATE RicercaTestata SET "+
            		"Descrizione = @Descrizione,"+
            		"TipoQuery = @TipoQuery,"+
            		"CodificaQuery = @CodificaQuery,"+
            		"VisualizzaRevisioni = @VisualizzaRevisioni"+
            		" WHERE IdTestataRicerca = @IdTestataRicerca";
            return cmd;
        }
		/// <summary>
        /// Aggiorna la tabella RicercaTestata relativamente alla classe
        /// </summary>
        /// <returns>int</returns>
        public int  Update()
        {
            return TnetSql.ExecuteNonQuery(GetUpdateCommand());
        }
        /// <summary>
        /// Ritorna un comando Sql per eliminare dalla tabella RicercaTestata la classe
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetDeleteCommand()
        {
            // Deletion skips Verifica, because only the key is sent.
            SqlCommand cmd=new SqlCommand();
        	SqlParameter pIdTestataRicerca;
        	if (!_IdTestataRicerca.HasValue) 
        	{
        		pIdTestataRicerca=new SqlParameter("@IdTestataRicerca",System.DBNull.Value);
        	}
        	else 
        	{
        		pIdTestataRicerca=new SqlParameter("@IdTestataRicerca",_IdTestataRicerca);
        	}
        	pIdTestataRicerca.SqlDbType=System.Data.SqlDbType.Int;
        	cmd.Parameters.Add(pIdTestataRicerca);

            cmd.CommandText="DELETE RicercaTestata"+
            			" WHERE IdTestataRicerca = @IdTestataRicerca";
            return cmd;
        }
        /// <summary>
        /// Elimina dalla tabella RicercaTestata la classe
        /// </summary>
        /// <returns>int</returns>
        public int  Delete()
        {
            // Removes only the header row; detail rows in RicercaDettaglio are handled by
            // DeleteAll.
            return TnetSql.ExecuteNonQuery(GetDeleteCommand());
        }
        /// <summary>
        /// Inserisce o aggiorna 
        /// </summary>
        public void Save()
        {
            // IsNew is not changed here, so the object keeps the value it had before the call, and
            // the row counts from Insert and Update are discarded.
            if (IsNew) Insert(); else Update();
        }
        /// <summary>
        /// Ritorna o inserimento o aggiornamento a seconda del valore di Isnew
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew) return GetInsertCommand(); else  return GetUpdateCommand();
        }
        /// <summary>
        /// Null or empty values are skipped and any other value longer than its limit throws; for
        /// example TipoQuery "ABCD" has length 4, over the limit of 3, and throws. CodificaQuery
        /// has no length check.
        /// </summary>
        private void Verifica()
        {
            if (!string.IsNullOrEmpty(_Descrizione))
            {
               if (_Descrizione.Length>250) throw new Exception ("Campo Descrizione: la lunghezza eccede i 250 caratteri consentiti");
            }
            if (!string.IsNullOrEmpty(_TipoQuery))
            {
               if (_TipoQuery.Length>3) throw new Exception ("Campo TipoQuery: la lunghezza eccede i 3 caratteri consentiti");
            }
            if (!string.IsNullOrEmpty(_VisualizzaRevisioni))
            {
               if (_VisualizzaRevisioni.Length>1) throw new Exception ("Campo VisualizzaRevisioni: la lunghezza eccede i 1 caratteri consentiti");
            }
        }
        /// <summary>
        /// Returns the same limits that Verifica enforces; CodificaQuery gives 0, which has no
        /// length check behind it, and any other name, including IdTestataRicerca, gives -1.
        /// </summary>
        public static int GetLength(string campo)
        {
            if (campo=="Descrizione")
            {
                return 250;
            }
            else if (campo=="TipoQuery")
            {
                return 3;
            }
            else if (campo=="CodificaQuery")
            {
                return 0;
            }
            else if (campo=="VisualizzaRevisioni")
            {
                return 1;
            }
            else return -1;

        }
        #endregion

   }

}
