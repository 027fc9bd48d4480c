/*
 * Maps rows of the FE_Consolle_Notifiche table to objects and back, for PEC and SDI notifications
 * tied to a record by ID_Record and to a category key. Reads go from FE_Consolle_Notifiche_Query
 * or a raw SqlCommand into GetByDataReader, which builds one instance per row through
 * GetByReaderRow and gathers them in FE_Consolle_Notifiche_Collection. Writes go the other way:
 * Verifica checks string lengths, AddParameters binds every field, and the insert, update or
 * delete text is attached; Save picks insert or update from IsNew. The transactional Insert
 * overload can queue an FE_Consolle insert after the notification insert, so both are run by one
 * ExecuteTransaction call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
    #region FE_Consolle_Notifiche

    /// <summary>
    /// Each instance mirrors one row: nullable backing fields hold a database NULL as null, and the
    /// NN_ properties give non-null views of them.
    /// </summary>
    public class FE_Consolle_Notifiche : EntityGeneric
    {
        #region struct Columns - Elenco colonne

        /// <summary>
        /// Column names as constants, matching the names GetByReaderRow reads and the query type
        /// map registers.
        /// </summary>
        public struct Columns
        {
            public const string Id_Notifica = "Id_Notifica";
            public const string ID_Record = "ID_Record";
            public const string CodiceCategoria = "CodiceCategoria";
            public const string ChiaveRecordCategoria = "ChiaveRecordCategoria";
            public const string Tipo = "Tipo";
            public const string DataArrivoMail = "DataArrivoMail";
            public const string FileXml = "FileXml";
            public const string TipoPec = "TipoPec";
            public const string Oggetto = "Oggetto";
            public const string TipoSDI = "TipoSDI";
            public const string Errori = "Errori";
            public const string Descrizione = "Descrizione";
            public const string U_IdNotifica = "U_IdNotifica";

        }

        #endregion

        #region struct ColumnsFix - Elenco colonne Fixate

        /// <summary>
        /// Names of properties with no table column of their own; DataArrivoMail_Str is the text
        /// view of DataArrivoMail.
        /// </summary>
        public struct ColumnsFix
        {
            public const string DataArrivoMail_Str = "DataArrivoMail_Str";
        }

        #endregion

        #region Dichiarazione Attributi

        /// <summary>
        /// Primary key, used alone to pick the row in UPDATE and DELETE; Insert returns the
        /// generated value but does not store it here.
        /// </summary>
        private int? _Id_Notifica;
        public int? Id_Notifica
        {
             get { return _Id_Notifica; }
             set { _Id_Notifica = value; }
        }
        /// <summary>
        /// Links the notification to an FE_Consolle row; GetByCodDoc loads that row with
        /// FE_Consolle.GetByPk(ID_Record).
        /// </summary>
        private int? _ID_Record;
        public int? ID_Record
        {
             get { return _ID_Record; }
             set { _ID_Record = value; }
        }
        /// <summary>
        /// With ChiaveRecordCategoria, forms the pair GetByCodDoc filters on.
        /// </summary>
        private int? _CodiceCategoria;
        public int? CodiceCategoria
        {
             get { return _CodiceCategoria; }
             set { _CodiceCategoria = value; }
        }
        private int? _ChiaveRecordCategoria;
        public int? ChiaveRecordCategoria
        {
             get { return _ChiaveRecordCategoria; }
             set { _ChiaveRecordCategoria = value; }
        }
        private string _Tipo;
        public string Tipo
        {
             get { return _Tipo; }
             set { _Tipo = value; }
        }
        private DateTime? _DataArrivoMail;
        public DateTime? DataArrivoMail
        {
             get { return _DataArrivoMail; }
             set { _DataArrivoMail = value; }
        }
            // Nuove Funzioni
        public string DataArrivoMail_Str
        {
            // This formats the date as a string through BranotorConvert. The setter parses text
            // back and stores null when BranotorConvert cannot produce a date.
            get { return BranotorConvert.ToDataString(_DataArrivoMail); }
            set { _DataArrivoMail = BranotorConvert.ToDatetimeOrNull(value); }
        }
        private string _FileXml;
        public string FileXml
        {
             get { return _FileXml; }
             set { _FileXml = value; }
        }
        /// <summary>
        /// Filter column of PEC_GetByTipoU_IdNotifica, bound as SmallInt.
        /// </summary>
        private short? _TipoPec;
        public short? TipoPec
        {
             get { return _TipoPec; }
             set { _TipoPec = value; }
        }
        private string _Oggetto;
        public string Oggetto
        {
             get { return _Oggetto; }
             set { _Oggetto = value; }
        }
        /// <summary>
        /// Filter column of SDI_GetByTipoU_IdNotifica, bound as SmallInt.
        /// </summary>
        private short? _TipoSDI;
        public short? TipoSDI
        {
             get { return _TipoSDI; }
             set { _TipoSDI = value; }
        }
        private string _Errori;
        public string Errori
        {
             get { return _Errori; }
             set { _Errori = value; }
        }
        private string _Descrizione;
        public string Descrizione
        {
             get { return _Descrizione; }
             set { _Descrizione = value; }
        }
        /// <summary>
        /// Limited to 100 characters by Verifica; first equality filter in the PEC and SDI lookups.
        /// </summary>
        private string _U_IdNotifica;
        public string U_IdNotifica
        {
             get { return _U_IdNotifica; }
             set { _U_IdNotifica = value; }
        }
        #endregion

        #region Variabili Globali

        /// <summary>Valore del campo Id_Notifica (CAMPO NON NULLABLE)</summary>
        public int NN_Id_Notifica
        {
            get
            {
				try
				{
					// Convert.ToInt32 on a null boxed value returns 0, so an unset field reads as
					// 0; the catch falls back to the same value.
					return Convert.ToInt32(_Id_Notifica);
				}
				catch { return 0; }
            }
        }
        /// <summary>Valore del campo ID_Record (CAMPO NON NULLABLE)</summary>
        public int NN_ID_Record
        {
            get
            {
				try
				{
					return Convert.ToInt32(_ID_Record);
				}
				catch { return 0; }
            }
        }
        /// <summary>Valore del campo CodiceCategoria (CAMPO NON NULLABLE)</summary>
        public int NN_CodiceCategoria
        {
            get
            {
				try
				{
					return Convert.ToInt32(_CodiceCategoria);
				}
				catch { return 0; }
            }
        }
        /// <summary>Valore del campo ChiaveRecordCategoria (CAMPO NON NULLABLE)</summary>
        public int NN_ChiaveRecordCategoria
        {
            get
            {
				try
				{
					return Convert.ToInt32(_ChiaveRecordCategoria);
				}
				catch { return 0; }
            }
        }
        /// <summary>Valore del campo DataArrivoMail (CAMPO NON NULLABLE)</summary>
        public DateTime NN_DataArrivoMail
        {
            get
            {
                try
                {
                    // Convert.ToDateTime returns DateTime.MinValue for a null argument, so an
                    // unset date comes back as that value; 1900-01-01 is returned only if the
                    // conversion throws.
                    return Convert.ToDateTime(_DataArrivoMail);
                }
                catch { return new DateTime(1900,1,1); }
            }
        }
        /// <summary>Valore del campo TipoPec (CAMPO NON NULLABLE)</summary>
        public short NN_TipoPec
        {
            get
            {
				try
				{
					// Same null-to-zero rule as the int views, through Convert.ToInt16.
					return Convert.ToInt16(_TipoPec);
				}
				catch { return 0; }
            }
        }
        /// <summary>Valore del campo TipoSDI (CAMPO NON NULLABLE)</summary>
        public short NN_TipoSDI
        {
            get
            {
				try
				{
					return Convert.ToInt16(_TipoSDI);
				}
				catch { return 0; }
            }
        }

        /// <summary>
        /// True for objects built by the constructor, false for ones loaded by GetByReaderRow; Save
        /// and GetSaveCommand read it to choose INSERT or UPDATE, and Insert leaves it unchanged.
        /// </summary>
        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        #endregion

        #region Costruttori

        /// <summary>
        /// A new object counts as unsaved, so Save inserts it; every field starts null.
        /// </summary>
        public FE_Consolle_Notifiche()
        {
            _IsNew = true;
        }

        /// <summary>Carica un oggetto FE_Consolle_Notifiche dalla riga corrente del reader</summary>
        /// <returns>FE_Consolle_Notifiche</returns>
        private static FE_Consolle_Notifiche GetByReaderRow(SqlDataReader rd)
        {
            // Each column is tested for DBNull before conversion, so a NULL keeps its field null
            // instead of failing in Convert; the reader must expose every listed column by name,
            // or the indexer throws.
            FE_Consolle_Notifiche inst = new FE_Consolle_Notifiche();
                if (rd["Id_Notifica"] != DBNull.Value)
                    inst.Id_Notifica = Convert.ToInt32(rd["Id_Notifica"]);
                if (rd["ID_Record"] != DBNull.Value)
                    inst.ID_Record = Convert.ToInt32(rd["ID_Record"]);
                if (rd["CodiceCategoria"] != DBNull.Value)
                    inst.CodiceCategoria = Convert.ToInt32(rd["CodiceCategoria"]);
                if (rd["ChiaveRecordCategoria"] != DBNull.Value)
                    inst.ChiaveRecordCategoria = Convert.ToInt32(rd["ChiaveRecordCategoria"]);
                if (rd["Tipo"] != DBNull.Value)
                    inst.Tipo = Convert.ToString(rd["Tipo"]);
                if (rd["DataArrivoMail"] != DBNull.Value)
                    inst.DataArrivoMail = Convert.ToDateTime(rd["DataArrivoMail"]);
                if (rd["FileXml"] != DBNull.Value)
                    inst.FileXml = Convert.ToString(rd["FileXml"]);
                if (rd["TipoPec"] != DBNull.Value)
                    inst.TipoPec = Convert.ToInt16(rd["TipoPec"]);
                if (rd["Oggetto"] != DBNull.Value)
                    inst.Oggetto = Convert.ToString(rd["Oggetto"]);
                if (rd["TipoSDI"] != DBNull.Value)
                    inst.TipoSDI = Convert.ToInt16(rd["TipoSDI"]);
                if (rd["Errori"] != DBNull.Value)
                    inst.Errori = Convert.ToString(rd["Errori"]);
                if (rd["Descrizione"] != DBNull.Value)
                    inst.Descrizione = Convert.ToString(rd["Descrizione"]);
                if (rd["U_IdNotifica"] != DBNull.Value)
                    inst.U_IdNotifica = Convert.ToString(rd["U_IdNotifica"]);
            // Marks the object as loaded, so a later Save updates it instead of inserting it.
            inst.IsNew = false;
            return inst;
        }

        #endregion

        #region Metodi Static

        public static FE_Consolle_Notifiche_Collection GetAllCollection()
        {
            // No ORDER BY here, so row order is whatever SQL Server returns.
            return  GetByDataReader(new SqlCommand("SELECT * FROM FE_Consolle_Notifiche "));
        }
        public static FE_Consolle_Notifiche_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The order text is checked by VerificaOrdinamento before it is concatenated; for
            // example, "DataArrivoMail DESC, Id_Notifica" is accepted as-is.
            return  GetByDataReader(new SqlCommand("SELECT * FROM FE_Consolle_Notifiche ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        public static System.Data.DataTable GetAllDatatable()
        {
            // Returns a DataTable from BranotorSql instead of entity objects, so no DBNull
            // handling or IsNew flag applies.
            System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_Consolle_Notifiche");
            return dt;
        }
        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM FE_Consolle_Notifiche ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            return dt;
        }

        /// <summary>Controlla che l'ordinamento contenga solo nomi di colonna e direzioni</summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // The pattern admits only word characters, square brackets, dots, whitespace and
            // commas, so "[Tipo] ASC, Id_Notifica" passes, while text with a quote, semicolon,
            // dash or parenthesis throws ArgumentException. Null or empty skips the check and is
            // returned unchanged.
            if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\[\]\.\s,]+$"))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return ColsOrder;
        }

        /// <summary>Carica la tabella nel DB in una collezione di oggetti FE_Consolle_Notifiche </summary>
        /// <param name="cmd">Oggetto SqlCommand</param>
        /// <returns>FE_Consolle_Notifiche_Collection</returns>
        public static FE_Consolle_Notifiche_Collection GetByDataReader(SqlCommand cmd)
        {
            // Any connection already on the command is replaced by a new one built from
            // BranotorSql.ConnectionString, so callers pass a command without a connection.
            FE_Consolle_Notifiche_Collection collection = new FE_Consolle_Notifiche_Collection();
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;

            conn.Open();
            // Limits the totaleRigheQuery lookup to the first row read; later rows skip it.
            bool _leggi_totale_righe_query = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (_leggi_totale_righe_query)
                    {
                        _leggi_totale_righe_query = false;
                        // A plain SELECT * has no totaleRigheQuery column, so the indexer throws
                        // and the empty catch leaves TotaleRighePerPaginazione at 0; the cast also
                        // needs the column to hold an int.
                        try { collection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];}
                        catch { }
                    }
                    collection.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException SQLexc)
            {
                // Both handlers rethrow a plain Exception with the same message and the original
                // as InnerException, so callers catching SqlException will not match at this
                // level.
                throw new Exception(SQLexc.Message, SQLexc);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message, exc);
            }
            finally
            {
                // Runs on success and failure alike: the reader is closed first, then the
                // connection is closed and disposed, so the returned objects hold no open
                // resources.
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return collection;
        }

        #endregion

        #region Metodi Di Ricerca

        /// <summary>Carica il valore dal DB e restituisce un'istanza di tipo FE_Consolle_Notifiche</summary>
        /// <param name="par_Id_Notifica">Valore del parametro par_Id_Notifica da cercare</param>
        public static FE_Consolle_Notifiche GetByPk(object par_Id_Notifica)
        {
            // Preparazione Oggetto Query
            FE_Consolle_Notifiche_Query myQuery = new FE_Consolle_Notifiche_Query();
            // One equality filter through the query builder; the first row is returned, or null
            // when none match.
            myQuery.AddWhereUguale("Id_Notifica", par_Id_Notifica);

            FE_Consolle_Notifiche_Collection _coll_ = myQuery.GetCollection();
            if (_coll_.Count > 0)
                return _coll_[0];
            else
                return null;
        }

        #endregion

        #region Metodi Generati Automaticamente per Gestione Database

        //Funzione per aggiungere i parametri
        private void AddParameters(SqlCommand cmd)
        {
            // Add Parameters
            SqlParameter param_Id_Notifica;
            // Every field is bound, @Id_Notifica included, so one method serves both INSERT, whose
            // text does not use that parameter, and UPDATE, which uses it in WHERE. A null field
            // becomes DBNull.Value, and SqlDbType is set explicitly, so a NULL still carries the
            // column type.
            if (_Id_Notifica == null)
            {
                param_Id_Notifica = new SqlParameter("@Id_Notifica", DBNull.Value);
            }
            else
            {
                param_Id_Notifica = new SqlParameter("@Id_Notifica", _Id_Notifica);
            }
            param_Id_Notifica.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param_Id_Notifica);
            SqlParameter param_ID_Record;
            if (_ID_Record == null)
            {
                param_ID_Record = new SqlParameter("@ID_Record", DBNull.Value);
            }
            else
            {
                param_ID_Record = new SqlParameter("@ID_Record", _ID_Record);
            }
            param_ID_Record.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param_ID_Record);
            SqlParameter param_CodiceCategoria;
            if (_CodiceCategoria == null)
            {
                param_CodiceCategoria = new SqlParameter("@CodiceCategoria", DBNull.Value);
            }
            else
            {
                param_CodiceCategoria = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
            }
            param_CodiceCategoria.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param_CodiceCategoria);
            SqlParameter param_ChiaveRecordCategoria;
            if (_ChiaveRecordCategoria == null)
            {
                param_ChiaveRecordCategoria = new SqlParameter("@ChiaveRecordCategoria", DBNull.Value);
            }
            else
            {
                param_ChiaveRecordCategoria = new SqlParameter("@ChiaveRecordCategoria", _ChiaveRecordCategoria);
            }
            param_ChiaveRecordCategoria.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param_ChiaveRecordCategoria);
            SqlParameter param_Tipo;
            if (_Tipo == null)
            {
                param_Tipo = new SqlParameter("@Tipo", DBNull.Value);
            }
            else
            {
                param_Tipo = new SqlParameter("@Tipo", _Tipo);
            }
            // String parameters get no Size here, so length limits depend on Verifica or the
            // inline checks having run first.
            param_Tipo.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param_Tipo);
            SqlParameter param_DataArrivoMail;
            if (_DataArrivoMail == null)
            {
                param_DataArrivoMail = new SqlParameter("@DataArrivoMail", DBNull.Value);
            }
            else
            {
                param_DataArrivoMail = new SqlParameter("@DataArrivoMail", _DataArrivoMail);
            }
            param_DataArrivoMail.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(param_DataArrivoMail);
            SqlParameter param_FileXml;
            if (_FileXml == null)
            {
                param_FileXml = new SqlParameter("@FileXml", DBNull.Value);
            }
            else
            {
                param_FileXml = new SqlParameter("@FileXml", _FileXml);
            }
            param_FileXml.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param_FileXml);
            SqlParameter param_TipoPec;
            if (_TipoPec == null)
            {
                param_TipoPec = new SqlParameter("@TipoPec", DBNull.Value);
            }
            else
            {
                param_TipoPec = new SqlParameter("@TipoPec", _TipoPec);
            }
            param_TipoPec.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param_TipoPec);
            SqlParameter param_Oggetto;
            if (_Oggetto == null)
            {
                param_Oggetto = new SqlParameter("@Oggetto", DBNull.Value);
            }
            else
            {
                param_Oggetto = new SqlParameter("@Oggetto", _Oggetto);
            }
            param_Oggetto.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param_Oggetto);
            SqlParameter param_TipoSDI;
            if (_TipoSDI == null)
            {
                param_TipoSDI = new SqlParameter("@TipoSDI", DBNull.Value);
            }
            else
            {
                param_TipoSDI = new SqlParameter("@TipoSDI", _TipoSDI);
            }
            param_TipoSDI.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(param_TipoSDI);
            SqlParameter param_Errori;
            if (_Errori == null)
            {
                param_Errori = new SqlParameter("@Errori", DBNull.Value);
            }
            else
            {
                param_Errori = new SqlParameter("@Errori", _Errori);
            }
            param_Errori.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param_Errori);
            SqlParameter param_Descrizione;
            if (_Descrizione == null)
            {
                param_Descrizione = new SqlParameter("@Descrizione", DBNull.Value);
            }
            else
            {
                param_Descrizione = new SqlParameter("@Descrizione", _Descrizione);
            }
            param_Descrizione.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param_Descrizione);
            SqlParameter param_U_IdNotifica;
            if (_U_IdNotifica == null)
            {
                param_U_IdNotifica = new SqlParameter("@U_IdNotifica", DBNull.Value);
            }
            else
            {
                param_U_IdNotifica = new SqlParameter("@U_IdNotifica", _U_IdNotifica);
            }
            param_U_IdNotifica.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(param_U_IdNotifica);
        }

        /// <summary>Restituisce il comando T-SQL di inserimento dei dati in tabella</summary>
        /// <returns>Ritorna un comando T-SQL (Tipo SqlCommand)</returns>
        public SqlCommand GetInsertCommand()
        {
			// Length checks run before any parameter is built, so an oversized Tipo, Oggetto or
			// U_IdNotifica throws and no command is returned.
			Verifica();

            SqlCommand cmd = new SqlCommand();
            //Funzione per i parametri
            AddParameters(cmd);

            // Id_Notifica is left out of the column list, and the batch ends with SELECT
            // @@IDENTITY, so running it as a scalar yields the key the database generated.
            cmd.CommandText = "INSERT INTO FE_Consolle_Notifiche(ID_Record, CodiceCategoria, ChiaveRecordCategoria, Tipo, DataArrivoMail, FileXml, TipoPec, Oggetto, TipoSDI, Errori, Descrizione, U_IdNotifica) VALUES (@ID_Record, @CodiceCategoria, @ChiaveRecordCategoria, @Tipo, @DataArrivoMail, @FileXml, @TipoPec, @Oggetto, @TipoSDI, @Errori, @Descrizione, @U_IdNotifica) SELECT @@IDENTITY ";
            return cmd;
        }
        /// <summary>Inserisce il record nel db utilizzando il comando ritornato da GetInsertCommand()</summary>
        public int Insert()
        {
            // The scalar identity is turned into text and back into int, so 42 becomes "42" and
            // then 42; the key goes only to the caller.
            return Convert.ToInt32(BranotorSql.ExecuteScalar(GetInsertCommand()).ToString());
        }
        /// <summary>Restituisce il comando T-SQL di aggiornamento dei dati in tabella</summary>
        /// <returns>Ritorna un comando T-SQL (Tipo SqlCommand)</returns>
        public SqlCommand GetUpdateCommand()
        {
			Verifica();

            SqlCommand cmd = new SqlCommand();
            //Funzione per i parametri
            AddParameters(cmd);

            // Every non-key column is overwritten, with NULL for any field left null on the
            // object; the row is chosen by @Id_Notifica alone.
            cmd.CommandText = "UPDATE FE_Consolle_Notifiche SET ID_Record = @ID_Record,CodiceCategoria = @CodiceCategoria,ChiaveRecordCategoria = @ChiaveRecordCategoria,Tipo = @Tipo,DataArrivoMail = @DataArrivoMail,FileXml = @FileXml,TipoPec = @TipoPec,Oggetto = @Oggetto,TipoSDI = @TipoSDI,Errori = @Errori,Descrizione = @Descrizione,U_IdNotifica = @U_IdNotifica WHERE Id_Notifica = @Id_Notifica";
            return cmd;
        }
        /// <summary>Modifica il record nel db utilizzando il comando ritornato da GetUpdateCommand()</summary>
        public int Update()
        {
				// Returns what BranotorSql.ExecuteNonQuery reports for the update.
				return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        /// <summary>Restituisce il comando T-SQL di cancellazione dei dati in tabella</summary>
        /// <returns>Ritorna un comando T-SQL (Tipo SqlCommand)</returns>
        public SqlCommand GetDeleteCommand()
        {
            // Binds only the key and skips Verifica, because no string field is written.
            SqlCommand cmd = new SqlCommand();

            SqlParameter param_Id_Notifica;
            if (_Id_Notifica == null)
            {
                param_Id_Notifica = new SqlParameter("@Id_Notifica", DBNull.Value);
            }
            else
            {
                param_Id_Notifica = new SqlParameter("@Id_Notifica", _Id_Notifica);
            }
            param_Id_Notifica.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(param_Id_Notifica);

            cmd.CommandText = "DELETE FE_Consolle_Notifiche WHERE Id_Notifica = @Id_Notifica";
            return cmd;
        }
        /// <summary>Elimina il record nel db utilizzando il comando ritornato da GetDeleteCommand()</summary>
        public int Delete()
        {
				return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }
        /// <summary>Inserisce o modifica il record nel db a seconda la proprietà IsNew</summary>
        public void Save()
        {
            // The result of Insert or Update is discarded, so the caller gets neither the new key
            // nor a row count.
            if (IsNew)
                Insert();
            else
                Update();
        }
        /// <summary>Restituisce il comando T-SQL di inserimento o modifica dei dati in tabella a seconda la proprietà IsNew</summary>
        /// <returns>Ritorna un comando T-SQL (Tipo SqlCommand)</returns>
        public SqlCommand GetSaveCommand()
        {
            // Builds the command without running it, for callers that gather several commands into
            // one BranotorSqlCommandCollection.
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

        #endregion

        #region Validazione Dati

        private void Verifica()
        {
            // Null or empty strings skip their check. The limits match GetLength: Tipo 1, Oggetto
            // 500, U_IdNotifica 100; a two-character Tipo such as "AB" throws.
            if (!string.IsNullOrEmpty(_Tipo))
                if (_Tipo.Length > 1)
					throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Oggetto))
                if (_Oggetto.Length > 500)
					throw new Exception("Campo Oggetto: la lunghezza eccede i 500 caratteri consentiti");
            if (!string.IsNullOrEmpty(_U_IdNotifica))
                if (_U_IdNotifica.Length > 100)
					throw new Exception("Campo U_IdNotifica: la lunghezza eccede i 100 caratteri consentiti");
        }

        /// <summary>Lunghezza dei campi</summary>
        /// <returns>Ritorna la lunghezza massima del campo (-1 se illimitata)</returns>
        public static int GetLength(string campo)
        {
    		// The comparison is exact and case-sensitive. -1 marks columns with no limit and is
    		// also returned for any name not listed, including non-string columns such as
    		// Id_Notifica.
    		if (campo == "Tipo")
            {
                return     1;
            }
            else if (campo == "FileXml")
            {
                return    -1;
            }
            else if (campo == "Oggetto")
            {
                return   500;
            }
            else if (campo == "Errori")
            {
                return    -1;
            }
            else if (campo == "Descrizione")
            {
                return    -1;
            }
            else if (campo == "U_IdNotifica")
            {
                return   100;
            }
			return -1;
        }


        /// <summary>Restituisce il comando T-SQL di inserimento dei dati in tabella</summary>
        /// <returns>Ritorna un comando T-SQL (Tipo SqlCommand)</returns>
        public SqlCommand GetInsertCommand1()
        {
            // Applies the same three length limits as Verifica inline, then builds the same INSERT
            // ... SELECT @@IDENTITY text as GetInsertCommand.
            if (!string.IsNullOrEmpty(_Tipo))
                if (_Tipo.Length > 1)
					throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Oggetto))
                if (_Oggetto.Length > 500)
					throw new Exception("Campo Oggetto: la lunghezza eccede i 500 caratteri consentiti");
            if (!string.IsNullOrEmpty(_U_IdNotifica))
                if (_U_IdNotifica.Length > 100)
					throw new Exception("Campo U_IdNotifica: la lunghezza eccede i 100 caratteri consentiti");

            SqlCommand cmd = new SqlCommand();
            //Funzione per i parametri
            AddParameters(cmd);

            cmd.CommandText = "INSERT INTO FE_Consolle_Notifiche(ID_Record, CodiceCategoria, ChiaveRecordCategoria, Tipo, DataArrivoMail, FileXml, TipoPec, Oggetto, TipoSDI, Errori, Descrizione, U_IdNotifica) VALUES (@ID_Record, @CodiceCategoria, @ChiaveRecordCategoria, @Tipo, @DataArrivoMail, @FileXml, @TipoPec, @Oggetto, @TipoSDI, @Errori, @Descrizione, @U_IdNotifica) SELECT @@IDENTITY ";
            return cmd;
        }


        /// <summary>Carica dal DB le notifiche PEC in una collezione di oggetti FE_Consolle_Notifiche </summary>
        /// <returns>FE_Consolle_Notifiche_Collection</returns>
        public static FE_Consolle_Notifiche_Collection PEC_GetByTipoU_IdNotifica(object par_ID_Record, object par_tipo, object par_U_IdNotifica, object par_tipoPA)
        {
            // Preparazione Oggetto Query
            FE_Consolle_Notifiche_Query myQuery = new FE_Consolle_Notifiche_Query();
            // All four filters are equality tests, ordered newest first by Id_Notifica; an empty
            // result comes back as null, not an empty collection, so callers must test for null.
            myQuery.AddWhereUguale("U_IdNotifica", par_U_IdNotifica);
            myQuery.AddWhereUguale("ID_Record", par_ID_Record);
            myQuery.AddWhereUguale("Tipo", par_tipo);
            myQuery.AddWhereUguale("TipoPec", par_tipoPA);
            myQuery.AddOrderByDesc("Id_Notifica");

            FE_Consolle_Notifiche_Collection _coll_ = myQuery.GetCollection();
            if (_coll_.Count > 0)
                return _coll_;
            else
                return null;
        }


        //insert in FE_Consolle_Notifiche e, se richiesto, in FE_Consolle nella stessa transazione
        public bool Insert(FE_Consolle _fe_consolle, bool bAggiornaConsolle, ref string Err)
        {
            try
            {
                // The notification insert is queued first and the FE_Consolle insert second, and
                // ExecuteTransaction runs them together. Any exception, including a length error
                // from GetInsertCommand1, is caught, its message stored in Err, and false
                // returned; Err is left as it was on success.
                BranotorSqlCommandCollection sqlCollection = new BranotorSqlCommandCollection();
                sqlCollection.AddCommand(GetInsertCommand1());
                if (bAggiornaConsolle)
                {
                    sqlCollection.AddCommand(_fe_consolle.GetInsertCommand());
                }
                BranotorSql.ExecuteTransaction(sqlCollection);
                return true;
            }
            catch (Exception exc)
            {
                Err = exc.Message;
                return false;
            }
        }




        #endregion

        #region Metodi PEC


        /// <summary>
        /// Finds the newest notification for a category key whose parent FE_Consolle row, reached
        /// through ID_Record, has the given CodiceDitta. Candidates are read newest first, and each
        /// one costs one FE_Consolle.GetByPk call, so the match returned has the highest
        /// Id_Notifica among matches.
        /// </summary>
        public static FE_Consolle_Notifiche GetByCodDoc(object par_CodiceCategoria, object par_ChiaveRecordCategoria, string par_CodiceDitta)
        {
            // Preparazione Oggetto Query
            FE_Consolle_Notifiche_Query myQuery = new FE_Consolle_Notifiche_Query();
            myQuery.AddWhereUguale("ChiaveRecordCategoria", par_ChiaveRecordCategoria);
            myQuery.AddWhereUguale("CodiceCategoria", par_CodiceCategoria);
            myQuery.AddOrderByDesc("Id_Notifica");


            FE_Consolle_Notifiche_Collection _coll_ = myQuery.GetCollection();
            if (_coll_.Count > 0)
            {
                foreach (FE_Consolle_Notifiche no in _coll_)
                {
                    FE_Consolle fc = FE_Consolle.GetByPk(no.ID_Record);

                    // Both codes are trimmed and upper-cased before comparing, so " abc " matches
                    // "ABC".
                    if (fc.CodiceDitta.Trim().ToUpper() == par_CodiceDitta.Trim().ToUpper())
                    {
                        return no;
                    }
                }
            }
            return null;


        }


        /// <summary>Carica dal DB le notifiche SDI in una collezione di oggetti FE_Consolle_Notifiche </summary>
        /// <returns>FE_Consolle_Notifiche_Collection</returns>
        public static FE_Consolle_Notifiche_Collection SDI_GetByTipoU_IdNotifica(object par_ID_Record, object par_tipo, object par_U_IdNotifica, object par_tipoSDI)
        {
            // Preparazione Oggetto Query
            FE_Consolle_Notifiche_Query myQuery = new FE_Consolle_Notifiche_Query();
            // Same shape as PEC_GetByTipoU_IdNotifica, with TipoSDI in place of TipoPec.
            myQuery.AddWhereUguale("U_IdNotifica", par_U_IdNotifica);
            myQuery.AddWhereUguale("ID_Record", par_ID_Record);
            myQuery.AddWhereUguale("Tipo", par_tipo);
            myQuery.AddWhereUguale("TipoSDI", par_tipoSDI);
            myQuery.AddOrderByDesc("Id_Notifica");

            FE_Consolle_Notifiche_Collection _coll_ = myQuery.GetCollection();
            if (_coll_.Count > 0)
                return _coll_;
            else
                return null;
        }

        /// <summary>
        /// Returns every notification for one record, newest first, or null when there are none.
        /// </summary>
        public static FE_Consolle_Notifiche_Collection GetByIdRecord(object par_ID_Record)
        {
            // Preparazione Oggetto Query
            FE_Consolle_Notifiche_Query myQuery = new FE_Consolle_Notifiche_Query();
            myQuery.AddWhereUguale("ID_Record", par_ID_Record);
            myQuery.AddOrderByDesc("Id_Notifica");

            FE_Consolle_Notifiche_Collection _coll_ = myQuery.GetCollection();
            if (_coll_.Count > 0)
                return _coll_;
            else
                return null;
        }

        public static int GetMaxCodice()
        {
            // MAX over an empty table gives one row holding NULL, which ToString turns into an
            // empty string; TryParse then fails and codice stays 0. With rows, a maximum of 57
            // yields the text "57", which parses to 57.
            string strSQLCmd = "SELECT max(Id_Notifica) AS massimo FROM  [FE_Consolle_Notifiche] ";

            System.Data.DataTable rd;

            rd = BranotorSql.ExecuteReader(strSQLCmd);


            int codice = 0;
            string _tipofatturaformato = "";
            if (rd != null && rd.Rows.Count > 0)
            {
                _tipofatturaformato = rd.Rows[0]["massimo"].ToString();
                int.TryParse(_tipofatturaformato, out codice);
            }
            return codice;
        }



        #endregion
    }
    #endregion

    #region Collection
    /// <summary>
    /// A List of entities plus the total from before paging, which GetByDataReader fills from a
    /// totaleRigheQuery column when the query provides one.
    /// </summary>
    [Serializable]
    public class FE_Consolle_Notifiche_Collection : System.Collections.Generic.List<FE_Consolle_Notifiche>
    {
        /// <summary>
        /// Stays 0 unless GetByDataReader finds and casts a totaleRigheQuery value on the first
        /// row.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public FE_Consolle_Notifiche_Collection()
        {
        }

        /// <summary>Totale delle righe della Query precedente allo SKIP</summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }
    #endregion

    #region EntityQuery
    /// <summary>
    /// Configures the inherited EntityQuery fields: the base SELECT texts and a map from each
    /// column name to its SqlDbType, matching the types AddParameters binds.
    /// </summary>
    public class FE_Consolle_Notifiche_Query : EntityQuery
    {
        public FE_Consolle_Notifiche_Query()
        {
            // The table is wrapped in a derived table aliased with its own name; selectTop1 does
            // the same over only the first row of the table.
            select = "SELECT * FROM (SELECT * FROM FE_Consolle_Notifiche) AS FE_Consolle_Notifiche";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_Consolle_Notifiche) AS FE_Consolle_Notifiche";
            EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
            ColumnCollectionSqldbtype.Add("Id_Notifica", SqlDbType.Int);
            ColumnCollectionSqldbtype.Add("ID_Record", SqlDbType.Int);
            ColumnCollectionSqldbtype.Add("CodiceCategoria", SqlDbType.Int);
            ColumnCollectionSqldbtype.Add("ChiaveRecordCategoria", SqlDbType.Int);
            ColumnCollectionSqldbtype.Add("Tipo", SqlDbType.VarChar);
            ColumnCollectionSqldbtype.Add("DataArrivoMail", SqlDbType.DateTime);
            ColumnCollectionSqldbtype.Add("FileXml", SqlDbType.VarChar);
            ColumnCollectionSqldbtype.Add("TipoPec", SqlDbType.SmallInt);
            ColumnCollectionSqldbtype.Add("Oggetto", SqlDbType.VarChar);
            ColumnCollectionSqldbtype.Add("TipoSDI", SqlDbType.SmallInt);
            ColumnCollectionSqldbtype.Add("Errori", SqlDbType.VarChar);
            ColumnCollectionSqldbtype.Add("Descrizione", SqlDbType.VarChar);
            ColumnCollectionSqldbtype.Add("U_IdNotifica", SqlDbType.VarChar);
            this.ColumnCollectionSqldbtype = ColumnCollectionSqldbtype;
        }
        public FE_Consolle_Notifiche_Collection GetCollection()
        {
            // The command from the inherited GetSqlCommand runs through GetByDataReader, which
            // opens and closes its own connection.
            return FE_Consolle_Notifiche.GetByDataReader(GetSqlCommand());
        }

        public FE_Consolle_Notifiche_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // Paging arguments go to the inherited GetSqlCommandPaged; when its result carries
            // totaleRigheQuery, TotaleRighePerPaginazione on the returned collection holds that
            // total.
            return FE_Consolle_Notifiche.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

    }
    #endregion
}
