/*
 * Maps rows of table AS_TipiDocumento_Corpo, keyed by the pair CodTipoDocumento and CodCampo, to
 * objects and writes them back. Reads go through GetByReaderRow, which GetByDataReader calls once
 * per row while filling an AS_TipiDocumento_Corpo_Collection. Key and filter lookups build an
 * AS_TipiDocumento_Corpo_Query and take its collection. Two further lookups return dictionaries
 * from a join with AS_CampiCategorie and StrutturaProspettive. Writes go through AddParameters,
 * shared by the insert and update commands, after Verifica has checked string lengths; the IsNew
 * flag picks between insert and update in Save and GetSaveCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    /// <summary>
    /// Summary description for AS_TipiDocumento_Corpo.
    /// </summary>
    public class AS_TipiDocumento_Corpo:EntityGeneric
    {
        /// <summary>
        /// First half of the key. Together with CodCampo it forms the pair used in the WHERE
        /// clauses of update and delete and in GetByPk. The empty constructor leaves it null, so a
        /// new object inserted without setting it sends DBNull for this column.
        /// </summary>
        private int? _CodTipoDocumento;
        private int? _CodCampo;
        private string _Descrizione;
        private string _Tipo;
        /// <summary>
        /// Nullable short that matches the SmallInt parameter in AddParameters. It is the only
        /// non-key numeric column, and Verifica never checks it. The constructor sets it to 0
        /// rather than null.
        /// </summary>
        private short? _Lunghezza;
        private string _ProgressivoNumerico;
        private string _ProgressivoDataDa;
        private string _ProgressivoDataA;
        private string _CampoRottura;
        private string _Obbligatorio;
        private string _CampoControlloProgrLottoPrecedenti;
        private string _CodiceMetadatoPostel;
        private string _DataInizioValiditaDocumenti;
        private string _DataFineValiditaDocumenti;
        /// <summary>
        /// Like the key fields, the constructor leaves it null, and it is sent as DBNull unless
        /// set. GetByCodiceObbligatorieta filters on this column together with CodTipoDocumento.
        /// </summary>
        private int? _CodCampoObbligatorietaAlternativa;
        /// <summary>
        /// The only string field sent as NVarChar instead of VarChar, with a 200-character limit in
        /// Verifica. The constructor leaves it null.
        /// </summary>
        private string _AttributoDocEasy;

        /// <summary>
        /// The properties store values as given, with no checks. A string over its column limit is
        /// rejected only later, when Verifica runs inside GetInsertCommand or GetUpdateCommand.
        /// </summary>
        public int? CodTipoDocumento { get => _CodTipoDocumento; set => _CodTipoDocumento = value; }
        public int? CodCampo { get => _CodCampo; set => _CodCampo = value; }
        public string Descrizione { get => _Descrizione; set => _Descrizione = value; }
        public string Tipo { get => _Tipo; set => _Tipo = value; }
        public short? Lunghezza { get => _Lunghezza; set => _Lunghezza = value; }
        public string ProgressivoNumerico { get => _ProgressivoNumerico; set => _ProgressivoNumerico = value; }
        public string ProgressivoDataDa { get => _ProgressivoDataDa; set => _ProgressivoDataDa = value; }
        public string ProgressivoDataA { get => _ProgressivoDataA; set => _ProgressivoDataA = value; }
        public string CampoRottura { get => _CampoRottura; set => _CampoRottura = value; }
        public string Obbligatorio { get => _Obbligatorio; set => _Obbligatorio = value; }
        public string CampoControlloProgrLottoPrecedenti { get => _CampoControlloProgrLottoPrecedenti; set => _CampoControlloProgrLottoPrecedenti = value; }
        public string CodiceMetadatoPostel { get => _CodiceMetadatoPostel; set => _CodiceMetadatoPostel = value; }
        public string DataInizioValiditaDocumenti { get => _DataInizioValiditaDocumenti; set => _DataInizioValiditaDocumenti = value; }
        public string DataFineValiditaDocumenti { get => _DataFineValiditaDocumenti; set => _DataFineValiditaDocumenti = value; }
        public int? CodCampoObbligatorietaAlternativa { get => _CodCampoObbligatorietaAlternativa; set => _CodCampoObbligatorietaAlternativa = value; }
        public string AttributoDocEasy { get => _AttributoDocEasy; set => _AttributoDocEasy = value; }

        /// <summary>
        /// Non-nullable view of the key. Convert.ToInt32 receives the boxed nullable, so a null key
        /// gives 0 instead of throwing, and the catch maps any other conversion failure to 0 as
        /// well. A result of 0 therefore cannot be told apart from an unset key.
        /// </summary>
        public int NN_CodTipoDocumento
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_CodTipoDocumento);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Same rule as NN_CodTipoDocumento: a null CodCampo or a failing conversion yields 0.
        /// </summary>
        public int NN_CodCampo
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_CodCampo);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Convert.ToInt16 of a null Lunghezza returns 0, which is also the value the constructor
        /// stores, so 0 here may mean either unset or a stored zero.
        /// </summary>
        public short NN_Lunghezza
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_Lunghezza);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// A null alternative-field code reads as 0, so callers cannot use 0 to tell "no
        /// alternative" apart from a real code 0.
        /// </summary>
        public int NN_CodCampoObbligatorietaAlternativa
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_CodCampoObbligatorietaAlternativa);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Set to true by the constructor, and to false by GetByReaderRow and by Save after a
        /// successful insert. Save and GetSaveCommand read it to choose between the INSERT and
        /// UPDATE statements.
        /// </summary>
        private bool _IsNew;
        /// <summary>
        /// se true la entità sarà inserita, se false sarà aggiornata
        /// nel Db
        /// </summary>
        public bool IsNew
        {
            get
            {
                return this._IsNew;
            }
            set
            {
                this._IsNew = value;
            }
        }

        #region COSTRUTTORI
        /// <summary>
        /// Costruttore vuoto, utilizzare se i campi della tabella non ammettono NULLI (altrimenti non utilizzabile perchè non verranno valorizzati e verrà lanciato errore).
        /// impostare la proprietà IsNew a true (unico modo per eseguire l'inserimento utilizzando i metodi standard).
        /// </summary>
        public AS_TipiDocumento_Corpo()
        {
            // New objects start as insert candidates. Every string default below fits the limits
            // in Verifica, so a freshly built object passes it. Only the two key fields,
            // CodCampoObbligatorietaAlternativa and AttributoDocEasy remain null.
            this._IsNew = true;
this._Descrizione = "";
this._Tipo = "A";
this._Lunghezza = 0;
this._ProgressivoNumerico = "N";
this._ProgressivoDataDa = "N";
this._ProgressivoDataA = "N";
this._CampoRottura = "N";
this._Obbligatorio = "N";
this._CampoControlloProgrLottoPrecedenti = "N";
this._CodiceMetadatoPostel = "";
this._DataInizioValiditaDocumenti = "N";
this._DataFineValiditaDocumenti = "N";


        }

        #endregion

        #region METODI DI ISTANZA ADO.NET STANDARD

        /// <summary>
        /// Istanzia e popola un oggetto a partire dalla posizione attuale di un DataReader.
        /// </summary>
        private static AS_TipiDocumento_Corpo GetByReaderRow(SqlDataReader rd)
        {
            // Starts from the constructor defaults, and each column below is copied only when it
            // is not DBNull. A NULL in the row therefore keeps the default instead of null: a NULL
            // Tipo reads back as "A" and a NULL Lunghezza as 0, while NULL keys stay null. The
            // reader indexer throws when a named column is absent, so the SELECT must return all
            // sixteen columns.
            AS_TipiDocumento_Corpo o = new AS_TipiDocumento_Corpo();
            // Convert.ToInt32 accepts any numeric column type here. A value outside the int range
            // throws OverflowException, which GetByDataReader rewraps.
            if (!(rd["CodTipoDocumento"] == System.DBNull.Value)) o.CodTipoDocumento = Convert.ToInt32(rd["CodTipoDocumento"]);
            if (!(rd["CodCampo"] == System.DBNull.Value)) o.CodCampo = Convert.ToInt32(rd["CodCampo"]);
            if (!(rd["Descrizione"] == System.DBNull.Value)) o.Descrizione = Convert.ToString(rd["Descrizione"]);
            if (!(rd["Tipo"] == System.DBNull.Value)) o.Tipo = Convert.ToString(rd["Tipo"]);
            // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767, so the
            // column must fit a short.
            if (!(rd["Lunghezza"] == System.DBNull.Value)) o.Lunghezza = Convert.ToInt16(rd["Lunghezza"]);
            if (!(rd["ProgressivoNumerico"] == System.DBNull.Value)) o.ProgressivoNumerico = Convert.ToString(rd["ProgressivoNumerico"]);
            if (!(rd["ProgressivoDataDa"] == System.DBNull.Value)) o.ProgressivoDataDa = Convert.ToString(rd["ProgressivoDataDa"]);
            if (!(rd["ProgressivoDataA"] == System.DBNull.Value)) o.ProgressivoDataA = Convert.ToString(rd["ProgressivoDataA"]);
            if (!(rd["CampoRottura"] == System.DBNull.Value)) o.CampoRottura = Convert.ToString(rd["CampoRottura"]);
            if (!(rd["Obbligatorio"] == System.DBNull.Value)) o.Obbligatorio = Convert.ToString(rd["Obbligatorio"]);
            if (!(rd["CampoControlloProgrLottoPrecedenti"] == System.DBNull.Value)) o.CampoControlloProgrLottoPrecedenti = Convert.ToString(rd["CampoControlloProgrLottoPrecedenti"]);
            if (!(rd["CodiceMetadatoPostel"] == System.DBNull.Value)) o.CodiceMetadatoPostel = Convert.ToString(rd["CodiceMetadatoPostel"]);
            if (!(rd["DataInizioValiditaDocumenti"] == System.DBNull.Value)) o.DataInizioValiditaDocumenti = Convert.ToString(rd["DataInizioValiditaDocumenti"]);
            if (!(rd["DataFineValiditaDocumenti"] == System.DBNull.Value)) o.DataFineValiditaDocumenti = Convert.ToString(rd["DataFineValiditaDocumenti"]);
            if (!(rd["CodCampoObbligatorietaAlternativa"] == System.DBNull.Value)) o.CodCampoObbligatorietaAlternativa = Convert.ToInt32(rd["CodCampoObbligatorietaAlternativa"]);
            if (!(rd["AttributoDocEasy"] == System.DBNull.Value)) o.AttributoDocEasy = Convert.ToString(rd["AttributoDocEasy"]);
            // Marks the object as already stored, so a later Save issues an UPDATE keyed on the
            // values just read.
            o.IsNew = false;
            return o;
        }


        /// <summary>
        /// Effettua la query a tutta la tabella, istanziando una collection 
        /// contenente tutti i dati della tabella
        /// </summary>
        public static AS_TipiDocumento_Corpo_Collection GetAllCollection()
        {
            // Every row of the table, through the same reader loop the query classes use. There is
            // no WHERE or ORDER BY, so row order is whatever SQL Server returns.
            return GetByDataReader(new SqlCommand("SELECT * FROM AS_TipiDocumento_Corpo "));
        }

        /// <summary>
        /// Effettua la query a tutta la tabella, istanziando una collection 
        /// contenente tutti i dati della tabella
        /// </summary>
        public static AS_TipiDocumento_Corpo_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The order list is checked by VerificaOrdinamento and then concatenated into the SQL
            // text, because column names in ORDER BY cannot be passed as parameters. Example:
            // "CodTipoDocumento, CodCampo DESC" yields ORDER BY CodTipoDocumento, CodCampo DESC.
            return GetByDataReader(new SqlCommand("SELECT * FROM AS_TipiDocumento_Corpo ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        /// <summary>
        /// Effettua la query a tutta la tabella, istanziando un datatable
        /// contenente tutti i dati della tabella
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            // Returns a DataTable instead of entity objects, so no constructor defaults are
            // applied and NULL columns stay DBNull in the table.
            return BranotorSql.ExecuteReader("SELECT * FROM AS_TipiDocumento_Corpo");
        }

        /// <summary>
        /// Effettua la query a tutta la tabella, istanziando un datatable
        /// contenente tutti i dati della tabella
        /// </summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            // Same order-list check and concatenation as GetAllCollection_Ord, but the result is a
            // DataTable.
            return BranotorSql.ExecuteReader("SELECT * FROM AS_TipiDocumento_Corpo ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }

        /// <summary>
        /// verifica che l'elenco dei campi di ordinamento contenga solo nomi di colonna, virgole e spazi
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // Each character must be a letter, digit, underscore, space, comma, period or square
            // bracket; anything else throws ArgumentException before any SQL is built. Example:
            // "[Descrizione] DESC, CodCampo" passes, while "CodCampo;" fails on the semicolon. A
            // null or empty list skips the loop and is returned unchanged. char.IsLetterOrDigit
            // accepts Unicode letters too, not only ASCII ones.
            if (!string.IsNullOrEmpty(ColsOrder))
                foreach (char ch in ColsOrder)
                    if (!(char.IsLetterOrDigit(ch) || ch == '_' || ch == ' ' || ch == ',' || ch == '.' || ch == '[' || ch == ']'))
                        throw new ArgumentException("Campi di ordinamento non validi");
            // Returns the input itself, so nothing is trimmed, quoted or rewritten.
            return ColsOrder;
        }

        /// <summary>
        /// Effettua la query al DB sulla tabella AS_TipiDocumento_Corpo
        /// istanziando una collection contenente tanti oggetti quanto il risultato
        /// della query.
        /// NON utilizzare direttamente questa funzione per fare delle query: utilizzare le classi di Query.
        /// </summary>
        public static AS_TipiDocumento_Corpo_Collection GetByDataReader(SqlCommand cmd)
        {
            // When the command yields no rows, the empty collection is returned, not null.
            AS_TipiDocumento_Corpo_Collection coll = new AS_TipiDocumento_Corpo_Collection();
            // Each call opens its own connection from BranotorSql.ConnectionString and replaces
            // any connection already set on cmd.
            SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            conn.Open();
            // letto stays true only until the first row is read, so the paging total is looked up
            // once per call.
            bool letto = true;
            try
            {
                try
                {
                    rd = cmd.ExecuteReader();
                    while (rd.Read())
                    {
                        if (letto)
                        {
                            letto = false;
                            try
                            {
                                // Paged queries can add a totaleRigheQuery column. If that column
                                // is absent, or its value is not exactly an int, the lookup or
                                // unboxing cast throws. The empty catch then leaves
                                // TotaleRighePerPaginazione at its previous value. Only the first
                                // row is consulted.
                                coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                            }
                            catch
                            {
                            }
                        }
                        // GetByReaderRow reads the current row, so it must run inside this loop,
                        // after Read has returned true.
                        coll.Add(GetByReaderRow(rd));
                    }
                }
                catch (SqlException _x)
                {
                    // Errors are rewrapped in a plain Exception with the same message, and the
                    // original is kept as InnerException. Callers that catch SqlException directly
                    // will therefore not match.
                    throw new Exception(_x.Message, _x);
                }
                catch (Exception _ex)
                {
                    throw new Exception(_ex.Message, _ex);
                }
            }
            finally
            {
                // Runs whether reading succeeded or threw: the reader is closed first, then the
                // connection is closed and disposed.
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return coll;
        }


        /// <summary>
        /// Effettua la query al DB sulla tabella AS_TipiDocumento_Corpo
        /// istanziando un oggetto dalla chiave primaria.
        /// l'utilizzo di questo metodo è consigliato solo se necessario un record,
        /// altrimenti utilizzare la classe di Query.
        /// </summary>
        public static AS_TipiDocumento_Corpo GetByPk(
			object par_CodTipoDocumento,
			object par_CodCampo
		)
        {
            // Filters on both key columns through the query class, then takes the first item of
            // its collection.
            AS_TipiDocumento_Corpo_Query q = new AS_TipiDocumento_Corpo_Query();
            q.AddWhereUguale("CodTipoDocumento", par_CodTipoDocumento); 
            q.AddWhereUguale("CodCampo", par_CodCampo); 
            AS_TipiDocumento_Corpo_Collection coll = q.GetCollection();
            // A missing row yields null rather than an exception, so callers must check the result
            // before use.
            if (coll.Count > 0)
                return coll[0];
            else
                return null;
        }


        // metodi privati di utilità

        /// <summary>
        /// aggiunge parametri a SqlCommand (Insert/Update)
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            // Adds all sixteen parameters on every call, one per column, named as in the INSERT
            // and UPDATE texts. Both commands share this method, so renaming a parameter here
            // affects both. A null field is sent as DBNull with an explicit SqlDbType, because
            // DBNull alone gives the parameter no type.
            if (!_CodTipoDocumento.HasValue)
            {
                SqlParameter _param_CodTipoDocumento = new SqlParameter("@CodTipoDocumento", DBNull.Value);
                _param_CodTipoDocumento.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(_param_CodTipoDocumento);
            }
            else
            {
                SqlParameter _param_CodTipoDocumento = new SqlParameter("@CodTipoDocumento", _CodTipoDocumento);
                _param_CodTipoDocumento.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(_param_CodTipoDocumento);
            }
            if (!_CodCampo.HasValue)
            {
                SqlParameter _param_CodCampo = new SqlParameter("@CodCampo", DBNull.Value);
                _param_CodCampo.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(_param_CodCampo);
            }
            else
            {
                SqlParameter _param_CodCampo = new SqlParameter("@CodCampo", _CodCampo);
                _param_CodCampo.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(_param_CodCampo);
            }
            // String fields map to VarChar. An empty string is sent as an empty string, not as
            // NULL, because only null takes the DBNull branch.
            if (_Descrizione == null)
            {
                SqlParameter _param_Descrizione = new SqlParameter("@Descrizione", DBNull.Value);
                _param_Descrizione.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_Descrizione);
            }
            else
            {
                SqlParameter _param_Descrizione = new SqlParameter("@Descrizione", _Descrizione);
                _param_Descrizione.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_Descrizione);
            }
            if (_Tipo == null)
            {
                SqlParameter _param_Tipo = new SqlParameter("@Tipo", DBNull.Value);
                _param_Tipo.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_Tipo);
            }
            else
            {
                SqlParameter _param_Tipo = new SqlParameter("@Tipo", _Tipo);
                _param_Tipo.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_Tipo);
            }
            // Lunghezza is sent as SmallInt to match its short type.
            if (!_Lunghezza.HasValue)
            {
                SqlParameter _param_Lunghezza = new SqlParameter("@Lunghezza", DBNull.Value);
                _param_Lunghezza.SqlDbType = SqlDbType.SmallInt;
                cmd.Parameters.Add(_param_Lunghezza);
            }
            else
            {
                SqlParameter _param_Lunghezza = new SqlParameter("@Lunghezza", _Lunghezza);
                _param_Lunghezza.SqlDbType = SqlDbType.SmallInt;
                cmd.Parameters.Add(_param_Lunghezza);
            }
            if (_ProgressivoNumerico == null)
            {
                SqlParameter _param_ProgressivoNumerico = new SqlParameter("@ProgressivoNumerico", DBNull.Value);
                _param_ProgressivoNumerico.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_ProgressivoNumerico);
            }
            else
            {
                SqlParameter _param_ProgressivoNumerico = new SqlParameter("@ProgressivoNumerico", _ProgressivoNumerico);
                _param_ProgressivoNumerico.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_ProgressivoNumerico);
            }
            if (_ProgressivoDataDa == null)
            {
                SqlParameter _param_ProgressivoDataDa = new SqlParameter("@ProgressivoDataDa", DBNull.Value);
                _param_ProgressivoDataDa.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_ProgressivoDataDa);
            }
            else
            {
                SqlParameter _param_ProgressivoDataDa = new SqlParameter("@ProgressivoDataDa", _ProgressivoDataDa);
                _param_ProgressivoDataDa.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_ProgressivoDataDa);
            }
            if (_ProgressivoDataA == null)
            {
                SqlParameter _param_ProgressivoDataA = new SqlParameter("@ProgressivoDataA", DBNull.Value);
                _param_ProgressivoDataA.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_ProgressivoDataA);
            }
            else
            {
                SqlParameter _param_ProgressivoDataA = new SqlParameter("@ProgressivoDataA", _ProgressivoDataA);
                _param_ProgressivoDataA.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_ProgressivoDataA);
            }
            if (_CampoRottura == null)
            {
                SqlParameter _param_CampoRottura = new SqlParameter("@CampoRottura", DBNull.Value);
                _param_CampoRottura.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_CampoRottura);
            }
            else
            {
                SqlParameter _param_CampoRottura = new SqlParameter("@CampoRottura", _CampoRottura);
                _param_CampoRottura.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_CampoRottura);
            }
            if (_Obbligatorio == null)
            {
                SqlParameter _param_Obbligatorio = new SqlParameter("@Obbligatorio", DBNull.Value);
                _param_Obbligatorio.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_Obbligatorio);
            }
            else
            {
                SqlParameter _param_Obbligatorio = new SqlParameter("@Obbligatorio", _Obbligatorio);
                _param_Obbligatorio.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_Obbligatorio);
            }
            if (_CampoControlloProgrLottoPrecedenti == null)
            {
                SqlParameter _param_CampoControlloProgrLottoPrecedenti = new SqlParameter("@CampoControlloProgrLottoPrecedenti", DBNull.Value);
                _param_CampoControlloProgrLottoPrecedenti.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_CampoControlloProgrLottoPrecedenti);
            }
            else
            {
                SqlParameter _param_CampoControlloProgrLottoPrecedenti = new SqlParameter("@CampoControlloProgrLottoPrecedenti", _CampoControlloProgrLottoPrecedenti);
                _param_CampoControlloProgrLottoPrecedenti.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_CampoControlloProgrLottoPrecedenti);
            }
            if (_CodiceMetadatoPostel == null)
            {
                SqlParameter _param_CodiceMetadatoPostel = new SqlParameter("@CodiceMetadatoPostel", DBNull.Value);
                _param_CodiceMetadatoPostel.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_CodiceMetadatoPostel);
            }
            else
            {
                SqlParameter _param_CodiceMetadatoPostel = new SqlParameter("@CodiceMetadatoPostel", _CodiceMetadatoPostel);
                _param_CodiceMetadatoPostel.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_CodiceMetadatoPostel);
            }
            if (_DataInizioValiditaDocumenti == null)
            {
                SqlParameter _param_DataInizioValiditaDocumenti = new SqlParameter("@DataInizioValiditaDocumenti", DBNull.Value);
                _param_DataInizioValiditaDocumenti.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_DataInizioValiditaDocumenti);
            }
            else
            {
                SqlParameter _param_DataInizioValiditaDocumenti = new SqlParameter("@DataInizioValiditaDocumenti", _DataInizioValiditaDocumenti);
                _param_DataInizioValiditaDocumenti.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_DataInizioValiditaDocumenti);
            }
            if (_DataFineValiditaDocumenti == null)
            {
                SqlParameter _param_DataFineValiditaDocumenti = new SqlParameter("@DataFineValiditaDocumenti", DBNull.Value);
                _param_DataFineValiditaDocumenti.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_DataFineValiditaDocumenti);
            }
            else
            {
                SqlParameter _param_DataFineValiditaDocumenti = new SqlParameter("@DataFineValiditaDocumenti", _DataFineValiditaDocumenti);
                _param_DataFineValiditaDocumenti.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(_param_DataFineValiditaDocumenti);
            }
            if (!_CodCampoObbligatorietaAlternativa.HasValue)
            {
                SqlParameter _param_CodCampoObbligatorietaAlternativa = new SqlParameter("@CodCampoObbligatorietaAlternativa", DBNull.Value);
                _param_CodCampoObbligatorietaAlternativa.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(_param_CodCampoObbligatorietaAlternativa);
            }
            else
            {
                SqlParameter _param_CodCampoObbligatorietaAlternativa = new SqlParameter("@CodCampoObbligatorietaAlternativa", _CodCampoObbligatorietaAlternativa);
                _param_CodCampoObbligatorietaAlternativa.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(_param_CodCampoObbligatorietaAlternativa);
            }
            // AttributoDocEasy is sent as NVarChar, unlike the other string columns.
            if (_AttributoDocEasy == null)
            {
                SqlParameter _param_AttributoDocEasy = new SqlParameter("@AttributoDocEasy", DBNull.Value);
                _param_AttributoDocEasy.SqlDbType = SqlDbType.NVarChar;
                cmd.Parameters.Add(_param_AttributoDocEasy);
            }
            else
            {
                SqlParameter _param_AttributoDocEasy = new SqlParameter("@AttributoDocEasy", _AttributoDocEasy);
                _param_AttributoDocEasy.SqlDbType = SqlDbType.NVarChar;
                cmd.Parameters.Add(_param_AttributoDocEasy);
            }
        }


        /// <summary>
        /// Genera ed istanzia un SqlCommand per l'inserimento, basandosi sui campi popolati
        /// della classe
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            // The length checks run before the command exists, so an over-long value throws and no
            // parameters are built.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            // Parameters are added before the text is set. The order does not matter because
            // SqlClient binds parameters by name.
            AddParameters(cmd);
            // All sixteen columns are inserted, keys included, so a null key goes in as NULL. No
            // connection is set on the returned command.
            cmd.CommandText = @"INSERT INTO AS_TipiDocumento_Corpo(CodTipoDocumento, CodCampo, Descrizione, Tipo, Lunghezza, ProgressivoNumerico, ProgressivoDataDa, ProgressivoDataA, CampoRottura, Obbligatorio, CampoControlloProgrLottoPrecedenti, CodiceMetadatoPostel, DataInizioValiditaDocumenti, DataFineValiditaDocumenti, CodCampoObbligatorietaAlternativa, AttributoDocEasy) VALUES (@CodTipoDocumento, @CodCampo, @Descrizione, @Tipo, @Lunghezza, @ProgressivoNumerico, @ProgressivoDataDa, @ProgressivoDataA, @CampoRottura, @Obbligatorio, @CampoControlloProgrLottoPrecedenti, @CodiceMetadatoPostel, @DataInizioValiditaDocumenti, @DataFineValiditaDocumenti, @CodCampoObbligatorietaAlternativa, @AttributoDocEasy)";
            return cmd;
        }


        /// <summary>
        /// Inserisce il record
        /// </summary>
        public int Insert()
        {
            // Returns the affected row count from BranotorSql.ExecuteNonQuery.
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        /// <summary>
        /// Genera ed istanzia un sqlcommand per update, riferendosi alla pk
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            // Same length checks and the same parameter set as the insert command.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Sets the fourteen non-key columns and locates the row by both keys, so this
            // statement cannot change the key values. Changing them on the object makes the UPDATE
            // target another row, or none.
            cmd.CommandText = @"UPDATE AS_TipiDocumento_Corpo SET Descrizione = @Descrizione,Tipo = @Tipo,Lunghezza = @Lunghezza,ProgressivoNumerico = @ProgressivoNumerico,ProgressivoDataDa = @ProgressivoDataDa,ProgressivoDataA = @ProgressivoDataA,CampoRottura = @CampoRottura,Obbligatorio = @Obbligatorio,CampoControlloProgrLottoPrecedenti = @CampoControlloProgrLottoPrecedenti,CodiceMetadatoPostel = @CodiceMetadatoPostel,DataInizioValiditaDocumenti = @DataInizioValiditaDocumenti,DataFineValiditaDocumenti = @DataFineValiditaDocumenti,CodCampoObbligatorietaAlternativa = @CodCampoObbligatorietaAlternativa,AttributoDocEasy = @AttributoDocEasy WHERE CodTipoDocumento = @CodTipoDocumento AND CodCampo = @CodCampo";
            return cmd;
        }


        /// <summary>
        /// Esegue l'update del record nel DB
        /// </summary>
        public int Update()
        {
            // Runs the update without touching IsNew.
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }


        /// <summary>
        /// Genera un SqlCommand per la cancellazione
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            // Builds only the two key parameters and skips Verifica, since no other column is
            // written.
            SqlCommand cmd = new SqlCommand();
            if (!_CodTipoDocumento.HasValue)
            {
                SqlParameter _param_CodTipoDocumento = new SqlParameter("@CodTipoDocumento", DBNull.Value);
                _param_CodTipoDocumento.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(_param_CodTipoDocumento);
            }
            else
            {
                SqlParameter _param_CodTipoDocumento = new SqlParameter("@CodTipoDocumento", _CodTipoDocumento);
                _param_CodTipoDocumento.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(_param_CodTipoDocumento);
            }
            if (!_CodCampo.HasValue)
            {
                SqlParameter _param_CodCampo = new SqlParameter("@CodCampo", DBNull.Value);
                _param_CodCampo.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(_param_CodCampo);
            }
            else
            {
                SqlParameter _param_CodCampo = new SqlParameter("@CodCampo", _CodCampo);
                _param_CodCampo.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(_param_CodCampo);
            }
            // A null key becomes DBNull. Under the default ANSI null comparison, "= NULL" matches
            // no row, so nothing is deleted.
            cmd.CommandText = "DELETE AS_TipiDocumento_Corpo WHERE CodTipoDocumento = @CodTipoDocumento AND CodCampo = @CodCampo";
            return cmd;
        }

        /// <summary>
        /// Cancella il record riferendosi alla chiave primaria
        /// </summary>
        public int Delete()
        {
            // IsNew stays false after a delete, so a later Save would try an UPDATE of the removed
            // row.
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }


        /// <summary>
        /// Inserisce o aggiorna il record a seconda dello stato
        /// </summary>
        public void Save()
        {
            // IsNew is reset after an insert, so calling Save() twice on a new object updates
            // the row the first call inserted.
            if (IsNew)
            {
                // If Insert throws, the next line is skipped and IsNew stays true, so calling Save
                // again retries the insert.
                Insert();
                IsNew = false;
            }
            else
                Update();
        }

        /// <summary>
        /// Restituisce un comando per salvare (o inserire o aggiornare) il record
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            // Unlike Save, this method never resets IsNew. A caller that runs the returned insert
            // command must set IsNew to false itself, or the next save inserts again.
            if(IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

		    /// <summary>
        /// verifica i vincoli sulla struttura della tabella
        /// </summary>
        private void Verifica()
        {
            // Limits are 50 for Descrizione, 10 for CodiceMetadatoPostel, 200 for AttributoDocEasy
            // and 1 for every other string, the same numbers GetLength returns. Null or empty
            // strings are skipped. Example: a Tipo of "AB" has length 2, which exceeds 1 and
            // throws. The nullable numeric fields are not checked here.
            if (!string.IsNullOrEmpty(_Descrizione))
                if (_Descrizione.Length > 50)
                    throw new Exception("Campo Descrizione: la lunghezza eccede i 50 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Tipo))
                if (_Tipo.Length > 1)
                    throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_ProgressivoNumerico))
                if (_ProgressivoNumerico.Length > 1)
                    throw new Exception("Campo ProgressivoNumerico: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_ProgressivoDataDa))
                if (_ProgressivoDataDa.Length > 1)
                    throw new Exception("Campo ProgressivoDataDa: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_ProgressivoDataA))
                if (_ProgressivoDataA.Length > 1)
                    throw new Exception("Campo ProgressivoDataA: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_CampoRottura))
                if (_CampoRottura.Length > 1)
                    throw new Exception("Campo CampoRottura: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Obbligatorio))
                if (_Obbligatorio.Length > 1)
                    throw new Exception("Campo Obbligatorio: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_CampoControlloProgrLottoPrecedenti))
                if (_CampoControlloProgrLottoPrecedenti.Length > 1)
                    throw new Exception("Campo CampoControlloProgrLottoPrecedenti: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_CodiceMetadatoPostel))
                if (_CodiceMetadatoPostel.Length > 10)
                    throw new Exception("Campo CodiceMetadatoPostel: la lunghezza eccede i 10 caratteri consentiti");
            if (!string.IsNullOrEmpty(_DataInizioValiditaDocumenti))
                if (_DataInizioValiditaDocumenti.Length > 1)
                    throw new Exception("Campo DataInizioValiditaDocumenti: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_DataFineValiditaDocumenti))
                if (_DataFineValiditaDocumenti.Length > 1)
                    throw new Exception("Campo DataFineValiditaDocumenti: la lunghezza eccede i 1 caratteri consentiti");
            if (!string.IsNullOrEmpty(_AttributoDocEasy))
                if (_AttributoDocEasy.Length > 200)
                    throw new Exception("Campo AttributoDocEasy: la lunghezza eccede i 200 caratteri consentiti");

		}
		
        /// <summary>
        /// restituisce la lunghezza massima del campo della tabella AS_TipiDocumento_Corpo. se il campo è inesistente restituisce -1
        /// </summary>
        public static int GetLength(string campo)
        {
            // Matches the name exactly and case-sensitively, so "descrizione" or a null name gives
            // -1. Only the twelve string columns have a length; numeric columns such as Lunghezza,
            // and unknown names, give -1.
            if (campo == "Descrizione")
            {
                return 50;
            }
            else if (campo == "Tipo")
            {
                return 1;
            }
            else if (campo == "ProgressivoNumerico")
            {
                return 1;
            }
            else if (campo == "ProgressivoDataDa")
            {
                return 1;
            }
            else if (campo == "ProgressivoDataA")
            {
                return 1;
            }
            else if (campo == "CampoRottura")
            {
                return 1;
            }
            else if (campo == "Obbligatorio")
            {
                return 1;
            }
            else if (campo == "CampoControlloProgrLottoPrecedenti")
            {
                return 1;
            }
            else if (campo == "CodiceMetadatoPostel")
            {
                return 10;
            }
            else if (campo == "DataInizioValiditaDocumenti")
            {
                return 1;
            }
            else if (campo == "DataFineValiditaDocumenti")
            {
                return 1;
            }
            else if (campo == "AttributoDocEasy")
            {
                return 200;
            }
            else
                return -1;
        }
        #endregion
        #region ALTRI METODI DI ISTANZA

        /// <summary>
        /// Effettua la query di ricerca per CodTipoDocumento
        /// </summary>
        public static AS_TipiDocumento_Corpo_Collection GetByCodice(object par_CodTipoDocumento)
        {
            // Returns every field row of one document type. When there are none, it returns null
            // rather than an empty collection, so callers must test for null before iterating.
            AS_TipiDocumento_Corpo_Query q = new AS_TipiDocumento_Corpo_Query();
            
            q.AddWhereUguale("CodTipoDocumento", par_CodTipoDocumento);

            AS_TipiDocumento_Corpo_Collection coll = q.GetCollection();
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }

        /// <summary>
        /// Effettua la query di ricerca per CodTipoDocumento e CodCampoObbligatorietaAlternativa
        /// </summary>
        public static AS_TipiDocumento_Corpo_Collection GetByCodiceObbligatorieta(object par_CodTipoDocumento, object par_CodCampoObbligatorietaAlternativa)
        {
            // Both filters must match. The same null-on-empty rule as GetByCodice applies.
            AS_TipiDocumento_Corpo_Query q = new AS_TipiDocumento_Corpo_Query();
            
            q.AddWhereUguale("CodTipoDocumento", par_CodTipoDocumento);
            
            q.AddWhereUguale("CodCampoObbligatorietaAlternativa", par_CodCampoObbligatorietaAlternativa);

            AS_TipiDocumento_Corpo_Collection coll = q.GetCollection();
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }
		/// <summary>
        /// torna  una query con la select
        /// AS_TipiDocumento_Corpo.Descrizione, AS_CampiCategorie.CodCampoCategoria  as chiave 
        /// FROM AS_CampiCategorie  
        /// INNER JOIN AS_TipiDocumento_Corpo  ON AS_CampiCategorie.CodCampoTipoDocumento = AS_TipiDocumento_Corpo.CodCampo  
        /// INNER JOIN StrutturaProspettive  ON AS_CampiCategorie.CodCategoria = StrutturaProspettive.CodScheda 
        /// AND AS_CampiCategorie.codCampoCategoria = StrutturaProspettive.numCampo  
        /// Where AS_CampiCategorie.codCategoria = @codCategoria and AS_TipiDocumento_Corpo.codTipoDocumento =@codTipoDocumento 
        /// order by StrutturaProspettive.posizione 
        /// </summary> 
        public static Dictionary<int, string> getElencoCampiAssociatiByCategoriaByDocumento(object codCategoria, object codTipoDocumento)
        {
            // DISTINCT applies to all three selected columns. If one CodCampoCategoria appears
            // with two different descriptions or positions, two rows share a key and ToDictionary
            // throws ArgumentException. posizione is in the select list because SQL Server
            // requires ORDER BY items to appear there when DISTINCT is used.
            string sql = @" SELECT  distinct  AS_TipiDocumento_Corpo.Descrizione, AS_CampiCategorie.CodCampoCategoria 
                            , StrutturaProspettive.posizione  FROM AS_CampiCategorie 
                            INNER JOIN AS_TipiDocumento_Corpo 
                            ON AS_CampiCategorie.CodCampoTipoDocumento = AS_TipiDocumento_Corpo.CodCampo 
                            INNER JOIN StrutturaProspettive 
                            ON AS_CampiCategorie.CodCategoria = StrutturaProspettive.CodScheda  
                            AND AS_CampiCategorie.codCampoCategoria = StrutturaProspettive.numCampo 
                            Where AS_CampiCategorie.codCategoria = @codCategoria and AS_TipiDocumento_Corpo.codTipoDocumento =@codTipoDocumento 
                            order by StrutturaProspettive.posizione ";
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql);
            // Both parameters are typed Int, so the object arguments must hold values convertible
            // to an integer when the command runs.
            System.Data.SqlClient.SqlParameter par_codCategoria = new System.Data.SqlClient.SqlParameter("@codCategoria", codCategoria);
            par_codCategoria.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_codCategoria);
            System.Data.SqlClient.SqlParameter par_codTipoDocumento = new System.Data.SqlClient.SqlParameter("@codTipoDocumento", codTipoDocumento);
            par_codTipoDocumento.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_codTipoDocumento);

            System.Data.DataTable dt = BranotorSql.ExecuteReader(cmd);

            // The key is CodCampoCategoria cast to int and the value is Descrizione as a string;
            // a NULL Descrizione gives a null value. No matching rows gives an empty dictionary,
            // not null.
            Dictionary<int, string> search = dt.AsEnumerable().Select(dr => new { label = dr["CodCampoCategoria"], value = dr["Descrizione"] }).ToDictionary(kvp=> (int)kvp.label, kvp=>kvp.value as string);
            return search;
        }

        /// <summary>
        /// torna  una query con la select
        /// AS_TipiDocumento_Corpo.AttributoDocEasy as Descrizione, AS_CampiCategorie.CodCampoCategoria  as chiave 
        /// FROM AS_CampiCategorie  
        /// INNER JOIN AS_TipiDocumento_Corpo  ON AS_CampiCategorie.CodCampoTipoDocumento = AS_TipiDocumento_Corpo.CodCampo  
        /// INNER JOIN StrutturaProspettive  ON AS_CampiCategorie.CodCategoria = StrutturaProspettive.CodScheda 
        /// AND AS_CampiCategorie.codCampoCategoria = StrutturaProspettive.numCampo  
        /// Where AS_CampiCategorie.codCategoria = @codCategoria and AS_TipiDocumento_Corpo.codTipoDocumento =@codTipoDocumento 
        /// order by AS_TipiDocumento_Corpo.CodCampo 
        /// </summary> 
        public static Dictionary<int, string> getElencoCampiAssociatiByCategoriaByDocumentoDocEasy(object codCategoria, object codTipoDocumento)
        {
            // Same join and filters as the method above, but AttributoDocEasy is aliased as
            // Descrizione so the dictionary code reads the same column name. CodCampo is selected
            // because DISTINCT requires the ORDER BY column in the list. A category field linked
            // to two different CodCampo values gives two rows with one key, and ToDictionary then
            // throws.
            string sql = @" SELECT  distinct  AS_TipiDocumento_Corpo.AttributoDocEasy as Descrizione, AS_CampiCategorie.CodCampoCategoria 
                            , AS_TipiDocumento_Corpo.CodCampo  FROM AS_CampiCategorie 
                            INNER JOIN AS_TipiDocumento_Corpo 
                            ON AS_CampiCategorie.CodCampoTipoDocumento = AS_TipiDocumento_Corpo.CodCampo 
                            INNER JOIN StrutturaProspettive 
                            ON AS_CampiCategorie.CodCategoria = StrutturaProspettive.CodScheda  
                            AND AS_CampiCategorie.codCampoCategoria = StrutturaProspettive.numCampo 
                            Where AS_CampiCategorie.codCategoria = @codCategoria and AS_TipiDocumento_Corpo.codTipoDocumento =@codTipoDocumento 
                            order by AS_TipiDocumento_Corpo.CodCampo";
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql);
            // Same Int typing as the method above, so both object arguments must convert to
            // integers.
            System.Data.SqlClient.SqlParameter par_codCategoria = new System.Data.SqlClient.SqlParameter("@codCategoria", codCategoria);
            par_codCategoria.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_codCategoria);
            System.Data.SqlClient.SqlParameter par_codTipoDocumento = new System.Data.SqlClient.SqlParameter("@codTipoDocumento", codTipoDocumento);
            par_codTipoDocumento.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par_codTipoDocumento);

            System.Data.DataTable dt = BranotorSql.ExecuteReader(cmd);

            // A NULL AttributoDocEasy (nullable in this entity) gives a null value. The
            // dictionary rows are fetched in CodCampo order.
            Dictionary<int, string> search = dt.AsEnumerable().Select(dr => new { label = dr["CodCampoCategoria"], value = dr["Descrizione"] }).ToDictionary(kvp => (int)kvp.label, kvp => kvp.value as string);
            return search;
        }
		#endregion

        /// <summary>
        /// contiene i nomi dei campi della tabella
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// These constants equal the column names used in GetByReaderRow, in the SQL texts and
            /// in the AddWhereUguale calls, so they can stand in for those literals.
            /// </summary>
            public const string CodTipoDocumento = "CodTipoDocumento";
            public const string CodCampo = "CodCampo";
            public const string Descrizione = "Descrizione";
            public const string Tipo = "Tipo";
            public const string Lunghezza = "Lunghezza";
            public const string ProgressivoNumerico = "ProgressivoNumerico";
            public const string ProgressivoDataDa = "ProgressivoDataDa";
            public const string ProgressivoDataA = "ProgressivoDataA";
            public const string CampoRottura = "CampoRottura";
            public const string Obbligatorio = "Obbligatorio";
            public const string CampoControlloProgrLottoPrecedenti = "CampoControlloProgrLottoPrecedenti";
            public const string CodiceMetadatoPostel = "CodiceMetadatoPostel";
            public const string DataInizioValiditaDocumenti = "DataInizioValiditaDocumenti";
            public const string DataFineValiditaDocumenti = "DataFineValiditaDocumenti";
            public const string CodCampoObbligatorietaAlternativa = "CodCampoObbligatorietaAlternativa";
            public const string AttributoDocEasy = "AttributoDocEasy";
        }

    }
}
