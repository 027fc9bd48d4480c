/*
 * Maps rows of the AS_Lotti_Corpo table, identified by the three-part key CodLotto, CodCategoria
 * and CodCampo, to objects and back. Static finders either hand column names and values to an
 * AS_Lotti_Corpo_Query and return its GetCollection result, or build a SqlCommand and run it
 * through BranotorSql or GetByDataReader. GetByDataReader opens its own connection and turns each
 * row into an instance via GetByReaderRow, which marks it as not new. Instances write themselves
 * back with parameterized insert, update and delete commands, and Save picks insert or update from
 * IsNew. Verifica runs before insert and update, and VerificaOrdinamento screens caller text
 * before it is appended after ORDER BY.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
    public class AS_Lotti_Corpo : EntityGeneric
    {
        #region "Proprietà e variabili"
        //definisco le variabili e le proprietà
        private int? _CodLotto = null;
        private int? _CodCategoria = null;
        private int? _CodCampo = null;
        /// <summary>
        /// Set to "N" by the constructor; Verifica rejects values longer than one character.
        /// </summary>
        private string _RespintoDaPostel;

        /// <summary>
        /// True after the constructor and false for objects built from a reader row; Save and
        /// GetSaveCommand branch on it, and Insert does not change it.
        /// </summary>
        private Boolean _IsNew = false;

        /// <summary>
        /// The parameter is an object and is handed to AddWhereUguale as it is.
        /// </summary>
        public static AS_Lotti_Corpo_Collection GetByCodCategoria(object par_CodCategoria)
        {
            var obj = new AS_Lotti_Corpo_Query();

            obj.AddWhereUguale(Columns.CodCategoria, par_CodCategoria);

            return obj.GetCollection();
        }

        public static AS_Lotti_Corpo_Collection GetByCodLotto(object par_CodLotto)
        {
            var obj = new AS_Lotti_Corpo_Query();

            obj.AddWhereUguale(Columns.CodLotto, par_CodLotto);

            return obj.GetCollection();
        }

        /// <summary>
        /// Filters on category and field together, so this returns a subset of what
        /// GetByCodCategoria returns for the same category.
        /// </summary>
        public static AS_Lotti_Corpo_Collection GetByCategoriaDocumento(object par_CodCategoria, object par_CodCampo)
        {
            var obj = new AS_Lotti_Corpo_Query();

            obj.AddWhereUguale(Columns.CodCategoria, par_CodCategoria);
            obj.AddWhereUguale(Columns.CodCampo, par_CodCampo);

            return obj.GetCollection();
        }

        /// <summary>
        /// Counts AS_Lotti_Corpo rows whose lot header has state 'F' and matches the fiscal year,
        /// company code and registry code, and whose header document type maps, through
        /// AS_TipiDocumento_Testata, to the given codTipoDocImpronta.
        /// </summary>
        public static int GetNumDocAssociatiALottiDiUnaTipologiaImprontaInformatica(int annoFiscale, string codiceDitta, string codAnagrafeDittaImprInf, int codTipoDocImpronta)
        {
            string sqlSelect = @"SELECT COUNT(*) 
            FROM AS_Lotti_Testata AS L_TESTA INNER JOIN AS_TipiDocumento_Testata AS TIP_DOC 
                    ON L_TESTA.TipoDocumento = TIP_DOC.Codice 
                JOIN AS_Lotti_Corpo AS L_CORPO 
                    ON L_TESTA.Codice = L_CORPO.CodLotto 
            WHERE L_TESTA.AnnoImpostaImprontaInf=@annoFiscale
                 AND L_TESTA.CodiceDitta=@codiceDitta
                 AND L_TESTA.Stato='F' 
                 AND L_TESTA.CodiceAnagraficaDittaImprontaInf=@codAnagrafeDittaImprInf
                 AND TIP_DOC.TipoDocImprontaInf=@codTipoDocImpronta";

            var cmd = new SqlCommand(sqlSelect);

            SqlParameter parAnnoFiscale = new SqlParameter("@annoFiscale", annoFiscale);
            // Setting SqlDbType after construction overrides the type inferred from the value; for
            // the string parameters below this sends VarChar instead of the NVarChar inferred from
            // a .NET string.
            parAnnoFiscale.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parAnnoFiscale);

            SqlParameter parCodiceditta = new SqlParameter("@codiceDitta", codiceDitta);
            parCodiceditta.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(parCodiceditta);

            SqlParameter parCodAnaDin = new SqlParameter("@codAnagrafeDittaImprInf", codAnagrafeDittaImprInf);
            parCodAnaDin.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(parCodAnaDin);

            SqlParameter parCodTipoDocImpronta = new SqlParameter("@codTipoDocImpronta", codTipoDocImpronta);
            parCodTipoDocImpronta.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parCodTipoDocImpronta);

            var dt = BranotorSql.ExecuteReader(cmd);
            // COUNT(*) without GROUP BY always yields one row, so Rows[0][0] exists whenever a
            // table comes back; a null table gives 0.
            if ((dt != null))
                return System.Convert.ToInt32(dt.Rows[0][0]);
            else
                return 0;
        }

        public int? CodLotto
        {
            get { return _CodLotto; }
            set { _CodLotto = value; }
        }

        public int? CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }

        public int? CodCampo
        {
            get { return _CodCampo; }
            set { _CodCampo = value; }
        }

        public string RespintoDaPostel
        {
            get { return _RespintoDaPostel; }
            set { _RespintoDaPostel = value; }
        }

        /// <summary>
        /// Convert.ToInt32 on a null int? returns 0, so a null _CodLotto reads as 0 and a value
        /// such as 42 reads as 42.
        /// </summary>
        public int NN_CodLotto
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_CodLotto);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public int NN_CodCategoria
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_CodCategoria);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public int NN_CodCampo
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_CodCampo);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public Boolean IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        /// <summary>
        /// New objects start as inserts, and RespintoDaPostel is non-null, so an insert sends "N"
        /// unless the caller changes it.
        /// </summary>
        public AS_Lotti_Corpo()
        {
            // inizializzazione variabili di default
            _IsNew = true;

            // proprietà con valore di default (non nulle,...)
            _RespintoDaPostel = "N";
        }
        #endregion
        #region "Property"
        /// <summary>
        /// Reads the four columns by name, so the reader must contain all of them or the indexer
        /// throws; a DBNull column leaves the constructor default, so a NULL RespintoDaPostel in
        /// the database comes back as "N".
        /// </summary>
        private static AS_Lotti_Corpo GetByReaderRow(SqlDataReader rd)
        {
            var rec = new AS_Lotti_Corpo();
            if (rd["CodLotto"] != System.DBNull.Value) rec.CodLotto = System.Convert.ToInt32(rd["CodLotto"]);
            if (rd["CodCategoria"] != System.DBNull.Value) rec.CodCategoria = System.Convert.ToInt32(rd["CodCategoria"]);
            if (rd["CodCampo"] != System.DBNull.Value) rec.CodCampo = System.Convert.ToInt32(rd["CodCampo"]);
            if (rd["RespintoDaPostel"] != System.DBNull.Value) rec.RespintoDaPostel = System.Convert.ToString(rd["RespintoDaPostel"]);

            rec.IsNew = false;

            return rec;
        }

        public static AS_Lotti_Corpo_Collection GetAllCollection()
        {
            var cmd = new SqlCommand("SELECT * FROM AS_Lotti_Corpo ");
            return GetByDataReader(cmd);
        }

        public static AS_Lotti_Corpo_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // A null or empty ColsOrder passes VerificaOrdinamento unchanged, which leaves nothing
            // after ORDER BY in the statement.
            var cmd = new SqlCommand("SELECT * FROM AS_Lotti_Corpo ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            return GetByDataReader(cmd);
        }

        public static DataTable GetAllDatatable()
        {
            return BranotorSql.ExecuteReader("SELECT * FROM AS_Lotti_Corpo");
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            return BranotorSql.ExecuteReader("SELECT * FROM AS_Lotti_Corpo ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }

        /// <summary>
        /// Assigns a fresh connection to the caller's command, so any connection already set on cmd
        /// is replaced; the collection is filled row by row and both reader and connection are
        /// closed in finally, whether or not reading succeeded.
        /// </summary>
        public static AS_Lotti_Corpo_Collection GetByDataReader(SqlCommand cmd)
        {
            var rec = new AS_Lotti_Corpo_Collection();
            var conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            conn.Open();
            bool primaVolta = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // Only the first row is checked for a totaleRigheQuery column; when the query
                    // has no such column, or its value is not a boxed int, the exception is
                    // swallowed and TotaleRighePerPaginazione keeps its prior value.
                    if (primaVolta)
                    {
                        primaVolta = false;
                        try
                        {
                            rec.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }
                    rec.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // Both handlers rethrow as a plain Exception with the same message and the
                // original as InnerException, so callers cannot catch SqlException directly.
                throw new Exception(ex.Message, (Exception)ex);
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
            return rec;
        }

        /// <summary>
        /// Filters on all three key parts and returns the first match, or null when no row matches.
        /// </summary>
        public static AS_Lotti_Corpo GetByPk(object par_CodLotto, object par_CodCategoria, object par_CodCampo)
        {
            var obj = new AS_Lotti_Corpo_Query();

            obj.AddWhereUguale(Columns.CodLotto, par_CodLotto);
            obj.AddWhereUguale(Columns.CodCategoria, par_CodCategoria);
            obj.AddWhereUguale(Columns.CodCampo, par_CodCampo);

            AS_Lotti_Corpo_Collection col = obj.GetCollection();
            if (col.Count > 0)
                return col[0];
            else
                return null;
        }

        // aggiuntoi parametri all'oggetto SqlCommand
        private void AddParameters(SqlCommand cmd)
        {
            // Adds all four parameters for both insert and update; update uses the key parameters
            // in its WHERE clause and RespintoDaPostel in its SET clause.
            SqlParameter parCodLotto;
            if (!_CodLotto.HasValue)
            {
                parCodLotto = new SqlParameter("@CodLotto", System.DBNull.Value);
            }
            else
            {
                parCodLotto = new SqlParameter("@CodLotto", _CodLotto);
            }
            parCodLotto.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parCodLotto);

            SqlParameter parCodCategoria;
            if (!_CodCategoria.HasValue)
            {
                parCodCategoria = new SqlParameter("@CodCategoria", System.DBNull.Value);
            }
            else
            {
                parCodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
            }
            parCodCategoria.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parCodCategoria);

            SqlParameter parCodCampo;
            if (!_CodCampo.HasValue)
            {
                parCodCampo = new SqlParameter("@CodCampo", System.DBNull.Value);
            }
            else
            {
                parCodCampo = new SqlParameter("@CodCampo", _CodCampo);
            }
            parCodCampo.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parCodCampo);

            SqlParameter parRespintoDaPostel;
            if (_RespintoDaPostel == null)
            {
                parRespintoDaPostel = new SqlParameter("@RespintoDaPostel", System.DBNull.Value);
            }
            else
            {
                parRespintoDaPostel = new SqlParameter("@RespintoDaPostel", _RespintoDaPostel);
            }
            parRespintoDaPostel.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(parRespintoDaPostel);
        }

        /// <summary>
        /// Verifica runs first, so an over-long RespintoDaPostel throws before any command exists;
        /// the command is returned without a connection and Insert passes it to
        /// BranotorSql.ExecuteNonQuery.
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            Verifica();

            var cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO AS_Lotti_Corpo(CodLotto, CodCategoria, CodCampo, RespintoDaPostel) VALUES (@CodLotto, @CodCategoria, @CodCampo, @RespintoDaPostel)";
            return cmd;
        }

        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        public SqlCommand GetUpdateCommand()
        {
            Verifica();

            var cmd = new SqlCommand();
            AddParameters(cmd);
            // Only RespintoDaPostel is changed; a null key part becomes a comparison with NULL,
            // which under SQL Server's default ANSI_NULLS setting matches no row.
            cmd.CommandText = "UPDATE AS_Lotti_Corpo SET RespintoDaPostel = @RespintoDaPostel WHERE CodLotto = @CodLotto AND CodCategoria = @CodCategoria AND CodCampo = @CodCampo";
            return cmd;
        }

        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// Only the three key parameters are built and Verifica is not called, since
        /// RespintoDaPostel plays no part in a delete.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            var cmd = new SqlCommand();
            SqlParameter parCodLotto;
            if (!_CodLotto.HasValue)
            {
                parCodLotto = new SqlParameter("@CodLotto", System.DBNull.Value);
            }
            else
            {
                parCodLotto = new SqlParameter("@CodLotto", _CodLotto);
            }
            parCodLotto.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parCodLotto);

            SqlParameter parCodCategoria;
            if (!_CodCategoria.HasValue)
            {
                parCodCategoria = new SqlParameter("@CodCategoria", System.DBNull.Value);
            }
            else
            {
                parCodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
            }
            parCodCategoria.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parCodCategoria);

            SqlParameter parCodCampo;
            if (!_CodCampo.HasValue)
            {
                parCodCampo = new SqlParameter("@CodCampo", System.DBNull.Value);
            }
            else
            {
                parCodCampo = new SqlParameter("@CodCampo", _CodCampo);
            }
            parCodCampo.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parCodCampo);

            cmd.CommandText = "DELETE AS_Lotti_Corpo WHERE CodLotto = @CodLotto AND CodCategoria = @CodCategoria AND CodCampo = @CodCampo";
            return cmd;
        }

        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// The count returned by Insert or Update is discarded here.
        /// </summary>
        public void Save()
        {
            if (IsNew)
                Insert();
            else
                Update();
        }

        /// <summary>
        /// Chooses the same way as Save but returns the command unexecuted; GetInsertCommand and
        /// GetUpdateCommand still run Verifica.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        #endregion
        #region "Funzioni di utilità"
        private void Verifica()
        {
            // Null and empty values pass; "N" has length 1 and passes, while "NO" has length 2 and
            // throws.
            if (!string.IsNullOrEmpty(_RespintoDaPostel))
                if (_RespintoDaPostel.Length > 1) throw new Exception("Campo RespintoDaPostel: la lunghezza eccede i 1 caratteri consentiti");
        }

        // ammette solo nomi di colonna, virgole, spazi e ASC/DESC nell'ordinamento
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // The pattern allows word characters, whitespace, commas, dots and square brackets, so
            // "CodLotto DESC, [CodCampo]" passes, while a semicolon, quote or parenthesis makes it
            // throw; ASC and DESC are not checked on their own, so any word passes as a column
            // name.
            if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
                throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
            return ColsOrder;
        }
        #endregion
        #region "Struttura"
        /// <summary>
        /// Column names used by the finders when calling AddWhereUguale, kept equal to the names
        /// read in GetByReaderRow.
        /// </summary>
        public struct Columns
        {
            public const string CodLotto = @"CodLotto";
            public const string CodCategoria = @"CodCategoria";
            public const string CodCampo = @"CodCampo";
            public const string RespintoDaPostel = @"RespintoDaPostel";
        }
        #endregion
    }
}
