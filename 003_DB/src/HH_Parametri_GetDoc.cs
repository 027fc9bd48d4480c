/*
 * Reads and writes rows of the HH_Parametri_GetDoc table as HH_Parametri_GetDoc objects. Every
 * row-based read goes through GetByDataReader, which runs a command on its own connection, turns
 * each row into an object with GetByReaderRow and gathers them in an
 * HH_Parametri_GetDoc_Collection. Writes go through Save, which picks Insert or Update from IsNew;
 * both build their command with Verifica followed by AddParameters. HH_Parametri_GetDoc_Query
 * supplies the SELECT text and column types and hands its command back to GetByDataReader, while
 * caller-supplied ORDER BY text must pass VerificaOrdinamento before it is concatenated into SQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
    public class HH_Parametri_GetDoc: EntityGeneric
    {
		/// <summary>
		/// Stays null on a new object until Insert stores the generated key, and is the key used by
		/// the WHERE clauses of update and delete.
		/// </summary>
		private Nullable< int > _Id;
		private string _NomeTabDDTEmessi;
		private string _CampoCodClienteDDTEm;
		private string _CampoDataDDTEm;
		private string _CampoAnnoDDTEm;
		private string _CampoSerieDDTEm;
		private string _CampoNumeroDDTEm;
		private string _CartellaBaseLavoro;
		private Nullable< int > _CodiceCategoria;
		private Nullable< int > _GiorniEstrazioneDocumenti;

		/// <summary>
		/// Chooses between INSERT and UPDATE in Save and GetSaveCommand: true after construction,
		/// false after loading from a reader or a successful Insert.
		/// </summary>
		private bool _IsNew;
        public Nullable< int > Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string NomeTabDDTEmessi
        {
            get { return _NomeTabDDTEmessi; }
            set { _NomeTabDDTEmessi = value; }
        }

        public string CampoCodClienteDDTEm
        {
            get { return _CampoCodClienteDDTEm; }
            set { _CampoCodClienteDDTEm = value; }
        }

        public string CampoDataDDTEm
        {
            get { return _CampoDataDDTEm; }
            set { _CampoDataDDTEm = value; }
        }

        public string CampoAnnoDDTEm
        {
            get { return _CampoAnnoDDTEm; }
            set { _CampoAnnoDDTEm = value; }
        }

        public string CampoSerieDDTEm
        {
            get { return _CampoSerieDDTEm; }
            set { _CampoSerieDDTEm = value; }
        }

        public string CampoNumeroDDTEm
        {
            get { return _CampoNumeroDDTEm; }
            set { _CampoNumeroDDTEm = value; }
        }

        public string CartellaBaseLavoro
        {
            get { return _CartellaBaseLavoro; }
            set { _CartellaBaseLavoro = value; }
        }

        public Nullable< int > CodiceCategoria
        {
            get { return _CodiceCategoria; }
            set { _CodiceCategoria = value; }
        }

        public Nullable< int > GiorniEstrazioneDocumenti
        {
            get { return _GiorniEstrazioneDocumenti; }
            set { _GiorniEstrazioneDocumenti = value; }
        }


		//NULLABLE GETTERS

		public int NN_Id
		{
			// Convert.ToInt32 on a boxed null nullable gives 0, so an unset Id reads as 0 here
			// instead of throwing.
			get
			{
				try
				{
					return Convert.ToInt32(_Id);
				}
				catch
				{
					return 0;
				}
			}
		}

		public int NN_CodiceCategoria
		{
			// Same conversion as NN_Id: a null CodiceCategoria reads as 0, so 0 cannot be told
			// apart from "not set" through this getter.
			get
			{
				try
				{
					return Convert.ToInt32(_CodiceCategoria);
				}
				catch
				{
					return 0;
				}
			}
		}

		public int NN_GiorniEstrazioneDocumenti
		{
			// A null GiorniEstrazioneDocumenti reads as 0; any failed conversion also falls back
			// to 0.
			get
			{
				try
				{
					return Convert.ToInt32(_GiorniEstrazioneDocumenti);
				}
				catch
				{
					return 0;
				}
			}
		}

        /// <summary>
        /// Indica se Entity è nuova o caricata da db
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

		#region Constructors
        public HH_Parametri_GetDoc(): base()
        {
			// The seven string fields start as "" rather than null, so unless a caller assigns
			// null they are sent as empty strings, not DBNull. The three int fields start as null.
			_IsNew = true;
			_NomeTabDDTEmessi = "";
			_CampoCodClienteDDTEm = "";
			_CampoDataDDTEm = "";
			_CampoAnnoDDTEm = "";
			_CampoSerieDDTEm = "";
			_CampoNumeroDDTEm = "";
			_CartellaBaseLavoro = "";
        }
		#endregion

		#region Metodi Protected Static

        /// <summary>
        /// Metodo base per il caricamento da datareader. Viene richiamato dai metodi pubblici di caricamento
        /// </summary>
        private static HH_Parametri_GetDoc GetByReaderRow(SqlDataReader rd)
        {
            // Starts from a fresh object, so any column that is NULL in the database keeps the
            // constructor default: "" for strings, null for ints.
            HH_Parametri_GetDoc cs = new HH_Parametri_GetDoc();

			// Columns are read by name, so the command must return all ten columns; a missing one
			// makes the indexer throw, which GetByDataReader wraps. SELECT * in every caller here
			// satisfies that.
			if (rd["Id"] != DBNull.Value) cs.Id = Convert.ToInt32(rd["Id"]);
			if (rd["NomeTabDDTEmessi"] != DBNull.Value) cs.NomeTabDDTEmessi = Convert.ToString(rd["NomeTabDDTEmessi"]);
			if (rd["CampoCodClienteDDTEm"] != DBNull.Value) cs.CampoCodClienteDDTEm = Convert.ToString(rd["CampoCodClienteDDTEm"]);
			if (rd["CampoDataDDTEm"] != DBNull.Value) cs.CampoDataDDTEm = Convert.ToString(rd["CampoDataDDTEm"]);
			if (rd["CampoAnnoDDTEm"] != DBNull.Value) cs.CampoAnnoDDTEm = Convert.ToString(rd["CampoAnnoDDTEm"]);
			if (rd["CampoSerieDDTEm"] != DBNull.Value) cs.CampoSerieDDTEm = Convert.ToString(rd["CampoSerieDDTEm"]);
			if (rd["CampoNumeroDDTEm"] != DBNull.Value) cs.CampoNumeroDDTEm = Convert.ToString(rd["CampoNumeroDDTEm"]);
			if (rd["CartellaBaseLavoro"] != DBNull.Value) cs.CartellaBaseLavoro = Convert.ToString(rd["CartellaBaseLavoro"]);
			// Example: a row with CodiceCategoria NULL leaves CodiceCategoria null and
			// NN_CodiceCategoria 0.
			if (rd["CodiceCategoria"] != DBNull.Value) cs.CodiceCategoria = Convert.ToInt32(rd["CodiceCategoria"]);
			if (rd["GiorniEstrazioneDocumenti"] != DBNull.Value) cs.GiorniEstrazioneDocumenti = Convert.ToInt32(rd["GiorniEstrazioneDocumenti"]);

            // Marked as existing so that a later Save on this object runs an UPDATE keyed by the
            // loaded Id.
            cs.IsNew = false;

            return cs;
        }
		#endregion

		#region Metodi Publici Statici
		/// <summary>
        /// Metodo pubblichi per il caricamento da q all table
        /// </summary>
		public static HH_Parametri_GetDoc_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM HH_Parametri_GetDoc "));
        }
		
		/// <summary>
        /// Metodo pubblichi per il caricamento da q all table con ordine
        /// </summary>
        /// <param name="ColsOrder"> campi ordine separati da virgole</param>
		public static HH_Parametri_GetDoc_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The caller's text is checked by VerificaOrdinamento before it becomes part of the
            // SQL; an invalid list throws ArgumentException and no query runs.
            return GetByDataReader(new SqlCommand("SELECT * FROM HH_Parametri_GetDoc ORDER BY "+VerificaOrdinamento(ColsOrder)+" "));
        }
		
		/// <summary>
        /// Metodo pubblichi per il caricamento da q all table di una datatable
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            // Unlike the collection methods, this returns the raw rows as a DataTable and does not
            // go through GetByReaderRow or set IsNew.
            DataTable dt = TnetSql.ExecuteReader("SELECT * FROM HH_Parametri_GetDoc");

            return dt;
        }
        /// <summary>
        /// Metodo pubblichi per il caricamento da q all table di una datatable
        /// </summary>
        /// <param name="ColsOrder"> campi ordine separati da virgole</param>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = TnetSql.ExecuteReader("SELECT * FROM HH_Parametri_GetDoc ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");

            return dt;
        }

        /// <summary>
        /// Verifica che l'ordinamento contenga solo nomi di colonna, con eventuale ASC o DESC
        /// </summary>
        /// <param name="ColsOrder"> campi ordine separati da virgole</param>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // Null or empty input is returned unchanged without any check.
            if (string.IsNullOrEmpty(ColsOrder))
                return ColsOrder;

            // Each comma-separated piece must be one optional bracketed identifier with an
            // optional ASC or DESC, matched without regard to case. Example: "NomeTabDDTEmessi
            // desc, [Id]" splits into "NomeTabDDTEmessi desc" and " [Id]", both match and the
            // string is returned as given; "Id; DELETE" fails the match and the whole list is
            // rejected.
            foreach (string col in ColsOrder.Split(','))
                if (!Regex.IsMatch(col, @"^\s*\[?[A-Za-z_][A-Za-z0-9_]*\]?(\s+(ASC|DESC))?\s*$", RegexOptions.IgnoreCase))
                    throw new ArgumentException("Ordinamento non valido: " + ColsOrder);

            return ColsOrder;
        }
		
        /// <summary>
        /// Metodo base per il caricamento da Sql Command. Interpreta un SqlDataReader recuperandone i dati in un oggetto della classe HH_Parametri_GetDoc
        /// </summary>
        /// <param name="cmd">Command SQL </param>
        public static HH_Parametri_GetDoc_Collection GetByDataReader(SqlCommand cmd)
        {
            // The collection starts with TotaleRighePerPaginazione at 0 and keeps it there unless
            // the first row carries the totaleRigheQuery column.
            HH_Parametri_GetDoc_Collection coll = new HH_Parametri_GetDoc_Collection();

            // Opens its own connection from TnetSql.ConnectionString and overwrites any connection
            // already set on the command.
            SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
            SqlDataReader rd = null;

            cmd.Connection = conn;

            // Open runs before the try, so a failure to connect propagates as thrown, without the
            // wrapping below.
            conn.Open();

            bool firstread = true;

            try
            {
                rd = cmd.ExecuteReader();

                while (rd.Read())
                {
                    // The pagination total is taken from the first row only, since each row of a
                    // paged query carries the same total.
                    if (firstread)
                    {
                        firstread = false;
                        try
                        {
                            // The direct int cast needs an int column; if totaleRigheQuery is
                            // absent or of another type, the exception is swallowed and the total
                            // stays 0, which is the normal case for non-paged queries.
                            coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }

                    coll.Add(GetByReaderRow(rd));
                }

            }
            catch (SqlException SqlEx)
            {
                //fa il wrap dell'eccezione originale in un eccezione di livello piu' alto (DAL) forzando la propagazone del messaggio originale
                throw new Exception(SqlEx.Message, SqlEx);
            }
            catch (Exception Ex)
            {
                //fa il wrap dell'eccezione originale in un eccezione di livello piu' alto (DAL) forzando la propagazone del messaggio originale
                throw new Exception(Ex.Message, Ex);
            }
            finally
            {
                //dispose degli oggetti piu' occupanti e chiusura connessione
                if (rd != null && !rd.IsClosed) rd.Close();

                // Runs on success and on failure, after the reader is closed, so the connection is
                // released even when a row fails to load.
                conn.Close();
                conn.Dispose();

            }

            //ritorna l'oggetto caricato leggendo dal datareader
            return coll;
        }
		
		/// <returns>HH_Parametri_GetDoc</returns>
        public static HH_Parametri_GetDoc GetByPk(object par_Id)
        {
        
            // Looks up a single row by Id through the query class with an equality condition; if
            // no row matches, null is returned instead of an empty object.
            HH_Parametri_GetDoc_Query myQuery = new HH_Parametri_GetDoc_Query();
            myQuery.AddWhereUguale("Id",par_Id);
			HH_Parametri_GetDoc_Collection coll = myQuery.GetCollection();

            if (coll.Count > 0)
                return coll[0];
            else
                return null;
        }
		#endregion

		
		#region Metodi Protected

        /// <summary>
        /// Aggiunge a un sqlcommand i parametri della classe
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
			SqlParameter par_Id;
			// Every field is bound, Id included, even though the INSERT text never references @Id;
			// extra parameters are permitted by SqlCommand.
			if (_Id == null)
				par_Id = new SqlParameter("@Id", DBNull.Value);
			else
			    par_Id = new SqlParameter("@Id", _Id);
			
			// The type is set explicitly after construction so that it matches the column type,
			// including when the value is DBNull.
			par_Id.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par_Id);
			
			SqlParameter par_NomeTabDDTEmessi;
			if (_NomeTabDDTEmessi == null)
				par_NomeTabDDTEmessi = new SqlParameter("@NomeTabDDTEmessi", DBNull.Value);
			else
			    par_NomeTabDDTEmessi = new SqlParameter("@NomeTabDDTEmessi", _NomeTabDDTEmessi);
			
			// The string parameters are typed VarChar, matching the column types listed in
			// HH_Parametri_GetDoc_Query.
			par_NomeTabDDTEmessi.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_NomeTabDDTEmessi);
			
			SqlParameter par_CampoCodClienteDDTEm;
			if (_CampoCodClienteDDTEm == null)
				par_CampoCodClienteDDTEm = new SqlParameter("@CampoCodClienteDDTEm", DBNull.Value);
			else
			    par_CampoCodClienteDDTEm = new SqlParameter("@CampoCodClienteDDTEm", _CampoCodClienteDDTEm);
			
			par_CampoCodClienteDDTEm.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_CampoCodClienteDDTEm);
			
			SqlParameter par_CampoDataDDTEm;
			if (_CampoDataDDTEm == null)
				par_CampoDataDDTEm = new SqlParameter("@CampoDataDDTEm", DBNull.Value);
			else
			    par_CampoDataDDTEm = new SqlParameter("@CampoDataDDTEm", _CampoDataDDTEm);
			
			par_CampoDataDDTEm.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_CampoDataDDTEm);
			
			SqlParameter par_CampoAnnoDDTEm;
			if (_CampoAnnoDDTEm == null)
				par_CampoAnnoDDTEm = new SqlParameter("@CampoAnnoDDTEm", DBNull.Value);
			else
			    par_CampoAnnoDDTEm = new SqlParameter("@CampoAnnoDDTEm", _CampoAnnoDDTEm);
			
			par_CampoAnnoDDTEm.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_CampoAnnoDDTEm);
			
			SqlParameter par_CampoSerieDDTEm;
			if (_CampoSerieDDTEm == null)
				par_CampoSerieDDTEm = new SqlParameter("@CampoSerieDDTEm", DBNull.Value);
			else
			    par_CampoSerieDDTEm = new SqlParameter("@CampoSerieDDTEm", _CampoSerieDDTEm);
			
			par_CampoSerieDDTEm.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_CampoSerieDDTEm);
			
			SqlParameter par_CampoNumeroDDTEm;
			if (_CampoNumeroDDTEm == null)
				par_CampoNumeroDDTEm = new SqlParameter("@CampoNumeroDDTEm", DBNull.Value);
			else
			    par_CampoNumeroDDTEm = new SqlParameter("@CampoNumeroDDTEm", _CampoNumeroDDTEm);
			
			par_CampoNumeroDDTEm.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_CampoNumeroDDTEm);
			
			SqlParameter par_CartellaBaseLavoro;
			if (_CartellaBaseLavoro == null)
				par_CartellaBaseLavoro = new SqlParameter("@CartellaBaseLavoro", DBNull.Value);
			else
			    par_CartellaBaseLavoro = new SqlParameter("@CartellaBaseLavoro", _CartellaBaseLavoro);
			
			par_CartellaBaseLavoro.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(par_CartellaBaseLavoro);
			
			SqlParameter par_CodiceCategoria;
			if (_CodiceCategoria == null)
				par_CodiceCategoria = new SqlParameter("@CodiceCategoria", DBNull.Value);
			else
			    par_CodiceCategoria = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
			
			par_CodiceCategoria.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par_CodiceCategoria);
			
			SqlParameter par_GiorniEstrazioneDocumenti;
			if (_GiorniEstrazioneDocumenti == null)
				par_GiorniEstrazioneDocumenti = new SqlParameter("@GiorniEstrazioneDocumenti", DBNull.Value);
			else
			    par_GiorniEstrazioneDocumenti = new SqlParameter("@GiorniEstrazioneDocumenti", _GiorniEstrazioneDocumenti);
			
			par_GiorniEstrazioneDocumenti.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par_GiorniEstrazioneDocumenti);
		}

        public SqlCommand GetInsertCommand()
        {
            // Length checks run before the command is built, so an oversized field throws here and
            // nothing reaches the database.
            Verifica();

            SqlCommand cmd = new SqlCommand();
            // No connection is attached here; the command only carries text and parameters.
            AddParameters(cmd);
            //imposta il testo del cmd
            cmd.CommandText = "INSERT INTO HH_Parametri_GetDoc(NomeTabDDTEmessi, CampoCodClienteDDTEm, CampoDataDDTEm, CampoAnnoDDTEm, CampoSerieDDTEm, CampoNumeroDDTEm, CartellaBaseLavoro, CodiceCategoria, GiorniEstrazioneDocumenti) VALUES (@NomeTabDDTEmessi, @CampoCodClienteDDTEm, @CampoDataDDTEm, @CampoAnnoDDTEm, @CampoSerieDDTEm, @CampoNumeroDDTEm, @CartellaBaseLavoro, @CodiceCategoria, @GiorniEstrazioneDocumenti) SELECT @@IDENTITY ";

            return cmd;
        }

        /// <summary>
        /// Metodo pubblico per inserire un nuovo record in tabella con i dati della classe
        /// </summary>
        /// <returns>NewId intero 32</returns>
        public int Insert()
        {
            // The new id is stored in Id and IsNew is cleared, so calling Save again on the
            // same object runs an UPDATE.
            int newId = Convert.ToInt32(TnetSql.ExecuteScalar(GetInsertCommand()).ToString());
            // Example: if the scalar comes back as 17, Id becomes 17 and IsNew false, so a
            // following Save sends an UPDATE with WHERE Id = 17.
            _Id = newId;
            _IsNew = false;
            return newId;
        }

        public SqlCommand GetUpdateCommand()
        {
            Verifica();

            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // All nine non-key columns are overwritten from the current field values; the row is
            // chosen by @Id, so an object whose Id is null matches no row.
            cmd.CommandText = "UPDATE HH_Parametri_GetDoc SET NomeTabDDTEmessi = @NomeTabDDTEmessi,CampoCodClienteDDTEm = @CampoCodClienteDDTEm,CampoDataDDTEm = @CampoDataDDTEm,CampoAnnoDDTEm = @CampoAnnoDDTEm,CampoSerieDDTEm = @CampoSerieDDTEm,CampoNumeroDDTEm = @CampoNumeroDDTEm,CartellaBaseLavoro = @CartellaBaseLavoro,CodiceCategoria = @CodiceCategoria,GiorniEstrazioneDocumenti = @GiorniEstrazioneDocumenti WHERE Id = @Id";

            return cmd;
        }

        public int Update()
        {
            // Returns the affected row count from TnetSql.ExecuteNonQuery; unlike Insert, it
            // leaves IsNew and Id untouched.
            return TnetSql.ExecuteNonQuery(GetUpdateCommand());
        }

        public SqlCommand GetDeleteCommand()
        {
            // Binds only @Id, so Verifica is not run and the other fields play no part in the
            // delete.
            SqlCommand cmd = new SqlCommand();

			SqlParameter par_Id;
			if (_Id == null)
				par_Id = new SqlParameter("@Id", DBNull.Value);
			else
			    par_Id = new SqlParameter("@Id", _Id);
			
			par_Id.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(par_Id);
			
			cmd.CommandText = "DELETE HH_Parametri_GetDoc WHERE Id = @Id";

            return cmd;
        }

        public int Delete()
        {
            // Returns the affected row count; the object's fields and IsNew are left as they were.
            return TnetSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// Salva l'entity corrente su db a seconda dello stato corrente (inserimento o aggiornamento)
        /// </summary>
        public void Save()
        {
           
			// A new object is inserted and receives its Id; an object loaded from the database or
			// already inserted is updated by Id.
			if (IsNew)
				Insert();
			else
				Update();
        }


        /// <summary>
        /// Restituisce il comando per salvare l'entity corrente su db a seconda dello stato corrente (inserimento o aggiornamento)
        /// </summary>
        public SqlCommand GetSaveCommand()
        {

            // Makes the same choice as Save but only builds the command, so after running it the
            // caller's object keeps its IsNew and Id values.
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();


        }
        private void Verifica()
        {
			 // Only the seven string fields are checked, each against 255 characters; null and
			 // empty values skip the check. Example: a 256-character CartellaBaseLavoro throws,
			 // while one of exactly 255 passes.
			 if (!string.IsNullOrEmpty(_NomeTabDDTEmessi))
				if (_NomeTabDDTEmessi.Length > 255)
					throw (new Exception("Campo NomeTabDDTEmessi: la lunghezza eccede i 255 caratteri consentiti"));
			 if (!string.IsNullOrEmpty(_CampoCodClienteDDTEm))
				if (_CampoCodClienteDDTEm.Length > 255)
					throw (new Exception("Campo CampoCodClienteDDTEm: la lunghezza eccede i 255 caratteri consentiti"));
			 if (!string.IsNullOrEmpty(_CampoDataDDTEm))
				if (_CampoDataDDTEm.Length > 255)
					throw (new Exception("Campo CampoDataDDTEm: la lunghezza eccede i 255 caratteri consentiti"));
			 if (!string.IsNullOrEmpty(_CampoAnnoDDTEm))
				if (_CampoAnnoDDTEm.Length > 255)
					throw (new Exception("Campo CampoAnnoDDTEm: la lunghezza eccede i 255 caratteri consentiti"));
			 if (!string.IsNullOrEmpty(_CampoSerieDDTEm))
				if (_CampoSerieDDTEm.Length > 255)
					throw (new Exception("Campo CampoSerieDDTEm: la lunghezza eccede i 255 caratteri consentiti"));
			 if (!string.IsNullOrEmpty(_CampoNumeroDDTEm))
				if (_CampoNumeroDDTEm.Length > 255)
					throw (new Exception("Campo CampoNumeroDDTEm: la lunghezza eccede i 255 caratteri consentiti"));
			 if (!string.IsNullOrEmpty(_CartellaBaseLavoro))
				if (_CartellaBaseLavoro.Length > 255)
					throw (new Exception("Campo CartellaBaseLavoro: la lunghezza eccede i 255 caratteri consentiti"));
		}
        public static int GetLength(string campo)
        {
			// The comparison is exact and case-sensitive, so "cartellabaselavoro" does not match.
			if (campo == "NomeTabDDTEmessi")
			{
				return 255;
			}
			else if (campo == "CampoCodClienteDDTEm")
			{
				return 255;
			}
			else if (campo == "CampoDataDDTEm")
			{
				return 255;
			}
			else if (campo == "CampoAnnoDDTEm")
			{
				return 255;
			}
			else if (campo == "CampoSerieDDTEm")
			{
				return 255;
			}
			else if (campo == "CampoNumeroDDTEm")
			{
				return 255;
			}
			else if (campo == "CartellaBaseLavoro")
			{
				return 255;
			}
			
			// Returned for the int columns and for any name not listed above.
			return -1;
        }

		#endregion

		
		
		/// <summary>
        /// Colonne della tabella
        /// </summary>
        public struct Columns
        {
			/// <summary>
			/// Each constant equals the column name used by GetByReaderRow, the SQL texts and the
			/// query column map.
			/// </summary>
			public const  string Id ="Id";
			public const  string NomeTabDDTEmessi ="NomeTabDDTEmessi";
			public const  string CampoCodClienteDDTEm ="CampoCodClienteDDTEm";
			public const  string CampoDataDDTEm ="CampoDataDDTEm";
			public const  string CampoAnnoDDTEm ="CampoAnnoDDTEm";
			public const  string CampoSerieDDTEm ="CampoSerieDDTEm";
			public const  string CampoNumeroDDTEm ="CampoNumeroDDTEm";
			public const  string CartellaBaseLavoro ="CartellaBaseLavoro";
			public const  string CodiceCategoria ="CodiceCategoria";
			public const  string GiorniEstrazioneDocumenti ="GiorniEstrazioneDocumenti";
		}
	}

    [Serializable()]
    public class HH_Parametri_GetDoc_Collection : System.Collections.Generic.List<HH_Parametri_GetDoc>
    {
        /// <summary>
        /// Filled only by GetByDataReader from the totaleRigheQuery column of the first row;
        /// otherwise it remains 0.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;


        public HH_Parametri_GetDoc_Collection()
        {
        }


        /// <summary>
        /// Valore da leggere per le query paginate. Indica il numero totale di elementi di una query paginata (senza limit sulla paginazione). Si ricava solo sulla lettura da db effettuata sulla nuova store procedure
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }

	#region Classe Query

	public class HH_Parametri_GetDoc_Query : EntityQuery
	{
		public HH_Parametri_GetDoc_Query() : base()
		{
			// The table is wrapped in a subquery aliased with its own name, so conditions and
			// ordering added to this text can refer to the plain column names.
			select = "SELECT * FROM (SELECT * FROM HH_Parametri_GetDoc) AS HH_Parametri_GetDoc";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM HH_Parametri_GetDoc) AS HH_Parametri_GetDoc";

		    // Maps each column name to its SqlDbType, with the same types that AddParameters uses
		    // for writes.
		    EntityQuery_ColumnSqlDbType coltype = new EntityQuery_ColumnSqlDbType();
			coltype.Add("Id",System.Data.SqlDbType.Int);
			coltype.Add("NomeTabDDTEmessi",System.Data.SqlDbType.VarChar);
			coltype.Add("CampoCodClienteDDTEm",System.Data.SqlDbType.VarChar);
			coltype.Add("CampoDataDDTEm",System.Data.SqlDbType.VarChar);
			coltype.Add("CampoAnnoDDTEm",System.Data.SqlDbType.VarChar);
			coltype.Add("CampoSerieDDTEm",System.Data.SqlDbType.VarChar);
			coltype.Add("CampoNumeroDDTEm",System.Data.SqlDbType.VarChar);
			coltype.Add("CartellaBaseLavoro",System.Data.SqlDbType.VarChar);
			coltype.Add("CodiceCategoria",System.Data.SqlDbType.Int);
			coltype.Add("GiorniEstrazioneDocumenti",System.Data.SqlDbType.Int);
	        
			ColumnCollectionSqldbtype = coltype; 
		}
		/// <returns>HH_Parametri_GetDoc_Collection</returns>
		public HH_Parametri_GetDoc_Collection GetCollection()
        {
            // The command built by the base query class is executed through the same reader path
            // as every other row-based load, so the same wrapping of failures applies.
            return HH_Parametri_GetDoc.GetByDataReader(GetSqlCommand());
        }
        public HH_Parametri_GetDoc_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
        {
            // Rows come back through GetByDataReader, which reads TotaleRighePerPaginazione from
            // totaleRigheQuery when the paged command returns that column.
            return HH_Parametri_GetDoc.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
	}
	#endregion
}
