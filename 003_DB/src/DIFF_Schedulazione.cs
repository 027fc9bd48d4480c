/*
 * Maps rows of the DIFF_Schedulazione table to objects and back, using ADO.NET SqlCommand objects
 * with typed parameters. Reads go either through GetByDataReader, which opens its own connection
 * and turns each row into an object via GetByReaderRow, or through TnetSql.ExecuteReader, which
 * returns DataTable results. Writes are first built as commands by GetInsertCommand,
 * GetUpdateCommand, GetDeleteCommand and GetUpdateCommandAggiornaPwd. Insert, Update, Delete or
 * Save then run them through TnetSql.ExecuteNonQuery. The IsNew flag is true after the constructor
 * and false after a row is loaded, and it decides whether Save inserts or updates. Insert and
 * update commands first run Verifica, which rejects strings longer than the limits that GetLength
 * also reports.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
    /// <summary>
    /// Oggetto DIFF_Schedulazione
    /// </summary>
    public class DIFF_Schedulazione : EntityGeneric
    {
        #region ENUMERAFOR: Colonne tabelle

        /// <summary>
        /// Column names of the table as string constants for use by other code; the class's own SQL
        /// text spells the names out directly.
        /// </summary>
        public struct Columns
        {
            public const string Id = "Id";
            public const string Login = "Login";
            public const string Password = "Password";
            public const string DataIni = "DataIni";
            public const string DataFine = "DataFine";
            public const string DittaBF = "DittaBF";
            public const string OggettoBusiness = "OggettoBusiness";
            public const string ElencoTipiDoc = "ElencoTipiDoc";
            public const string CodIni = "CodIni";
            public const string CodFine = "CodFine";
            public const string assMultipla = "assMultipla";


        }

        /// <summary>
        /// Names of the string-typed date properties DataIni_Str and DataFine_Str, which have no
        /// column of their own and read and write the DataIni and DataFine fields.
        /// </summary>
        public struct ColumnsFix
        {
            public const string DataIni_Str = "DataIni_Str";
            public const string DataFine_Str = "DataFine_Str";

        }

        #endregion

        #region VARIABILI PRIVATE

        // Variabili corrispondenti ai parametri del costruttore.
        // Saranno di dimensioni corrispondenti alle colonne.

        private int? _Id;
        private string _Login;
        private string _Password;
        /// <summary>
        /// Both dates are nullable; the constructor sets them to 1 January 1900 and 31 December
        /// 2099, and the _Str properties write to the same fields.
        /// </summary>
        private DateTime? _DataIni;
        private DateTime? _DataFine;
        private string _DittaBF;
        private string _OggettoBusiness;
        private string _ElencoTipiDoc;
        /// <summary>
        /// Chooses between INSERT and UPDATE in Save and GetSaveCommand.
        /// </summary>
        private bool _IsNew;
        /// <summary>
        /// _codIni, _codFine and _assMultipla are not set by the constructor, so a new object sends
        /// them as NULL, and Verifica does not check their length.
        /// </summary>
        private string _codIni;
        private string _codFine;
        private string _assMultipla;

        #endregion

        #region Metodi Override


        //ATTENZIONE : VEDASI LE 2 FUNZIONI PER L'AGGIORNAMENTO DEL CAMPO Password


        #region GetUtentiAggiornamento

        /// <summary>
        /// GET UTENTI PER AGGIORNAMENTO MELVORO
        /// </summary>
        /// <returns>l'elenco degli utenti da usare nello stored di caricamento</returns>

        public static DB.DIFF_Schedulazione_Collection GetUtentiAggiornamento()
        {
            // Loads every row of the table but fills only Password and Id. The other fields keep
            // the constructor defaults and IsNew stays true, so these objects carry just what
            // GetUpdateCommandAggiornaPwd needs.
            DIFF_Schedulazione_Collection Lista = new DIFF_Schedulazione_Collection();

            string SQL = "select * from DIFF_Schedulazione";


            SqlCommand com = new SqlCommand(SQL);

            System.Data.DataTable dt = TnetSql.ExecuteReader(com);

            DIFF_Schedulazione record = null;

            // A null table from TnetSql.ExecuteReader yields an empty collection instead of an
            // error.
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    record = new DIFF_Schedulazione();

                    // ToString on a DBNull value gives an empty string, so a NULL password becomes
                    // "".
                    record.Password = dt.Rows[i]["Password"].ToString();
                    record.Id = Convert.ToInt32(dt.Rows[i]["Id"]);
                    Lista.Add(record);
                }
            }

            return Lista;

        }

        #endregion

        #region GetUpdateCommandAggiornaPwd
        /// <summary>
        /// QUERY D'AGGIORNAMENTO DELLA PASSWORD
        /// </summary>
        /// <returns>QUERY </returns>
        public SqlCommand GetUpdateCommandAggiornaPwd()
        {

            // Only the two parameters from AddParametersAgg are added, so this command changes the
            // Password column of the row with this Id and nothing else.
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            AddParametersAgg(cmd);
            cmd.CommandText = "UPDATE DIFF_Schedulazione " +
                "SET Password = @Password " +
                "WHERE Id = @Id";

            return cmd;
        }

        /// <summary>
        /// PARAMETRI DI AGGIORNAMENTO DELLA PASSWORD
        /// </summary>
       private void AddParametersAgg(System.Data.SqlClient.SqlCommand cmd)
       {



           // Parametro '@Id'
           System.Data.SqlClient.SqlParameter parId;
           // A missing Id is sent as DBNull with type Int, so the parameter is always present and
           // the command text never has to change.
           if (!_Id.HasValue)
           {
               parId = new System.Data.SqlClient.SqlParameter("@Id", DBNull.Value);
           }
           else
           {
               parId = new System.Data.SqlClient.SqlParameter("@Id", _Id);
           }
           parId.SqlDbType = System.Data.SqlDbType.Int;
           cmd.Parameters.Add(parId);
           
           // Parametro '@Password'
           System.Data.SqlClient.SqlParameter parPassword;
           // A null password is sent as DBNull, while the constructor default "" is sent as an
           // empty string.
           if (_Password == null)
           {
               parPassword = new System.Data.SqlClient.SqlParameter("@Password", DBNull.Value);
           }
           else
           {
               parPassword = new System.Data.SqlClient.SqlParameter("@Password", _Password);
           }
           parPassword.SqlDbType = System.Data.SqlDbType.VarChar;
           cmd.Parameters.Add(parPassword);


        }

        #endregion
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Id
        /// </summary>
        public int? Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// Login
        /// </summary>
        public string Login
        {
            get { return _Login; }
            set { _Login = value; }
        }

        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        /// <summary>
        /// DataIni
        /// </summary>
        public DateTime? DataIni
        {
            get { return _DataIni; }
            set { _DataIni = value; }
        }

        /// <summary>
        /// DataIni come stringa
        /// </summary>
        public string DataIni_Str
        {
            // Formatting and parsing are left to TnetConvert; the setter overwrites _DataIni, so
            // DataIni and DataIni_Str are two views of one field.
            get
            {
                return TnetConvert.ToDataString(_DataIni);
            }
            set
            {

                _DataIni = TnetConvert.ToDatetimeOrNull(value);
            }
        }


        /// <summary>
        /// DataFine
        /// </summary>
        public DateTime? DataFine
        {
            get { return _DataFine; }
            set { _DataFine = value; }
        }

        /// <summary>
        /// DataFine come stringa
        /// </summary>
        public string DataFine_Str
        {
            // Same pairing as DataIni_Str, on _DataFine.
            get
            {
                return TnetConvert.ToDataString(_DataFine);
            }
            set
            {

                _DataFine = TnetConvert.ToDatetimeOrNull(value);
            }
        }


        /// <summary>
        /// DittaBF
        /// </summary>
        public string DittaBF
        {
            get { return _DittaBF; }
            set { _DittaBF = value; }
        }

        /// <summary>
        /// OggettoBusiness
        /// </summary>
        public string OggettoBusiness
        {
            get { return _OggettoBusiness; }
            set { _OggettoBusiness = value; }
        }

        /// <summary>
        /// ElencoTipiDoc
        /// </summary>
        public string ElencoTipiDoc
        {
            get { return _ElencoTipiDoc; }
            set { _ElencoTipiDoc = value; }
        }

        /// <summary>
        /// codIni
        /// </summary>
        public string codIni
        {
            get { return _codIni; }
            set { _codIni = value; }
        }

        /// <summary>
        /// codFine
        /// </summary>
        public string codFine
        {
            get { return _codFine; }
            set { _codFine = value; }
        }

        /// <summary>
        /// assMultipla
        /// </summary>
        public string assMultipla
        {
            get { return _assMultipla; }
            set { _assMultipla = value; }
        }



        #endregion

        #region Proprietà virtuali

        /// <summary>
        /// Proprieta virtuale: Id, non può essere null
        /// </summary>
        public int NN_Id
        {
            get
            {
                try
                {
                    // _Id is boxed when it is passed to Convert.ToInt32(object), and a null object
                    // converts to 0; any exception also falls back to 0.
                    return Convert.ToInt32(_Id);
                }
                catch
                {
                    return 0;
                }
            }

        }

        /// <summary>
        /// Proprieta virtuale: DataIni, non può essere null
        /// </summary>
        public DateTime NN_DataIni
        {
            get
            {
                try
                {
                    // The nullable value goes through Convert.ToDateTime; if that throws, 1
                    // January 1900 is returned, the same date the constructor uses as the default
                    // start.
                    return Convert.ToDateTime(_DataIni);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }

        }

        /// <summary>
        /// Proprieta virtuale: DataFine, non può essere null
        /// </summary>
        public DateTime NN_DataFine
        {
            get
            {
                try
                {
                    // Same fallback as NN_DataIni, applied to _DataFine; the 1900 fallback here
                    // differs from the constructor's default end date of 2099.
                    return Convert.ToDateTime(_DataFine);
                }
                catch
                {
                    return new DateTime(1900, 1, 1);
                }
            }

        }

        #endregion

        #region Costruttori

        /// <summary>
        /// Costruttore
        /// </summary>
        public DIFF_Schedulazione()
        {
            // A new object starts with IsNew true, so Save will insert it; string fields start as
            // empty strings rather than null.
            _IsNew = true;
            _Login = "";
            _Password = "";
            // Both dates are parsed with the it-IT culture, whose day/month/year order reads
            // "31/12/2099" as 31 December 2099. A month-first culture would fail on that text,
            // because 31 is not a valid month.
            _DataIni = DateTime.Parse("01/01/1900", new System.Globalization.CultureInfo("it-IT", false));
            _DataFine = DateTime.Parse("31/12/2099", new System.Globalization.CultureInfo("it-IT", false));
            _DittaBF = "";
            _OggettoBusiness = "";
            _ElencoTipiDoc = "";
        }

        #endregion

        #region IsNew

        /// <summary>
        /// Indica se usare la insert o update nel metodo di save, corrisponde alla chiave primaria
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        #endregion

        #region Metodi statici

        #region GetByDataReaderRow
        /// <summary>
        /// Restituisce l'oggetto DIFF_Schedulazione dalla lettura di un SQLDataReader
        /// </summary>
        /// <param name="rd">SQLDataReader</param>
        /// <returns>DIFF_Schedulazione</returns>
        private static DIFF_Schedulazione GetByReaderRow(System.Data.SqlClient.SqlDataReader rd)
        {

            // Starts from a constructor-built object, so a NULL column keeps the constructor
            // default instead of becoming null: an empty string for Login, 1 January 1900 for
            // DataIni, and null for codIni.
            DIFF_Schedulazione ret = new DIFF_Schedulazione();


            if (rd["Id"] != DBNull.Value) ret.Id = Convert.ToInt32(rd["Id"]);
            if (rd["Login"] != DBNull.Value) ret.Login = Convert.ToString(rd["Login"]);
            if (rd["Password"] != DBNull.Value) ret.Password = Convert.ToString(rd["Password"]);
            if (rd["DataIni"] != DBNull.Value) ret.DataIni = Convert.ToDateTime(rd["DataIni"]);
            if (rd["DataFine"] != DBNull.Value) ret.DataFine = Convert.ToDateTime(rd["DataFine"]);
            if (rd["DittaBF"] != DBNull.Value) ret.DittaBF = Convert.ToString(rd["DittaBF"]);
            if (rd["OggettoBusiness"] != DBNull.Value) ret.OggettoBusiness = Convert.ToString(rd["OggettoBusiness"]);
            if (rd["ElencoTipiDoc"] != DBNull.Value) ret.ElencoTipiDoc = Convert.ToString(rd["ElencoTipiDoc"]);
            if (rd["codIni"] != DBNull.Value) ret.codIni = Convert.ToString(rd["codIni"]);
            if (rd["codFine"] != DBNull.Value) ret.codFine = Convert.ToString(rd["codFine"]);
            if (rd["assMultipla"] != DBNull.Value) ret.assMultipla = Convert.ToString(rd["assMultipla"]);
            // Rows loaded from the database are marked as existing, so calling Save on them runs
            // Update.
            ret.IsNew = false;
            return ret;
        }
        #endregion

        #region GetAllCollection
        /// <summary>
        /// Restituisce la collezione con tutti gli elementi presenti in tabella
        /// </summary>
        /// <returns>DIFF_Schedulazione_Collection</returns>
        public static DIFF_Schedulazione_Collection GetAllCollection()
        {
            // Delegates to GetByDataReader, which opens and closes its own connection.
            return GetByDataReader(new SqlCommand("SELECT * FROM DIFF_Schedulazione  "));
        }
        public static DIFF_Schedulazione_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder is concatenated into the SQL text, so it is checked against the
            // column-list pattern first; an invalid value throws ArgumentException before any
            // query runs.
            VerificaOrdinamento(ColsOrder);
            return GetByDataReader(new SqlCommand("SELECT * FROM DIFF_Schedulazione ORDER BY " + ColsOrder + " "));
        }
        #endregion

        #region GetAllDatatable
        public static System.Data.DataTable GetAllDatatable()
        {
            // Returns the DataTable from TnetSql.ExecuteReader instead of entity objects.
            return TnetSql.ExecuteReader("SELECT * FROM DIFF_Schedulazione");
        }
        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            VerificaOrdinamento(ColsOrder);
            return TnetSql.ExecuteReader("SELECT * FROM DIFF_Schedulazione ORDER BY " + ColsOrder + " ");
        }

        /// <summary>
        /// Accetta solo elenchi di nomi di colonna, eventualmente seguiti da ASC o DESC
        /// </summary>
        private static void VerificaOrdinamento(string ColsOrder)
        {
            // Accepts a comma-separated list of identifiers, each optionally in square brackets
            // and followed by ASC or DESC in any letter case. For example "DataIni DESC, [Login]"
            // passes, while "Id;x" fails at the semicolon and "1Id" fails because a name must
            // start with a letter or underscore. A null value skips the check.
            if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^\s*\[?[A-Za-z_][A-Za-z0-9_]*\]?(\s+(ASC|DESC))?(\s*,\s*\[?[A-Za-z_][A-Za-z0-9_]*\]?(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
        }
        #endregion

        #region GetByDataReader
        /// <summary>
        /// Restituisce la collezione di oggetti DIFF_SchedulazioneCollection da un datareader
        /// </summary>
        /// <param name="cmd">SqlCommand</param>
        /// <returns>DIFF_Schedulazione_Collection</returns>
        public static DIFF_Schedulazione_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
        {
            // Each call creates and disposes its own connection from TnetSql.ConnectionString and
            // attaches it to cmd, replacing any connection the caller had set.
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(TnetSql.ConnectionString);


            DIFF_Schedulazione_Collection ret = new DIFF_Schedulazione_Collection();
            System.Data.SqlClient.SqlDataReader rd = null;
            cmd.Connection = cnn;

            cnn.Open();
            // Makes the total-count lookup happen on the first row only.
            bool leggiTotRighe = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (leggiTotRighe)
                    {
                        leggiTotRighe = false;
                        try
                        {
                            // A query that includes a totaleRigheQuery column supplies the total
                            // used for paging. When the column is missing or is not an int, the
                            // empty catch leaves TotaleRighePerPaginazione unchanged.
                            ret.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }

                    ret.Add(GetByReaderRow(rd));
                }
            }
            catch (System.Data.SqlClient.SqlException SqlEx)
            {
                // Both catch blocks rethrow a plain Exception that keeps the original as
                // InnerException, so callers see Exception rather than SqlException.
                throw new Exception(SqlEx.Message, SqlEx);
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.Message, Ex);
            }
            finally
            {
                // The reader is closed before the connection, and this runs whether reading
                // succeeded or threw.
                if (rd != null && !rd.IsClosed) rd.Close();
                cnn.Close();
                cnn.Dispose();
            }

            // A query with no rows returns an empty collection, not null.
            return ret;
        }
        #endregion

        #region GetByPk
        /// <summary>
        /// Restituisce l'oggetto dalle informazioni presenti in base dati secondo l'ID specificato
        /// </summary>
        /// <returns>DIFF_Schedulazione</returns>
        public static DB.DIFF_Schedulazione GetByPk(object par_Id)
        {
            // Filters on Id through the query object and returns the first match, or null when no
            // row has that Id.
            DIFF_Schedulazione_Query q = new DIFF_Schedulazione_Query();
            q.AddWhereUguale("Id", par_Id);
            DIFF_Schedulazione_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll[0];
            return null;
        }
        #endregion

        #region Mio Max Id
        /// <summary>
        /// Metodo mio che verifica quale sia il massimo id ad oggi inserito
        /// </summary>
        /// <returns>DIFF_Schedulazione</returns>
          public static int getMaxid()
        {
          
          // ISNULL turns the MAX of an empty table into 0, so the first value returned is 1; with
          // ids 3, 7 and 5 present, it returns 8.
          string strQuery = "SELECT ISNULL(MAX(id),0) AS massimo FROM  DIFF_Schedulazione ";
          DataTable tblMax = TnetSql.ExecuteReader(strQuery);
          // The aggregate query always yields exactly one row, even on an empty table, so Rows[0]
          // exists and Field<int> reads the scalar.
          int Nuovo_id = tblMax.Rows[0].Field<int>(0);
          return Nuovo_id + 1;

        }
        #endregion

        #endregion

        #region Metodi Privati

        #region ABilita/disbilita GENERAZIONE DELLA QUERY di INSERT
        /// <summary>
        /// Aggiunge i parametri all'oggetto SQLCommand specificato
        /// </summary>
        /// <param name="cmd">SQLCommand</param>
        private void AddParameters(System.Data.SqlClient.SqlCommand cmd)
        {
           

            // Parametro '@Id'
            System.Data.SqlClient.SqlParameter parId;
            // Adds all eleven parameters used by both the INSERT and the UPDATE text. Each null
            // field becomes DBNull, and each parameter gets an explicit SqlDbType so that a DBNull
            // value still has a type.
            if (!_Id.HasValue)
            {
                parId = new System.Data.SqlClient.SqlParameter("@Id", DBNull.Value);
            }
            else
            {
                parId = new System.Data.SqlClient.SqlParameter("@Id", _Id);
            }
            parId.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parId);


            // Parametro '@Login'
            System.Data.SqlClient.SqlParameter parLogin;
            if (_Login == null)
            {
                parLogin = new System.Data.SqlClient.SqlParameter("@Login", DBNull.Value);
            }
            else
            {
                parLogin = new System.Data.SqlClient.SqlParameter("@Login", _Login);
            }
            parLogin.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parLogin);

            // Parametro '@Password'
            System.Data.SqlClient.SqlParameter parPassword;
            if (_Password == null)
            {
                parPassword = new System.Data.SqlClient.SqlParameter("@Password", DBNull.Value);
            }
            else
            {
                parPassword = new System.Data.SqlClient.SqlParameter("@Password", _Password);
            }
            parPassword.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parPassword);

            // Parametro '@DataIni'
            System.Data.SqlClient.SqlParameter parDataIni;
            if (!_DataIni.HasValue)
            {
                parDataIni = new System.Data.SqlClient.SqlParameter("@DataIni", DBNull.Value);
            }
            else
            {
                parDataIni = new System.Data.SqlClient.SqlParameter("@DataIni", _DataIni);
            }
            parDataIni.SqlDbType = System.Data.SqlDbType.DateTime;
            cmd.Parameters.Add(parDataIni);

            // Parametro '@DataFine'
            System.Data.SqlClient.SqlParameter parDataFine;
            if (!_DataFine.HasValue)
            {
                parDataFine = new System.Data.SqlClient.SqlParameter("@DataFine", DBNull.Value);
            }
            else
            {
                parDataFine = new System.Data.SqlClient.SqlParameter("@DataFine", _DataFine);
            }
            parDataFine.SqlDbType = System.Data.SqlDbType.DateTime;
            cmd.Parameters.Add(parDataFine);

            // Parametro '@DittaBF'
            System.Data.SqlClient.SqlParameter parDittaBF;
            if (_DittaBF == null)
            {
                parDittaBF = new System.Data.SqlClient.SqlParameter("@DittaBF", DBNull.Value);
            }
            else
            {
                parDittaBF = new System.Data.SqlClient.SqlParameter("@DittaBF", _DittaBF);
            }
            parDittaBF.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parDittaBF);

            // Parametro '@OggettoBusiness'
            System.Data.SqlClient.SqlParameter parOggettoBusiness;
            if (_OggettoBusiness == null)
            {
                parOggettoBusiness = new System.Data.SqlClient.SqlParameter("@OggettoBusiness", DBNull.Value);
            }
            else
            {
                parOggettoBusiness = new System.Data.SqlClient.SqlParameter("@OggettoBusiness", _OggettoBusiness);
            }
            parOggettoBusiness.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parOggettoBusiness);

            // Parametro '@ElencoTipiDoc'
            System.Data.SqlClient.SqlParameter parElencoTipiDoc;
            if (_ElencoTipiDoc == null)
            {
                parElencoTipiDoc = new System.Data.SqlClient.SqlParameter("@ElencoTipiDoc", DBNull.Value);
            }
            else
            {
                parElencoTipiDoc = new System.Data.SqlClient.SqlParameter("@ElencoTipiDoc", _ElencoTipiDoc);
            }
            parElencoTipiDoc.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parElencoTipiDoc);

            // Parametro '@codIni'
            System.Data.SqlClient.SqlParameter parcodIni;
            // codIni, codFine and assMultipla follow the same null-to-DBNull rule; a freshly
            // constructed object sends them as NULL because the constructor leaves them null.
            if (_codIni == null)
            {
                parcodIni = new System.Data.SqlClient.SqlParameter("@codIni", DBNull.Value);
            }
            else
            {
                parcodIni = new System.Data.SqlClient.SqlParameter("@codIni", _codIni);
            }
            parcodIni.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parcodIni);

            // Parametro '@codFine'
            System.Data.SqlClient.SqlParameter parcodFine;
            if (_codFine == null)
            {
                parcodFine = new System.Data.SqlClient.SqlParameter("@codFine", DBNull.Value);
            }
            else
            {
                parcodFine = new System.Data.SqlClient.SqlParameter("@codFine", _codFine);
            }
            parcodFine.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parcodFine);

            // Parametro '@assMultipla'
            System.Data.SqlClient.SqlParameter parassMultipla;
            if (_assMultipla == null)
            {
                parassMultipla = new System.Data.SqlClient.SqlParameter("@assMultipla", DBNull.Value);
            }
            else
            {
                parassMultipla = new System.Data.SqlClient.SqlParameter("@assMultipla", _assMultipla);
            }
            parassMultipla.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parassMultipla);


        }
        #endregion

        #region Insert INSERISCE IN TABELLA DB
        /// <summary>
        /// GENERA LA QUERY CHE INSERISCE IL RECORD NELLA TABELLA
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetInsertCommand()
        {
            // Verifica runs first, so an over-long string throws before the command is even
            // created.
            Verifica();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

            AddParameters(cmd);

            // Id is written explicitly from _Id, so the caller has to supply it, for instance from
            // getMaxid; a null Id is sent as NULL.
            cmd.CommandText = "INSERT INTO DIFF_Schedulazione(Id, Login, Password, DataIni, DataFine, DittaBF, OggettoBusiness, ElencoTipiDoc,codIni,codFine ,assMultipla) VALUES (@Id, @Login, @Password, @DataIni, @DataFine, @DittaBF, @OggettoBusiness, @ElencoTipiDoc,@codIni,@codFine,@assMultipla)";

            return cmd;
        }

        /// <summary>
        /// ESEGUE LO STATEMENT DI INSERIMENTO BASE DATI
        /// </summary>
        /// <returns>int</returns>
        public int Insert()
        {
            // Returns whatever TnetSql.ExecuteNonQuery returns for the command.
            return TnetSql.ExecuteNonQuery(GetInsertCommand());
        }
        #endregion

        #region Update ESEGUE LO STATEMENT DI UPDATE SU BASE DATI PER LO SPECIFICO RECORD
        /// <summary>
        /// GENERA LA QUERY CHE AGGIORNA I CAMPI DEL RECORD IN TABELLA
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetUpdateCommand()
        {
            // Same length check as the insert path, again before any command exists.
            Verifica();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                        
            AddParameters(cmd);

            // Every column except Id is overwritten from the object's fields, so fields left at
            // their defaults, such as empty strings, replace the stored values; Id only selects
            // the row.
            cmd.CommandText = "UPDATE DIFF_Schedulazione  \r\n" +
"       SET Login = @Login,\r\n" +
"           Password = @Password,\r\n" +
"           DataIni = @DataIni,\r\n" +
"           DataFine = @DataFine,\r\n" +
"           DittaBF = @DittaBF,\r\n" +
"           OggettoBusiness = @OggettoBusiness,\r\n" +
"           ElencoTipiDoc = @ElencoTipiDoc ,\r\n" +
"           codIni = @codIni , codFine = @codFine , assMultipla = @assMultipla WHERE Id = @Id";

            return cmd;
        }

        /// <summary>
        /// ESEGUE LO STATEMENT DI AGGIORNAMENTO SU BASE DATI
        /// </summary>
        /// <returns>int</returns>
        public int Update()
        {
            return TnetSql.ExecuteNonQuery(GetUpdateCommand());
        }
        #endregion

        #region Delete

        /// <summary>
        /// GENERA LA QUERY DI DELETE
        /// </summary>
        /// <returns></returns>
        public SqlCommand GetDeleteCommand()
        {
            // Only @Id is needed; the object's other fields play no part in the delete.
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

            // Parametro '@Id'
            System.Data.SqlClient.SqlParameter parId;
            if (!_Id.HasValue)
            {
                parId = new System.Data.SqlClient.SqlParameter("@Id", DBNull.Value);
            }
            else
            {
                parId = new System.Data.SqlClient.SqlParameter("@Id", _Id);
            }
            parId.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parId);

            cmd.CommandText = "DELETE DIFF_Schedulazione WHERE Id = @Id";

            return cmd;
        }

        /// <summary>
        /// ELIMINA IL RECORD CORRISPONDENTE ALL'OGGETTO CORRENTE IN BASE DATI
        /// </summary>
        /// <returns>int</returns>
        public int Delete()
        {
            return TnetSql.ExecuteNonQuery(GetDeleteCommand());
        }

        #endregion

        #region Save
        /// <summary>
        /// ESEGUE L'INSERT O UPDATE DI UN OGGETTO USANDO IL CAMPO IsNew
        /// </summary>
        public void Save()
        {
            // Neither branch changes IsNew, so calling Save again on the same object makes the
            // same choice again.
            if (IsNew)
                Insert();
            else
                Update();
        }

        /// <summary>
        /// GENERA LA QUERY DI INSERIMENTO/AGGIORNAMENTO IN BASE DATI
        /// </summary>
        /// <returns>SqlCommand</returns>
        public System.Data.SqlClient.SqlCommand GetSaveCommand()
        {
            // Returns the command Save would run, without executing it.
            if (IsNew)
                return GetInsertCommand();
            return GetUpdateCommand();
        }

        #endregion

        #region Verifica Lunghezze Parametri
        /// <summary>
        /// Metodo di verifica lunghezza: se le stringhe sono troppo lunghe viene sollevata un'eccezione
        /// </summary>
        private void Verifica()
        {
            // Only these five string fields are checked, and null or empty strings skip the check.
            // The limits match GetLength: a 101-character Login throws, while a 100-character one
            // passes.
            if (!String.IsNullOrEmpty(_Login))
                if (_Login.Length > 100) throw new Exception("Campo Login: la lunghezza eccede i 100 caratteri consentiti");
            if (!String.IsNullOrEmpty(_Password))
                if (_Password.Length > 500) throw new Exception("Campo Password: la lunghezza eccede i 500 caratteri consentiti");
            if (!String.IsNullOrEmpty(_DittaBF))
                if (_DittaBF.Length > 15) throw new Exception("Campo DittaBF: la lunghezza eccede i 15 caratteri consentiti");
            if (!String.IsNullOrEmpty(_OggettoBusiness))
                if (_OggettoBusiness.Length > 16) throw new Exception("Campo OggettoBusiness: la lunghezza eccede i 16 caratteri consentiti");
            if (!String.IsNullOrEmpty(_ElencoTipiDoc))
                if (_ElencoTipiDoc.Length > 1500) throw new Exception("Campo ElencoTipiDoc: la lunghezza eccede i 1500 caratteri consentiti");
        }
        #endregion

        #region Get Length
        /// <summary>
        /// Restituisce la dimensione del campo corrispondente al nome passato come stringa
        /// </summary>
        /// <param name="campo">stringa col nome del campo</param>
        /// <returns>int</returns>
        public static int GetLength(string campo)
        {
            // Uses the same limits as Verifica; any other name, including codIni or Id, returns
            // -1. The comparison is exact and case-sensitive, so "login" also returns -1.
            if (campo == "Login")
            {
                return 100;
            }
            else if (campo == "Password")
            {
                return 500;
            }
            else if (campo == "DittaBF")
            {
                return 15;
            }
            else if (campo == "OggettoBusiness")
            {
                return 16;
            }
            else if (campo == "ElencoTipiDoc")
            {
                return 1500;
            }
            return -1;
        }
        #endregion

        #endregion

    }

}
