using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Utility;
namespace DB
{
	/// <summary>
	/// Rights of one user group on one company. The key is CodiceDitta plus CodGruppo. Lettura,
	/// Scrittura and ConservazioneSost hold one-character flags that the queries compare with "S"
	/// and "N".
	/// </summary>
	public class DirittiGruppiDitta : EntityGeneric 
	{
		
		#region "Fields"
		
    	
        private string _CodiceDitta;
        
    	
        private string _CodGruppo;
        
		
    	
        private string _Lettura;
        
		
    	
        private string _Scrittura;
        
		
    	
        private string _ConservazioneSost;
        
        private bool _IsNew;
		
        #endregion //Fields
        
        #region "Properties" 
        
            public string CodiceDitta
            {
                get { return _CodiceDitta; }
                set { _CodiceDitta = value; }
            }
        
            public string CodGruppo
            {
                get { return _CodGruppo; }
                set { _CodGruppo = value; }
            }
        
            public string Lettura
            {
                get { return _Lettura; }
                set { _Lettura = value; }
            }
        
            public string Scrittura
            {
                get { return _Scrittura; }
                set { _Scrittura = value; }
            }
        
            public string ConservazioneSost
            {
                get { return _ConservazioneSost; }
                set { _ConservazioneSost = value; }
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
        
        public DirittiGruppiDitta() 
		{
            // A new rights row grants read and write by default, but not ConservazioneSost.
            _IsNew = true;
            _Lettura = "S";
            _Scrittura = "S";
			_ConservazioneSost = "N";
        }
        
        #endregion //Constructors
        #region "Metodi Statici"
        
        /// <summary>
        /// Ritorna i permessi indiretti dalla tabella base
        /// </summary>
        public static DataTable GetPermessoIndirettoTabBase(string sql)
        {
            // The given sql runs unchanged. Any error returns null instead of a table, so null
            // means failure and an empty table means no rows.
            try
            {
                return BranotorSql.ExecuteReader(sql);
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// Ritorna il SqlCommand contenente la Delete di tutti i diritti della ditta
        /// </summary>
        public static SqlCommand GetDeleteCommand(string nomeDitta)
        {

            SqlCommand cmd = new SqlCommand();
            // Removes the rights of every group on the company. A null name is sent as NULL, and
            // "= NULL" matches no row.
            SqlParameter parCodiceDitta = (nomeDitta == null) ? new SqlParameter("@CodiceDitta", DBNull.Value) : new SqlParameter("@CodiceDitta", nomeDitta);
            parCodiceDitta.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(parCodiceDitta);
            cmd.CommandText = "DELETE DirittiGruppiDitta WHERE CodiceDitta = @CodiceDitta";
            return cmd;
        }

        /// <summary>
        /// Ritorna i permessi associati al campo strGruppi
        /// </summary>
        /// <param name="strGruppi">Elenco dei gruppi separati da virgola</param>
        public static DataTable GetByGruppi_Permessi(string strGruppi,string codiceDitta)
        {
            // For each comma-separated item, one leading and one trailing apostrophe are removed,
            // inner apostrophes are doubled, and the item is quoted again. Both "A,B" and
            // "'A','B'" become 'A','B'. A space after a comma stays inside the item, so " 'B'"
            // keeps its apostrophes as part of the value.
            string[] array = strGruppi.Split(new char[] { ',' });
            for (int i = 0; i < array.Length; i++)
            {
                string gruppo = array[i];
                if (gruppo.StartsWith("'"))
                 gruppo = gruppo.Substring(1);
                if (gruppo.EndsWith("'"))
                 gruppo = gruppo.Substring(0, gruppo.Length - 1);
                array[i] = "'" + EscapeSql(gruppo) + "'";
            }
            strGruppi = string.Join(",", array);
            // Rows with both flags set to N are left out. Sorting Scrittura DESC puts 'S' before
            // 'N', so row 0 has write access whenever any of the groups grants it.
            string _qry = "SELECT Lettura,Scrittura " +
             "FROM DirittiGruppiDitta " +
              "WHERE CodGruppo IN (" + strGruppi + "" +
                        ")  AND CodiceDitta='" + EscapeSql(codiceDitta) +
                        "'  AND NOT (Lettura='N' AND Scrittura='N') " +
             "ORDER BY Scrittura DESC";

            return BranotorSql.ExecuteReader(_qry);
        }

        /// <summary>
        /// Ritorna a seconda del login utente e della dittà se il richiamante ha i permessi per
        /// conservare la sostituzione.
        /// </summary>
        public static bool GetConservazioneSost(string strUtente,string codiceDitta)
        {
            // Joins login to its groups through Gruppi_AssociazioneUtenti and Utenti. One group
            // with ConservazioneSost='S' on the company is enough.
            string sql = 
                "SELECT " +
                "    ConservazioneSost " +
                " FROM DirittiGruppiDitta " +
                "INNER JOIN " +
                "  Gruppi_AssociazioneUtenti " +
                "  ON DirittiGruppiDitta.CodGruppo = Gruppi_AssociazioneUtenti.CodGruppo " +
                "  INNER JOIN Utenti ON " +
                " Gruppi_AssociazioneUtenti.Utente = Utenti.Login " +
                "WHERE Utenti.Login ='" + EscapeSql(strUtente) +
                "' AND DirittiGruppiDitta.CodiceDitta='" + EscapeSql(codiceDitta) + 
                "'  and ConservazioneSost='S'";
            DataTable dtb = BranotorSql.ExecuteReader(sql);
            // A null table is treated the same as no matching row, giving false.
            if (dtb != null)
                return dtb.Rows.Count > 0;
            return false;
        }

        #endregion
		#region "Metodi di Query"
        /// <summary>
        /// Esegue la query sul database per gruppo e ritorna il risultato in una collection (null se vuota)
        /// </summary>
        public static DB.DirittiGruppiDitta_Collection GetByGruppo (object par_codGruppo) 
        {
            DirittiGruppiDitta_Query qry = new DirittiGruppiDitta_Query();
            qry.AddWhereUguale ("CodGruppo" , par_codGruppo);
            DirittiGruppiDitta_Collection coll = qry.GetCollection();
            // Returns null instead of an empty collection, so callers must check for null before
            // iterating.
            if (coll.Count > 0) return coll; else return null;
        }
        /// <summary>
        /// Esegue la query sul database per codice ditta e ritorna il risultato in una collection (null se vuota)
        /// </summary>
        public static DB.DirittiGruppiDitta_Collection GetByCodiceDitta (object par_codDitta) 
        {
            DirittiGruppiDitta_Query qry = new DirittiGruppiDitta_Query();
            qry.AddWhereUguale ("CodiceDitta" , par_codDitta);
            DirittiGruppiDitta_Collection coll = qry.GetCollection();
            // Returns null instead of an empty collection when the company has no rights rows.
            if (coll.Count > 0) return coll; else return null;
        }

        /// <summary>
        /// Questa funziona ritorna il permesso(1 = lettura,3 = scrittura) di un utente verso un documento (intorno al codice ditta)
        /// </summary>
        public static ClsStrutture.enumPermessi GetPermessoUtenteVersoDitta(bool isUtenteAmministratore,
            string login, string codiceDitta,string errore)
        {
            // Order of checks: an administrator gets write access without any query, a user with
            // no groups gets no access, and everyone else gets the best right among their groups.
            string _sql = string.Empty;
            string _strCodGruppo = string.Empty;
            try
            {
                //Se l'utente è amministratore di back office mi fermo qui
                if (isUtenteAmministratore)
                    return ClsStrutture.enumPermessi.SCRITTURA_LETTURA;

                //Ottengo i gruppi di utenti di appartenenza
                if (!Gruppi_AssociazioneUtenti.GetGruppiAppartenenzaUtente(login, out _strCodGruppo))
                {
                    //L'utente non appartiene ad alcun gruppo, è un errore!
                    return ClsStrutture.enumPermessi.NESSUN_PERMESSO;
                }

                //Con i gruppi di appartenenza estraggo i permessi intorno al documento
                DataTable _dtb = DB.DirittiGruppiDitta.GetByGruppi_Permessi(_strCodGruppo, codiceDitta);
                // Only row 0 is checked, which relies on the Scrittura DESC ordering. Any
                // remaining row grants at least read, because rows with N/N were filtered out.
                if (_dtb.Rows.Count > 0)
                {
                    if (_dtb.Rows[0]["Scrittura"].ToString().Equals("S"))
                    {
                        return ClsStrutture.enumPermessi.SCRITTURA_LETTURA;
                    }
                    else
                        return ClsStrutture.enumPermessi.LETTURA;
                }
                else
                    return ClsStrutture.enumPermessi.NESSUN_PERMESSO;
            }
            catch
            {
                // Any exception, including a null table or a failed group lookup, ends as
                // getNessuno, so a failure denies access.
                errore = "Si è verificata la seguente eccezione nella routine di ottenimento tipo permesso utente verso ditta:";
                return ClsStrutture.enumPermessi.NESSUN_PERMESSO;
            }
        }
        #endregion
		#region "Metodi di Collection"
        
        /// <summary>
        /// Esegue la query sul database e ritorna il risultato in una collection
        /// </summary>
        public static DirittiGruppiDitta_Collection GetAllCollection ()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM DirittiGruppiDitta "));
        }
        
        /// <summary>
        /// Ritorna la collection ordinata secondo il campo passato come parametro (Format sql: [campo] [desc/asc],[campo2] [desc/asc])
        /// </summary>
  		public static DirittiGruppiDitta_Collection GetAllCollection_Ord(string ColsOrder){
  			VerificaOrdinamento(ColsOrder);
  			return GetByDataReader(new SqlCommand("SELECT * FROM DirittiGruppiDitta ORDER BY " + ColsOrder + " "));
  		}
        
        /// <summary>
        /// Esegue la query sul database e ritorna il risultato in una datatable
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            return BranotorSql.ExecuteReader("SELECT * FROM DirittiGruppiDitta");
        }
        
        /// <summary>
        /// Ritorna la datatable ordinata secondo il campo passato come parametro (Format sql: [campo] [desc/asc],[campo2] [desc/asc])
        /// </summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            VerificaOrdinamento(ColsOrder);
            return BranotorSql.ExecuteReader("SELECT * FROM DirittiGruppiDitta ORDER BY " + ColsOrder + " ");
        }
        
        public static DirittiGruppiDitta_Collection GetByDataReader (SqlCommand cmd)
        {
            DirittiGruppiDitta_Collection collection = new DirittiGruppiDitta_Collection();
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
                    if (firstPass)
                    {
                        firstPass = false;
                        try
                        {
                          // The total is read from the first row only. A missing column or a
                          // non-int value is ignored and the total stays 0.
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
                // Rethrows as a plain Exception that keeps the message and carries the original as
                // InnerException.
                throw new Exception(sqlEx.Message, sqlEx);
            }
            catch (Exception error)
            {
                throw new Exception(error.Message, error);
            }
            finally
            {
                // Runs on every path, so the connection is closed even when reading fails.
                if (rd != null && !rd.IsClosed) rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return collection;
        }
        
        #endregion  //Metodi di Collection

        #region "Metodi Query 2"
        /// <summary>
        /// Esegue la query sul database per chiave primaria e ritorna l'oggetto trovato (null se non esiste)
        /// </summary>
        public static DirittiGruppiDitta GetByPk(object par_CodiceDitta, object par_CodGruppo) 
        {
            DirittiGruppiDitta_Query qry = new DirittiGruppiDitta_Query();
            qry.AddWhereUguale("CodiceDitta", par_CodiceDitta);
            qry.AddWhereUguale("CodGruppo", par_CodGruppo);
            DirittiGruppiDitta_Collection coll = qry.GetCollection();
            // Only the first matching row is returned. The result is null when the key is not
            // found.
            if (coll.Count > 0) return coll[0]; else return null;
        }
        
        #endregion  //Metodi di Query

        #region "Metodi di Database"
        /// <summary>
        /// Crea un nuovo oggetto con i valori contenuti nella riga corrente del reader
        /// </summary>
        /// <param name="rd">SqlDataReader posizionato sulla riga da leggere</param>
        private static DirittiGruppiDitta GetByReaderRow (SqlDataReader rd)
        {
        	DirittiGruppiDitta entity = new DirittiGruppiDitta();
            // NULL columns keep the constructor defaults, so a NULL Lettura or Scrittura loads as
            // "S" and a NULL ConservazioneSost loads as "N".
            if (rd["CodiceDitta"] != DBNull.Value)
                entity.CodiceDitta = Convert.ToString(rd["CodiceDitta"]);
            if (rd["CodGruppo"] != DBNull.Value)
                entity.CodGruppo = Convert.ToString(rd["CodGruppo"]);
            if (rd["Lettura"] != DBNull.Value)
                entity.Lettura = Convert.ToString(rd["Lettura"]);
            if (rd["Scrittura"] != DBNull.Value)
                entity.Scrittura = Convert.ToString(rd["Scrittura"]);
            if (rd["ConservazioneSost"] != DBNull.Value)
                entity.ConservazioneSost = Convert.ToString(rd["ConservazioneSost"]);
            // Marks the row as already stored, so Save runs an Update instead of an Insert.
            entity.IsNew = false;
            return entity;
        }
        
        private void AddParameters(SqlCommand cmd)
        {
        	// Null fields are sent as DBNull with an explicit VarChar type, since DBNull gives no
        	// type to infer.
        	SqlParameter parCodiceDitta = (_CodiceDitta == null) ? new SqlParameter("@CodiceDitta", DBNull.Value) : new SqlParameter("@CodiceDitta", _CodiceDitta);
			parCodiceDitta.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parCodiceDitta);
        	SqlParameter parCodGruppo = (_CodGruppo == null) ? new SqlParameter("@CodGruppo", DBNull.Value) : new SqlParameter("@CodGruppo", _CodGruppo);
			parCodGruppo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parCodGruppo);
        	SqlParameter parLettura = (_Lettura == null) ? new SqlParameter("@Lettura", DBNull.Value) : new SqlParameter("@Lettura", _Lettura);
			parLettura.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parLettura);
        	SqlParameter parScrittura = (_Scrittura == null) ? new SqlParameter("@Scrittura", DBNull.Value) : new SqlParameter("@Scrittura", _Scrittura);
			parScrittura.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parScrittura);
        	SqlParameter parConservazioneSost = (_ConservazioneSost == null) ? new SqlParameter("@ConservazioneSost", DBNull.Value) : new SqlParameter("@ConservazioneSost", _ConservazioneSost);
			parConservazioneSost.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parConservazioneSost);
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
            cmd.CommandText = "INSERT INTO DirittiGruppiDitta(CodiceDitta, CodGruppo, Lettura, Scrittura, ConservazioneSost) VALUES (@CodiceDitta, @CodGruppo, @Lettura, @Scrittura, @ConservazioneSost)";
            return cmd;
        }
        
        /// <summary>
        /// Esegue una insert nel database, con i parametri copiati dall'oggetto corrente
        /// Ritorna il numero dei record nuovi inseriti (0 in caso di errore)
        /// </summary>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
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
            // The key columns only select the row, so Update cannot move rights to another company
            // or group.
            cmd.CommandText = "UPDATE DirittiGruppiDitta SET Lettura = @Lettura,Scrittura = @Scrittura,ConservazioneSost = @ConservazioneSost WHERE CodiceDitta = @CodiceDitta AND CodGruppo = @CodGruppo";
            return cmd;
        }
        
        /// <summary>
        /// Esegue una update nel database, con i parametri copiati dall'oggetto corrente
        /// Ritorna il numero dei record aggiornati (0 in caso di errore)
        /// </summary>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        
        /// <summary>
        /// Ritorna il SqlCommand contenente la Delete da eseguire
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
            SqlParameter parCodiceDitta = (_CodiceDitta == null) ? new SqlParameter("@CodiceDitta", DBNull.Value) : new SqlParameter("@CodiceDitta", _CodiceDitta);
			parCodiceDitta.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parCodiceDitta);
        	SqlParameter parCodGruppo = (_CodGruppo == null) ? new SqlParameter("@CodGruppo", DBNull.Value) : new SqlParameter("@CodGruppo", _CodGruppo);
			parCodGruppo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parCodGruppo);
            // The key values are not passed through Verifica here, so values that are too long
            // match no row instead of throwing.
            cmd.CommandText = "DELETE DirittiGruppiDitta WHERE CodiceDitta = @CodiceDitta AND CodGruppo = @CodGruppo";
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
            // The row count is discarded and IsNew stays true after Insert, so calling Save again
            // on the same object inserts again.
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
        	
        	// Length limits are 15 for CodiceDitta, 50 for CodGruppo and 1 for each flag. Null and
        	// empty values are not checked, and the flags' content is not limited to S/N.
        	if (!string.IsNullOrEmpty(_CodiceDitta))
            	if (_CodiceDitta.Length > 15)
                	throw new Exception("Campo CodiceDitta: la lunghezza eccede i 15 caratteri consentiti");
        	
        	if (!string.IsNullOrEmpty(_CodGruppo))
            	if (_CodGruppo.Length > 50)
                	throw new Exception("Campo CodGruppo: la lunghezza eccede i 50 caratteri consentiti");
        	
        	if (!string.IsNullOrEmpty(_Lettura))
            	if (_Lettura.Length > 1)
                	throw new Exception("Campo Lettura: la lunghezza eccede i 1 caratteri consentiti");
        	
        	if (!string.IsNullOrEmpty(_Scrittura))
            	if (_Scrittura.Length > 1)
                	throw new Exception("Campo Scrittura: la lunghezza eccede i 1 caratteri consentiti");
        	
        	if (!string.IsNullOrEmpty(_ConservazioneSost))
            	if (_ConservazioneSost.Length > 1)
                	throw new Exception("Campo ConservazioneSost: la lunghezza eccede i 1 caratteri consentiti");
        	
        }
        
        /// <summary>
        /// Raddoppia gli apici per l'uso del valore in una stringa sql
        /// </summary>
        private static string EscapeSql(string valore)
        {
            // Null becomes an empty string. Only apostrophes are changed, e.g. O'Neil becomes
            // O''Neil, which keeps the value inside its quoted literal.
            return (valore ?? string.Empty).Replace("'", "''");
        }
        
        /// <summary>
        /// Verifica che l'ordinamento contenga solo nomi di colonna, virgole e direzioni
        /// </summary>
        private static void VerificaOrdinamento(string ColsOrder)
        {
            // Allows only word characters, whitespace, commas, dots and square brackets, because
            // ColsOrder is pasted into ORDER BY. A null value skips the check.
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
            public const string CodiceDitta = "CodiceDitta";
			public const string CodGruppo = "CodGruppo";
			public const string Lettura = "Lettura";
			public const string Scrittura = "Scrittura";
			public const string ConservazioneSost = "ConservazioneSost";
        }
        
        #endregion
	}
	
	
}
