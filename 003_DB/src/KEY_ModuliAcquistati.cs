using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Entity for table KEY_ModuliAcquistati. Its key is the pair Id plus NomeModulo, since
	/// GetByPk, Update and Delete all match on both columns.
	/// </summary>
	public class KEY_ModuliAcquistati : EntityGeneric 
	{
		
		#region "Fields"
		
    	
        private int? _Id;
        
		
    	
        private string _NomeModulo;
        
		
    	
        private int? _UtentiAcquistati;
        
        private bool _IsNew;
		
        #endregion //Fields
        
        #region "Properties" 
        
            public int? Id
            {
                get { return _Id; }
                set { _Id = value; }
            }
        
            public string NomeModulo
            {
                get { return _NomeModulo; }
                set { _NomeModulo = value; }
            }
        
            public int? UtentiAcquistati
            {
                get { return _UtentiAcquistati; }
                set { _UtentiAcquistati = value; }
            }
        
        
        /// <summary>
        /// Metodo di facile utilizzo (solo in lettura) nelle proiezioni Database-Aspx (in caso di exception ritorna 0)
        /// </summary>
        public int NN_Id
        {
            get
            {
                try 
                {
                  // Convert.ToInt32 on a null int? returns 0, so a missing Id also reads as 0, not
                  // only a failed conversion.
                  return Convert.ToInt32(_Id);
                }
                catch
                {
                  return 0;
                }
            }
        }
        
        /// <summary>
        /// Metodo di facile utilizzo (solo in lettura) nelle proiezioni Database-Aspx (in caso di exception ritorna 0)
        /// </summary>
        public int NN_UtentiAcquistati
        {
            get
            {
                try 
                {
                  // A null UtentiAcquistati gives 0 here through Convert.ToInt32, the same value
                  // shown when the conversion fails.
                  return Convert.ToInt32(_UtentiAcquistati);
                }
                catch
                {
                  return 0;
                }
            }
        }
        
        
        /// <summary>
        /// Indica se l'oggetto è nuovo o esiste già nel database
        /// </summary>
        public bool IsNew
        {
            get {return _IsNew;}
            set {_IsNew = value;}
        }
        
        #endregion //Properties
    
        #region "Constructors" 
        
        /// <summary>
        /// A new instance counts as unsaved, so Save inserts it. UtentiAcquistati starts at 0
        /// rather than null, so an insert that never sets it writes 0.
        /// </summary>
        public KEY_ModuliAcquistati() 
		{
            _IsNew = true;
            _UtentiAcquistati = 0;
        }
        
        #endregion //Constructors
        
        #region "Metodi speciali"
        
        /// <summary>
        /// Crea un nuovo oggetto con i valori contenuti nella riga corrente del reader
        /// </summary>
        /// <param name="rd">SqlDataReader posizionato sulla riga da leggere</param>
        private static KEY_ModuliAcquistati GetByReaderRow (SqlDataReader rd)
        {
        	KEY_ModuliAcquistati entity = new KEY_ModuliAcquistati();
            // NULL columns are skipped and keep the constructor defaults, so a NULL
            // UtentiAcquistati loads as 0, not null.
            if (rd["Id"] != DBNull.Value)
                entity.Id = Convert.ToInt32(rd["Id"]);
            if (rd["NomeModulo"] != DBNull.Value)
                entity.NomeModulo = Convert.ToString(rd["NomeModulo"]);
            if (rd["UtentiAcquistati"] != DBNull.Value)
                entity.UtentiAcquistati = Convert.ToInt32(rd["UtentiAcquistati"]);
            // Marks the row as already stored, so a later Save runs an Update instead of a second
            // Insert.
            entity.IsNew = false;
            return entity;
        }
        
        #endregion
        
		#region "Metodi di Collection"
        
        /// <summary>
        /// Esegue la query sul database e ritorna il risultato in una collection
        /// </summary>
        public static KEY_ModuliAcquistati_Collection GetAllCollection ()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM KEY_ModuliAcquistati "));
        }
        
        /// <summary>
        /// Ritorna la collection ordinata secondo il campo passato come parametro (Format sql: [campo] [desc/asc],[campo2] [desc/asc])
        /// </summary>
  		public static KEY_ModuliAcquistati_Collection GetAllCollection_Ord(string ColsOrder){
  			// ColsOrder is pasted into the SQL text, so it is checked against the allowed
  			// characters before the query is built.
  			VerificaOrdinamento(ColsOrder);
  			return GetByDataReader(new SqlCommand("SELECT * FROM KEY_ModuliAcquistati ORDER BY " + ColsOrder + " "));
  		}
        
        /// <summary>
        /// Esegue la query sul database e ritorna il risultato in una datatable
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM KEY_ModuliAcquistati");
            return dt;
        }
        
        /// <summary>
        /// Ritorna la datatable ordinata secondo il campo passato come parametro (Format sql: [campo] [desc/asc],[campo2] [desc/asc])
        /// </summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            VerificaOrdinamento(ColsOrder);
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM KEY_ModuliAcquistati ORDER BY " + ColsOrder + " ");
            return dt;
        }
        
        /// <summary>
        /// Runs any command on a new connection that this method opens and closes. Any connection
        /// already set on cmd is replaced. Open is called before the try, so an Open failure is
        /// thrown as it is and is not wrapped.
        /// </summary>
        public static KEY_ModuliAcquistati_Collection GetByDataReader (SqlCommand cmd)
        {
            KEY_ModuliAcquistati_Collection collection = new KEY_ModuliAcquistati_Collection();
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            conn.Open();
            bool firstPass = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // totaleRigheQuery is read from the first row only. If the column is missing
                    // or is not an int, the exception is swallowed and the total stays 0.
                    if (firstPass)
                    {
                        firstPass = false;
                        try
                        {
                          collection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        { }
                    }
                    collection.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException sqlEx)
            {
                // Rethrows as a plain Exception with the same message and the original as
                // InnerException, so callers cannot catch SqlException here.
                throw new Exception(sqlEx.Message, sqlEx);
            }
            catch (Exception error)
            {
                throw new Exception(error.Message, error);
            }
            finally
            {
                // Runs on both success and failure, so the reader and connection are always
                // released before returning or throwing.
                if (rd != null && !rd.IsClosed) rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return collection;
        }
        
        #endregion  //Metodi di Collection

        #region "Metodi di Query"
        /// <summary>
        /// Esegue la query sul database per chiave primaria e ritorna l'oggetto trovato (null se non esiste)
        /// </summary>
        public static KEY_ModuliAcquistati GetByPk(object par_Id, object par_NomeModulo) 
        {
            KEY_ModuliAcquistati_Query qry = new KEY_ModuliAcquistati_Query();
            qry.AddWhereUguale("Id", par_Id);
            qry.AddWhereUguale("NomeModulo", par_NomeModulo);
            KEY_ModuliAcquistati_Collection coll = qry.GetCollection();
            // Only the first matching row is returned. The result is null when nothing matches.
            if (coll.Count > 0) return coll[0]; else return null;
        }
        
        #endregion  //Metodi di Query

        #region "Metodi di Database"
        
        private void AddParameters(SqlCommand cmd)
        {
        	// Null fields are sent as DBNull so the column gets SQL NULL. The type is set
        	// explicitly because DBNull gives no type to infer.
        	SqlParameter parId = (_Id == null) ? new SqlParameter("@Id", DBNull.Value) : new SqlParameter("@Id", _Id);
			parId.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(parId);
        	SqlParameter parNomeModulo = (_NomeModulo == null) ? new SqlParameter("@NomeModulo", DBNull.Value) : new SqlParameter("@NomeModulo", _NomeModulo);
			parNomeModulo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parNomeModulo);
        	SqlParameter parUtentiAcquistati = (_UtentiAcquistati == null) ? new SqlParameter("@UtentiAcquistati", DBNull.Value) : new SqlParameter("@UtentiAcquistati", _UtentiAcquistati);
			parUtentiAcquistati.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(parUtentiAcquistati);
        }
        
        /// <summary>
        /// Ritorna il SqlCommand contenente la Insert da eseguire
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            //Verifico che non ci siano valori oltre il limite del database
            Verifica();
            
            SqlCommand cmd = new SqlCommand();
        	AddParameters(cmd);
            cmd.CommandText = "INSERT INTO KEY_ModuliAcquistati(Id, NomeModulo, UtentiAcquistati) VALUES (@Id, @NomeModulo, @UtentiAcquistati)";
            return cmd;
        }
        
        /// <summary>
        /// Esegue una insert nel database, con i parametri copiati dall'oggetto corrente
        /// Ritorna il numero dei record nuovi inseriti (0 in caso di errore)
        /// </summary>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(this.GetInsertCommand());
        }
        
        /// <summary>
        /// Ritorna il SqlCommand contenente la Update da eseguire
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            //Verifico che non ci siano valori oltre il limite del database
            Verifica();
            
            SqlCommand cmd = new SqlCommand();
        	AddParameters(cmd);
            // Only UtentiAcquistati is changed. Id and NomeModulo just select the row, so a key
            // cannot be changed through Update.
            cmd.CommandText = "UPDATE KEY_ModuliAcquistati SET UtentiAcquistati = @UtentiAcquistati WHERE Id = @Id AND NomeModulo = @NomeModulo";
            return cmd;
        }
        
        /// <summary>
        /// Esegue una update nel database, con i parametri copiati dall'oggetto corrente
        /// Ritorna il numero dei record aggiornati (0 in caso di errore)
        /// </summary>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(this.GetUpdateCommand());
        }
        
        /// <summary>
        /// Ritorna il SqlCommand contenente la Delete da eseguire
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
            // Delete does not call Verifica, so an overlong NomeModulo matches no row instead of
            // throwing.
            SqlParameter parId = (_Id == null) ? new SqlParameter("@Id", DBNull.Value) : new SqlParameter("@Id", _Id);
			parId.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(parId);
        	SqlParameter parNomeModulo = (_NomeModulo == null) ? new SqlParameter("@NomeModulo", DBNull.Value) : new SqlParameter("@NomeModulo", _NomeModulo);
			parNomeModulo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parNomeModulo);
            cmd.CommandText = "DELETE KEY_ModuliAcquistati WHERE Id = @Id AND NomeModulo = @NomeModulo";
            return cmd;
        }
        
        /// <summary>
        /// Esegue una delete nel database, con i parametri copiati dall'oggetto corrente
        /// Ritorna il numero dei record eliminati (0 in caso di errore)
        /// </summary>
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
        }
        
        /// <summary>
        /// Esegue una insert oppure una update, a seconda che l'oggetto sia nuovo o esistente
        /// </summary>
        public void Save()
        {
            // The affected-row count is discarded and IsNew is not cleared after Insert, so
            // calling Save twice on a new object runs Insert twice.
            if (IsNew)
                Insert();
            else
                Update();
        }
        
        /// <summary>
        /// Ritorna il SqlCommand contenente la Insert oppure la Update da eseguire, a seconda che l'oggetto sia nuovo o esistente
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        
        #endregion  //Metodi di Database
        
        #region "Metodi di utilità"
        
        /// <summary>
        /// Verifica se il contenuto delle variabili commentate rientra nei limiti del database, in caso contrario viene lanciata una eccezione
        /// </summary>
        private void Verifica()
        {
        	
        	// Only the length of NomeModulo is checked, with a maximum of 8. Null and empty values
        	// pass.
        	if (!string.IsNullOrEmpty(_NomeModulo))
            	if (_NomeModulo.Length > 8)
                	throw new Exception("Campo NomeModulo: la lunghezza eccede i 8 caratteri consentiti");
        	
        }
        
        /// <summary>
        /// Verifica che l'ordinamento contenga solo nomi di colonna, virgole e direzioni
        /// </summary>
        private static void VerificaOrdinamento(string ColsOrder)
        {
            // Allows word characters, whitespace, commas, dots and square brackets, e.g.
            // "[NomeModulo] DESC, Id". A quote, semicolon, dash or parenthesis throws. A null
            // value skips the check.
            if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
                throw new ArgumentException("Ordinamento non valido");
        }
        
        #endregion  //Metodi di utilità
        
        #region "Metodi e Classi aggiuntive"
        
        /// <summary>
        /// Questa classe può essere utilizzata per scopi come una SqlDatasource con gridview e paginazione
        /// </summary>
        public struct Columns
        {
            public const string Id = "Id";
			public const string NomeModulo = "NomeModulo";
			public const string UtentiAcquistati = "UtentiAcquistati";
        }
        
        #endregion
	}
	
	
	
	
	[Serializable()]
    public class KEY_ModuliAcquistati_Collection:List<KEY_ModuliAcquistati>
	{
		
		#region "Constructors" 
	    public KEY_ModuliAcquistati_Collection()
		{
		}
		#endregion //Constructors
		
		#region "Metodi"
        /// <summary>
        /// Valore contenente il numero totale di righe, senza considerare la paginazione. 
        /// Viene letto dalla colonna totaleRigheQuery della query, se presente,
        /// altrimenti il valore rimane zero.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
        private int _totaleRighePerPaginazione = 0;

        #endregion
	}
	
	
	
	
	public class KEY_ModuliAcquistati_Query: EntityQuery 
	{
		
		#region "Constructors" 
        public KEY_ModuliAcquistati_Query():base()
		{
			// The inner select is wrapped as a derived table under the table's own name, so
			// conditions added later can use the bare column names.
			this.select = "SELECT * FROM (" +
        					"SELECT " + 
        						"* " + 
        					"FROM KEY_ModuliAcquistati" +
                         ") AS KEY_ModuliAcquistati";

			this.selectTop1 = "SELECT * FROM (" +
        					"SELECT Top 1 " + 
        						"* " + 
        					"FROM KEY_ModuliAcquistati" +
                         ") AS KEY_ModuliAcquistati";

        
        // Maps each column to its SQL type. It is handed to the base query for use with the
        // AddWhere* conditions.
        EntityQuery_ColumnSqlDbType col = new EntityQuery_ColumnSqlDbType();
        			col.Add("Id", System.Data.SqlDbType.Int);
			col.Add("NomeModulo", System.Data.SqlDbType.VarChar);
			col.Add("UtentiAcquistati", System.Data.SqlDbType.Int);
			ColumnCollectionSqldbtype = col;   
		}

		#endregion //Constructors

        #region "Metodi"
        
        /// <summary>
        /// Ritorna la Collection, utilizzando la select e la clausola where create con AddWhere*
        /// </summary>
        public KEY_ModuliAcquistati_Collection GetCollection()
        {
            return KEY_ModuliAcquistati.GetByDataReader (GetSqlCommand());
        }

        /// <summary>
        /// Come GetCollection, con l'aggiunta della paginazione, numPagina vale 1 per la prima pagina
        /// </summary>
        public KEY_ModuliAcquistati_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // numPagina counts from 1, so 1 is the first page.
            return KEY_ModuliAcquistati.GetByDataReader (GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

        #endregion
	}
	
	
	
	
}
