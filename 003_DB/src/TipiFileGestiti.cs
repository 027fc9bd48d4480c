/*
 * Maps rows of the TipiFileGestiti table, keyed by the pair CodGruppo and Estensione, to objects
 * and back. Reads go through GetByDataReader, either directly or through the query class. It opens
 * its own connection, fills a collection row by row and takes an optional total row count from the
 * first row. Writes build parameterised commands from the instance fields after Verifica has
 * checked text lengths. Save chooses insert or update from the IsNew flag, which the constructor
 * sets and the row mapper clears. The group lookups turn a comma-separated list of group codes
 * into an IN filter.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
namespace DB
{
    public class TipiFileGestiti_Validation { }
    public class TipiFileGestiti : EntityGeneric
    {
        public struct Columns
        {
            public const string CodGruppo = "CodGruppo";
            public const string Estensione = "Estensione";
            public const string Descrizione = "Descrizione";
        }

        #region Proprietà

        private string _CodGruppo;

        public string CodGruppo
        {
            get { return _CodGruppo; }
            set { _CodGruppo = value; }
        }

        private string _Estensione;

        public string Estensione
        {
            get { return _Estensione; }
            set { _Estensione = value; }
        }

        private string _Descrizione;

        public string Descrizione
        {
            get { return _Descrizione; }
            set { _Descrizione = value; }
        }

        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion

        #region Costruttori
        /// <summary>
        /// Descrizione starts as an empty string, so a new item sends '' rather than NULL unless
        /// Descrizione is set to null. The key fields start null.
        /// </summary>
        public TipiFileGestiti()
        {
            _IsNew = true;
            _Descrizione = "";
        }
        #endregion

        #region metodi di mapping
        /// <summary>
        /// Builds an item from the current reader row. A DBNull leaves the field at its constructor
        /// value: null for the keys, empty for Descrizione. The result must contain all three
        /// columns, or the reader indexer throws.
        /// </summary>
        private static TipiFileGestiti GetByReaderRow(SqlDataReader rd)
        {
            TipiFileGestiti retItem = new TipiFileGestiti();
            if (rd["CodGruppo"] != System.DBNull.Value) retItem.CodGruppo = Convert.ToString(rd["CodGruppo"]);
            if (rd["Estensione"] != System.DBNull.Value) retItem.Estensione = Convert.ToString(rd["Estensione"]);
            if (rd["Descrizione"] != System.DBNull.Value) retItem.Descrizione = Convert.ToString(rd["Descrizione"]);
            // Rows read from the table already exist, so Save on these items runs an update.
            retItem.IsNew = false;
            return retItem;
        }
        #endregion

        #region Select

        public static TipiFileGestiti_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM TipiFileGestiti "));
        }

        public static TipiFileGestiti_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder is concatenated into the SQL text once VerificaOrdinamento accepts it. For
            // example, "Estensione DESC" gives SELECT * FROM TipiFileGestiti ORDER BY Estensione
            // DESC.
            return GetByDataReader(new SqlCommand("SELECT * FROM TipiFileGestiti ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        public static System.Data.DataTable GetAllDatatable()
        {
            System.Data.DataTable dt;
            dt = BranotorSql.ExecuteReader("SELECT * FROM TipiFileGestiti");
            return dt;
        }

        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            System.Data.DataTable dt;
            dt = BranotorSql.ExecuteReader("SELECT * FROM TipiFileGestiti ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            return dt;
        }

        /// <summary>
        /// Accepts only word characters, whitespace, commas, square brackets and dots, and throws
        /// ArgumentException otherwise. "[CodGruppo], Estensione DESC" passes, while "Estensione;x"
        /// fails on the semicolon. A null or empty value is returned unchanged without checking.
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            if (!string.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^[\w\s,\[\]\.]*$"))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return ColsOrder;
        }

	    /// <summary>
	    /// Runs cmd on a new connection and maps every row with GetByReaderRow. It returns an empty
	    /// collection, never null, when there are no rows. Used by both the Select helpers and
	    /// TipiFileGestiti_Query.
	    /// </summary>
	    public static TipiFileGestiti_Collection GetByDataReader(SqlCommand cmd)
        {
            TipiFileGestiti_Collection retList = new TipiFileGestiti_Collection();
            // Each call opens and disposes its own connection. The command is bound to it here,
            // replacing any connection already set on cmd.
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = cn;
            cn.Open();
            bool firstRec = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // Only the first row is checked for totaleRigheQuery. When that column is
                    // absent or not an int, the indexer or cast throws and the empty catch leaves
                    // the count at 0.
                    if (firstRec)
                    {
                        firstRec = false;
                        try
                        {
                            retList.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    retList.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // Both handlers rethrow as a plain Exception with the same message and the
                // original as inner exception, so callers catching SqlException must look at
                // InnerException.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // Runs on success and failure alike, closing the reader before the connection it
                // reads from.
                if (rd != null && rd.IsClosed == false) { rd.Close(); }
                cn.Close();
                cn.Dispose();
            }
            return retList;
        }

        /// <summary>
        /// Filters on both key columns and returns the first match, or null when nothing matches.
        /// </summary>
        public static TipiFileGestiti GetByPk(object par_CodGruppo, object par_Estensione)
        {
            TipiFileGestiti_Query q = new TipiFileGestiti_Query();
            q.AddWhereUguale("CodGruppo", par_CodGruppo);
            q.AddWhereUguale("Estensione", par_Estensione);
            TipiFileGestiti_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll[0]; else return null;
        }

        #endregion

        #region Insert

        /// <summary>
        /// Adds all three fields as VarChar parameters, turning null into DBNull. Insert and update
        /// both use it, so both commands carry the same three parameter names.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter sp;

            if (_CodGruppo == null) { sp = new SqlParameter("@CodGruppo", System.DBNull.Value); } else { sp = new SqlParameter("@CodGruppo", _CodGruppo); }
            sp.SqlDbType = System.Data.SqlDbType.VarChar; cmd.Parameters.Add(sp);

            if (_Estensione == null) { sp = new SqlParameter("@Estensione", System.DBNull.Value); } else { sp = new SqlParameter("@Estensione", _Estensione); }
            sp.SqlDbType = System.Data.SqlDbType.VarChar; cmd.Parameters.Add(sp);

            if (_Descrizione == null) { sp = new SqlParameter("@Descrizione", System.DBNull.Value); } else { sp = new SqlParameter("@Descrizione", _Descrizione); }
            sp.SqlDbType = System.Data.SqlDbType.VarChar; cmd.Parameters.Add(sp);
        }

        /// <summary>
        /// Verifica runs first, so a field that is too long throws before any command is built.
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO TipiFileGestiti(CodGruppo, Estensione, Descrizione) VALUES (@CodGruppo, @Estensione, @Descrizione)";
            return cmd;
        }

        /// <summary>
        /// Returns whatever BranotorSql.ExecuteNonQuery returns for the insert.
        /// </summary>
        public int Insert()
        {
            SqlCommand cmd = GetInsertCommand();
            return (BranotorSql.ExecuteNonQuery(cmd));
        }
        #endregion

        #region Update

        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Only Descrizione is changed. The key pair selects the row, so changing CodGruppo or
            // Estensione on a loaded item makes the update match a different row, or none.
            cmd.CommandText = @"UPDATE TipiFileGestiti SET Descrizione = @Descrizione WHERE CodGruppo = @CodGruppo AND Estensione = @Estensione";
            return cmd;
        }

        public int Update()
        {
            SqlCommand cmd = GetUpdateCommand();
            return (BranotorSql.ExecuteNonQuery(cmd));
        }
        #endregion

        #region Delete

        /// <summary>
        /// Binds only the key pair and does not call Verifica, so no lengths are checked before
        /// deleting.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
            SqlParameter spCodGruppo;
            if (_CodGruppo == null) { spCodGruppo = new SqlParameter("@CodGruppo", System.DBNull.Value); } else { spCodGruppo = new SqlParameter("@CodGruppo", _CodGruppo); }
            spCodGruppo.SqlDbType = System.Data.SqlDbType.VarChar; cmd.Parameters.Add(spCodGruppo);
            SqlParameter spEstensione;
            if (_Estensione == null) { spEstensione = new SqlParameter("@Estensione", System.DBNull.Value); } else { spEstensione = new SqlParameter("@Estensione", _Estensione); }
            spEstensione.SqlDbType = System.Data.SqlDbType.VarChar; cmd.Parameters.Add(spEstensione);
            cmd.CommandText = @"DELETE TipiFileGestiti WHERE CodGruppo = @CodGruppo AND Estensione = @Estensione";
            return cmd;
        }

        public int Delete()
        {
            SqlCommand cmd = GetDeleteCommand();
            return (BranotorSql.ExecuteNonQuery(cmd));
        }
        #endregion

        #region save

        /// <summary>
        /// Inserisce o aggiorna
        /// </summary>
        public void Save()
        {
            // IsNew is cleared only after Insert returns. If Insert throws, IsNew stays true and a
            // later Save tries the insert again.
            if (IsNew) { Insert(); IsNew = false; }
            else Update();
        }

        /// <summary>
        /// Restituisce inserimento o aggiornamento
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            // Chooses the same way as Save but leaves IsNew unchanged. A caller that runs the
            // returned insert must clear IsNew itself before saving again.
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        #endregion

        /// <summary>
        /// Enforces the column limits: 50 characters for CodGruppo, 10 for Estensione and 100 for
        /// Descrizione. Null or empty values skip the check. For example, an Estensione of 11
        /// characters throws.
        /// </summary>
        private void Verifica()
        {
            if (!string.IsNullOrEmpty(this._CodGruppo)) { if (this._CodGruppo.Length >  50 ) { throw new Exception("Campo CodGruppo: la lunghezza eccede i 50 caratteri consentiti"); } }
            if (!string.IsNullOrEmpty(this._Estensione)) { if (this._Estensione.Length >  10 ) { throw new Exception("Campo Estensione: la lunghezza eccede i 10 caratteri consentiti"); } }
            if (!string.IsNullOrEmpty(this._Descrizione)) { if (this._Descrizione.Length >  100 ) { throw new Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti"); } }
        }
        /// <summary>
        /// Maps only Estensione, for results of a DISTINCT Estensione query where the other columns
        /// are absent. CodGruppo stays null and Descrizione stays empty.
        /// </summary>
        private static TipiFileGestiti GetByReaderRowEstensione(SqlDataReader rd)
        {
            TipiFileGestiti retItem = new TipiFileGestiti();
            if (rd["Estensione"] != System.DBNull.Value) retItem.Estensione = Convert.ToString(rd["Estensione"]);
            retItem.IsNew = false;
            return retItem;
        }
        /// <summary>
        /// Returns null rather than an empty collection when the group has no rows, so callers must
        /// check for null.
        /// </summary>
        public static TipiFileGestiti_Collection GetByGruppo(string codGruppo)
        {
            TipiFileGestiti_Query q = new TipiFileGestiti_Query();
            q.AddWhereUguale("CodGruppo", codGruppo);
            TipiFileGestiti_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll; else return null;
        }
        /// <summary>
        /// Removes apostrophes, then splits on commas without trimming. "'A', 'B'" gives "A" and "
        /// B", the second keeping its leading space. A null argument throws on Replace. Returns
        /// null when nothing matches.
        /// </summary>
        public static TipiFileGestiti_Collection GetByGruppi(string codiciGruppo)
        {
            TipiFileGestiti_Query q = new TipiFileGestiti_Query();
            codiciGruppo = codiciGruppo.Replace("'", "");            
            string[] list = codiciGruppo.Split(',');
            q.AddWhereIn("CodGruppo", list);
            TipiFileGestiti_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll; else return null;
        }
        public static TipiFileGestiti_Collection GetEstensioneByGruppi(string strGruppiAssociati)
        {
            SqlCommand cmd = new SqlCommand();
            List<string> nomiParametri = new List<string>();
            // Null becomes an empty string, which splits into one empty item, so the IN list
            // always has at least one parameter.
            string[] gruppi = (strGruppiAssociati ?? "").Split(',');
            for (int i = 0; i < gruppi.Length; i++)
            {
                string nome = "@CodGruppo" + i;
                nomiParametri.Add(nome);
                SqlParameter sp = new SqlParameter(nome, System.Data.SqlDbType.VarChar);
                // Whitespace is trimmed before the apostrophes, so " 'B' " becomes B. Apostrophes
                // inside the value are kept.
                sp.Value = gruppi[i].Trim().Trim('\'');
                cmd.Parameters.Add(sp);
            }
            cmd.CommandText = "SELECT DISTINCT Estensione FROM TipiFileGestiti WHERE CodGruppo IN (" + string.Join(", ", nomiParametri) + ")";
            // Returns an empty collection, not null, when nothing matches, unlike GetByGruppi.
            return GetByDataReaderGruppi(cmd);
        }
        /// <summary>
        /// Uses the same reading loop as GetByDataReader but maps rows with
        /// GetByReaderRowEstensione. The full mapper would throw on the CodGruppo and Descrizione
        /// columns, which a DISTINCT Estensione result lacks.
        /// </summary>
        public static TipiFileGestiti_Collection GetByDataReaderGruppi(SqlCommand cmd)
        {
            TipiFileGestiti_Collection retList = new TipiFileGestiti_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = cn;
            cn.Open();
            bool firstRec = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (firstRec)
                    {
                        firstRec = false;
                        try
                        {
                            retList.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    retList.Add(GetByReaderRowEstensione(rd));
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
                if (rd != null && rd.IsClosed == false) { rd.Close(); }
                cn.Close();
                cn.Dispose();
            }
            return retList;
        }
    }

    /// <summary>
    /// A list of items plus the total row count taken from the first row's totaleRigheQuery, which
    /// stays 0 when the result lacks that column.
    /// </summary>
    [Serializable()]
    public class TipiFileGestiti_Collection : List<TipiFileGestiti>
    {
        private int _totaleRighePerPaginazione = 0;
        public TipiFileGestiti_Collection()
        {
        }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }

    /// <summary>
    /// Supplies EntityQuery with the base SELECT texts and the SQL type of each column, which its
    /// filter methods such as AddWhereUguale use for parameters.
    /// </summary>
    public class TipiFileGestiti_Query : EntityQuery
    {
        public TipiFileGestiti_Query()
        {
            // The table is wrapped in a subquery aliased with its own name, so column-name filters
            // apply to the outer SELECT.
            this.select = "SELECT * FROM (SELECT * FROM TipiFileGestiti) AS TipiFileGestiti";
            this.selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM TipiFileGestiti) AS TipiFileGestiti";
            EntityQuery_ColumnSqlDbType col = new EntityQuery_ColumnSqlDbType();

            col.Add("CodGruppo", System.Data.SqlDbType.VarChar);
            col.Add("Estensione", System.Data.SqlDbType.VarChar);
            col.Add("Descrizione", System.Data.SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype = col;

        }

        public TipiFileGestiti_Collection GetCollection()
        {
            return DB.TipiFileGestiti.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Runs the paged command built by EntityQuery. The first row's totaleRigheQuery, if
        /// present, goes into TotaleRighePerPaginazione.
        /// </summary>
        public TipiFileGestiti_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return DB.TipiFileGestiti.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
