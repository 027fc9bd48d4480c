/*
 * Maps rows of the AS_Postel_Parametri table to objects and back, with reads, writes and
 * column-name constants in one class. Reads open their own SqlConnection and turn each row into an
 * instance through GetByReaderRow, which marks the instance as not new; the instances are gathered
 * in an AS_Postel_Parametri_Collection. Writes go the other way: AddParameters turns every field
 * into a typed parameter, Verifica checks string lengths before an insert or update, and the
 * resulting SqlCommand is run through BranotorSql. The IsNew flag is true for constructed objects
 * and false for loaded ones, and it decides whether Save inserts or updates.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    public class AS_Postel_Parametri : EntityGeneric
    {
        /// <summary>
        /// Nullable, and the constructor leaves it unset, so a new object keeps a null Id;
        /// AddParameters and GetDeleteCommand send a null Id as NULL.
        /// </summary>
        private int? _Id;
        public int? Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _XmlDiTest;
        public string XmlDiTest
        {
            get { return _XmlDiTest; }
            set { _XmlDiTest = value; }
        }

        private string _ZCode;
        public string ZCode
        {
            get { return _ZCode; }
            set { _ZCode = value; }
        }

        private string _Username;
        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }

        private string _Password;
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        private string _DominioHttp;
        public string DominioHttp
        {
            get { return _DominioHttp; }
            set { _DominioHttp = value; }
        }

        private string _PageHttp;
        public string PageHttp
        {
            get { return _PageHttp; }
            set { _PageHttp = value; }
        }

        private int? _PortaHttp;
        public int? PortaHttp
        {
            get { return _PortaHttp; }
            set { _PortaHttp = value; }
        }

        private int? _DimensioneMaxPdfPostel;
        public int? DimensioneMaxPdfPostel
        {
            get { return _DimensioneMaxPdfPostel; }
            set { _DimensioneMaxPdfPostel = value; }
        }

        private int? _LimitePagDocumentiGrandi;
        public int? LimitePagDocumentiGrandi
        {
            get { return _LimitePagDocumentiGrandi; }
            set { _LimitePagDocumentiGrandi = value; }
        }

        private string _WorkProcessId;
        public string WorkProcessId
        {
            get { return _WorkProcessId; }
            set { _WorkProcessId = value; }
        }

        private string _WorkProcessIdDocGrandi;
        public string WorkProcessIdDocGrandi
        {
            get { return _WorkProcessIdDocGrandi; }
            set { _WorkProcessIdDocGrandi = value; }
        }


        /// <summary>
        /// Non-null view of Id. Convert.ToInt32 receives the boxed nullable, so an unset Id gives 0
        /// and any other value comes back as is; for example, Id = 5 gives 5.
        /// </summary>
        public int NN_Id
        {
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

        /// <summary>
        /// Same conversion as NN_Id: a null PortaHttp yields 0.
        /// </summary>
        public int NN_PortaHttp
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_PortaHttp);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Same conversion: a null DimensioneMaxPdfPostel yields 0.
        /// </summary>
        public int NN_DimensioneMaxPdfPostel
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_DimensioneMaxPdfPostel);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Same conversion: a null LimitePagDocumentiGrandi yields 0.
        /// </summary>
        public int NN_LimitePagDocumentiGrandi
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_LimitePagDocumentiGrandi);
                }
                catch
                {
                    return 0;
                }
            }
        }

        #region Variabili di stato
        /// <summary>
        /// The constructor sets this to true and GetByReaderRow sets it to false. Save and
        /// GetSaveCommand choose insert or update from it, and Insert does not change it.
        /// </summary>
        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion

        /// <summary>
        /// Gives every column a starting value except Id, which stays null. These defaults also
        /// matter after a read: GetByReaderRow starts from a fresh instance and overwrites only
        /// non-NULL columns, so a NULL LimitePagDocumentiGrandi in the database comes back as 700,
        /// not null.
        /// </summary>
        public AS_Postel_Parametri()
        {
            _IsNew = true;
            // One character, which fits the 1-character limit that Verifica enforces.
            _XmlDiTest = "N";
            _ZCode = "";
            _Username = "";
            _Password = "";
            _DominioHttp = "";
            _PageHttp = "";
            _PortaHttp = 0;
            _DimensioneMaxPdfPostel = 10;
            _LimitePagDocumentiGrandi = 700;
            _WorkProcessId = "";
            _WorkProcessIdDocGrandi = "";

        }

        #region "Funzioni con struttura fissa"

        /// <summary>
        /// Copies the reader's current row into a new instance. A column holding DBNull is skipped,
        /// so the constructor default stays in place. The reader must expose every column named
        /// here, because indexing a missing name throws.
        /// </summary>
        private static AS_Postel_Parametri GetByReaderRow(SqlDataReader rd)
        {
            AS_Postel_Parametri tmp = new AS_Postel_Parametri();

            if (rd["Id"] != System.DBNull.Value) tmp.Id = Convert.ToInt32(rd["Id"]);
            if (rd["XmlDiTest"] != System.DBNull.Value) tmp.XmlDiTest = Convert.ToString(rd["XmlDiTest"]);
            if (rd["ZCode"] != System.DBNull.Value) tmp.ZCode = Convert.ToString(rd["ZCode"]);
            if (rd["Username"] != System.DBNull.Value) tmp.Username = Convert.ToString(rd["Username"]);
            if (rd["Password"] != System.DBNull.Value) tmp.Password = Convert.ToString(rd["Password"]);
            if (rd["DominioHttp"] != System.DBNull.Value) tmp.DominioHttp = Convert.ToString(rd["DominioHttp"]);
            if (rd["PageHttp"] != System.DBNull.Value) tmp.PageHttp = Convert.ToString(rd["PageHttp"]);
            if (rd["PortaHttp"] != System.DBNull.Value) tmp.PortaHttp = Convert.ToInt32(rd["PortaHttp"]);
            if (rd["DimensioneMaxPdfPostel"] != System.DBNull.Value) tmp.DimensioneMaxPdfPostel = Convert.ToInt32(rd["DimensioneMaxPdfPostel"]);
            if (rd["LimitePagDocumentiGrandi"] != System.DBNull.Value) tmp.LimitePagDocumentiGrandi = Convert.ToInt32(rd["LimitePagDocumentiGrandi"]);
            if (rd["WorkProcessId"] != System.DBNull.Value) tmp.WorkProcessId = Convert.ToString(rd["WorkProcessId"]);
            if (rd["WorkProcessIdDocGrandi"] != System.DBNull.Value) tmp.WorkProcessIdDocGrandi = Convert.ToString(rd["WorkProcessIdDocGrandi"]);

            // Marks the object as loaded, so a later Save issues an UPDATE keyed on Id instead of
            // an INSERT.
            tmp.IsNew = false;

            return tmp;
        }

        /// <summary>
        /// Reads the whole table in whatever order the server returns.
        /// </summary>
        public static AS_Postel_Parametri_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM AS_Postel_Parametri "));
        }

        /// <summary>
        /// ColsOrder is joined into the SQL text after VerificaOrdinamento has checked its
        /// characters; for example, "Id DESC" gives ORDER BY Id DESC.
        /// </summary>
        public static AS_Postel_Parametri_Collection GetAllCollection_Ord(string ColsOrder)
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM AS_Postel_Parametri ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        /// <summary>
        /// Same full read as GetAllCollection, but BranotorSql.ExecuteReader returns it as an
        /// untyped DataTable instead of records.
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            return BranotorSql.ExecuteReader("SELECT * FROM AS_Postel_Parametri");
        }

        /// <summary>
        /// Ordered DataTable variant; the same character check applies to the text appended after
        /// ORDER BY.
        /// </summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            return BranotorSql.ExecuteReader("SELECT * FROM AS_Postel_Parametri ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }

        /// <summary>
        /// Allows only letters, digits, underscore, space, comma, dot and square brackets. At the
        /// first other character it throws ArgumentException, quoting the whole input in the
        /// message. For example, "[Id] DESC, ZCode" passes unchanged, while "Id;" or "Id--" throws.
        /// Null or empty input skips the loop and is returned as given.
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            if (!string.IsNullOrEmpty(ColsOrder))
            {
                foreach (char ch in ColsOrder)
                {
                    if (!(char.IsLetterOrDigit(ch) || ch == '_' || ch == ' ' || ch == ',' || ch == '.' || ch == '[' || ch == ']'))
                        throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
                }
            }
            return ColsOrder;
        }

        /// <summary>
        /// Runs any command on a connection it creates from BranotorSql.ConnectionString, replacing
        /// whatever connection the command carried, and builds one record per row. A result with no
        /// rows gives an empty collection whose TotaleRighePerPaginazione is 0. Once the connection
        /// is open, every failure is rethrown as a plain Exception with the same message and the
        /// original as InnerException, and the finally block closes the reader and the connection.
        /// </summary>
        public static AS_Postel_Parametri_Collection GetByDataReader(SqlCommand cmd)
        {
            AS_Postel_Parametri_Collection results = new AS_Postel_Parametri_Collection();
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            conn.Open();
            // Ensures the row total is read from the first row only; the remaining rows are only
            // converted.
            bool primoCiclo = true;

            try
            {
                rd = cmd.ExecuteReader();

                while (rd.Read())
                {
                    if (primoCiclo)
                    {
                        primoCiclo = false;
                        try
                        {
                            // Picks up a totaleRigheQuery column when the command returns one. If
                            // that column is missing or is not an int, the lookup or cast throws,
                            // and the empty catch leaves the total at 0.
                            results.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {

                        }
                    }
                    results.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // The reader is closed before the connection, and only if it was created and is
                // still open.
                if (rd != null && !rd.IsClosed) rd.Close();
                conn.Close();
                conn.Dispose();
            }

            return results;
        }

        /// <summary>
        /// Passes the Id column and par_Id to the query's AddWhereUguale. Returns the first record
        /// of the collection, or null when the collection is empty. par_Id is typed as object, so
        /// nothing here checks that it is an int.
        /// </summary>
        public static AS_Postel_Parametri GetByPk(object par_Id)
        {
            AS_Postel_Parametri_Query myQuery = new AS_Postel_Parametri_Query();
            myQuery.AddWhereUguale("Id", par_Id);

            AS_Postel_Parametri_Collection myColl = myQuery.GetCollection();
            if (myColl.Count > 0) return myColl[0];

            return null;
        }

        /// <summary>
        /// Adds the same twelve parameters, one per column, for both GetInsertCommand and
        /// GetUpdateCommand. A null field becomes DBNull.Value. SqlDbType is set explicitly after
        /// construction, so the type does not depend on being inferred from the value, which DBNull
        /// cannot supply.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {

            SqlParameter myParam;
            if (_Id == null)
            {
                myParam = new System.Data.SqlClient.SqlParameter("@Id", DBNull.Value);
            }
            else
            {
                myParam = new System.Data.SqlClient.SqlParameter("@Id", _Id);
            }
            myParam.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(myParam);

            SqlParameter myParam2;
            if (_XmlDiTest == null)
            {
                myParam2 = new System.Data.SqlClient.SqlParameter("@XmlDiTest", DBNull.Value);
            }
            else
            {
                myParam2 = new System.Data.SqlClient.SqlParameter("@XmlDiTest", _XmlDiTest);
            }
            myParam2.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(myParam2);

            SqlParameter myParam3;
            if (_ZCode == null)
            {
                myParam3 = new System.Data.SqlClient.SqlParameter("@ZCode", DBNull.Value);
            }
            else
            {
                myParam3 = new System.Data.SqlClient.SqlParameter("@ZCode", _ZCode);
            }
            myParam3.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(myParam3);

            SqlParameter myParam4;
            if (_Username == null)
            {
                myParam4 = new System.Data.SqlClient.SqlParameter("@Username", DBNull.Value);
            }
            else
            {
                myParam4 = new System.Data.SqlClient.SqlParameter("@Username", _Username);
            }
            myParam4.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(myParam4);

            SqlParameter myParam5;
            if (_Password == null)
            {
                myParam5 = new System.Data.SqlClient.SqlParameter("@Password", DBNull.Value);
            }
            else
            {
                myParam5 = new System.Data.SqlClient.SqlParameter("@Password", _Password);
            }
            myParam5.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(myParam5);

            SqlParameter myParam6;
            if (_DominioHttp == null)
            {
                myParam6 = new System.Data.SqlClient.SqlParameter("@DominioHttp", DBNull.Value);
            }
            else
            {
                myParam6 = new System.Data.SqlClient.SqlParameter("@DominioHttp", _DominioHttp);
            }
            myParam6.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(myParam6);

            SqlParameter myParam7;
            if (_PageHttp == null)
            {
                myParam7 = new System.Data.SqlClient.SqlParameter("@PageHttp", DBNull.Value);
            }
            else
            {
                myParam7 = new System.Data.SqlClient.SqlParameter("@PageHttp", _PageHttp);
            }
            myParam7.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(myParam7);

            SqlParameter myParam8;
            if (_PortaHttp == null)
            {
                myParam8 = new System.Data.SqlClient.SqlParameter("@PortaHttp", DBNull.Value);
            }
            else
            {
                myParam8 = new System.Data.SqlClient.SqlParameter("@PortaHttp", _PortaHttp);
            }
            myParam8.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(myParam8);

            SqlParameter myParam9;
            if (_DimensioneMaxPdfPostel == null)
            {
                myParam9 = new System.Data.SqlClient.SqlParameter("@DimensioneMaxPdfPostel", DBNull.Value);
            }
            else
            {
                myParam9 = new System.Data.SqlClient.SqlParameter("@DimensioneMaxPdfPostel", _DimensioneMaxPdfPostel);
            }
            myParam9.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(myParam9);

            SqlParameter myParam10;
            if (_LimitePagDocumentiGrandi == null)
            {
                myParam10 = new System.Data.SqlClient.SqlParameter("@LimitePagDocumentiGrandi", DBNull.Value);
            }
            else
            {
                myParam10 = new System.Data.SqlClient.SqlParameter("@LimitePagDocumentiGrandi", _LimitePagDocumentiGrandi);
            }
            myParam10.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(myParam10);

            SqlParameter myParam11;
            if (_WorkProcessId == null)
            {
                myParam11 = new System.Data.SqlClient.SqlParameter("@WorkProcessId", DBNull.Value);
            }
            else
            {
                myParam11 = new System.Data.SqlClient.SqlParameter("@WorkProcessId", _WorkProcessId);
            }
            myParam11.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(myParam11);

            SqlParameter myParam12;
            if (_WorkProcessIdDocGrandi == null)
            {
                myParam12 = new System.Data.SqlClient.SqlParameter("@WorkProcessIdDocGrandi", DBNull.Value);
            }
            else
            {
                myParam12 = new System.Data.SqlClient.SqlParameter("@WorkProcessIdDocGrandi", _WorkProcessIdDocGrandi);
            }
            myParam12.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(myParam12);


        }

        /// <summary>
        /// Runs Verifica first, so an overlong string throws before any parameter is built. Id is
        /// inserted from the property like every other column, so a new object whose Id was never
        /// set sends NULL for it.
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            Verifica();

            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);

            cmd.CommandText = "INSERT INTO AS_Postel_Parametri(Id, XmlDiTest, ZCode, Username, Password, DominioHttp, PageHttp, PortaHttp, DimensioneMaxPdfPostel, LimitePagDocumentiGrandi, WorkProcessId, WorkProcessIdDocGrandi)";
            cmd.CommandText += " VALUES (@Id, @XmlDiTest, @ZCode, @Username, @Password, @DominioHttp, @PageHttp, @PortaHttp, @DimensioneMaxPdfPostel, @LimitePagDocumentiGrandi, @WorkProcessId, @WorkProcessIdDocGrandi)";

            return cmd;
        }

        /// <summary>
        /// Executes the insert command through BranotorSql and returns its ExecuteNonQuery result;
        /// IsNew is left unchanged.
        /// </summary>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        public SqlCommand GetUpdateCommand()
        {
            Verifica();

            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);

            cmd.CommandText = "UPDATE AS_Postel_Parametri SET XmlDiTest = @XmlDiTest,ZCode = @ZCode,Username = @Username,Password = @Password,DominioHttp = @DominioHttp,PageHttp = @PageHttp,PortaHttp = @PortaHttp,DimensioneMaxPdfPostel = @DimensioneMaxPdfPostel,LimitePagDocumentiGrandi = @LimitePagDocumentiGrandi,WorkProcessId = @WorkProcessId,WorkProcessIdDocGrandi = @WorkProcessIdDocGrandi WHERE Id = @Id";
            return cmd;

        }

        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// Needs only the Id parameter and skips Verifica, since no other field reaches the
        /// database. A null Id is sent as NULL, which with default ANSI_NULLS deletes nothing.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();

            SqlParameter myParam;
            if (_Id == null)
            {
                myParam = new System.Data.SqlClient.SqlParameter("@Id", DBNull.Value);
            }
            else
            {
                myParam = new System.Data.SqlClient.SqlParameter("@Id", _Id);
            }
            myParam.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(myParam);

            cmd.CommandText = "DELETE AS_Postel_Parametri WHERE Id = @Id";
            return cmd;

        }

        /// <summary>
        /// Returns the result of BranotorSql.ExecuteNonQuery for the delete.
        /// </summary>
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// Reads IsNew to choose INSERT for objects built with the constructor and UPDATE for
        /// objects loaded from the database; the ExecuteNonQuery result is discarded.
        /// </summary>
        public void Save()
        {
            if (IsNew) Insert(); else Update();
        }

        /// <summary>
        /// Makes the same IsNew choice as Save, but returns the validated command without running
        /// it and without a connection, for the caller to execute.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew) return GetInsertCommand();
            else return GetUpdateCommand();
        }

        /// <summary>
        /// Checks only string lengths and skips null or empty values. In field order, the limits
        /// are 1, 10, 50, 50, 255, 255, 9 and 9 characters. For example, an 11-character ZCode
        /// throws with a message that names the field. Integer fields are not checked.
        /// </summary>
        private void Verifica()
        {
            if (!string.IsNullOrEmpty(_XmlDiTest)) if (_XmlDiTest.Length > 1) throw new Exception("Campo XmlDiTest: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_ZCode)) if (_ZCode.Length > 10) throw new Exception("Campo ZCode: la lunghezza eccede i 10 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Username)) if (_Username.Length > 50) throw new Exception("Campo Username: la lunghezza eccede i 50 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Password)) if (_Password.Length > 50) throw new Exception("Campo Password: la lunghezza eccede i 50 caratteri consentiti");
            if (!string.IsNullOrEmpty(_DominioHttp)) if (_DominioHttp.Length > 255) throw new Exception("Campo DominioHttp: la lunghezza eccede i 255 caratteri consentiti");
            if (!string.IsNullOrEmpty(_PageHttp)) if (_PageHttp.Length > 255) throw new Exception("Campo PageHttp: la lunghezza eccede i 255 caratteri consentiti");
            if (!string.IsNullOrEmpty(_WorkProcessId)) if (_WorkProcessId.Length > 9) throw new Exception("Campo WorkProcessId: la lunghezza eccede i 9 caratteri consentiti");
            if (!string.IsNullOrEmpty(_WorkProcessIdDocGrandi)) if (_WorkProcessIdDocGrandi.Length > 9) throw new Exception("Campo WorkProcessIdDocGrandi: la lunghezza eccede i 9 caratteri consentiti");
        }

        #endregion
        /// <summary>
        /// Column-name constants that match the names read in GetByReaderRow and the parameter
        /// names used by AddParameters.
        /// </summary>
        public struct Columns
        {
            public const string Id = "Id";
            public const string XmlDiTest = "XmlDiTest";
            public const string ZCode = "ZCode";
            public const string Username = "Username";
            public const string Password = "Password";
            public const string DominioHttp = "DominioHttp";
            public const string PageHttp = "PageHttp";
            public const string PortaHttp = "PortaHttp";
            public const string DimensioneMaxPdfPostel = "DimensioneMaxPdfPostel";
            public const string LimitePagDocumentiGrandi = "LimitePagDocumentiGrandi";
            public const string WorkProcessId = "WorkProcessId";
            public const string WorkProcessIdDocGrandi = "WorkProcessIdDocGrandi";
        }

    }

}
