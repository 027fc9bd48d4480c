using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB {
	/// <summary>
	/// Struttura della tabella FE_DEC_CondizioniPagamento. Condizioni di pagamento (DEC 6.0 - Tabella 2.4).
	/// </summary>
	public class FE_DEC_CondizioniPagamento : EntityGeneric {
		/// <summary>
		/// Codice della condizione di pagamento (DEC 6.0 - Tabella 2.4).
		/// Campo Primary Key (NOT NULL)
		/// </summary>
		private string _Codice;
		/// <summary>
		/// Descrizione della condizione di pagamento (DEC 6.0 - Tabella 2.4).
		/// </summary>
		private string _Descrizione;
		private bool _IsNew;
		/// <summary>
		/// Codice della condizione di pagamento (DEC 6.0 - Tabella 2.4).
		/// Campo Primary Key (NOT NULL)
		/// </summary>
		public string Codice {
			set {
				_Codice = value;
			}
			get {
				return _Codice;
			}
		}
		/// <summary>
		/// Descrizione della condizione di pagamento (DEC 6.0 - Tabella 2.4).
		/// </summary>
		public string Descrizione {
			set {
				_Descrizione = value;
			}
			get {
				return _Descrizione;
			}
		}
		/// <summary>
		/// Indica se occorre salvare l'oggetto. Il valore è true se non è mai stato salvato dopo
		/// averne cambiato uno dei campi.
		/// </summary>
		public bool IsNew {
			set {
				_IsNew = value;
			}
			get {
				return _IsNew;
			}
		}
		
		/// <summary>
		/// Codice and Descrizione stay null until they are set, and a null value is inserted as
		/// NULL.
		/// </summary>
		public FE_DEC_CondizioniPagamento() {
			_IsNew = true;
		}

		private static FE_DEC_CondizioniPagamento GetByReaderRow(SqlDataReader rd) {
			FE_DEC_CondizioniPagamento obj = new FE_DEC_CondizioniPagamento();
			// A NULL column leaves the property null, because no default is set in the
			// constructor.
			if (rd[Columns.Codice] != DBNull.Value) obj.Codice = Convert.ToString(rd[Columns.Codice]);
			if (rd[Columns.Descrizione] != DBNull.Value) obj.Descrizione = Convert.ToString(rd[Columns.Descrizione]);
			// Objects read from the database are marked as existing, so Save on them issues an
			// UPDATE.
			obj.IsNew = false;
			return obj;
		}
		/// <summary>
		/// Verifica che l'ordinamento contenga solo nomi di colonna e direzioni.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder) {
			// Same whitelist as the other entities: column names with an optional ASC or DESC,
			// separated by commas. An empty value passes but yields a bare ORDER BY.
			if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
			return ColsOrder;
		}
		/// <summary>
		/// Metodo sovraccaricato che estrae tutte le righe di FE_DEC_CondizioniPagamento in una collection.
		/// </summary>
		public static FE_DEC_CondizioniPagamento_Collection GetAllCollection() {
			return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_CondizioniPagamento "));
		}
		public static FE_DEC_CondizioniPagamento_Collection GetAllCollection_Ord(string ColsOrder) {
			// The checked text is concatenated because ORDER BY cannot be bound as a parameter.
			return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_CondizioniPagamento ORDER BY "+ VerificaOrdinamento(ColsOrder) +" "));
		}
		/// <summary>
		/// Metodo sovraccaricato che estrae tutte le righe di FE_DEC_CondizioniPagamento in un DataTable.
		/// </summary>
		public static DataTable GetAllDatatable() {
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_DEC_CondizioniPagamento");
			return dt;
		}
		public static DataTable GetAllDatatable_Ord(string ColsOrder) {
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_DEC_CondizioniPagamento ORDER BY "+ VerificaOrdinamento(ColsOrder) +" ");
			return dt;
		}
		/// <summary>
		/// Esegue il comando e restituisce la collection corrispondente.
		/// </summary>
		public static FE_DEC_CondizioniPagamento_Collection GetByDataReader(SqlCommand cmd) {
			FE_DEC_CondizioniPagamento_Collection res = new FE_DEC_CondizioniPagamento_Collection();
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
			// The total is taken from the first row only, because a paged query repeats it on
			// every row.
			bool firstRead = true; // Serve a identificare la prima lettura per prelevare l'eventuale totale righe per la paginazione
			try {
				rd = cmd.ExecuteReader();
				while (rd.Read()) {
					if (firstRead){
						firstRead = false;
						// Verifico se è stata prelevata la colonna totaleRigheQuery per una eventuale paginazione
						try {res.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];}catch {/* Non faccio nulla, è tutto ok*/}
					}
					// Eseguo la lettura dei record
					res.Add(GetByReaderRow(rd));
				}
			} catch(SqlException e) {
				throw new Exception(e.Message, e);
			} catch(Exception e1) {
				throw new Exception(e1.Message, e1);
			} finally {
				if (rd != null && !rd.IsClosed) rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return res;
		}
		/// <summary>
		/// Metodo di caricamento dell'oggetto <see cref="FE_DEC_CondizioniPagamento"/> passando la chiave primaria completa come parametri.
		/// </summary>
		public static FE_DEC_CondizioniPagamento GetByPk(object par_Codice) {
			FE_DEC_CondizioniPagamento_Query qry = new FE_DEC_CondizioniPagamento_Query();
			qry.AddWhereUguale(FE_DEC_CondizioniPagamento.Columns.Codice, par_Codice);
			FE_DEC_CondizioniPagamento_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll[0]; else return null;
		}
		/// <summary>
		/// Aggiunge i parametri per l'update o insert
		/// </summary>
		private void AddParameters(SqlCommand cmd) {
			SqlParameter prmCodice;
			// A null value is mapped to DBNull.Value so that it is sent as SQL NULL.
			if (_Codice == null) {
				prmCodice = new SqlParameter("@Codice", DBNull.Value);
			}
			else {
				prmCodice = new SqlParameter("@Codice", _Codice);
			}
			prmCodice.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodice);
			SqlParameter prmDescrizione;
			if (_Descrizione == null) {
				prmDescrizione = new SqlParameter("@Descrizione", DBNull.Value);
			}
			else {
				prmDescrizione = new SqlParameter("@Descrizione", _Descrizione);
			}
			prmDescrizione.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmDescrizione);
		}
		/// <summary>
		/// Restituisce il comando di Insert
		/// </summary>
		public SqlCommand GetInsertCommand() {
			Verifica();
			SqlCommand cmd = new SqlCommand();

			AddParameters(cmd);
			
			cmd.CommandText = "INSERT INTO FE_DEC_CondizioniPagamento(" + 
			"Codice, Descrizione) " +
			"VALUES (@Codice, @Descrizione)";
			return cmd;
		}
		/// <summary>
		/// Esegue l'insert dei valori correnti dell'oggetto nella tabella FE_DEC_CondizioniPagamento restituendo il 
		/// numero di record coinvolti.
		/// </summary>
		public int Insert() {
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}
		/// <summary>
		/// Restituisce il comando di Update.
		/// </summary>
		public SqlCommand GetUpdateCommand() {
			Verifica();
			SqlCommand cmd = new SqlCommand();

			AddParameters(cmd);
			
			// Only Descrizione is updated; Codice is used as the key, so renaming a code requires
			// a Delete and then an Insert.
			cmd.CommandText = "UPDATE FE_DEC_CondizioniPagamento SET " +
			"Descrizione = @Descrizione" +
			" WHERE Codice = @Codice";
			return cmd;
		}
		/// <summary>
		/// Esegue l'update del record corrente nella relativa tabella restituendo il numero
		/// di record coinvolti.
		/// </summary>
		public int Update() {
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}
		/// <summary>
		/// Restituisce il comando di Delete.
		/// </summary>
		public SqlCommand GetDeleteCommand() {
			SqlCommand cmd = new SqlCommand();
			
			SqlParameter prmCodice;
			if (_Codice == null) {
				prmCodice = new SqlParameter("@Codice", DBNull.Value);
			}
			else {
				prmCodice = new SqlParameter("@Codice", _Codice);
			}
			prmCodice.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodice);
	
			cmd.CommandText = "DELETE FE_DEC_CondizioniPagamento WHERE Codice = @Codice";
			return cmd;
		}
		/// <summary>
		/// Esegue il delete e restituisce il numero di record coinvolti.
		/// </summary>
		public int Delete() {
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		/// <summary>
		/// Esegue l'insert o l'update a seconda del valore di IsNew.
		/// </summary>
		public void Save() {
			// IsNew is reset after an insert, so a later save issues an UPDATE.
			if (IsNew) { Insert(); IsNew = false; } else Update();
		}
		/// <summary>
		/// Restituisce l'insert o l'update command a seconda del valore di IsNew.
		/// </summary>
		public SqlCommand GetSaveCommand() {
			if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
		}
		/// <summary>
		/// Verifiche di lunghezza sulle stringhe.
		/// </summary>
		private void Verifica() {
			// The limits are 4 characters for Codice and 100 for Descrizione; null and empty
			// values skip the check.
			if (!string.IsNullOrEmpty(_Codice))
				if (_Codice.Length > 4)
					throw new Exception("Campo Codice: la lunghezza eccede i 4 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Descrizione))
				if (_Descrizione.Length > 100)
					throw new Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");
		}
		/// <summary>
		/// Restituisce la lunghezza massima del campo specificato.
		/// </summary>
		public static int GetLength(string campo) {
			// Returns -1 for names that are not among the limited columns.
			if (campo == Columns.Codice) {
				return 4;
			} else if (campo == Columns.Descrizione) {
				return 100;
			}
			else return -1;
		}
		/// <summary>
		/// I campi della tabella FE_DEC_CondizioniPagamento
		/// </summary>
		public struct Columns {
			/// <summary>
			/// "Campo Codice"
			/// </summary>
			public const string Codice = "Codice";
			/// <summary>
			/// "Campo Descrizione"
			/// </summary>
			public const string Descrizione = "Descrizione";
		}

	}
}
