/*
 * Reads and writes rows of the Gruppi_AssociazioneUtenti and Ditte tables and sets up query
 * objects for Fascicoli_Corpo and DirittiGruppiDitta. Each entity class reads the same way: a
 * SqlCommand goes to GetByDataReader, which opens its own connection and maps each row with
 * GetByReaderRow into a typed collection. Writes go the other way: Verifica checks string lengths,
 * AddParameters binds the fields, and the command is handed to BranotorSql. The IsNew flag is true
 * for objects built in code and false for rows read back, and Save uses it to choose between
 * INSERT and UPDATE. Ditte.DeleteCascading queues deletes across many related tables and runs them
 * as one BranotorSql transaction.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;

using Utility;

namespace DB
{
    /// <summary>
    /// One row of Gruppi_AssociazioneUtenti that links a group code to a user; the two strings are
    /// the only columns, and together they form the key used by GetByPk, Update and Delete.
    /// </summary>
    public class Gruppi_AssociazioneUtenti : EntityGeneric
    {
        private string _CodGruppo;

        public string CodGruppo
        {
            get { return _CodGruppo; }
            set { _CodGruppo = value; }
        }

        private string _Utente;

        public string Utente
        {
            get { return _Utente; }
            set { _Utente = value; }
        }


        /// <summary>
        /// True for objects made with the constructor and false for objects built by the row
        /// mappers; Save reads it to choose INSERT or UPDATE and clears it after a successful
        /// insert.
        /// </summary>
        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }


        public Gruppi_AssociazioneUtenti()
        {
            _IsNew = true;

               }


        /// <summary>
        /// Builds an entity from the reader's current row. A DBNull column leaves its property
        /// null, and IsNew is cleared so a later Save sends an UPDATE. The reader must expose both
        /// the CodGruppo and Utente columns, or the indexer throws.
        /// </summary>
        private static Gruppi_AssociazioneUtenti GetByReaderRow(SqlDataReader rd)
        {
            Gruppi_AssociazioneUtenti o = new Gruppi_AssociazioneUtenti();
            if (!(rd["CodGruppo"] == System.DBNull.Value))
                o.CodGruppo = Convert.ToString(rd["CodGruppo"]);

            if (!(rd["Utente"] == System.DBNull.Value))
                o.Utente = Convert.ToString(rd["Utente"]);

            o.IsNew = false;
            return o;
        }

        public static Gruppi_AssociazioneUtenti_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM Gruppi_AssociazioneUtenti "));
        }

        /// <summary>
        /// The order string is checked before the command text is built, so a bad value throws
        /// ArgumentException without touching the database.
        /// </summary>
        public static Gruppi_AssociazioneUtenti_Collection GetAllCollection_Ord(string ColsOrder)
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM Gruppi_AssociazioneUtenti ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        /// <summary>
        /// Accepts a comma-separated list in which each item is a known column name, bare or in
        /// square brackets, followed by an optional ASC or DESC in any case. For example, "Utente
        /// desc, [CodGruppo]" passes, while "Utente DESCENDING" or "Nome" throws. A null or empty
        /// string, or a trailing comma, leaves an empty item with zero tokens, and that throws too.
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            string[] colonne = { Columns.CodGruppo, Columns.Utente };
            foreach (string parte in (ColsOrder ?? string.Empty).Split(','))
            {
                // Splitting on spaces and tabs with empty entries removed lets extra whitespace
                // between the name and the direction pass; a third token makes the item invalid.
                string[] token = parte.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                bool valido = token.Length >= 1 && token.Length <= 2
                    && Array.Exists(colonne, c => string.Equals(c, token[0], StringComparison.OrdinalIgnoreCase) || string.Equals("[" + c + "]", token[0], StringComparison.OrdinalIgnoreCase))
                    && (token.Length == 1 || string.Equals(token[1], "ASC", StringComparison.OrdinalIgnoreCase) || string.Equals(token[1], "DESC", StringComparison.OrdinalIgnoreCase));
                if (!valido)
                    throw new ArgumentException("Ordinamento non valido: " + ColsOrder, "ColsOrder");
            }
            // Returns the caller's string unchanged, whitespace included, once every item has
            // passed.
            return ColsOrder;
        }

        public static DataTable GetAllDatatable()
        {
            return BranotorSql.ExecuteReader("SELECT * FROM Gruppi_AssociazioneUtenti");
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            return BranotorSql.ExecuteReader("SELECT * FROM Gruppi_AssociazioneUtenti ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }

        /// <summary>
        /// Every read in this class runs through here. The command's Connection is replaced with a
        /// new one, the rows are read into a collection, and the reader and connection are closed
        /// in finally whether the read succeeds or not. No rows gives an empty collection with
        /// TotaleRighePerPaginazione at 0.
        /// </summary>
        public static Gruppi_AssociazioneUtenti_Collection GetByDataReader(SqlCommand cmd)
        {
            Gruppi_AssociazioneUtenti_Collection objCollection = new Gruppi_AssociazioneUtenti_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = default(SqlDataReader);
            cmd.Connection = cn;
            cn.Open();
            bool primaRiga = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (primaRiga)
                    {
                        primaRiga = false;
                        // Only the first row is checked for a totaleRigheQuery column. If the
                        // column is missing the indexer throws, and if it holds a non-int value
                        // the cast throws; both are swallowed and the total stays 0, which is how
                        // non-paged queries pass through.
                        try
                        {
                            objCollection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }
                    objCollection.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // Both catch blocks rewrap the error as a plain Exception with the same message
                // and the original as the inner exception, so callers cannot catch SqlException
                // directly here.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (rd != null && !rd.IsClosed) rd.Close();
                cn.Close();
                cn.Dispose();
            }
            return objCollection;
        }

        /// <summary>
        /// Builds an equality filter on both key columns and returns the first match, or null when
        /// no row matches.
        /// </summary>
        public static Gruppi_AssociazioneUtenti GetByPk(object par_CodGruppo,object par_Utente)
        {
            Gruppi_AssociazioneUtenti_Query q = new Gruppi_AssociazioneUtenti_Query();
            q.AddWhereUguale("CodGruppo",par_CodGruppo);
            q.AddWhereUguale("Utente",par_Utente);
            Gruppi_AssociazioneUtenti_Collection objList = q.GetCollection();
            if (objList.Count > 0)
                return objList[0];
            else
                return null;
        }

        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter parameter;
            if (_CodGruppo == null)
            {
                parameter = new SqlParameter("@CodGruppo", System.DBNull.Value);
            }
            else
            {
                parameter = new SqlParameter("@CodGruppo", _CodGruppo);
            }
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter);

            SqlParameter parameter1;
            if (_Utente == null)
            {
                parameter1 = new SqlParameter("@Utente", System.DBNull.Value);
            }
            else
            {
                parameter1 = new SqlParameter("@Utente", _Utente);
            }
            parameter1.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter1);

        }

        /// <summary>
        /// Verifica runs before anything is built, so a value over 50 characters throws here and no
        /// command is returned.
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            Verifica();
            SqlCommand insCommand = new SqlCommand();
            AddParameters(insCommand);
            insCommand.CommandText = "INSERT INTO Gruppi_AssociazioneUtenti(CodGruppo, Utente) VALUES (@CodGruppo, @Utente)";
            return insCommand;
        }

        /// <summary>
        /// Passes the insert command to BranotorSql.ExecuteNonQuery and returns its int result;
        /// IsNew is left as it is.
        /// </summary>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand updCommand = new SqlCommand();
            //aggiunge i parametri
            AddParameters(updCommand);

            // Both columns appear in SET and in WHERE with the same parameters, so the statement
            // matches only the row whose values equal the current properties and writes those same
            // values back.
            updCommand.CommandText = "UPDATE Gruppi_AssociazioneUtenti SET CodGruppo = @CodGruppo, Utente = @Utente WHERE CodGruppo = @CodGruppo AND Utente = @Utente";

            return updCommand;
        }

        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// Binds its own parameters without calling Verifica, so an over-length key still produces
        /// a delete command.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand delCommand = new SqlCommand();

            SqlParameter parameter;
            if (_CodGruppo == null)
            {
                parameter = new SqlParameter("@CodGruppo", System.DBNull.Value);
            }
            else
            {
                parameter = new SqlParameter("@CodGruppo", _CodGruppo);
            }
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            delCommand.Parameters.Add(parameter);


            SqlParameter parameter1;
            if (_Utente == null)
            {
                parameter1 = new SqlParameter("@Utente", System.DBNull.Value);
            }
            else
            {
                parameter1 = new SqlParameter("@Utente", _Utente);
            }
            parameter1.SqlDbType = System.Data.SqlDbType.VarChar;
            delCommand.Parameters.Add(parameter1);


            delCommand.CommandText = "DELETE Gruppi_AssociazioneUtenti WHERE CodGruppo = @CodGruppo AND Utente = @Utente";

            return delCommand;
        }

        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// IsNew is cleared only after Insert returns; if the insert throws, the object stays new
        /// and the next Save tries the insert again.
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
        /// Picks the same statement Save would but does not change IsNew, so a caller that runs the
        /// returned insert command must clear IsNew itself.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

        /// <summary>
        /// Null or empty values skip the check. A 51-character CodGruppo or Utente throws, while
        /// exactly 50 passes.
        /// </summary>
        private void Verifica()
        {
            if (!string.IsNullOrEmpty(_CodGruppo))
                if (_CodGruppo.Length > 50)
                    throw (new Exception("Campo CodGruppo: la lunghezza eccede i 50 caratteri consentiti"));
            if (!string.IsNullOrEmpty(_Utente))
                if (_Utente.Length > 50)
                    throw (new Exception("Campo Utente: la lunghezza eccede i 50 caratteri consentiti"));

        }

        /// <summary>
        /// Maps only CodGruppo and leaves Utente null. It is needed for result sets that select
        /// CodGruppo alone, because GetByReaderRow would throw on the missing Utente column.
        /// </summary>
        private static Gruppi_AssociazioneUtenti GetByReaderRowGruppi(SqlDataReader rd)
        {
            Gruppi_AssociazioneUtenti o = new Gruppi_AssociazioneUtenti();
            if (!(rd["CodGruppo"] == System.DBNull.Value))
                o.CodGruppo = Convert.ToString(rd["CodGruppo"]);

            o.IsNew = false;
            return o;
        }

        /// <summary>
        /// Returns an empty collection when the user has no rows.
        /// </summary>
        public static Gruppi_AssociazioneUtenti_Collection GetBy_Utente(object par_Utente)
        {
            Gruppi_AssociazioneUtenti_Query q = new Gruppi_AssociazioneUtenti_Query();
            q.AddWhereUguale("Utente", par_Utente);
            return q.GetCollection();
        }

        /// <summary>
        /// Works like GetByDataReader, including the totaleRigheQuery read and the rewrapping of
        /// exceptions, but maps each row with GetByReaderRowGruppi.
        /// </summary>
        public static Gruppi_AssociazioneUtenti_Collection GetByDataReaderGruppi(SqlCommand cmd)
        {
            Gruppi_AssociazioneUtenti_Collection objCollection = new Gruppi_AssociazioneUtenti_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = default(SqlDataReader);
            cmd.Connection = cn;
            cn.Open();
            bool primaRiga = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (primaRiga)
                    {
                        primaRiga = false;
                        try
                        {
                            objCollection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }
                    objCollection.Add(GetByReaderRowGruppi(rd));
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (rd != null && !rd.IsClosed) rd.Close();
                cn.Close();
                cn.Dispose();
            }
            return objCollection;
        }

        public static Gruppi_AssociazioneUtenti_Collection GetGruppiDistinctByUtente(object par_Utente)
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT CodGruppo FROM Gruppi_AssociazioneUtenti where Utente=@Utente");
            // Convert.ToString turns a null argument into an empty string, so a null user is
            // queried as '' and not as NULL.
            SqlParameter parameter = new SqlParameter("@Utente", Convert.ToString(par_Utente));
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter);
            return GetByDataReaderGruppi(cmd);
        }

        /// <summary>
        /// Joins the user's distinct group codes into a quoted, comma-separated string; for groups
        /// A and B the output is 'A','B' and the result is true. With no groups the output stays
        /// empty and the result is false.
        /// </summary>
        public static bool GetGruppiAppartenenzaUtente(string utente, out string strGruppiSepDaVirgola)
        {
            strGruppiSepDaVirgola = string.Empty;
            bool trovato = false;
            Gruppi_AssociazioneUtenti_Collection gruppi = GetGruppiDistinctByUtente(utente);
            foreach (Gruppi_AssociazioneUtenti tmp in gruppi)
            {
                if (strGruppiSepDaVirgola.Equals(string.Empty))
                    strGruppiSepDaVirgola = "'" + tmp.CodGruppo + "'";
                else
                    strGruppiSepDaVirgola = strGruppiSepDaVirgola + ",'" + tmp.CodGruppo + "'";
            }
            if (strGruppiSepDaVirgola.Equals(string.Empty))
                return trovato;

            trovato = true;
            return trovato;
        }

        /// <summary>
        /// The list follows the reader's row order, since the query has no ORDER BY; a NULL
        /// CodGruppo row is added as a null entry.
        /// </summary>
        public static List<string> GetListaGruppiAppartenenzaUtente(string utente)
        {
            List<string> lista = new List<string>();
            Gruppi_AssociazioneUtenti_Collection gruppi = GetGruppiDistinctByUtente(utente);
            foreach (Gruppi_AssociazioneUtenti tmp in gruppi)
            {
                lista.Add(tmp.CodGruppo);
            }
            return lista;
        }

        /// <summary>
        /// Column names that VerificaOrdinamento accepts for ORDER BY.
        /// </summary>
        public struct Columns
        {
            public const string CodGruppo = "CodGruppo";
            public const string Utente = "Utente";
        }


    }

    [Serializable]
    public class Gruppi_AssociazioneUtenti_Collection :List<Gruppi_AssociazioneUtenti>
    {
        /// <summary>
        /// Set by GetByDataReader from the first row's totaleRigheQuery column when it is present
        /// and an int; otherwise it stays 0.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }


    /// <summary>
    /// Sets up the base EntityQuery for this table. The select texts wrap the table in a derived
    /// table aliased with its own name, and every column is registered with its SqlDbType.
    /// </summary>
    public class Gruppi_AssociazioneUtenti_Query : EntityQuery
    {
        public Gruppi_AssociazioneUtenti_Query()
            : base()
        {
            this.select = "SELECT * FROM (SELECT * FROM Gruppi_AssociazioneUtenti) AS Gruppi_AssociazioneUtenti";
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Gruppi_AssociazioneUtenti) AS Gruppi_AssociazioneUtenti";
            EntityQuery_ColumnSqlDbType tmp_ColumnSqlDbType = new EntityQuery_ColumnSqlDbType();

            tmp_ColumnSqlDbType.Add("CodGruppo", System.Data.SqlDbType.VarChar);
            tmp_ColumnSqlDbType.Add("Utente", System.Data.SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype = tmp_ColumnSqlDbType;
        }
        /// <summary>
        /// Both getters map their results through Gruppi_AssociazioneUtenti.GetByDataReader, so the
        /// paged form fills TotaleRighePerPaginazione whenever its command returns a
        /// totaleRigheQuery column.
        /// </summary>
        public Gruppi_AssociazioneUtenti_Collection GetCollection()
        {
            return Gruppi_AssociazioneUtenti.GetByDataReader(this.GetSqlCommand());
        }
        public Gruppi_AssociazioneUtenti_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return Gruppi_AssociazioneUtenti.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

    }

    public class Fascicoli_Corpo_Validation
    {
    }
    /// <summary>
    /// Same setup as the other query classes for Fascicoli_Corpo with five typed columns; results
    /// are mapped by Fascicoli_Corpo.GetByDataReader.
    /// </summary>
    public class Fascicoli_Corpo_Query : EntityQuery
    {
        public Fascicoli_Corpo_Query()
            : base()
        {
            this.select = "SELECT * FROM (SELECT * FROM Fascicoli_Corpo) AS Fascicoli_Corpo";
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Fascicoli_Corpo) AS Fascicoli_Corpo";
            EntityQuery_ColumnSqlDbType tmp_ColumnSqlDbType = new EntityQuery_ColumnSqlDbType();

            tmp_ColumnSqlDbType.Add("CodFascicolo", System.Data.SqlDbType.Int);
            tmp_ColumnSqlDbType.Add("CodiceDitta", System.Data.SqlDbType.VarChar);
            tmp_ColumnSqlDbType.Add("CodProspettiva", System.Data.SqlDbType.Int);
            tmp_ColumnSqlDbType.Add("ChiaveProspettiva", System.Data.SqlDbType.Int);
            tmp_ColumnSqlDbType.Add("DaFascicolazioneAutomatica", System.Data.SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype = tmp_ColumnSqlDbType;
        }
        public Fascicoli_Corpo_Collection GetCollection()
        {
            return Fascicoli_Corpo.GetByDataReader(this.GetSqlCommand());
        }
        public Fascicoli_Corpo_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return Fascicoli_Corpo.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }

    public class Ditte_Validation
    {


    }

    /// <summary>
    /// One row of Ditte, keyed by Codice; updates and deletes are matched on Codice alone.
    /// </summary>
    public class Ditte : EntityGeneric
    {

        private string _Codice;

        public string Codice
        {
            get { return _Codice; }
            set { _Codice = value; }
        }


        private string _Descrizione;

        public string Descrizione
        {
            get { return _Descrizione; }
            set { _Descrizione = value; }
        }


        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }


        /// <summary>
        /// Descrizione starts as an empty string, so inserting a new object that never had
        /// Descrizione set writes '' rather than NULL, while Codice stays null and is sent as
        /// DBNull.
        /// </summary>
        public Ditte()
        {
            _IsNew = true;


            Descrizione = "";

        }

        /// <summary>
        /// A DBNull Descrizione leaves the constructor's empty string in place, so entities read
        /// from the database never have a null Descrizione. Codice stays null if its column is
        /// DBNull.
        /// </summary>
        private static Ditte GetByReaderRow(SqlDataReader rd)
        {
            Ditte o = new Ditte();
            if (!(rd["Codice"] == System.DBNull.Value))
                o.Codice = Convert.ToString(rd["Codice"]);

            if (!(rd["Descrizione"] == System.DBNull.Value))
                o.Descrizione = Convert.ToString(rd["Descrizione"]);

            o.IsNew = false;
            return o;
        }

        public static Ditte_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM Ditte "));
        }

        public static Ditte_Collection GetAllCollection_Ord(string ColsOrder)
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM Ditte ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        /// <summary>
        /// Same rules as in Gruppi_AssociazioneUtenti, with Codice and Descrizione as the only
        /// accepted columns.
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            string[] colonne = { Columns.Codice, Columns.Descrizione };
            foreach (string parte in (ColsOrder ?? string.Empty).Split(','))
            {
                string[] token = parte.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                bool valido = token.Length >= 1 && token.Length <= 2
                    && Array.Exists(colonne, c => string.Equals(c, token[0], StringComparison.OrdinalIgnoreCase) || string.Equals("[" + c + "]", token[0], StringComparison.OrdinalIgnoreCase))
                    && (token.Length == 1 || string.Equals(token[1], "ASC", StringComparison.OrdinalIgnoreCase) || string.Equals(token[1], "DESC", StringComparison.OrdinalIgnoreCase));
                if (!valido)
                    throw new ArgumentException("Ordinamento non valido: " + ColsOrder, "ColsOrder");
            }
            return ColsOrder;
        }

        public static DataTable GetAllDatatable()
        {
            return BranotorSql.ExecuteReader("SELECT * FROM Ditte");
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            return BranotorSql.ExecuteReader("SELECT * FROM Ditte ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }

        /// <summary>
        /// Same read loop as in Gruppi_AssociazioneUtenti. The command must return Codice and
        /// Descrizione columns for GetByReaderRow, and the first row may carry totaleRigheQuery for
        /// paging.
        /// </summary>
        public static Ditte_Collection GetByDataReader(SqlCommand cmd)
        {
            Ditte_Collection objCollection = new Ditte_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = default(SqlDataReader);
            cmd.Connection = cn;
            cn.Open();
            bool primaRiga = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (primaRiga)
                    {
                        primaRiga = false;
                        try
                        {
                            objCollection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }
                    objCollection.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (rd != null && !rd.IsClosed) rd.Close();
                cn.Close();
                cn.Dispose();
            }
            return objCollection;
        }

        /// <summary>
        /// Returns the first row whose Codice equals the argument, or null when there is none.
        /// </summary>
        public static Ditte GetByPk(object par_Codice)
        {
            Ditte_Query q = new Ditte_Query();
            q.AddWhereUguale("Codice", par_Codice);
            Ditte_Collection objList = q.GetCollection();
            if (objList.Count > 0)
                return objList[0];
            else
                return null;
        }

        /// <summary>
        /// Null fields become DBNull, and both parameters are sent as VarChar.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter parameter;
            if (_Codice == null)
            {
                parameter = new SqlParameter("@Codice", System.DBNull.Value);
            }
            else
            {
                parameter = new SqlParameter("@Codice", _Codice);
            }
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter);

            SqlParameter parameter1;
            if (_Descrizione == null)
            {
                parameter1 = new SqlParameter("@Descrizione", System.DBNull.Value);
            }
            else
            {
                parameter1 = new SqlParameter("@Descrizione", _Descrizione);
            }
            parameter1.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter1);

        }

        public SqlCommand GetInsertCommand()
        {
            Verifica();
            SqlCommand insCommand = new SqlCommand();
            AddParameters(insCommand);
            insCommand.CommandText = "INSERT INTO Ditte(Codice, Descrizione) VALUES (@Codice, @Descrizione)";
            return insCommand;
        }

        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand updCommand = new SqlCommand();
            //aggiunge i parametri
            AddParameters(updCommand);

            // Codice serves only as the match key; only Descrizione is rewritten.
            updCommand.CommandText = "UPDATE Ditte SET Descrizione = @Descrizione WHERE Codice = @Codice";

            return updCommand;
        }

        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        public SqlCommand GetDeleteCommand()
        {
            SqlCommand delCommand = new SqlCommand();

            SqlParameter parameter;
            if (_Codice == null)
            {
                parameter = new SqlParameter("@Codice", System.DBNull.Value);
            }
            else
            {
                parameter = new SqlParameter("@Codice", _Codice);
            }
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            delCommand.Parameters.Add(parameter);


            // Deletes by Codice alone and runs no length check.
            delCommand.CommandText = "DELETE Ditte WHERE Codice = @Codice";

            return delCommand;
        }

        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// Same flow as in Gruppi_AssociazioneUtenti: IsNew is cleared only after Insert returns
        /// without throwing.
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

        public SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

        /// <summary>
        /// Limits are 15 characters for Codice and 200 for Descrizione; null or empty values are
        /// not checked.
        /// </summary>
        private void Verifica()
        {
            if (!string.IsNullOrEmpty(_Codice))
                if (_Codice.Length > 15)
                    throw (new Exception("Campo Codice: la lunghezza eccede i 15 caratteri consentiti"));
            if (!string.IsNullOrEmpty(_Descrizione))
                if (_Descrizione.Length > 200)
                    throw (new Exception("Campo Descrizione: la lunghezza eccede i 200 caratteri consentiti"));

        }

        /// <summary>
        /// Returns every company except the given code, but returns null rather than an empty
        /// collection when nothing matches, so callers must check for null.
        /// </summary>
        public static Ditte_Collection GetByNotCodiceDitta(object par_Codice)
        {
            Ditte_Query q = new Ditte_Query();
            q.AddWhereDiverso("Codice",par_Codice);
            Ditte_Collection objList = q.GetCollection();
            if (objList.Count > 0)
                return objList;
            else
                return null;
        }

        /// <summary>
        /// Queues the delete commands for this company's dependent data and then for its own row,
        /// and runs them all in one BranotorSql.ExecuteTransaction call. It returns true only if
        /// that call completes without throwing. Any exception returns false, including a
        /// NullReferenceException from Codice.ToString() when Codice is null. The lot and table
        /// lookups run before the transaction, outside it.
        /// </summary>
        public bool DeleteCascading()
        {
            try
            {
                BranotorSqlCommandCollection cmds = new BranotorSqlCommandCollection();

                #region Ditte gestite dal BUSINESS
                // The fixed dependent-table deletes are queued first, each built from this
                // company's Codice.
                SqlCommand cmdBus = BUS_Ditte.GetDeleteCommand(Codice.ToString());
                cmds.AddCommand(cmdBus);
                #endregion

                //CANCELLA DIRITTI DITTE
                SqlCommand cmd4 = DirittiDitta.GetDeleteCommand(Codice.ToString());
                cmds.AddCommand(cmd4);
                //CANCELLA DIRITTI GRUPPI
                SqlCommand cmd6 = DirittiGruppiDitta.GetDeleteCommand(Codice.ToString());
                cmds.AddCommand(cmd6);

                //CANCELLA DITTE BusinessFeneDita
                SqlCommand cmd7 = AS_ImprontaInf_DitteBFDitteImpronta.GetDeleteCommand(Codice.ToString());
                cmds.AddCommand(cmd7);

                //CANCELLA FASCICOLAZIONI AUTOMATICHE
                SqlCommand cmd8 = BUS_FascicoliAutomatici.GetDeleteCommand(Codice.ToString());
                cmds.AddCommand(cmd8);

                //Cancella i record anche nella vecchia tabella Fascicoli_Corpo
                SqlCommand cmd11 = Fascicoli_Corpo.GetDeleteCommand(Codice.ToString());
                cmds.AddCommand(cmd11);

                //Cancella i record anche nella vecchia tabella Fascicoli_Testa
                SqlCommand cmd10 = Fascicoli_Testa.GetDeleteCommand(Codice.ToString());
                cmds.AddCommand(cmd10);

                // Each lot of the company adds three commands in order: its AS_Lotti_Corpo rows,
                // its AS_DirittiLotti rows, and then the lot's own delete command. A null
                // collection adds none.
                AS_Lotti_Testata_Collection l = AS_Lotti_Testata.GetByCodiceDittaBusiness(Codice);

                if (l != null)
                {
                    foreach (AS_Lotti_Testata tmp in l)
                    {
                        SqlCommand cmd0 = new SqlCommand();
                        // The lot key is bound as an Int parameter.
                        SqlParameter parameter3 = new SqlParameter("@Codice", tmp.Codice );
                        parameter3.SqlDbType = System.Data.SqlDbType.Int;
                        cmd0.Parameters.Add(parameter3);
                        cmd0.CommandText = "DELETE AS_Lotti_Corpo WHERE CodLotto = @Codice";
                        cmds.AddCommand(cmd0);

                        SqlCommand cmd12 = new SqlCommand();
                        SqlParameter parameter4 = new SqlParameter("@Codice", tmp.Codice);
                        parameter3.SqlDbType = System.Data.SqlDbType.Int;
                        cmd12.Parameters.Add(parameter4);
                        cmd12.CommandText = "DELETE AS_DirittiLotti WHERE CodiceLotto = @Codice";
                        cmds.AddCommand(cmd12);

                        SqlCommand cmd15 = tmp.GetDeleteCommand();
                        cmds.AddCommand(cmd15);
                    }
                }

                //Ora cancello i record delle tabelle legate alla ditta
                Tabelle_Collection Tabs = Tabelle.GetNotGenerale();
                // Each table returned by Tabelle.GetNotGenerale gets a delete of this company's
                // rows. Tables are skipped when the lookup returns null.
                if (Tabs != null)
                {
                    foreach (Tabelle tmp in Tabs)
                    {
                        SqlCommand cmd2 = new SqlCommand();
                        SqlParameter parameter = new SqlParameter("@Codice", Codice.ToString());
                        parameter.SqlDbType = System.Data.SqlDbType.VarChar;
                        cmd2.Parameters.Add(parameter);
                        // The table name is the ClsStrutture.Prefisso.T_ prefix joined to the
                        // table's Descrizione inside square brackets; only the company code is
                        // passed as a parameter.
                        cmd2.CommandText = " DELETE [" + ClsStrutture.Prefisso.T_ + tmp.Descrizione + "] Where CodiceDitta= @Codice";
                        cmds.AddCommand(cmd2);
                    }
                }

                //CANCELLO DITTA
                SqlCommand cmd1 = this.GetDeleteCommand();
                // The company's own row is queued last, after every dependent delete.
                cmds.AddCommand(cmd1);

                // All queued commands go to ExecuteTransaction in the order they were added.
                BranotorSql.ExecuteTransaction(cmds);

                //Se la transazione non fallisce ritorna true
                return true;

            }
            catch (Exception)
            {
                // The exception is discarded; callers see only false.
                return false;
            }
        }

        /// <summary>
        /// Restituisce le ditte associabili ad un utente in esame identificato in base all'idaziendabusiness.
        /// </summary>
        /// <param name="idAziendaBusiness"></param>
        public static Ditte_Collection GetAssociabiliForDbBusinessCollection(string idAziendaBusiness)
        {
            // The command comes from QueryCustom, and its rows are mapped by GetByReaderRow, so it
            // must return Codice and Descrizione columns.
            return GetByDataReader(QueryCustom.GetCommandDitteAssociabili(idAziendaBusiness));
        }

        public static Ditte_Collection GetCollectionForUtenteCorrente(string login)
        {
            // The joins go from the user's login through group membership and the group-company
            // rights to Ditte. DISTINCT makes a company reachable through several groups appear
            // once, and only Codice and Descrizione are selected, which is exactly what
            // GetByReaderRow reads.
            string cmd = "SELECT DISTINCT Ditte.Codice, Ditte.Descrizione " +
                              " FROM         Gruppi_AssociazioneUtenti INNER JOIN " +
                              " DirittiGruppiDitta ON Gruppi_AssociazioneUtenti.CodGruppo =    DirittiGruppiDitta.CodGruppo INNER JOIN " +
                              " Utenti ON dbo.Gruppi_AssociazioneUtenti.Utente = dbo.Utenti.Login INNER JOIN " +
                              " Ditte ON dbo.DirittiGruppiDitta.CodiceDitta = dbo.Ditte.Codice " +
                              " WHERE     (dbo.Utenti.Login = @Login)";
            SqlCommand cmm = new SqlCommand(cmd);
            // A null login is sent as an empty string.
            SqlParameter parameter = new SqlParameter("@Login", login ?? string.Empty);
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            cmm.Parameters.Add(parameter);
            return GetByDataReader(cmm);
        }

        public struct Columns
        {
            public const string Codice = "Codice";
            public const string Descrizione = "Descrizione";
        }


    }

    /// <summary>
    /// TotaleRighePerPaginazione is filled by Ditte.GetByDataReader from the totaleRigheQuery
    /// column when it is present; otherwise it stays 0.
    /// </summary>
    [Serializable]
    public class Ditte_Collection : List<Ditte>
    {
        private int _totaleRighePerPaginazione = 0;
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }


    /// <summary>
    /// Sets up the base EntityQuery for Ditte, registering the VarChar types of Codice and
    /// Descrizione; results are mapped through Ditte.GetByDataReader.
    /// </summary>
    public class Ditte_Query : EntityQuery
    {
        public Ditte_Query()
            : base()
        {
            this.select = "SELECT * FROM (SELECT * FROM Ditte) AS Ditte";
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Ditte) AS Ditte";
            EntityQuery_ColumnSqlDbType tmp_ColumnSqlDbType = new EntityQuery_ColumnSqlDbType();

            tmp_ColumnSqlDbType.Add("Codice", System.Data.SqlDbType.VarChar);
            tmp_ColumnSqlDbType.Add("Descrizione", System.Data.SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype = tmp_ColumnSqlDbType;
        }
        public Ditte_Collection GetCollection()
        {
            return Ditte.GetByDataReader(this.GetSqlCommand());
        }
        public Ditte_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return Ditte.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

    }

    public class DirittiGruppiDitta_Validation
    {
    }
    /// <summary>
    /// Typed list of DirittiGruppiDitta entities with the same paging total as the other
    /// collections, starting at 0.
    /// </summary>
    [Serializable]
    public class DirittiGruppiDitta_Collection : List<DirittiGruppiDitta>
    {
        private int _totaleRighePerPaginazione = 0;
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }
    /// <summary>
    /// Sets up the base EntityQuery for DirittiGruppiDitta, with five columns all registered as
    /// VarChar; results are mapped by DirittiGruppiDitta.GetByDataReader.
    /// </summary>
    public class DirittiGruppiDitta_Query : EntityQuery
    {
        public DirittiGruppiDitta_Query()
            : base()
        {
            this.select = "SELECT * FROM (SELECT * FROM DirittiGruppiDitta) AS DirittiGruppiDitta";
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM DirittiGruppiDitta) AS DirittiGruppiDitta";
            EntityQuery_ColumnSqlDbType tmp_ColumnSqlDbType = new EntityQuery_ColumnSqlDbType();

            tmp_ColumnSqlDbType.Add("CodiceDitta", System.Data.SqlDbType.VarChar);
            tmp_ColumnSqlDbType.Add("CodGruppo", System.Data.SqlDbType.VarChar);
            tmp_ColumnSqlDbType.Add("Lettura", System.Data.SqlDbType.VarChar);
            tmp_ColumnSqlDbType.Add("Scrittura", System.Data.SqlDbType.VarChar);
            tmp_ColumnSqlDbType.Add("ConservazioneSost", System.Data.SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype = tmp_ColumnSqlDbType;
        }
        public DirittiGruppiDitta_Collection GetCollection()
        {
            return DirittiGruppiDitta.GetByDataReader(this.GetSqlCommand());
        }
        public DirittiGruppiDitta_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return DirittiGruppiDitta.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

    }



}
