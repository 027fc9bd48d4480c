/*
 * Maps the Utenti table to entity objects. Rows are read through a SqlDataReader into Utenti
 * instances, and each instance builds parameterized INSERT, UPDATE and DELETE commands from its
 * own fields. Objects made with new start with IsNew true, while objects loaded from the table
 * have it false, and that flag is how Save and GetSaveCommand choose between INSERT and UPDATE.
 * Verifica and GetLength carry the same per-column length limits, and Verifica runs before any
 * insert or update command is built. DeleteAll queues delete commands for rows in other tables
 * tied to the login, then the user's own row, and hands them to BranotorSql.ExecuteTransaction as
 * one batch.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DB {
	/// <summary>
	/// Classe di manipolazione della tabella Utenti.
	/// </summary>
	public class Utenti : EntityGeneric {
		#region Attributi
        /// <summary>
        /// Key column: UPDATE and DELETE match rows on it, and the constructor leaves it null.
        /// </summary>
        private string _Login;
        private string _Password;
        private string _CartellaSorgente;
        private string _CartellaScollegati;
        private string _CartellaReindicizzati;
        private string _CartellaModificati;
        /// <summary>
        /// Flag column. The constructor sets "N", GetNumUtentiWeb counts rows where it is 'S', and
        /// Verifica allows at most one character.
        /// </summary>
        private string _AttivoWeb;
        private string _Barcode_CartellaBase;
        private string _Barcode_CartellaInputSpezzamento;
        private string _Barcode_CartellaInputArchDiretta;
        /// <summary>
        /// True until the object is read from the table. It decides INSERT versus UPDATE in Save
        /// and GetSaveCommand.
        /// </summary>
        private bool _IsNew;
		#endregion
        /// <summary>
        /// Builds delete commands for the dependent rows first and for the Utenti row last, so the
        /// user's row comes after the records that refer to its login. Any exception, whether
        /// during the dependent lookups or while the batch runs, is caught and reported as false,
        /// so callers learn only success or failure and not the cause.
        /// </summary>
        public bool DeleteAll()
        {
            try
            {
                BranotorSqlCommandCollection transaction = new BranotorSqlCommandCollection();

                // Each helper builds its command from Login. This command and the next are queued
                // whether or not any rows match.
                SqlCommand comando = Recent.GetDeleteCommand(this.Login);
                transaction.AddCommand(comando);

                transaction.AddCommand(RecentPerUtente.GetDeleteCommand(this.Login));

                // cancello le eventuali associazioni nella tabella gruppi_associazioni
                Gruppi_AssociazioneUtenti_Collection associazioni = Gruppi_AssociazioneUtenti.GetBy_Utente(this.Login);
                // The lookups may return null when nothing is associated, and the null check skips
                // the loop instead of failing.
                if (associazioni != null)
                    foreach (Gruppi_AssociazioneUtenti aso in associazioni)
                        transaction.AddCommand(aso.GetDeleteCommand());

                UtenteVisibilita_Collection visibilitaDelUtente = UtenteVisibilita.GetByUtente(this.Login);
                if (visibilitaDelUtente != null)
                    foreach (UtenteVisibilita visibilita in visibilitaDelUtente)
                        transaction.AddCommand(visibilita.GetDeleteCommand());

                // cancello i parametri associati all'utente
                BUS_Utenti busUtente = BUS_Utenti.GetByUtenteBed(this.Login);
                // At most one BUS_Utenti record is handled here, and it is queued for deletion
                // only when the lookup finds one.
                if (busUtente != null)
                    transaction.AddCommand(busUtente.GetDeleteCommand());

                // Queued last, so it follows the dependent deletes in the batch.
                SqlCommand comandoUtente = this.GetDeleteCommand();
                transaction.AddCommand(comandoUtente);

                // All queued commands are handed over together. If this throws, the catch below
                // turns the error into false.
                BranotorSql.ExecuteTransaction(transaction);

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Counts by loading every row whose AttivoWeb is 'S' into a DataTable and taking
        /// Rows.Count. A null result yields 0.
        /// </summary>
        public static int GetNumUtentiWeb()
        {
            string sql = "select * from Utenti where AttivoWeb = 'S'";
            SqlCommand cmd = new SqlCommand(sql);

            // This ExecuteReader overload takes a SqlCommand, while GetAllDatatable passes plain
            // SQL text. Both return a DataTable.
            DataTable query = BranotorSql.ExecuteReader(cmd);
            int count = 0;
            if (query != null)
                count = query.Rows.Count;
            return count;
        }
        /// <summary>
        /// Returns one lightweight Utenti per row that carries only Login and Password. Every other
        /// property keeps its constructor default and IsNew stays true, so Save on these objects
        /// takes the INSERT path. GetUpdateCommandAggiornaPwd is the matching command that writes
        /// only the password back.
        /// </summary>
        public static Utenti_Collection GetUtentiAggiornamento()
        {
            Utenti_Collection output = new Utenti_Collection();
            string sql = "select * from Utenti";
            SqlCommand cmd = new SqlCommand(sql);

            DataTable query = BranotorSql.ExecuteReader(cmd);
            Utenti utente = null;
            if (query != null)
                for (int i = 0; i < query.Rows.Count; i++)
                {
                    utente = new Utenti();
                    // ToString on a DBNull cell gives an empty string, so a NULL password or login
                    // comes back as "" rather than null.
                    utente.Password = query.Rows[i]["Password"].ToString();
                    utente.Login = query.Rows[i]["Login"].ToString();
                    output.Add(utente);
                }            
            return output;
        }
        /// <summary>
        /// Updates only Password, for the row matching Login, using the two parameters from
        /// AddParametersAgg. Unlike GetUpdateCommand it does not call Verifica, so no length check
        /// runs before the command is built.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetUpdateCommandAggiornaPwd()
        {
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
            AddParametersAgg(command);
            command.CommandText = "UPDATE Utenti SET Password = @Password WHERE Login = @Login";
            return command;
        }
        private void AddParametersAgg(System.Data.SqlClient.SqlCommand cmd)
        {
            SqlParameter parLogin;
            if (this._Login == null)
                parLogin = new SqlParameter("@Login", DBNull.Value);
            else
                parLogin = new SqlParameter("@Login", this._Login);
            parLogin.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parLogin);
            SqlParameter parPassword;
            if (this._Password == null)
                parPassword = new SqlParameter("@Password", DBNull.Value);
            else
                parPassword = new SqlParameter("@Password", this._Password);
            parPassword.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parPassword);
        }
        #region Proprieta
        public string Login
        {
            get { return _Login; }
            set { _Login = value;}
        }
        public string Password
        {
            get { return _Password; }
            set { _Password = value;}
        }
        public string CartellaSorgente
        {
            get { return _CartellaSorgente; }
            set { _CartellaSorgente = value;}
        }
        public string CartellaScollegati
        {
            get { return _CartellaScollegati; }
            set { _CartellaScollegati = value;}
        }
        public string CartellaReindicizzati
        {
            get { return _CartellaReindicizzati; }
            set { _CartellaReindicizzati = value;}
        }
        public string CartellaModificati
        {
            get { return _CartellaModificati; }
            set { _CartellaModificati = value;}
        }
        public string AttivoWeb
        {
            get { return _AttivoWeb; }
            set { _AttivoWeb = value;}
        }
        public string Barcode_CartellaBase
        {
            get { return _Barcode_CartellaBase; }
            set { _Barcode_CartellaBase = value;}
        }
        public string Barcode_CartellaInputSpezzamento
        {
            get { return _Barcode_CartellaInputSpezzamento; }
            set { _Barcode_CartellaInputSpezzamento = value;}
        }
        public string Barcode_CartellaInputArchDiretta
        {
            get { return _Barcode_CartellaInputArchDiretta; }
            set { _Barcode_CartellaInputArchDiretta = value;}
        }
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
		#endregion

		#region Construction / Destruction
		/// <summary>
		/// Costruttore di default per la classe. 
		/// </summary>
		public Utenti()
		{
			// valori di default delle proprietà
			this._IsNew = true;
			// Every text column except Login starts as an empty string and AttivoWeb starts as
			// "N". An object inserted without setting them therefore writes these values rather
			// than NULL.
			this._Password = "";
			this._CartellaSorgente = "";
			this._CartellaScollegati = "";
			this._CartellaReindicizzati = "";
			this._CartellaModificati = "";
			this._AttivoWeb = "N";
			this._Barcode_CartellaBase = "";
			this._Barcode_CartellaInputSpezzamento = "";
			this._Barcode_CartellaInputArchDiretta = "";
		}
		#endregion

		#region Select sulla tabella

		/// <summary>
		/// Columns that are NULL in the row are skipped, so the property keeps its constructor
		/// default. For example, a row with NULL AttivoWeb yields an object whose AttivoWeb is "N",
		/// and a NULL folder yields "". The reader must expose all ten column names, or the indexer
		/// throws. IsNew is cleared last so that Save on the result updates.
		/// </summary>
		private static Utenti GetByReaderRow(SqlDataReader rd) {
			Utenti obj=new Utenti();
				if (rd["Login"]!=DBNull.Value) obj.Login = System.Convert.ToString(rd["Login"]);
				if (rd["Password"]!=DBNull.Value) obj.Password = System.Convert.ToString(rd["Password"]);
				if (rd["CartellaSorgente"]!=DBNull.Value) obj.CartellaSorgente = System.Convert.ToString(rd["CartellaSorgente"]);
				if (rd["CartellaScollegati"]!=DBNull.Value) obj.CartellaScollegati = System.Convert.ToString(rd["CartellaScollegati"]);
				if (rd["CartellaReindicizzati"]!=DBNull.Value) obj.CartellaReindicizzati = System.Convert.ToString(rd["CartellaReindicizzati"]);
				if (rd["CartellaModificati"]!=DBNull.Value) obj.CartellaModificati = System.Convert.ToString(rd["CartellaModificati"]);
				if (rd["AttivoWeb"]!=DBNull.Value) obj.AttivoWeb = System.Convert.ToString(rd["AttivoWeb"]);
				if (rd["Barcode_CartellaBase"]!=DBNull.Value) obj.Barcode_CartellaBase = System.Convert.ToString(rd["Barcode_CartellaBase"]);
				if (rd["Barcode_CartellaInputSpezzamento"]!=DBNull.Value) obj.Barcode_CartellaInputSpezzamento = System.Convert.ToString(rd["Barcode_CartellaInputSpezzamento"]);
				if (rd["Barcode_CartellaInputArchDiretta"]!=DBNull.Value) obj.Barcode_CartellaInputArchDiretta = System.Convert.ToString(rd["Barcode_CartellaInputArchDiretta"]);
			obj.IsNew=false;
			return obj;
		}
		/// <summary>
		/// Mantiene nell'ordinamento solo i caratteri ammessi per nomi di colonna e direzioni.
		/// </summary>
		private static string PulisciOrdinamento(string ColsOrder) {
			// Keeps letters, digits, underscore, comma, space and dot, and drops every other
			// character. For example, "Login DESC; x" becomes "Login DESC x". Null is returned as
			// null, and the callers concatenate it as an empty column list.
			if (ColsOrder == null) return null;
			StringBuilder sb = new StringBuilder();
			foreach (char ch in ColsOrder)
				if (char.IsLetterOrDigit(ch) || ch == '_' || ch == ',' || ch == ' ' || ch == '.') sb.Append(ch);
			return sb.ToString();
		}
		/// <summary>
		/// Ritorna tutti gli oggetti della tabella codificati in un oggetto <see cref="Utenti_Collection">Utenti_Collection</see>.
		/// </summary>
		/// <returns></returns>
		public static Utenti_Collection GetAllCollection() {
			// Selects every row and column with no filter and converts the rows through
			// GetByDataReader.
			return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM Utenti "));
		}
		/// <summary>
		/// Ritorna tutti gli oggetti della tabella codificati in un oggetto <see cref="Utenti_Collection">Utenti_Collection</see> ordinati
		/// in base all'ordine passato.
		/// </summary>
		/// <returns></returns>
		public static Utenti_Collection GetAllCollection_Ord(string ColsOrder) {
			// The cleaned order text goes directly after ORDER BY, so it must name real columns.
			// For example, "Login,AttivoWeb DESC" sorts by login and then by the flag in
			// descending order.
			return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM Utenti ORDER BY " + PulisciOrdinamento(ColsOrder) + " "));
		}
		/// <summary>
		/// Ritorna tutti gli Utenti della tabella codificati in un <see cref="DataTable">DataTable</see>.
		/// </summary>
		/// <returns></returns>
		public static DataTable GetAllDatatable() {
			// Same data as GetAllCollection, returned as a DataTable through
			// BranotorSql.ExecuteReader with no conversion to Utenti objects.
			DataTable res=BranotorSql.ExecuteReader("SELECT * FROM Utenti");
			return res;
		}
		/// <summary>
		/// Ritorna tutti gli Utenti della tabella codificati in un <see cref="DataTable">DataTable</see> ordinati
		/// in base all'ordine passato.
		/// </summary>
		/// <returns></returns>
		public static DataTable GetAllDatatable_Ord(string ColsOrder) {
			// Cleans the order text the same way GetAllCollection_Ord does before it reaches SQL.
			DataTable res=BranotorSql.ExecuteReader("SELECT * FROM Utenti ORDER BY " + PulisciOrdinamento(ColsOrder) + " ");
			return res;
		}
		/// <summary>
		/// Ritorna gli oggetti codificati in un'oggetto <see cref="Utenti_Collection">Utenti_Collection</see>.
		/// </summary>
		/// <param name="cmd">Oggetto <see cref="SqlCommand">SqlCommand</see> da eseguire.</param>
		/// <returns></returns>
		public static Utenti_Collection GetByDataReader(SqlCommand cmd) {
			// Shared reader for every collection query. The caller supplies the SQL, and this
			// method attaches its own connection, replacing any connection already set on cmd.
			Utenti_Collection coll=new Utenti_Collection();
			SqlConnection conn=new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd=null;
			cmd.Connection=conn;
			// The connection is opened before the try block. From the try onward, the finally
			// block closes the reader and disposes the connection whatever happens.
			conn.Open();
			bool first = true;
			try {
				rd=cmd.ExecuteReader();
				while (rd.Read()) {
					if (first) {
						first = false;
						// A paged query can return a totaleRigheQuery column, and it is read once,
						// from the first row. If the column is missing or is not an int, the error
						// is swallowed and TotaleRighePerPaginazione is left unset.
						try { coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"]; } catch { }
					}
					// Each row becomes a new object through GetByReaderRow, in the order the query
					// returns the rows.
					coll.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException sqle) {
				// Both handlers rethrow a plain Exception with the same message and the original
				// exception as InnerException. A caller that catches SqlException directly will
				// not match, so the original error has to be read from InnerException.
				throw new Exception(sqle.Message, sqle);
			} 
			catch (Exception se) {
				throw new Exception(se.Message, se);
			}
			finally {
				if (rd != null && !rd.IsClosed) rd.Close(); 
				conn.Close();
				conn.Dispose();
			}
			// An empty result gives an empty collection, never null.
			return coll;
		}
		/// <summary>
		/// Ritorna l'oggetto codificato in un'oggetto <see cref="Utenti">Utenti</see>.
		/// </summary>
		/// <param name="par_Login">Valore della chiave Login.</param>
		/// <returns></returns>
		public static Utenti GetByPk(object par_Login) {
			// Filters on equality with Login through Utenti_Query and returns the first match, or
			// null when there is none.
			Utenti_Query qry=new Utenti_Query();
			qry.AddWhereUguale("Login", par_Login); Utenti_Collection coll=qry.GetCollection();
			if (coll.Count>0) return coll[0];
			else return null;
		}
		#endregion

		#region Insert/Update/Delete

		private void AddParameters(System.Data.SqlClient.SqlCommand cmd) {
			SqlParameter parLogin;
			if (this._Login == null)
				parLogin = new SqlParameter("@Login", DBNull.Value);
			else
				parLogin = new SqlParameter("@Login", this._Login);
			parLogin.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parLogin);
			SqlParameter parPassword;
			if (this._Password == null)
				parPassword = new SqlParameter("@Password", DBNull.Value);
			else
				parPassword = new SqlParameter("@Password", this._Password);
			parPassword.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parPassword);
			SqlParameter parCartellaSorgente;
			if (this._CartellaSorgente == null)
				parCartellaSorgente = new SqlParameter("@CartellaSorgente", DBNull.Value);
			else
				parCartellaSorgente = new SqlParameter("@CartellaSorgente", this._CartellaSorgente);
			parCartellaSorgente.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCartellaSorgente);
			SqlParameter parCartellaScollegati;
			if (this._CartellaScollegati == null)
				parCartellaScollegati = new SqlParameter("@CartellaScollegati", DBNull.Value);
			else
				parCartellaScollegati = new SqlParameter("@CartellaScollegati", this._CartellaScollegati);
			parCartellaScollegati.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCartellaScollegati);
			SqlParameter parCartellaReindicizzati;
			if (this._CartellaReindicizzati == null)
				parCartellaReindicizzati = new SqlParameter("@CartellaReindicizzati", DBNull.Value);
			else
				parCartellaReindicizzati = new SqlParameter("@CartellaReindicizzati", this._CartellaReindicizzati);
			parCartellaReindicizzati.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCartellaReindicizzati);
			SqlParameter parCartellaModificati;
			if (this._CartellaModificati == null)
				parCartellaModificati = new SqlParameter("@CartellaModificati", DBNull.Value);
			else
				parCartellaModificati = new SqlParameter("@CartellaModificati", this._CartellaModificati);
			parCartellaModificati.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parCartellaModificati);
			SqlParameter parAttivoWeb;
			if (this._AttivoWeb == null)
				parAttivoWeb = new SqlParameter("@AttivoWeb", DBNull.Value);
			else
				parAttivoWeb = new SqlParameter("@AttivoWeb", this._AttivoWeb);
			parAttivoWeb.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parAttivoWeb);
			SqlParameter parBarcode_CartellaBase;
			if (this._Barcode_CartellaBase == null)
				parBarcode_CartellaBase = new SqlParameter("@Barcode_CartellaBase", DBNull.Value);
			else
				parBarcode_CartellaBase = new SqlParameter("@Barcode_CartellaBase", this._Barcode_CartellaBase);
			parBarcode_CartellaBase.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parBarcode_CartellaBase);
			SqlParameter parBarcode_CartellaInputSpezzamento;
			if (this._Barcode_CartellaInputSpezzamento == null)
				parBarcode_CartellaInputSpezzamento = new SqlParameter("@Barcode_CartellaInputSpezzamento", DBNull.Value);
			else
				parBarcode_CartellaInputSpezzamento = new SqlParameter("@Barcode_CartellaInputSpezzamento", this._Barcode_CartellaInputSpezzamento);
			parBarcode_CartellaInputSpezzamento.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parBarcode_CartellaInputSpezzamento);
			SqlParameter parBarcode_CartellaInputArchDiretta;
			if (this._Barcode_CartellaInputArchDiretta == null)
				parBarcode_CartellaInputArchDiretta = new SqlParameter("@Barcode_CartellaInputArchDiretta", DBNull.Value);
			else
				parBarcode_CartellaInputArchDiretta = new SqlParameter("@Barcode_CartellaInputArchDiretta", this._Barcode_CartellaInputArchDiretta);
			parBarcode_CartellaInputArchDiretta.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(parBarcode_CartellaInputArchDiretta);
		}
		/// <summary>
		/// Ritorna un comando <see cref="SqlCommand">SqlCommand</see> per l'inserimento del record nella tabella (INSERT).
		/// </summary>
		/// <returns></returns>
		public System.Data.SqlClient.SqlCommand GetInsertCommand() {
			// The length checks run before any parameter is built, so an oversize field throws
			// here and no command is returned.
			Verifica();
			System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
			AddParameters(command);
			command.CommandText = "INSERT INTO Utenti(Login, Password, CartellaSorgente, CartellaScollegati, CartellaReindicizzati, CartellaModificati, AttivoWeb, Barcode_CartellaBase, Barcode_CartellaInputSpezzamento, Barcode_CartellaInputArchDiretta) VALUES (@Login, @Password, @CartellaSorgente, @CartellaScollegati, @CartellaReindicizzati, @CartellaModificati, @AttivoWeb, @Barcode_CartellaBase, @Barcode_CartellaInputSpezzamento, @Barcode_CartellaInputArchDiretta)"; 
			return command;
		}
		/// <summary>
		/// Lancia il comando di insert del record nella tabella. 
		/// </summary>
		/// <returns></returns>
		public int Insert() {
			// Returns the affected-row count from ExecuteNonQuery. This call does not change
			// IsNew.
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}
		/// <summary>
		/// Ritorna un comando <see cref="SqlCommand">SqlCommand</see> per l'aggiornamento del record nella tabella (UPDATE).
		/// </summary>
		/// <returns></returns>
		public System.Data.SqlClient.SqlCommand GetUpdateCommand() {
			Verifica();
			System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
			AddParameters(command);
			// Every column except Login is overwritten from the object's current fields, so a
			// property left at its default resets the stored value. Login only selects the row: if
			// it was changed after loading, the statement matches a different row or none, and
			// Update returns 0.
			command.CommandText = "UPDATE Utenti SET Password = @Password,CartellaSorgente = @CartellaSorgente,CartellaScollegati = @CartellaScollegati,CartellaReindicizzati = @CartellaReindicizzati,CartellaModificati = @CartellaModificati,AttivoWeb = @AttivoWeb,Barcode_CartellaBase = @Barcode_CartellaBase,Barcode_CartellaInputSpezzamento = @Barcode_CartellaInputSpezzamento,Barcode_CartellaInputArchDiretta = @Barcode_CartellaInputArchDiretta WHERE Login = @Login"; 
			return command;
		}
		/// <summary>
		/// Lancia il comando di aggiornamento del record nella tabella. 
		/// </summary>
		/// <returns></returns>
		public int Update() {
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}
		/// <summary>
		/// Ritorna un comando <see cref="SqlCommand">SqlCommand</see> per la cancellazione del record nella tabella (DELETE).
		/// </summary>
		/// <returns></returns>
		public System.Data.SqlClient.SqlCommand GetDeleteCommand() {
			// Needs only Login, and unlike insert and update it runs no length check.
			System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
			SqlParameter parLogin;
			if (this._Login == null)
				parLogin = new SqlParameter("@Login", DBNull.Value);
			else
				parLogin = new SqlParameter("@Login", this._Login);
			parLogin.SqlDbType = System.Data.SqlDbType.VarChar;
			command.Parameters.Add(parLogin);
			command.CommandText = "DELETE Utenti WHERE Login = @Login"; 
			return command;
		}
		/// <summary>
		/// Lancia il comando di cancellazione del record nella tabella. 
		/// </summary>
		/// <returns></returns>
		public int Delete() {
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		/// <summary>
		/// Salva. Se l'oggetto è stato caricato tramite il caricamento di un record della tabella lo aggiorna, altrimenti lo inserisce.
		/// </summary>
		public void Save() {
			// IsNew is not reset after Insert, so a second Save on the same new object issues
			// another INSERT for the same Login.
			if (IsNew) Insert(); else Update();
		}
		/// <summary>
		/// Ritorna un comando <see cref="SqlCommand">SqlCommand</see> per il salvataggio che effettua un INSERT se
		/// l'oggetto è stato caricato tramite new dalla classe, oppure un UPDATE se è stato caricato attraverso il caricamento 
		/// di un oggetto-record tramite le query.
		/// </summary>
		/// <returns></returns>
		public System.Data.SqlClient.SqlCommand GetSaveCommand() {
			// Chooses by IsNew as Save does but only builds the command, so a caller can add it to
			// a transaction batch the way DeleteAll adds delete commands.
			if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
		}

		/// <summary>
		/// Null or empty values pass, and only lengths over the limit fail. For example, a
		/// 51-character Login throws while a 50-character one passes. The checks run in column
		/// order and stop at the first failure.
		/// </summary>
		private void Verifica() {
			if (!string.IsNullOrEmpty(_Login)) if (_Login.Length>50) throw new Exception("Campo Login: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Password)) if (_Password.Length>500) throw new Exception("Campo Password: la lunghezza eccede i 500 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CartellaSorgente)) if (_CartellaSorgente.Length>255) throw new Exception("Campo CartellaSorgente: la lunghezza eccede i 255 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CartellaScollegati)) if (_CartellaScollegati.Length>220) throw new Exception("Campo CartellaScollegati: la lunghezza eccede i 220 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CartellaReindicizzati)) if (_CartellaReindicizzati.Length>220) throw new Exception("Campo CartellaReindicizzati: la lunghezza eccede i 220 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CartellaModificati)) if (_CartellaModificati.Length>220) throw new Exception("Campo CartellaModificati: la lunghezza eccede i 220 caratteri consentiti");
			if (!string.IsNullOrEmpty(_AttivoWeb)) if (_AttivoWeb.Length>1) throw new Exception("Campo AttivoWeb: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Barcode_CartellaBase)) if (_Barcode_CartellaBase.Length>220) throw new Exception("Campo Barcode_CartellaBase: la lunghezza eccede i 220 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Barcode_CartellaInputSpezzamento)) if (_Barcode_CartellaInputSpezzamento.Length>220) throw new Exception("Campo Barcode_CartellaInputSpezzamento: la lunghezza eccede i 220 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Barcode_CartellaInputArchDiretta)) if (_Barcode_CartellaInputArchDiretta.Length>220) throw new Exception("Campo Barcode_CartellaInputArchDiretta: la lunghezza eccede i 220 caratteri consentiti");
		}
		#endregion
		#region Query di selezione del valore max lunghezza
		/// <summary>
		/// Returns the same limits that Verifica enforces, matching column names case-sensitively.
		/// Any other name, such as "login" in lower case, returns -1.
		/// </summary>
		public static int GetLength(string campo) {
			if (campo == "Login") { 
				return 50; 
			} 
			else if (campo == "Password") { 
				return 500; 
			} 
			else if (campo == "CartellaSorgente") { 
				return 255; 
			} 
			else if (campo == "CartellaScollegati") { 
				return 220; 
			} 
			else if (campo == "CartellaReindicizzati") { 
				return 220; 
			} 
			else if (campo == "CartellaModificati") { 
				return 220; 
			} 
			else if (campo == "AttivoWeb") { 
				return 1; 
			} 
			else if (campo == "Barcode_CartellaBase") { 
				return 220; 
			} 
			else if (campo == "Barcode_CartellaInputSpezzamento") { 
				return 220; 
			} 
			else if (campo == "Barcode_CartellaInputArchDiretta") { 
				return 220; 
			} 
			else 
				return -1;
		}
		#endregion
		#region Struct delle colonne
		/// <summary>
		/// Nomi colonne della tabella.
		/// </summary>
		public struct Columns {
			/// <summary>
			/// Constants equal to the column names, usable in place of string literals when naming
			/// columns, for example in an ORDER BY.
			/// </summary>
			public const string Login = "Login";
			public const string Password = "Password";
			public const string CartellaSorgente = "CartellaSorgente";
			public const string CartellaScollegati = "CartellaScollegati";
			public const string CartellaReindicizzati = "CartellaReindicizzati";
			public const string CartellaModificati = "CartellaModificati";
			public const string AttivoWeb = "AttivoWeb";
			public const string Barcode_CartellaBase = "Barcode_CartellaBase";
			public const string Barcode_CartellaInputSpezzamento = "Barcode_CartellaInputSpezzamento";
			public const string Barcode_CartellaInputArchDiretta = "Barcode_CartellaInputArchDiretta";
		}
		#endregion
	}
}
