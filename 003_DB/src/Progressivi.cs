using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	#region  Progressivi_Validation
    public class Progressivi_Validation
    {
        public Progressivi_Validation()
        {
        }
    }
	#endregion

	#region  Progressivi
    /// <summary>
    /// One counter row per Tipologia and Codice pair. Progressivo holds the last number handed out
    /// for that pair.
    /// </summary>
    public class Progressivi : EntityGeneric
    {
		/// <summary>
		/// Proprietà <see cref="Tipologia"/>
		/// </summary> 
		private string _Tipologia;
		/// <summary>
		/// Proprietà <see cref="Codice"/>
		/// </summary> 
		private Nullable<int> _Codice;
		/// <summary>
		/// Proprietà <see cref="Progressivo"/>
		/// </summary> 
		private Nullable<int> _Progressivo;
		/// <summary>
		/// Indica se l'oggetto proviene dalla base dati oppure è stato prodotto in memoria
		/// </summary>
		private bool _IsNew;
		/// <summary>
		/// Mappa la colonna "Tipologia" 
		/// </summary>
		public string Tipologia
		{
			get { return _Tipologia; }
			set { _Tipologia = value; }
		}
		/// <summary>
		/// Mappa la colonna "Codice" 
		/// </summary>
		public Nullable<int> Codice
		{
			get { return _Codice; }
			set { _Codice = value; }
		}
		/// <summary>
		/// Mappa la colonna "Progressivo" 
		/// </summary>
		public Nullable<int> Progressivo
		{
			get { return _Progressivo; }
			set { _Progressivo = value; }
		}
		/// <summary>
		/// Restituisce un valore intero che corrisponde alla proprietà Codice se 
		/// non null, altrimento restituisce 0
		/// </summary>
		public int NN_Codice
		{
			get
			{
                // Convert.ToInt32 on a boxed null int? returns 0, so the catch only covers
                // conversion failures.
                try
                {
                    return Convert.ToInt32(_Codice);
                }
                catch
                {
                    return 0;
                }
			}
		}
		/// <summary>
		/// Restituisce un valore intero che corrisponde alla proprietà Progressivo se 
		/// non null, altrimento restituisce 0
		/// </summary>
		public int NN_Progressivo
		{
			get
			{
                try
                {
                    return Convert.ToInt32(_Progressivo);
                }
                catch
                {
                    return 0;
                }
			}
		}
		/// <summary>
		/// Indica se l'oggetto proviene dalla base dati (quindi e' gia' in memoria) oppure 
		/// e' stato generato. Utile per stabilire se al momento del salvataggio, occorre fare
		/// una insert o una update
		/// </summary>
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}
		/// <summary>
		/// Costruttore di nuovi oggetti che setta lo stato _IsNew
		/// </summary>
		public Progressivi()
		{
			// A new counter starts at 0, so the first value handed out after Insert and one
			// increment is 1.
			_IsNew = true;
			_Progressivo = 0;
		}
		/// <summary>
		/// Dato un data reader, assegna i valori
		/// </summary>
		/// <param name="rd">Data reader da leggere</param>
		/// <returns>Un nuovo oggetto Progressivi</returns>
		private static Progressivi GetByReaderRow(SqlDataReader rd)
		{
			Progressivi rec = new Progressivi();
        	if(rd["Tipologia"] != System.DBNull.Value) rec.Tipologia = Convert.ToString(rd["Tipologia"]);
        	if(rd["Codice"] != System.DBNull.Value) rec.Codice = Convert.ToInt32(rd["Codice"]);
        	if(rd["Progressivo"] != System.DBNull.Value) rec.Progressivo = Convert.ToInt32(rd["Progressivo"]);
			// Rows read from the database are marked as existing, so Save issues an UPDATE rather
			// than an INSERT.
			rec.IsNew = false;
			return rec;
		}
		/// <summary>
		/// Controlla che l'elenco delle colonne di ordinamento contenga solo nomi di colonna
		/// con eventuale ASC o DESC
		/// </summary>
		/// <param name="ColsOrder">Elenco delle colonne di ordinamento</param>
		/// <returns>L'elenco passato</returns>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			// ORDER BY text is concatenated into SQL, so it may only hold identifiers, dots and
			// brackets, each optionally followed by ASC or DESC. For example, "Codice DESC,
			// Tipologia" passes. Null or empty passes through unchecked and leaves a bare ORDER
			// BY, which fails on the server.
			if (!String.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*(,\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Elenco delle colonne di ordinamento non valido");
			return ColsOrder;
		}
		/// <summary>
		/// Restituisce l'insieme di tutti i record
		/// </summary>
		/// <returns>Collection di Progressivi</returns>
		public static Progressivi_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM Progressivi "));
		}
		/// <summary>
		/// Restituisce l'insieme di tutti i record ordinando sui campi passati
		/// </summary>
		/// <param name="ColsOrder">Elenco delle colonne di ordinamento</param>
		/// <returns>Collection di Progressivi</returns>
		public static Progressivi_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM Progressivi ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}
		/// <summary>
		/// Restituisce un dataset di tutti i record
		/// </summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetAllDatatable()
		{
			System.Data.DataTable dataTable;
			dataTable = TnetSql.ExecuteReader("SELECT * FROM Progressivi");
			return dataTable;
		}
		/// <summary>
		/// Restituisce un dataset di tutti i record ordinando sui campi passati
		/// </summary>
		/// <param name="ColsOrder">Elenco delle colonne di ordinamento</param>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			System.Data.DataTable dataTable;
			dataTable = TnetSql.ExecuteReader("SELECT * FROM Progressivi ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
			return dataTable;
		}
		/// <summary>
		/// Dato un comando sql ne effettua una execute reader
		/// restituendo una collection di oggetti Progressivi
		/// </summary>
		/// <param name="cmd">Comando sql di tipo select</param>
		/// <returns>Collection di Progressivi</returns>
		public static Progressivi_Collection GetByDataReader(SqlCommand cmd)
		{
			// The caller's command is bound to a new connection that is opened here and closed in
			// finally; any connection already set on cmd is replaced.
			Progressivi_Collection coll = new Progressivi_Collection();
			SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
			bool booPrimaRigaLetta = true;
			try
			{
                rd = cmd.ExecuteReader();
                while (rd.Read())
                                {
                        if (booPrimaRigaLetta)
                        {
                            booPrimaRigaLetta = false;
                            try
                            {
                                // Paged queries carry a totaleRigheQuery column with the total row
                                // count. It is read from the first row only. For unpaged queries
                                // the column is absent, the exception is swallowed, and the total
                                // stays 0.
                                coll.TotaleRighePerPaginazione = (Int32)rd["totaleRigheQuery"];
                            }
                            catch {}
                        }
                        coll.Add(GetByReaderRow(rd));
                }
			}
			catch (SqlException se)
			{
				// Every failure, SqlException included, is rethrown as a plain Exception with the
				// original as InnerException.
				throw new Exception(se.Message, se);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				if (rd != null && !rd.IsClosed) rd.Close();
				conn.Close(); conn.Dispose();
				}
			return coll;
		}
		/// <summary>
		/// Restituisce una istanza di Progressivi a fronte dei valori di chiave
		/// </summary>
		/// <param name="par_Tipologia">Parametro di tipo string che corrisponde al campo Tipologia. </param>
		/// <param name="par_Codice">Parametro di tipo int che corrisponde al campo Codice. </param>
		/// <returns>Istanza di  Progressivi</returns>
		public static Progressivi GetByPk(object par_Tipologia, object par_Codice)
		{
			// Both filters are equality matches. If more than one row matches, only the first is
			// returned; null means no row.
			Progressivi_Query q = new Progressivi_Query();
			q.AddWhereUguale("Tipologia", par_Tipologia);
			q.AddWhereUguale("Codice", par_Codice);
			Progressivi_Collection coll = q.GetCollection();
			if (coll.Count > 0)
				return coll[0];
			else 
				return null;
		}
		/// <summary>
		/// Restituisce un comando Sql pre-parametrizzato con i campi della classe.
		/// Utilizzato dalle routine di insert e update
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
		SqlParameter p;
		// Null fields are sent as DBNull with an explicit type, because a null parameter value
		// would otherwise be omitted.
		if (_Tipologia == null)
		{
			p = new SqlParameter("@Tipologia", System.DBNull.Value);
		}
		else
		{
			p = new SqlParameter("@Tipologia", _Tipologia);
		}
		 p.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(p);
		if (!_Codice.HasValue)
		{
			p = new SqlParameter("@Codice", System.DBNull.Value);
		}
		else
		{
			p = new SqlParameter("@Codice", _Codice);
		}
		 p.SqlDbType = System.Data.SqlDbType.Int;
		cmd.Parameters.Add(p);
		if (!_Progressivo.HasValue)
		{
			p = new SqlParameter("@Progressivo", System.DBNull.Value);
		}
		else
		{
			p = new SqlParameter("@Progressivo", _Progressivo);
		}
		 p.SqlDbType = System.Data.SqlDbType.Int;
		cmd.Parameters.Add(p);
		}
		/// <summary>
		/// Restituisce un comando insert pronto per l'esecuzione. Utile se si vuole utilizzare Linq o altri ORM
		/// </summary>
		/// <returns>Sql Command</returns>
		public SqlCommand GetInsertCommand()
		{
			// Verifica throws before the command is built when Tipologia is longer than 2
			// characters.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO Progressivi" +
				            "(Tipologia, Codice, Progressivo)" +
				            " VALUES (@Tipologia, @Codice, @Progressivo)";
			return cmd;
		}
		/// <summary>
		/// Inserts a new record of type Progressivi
		/// </summary>
		/// <returns>Number of records inserted</returns>
		public int Insert()
		{
			return TnetSql.ExecuteNonQuery(GetInsertCommand());
		}
		/// <summary>
		/// Restituisce un comando update pronto per l'esecuzione. Utile se si vuole utilizzare Linq o altri ORM
		/// </summary>
		/// <returns>Sql Command</returns>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Only Progressivo is updated. Tipologia and Codice act as the key and are never
			// changed through this command.
			cmd.CommandText = "UPDATE Progressivi" +
					" SET Progressivo = @Progressivo" +
				    "  WHERE Tipologia = @Tipologia AND Codice = @Codice";
			return cmd;
		}
		/// <summary>
		/// Updates a record of type Progressivi
		/// </summary>
		/// <returns>Number of records updated</returns>
		public int Update()
		{
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());
		}
		/// <summary>
		/// Restituisce un comando delete pronto per l'esecuzione. Utile se si vuole utilizzare Linq o altri ORM
		/// </summary>
		/// <returns>Sql Command</returns>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter p;
			if (_Tipologia == null)
			{
				p = new SqlParameter("@Tipologia", System.DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Tipologia", _Tipologia);
			}
		 	p.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(p);
			if (!_Codice.HasValue)
			{
				p = new SqlParameter("@Codice", System.DBNull.Value);
			}
			else
			{
				p = new SqlParameter("@Codice", _Codice);
			}
		 	p.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(p);
			cmd.CommandText = "DELETE Progressivi" +
				        "  WHERE Tipologia = @Tipologia AND Codice = @Codice";
			return cmd;
		}
		/// <summary>
		/// Deletes a record of type Progressivi
		/// </summary>
		/// <returns>Number of records deleted</returns>
		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(GetDeleteCommand());
		}
		/// <summary>
		/// Salva un record su database. Nel caso in cui il record non esista, ne fa una insert,
		/// altrimenti fa una update.
		/// Utile se non si vuole gestire in modo esplicito i casi di insert e update
		/// </summary>
		public void Save()
		{
			if (IsNew)
			{
				Insert();
				IsNew = false;
			}
			else
				Update();
		}
		/// <summary>
		/// Restituisce un comando sql che effettua il salvataggio a fronte dello stato interno del
		/// record. Se IsNew, allora restituisce una insert command, altrimenti restituisce 
		/// una update command.
		/// </summary>
		/// <returns>SqlCommand pronto per l'esecuzione</returns>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}
		private void Verifica()
		{

			// The 2-character limit matches GetLength. Null or empty values are not checked here.
			if (!String.IsNullOrEmpty(_Tipologia)) if (_Tipologia.Length > 2) throw new Exception("Campo Tipologia: la lunghezza eccede i 2 caratteri consentiti");
		}
		/// <summary>
		/// Struttura di stringhe che rappresentano i nomi delle
		/// colonne. Utile per GetLenght, ad esempio.
		/// Vedi <see cref="GetLength"/>
		/// </summary>
		public struct Columns
		{
			public const string Tipologia = @"Tipologia";
			public const string Codice = @"Codice";
			public const string Progressivo = @"Progressivo";
		}
		/// <summary>
		/// Restituisce la dimensione massima di un campo dato il nome
		/// </summary>
		/// <returns>-1 se il campo non e' stringa, non e' stato trovato, oppure e' max. Altrimenti un intero</returns>
		public static int GetLength(string campo)
		{
			switch (campo)
			{
			case "Tipologia": return 2;
			default: return -1;
			}
		}
		/// <summary>
		/// Funzione centralizzata per eliminare il progressivo della categoria conservazione.
		/// </summary>
		public static SqlCommand EliminaProgressivo(Utility.ClsStrutture.enumTipologiaProgressivo enumTipologiaProgressivo, int codice)
		{
            // Only RegistroInformatico and RegistroGiornalieroTemplate map to a code. Any other
            // value leaves tipologia empty, so the DELETE matches Tipologia = ''.
            string tipologia = string.Empty;

            if (enumTipologiaProgressivo == Utility.ClsStrutture.enumTipologiaProgressivo.RegistroInformatico)
            {
                tipologia = "RC";
            }
            else if (enumTipologiaProgressivo == Utility.ClsStrutture.enumTipologiaProgressivo.RegistroGiornalieroTemplate)
            {
                tipologia = "RT";
            }

			// Built by concatenation, not parameters. Tipologia comes only from the fixed codes
			// above and codice is an int. The command has no connection; the caller must supply
			// one and execute it.
			string query = string.Concat("DELETE FROM Progressivi WHERE Tipologia='", tipologia, "' AND Codice=", codice);   
			SqlCommand cmd = new SqlCommand(query);
			return cmd;
		}
		/// <summary>
		/// Restituisce una istanza di Progressivi a fronte della tipologia
		/// </summary>
		/// <param name="par_Tipologia">Parametro di tipo string che corrisponde al campo Tipologia. </param>
		/// <returns>Istanza di Progressivi o null</returns>
		public static Progressivi GetByTipologia(object par_Tipologia)
		{
			// Returns the first row with that Tipologia regardless of Codice, so it is meaningful
			// only for types kept as a single row.
			Progressivi_Query q = new Progressivi_Query();
			q.AddWhereUguale("Tipologia", par_Tipologia);
			Progressivi_Collection coll = q.GetCollection();
			if (coll.Count > 0)
				return coll[0];
			else
				return null;
		}
        /// <summary>
        /// Increments the counter for the type and returns the new value in iProgressivo. Returns
        /// false only on an exception, with the details in errore. A missing counter still returns
        /// true, leaves iProgressivo at 0 and puts a message in errore, so callers must check
        /// errore as well.
        /// </summary>
        public static bool TrovaProgressivo(Utility.ClsStrutture.enumTipologiaProgressivo tipoProgressivo, int? codice, out int iProgressivo, out string errore)
        {
            iProgressivo = 0;
            errore = string.Empty;

            try
            {
                #region  Definisce la tipologia per la ricerca del progressivo.

                string tipologia = string.Empty;

                // These codes must match the Tipologia values stored in Progressivi and the ones
                // used by EliminaProgressivo. An unlisted type leaves tipologia empty.
                switch (tipoProgressivo)
                {
                    case Utility.ClsStrutture.enumTipologiaProgressivo.Template:
                        tipologia = "T";
                        break;

                    case Utility.ClsStrutture.enumTipologiaProgressivo.RegistroGiornalieroTemplate:
                        tipologia = "RT";
                        break;

                    case Utility.ClsStrutture.enumTipologiaProgressivo.Categoria:
                        tipologia = "C";
                        break;

                    case Utility.ClsStrutture.enumTipologiaProgressivo.RegistroInformatico:
                        tipologia = "RC";
                        break;

                    case Utility.ClsStrutture.enumTipologiaProgressivo.Fascicolo:
                        tipologia = "F";
                        break;

                    case Utility.ClsStrutture.enumTipologiaProgressivo.Backup:
                        tipologia = "B";
                        break;

                    case Utility.ClsStrutture.enumTipologiaProgressivo.Lotti_FheA:
                        tipologia = "L";
                        break;

                    default:
                        break;
                }

                #endregion

                Progressivi rec = Progressivi.GetByTipologia(tipologia);

                // Per-category registers keep one counter per Codice, so they are looked up by
                // full key. All other types use the single row for the Tipologia, and codice is
                // ignored.
                if (tipoProgressivo == Utility.ClsStrutture.enumTipologiaProgressivo.RegistroInformatico)
                {
                    rec = Progressivi.GetByPk(tipologia, codice);
                }
                else if (tipoProgressivo == Utility.ClsStrutture.enumTipologiaProgressivo.RegistroGiornalieroTemplate)
                {
                    rec = Progressivi.GetByPk(tipologia, codice);
                }

                object nuovoProgressivo = null;
                if (rec != null)
                {
                    // The counter is incremented on the server and read back in the same
                    // transaction, which holds the row lock until both are done, so each caller
                    // receives its own number.
                    SqlCommand cmdIncremento = new SqlCommand();
                    rec.AddParameters(cmdIncremento);
                    cmdIncremento.CommandText = "UPDATE Progressivi" +
                        " SET Progressivo = Progressivo + 1" +
                        "  WHERE Tipologia = @Tipologia AND Codice = @Codice" +
                        " SELECT Progressivo FROM Progressivi WHERE Tipologia = @Tipologia AND Codice = @Codice";
                    nuovoProgressivo = TnetSql.ExecuteScalar(cmdIncremento);
                }

                rec = null;
                // The row is read back after the update; the value returned by the update itself
                // takes precedence when present.
                // The type-only lookup is repeated before the key lookup that overrides it.
                rec = Progressivi.GetByTipologia(tipologia);

                if (tipoProgressivo == Utility.ClsStrutture.enumTipologiaProgressivo.RegistroInformatico)
                {
                    rec = Progressivi.GetByPk(tipologia, codice);
                }
                else if (tipoProgressivo == Utility.ClsStrutture.enumTipologiaProgressivo.RegistroGiornalieroTemplate)
                {
                    rec = Progressivi.GetByPk(tipologia, codice);
                }

                if (rec != null)
                {
                    iProgressivo = (nuovoProgressivo != null && nuovoProgressivo != System.DBNull.Value) ? Convert.ToInt32(nuovoProgressivo) : Convert.ToInt32(rec.Progressivo);
                }
                else
                {
                    // Each type gets its own message explaining why no counter row exists.
                    // Unlisted types leave errore empty.
                    switch (tipoProgressivo)
                    {
                        case Utility.ClsStrutture.enumTipologiaProgressivo.Template:
                            errore = "Il progressivo per le tabelle di base non è stato inizializzato!";
                            break;

                        case Utility.ClsStrutture.enumTipologiaProgressivo.RegistroGiornalieroTemplate:
                            errore = "Il progressivo per i record tabella di base non esiste. La categoria potrebbe essere stata cancellata dal sistema!";
                            break;

                        case Utility.ClsStrutture.enumTipologiaProgressivo.Categoria:
                            errore = "Il progressivo per le categorie non è stato inizializzato!";
                            break;

                        case Utility.ClsStrutture.enumTipologiaProgressivo.RegistroInformatico:
                            errore = "Il progressivo per i record categoria non esiste. La categoria potrebbe essere stata cancellata dal sistema!";
                            break;

                        case Utility.ClsStrutture.enumTipologiaProgressivo.Fascicolo:
                            errore = "Il progressivo per i fascicoli non è stato inizializzato!";
                            break;

                        case Utility.ClsStrutture.enumTipologiaProgressivo.Backup:
                            errore = "Il progressivo per la tabella di mappatura file archiviati da gestionale non è stato inizializzato!";
                            break;

                        case Utility.ClsStrutture.enumTipologiaProgressivo.Lotti_FheA:
                            errore = "Il progressivo per il codice lotto non è stato inizializzato!";
                            break;

                        default:
                            break;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                errore = "Si è verificata la seguente eccezione nella routine di ricerca progressivo: " + ex.ToString();
                return false;
            }
        }
	}
	#endregion

	#region  Progressivi_Collection
	/// <summary>
	/// Collection di oggetti di tipo Progressivi.
	/// </summary>
	[Serializable()] public class Progressivi_Collection :  List<Progressivi> 
	{
		#region  Variabili locali
        private int _totaleRighePerPaginazione = 0;
		#endregion

		#region  Costruttori
		public Progressivi_Collection() {}
		#endregion

		#region Metodi
        /// <summary>
        /// Total row count across all pages as reported by a paged query; it stays 0 for unpaged
        /// reads.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
		#endregion
	}
	#endregion

	#region  Query
	public class Progressivi_Query : EntityQuery
	{

		public Progressivi_Query()
		{
			// The table is wrapped in a derived table aliased with its own name, so filters and
			// paging added by EntityQuery can refer to it as Progressivi.
			select = "SELECT * FROM (SELECT * FROM Progressivi) AS Progressivi";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Progressivi) AS Progressivi";
		EntityQuery_ColumnSqlDbType colSqlDbType = new EntityQuery_ColumnSqlDbType();
		colSqlDbType.Add("Tipologia", System.Data.SqlDbType.VarChar);
		colSqlDbType.Add("Codice", System.Data.SqlDbType.Int);
		colSqlDbType.Add("Progressivo", System.Data.SqlDbType.Int);
		ColumnCollectionSqldbtype = colSqlDbType;
		}
		public Progressivi_Collection GetCollection()
		{
			return Progressivi.GetByDataReader(GetSqlCommand());
		}
		public Progressivi_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
		{
			return Progressivi.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
}
	#endregion

}
