using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data;

namespace DB
{
    /// <summary>
    /// Entity for one row of RecentPerUtente. IsNew decides whether Save runs an INSERT or an
    /// UPDATE, so rows loaded from the database must keep IsNew false.
    /// </summary>
    public class RecentPerUtente : EntityGeneric
    {
        private System.Nullable<Int32> _Codice;
        private String _Valore;
        private String _Utente;
        private Boolean _IsNew;

        /// <summary>
        /// Builds a command that removes every row of the given user, not a single record. A null
        /// user is sent as NULL, and "Utente = NULL" matches no rows, so nothing is deleted.
        /// </summary>
        public static SqlCommand GetDeleteCommand(String par_Utente)
        {
            SqlCommand msqlC_Cmd = new SqlCommand();
            SqlParameter msqlP_Param;

            if (par_Utente == null)
            {
                msqlP_Param = new SqlParameter("@Utente", DBNull.Value);
            }
            else
            {
                msqlP_Param = new SqlParameter("@Utente", par_Utente);
            }
            msqlP_Param.SqlDbType = SqlDbType.NVarChar;
            msqlC_Cmd.Parameters.Add(msqlP_Param);
            msqlC_Cmd.CommandText = "DELETE RecentPerUtente WHERE Utente = @Utente";
            return msqlC_Cmd;
        }

        public System.Nullable<Int32> Codice
        {
            get { return _Codice; }
            set { _Codice = value; }
        }
        public String Valore
        {
            get { return _Valore; }
            set { _Valore = value; }
        }
        public String Utente
        {
            get { return _Utente; }
            set { _Utente = value; }
        }

        /// <summary>
        /// Returns 0 instead of null when Codice has no value, because Convert.ToInt32 turns a null
        /// into 0. The catch only catches conversion failures.
        /// </summary>
        public Int32 NN_Codice
        {
            get
            {
                try { return Convert.ToInt32(_Codice); }
                catch { return 0; }
            }
        }

        public Boolean IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        /// <summary>
        /// New objects start as IsNew = true, so calling Save on them inserts a row.
        /// </summary>
        public RecentPerUtente()
        {
            _IsNew = true;
        }

        /// <summary>
        /// Crea un nuvo oggetto, legge "DataReader" la riga ed inserisce i dati dento le variabili membro dell'oggetto stesso
        /// </summary>
        /// <param name="rd"></param>
        /// <returns></returns>
        private static RecentPerUtente GetByReaderRow(SqlDataReader rd)
        {
            RecentPerUtente obj = new RecentPerUtente();
            // NULL columns leave the property unset, so a NULL Codice stays null rather than
            // becoming 0.
            if (rd["Codice"] != DBNull.Value) obj.Codice = Convert.ToInt32(rd["Codice"]);
            if (rd["Valore"] != DBNull.Value) obj.Valore = Convert.ToString(rd["Valore"]);
            if (rd["Utente"] != DBNull.Value) obj.Utente = Convert.ToString(rd["Utente"]);
            // Marks the row as already stored so that a later Save updates it instead of inserting
            // a duplicate.
            obj.IsNew = false;
            return obj;
        }

        /// <summary>
        /// Ritorna tutto il contenuto della tabella (NO WHERE)
        /// </summary>
        public static RecentPerUtente_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM RecentPerUtente "));
        }

        /// <summary>
        /// Ritorna tutto il contenuto della tabella (NO WHERE) ordinato per una colonna esistente
        /// </summary>
        public static RecentPerUtente_Collection GetAllCollection_Ord(String ColsOrder)
        {
            // ColsOrder is pasted into the SQL text, so it is checked against the allowed
            // characters before it is concatenated.
            VerificaOrdinamento(ColsOrder);
            return GetByDataReader(new SqlCommand("SELECT * FROM RecentPerUtente ORDER BY " + ColsOrder + " "));
        }

        /// <summary>
        /// Ritorna tutto il contenuto della tabella (NO WHERE)
        /// </summary>
        public static System.Data.DataTable GetAllDatatable()
        {

            System.Data.DataTable dt = TnetSql.ExecuteReader("SELECT * FROM RecentPerUtente");
            return dt;
        }

        /// <summary>
        /// Ritorna tutto il contenuto della tabella (NO WHERE) ordinato per una colonna esistente
        /// </summary>
        public static System.Data.DataTable GetAllDatatable_Ord(String ColsOrder)
        {
            VerificaOrdinamento(ColsOrder);
            System.Data.DataTable dt = TnetSql.ExecuteReader("SELECT * FROM RecentPerUtente ORDER BY " + ColsOrder + " ");
            return dt;
        }

        /// <summary>
        /// Ammette nell'ordinamento solo nomi di colonna, virgole, spazi e ASC/DESC
        /// </summary>
        private static void VerificaOrdinamento(String ColsOrder)
        {
            // Allows only letters, digits, underscore, brackets, dots, commas and whitespace,
            // which is enough for "Valore DESC, Utente". Null and empty strings pass; an empty
            // string produces "ORDER BY " with nothing after it.
            if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[A-Za-z0-9_\[\]\.,\s]*$")) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
        }

        /// <summary>
        /// Conotiene la logica necessaria a leggere ed inserire i dati dal DataReader all'interno della collection
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static RecentPerUtente_Collection GetByDataReader(SqlCommand cmd)
        {
            // Each call opens and closes its own connection, taken from TnetSql.ConnectionString.
            // The command passed in is rebound to that connection.
            RecentPerUtente_Collection objList = new RecentPerUtente_Collection();

            SqlConnection cn = new SqlConnection(TnetSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = cn;
            cn.Open();

            Boolean BolPrimaRiga = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (BolPrimaRiga)
                    {
                        BolPrimaRiga = false;
                        // Paged queries return the total row count in a totaleRigheQuery column,
                        // so it is read from the first row only. Unpaged queries lack the column,
                        // and the empty catch keeps TotaleRighePerPaginazione at 0.
                        try { objList.TotaleRighePerPaginazione = (Int32)rd["totaleRigheQuery"]; }
                        catch { }
                    }

                    objList.Add(GetByReaderRow(rd));
                }

            }
            catch (SqlException ex)
            {
                // Wraps the error in a plain Exception while keeping the original as
                // InnerException, so callers that catch SqlException will not catch this.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // The reader is closed before the connection, and the connection is released even
                // when reading fails.
                if (rd != null && !(rd.IsClosed)) rd.Close();
                cn.Close();
                cn.Dispose();
            }
            return objList;
        }

        /// <summary>
        /// getByPk
        /// </summary>
        public static RecentPerUtente GetByPk(Object par_Codice)
        {
            // An empty result gives null. If several rows share the same Codice, only the first
            // one is returned.
            RecentPerUtente_Query objQuery = new RecentPerUtente_Query();
            objQuery.AddWhereUguale("Codice", par_Codice);
            RecentPerUtente_Collection objCollecton = objQuery.GetCollection();
            if (objCollecton.Count > 0)
                return objCollecton[0];
            else
                return null;
        }

        /// <summary>
        /// Mette a disposizione i parametri necessari per la manipolazione della tabella (Inserimento, aggiornamento, cancellazione...)
        /// </summary>
        /// <param name="cmd"></param>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter p;

            // A missing value is sent as DBNull, because a null parameter value would not be sent
            // as SQL NULL.
            if (!_Codice.HasValue)
            {
                p = new SqlParameter("@Codice", DBNull.Value);
            }
            else
            {
                p = new SqlParameter("@Codice", _Codice);
            }
            p.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(p);

            if (_Valore == null)
            {
                p = new SqlParameter("@Valore", DBNull.Value);
            }
            else
            {
                p = new SqlParameter("@Valore", _Valore);
            }
            // Valore and Utente are typed VarChar here, while the static delete by user uses
            // NVarChar.
            p.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(p);

            if (_Utente == null)
            {
                p = new SqlParameter("@Utente", DBNull.Value);
            }
            else
            {
                p = new SqlParameter("@Utente", _Utente);
            }
            p.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(p);


        }

        /// <summary>
        /// Serve a creare l'oggetto SqlCommand per l'inserimento di un nuovo record nella tabella
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Codice is written explicitly, so the caller must set it whenever the column needs a
            // value.
            cmd.CommandText = "INSERT INTO RecentPerUtente(Codice, Valore, Utente) VALUES (@Codice, @Valore, @Utente)";
            return cmd;
        }

        /// <summary>
        /// Serve ad eseguire la query di inserimento di un nuovo record
        /// </summary>
        public Int32 Insert()
        {
            return TnetSql.ExecuteNonQuery(GetInsertCommand());
        }

        /// <summary>
        /// Serve a creare l'oggetto SqlCommand per l'aggiornamento di un record esistente sulla tabella
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            // Verifica runs before any parameter is built, so an overlong field throws before
            // anything reaches the database.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Matches on Codice. If Codice is null the WHERE clause matches nothing and 0 rows are
            // updated.
            cmd.CommandText = "UPDATE RecentPerUtente SET Valore = @Valore,Utente = @Utente WHERE Codice = @Codice";
            return cmd;
        }

        /// <summary>
        /// Serve ad eseguire la query di aggiornamento del record
        /// </summary>
        public Int32 Update()
        {
            return TnetSql.ExecuteNonQuery(GetUpdateCommand());
        }

        public SqlCommand GetDeleteCommand()
        {
            SqlCommand msqlC_Cmd = new SqlCommand();
            SqlParameter msqlP_Param;

            if (!_Codice.HasValue)
            {
                msqlP_Param = new SqlParameter("@Codice", DBNull.Value);
            }
            else
            {
                msqlP_Param = new SqlParameter("@Codice", _Codice);
            }
            msqlP_Param.SqlDbType = SqlDbType.Int;
            msqlC_Cmd.Parameters.Add(msqlP_Param);
            msqlC_Cmd.CommandText = "DELETE RecentPerUtente WHERE Codice = @Codice";
            return msqlC_Cmd;
        }

        /// <summary>
        /// Serve ad eseguire la query di cancellazione del record
        /// </summary>
        public Int32 Delete()
        {
            return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
        }

        /// <summary>
        /// Serve ad eseguire la query di inserimento o aggiornamento in base a se l'oggetto in questione è insert o Update
        /// </summary>
        public void Save()
        {
            // The return value of Insert or Update, the number of affected rows, is discarded.
            if (IsNew)
                this.Insert();
            else
                this.Update();
        }

        public SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return this.GetInsertCommand();
            else
                return this.GetUpdateCommand();
        }

        /// <summary>
        /// Verifica() serve a stabilire se i dati da inserire sono corretti ( esempio se  alcuni campi sono obbligatori )
        /// </summary>
        private void Verifica()
        {
            // The 50-character limits must match the ones returned by GetLength. Null and empty
            // values are not checked here.
            if (!String.IsNullOrEmpty(_Valore)) if (_Valore.Length > 50) throw new Exception("Campo Valore: la lunghezza eccede i 50 caratteri consentiti");
            if (!String.IsNullOrEmpty(_Utente)) if (_Utente.Length > 50) throw new Exception("Campo Utente: la lunghezza eccede i 50 caratteri consentiti");
        }

        /// <summary>
        /// Returns the maximum length of a string column, or -1 for Codice and for unknown names.
        /// </summary>
        public static int GetLength(String campo)
        {
            if (campo == "Valore")
            {
                return 50;
            }
            else if (campo == "Utente")
            {
                return 50;
            }

            return -1;
        }

        public struct Columns
        {
            public const String Codice = "Codice";
            public const String Valore = "Valore";
            public const String Utente = "Utente";
        }
    }
}
