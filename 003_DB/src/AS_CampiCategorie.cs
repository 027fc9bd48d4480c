/*
 * Maps rows of AS_CampiCategorie, each made of three nullable integer codes, to objects and back.
 * Static finders add equality filters to an AS_CampiCategorie_Query and return either its
 * collection or the first element. The GetAll methods and GetByDataReader run plain SELECT text,
 * and GetByReaderRow turns each reader row into an entity. Instances write themselves with
 * parameterized INSERT, UPDATE and DELETE commands that share AddParameters. Save picks INSERT or
 * UPDATE from the IsNew flag, which the constructor sets and row loading clears.
 */
using System;

namespace DB
{
    #region AS_CampiCategorie

    /// <summary>
    /// Metodi di utility per AS_CampiCategorie
    /// </summary>
    public class AS_CampiCategorie : EntityGeneric
    {
        /// <summary>
        /// The same names appear as string literals in the finders and SQL below, so renaming a
        /// column means changing both places.
        /// </summary>
        public struct Columns
        {
            public const string CodCategoria = "CodCategoria";
            public const string CodCampoCategoria = "CodCampoCategoria";
            public const string CodCampoTipoDocumento = "CodCampoTipoDocumento";
        } // fine struct

        /// <summary>
        /// Null stands for a NULL column or a code never set, and AddIntParameter sends it as
        /// DBNull.
        /// </summary>
        private int? _CodCategoria;
        private int? _CodCampoCategoria;
        private int? _CodCampoTipoDocumento;
        /// <summary>
        /// True for objects built with new and false for ones loaded from the database; Save reads
        /// it to choose between INSERT and UPDATE.
        /// </summary>
        private bool _IsNew;

        /// <summary>
        /// Ritorna la prima entità trovata in base ai campi: par_CodCategoria, par_CodCampoCategoria.
        /// </summary>
        public static AS_CampiCategorie GetByCategoriaNumCampo(object par_CodCategoria, object par_CodCampoCategoria)
        {
            // Both filters go into one query, so a row must match the category and the field code
            // together. When several rows match, only the first one returned is kept, and no match
            // gives null.
            AS_CampiCategorie_Query qry = new AS_CampiCategorie_Query();
            qry.AddWhereUguale("CodCategoria", par_CodCategoria);
            qry.AddWhereUguale("CodCampoCategoria", par_CodCampoCategoria);

            AS_CampiCategorie_Collection col = qry.GetCollection();
            if (col.Count > 0) return col[0]; else return null;
        }

        /// <summary>
        /// Ritorna la collection dell'entità in base al campo: par_CodCategoria, oppure null se vuota.
        /// </summary>
        public static AS_CampiCategorie_Collection GetByCategoria(object par_CodCategoria)
        {
            AS_CampiCategorie_Query qry = new AS_CampiCategorie_Query();
            qry.AddWhereUguale("CodCategoria", par_CodCategoria);

            AS_CampiCategorie_Collection col = qry.GetCollection();
            // An empty result comes back as null rather than as an empty collection, so callers
            // must check for null before iterating.
            if (col.Count > 0) return col; else return null;
        }

        /// <summary>
        /// Ritorna la collection dell'entità in base ai campi: par_CodCategoria, par_CodCampoTipoDocumento, oppure null se vuota.
        /// </summary>
        public static AS_CampiCategorie_Collection GetByCodiceCategoriaCodCampoTipoDocumento(object par_CodCategoria, object par_CodCampoTipoDocumento)
        {
            AS_CampiCategorie_Query qry = new AS_CampiCategorie_Query();
            qry.AddWhereUguale("CodCategoria", par_CodCategoria);
            qry.AddWhereUguale("CodCampoTipoDocumento", par_CodCampoTipoDocumento);

            AS_CampiCategorie_Collection col = qry.GetCollection();
            // As in GetByCategoria, nothing found gives null, not an empty collection.
            if (col.Count > 0) return col; else return null;
        }

        /// <summary>
        /// Finds, for one category, the field codes flagged as the start and end of document
        /// validity. Each of two queries joins the category to its document type's body rows and
        /// keeps the fields whose CodCampoTipoDocumento equals that row's CodCampo and whose flag
        /// column is 'S'. Both outputs start at -1 and stay -1 when there is no match, and with
        /// several matches the first row wins. Example: if category 7 flags field 3 as its start
        /// and has no end flag, the outputs are 3 and -1. The method returns true once both queries
        /// have run.
        /// </summary>
        public static bool GetCodCampiCategoriaDateValiditaDocumenti(int codCategoria,
                        ref int codCampoCategoriaDataInizioValidita,
                        ref int codCampoCategoriaDataFineValidita)
        {
            codCampoCategoriaDataInizioValidita = -1;
            codCampoCategoriaDataFineValidita = -1;

            string sql = @"SELECT CC.CodCampoCategoria
            FROM AS_Categorie AS C JOIN AS_CampiCategorie AS CC
                    ON CC.CodCategoria = C.CodCategoria
                JOIN AS_TipiDocumento_Corpo AS TD
                    ON C.CodTipoDocumento = TD.CodTipoDocumento AND CC.CodCampoTipoDocumento = TD.CodCampo
            WHERE C.CodCategoria=@CodCategoria
                 AND TD.DataInizioValiditaDocumenti = 'S'";


            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql);

            System.Data.SqlClient.SqlParameter pm = new System.Data.SqlClient.SqlParameter("@CodCategoria", codCategoria);
            pm.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(pm);

            System.Data.DataTable DtResult = TnetSql.ExecuteReader(cmd);

            if (DtResult != null && DtResult.Rows.Count > 0)
                codCampoCategoriaDataInizioValidita = Convert.ToInt32(DtResult.Rows[0][0]);

            // This query differs from the first only in the flag column it tests,
            // DataFineValiditaDocumenti.
            sql = @"SELECT CC.CodCampoCategoria
            FROM AS_Categorie AS C JOIN AS_CampiCategorie AS CC
                    ON CC.CodCategoria = C.CodCategoria
                JOIN AS_TipiDocumento_Corpo AS TD
                    ON C.CodTipoDocumento = TD.CodTipoDocumento AND CC.CodCampoTipoDocumento = TD.CodCampo
            WHERE C.CodCategoria=@CodCategoria
                 AND TD.DataFineValiditaDocumenti = 'S'";

            // A new command and parameter are built because the first parameter already belongs to
            // cmd's parameter collection, and a SqlParameter cannot be added to a second
            // collection.
            System.Data.SqlClient.SqlCommand cmd2 = new System.Data.SqlClient.SqlCommand(sql);
            System.Data.SqlClient.SqlParameter pm2 = new System.Data.SqlClient.SqlParameter("@CodCategoria", codCategoria);
            pm2.SqlDbType = System.Data.SqlDbType.Int;
            cmd2.Parameters.Add(pm2);

            System.Data.DataTable DtResult2 = TnetSql.ExecuteReader(cmd2);

            if (DtResult2 != null && DtResult2.Rows.Count > 0)
                codCampoCategoriaDataFineValidita = Convert.ToInt32(DtResult2.Rows[0][0]);

            return true;
        }

        public int? CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }

        public int? CodCampoCategoria
        {
            get { return _CodCampoCategoria; }
            set { _CodCampoCategoria = value; }
        }

        public int? CodCampoTipoDocumento
        {
            get { return _CodCampoTipoDocumento; }
            set { _CodCampoTipoDocumento = value; }
        }

        /// <summary>
        /// Convert.ToInt32 turns a null boxed value into 0, so an unset code reads as 0 and cannot
        /// be told apart from a stored 0.
        /// </summary>
        public int NN_CodCategoria
        {
            get
            {
                try { return Convert.ToInt32(_CodCategoria); }
                catch { return 0; }
            }
        }

        /// <summary>
        /// Same null-to-0 rule as NN_CodCategoria.
        /// </summary>
        public int NN_CodCampoCategoria
        {
            get
            {
                try { return Convert.ToInt32(_CodCampoCategoria); }
                catch { return 0; }
            }
        }

        public int NN_CodCampoTipoDocumento
        {
            get
            {
                try { return Convert.ToInt32(_CodCampoTipoDocumento); }
                catch { return 0; }
            }
        }

        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        /// <summary>
        /// Objects created here count as new, so their first Save inserts.
        /// </summary>
        public AS_CampiCategorie()
        {
            _IsNew = true;
        }

        /// <summary>
        /// Builds one entity from the reader's current row; a DBNull column leaves its property
        /// null. Clearing IsNew makes a later Save issue UPDATE rather than INSERT.
        /// </summary>
        private static AS_CampiCategorie GetByReaderRow(System.Data.SqlClient.SqlDataReader rd)
        {
            AS_CampiCategorie ent = new AS_CampiCategorie();
            if (rd["CodCategoria"] != DBNull.Value) ent.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);
            if (rd["CodCampoCategoria"] != DBNull.Value) ent.CodCampoCategoria = Convert.ToInt32(rd["CodCampoCategoria"]);
            if (rd["CodCampoTipoDocumento"] != DBNull.Value) ent.CodCampoTipoDocumento = Convert.ToInt32(rd["CodCampoTipoDocumento"]);
            ent.IsNew = false;
            return ent;
        }

        /// <summary>
        /// Checks an ORDER BY list before it is concatenated into SQL: only letters, digits,
        /// underscores, square brackets, dots, whitespace and commas pass. For example
        /// "CodCategoria DESC, [CodCampoCategoria]" passes, while text with a quote, semicolon,
        /// dash or parenthesis throws ArgumentException. Null or empty input is returned unchanged.
        /// </summary>
        private static string VerificaOrdinamento(string colsOrder)
        {
            if (string.IsNullOrEmpty(colsOrder)) return colsOrder;
            if (!System.Text.RegularExpressions.Regex.IsMatch(colsOrder, @"^[A-Za-z0-9_\[\]\.\s,]*$"))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return colsOrder;
        }

        /// <summary>
        /// The statement has no WHERE or ORDER BY, so rows arrive in whatever order the server
        /// returns them.
        /// </summary>
        public static AS_CampiCategorie_Collection GetAllCollection()
        {
            return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM AS_CampiCategorie "));
        }

        public static AS_CampiCategorie_Collection GetAllCollection_Ord(string ColsOrder)
        {
            return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM AS_CampiCategorie ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        /// <summary>
        /// Returns the raw table from TnetSql instead of entities, so neither IsNew flags nor the
        /// paging total are involved.
        /// </summary>
        public static System.Data.DataTable GetAllDatatable()
        {
            return TnetSql.ExecuteReader("SELECT * FROM AS_CampiCategorie");
        }

        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            return TnetSql.ExecuteReader("SELECT * FROM AS_CampiCategorie ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }

        /// <summary>
        /// Runs any SELECT whose result has the three entity columns and collects one entity per
        /// row. The command gets its own connection, opened before reading and closed and disposed
        /// in finally whether or not reading succeeds.
        /// </summary>
        public static AS_CampiCategorie_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
        {
            AS_CampiCategorie_Collection col = new AS_CampiCategorie_Collection();
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(TnetSql.ConnectionString);
            System.Data.SqlClient.SqlDataReader reader = null;
            cmd.Connection = conn;
            conn.Open();
            // Ensures the paging total is read once, from the first row; an empty result leaves it
            // unset.
            bool primaRiga = true;
            try
            {
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    if (primaRiga)
                    {
                        primaRiga = false;
                        try
                        {
                            // A result with no totaleRigheQuery column, or with a value there that
                            // is not an int, throws at this point, and the empty catch leaves
                            // TotaleRighePerPaginazione unchanged.
                            col.TotaleRighePerPaginazione = (int)reader["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }
                    col.Add(GetByReaderRow(reader));
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Both handlers rethrow as a plain Exception with the same message and the
                // original as InnerException, so a caller catching SqlException will not catch
                // these.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (reader != null && !reader.IsClosed) reader.Close();
                conn.Close();
                conn.Dispose();
            }
            return col;
        }

        /// <summary>
        /// Matches on all three columns together and returns null when no row matches.
        /// </summary>
        public static AS_CampiCategorie GetByPk(object par_CodCategoria, object par_CodCampoCategoria, object par_CodCampoTipoDocumento)
        {
            AS_CampiCategorie_Query qry = new AS_CampiCategorie_Query();
            qry.AddWhereUguale("CodCategoria", par_CodCategoria);
            qry.AddWhereUguale("CodCampoCategoria", par_CodCampoCategoria);
            qry.AddWhereUguale("CodCampoTipoDocumento", par_CodCampoTipoDocumento);

            AS_CampiCategorie_Collection col = qry.GetCollection();
            if (col.Count > 0) return col[0]; else return null;
        }

        /// <summary>
        /// A null value is sent as DBNull with type Int. Under the default ANSI_NULLS setting, "=
        /// NULL" in the UPDATE and DELETE WHERE clauses matches no row, so an entity with any null
        /// code updates or deletes nothing.
        /// </summary>
        private static void AddIntParameter(System.Data.SqlClient.SqlCommand cmd, string nome, int? valore)
        {
            System.Data.SqlClient.SqlParameter p;
            if (!valore.HasValue)
            {
                p = new System.Data.SqlClient.SqlParameter(nome, DBNull.Value);
            }
            else
            {
                // The cast to object makes the compiler choose the constructor that takes a value,
                // not the one that takes a SqlDbType.
                p = new System.Data.SqlClient.SqlParameter(nome, (object)valore.Value);
            }
            p.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(p);
        }

        /// <summary>
        /// Insert, update and delete all get the same three parameters, so each command text can
        /// refer to all three names.
        /// </summary>
        private void AddParameters(System.Data.SqlClient.SqlCommand cmd)
        {
            AddIntParameter(cmd, "@CodCategoria", _CodCategoria);
            AddIntParameter(cmd, "@CodCampoCategoria", _CodCampoCategoria);
            AddIntParameter(cmd, "@CodCampoTipoDocumento", _CodCampoTipoDocumento);
        }

        /// <summary>
        /// Only builds the command; Insert runs it through TnetSql.ExecuteNonQuery.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetInsertCommand()
        {
            Verifica();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO AS_CampiCategorie(CodCategoria, CodCampoCategoria, CodCampoTipoDocumento) VALUES (@CodCategoria, @CodCampoCategoria, @CodCampoTipoDocumento)";
            return cmd;
        }

        public int Insert()
        {
            return TnetSql.ExecuteNonQuery(GetInsertCommand());
        }

        public System.Data.SqlClient.SqlCommand GetUpdateCommand()
        {
            Verifica();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            AddParameters(cmd);
            // Every column belongs to the key used in the WHERE clause, so the SET clause only
            // writes a key column back with its own value.
            cmd.CommandText = "UPDATE AS_CampiCategorie SET CodCategoria = @CodCategoria WHERE CodCategoria = @CodCategoria AND CodCampoCategoria = @CodCampoCategoria AND CodCampoTipoDocumento = @CodCampoTipoDocumento";
            return cmd;
        }

        public int Update()
        {
            return TnetSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// Unlike the insert and update builders, this one does not call Verifica.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetDeleteCommand()
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "DELETE AS_CampiCategorie WHERE CodCategoria = @CodCategoria AND CodCampoCategoria = @CodCampoCategoria AND CodCampoTipoDocumento = @CodCampoTipoDocumento";
            return cmd;
        }

        public int Delete()
        {
            return TnetSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// IsNew is cleared only after Insert returns. A failed insert therefore leaves the object
        /// new, so a retry inserts again, while a second Save after a successful one runs Update.
        /// </summary>
        public void Save()
        {
            if (IsNew) { Insert(); IsNew = false; } else Update();
        }

        /// <summary>
        /// Chooses the same way as Save but neither runs the command nor clears IsNew, so two calls
        /// on a new object give two INSERT commands.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetSaveCommand()
        {
            if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
        }

        private void Verifica()
        {
        }

    }
    #endregion AS_CampiCategorie
}
