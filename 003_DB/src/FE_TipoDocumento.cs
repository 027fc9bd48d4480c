using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB {
	/// <summary>
	/// Struttura della tabella FE_TipoDocumento. Associazione documenti.
	/// <para>CodGestionale : "Codice del gestionale, viene memorizzato il codice del tipo documento utilizzato dal gestionale."</para>
	/// </summary>
	public class FE_TipoDocumento : EntityGeneric {
		/// <summary>
		/// Codice del gestionale, viene memorizzato il codice del tipo documento utilizzato dal gestionale.
		/// Campo Primary Key (NOT NULL)
		/// </summary>
		private string _CodGestionale;
		/// <summary>
		/// Codice del tipo di documento della fattura elettronica.
		/// Campo Primary Key (NOT NULL)
		/// </summary>
		private string _CodFE;
		/// <summary>
		/// Codice della categoria di documenti.
		/// </summary>
		private int? _CodiceCategoria;
		/// <summary>
		/// Numero del campo data di documento.
		/// </summary>
		private int? _NumCampoDocData;
		/// <summary>
		/// Numero del campo numero di documento.
		/// </summary>
		private int? _NumCampoDocNum;
		/// <summary>
		/// Numero del campo che individua il tipo di documento.
		/// </summary>
		private int? _NumCampoDocTipo;
		/// <summary>
		/// Numero del campo codice cliente del documento.
		/// </summary>
		private int? _NumCampoDocCliente;
		/// <summary>
		/// Numero del campo ragione sociale del cliente del documento.
		/// </summary>
		private int? _NumCampoDocClienteRagioneSociale;
		/// <summary>
		/// Numero del campo serie del documento.
		/// </summary>
		private int? _NumCampoDocSerie;
		/// <summary>
		/// Codice della cartella di Easy.
		/// </summary>
		private string _idCartellaDocEasy;
		private bool _IsNew;
		/// <summary>
		/// Metodo di caricamento dell'oggetto passando la chiave primaria come parametro.
		/// </summary>
		public static FE_TipoDocumento GetByCodGestionale (string param) {
			FE_TipoDocumento_Query qry = new FE_TipoDocumento_Query();
			qry.AddWhereUguale(FE_TipoDocumento.Columns.CodGestionale, param);
			FE_TipoDocumento_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll[0]; else return null;
		}
		/// <summary>
		/// Codice del gestionale, viene memorizzato il codice del tipo documento utilizzato dal gestionale.
		/// Campo Primary Key (NOT NULL)
		/// </summary>
		public string CodGestionale {
			set {
				_CodGestionale = value;
			}
			get {
				return _CodGestionale;
			}
		}
		/// <summary>
		/// Codice del tipo di documento della fattura elettronica.
		/// Campo Primary Key (NOT NULL)
		/// </summary>
		public string CodFE {
			set {
				_CodFE = value;
			}
			get {
				return _CodFE;
			}
		}
		/// <summary>
		/// Codice della categoria di documenti.
		/// </summary>
		public int? CodiceCategoria {
			set {
				_CodiceCategoria = value;
			}
			get {
				return _CodiceCategoria;
			}
		}
		/// <summary>
		/// Numero del campo data di documento.
		/// </summary>
		public int? NumCampoDocData {
			set {
				_NumCampoDocData = value;
			}
			get {
				return _NumCampoDocData;
			}
		}
		/// <summary>
		/// Numero del campo numero di documento.
		/// </summary>
		public int? NumCampoDocNum {
			set {
				_NumCampoDocNum = value;
			}
			get {
				return _NumCampoDocNum;
			}
		}
		/// <summary>
		/// Numero del campo che individua il tipo di documento.
		/// </summary>
		public int? NumCampoDocTipo {
			set {
				_NumCampoDocTipo = value;
			}
			get {
				return _NumCampoDocTipo;
			}
		}
		/// <summary>
		/// Numero del campo codice cliente del documento.
		/// </summary>
		public int? NumCampoDocCliente {
			set {
				_NumCampoDocCliente = value;
			}
			get {
				return _NumCampoDocCliente;
			}
		}
		/// <summary>
		/// Numero del campo ragione sociale del cliente del documento.
		/// </summary>
		public int? NumCampoDocClienteRagioneSociale {
			set {
				_NumCampoDocClienteRagioneSociale = value;
			}
			get {
				return _NumCampoDocClienteRagioneSociale;
			}
		}
		/// <summary>
		/// Numero del campo serie del documento.
		/// </summary>
		public int? NumCampoDocSerie {
			set {
				_NumCampoDocSerie = value;
			}
			get {
				return _NumCampoDocSerie;
			}
		}
		/// <summary>
		/// Codice della cartella di Easy.
		/// </summary>
		public string idCartellaDocEasy {
			set {
				_idCartellaDocEasy = value;
			}
			get {
				return _idCartellaDocEasy;
			}
		}

		public int NN_CodiceCategoria {
			get {
				// Convert.ToInt32 on a null int? returns 0, so a missing value and a stored 0 both
				// read as 0 here.
				try {	return Convert.ToInt32(_CodiceCategoria);} catch {return 0;}
			}
		}
		public int NN_NumCampoDocData {
			get {
				try {	return Convert.ToInt32(_NumCampoDocData);} catch {return 0;}
			}
		}
		public int NN_NumCampoDocNum {
			get {
				try {	return Convert.ToInt32(_NumCampoDocNum);} catch {return 0;}
			}
		}
		public int NN_NumCampoDocTipo {
			get {
				try {	return Convert.ToInt32(_NumCampoDocTipo);} catch {return 0;}
			}
		}
		public int NN_NumCampoDocCliente {
			get {
				try {	return Convert.ToInt32(_NumCampoDocCliente);} catch {return 0;}
			}
		}
		public int NN_NumCampoDocClienteRagioneSociale {
			get {
				try {	return Convert.ToInt32(_NumCampoDocClienteRagioneSociale);} catch {return 0;}
			}
		}
		public int NN_NumCampoDocSerie {
			get {
				try {	return Convert.ToInt32(_NumCampoDocSerie);} catch {return 0;}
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
		/// CodFE and idCartellaDocEasy start empty rather than null, so an insert that never sets
		/// them writes empty strings, not NULL. CodiceCategoria starts at 0, so it is also never
		/// NULL unless it is set that way.
		/// </summary>
		public FE_TipoDocumento() {
			_IsNew = true;
			_CodFE = "";
			_CodiceCategoria = 0;
			_idCartellaDocEasy = "";
		}

		/// <summary>
		/// Each assignment only runs when the column is not DBNull, so a NULL column leaves the
		/// constructor default in place. A NULL CodFE therefore reads back as an empty string, not
		/// null.
		/// </summary>
		private static FE_TipoDocumento GetByReaderRow(SqlDataReader rd) {
			FE_TipoDocumento obj = new FE_TipoDocumento();
			if (rd[Columns.CodGestionale] != DBNull.Value) obj.CodGestionale = Convert.ToString(rd[Columns.CodGestionale]);
			if (rd[Columns.CodFE] != DBNull.Value) obj.CodFE = Convert.ToString(rd[Columns.CodFE]);
			if (rd[Columns.CodiceCategoria] != DBNull.Value) obj.CodiceCategoria = Convert.ToInt32(rd[Columns.CodiceCategoria]);
			if (rd[Columns.NumCampoDocData] != DBNull.Value) obj.NumCampoDocData = Convert.ToInt32(rd[Columns.NumCampoDocData]);
			if (rd[Columns.NumCampoDocNum] != DBNull.Value) obj.NumCampoDocNum = Convert.ToInt32(rd[Columns.NumCampoDocNum]);
			if (rd[Columns.NumCampoDocTipo] != DBNull.Value) obj.NumCampoDocTipo = Convert.ToInt32(rd[Columns.NumCampoDocTipo]);
			if (rd[Columns.NumCampoDocCliente] != DBNull.Value) obj.NumCampoDocCliente = Convert.ToInt32(rd[Columns.NumCampoDocCliente]);
			if (rd[Columns.NumCampoDocClienteRagioneSociale] != DBNull.Value) obj.NumCampoDocClienteRagioneSociale = Convert.ToInt32(rd[Columns.NumCampoDocClienteRagioneSociale]);
			if (rd[Columns.NumCampoDocSerie] != DBNull.Value) obj.NumCampoDocSerie = Convert.ToInt32(rd[Columns.NumCampoDocSerie]);
			if (rd[Columns.idCartellaDocEasy] != DBNull.Value) obj.idCartellaDocEasy = Convert.ToString(rd[Columns.idCartellaDocEasy]);
			// The reader has already set every property, so the flag is cleared last; this makes
			// Save issue an UPDATE for rows that were loaded from the database.
			obj.IsNew = false;
			return obj;
		}
		/// <summary>
		/// Verifica che l'ordinamento contenga solo nomi di colonna e direzioni.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder) {
			// ORDER BY text cannot be passed as a parameter, so it is checked against the pattern
			// before being concatenated. Only comma-separated names, optionally bracketed or
			// dotted, each followed by an optional ASC or DESC, are allowed through. For example,
			// "CodFE DESC, CodGestionale" passes, and "CodFE; DROP" throws.
			if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
			return ColsOrder;
		}
		/// <summary>
		/// Metodo sovraccaricato che estrae tutte le righe di FE_TipoDocumento in una collection.
		/// </summary>
		public static FE_TipoDocumento_Collection GetAllCollection() {
			return GetByDataReader(new SqlCommand("SELECT * FROM FE_TipoDocumento "));
		}
		public static FE_TipoDocumento_Collection GetAllCollection_Ord(string ColsOrder) {
			// An empty or null order passes the check, but it leaves a bare ORDER BY, which SQL
			// Server rejects.
			return GetByDataReader(new SqlCommand("SELECT * FROM FE_TipoDocumento ORDER BY "+ VerificaOrdinamento(ColsOrder) +" "));
		}
		/// <summary>
		/// Metodo sovraccaricato che estrae tutte le righe di FE_TipoDocumento in un DataTable.
		/// </summary>
		public static DataTable GetAllDatatable() {
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_TipoDocumento");
			return dt;
		}
		public static DataTable GetAllDatatable_Ord(string ColsOrder) {
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_TipoDocumento ORDER BY "+ VerificaOrdinamento(ColsOrder) +" ");
			return dt;
		}
		/// <summary>
		/// Esegue il comando e restituisce la collection corrispondente.
		/// </summary>
		public static FE_TipoDocumento_Collection GetByDataReader(SqlCommand cmd) {
			FE_TipoDocumento_Collection res = new FE_TipoDocumento_Collection();
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
			// Only the first row is checked for totaleRigheQuery, because a paged query repeats
			// the same total on every row.
			bool firstRead = true; // Serve a identificare la prima lettura per prelevare l'eventuale totale righe per la paginazione
			try {
				// If Open throws, the exception comes from outside the try, so neither wrapping
				// nor the finally block runs for it.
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
				// The connection is created and closed here, so each call uses its own connection
				// and the command passed in stays bound to a closed connection afterwards.
				conn.Close();
				conn.Dispose();
			}
			return res;
		}
		/// <summary>
		/// Metodo di caricamento dell'oggetto <see cref="FE_TipoDocumento"/> passando la chiave primaria completa come parametri.
		/// </summary>
		public static FE_TipoDocumento GetByPk(object par_CodGestionale) {
			FE_TipoDocumento_Query qry = new FE_TipoDocumento_Query();
			// This filters on CodGestionale alone, although CodFE is also documented as part of
			// the key; when more than one row matches, the first one returned wins.
			qry.AddWhereUguale(FE_TipoDocumento.Columns.CodGestionale, par_CodGestionale);
			FE_TipoDocumento_Collection coll = qry.GetCollection();
			if (coll.Count > 0) return coll[0]; else return null;
		}
		/// <summary>
		/// Aggiunge i parametri per l'update o insert
		/// </summary>
		private void AddParameters(SqlCommand cmd) {
			SqlParameter prmCodGestionale;
			// A null field is sent as DBNull.Value, because a parameter whose value is null is not
			// sent as SQL NULL.
			if (_CodGestionale == null) {
				prmCodGestionale = new SqlParameter("@CodGestionale", DBNull.Value);
			}
			else {
				prmCodGestionale = new SqlParameter("@CodGestionale", _CodGestionale);
			}
			prmCodGestionale.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodGestionale);
			SqlParameter prmCodFE;
			if (_CodFE == null) {
				prmCodFE = new SqlParameter("@CodFE", DBNull.Value);
			}
			else {
				prmCodFE = new SqlParameter("@CodFE", _CodFE);
			}
			prmCodFE.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodFE);
			SqlParameter prmCodiceCategoria;
			if (_CodiceCategoria == null) {
				prmCodiceCategoria = new SqlParameter("@CodiceCategoria", DBNull.Value);
			}
			else {
				prmCodiceCategoria = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
			}
			prmCodiceCategoria.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prmCodiceCategoria);
			SqlParameter prmNumCampoDocData;
			if (_NumCampoDocData == null) {
				prmNumCampoDocData = new SqlParameter("@NumCampoDocData", DBNull.Value);
			}
			else {
				prmNumCampoDocData = new SqlParameter("@NumCampoDocData", _NumCampoDocData);
			}
			prmNumCampoDocData.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prmNumCampoDocData);
			SqlParameter prmNumCampoDocNum;
			if (_NumCampoDocNum == null) {
				prmNumCampoDocNum = new SqlParameter("@NumCampoDocNum", DBNull.Value);
			}
			else {
				prmNumCampoDocNum = new SqlParameter("@NumCampoDocNum", _NumCampoDocNum);
			}
			prmNumCampoDocNum.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prmNumCampoDocNum);
			SqlParameter prmNumCampoDocTipo;
			if (_NumCampoDocTipo == null) {
				prmNumCampoDocTipo = new SqlParameter("@NumCampoDocTipo", DBNull.Value);
			}
			else {
				prmNumCampoDocTipo = new SqlParameter("@NumCampoDocTipo", _NumCampoDocTipo);
			}
			prmNumCampoDocTipo.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prmNumCampoDocTipo);
			SqlParameter prmNumCampoDocCliente;
			if (_NumCampoDocCliente == null) {
				prmNumCampoDocCliente = new SqlParameter("@NumCampoDocCliente", DBNull.Value);
			}
			else {
				prmNumCampoDocCliente = new SqlParameter("@NumCampoDocCliente", _NumCampoDocCliente);
			}
			prmNumCampoDocCliente.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prmNumCampoDocCliente);
			SqlParameter prmNumCampoDocClienteRagioneSociale;
			if (_NumCampoDocClienteRagioneSociale == null) {
				prmNumCampoDocClienteRagioneSociale = new SqlParameter("@NumCampoDocClienteRagioneSociale", DBNull.Value);
			}
			else {
				prmNumCampoDocClienteRagioneSociale = new SqlParameter("@NumCampoDocClienteRagioneSociale", _NumCampoDocClienteRagioneSociale);
			}
			prmNumCampoDocClienteRagioneSociale.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prmNumCampoDocClienteRagioneSociale);
			SqlParameter prmNumCampoDocSerie;
			if (_NumCampoDocSerie == null) {
				prmNumCampoDocSerie = new SqlParameter("@NumCampoDocSerie", DBNull.Value);
			}
			else {
				prmNumCampoDocSerie = new SqlParameter("@NumCampoDocSerie", _NumCampoDocSerie);
			}
			prmNumCampoDocSerie.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prmNumCampoDocSerie);
			SqlParameter prmidCartellaDocEasy;
			if (_idCartellaDocEasy == null) {
				prmidCartellaDocEasy = new SqlParameter("@idCartellaDocEasy", DBNull.Value);
			}
			else {
				prmidCartellaDocEasy = new SqlParameter("@idCartellaDocEasy", _idCartellaDocEasy);
			}
			prmidCartellaDocEasy.SqlDbType = SqlDbType.NVarChar;
			cmd.Parameters.Add(prmidCartellaDocEasy);
		}
		/// <summary>
		/// Restituisce il comando di Insert
		/// </summary>
		public SqlCommand GetInsertCommand() {
			// Length limits are checked before the command is built, so an oversized value throws
			// before any database round trip.
			Verifica();
			SqlCommand cmd = new SqlCommand();

			AddParameters(cmd);
			
			// The column list and the VALUES list must stay in the same order, because the two are
			// paired by position.
			cmd.CommandText = "INSERT INTO FE_TipoDocumento(" + 
			"CodGestionale, CodFE, CodiceCategoria, NumCampoDocData, NumCampoDocNum, NumCampoDocTipo, NumCampoDocCliente, NumCampoDocClienteRagioneSociale, NumCampoDocSerie, idCartellaDocEasy) " +
			"VALUES (@CodGestionale, @CodFE, @CodiceCategoria, @NumCampoDocData, @NumCampoDocNum, @NumCampoDocTipo, @NumCampoDocCliente, @NumCampoDocClienteRagioneSociale, @NumCampoDocSerie, @idCartellaDocEasy)";
			return cmd;
		}
		/// <summary>
		/// Esegue l'insert dei valori correnti dell'oggetto nella tabella FE_TipoDocumento restituendo il 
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
			
			// CodGestionale is bound only in the WHERE clause, so this command can never change
			// the key itself; changing the key needs a Delete followed by an Insert.
			cmd.CommandText = "UPDATE FE_TipoDocumento SET " +
			"CodFE = @CodFE," +
			"CodiceCategoria = @CodiceCategoria," +
			"NumCampoDocData = @NumCampoDocData," +
			"NumCampoDocNum = @NumCampoDocNum," +
			"NumCampoDocTipo = @NumCampoDocTipo," +
			"NumCampoDocCliente = @NumCampoDocCliente," +
			"NumCampoDocClienteRagioneSociale = @NumCampoDocClienteRagioneSociale," +
			"NumCampoDocSerie = @NumCampoDocSerie," +
			"idCartellaDocEasy = @idCartellaDocEasy" +
			" WHERE CodGestionale = @CodGestionale";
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
			
			SqlParameter prmCodGestionale;
			if (_CodGestionale == null) {
				prmCodGestionale = new SqlParameter("@CodGestionale", DBNull.Value);
			}
			else {
				prmCodGestionale = new SqlParameter("@CodGestionale", _CodGestionale);
			}
			prmCodGestionale.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodGestionale);
	
			cmd.CommandText = "DELETE FE_TipoDocumento WHERE CodGestionale = @CodGestionale";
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
			// After a successful insert IsNew is cleared, so a later Save on the same object
			// issues an UPDATE.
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
			// Null and empty strings skip the check; only values that are present are limited to
			// the column widths, which are 10, 4 and 500 for the three checked fields.
			if (!string.IsNullOrEmpty(_CodGestionale))
				if (_CodGestionale.Length > 10)
					throw new Exception("Campo CodGestionale: la lunghezza eccede i 10 caratteri consentiti");
			if (!string.IsNullOrEmpty(_CodFE))
				if (_CodFE.Length > 4)
					throw new Exception("Campo CodFE: la lunghezza eccede i 4 caratteri consentiti");
			if (!string.IsNullOrEmpty(_idCartellaDocEasy))
				if (_idCartellaDocEasy.Length > 500)
					throw new Exception("Campo idCartellaDocEasy: la lunghezza eccede i 500 caratteri consentiti");
		}
		/// <summary>
		/// Restituisce la lunghezza massima del campo specificato.
		/// </summary>
		public static int GetLength(string campo) {
			// Returns -1 for any column that is not a string, including all the int columns.
			if (campo == Columns.CodGestionale) {
				return 10;
			} else if (campo == Columns.CodFE) {
				return 4;
			} else if (campo == Columns.idCartellaDocEasy) {
				return 500;
			}
			else return -1;
		}
		/// <summary>
		/// I campi della tabella FE_TipoDocumento
		/// </summary>
		public struct Columns {
			/// <summary>
			/// "Campo CodGestionale"
			/// </summary>
			public const string CodGestionale = "CodGestionale";
			/// <summary>
			/// "Campo CodFE"
			/// </summary>
			public const string CodFE = "CodFE";
			/// <summary>
			/// "Campo CodiceCategoria"
			/// </summary>
			public const string CodiceCategoria = "CodiceCategoria";
			/// <summary>
			/// "Campo NumCampoDocData"
			/// </summary>
			public const string NumCampoDocData = "NumCampoDocData";
			/// <summary>
			/// "Campo NumCampoDocNum"
			/// </summary>
			public const string NumCampoDocNum = "NumCampoDocNum";
			/// <summary>
			/// "Campo NumCampoDocTipo"
			/// </summary>
			public const string NumCampoDocTipo = "NumCampoDocTipo";
			/// <summary>
			/// "Campo NumCampoDocCliente"
			/// </summary>
			public const string NumCampoDocCliente = "NumCampoDocCliente";
			/// <summary>
			/// "Campo NumCampoDocClienteRagioneSociale"
			/// </summary>
			public const string NumCampoDocClienteRagioneSociale = "NumCampoDocClienteRagioneSociale";
			/// <summary>
			/// "Campo NumCampoDocSerie"
			/// </summary>
			public const string NumCampoDocSerie = "NumCampoDocSerie";
			/// <summary>
			/// "Campo idCartellaDocEasy"
			/// </summary>
			public const string idCartellaDocEasy = "idCartellaDocEasy";
		}

	}
}
