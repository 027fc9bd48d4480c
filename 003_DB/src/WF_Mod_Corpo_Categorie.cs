/*
 * Maps rows of the WF_Mod_Corpo_Categorie table, keyed by the pair wmg_codiceTp and wmg_codiceWmc,
 * to objects and back. Reads end in GetByDataReader, which opens its own connection, runs the
 * given command and turns each row into an instance through GetByReaderRow. GetByPk and the
 * ordered variants build that command through the query class or as plain text. Writes build
 * parameterized commands from the current field values, and Verifica checks the flag length before
 * an insert or update. IsNew decides whether Save inserts or updates; it is cleared when a row is
 * read, or inside Save once Insert returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
    public class WF_Mod_Corpo_Categorie : EntityGeneric
    {
        /// <summary>
        /// Column-name constants that match the names the reader and the query class use as plain
        /// strings.
        /// </summary>
        public struct Columns
        {
            public const string wmg_flgObblig = "wmg_flgObblig";
            public const string wmg_codiceTp = "wmg_codiceTp";
            public const string wmg_codiceWmc = "wmg_codiceWmc";
        }

        private string _wmg_flgObblig;
        private Nullable<int> _wmg_codiceTp;
        private Nullable<int> _wmg_codiceWmc;

        public string wmg_flgObblig
        {
            get { return _wmg_flgObblig; }
            set { _wmg_flgObblig = value; }
        }

        public Nullable<int> wmg_codiceTp
        {
            get { return _wmg_codiceTp; }
            set { _wmg_codiceTp = value; }
        }

        public Nullable<int> wmg_codiceWmc
        {
            get { return _wmg_codiceWmc; }
            set { _wmg_codiceWmc = value; }
        }
        #region Nullable data types

        /// <summary>
        /// An unset key reads as 0 rather than null, since an empty nullable passed to
        /// Convert.ToInt32 converts to 0.
        /// </summary>
        public int NN_wmg_codiceTp
        {
            get { try { return Convert.ToInt32(_wmg_codiceTp); } catch { return 0; } }
        }

        public int NN_wmg_codiceWmc
        {
            get { try { return Convert.ToInt32(_wmg_codiceWmc); } catch { return 0; } }
        }

        #endregion
        /// <summary>
        /// True for objects built with the constructor and false for objects read from the
        /// database; Save uses it to choose between INSERT and UPDATE.
        /// </summary>
        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        public WF_Mod_Corpo_Categorie()
        {
            _IsNew = true;
            // New instances start with this one-character literal as the flag, so Verifica
            // accepts it on insert or update.
            _wmg_flgObblig = "0";
        }

        /// <summary>
        /// Copies each non-null column into a new instance, so a null flag column leaves the
        /// constructor's default in place while null keys stay null. It sets IsNew to false so that
        /// Save on a loaded row updates it, and it needs the reader to expose all three columns by
        /// name.
        /// </summary>
        private static WF_Mod_Corpo_Categorie GetByReaderRow(SqlDataReader rd)
        {
            WF_Mod_Corpo_Categorie res = new WF_Mod_Corpo_Categorie();
            if (rd["wmg_flgObblig"] != DBNull.Value) res.wmg_flgObblig = Convert.ToString(rd["wmg_flgObblig"]);
            if (rd["wmg_codiceTp"] != DBNull.Value) res.wmg_codiceTp = Convert.ToInt32(rd["wmg_codiceTp"]);
            if (rd["wmg_codiceWmc"] != DBNull.Value) res.wmg_codiceWmc = Convert.ToInt32(rd["wmg_codiceWmc"]);
            res.IsNew = false;
            return res;
        }

        /// <summary>
        /// Lets an ORDER BY list through only if it is made of word characters, square brackets,
        /// dots, commas and whitespace. For example, "[wmg_codiceTp] DESC, wmg_codiceWmc" passes,
        /// while text containing a semicolon or a quote throws ArgumentException. Null or empty
        /// input is returned unchanged.
        /// </summary>
        private static string VerificaOrdine(string ColsOrder)
        {
            if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\[\]\.,\s]+$"))
                throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
            return ColsOrder;
        }

        public static WF_Mod_Corpo_Categorie_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM WF_Mod_Corpo_Categorie "));
        }

        /// <summary>
        /// ColsOrder is pasted into the SQL text, so it goes through VerificaOrdine first.
        /// </summary>
        public static WF_Mod_Corpo_Categorie_Collection GetAllCollection_Ord(string ColsOrder)
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM WF_Mod_Corpo_Categorie ORDER BY " + VerificaOrdine(ColsOrder) + " "));
        }

        /// <summary>
        /// Goes through BranotorSql instead of GetByDataReader, so the result is an untyped
        /// DataTable with no IsNew tracking.
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM WF_Mod_Corpo_Categorie");
            return dt;
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM WF_Mod_Corpo_Categorie ORDER BY " + VerificaOrdine(ColsOrder) + " ");
            return dt;
        }

        /// <summary>
        /// Sets its own connection on cmd, replacing any connection already on the command. The
        /// reader and connection are closed in finally on every path. Errors raised while reading
        /// are rethrown wrapped in a plain Exception that keeps the same message and the original
        /// as inner exception.
        /// </summary>
        public static WF_Mod_Corpo_Categorie_Collection GetByDataReader(SqlCommand cmd)
        {
            WF_Mod_Corpo_Categorie_Collection rc = new WF_Mod_Corpo_Categorie_Collection();

            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;

            cmd.Connection = cn;
            cn.Open();
            bool PrimaVolta = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (PrimaVolta)
                    {
                        PrimaVolta = false;
                        // Runs on the first row only; the cast needs an int column named
                        // totaleRigheQuery, and when it is missing or of another type the error is
                        // swallowed and the total stays 0.
                        try { rc.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"]; }
                        catch { }
                    }
                    rc.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException err)
            {
                throw new Exception(err.Message, err);
            }
            catch (Exception err)
            {
                throw new Exception(err.Message, err);
            }
            finally
            {
                if (rd != null && !rd.IsClosed) rd.Close();
                cn.Close();
                cn.Dispose();
            }
            return rc;
        }

        /// <summary>
        /// Filters on both key columns with equality and returns the first match, or null when no
        /// row matches.
        /// </summary>
        public static WF_Mod_Corpo_Categorie GetByPk(
                                     object par_wmg_codiceTp, object par_wmg_codiceWmc)
        {

            WF_Mod_Corpo_Categorie_Query qry = new WF_Mod_Corpo_Categorie_Query();
            qry.AddWhereUguale("wmg_codiceTp", par_wmg_codiceTp);
            qry.AddWhereUguale("wmg_codiceWmc", par_wmg_codiceWmc);

            WF_Mod_Corpo_Categorie_Collection rc = qry.GetCollection();
            if (rc.Count > 0) return rc[0];
            else return null;
        }

        /// <summary>
        /// Adds all three fields as typed parameters and sends DBNull for nulls. Insert and update
        /// share this set, so the UPDATE also gets the key values its WHERE clause needs.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter par1;
            if (_wmg_flgObblig == null) { par1 = new SqlParameter("@wmg_flgObblig", DBNull.Value); }
            else { par1 = new SqlParameter("@wmg_flgObblig", _wmg_flgObblig); }
            par1.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par1);

            SqlParameter par2;
            if (_wmg_codiceTp == null) { par2 = new SqlParameter("@wmg_codiceTp", DBNull.Value); }
            else { par2 = new SqlParameter("@wmg_codiceTp", _wmg_codiceTp); }
            par2.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par2);

            SqlParameter par3;
            if (_wmg_codiceWmc == null) { par3 = new SqlParameter("@wmg_codiceWmc", DBNull.Value); }
            else { par3 = new SqlParameter("@wmg_codiceWmc", _wmg_codiceWmc); }
            par3.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par3);

        }
        public SqlCommand GetInsertCommand()
        {
            // Verifica runs before the command is built, so a flag that is too long throws before
            // anything reaches the database.
            Verifica();

            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            AddParameters(cmd);

            cmd.CommandText = @"INSERT INTO WF_Mod_Corpo_Categorie(wmg_flgObblig, wmg_codiceTp, wmg_codiceWmc) VALUES (@wmg_flgObblig, @wmg_codiceTp, @wmg_codiceWmc)";

            return cmd;
        }
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
        public SqlCommand GetUpdateCommand()
        {
            Verifica();

            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            AddParameters(cmd);

            // Only the flag is changed; the key fields select the row, so changing a key field and
            // calling Update targets the row with the new key values.
            cmd.CommandText = @"UPDATE WF_Mod_Corpo_Categorie SET wmg_flgObblig = @wmg_flgObblig WHERE wmg_codiceTp = @wmg_codiceTp AND wmg_codiceWmc = @wmg_codiceWmc";

            return cmd;
        }
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        /// <summary>
        /// Sends only the two key parameters, and skips Verifica because the flag is not part of
        /// this command.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

            SqlParameter par2;
            if (_wmg_codiceTp == null) { par2 = new SqlParameter("@wmg_codiceTp", DBNull.Value); }
            else { par2 = new SqlParameter("@wmg_codiceTp", _wmg_codiceTp); }
            par2.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par2);

            SqlParameter par3;
            if (_wmg_codiceWmc == null) { par3 = new SqlParameter("@wmg_codiceWmc", DBNull.Value); }
            else { par3 = new SqlParameter("@wmg_codiceWmc", _wmg_codiceWmc); }
            par3.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par3);

            cmd.CommandText = @"DELETE WF_Mod_Corpo_Categorie WHERE wmg_codiceTp = @wmg_codiceTp AND wmg_codiceWmc = @wmg_codiceWmc";

            return cmd;
        }
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        /// <summary>
        /// Executes at once and ignores the affected-row count; IsNew is set to false only after
        /// Insert returns, so an insert that throws leaves the object marked as new.
        /// </summary>
        public void Save()
        {
            if (IsNew) { Insert(); IsNew = false; }
            else Update();
        }
        /// <summary>
        /// Returns the command without running it or changing IsNew, so a caller who runs an insert
        /// command this way must clear IsNew itself.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew) return GetInsertCommand();
            else return GetUpdateCommand();
        }
        /// <summary>
        /// A null or empty flag passes; a flag of two or more characters, such as "10", throws.
        /// </summary>
        private void Verifica()
        {
            if (!string.IsNullOrEmpty(_wmg_flgObblig)) if (_wmg_flgObblig.Length > 1) throw new Exception("Campo wmg_flgObblig: la lunghezza eccede i 1 caratteri consentiti");
        }

        /// <summary>
        /// Reports 1 as the maximum length for the flag column and -1 for any other name, including
        /// the two integer keys.
        /// </summary>
        public static int GetLength(string campo)
        {
            if (campo == "wmg_flgObblig")
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Filters on wmg_codiceWmc alone and returns every matching row; with no match it returns
        /// null rather than an empty collection.
        /// </summary>
        public static WF_Mod_Corpo_Categorie_Collection GetByPk(object par_Codicewmc)
        {
            WF_Mod_Corpo_Categorie_Query qry = new WF_Mod_Corpo_Categorie_Query();
            qry.AddWhereUguale("wmg_codiceWmc", par_Codicewmc);

            WF_Mod_Corpo_Categorie_Collection rc = qry.GetCollection();
            if (rc.Count > 0) return rc;
            else return null;
        }

        /// <summary>
        /// Builds, without running it, a command that deletes every row with the given
        /// wmg_codiceWmc, whatever their wmg_codiceTp; a null argument is sent as DBNull.
        /// </summary>
        public static SqlCommand GetDeleteCommandByTesta(
                                                object parCodiceTask)
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

            SqlParameter par3;
            if (parCodiceTask == null) { par3 = new SqlParameter("@wmg_codiceWmc", DBNull.Value); }
            else { par3 = new SqlParameter("@wmg_codiceWmc", parCodiceTask); }
            par3.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par3);

            cmd.CommandText = @"DELETE WF_Mod_Corpo_Categorie WHERE wmg_codiceWmc = @wmg_codiceWmc";

            return cmd;
        }
    }
}
