/*
 * Maps rows of MultiFile_ViewCampiTabBase to objects and back; each row links a category and a
 * base table to a field code. Every read goes through GetByDataReader, which the static selects
 * and the Query class's GetCollection methods supply with a command. It builds each object with
 * GetByReaderRow, so loaded objects have IsNew false. Writes build parameterized commands from the
 * three nullable fields through AddParameters, and Save picks INSERT or UPDATE from IsNew. The
 * custom methods at the end run their own SQL with CampiTabella to list, flag or clear the fields
 * mapped for a category and base table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DB
{
    /// <summary>
    /// Utilizzare questa classe per implementare la validation della classe.
    /// </summary>
    
    public class MultiFile_ViewCampiTabBase_Validation
    {
    }
    
    
    /// <summary>
    /// Classe che rappresenta l'entità MultiFile_ViewCampiTabBase
    /// </summary>
    public class MultiFile_ViewCampiTabBase : EntityGeneric
    {
        /// <summary>
        /// Each of the three columns is nullable. A null field is written as DBNull, and a DBNull
        /// read from the database leaves the field null.
        /// </summary>
        private int? _CodiceCategoria;
        private int? _CodiceTabBase;
        private int? _CodCampo;

        public int? CodiceCategoria
        {
            get { return _CodiceCategoria; }
            set { _CodiceCategoria = value; }
        }

        public int? CodiceTabBase
        {
            get { return _CodiceTabBase; }
            set { _CodiceTabBase = value; }
        }

        public int? CodCampo
        {
            get { return _CodCampo; }
            set { _CodCampo = value; }
        }

        /// <summary>
        /// Non-null view of CodiceCategoria. Convert.ToInt32 turns a null value into 0, so a row
        /// read with a DBNull column reports 0 here, the same as a stored 0.
        /// </summary>
        public int NN_CodiceCategoria
        {
            get { try { return Convert.ToInt32(_CodiceCategoria); } catch { return 0; } }
        }

        /// <summary>
        /// Same null-to-0 conversion as NN_CodiceCategoria, applied to CodiceTabBase.
        /// </summary>
        public int NN_CodiceTabBase
        {
            get { try { return Convert.ToInt32(_CodiceTabBase); } catch { return 0; } }
        }

        /// <summary>
        /// Same null-to-0 conversion as NN_CodiceCategoria, applied to CodCampo.
        /// </summary>
        public int NN_CodCampo
        {
            get { try { return Convert.ToInt32(_CodCampo); } catch { return 0; } }
        }

		/// <summary>
		/// Drives Save and GetSaveCommand: true chooses INSERT, false chooses UPDATE.
		/// </summary>
		private bool _IsNew;
        /// <summary>
        /// Indica se l'entità è nuova o presa dal database
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        public MultiFile_ViewCampiTabBase()
        {
            // New instances start as new, so their first Save inserts a row.
            _IsNew = true;
        }

        /// <summary>
        /// Carica un oggetto da un SqlDataReader
        /// </summary>
        /// <param name="rd">SqlDataReader</param>
        private static MultiFile_ViewCampiTabBase GetByReaderRow(SqlDataReader rd)
        {
            // Columns holding DBNull are skipped and the property stays null. A non-null value
            // that cannot convert to Int32 makes Convert throw.
            MultiFile_ViewCampiTabBase newObj = new MultiFile_ViewCampiTabBase();
            if (rd["CodiceCategoria"] != DBNull.Value) newObj.CodiceCategoria = Convert.ToInt32(rd["CodiceCategoria"]);
            if (rd["CodiceTabBase"] != DBNull.Value) newObj.CodiceTabBase = Convert.ToInt32(rd["CodiceTabBase"]);
            if (rd["CodCampo"] != DBNull.Value) newObj.CodCampo = Convert.ToInt32(rd["CodCampo"]);

            // Marks the object as loaded from the database, so a later Save issues an UPDATE
            // instead of an INSERT.
            newObj.IsNew = false;
            return newObj;
        }

        #region STATIC SELECT METHOD

        public static MultiFile_ViewCampiTabBase_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM MultiFile_ViewCampiTabBase "));
        }

        public static MultiFile_ViewCampiTabBase_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder is appended verbatim after ORDER BY, so it must already be valid SQL
            // column text such as "CodCampo DESC".
            return GetByDataReader(new SqlCommand("SELECT * FROM MultiFile_ViewCampiTabBase ORDER BY " + ColsOrder + " "));
        }

        public static DataTable GetAllDatatable()
        {
            // Returns the raw rows as a DataTable through TnetSql instead of building entity
            // objects.
            DataTable dt = TnetSql.ExecuteReader("SELECT * FROM MultiFile_ViewCampiTabBase");
            return dt;
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = TnetSql.ExecuteReader("SELECT * FROM MultiFile_ViewCampiTabBase ORDER BY " + ColsOrder + " ");
            return dt;
        }

        /// <summary>
        /// Runs any SELECT whose result has the CodiceCategoria, CodiceTabBase and CodCampo columns
        /// and maps every row. The command is bound to a new connection of its own, which the
        /// finally block closes and disposes.
        /// </summary>
        public static MultiFile_ViewCampiTabBase_Collection GetByDataReader(SqlCommand cmd)
        {
            MultiFile_ViewCampiTabBase_Collection coll = new MultiFile_ViewCampiTabBase_Collection();
            SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;

            conn.Open();

            // A totaleRigheQuery column, when present, is read from the first row only and stored
            // as the collection's pagination total.
            bool primaRigaLetta = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (primaRigaLetta)
                    {
                        primaRigaLetta = false;
                        // If that column is missing or is not an int, the error is swallowed and
                        // TotaleRighePerPaginazione stays 0.
                        try
                        {
                            coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    
                    coll.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // Both handlers rethrow as a plain Exception with the same message and keep the
                // original exception as InnerException.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // Closes the reader before the connection. rd is still null if ExecuteReader
                // threw.
                if (rd != null && !rd.IsClosed) rd.Close();
                conn.Close();
                conn.Dispose();
            }

            return coll;
        }

        /// <summary>
        /// Adds equality filters on all three columns through the Query class and returns the first
        /// match, or null when nothing matches.
        /// </summary>
        public static MultiFile_ViewCampiTabBase GetByPk(object par_CodiceCategoria, object par_CodiceTabBase, object par_CodCampo)
        {
            MultiFile_ViewCampiTabBase_Query q = new MultiFile_ViewCampiTabBase_Query();
            q.AddWhereUguale(Columns.CodiceCategoria, par_CodiceCategoria);
            q.AddWhereUguale(Columns.CodiceTabBase, par_CodiceTabBase);
            q.AddWhereUguale(Columns.CodCampo, par_CodCampo);
            MultiFile_ViewCampiTabBase_Collection coll = q.GetCollection();
            
            if (coll.Count > 0) return coll[0];
            return null;
            
        }

        #endregion STATIC SELECT METHOD

        #region COMMAND FOR DB OPERATIONS

        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter parCodiceCategoria;
            if (_CodiceCategoria == null) parCodiceCategoria = new SqlParameter("@CodiceCategoria", DBNull.Value);
            else parCodiceCategoria = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
            parCodiceCategoria.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parCodiceCategoria);
            SqlParameter parCodiceTabBase;
            if (_CodiceTabBase == null) parCodiceTabBase = new SqlParameter("@CodiceTabBase", DBNull.Value);
            else parCodiceTabBase = new SqlParameter("@CodiceTabBase", _CodiceTabBase);
            parCodiceTabBase.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parCodiceTabBase);
            SqlParameter parCodCampo;
            if (_CodCampo == null) parCodCampo = new SqlParameter("@CodCampo", DBNull.Value);
            else parCodCampo = new SqlParameter("@CodCampo", _CodCampo);
            parCodCampo.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parCodCampo);
        }
        public SqlCommand GetInsertCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO MultiFile_ViewCampiTabBase(CodiceCategoria, CodiceTabBase, CodCampo) VALUES (@CodiceCategoria, @CodiceTabBase, @CodCampo)";

            return cmd;
        }

        public int Insert()
        {
            return TnetSql.ExecuteNonQuery(GetInsertCommand());
        }

        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // All three parameters appear in the WHERE clause, so the row matched is the one whose
            // three columns equal the current field values.
            cmd.CommandText = "UPDATE MultiFile_ViewCampiTabBase SET CodCampo = @CodCampo WHERE CodiceCategoria = @CodiceCategoria AND CodiceTabBase = @CodiceTabBase AND CodCampo = @CodCampo";

            return cmd;
        }

        public int Update()
        {
            return TnetSql.ExecuteNonQuery(GetUpdateCommand());
        }

        public SqlCommand GetDeleteCommand()
        {
            // Builds the same three Int parameters as AddParameters inline, without calling
            // Verifica first.
            SqlCommand cmd = new SqlCommand();
            
            SqlParameter parCodiceCategoria;
            if (_CodiceCategoria == null) parCodiceCategoria = new SqlParameter("@CodiceCategoria", DBNull.Value);
            else parCodiceCategoria = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
            parCodiceCategoria.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parCodiceCategoria);
            SqlParameter parCodiceTabBase;
            if (_CodiceTabBase == null) parCodiceTabBase = new SqlParameter("@CodiceTabBase", DBNull.Value);
            else parCodiceTabBase = new SqlParameter("@CodiceTabBase", _CodiceTabBase);
            parCodiceTabBase.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parCodiceTabBase);
            SqlParameter parCodCampo;
            if (_CodCampo == null) parCodCampo = new SqlParameter("@CodCampo", DBNull.Value);
            else parCodCampo = new SqlParameter("@CodCampo", _CodCampo);
            parCodCampo.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parCodCampo);
            cmd.CommandText = "DELETE MultiFile_ViewCampiTabBase WHERE CodiceCategoria = @CodiceCategoria AND CodiceTabBase = @CodiceTabBase AND CodCampo = @CodCampo";
            return cmd;
        }

        public int Delete()
        {
            return TnetSql.ExecuteNonQuery(GetDeleteCommand());
        }

        public void Save()
        {
            // IsNew is cleared only after Insert returns. An exception during the insert leaves
            // the object marked new, so a retry inserts again.
            if (IsNew) { Insert(); IsNew = false; } else Update();
        }
        public SqlCommand GetSaveCommand()
        {
            // Unlike Save, this only returns the command and leaves IsNew unchanged. A caller that
            // executes an insert command this way must clear IsNew itself.
            if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
        }
        #endregion COMMAND FOR DB OPERATIONS

        /// <summary>
        /// Struttura delle colonne con relativi attributi.
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// Column-name constants used as filter keys, as in GetByPk.
            /// </summary>
            public const string CodiceCategoria = "CodiceCategoria";
            public const string CodiceTabBase = "CodiceTabBase";
            public const string CodCampo = "CodCampo";
        }
        
        private void Verifica()
        {

        }

        /// <summary>
        /// Restituisce la maX lunghezza per il campo (se previsto restituisce -1 illimitato) o 0 se non è stringa.
        /// </summary>
        public static int GetLength(string campo)
        {
            // Returns -1 for any name passed, including names that are not columns.
            return -1;
        }

        #region MetodiPersonalizzati

        public static List<string> GetElencoCampiVisibili(int par_CodiceCategoria, int par_CodiceTabBase)
        {
            // Joins CampiTabella to the mapping on table code and field code. Only fields mapped
            // for the given category and base table come back, as their names.
            string strSql = " SELECT     RTRIM ( LTRIM (LOWER(CampiTabella.Nome))) FROM         CampiTabella INNER JOIN " +
                  " MultiFile_ViewCampiTabBase ON CampiTabella.CodTabella = MultiFile_ViewCampiTabBase.CodiceTabBase " +
                  " AND CampiTabella.CodCampo = MultiFile_ViewCampiTabBase.CodCampo " +
                  " WHERE     (MultiFile_ViewCampiTabBase.CodiceCategoria = @CodiceCategoria) " +
                        " AND (MultiFile_ViewCampiTabBase.CodiceTabBase = @CodiceTabBase)";
            SqlCommand cmd = new SqlCommand();
            SqlParameter param;
            
            param = new SqlParameter("@CodiceCategoria", par_CodiceCategoria);
            param.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(param);
            
            param = new SqlParameter("@CodiceTabBase", par_CodiceTabBase);
            param.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(param);
            cmd.CommandText = strSql;
            DataTable dt = TnetSql.ExecuteReader(cmd);

            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // Names come back lowercased and trimmed by the SQL, so " Descrizione "
                    // becomes "descrizione".
                    List<string> lstTesti = dt.AsEnumerable().Select(x => x[0].ToString()).ToList();
                    return lstTesti;
                }
            }
            // Returns null, not an empty list, when the query yields no table or no rows, so
            // callers must check for null.
            return null;
        }

        public static DataTable GetDatatableCampiTabBase(int par_CodiceCategoria,int par_CodiceTabBase)
        {
            SqlCommand cmd = new SqlCommand();
            // The LEFT JOIN keeps every field of the base table. Selezionato is 1 where a mapping
            // row exists for the category and 0 otherwise. The category filter sits in the ON
            // clause, not in WHERE, so unmapped fields are not dropped.
            cmd.CommandText = @"
SELECT C.CodTabella, C.CodCampo, C.Nome, 
    CASE WHEN M.CodiceTabBase IS NULL THEN 0 ELSE 1 END AS Selezionato
FROM CampiTabella C LEFT JOIN MultiFile_ViewCampiTabBase M 
    ON C.CodTabella=M.CodiceTabBase AND C.CodCampo=M.CodCampo AND M.CodiceCategoria=@CodiceCategoria
WHERE C.CodTabella=@CodTabella";
            SqlParameter param = new SqlParameter("CodiceCategoria",System.Data.SqlDbType.Int);
            param.Value=par_CodiceCategoria;
            cmd.Parameters.Add(param);

            param = new SqlParameter("CodTabella",System.Data.SqlDbType.Int);
            param.Value=par_CodiceTabBase;
            cmd.Parameters.Add(param);

            DataTable dt = TnetSql.ExecuteReader(cmd);
            return dt;
        }

        /// <summary>
        /// Removes every mapping row for the category and base table in one statement. Returns true
        /// whenever ExecuteNonQuery does not throw, including when no rows matched.
        /// </summary>
        public static bool CancellaCampiTabBase(int par_CodiceCategoria, int par_CodiceTabBase)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = @"
DELETE MultiFile_ViewCampiTabBase 
WHERE CodiceCategoria=@CodiceCategoria
    AND CodiceTabBase=@CodiceTabBase";
            SqlParameter param = new SqlParameter("CodiceCategoria", System.Data.SqlDbType.Int);
            param.Value = par_CodiceCategoria;
            cmd.Parameters.Add(param);

            param = new SqlParameter("CodiceTabBase", System.Data.SqlDbType.Int);
            param.Value = par_CodiceTabBase;
            cmd.Parameters.Add(param);

            TnetSql.ExecuteNonQuery(cmd);
            
            return true;
        }

        #endregion MetodiPersonalizzati
    }

    /// <summary>
    /// Classe Collection Custom per MultiFile_ViewCampiTabBase
    /// </summary>
    [Serializable]
    public class MultiFile_ViewCampiTabBase_Collection : List<MultiFile_ViewCampiTabBase>
    {
        /// <summary>
        /// Stays 0 unless GetByDataReader finds a totaleRigheQuery column in the first row.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        public MultiFile_ViewCampiTabBase_Collection()
        {
        }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
    
    /// <summary>
    /// Classe per la creazione della Query e dei filtri di ricerca per MultiFile_ViewCampiTabBase
    /// </summary>
    public class MultiFile_ViewCampiTabBase_Query : EntityQuery
    {
        public MultiFile_ViewCampiTabBase_Query()
            : base()
        {
            // Both selects wrap the table in a derived table aliased with its own name, so the
            // outer query exposes the same column names under that alias.
            select = "SELECT * FROM (SELECT * FROM MultiFile_ViewCampiTabBase) AS MultiFile_ViewCampiTabBase";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM MultiFile_ViewCampiTabBase) AS MultiFile_ViewCampiTabBase";

            // Registers the three key columns with their Int type.
            EntityQuery_ColumnSqlDbType collSqlDbtype = new EntityQuery_ColumnSqlDbType();
            collSqlDbtype.Add("CodiceCategoria", SqlDbType.Int);
            collSqlDbtype.Add("CodiceTabBase", SqlDbType.Int);
            collSqlDbtype.Add("CodCampo", SqlDbType.Int);
            ColumnCollectionSqldbtype = collSqlDbtype;
        }

        public MultiFile_ViewCampiTabBase_Collection GetCollection()
        {
            return MultiFile_ViewCampiTabBase.GetByDataReader(GetSqlCommand());
        }

        public MultiFile_ViewCampiTabBase_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // The paged command comes from GetSqlCommandPaged. Its totaleRigheQuery column, if
            // present, fills TotaleRighePerPaginazione.
            return MultiFile_ViewCampiTabBase.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
