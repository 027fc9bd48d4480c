/*
 * Reads and writes rows of the Tabelle table as Tabelle objects, and copies data from external
 * management tables into the dynamic table built from one of these rows. The static readers send a
 * query to GetByDataReader, which opens its own connection, turns each row into an object through
 * GetByReaderRow and marks it as no longer new. The instance writers run Verifica, then
 * AddParameters, then set the SQL text, and Save picks insert or update from IsNew. The custom
 * methods return the codes a user or company may access. AggiornaDaGestionale checks the field
 * mappings, runs ControlloCampiUnivoci on a shared command, deletes the matching dynamic rows and
 * then inserts one row for each source row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Utility;
using System.Linq;

namespace DB
{
    /// <summary>
    ///Classe che definisce l'entità Tabelle
    ///</summary>
    public class Tabelle : EntityGeneric
    {
        #region Proprietà

        private Nullable<int> _Codice;
        /// <summary>
        /// Proprietà Codice (int,PK, Not null)
        /// </summary>
        public Nullable<int> Codice
		{
			get { return _Codice; }
			set { _Codice = value; }
		}
        
        private string _Descrizione;
        /// <summary>
        /// Proprietà Descrizione (nvarchar(100), null)
        /// Descrizione della tabella base
        /// </summary>
        public string Descrizione
		{
			get { return _Descrizione; }
			set { _Descrizione = value; }
		}
        
        private string _CaricamentoAutomaticoDatiInCategorie;
        /// <summary>
        /// Proprietà CaricamentoAutomaticoDatiInCategorie (char(1), null)
        /// Se vale S allora viene attivata la procedura automatizza il caricamento dei dati relativi alla tabella inerente nelle categorie.
        /// </summary>
        public string CaricamentoAutomaticoDatiInCategorie
		{
			get { return _CaricamentoAutomaticoDatiInCategorie; }
			set { _CaricamentoAutomaticoDatiInCategorie = value; }
		}
        
        private string _Generale;
        /// <summary>
        /// Proprietà Generale (char(1), null)
        /// Se vale S è visualizzabile da tutte le ditte, N è visualizzabile solo dalle ditte associate sulla tabella DIRITTIDitta
        /// </summary>
        public string Generale
		{
			get { return _Generale; }
			set { _Generale = value; }
		}
        
        private string _Schedulazione;
        /// <summary>
        /// Proprietà Schedulazione (char(1), null)
        /// Se vale S le procedure in schedulazione partono automaticamente. Il campo Generale deve avere come valore 'S'
        /// </summary>
        public string Schedulazione
		{
			get { return _Schedulazione; }
			set { _Schedulazione = value; }
		}
        
        private string _CodiceOggettoBus;
        /// <summary>
        /// Proprietà CodiceOggettoBus (char(16), null)
        /// Codice Oggetto della Libreria BRANOTOR_BUS
        /// </summary>
        public string CodiceOggettoBus
		{
			get { return _CodiceOggettoBus; }
			set { _CodiceOggettoBus = value; }
		} 
        /// <summary>
        /// Convert.ToInt32 receives the nullable boxed as object, so an unset Codice becomes null
        /// and converts to 0 rather than throwing.
        /// </summary>
        public int NN_Codice
		{
			get
			{
			    try{return Convert.ToInt32(_Codice);}catch{return 0;}
			}
		}

        /// <summary>
        /// True after construction, and false after loading from the database or after Save
        /// inserts; Save and GetSaveCommand use it to choose between INSERT and UPDATE.
        /// </summary>
        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion

        #region Construttori
        /// <summary>
        /// Text fields start empty instead of null, so AddParameters sends empty strings rather
        /// than DBNull unless a caller sets null explicitly.
        /// </summary>
        public Tabelle()
        {
            _IsNew = true;
            _Descrizione="";
            _CaricamentoAutomaticoDatiInCategorie="S";
            _Generale="N";
            _Schedulazione="N";
            _CodiceOggettoBus="";
        }
        #endregion
        
        #region ReadRow

        /// <summary>
        /// Starts from the constructor defaults, so a DBNull column keeps its default (Generale
        /// stays "N", Descrizione stays "") rather than becoming null. The reader must expose all
        /// six columns, or the name indexer throws.
        /// </summary>
        private static Tabelle GetByReaderRow(SqlDataReader rd)
        {
            Tabelle c = new Tabelle();
            if (rd["Codice"] != System.DBNull.Value) c.Codice = Convert.ToInt32(rd["Codice"]);
            if (rd["Descrizione"] != System.DBNull.Value) c.Descrizione = Convert.ToString(rd["Descrizione"]);
            if (rd["CaricamentoAutomaticoDatiInCategorie"] != System.DBNull.Value) c.CaricamentoAutomaticoDatiInCategorie = Convert.ToString(rd["CaricamentoAutomaticoDatiInCategorie"]);
            if (rd["Generale"] != System.DBNull.Value) c.Generale = Convert.ToString(rd["Generale"]);
            if (rd["Schedulazione"] != System.DBNull.Value) c.Schedulazione = Convert.ToString(rd["Schedulazione"]);
            if (rd["CodiceOggettoBus"] != System.DBNull.Value) c.CodiceOggettoBus = Convert.ToString(rd["CodiceOggettoBus"]);
            // Marks the object as persisted, so a later Save updates this row instead of inserting
            // a duplicate key.
            c.IsNew = false;
            return c;
        }
        #endregion
        
        #region GetAll

		/// <summary>
		/// Returns every row in the order the server chooses.
		/// </summary>
		public static Tabelle_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM Tabelle "));
		}

		public static Tabelle_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The caller's text is never put into the SQL directly; it is rebuilt by
			// GetOrderByClause from known column names.
			return GetByDataReader(new SqlCommand("SELECT * FROM Tabelle ORDER BY " + GetOrderByClause(ColsOrder) + " "));
		}

		/// <summary>
		/// Turns a comma-separated list of "column [ASC|DESC]" entries into an ORDER BY list. For
		/// example, "descrizione desc, [codice]" becomes "[Descrizione] DESC, [Codice]". Null,
		/// empty input, a trailing comma, more than two words in an entry, an unknown column or a
		/// direction other than ASC or DESC throws ArgumentException.
		/// </summary>
		private static string GetOrderByClause(string ColsOrder)
		{
			// This list must contain the same names as the Columns struct; any column left out
			// cannot be used for sorting.
			string[] colonne = { Columns.Codice, Columns.Descrizione, Columns.CaricamentoAutomaticoDatiInCategorie, Columns.Generale, Columns.Schedulazione, Columns.CodiceOggettoBus };
			List<string> parti = new List<string>();
			// Null becomes "", which splits into one empty entry with no tokens, so it throws
			// below instead of producing an empty ORDER BY.
			foreach (string voce in (ColsOrder ?? "").Split(','))
			{
				string[] token = voce.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				if (token.Length < 1 || token.Length > 2) throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
				// Only a leading '[' and a trailing ']' are removed, so both "Codice" and
				// "[Codice]" are accepted.
				string nome = token[0].TrimStart('[').TrimEnd(']');
				// The match ignores case, but the canonical name from the list is what gets
				// written into the SQL.
				string colonna = colonne.FirstOrDefault(c => string.Equals(c, nome, StringComparison.OrdinalIgnoreCase));
				if (colonna == null) throw new ArgumentException("Colonna di ordinamento non valida: " + token[0]);
				string verso = "";
				if (token.Length == 2)
				{
					// The direction is uppercased first, so "desc" and "Desc" are both accepted
					// and written as DESC.
					verso = token[1].ToUpperInvariant();
					if (verso != "ASC" && verso != "DESC") throw new ArgumentException("Verso di ordinamento non valido: " + token[1]);
					verso = " " + verso;
				}
				parti.Add("[" + colonna + "]" + verso);
			}
			return string.Join(", ", parti);
		}

		/// <summary>
		/// Returns the same rows as GetAllCollection, but as an untyped DataTable from BranotorSql
		/// instead of Tabelle objects.
		/// </summary>
		public static DataTable GetAllDatatable()
		{
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM Tabelle");
			return dt;
		}
		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			// Sorting is checked the same way as in GetAllCollection_Ord.
			DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM Tabelle ORDER BY " + GetOrderByClause(ColsOrder) + " ");
			return dt;
		}
    
        #endregion
	
		#region GetByDataReader
		/// <summary>
		/// Runs any command that returns the Tabelle columns and collects the rows. Any connection
		/// already on the command is replaced with a new one. Open runs before the try, so a
		/// failure to connect propagates directly; after that point, the finally block closes the
		/// reader and the connection on every path.
		/// </summary>
		public static Tabelle_Collection GetByDataReader(SqlCommand cmd)
		{
			Tabelle_Collection lst = new Tabelle_Collection();
			SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
			// Makes the paging total read only once, from the first row.
			bool bCalcolaTotaleRelativoAllaPaginazione = true;
			try
			{
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (bCalcolaTotaleRelativoAllaPaginazione)
                    {
                        bCalcolaTotaleRelativoAllaPaginazione = false;
                        try
                        {
                            // Paged queries can return a totaleRigheQuery column. When the column
                            // is missing, as with the plain SELECT * used here, or is not an int,
                            // the empty catch leaves the total at 0.
                            lst.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { /*eccezione normale per le stored (Il campo nn esste)*/}
                    }
                    lst.Add(GetByReaderRow(rd));
                }
				
			}
			catch (SqlException SqlExc)
			{
				// Rewraps the error with the same message and keeps the original as the inner
				// exception.
				throw new Exception(SqlExc.Message, SqlExc);
			}
			catch(Exception exc)
			{
				throw new Exception(exc.Message, exc);
			}
			finally
			{
				if (rd != null && !rd.IsClosed) rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return lst;		
		}

		#endregion 

        #region GetByPk

        /// <summary>
        /// Filters by key through Tabelle_Query and returns the first match, or null when none
        /// exists.
        /// </summary>
        public static Tabelle GetByPk(object par_Codice)
        {
            Tabelle_Query qry = new Tabelle_Query();
            qry.AddWhereUguale(Tabelle.Columns.Codice, par_Codice);
            Tabelle_Collection lst = qry.GetCollection();
            if (lst.Count > 0)
                return lst[0];
            else
                return null;
        }

        #endregion

        #region GetInsertCommand

        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter param;
            
            if(!_Codice.HasValue)
            {
                param=new SqlParameter("@Codice", System.DBNull.Value);
            }
            else
            {
                param=new SqlParameter("@Codice", _Codice);
            }
            param.SqlDbType=System.Data.SqlDbType.Int;
            cmd.Parameters.Add(param);
                                                                                                                                                            
            if(_Descrizione==null)
            {
                param=new SqlParameter("@Descrizione", System.DBNull.Value);
            }
            else
            {
                param=new SqlParameter("@Descrizione", _Descrizione);
            }
            param.SqlDbType=System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(param);
                                                                                                                                                            
            if(_CaricamentoAutomaticoDatiInCategorie==null)
            {
                param=new SqlParameter("@CaricamentoAutomaticoDatiInCategorie", System.DBNull.Value);
            }
            else
            {
                param=new SqlParameter("@CaricamentoAutomaticoDatiInCategorie", _CaricamentoAutomaticoDatiInCategorie);
            }
            param.SqlDbType=System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(param);
                                                                                                                                                            
            if(_Generale==null)
            {
                param=new SqlParameter("@Generale", System.DBNull.Value);
            }
            else
            {
                param=new SqlParameter("@Generale", _Generale);
            }
            param.SqlDbType=System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(param);
                                                                                                                                                            
            if(_Schedulazione==null)
            {
                param=new SqlParameter("@Schedulazione", System.DBNull.Value);
            }
            else
            {
                param=new SqlParameter("@Schedulazione", _Schedulazione);
            }
            param.SqlDbType=System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(param);
                                                                                                                                                            
            if(_CodiceOggettoBus==null)
            {
                param=new SqlParameter("@CodiceOggettoBus", System.DBNull.Value);
            }
            else
            {
                param=new SqlParameter("@CodiceOggettoBus", _CodiceOggettoBus);
            }
            param.SqlDbType=System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(param);
                                                                                                                    
        }
        /// <summary>
        /// Prende il comamdn di insert 
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetInsertCommand()
        {
            // Verifica runs first, so a value that is too long throws before any command is built
            // or sent.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Codice is written explicitly, so callers must set it before inserting, for example
            // from GetProgressivo.
            cmd.CommandText ="INSERT INTO Tabelle(Codice, Descrizione, CaricamentoAutomaticoDatiInCategorie, Generale, Schedulazione, CodiceOggettoBus) VALUES (@Codice, @Descrizione, @CaricamentoAutomaticoDatiInCategorie, @Generale, @Schedulazione, @CodiceOggettoBus)";

            return cmd;
        }
        #endregion 

        #region Insert
        /// <summary>
        /// Esegue il comando di Insert (Vedi metodo GetInsertCommand)
        /// </summary>
        /// <returns>Valore di ritorno del comando eseguito (Se 1 l'esecuzione è stata corretta)</returns>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
        #endregion

        #region GetUpdateCommand

        /// <summary>
        /// Prende il comamdn di Update 
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // The row is found by @Codice, and Codice itself is never changed by an update.
            cmd.CommandText ="UPDATE Tabelle SET Descrizione = @Descrizione,CaricamentoAutomaticoDatiInCategorie = @CaricamentoAutomaticoDatiInCategorie,Generale = @Generale,Schedulazione = @Schedulazione,CodiceOggettoBus = @CodiceOggettoBus WHERE Codice = @Codice";
            return cmd;
        }
        #endregion

        #region Update

        /// <summary>
        /// Esegue il comando di Update (Vedi metodo GetUpdatemmand())
        /// </summary>
        /// <returns>Valore di ritorno del comando eseguito (Se 1 l'esecuzione è stata corretta)</returns>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        #endregion

        #region GetDeleteCommand

        /// <summary>
        /// Prende il comamdn di Delete 
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetDeleteCommand()
        {
            // Does not run Verifica, because only the key is sent.
            SqlCommand cmd = new SqlCommand();
            SqlParameter param;
            
            if(!_Codice.HasValue)
            {
                param=new SqlParameter("@Codice", System.DBNull.Value);
            }
            else
            {
                param=new SqlParameter("@Codice", _Codice);
            }
            param.SqlDbType=System.Data.SqlDbType.Int;
            cmd.Parameters.Add(param);
                                                                                    cmd.CommandText = "DELETE Tabelle WHERE Codice = @Codice";
            return cmd;
        }
        #endregion 

        #region Delete

        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        #endregion

        #region Save
        /// <summary>
        /// IsNew decides between insert and update. Save sets IsNew to false after an insert, so
        /// a second Save on the same instance updates.
        /// </summary>
        public void Save()
        {
            // Neither return value is checked. If Insert throws, IsNew stays true, so a retry will
            // insert again.
            if (IsNew)
            {
                Insert();
                IsNew = false;
            }
            else
                Update();
        }
        #endregion

        #region GetSaveCommand
        /// <summary>
        /// Restituisce la Query utile ad effettuare il salvataggio in base allIsNew, è una funzione di comodo
        /// </summary>
        /// <returns></returns>
        public SqlCommand GetSaveCommand()
        {
            // Only builds the command. Unlike Save, it never resets IsNew, so a caller who runs
            // the insert command must set IsNew to false themselves.
            if (IsNew)
                return GetInsertCommand();
            return GetUpdateCommand();
        }
        #endregion

        #region Verifica
        /// <summary>
        /// Funzione di verifica
        /// </summary>
        private void Verifica()
        {
            // Null or empty values skip the check. The limits of 100, 1, 1, 1 and 16 characters
            // match GetLength; for example, a Generale of "SN" has length 2 and throws.
            if (!string.IsNullOrEmpty(_Descrizione))if (_Descrizione.Length > 100)  throw new Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");
            if (!string.IsNullOrEmpty(_CaricamentoAutomaticoDatiInCategorie))if (_CaricamentoAutomaticoDatiInCategorie.Length > 1)  throw new Exception("Campo CaricamentoAutomaticoDatiInCategorie: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Generale))if (_Generale.Length > 1)  throw new Exception("Campo Generale: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Schedulazione))if (_Schedulazione.Length > 1)  throw new Exception("Campo Schedulazione: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_CodiceOggettoBus))if (_CodiceOggettoBus.Length > 16)  throw new Exception("Campo CodiceOggettoBus: la lunghezza eccede i 16 caratteri consentiti");
        }
        #endregion

        #region GetLength
        /// <summary>
        /// Compares field names exactly and with case. "descrizione", "Codice" or any unknown name
        /// returns -1.
        /// </summary>
        public static int GetLength(string campo)
        {
            if (campo == "Descrizione")
            {
                return 100;
            }
            else if (campo == "CaricamentoAutomaticoDatiInCategorie")
            {
                return 1;
            }
            else if (campo == "Generale")
            {
                return 1;
            }
            else if (campo == "Schedulazione")
            {
                return 1;
            }
            else if (campo == "CodiceOggettoBus")
            {
                return 16;
            }
            else
                return -1;
        }
        #endregion

        #region Struttura

        #region Columns
        /// <summary>
        /// Struttura di nomi di colonne e parametri in union
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// These names are used as the sort whitelist in GetOrderByClause and as filter columns
            /// in the Tabelle_Query calls of this class.
            /// </summary>
            public const string Codice = "Codice";
            public const string Descrizione = "Descrizione";
            public const string CaricamentoAutomaticoDatiInCategorie = "CaricamentoAutomaticoDatiInCategorie";
            public const string Generale = "Generale";
            public const string Schedulazione = "Schedulazione";
            public const string CodiceOggettoBus = "CodiceOggettoBus";
        }

        #endregion
        #endregion

        #region Metodi Custom

        /// <summary>
        /// Returns the distinct codes of type 'T' rights that the user has in the given company.
        /// The user's group right, the company right and the group-for-company right must each
        /// allow reading or writing. When bScrittura is true, all three must allow writing. A null
        /// result gives an empty list.
        /// </summary>
        public static List<int> GetTabelleBaseAssociateAUtente(object par_Utente, object par_Ditta, bool bScrittura)
        {

                SqlCommand cmd = new SqlCommand();
                List<int> CodiciTabb= new List<int>();

                string SqlString = " SELECT DISTINCT DirittiGruppi.Codice as codiceCategoria " +
               " FROM         Gruppi_AssociazioneUtenti " +
               " INNER JOIN  DirittiGruppi  " +
               " ON Gruppi_AssociazioneUtenti.CodGruppo = DirittiGruppi.CodGruppo " +
               " INNER JOIN DirittiDitta " +
               " ON DirittiGruppi.Tipo = DirittiDitta.Tipo AND DirittiGruppi.Codice = DirittiDitta.Codice " +
               " INNER JOIN " +
               " DirittiGruppiDitta " +
               " ON Gruppi_AssociazioneUtenti.CodGruppo = DirittiGruppiDitta.CodGruppo AND DirittiDitta.Ditta = DirittiGruppiDitta.CodiceDitta" +
               " WHERE     (Gruppi_AssociazioneUtenti.Utente = @Utente)  " +
               "  AND (DirittiDitta.Ditta = @Ditta) " +
               " AND (DirittiGruppi.Tipo = 'T')  " +
               "  AND (DirittiDitta.Lettura = 'S' or DirittiDitta.Scrittura='S') " +
               " AND (DirittiGruppi.Lettura = 'S' or DirittiGruppi.Scrittura = 'S') AND (DirittiGruppiDitta.Lettura = 'S' or DirittiGruppiDitta.Scrittura = 'S')";
                // Adds a stricter condition to the read-or-write filter, so the result is a subset
                // of the codes returned without bScrittura.
                if (bScrittura)
                {
                    SqlString += " AND (DirittiGruppi.Scrittura = 'S') AND (DirittiDitta.Scrittura = 'S') and (DirittiGruppiDitta.Scrittura = 'S') ";
                }

                cmd.CommandText = SqlString;

                SqlParameter paramUtente = new SqlParameter("@Utente", par_Utente);
                paramUtente.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(paramUtente);
                SqlParameter paramDitta = new SqlParameter("@Ditta", par_Ditta);
                paramDitta.SqlDbType = System.Data.SqlDbType.VarChar;
                cmd.Parameters.Add(paramDitta);
                DataTable tipibase = BranotorSql.ExecuteReader(cmd);

                if (tipibase != null)
                {
                    // The alias codiceCategoria set in the query is read back here; a DBNull code
                    // would make Convert.ToInt32 throw.
                    CodiciTabb = tipibase.AsEnumerable()
                                        .Select(row => Convert.ToInt32(row["codiceCategoria"]))
                                        .ToList();
                }
                return CodiciTabb;
            
      }

        /// <summary>
        /// Like GetTabelleBaseAssociateAUtente, but it checks only the company's own rights, with
        /// no user or group joins.
        /// </summary>
        public static List<int> GetTabelleBaseAssociateADitta(object par_Ditta, bool bScrittura)
        {

            SqlCommand cmd = new SqlCommand();
            List<int> CodiciTabb= new List<int>();

            // DISTINCT keeps each code once, even if the company has several right rows for it.
            string SqlString = "  select DISTINCT Codice as codiceCategoria " +
                                " from DirittiDitta " +
                                " WHERE      (DirittiDitta.Ditta = @Ditta)  "+
                                "    and  DirittiDitta.Tipo ='T' " +
                              "  AND  (DirittiDitta.Lettura = 'S' or DirittiDitta.Scrittura='S')";
                if (bScrittura)
                {
                    SqlString += "  AND (DirittiDitta.Scrittura = 'S') ";
                }

            cmd.CommandText = SqlString;

            SqlParameter paramDitta = new SqlParameter("@Ditta", par_Ditta);
            paramDitta.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(paramDitta);
            DataTable tipibase = BranotorSql.ExecuteReader(cmd);

            if (tipibase != null)
            {
                CodiciTabb = tipibase.AsEnumerable()
                                    .Select(row => Convert.ToInt32(row["codiceCategoria"]))
                                    .ToList();
            }
            return CodiciTabb;

        }

        /// <summary>
        /// Deletes the given company's rows from the table whose name is ClsStrutture.Prefisso.T_
        /// followed by this object's Descrizione. Descrizione therefore acts as the suffix of the
        /// table name, and a null company name sends DBNull.
        /// </summary>
        public SqlCommand GetDeleteCommand(string nomeDitta)
        {
            SqlCommand cmd = new SqlCommand();
            SqlParameter param;

            if (nomeDitta == null)
            {
                param = new SqlParameter("@Ditta", System.DBNull.Value);
            }
            else
            {
                param = new SqlParameter("@Ditta", nomeDitta);
            }
            param.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(param);
            cmd.CommandText = "DELETE [" + ClsStrutture.Prefisso.T_ + Descrizione + "] WHERE CodiceDitta = @Ditta  ";
            return cmd;
        }

        /// <summary>
        /// Returns the first row whose Descrizione equals the argument, or null. If several rows
        /// share a description, which one comes back depends on the order of the query results.
        /// </summary>
        public static Tabelle GetByDescrizione(object par_Descrizione)
        {
            Tabelle_Query qry = new Tabelle_Query();

            qry.AddWhereUguale(Tabelle.Columns.Descrizione, par_Descrizione);

            Tabelle_Collection lst = qry.GetCollection();
            if (lst.Count > 0)
                return lst[0];
            else
                return null;
        }


        /// <summary>
        /// Returns the rows limited to associated companies, meaning Generale equals "N".
        /// </summary>
        public static Tabelle_Collection GetNotGenerale()
        {
            Tabelle_Query qry = new Tabelle_Query();

            qry.AddWhereUguale(Tabelle.Columns.Generale, "N");

            Tabelle_Collection lst = qry.GetCollection();
            return lst;
        }

        /// <summary>
        /// Computes the next key as the highest Codice plus 1. For example, if the highest is 7 the
        /// result is 8, and an empty table gives 1.
        /// </summary>
        public static int GetProgressivo()
        {
            string sqlCommand = "SELECT MAX(Codice) AS massimo FROM  [Tabelle]";

            DataTable dati = BranotorSql.ExecuteReader(sqlCommand);

            // MAX over no rows returns NULL, which Field<int?> reads as null and the coalesce
            // turns into 0.
            int massimo = dati.Rows[0].Field<int?>("massimo") ?? 0;
            
            return massimo + 1;
        }

        /// <summary>
        /// Reloads this table's dynamic rows from the external table linked for AziendaBusiness. It
        /// returns false with sErrore set when the link, the field mappings or a primary key
        /// mapping is missing, when the uniqueness check fails, or when an insert fails. The
        /// existing matching rows are deleted before the new ones are inserted, so a failure during
        /// insertion leaves only the rows inserted so far.
        /// </summary>
        public bool AggiornaDaGestionale(string AziendaBusiness,string CodiceDittaBF,string ValoreFiltroChiave,List<ClsFiltroGenerico> lstFiltri, out string sErrore)
        {
            sErrore = "";
            BUS_LinkTabBaseTabGestionale cmBin = BUS_LinkTabBaseTabGestionale.GetByPk(AziendaBusiness, Codice);
            if (cmBin == null)
            {
                sErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NESSUNA_CONFIGURAZIONE_TAB_DINAMICA);
                return false;
            }
            // Each row links a field of the base table to a column of the external table, together
            // with that field's type, default value and key flags.
            string query = @" SELECT A.CodCampoTabBase, A.CampoTabellaGestionale,C.Nome,C.Tipo, " +
                " C.ValDefault, C.ChiavePrimaria, C.Autoincrementante,C.CampoOggettoBus" +
                " FROM BUS_LinkCampiTabBaseCampiGestionale A JOIN CampiTabella C on " +
                " A.CodTabBase=C.CodTabella AND A.CodCampoTabBase=C.CodCampo " +
                " where A.AziendaBusiness=@AziendaBusiness AND A.CodTabBase=@CodTabBase ";
            SqlCommand cmdBin = new SqlCommand();
            cmdBin.CommandText = query;
            SqlParameter parAzienda = new SqlParameter("@AziendaBusiness",AziendaBusiness);
            parAzienda.SqlDbType = System.Data.SqlDbType.VarChar;
            cmdBin.Parameters.Add(parAzienda);
            SqlParameter parCodiceTabella = new SqlParameter("@CodTabBase",this.Codice);
            parCodiceTabella.SqlDbType = SqlDbType.Int;
            cmdBin.Parameters.Add(parCodiceTabella);
            DataTable dtBin = BranotorSql.ExecuteReader(cmdBin);
            if (dtBin == null)
            {
                sErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ATTIVAZIONE_CAMPI_OBBLIGATORI_NON_TROVATA);
                return false;
            }

            // A null result and an empty result report the same error.
            if (dtBin.Rows.Count  ==0)
            {
                sErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ATTIVAZIONE_CAMPI_OBBLIGATORI_NON_TROVATA);
                return false;
            }
            // At least one mapped field must be a primary key, and the first one found is used for
            // the key filter below.
            string expr = "ChiavePrimaria = 'S'";
            DataRow[] drChiaveTabella = dtBin.Select(expr);
            if (drChiaveTabella.GetLength(0) == 0)
            {
                sErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NESSUN_CAMPO_CHIAVE_PRIMARIA);
                return false;
            }
            List<SqlParameter> lstSqlParamSub = new List<SqlParameter>();
            // The mapped external columns are joined without brackets, in the order of the dtBin
            // rows, to form the SELECT list.
            string stmQueryBin = string.Join(",",dtBin.AsEnumerable().Select(r => r.Field<string>("CampoTabellaGestionale")).ToArray());
            string stmQuerySelect = "SELECT " + stmQueryBin;
            // For a table with Generale "N", the company code is also selected as a parameter
            // value. A constant 'S' column is added after it in every case.
            if (this.Generale == "N")
            {
                stmQuerySelect += ", @CodiceDittaBF";
                SqlParameter parCodiceDittaBF = new SqlParameter("@CodiceDittaBF", CodiceDittaBF ?? "");
                parCodiceDittaBF.SqlDbType = System.Data.SqlDbType.VarChar;
                lstSqlParamSub.Add(parCodiceDittaBF);
            }
            stmQuerySelect += ", 'S'";
            string stmQueryFrom = " From [" + cmBin.TabellaGestionale + "] ";
            string stmQueryWhere = "";
            // The configured filter is wrapped in parentheses, so an OR inside it cannot escape
            // the conditions added later with AND.
            if (cmBin.FiltroWhere.Trim() != string.Empty)
            {
                stmQueryWhere = " Where (" + cmBin.FiltroWhere + ")";
            }

            BUS_Ditte dittab = BUS_Ditte.GetByDittaBed(CodiceDittaBF);

            // Filters the external rows by the business code of the company, taken from dittab.
            if (cmBin.CampoCodiceDittaGestionale != string.Empty)
            {
                if (stmQueryWhere == "") stmQueryWhere += " Where "; else stmQueryWhere += " AND ";
                stmQueryWhere += cmBin.CampoCodiceDittaGestionale + "=@CampoCodiceDittaGestionale";
                SqlParameter parFiltroCodDittaGestionale = new SqlParameter("@CampoCodiceDittaGestionale",dittab.DittaBusiness);
                parFiltroCodDittaGestionale.SqlDbType = System.Data.SqlDbType.VarChar;
                lstSqlParamSub.Add(parFiltroCodDittaGestionale);
            }

            // A non-blank ValoreFiltroChiave limits the load to one key value. Its SQL type comes
            // from the Tipo of the key field.
            if (ValoreFiltroChiave.Trim() != string.Empty)
            {
                if (stmQueryWhere == "") stmQueryWhere += " Where "; else stmQueryWhere += " AND ";
                stmQueryWhere += drChiaveTabella[0]["CampoTabellaGestionale"].ToString() + "=@ValoreFiltroChiave";
                SqlParameter parFiltroChiave = new SqlParameter("@ValoreFiltroChiave",ValoreFiltroChiave);
                parFiltroChiave.SqlDbType = Utility.ClsUtilityCompareCampi.GetSqlDbTypeFromTipoBF(drChiaveTabella[0]["Tipo"].ToString());
                lstSqlParamSub.Add(parFiltroChiave);
            }

            // The parameters go onto cmdC before the uniqueness check, because that check runs its
            // own queries with the same WHERE text on this command.
            SqlCommand cmdC = new SqlCommand();
            if (lstSqlParamSub.Count > 0)
            {
                foreach (SqlParameter p in lstSqlParamSub)
                {
                    cmdC.Parameters.Add(p);
                }
            }

            if (!ControlloCampiUnivoci(AziendaBusiness,stmQueryWhere, cmdC, out sErrore))
                return false;

            // The same key restriction is added to the caller's lstFiltri, so the delete below
            // removes only the rows being reloaded. Note that the caller's list keeps this extra
            // entry.
            if (ValoreFiltroChiave.Trim() != string.Empty)
            {
                ClsFiltroGenerico filtKey = new ClsFiltroGenerico();
                filtKey.Operatore = "=";
                filtKey.Valore = ValoreFiltroChiave;
                filtKey.Tipo = Utility.Tipo.GetTipoGenericByLettera(drChiaveTabella[0]["Tipo"].ToString());
                filtKey.NomeFiltro = drChiaveTabella[0]["Nome"].ToString();
                lstFiltri.Add(filtKey);
            }

            // Existing rows are removed before the source is read. If the read or an insert fails,
            // those rows stay deleted.
            EntityDinamica.DeleteTabDinamicaTabBase(this.Codice.Value, lstFiltri);
            string queryDati = stmQuerySelect + stmQueryFrom + stmQueryWhere;
            cmdC.CommandText = queryDati;
            DataTable dtIntg = BranotorSql.ExecuteReaderBus(cmdC, AziendaBusiness);
            CampiTabella_Collection lstCmpTabB = CampiTabella.GetByCodice(this.Codice.Value);

            // A null source result is not reported as an error; after the delete, the method still
            // returns true.
            if (dtIntg != null)
            {
                foreach (System.Data.DataRow r in dtIntg.Rows)
                {
                    // Builds one value for each field of the base table. Each value starts as the
                    // field's default, is replaced by the mapped source column if the source
                    // returned that column, is forced to "S" for Importato, and becomes
                    // CodiceDittaBF for CodiceDitta when Generale is "N".
                    List<ClsValoriCorpoTabellaBase> lstValori = new List<ClsValoriCorpoTabellaBase>();
                    foreach (CampiTabella cmpTab in lstCmpTabB)
                    {
                        ClsValoriCorpoTabellaBase valTemp = new ClsValoriCorpoTabellaBase();
                        valTemp.Valore = cmpTab.ValDefault;
                        string campoGest = string.Empty;
                        // drChiaveTabella is reused here to find the mapping of the current field,
                        // and no longer holds the key rows.
                        expr = "CodCampoTabBase=" + cmpTab.CodCampo.Value.ToString();
                        drChiaveTabella = dtBin.Select(expr);
                        if(drChiaveTabella.GetLength(0)>0)
                               campoGest = drChiaveTabella[0]["CampoTabellaGestionale"].ToString();
                        if (campoGest != string.Empty)
                        {
                            if (dtIntg.Columns.Contains(campoGest))
                            {
                                valTemp.Valore = r[campoGest].ToString();
                            }
                        }
                        if (cmpTab.Nome.Equals("Importato"))
                        {
                            valTemp.Valore = "S";
                        }
                        if (cmpTab.Nome.Equals("CodiceDitta"))
                        {
                            if (this.Generale == "N")
                                valTemp.Valore = CodiceDittaBF;
                        }
                        valTemp.RecordCampiTabella = cmpTab;
                        lstValori.Add(valTemp);
                    }
                    // The first insert that fails stops the loop and returns false. Rows already
                    // inserted for earlier source rows are kept.
                    try
                    {
                        EntityDinamica.InsertTabDinamicaTabelleBase(this.Codice.Value, lstValori);
                    }
                    catch (Exception e)
                    {
                        sErrore += "Attenzione Errore nel caricamento dei dati. Err:" + e.Message;
                        return false;
                    }
                }
            }

            return true;
        }
            
        /// <summary>
        /// Runs two checks. The first fails if any unique, visible, non-auto-increment field of the
        /// base table has no mapping for this company, since such a field could not be filled from
        /// the source. The second counts each mapped unique column in the source under the same
        /// WHERE, and fails if any value appears more than once or if the query returns null.
        /// </summary>
        private bool ControlloCampiUnivoci(string AziendaBusiness,string WhereGestionale,SqlCommand cmdC,out string sErrore)
        {
            sErrore = string.Empty;
            string query = @"SELECT C.Nome FROM CampiTabella C " +
                            "LEFT JOIN BUS_LinkCampiTabBaseCampiGestionale A " +
                                " ON A.CodTabBase=C.CodTabella AND A.CodCampoTabBase=C.CodCampo " +
                                " AND A.AziendaBusiness=@AziendaBusiness " +
                            "WHERE C.CodTabella=@CodTabBase AND C.Univoco='S' " +
                            " AND C.Visibile='S' " +
                            " AND C.Autoincrementante='N' " +
                             " AND A.CodTabBase IS NULL " ;

            SqlCommand cmdBin = new SqlCommand();
            cmdBin.CommandText = query;
            SqlParameter parAzienda = new SqlParameter("@AziendaBusiness",AziendaBusiness);
            parAzienda.SqlDbType = System.Data.SqlDbType.VarChar;
            cmdBin.Parameters.Add(parAzienda);
            SqlParameter parCodiceTabella = new SqlParameter("@CodTabBase",this.Codice);
            parCodiceTabella.SqlDbType = SqlDbType.Int;
            cmdBin.Parameters.Add(parCodiceTabella);
            // The LEFT JOIN with IS NULL keeps only the unique fields that have no mapping row.
            DataTable dtBin = BranotorSql.ExecuteReader(cmdBin);
            if (dtBin != null)
            {
                if (dtBin.Rows.Count > 0)
                {
                    sErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.CONTROLLO_CAMPI_UNIVOCI_BUSINESS);
                    return false;
                }
            }
            // This query reuses cmdBin and its @AziendaBusiness and @CodTabBase parameters,
            // changing only the text.
            query = @"SELECT T.Nome, AT.TabellaGestionale, A.CampoTabellaGestionale FROM " +
		            @"BUS_LinkCampiTabBaseCampiGestionale A " +
                        @"JOIN CampiTabella T " +
                            @"ON A.CodTabBase=T.CodTabella AND A.CodCampoTabBase=T.CodCampo " +
                        @"JOIN BUS_LinkTabBaseTabGestionale AT " +
                            @"ON A.AziendaBusiness=AT.AziendaBusiness AND A.CodTabBase=AT.CodTabBase " +
                    @"WHERE A.AziendaBusiness=@AziendaBusiness AND A.CodTabBase=@CodTabBase " +
                    @"AND T.Univoco='S' " +
                    @"AND T.Visibile='S' " +
                    @" AND T.Autoincrementante='N'";
            cmdBin.CommandText = query;
            DataTable dtCampiUnivoci = BranotorSql.ExecuteReader(cmdBin);            
            if (dtCampiUnivoci != null)
            {
                foreach(System.Data.DataRow r in dtCampiUnivoci.Rows)
                {
                    // For example, a column Cod in a table Art with WhereGestionale " Where (X)"
                    // produces "SELECT COUNT([Cod]) FROM [Art] Where (X) GROUP BY [Cod] HAVING
                    // COUNT(*) > 1". Any returned row is a duplicate value.
                    query = @"SELECT COUNT([" + r["CampoTabellaGestionale"] + "]) FROM [" + r["TabellaGestionale"] + "]" +
                        WhereGestionale +
                        @" GROUP BY [" + r["CampoTabellaGestionale"] + "] HAVING COUNT(*) > 1";
                    // Overwrites the text of the caller's shared command but keeps its parameters.
                    // The caller sets the final text again after this method returns.
                    cmdC.CommandText = query;
                    dtBin = BranotorSql.ExecuteReaderBus(cmdC, AziendaBusiness);            
                    if (dtBin == null)
                    {
                        sErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.CONTROLLO_CAMPI_UNIVOCI_GESTIONALE,r["CampoTabellaGestionale"].ToString(),r["TabellaGestionale"].ToString());
                        return false;
                    }
                    if (dtBin.Rows.Count > 0)
                    {
                        sErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.CONTROLLO_CAMPI_UNIVOCI_GESTIONALE,r["CampoTabellaGestionale"].ToString(),r["TabellaGestionale"].ToString());
                        return false;
                    }
                }
            }

            return true;
        }

        #endregion

        #region Serialize

        /// <summary>
        /// Loads every row whose Codice is in the list, using an IN filter built by Tabelle_Query.
        /// </summary>
        public static Tabelle_Collection GetTabelleByCodici(List<object> tabelle)
                {
                    Tabelle_Query qry = new Tabelle_Query();
                    qry.AddWhereIn(Tabelle.Columns.Codice, tabelle.ToArray());
                    Tabelle_Collection lst = qry.GetCollection();
                    return lst;
                }

        /// <summary>
        /// Returns the code and description of each table not linked to the given category. The
        /// RIGHT JOIN keeps every table, and IS NULL keeps only those with no link to that
        /// category.
        /// </summary>
        public static DataTable GetTabelleNonLegateACategoria(int par_CodiceCategoria)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = @"
SELECT T.Codice, T.Descrizione
FROM MultiFile_CategoriaTabBase M RIGHT JOIN Tabelle T 
    ON M.CodiceTabBase=T.Codice AND M.CodiceCategoria=@CodiceCategoria
WHERE M.CodiceTabBase IS NULL";

            SqlParameter param = new SqlParameter("CodiceCategoria", System.Data.SqlDbType.Int);
            param.Value = par_CodiceCategoria;
            cmd.Parameters.Add(param);

            DataTable dtAssociazioniCatTabBas = BranotorSql.ExecuteReader(cmd);
            return dtAssociazioniCatTabBas;
        }

         #endregion
    }
}
