/*
 * Maps rows of the BUS_Connessioni table to objects and back, and adds helpers that run
 * XML-described query batches, read values from other databases and probe connection settings.
 * Reads go through BUS_Connessioni_Query or a raw SqlCommand into GetByDataReader, which opens its
 * own connection and builds each object with GetByReaderRow, marking it as not new. Writes turn
 * the private fields into parameterised SqlCommands through AddParameters or AddParametersAgg.
 * Verifica checks field lengths before insert and update commands are built, and Save picks INSERT
 * or UPDATE from IsNew. The commands these methods build carry no connection and are run by
 * BranotorSql or by the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    /// <summary>
    /// Classe che rappresenta un record della tabella: BUS_Connessioni
    /// </summary>
    public class BUS_Connessioni : EntityGeneric
    {
        /// <summary>
        /// Variabile di stato di BUS_Connessioni.AziendaBusiness
        /// </summary>
        private string _AziendaBusiness;
        /// <summary>
        /// Variabile di stato di BUS_Connessioni.Descrizione
        /// </summary>
        private string _Descrizione;
        /// <summary>
        /// Variabile di stato di BUS_Connessioni.Server
        /// </summary>
        private string _Server;
        /// <summary>
        /// Variabile di stato di BUS_Connessioni.Login
        /// </summary>
        private string _Login;
        /// <summary>
        /// Variabile di stato di BUS_Connessioni.Password
        /// </summary>
        private string _Password;
        /// <summary>
        /// Variabile di stato di BUS_Connessioni.Db
        /// </summary>
        private string _Db;
        /// <summary>
        /// Variabile di stato di BUS_Connessioni.TipoArcProc
        /// </summary>
        private string _TipoArcProc;
        /// <summary>
        /// Variabile di stato di BUS_Connessioni.DbBusiness
        /// </summary>
        private string _DbBusiness;
        /// <summary>
        /// Variabile di stato di BUS_Connessioni.TipoDatabase
        /// </summary>
        private string _TipoDatabase;
        /// <summary>
        /// Variabile di stato che indica se istanza è nuova
        /// </summary>
        private bool _IsNew;

        /// <summary>
        /// Filters on TipoArcProc with an equality condition and returns the matching records. When
        /// no row matches it returns null instead of an empty collection, so callers must check for
        /// null before iterating.
        /// </summary>
        public static BUS_Connessioni_Collection GetByTipo(Object par_TipoArcProc)
        {
            DB.BUS_Connessioni_Query query = new BUS_Connessioni_Query();
            query.AddWhereUguale(Columns.TipoArcProc, par_TipoArcProc);
            BUS_Connessioni_Collection collection = query.GetCollection();
            // The Count check is what turns an empty result into null; GetByPk uses the same
            // pattern but returns only the first element.
            if (collection.Count > 0) return collection;
            return null;
        }
        /// <summary>
        /// Reads the XML file at path and returns the highest ordine among its entries, or -1 if
        /// reading fails, with the exception message in strErrore. For example, entries with ordine
        /// 3, 7 and 5 give 7.
        /// </summary>
        public static int GetIndexFileAggiornamentoBusiness(string path, out string strErrore)
        {
            try
            {
                System.Collections.Generic.List<Utility.queryXml> clXml = Utility.clsFile.ReadXml(path);
                strErrore = string.Empty;
                // Starting at 0 means an empty list, or one where every ordine is 0 or negative,
                // yields 0. A caller can therefore tell "nothing found" (0) apart from "read
                // failed" (-1).
                int Index = 0;
                foreach (Utility.queryXml q in clXml)
                {
                    if (q.ordine > Index)
                    {
                        Index = q.ordine;
                    }
                }
                return Index;

            }
            catch (Exception ex)
            {
                // strErrore is an out parameter, so it must be assigned on the failure path too;
                // this also covers a failure inside ReadXml, before the assignment on the success
                // path.
                strErrore = ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Loads the XML query list from path and hands it to QueryCustom.ExcuteByXML, passing the
        /// simulation flag and the target database id. Any message that method writes through the
        /// ref parameter reaches the caller in strErrore. An exception while reading or executing
        /// returns false, with the exception message in strErrore.
        /// </summary>
        public static bool AggiornamentoBusiness(string idDbBusiness, bool bsimulazione, string path, out string strErrore)
        {
            try
            {
                System.Collections.Generic.List<Utility.queryXml> clXml = Utility.clsFile.ReadXml(path);
                // strErrore is cleared before the call because ExcuteByXML receives it by ref and
                // may fill it in.
                strErrore = string.Empty;
                return QueryCustom.ExcuteByXML(clXml, bsimulazione, idDbBusiness, ref strErrore);

            }
            catch (Exception ex)
            {
                strErrore = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Runs the XML query list at path with a single named parameter, AziendaBusiness, taken
        /// from the BUS_Connessioni row whose primary key equals idDbBusiness. Exceptions return
        /// false with the message in strErrore; otherwise the result of ExcuteByXML is returned.
        /// </summary>
        public static bool CreaCollegamentiBusiness(string idDbBusiness, string path, out string strErrore)
        {
            try
            {
                System.Collections.Generic.List<Utility.queryXml> clXml = Utility.clsFile.ReadXml(path);
                System.Collections.Generic.List<parametriDb> par = new System.Collections.Generic.List<parametriDb>();
                // GetByPk matches idDbBusiness against the AziendaBusiness key column, so
                // idDbBusiness is a company key here and not a separate id.
                DB.BUS_Connessioni clDBConn = BUS_Connessioni.GetByPk(idDbBusiness);
                strErrore = string.Empty;
                // If no row has that key, par stays empty and the XML queries still run, just
                // without the AziendaBusiness parameter.
                if (clDBConn != null)
                {
                    parametriDb q = new parametriDb();
                    q.Nome = "AziendaBusiness";
                    q.Valore = clDBConn.AziendaBusiness;
                    par.Add(q);
                }
                bool ret = QueryCustom.ExcuteByXML(clXml, null, false, par);

                return ret;

            }
            catch (Exception ex)
            {
                strErrore = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns MAX(hh_prog) from HHNTSPJ_FE_Release in the database identified by idDbBusiness,
        /// or 0 when the table cannot be read, the result is null, or no row comes back.
        /// </summary>
        public static int GetMaxOrdineBusness(string idDbBusiness)
        {
            Int32 maxOrdine = 0;
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                // dt is reassigned here, so the empty DataTable created above only matters if this
                // call throws.
                dt = BranotorSql.ExecuteReader("SELECT  max([hh_prog] ) as maxOrder from HHNTSPJ_FE_Release", idDbBusiness);

                if (dt != null)
                    if (dt.Rows.Count > 0)
                        maxOrdine = Convert.ToInt32(dt.Rows[0][0]);
                return maxOrdine;
            }
            catch (Exception)
            {
                return maxOrdine;
            }
        }

        /// <summary>
        /// Reads the OpNome column of OPERAT from the database identified by idDbArcProc. If the
        /// query throws, the empty DataTable built up front is returned, so the caller sees zero
        /// rows instead of an exception.
        /// </summary>
        public static DataTable GetUtentiArcProc(string idDbArcProc)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = BranotorSql.ExecuteReader("SELECT OpNome  FROM OPERAT", idDbArcProc);
                return dt;
            }
            catch (Exception)
            {
                return dt;
            }
        }
        /// <summary>
        /// Builds a connection string from the given parts and checks that it opens. When
        /// isBusiness or isArcProc is set, it also checks that the database holds a table typical
        /// of that kind. bConnessioneValida reports only whether the connection works, while the
        /// return value also reflects the table check. So true/false means the server was reachable
        /// but the database is not of the requested kind.
        /// </summary>
        public static bool TestConnessione(bool isArcProc, bool isBusiness, string NomeServer, string NomeDb, string login, string Password, string TipoConnessione, out bool bConnessioneValida)
        {

            // Both results start false so that an exception while building or testing the
            // connection string still leaves bConnessioneValida false when the outer catch returns
            // false.
            bConnessioneValida = false;
            bool bRet = false;
            try
            {

                string StringaConnessione = BranotorSql.getStringaConnessione(
                                                                    TipoConnessione,
                                                                    NomeServer,
                                                                    NomeDb,
                                                                    login,
                                                                    Password);


                bConnessioneValida = BranotorSql.TestStringaConnessione(StringaConnessione);
                // This seeds the return value. If neither isBusiness nor isArcProc is set, a
                // working connection is enough for true.
                bRet = bConnessioneValida;

                if (bConnessioneValida)
                {
                    //Connessione OK verifico se è DB Business interrogando la tabella TABANAZ
                    if (isBusiness)
                    {
                        try
                        {
                            // The rows are never used; only whether the SELECT throws matters. A
                            // missing table raises an exception, and the inner catch turns that
                            // into false.
                            System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT *  FROM  tabanaz", string.Empty, StringaConnessione);
                            // se arriva qui è un database Business
                            bRet = true;
                        }
                        catch (Exception)
                        {
                            bRet = false;
                        }

                    }
                    else if (isArcProc) //Verifico se è un database arcProc
                    {
                        try
                        {
                            // Same probe as above against OPERAT: success means the table exists,
                            // an exception means it does not or cannot be read.
                            System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT *  FROM  OPERAT", string.Empty, StringaConnessione);
                            // se arriva qui è un database arcProc
                            bRet = true;
                        }
                        catch (Exception)
                        {
                            bRet = false;
                        }
                    }

                }

                // Reached only when no exception escaped the steps above. Exceptions from the two
                // table probes are already absorbed into bRet.
                return bRet;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Each record carries Password, AziendaBusiness, TipoArcProc, DbBusiness and TipoDatabase
        /// as stored in the row, a NULL TipoDatabase as an empty string. All other fields keep the
        /// constructor defaults.
        /// </summary>
        public static BUS_Connessioni_Collection GetBUS_ConnessioniAggiornamento()
        {
            BUS_Connessioni_Collection clCollection = new BUS_Connessioni_Collection();
            string query = "select * from BUS_Connessioni";
            SqlCommand cmd = new SqlCommand(query);
            // The command has no connection; BranotorSql.ExecuteReader is given the SqlCommand
            // alone.
            System.Data.DataTable dt = BranotorSql.ExecuteReader(cmd);
            // A new instance per row is required because each one is added to the collection by
            // reference; reusing one object would leave every entry pointing at the last row's
            // values.
            BUS_Connessioni clRecord = null;
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    clRecord = new BUS_Connessioni();
                    clRecord.Password = dt.Rows[i]["Password"].ToString();
                    clRecord.AziendaBusiness = dt.Rows[i]["AziendaBusiness"].ToString();
                    clRecord.TipoArcProc = dt.Rows[i]["TipoArcProc"] as string;
                    clRecord.DbBusiness = dt.Rows[i]["DbBusiness"] as string;
                    clRecord.TipoDatabase = dt.Rows[i]["TipoDatabase"].ToString();
                    clCollection.Add(clRecord);
                }
            }
            return clCollection;
        }
        #region AddParametersAgg
        /// <summary>
        /// Adds the five parameters that GetUpdateCommandAggiornaPwd needs, all typed VarChar. A
        /// null field becomes DBNull.Value so the column is written as SQL NULL. Descrizione,
        /// Server, Login and Db are not added, so they cannot appear in that command's text.
        /// </summary>
        private void AddParametersAgg(SqlCommand cmd)
        {
            SqlParameter par_AziendaBusiness;
            if (_AziendaBusiness == null)
            {
                par_AziendaBusiness = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                par_AziendaBusiness = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
            }
            par_AziendaBusiness.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_AziendaBusiness);

            SqlParameter par_Password;
            if (_Password == null)
            {
                par_Password = new SqlParameter("@Password", DBNull.Value);
            }
            else
            {
                par_Password = new SqlParameter("@Password", _Password);
            }
            par_Password.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_Password);

            SqlParameter par_TipoArcProc;
            if (_TipoArcProc == null)
            {
                par_TipoArcProc = new SqlParameter("@TipoArcProc", DBNull.Value);
            }
            else
            {
                par_TipoArcProc = new SqlParameter("@TipoArcProc", _TipoArcProc);
            }
            par_TipoArcProc.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_TipoArcProc);

            SqlParameter par_DbBusiness;
            if (_DbBusiness == null)
            {
                par_DbBusiness = new SqlParameter("@DbBusiness", DBNull.Value);
            }
            else
            {
                par_DbBusiness = new SqlParameter("@DbBusiness", _DbBusiness);
            }
            par_DbBusiness.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_DbBusiness);

            SqlParameter par_TipoDatabase;
            if (_TipoDatabase == null)
            {
                par_TipoDatabase = new SqlParameter("@TipoDatabase", DBNull.Value);
            }
            else
            {
                par_TipoDatabase = new SqlParameter("@TipoDatabase", _TipoDatabase);
            }
            par_TipoDatabase.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_TipoDatabase);

        }

        #endregion
        /// <summary>
        /// Builds an UPDATE for the row whose AziendaBusiness matches this instance, setting only
        /// Password, TipoArcProc, DbBusiness and TipoDatabase; Descrizione, Server, Login and Db
        /// stay as stored. Verifica is not called here, so the length checks that GetUpdateCommand
        /// applies are not made before this command is built.
        /// </summary>
        public SqlCommand GetUpdateCommandAggiornaPwd()
        {
            SqlCommand cmd = new SqlCommand();
            // Parameters are added before CommandText is set; the order does not matter to
            // SqlCommand, but every @name in the text must have a matching parameter from
            // AddParametersAgg.
            AddParametersAgg(cmd);
            cmd.CommandText = "UPDATE BUS_Connessioni SET Password = @Password, TipoArcProc = @TipoArcProc ,DbBusiness = @DbBusiness , TipoDatabase = @TipoDatabase WHERE AziendaBusiness = @AziendaBusiness ";
            return cmd;
        }

        #region Proprietà

        /// <summary>
        /// Rappresenta il campo BUS_Connessioni.AziendaBusiness
        /// </summary>
        public string AziendaBusiness
        {
            get { return _AziendaBusiness; }
            set
            {
                _AziendaBusiness = value;
            }
        }
        /// <summary>
        /// Rappresenta il campo BUS_Connessioni.Descrizione
        /// </summary>
        public string Descrizione
        {
            get { return _Descrizione; }
            set
            {
                _Descrizione = value;
            }
        }
        /// <summary>
        /// Rappresenta il campo BUS_Connessioni.Server
        /// </summary>
        public string Server
        {
            get { return _Server; }
            set
            {
                _Server = value;
            }
        }
        /// <summary>
        /// Rappresenta il campo BUS_Connessioni.Login
        /// </summary>
        public string Login
        {
            get { return _Login; }
            set
            {
                _Login = value;
            }
        }
        /// <summary>
        /// Rappresenta il campo BUS_Connessioni.Password
        /// </summary>
        public string Password
        {
            get { return _Password; }
            set
            {
                _Password = value;
            }
        }
        /// <summary>
        /// Rappresenta il campo BUS_Connessioni.Db
        /// </summary>
        public string Db
        {
            get { return _Db; }
            set
            {
                _Db = value;
            }
        }
        /// <summary>
        /// Rappresenta il campo BUS_Connessioni.TipoArcProc
        /// </summary>
        public string TipoArcProc
        {
            get { return _TipoArcProc; }
            set
            {
                _TipoArcProc = value;
            }
        }
        /// <summary>
        /// Rappresenta il campo BUS_Connessioni.DbBusiness
        /// </summary>
        public string DbBusiness
        {
            get { return _DbBusiness; }
            set
            {
                _DbBusiness = value;
            }
        }
        /// <summary>
        /// Rappresenta il campo BUS_Connessioni.TipoDatabase
        /// </summary>
        public string TipoDatabase
        {
            get { return _TipoDatabase; }
            set
            {
                _TipoDatabase = value;
            }
        }

        /// <summary>
        /// Indica se l'istanza è nuova (vero) o da una riga della tabella (falso)
        /// </summary>
        public bool IsNew
        {
            // Set to false by GetByReaderRow for loaded rows and by Save after an insert; Save and
            // GetSaveCommand read it to choose between INSERT and UPDATE.
            get { return _IsNew; }
            set
            {
                _IsNew = value;
            }
        }
        #endregion

        #region Costruttori
        /// <summary>
        /// Crea una nuova istanza di BUS_Connessioni
        /// </summary>
        public BUS_Connessioni()
        {
            // A new instance is marked new so that Save inserts it. Text fields start as empty
            // strings, TipoArcProc as "N" and DbBusiness as "S". AziendaBusiness and TipoDatabase
            // stay null, so AddParameters sends them as NULL unless they are set.
            _IsNew = true;
            _Descrizione = "";
            _Server = "";
            _Login = "";
            _Password = "";
            _Db = "";
            _TipoArcProc = "N";
            _DbBusiness = "S";
        }
        #endregion


        //GetByReaderRow
        #region GetByReaderRow
        private static BUS_Connessioni GetByReaderRow(SqlDataReader rd)
        {
            // Copies the nine columns of the current reader row into a fresh instance. A NULL
            // column is skipped, so the constructor default survives: a NULL Server gives "",
            // while a NULL TipoDatabase stays null. The reader must expose all nine column names,
            // because indexing a missing name on SqlDataReader throws.
            BUS_Connessioni clValue = new BUS_Connessioni();

            if (rd["AziendaBusiness"] != DBNull.Value)
                clValue.AziendaBusiness = Convert.ToString(rd["AziendaBusiness"]);

            if (rd["Descrizione"] != DBNull.Value)
                clValue.Descrizione = Convert.ToString(rd["Descrizione"]);

            if (rd["Server"] != DBNull.Value)
                clValue.Server = Convert.ToString(rd["Server"]);

            if (rd["Login"] != DBNull.Value)
                clValue.Login = Convert.ToString(rd["Login"]);

            if (rd["Password"] != DBNull.Value)
                clValue.Password = Convert.ToString(rd["Password"]);

            if (rd["Db"] != DBNull.Value)
                clValue.Db = Convert.ToString(rd["Db"]);

            if (rd["TipoArcProc"] != DBNull.Value)
                clValue.TipoArcProc = Convert.ToString(rd["TipoArcProc"]);

            if (rd["DbBusiness"] != DBNull.Value)
                clValue.DbBusiness = Convert.ToString(rd["DbBusiness"]);

            if (rd["TipoDatabase"] != DBNull.Value)
                clValue.TipoDatabase = Convert.ToString(rd["TipoDatabase"]);

            // Marking the instance as loaded makes a later Save issue UPDATE instead of INSERT.
            clValue.IsNew = false;
            return clValue;
        }
        #endregion

        //GetAllCollection
        #region GetAllCollection
        /// <summary>
        /// Restituisce una collezione di [BUS_Connessioni] contenente tutte le istanze presenti attualmente nella tabella dei collegamentoi dB
        /// </summary>
        /// <returns>BUS_Connessioni_Collection</returns>
        public static BUS_Connessioni_Collection GetAllCollection()
        {
            // Loads every row in whatever order the server returns them; use GetAllCollection_Ord
            // for a fixed order.
            return GetByDataReader(new SqlCommand("SELECT * FROM BUS_Connessioni "));
        }
        #endregion

        #region GetAllCollection_Ord
        /// <summary>
        /// Restituisce una collezione di [BUS_Connessioni] contenente tutte le istanze presenti attualmente nella tabella dei collegamentoi dB
        /// </summary>
        /// <returns>BUS_Connessioni_Collection</returns>
        public static BUS_Connessioni_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder is concatenated into the SQL, so it passes through VerificaOrdinamento
            // first, which throws ArgumentException on characters outside its allowed set.
            return GetByDataReader(new SqlCommand("SELECT * FROM BUS_Connessioni ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        #endregion

        #region GetAllDatatable
        /// <summary>
        /// Restituisce una collezione di [BUS_Connessioni] contenente tutte le istanze presenti attualmente nella tabella dei collegamentoi dB
        /// </summary>
        /// <returns>System.Data.DataTable</returns>
        public static System.Data.DataTable GetAllDatatable()
        {
            // Returns the raw rows as a DataTable, without building BUS_Connessioni objects or
            // applying constructor defaults to NULL columns.
            return BranotorSql.ExecuteReader("SELECT * FROM BUS_Connessioni");
        }
        #endregion

        #region GetAllDatatable_Ord
        /// <summary>
        /// Restituisce una collezione di [BUS_Connessioni] contenente tutte le istanze presenti attualmente nella tabella dei collegamentoi dB
        /// </summary>
        /// <returns>System.Data.DataTable</returns>
        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            // Same ordering check as GetAllCollection_Ord, but the result is a DataTable instead
            // of a typed collection.
            return BranotorSql.ExecuteReader("SELECT * FROM BUS_Connessioni ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }
        #endregion

        #region VerificaOrdinamento
        /// <summary>
        /// Verifica che l'ordinamento contenga solo nomi di colonna, virgole e spazi
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // The pattern accepts only word characters, whitespace, commas, square brackets and
            // dots. For example "Descrizione, [Server] DESC" passes, while "Db;" throws because
            // ';' is not in the set. A null or empty value skips the check and is returned as is.
            if (!String.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^[\w\s,\[\]\.]+$"))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return ColsOrder;
        }
        #endregion

        //GetByDataReader
        #region GetByDataReader
        /// <summary>
        /// Restituisce una collezione di [BUS_Connessioni] contenente i record estratti tramite la query fornita
        /// </summary>
        /// <param name="cmd">SqlCommand</param>
        /// <returns>BUS_Connessioni_Collection</returns>
        public static BUS_Connessioni_Collection GetByDataReader(SqlCommand cmd)
        {
            // Runs cmd on its own connection and turns each row into a BUS_Connessioni with
            // GetByReaderRow. An empty result yields an empty collection, never null.
            BUS_Connessioni_Collection coll = new BUS_Connessioni_Collection();
            // A new connection is always opened from BranotorSql.ConnectionString and replaces any
            // connection already set on cmd. The finally block closes and disposes it.
            System.Data.SqlClient.SqlConnection Connection = new System.Data.SqlClient.SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = Connection;
            Connection.Open();
            bool bFirstRow = true;
            try
            {
                #region READER

                rd = cmd.ExecuteReader();

                while (rd.Read())
                {
                    // Only the first row is inspected for totaleRigheQuery, since a paging query
                    // repeats the same total on every row.
                    if (bFirstRow)
                    {
                        //vede se c'è il campo totale righe
                        bFirstRow = false;
                        try
                        {
                            // The direct (int) cast works only if the column holds a boxed Int32.
                            // A missing column or any other type throws, the empty catch swallows
                            // it, and TotaleRighePerPaginazione keeps its default of 0.
                            coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { };


                    }
                    coll.Add(GetByReaderRow(rd));
                }
                #endregion
            }
            catch (System.Data.SqlClient.SqlException SqlEx)
            {
                // Any SQL or other failure is rethrown as a plain Exception with the same message
                // and the original kept as InnerException, so callers catching SqlException
                // specifically will not see it at the top level.
                throw new Exception(SqlEx.Message, SqlEx);
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.Message, Ex);
            }
            finally
            {
                // The reader is closed before the connection; the finally block runs on both
                // success and failure paths once the try has been entered.
                if (rd != null && !rd.IsClosed) rd.Close();
                Connection.Close();
                Connection.Dispose();
            }
            return coll;
        }
        #endregion
        #region Save e Delete
        //GetByPk
        #region GetByPk
        /// <summary>
        /// Restituisce una istanza di DB.BUS_Connessioni corrispondente alla chiave primaria
        /// </summary>
        /// <returns>BUS_Connessioni</returns>
        public static BUS_Connessioni GetByPk(
        Object par_AziendaBusiness
        )
        {
            // Looks up a record by its AziendaBusiness key through BUS_Connessioni_Query. If
            // several rows matched, only the first returned would be used; no match gives null.
            DB.BUS_Connessioni_Query query = new BUS_Connessioni_Query();
            query.AddWhereUguale(Columns.AziendaBusiness, par_AziendaBusiness);
            BUS_Connessioni_Collection coll = query.GetCollection();
            if (coll.Count > 0) return coll[0];
            return null;
        }
        #endregion

        //AddParameters
        #region SqlCommand
        private void AddParameters(SqlCommand cmd)
        {
            // Adds all nine column parameters, typed VarChar, for the insert and update commands.
            // A null field is sent as DBNull.Value. Because UPDATE uses @AziendaBusiness in its
            // WHERE clause, changing AziendaBusiness on a loaded instance and calling Update
            // targets the row with the new key, not the one it was loaded from.
            SqlParameter par_AziendaBusiness;
            if (_AziendaBusiness == null)
            {
                par_AziendaBusiness = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                par_AziendaBusiness = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
            }
            par_AziendaBusiness.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_AziendaBusiness);

            SqlParameter par_Descrizione;
            if (_Descrizione == null)
            {
                par_Descrizione = new SqlParameter("@Descrizione", DBNull.Value);
            }
            else
            {
                par_Descrizione = new SqlParameter("@Descrizione", _Descrizione);
            }
            par_Descrizione.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_Descrizione);

            SqlParameter par_Server;
            if (_Server == null)
            {
                par_Server = new SqlParameter("@Server", DBNull.Value);
            }
            else
            {
                par_Server = new SqlParameter("@Server", _Server);
            }
            par_Server.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_Server);

            SqlParameter par_Login;
            if (_Login == null)
            {
                par_Login = new SqlParameter("@Login", DBNull.Value);
            }
            else
            {
                par_Login = new SqlParameter("@Login", _Login);
            }
            par_Login.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_Login);

            SqlParameter par_Password;
            if (_Password == null)
            {
                par_Password = new SqlParameter("@Password", DBNull.Value);
            }
            else
            {
                par_Password = new SqlParameter("@Password", _Password);
            }
            par_Password.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_Password);

            SqlParameter par_Db;
            if (_Db == null)
            {
                par_Db = new SqlParameter("@Db", DBNull.Value);
            }
            else
            {
                par_Db = new SqlParameter("@Db", _Db);
            }
            par_Db.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_Db);

            SqlParameter par_TipoArcProc;
            if (_TipoArcProc == null)
            {
                par_TipoArcProc = new SqlParameter("@TipoArcProc", DBNull.Value);
            }
            else
            {
                par_TipoArcProc = new SqlParameter("@TipoArcProc", _TipoArcProc);
            }
            par_TipoArcProc.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_TipoArcProc);

            SqlParameter par_DbBusiness;
            if (_DbBusiness == null)
            {
                par_DbBusiness = new SqlParameter("@DbBusiness", DBNull.Value);
            }
            else
            {
                par_DbBusiness = new SqlParameter("@DbBusiness", _DbBusiness);
            }
            par_DbBusiness.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_DbBusiness);

            SqlParameter par_TipoDatabase;
            if (_TipoDatabase == null)
            {
                par_TipoDatabase = new SqlParameter("@TipoDatabase", DBNull.Value);
            }
            else
            {
                par_TipoDatabase = new SqlParameter("@TipoDatabase", _TipoDatabase);
            }
            par_TipoDatabase.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_TipoDatabase);

        }

        #endregion
        //GetInsertCommand
        #region GetInsertCommand
        /// <summary>
        /// Restituisce il comando SqlCommand di inserimento del record
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetInsertCommand()
        {
            // Verifica runs first, so a field over its length limit throws before any command
            // object exists.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO BUS_Connessioni(AziendaBusiness, Descrizione, Server, Login, Password, Db, TipoArcProc, DbBusiness, TipoDatabase) VALUES (@AziendaBusiness, @Descrizione, @Server, @Login, @Password, @Db, @TipoArcProc, @DbBusiness, @TipoDatabase)";
            return cmd;
        }
        #endregion

        //Insert
        #region Insert
        /// <summary>
        /// Inserisce un nuovo record. L'istanza non deve essere necessariamente nuova.
        /// </summary>
        public int Insert()
        {
            // Does not clear IsNew; only Save does that, so a later Save on the same instance
            // would try to insert again.
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
        #endregion

        //GetUpdateCommand
        #region GetUpdateCommand
        /// <summary>
        /// Restituisce il comando SqlCommand di aggiornamento del record
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetUpdateCommand()
        {
            // Checks lengths, then writes every non-key column of the row identified by
            // AziendaBusiness.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "UPDATE BUS_Connessioni SET Descrizione = @Descrizione,Server = @Server,Login = @Login,Password = @Password,Db = @Db,TipoArcProc = @TipoArcProc,DbBusiness = @DbBusiness,TipoDatabase = @TipoDatabase WHERE AziendaBusiness = @AziendaBusiness";
            return cmd;
        }
        #endregion

        //Update
        #region Update
        /// <summary>
        /// Aggiorna il record fisico nella tabella del database. La chiave primaria non può essere nulla 
        /// </summary>
        public int Update()
        {
            // Returns whatever BranotorSql.ExecuteNonQuery reports for the UPDATE; a key that
            // matches no row does not raise an error from this code.
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        #endregion

        //GetDeleteCommand
        #region GetDeleteCommand
        /// <summary>
        /// Restituisce il comnado SqlCommand di cancellazione del record
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetDeleteCommand()
        {
            // Only the key parameter is needed. A null AziendaBusiness becomes DBNull, and "=
            // NULL" matches no row under standard SQL comparison.
            SqlCommand cmd = new SqlCommand();
            SqlParameter par_AziendaBusiness;
            if (_AziendaBusiness == null)
            {
                par_AziendaBusiness = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                par_AziendaBusiness = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
            }
            par_AziendaBusiness.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par_AziendaBusiness);
            // T-SQL accepts DELETE without FROM, so this removes the rows whose AziendaBusiness
            // equals the parameter.
            cmd.CommandText = "DELETE BUS_Connessioni WHERE AziendaBusiness = @AziendaBusiness";
            return cmd;
        }
        #endregion

        //Delete
        /// <summary>
        /// Cancella il record fisico nella tabella del database. La chiave primaria non può essere nulla
        /// </summary>
        public int Delete()
        {
            // No Verifica call is made before deleting; only the key value is used.
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }


        //Save
        #region Save
        /// <summary>
        /// Salva il record fisico nella tabella del database. Se è una nuova istanza, esegue l'inserimento, altrimenti l'aggiornamento
        /// </summary>
        public void Save()
        {
            // IsNew is reset after Insert, so calling Save twice on a new instance runs INSERT
            // and then UPDATE.
            if (IsNew)
            {
                // Insert goes through GetInsertCommand, so Verifica may throw here before IsNew is
                // changed, leaving the instance still marked new.
                Insert();
                IsNew = false;
            }
            else
                Update();
        }

        /// <summary>
        /// Restituisce il comando adatto in base all'istanza corrente. Se è nuova, restituisce il comando di inserimento, altrimenti l'aggiornamento
        /// </summary>
        /// <returns>SqlCommand</returns>
        public SqlCommand GetSaveCommand()
        {
            // Unlike Save, this only builds the command and does not change IsNew. After running
            // an insert command obtained here, the caller decides whether to mark the instance as
            // saved.
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        #endregion

        //Verifica
        #region Verifica
        /// <summary>
        /// Eccezione generata nel caso di violazione di vincoli campo
        /// </summary>
        private void Verifica()
        {
            // Each field is checked in declaration order and the first one over its limit throws,
            // so one message reports only one violation. Null and empty values are never rejected.
            // For example a 501-character Password throws, and TipoArcProc "NS" throws because its
            // limit is 1.
            if (!String.IsNullOrEmpty(_AziendaBusiness)) if (_AziendaBusiness.Length > 100) throw new Exception("Campo AziendaBusiness: la lunghezza eccede i 100 caratteri consentiti");
            if (!String.IsNullOrEmpty(_Descrizione)) if (_Descrizione.Length > 100) throw new Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");
            if (!String.IsNullOrEmpty(_Server)) if (_Server.Length > 100) throw new Exception("Campo Server: la lunghezza eccede i 100 caratteri consentiti");
            if (!String.IsNullOrEmpty(_Login)) if (_Login.Length > 100) throw new Exception("Campo Login: la lunghezza eccede i 100 caratteri consentiti");
            if (!String.IsNullOrEmpty(_Password)) if (_Password.Length > 500) throw new Exception("Campo Password: la lunghezza eccede i 500 caratteri consentiti");
            if (!String.IsNullOrEmpty(_Db)) if (_Db.Length > 100) throw new Exception("Campo Db: la lunghezza eccede i 100 caratteri consentiti");
            if (!String.IsNullOrEmpty(_TipoArcProc)) if (_TipoArcProc.Length > 1) throw new Exception("Campo TipoArcProc: la lunghezza eccede i 1 caratteri consentiti");
            if (!String.IsNullOrEmpty(_DbBusiness)) if (_DbBusiness.Length > 1) throw new Exception("Campo DbBusiness: la lunghezza eccede i 1 caratteri consentiti");
            if (!String.IsNullOrEmpty(_TipoDatabase)) if (_TipoDatabase.Length > 100) throw new Exception("Campo TipoDatabase: la lunghezza eccede i 100 caratteri consentiti");
        }
        #endregion

        //Get Length
        #region Get Length
        /// <summary>
        /// Restituisce la lunghezza in caratteri consentita per i valori del campo passato come parametro. Se il campo non ha limiti di lunghezza, restiuisce -1
        /// </summary>
        /// <param name="campo">string</param>
        /// <returns>int</returns>
        public static int GetLength(string campo)
        {
            // Returns the same limits Verifica enforces, keyed by the Columns constants. The
            // comparison is ordinal and case-sensitive, so "server" or an unknown name returns -1.
            if (campo == Columns.AziendaBusiness) {  return 100; }
            else if (campo == Columns.Descrizione) {  return 100; }
            else if (campo == Columns.Server) {  return 100; }
            else if (campo == Columns.Login) {  return 100; }
            else if (campo == Columns.Password) {  return 500; }
            else if (campo == Columns.Db) {  return 100; }
            else if (campo == Columns.TipoArcProc) {  return 1; }
            else if (campo == Columns.DbBusiness) {  return 1; }
            else if (campo == Columns.TipoDatabase) {  return 100; }
            else return -1;
        }
        #endregion
        #endregion


        #region MetaData

        /// <summary>
        /// Column names as constants, used by GetLength, GetByPk and GetByTipo; they must match the
        /// table's column names exactly, because the query class and SqlDataReader look columns up
        /// by these strings.
        /// </summary>
        public struct Columns
        {
            public const String AziendaBusiness = "AziendaBusiness";
            public const String Descrizione = "Descrizione";
            public const String Server = "Server";
            public const String Login = "Login";
            public const String Password = "Password";
            public const String Db = "Db";
            public const String TipoArcProc = "TipoArcProc";
            public const String DbBusiness = "DbBusiness";
            public const String TipoDatabase = "TipoDatabase";
        }
        #endregion
    }
}
