/*
 * Maps rows of the ElencoParametri table (an integer IdParametro and a DescrizioneParametro of at
 * most 100 characters) to objects, and writes them back. Every read ends in GetByDataReader, which
 * runs a command on its own connection and builds one entity per row through GetByReaderRow. Key
 * lookups reach it through ElencoParametri_Query. Insert and update share AddParameters, and the
 * IsNew flag decides which of the two Save and GetSaveCommand choose. The constructor sets IsNew,
 * while row loading and a completed Save insert clear it.
 */
using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;

namespace DB
{
	public class ElencoParametri : EntityGeneric
	{



        #region Properties
        // :. <summary>
        // :. IdParametro
        // :. </summary> 
        private Nullable<int> _IdParametro;
        public Nullable<int> IdParametro
        {
            get { return _IdParametro; }
            set { _IdParametro = value; }
        }
        // :. <summary>
        // :. DescrizioneParametro
        // :. </summary> 
        private string _DescrizioneParametro;
        public string DescrizioneParametro
        {
            get { return _DescrizioneParametro; }
            set { _DescrizioneParametro = value; }
        }
        /// <summary>
        /// Non-null view of the id: Convert.ToInt32 on an empty Nullable&lt;int&gt; gives 0, so a
        /// missing id reads the same as a stored 0.
        /// </summary>
        public int NN_IdParametro
        {
            get { try { return Convert.ToInt32(_IdParametro); } catch { return 0; } }
        }
        /// <summary>
        /// True until the object is known to have a row; Save inserts while it is true and updates
        /// once it is false.
        /// </summary>
        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        #endregion
        public ElencoParametri()
        {
            _IsNew = true;
        }
        //metodo che ricostruisce la singola riga della tabella
        private static ElencoParametri GetByReaderRow(SqlDataReader rd)
        {
            // A DBNull column leaves the property null. The reader must expose both column names,
            // or the indexer throws for the row.
            ElencoParametri entity = new ElencoParametri();

            if (rd["IdParametro"] != DBNull.Value)
                entity.IdParametro = Convert.ToInt32(rd["IdParametro"]);

            if (rd["DescrizioneParametro"] != DBNull.Value)
                entity.DescrizioneParametro = Convert.ToString(rd["DescrizioneParametro"]);

            // Loaded rows count as existing, so a later Save on them issues an UPDATE instead of
            // an INSERT.
            entity.IsNew = false;
            return entity;
        }
        //metodo che controlla l'ordinamento passato
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // Accepts a comma-separated list of names made of word characters, dots and square
            // brackets, each optionally followed by ASC or DESC in any case. For example,
            // "DescrizioneParametro desc, [IdParametro]" passes, while "IdParametro; x" throws
            // ArgumentException. Null or empty text is returned unchanged without any check.
            if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return ColsOrder;
        }
        //metodo che ricostruisce tutta la collection
        public static ElencoParametri_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM ElencoParametri "));
        }
        //metodo che ricostruisce tutta la collection con ordinamento
        public static ElencoParametri_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ORDER BY columns cannot be sent as SQL parameters, so the checked text is
            // concatenated into the statement.
            return GetByDataReader(new SqlCommand("SELECT * FROM ElencoParametri ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }
        //metodo che restituisce una datatable
        public static System.Data.DataTable GetAllDatatable()
        {
            // Returns the same rows as a DataTable, so no entities and no IsNew flags are built.
            return BranotorSql.ExecuteReader("SELECT * FROM ElencoParametri");
        }
        //metodo che restituisce una datatable
        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            return BranotorSql.ExecuteReader("SELECT * FROM ElencoParametri ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }
        //metodo che obbedisce ai comandi query
        public static ElencoParametri_Collection GetByDataReader(SqlCommand cmd)
        {
            // Takes any caller-built command and overwrites its Connection with a new one owned
            // here, so callers supply only text and parameters. An empty result gives an empty
            // collection with a total of 0.
            ElencoParametri_Collection coll = new ElencoParametri_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = cn;
            cn.Open();
            //primo valore letto a TRUE
            Boolean bPrimo = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    //dal valore nel campo prendo i totali delle righe perla paginazione
                    if (bPrimo)
                    {
                        bPrimo = false;
                        // The total is read from a totaleRigheQuery column on the first row only.
                        // If that column is missing or is not an int, the exception is swallowed
                        // and the total stays 0.
                        try
                        {
                            coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    coll.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException sex)
            {
                // Both catch blocks rethrow a plain Exception with the same message, keeping the
                // original error as InnerException.
                throw new Exception(sex.Message, sex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // Runs on success and failure once the try block is entered, closing the reader
                // before its connection.
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                cn.Close();
                cn.Dispose();
            }
            return coll;
        }

        #region Insert / Update / Delete / Save
        /// <summary>
        /// Filters on IdParametro through the query class and returns the first match, or null when
        /// no row matches.
        /// </summary>
        public static ElencoParametri GetByPk(object par_IdParametro)
        {
            ElencoParametri_Query q = new ElencoParametri_Query();
            q.AddWhereUguale(ElencoParametri.Columns.IdParametro, par_IdParametro);
            ElencoParametri_Collection res = q.GetCollection();
            if (res.Count > 0)
                return res[0];
            else
                return null;
        }

        /// <summary>
        /// Adds the two parameters shared by the insert and update commands. Null values become
        /// DBNull with an explicit SqlDbType, so the server receives a typed NULL.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter pIdParametro;
            if (!_IdParametro.HasValue)
            {
                pIdParametro = new SqlParameter("@IdParametro", System.DBNull.Value);
            }
            else
            {
                pIdParametro = new SqlParameter("@IdParametro", _IdParametro);
            }
            pIdParametro.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(pIdParametro);
            SqlParameter pDescrizioneParametro;
            if (_DescrizioneParametro == null)
            {
                pDescrizioneParametro = new SqlParameter("@DescrizioneParametro", System.DBNull.Value);
            }
            else
            {
                pDescrizioneParametro = new SqlParameter("@DescrizioneParametro", _DescrizioneParametro);
            }
            pDescrizioneParametro.SqlDbType = System.Data.SqlDbType.NVarChar;
            cmd.Parameters.Add(pDescrizioneParametro);
        }
        public SqlCommand GetInsertCommand()
        {
            // Verifica runs before the command is built, so an over-long description throws before
            // anything is queued or executed.
            this.Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO " +
                                         "ElencoParametri(IdParametro, DescrizioneParametro) " +
                                         "VALUES (@IdParametro, @DescrizioneParametro)";
            return cmd;
        }
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
        /// <summary>
        /// Only the description changes; IdParametro serves only as the row selector in WHERE.
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            this.Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "UPDATE ElencoParametri " +
                                         "SET DescrizioneParametro = @DescrizioneParametro " +
                                         "WHERE IdParametro = @IdParametro";
            return cmd;
        }
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        public SqlCommand GetDeleteCommand()
        {
            // Builds the id parameter directly instead of calling AddParameters and skips
            // Verifica, so deleting does not depend on a valid description.
            SqlCommand cmd = new SqlCommand();
            SqlParameter pIdParametro;
            if (!_IdParametro.HasValue)
            {
                pIdParametro = new SqlParameter("@IdParametro", System.DBNull.Value);
            }
            else
            {
                pIdParametro = new SqlParameter("@IdParametro", _IdParametro);
            }
            pIdParametro.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(pIdParametro);
            cmd.CommandText = "DELETE ElencoParametri " +
                                         "WHERE IdParametro = @IdParametro";
            return cmd;
        }
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
        }
        /// <summary>
        /// IsNew is cleared only after Insert returns, so a failed insert leaves the object new,
        /// and a retry inserts again.
        /// </summary>
        public void Save()
        {
            if (IsNew)
            {
                    Insert();
                    IsNew = false;
            }
            else
                Update();
        }
        /// <summary>
        /// Returns the command without running it and without touching IsNew. A caller that
        /// executes an insert this way must clear IsNew before the next save.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew)
            return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

        private void Verifica()  // throws Exception
        {
            // A 101-character description throws; null or empty text skips the check.
            if (!string.IsNullOrEmpty(_DescrizioneParametro))
                if (_DescrizioneParametro.Length > 100)
                    throw new Exception("Campo DescrizioneParametro: la lunghezza eccede i 100 caratteri consentiti");
        }

        #endregion

        /// <summary>
        /// Looks up the column by exact, case-sensitive name: it returns 100 for
        /// "DescrizioneParametro" and -1 for any other name, including "IdParametro".
        /// </summary>
        public static int GetLength(string campo)
        {
            int retValue;
            switch (campo)
            {
                case "DescrizioneParametro":
                    retValue = 100;
                    break;
                default:
                    retValue = -1;
                    break;
            }
            return retValue;
        }

        #region Definzione di colonne e lunghezze
        public struct Columns
        {
            public const string IdParametro = "IdParametro";
            public const string DescrizioneParametro = "DescrizioneParametro";
        }

        #endregion
    }
}
