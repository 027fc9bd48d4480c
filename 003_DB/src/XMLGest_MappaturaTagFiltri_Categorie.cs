/*
 * Maps rows of the XMLGest_MappaturaTagFiltri_Categorie table, whose single integer column
 * CodCategoria is also its key, to objects and back. Reads go through GetByDataReader or the query
 * class, which opens a connection per call, maps each row and takes an optional total row count
 * from the first row. Writes bind CodCategoria as an Int parameter, with null becoming DBNull.
 * Save chooses insert or update from IsNew, which the constructor sets and the row mapper clears.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
namespace DB
{
    public class XMLGest_MappaturaTagFiltri_Categorie : EntityGeneric
    {
        public struct Columns
        {
            public const string CodCategoria = "CodCategoria";
        }

        #region Proprietà

        private int? _CodCategoria;

        public int? CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }

        /// <summary>
        /// Returns CodCategoria as an int through Convert.ToInt32, so a value of 7 gives 7 and null
        /// gives 0, since the null boxed value converts to 0.
        /// </summary>
        public int NN_CodCategoria
        {
            get { try { return Convert.ToInt32(_CodCategoria); } catch { return 0; } }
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
        /// New items start with IsNew true and CodCategoria null.
        /// </summary>
        public XMLGest_MappaturaTagFiltri_Categorie()
        {
            _IsNew = true;
        }
        #endregion

        #region metodi di mapping
        /// <summary>
        /// Reads only CodCategoria, converting it with Convert.ToInt32. A DBNull leaves it null.
        /// The item is marked as existing, so Save on it runs an update.
        /// </summary>
        private static XMLGest_MappaturaTagFiltri_Categorie GetByReaderRow(SqlDataReader rd)
        {
            XMLGest_MappaturaTagFiltri_Categorie retItem = new XMLGest_MappaturaTagFiltri_Categorie();
            if (rd["CodCategoria"] != System.DBNull.Value) retItem.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);
            retItem.IsNew = false;
            return retItem;
        }
        #endregion

        #region Select

        public static XMLGest_MappaturaTagFiltri_Categorie_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM XMLGest_MappaturaTagFiltri_Categorie "));
        }

        public static XMLGest_MappaturaTagFiltri_Categorie_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder is concatenated after ORDER BY once VerificaOrdinamento accepts it. For
            // example, "CodCategoria DESC" sorts descending.
            return GetByDataReader(new SqlCommand("SELECT * FROM XMLGest_MappaturaTagFiltri_Categorie ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        public static System.Data.DataTable GetAllDatatable()
        {
            System.Data.DataTable dt;
            dt = BranotorSql.ExecuteReader("SELECT * FROM XMLGest_MappaturaTagFiltri_Categorie");
            return dt;
        }

        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            System.Data.DataTable dt;
            dt = BranotorSql.ExecuteReader("SELECT * FROM XMLGest_MappaturaTagFiltri_Categorie ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            return dt;
        }

        /// <summary>
        /// Allows only word characters, whitespace, commas, square brackets and dots.
        /// "[CodCategoria] DESC" passes, while "CodCategoria;x" throws ArgumentException. Null or
        /// empty is returned unchanged.
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            if (!string.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^[\w\s,\[\]\.]*$"))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return ColsOrder;
        }

	    /// <summary>
	    /// Opens its own connection, maps each row with GetByReaderRow and returns an empty
	    /// collection, never null, when no rows come back.
	    /// </summary>
	    public static XMLGest_MappaturaTagFiltri_Categorie_Collection GetByDataReader(SqlCommand cmd)
        {
            XMLGest_MappaturaTagFiltri_Categorie_Collection retList = new XMLGest_MappaturaTagFiltri_Categorie_Collection();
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
                    // Only the first row is checked for totaleRigheQuery. If that column is
                    // missing or not an int, the empty catch leaves the count at 0.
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
                // Both handlers rethrow as a plain Exception with the original kept as
                // InnerException, so callers catching SqlException must look inside it.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // Runs on success and failure alike, closing the reader before its connection.
                if (rd != null && rd.IsClosed == false) { rd.Close(); }
                cn.Close();
                cn.Dispose();
            }
            return retList;
        }

        /// <summary>
        /// Filters on CodCategoria alone and returns the first match, or null when nothing matches.
        /// </summary>
        public static XMLGest_MappaturaTagFiltri_Categorie GetByPk(object par_CodCategoria)
        {
            XMLGest_MappaturaTagFiltri_Categorie_Query q = new XMLGest_MappaturaTagFiltri_Categorie_Query();
            q.AddWhereUguale("CodCategoria", par_CodCategoria);
            XMLGest_MappaturaTagFiltri_Categorie_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll[0]; else return null;
        }

        #endregion

        #region Insert

        /// <summary>
        /// Builds the single Int parameter used by both the insert and the update command. A null
        /// CodCategoria is sent as DBNull.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter sp;

            if (_CodCategoria == null) { sp = new SqlParameter("@CodCategoria", System.DBNull.Value); } else { sp = new SqlParameter("@CodCategoria", _CodCategoria); }
            sp.SqlDbType = System.Data.SqlDbType.Int; cmd.Parameters.Add(sp);
        }

        public SqlCommand GetInsertCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO XMLGest_MappaturaTagFiltri_Categorie(CodCategoria) VALUES (@CodCategoria)";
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
            cmd.CommandText = @"UPDATE XMLGest_MappaturaTagFiltri_Categorie SET CodCategoria = @CodCategoria WHERE CodCategoria = @CodCategoria";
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
        /// Binds only CodCategoria and does not call Verifica.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
            SqlParameter spCodCategoria;
            if (_CodCategoria == null) { spCodCategoria = new SqlParameter("@CodCategoria", System.DBNull.Value); } else { spCodCategoria = new SqlParameter("@CodCategoria", _CodCategoria); }
            spCodCategoria.SqlDbType = System.Data.SqlDbType.Int; cmd.Parameters.Add(spCodCategoria);
            cmd.CommandText = @"DELETE XMLGest_MappaturaTagFiltri_Categorie WHERE CodCategoria = @CodCategoria";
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
            // IsNew is cleared only after Insert returns. If Insert throws, IsNew stays true and
            // the next Save tries the insert again.
            if (IsNew) { Insert(); IsNew = false; }
            else Update();
        }

        /// <summary>
        /// Restituisce inserimento o aggiornamento
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            // Chooses the same way as Save but leaves IsNew unchanged, so a caller running the
            // returned insert must clear IsNew itself.
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        #endregion

        private void Verifica()
        {
        }

        /// <summary>
        /// Restituisce la lunghezza massimo di un campo di tipo testo
        /// </summary>
        /// <param name="campo">Campo di cui si vuole conoscere la lughezza massima -Chiave classe Columns-</param>
        /// <returns>Lunghezza massima del capo specificato</returns>
        public static int GetLength(string campo)
        {
            return -1;
        }

    }

    /// <summary>
    /// A list of items plus the total row count taken from the first row's totaleRigheQuery, which
    /// stays 0 when that column is absent.
    /// </summary>
    [Serializable()]
    public class XMLGest_MappaturaTagFiltri_Categorie_Collection : List<XMLGest_MappaturaTagFiltri_Categorie>
    {
        private int _totaleRighePerPaginazione = 0;
        public XMLGest_MappaturaTagFiltri_Categorie_Collection()
        {
        }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }

    /// <summary>
    /// Gives EntityQuery the base SELECT texts and the Int type of CodCategoria, which it uses when
    /// building filtered or paged commands.
    /// </summary>
    public class XMLGest_MappaturaTagFiltri_Categorie_Query : EntityQuery
    {
        public XMLGest_MappaturaTagFiltri_Categorie_Query()
        {
            // The table is wrapped in a subquery aliased with its own name, so column-name filters
            // apply to the outer SELECT.
            this.select = "SELECT * FROM (SELECT * FROM XMLGest_MappaturaTagFiltri_Categorie) AS XMLGest_MappaturaTagFiltri_Categorie";
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM XMLGest_MappaturaTagFiltri_Categorie) AS XMLGest_MappaturaTagFiltri_Categorie";
            EntityQuery_ColumnSqlDbType col = new EntityQuery_ColumnSqlDbType();

            col.Add("CodCategoria", System.Data.SqlDbType.Int);
            this.ColumnCollectionSqldbtype = col;

        }

        public XMLGest_MappaturaTagFiltri_Categorie_Collection GetCollection()
        {
            return DB.XMLGest_MappaturaTagFiltri_Categorie.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Runs the paged command built by EntityQuery. Any totaleRigheQuery in the first row goes
        /// into TotaleRighePerPaginazione.
        /// </summary>
        public XMLGest_MappaturaTagFiltri_Categorie_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return DB.XMLGest_MappaturaTagFiltri_Categorie.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
