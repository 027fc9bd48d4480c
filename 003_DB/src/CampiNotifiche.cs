/*
 * Maps rows of the CampiNotifiche table to entity objects and back again. Every read ends in
 * GetByDataReader, which opens its own connection, runs the command it is given and builds one
 * entity per row through GetByReaderRow, marking each one as not new. The query helper
 * CampiNotifiche_Query builds filtered commands that feed the same path. Writes build
 * parameterised INSERT, UPDATE or DELETE commands from the instance fields, and Save picks INSERT
 * or UPDATE from IsNew. The four columns CodiceDitta, CodScheda, NumCampo and Progressivo together
 * select the row in GetByPk, UPDATE and DELETE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    /// <summary>
    /// One instance stands for one row. A field left null is sent to SQL as DBNull, and a NULL
    /// column read from the database leaves the matching field null.
    /// </summary>
    public class CampiNotifiche : EntityGeneric
    {
        #region "Properties"
        private string _CodiceDitta;
        /// <summary>
        /// The key parts are nullable so that a NULL column stays null instead of becoming 0. The
        /// NN_ properties below give the zero fallback.
        /// </summary>
        private int? _CodScheda;
        private int? _NumCampo;
        private int? _Progressivo;
        private string _ValoreCampo;
        private string _TestoOggetto;
        private string _TestoEmail;
        private string _indirizziEmail;
        

        public string CodiceDitta
        {
            get { return _CodiceDitta; }
            set { _CodiceDitta = value; }
        }
        public int? CodScheda
        {
            get { return _CodScheda; }
            set { _CodScheda = value; }
        }
        public int? NumCampo
        {
            get { return _NumCampo; }
            set { _NumCampo = value; }
        }
        public int? Progressivo
        {
            get { return _Progressivo; }
            set { _Progressivo = value; }
        }
        public string ValoreCampo
        {
            get { return _ValoreCampo; }
            set { _ValoreCampo = value; }
        }
        public string TestoOggetto
        {
            get { return _TestoOggetto; }
            set { _TestoOggetto = value; }
        }
        public string TestoEmail
        {
            get { return _TestoEmail; }
            set { _TestoEmail = value; }
        }
        public string indirizziEmail
        {
            get { return _indirizziEmail; }
            set { _indirizziEmail = value; }
        }

        /// <summary>
        /// Gives a non-nullable view of CodScheda. Convert.ToInt32 turns a null value into 0, so
        /// CodScheda null gives 0 and 7 gives 7. A caller cannot tell a missing value from a stored
        /// 0.
        /// </summary>
        public int NN_CodScheda
        {
            get
            {
                try { return Convert.ToInt32(_CodScheda); }
                catch { return 0; }
            }
        }
        public int NN_NumCampo
        {
            get
            {
                try { return Convert.ToInt32(_NumCampo); }
                catch { return 0; }
            }
        }
        public int NN_Progressivo
        {
            get
            {
                try { return Convert.ToInt32(_Progressivo); }
                catch { return 0; }
            }
        }

        /// <summary>
        /// Save uses this flag to choose between INSERT and UPDATE. The constructor sets it to true
        /// and GetByReaderRow sets it to false.
        /// </summary>
        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion

        #region "Costruttore"
        public CampiNotifiche()
        {
            _IsNew = true;
        }
        #endregion

        #region "Gestione Collection"

        /// <summary>
        /// Reads the columns by name, so the result set of the command must contain all eight
        /// columns or the reader indexer throws. A DBNull column leaves its property null.
        /// </summary>
        private static CampiNotifiche GetByReaderRow(System.Data.SqlClient.SqlDataReader rd)
        {
            CampiNotifiche entity = new CampiNotifiche();

            if (rd["CodiceDitta"] != DBNull.Value)
                entity.CodiceDitta = Convert.ToString(rd["CodiceDitta"]);

            if (rd["CodScheda"] != DBNull.Value)
                entity.CodScheda = Convert.ToInt32(rd["CodScheda"]);

            if (rd["NumCampo"] != DBNull.Value)
                entity.NumCampo = Convert.ToInt32(rd["NumCampo"]);

            if (rd["Progressivo"] != DBNull.Value)
                entity.Progressivo = Convert.ToInt32(rd["Progressivo"]);

            if (rd["ValoreCampo"] != DBNull.Value)
                entity.ValoreCampo = Convert.ToString(rd["ValoreCampo"]);

            if (rd["TestoOggetto"] != DBNull.Value)
                entity.TestoOggetto = Convert.ToString(rd["TestoOggetto"]);

            if (rd["TestoEmail"] != DBNull.Value)
                entity.TestoEmail = Convert.ToString(rd["TestoEmail"]);


            if (rd["indirizziEmail"] != DBNull.Value)
                entity.indirizziEmail = Convert.ToString(rd["indirizziEmail"]);

            // Marking the entity as loaded makes a later Save issue an UPDATE instead of an
            // INSERT.
            entity.IsNew = false;
            return entity;
        }

        /// <summary>
        /// Restituisce una collection di CampiNotifiche
        /// </summary>
        public static CampiNotifiche_Collection GetAllCollection()
        {
            // Returns every row in the order the server chooses, because there is no ORDER BY
            // clause.
            return GetByDataReader(new SqlCommand("SELECT * FROM CampiNotifiche "));
        }

        /// <summary>
        /// Restituisce una collection ordinata
        /// </summary>
        /// <param name="ColsOrder">Colonne da utilizzare per l'ordinamento. Separare i campi con la virgola. I campi devono esistere.</param>
        public static CampiNotifiche_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder is checked by VerificaOrdinamento before it is joined into the SQL text.
            // An invalid string throws ArgumentException before any connection is opened.
            return GetByDataReader(new SqlCommand("SELECT * FROM CampiNotifiche ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        /// <summary>
        /// Restituisce un DataTable
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            return BranotorSql.ExecuteReader("SELECT * FROM CampiNotifiche");
        }

        /// <summary>
        /// Restituisce un Datatable ordinato
        /// </summary>
        /// <param name="ColsOrder">Colonne da utilizzare per l'ordinamento. Separare i campi con la virgola. I campi devono esistere.</param>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            return BranotorSql.ExecuteReader("SELECT * FROM CampiNotifiche ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }

        /// <summary>
        /// Restituisce una collection con i dati letti dal datareader
        /// </summary>
        /// <param name="cmd"> oggetto Command di sql server</param>
        /// <returns>collection di entity</returns>
        public static CampiNotifiche_Collection GetByDataReader(SqlCommand cmd)
        {
            CampiNotifiche_Collection coll = new CampiNotifiche_Collection();

            // Each call opens and closes its own connection. Whatever Connection the caller set on
            // cmd is replaced here.
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            // The connection is opened before the try block, so an error while opening reaches the
            // caller unwrapped and the finally block does not run for it.
            conn.Open();
            bool primaRiga = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // On the first row only, a totaleRigheQuery column sets the paging total of
                    // the collection. If the column is missing or not an int, the empty catch
                    // leaves the total at 0.
                    if (primaRiga)
                    {
                        primaRiga = false;
                        try
                        {
                            coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    coll.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException err)
            {
                // Both catch blocks rethrow a plain Exception with the same message and keep the
                // original as InnerException. Callers therefore never catch a SqlException
                // directly from this method.
                throw new Exception(err.Message, err);
            }
            catch (Exception err)
            {
                throw new Exception(err.Message, err);
            }
            finally
            {
                // Runs on success and on failure: it closes the reader if it is still open and
                // then disposes the connection.
                if (rd != null && !rd.IsClosed) rd.Close();
                conn.Close();
                conn.Dispose();
            }

            // A query that returns no rows gives an empty collection, not null.
            return coll;
        }

        /// <summary>
        /// Adds one equality filter for each of the four key parts and returns the first matching
        /// row, or null when nothing matches.
        /// </summary>
        public static CampiNotifiche GetByPk(object par_CodiceDitta,object par_CodScheda,object par_NumCampo,object par_Progressivo) 
        {
            CampiNotifiche_Query qry = new CampiNotifiche_Query();
            
            qry.AddWhereUguale(CampiNotifiche.Columns.CodiceDitta, par_CodiceDitta);
            qry.AddWhereUguale(CampiNotifiche.Columns.CodScheda, par_CodScheda);
            qry.AddWhereUguale(CampiNotifiche.Columns.NumCampo, par_NumCampo);
            qry.AddWhereUguale(CampiNotifiche.Columns.Progressivo, par_Progressivo);
    
            CampiNotifiche_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll[0];
            else
                return null;
        }
        #endregion

        #region "Insert - update - delete

        /// <summary>
        /// Both INSERT and UPDATE use these eight parameters. UPDATE takes the key values for its
        /// WHERE clause and the other four for its SET clause. The SqlDbTypes must stay in line
        /// with the column list in CampiNotifiche_Query.
        /// </summary>
        private void AddParameters(System.Data.SqlClient.SqlCommand cmd)
        {
            SqlParameter param;
            if (_CodiceDitta == null)
                param = new SqlParameter("@CodiceDitta", DBNull.Value);
            else
                param = new SqlParameter("@CodiceDitta", _CodiceDitta);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (_CodScheda == null)
                param = new SqlParameter("@CodScheda", DBNull.Value);
            else
                param = new SqlParameter("@CodScheda", _CodScheda);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (_NumCampo == null)
                param = new SqlParameter("@NumCampo", DBNull.Value);
            else
                param = new SqlParameter("@NumCampo", _NumCampo);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (_Progressivo == null)
                param = new SqlParameter("@Progressivo", DBNull.Value);
            else
                param = new SqlParameter("@Progressivo", _Progressivo);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (_ValoreCampo == null)
                param = new SqlParameter("@ValoreCampo", DBNull.Value);
            else
                param = new SqlParameter("@ValoreCampo", _ValoreCampo);
            param.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(param);

            if (_TestoOggetto == null)
                param = new SqlParameter("@TestoOggetto", DBNull.Value);
            else
                param = new SqlParameter("@TestoOggetto", _TestoOggetto);
            param.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(param);

            if (_TestoEmail == null)
                param = new SqlParameter("@TestoEmail", DBNull.Value);
            else
                param = new SqlParameter("@TestoEmail", _TestoEmail);
            param.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(param);


            if (_indirizziEmail == null)
                param = new SqlParameter("@indirizziEmail", DBNull.Value);
            else
                param = new SqlParameter("@indirizziEmail", _indirizziEmail);
            param.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(param);

        }

        public System.Data.SqlClient.SqlCommand GetInsertCommand()
        {
            // Verifica runs first, so text that is too long throws before any command is built or
            // executed.
            Verifica();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            AddParameters(cmd);
            // All four key parts, Progressivo included, come from the instance. The caller must
            // set them before inserting.
            cmd.CommandText = "INSERT INTO CampiNotifiche(CodiceDitta, CodScheda, NumCampo, Progressivo, ValoreCampo, TestoOggetto, TestoEmail, indirizziEmail) VALUES (@CodiceDitta, @CodScheda, @NumCampo, @Progressivo, @ValoreCampo, @TestoOggetto, @TestoEmail, @indirizziEmail)";
            
            return cmd;
        }

        public Int32 Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        public System.Data.SqlClient.SqlCommand GetUpdateCommand()
        {
            Verifica();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            AddParameters(cmd);
            // Only the four non-key columns change. The key fields pick the row, so changing a key
            // property on a loaded entity makes Update aim at a different row, or at none. Under
            // SQL Server's default ANSI_NULLS setting, a null key part matches no row.
            cmd.CommandText = "UPDATE CampiNotifiche SET ValoreCampo = @ValoreCampo,TestoOggetto = @TestoOggetto,TestoEmail = @TestoEmail,indirizziEmail = @indirizziEmail WHERE CodiceDitta = @CodiceDitta AND CodScheda = @CodScheda AND NumCampo = @NumCampo AND Progressivo = @Progressivo";
            
            return cmd;
        }

        public Int32 Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// Sends only the four key parameters. Verifica is skipped because no text column is
        /// written.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetDeleteCommand()
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

            SqlParameter param;
            if (_CodiceDitta == null)
                param = new SqlParameter("@CodiceDitta", DBNull.Value);
            else
                param = new SqlParameter("@CodiceDitta", _CodiceDitta);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

            if (_CodScheda == null)
                param = new SqlParameter("@CodScheda", DBNull.Value);
            else
                param = new SqlParameter("@CodScheda", _CodScheda);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (_NumCampo == null)
                param = new SqlParameter("@NumCampo", DBNull.Value);
            else
                param = new SqlParameter("@NumCampo", _NumCampo);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (_Progressivo == null)
                param = new SqlParameter("@Progressivo", DBNull.Value);
            else
                param = new SqlParameter("@Progressivo", _Progressivo);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            
            cmd.CommandText = "DELETE CampiNotifiche WHERE CodiceDitta = @CodiceDitta AND CodScheda = @CodScheda AND NumCampo = @NumCampo AND Progressivo = @Progressivo";


           
            return cmd;
        }

        public Int32 Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// Salva il record su database.
        /// </summary>
        public void Save()
        {
            // IsNew is not changed here. After a successful Insert the instance still counts as
            // new, and another Save issues another INSERT unless the caller sets IsNew to false.
            if (IsNew) Insert(); else Update();
        }

        /// <summary>
        /// Restituisce il comando sql per il Save (insert o update)
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetSaveCommand()
        {
            // Makes the same INSERT-or-UPDATE choice as Save but does not run the command, leaving
            // the connection and the execution to the caller.
            if (IsNew)  return GetInsertCommand();  else  return GetUpdateCommand();
        }
        #endregion

        #region "Varie"

        /// <summary>
        /// Struttura contenenti le stringhe dei campi della tabella CampiNotifiche
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// These values match the column names of the table and are used by the query filters
            /// and by the ordering whitelist.
            /// </summary>
            public const string CodiceDitta = "CodiceDitta";
            public const string CodScheda = "CodScheda";
            public const string NumCampo = "NumCampo";
            public const string Progressivo = "Progressivo";
            public const string ValoreCampo = "ValoreCampo";
            public const string TestoOggetto = "TestoOggetto";
            public const string TestoEmail = "TestoEmail";
            public const string indirizziEmail = "indirizziEmail";
        }

        /// <summary>
        /// Whitelist of all eight columns that VerificaOrdinamento accepts as sort keys.
        /// </summary>
        private static readonly string[] _colonneOrdinabili = { Columns.CodiceDitta, Columns.CodScheda, Columns.NumCampo, Columns.Progressivo, Columns.ValoreCampo, Columns.TestoOggetto, Columns.TestoEmail, Columns.indirizziEmail };

        /// <summary>
        /// Verifica che l'ordinamento contenga solo colonne della tabella seguite eventualmente da ASC o DESC
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // Splits the string at commas, then splits each part at spaces and tabs. Each part
            // must have one or two tokens: a known column, matched without regard to case,
            // optionally followed by ASC or DESC. For example, "NumCampo desc, Progressivo"
            // passes. "NumCampo," has an empty part and throws. A null or empty ColsOrder also
            // yields a single empty part and throws.
            foreach (string parte in (ColsOrder ?? string.Empty).Split(','))
            {
                string[] token = parte.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                bool valido = token.Length >= 1 && token.Length <= 2
                    && Array.Exists(_colonneOrdinabili, col => string.Equals(col, token[0], StringComparison.OrdinalIgnoreCase))
                    && (token.Length == 1 || string.Equals(token[1], "ASC", StringComparison.OrdinalIgnoreCase) || string.Equals(token[1], "DESC", StringComparison.OrdinalIgnoreCase));
                if (!valido)
                    throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
            }
            // Returns the string unchanged, with its original case and spacing, once every part
            // has passed the check.
            return ColsOrder;
        }

        /// <summary>
        /// A null or empty text passes. The limits are 15 for CodiceDitta, 250 for ValoreCampo and
        /// TestoOggetto, and 500 for TestoEmail and indirizziEmail, the same numbers GetLength
        /// returns. Going over a limit throws a plain Exception that names the field. The integer
        /// fields are not checked.
        /// </summary>
        private void Verifica()
        {
            if (!string.IsNullOrEmpty(_CodiceDitta))
                if (_CodiceDitta.Length > 15)
                    throw new Exception("Campo CodiceDitta: la lunghezza eccede i 15 caratteri consentiti");

            if (!string.IsNullOrEmpty(_ValoreCampo))
                if (_ValoreCampo.Length > 250)
                    throw new Exception("Campo ValoreCampo: la lunghezza eccede i 250 caratteri consentiti");

            if (!string.IsNullOrEmpty(_TestoOggetto))
                if (_TestoOggetto.Length > 250)
                    throw new Exception("Campo TestoOggetto: la lunghezza eccede i 250 caratteri consentiti");

            if (!string.IsNullOrEmpty(_TestoEmail))
                if (_TestoEmail.Length > 500)
                    throw new Exception("Campo TestoEmail: la lunghezza eccede i 500 caratteri consentiti");

            if (!string.IsNullOrEmpty(_indirizziEmail))
                if (_indirizziEmail.Length > 500)
                    throw new Exception("Campo indirizziEmail: la lunghezza eccede i 500 caratteri consentiti");

        }

        /// <summary>
        /// restituisce la dimensione del campo di tipo testo.
        /// Campo:
        /// CodiceDitta, ValoreCampo, TestoOggetto, TestoEmail, indirizziEmail
        /// </summary>
        public static int GetLength(string campo)
        {
          // The match is exact and case-sensitive. "codiceditta", the integer columns and unknown
          // names all return -1.
          if (campo == "CodiceDitta") {
                   return 15;
           }else if (campo == "ValoreCampo") {
                   return 250;
           }else if (campo == "TestoOggetto") {
                   return 250;
           }else if (campo == "TestoEmail") {
                   return 500;
           }else if (campo == "indirizziEmail") {
                   return 500;
           }  else
                   return -1;
        }

        /**
        Metodi aggiunti per restituire i campi di una categoria
        da utilizzare sia in caricamento nuovo record
        sia in gestione record esistente
        */
        public  static CampiNotifiche_Collection GetByCodiceCategoria(object par_CodiceDitta, object par_CodScheda)
        {
            // Filters on CodiceDitta and CodScheda, and also filters NumCampo against -1 through
            // AddWhereDiverso. Unlike GetByDataReader, it returns null rather than an empty
            // collection when there are no rows.
            CampiNotifiche_Query qry = new CampiNotifiche_Query();
            qry.AddWhereUguale(CampiNotifiche.Columns.CodiceDitta, par_CodiceDitta);
            qry.AddWhereUguale(CampiNotifiche.Columns.CodScheda, par_CodScheda);
            qry.AddWhereDiverso(CampiNotifiche.Columns.NumCampo, -1);
            CampiNotifiche_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll;
            else
                return null;
        }
        /// <summary>
        /// Ignores Progressivo. When several rows share these three values, the first one returned
        /// wins, and no ORDER BY decides which one that is.
        /// </summary>
        public static CampiNotifiche GetByCodiceCategoriaNumCampo(object par_CodiceDitta, object par_CodScheda, object par_NumCampo)
        {
            CampiNotifiche_Query qry = new CampiNotifiche_Query();
            qry.AddWhereUguale(CampiNotifiche.Columns.CodiceDitta, par_CodiceDitta);
            qry.AddWhereUguale(CampiNotifiche.Columns.CodScheda, par_CodScheda);
            qry.AddWhereUguale(CampiNotifiche.Columns.NumCampo, par_NumCampo);
            CampiNotifiche_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll[0];
            else
                return null;
        }

        public static int GetMax(object CodiceDitta, object CodScheda, object NumCampo) 
        {
            // ISNULL turns the MAX of no rows into 0. For example, rows with Progressivo 1, 2 and
            // 5 give 5, and no matching rows give 0. A null argument becomes DBNull, which matches
            // no row, so the result is 0.
            string testoQuery = " SELECT     ISNULL(MAX(Progressivo), 0) AS massimo " + " FROM         CampiNotifiche " + " WHERE     (CodiceDitta = @CodiceDitta) AND (CodScheda = @CodScheda) AND (NumCampo = @NumCampo)";
            SqlCommand cmd = new SqlCommand(testoQuery);
            SqlParameter param;
            if (CodiceDitta == null)
                param = new SqlParameter("@CodiceDitta", DBNull.Value);
            else
                param = new SqlParameter("@CodiceDitta", CodiceDitta);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param); if (CodScheda == null)
                param = new SqlParameter("@CodScheda", DBNull.Value);
            else
                param = new SqlParameter("@CodScheda", CodScheda);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param); if (NumCampo == null)
                param = new SqlParameter("@NumCampo", DBNull.Value);
            else
                param = new SqlParameter("@NumCampo", NumCampo);
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);
            System.Data.DataTable dt = BranotorSql.ExecuteReader(cmd);
            int numeroMax;
            // Reads the first column of the first row as Int32. Because of ISNULL, one non-null
            // row always comes back.
            numeroMax = dt.Rows[0].Field<Int32>(0);
            return numeroMax ;
        }

        #endregion

    }

    #region "Collection"
    /// <summary>
    /// Adds to List the total row count used for paging, which GetByDataReader fills in.
    /// </summary>
    [Serializable()]
    public class CampiNotifiche_Collection : List<CampiNotifiche>
    {
        /// <summary>
        /// Stays 0 unless GetByDataReader finds a totaleRigheQuery column in the first row.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        public CampiNotifiche_Collection()
        {
        }

        #region "Varie"

       

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
        #endregion
    }
    #endregion

    #region "Query"
    /// <summary>
    /// Gestisce query composte in maniera dinamica
    /// </summary>
    public class CampiNotifiche_Query : EntityQuery
    {
        public CampiNotifiche_Query()
        {
            // Both base texts wrap the table in a derived table that carries the table's own name
            // as its alias. In selectTop1, TOP 1 is applied inside that derived table with no
            // ORDER BY.
            select = "SELECT * FROM (SELECT * FROM CampiNotifiche) AS CampiNotifiche";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM CampiNotifiche) AS CampiNotifiche";
            // This column-to-type map mirrors the types set in AddParameters. A new column has to
            // be added in both places.
            EntityQuery_ColumnSqlDbType lista = new EntityQuery_ColumnSqlDbType();
            lista.Add("CodiceDitta", SqlDbType.VarChar);
            lista.Add("CodScheda", SqlDbType.Int);
            lista.Add("NumCampo", SqlDbType.Int);
            lista.Add("Progressivo", SqlDbType.Int);
            lista.Add("ValoreCampo", SqlDbType.NVarChar);
            lista.Add("TestoOggetto", SqlDbType.NVarChar);
            lista.Add("TestoEmail", SqlDbType.NVarChar);
            lista.Add("indirizziEmail", SqlDbType.NVarChar);
            this.ColumnCollectionSqldbtype = lista;
        }


        /// <summary>
        /// Restituisce la collection di CampiNotifiche sulla base dei parametri dichiarati
        /// </summary>
        public CampiNotifiche_Collection GetCollection()
        {
            // Runs the command built by the base class through GetByDataReader, so it gets the
            // same connection handling, error wrapping and empty-result behaviour.
            return DB.CampiNotifiche.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Restituisce la collection di CampiNotifiche sulla base dei parametri dichiarati e sul numero di pagina e della dimensione della pagina
        /// specificati
        /// </summary>
        /// <param name="numPagina">Numero di pagina. Specificare null se non si vuole la paginazione.</param>
        /// <param name="dimPagina">dimensione della pagina</param>
        /// <param name="ordineGriglia">stringa di ordinamento della query per le griglie ( ad esempio può contenere Codice desc). 
        /// E' composto dal nome della colonna seguito dal tipo di ordinamento (ASD - DESC)</param> 
        public CampiNotifiche_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // Goes through GetByDataReader as well. TotaleRighePerPaginazione is filled only if
            // the paged command returns a totaleRigheQuery column.
            return DB.CampiNotifiche.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
    #endregion
}
