using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
    /// <summary>
    /// class di validazione per la Entity DirittiGruppi_Temp
    /// </summary>
    public class DirittiGruppi_Temp_Validation
    {
    }
    /// <summary>
    /// Classe entita per la tabella DirittiGruppi_Temp
    /// </summary>
    public class DirittiGruppi_Temp:EntityGeneric
    {
        #region campi
        /// <summary>
        /// instid, CodGruppo, Tipo and Codice form the key matched by GetByPk, Update and Delete.
        /// The other four fields are the only ones Update writes.
        /// </summary>
        private int? _instid;
        private string _CodGruppo;
        private string _Tipo;
        private int? _Codice;
        private string _Descrizione;
        private string _Lettura;
        private string _Scrittura;
        private string _CopiaFile;
        /// <summary>
        /// True for objects built with new and false for rows read by GetByReaderRow. Save uses it
        /// to choose INSERT or UPDATE.
        /// </summary>
        private bool _IsNew;
        #endregion

        #region proprieta
        /// <summary>
        /// Proprietà che rappresenta il campo instid di tipo Int
        /// </summary>
        public int? instid
        {
            get
            {
                return _instid;
            }
            set
            {
                _instid = value;
            }
        }
        /// <summary>
        /// Proprietà che rappresenta il campo CodGruppo di tipo VarChar
        /// </summary>
        public string CodGruppo
        {
            get
            {
                return _CodGruppo;
            }
            set
            {
                _CodGruppo = value;
            }
        }
        /// <summary>
        /// Proprietà che rappresenta il campo Tipo di tipo VarChar
        /// </summary>
        public string Tipo
        {
            get
            {
                return _Tipo;
            }
            set
            {
                _Tipo = value;
            }
        }
        /// <summary>
        /// Proprietà che rappresenta il campo Codice di tipo Int
        /// </summary>
        public int? Codice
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
        /// <summary>
        /// Proprietà che rappresenta il campo Descrizione di tipo VarChar
        /// </summary>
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
        /// <summary>
        /// Proprietà che rappresenta il campo Lettura di tipo VarChar
        /// </summary>
        public string Lettura
        {
            get
            {
                return _Lettura;
            }
            set
            {
                _Lettura = value;
            }
        }
        /// <summary>
        /// Proprietà che rappresenta il campo Scrittura di tipo VarChar
        /// </summary>
        public string Scrittura
        {
            get
            {
                return _Scrittura;
            }
            set
            {
                _Scrittura = value;
            }
        }
        /// <summary>
        /// Proprietà che rappresenta il campo CopiaFile di tipo VarChar
        /// </summary>
        public string CopiaFile
        {
            get
            {
                return _CopiaFile;
            }
            set
            {
                _CopiaFile = value;
            }
        }
        /// <summary>
        /// Proprieta di utilità che rappresenta il valore del campo instid che non torna mai null.
        /// </summary>
        public int NN_instid
        {
            get
            {
                // A null _instid boxes to null, and Convert.ToInt32 returns 0 for it. So a missing
                // value and a stored 0 both read as 0, while 7 reads as 7.
                try { return Convert.ToInt32(_instid); }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Proprieta di utilità che rappresenta il valore del campo Codice che non torna mai null.
        /// </summary>
        public int NN_Codice
        {
            get
            {
                // Same as NN_instid: a null Codice reads as 0.
                try { return Convert.ToInt32(_Codice); }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Indica se questa classe è stata inizializzata con dati provenienti dal DB o se con dati di inzializzazione
        /// </summary>
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion
        #region costruttore
        public DirittiGruppi_Temp()
        {
            // New objects start with Descrizione empty and the three flags at "S". The key fields
            // stay null until set.
            _IsNew = true;
            _Descrizione = "";
            _Lettura = "S";
            _Scrittura = "S";
            _CopiaFile = "S";
        }
        #endregion
        #region metodi di classe

        /// <summary>
        /// Restituisce una classe popolata da un SqlDataReader, considerando la riga corrente.
        /// Da usare dopo un .Read()
        /// </summary>
        private static DirittiGruppi_Temp GetByReaderRow(SqlDataReader rd)
        {
            // Starts from the constructor defaults, and DBNull columns are skipped. So a NULL flag
            // reads back as "S" and a NULL Descrizione as an empty string. Columns are read by
            // name, so the reader must return all eight; a missing one throws
            // IndexOutOfRangeException.
            DirittiGruppi_Temp entity = new DirittiGruppi_Temp();
            if (rd["instid"] != System.DBNull.Value) entity.instid = Convert.ToInt32(rd["instid"]);
            if (rd["CodGruppo"] != System.DBNull.Value) entity.CodGruppo = Convert.ToString(rd["CodGruppo"]);
            if (rd["Tipo"] != System.DBNull.Value) entity.Tipo = Convert.ToString(rd["Tipo"]);
            if (rd["Codice"] != System.DBNull.Value) entity.Codice = Convert.ToInt32(rd["Codice"]);
            if (rd["Descrizione"] != System.DBNull.Value) entity.Descrizione = Convert.ToString(rd["Descrizione"]);
            if (rd["Lettura"] != System.DBNull.Value) entity.Lettura = Convert.ToString(rd["Lettura"]);
            if (rd["Scrittura"] != System.DBNull.Value) entity.Scrittura = Convert.ToString(rd["Scrittura"]);
            if (rd["CopiaFile"] != System.DBNull.Value) entity.CopiaFile = Convert.ToString(rd["CopiaFile"]);
            // Marks the object as read from the database, so Save issues an UPDATE for it.
            entity.IsNew = false;
            return entity;
        }

        /// <summary>
        /// Carica la classe con tutti i dati presi da tutte le righe del database
        /// </summary>
        public static DirittiGruppi_Temp_Collection GetAllCollection()
        {
            // This text has no totaleRigheQuery column, so TotaleRighePerPaginazione stays 0 on
            // the result.
            return GetByDataReader(new SqlCommand("SELECT * FROM DirittiGruppi_Temp "));
        }

        /// <summary>
        /// Carica la classe con tutti i dati presi da tutte le righe del database
        /// Con ordinamento sintassi String corretta es : "colonna,colonna DESC"
        /// </summary>
        public static DirittiGruppi_Temp_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder is pasted into the SQL text, so it is checked first. Callers must pass a
            // non-empty list: null and empty pass the check but leave nothing after ORDER BY, and
            // the server rejects the statement.
            VerificaOrdinamento(ColsOrder);
            return GetByDataReader(new SqlCommand("SELECT * FROM DirittiGruppi_Temp ORDER BY " + ColsOrder + " "));
        }

        /// <summary>
        /// Carica la classe con tutti i dati presi da tutte le righe del database
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            return TnetSql.ExecuteReader("SELECT * FROM DirittiGruppi_Temp");
        }

        /// <summary>
        /// Carica la classe con tutti i dati presi da tutte le righe del database
        /// Con ordinamento sintassi String corretta es : "colonna,colonna DESC"
        /// </summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            // Same check as GetAllCollection_Ord, made before the text is concatenated.
            VerificaOrdinamento(ColsOrder);
            return TnetSql.ExecuteReader("SELECT * FROM DirittiGruppi_Temp ORDER BY " + ColsOrder + " ");
        }

        /// <summary>
        /// Ammette nell'ordinamento solo nomi di colonna, virgole, spazi, punti e parentesi quadre
        /// </summary>
        private static void VerificaOrdinamento(string ColsOrder)
        {
            // The pattern allows a comma-separated list of column names, each optionally qualified
            // with dots or wrapped in square brackets and followed by ASC or DESC. It also accepts
            // the empty string. "CodGruppo, Codice DESC" passes; any other word, quote, semicolon,
            // dash or parenthesis throws.
            string nome = @"(\[[A-Za-z0-9_\s]+\]|[A-Za-z0-9_]+)(\.(\[[A-Za-z0-9_\s]+\]|[A-Za-z0-9_]+))*";
            string voce = nome + @"(\s+(ASC|DESC))?";
            if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^\s*(" + voce + @"(\s*,\s*" + voce + @")*)?\s*$", RegexOptions.IgnoreCase))
                throw (new Exception("Ordinamento non valido"));
        }

        /// <summary>
        /// Ottiene una collection di oggetti <see cref="DirittiGruppi_Temp"/> dal Database.
        /// </summary>
        public static DirittiGruppi_Temp_Collection GetByDataReader(SqlCommand cmd)
        {
            // Reads every row into the collection. An empty result gives an empty collection with
            // a total of 0.
            DirittiGruppi_Temp_Collection coll = new DirittiGruppi_Temp_Collection();
            SqlConnection sqlCn = new SqlConnection(TnetSql.ConnectionString);
            SqlDataReader rd = null;
            // The command always runs on a new connection from TnetSql.ConnectionString, replacing
            // any connection already set on cmd. Once the try is entered, the connection is closed
            // and disposed in finally on every path.
            cmd.Connection = sqlCn;
            sqlCn.Open();
            // The total is taken once, from the first row only. If the column is missing, DBNull
            // or not an int, the lookup or cast throws and the empty catch leaves the total at 0.
            bool first = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (first)
                    {
                        first = false;
                        try
                        {
                            coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    coll.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // Every error, SqlException included, is rethrown as a plain Exception with the
                // same message and the original as InnerException. Callers that need the SQL error
                // number must read InnerException.
                throw (new Exception(ex.Message, ex));
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message, ex));
            }
            finally
            {
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                sqlCn.Close();
                sqlCn.Dispose();
            }
            return coll;
        }

        /// <summary>
        /// All four key values are matched. Returns the first row found, or null when none matches.
        /// </summary>
        public static DirittiGruppi_Temp GetByPk(object par_instid, object par_CodGruppo, object par_Tipo, object par_Codice)
        { DirittiGruppi_Temp_Query Qel = new DirittiGruppi_Temp_Query(); Qel.AddWhereUguale("instid", par_instid); Qel.AddWhereUguale("CodGruppo", par_CodGruppo); Qel.AddWhereUguale("Tipo", par_Tipo); Qel.AddWhereUguale("Codice", par_Codice); DirittiGruppi_Temp_Collection coll = Qel.GetCollection(); if (coll.Count > 0) { return coll[0]; } else { return null; } }

        /// <summary>
        /// Inizializza i parametri del comando di SqlCommand affinché questo effettui le operazioni
        /// di INSERT, DELETE e UPDATE
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            // Null fields are sent as DBNull with an explicit SqlDbType, so the parameter type
            // never depends on the value. The same eight parameters serve both INSERT and UPDATE.
            SqlParameter paraminstid;if (_instid == null) { paraminstid= new SqlParameter("@instid", DBNull.Value);} else { paraminstid = new SqlParameter("@instid", _instid);} paraminstid.SqlDbType = SqlDbType.Int; cmd.Parameters.Add(paraminstid); SqlParameter paramCodGruppo;if (_CodGruppo == null) { paramCodGruppo= new SqlParameter("@CodGruppo", DBNull.Value);} else { paramCodGruppo = new SqlParameter("@CodGruppo", _CodGruppo);} paramCodGruppo.SqlDbType = SqlDbType.VarChar; cmd.Parameters.Add(paramCodGruppo); SqlParameter paramTipo;if (_Tipo == null) { paramTipo= new SqlParameter("@Tipo", DBNull.Value);} else { paramTipo = new SqlParameter("@Tipo", _Tipo);} paramTipo.SqlDbType = SqlDbType.VarChar; cmd.Parameters.Add(paramTipo); SqlParameter paramCodice;if (_Codice == null) { paramCodice= new SqlParameter("@Codice", DBNull.Value);} else { paramCodice = new SqlParameter("@Codice", _Codice);} paramCodice.SqlDbType = SqlDbType.Int; cmd.Parameters.Add(paramCodice); SqlParameter paramDescrizione;if (_Descrizione == null) { paramDescrizione= new SqlParameter("@Descrizione", DBNull.Value);} else { paramDescrizione = new SqlParameter("@Descrizione", _Descrizione);} paramDescrizione.SqlDbType = SqlDbType.VarChar; cmd.Parameters.Add(paramDescrizione); SqlParameter paramLettura;if (_Lettura == null) { paramLettura= new SqlParameter("@Lettura", DBNull.Value);} else { paramLettura = new SqlParameter("@Lettura", _Lettura);} paramLettura.SqlDbType = SqlDbType.VarChar; cmd.Parameters.Add(paramLettura); SqlParameter paramScrittura;if (_Scrittura == null) { paramScrittura= new SqlParameter("@Scrittura", DBNull.Value);} else { paramScrittura = new SqlParameter("@Scrittura", _Scrittura);} paramScrittura.SqlDbType = SqlDbType.VarChar; cmd.Parameters.Add(paramScrittura); SqlParameter paramCopiaFile;if (_CopiaFile == null) { paramCopiaFile= new SqlParameter("@CopiaFile", DBNull.Value);} else { paramCopiaFile = new SqlParameter("@CopiaFile", _CopiaFile);} paramCopiaFile.SqlDbType = SqlDbType.VarChar; cmd.Parameters.Add(paramCopiaFile); 
        }
        #endregion

        /// <summary>
        /// Restituisce il comando di INSERT
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            // Length limits are checked before the command is built, so an over-long value fails
            // here with the field name instead of at the server.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
        // All eight columns are written, and null fields go in as NULL.
        cmd.CommandText = "INSERT INTO DirittiGruppi_Temp(instid, CodGruppo, Tipo, Codice, Descrizione, Lettura, Scrittura, CopiaFile) VALUES (@instid, @CodGruppo, @Tipo, @Codice, @Descrizione, @Lettura, @Scrittura, @CopiaFile)";
            return cmd;
        }

        /// <summary>
        /// Esegue il comando di INSERT
        /// </summary>
        public int Insert()
        {
            return TnetSql.ExecuteNonQuery(GetInsertCommand());
        }

        /// <summary>
        /// Restituisce il comando di UPDATE
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Only the four non-key columns are written. The key fields pick the row, so changing
            // one on the object and calling Update targets a different row rather than changing
            // this one. Under default ANSI_NULLS a null key field matches no row.
            cmd.CommandText = "UPDATE DirittiGruppi_Temp SET Descrizione = @Descrizione,Lettura = @Lettura,Scrittura = @Scrittura,CopiaFile = @CopiaFile WHERE instid = @instid AND CodGruppo = @CodGruppo AND Tipo = @Tipo AND Codice = @Codice";
            return cmd;
        }

        /// <summary>
        /// Esegue il comando di UPDATE
        /// </summary>
        public int Update()
        {
            // Returns the rows affected, which is 0 when no row matches the key.
            return TnetSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// Restituisce il comando di DELETE
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            // No Verifica here: only the key is sent, and it is not length-checked.
            SqlCommand cmd = new SqlCommand();
            
            SqlParameter paraminstid;if (_instid == null) { paraminstid= new SqlParameter("@instid", DBNull.Value);} else { paraminstid = new SqlParameter("@instid", _instid);} paraminstid.SqlDbType = SqlDbType.Int; cmd.Parameters.Add(paraminstid); SqlParameter paramCodGruppo;if (_CodGruppo == null) { paramCodGruppo= new SqlParameter("@CodGruppo", DBNull.Value);} else { paramCodGruppo = new SqlParameter("@CodGruppo", _CodGruppo);} paramCodGruppo.SqlDbType = SqlDbType.VarChar; cmd.Parameters.Add(paramCodGruppo); SqlParameter paramTipo;if (_Tipo == null) { paramTipo= new SqlParameter("@Tipo", DBNull.Value);} else { paramTipo = new SqlParameter("@Tipo", _Tipo);} paramTipo.SqlDbType = SqlDbType.VarChar; cmd.Parameters.Add(paramTipo); SqlParameter paramCodice;if (_Codice == null) { paramCodice= new SqlParameter("@Codice", DBNull.Value);} else { paramCodice = new SqlParameter("@Codice", _Codice);} paramCodice.SqlDbType = SqlDbType.Int; cmd.Parameters.Add(paramCodice); 
            // Same key matching as UPDATE: a null key field matches no row, and 0 is returned.
            cmd.CommandText = "DELETE DirittiGruppi_Temp WHERE instid = @instid AND CodGruppo = @CodGruppo AND Tipo = @Tipo AND Codice = @Codice";
            return cmd;
        }

        /// <summary>
        /// Esegue il comando di DELETE
        /// </summary>
        public int Delete()
        {
            return TnetSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// Esegue il comando di INSERT oppure di UPDATE, a seconda dello stato IsNew
        /// </summary>
        public void Save()
        {
            // IsNew is cleared after inserting, so calling it twice on a new object issues an
            // INSERT and then an UPDATE. The affected-row count is discarded.
            if (IsNew) { Insert(); IsNew = false; } else Update();
        }

        /// <summary>
        /// Restituisce il comando di INSERT oppure di UPDATE, a seconda dello stato IsNew
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            // Builds the command without running it, using the same IsNew rule as Save.
            if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
        }

        private void Verifica()
        {
            // Null and empty values skip the check. Limits are CodGruppo 50, Tipo 1, Descrizione
            // 255 and 1 for each flag; instid and Codice are not checked. The first field over its
            // limit throws, for example Tipo "AB".
            if (!string.IsNullOrEmpty(_CodGruppo))
                if (_CodGruppo.Length > 50)
                    throw (new Exception("Campo CodGruppo: la lunghezza eccede i 50 caratteri consentiti"));
            if (!string.IsNullOrEmpty(_Tipo))
                if (_Tipo.Length > 1)
                    throw (new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti"));
            if (!string.IsNullOrEmpty(_Descrizione))
                if (_Descrizione.Length > 255)
                    throw (new Exception("Campo Descrizione: la lunghezza eccede i 255 caratteri consentiti"));
            if (!string.IsNullOrEmpty(_Lettura))
                if (_Lettura.Length > 1)
                    throw (new Exception("Campo Lettura: la lunghezza eccede i 1 caratteri consentiti"));
            if (!string.IsNullOrEmpty(_Scrittura))
                if (_Scrittura.Length > 1)
                    throw (new Exception("Campo Scrittura: la lunghezza eccede i 1 caratteri consentiti"));
            if (!string.IsNullOrEmpty(_CopiaFile))
                if (_CopiaFile.Length > 1)
                    throw (new Exception("Campo CopiaFile: la lunghezza eccede i 1 caratteri consentiti"));
        }

        /// <summary> Rappresenta l'insieme delle colonne della tabella DirittiGruppi_Temp </summary>
        public struct Columns
        {
            /// <summary>
            /// These names must match the table columns. They are the same strings read in
            /// GetByReaderRow and used in GetByPk.
            /// </summary>
            public const string instid = "instid";
            public const string CodGruppo = "CodGruppo";
            public const string Tipo = "Tipo";
            public const string Codice = "Codice";
            public const string Descrizione = "Descrizione";
            public const string Lettura = "Lettura";
            public const string Scrittura = "Scrittura";
            public const string CopiaFile = "CopiaFile";
        }
    }

    #region DirittiGruppi_Temp_Collection
    /// <summary>
    /// Rappresenta una collezione di oggetti della Classe Entita <see cref="DirittiGruppi_Temp"/>
    /// </summary>
    [Serializable]
    public class DirittiGruppi_Temp_Collection: System.Collections.Generic.List<DirittiGruppi_Temp>
    {
        #region costruttore
        public DirittiGruppi_Temp_Collection() : base()
        {
        }
        #endregion
        #region properties

        /// <summary>
        /// GetByDataReader sets this from the totaleRigheQuery column of the first row. It stays 0
        /// when that column is absent or the result is empty.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Totale delle righe (pagine) di una lettura paginata 
        /// idonea ad alimentare una gridview ad esempio
        /// </summary>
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
        #endregion
    }
    #endregion

    #region DirittiGruppi_Temp_Query
    /// <summary>
    /// Classe di interrogazione per oggetti <see cref="DirittiGruppi_Temp_Collection"/>
    /// </summary>
    public class DirittiGruppi_Temp_Query : EntityQuery
    {
        #region costruttori
        /// <summary>
        /// Crea una istanza di questo oggetto query
        /// </summary>
        public DirittiGruppi_Temp_Query()
            : base()
        {
            // Wraps the table in a derived table aliased DirittiGruppi_Temp, as the other query
            // classes do.
            this.select = "SELECT * FROM (SELECT * FROM DirittiGruppi_Temp) AS DirittiGruppi_Temp";
            this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM DirittiGruppi_Temp) AS DirittiGruppi_Temp";
            EntityQuery_ColumnSqlDbType schemaColonne = new EntityQuery_ColumnSqlDbType();
            // Types must agree with AddParameters: instid and Codice are Int, and the rest are
            // VarChar.
            schemaColonne.Add("instid", SqlDbType.Int);
            schemaColonne.Add("CodGruppo", SqlDbType.VarChar);
            schemaColonne.Add("Tipo", SqlDbType.VarChar);
            schemaColonne.Add("Codice", SqlDbType.Int);
            schemaColonne.Add("Descrizione", SqlDbType.VarChar);
            schemaColonne.Add("Lettura", SqlDbType.VarChar);
            schemaColonne.Add("Scrittura", SqlDbType.VarChar);
            schemaColonne.Add("CopiaFile", SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype = schemaColonne;
        }
        #endregion
        #region public methods
        /// <summary>
        /// Ottiene una collection di oggetti <see cref="DirittiGruppi_Temp"/> dal Database.
        /// </summary>
        public DirittiGruppi_Temp_Collection GetCollection()
        {
            return DirittiGruppi_Temp.GetByDataReader(GetSqlCommand());
        }
        /// <summary>
        /// Ottiene una collection di oggetti <see cref="DirittiGruppi_Temp"/> dal Database,
        /// istanziando quegli oggetti che appartengono alla pagina
        /// restituita da una griglia.
        /// </summary>
        public DirittiGruppi_Temp_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // numPagina is nullable and ordineGriglia is passed unchanged to the base query. The
            // paging total reaches the collection only if the paged text returns a
            // totaleRigheQuery column.
            return DirittiGruppi_Temp.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
        #endregion
    }
    #endregion
}
