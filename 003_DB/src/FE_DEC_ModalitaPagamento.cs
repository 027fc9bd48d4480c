/*
 * Maps rows of FE_DEC_ModalitaPagamento, a code of up to 4 characters and a description of up to
 * 100, to objects and back. Reads end in GetByDataReader, which opens its own connection, builds
 * each object with IsNew false and takes an optional total-row count from the first row. GetByPk
 * and the query class build filtered commands that go through that same method. Writes build
 * parameterised commands that first pass Verifica; Save and GetSaveCommand choose INSERT or UPDATE
 * from IsNew, and the Get*Command methods return commands without a connection for callers to run.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace DB
{

    public class FE_DEC_ModalitaPagamento_Validation
    {
        public FE_DEC_ModalitaPagamento_Validation()
        {
        }
    }
    public class FE_DEC_ModalitaPagamento : EntityGeneric
    {
        #region struct Columns
        public struct Columns
        {
            public const string Codice = "Codice";
            public const string Descrizione = "Descrizione";
        }
        #endregion
        #region class
        /// <summary>
        /// Codice is the key used by GetByPk, the UPDATE WHERE and the DELETE. Verifica and
        /// GetLength limit the two fields to 4 and 100 characters.
        /// </summary>
        private string _Codice;
        private string _Descrizione;

        public string Codice
        {
            get
            {
                return _Codice;
            }
            set
            {
                _Codice = value;
            }
        }

        public string Descrizione
        {
            get
            {
                return _Descrizione;
            }
            set
            {
                _Descrizione = value;
            }
        }

        #endregion

        #region Eventi - IsNew
        // ***** se IsNew = false accade che l'oggetto è stato costruito riempiendo la sua struttura dati attraverso le specifiche properties,
        // ***** tutto questo però non equivale a effettuare una query di inserimento al DBMS
        // ***** Il metodo Save seleziona la query di UPDATE o INSERT in base a isNew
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

        /// <summary>
        /// Only IsNew is set here; both fields start null and are written as NULL if Insert runs
        /// before they are assigned.
        /// </summary>
        public FE_DEC_ModalitaPagamento()
        {
            IsNew = true;
        }
        #endregion Eventi - IsNew--------

        #region GetByReaderRow
        /// <summary>
        /// A NULL column leaves the property null. IsNew false routes a later Save to UPDATE.
        /// </summary>
        private static FE_DEC_ModalitaPagamento GetByReaderRow(SqlDataReader rd)
        {
            FE_DEC_ModalitaPagamento Field = new FE_DEC_ModalitaPagamento();

            if (rd["Codice"] != DBNull.Value) Field.Codice = Convert.ToString(rd["Codice"]);
            if (rd["Descrizione"] != DBNull.Value) Field.Descrizione = Convert.ToString(rd["Descrizione"]);
            Field.IsNew = false;
            return Field;
        }
        #endregion
        #region GetAll
        // ------------------------------------GetAll--------------------------------

        /// <summary>
        /// Metodo <b>Statico</b> che estrae tutto il contenuto di	<see cref="FE_DEC_ModalitaPagamento"/> .
        /// </summary>
        /// <returns><see cref="FE_DEC_ModalitaPagamento_Collection"/> </returns>
        public static FE_DEC_ModalitaPagamento_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_ModalitaPagamento "));
        }

        /// <summary>
        /// Metodo <b>Statico</b> che estrae tutto il contenuto di	<see cref="FE_DEC_ModalitaPagamento"/> ordinandoli
        /// </summary>
        /// <param name="ColsOrder">Nome delle colonne per l'ordinamento</param>
        /// <returns><see cref="FE_DEC_ModalitaPagamento_Collection"/></returns>
        public static FE_DEC_ModalitaPagamento_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder is inserted as written, for example "Descrizione DESC", so it must be
            // valid ORDER BY text for this table.
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_ModalitaPagamento ORDER BY " + ColsOrder + " "));
        }

        /// <summary>
        /// Metodo <b>Statico</b> che estrae tutto il contenuto di	<see cref="FE_DEC_ModalitaPagamento"/> in un dataTable.
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetAllDatatable()
        {
            // Returns the rows as an untyped DataTable from BranotorSql.ExecuteReader, with no
            // objects and no IsNew.
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_DEC_ModalitaPagamento");
            return dt;
        }

        /// <summary>
        /// Metodo <b>Statico</b> che estrae tutto il contenuto di <see cref="FE_DEC_ModalitaPagamento"/> in un dataTable.
        /// </summary>
        /// <param name="ColsOrder">Nome delle colonne per l'ordinamento</param>
        /// <returns>DataTable</returns>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_DEC_ModalitaPagamento ORDER BY " + ColsOrder + " ");
            return dt;
        }

        /// <summary>
        /// The command must return both Codice and Descrizione, or the row lookup throws and the
        /// error is rethrown. Any connection already set on cmd is replaced by one this method
        /// opens and closes.
        /// </summary>
        public static FE_DEC_ModalitaPagamento_Collection GetByDataReader(SqlCommand cmd)
        {
            FE_DEC_ModalitaPagamento_Collection ret = new FE_DEC_ModalitaPagamento_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = cn; cn.Open();
            bool isPrimaRiga = true;

            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // Only the first row is read for totaleRigheQuery. A missing column or a
                    // non-int value is swallowed, and the total stays 0.
                    if (isPrimaRiga)
                    {
                        isPrimaRiga = false;
                        try
                        {
                            ret.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    ret.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // Rethrown as a plain Exception with the original as InnerException, so the
                // SqlException type does not reach callers.
                throw new System.Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
            finally
            {
                // Runs on every path: it closes the reader, then closes and disposes the
                // connection.
                if (rd != null && !rd.IsClosed) rd.Close();
                cn.Close(); cn.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// Metodo <b>Statico</b> che estrae tutto il contenuto di <see cref="FE_DEC_ModalitaPagamento"/> PERCHE' VUOLE TRATTARE UNA PK.
        /// </summary>
        /// <returns><see cref="FE_DEC_ModalitaPagamento"/></returns>
        public static FE_DEC_ModalitaPagamento GetByPk(object par_Codice)
        {
            // Returns the first row whose Codice equals the value, or null when none matches.
            FE_DEC_ModalitaPagamento_Query qry = new FE_DEC_ModalitaPagamento_Query();
            qry.AddWhereUguale("Codice", par_Codice);
            FE_DEC_ModalitaPagamento_Collection rc = qry.GetCollection();
            if (rc.Count > 0)
                return rc[0];
            else
                return null;
        }
        #endregion

        #region Metodi INSERT UPDATE DELETE

        /// <summary>
        /// Metodo <b>Privato</b> per impostare il SqlCommand con i parametri.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            // A null field is sent as DBNull.Value, and SqlDbType is set after construction so
            // both parameters are bound as VarChar whatever value they hold.
            SqlParameter parCodice;
            if (_Codice == null)
            {
                parCodice = new SqlParameter("@Codice", DBNull.Value);
            }
            else
            {
                parCodice = new SqlParameter("@Codice", _Codice);
            }
            parCodice.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parCodice);

            SqlParameter parDescrizione;
            if (_Descrizione == null)
            {
                parDescrizione = new SqlParameter("@Descrizione", DBNull.Value);
            }
            else
            {
                parDescrizione = new SqlParameter("@Descrizione", _Descrizione);
            }
            parDescrizione.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parDescrizione);

        }

        public SqlCommand GetInsertCommand()
        {
            // Checks lengths before building, so for example a 5-character Codice throws here and
            // no command is created.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO FE_DEC_ModalitaPagamento(Codice, Descrizione) VALUES (@Codice, @Descrizione)";
            return cmd;
        }

        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }


        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Only Descrizione is written, and Codice is used only in the WHERE. If Codice is
            // changed on a loaded object, the UPDATE hits the row with the new code, or no row at
            // all.
            cmd.CommandText = "UPDATE FE_DEC_ModalitaPagamento SET Descrizione = @Descrizione WHERE Codice = @Codice";
            return cmd;
        }

        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }


        public SqlCommand GetDeleteCommand()
        {
            // Binds only Codice and skips Verifica. A null Codice becomes NULL, which under the
            // default ANSI_NULLS setting matches no row.
            SqlCommand cmd = new SqlCommand();

            SqlParameter parCodice;
            if (_Codice == null)
            {
                parCodice = new SqlParameter("@Codice", DBNull.Value);
            }
            else
            {
                parCodice = new SqlParameter("@Codice", _Codice);
            }
            parCodice.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parCodice);

            cmd.CommandText = "DELETE FE_DEC_ModalitaPagamento WHERE Codice = @Codice";
            return cmd;

        }

        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        #endregion
        // ************** *************** **************** *************
        // ************** ******** Save ***** *************************
        public void Save()
        {
            // Chooses INSERT for objects made with new and UPDATE for loaded ones. IsNew is left
            // unchanged, so a second Save on a new object inserts again.
            if (IsNew)
                Insert();
            else
                Update();
        }
        // *************** GetSaveCommand - x Transazioni ****************
        public SqlCommand GetSaveCommand()
        {
            // Returns the INSERT or UPDATE command unexecuted and without a connection.
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

        // *********  Validazione Dati *************
        private void Verifica()
        {
            // Null and empty strings pass. Only lengths above 4 for Codice and above 100 for
            // Descrizione throw.
            if (!string.IsNullOrEmpty(_Codice))
                if (_Codice.Length > 4)
                    throw new Exception("Campo Codice: la lunghezza eccede i 4 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Descrizione))
                if (_Descrizione.Length > 100)
                    throw new Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");
        }

        /// <summary>
        /// Torna lunghezza massima del campo
        /// </summary> 
        /// <params name="campo">nome del campo fisico</params>
        /// <returns>lunghezza</returns>
        public static int GetLength(string campo)
        {
            // Returns the same limits that Verifica enforces. The match is exact and
            // case-sensitive, so "codice" or any other name gives -1.
            if (campo == "Codice")
            {
                return 4;
            }
            else if (campo == "Descrizione")
            {
                return 100;
            }
            else return -1;
        }
    }

    #region Collection

    [Serializable()]
    public class FE_DEC_ModalitaPagamento_Collection : System.Collections.Generic.List<FE_DEC_ModalitaPagamento>
    {
        /// <summary>
        /// Set by GetByDataReader from the first row's totaleRigheQuery; it stays 0 when that
        /// column is absent.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public FE_DEC_ModalitaPagamento_Collection()
        {
        }

        public int TotaleRighePerPaginazione
        {
            get
            {
                return _totaleRighePerPaginazione;
            }
            set
            {
                _totaleRighePerPaginazione = value;
            }
        }

    }
    #endregion

    #region Query
    public class FE_DEC_ModalitaPagamento_Query : EntityQuery
    {
        public FE_DEC_ModalitaPagamento_Query()
        {
            // The table is wrapped in a derived table aliased with its own name, so the outer
            // query exposes its columns under that name.
            select = "SELECT * FROM (SELECT * FROM FE_DEC_ModalitaPagamento) AS FE_DEC_ModalitaPagamento";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_DEC_ModalitaPagamento) AS FE_DEC_ModalitaPagamento";

            EntityQuery_ColumnSqlDbType column = new EntityQuery_ColumnSqlDbType();

            // Both columns are registered as VarChar through ColumnCollectionSqldbtype on the base
            // class.
            column.Add("Codice", System.Data.SqlDbType.VarChar);
            column.Add("Descrizione", System.Data.SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype = column;
        }

        public FE_DEC_ModalitaPagamento_Collection GetCollection()
        {
            // Runs the base class's built command through
            // FE_DEC_ModalitaPagamento.GetByDataReader, so NULL handling and the total-count rule
            // are the same as for the static reads.
            return FE_DEC_ModalitaPagamento.GetByDataReader(GetSqlCommand());
        }
        public FE_DEC_ModalitaPagamento_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // numPagina may be null and is passed to GetSqlCommandPaged unchanged, along with page
            // size and sort text.
            return FE_DEC_ModalitaPagamento.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
    #endregion
}
