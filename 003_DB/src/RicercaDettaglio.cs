/*
 * Maps rows of the RicercaDettaglio table, keyed by the pair IdProgressivo and IdTestataRicerca,
 * to objects with seven further text fields. Lookups by key or by IdTestataRicerca go through
 * RicercaDettaglio_Query. The unfiltered reads send fixed SELECT text to GetByDataReader, which
 * opens its own connection and turns each row into an object with GetByReaderRow, or to
 * BranotorSql.ExecuteReader for a DataTable. Writes run Verifica for lengths, bind all nine fields
 * with AddParameters and execute through BranotorSql.ExecuteNonQuery. IsNew is set by the
 * constructor and cleared on load, and it routes Save to INSERT or UPDATE.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    public class RicercaDettaglio : EntityGeneric
    {
        /// <summary>
        /// These constants feed query filters, while GetByReaderRow and the SQL strings spell the
        /// same names literally, so renaming a column means editing all of them.
        /// </summary>
        public struct Columns
        {
            public const string IdProgressivo = "IdProgressivo";
            public const string IdTestataRicerca = "IdTestataRicerca";
            public const string Tipo = "Tipo";
            public const string NomeMetadato = "NomeMetadato";
            public const string ElencoCategorie = "ElencoCategorie";
            public const string NomeCampoSistema = "NomeCampoSistema";
            public const string Operatore = "Operatore";
            public const string ValoreRicerca1 = "ValoreRicerca1";
            public const string ValoreRicerca2 = "ValoreRicerca2";
        }


        #region ENTITY GET
        /// <summary>
        /// Unlike GetByPk, this does not pick a single row or turn no match into null; it returns
        /// the query's collection for that IdTestataRicerca as it is.
        /// </summary>
        public static RicercaDettaglio_Collection GetByIdTestataRicerca(object par_IdTestataRicerca)
        {
            RicercaDettaglio_Query query = new DB.RicercaDettaglio_Query();
            
                query.AddWhereUguale(RicercaDettaglio.Columns.IdTestataRicerca, par_IdTestataRicerca);
            
            RicercaDettaglio_Collection _coll = query.GetCollection();
            return _coll;
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Both key parts are nullable ints, and AddParameters and GetDeleteCommand send a null one
        /// as DBNull.
        /// </summary>
        private int? _IdProgressivo;
        
        private int? _IdTestataRicerca;
        
        private string _Tipo;
        
        private string _NomeMetadato;
        
        private string _ElencoCategorie;
        
        private string _NomeCampoSistema;
        
        private string _Operatore;
        
        private string _ValoreRicerca1;
        
        private string _ValoreRicerca2;
        

        public int? IdProgressivo
        {
            get
            {
                return _IdProgressivo;
            }
            set
            {
                _IdProgressivo = value;
            }
        }

        public int? IdTestataRicerca
        {
            get
            {
                return _IdTestataRicerca;
            }
            set
            {
                _IdTestataRicerca = value;
            }
        }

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

        public string NomeMetadato
        {
            get
            {
                return _NomeMetadato;
            }
            set
            {
                _NomeMetadato = value;
            }
        }

        public string ElencoCategorie
        {
            get
            {
                return _ElencoCategorie;
            }
            set
            {
                _ElencoCategorie = value;
            }
        }

        public string NomeCampoSistema
        {
            get
            {
                return _NomeCampoSistema;
            }
            set
            {
                _NomeCampoSistema = value;
            }
        }

        public string Operatore
        {
            get
            {
                return _Operatore;
            }
            set
            {
                _Operatore = value;
            }
        }

        public string ValoreRicerca1
        {
            get
            {
                return _ValoreRicerca1;
            }
            set
            {
                _ValoreRicerca1 = value;
            }
        }

        public string ValoreRicerca2
        {
            get
            {
                return _ValoreRicerca2;
            }
            set
            {
                _ValoreRicerca2 = value;
            }
        }

        /// <summary>
        /// Proprietà di sola lettura che restituisce il valore della colonna IdProgressivo della tabella o vista RicercaDettaglio nel caso questo sia NULL restituisce 0
        /// </summary>
        public int NN_IdProgressivo
        {
            // Convert.ToInt32 receives the nullable value boxed as an object, and a null object
            // converts to 0, so an unset IdProgressivo reads as 0; a stored 0 and a null look the
            // same here.
            get
            {
                try
                {
                    return Convert.ToInt32(this._IdProgressivo);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Proprietà di sola lettura che restituisce il valore della colonna IdTestataRicerca della tabella o vista RicercaDettaglio nel caso questo sia NULL restituisce 0
        /// </summary>
        public int NN_IdTestataRicerca
        {
            get
            {
                try
                {
                    return Convert.ToInt32(this._IdTestataRicerca);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Insert does not reset this flag, so after inserting a new object the caller must set it
        /// to false before a later Save can run as an update.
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
        /// <summary>
        /// Only IsNew is set here; every field, both key parts included, starts null and is sent as
        /// DBNull unless filled before Insert.
        /// </summary>
        public RicercaDettaglio()
        {
            _IsNew = true;
        }
        #endregion

        // Metodi Generati
        #region SELECT
        #region GENERICI
        private static RicercaDettaglio GetByReaderRow(SqlDataReader rd)
        {
            // Each column is read by name, so the SELECT must return all nine. A missing column
            // throws, and GetByDataReader rewraps the exception; a DBNull column leaves the
            // property null.
            RicercaDettaglio EntRicercaDettaglio = new RicercaDettaglio();

            if (rd["IdProgressivo"] != DBNull.Value)
                EntRicercaDettaglio.IdProgressivo = Convert.ToInt32(rd["IdProgressivo"]);
            if (rd["IdTestataRicerca"] != DBNull.Value)
                EntRicercaDettaglio.IdTestataRicerca = Convert.ToInt32(rd["IdTestataRicerca"]);
            if (rd["Tipo"] != DBNull.Value)
                EntRicercaDettaglio.Tipo = Convert.ToString(rd["Tipo"]);
            if (rd["NomeMetadato"] != DBNull.Value)
                EntRicercaDettaglio.NomeMetadato = Convert.ToString(rd["NomeMetadato"]);
            if (rd["ElencoCategorie"] != DBNull.Value)
                EntRicercaDettaglio.ElencoCategorie = Convert.ToString(rd["ElencoCategorie"]);
            if (rd["NomeCampoSistema"] != DBNull.Value)
                EntRicercaDettaglio.NomeCampoSistema = Convert.ToString(rd["NomeCampoSistema"]);
            if (rd["Operatore"] != DBNull.Value)
                EntRicercaDettaglio.Operatore = Convert.ToString(rd["Operatore"]);
            if (rd["ValoreRicerca1"] != DBNull.Value)
                EntRicercaDettaglio.ValoreRicerca1 = Convert.ToString(rd["ValoreRicerca1"]);
            if (rd["ValoreRicerca2"] != DBNull.Value)
                EntRicercaDettaglio.ValoreRicerca2 = Convert.ToString(rd["ValoreRicerca2"]);
            
            // A loaded object is not new, so Save on it runs an UPDATE keyed on both IdProgressivo
            // and IdTestataRicerca.
            EntRicercaDettaglio.IsNew = false;
            return EntRicercaDettaglio;
        }

        /// <summary>
        /// Rimuove dall'ordinamento i caratteri non ammessi nei nomi di colonna
        /// </summary>
        private static string PulisciOrdinamento(string ColsOrder)
        {
            // Returns null for null input; otherwise it keeps only letters, digits, underscore,
            // comma, space, dot and square brackets, so "[Tipo] DESC, IdProgressivo--" becomes
            // "[Tipo] DESC, IdProgressivo".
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
        /// Metodo per il reperimento degli elementi su tabella RicercaDettaglio ordinati in base alla chiave primaria
        /// </summary>
        /// <returns>Collection di RicercaDettaglio</returns>
        public static RicercaDettaglio_Collection GetAllCollection()
        {
            // No ORDER BY clause is added, so the database chooses the row order.
            return GetByDataReader(new SqlCommand("SELECT * FROM RicercaDettaglio "));
        }

        /// <summary>
        /// Metodo per il reperimento degli elementi su tabella RicercaDettaglio ordinati in base all'input ColsOrder
        /// </summary>
        /// <returns>Collection di RicercaDettaglio</returns>
        public static RicercaDettaglio_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ColsOrder, once filtered, is appended after ORDER BY, so it must name
            // RicercaDettaglio columns, optionally with ASC or DESC and separated by commas.
            return GetByDataReader(new SqlCommand("SELECT * FROM RicercaDettaglio ORDER BY " + PulisciOrdinamento(ColsOrder) + " "));
        }

        #endregion

        #region GET ALL DATATABLE
        /// <summary>
        /// Metodo per il reperimento degli elementi su tabella RicercaDettaglio ordinati in base alla chiave primaria
        /// </summary>
        /// <returns>DataTable di RicercaDettaglio</returns>
        public static DataTable GetAllDatatable()
        {
            // Returns raw rows in a DataTable; no RicercaDettaglio objects are built and IsNew
            // plays no part.
            DataTable EntRicercaDettagliosTable = BranotorSql.ExecuteReader("SELECT * FROM RicercaDettaglio");
            return EntRicercaDettagliosTable;
        }

        /// <summary>
        /// Metodo per il reperimento degli elementi su tabella RicercaDettaglio ordinati in base all'input ColsOrder
        /// </summary>
        /// <returns>DataTable di RicercaDettaglio</returns>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable EntRicercaDettagliosTable = BranotorSql.ExecuteReader("SELECT * FROM RicercaDettaglio ORDER BY " + PulisciOrdinamento(ColsOrder) + " ");
            return EntRicercaDettagliosTable;
        }
        #endregion

        #region BYDATAREADER
        /// <summary>
        /// Executes cmd on a connection built here from BranotorSql.ConnectionString, overwriting
        /// any connection already on cmd, and returns one object per row in reader order.
        /// </summary>
        public static RicercaDettaglio_Collection GetByDataReader(SqlCommand cmd)
        {
            RicercaDettaglio_Collection RicercaDettaglioColl = new RicercaDettaglio_Collection();
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            // The connection is opened before the try block, so a failure to open surfaces as the
            // original exception rather than the wrapped one.
            conn.Open();
            bool _isPrimo = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // Only the first row is probed for totaleRigheQuery, which carries the total
                    // number of rows for paging. If that column is missing or is not an int, the
                    // empty catch leaves TotaleRighePerPaginazione unset while the rows are still
                    // read.
                    if (_isPrimo)
                    {
                        _isPrimo = false;
                        try
                        {
                            RicercaDettaglioColl.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    RicercaDettaglioColl.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // SqlException and every other exception, including a missing column in
                // GetByReaderRow, are rethrown as a plain Exception with the same message and the
                // original as InnerException, so callers cannot catch SqlException directly.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // The reader is closed before the connection, whether reading succeeded or threw.
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return RicercaDettaglioColl;
        }
        #endregion

        /// <summary>
        /// Both key parts go into the query, and the first match is returned, or null when none
        /// matches.
        /// </summary>
        public static RicercaDettaglio GetByPk(object par_IdProgressivo, object par_IdTestataRicerca)
        {
            RicercaDettaglio_Query query = new DB.RicercaDettaglio_Query();
            
            query.AddWhereUguale(RicercaDettaglio.Columns.IdProgressivo, par_IdProgressivo);
            
                query.AddWhereUguale(RicercaDettaglio.Columns.IdTestataRicerca, par_IdTestataRicerca);
            
            RicercaDettaglio_Collection _coll = query.GetCollection();
            if (_coll.Count > 0)
                return _coll[0];
            else
                return null;
        }
        
        #endregion

        #endregion
        #region INSERT / UPDATE
        /// <summary>
        /// Binds all nine fields with an explicit SqlDbType: the keys as Int, NomeMetadato as
        /// VarChar and the rest as NVarChar. A null becomes DBNull.Value, because a parameter with
        /// a null Value is not sent. INSERT and UPDATE share this full set, though UPDATE uses the
        /// keys only in its WHERE clause.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter prm;
            //IdProgressivo - Int
            if (!_IdProgressivo.HasValue)
            {
                prm = new SqlParameter("@IdProgressivo", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@IdProgressivo", _IdProgressivo);
            }
            prm.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(prm);
            
            //IdTestataRicerca - Int
            if (!_IdTestataRicerca.HasValue)
            {
                prm = new SqlParameter("@IdTestataRicerca", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@IdTestataRicerca", _IdTestataRicerca);
            }
            prm.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(prm);
            
            //Tipo - NVarChar
            if (_Tipo == null)
            {
                prm = new SqlParameter("@Tipo", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@Tipo", _Tipo);
            }
            prm.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(prm);
            
            //NomeMetadato - VarChar
            if (_NomeMetadato == null)
            {
                prm = new SqlParameter("@NomeMetadato", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@NomeMetadato", _NomeMetadato);
            }
            prm.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(prm);
            
            //ElencoCategorie - NVarChar
            if (_ElencoCategorie == null)
            {
                prm = new SqlParameter("@ElencoCategorie", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@ElencoCategorie", _ElencoCategorie);
            }
            prm.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(prm);
            
            //NomeCampoSistema - NVarChar
            if (_NomeCampoSistema == null)
            {
                prm = new SqlParameter("@NomeCampoSistema", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@NomeCampoSistema", _NomeCampoSistema);
            }
            prm.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(prm);
            
            //Operatore - NVarChar
            if (_Operatore == null)
            {
                prm = new SqlParameter("@Operatore", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@Operatore", _Operatore);
            }
            prm.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(prm);
            
            //ValoreRicerca1 - NVarChar
            if (_ValoreRicerca1 == null)
            {
                prm = new SqlParameter("@ValoreRicerca1", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@ValoreRicerca1", _ValoreRicerca1);
            }
            prm.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(prm);
            
            //ValoreRicerca2 - NVarChar
            if (_ValoreRicerca2 == null)
            {
                prm = new SqlParameter("@ValoreRicerca2", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@ValoreRicerca2", _ValoreRicerca2);
            }
            prm.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(prm);
            
        }

        #region INSERT
        public SqlCommand GetInsertCommand()
        {
            // Lengths are checked before any parameter exists, so an over-long field throws and no
            // command is returned.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // The key values are inserted as the object holds them, so the caller fills
            // IdProgressivo and IdTestataRicerca; the column list and the VALUES list must stay in
            // matching order.
            cmd.CommandText = "INSERT INTO RicercaDettaglio(IdProgressivo, IdTestataRicerca, Tipo, NomeMetadato, ElencoCategorie, NomeCampoSistema, Operatore, ValoreRicerca1, ValoreRicerca2) VALUES (@IdProgressivo, @IdTestataRicerca, @Tipo, @NomeMetadato, @ElencoCategorie, @NomeCampoSistema, @Operatore, @ValoreRicerca1, @ValoreRicerca2)";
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
            // Overwrites all seven non-key columns of the row matching both key parts, so a null
            // property clears the stored value. If a loaded object's key properties are changed,
            // the update reaches a different row, or none.
            cmd.CommandText = "UPDATE RicercaDettaglio SET Tipo = @Tipo,NomeMetadato = @NomeMetadato,ElencoCategorie = @ElencoCategorie,NomeCampoSistema = @NomeCampoSistema,Operatore = @Operatore,ValoreRicerca1 = @ValoreRicerca1,ValoreRicerca2 = @ValoreRicerca2 WHERE IdProgressivo = @IdProgressivo AND IdTestataRicerca = @IdTestataRicerca";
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
        /// Binds only the two key parts and skips Verifica. A null part is sent as DBNull, and with
        /// ANSI_NULLS on "= NULL" matches no row, so nothing is deleted.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
            SqlParameter prm;
            //IdProgressivo - Int
            if (!_IdProgressivo.HasValue)
            {
                prm = new SqlParameter("@IdProgressivo", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@IdProgressivo", _IdProgressivo);
            }
            prm.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(prm);
            
            //IdTestataRicerca - Int
            if (!_IdTestataRicerca.HasValue)
            {
                prm = new SqlParameter("@IdTestataRicerca", DBNull.Value);
            }
            else
            {
                prm = new SqlParameter("@IdTestataRicerca", _IdTestataRicerca);
            }
            prm.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(prm);
            
            // Both parts of the key must match, so one IdTestataRicerca value alone never deletes
            // a whole group of rows.
            cmd.CommandText = "DELETE RicercaDettaglio WHERE IdProgressivo = @IdProgressivo AND IdTestataRicerca = @IdTestataRicerca";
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
            // Chooses Insert or Update from IsNew and discards the row count they return.
            if (IsNew) 
                Insert();
            else
                Update();
        }

        /// <summary>
        /// Returns the command Save would run, leaving connection and execution to the caller;
        /// Verifica still throws here for over-long values.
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
            // Null or empty strings pass. A Tipo longer than one character, such as "AB", throws
            // before any command is built.
            if (!String.IsNullOrEmpty(this._Tipo))
                if (this._Tipo.Length > 1)
                    throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");
            
            if (!String.IsNullOrEmpty(this._NomeMetadato))
                if (this._NomeMetadato.Length > 100)
                    throw new Exception("Campo NomeMetadato: la lunghezza eccede i 100 caratteri consentiti");
            
            if (!String.IsNullOrEmpty(this._Operatore))
                if (this._Operatore.Length > 50)
                    throw new Exception("Campo Operatore: la lunghezza eccede i 50 caratteri consentiti");
            
            // The two search values allow 250 characters each, so a 251-character ValoreRicerca1
            // throws. ElencoCategorie and NomeCampoSistema are not checked, matching the 0 that
            // GetLength gives them.
            if (!String.IsNullOrEmpty(this._ValoreRicerca1))
                if (this._ValoreRicerca1.Length > 250)
                    throw new Exception("Campo ValoreRicerca1: la lunghezza eccede i 250 caratteri consentiti");
            
            if (!String.IsNullOrEmpty(this._ValoreRicerca2))
                if (this._ValoreRicerca2.Length > 250)
                    throw new Exception("Campo ValoreRicerca2: la lunghezza eccede i 250 caratteri consentiti");
            
        }
        /// <summary>
        /// Metodo che restituisce la lunghezza massima della stringa, 0 se la lunghezza non è limitata, -1 se il campo non è previsto
        /// </summary>
        public static int GetLength(string campo)
        {
            // Names are compared case-sensitively, and the answers mirror Verifica; for example,
            // GetLength("Operatore") returns 50.
            if (campo == "Tipo")
            {
                return 1;
            }
            else if (campo == "NomeMetadato")
            {
                return 100;
            }
            else if (campo == "ElencoCategorie")
            {
                // 0 marks a text column with no length limit, which is why Verifica has no check
                // for it.
                return 0;
            }
            else if (campo == "NomeCampoSistema")
            {
                return 0;
            }
            else if (campo == "Operatore")
            {
                return 50;
            }
            else if (campo == "ValoreRicerca1")
            {
                return 250;
            }
            else if (campo == "ValoreRicerca2")
            {
                return 250;
            }
            
            // Any other name gives -1, including the two Int key columns, so a caller cannot tell
            // an unknown name from a numeric column.
            return -1;
        }
        #endregion
    }
}
