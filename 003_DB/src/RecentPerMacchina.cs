using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    /// <summary>
    /// Riga della tabella [dbo].[RecentPerMacchina]
    /// </summary>
   public class RecentPerMacchina : EntityGeneric 
   {
		private int? _Codice;
		private string _Valore;
		private string _Macchina;
		private bool _IsNew;
		

		#region Proprietà
		public int? Codice
		{
			get { return _Codice; }
			set { _Codice = value; }
		}			
		public string Valore
		{
			get { return _Valore; }
			set { _Valore = value; }
		}			
		public string Macchina
		{
			get { return _Macchina; }
			set { _Macchina = value; }
		}		
		public int NN_Codice
		{
			get
			{
				// Convert.ToInt32 on a null int? returns 0, so a row with no Codice reads as 0
				// here.
				try { return Convert.ToInt32(_Codice); }
				catch { return 0; }
			}
		}
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}
		#endregion Proprietà

		#region Costruttori
        public RecentPerMacchina() 
        {
			// A fresh object counts as new, so Save inserts it; rows read from the database clear
			// this flag.
			_IsNew = true; 
		} 
		#endregion Costruttori
		
		#region Funzioni Statiche
		/// <summary>
		/// Popola una riga della collection leggendo il reader
		/// </summary>
		/// <param name="rd">Un reader dati nel quale c'è un record di [dbo].[RecentPerMacchina]</param>
		/// <returns>Riga popolata</returns>
        private static RecentPerMacchina GetByReaderRow(SqlDataReader rd)
        {
			RecentPerMacchina o = new RecentPerMacchina();
			// A NULL column leaves the matching property null instead of throwing on the
			// conversion.
			if (rd["Codice"] != DBNull.Value) o.Codice = Convert.ToInt32(rd["Codice"]);
			if (rd["Valore"] != DBNull.Value) o.Valore = Convert.ToString(rd["Valore"]);
			if (rd["Macchina"] != DBNull.Value) o.Macchina = Convert.ToString(rd["Macchina"]);			
			// Marks the row as loaded, so a later Save issues an UPDATE by Codice instead of an
			// INSERT.
			o.IsNew = false;
			return o;
		}		
		
		/// <summary>
		/// Restituisce una collection di tutte le righe della tabella [dbo].[RecentPerMacchina]
		/// </summary>
        public static RecentPerMacchina_Collection GetAllCollection()
        {
    	    return GetByDataReader(new SqlCommand("SELECT * FROM RecentPerMacchina "));
        }
		
		/// <summary>
		/// Restituisce una collection di tutte le righe della tabella [dbo].[RecentPerMacchina]
		/// </summary>
        public static RecentPerMacchina_Collection GetAllCollection_Ord(string ColsOrder)
        {
    	    // The order text passes through GetOrderByClause first, so only known column names and
    	    // ASC or DESC reach the SQL.
    	    return GetByDataReader(new SqlCommand("SELECT * FROM RecentPerMacchina ORDER BY " + GetOrderByClause(ColsOrder) + " "));
        }

        /// <summary>
        /// Restituisce una datatable di tutte le righe della tabella [dbo].[RecentPerMacchina]
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM RecentPerMacchina");
            return dt;
        }

        /// <summary>
        /// Restituisce una datatable di tutte le righe della tabella [dbo].[RecentPerMacchina]
        /// </summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM RecentPerMacchina ORDER BY " + GetOrderByClause(ColsOrder) + " ");
            return dt;
        }

        /// <summary>
        /// Costruisce la clausola di ordinamento a partire dalle colonne della entity
        /// </summary>
        private static string GetOrderByClause(string colsOrder)
        {
            // Whitelist of sortable columns; a name not in this list rejects the whole clause.
            string[] colonne = { Columns.Codice, Columns.Valore, Columns.Macchina };
            if (colsOrder == null) throw new ArgumentNullException("colsOrder");
            string risultato = "";
            foreach (string parte in colsOrder.Split(','))
            {
                // Each comma-separated part must be a column name, optionally followed by one
                // direction word, e.g. "valore desc, Codice".
                string[] tokens = parte.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                string nome = tokens.Length > 0 ? tokens[0].Trim('[', ']') : null;
                // Matching ignores case, but the output uses the spelling from Columns, so
                // "[valore]" becomes "[Valore]".
                string colonna = nome == null ? null : Array.Find(colonne, c => String.Equals(c, nome, StringComparison.OrdinalIgnoreCase));
                string verso = tokens.Length == 2 ? tokens[1].ToUpperInvariant() : "";
                // An empty part (as in "Codice,,Valore" or an empty string) has no tokens and is
                // rejected like an unknown column.
                if (colonna == null || tokens.Length > 2 || (tokens.Length == 2 && verso != "ASC" && verso != "DESC"))
                    throw new ArgumentException("Ordinamento non valido: " + colsOrder, "colsOrder");
                // Example: "valore desc, Codice" gives "[Valore] DESC, [Codice]".
                risultato += (risultato.Length > 0 ? ", " : "") + "[" + colonna + "]" + (verso.Length > 0 ? " " + verso : "");
            }
            return risultato;
        }

        /// <summary>
        /// Restituisce una collection da un datareader su [dbo].[RecentPerMacchina]
        /// </summary>
        public static RecentPerMacchina_Collection GetByDataReader(SqlCommand cmd)
        {
            RecentPerMacchina_Collection o = new RecentPerMacchina_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = cn;
            // The connection opens before the try, so a failure to open propagates without the
            // rewrapping below.
            cn.Open();

            bool firstRow = true; // gestione paginazione (usa totaleRigheQuery)

            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // gestione paginazione (usa totaleRigheQuery)
                    if (firstRow)
                    { 
			            firstRow = false;
			            try
			            {
                            // Non-paged queries lack the totaleRigheQuery column; the resulting
                            // error is swallowed and the total stays 0.
                            o.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"]; 
			            }
			            catch {; }
		            }
			
			        o.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex0)
            {
                // Both catches rewrap the error with the same message while keeping the original
                // as InnerException.
                throw new Exception(ex0.Message, ex0);
            }
            catch (Exception ex1)
            {
                throw new Exception(ex1.Message, ex1);
            }
            finally
            {
                // The finally block closes the reader and releases the connection whether reading
                // succeeds or fails.
                if (rd != null && !rd.IsClosed) rd.Close();
                cn.Close();
                cn.Dispose();
            }
            return o;
        }
		
		
		
		/// <summary>
		/// Restituisce una entity per la chiave primaria [dbo].[RecentPerMacchina]
		/// </summary>
		/// <param name="par_Codice">Chiave Ricerca</param>
		/// <returns>Entity selezionata</returns>
        public static RecentPerMacchina GetByPk(object par_Codice)
        {
            RecentPerMacchina_Query qry = new RecentPerMacchina_Query();
            // Returns the first match, or null when no row has this Codice.
            qry.AddWhereUguale(Columns.Codice, par_Codice);
            RecentPerMacchina_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll[0];
			else return null;

        }
		#endregion Funzioni Statiche

        #region Save / Delete
        /// <summary>
        /// Aggiunge i parametri al command
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
			SqlParameter par_Codice;
			if (!_Codice.HasValue) 
			{	
				// A missing value is sent as DBNull, since a null parameter value would not be
				// sent as SQL NULL.
				par_Codice = new SqlParameter("@Codice", DBNull.Value);
			}
			else
			{
				par_Codice = new SqlParameter("@Codice", _Codice);
			}
            par_Codice.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par_Codice);

			SqlParameter par_Valore;
			if (_Valore == null) 
			{	
				par_Valore = new SqlParameter("@Valore", DBNull.Value);
			}
			else
			{
				par_Valore = new SqlParameter("@Valore", _Valore);
			}
            // Valore and Macchina are both bound as VarChar; Verifica caps each at 50 characters
            // before any insert or update.
            par_Valore.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par_Valore);

			SqlParameter par_Macchina;
			if (_Macchina == null) 
			{	
				par_Macchina = new SqlParameter("@Macchina", DBNull.Value);
			}
			else
			{
				par_Macchina = new SqlParameter("@Macchina", _Macchina);
			}
            par_Macchina.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par_Macchina);
		}
		

		/// <summary>
		/// Restituisce il command di Insert
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			// Length checks run before the command is built, so an over-long value throws before
			// reaching the database.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Codice is inserted explicitly, so the caller must set it unless the column allows
			// NULL.
			cmd.CommandText = "INSERT INTO RecentPerMacchina(Codice, Valore, Macchina) VALUES (@Codice, @Valore, @Macchina)";
			return cmd;
		}
		
		/// <summary>
		/// Restituisce il risultato della Insert
		/// </summary>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}
		
		/// <summary>
		/// Restituisce il command di Update
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Codice is used only as the key and is never changed by an update.
			cmd.CommandText = "UPDATE RecentPerMacchina SET Valore = @Valore,Macchina = @Macchina WHERE Codice = @Codice";
			return cmd;
		}
		
		/// <summary>
		/// Restituisce il risultato della Update
		/// </summary>
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}
		
		/// <summary>
		/// Restituisce il command di Delete
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter par_Codice;
			if (!_Codice.HasValue) 
			{	
				par_Codice = new SqlParameter("@Codice", DBNull.Value);
			}
			else
			{
				par_Codice = new SqlParameter("@Codice", _Codice);
			}
            par_Codice.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par_Codice);
			// With Codice unset the parameter is NULL, and "Codice = NULL" matches no rows.
			cmd.CommandText = "DELETE RecentPerMacchina WHERE Codice = @Codice";
			return cmd;
		}
		
		/// <summary>
		/// Restituisce il risultato della Delete
		/// </summary>
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}

        /// <summary>
        /// Esegue il save sul database
        /// </summary>
        public void Save()
        {
            // Chooses INSERT or UPDATE only from IsNew; it does not check whether the row already
            // exists.
            if (IsNew) Insert();
            else Update();
        }

        /// <summary>
        /// Restituisce il command di Save
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew) return GetInsertCommand();
            else return GetUpdateCommand();
        }

		#endregion Save / Delete

		#region Proprietà su metadati
		
		/// <summary>
		/// Verifica proprietà per Insert / Update
		/// </summary>
        private void Verifica()
        {
			// Null or empty strings skip the check; the limit is 50 characters.
			if (!String.IsNullOrEmpty(_Valore)) if (_Valore.Length > 50) throw new Exception("Campo Valore: la lunghezza eccede i 50 caratteri consentiti");
			if (!String.IsNullOrEmpty(_Macchina)) if (_Macchina.Length > 50) throw new Exception("Campo Macchina: la lunghezza eccede i 50 caratteri consentiti");
        }
		
		/// <summary>
		/// Restituisce la lunghezza del campo specificato
		/// </summary>
		public static int GetLength(string campo)
		{
			switch (campo) 
			{
				case "Valore": return 50;
				case "Macchina": return 50;
				// Columns with no length limit, or unknown names, return -1.
				default: return -1;
			}
		}
		#endregion

		#region Struttura colonne
        /// <summary>
        /// Colonne della entity
        /// </summary>
        public struct Columns
        {
            public const string Codice = "Codice";
            public const string Valore = "Valore";
            public const string Macchina = "Macchina";
        }
		#endregion

    }
}
