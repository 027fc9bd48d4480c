/*
 * Maps rows of the AS_Categorie_Temp table to AS_Categorie_Temp objects and writes them back with
 * parameterized INSERT, UPDATE and DELETE commands. Reads go through GetByDataReader, which opens
 * its own connection, turns each row into an object with GetByReaderRow and gathers them in an
 * AS_Categorie_Temp_Collection, together with a total row count for paged queries. IsNew links the
 * two sides: the constructor sets it, rows read from the database clear it, and Save and
 * GetSaveCommand use it to choose insert or update. The Columns constants supply the names used
 * for parameters and query filters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
    /// <summary>
	/// Classe di tipo Entity e relativi metodi. Tabella "AS_Categorie_Temp".
	/// </summary>
	public class AS_Categorie_Temp : EntityGeneric
    {
        /// <summary>
        /// Nullable backing fields: AddParameters writes a null value to the database as DBNull.
        /// instid is the key used by update, delete and GetByPk.
        /// </summary>
        private System.Int32? _instid;
        private System.Int32? _CodCategoria;
        private System.Int32? _CodTipoDocumento;
        private string _CodClasseRaggruppamento;

        /// <summary>
        /// True until the object is known to have a matching row; only the constructor,
        /// GetByReaderRow or a caller changes it.
        /// </summary>
        private bool _IsNew;

        public System.Int32? instid { get { return _instid; } set { _instid = value; } }
        public System.Int32? CodCategoria { get { return _CodCategoria; } set { _CodCategoria = value; } }
        public System.Int32? CodTipoDocumento { get { return _CodTipoDocumento; } set { _CodTipoDocumento = value; } }
        public string CodClasseRaggruppamento { get { return _CodClasseRaggruppamento; } set { _CodClasseRaggruppamento = value; } }

        /// <summary>
        /// Non-null views of the numeric fields: Convert.ToInt32 on a null int? gives 0, so an
        /// unset instid reads as NN_instid = 0, while a set value such as 7 comes back as 7.
        /// </summary>
        public int NN_instid { get { try { return Convert.ToInt32(_instid); } catch { return 0; } } }
        public int NN_CodCategoria { get { try { return Convert.ToInt32(_CodCategoria); } catch { return 0; } } }
        public int NN_CodTipoDocumento { get { try { return Convert.ToInt32(_CodTipoDocumento); } catch { return 0; } } }

        /// <summary>
        /// Ritorna TRUE se l'oggetto non esiste ancora sul db.
        /// </summary>
        public bool IsNew { get { return _IsNew; } set { _IsNew = value; } }

        /// <summary>
        /// Starts as new, with CodCategoria and CodTipoDocumento at 0 and CodClasseRaggruppamento
        /// empty; instid is left null, so a caller must assign it before Insert, Update or Delete
        /// address a real key.
        /// </summary>
        public AS_Categorie_Temp()
        {
            _IsNew = true;
            _CodCategoria = 0;
            _CodTipoDocumento = 0;
            _CodClasseRaggruppamento = "";
        }

        #region "Metodi di stato dell'entità"

        /// <summary>
        /// Builds one object from the reader's current row. The result set must contain all four
        /// columns or the indexer throws. A DBNull keeps the constructor default, so a NULL
        /// CodCategoria reads back as 0 rather than null, while a NULL instid stays null. The
        /// result is marked not new, so Save will update it.
        /// </summary>
        private static AS_Categorie_Temp GetByReaderRow(SqlDataReader rd)
        {
            AS_Categorie_Temp _AS_Categorie_Temp = new AS_Categorie_Temp();

			if (rd["instid"] != DBNull.Value) _AS_Categorie_Temp.instid = Convert.ToInt32(rd["instid"]);
			if (rd["CodCategoria"] != DBNull.Value) _AS_Categorie_Temp.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);
			if (rd["CodTipoDocumento"] != DBNull.Value) _AS_Categorie_Temp.CodTipoDocumento = Convert.ToInt32(rd["CodTipoDocumento"]);
			if (rd["CodClasseRaggruppamento"] != DBNull.Value) _AS_Categorie_Temp.CodClasseRaggruppamento = Convert.ToString(rd["CodClasseRaggruppamento"]);

			_AS_Categorie_Temp.IsNew = false;

            return _AS_Categorie_Temp;
        }

        /// <summary>
        /// Reads the whole table, unfiltered and unordered, through GetByDataReader.
        /// </summary>
        public static AS_Categorie_Temp_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM AS_Categorie_Temp " + ""));
        }

        public static AS_Categorie_Temp_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder is concatenated into the SQL text, so it is checked first. A null or empty
            // value skips the check and leaves ORDER BY with no columns, which fails when the
            // command runs.
            VerificaOrdinamento(ColsOrder);
            return GetByDataReader(new SqlCommand("SELECT * FROM AS_Categorie_Temp ORDER BY " + ColsOrder + " " + ""));
        }

        /// <summary>
        /// Reads the same table but returns it as a DataTable from BranotorSql.ExecuteReader
        /// instead of entity objects.
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            return BranotorSql.ExecuteReader("SELECT * FROM AS_Categorie_Temp" + "");
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            VerificaOrdinamento(ColsOrder);
            return BranotorSql.ExecuteReader("SELECT * FROM AS_Categorie_Temp ORDER BY " + ColsOrder + " " + "");
        }

        /// <summary>
        /// Ammette nell'ordinamento solo nomi di colonna, virgole, spazi e parentesi quadre.
        /// </summary>
        private static void VerificaOrdinamento(string ColsOrder)
        {
            // Accepts only word characters, whitespace, commas, dots and square brackets. For
            // example, "CodCategoria DESC, [instid]" passes because DESC is a plain word, while
            // any quote, semicolon, dash or parenthesis throws.
            if (!String.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]+$")) throw new Exception("Ordinamento non valido: " + ColsOrder);
        }

        /// <summary>
        /// Esegue una query fatta con SqlCommand e ritorna una collection di oggetti
        /// </summary>
        public static AS_Categorie_Temp_Collection GetByDataReader(SqlCommand cmd)
        {
            // Runs any SELECT on a new connection built from BranotorSql.ConnectionString and
            // replaces whatever connection cmd already had. The result set must carry the four
            // table columns that GetByReaderRow reads.
            AS_Categorie_Temp_Collection _AS_Categorie_TempCollection = new AS_Categorie_Temp_Collection();

            SqlConnection connection = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = connection;
            connection.Open();
            bool first = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // Only the first row is probed for totaleRigheQuery. When the column is
                    // missing, or is not exactly an int, the cast throws inside the empty catch
                    // and the count stays 0.
                    if (first)
                    {
                        first = false;
                        try
                        {
                            _AS_Categorie_TempCollection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {

                        }
                    }
                    _AS_Categorie_TempCollection.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // Every failure is rethrown as a plain Exception with the same message and the
                // original as InnerException, so a caller that catches SqlException directly will
                // not see it.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // Runs on success and on failure: it closes the reader before the connection, then
                // disposes the connection.
                if (rd != null && !rd.IsClosed) rd.Close();
                connection.Close();
                connection.Dispose();
            }
            return _AS_Categorie_TempCollection;
        }

        /// <summary>
        /// Restituisce una classe di tipo AS_Categorie_Temp coi parametri della chiave primaria.
        /// </summary>
        public static AS_Categorie_Temp GetByPk(object par_instid)
        {
            // Builds an equality filter on instid and takes the first row; returns null when no
            // row matches.
            AS_Categorie_Temp_Query qry = new AS_Categorie_Temp_Query();
            qry.AddWhereUguale(AS_Categorie_Temp.Columns.instid.ToString(), par_instid);
            AS_Categorie_Temp_Collection coll = qry.GetCollection();

            if (coll.Count > 0) return coll[0]; else return null;

        }

        /// <summary>
        /// Aggiunge parametri SQL all'oggetto SqlCommand
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            // Adds four parameters named "@" plus the Columns constant, matching the placeholders
            // in the INSERT and UPDATE text; update needs them too, because @instid drives its
            // WHERE. Null fields are sent as DBNull, but the empty string the constructor puts in
            // CodClasseRaggruppamento is sent as an empty string, not as NULL.
            SqlParameter param;

            if (!_instid.HasValue)
            {
                param = new SqlParameter("@" + Columns.instid, DBNull.Value);
            }
            else
            {
                param = new SqlParameter("@" + Columns.instid, _instid);
            }
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (!_CodCategoria.HasValue)
            {
                param = new SqlParameter("@" + Columns.CodCategoria, DBNull.Value);
            }
            else
            {
                param = new SqlParameter("@" + Columns.CodCategoria, _CodCategoria);
            }
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (!_CodTipoDocumento.HasValue)
            {
                param = new SqlParameter("@" + Columns.CodTipoDocumento, DBNull.Value);
            }
            else
            {
                param = new SqlParameter("@" + Columns.CodTipoDocumento, _CodTipoDocumento);
            }
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);

            if (_CodClasseRaggruppamento == null) param = new SqlParameter("@" + Columns.CodClasseRaggruppamento, DBNull.Value);
            else param = new SqlParameter("@" + Columns.CodClasseRaggruppamento, _CodClasseRaggruppamento);
            param.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param);

        }

        /// <summary>
        /// Prepara SqlCommand per la insert
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            // The length check runs first, so an overlong CodClasseRaggruppamento throws before
            // any command is built.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO AS_Categorie_Temp(instid, CodCategoria, CodTipoDocumento, CodClasseRaggruppamento" +
            ") VALUES (@instid, @CodCategoria, @CodTipoDocumento, @CodClasseRaggruppamento" +
            ")";
            return cmd;
        }

        /// <summary>
        /// Esegui insert
        /// </summary>
        public int Insert()
        {
            // Returns the value from BranotorSql.ExecuteNonQuery. IsNew is left unchanged, so a
            // later Save on this object inserts again unless the caller clears IsNew.
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        /// <summary>
        /// Prepara SqlCommand per la update
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // instid only locates the row and is not in the SET list, so Update cannot change the
            // key.
            cmd.CommandText = "UPDATE AS_Categorie_Temp SET CodCategoria = @CodCategoria,CodTipoDocumento = @CodTipoDocumento,CodClasseRaggruppamento = @CodClasseRaggruppamento WHERE instid = @instid";
            return cmd;
        }

        /// <summary>
        /// Aggiorna il record su database
        /// </summary>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// Prepara SqlCommand per la delete
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            // Builds its own single @instid parameter instead of calling AddParameters, and skips
            // Verifica, because only the key is needed.
            SqlCommand cmd = new SqlCommand();
            SqlParameter param;

            if (!_instid.HasValue)
            {
                param = new SqlParameter("@instid", DBNull.Value);
            }
            else
            {
                param = new SqlParameter("@instid", _instid);
            }
            param.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param);
            cmd.CommandText = "DELETE AS_Categorie_Temp WHERE instid = @instid";
            return cmd;
        }

        /// <summary>
        /// Elimina il record su database
        /// </summary>
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// Chooses insert or update from IsNew and discards the affected-row count.
        /// </summary>
        public void Save()
        {
            if (IsNew) Insert(); else Update();
        }

        /// <summary>
        /// Makes the same choice as Save but returns the command unexecuted, so the caller runs it.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
        }

        /// <summary>
        /// Prima di INSERT e UPDATE; non si sa perchè, ma 
        /// se i campi hanno una lunghezza superiore a quella consentita il valore NON AGGIORNATO NON VIENE ripristinato
        /// </summary>
        private void Verifica()
        {
            // Checks only the limit of 15: null and empty values pass, 15 characters pass, and 16
            // throw before the command reaches the server.
            if (!String.IsNullOrEmpty(_CodClasseRaggruppamento)) if (_CodClasseRaggruppamento.Length > 15) throw new Exception("Campo CodClasseRaggruppamento: la lunghezza eccede i 15 caratteri consentiti");
        }
        #endregion

        #region "Struttura"

        /// <summary>
        /// Column names as constants. AddParameters prefixes them with @, and GetByPk uses instid
        /// for its filter.
        /// </summary>
        public struct Columns
        {
            public const string instid = "instid";
            public const string CodCategoria = "CodCategoria";
            public const string CodTipoDocumento = "CodTipoDocumento";
            public const string CodClasseRaggruppamento = "CodClasseRaggruppamento";
        }
        #endregion
    }

    /// <summary>
    /// A list of entities plus the total row count that GetByDataReader reads from the first row of
    /// a paged result; the count stays 0 otherwise.
    /// </summary>
    [Serializable]
    public class AS_Categorie_Temp_Collection : System.Collections.Generic.List<AS_Categorie_Temp>
    {
        private int _totaleRighePerPaginazione = 0;

        public AS_Categorie_Temp_Collection() { }
        /// <summary>
        /// Se la query è di tipo PAGED, questo proeprty conterrà il numero di tutte le righe, 
        /// ossia il numero dei dati che otterresti se non ci fosse l'impaginazione.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }
}
