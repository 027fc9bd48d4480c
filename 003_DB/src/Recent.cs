using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB {
	/// <summary>
	/// Questa è la classe che gestisce i dati della tabella Recent
	/// </summary>
	public class Recent : EntityGeneric {

		private string _Utente;
		private string _Codice;
		private string _Valore;
		
		/// <summary>
		/// Campo per la gestione della Property Utente. 
		/// </summary>
		public string Utente {
			get {return _Utente;}
			set { _Utente = value;}
		} 
		
		/// <summary>
		/// Campo per la gestione della Property Codice. 
		/// </summary>
		public string Codice {
			get {return _Codice;}
			set { _Codice = value;}
		} 
		
		/// <summary>
		/// Campo per la gestione della Property Valore. 
		/// </summary>
		public string Valore {
			get {return _Valore;}
			set { _Valore = value;}
		} 

		
		/// <summary>
		/// Variabile che indica se l'oggetto è uno nuovo o da inserire nel database.
		///  Viene utilizzato nel metodo Save. 
		/// </summary>
		private bool _IsNew;
		
		/// <summary>
		/// Proprietà per la gestione di IsNew
		/// </summary>
		public bool IsNew {
			get {return _IsNew;}
			set { _IsNew = value;}
		}

		/// <summary>
		/// Costruttore
		/// </summary>
		public Recent() {
			_IsNew = true;
		}

		/// <summary>
		/// For columns that are NULL, the property keeps its default of null.
		/// </summary>
		private static Recent GetByReaderRow(SqlDataReader rd) {
			Recent obj = new Recent();
			if (rd["Utente"] != DBNull.Value) obj.Utente = Convert.ToString(rd["Utente"]);
			if (rd["Codice"] != DBNull.Value) obj.Codice = Convert.ToString(rd["Codice"]);
			if (rd["Valore"] != DBNull.Value) obj.Valore = Convert.ToString(rd["Valore"]);
			
			obj.IsNew = false;
			
			return obj;
		}

		/// <summary>
		/// Verifica che la stringa di ordinamento contenga solo nomi di colonna con ASC o DESC
		/// </summary>
		/// <param name="ColsOrder">Stringa di ordinamento</param>
		private static string VerificaOrdinamento(string ColsOrder) {
			// Same rule as the other entities: null or empty is returned unchanged and yields an
			// empty ORDER BY.
			if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*(,\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Stringa di ordinamento non valida");
			return ColsOrder;
		}

		/// <summary>
		/// Restituisce tutti gli oggetti di tipo Recent in un Recent_Collection
		/// </summary>
		public static Recent_Collection GetAllCollection() {
			return GetByDataReader(new SqlCommand("SELECT * FROM Recent "));
		}
		
		/// <summary>
		/// Restituisce tutti gli oggetti di tipo Recent in un Recent_Collection ordinati in base a ColsOrder
		/// </summary>
		/// <param name="ColsOrder">Stringa di ordinamento</param>
		public static Recent_Collection GetAllCollection_Ord(string ColsOrder) {
			return GetByDataReader(new SqlCommand("SELECT * FROM Recent ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}
		
		/// <summary>
		/// Restituisce tutti gli oggetti di tipo Recent in un DataTable
		/// </summary>
		public static System.Data.DataTable GetAllDatatable() {
			System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM Recent");
			return dt;
		}
		
		/// <summary>
		/// Restituisce tutti gli oggetti di tipo Recent in un DataTable ordinati in base a ColsOrder
		/// </summary>
		/// <param name="ColsOrder">Stringa di ordinamento</param>
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder) {
			System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM Recent ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
			return dt;
		}

		/// <summary>
		/// Restituisce un'oggetto di tipo Recent_Collection in base al risultato di esecuzione del comando passato in sql.
		/// </summary>
		/// <param name="cmd">Oggetto Command da eseguire</param>
		public static Recent_Collection GetByDataReader(SqlCommand cmd) {
			
			Recent_Collection objLst = new Recent_Collection();
			
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			// Opened outside the try, so if Open fails the connection isn't closed here.
			conn.Open();
			bool firstTime = true;
			try {
				rd = cmd.ExecuteReader();
				while(rd.Read()) {
					if (firstTime) {
                    	firstTime = false;
						// Leggo per contrassegnare il numero di righe per la paginazione
						try{ objLst.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];}catch{}
					}
					objLst.Add(GetByReaderRow(rd));
				}
			} catch (SqlException SQLexc) {
				throw new Exception(SQLexc.Message, SQLexc);
			} catch (Exception exc) {
				throw new Exception(exc.Message, exc);
			} finally {
				if (rd != null && !rd.IsClosed) rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return objLst;

		}

		/// <summary>
		/// Restituisce un'oggetto di tipo Recent in base al PrimaryKey.
		/// </summary>
		/// <param name="par_Utente">Campo da verificare.</param>
		/// <param name="par_Codice">Campo da verificare.</param>
		public static Recent GetByPk(
			object par_Utente, 
			object par_Codice
			) {
			Recent_Query sa = new Recent_Query();
			sa.AddWhereUguale("Utente", par_Utente);
			sa.AddWhereUguale("Codice", par_Codice);
			Recent_Collection objLst = sa.GetCollection();
			if (objLst.Count > 0) return objLst[0];
			return null;
		}

		/// <summary>
		/// Restituisce un'oggetto di tipo Recent in base al campo Codice.
		/// </summary>
		/// <param name="par_Codice">Campo da verificare.</param>
		public static Recent GetByPkLogin(
			object par_Codice
			) {
			Recent_Query sa = new Recent_Query();
			// Filters only on Codice, so with several users sharing a Codice, the row returned is
			// whichever comes first, not a particular user's.
			sa.AddWhereUguale("Codice", par_Codice);
			Recent_Collection objLst = sa.GetCollection();
			if (objLst.Count > 0) return objLst[0];
			return null;
		}

		/// <summary>
		/// Aggiunge i parametri necessari ai metodi di Insert, Update e Delete.
		/// </summary>
		/// <param name="cmd">Command sulla quale aggiungere i parametri</param>
		private void AddParameters(SqlCommand cmd) {

			SqlParameter prm_Utente;
			if (_Utente == null) {
				prm_Utente = new SqlParameter("@Utente",  DBNull.Value);
			} else {
				prm_Utente = new SqlParameter("@Utente", _Utente); 
			}
			prm_Utente.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Utente);

			SqlParameter prm_Codice;
			if (_Codice == null) {
				prm_Codice = new SqlParameter("@Codice",  DBNull.Value);
			} else {
				prm_Codice = new SqlParameter("@Codice", _Codice); 
			}
			prm_Codice.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Codice);

			SqlParameter prm_Valore;
			if (_Valore == null) {
				prm_Valore = new SqlParameter("@Valore",  DBNull.Value);
			} else {
				prm_Valore = new SqlParameter("@Valore", _Valore); 
			}
			prm_Valore.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Valore);

		}
		
		/// <summary>
		/// Restituisce un oggetto SqlCommand contenente l'istruzione SQL di Insert
		/// </summary>
		public SqlCommand GetInsertCommand() {
			Verifica();
			SqlCommand save = new SqlCommand();

			AddParameters(save);

			save.CommandText = "INSERT INTO Recent(Utente, Codice, Valore) VALUES (@Utente, @Codice, @Valore)";
			return save;
		}
		
		/// <summary>
		/// Salva l'oggetto nel database utilizzando l'istruzione SQL di Insert e restituisce l'ID  della riga inserita
		/// </summary>
		public int Insert() {
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}
		
		
		/// <summary>
		/// Restituisce un oggetto SqlCommand contenente l'istruzione SQL di Update
		/// </summary>
		public SqlCommand GetUpdateCommand() {
			Verifica();
			SqlCommand save = new SqlCommand();

			AddParameters(save);
			
			// Utente and Codice form the key, so only Valore can change; a key that doesn't exist
			// updates 0 rows and inserts nothing.
			save.CommandText = "UPDATE Recent SET Valore = @Valore WHERE Utente = @Utente AND Codice = @Codice";
			
			return save;
		}
		
		/// <summary>
		/// Salva l'oggetto nel database utilizzando l'istruzione SQL di Update e restituisce il numero di righe inserite
		/// </summary>
		public int Update() {
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}
		
		
		/// <summary>
		/// Restituisce un oggetto SqlCommand contenente l'istruzione SQL di Delete
		/// </summary>
		public SqlCommand GetDeleteCommand() {
			SqlCommand save = new SqlCommand();

			SqlParameter prm_Utente;
			if (_Utente == null) {
				prm_Utente = new SqlParameter("@Utente",  DBNull.Value);
			} else {
				prm_Utente = new SqlParameter("@Utente", _Utente); 
			}
			prm_Utente.SqlDbType = SqlDbType.VarChar;
			save.Parameters.Add(prm_Utente);

			SqlParameter prm_Codice;
			if (_Codice == null) {
				prm_Codice = new SqlParameter("@Codice",  DBNull.Value);
			} else {
				prm_Codice = new SqlParameter("@Codice", _Codice); 
			}
			prm_Codice.SqlDbType = SqlDbType.VarChar;
			save.Parameters.Add(prm_Codice);
						
			save.CommandText = "DELETE Recent WHERE Utente = @Utente AND Codice = @Codice";
			
			return save;
		}

		/// <summary>
		/// Restituisce un oggetto SqlCommand contenente l'istruzione SQL di Delete
		/// </summary>
		public static SqlCommand GetDeleteCommand(string loginDel) {
			SqlCommand save = new SqlCommand();

			SqlParameter prm_Utente;
			if (loginDel == null) {
				prm_Utente = new SqlParameter("@Utente",  DBNull.Value);
			} else {
				prm_Utente = new SqlParameter("@Utente", loginDel); 
			}
			prm_Utente.SqlDbType = SqlDbType.VarChar;
			save.Parameters.Add(prm_Utente);
			
			save.CommandText = "DELETE Recent WHERE Utente = @Utente ";
			
			return save;
		}
		
		/// <summary>
		/// Salva l'oggetto nel database utilizzando l'istruzione SQL di Delete e restituisce il numero di righe eliminate
		/// </summary>
		public int Delete() {
			// this selects the instance overload, which deletes only the row with this Utente and
			// Codice.
			return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
		}
		
		/// <summary>
		/// Salva l'oggetto nel database: se è nuovo lo inserisce altrimenti lo aggiorna.
		/// </summary>
		public void Save( ) {
			if (this.IsNew) { this.Insert(); this.IsNew = false; }
			else this.Update();
		}
		
		/// <summary>
		/// Restituisce un oggetto SqlCommand contenente l'istruzione SQL di Insert o di Update
		/// </summary>
		public SqlCommand GetSaveCommand( ) {
			if (this.IsNew) { 
				return GetInsertCommand(); 
			}
			return GetUpdateCommand();
		}

		/// <summary>
		/// Esegue prima della Insert e della Update alcune validazioni sui valori del dato
		/// </summary>
		private void Verifica() {
			// The 100-character limits must stay in step with GetLength below.
			if (this._Utente != null) if (this._Utente.Length > 100) throw new Exception("Campo Utente: la lunghezza eccede i 100 caratteri consentiti");
			if (this._Codice != null) if (this._Codice.Length > 100) throw new Exception("Campo Codice: la lunghezza eccede i 100 caratteri consentiti");
			if (this._Valore != null) if (this._Valore.Length > 100) throw new Exception("Campo Valore: la lunghezza eccede i 100 caratteri consentiti");
		}

		/// <summary>
		/// Restituisce la dimensione del campo di classe passato come parametro
		/// </summary>
		public static int GetLength(string campo) {
			// The comparison is case-sensitive; any other name, including a differently cased one,
			// returns -1.
			if (campo == "Utente") { 
				return 100;
			} else if (campo == "Codice") { 
				return 100;
			} else if (campo == "Valore") { 
				return 100;
			}
			return -1;
		}

		public struct Columns {
			public const string Utente = "Utente";
			public const string Codice = "Codice";
			public const string Valore = "Valore";
		}
		
	}
}
