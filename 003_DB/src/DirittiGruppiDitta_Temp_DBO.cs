using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

// Apertura namespace 'DB'
namespace DB {

	/// <summary>
	/// Classe di validazione per il template contenuto nella classe DirittiGruppiDitta_Temp.
	/// </summary>
	public class DirittiGruppiDitta_Temp_Validation {
	}

	/// <summary>
	/// Questa è la classe che gestisce i dati della tabella DirittiGruppiDitta_Temp
	/// </summary>
	public class DirittiGruppiDitta_Temp : EntityGeneric {

		private int? _instid;
		private string _CodiceDitta;
		private string _CodGruppo;
		private string _Descrizione;
		private string _Lettura;
		private string _Scrittura;
		private string _ConservazioneSost;
		
		/// <summary>
		/// Campo per la gestione della Property instid. 
		/// </summary>
		public int? instid {
			get {return _instid;}
			set { _instid = value;}
		} 
		
		/// <summary>
		/// Campo per la gestione della Property CodiceDitta. 
		/// </summary>
		public string CodiceDitta {
			get {return _CodiceDitta;}
			set { _CodiceDitta = value;}
		} 
		
		/// <summary>
		/// Campo per la gestione della Property CodGruppo. 
		/// </summary>
		public string CodGruppo {
			get {return _CodGruppo;}
			set { _CodGruppo = value;}
		} 
		
		/// <summary>
		/// Campo per la gestione della Property Descrizione. 
		/// </summary>
		public string Descrizione {
			get {return _Descrizione;}
			set { _Descrizione = value;}
		} 
		
		/// <summary>
		/// Campo per la gestione della Property Lettura. 
		/// </summary>
		public string Lettura {
			get {return _Lettura;}
			set { _Lettura = value;}
		} 
		
		/// <summary>
		/// Campo per la gestione della Property Scrittura. 
		/// </summary>
		public string Scrittura {
			get {return _Scrittura;}
			set { _Scrittura = value;}
		} 
		
		/// <summary>
		/// Campo per la gestione della Property ConservazioneSost. 
		/// </summary>
		public string ConservazioneSost {
			get {return _ConservazioneSost;}
			set { _ConservazioneSost = value;}
		} 

		/// <summary>
		/// Campo per verificare se significa che non è stato inizializzato. 
		/// </summary>
		public int NN_instid {
			// Convert.ToInt32 on a null int? returns 0, so both an unset key and a real 0 read as
			// 0.
			get { 
			 	try {
					return Convert.ToInt32(_instid);
				} catch {
					 return 0;
				}
			}	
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
		public DirittiGruppiDitta_Temp() {

			// Inizializzo l'oggetto
			this._IsNew = true;
			// These defaults (read and write on, long-term archiving off) apply only to new
			// objects; GetByReaderRow overwrites them for non-null columns.
			this._Descrizione = "";
			this._Lettura = "S";
			this._Scrittura = "S";
			this._ConservazioneSost = "N";
		}

		/// <summary>
		/// Carica i dati dell'attuale posizione del DataReader nell'oggetto
		/// </summary>
		/// <param name="rd">DataReader da cui leggere i dati</param>
		private static DirittiGruppiDitta_Temp GetByReaderRow(SqlDataReader rd) {
			DirittiGruppiDitta_Temp obj = new DirittiGruppiDitta_Temp();
			if (rd["instid"] != DBNull.Value) obj.instid = Convert.ToInt32(rd["instid"]);
			if (rd["CodiceDitta"] != DBNull.Value) obj.CodiceDitta = Convert.ToString(rd["CodiceDitta"]);
			if (rd["CodGruppo"] != DBNull.Value) obj.CodGruppo = Convert.ToString(rd["CodGruppo"]);
			if (rd["Descrizione"] != DBNull.Value) obj.Descrizione = Convert.ToString(rd["Descrizione"]);
			if (rd["Lettura"] != DBNull.Value) obj.Lettura = Convert.ToString(rd["Lettura"]);
			if (rd["Scrittura"] != DBNull.Value) obj.Scrittura = Convert.ToString(rd["Scrittura"]);
			if (rd["ConservazioneSost"] != DBNull.Value) obj.ConservazioneSost = Convert.ToString(rd["ConservazioneSost"]);
			
			// Rows loaded from the database must be updated, not inserted, by Save.
			obj.IsNew = false;
			
			return obj;
		}

		/// <summary>
		/// Verifica che la stringa di ordinamento contenga solo nomi di colonna con ASC o DESC
		/// </summary>
		/// <param name="ColsOrder">Stringa di ordinamento</param>
		private static string VerificaOrdinamento(string ColsOrder) {
			// Null or empty passes through unchanged, so the caller gets "ORDER BY " with nothing
			// after it and SQL Server rejects the statement. Accepted: comma-separated names of
			// letters, digits, underscore, dot or brackets, each with optional ASC or DESC.
			// Example: "CodGruppo DESC, Descrizione" passes; "CodGruppo; DROP" throws.
			if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*(,\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Stringa di ordinamento non valida");
			return ColsOrder;
		}

		/// <summary>
		/// Restituisce tutti gli oggetti di tipo DirittiGruppiDitta_Temp in un DirittiGruppiDitta_Temp_Collection
		/// </summary>
		public static DirittiGruppiDitta_Temp_Collection GetAllCollection() {
			return GetByDataReader(new SqlCommand("SELECT * FROM DirittiGruppiDitta_Temp "));
		}
		
		/// <summary>
		/// Restituisce tutti gli oggetti di tipo DirittiGruppiDitta_Temp in un DirittiGruppiDitta_Temp_Collection ordinati in base a ColsOrder
		/// </summary>
		/// <param name="ColsOrder">Stringa di ordinamento</param>
		public static DirittiGruppiDitta_Temp_Collection GetAllCollection_Ord(string ColsOrder) {
			// The order string is concatenated into the SQL text, so it must go through
			// VerificaOrdinamento first.
			return GetByDataReader(new SqlCommand("SELECT * FROM DirittiGruppiDitta_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}
		
		/// <summary>
		/// Restituisce tutti gli oggetti di tipo DirittiGruppiDitta_Temp in un DataTable
		/// </summary>
		public static System.Data.DataTable GetAllDatatable() {
			return BranotorSql.ExecuteReader("SELECT * FROM DirittiGruppiDitta_Temp");
		}
		
		/// <summary>
		/// Restituisce tutti gli oggetti di tipo DirittiGruppiDitta_Temp in un DataTable ordinati in base a ColsOrder
		/// </summary>
		/// <param name="ColsOrder">Stringa di ordinamento</param>
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder) {
			return BranotorSql.ExecuteReader("SELECT * FROM DirittiGruppiDitta_Temp ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}

		/// <summary>
		/// Restituisce un'oggetto di tipo DirittiGruppiDitta_Temp_Collection in base al risultato di esecuzione del comando passato in sql.
		/// </summary>
		/// <param name="cmd">Oggetto Command da eseguire</param>
		public static DirittiGruppiDitta_Temp_Collection GetByDataReader(SqlCommand cmd) {
			
			DirittiGruppiDitta_Temp_Collection objLst = new DirittiGruppiDitta_Temp_Collection();
			
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			// The connection is opened before the try, so if Open throws, the finally block
			// doesn't run and the connection isn't disposed here.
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
				// Wrapping keeps the original exception as InnerException, but callers see a plain
				// Exception type.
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
		/// Restituisce un'oggetto di tipo DirittiGruppiDitta_Temp in base al PrimaryKey.
		/// </summary>
		/// <param name="par_instid">Campo da verificare.</param>
		/// <param name="par_CodiceDitta">Campo da verificare.</param>
		/// <param name="par_CodGruppo">Campo da verificare.</param>
		public static DirittiGruppiDitta_Temp GetByPk(
			object par_instid, 
			object par_CodiceDitta, 
			object par_CodGruppo
			) {
			var sa = new DirittiGruppiDitta_Temp_Query();
			sa.AddWhereUguale("instid", par_instid);
			sa.AddWhereUguale("CodiceDitta", par_CodiceDitta);
			sa.AddWhereUguale("CodGruppo", par_CodGruppo);
			var objLst = sa.GetCollection();
			// If more than one row matches, only the first one the server returns is kept; no
			// match gives null.
			if (objLst.Count > 0) return objLst[0];
			return null;
		}

		/// <summary>
		/// Aggiunge i parametri necessari ai metodi di Insert, Update e Delete.
		/// </summary>
		/// <param name="cmd">Command sulla quale aggiungere i parametri</param>
		private void AddParameters(SqlCommand cmd) {

			SqlParameter prm_instid;
			// A null property is sent as DBNull; in the key columns, WHERE col = NULL never
			// matches, so Update or Delete affects 0 rows.
			if (_instid == null) {
				prm_instid = new SqlParameter("@instid",  DBNull.Value);
			} else {
				prm_instid = new SqlParameter("@instid", _instid); 
			}
			prm_instid.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prm_instid);

			SqlParameter prm_CodiceDitta;
			if (_CodiceDitta == null) {
				prm_CodiceDitta = new SqlParameter("@CodiceDitta",  DBNull.Value);
			} else {
				prm_CodiceDitta = new SqlParameter("@CodiceDitta", _CodiceDitta); 
			}
			prm_CodiceDitta.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm_CodiceDitta);

			SqlParameter prm_CodGruppo;
			if (_CodGruppo == null) {
				prm_CodGruppo = new SqlParameter("@CodGruppo",  DBNull.Value);
			} else {
				prm_CodGruppo = new SqlParameter("@CodGruppo", _CodGruppo); 
			}
			prm_CodGruppo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm_CodGruppo);

			SqlParameter prm_Descrizione;
			if (_Descrizione == null) {
				prm_Descrizione = new SqlParameter("@Descrizione",  DBNull.Value);
			} else {
				prm_Descrizione = new SqlParameter("@Descrizione", _Descrizione); 
			}
			prm_Descrizione.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Descrizione);

			SqlParameter prm_Lettura;
			if (_Lettura == null) {
				prm_Lettura = new SqlParameter("@Lettura",  DBNull.Value);
			} else {
				prm_Lettura = new SqlParameter("@Lettura", _Lettura); 
			}
			prm_Lettura.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Lettura);

			SqlParameter prm_Scrittura;
			if (_Scrittura == null) {
				prm_Scrittura = new SqlParameter("@Scrittura",  DBNull.Value);
			} else {
				prm_Scrittura = new SqlParameter("@Scrittura", _Scrittura); 
			}
			prm_Scrittura.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm_Scrittura);

			SqlParameter prm_ConservazioneSost;
			if (_ConservazioneSost == null) {
				prm_ConservazioneSost = new SqlParameter("@ConservazioneSost",  DBNull.Value);
			} else {
				prm_ConservazioneSost = new SqlParameter("@ConservazioneSost", _ConservazioneSost); 
			}
			prm_ConservazioneSost.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prm_ConservazioneSost);

		}
		
		/// <summary>
		/// Restituisce un oggetto SqlCommand contenente l'istruzione SQL di Insert
		/// </summary>
		public SqlCommand GetInsertCommand() {
			Verifica();
			var save = new SqlCommand();

			// The same parameter set is used by Insert and Update; Update simply doesn't use the
			// key parameters in SET.
			AddParameters(save);

			save.CommandText = "INSERT INTO DirittiGruppiDitta_Temp(instid, CodiceDitta, CodGruppo, Descrizione, Lettura, Scrittura, ConservazioneSost) VALUES (@instid, @CodiceDitta, @CodGruppo, @Descrizione, @Lettura, @Scrittura, @ConservazioneSost)";
			return save;
		}
		
		/// <summary>
		/// Salva l'oggetto nel database utilizzando l'istruzione SQL di Insert e restituisce l'ID  della riga inserita
		/// </summary>
		public int Insert() {
			// The return value is the rows-affected count from ExecuteNonQuery, not a generated
			// ID.
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}
		
		
		/// <summary>
		/// Restituisce un oggetto SqlCommand contenente l'istruzione SQL di Update
		/// </summary>
		public SqlCommand GetUpdateCommand() {
			Verifica();
			var save = new SqlCommand();

			AddParameters(save);
			
			// Key columns are only in the WHERE clause, so changing instid, CodiceDitta or
			// CodGruppo retargets the row instead of renaming it.
			save.CommandText = "UPDATE DirittiGruppiDitta_Temp SET Descrizione = @Descrizione,Lettura = @Lettura,Scrittura = @Scrittura,ConservazioneSost = @ConservazioneSost WHERE instid = @instid AND CodiceDitta = @CodiceDitta AND CodGruppo = @CodGruppo";
			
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
			// No Verifica here, so a key value that is too long simply matches no row.
			var save = new SqlCommand();

			SqlParameter prm_instid;
			if (_instid == null) {
				prm_instid = new SqlParameter("@instid",  DBNull.Value);
			} else {
				prm_instid = new SqlParameter("@instid", _instid); 
			}
			prm_instid.SqlDbType = SqlDbType.Int;
			save.Parameters.Add(prm_instid);

			SqlParameter prm_CodiceDitta;
			if (_CodiceDitta == null) {
				prm_CodiceDitta = new SqlParameter("@CodiceDitta",  DBNull.Value);
			} else {
				prm_CodiceDitta = new SqlParameter("@CodiceDitta", _CodiceDitta); 
			}
			prm_CodiceDitta.SqlDbType = SqlDbType.VarChar;
			save.Parameters.Add(prm_CodiceDitta);

			SqlParameter prm_CodGruppo;
			if (_CodGruppo == null) {
				prm_CodGruppo = new SqlParameter("@CodGruppo",  DBNull.Value);
			} else {
				prm_CodGruppo = new SqlParameter("@CodGruppo", _CodGruppo); 
			}
			prm_CodGruppo.SqlDbType = SqlDbType.VarChar;
			save.Parameters.Add(prm_CodGruppo);
						
			save.CommandText = "DELETE DirittiGruppiDitta_Temp WHERE instid = @instid AND CodiceDitta = @CodiceDitta AND CodGruppo = @CodGruppo";
			
			return save;
		}
		
		/// <summary>
		/// Salva l'oggetto nel database utilizzando l'istruzione SQL di Delete e restituisce il numero di righe eliminate
		/// </summary>
		public int Delete() {
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		
		/// <summary>
		/// Salva l'oggetto nel database: se è nuovo lo inserisce altrimenti lo aggiorna.
		/// </summary>
		public void Save( ) {
			// The return value is discarded, so an Update that matched 0 rows passes silently.
			if (this.IsNew) this.Insert(); 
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
			// These limits must match the column sizes; null skips the check and is sent as
			// DBNull.
			if (this._CodiceDitta != null) if (this._CodiceDitta.Length > 15) throw new Exception("Campo CodiceDitta: la lunghezza eccede i 15 caratteri consentiti");
			if (this._CodGruppo != null) if (this._CodGruppo.Length > 50) throw new Exception("Campo CodGruppo: la lunghezza eccede i 50 caratteri consentiti");
			if (this._Descrizione != null) if (this._Descrizione.Length > 200) throw new Exception("Campo Descrizione: la lunghezza eccede i 200 caratteri consentiti");
			if (this._Lettura != null) if (this._Lettura.Length > 1) throw new Exception("Campo Lettura: la lunghezza eccede i 1 caratteri consentiti");
			if (this._Scrittura != null) if (this._Scrittura.Length > 1) throw new Exception("Campo Scrittura: la lunghezza eccede i 1 caratteri consentiti");
			if (this._ConservazioneSost != null) if (this._ConservazioneSost.Length > 1) throw new Exception("Campo ConservazioneSost: la lunghezza eccede i 1 caratteri consentiti");
		}

		public struct Columns {
			public const string instid = "instid";
			public const string CodiceDitta = "CodiceDitta";
			public const string CodGruppo = "CodGruppo";
			public const string Descrizione = "Descrizione";
			public const string Lettura = "Lettura";
			public const string Scrittura = "Scrittura";
			public const string ConservazioneSost = "ConservazioneSost";
		}
		
	}
	
	/// <summary>
	/// Collezione della classe DirittiGruppiDitta_Temp
	/// </summary>
	[Serializable()]
	public class DirittiGruppiDitta_Temp_Collection : List<DirittiGruppiDitta_Temp> {
		
		private int _totaleRighePerPaginazione = 0; 
		
		/// <summary>
		/// Costruttore
		/// </summary>
		public DirittiGruppiDitta_Temp_Collection() {
		}
		
		/// <summary>
		/// Indicazione del numero totale di righe presenti per eseguire la paginazione dei record all'interno di un datagrid
		/// </summary>
		public int TotaleRighePerPaginazione {
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value;}
		}
	}

	/// <summary>
	/// Questa è la classe che gestisce le Select della classe DirittiGruppiDitta_Temp
	/// </summary>
	public class DirittiGruppiDitta_Temp_Query : EntityQuery {

		/// <summary>
		/// Costruttore
		/// </summary>
		public DirittiGruppiDitta_Temp_Query() : base() {
			select = "SELECT * FROM (SELECT * FROM DirittiGruppiDitta_Temp) AS DirittiGruppiDitta_Temp";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM DirittiGruppiDitta_Temp) AS DirittiGruppiDitta_Temp";
			var c = new EntityQuery_ColumnSqlDbType();
			c.Add("instid", SqlDbType.Int); 
			c.Add("CodiceDitta", SqlDbType.VarChar); 
			c.Add("CodGruppo", SqlDbType.VarChar); 
			c.Add("Descrizione", SqlDbType.VarChar); 
			c.Add("Lettura", SqlDbType.VarChar); 
			c.Add("Scrittura", SqlDbType.VarChar); 
			c.Add("ConservazioneSost", SqlDbType.VarChar); 
			ColumnCollectionSqldbtype = c;
		}

		/// <summary>
		/// Resituisce l'oggetto DirittiGruppiDitta_Temp_Collection
		/// </summary>
		public DirittiGruppiDitta_Temp_Collection GetCollection() {
			return DirittiGruppiDitta_Temp.GetByDataReader(GetSqlCommand());
		}
		
		/// <summary>
		/// Resituisce l'oggetto DirittiGruppiDitta_Temp_Collection sottoforma di pagine
		/// </summary>
		/// <param name="numPagina">Numero di pagina da visualizzare</param>
		/// <param name="dimPagina">Dimensione di ciascuna pagina</param>
		/// <param name="ordineGriglia">Ordine di visualizzazione dei dati</param>
		public DirittiGruppiDitta_Temp_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia) {
			return DirittiGruppiDitta_Temp.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
