/*
 * Maps rows of the KEY_ModuliAttivati table to objects and back, recording which module names are
 * activated on which machine and when. Every read funnels into GetByDataReader, which opens its
 * own connection, turns each row into an object through GetByReaderRow and takes the paging total
 * from the first row. Writes are built as parameterised SqlCommand objects: AddParameters supplies
 * the values and Verifica checks string lengths first. Save and GetSaveCommand pick INSERT or
 * UPDATE from IsNew, which the constructor sets to true and the reader sets to false. The group
 * methods feed machine and module pick lists, filter and delete by machine, and batch inserts for
 * modules not yet recorded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Collections.Generic;

namespace DB
{
    /// <summary>
    /// Riga della tabella [dbo].[KEY_ModuliAttivati]
    /// </summary>
   public class KEY_ModuliAttivati : EntityGeneric 
   {
		/// <summary>
		/// Nullable so a missing key can be sent as DBNull; AddParameters and GetDeleteCommand turn
		/// null into DBNull.Value.
		/// </summary>
		private int? _Id;
		private string _NomeModulo;
		private string _IdMacchina;
		private string _NomeMacchina;
		/// <summary>
		/// The constructor sets this to 1 January 1900 rather than null, so a new object saved
		/// without setting a date stores that date instead of NULL.
		/// </summary>
		private Nullable<DateTime> _DataAttivazione;
		/// <summary>
		/// Chooses between INSERT and UPDATE in Save and GetSaveCommand; true after the
		/// constructor, false for objects built from a reader.
		/// </summary>
		private bool _IsNew;
		

		#region Proprietà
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
		public string IdMacchina
		{
			get { return _IdMacchina; }
			set { _IdMacchina = value; }
		}			
		public string NomeMacchina
		{
			get { return _NomeMacchina; }
			set { _NomeMacchina = value; }
		}			
		public Nullable<DateTime> DataAttivazione
		{
			get { return _DataAttivazione; }
			set { _DataAttivazione = value; }
		}		
		
		/// <summary>
		/// Converte la proprietà "DataAttivazione" da/verso stringa di testo 
		/// </summary>
		public string DataAttivazione_Str {
			// Text form of DataAttivazione; conversion in both directions is done by
			// BranotorConvert.
			get { return BranotorConvert.ToDataString(_DataAttivazione); }
			set { _DataAttivazione = BranotorConvert.ToDatetimeOrNull(value); }
		}
		
		/// <summary>
		/// Convert.ToInt32 on a null boxed value returns 0, so a null Id yields 0 without reaching
		/// the catch.
		/// </summary>
		public int NN_Id
		{
			get
			{
				try { return Convert.ToInt32(_Id); }
				catch { return 0; }
			}
		}
		/// <summary>
		/// Convert.ToDateTime on a null boxed value returns DateTime.MinValue, so a null date
		/// yields that value; the 1900 date comes back only when the conversion throws.
		/// </summary>
		public DateTime NN_DataAttivazione
		{
			get
			{
				try { return Convert.ToDateTime(_DataAttivazione); }
				catch { return new DateTime(1900,1,1); }
			}
		}
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}
		#endregion Proprietà

		#region Costruttori
        public KEY_ModuliAttivati() 
        {
			_IsNew = true; 
			// A fixed culture makes the parse independent of the thread's culture settings.
			_DataAttivazione = DateTime.Parse("01/01/1900", new CultureInfo("it-IT", false));
		} 
		#endregion Costruttori
		
		#region Funzioni Statiche
		/// <summary>
		/// Popola una riga della collection leggendo il reader
		/// </summary>
		/// <param name="rd">Un reader dati nel quale c'è un record di [dbo].[KEY_ModuliAttivati]</param>
		/// <returns>Riga popolata</returns>
        private static KEY_ModuliAttivati GetByReaderRow(SqlDataReader rd)
        {
			// A fresh object already carries the 1900 date, so a NULL DataAttivazione column
			// leaves that date in place rather than null.
			KEY_ModuliAttivati o = new KEY_ModuliAttivati();
			if (rd["Id"] != DBNull.Value) o.Id = Convert.ToInt32(rd["Id"]);
			if (rd["NomeModulo"] != DBNull.Value) o.NomeModulo = Convert.ToString(rd["NomeModulo"]);
			if (rd["IdMacchina"] != DBNull.Value) o.IdMacchina = Convert.ToString(rd["IdMacchina"]);
			if (rd["NomeMacchina"] != DBNull.Value) o.NomeMacchina = Convert.ToString(rd["NomeMacchina"]);
			if (rd["DataAttivazione"] != DBNull.Value) o.DataAttivazione = Convert.ToDateTime(rd["DataAttivazione"]);			
			// A row read from the table counts as existing, so a later Save issues UPDATE instead
			// of INSERT.
			o.IsNew = false;
			return o;
		}		
		
		/// <summary>
		/// Restituisce una collection di tutte le righe della tabella [dbo].[KEY_ModuliAttivati]
		/// </summary>
        public static KEY_ModuliAttivati_Collection GetAllCollection()
        {
    	    return GetByDataReader(new SqlCommand("SELECT * FROM KEY_ModuliAttivati "));
        }
		
		/// <summary>
		/// Restituisce una collection di tutte le righe della tabella [dbo].[KEY_ModuliAttivati]
		/// </summary>
        public static KEY_ModuliAttivati_Collection GetAllCollection_Ord(string ColsOrder)
        {
    	    // ColsOrder is concatenated only after GetOrderByClause has rebuilt it from known
    	    // column names and ASC/DESC, so free text never reaches the SQL.
    	    return GetByDataReader(new SqlCommand("SELECT * FROM KEY_ModuliAttivati ORDER BY " + GetOrderByClause(ColsOrder) + " "));
        }

        /// <summary>
        /// Restituisce una datatable di tutte le righe della tabella [dbo].[KEY_ModuliAttivati]
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM KEY_ModuliAttivati");
            return dt;
        }

        /// <summary>
        /// Restituisce una datatable di tutte le righe della tabella [dbo].[KEY_ModuliAttivati]
        /// </summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM KEY_ModuliAttivati ORDER BY " + GetOrderByClause(ColsOrder) + " ");
            return dt;
        }

        /// <summary>
        /// Costruisce la clausola di ordinamento a partire dalle colonne della entity
        /// </summary>
        private static string GetOrderByClause(string colsOrder)
        {
            // Whitelist of the only column names accepted for ordering.
            string[] colonne = { Columns.Id, Columns.NomeModulo, Columns.IdMacchina, Columns.NomeMacchina, Columns.DataAttivazione };
            if (colsOrder == null) throw new ArgumentNullException("colsOrder");
            string risultato = "";
            // Each comma-separated part must be a column name, optionally in brackets, optionally
            // followed by ASC or DESC; e.g. "nomemodulo desc, [Id]" gives tokens
            // ["nomemodulo","desc"] then ["[Id]"], and the result is "[NomeModulo] DESC, [Id]".
            foreach (string parte in colsOrder.Split(','))
            {
                string[] tokens = parte.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                string nome = tokens.Length > 0 ? tokens[0].Trim('[', ']') : null;
                string colonna = nome == null ? null : Array.Find(colonne, c => String.Equals(c, nome, StringComparison.OrdinalIgnoreCase));
                string verso = tokens.Length == 2 ? tokens[1].ToUpperInvariant() : "";
                // An empty string, a trailing comma, an unknown column, three or more tokens or a
                // direction other than ASC/DESC all throw; e.g. "Id," fails on the empty second
                // part.
                if (colonna == null || tokens.Length > 2 || (tokens.Length == 2 && verso != "ASC" && verso != "DESC"))
                    throw new ArgumentException("Ordinamento non valido: " + colsOrder, "colsOrder");
                // The canonical name from the whitelist is emitted, not the caller's spelling, and
                // it is always bracketed.
                risultato += (risultato.Length > 0 ? ", " : "") + "[" + colonna + "]" + (verso.Length > 0 ? " " + verso : "");
            }
            return risultato;
        }

        /// <summary>
        /// Restituisce una collection da un datareader su [dbo].[KEY_ModuliAttivati]
        /// </summary>
        public static KEY_ModuliAttivati_Collection GetByDataReader(SqlCommand cmd)
        {
            KEY_ModuliAttivati_Collection o = new KEY_ModuliAttivati_Collection();
            // A new connection per call; cn.Open runs before the try, so a failure to open
            // propagates as thrown, without the wrapping done by the catch blocks below.
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            // The caller's command gets this connection assigned here, so commands are passed in
            // without one.
            cmd.Connection = cn;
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
                            // Only commands that return a totaleRigheQuery int column set the
                            // total; for any other command the lookup or cast throws, is
                            // swallowed, and TotaleRighePerPaginazione stays 0.
                            o.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"]; 
			            }
			            catch {; }
		            }
			
			        o.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex0)
            {
                // Both catch blocks rethrow as a plain Exception with the same message and the
                // original as InnerException.
                throw new Exception(ex0.Message, ex0);
            }
            catch (Exception ex1)
            {
                throw new Exception(ex1.Message, ex1);
            }
            finally
            {
                // Runs on every path, closing the reader before the connection and then disposing
                // the connection.
                if (rd != null && !rd.IsClosed) rd.Close();
                cn.Close();
                cn.Dispose();
            }
            return o;
        }
		
		
		
		/// <summary>
		/// Restituisce una entity per la chiave primaria [dbo].[KEY_ModuliAttivati]
		/// </summary>
		/// <param name="par_Id">Chiave Ricerca</param>
		/// <param name="par_NomeModulo">Chiave Ricerca</param>
		/// <param name="par_IdMacchina">Chiave Ricerca</param>
		/// <param name="par_NomeMacchina">Chiave Ricerca</param>
		/// <returns>Entity selezionata</returns>
        public static KEY_ModuliAttivati GetByPk(object par_Id, object par_NomeModulo, object par_IdMacchina, object par_NomeMacchina)
        {
            // Filters on all four key columns and returns the first matching row, or null when
            // none matches.
            KEY_ModuliAttivati_Query qry = new KEY_ModuliAttivati_Query();
            qry.AddWhereUguale(Columns.Id, par_Id);
            qry.AddWhereUguale(Columns.NomeModulo, par_NomeModulo);
            qry.AddWhereUguale(Columns.IdMacchina, par_IdMacchina);
            qry.AddWhereUguale(Columns.NomeMacchina, par_NomeMacchina);
            KEY_ModuliAttivati_Collection coll = qry.GetCollection();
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
			SqlParameter par_Id;
			// Each null field becomes DBNull.Value, and SqlDbType is set explicitly so the
			// parameter has a type even when its value is DBNull.
			if (!_Id.HasValue) 
			{	
				par_Id = new SqlParameter("@Id", DBNull.Value);
			}
			else
			{
				par_Id = new SqlParameter("@Id", _Id);
			}
            par_Id.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par_Id);

			SqlParameter par_NomeModulo;
			if (_NomeModulo == null) 
			{	
				par_NomeModulo = new SqlParameter("@NomeModulo", DBNull.Value);
			}
			else
			{
				par_NomeModulo = new SqlParameter("@NomeModulo", _NomeModulo);
			}
            par_NomeModulo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par_NomeModulo);

			SqlParameter par_IdMacchina;
			if (_IdMacchina == null) 
			{	
				par_IdMacchina = new SqlParameter("@IdMacchina", DBNull.Value);
			}
			else
			{
				par_IdMacchina = new SqlParameter("@IdMacchina", _IdMacchina);
			}
            par_IdMacchina.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par_IdMacchina);

			SqlParameter par_NomeMacchina;
			if (_NomeMacchina == null) 
			{	
				par_NomeMacchina = new SqlParameter("@NomeMacchina", DBNull.Value);
			}
			else
			{
				par_NomeMacchina = new SqlParameter("@NomeMacchina", _NomeMacchina);
			}
            par_NomeMacchina.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par_NomeMacchina);

			SqlParameter par_DataAttivazione;
			if (!_DataAttivazione.HasValue) 
			{	
				par_DataAttivazione = new SqlParameter("@DataAttivazione", DBNull.Value);
			}
			else
			{
				par_DataAttivazione = new SqlParameter("@DataAttivazione", _DataAttivazione);
			}
            par_DataAttivazione.SqlDbType = SqlDbType.DateTime;
			cmd.Parameters.Add(par_DataAttivazione);
		}
		

		/// <summary>
		/// Restituisce il command di Insert
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// AddParameters added all five parameters, and this statement uses all five.
			cmd.CommandText = "INSERT INTO KEY_ModuliAttivati(Id, NomeModulo, IdMacchina, NomeMacchina, DataAttivazione) VALUES (@Id, @NomeModulo, @IdMacchina, @NomeMacchina, @DataAttivazione)";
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
			// Verifica runs before the command exists, so an over-long string throws and no
			// command is returned.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Only DataAttivazione is changed; the four key columns go in the WHERE, so altering a
			// key property on a loaded object makes the update target a different row or none, and
			// the returned count is then 0.
			cmd.CommandText = "UPDATE KEY_ModuliAttivati SET DataAttivazione = @DataAttivazione WHERE Id = @Id AND NomeModulo = @NomeModulo AND IdMacchina = @IdMacchina AND NomeMacchina = @NomeMacchina";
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
			// Builds only the four key parameters, without DataAttivazione, and skips Verifica
			// since no string is written.
			SqlCommand cmd = new SqlCommand();
			SqlParameter par_Id;
			if (!_Id.HasValue) 
			{	
				par_Id = new SqlParameter("@Id", DBNull.Value);
			}
			else
			{
				par_Id = new SqlParameter("@Id", _Id);
			}
            par_Id.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par_Id);
			SqlParameter par_NomeModulo;
			if (_NomeModulo == null) 
			{	
				par_NomeModulo = new SqlParameter("@NomeModulo", DBNull.Value);
			}
			else
			{
				par_NomeModulo = new SqlParameter("@NomeModulo", _NomeModulo);
			}
            par_NomeModulo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par_NomeModulo);
			SqlParameter par_IdMacchina;
			if (_IdMacchina == null) 
			{	
				par_IdMacchina = new SqlParameter("@IdMacchina", DBNull.Value);
			}
			else
			{
				par_IdMacchina = new SqlParameter("@IdMacchina", _IdMacchina);
			}
            par_IdMacchina.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par_IdMacchina);
			SqlParameter par_NomeMacchina;
			if (_NomeMacchina == null) 
			{	
				par_NomeMacchina = new SqlParameter("@NomeMacchina", DBNull.Value);
			}
			else
			{
				par_NomeMacchina = new SqlParameter("@NomeMacchina", _NomeMacchina);
			}
            par_NomeMacchina.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par_NomeMacchina);
			cmd.CommandText = "DELETE KEY_ModuliAttivati WHERE Id = @Id AND NomeModulo = @NomeModulo AND IdMacchina = @IdMacchina AND NomeMacchina = @NomeMacchina";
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
            // The affected-row count is discarded, and IsNew is not changed here, so a second Save
            // on the same new object chooses Insert again.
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
			// Null or empty strings skip the check; the limits 8, 64 and 64 match those returned
			// by GetLength.
			if (!String.IsNullOrEmpty(_NomeModulo)) if (_NomeModulo.Length > 8) throw new Exception("Campo NomeModulo: la lunghezza eccede i 8 caratteri consentiti");
			if (!String.IsNullOrEmpty(_IdMacchina)) if (_IdMacchina.Length > 64) throw new Exception("Campo IdMacchina: la lunghezza eccede i 64 caratteri consentiti");
			if (!String.IsNullOrEmpty(_NomeMacchina)) if (_NomeMacchina.Length > 64) throw new Exception("Campo NomeMacchina: la lunghezza eccede i 64 caratteri consentiti");
        }
		
		/// <summary>
		/// Restituisce la lunghezza del campo specificato
		/// </summary>
		public static int GetLength(string campo)
		{
			// Case-sensitive match on the column name; Id, DataAttivazione and any unknown name
			// give -1.
			switch (campo) 
			{
				case "NomeModulo": return 8;
				case "IdMacchina": return 64;
				case "NomeMacchina": return 64;
				default: return -1;
			}
		}
		#endregion

		#region Metodi oggetto (Indici)
        /// <summary>
        /// Restituisce una collection filtrata per Id, NomeModulo, IdMacchina e NomeMacchina
        /// </summary>
        public static KEY_ModuliAttivati_Collection GetBy_NomeModulo_IdMacchina_NomeMacchina(object par_Id, object par_NomeModulo, object par_IdMacchina, object par_NomeMacchina)
        {
            // Returns null instead of an empty collection when nothing matches, so callers must
            // test for null.
            KEY_ModuliAttivati_Query qry = new KEY_ModuliAttivati_Query();
			qry.AddWhereUguale(Columns.Id, par_Id);
			qry.AddWhereUguale(Columns.NomeModulo, par_NomeModulo);
            qry.AddWhereUguale(Columns.NomeMacchina, par_NomeMacchina);
            qry.AddWhereUguale(Columns.IdMacchina, par_IdMacchina);
            KEY_ModuliAttivati_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll;
			else return null;
        }
        /// <summary>
        /// Same filter without Id, so a module counts as present for the machine whatever Id it was
        /// stored under; InsertModuliAttivati relies on this.
        /// </summary>
        public static KEY_ModuliAttivati_Collection GetBy_NomeModulo_IdMacchina_NomeMacchina(object par_NomeModulo, object par_IdMacchina, object par_NomeMacchina)
        {
            KEY_ModuliAttivati_Query qry = new KEY_ModuliAttivati_Query();
			qry.AddWhereUguale(Columns.NomeModulo, par_NomeModulo);
            qry.AddWhereUguale(Columns.NomeMacchina, par_NomeMacchina);
            qry.AddWhereUguale(Columns.IdMacchina, par_IdMacchina);
            KEY_ModuliAttivati_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll;
			else return null;
        }
		/// <summary>
        /// Restituisce una collection filtrata per Id e NomeModulo
        /// </summary>
        public static KEY_ModuliAttivati_Collection GetById_NomeModulo(object par_Id, object par_NomeModulo)
        {
            KEY_ModuliAttivati_Query qry = new KEY_ModuliAttivati_Query();
			qry.AddWhereUguale(Columns.Id, par_Id);
			qry.AddWhereUguale(Columns.NomeModulo, par_NomeModulo);
            KEY_ModuliAttivati_Collection coll = qry.GetCollection();
			// As with the other filters, an empty result gives null rather than an empty
			// collection.
			if (coll.Count > 0) return coll;
			else return null;
        }
		#endregion Metodi oggetto (Indici)
		
		#region Metodi di gruppo

        /// <summary>
        /// Estrae i dati da visualizzare nell'elenco a scelta sulle macchine.
        /// </summary>	
		public static DataTable GetElencoMacchine()
        {
            // The literal '(Tutto)' row is a pseudo-entry that GetModuliAttivati treats as no
            // filter; UNION also drops duplicate names, and the ORDER BY applies to the combined
            // result.
            string sqlCommand = @"SELECT '(Tutto)' As NomeMacchina  
                  UNION
                SELECT Distinct NomeMacchina FROM KEY_ModuliAttivati order by NomeMacchina";

            DataTable dt = BranotorSql.ExecuteReaderBus(new SqlCommand { CommandText = sqlCommand}, "");
            return dt;
        }

        /// <summary>
        /// Estrae i dati da visualizzare nell'elenco a scelta sui moduli.
        /// </summary>	
		public static DataTable GetElencoModuli()
        {
 
            // Same pattern as GetElencoMacchine, with the '(Tutto)' entry added to the module
            // names.
            string sqlCommand = @"SELECT '(Tutto)' As NomeModulo  
                  UNION
                SELECT Distinct NomeModulo FROM KEY_ModuliAttivati order by NomeModulo";

            DataTable dt = BranotorSql.ExecuteReaderBus(new SqlCommand { CommandText = sqlCommand }, "");
            return dt;
        }

        /// <summary>
        /// Estrae l'elenco dei moduli attivati per NomeMacchina e NomeModulo.
        /// </summary>	
		public static KEY_ModuliAttivati_Collection GetModuliAttivati(string nomeMacchima, string nomeModulo)
        {
            SqlCommand cmd = new SqlCommand();
            // "0 = 0" is always true, so each optional filter can simply be appended with AND.
            string sqlCommand = "SELECT * FROM KEY_ModuliAttivati WHERE 0 = 0";
            // An empty string or "(Tutto)" disables the filter; both arguments must be non-null,
            // since Equals is called on them.
            if (!nomeMacchima.Equals(string.Empty) && !nomeMacchima.Equals("(Tutto)"))
            {
                sqlCommand += " AND NomeMacchina = @NomeMacchina";
                cmd.Parameters.Add("@NomeMacchina", SqlDbType.VarChar).Value = nomeMacchima;
            }            
            if (!nomeModulo.Equals(string.Empty) &&  !nomeModulo.Equals("(Tutto)"))
            {
                sqlCommand += " AND NomeModulo = @NomeModulo";
                cmd.Parameters.Add("@NomeModulo", SqlDbType.VarChar).Value = nomeModulo;
            }
            sqlCommand += " ORDER BY NomeMacchina, nomeModulo";
            cmd.CommandText = sqlCommand;
            // The command carries no connection yet; GetByDataReader assigns one and executes it.
            return GetByDataReader(cmd);
        }

        /// <summary>
        /// Esegue la delete sulla tabella KEY_ModuliAttivati (specificando i parametri).
        /// </summary>
        public static int DeleteModuliAttivati(int id, string nomeMacchina, string idMacchina, string nomeModulo)
        {
            SqlCommand cmd = new SqlCommand();
            // id is an int, so its text is only digits and an optional sign; the string values
            // travel as parameters.
            string sqlCommand = "DELETE KEY_ModuliAttivati WHERE Id = " +id.ToString() + " AND NomeMacchina = @NomeMacchina AND IdMacchina = @IdMacchina";
            // A null becomes DBNull; with the usual ANSI_NULLS behaviour "= NULL" matches no row,
            // so nothing is deleted.
            cmd.Parameters.Add("@NomeMacchina", SqlDbType.VarChar).Value = (object)nomeMacchina ?? DBNull.Value;
            cmd.Parameters.Add("@IdMacchina", SqlDbType.VarChar).Value = (object)idMacchina ?? DBNull.Value;
            // When nomeModulo is empty, every module for that Id, machine name and machine id is
            // deleted; a null nomeModulo throws at Equals.
            if (!nomeModulo.Equals(string.Empty))
            {
                sqlCommand += " AND NomeModulo = @NomeModulo";
                cmd.Parameters.Add("@NomeModulo", SqlDbType.VarChar).Value = nomeModulo;
            }
            cmd.CommandText = sqlCommand;
            // Returns the number of rows deleted, 0 when nothing matched.
            return BranotorSql.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Predispone la insert record per inserire moduli attivati.
        /// </summary>
        public static bool InsertModuliAttivati(int id, string nomeMacchina, string idMacchina, List<string> codModuliDaAttivare, DateTime dataAttivazione)
        {
            BranotorSqlCommandCollection sqlCmdColl = new BranotorSqlCommandCollection();
            KEY_ModuliAttivati mod;
            // The existence check looks only at the database, not at commands already queued, so a
            // code repeated in the list gets one insert command per occurrence.
            foreach (string cod in codModuliDaAttivare)
            {
                if (KEY_ModuliAttivati.GetBy_NomeModulo_IdMacchina_NomeMacchina(cod, idMacchina, nomeMacchina) == null)
                {
                    mod = new KEY_ModuliAttivati();
                    mod.Id = id;
                    mod.NomeMacchina = nomeMacchina;
                    mod.IdMacchina = idMacchina;
                    mod.NomeModulo = cod;
                    mod.DataAttivazione = dataAttivazione;
                    // GetInsertCommand runs Verifica, so a code longer than 8 characters throws
                    // while the batch is still being built, before any command is executed.
                    sqlCmdColl.AddCommand(mod.GetInsertCommand());
                }
            }
            // All queued inserts go to BranotorSql.ExecuteTransaction together; with no missing
            // codes the collection passed is empty.
            BranotorSql.ExecuteTransaction(sqlCmdColl);
            // The result is true whenever execution returns; failures reach the caller only as
            // exceptions.
            return true;
        }

		#endregion Metodi di gruppo

        /// <summary>
        /// Colonne della entity
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// These constants are shared by the query filters, the GetOrderByClause whitelist and
            /// KEY_ModuliAttivati_Query's column list.
            /// </summary>
            public const string Id = "Id";
            public const string NomeModulo = "NomeModulo";
            public const string IdMacchina = "IdMacchina";
            public const string NomeMacchina = "NomeMacchina";
            public const string DataAttivazione = "DataAttivazione";
        }

		/// <summary>
		/// Colonne fittizie della entity
		/// </summary>
		public struct ColumnsFix
		{
    		/// <summary>
    		/// Names the string property DataAttivazione_Str, not a table column, so it is not in
    		/// the GetOrderByClause whitelist.
    		/// </summary>
    		public const string DataAttivazione_Str = "DataAttivazione_Str";
		}
    }
}
