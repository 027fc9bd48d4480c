/*
 * Maps rows of BUS_Ditte, three string columns that together identify a row, to BUS_Ditte objects
 * and back. Finders filter through BUS_Ditte_Query, and GetByDataReader turns raw SELECT results
 * into entities through GetByReaderRow. Instance methods write with parameterized VarChar commands
 * built by AddParameters. The static GetDeleteCommand removes every row for one DittaBed, while
 * the instance overload targets a single exact row. Verifica enforces the column length limits
 * before an insert or update command is built.
 */
namespace DB
{
    #region BUS_Ditte

    /// <summary>
    /// Metodi di utility per BUS_Ditte
    /// </summary>
    public class BUS_Ditte : EntityGeneric
    {
        public struct Columns
        {
            public const string DittaBed = "DittaBed";
            public const string AziendaBusiness = "AziendaBusiness";
            public const string DittaBusiness = "DittaBusiness";
        } // fine struct

        /// <summary>
        /// Null stands for SQL NULL; an empty string is sent as an empty VarChar, not as NULL.
        /// </summary>
        private string _DittaBed;
        private string _AziendaBusiness;
        private string _DittaBusiness;
        private bool _IsNew;

        /// <summary>
        /// Builds, without running it, a delete of every row whose DittaBed equals nomeDitta,
        /// whatever its other two columns hold. A null name becomes DBNull, which "=" matches to no
        /// row under the default ANSI_NULLS setting. Delete does not use this static overload.
        /// </summary>
        public static System.Data.SqlClient.SqlCommand GetDeleteCommand(string nomeDitta)
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();

            System.Data.SqlClient.SqlParameter p;
            if (nomeDitta == null)
            {
                p = new System.Data.SqlClient.SqlParameter("@Ditta", System.DBNull.Value);
            }
            else
            {
                p = new System.Data.SqlClient.SqlParameter("@Ditta", nomeDitta);
            }
            p.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(p);

            cmd.CommandText = @"DELETE FROM BUS_Ditte WHERE DittaBed =  @Ditta";

            return cmd;
        } // fine metodo


        /// <summary>
        /// Ritorna la collection dell'entità in base al campo: par_AziendaBusiness.
        /// </summary>
        public static BUS_Ditte_Collection GetByPkAziendaBusiness(object par_AziendaBusiness)
        {
            // Unlike the other finders, this passes on GetCollection's result as it is, with no
            // conversion of an empty result to null.
            BUS_Ditte_Query qry = new BUS_Ditte_Query();
            qry.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);

            return qry.GetCollection();
        }

        /// <summary>
        /// Ritorna la prima entità trovata in base al campo: par_DittaBed.
        /// </summary>
        public static BUS_Ditte GetByDittaBed(object par_DittaBed)
        {
            // DittaBed alone can match several rows that differ in their business columns; only
            // the first is returned, or null if there is none.
            BUS_Ditte_Query qry = new BUS_Ditte_Query();
            qry.AddWhereUguale("DittaBed", par_DittaBed);

            BUS_Ditte_Collection col = qry.GetCollection();
            if (col.Count > 0) return col[0]; else return null;
        }

        /// <summary>
        /// Ritorna la prima entità trovata in base ai campi: par_DittaBusiness, par_AziendaBusiness.
        /// </summary>
        public static BUS_Ditte GetByDittaBusiness(object par_DittaBusiness, object par_AziendaBusiness)
        {
            // Filters on both business columns together; gives the first match or null.
            BUS_Ditte_Query qry = new BUS_Ditte_Query();
            qry.AddWhereUguale("DittaBusiness", par_DittaBusiness);
            qry.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);

            BUS_Ditte_Collection col = qry.GetCollection();
            if (col.Count > 0) return col[0]; else return null;
        }

        public string DittaBed
        {
            get { return _DittaBed; }
            set { _DittaBed = value; }
        }

        public string AziendaBusiness
        {
            get { return _AziendaBusiness; }
            set { _AziendaBusiness = value; }
        }

        public string DittaBusiness
        {
            get { return _DittaBusiness; }
            set { _DittaBusiness = value; }
        }

        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        /// <summary>
        /// New objects count as unsaved, so their first Save inserts.
        /// </summary>
        public BUS_Ditte()
        {
            _IsNew = true;
        }

        /// <summary>
        /// A DBNull column leaves its property null, so null and empty strings stay distinct. IsNew
        /// is cleared so that Save updates this row instead of inserting it.
        /// </summary>
        private static BUS_Ditte GetByReaderRow(System.Data.SqlClient.SqlDataReader rd)
        {
            BUS_Ditte ent = new BUS_Ditte();
            if (rd["DittaBed"] != System.DBNull.Value) ent.DittaBed = System.Convert.ToString(rd["DittaBed"]);
            if (rd["AziendaBusiness"] != System.DBNull.Value) ent.AziendaBusiness = System.Convert.ToString(rd["AziendaBusiness"]);
            if (rd["DittaBusiness"] != System.DBNull.Value) ent.DittaBusiness = System.Convert.ToString(rd["DittaBusiness"]);
            ent.IsNew = false;
            return ent;
        }

        /// <summary>
        /// Allows only letters, digits, underscores, square brackets, dots, whitespace and commas
        /// in the ORDER BY text that is concatenated into SQL, and throws ArgumentException
        /// otherwise. Null or empty input is returned unchanged.
        /// </summary>
        private static string VerificaOrdinamento(string colsOrder)
        {
            if (string.IsNullOrEmpty(colsOrder)) return colsOrder;
            if (!System.Text.RegularExpressions.Regex.IsMatch(colsOrder, @"^[A-Za-z0-9_\[\]\.\s,]*$"))
                throw new System.ArgumentException("Ordinamento non valido", "ColsOrder");
            return colsOrder;
        }

        public static BUS_Ditte_Collection GetAllCollection()
        {
            return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM BUS_Ditte "));
        }

        public static BUS_Ditte_Collection GetAllCollection_Ord(string ColsOrder)
        {
            return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM BUS_Ditte ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        public static System.Data.DataTable GetAllDatatable()
        {
            return TnetSql.ExecuteReader("SELECT * FROM BUS_Ditte");
        }

        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            return TnetSql.ExecuteReader("SELECT * FROM BUS_Ditte ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }

        /// <summary>
        /// Opens a dedicated connection, adds one entity per row, reads the paging total from the
        /// first row only, and closes the reader and connection in finally.
        /// </summary>
        public static BUS_Ditte_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
        {
            BUS_Ditte_Collection col = new BUS_Ditte_Collection();
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(TnetSql.ConnectionString);
            System.Data.SqlClient.SqlDataReader reader = null;
            cmd.Connection = conn;
            conn.Open();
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
                            // A missing totaleRigheQuery column or a non-int value throws here,
                            // and the empty catch leaves the total unchanged.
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
                // Both handlers wrap the error in a plain Exception with the same message, keeping
                // the original as InnerException.
                throw new System.Exception(ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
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
        /// All three columns must match; returns null when none do.
        /// </summary>
        public static BUS_Ditte GetByPk(object par_DittaBed, object par_AziendaBusiness, object par_DittaBusiness)
        {
            BUS_Ditte_Query qry = new BUS_Ditte_Query();
            qry.AddWhereUguale("DittaBed", par_DittaBed);
            qry.AddWhereUguale("AziendaBusiness", par_AziendaBusiness);
            qry.AddWhereUguale("DittaBusiness", par_DittaBusiness);

            BUS_Ditte_Collection col = qry.GetCollection();
            if (col.Count > 0) return col[0]; else return null;
        }

        /// <summary>
        /// Null becomes DBNull. The parameter is typed VarChar, and SqlClient infers its size from
        /// the value because none is set.
        /// </summary>
        private static void AddVarCharParameter(System.Data.SqlClient.SqlCommand cmd, string nome, string valore)
        {
            System.Data.SqlClient.SqlParameter p;
            if (valore == null)
            {
                p = new System.Data.SqlClient.SqlParameter(nome, System.DBNull.Value);
            }
            else
            {
                p = new System.Data.SqlClient.SqlParameter(nome, valore);
            }
            p.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(p);
        }

        private void AddParameters(System.Data.SqlClient.SqlCommand cmd)
        {
            AddVarCharParameter(cmd, "@DittaBed", _DittaBed);
            AddVarCharParameter(cmd, "@AziendaBusiness", _AziendaBusiness);
            AddVarCharParameter(cmd, "@DittaBusiness", _DittaBusiness);
        }

        /// <summary>
        /// Verifica runs first, so an over-long value throws before any command is created.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetInsertCommand()
        {
            Verifica();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO BUS_Ditte(DittaBed, AziendaBusiness, DittaBusiness) VALUES (@DittaBed, @AziendaBusiness, @DittaBusiness)";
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
            // All three columns are the key, so the SET list only assigns DittaBed its own
            // value.
            cmd.CommandText = "UPDATE BUS_Ditte SET DittaBed = @DittaBed WHERE DittaBed = @DittaBed AND AziendaBusiness = @AziendaBusiness AND DittaBusiness = @DittaBusiness";
            return cmd;
        }

        public int Update()
        {
            return TnetSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// This instance overload deletes only the row that matches all three values, unlike the
        /// static GetDeleteCommand(string).
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetDeleteCommand()
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "DELETE BUS_Ditte WHERE DittaBed = @DittaBed AND AziendaBusiness = @AziendaBusiness AND DittaBusiness = @DittaBusiness";
            return cmd;
        }

        public int Delete()
        {
            // Calls the parameterless instance overload, so only this exact row is targeted.
            return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
        }

        public void Save()
        {
            // IsNew is cleared only after Insert returns, so a failed insert is retried as an
            // insert on the next Save.
            if (IsNew) { Insert(); IsNew = false; } else Update();
        }

        public System.Data.SqlClient.SqlCommand GetSaveCommand()
        {
            // Returns a command without running it and leaves IsNew as it is.
            if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
        }

        /// <summary>
        /// Rejects values longer than 15, 100 and 12 characters for DittaBed, AziendaBusiness and
        /// DittaBusiness; null and empty values pass. For example, a 16-character DittaBed throws,
        /// while one of 15 characters is accepted. The delete commands never call this check.
        /// </summary>
        private void Verifica()
        {
            if (!string.IsNullOrEmpty(_DittaBed) && _DittaBed.Length > 15)
                throw new System.Exception("Campo DittaBed: la lunghezza eccede i 15 caratteri consentiti");
            if (!string.IsNullOrEmpty(_AziendaBusiness) && _AziendaBusiness.Length > 100)
                throw new System.Exception("Campo AziendaBusiness: la lunghezza eccede i 100 caratteri consentiti");
            if (!string.IsNullOrEmpty(_DittaBusiness) && _DittaBusiness.Length > 12)
                throw new System.Exception("Campo DittaBusiness: la lunghezza eccede i 12 caratteri consentiti");
        }

    }
    #endregion BUS_Ditte
}
