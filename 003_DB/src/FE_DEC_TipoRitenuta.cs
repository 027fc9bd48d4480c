using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
    /// <summary>
    /// Classe FE_DEC_TipoRitenuta.
    /// </summary>
    public class FE_DEC_TipoRitenuta : EntityGeneric
    {
        #region campi
        private string _Codice;
        /// <summary>
        /// PRIMARY KEY.
        /// </summary>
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
        /// <summary>
        /// Memorizza se Ã¨ in inserimento o in aggiornamento.
        /// Viene messo in automatico a true dal costruttore,
        /// false se si utilizza un qualsiasi metodo get o GetByPk.
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Costruttore pubblico.
        /// </summary>
		public FE_DEC_TipoRitenuta()
        {
            // Fields start null, so saving a new object with nothing set sends DBNull for both
            // columns.
            _IsNew = true;
        }
        #endregion

        #region Metodi publici di prelievo dati
        /// <summary>
        /// Maps one reader row to an object; a DBNull column leaves the property at its constructor
        /// default, and the result is marked as existing so Save will update rather than insert.
        /// </summary>
        private static FE_DEC_TipoRitenuta GetByReaderRow(SqlDataReader rd)
        {
            FE_DEC_TipoRitenuta obj = new FE_DEC_TipoRitenuta();
            if (rd["Codice"] != System.DBNull.Value) obj.Codice = System.Convert.ToString(rd["Codice"]);
            if (rd["Descrizione"] != System.DBNull.Value) obj.Descrizione = System.Convert.ToString(rd["Descrizione"]);
            obj.IsNew = false;
            return obj;
        }

        /// <summary>
        /// Esegue la query costituita dalla semplice select della tabella senza WHERE e restituisce una collection di oggetti.
        /// </summary>
        /// <returns></returns>
        public static FE_DEC_TipoRitenuta_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_TipoRitenuta "));
        }


        /// <summary>
        /// Esegue la query costituita dalla semplice select della tabella senza WHERE e restituisce una collection di oggetti.
        /// </summary>
        /// <returns></returns>
        public static FE_DEC_TipoRitenuta_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The ORDER BY text is concatenated into the SQL, so it passes through
            // VerificaOrdinamento first; a null or empty ColsOrder passes that check and leaves a
            // bare ORDER BY, which SQL Server rejects.
            return GetByDataReader(new SqlCommand("SELECT * FROM FE_DEC_TipoRitenuta ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }


        /// <summary>
        /// Esegue la query costituita dalla semplice select della tabella senza WHERE e restituisce un dataTable.
        /// </summary>		
        /// <returns></returns>
        public static DataTable GetAllDatatable()
        {
            // The DataTable keeps the database values as they are, DBNull included, because it
            // does not pass through GetByReaderRow.
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_DEC_TipoRitenuta");
            return dt;
        }

        /// <summary>
        /// Esegue la query costituita dalla semplice select della tabella senza WHERE e restituisce un dataTable.
        /// </summary>		
        /// <returns></returns>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            // VerificaOrdinamento runs before the query text is built, so a rejected order throws
            // ArgumentException without reaching the database.
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_DEC_TipoRitenuta ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            return dt;
        }
        /// <summary>
        /// A partire da un comando Sql restituisce una collection di oggetti.
        /// </summary>
        /// <returns></returns>
        public static FE_DEC_TipoRitenuta_Collection GetByDataReader(SqlCommand cmd)
        {
            // Opens its own connection for each call and always closes and disposes it in the
            // finally block, so the caller's command must not carry a connection or transaction it
            // expects to keep.
            FE_DEC_TipoRitenuta_Collection collection = new FE_DEC_TipoRitenuta_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader dr = null;
            cmd.Connection = cn;
            // The connection opens before the try block, so an open failure reaches the caller as
            // the original SqlException, not rewrapped.
            cn.Open();

            bool primaRow = true;
            try
            {
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // The total row count is read only from the first row, because a paged query
                    // repeats the same total on every row.
                    if (primaRow)
                    {
                        primaRow = false;
                        // Plain queries have no totaleRigheQuery column, so the lookup fails and
                        // is swallowed here, leaving TotaleRighePerPaginazione at 0.
                        try
                        {
                            // A total of another type, for example bigint, fails this cast and is
                            // also swallowed, leaving 0.
                            collection.TotaleRighePerPaginazione = (int)dr["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    // Every row becomes a new object already marked as existing.
                    collection.Add(GetByReaderRow(dr));
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Both catch blocks rewrap the error in a plain Exception with the same message,
                // so callers cannot catch SqlException directly and must inspect InnerException
                // instead.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // The reader is closed before the connection it uses.
                if (dr != null && !dr.IsClosed) dr.Close();
                cn.Close();
                cn.Dispose();
            }
            return collection;
        }

        /// <summary>
        /// Carica un oggetto costruendo la Query con la PreparedStatement
        /// </summary>
        public static FE_DEC_TipoRitenuta GetByPk(Object par_Codice)
        {
            // Filters on the key through the query builder; returns the first match, or null when
            // no row has this code.
            FE_DEC_TipoRitenuta_Query qry = new FE_DEC_TipoRitenuta_Query();
            qry.AddWhereUguale("Codice", par_Codice);
            FE_DEC_TipoRitenuta_Collection coll = qry.GetCollection();
            if (coll.Count > 0)
                return coll[0];
            else
                return null;
        }
        #endregion

        #region Metodi publici di modifica dati.

        /// <summary>
        /// Both insert and update bind every column, so the parameter names here must match those
        /// used in both command texts; a null field is sent as DBNull.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter parameter;

            // Null is sent as DBNull, but an empty string is bound as an empty string, so the two
            // stay distinct in the table.
            if (_Codice == null)
                parameter = new SqlParameter("@Codice", System.DBNull.Value);
            else
                parameter = new SqlParameter("@Codice", _Codice);
            // Setting SqlDbType after construction overrides the NVarChar type a string value
            // would otherwise infer.
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter);

            if (_Descrizione == null)
                parameter = new SqlParameter("@Descrizione", System.DBNull.Value);
            else
                parameter = new SqlParameter("@Descrizione", _Descrizione);
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter);

        }

        /// <summary>
        /// Crea una stringa SqlCommand in grado di inserire il record nel database.
        /// Da utilizzare se si vogliono accodare più comandi da eseguire come transazione.
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            // The length check runs before the parameters are built, so an oversized value throws
            // before any command exists.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);

            #region query
            cmd.CommandText = "INSERT INTO FE_DEC_TipoRitenuta(Codice, Descrizione) VALUES (@Codice, @Descrizione)";
            #endregion query
            return cmd;
        }

        /// <summary>
        /// Inserisce un record nel database.
        /// </summary>
        public int Insert()
        {
            // Nothing here clears IsNew, so calling Save again after a successful insert tries a
            // second insert.
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }


        /// <summary>
        /// Crea una stringa SqlCommand in grado di aggiornare il record nel database.
        /// Da utilizzare se si vogliono accodare più comandi da eseguire come transazione.
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);

            #region query
            // Only Descrizione is written; Codice is the key, so changing it on an existing object
            // updates whichever row has the new code, or none.
            cmd.CommandText = "UPDATE FE_DEC_TipoRitenuta SET Descrizione = @Descrizione WHERE Codice = @Codice";
            #endregion query

            return cmd;
        }

        /// <summary>
        /// Aggiorna un record nel database.
        /// </summary>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// Crea una stringa SqlCommand in grado di cancellare il record nel database.
        /// Da utilizzare se si vogliono accodare più comandi da eseguire come transazione.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            // Delete skips Verifica because it only binds the key to a WHERE clause.
            SqlCommand cmd = new SqlCommand();

            SqlParameter parameter;

            if (_Codice == null)
                parameter = new SqlParameter("@Codice", System.DBNull.Value);
            else
                parameter = new SqlParameter("@Codice", _Codice);
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter);

            // DELETE without FROM is valid T-SQL and deletes from the named table.
            cmd.CommandText = "DELETE FE_DEC_TipoRitenuta WHERE Codice = @Codice";
            return cmd;
        }

        /// <summary>
        /// Elimina un record nel database.
        /// </summary>
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// Richiama o il metodo <see cref="Insert()"/>  o il metodo <see cref="Update()"/> a seconda del valore della proprietà <see cref="IsNew"/>
        /// </summary>
        public void Save()
        {
            // Save relies on IsNew alone: an object built with new but already present in the
            // table will attempt an insert, and one read from the table will always update.
            if (IsNew)
                Insert();
            else
                Update();
        }

        /// <summary>
        /// Richieda o il metodo <see cref="GetInsertCommand()"/>  o il metodo <see cref="GetUpdateCommand()"/> a seconda del valore della proprietà <see cref="IsNew"/>
        /// </summary>
        /// <returns></returns>
        public SqlCommand GetSaveCommand()
        {
            // The command carries no connection, so the caller attaches the connection and
            // transaction before running it. IsNew is not changed afterwards.
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        #endregion

        #region Metodi Privati
        /// <summary>
        /// Verifica la lunghezza dei campi testo e se almeno uno eccede la lunghezza consentita scatena una eccezione con messaggio relativo al campo,
        /// Da pushare prima di ogni comando sql insert e update dato che entrambi fanno riferimento alla funzione <see cref="AddParameters(SqlCommand cmd)"/>.
        /// </summary>
        private void Verifica()
        {
            // A null or empty value skips the check, so only length is enforced here, not
            // presence. For example, a 5-character Codice throws, while 4 passes.
            if (!string.IsNullOrEmpty(_Codice) && _Codice.Length > 4)
                throw new System.Exception("Campo Codice: la lunghezza eccede i 4 caratteri consentiti");
            // This limit must match GetLength. For example, a 101-character Descrizione throws
            // while 100 passes.
            if (!string.IsNullOrEmpty(_Descrizione) && _Descrizione.Length > 100)
                throw new System.Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");
        }

        /// <summary>
        /// Ammette nell'ordinamento solo nomi di colonne, spazi, virgole, punti e parentesi quadre.
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // Allows word characters, whitespace, commas, dots and square brackets, enough for
            // lists like "[Codice] DESC, Descrizione"; anything else throws ArgumentException.
            if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]+$"))
                throw new System.ArgumentException("Ordinamento non valido: " + ColsOrder);
            // A null or empty value is returned unchanged.
            return ColsOrder;
        }
        #endregion

        #region Metodi Statici.
        /// <summary>
        /// Returns the maximum length that Verifica enforces for a text column, or -1 for a name
        /// that has no limit here, including unknown names.
        /// </summary>
        public static int GetLength(string campo)
        {
            // The match is case-sensitive, so "codice" returns -1 like any unknown name.
            switch (campo)
            {
                case "Codice":
                    return 4;
                case "Descrizione":
                    return 100;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Struttura di nomi di colonne utile per eseguire Query con l'utilizzo delle colonne.
        /// Struttura la scrittura ed evita errore di battitura.
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// These names must match the columns read in GetByReaderRow and registered in
            /// FE_DEC_TipoRitenuta_Query.
            /// </summary>
            public const string Codice = "Codice";
            public const string Descrizione = "Descrizione";
        }
        #endregion
    }

    /// <summary>
    /// Classe di collection di oggetti FE_DEC_TipoRitenuta.
    /// </summary>
    [Serializable]
    public class FE_DEC_TipoRitenuta_Collection : System.Collections.Generic.List<FE_DEC_TipoRitenuta>
    {
        /// <summary>
        /// Totale dei record trovati dalla query su database, non il totale delle righe restituite.
        /// Utile per sistemi di paginazione.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        /// <summary>
        /// TotaleRighePerPaginazione starts at 0 and is set only by GetByDataReader.
        /// </summary>
        public FE_DEC_TipoRitenuta_Collection()
        { }
        /// <summary>
        /// Totale dei record trovati dalla query su database, non il totale delle righe restituite.
        /// Utile per sistemi di paginazione.
        /// </summary>
        public int TotaleRighePerPaginazione { get { return _totaleRighePerPaginazione; } set { _totaleRighePerPaginazione = value; } }

    }

    /// <summary>
    /// Classe di query FE_DEC_TipoRitenuta.
    /// </summary>
    public class FE_DEC_TipoRitenuta_Query : EntityQuery
    {
        /// <summary>
        /// Inizializza le stringhe di query.
        /// </summary>
        public FE_DEC_TipoRitenuta_Query()
        {
            #region campi query
            // The table is wrapped in a derived table with the same alias, so that outer filters
            // and paging can refer to its columns by their plain names.
            select = "SELECT * FROM (SELECT * FROM FE_DEC_TipoRitenuta) AS FE_DEC_TipoRitenuta";
            // TOP 1 is applied inside the derived table, so any outer condition is checked against
            // that single row only.
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_DEC_TipoRitenuta) AS FE_DEC_TipoRitenuta";
            // Maps each column to the SQL type used when binding filter values; it must match the
            // types set in AddParameters.
            EntityQuery_ColumnSqlDbType ecsdt = new EntityQuery_ColumnSqlDbType();
            ecsdt.Add("Codice", System.Data.SqlDbType.VarChar);
            ecsdt.Add("Descrizione", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype = ecsdt;
            #endregion campi query
        }
        /// <summary>
        /// Restituisce una collection di oggetti mediante la query costruita con le proprietà.
        /// </summary>
        public FE_DEC_TipoRitenuta_Collection GetCollection()
        {
            // GetByDataReader replaces the command's connection with its own and closes it
            // afterwards.
            return FE_DEC_TipoRitenuta.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Restituisce una collection di oggetti mediante la query costruita con le proprietà e ne restituisce i record con paginazione.
        /// <param name="numPagina">
        ///  Un oggetto numerico che identifica pagina corrente partendo da 0, se specificato a NULL disattiva la query con paginazione.
        /// </param>
        /// <param name="dimPagina">
        /// Un oggetto numerico identifica il limite di righe per pagina.
        /// </param>
        /// <param name="ordineGriglia">
        /// Stringa relativa alla colonna per ordinarei dati che si desiderano (codiceColonna + " DESC" oppure codiceColonna + " ASC").
        /// </param>
        /// </summary>
        public FE_DEC_TipoRitenuta_Collection GetCollectionPaged (int? numPagina, int dimPagina, string ordineGriglia)
        {
            // numPagina is zero-based, and a null numPagina turns paging off.
            return FE_DEC_TipoRitenuta.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
