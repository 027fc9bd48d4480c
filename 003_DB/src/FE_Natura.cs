/*
 * Maps the FE_Natura table, whose rows pair a CodGestionale key with a CodFE code, to objects and
 * back. Key lookups go through FE_Natura_Query. The unfiltered reads send fixed SELECT text either
 * to GetByDataReader, which builds one object per row through GetByReaderRow, or to
 * BranotorSql.ExecuteReader for a DataTable. Inserts and updates run Verifica, bind both fields
 * through AddParameters and execute with BranotorSql.ExecuteNonQuery. IsNew is true after
 * construction and false after loading, and it decides whether Save inserts or updates.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    public class FE_Natura : EntityGeneric
    {
        /// <summary>
        /// These names are used by query filters, but GetByReaderRow and the SQL text repeat them
        /// as literals, so a rename must change every place.
        /// </summary>
        public struct Columns
        {
            public const string CodGestionale = "CodGestionale";
            public const string CodFE = "CodFE";
        }


        #region ENTITY GET
        /// <summary>
        /// Returns the first row whose CodGestionale matches param, or null when none does; it
        /// performs the same lookup as GetByPk, with a string argument.
        /// </summary>
        public static FE_Natura GetByCodGestionale(string param)
        {

            FE_Natura_Query query = new DB.FE_Natura_Query();
            query.AddWhereUguale(FE_Natura.Columns.CodGestionale, param);
            FE_Natura_Collection _coll = query.GetCollection();
            if (_coll.Count > 0)
                return _coll[0];
            else
                return null;
        }
        #endregion

        #region PROPERTIES

        private string _CodGestionale;
        
        private string _CodFE;
        

        public string CodGestionale
        {
            get
            {
                return _CodGestionale;
            }
            set
            {
                _CodGestionale = value;
            }
        }

        public string CodFE
        {
            get
            {
                return _CodFE;
            }
            set
            {
                _CodFE = value;
            }
        }


        /// <summary>
        /// The constructor sets this to true and GetByReaderRow sets it to false; Insert leaves it
        /// unchanged, so calling Save twice on a new object inserts twice.
        /// </summary>
        private bool _IsNew;
        public bool IsNew
        {
            get
            {
                return _IsNew;
            }
            set
            {
                _IsNew = value;
            }
        }

        #endregion

        #region COSTRUTTORI
        public FE_Natura()
        {
            _IsNew = true;
             
            // CodFE starts as an empty string while CodGestionale stays null, so a new object
            // saved untouched sends '' for CodFE and DBNull for the key.
            _CodFE = "";
        }
        #endregion

        // Metodi Generati
        #region SELECT
        #region GENERICI
        private static FE_Natura GetByReaderRow(SqlDataReader rd)
        {
            // A DBNull column leaves the constructor default in place, so a NULL CodFE comes back
            // as "" rather than null.
            FE_Natura EntFE_Natura = new FE_Natura();

            if (rd["CodGestionale"] != DBNull.Value)
                EntFE_Natura.CodGestionale = Convert.ToString(rd["CodGestionale"]);
            if (rd["CodFE"] != DBNull.Value)
                EntFE_Natura.CodFE = Convert.ToString(rd["CodFE"]);
            
            EntFE_Natura.IsNew = false;
            return EntFE_Natura;
        }

        /// <summary>
        /// Rimuove dall'ordinamento i caratteri non ammessi nei nomi di colonna
        /// </summary>
        private static string PulisciOrdinamento(string ColsOrder)
        {
            // Null passes straight through; otherwise every character except letters, digits,
            // underscore, comma, space, dot and square brackets is dropped, so "Cod-FE DESC;"
            // becomes "CodFE DESC".
            if (ColsOrder == null)
                return null;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char ch in ColsOrder)
            {
                if (char.IsLetterOrDigit(ch) || ch == '_' || ch == ',' || ch == ' ' || ch == '.' || ch == '[' || ch == ']')
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        #region GET ALL COLLECTION
        /// <summary>
        /// Metodo per il reperimento degli elementi su tabella FE_Natura ordinati in base alla chiave primaria
        /// </summary>
        /// <returns>Collection di FE_Natura</returns>
        public static FE_Natura_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_Natura "));
        }

        /// <summary>
        /// Metodo per il reperimento degli elementi su tabella FE_Natura ordinati in base all'input ColsOrder
        /// </summary>
        /// <returns>Collection di FE_Natura</returns>
        public static FE_Natura_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The filtered ColsOrder is pasted after ORDER BY, so it must be a column list such as
            // "CodFE DESC, CodGestionale".
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_Natura ORDER BY " + PulisciOrdinamento(ColsOrder) + " "));
        }

        #endregion

        #region GET ALL DATATABLE
        /// <summary>
        /// Metodo per il reperimento degli elementi su tabella FE_Natura ordinati in base alla chiave primaria
        /// </summary>
        /// <returns>DataTable di FE_Natura</returns>
        public static DataTable GetAllDatatable()
        {
            DataTable EntFE_NaturasTable = BranotorSql.ExecuteReader("SELECT * FROM FE_Natura");
            return EntFE_NaturasTable;
        }

        /// <summary>
        /// Metodo per il reperimento degli elementi su tabella FE_Natura ordinati in base all'input ColsOrder
        /// </summary>
        /// <returns>DataTable di FE_Natura</returns>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable EntFE_NaturasTable = BranotorSql.ExecuteReader("SELECT * FROM FE_Natura ORDER BY " + PulisciOrdinamento(ColsOrder) + " ");
            return EntFE_NaturasTable;
        }
        #endregion

        #region BYDATAREADER
        /// <summary>
        /// Runs the SELECT on a connection it creates itself, replacing any connection already on
        /// cmd. The result must include CodGestionale and CodFE, because GetByReaderRow reads both
        /// by name.
        /// </summary>
        public static FE_Natura_Collection GetByDataReader(SqlCommand cmd)
        {
            FE_Natura_Collection FE_NaturaColl = new FE_Natura_Collection();
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            conn.Open();
            bool _isPrimo = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // Only the first row is probed for a totaleRigheQuery column, which holds the
                    // row total for paging. If the column is missing or is not an int, the empty
                    // catch leaves TotaleRighePerPaginazione unset.
                    if (_isPrimo)
                    {
                        _isPrimo = false;
                        try
                        {
                            FE_NaturaColl.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    FE_NaturaColl.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // Both catch blocks rethrow a plain Exception with the same message and keep the
                // original as InnerException.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return FE_NaturaColl;
        }
        #endregion

        public static FE_Natura GetByPk(object par_CodGestionale)
        {
            FE_Natura_Query query = new DB.FE_Natura_Query();
            
            query.AddWhereUguale(FE_Natura.Columns.CodGestionale, par_CodGestionale);
            
            
            FE_Natura_Collection _coll = query.GetCollection();
            if (_coll.Count > 0)
                return _coll[0];
            else
                return null;
        }
        
        #endregion

        #endregion
        #region INSERT / UPDATE
        /// <summary>
        /// Binds both fields as VarChar for the INSERT and UPDATE text. A null field becomes
        /// DBNull.Value, because a parameter whose Value is null is not sent to the server.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter prm;
            //CodGestionale - VarChar
            if (_CodGestionale == null)
            {
                prm = new SqlParameter("@CodGestionale", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@CodGestionale", _CodGestionale);
            }
            prm.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(prm);
            
            //CodFE - VarChar
            if (_CodFE == null)
            {
                prm = new SqlParameter("@CodFE", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@CodFE", _CodFE);
            }
            prm.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(prm);
            
        }

        #region INSERT
        public SqlCommand GetInsertCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO FE_Natura(CodGestionale, CodFE) VALUES (@CodGestionale, @CodFE)";
            return cmd;
        }
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
        #endregion

        #region UPDATE
        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Only CodFE changes, and CodGestionale selects the row, so changing the key on a
            // loaded object makes the UPDATE hit another row or none.
            cmd.CommandText = "UPDATE FE_Natura SET CodFE = @CodFE WHERE CodGestionale = @CodGestionale";
            return cmd;
        }

        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        #endregion

        #endregion

        #region DELETE
        /// <summary>
        /// Binds only the key and skips Verifica. A null CodGestionale goes out as DBNull, and with
        /// ANSI_NULLS on "= NULL" matches no row.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
            SqlParameter prm;
            //CodGestionale - VarChar
            if (_CodGestionale == null)
            {
                prm = new SqlParameter("@CodGestionale", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@CodGestionale", _CodGestionale);
            }
            prm.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(prm);
            
            cmd.CommandText = "DELETE FE_Natura WHERE CodGestionale = @CodGestionale";
            return cmd;
        }

        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        #endregion

        // Metodi personalizzati
        public void Save()
        {
            if (IsNew) 
                Insert();
            else
                Update();
        }

        /// <summary>
        /// Builds the command Save would run but neither connects nor executes it; Verifica still
        /// throws here for over-long values.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew) 
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        #region VERIFICA
        /// <summary>
        /// Metodo di verifica della correttezza dei dati da inserire o da aggiornare in tabella
        /// </summary>
        private void Verifica()
        {
            // Null or empty values skip the check; an 11-character CodGestionale throws, and so
            // does a three-character CodFE such as "ABC".
            if (!String.IsNullOrEmpty(this._CodGestionale))
                if (this._CodGestionale.Length > 10)
                    throw new Exception("Campo CodGestionale: la lunghezza eccede i 10 caratteri consentiti");
            
            if (!String.IsNullOrEmpty(this._CodFE))
                if (this._CodFE.Length > 2)
                    throw new Exception("Campo CodFE: la lunghezza eccede i 2 caratteri consentiti");
            
        }
        /// <summary>
        /// Metodo che restituisce la lunghezza massima della stringa o -1 se il campo non è previsto
        /// </summary>
        public static int GetLength(string campo)
        {
            // Compares names case-sensitively, so "CodFE" gives 2 but "codfe" gives -1; the limits
            // mirror those Verifica enforces.
            if (campo == "CodGestionale")
            {
                return 10;
            }
            else if (campo == "CodFE")
            {
                return 2;
            }
            
            return -1;
        }
        #endregion
    }
}
