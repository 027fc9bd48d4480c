/*
 * Maps rows of the CampiCategoriaNonVisibiliWeb table, keyed by the pair CodScheda and NumCampo,
 * to objects and back. Reads go through GetByDataReader, which runs a SqlCommand on its own
 * connection and turns each row into an object with GetByReaderRow; the query helper and the
 * GetAll collection methods feed it, while the DataTable variants go straight to BranotorSql.
 * Writes build parameterized commands from the two fields and run them through BranotorSql. The
 * IsNew flag decides whether Save inserts or updates.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
    public class CampiCategoriaNonVisibiliWeb: EntityGeneric
    {
        /// <summary>
        /// Both key parts are nullable; a null value is sent to the database as DBNull by the
        /// command builders below.
        /// </summary>
        private int? _CodScheda;
        private int? _NumCampo;

        /// <summary>
        /// True for objects made by the constructor, false for objects read from the database or
        /// already inserted by Save.
        /// </summary>
        private bool _IsNew;

        #region Static Methods

        /// <summary>
        /// Filters on CodScheda alone, so it returns every NumCampo row stored for that scheda, or
        /// an empty collection when there are none.
        /// </summary>
        public static CampiCategoriaNonVisibiliWeb_Collection GetCollectionForCategoria(int par_CodScheda)
        {
            CampiCategoriaNonVisibiliWeb_Query qry = new CampiCategoriaNonVisibiliWeb_Query();
            qry.AddWhereUguale(Columns.CodScheda, par_CodScheda);
            CampiCategoriaNonVisibiliWeb_Collection obj = qry.GetCollection();

            return obj;
        }

        #endregion

        #region Public Properties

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

        /// <summary>
        /// Convert.ToInt32 turns a null nullable int into 0, so a missing CodScheda reads as 0; the
        /// catch also maps any conversion failure to 0.
        /// </summary>
        public int NN_CodScheda
        {
          get
          {
            try { return Convert.ToInt32(_CodScheda); }
            catch { return 0; }
          }
        }

        /// <summary>
        /// Same rule as NN_CodScheda: a null NumCampo reads as 0.
        /// </summary>
        public int NN_NumCampo
        {
          get
          {
            try { return Convert.ToInt32(_NumCampo); }
            catch { return 0; }
          }
        }

      public bool IsNew
      {
        get { return _IsNew; }
        set { _IsNew = value; }
      }

        #endregion

        #region Constructors

        public CampiCategoriaNonVisibiliWeb()
        {
            _IsNew = true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A DBNull column leaves its property null; IsNew is cleared so that a later Save on this
        /// object runs Update instead of Insert.
        /// </summary>
        private static CampiCategoriaNonVisibiliWeb GetByReaderRow(SqlDataReader rd)
        {
            CampiCategoriaNonVisibiliWeb obj = new CampiCategoriaNonVisibiliWeb();

            if (rd["CodScheda"] != System.DBNull.Value) obj.CodScheda = Convert.ToInt32(rd["CodScheda"]);
            if (rd["NumCampo"] != System.DBNull.Value) obj.NumCampo = Convert.ToInt32(rd["NumCampo"]);
            obj.IsNew = false;
            return obj;
        }

        private static void VerificaOrdinamento(string ColsOrder)
        {
            // ColsOrder is concatenated straight into ORDER BY, so only a comma-separated list of
            // column names, each optionally followed by ASC or DESC, is allowed. For example,
            // "CodScheda DESC, [NumCampo]" passes, while any other word, quotes, semicolons, dashes
            // or parentheses throw ArgumentException. A null value is not checked here.
            if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
        }

        #endregion

        #region INSTANCE Methods

        #region GetAll...

        public static CampiCategoriaNonVisibiliWeb_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM CampiCategoriaNonVisibiliWeb "));
        }

        /// <summary>
        /// For example, "NumCampo DESC" yields "SELECT * FROM CampiCategoriaNonVisibiliWeb ORDER BY
        /// NumCampo DESC", after VerificaOrdinamento has accepted the text.
        /// </summary>
        public static CampiCategoriaNonVisibiliWeb_Collection GetAllCollection_Ord(string ColsOrder)
        {
            VerificaOrdinamento(ColsOrder);
            return GetByDataReader(new SqlCommand("SELECT * FROM CampiCategoriaNonVisibiliWeb ORDER BY " + ColsOrder + " "));
        }

        /// <summary>
        /// Returns raw rows as a DataTable from BranotorSql, with no mapping to objects and no
        /// IsNew handling.
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            return BranotorSql.ExecuteReader("SELECT * FROM CampiCategoriaNonVisibiliWeb");
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            VerificaOrdinamento(ColsOrder);
            return BranotorSql.ExecuteReader("SELECT * FROM CampiCategoriaNonVisibiliWeb ORDER BY " + ColsOrder + " ");
        }

        #endregion

        public static CampiCategoriaNonVisibiliWeb_Collection GetByDataReader(SqlCommand cmd)
        {
            CampiCategoriaNonVisibiliWeb_Collection collection = new CampiCategoriaNonVisibiliWeb_Collection();
            // A new connection is made on every call and is closed and disposed in the finally
            // block, even when reading fails; any Connection already set on cmd is replaced.
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;

            conn.Open();
            // Only the first row is probed for a totaleRigheQuery column carrying a paging total;
            // when the column is absent the lookup throws, the error is ignored and
            // TotaleRighePerPaginazione keeps its default.
            bool alreadyRead = true;
            try
            {
                rd = cmd.ExecuteReader();

                while (rd.Read())
                {
                    if (alreadyRead)
                    {
                        alreadyRead = false;
                        /* Leggo il numero totale di righe genrato dalla query se è presente */
                        try { collection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"]; }
                        catch { }
                    }
                    collection.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // Both catch blocks rethrow as a plain Exception with the same message and the
                // original exception as InnerException.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex2)
            {

                throw new Exception(ex2.Message, ex2);
            }
            finally
            {
                if (rd != null && !rd.IsClosed) rd.Close();
                conn.Close();
                conn.Dispose();
            }

            // A query with no rows returns an empty collection, not null.
            return collection;
        }

        /// <summary>
        /// Both key parts are applied as equality filters; the first matching row is returned, or
        /// null when no row matches.
        /// </summary>
        public static CampiCategoriaNonVisibiliWeb GetByPk(object par_CodScheda, object par_NumCampo)
        {
            CampiCategoriaNonVisibiliWeb_Query qry = new CampiCategoriaNonVisibiliWeb_Query();
            qry.AddWhereUguale(Columns.CodScheda, par_CodScheda);
            qry.AddWhereUguale(Columns.NumCampo, par_NumCampo);
            CampiCategoriaNonVisibiliWeb_Collection coll = qry.GetCollection();
            if (coll.Count > 0) return coll[0];
            else return null;
        }

        #region INSERT
        private void AddParameters(SqlCommand cmd)
        {
            {
                SqlParameter param;
                if (_CodScheda == null) param = new SqlParameter("@CodScheda", System.DBNull.Value);
                else param = new SqlParameter("@CodScheda", _CodScheda);
                param.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            {
                SqlParameter param;
                if (_NumCampo == null) param = new SqlParameter("@NumCampo", System.DBNull.Value);
                else param = new SqlParameter("@NumCampo", _NumCampo);
                param.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
        }

        /// <summary>
        /// The command is built but not run and has no connection set; Insert runs it through
        /// BranotorSql, or a caller can run it itself.
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
          Verifica();

          SqlCommand cmd = new SqlCommand();
          AddParameters(cmd);

          cmd.CommandText = "INSERT INTO CampiCategoriaNonVisibiliWeb(CodScheda, NumCampo) VALUES (@CodScheda, @NumCampo)";
          
          return cmd;
        }

        /// <summary>
        /// Returns whatever BranotorSql.ExecuteNonQuery returns for the insert.
        /// </summary>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
        #endregion

        #region UPDATE
      /// <summary>
      /// The WHERE clause reuses the SET parameters, so the row is found by the current CodScheda
      /// and NumCampo; changing either property points the command at a different row instead of
      /// re-keying the loaded one.
      /// </summary>
      public SqlCommand GetUpdateCommand()
      {
        Verifica();

        SqlCommand cmd = new SqlCommand();
        AddParameters(cmd);

        cmd.CommandText = "UPDATE CampiCategoriaNonVisibiliWeb SET CodScheda = @CodScheda, NumCampo = @NumCampo WHERE CodScheda = @CodScheda AND NumCampo = @NumCampo";

        return cmd;
      }

        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        #endregion

        #region DELETE
        /// <summary>
        /// Builds the same two parameters inline rather than through AddParameters, and does not
        /// call Verifica; with a null key the comparison against DBNull matches no row under SQL
        /// Server's default ANSI_NULLS setting.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();

            {
                SqlParameter param;
                if (_CodScheda == null) param = new SqlParameter("@CodScheda", System.DBNull.Value);
                else param = new SqlParameter("@CodScheda", _CodScheda);
                param.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(param);
            }
            {
                SqlParameter param;
                if (_NumCampo == null) param = new SqlParameter("@NumCampo", System.DBNull.Value);
                else param = new SqlParameter("@NumCampo", _NumCampo);
                param.SqlDbType = System.Data.SqlDbType.Int;
                cmd.Parameters.Add(param);
            }

            cmd.CommandText = "DELETE CampiCategoriaNonVisibiliWeb WHERE CodScheda = @CodScheda AND NumCampo = @NumCampo";

            return cmd;
        }

        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        #endregion

        /// <summary>
        /// After a successful Insert, IsNew is cleared, so for a new object the first Save inserts
        /// and a second Save updates. If Insert throws, IsNew stays true.
        /// </summary>
        public void Save()
        {
            if (IsNew) { Insert(); IsNew = false; }
            else Update();
        }

        /// <summary>
        /// Chooses the same way as Save but does not change IsNew, so a caller that runs this
        /// command must update the flag itself.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
          if (IsNew) return GetInsertCommand();
          else return GetUpdateCommand();
        }

        private void Verifica()
        {

        }

      public static int GetLength(string campo)
      {
            return -1;
      }

        #endregion

        #region Columns Struct
        /// <summary>
        /// These names match the table columns read in GetByReaderRow, and they are passed to the
        /// query helper's where filters.
        /// </summary>
        public struct Columns
        {
            public const string CodScheda = "CodScheda";
            public const string NumCampo = "NumCampo";
        }
        #endregion
    }
}
