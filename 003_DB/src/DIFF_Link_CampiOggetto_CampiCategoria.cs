/*
 * Maps rows of the DIFF_Link_CampiOggetto_CampiCategoria table to objects and back.
 * GetByDataReader opens its own connection and turns each row into an object through
 * GetByReaderRow, which marks the object as not new. The objects go into a List-derived collection
 * that also carries a paging total taken from the first row. Insert, Update and Delete build
 * parameterized commands from the fields, and Save picks Insert or Update from IsNew. The Query
 * class and the ORDER BY lookups feed their commands through the same reader loop, while two
 * static routines copy one AziendaBusiness value's rows to another in one command batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
    /// <summary>
    /// Classe che rappresenta la tabella 'DIFF_Link_CampiOggetto_CampiCategoria'
    /// </summary>
    public class DIFF_Link_CampiOggetto_CampiCategoria : EntityGeneric
    {
        #region Membri
        /*Attenzione: la modifica al nome delle variabili membro determina la necessità di dover 
        eseguire nuovamente la stored che genera la classe. Se questo file dovesse essere cancellato
        per errore è possibile generarlo nuovamente attraverso la stored 'crea_classi'.*/

        private string _AziendaBusiness;
        /// <summary>
        /// The fields back the properties one to one. A column read as DBNull leaves its field at
        /// the constructor default: null for the two int? fields and for most strings, but an empty
        /// string for _NomeCampoBus.
        /// </summary>
        private string _CodOggetto;
        private string _TipologiaOggetto;
        private int? _CodCategoria;
        private string _NomeCampoBus;
        private int? _CodiceCampoBed;
        private string _Serie;
        private string _Registro;

        /// <summary>
        /// Decides whether Save and GetSaveCommand insert or update. It is true after construction
        /// and false after GetByReaderRow, and Insert, Update and Delete leave it unchanged.
        /// </summary>
        private bool _IsNew;
        #endregion

        #region Proprietà
        ///<summary>
        /// Get e set di AziendaBusiness
        ///</summary>
        public string AziendaBusiness
        {
            get { return _AziendaBusiness; }
            set { _AziendaBusiness = value; }
        }

        ///<summary>
        /// Get e set di CodOggetto
        ///</summary>
        public string CodOggetto
        {
            get { return _CodOggetto; }
            set { _CodOggetto = value; }
        }

        ///<summary>
        /// Get e set di TipologiaOggetto
        ///</summary>
        public string TipologiaOggetto
        {
            get { return _TipologiaOggetto; }
            set { _TipologiaOggetto = value; }
        }

        ///<summary>
        /// Get e set di CodCategoria
        ///</summary>
        public int? CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }

        ///<summary>
        /// Get e set di NomeCampoBus
        ///</summary>
        public string NomeCampoBus
        {
            get { return _NomeCampoBus; }
            set { _NomeCampoBus = value; }
        }

        ///<summary>
        /// Get e set di CodiceCampoBed
        ///</summary>
        public int? CodiceCampoBed
        {
            get { return _CodiceCampoBed; }
            set { _CodiceCampoBed = value; }
        }

        ///<summary>
        /// Get e set di Serie
        ///</summary>
        public string Serie
        {
            get { return _Serie; }
            set { _Serie = value; }
        }

        ///<summary>
        /// Get e set di Registro
        ///</summary>
        public string Registro
        {
            get { return _Registro; }
            set { _Registro = value; }
        }

        ///<summary>
        /// %%HideFromDoc 
        /// Get per CodCategoria, senza sollevare eccezioni.
        ///</summary>
        public int NN_CodCategoria
        {
            get
            {
                try
                {
                    // The int? is boxed to object, so a null value reaches Convert.ToInt32 as a
                    // null reference and yields 0 without entering the catch. For example,
                    // CodCategoria 42 returns 42 and null returns 0.
                    return Convert.ToInt32(this._CodCategoria);
                }
                catch
                {
                    // The fallback 0 looks the same as a stored 0, so code that must tell them
                    // apart reads CodCategoria instead.
                    return 0;
                }
            }
        }

        ///<summary>
        /// %%HideFromDoc 
        /// Get per CodiceCampoBed, senza sollevare eccezioni.
        ///</summary>
        public int NN_CodiceCampoBed
        {
            get
            {
                try
                {
                    // Same conversion as NN_CodCategoria: a null CodiceCampoBed gives 0 and any
                    // stored value comes back unchanged.
                    return Convert.ToInt32(this._CodiceCampoBed);
                }
                catch
                {
                    return 0;
                }
            }
        }
        
 

        ///<summary>
        /// TRUE se l'oggetto non è stato salvato nel database
        ///</summary>
        public bool IsNew
        {
            // The public setter lets a caller force the path Save takes, for example marking a
            // hand-built object with existing key values as not new so that Save updates it.
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Costruttore DIFF_Link_CampiOggetto_CampiCategoria
        /// </summary>
        public DIFF_Link_CampiOggetto_CampiCategoria()
        {
            // Starting as new makes the first Save on a hand-built object run Insert. NomeCampoBus
            // starts as an empty string, so AddParameters sends '' rather than DBNull unless the
            // caller sets it to null.
            _IsNew = true;
            _NomeCampoBus = "";
        }
        #endregion

        #region GetByDataReader
        /// <summary>
        /// %%HideFromDoc 
        /// Crea una collection di oggetti a partire dal risultato di un SqlCommand
        /// </summary>
        public static DIFF_Link_CampiOggetto_CampiCategoria_Collection GetByDataReader(SqlCommand cmd)
        {
            // Every command run here gets a fresh connection built from
            // BranotorSql.ConnectionString, replacing any connection already set on cmd. The
            // finally block closes the reader and connection whether reading succeeds or throws.
            DIFF_Link_CampiOggetto_CampiCategoria_Collection objList = new DIFF_Link_CampiOggetto_CampiCategoria_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = cn;
            cn.Open();
            // Makes the paging total be read once, on the first row; later rows are never checked
            // for it.
            bool firstRow = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (firstRow)
                    {
                        firstRow = false;
                        try
                        {
                            // A missing totaleRigheQuery column, or a value that is not a boxed
                            // int, throws inside this try and is ignored, leaving the total at 0.
                            objList.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }
                    // Each row becomes one object through GetByReaderRow, so the collection keeps
                    // the reader's row order. An empty result gives an empty collection with a
                    // total of 0.
                    objList.Add(GetByReaderRow(rd));
                }
            }
            catch(SqlException e)
            {
                // Both handlers rewrap the error in a plain Exception with the same message and
                // the original as InnerException, so a caller that needs the SqlException must
                // look at InnerException.
                throw new Exception(e.Message, e);
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // rd is still null when ExecuteReader itself threw, hence the null check before
                // closing.
                if (rd != null && !rd.IsClosed) rd.Close();
                cn.Close();
                cn.Dispose();
            }
            return objList;
        }        

        /// <summary>
        /// %%HideFromDoc 
        /// Crea un oggetto a partire da una riga di un SqlDataReader
        /// </summary>
        public static DIFF_Link_CampiOggetto_CampiCategoria GetByReaderRow(SqlDataReader rd)
        {
            // The reader must expose all eight columns under these names, or the indexer throws. A
            // DBNull value skips the assignment, so the property keeps its constructor default.
            DIFF_Link_CampiOggetto_CampiCategoria myDIFF_Link_CampiOggetto_CampiCategoria = new DIFF_Link_CampiOggetto_CampiCategoria();
            if (rd["AziendaBusiness"] != DBNull.Value)
                myDIFF_Link_CampiOggetto_CampiCategoria.AziendaBusiness = Convert.ToString(rd["AziendaBusiness"]);
            if (rd["CodOggetto"] != DBNull.Value)
                myDIFF_Link_CampiOggetto_CampiCategoria.CodOggetto = Convert.ToString(rd["CodOggetto"]);
            if (rd["TipologiaOggetto"] != DBNull.Value)
                myDIFF_Link_CampiOggetto_CampiCategoria.TipologiaOggetto = Convert.ToString(rd["TipologiaOggetto"]);
            if (rd["CodCategoria"] != DBNull.Value)
                myDIFF_Link_CampiOggetto_CampiCategoria.CodCategoria = Convert.ToInt32(rd["CodCategoria"]);
            if (rd["NomeCampoBus"] != DBNull.Value)
                myDIFF_Link_CampiOggetto_CampiCategoria.NomeCampoBus = Convert.ToString(rd["NomeCampoBus"]);
            if (rd["CodiceCampoBed"] != DBNull.Value)
                myDIFF_Link_CampiOggetto_CampiCategoria.CodiceCampoBed = Convert.ToInt32(rd["CodiceCampoBed"]);
            if (rd["Serie"] != DBNull.Value)
                myDIFF_Link_CampiOggetto_CampiCategoria.Serie = Convert.ToString(rd["Serie"]);
            if (rd["Registro"] != DBNull.Value)
                myDIFF_Link_CampiOggetto_CampiCategoria.Registro = Convert.ToString(rd["Registro"]);
            // Marking the object as loaded makes a later Save run Update, matched on the key
            // values just read.
            myDIFF_Link_CampiOggetto_CampiCategoria.IsNew = false;
            return myDIFF_Link_CampiOggetto_CampiCategoria;
        }        
        #endregion

        #region GetAll
        ///<summary>
        /// Carica una collezione di oggetti DIFF_Link_CampiOggetto_CampiCategoria a partire da tutti i record presenti
        ///</summary>
        public static DIFF_Link_CampiOggetto_CampiCategoria_Collection GetAllCollection()
        {
            // No WHERE and no ORDER BY, so the collection holds the whole table in whatever order
            // SQL Server returns the rows.
            return GetByDataReader(new SqlCommand("SELECT * FROM DIFF_Link_CampiOggetto_CampiCategoria "));
        }

        ///<summary>
        /// Carica una collezione di oggetti DIFF_Link_CampiOggetto_CampiCategoria a partire da tutti i record presenti, ordinati per le colonne indicate
        ///</summary>
        public static DIFF_Link_CampiOggetto_CampiCategoria_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The ORDER BY text is concatenated into the SQL, so it first goes through
            // VerificaOrdinamento, which throws ArgumentException for anything other than known
            // column names with optional ASC or DESC.
            return GetByDataReader(new SqlCommand("SELECT * FROM DIFF_Link_CampiOggetto_CampiCategoria ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        ///<summary>
        /// Restituisce un DataTable a partire da una SELECT su tutta la tabella DIFF_Link_CampiOggetto_CampiCategoria
        ///</summary>
        public static DataTable GetAllDatatable()
        {
            // Returns raw rows as a DataTable without creating entity objects, so the IsNew flag
            // and the DBNull handling of GetByReaderRow do not apply.
            return BranotorSql.ExecuteReader("SELECT * FROM DIFF_Link_CampiOggetto_CampiCategoria");
        }

        ///<summary>
        /// Restituisce un DataTable a partire da una SELECT su tutta la tabella, ordinata per le colonne indicate
        ///</summary>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            // Same check on the ORDER BY text as GetAllCollection_Ord, but the result comes back
            // as a DataTable.
            return BranotorSql.ExecuteReader("SELECT * FROM DIFF_Link_CampiOggetto_CampiCategoria ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }

        /// <summary>
        /// Verifica che l'ordinamento indicato contenga solo colonne della tabella, con ASC o DESC facoltativi
        /// </summary>
        private static string VerificaOrdinamento(string colsOrder)
        {
            // The allowed names come from Columns, so a column added to the class is sortable only
            // once it is listed here too.
            string[] colonne = { Columns.AziendaBusiness, Columns.CodOggetto, Columns.TipologiaOggetto, Columns.CodCategoria, Columns.NomeCampoBus, Columns.CodiceCampoBed, Columns.Serie, Columns.Registro };
            // A null, empty or whitespace-only string throws. The exception names "ColsOrder" as
            // the parameter.
            if (string.IsNullOrWhiteSpace(colsOrder))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            // Example: "[Serie] DESC, CodOggetto" splits into "[Serie] DESC" and " CodOggetto".
            // The first gives the tokens [Serie] and DESC, the second the single token CodOggetto,
            // and both parts pass.
            foreach (string parte in colsOrder.Split(','))
            {
                string[] token = parte.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // Zero tokens come from an empty part, such as the piece after the comma in
                // "Serie,". Three or more tokens, as in "Serie DESC NULLS", are rejected too.
                if (token.Length < 1 || token.Length > 2)
                    throw new ArgumentException("Ordinamento non valido", "ColsOrder");
                string nome = token[0];
                string prefisso = "DIFF_Link_CampiOggetto_CampiCategoria.";
                // The table-name prefix is matched case-insensitively, so
                // "diff_link_campioggetto_campicategoria.Serie" is checked as Serie.
                if (nome.StartsWith(prefisso, StringComparison.OrdinalIgnoreCase))
                    nome = nome.Substring(prefisso.Length);
                // Brackets are trimmed only at the ends, so [Serie] becomes Serie. A bracketed
                // prefix such as [DIFF_Link_CampiOggetto_CampiCategoria].[Serie] fails the prefix
                // check above and ends up rejected here.
                nome = nome.Trim('[', ']');
                // Column names are compared with the Columns constants ignoring case, so "serie"
                // passes as Serie.
                if (Array.FindIndex(colonne, c => string.Equals(c, nome, StringComparison.OrdinalIgnoreCase)) < 0)
                    throw new ArgumentException("Ordinamento non valido", "ColsOrder");
                if (token.Length == 2
                    && !string.Equals(token[1], "ASC", StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(token[1], "DESC", StringComparison.OrdinalIgnoreCase))
                    throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            }
            // Once every part passes, the input is returned unchanged, so the SQL gets the
            // caller's own spelling, including brackets and prefix.
            return colsOrder;
        }
        #endregion

        #region GetByPk

        ///<summary>
        /// Carica il record della tabella DIFF_Link_CampiOggetto_CampiCategoria  per mezzo delle chiavi primarie
        ///</summary>
        public static DIFF_Link_CampiOggetto_CampiCategoria GetByPk(object par_AziendaBusiness, object par_CodOggetto, object par_TipologiaOggetto, object par_CodCategoria, object par_CodiceCampoBed, object par_Serie, object par_Registro)
        {
            // NomeCampoBus is the only column not used as a key. The seven values become equality
            // filters on a Query object, whose GetCollection runs the built command through
            // GetByDataReader.
            DIFF_Link_CampiOggetto_CampiCategoria_Query qry = new DIFF_Link_CampiOggetto_CampiCategoria_Query();
            qry.AddWhereUguale(DIFF_Link_CampiOggetto_CampiCategoria.Columns.AziendaBusiness, par_AziendaBusiness);
            qry.AddWhereUguale(DIFF_Link_CampiOggetto_CampiCategoria.Columns.CodOggetto, par_CodOggetto);
            qry.AddWhereUguale(DIFF_Link_CampiOggetto_CampiCategoria.Columns.TipologiaOggetto, par_TipologiaOggetto);
            qry.AddWhereUguale(DIFF_Link_CampiOggetto_CampiCategoria.Columns.CodCategoria, par_CodCategoria);
            qry.AddWhereUguale(DIFF_Link_CampiOggetto_CampiCategoria.Columns.CodiceCampoBed, par_CodiceCampoBed);
            qry.AddWhereUguale(DIFF_Link_CampiOggetto_CampiCategoria.Columns.Serie, par_Serie);
            qry.AddWhereUguale(DIFF_Link_CampiOggetto_CampiCategoria.Columns.Registro, par_Registro);
            DIFF_Link_CampiOggetto_CampiCategoria_Collection coll = qry.GetCollection();
            // Only the first row is returned and any further matches are dropped. No match gives
            // null rather than an exception.
            if (coll.Count > 0)
                return coll[0];
            else
                return null;            
        }
        #endregion

        #region AddParameters
        /// <summary>
        /// %%HideFromDoc 
        /// Metodo privato, aggiunge parametri ad un SqlCommand
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {



            // All eight parameters are always added. This covers both the Insert text, which uses
            // every one of them, and the Update text, which sets NomeCampoBus and filters on the
            // other seven.
            SqlParameter parAziendaBusiness;
            if (_AziendaBusiness == null)
            {
                // A null field is sent as DBNull.Value, which SqlClient passes as SQL NULL. A
                // parameter whose Value is a null reference would instead count as not supplied.
                parAziendaBusiness = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                parAziendaBusiness = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
            }
            // Setting SqlDbType after construction overrides the NVarChar that SqlClient infers
            // from a .NET string, so the value is sent as varchar.
            parAziendaBusiness.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parAziendaBusiness);            

            SqlParameter parCodOggetto;
            if (_CodOggetto == null)
            {
                parCodOggetto = new SqlParameter("@CodOggetto", DBNull.Value);
            }
            else
            {
                parCodOggetto = new SqlParameter("@CodOggetto", _CodOggetto);
            }
            parCodOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parCodOggetto);            

            SqlParameter parTipologiaOggetto;
            if (_TipologiaOggetto == null)
            {
                parTipologiaOggetto = new SqlParameter("@TipologiaOggetto", DBNull.Value);
            }
            else
            {
                parTipologiaOggetto = new SqlParameter("@TipologiaOggetto", _TipologiaOggetto);
            }
            parTipologiaOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parTipologiaOggetto);            

            SqlParameter parCodCategoria;
            if (_CodCategoria == null)
            {
                parCodCategoria = new SqlParameter("@CodCategoria", DBNull.Value);
            }
            else
            {
                parCodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
            }
            // The boxed int? value is sent with an explicit Int type, matching the Int mapping in
            // the Query class.
            parCodCategoria.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parCodCategoria);            

            SqlParameter parNomeCampoBus;
            if (_NomeCampoBus == null)
            {
                parNomeCampoBus = new SqlParameter("@NomeCampoBus", DBNull.Value);
            }
            else
            {
                parNomeCampoBus = new SqlParameter("@NomeCampoBus", _NomeCampoBus);
            }
            parNomeCampoBus.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parNomeCampoBus);            

            SqlParameter parCodiceCampoBed;
            if (_CodiceCampoBed == null)
            {
                parCodiceCampoBed = new SqlParameter("@CodiceCampoBed", DBNull.Value);
            }
            else
            {
                parCodiceCampoBed = new SqlParameter("@CodiceCampoBed", _CodiceCampoBed);
            }
            // Same explicit Int typing as CodCategoria.
            parCodiceCampoBed.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parCodiceCampoBed);            



            // Serie and Registro follow the same null-to-DBNull pattern. Their lengths are capped
            // by Verifica at 3 and 1 characters.
            SqlParameter parSerie;
            if (_Serie == null)
            {
                parSerie = new SqlParameter("@Serie", DBNull.Value);
            }
            else
            {
                parSerie = new SqlParameter("@Serie", _Serie);
            }
            parSerie.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parSerie);

            SqlParameter parRegistro;
            if (_Registro == null)
            {
                parRegistro = new SqlParameter("@Registro", DBNull.Value);
            }
            else
            {
                parRegistro = new SqlParameter("@Registro", _Registro);
            }
            parRegistro.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parRegistro);

  
        }
        #endregion
      
        #region Insert, InsertNoTimestamp
        ///<summary>
        /// Restituisce l'oggetto SqlCommand per l'esecuzione dell'operazione Insert, senza modificare i campi di Timestamp
        ///</summary>
        public SqlCommand GetInsertCommand()
        {
            // Verifica runs before any parameter is built, so an over-long string throws and no
            // command is returned.
            Verifica();
            // No connection is attached here; whatever executes the returned command has to supply
            // one.
            SqlCommand myCommand = new SqlCommand();            
            AddParameters(myCommand);
            // All eight mapped columns are written, with nulls as NULL. Columns not listed here
            // are left to the database.
            myCommand.CommandText = "INSERT INTO DIFF_Link_CampiOggetto_CampiCategoria(AziendaBusiness, CodOggetto, TipologiaOggetto, CodCategoria, NomeCampoBus, CodiceCampoBed, Serie,Registro) VALUES (@AziendaBusiness, @CodOggetto, @TipologiaOggetto, @CodCategoria, @NomeCampoBus, @CodiceCampoBed, @Serie,@Registro)";

            return myCommand;
        }        

        ///<summary>
        /// Esegue il comando Insert. I campi di Timestamp del DB sono gestiti internamente dal DB. I campi di Timestamp dell'oggetto c# non vengono aggiornati: per l'aggiornamento è necessaria una successiva get.
        ///</summary>
        public int Insert()
        {            
            // Returns whatever BranotorSql.ExecuteNonQuery reports for the command. IsNew stays
            // true afterwards.
            return BranotorSql.ExecuteNonQuery(this.GetInsertCommand());
        }

        #endregion
        
        #region Update, UpdateNoTimestamp
        ///<summary>
        /// Restituisce l'oggetto SqlCommand per l'esecuzione dell'operazione Update, senza modificare i campi di Timestamp
        ///</summary>
        public SqlCommand GetUpdateCommand()
        {
            // Same length checks as for Insert, applied before the command is built.
            Verifica();
            SqlCommand myCommand = new SqlCommand();            
            AddParameters(myCommand);
            // Only NomeCampoBus can change, and the other seven columns form the WHERE. Changing a
            // key field on a loaded object makes the update target a different row, or none. A
            // null key is sent as NULL, and an equality with NULL matches no row under standard
            // SQL null comparison.
            myCommand.CommandText = "UPDATE DIFF_Link_CampiOggetto_CampiCategoria SET NomeCampoBus = @NomeCampoBus WHERE AziendaBusiness = @AziendaBusiness AND CodOggetto = @CodOggetto AND TipologiaOggetto = @TipologiaOggetto AND CodCategoria = @CodCategoria AND CodiceCampoBed = @CodiceCampoBed AND Serie = @Serie AND Registro = @Registro ";

            return myCommand;
        }        

        ///<summary>
        /// Effettua l'aggiornamento di DIFF_Link_CampiOggetto_CampiCategoria per mezzo delle chiavi primarie. I campi di Timestamp del DB sono gestiti internamente dal DB. I campi di Timestamp dell'oggetto c# non vengono aggiornati: per l'aggiornamento è necessaria una successiva get.
        ///</summary>
        public int Update()
        {
            // The return value is the result of BranotorSql.ExecuteNonQuery for the update
            // command.
            return BranotorSql.ExecuteNonQuery(this.GetUpdateCommand());
        }
        #endregion

        #region Delete
        ///<summary>
        /// Restituisce l'oggetto SqlCommand per l'esecuzione dell'operazione Delete
        ///</summary>
        public SqlCommand GetDeleteCommand()
        {
            // Builds the parameters like AddParameters but leaves out NomeCampoBus and skips
            // Verifica, so over-long values are not rejected before the DELETE runs.
            SqlCommand myCommand = new SqlCommand();



            // parAziendaBusiness
            SqlParameter parAziendaBusiness;
            if (_AziendaBusiness == null)
            {
                parAziendaBusiness = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                parAziendaBusiness = new SqlParameter("@AziendaBusiness", _AziendaBusiness);
            }
            parAziendaBusiness.SqlDbType = System.Data.SqlDbType.VarChar;
            myCommand.Parameters.Add(parAziendaBusiness);

            // parCodOggetto
            SqlParameter parCodOggetto;
            if (_CodOggetto == null)
            {
                parCodOggetto = new SqlParameter("@CodOggetto", DBNull.Value);
            }
            else
            {
                parCodOggetto = new SqlParameter("@CodOggetto", _CodOggetto);
            }
            parCodOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
            myCommand.Parameters.Add(parCodOggetto);

            // parTipologiaOggetto
            SqlParameter parTipologiaOggetto;
            if (_TipologiaOggetto == null)
            {
                parTipologiaOggetto = new SqlParameter("@TipologiaOggetto", DBNull.Value);
            }
            else
            {
                parTipologiaOggetto = new SqlParameter("@TipologiaOggetto", _TipologiaOggetto);
            }
            parTipologiaOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
            myCommand.Parameters.Add(parTipologiaOggetto);

            // parCodCategoria
            SqlParameter parCodCategoria;
            if (_CodCategoria == null)
            {
                parCodCategoria = new SqlParameter("@CodCategoria", DBNull.Value);
            }
            else
            {
                parCodCategoria = new SqlParameter("@CodCategoria", _CodCategoria);
            }
            parCodCategoria.SqlDbType = System.Data.SqlDbType.Int;
            myCommand.Parameters.Add(parCodCategoria);

            // parCodiceCampoBed
            SqlParameter parCodiceCampoBed;
            if (_CodiceCampoBed == null)
            {
                parCodiceCampoBed = new SqlParameter("@CodiceCampoBed", DBNull.Value);
            }
            else
            {
                parCodiceCampoBed = new SqlParameter("@CodiceCampoBed", _CodiceCampoBed);
            }
            parCodiceCampoBed.SqlDbType = System.Data.SqlDbType.Int;
            myCommand.Parameters.Add(parCodiceCampoBed);

            // parSerie
            SqlParameter parSerie;
            if (_Serie == null)
            {
                parSerie = new SqlParameter("@Serie", DBNull.Value);
            }
            else
            {
                parSerie = new SqlParameter("@Serie", _Serie);
            }
            parSerie.SqlDbType = System.Data.SqlDbType.VarChar;
            myCommand.Parameters.Add(parSerie);
            // parRegistro
            SqlParameter parRegistro;
            if (_Registro == null)
            {
                parRegistro = new SqlParameter("@Registro", DBNull.Value);
            }
            else
            {
                parRegistro = new SqlParameter("@Registro", _Registro);
            }
            parRegistro.SqlDbType = System.Data.SqlDbType.VarChar;
            myCommand.Parameters.Add(parRegistro);

            // Removes every row that matches all seven key values. As with Update, a null key
            // field makes the condition match nothing.
            myCommand.CommandText = "DELETE DIFF_Link_CampiOggetto_CampiCategoria WHERE AziendaBusiness = @AziendaBusiness AND CodOggetto = @CodOggetto AND TipologiaOggetto = @TipologiaOggetto AND CodCategoria = @CodCategoria AND CodiceCampoBed = @CodiceCampoBed AND Serie = @Serie AND Registro = @Registro ";

            return myCommand;
        }



        /// <summary>
        /// Effettua la Delete per mezzo delle chiavi primarie
        /// </summary>
        public int Delete()
        {
            // Runs the command from GetDeleteCommand. IsNew is left unchanged, so a later Save on
            // this object still takes the Update path.
            return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
        }
        #endregion


        /// <summary>
        /// Chiamando Save un oggetto che non è stato recuperato dal db e salvato successivamente, verrà inserito nella tabella. Se Save viene chiamato su un oggetto che è stato recuperato dal DB e salvato successivamente, la riga nella tabella verrà aggiornata
        /// </summary>
        public void Save()
        {
            // Insert or Update is picked from IsNew alone. Neither call changes the flag, so the
            // path stays the same on repeated calls unless the caller sets IsNew.
            if (IsNew) Insert();
            else Update();
        }

        public SqlCommand GetSaveCommand()
        {
            // Makes the same choice as Save but returns the command unexecuted, so it can be run
            // later or added to a BranotorSqlCommandCollection with AddCommand.
            if (IsNew) return GetInsertCommand();
            else return GetUpdateCommand();
        }


        #region Verifica
        /// <summary>
        /// Esegue dei controlli di validità sulla classe, come la lunghezza dei campi varchar
        /// </summary>
        private void Verifica()
        {
			// Checked limits: AziendaBusiness 100, CodOggetto 16, TipologiaOggetto 10,
			// NomeCampoBus 100, Serie 3 and Registro 1 characters. Null strings and the two int
			// fields are not checked. A value exactly at its limit passes.
			if (_AziendaBusiness != null)
				if (_AziendaBusiness.Length > 100)
					throw new Exception("Campo AziendaBusiness: la lunghezza eccede i 100 caratteri consentiti");
			if (_CodOggetto != null)
				if (_CodOggetto.Length > 16)
					throw new Exception("Campo CodOggetto: la lunghezza eccede i 16 caratteri consentiti");				
			if (_TipologiaOggetto != null)
				if (_TipologiaOggetto.Length > 10)
					throw new Exception("Campo TipologiaOggetto: la lunghezza eccede i 10 caratteri consentiti");				
			if (_NomeCampoBus != null)
				if (_NomeCampoBus.Length > 100)
					throw new Exception("Campo NomeCampoBus: la lunghezza eccede i 100 caratteri consentiti");			

			// For example, Serie "ABC" (length 3) passes and "ABCD" (length 4) throws.
			if (_Serie != null)
				if (_Serie.Length > 3)
					throw new Exception("Campo Serie: la lunghezza eccede i 3 caratteri consentiti");

			// Registro allows a single character, so any longer string stops Insert and Update
			// here.
			if (_Registro != null)
				if (_Registro.Length > 1)
					throw new Exception("Campo Registro: la lunghezza eccede i 1 caratteri consentiti");
        }
        #endregion

        /// <summary>
        /// %%HideFromDoc 
        /// Nomi delle colonne della tabella DIFF_Link_CampiOggetto_CampiCategoria
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// The constants equal the SQL column names. GetByPk uses them as filter columns and
            /// VerificaOrdinamento uses them as its list of allowed names.
            /// </summary>
            public const string AziendaBusiness = "AziendaBusiness";
            public const string CodOggetto = "CodOggetto";
            public const string TipologiaOggetto = "TipologiaOggetto";
            public const string CodCategoria = "CodCategoria";
            public const string NomeCampoBus = "NomeCampoBus";
            public const string CodiceCampoBed = "CodiceCampoBed";

            public const string Serie = "Serie";
            public const string Registro = "Registro";
        }


        /// <summary>
        /// Always filters on AziendaBusiness, CodOggetto, TipologiaOggetto and Serie, and on
        /// CodCategoria only when a value is given. With codiceCategoria null there are four
        /// conditions and rows of every category match.
        /// </summary>
        public static DIFF_Link_CampiOggetto_CampiCategoria_Collection GetByAziendaBusCodOggetto(object AziendaBus, object CodOggettoBus, string TipologiaOggetto, int? codiceCategoria, string serie)
        {

            string sqlCommand =
                "SELECT *" +                
                " FROM DIFF_Link_CampiOggetto_CampiCategoria " +
                " WHERE AziendaBusiness = @AziendaBus" +
                " AND CodOggetto = @CodOggettoBus" +
                " AND TipologiaOggetto = @TipologiaOggetto";
            // The condition text and its parameter are both gated on HasValue, which keeps the SQL
            // and the parameter list in step.
            if(codiceCategoria.HasValue)
            {
                sqlCommand += " AND CodCategoria = @CodCategoria";
            }
            // Serie is always filtered, so a null serie selects only rows whose Serie equals ''
            // and does not skip the condition.
            sqlCommand += " AND Serie = @Serie";

            SqlCommand cmd = new SqlCommand(sqlCommand);
            // Convert.ToString turns a null object into an empty string, and the ?? fallbacks do
            // the same for the string arguments. A null argument therefore filters for '' instead
            // of removing the condition.
            cmd.Parameters.Add("@AziendaBus", SqlDbType.VarChar).Value = Convert.ToString(AziendaBus);
            cmd.Parameters.Add("@CodOggettoBus", SqlDbType.VarChar).Value = Convert.ToString(CodOggettoBus);
            cmd.Parameters.Add("@TipologiaOggetto", SqlDbType.VarChar).Value = TipologiaOggetto ?? string.Empty;
            if (codiceCategoria.HasValue)
            {
                cmd.Parameters.Add("@CodCategoria", SqlDbType.Int).Value = codiceCategoria.Value;
            }
            cmd.Parameters.Add("@Serie", SqlDbType.VarChar).Value = serie ?? string.Empty;

            // Runs through GetByDataReader, so the result is a collection of loaded objects with
            // IsNew false.
            return GetByDataReader(cmd);
        }


        /// <summary>
        /// Replaces the destination's rows for one CodOggetto, both in this table and in
        /// DIFF_LinkOggettiCategorie, with copies of the origin's rows. It does this with two
        /// deletes and two insert-selects that are passed together to
        /// BranotorSql.ExecuteTransaction.
        /// </summary>
        public static bool DuplicaAssociazioniOggettoAziende(string AziendaBusinessOrigine, string AziendaBusinessDestinazione, string codiceOggetto)
        {
            string errore = string.Empty;
            bool result = true;

            try
            {
                BranotorSqlCommandCollection cmdCol = new BranotorSqlCommandCollection();

                // The deletes come before the inserts. Since the copies get the destination
                // AziendaBusiness and the same CodOggetto, running the deletes afterwards would
                // remove the rows just copied.
                string sqlDELETE = "DELETE DIFF_Link_CampiOggetto_CampiCategoria " +
                                    " WHERE AziendaBusiness = @AziendaBusinessDestinazione" +
                                    " AND CodOggetto = @CodOggetto";

                SqlCommand cmdDEL = new SqlCommand(sqlDELETE);
                AddParametriDuplica(cmdDEL, null, AziendaBusinessDestinazione, codiceOggetto);
                cmdCol.AddCommand(cmdDEL);

                string sqlDELETE1 = "DELETE FROM DIFF_LinkOggettiCategorie " +
                                 "WHERE AziendaBusiness = @AziendaBusinessDestinazione" +
                                 " AND CodOggetto = @CodOggetto";

                SqlCommand cmdDEL1 = new SqlCommand(sqlDELETE1);
                AddParametriDuplica(cmdDEL1, null, AziendaBusinessDestinazione, codiceOggetto);
                cmdCol.AddCommand(cmdDEL1);

                // Category rows are copied before the field links. Every listed column is taken
                // from the origin row, except AziendaBusiness, which is replaced by the
                // destination value.
                string strQueryCategorie = "INSERT INTO DIFF_LinkOggettiCategorie " +
                    "(AziendaBusiness,CodOggetto,ProgressivoTipo,CodCategoria,Serie,TipologiaOggetto,ArchiviazioneAutomatica,FascicoloAutomatico,TabellaGestionale,ArchiviazioneConBarcode, Registro) " +
                    " SELECT @AziendaBusinessDestinazione,CodOggetto,ProgressivoTipo,CodCategoria,Serie,TipologiaOggetto,ArchiviazioneAutomatica,FascicoloAutomatico,TabellaGestionale,ArchiviazioneConBarcode, Registro " +
                    " FROM DIFF_LinkOggettiCategorie " +
                        "WHERE AziendaBusiness = @AziendaBusinessOrigine" +
                        " AND CodOggetto = @CodOggetto";
                SqlCommand cmdInsertCateg = new SqlCommand(strQueryCategorie);
                AddParametriDuplica(cmdInsertCateg, AziendaBusinessOrigine, AziendaBusinessDestinazione, codiceOggetto);
                cmdCol.AddCommand(cmdInsertCateg);

                // ProgressivoTipo is copied although this class does not map it; this column list
                // is fixed SQL and does not use Columns.
                string sqlInsertCampi = "INSERT INTO DIFF_Link_CampiOggetto_CampiCategoria " +
                    "(AziendaBusiness, CodOggetto, ProgressivoTipo, CodCategoria, Serie, CodiceCampoBed, NomeCampoBus, Registro) " +
                    " SELECT @AziendaBusinessDestinazione" +
                        ", CodOggetto, ProgressivoTipo, CodCategoria, Serie, CodiceCampoBed, NomeCampoBus, Registro" +
                    " FROM DIFF_Link_CampiOggetto_CampiCategoria " +
                        "WHERE AziendaBusiness = @AziendaBusinessOrigine" +
                        " AND CodOggetto = @CodOggetto";
                SqlCommand cmdInsertCampi = new SqlCommand(sqlInsertCampi);
                AddParametriDuplica(cmdInsertCampi, AziendaBusinessOrigine, AziendaBusinessDestinazione, codiceOggetto);
                cmdCol.AddCommand(cmdInsertCampi);


                // The individual results are not inspected; once the call returns without
                // throwing, the method reports true.
                BranotorSql.ExecuteTransaction(cmdCol);
                result = true;
            }
            catch (Exception ex)
            {
                errore = ex.Message;
                // Any exception, whether raised while building the commands or while executing
                // them, ends here and the method returns false instead of rethrowing.
                result = false;
            }
            
            return result;
        }

        /// <summary>
        /// Runs the same delete-then-copy sequence as DuplicaAssociazioniOggettoAziende, but over
        /// every CodOggetto of the origin. The exception message comes back through errore, which
        /// is empty on success.
        /// </summary>
        public static bool DuplicaAssociazioneTraAziende(string AziendaBusinessOrigine, string AziendaBusinessDestinazione, out string errore)
        {            
            errore = string.Empty;
            bool result = true;

            try
            {
                BranotorSqlCommandCollection cmdCol = new BranotorSqlCommandCollection();

                string sqlDELETE = "DELETE FROM DIFF_Link_CampiOggetto_CampiCategoria WHERE AziendaBusiness=@AziendaBusinessDestinazione";
                SqlCommand cmdDEL = new SqlCommand(sqlDELETE);
                // codiceOggetto is null and the text has no @CodOggetto, so only the destination
                // parameter is added. CodOggetto appearing as a column name does not contain the
                // "@" and does not count.
                AddParametriDuplica(cmdDEL, null, AziendaBusinessDestinazione, null);
                cmdCol.AddCommand(cmdDEL);

                string sqlDELETE1 = "DELETE FROM DIFF_LinkOggettiCategorie WHERE AziendaBusiness=@AziendaBusinessDestinazione";
                SqlCommand cmdDEL1 = new SqlCommand(sqlDELETE1);
                AddParametriDuplica(cmdDEL1, null, AziendaBusinessDestinazione, null);
                cmdCol.AddCommand(cmdDEL1);

                // Same column-by-column copy of category rows as in the single-object routine,
                // here with no CodOggetto filter.
                string strQueryCategorie = "INSERT INTO DIFF_LinkOggettiCategorie "+
                        "(AziendaBusiness, CodOggetto, ProgressivoTipo, CodCategoria, TipologiaOggetto, ArchiviazioneAutomatica, Serie, FascicoloAutomatico, TabellaGestionale, ArchiviazioneConBarcode, Registro) " +
                " Select @AziendaBusinessDestinazione" +
                    " ,CodOggetto, ProgressivoTipo, CodCategoria, TipologiaOggetto, ArchiviazioneAutomatica, Serie, FascicoloAutomatico, TabellaGestionale, ArchiviazioneConBarcode, Registro "+
                    "FROM DIFF_LinkOggettiCategorie " +
                    " WHERE AziendaBusiness=@AziendaBusinessOrigine";
                SqlCommand cmdInsertCateg = new SqlCommand(strQueryCategorie);
                // Both origin and destination are named in the text, so both parameters are added.
                AddParametriDuplica(cmdInsertCateg, AziendaBusinessOrigine, AziendaBusinessDestinazione, null);
                cmdCol.AddCommand(cmdInsertCateg);

                string sqlInsertCampi = "INSERT INTO DIFF_Link_CampiOggetto_CampiCategoria "+
                    "(AziendaBusiness, CodOggetto, ProgressivoTipo, CodCategoria, NomeCampoBus, CodiceCampoBed, Serie, Registro) " +
                    " SELECT @AziendaBusinessDestinazione" +
                        ", CodOggetto, ProgressivoTipo, CodCategoria, NomeCampoBus, CodiceCampoBed, Serie, Registro "+
                    " FROM DIFF_Link_CampiOggetto_CampiCategoria "+
                        "WHERE AziendaBusiness=@AziendaBusinessOrigine";
                SqlCommand cmdInsertCampi = new SqlCommand(sqlInsertCampi);
                AddParametriDuplica(cmdInsertCampi, AziendaBusinessOrigine, AziendaBusinessDestinazione, null);
                cmdCol.AddCommand(cmdInsertCampi);


                // The four commands go to BranotorSql.ExecuteTransaction in the order they were
                // added: the two deletes, then the category copy, then the field-link copy.
                BranotorSql.ExecuteTransaction(cmdCol);
                result = true;
            }
            catch (Exception ex)
            {
                // The message is handed back through errore so the caller can show why the copy
                // failed, and the method returns false.
                errore = ex.Message;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Aggiunge ai comandi di duplicazione i parametri valorizzati (quelli null non vengono aggiunti)
        /// </summary>
        private static void AddParametriDuplica(SqlCommand cmd, string aziendaOrigine, string aziendaDestinazione, string codiceOggetto)
        {
            // A parameter is added when its value is non-null or the command text contains its
            // name, so every placeholder in the text gets a parameter, with a null value sent as
            // ''. CommandText must already be set on cmd. Example: the first delete in
            // DuplicaAssociazioneTraAziende passes (null, destination, null), and only
            // @AziendaBusinessDestinazione is added.
            if (aziendaOrigine != null || cmd.CommandText.Contains("@AziendaBusinessOrigine"))
                cmd.Parameters.Add("@AziendaBusinessOrigine", SqlDbType.VarChar).Value = aziendaOrigine ?? string.Empty;
            if (aziendaDestinazione != null || cmd.CommandText.Contains("@AziendaBusinessDestinazione"))
                cmd.Parameters.Add("@AziendaBusinessDestinazione", SqlDbType.VarChar).Value = aziendaDestinazione ?? string.Empty;
            if (codiceOggetto != null || cmd.CommandText.Contains("@CodOggetto"))
                cmd.Parameters.Add("@CodOggetto", SqlDbType.VarChar).Value = codiceOggetto ?? string.Empty;
        }
    }

    #region DIFF_Link_CampiOggetto_CampiCategoria_Collection
    /// <summary>
    /// Classe che rappresenta una lista di oggetti 'DIFF_Link_CampiOggetto_CampiCategoria'
    /// </summary>
    [Serializable()]
    public class DIFF_Link_CampiOggetto_CampiCategoria_Collection : List<DIFF_Link_CampiOggetto_CampiCategoria> {
        /// <summary>
        /// Starts at 0, which is also what callers see when a result carries no totaleRigheQuery
        /// column.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// %%HideFromDoc 
        /// Costruttore DIFF_Link_CampiOggetto_CampiCategoria_Collection
        /// </summary>
        public DIFF_Link_CampiOggetto_CampiCategoria_Collection() 
        {
        }
        /// <summary>
        /// GetByDataReader sets this from the first row's totaleRigheQuery value. It stays 0 for an
        /// empty result or when that column is absent.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
    #endregion

    #region DIFF_Link_CampiOggetto_CampiCategoria_Query
    /// <summary>
    /// Classe di Query per DIFF_Link_CampiOggetto_CampiCategoria
    /// </summary>
    public class DIFF_Link_CampiOggetto_CampiCategoria_Query: EntityQuery 
    {
            /*
             * Sostituendo
             *      DIFF_Link_CampiOggetto_CampiCategoria      Nome della tabella nel DB
             *      DIFF_Link_CampiOggetto_CampiCategoria_Query  Nome della classe per la gestione delle query e delle collection (per convenzione uguale al nome della tabella + il suffisso _Query)
             *      DIFF_Link_CampiOggetto_CampiCategoria_Collection        Nome della classe che rappresenta la tabella e delle relative collection
             * vengono modificate dalla generazione automatica tutte le variabili interne di tipo select.
             */
        public DIFF_Link_CampiOggetto_CampiCategoria_Query() 
        {
            // The table is wrapped in a subquery aliased with its own name, so text appended after
            // it can name columns with or without the table-name prefix.
            select = "SELECT * FROM (SELECT * FROM DIFF_Link_CampiOggetto_CampiCategoria) AS DIFF_Link_CampiOggetto_CampiCategoria";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM DIFF_Link_CampiOggetto_CampiCategoria) AS DIFF_Link_CampiOggetto_CampiCategoria";

            // Maps each column name to the SqlDbType given to the base class through
            // ColumnCollectionSqldbtype. The types match those used in AddParameters: VarChar for
            // strings and Int for the two int? columns.
            EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();
            columns.Add("AziendaBusiness", System.Data.SqlDbType.VarChar);
            columns.Add("CodOggetto", System.Data.SqlDbType.VarChar);
            columns.Add("TipologiaOggetto", System.Data.SqlDbType.VarChar);
            columns.Add("CodCategoria", System.Data.SqlDbType.Int);
            columns.Add("NomeCampoBus", System.Data.SqlDbType.VarChar);
            columns.Add("CodiceCampoBed", System.Data.SqlDbType.Int);
            columns.Add("Serie", System.Data.SqlDbType.VarChar);
            columns.Add("Registro", System.Data.SqlDbType.VarChar);

            ColumnCollectionSqldbtype = columns;
        }

        /// <summary>
        /// %%HideFromDoc 
        /// Crea una collection di oggetti a partire dal risultato di un SqlCommand
        /// </summary>
        public static DIFF_Link_CampiOggetto_CampiCategoria_Collection GetByDataReader(SqlCommand cmd)
        {
            // Same reading loop as the entity's GetByDataReader, and rows are built with the
            // entity's GetByReaderRow. GetCollection and GetCollectionPaged call the entity's
            // version, not this one.
            DIFF_Link_CampiOggetto_CampiCategoria_Collection objList = new DIFF_Link_CampiOggetto_CampiCategoria_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = cn;
            cn.Open();
            bool firstRow = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (firstRow)
                    {
                        firstRow = false;
                        try
                        {
                            objList.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }
                    // Rows become objects with IsNew false, exactly as in the entity's loop.
                    objList.Add(DIFF_Link_CampiOggetto_CampiCategoria.GetByReaderRow(rd));
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e);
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
            return objList;
        }        

        /// <summary>
        /// Esegue il comando SQL di Query e restituisce una collection di oggetti 'DIFF_Link_CampiOggetto_CampiCategoria' a partire dal risultato.
        /// </summary>
        public DIFF_Link_CampiOggetto_CampiCategoria_Collection GetCollection()
        {
            // The command comes from the inherited GetSqlCommand and runs through the entity's
            // reader loop, so the collection's paging total is set only if the result carries
            // totaleRigheQuery.
            return DIFF_Link_CampiOggetto_CampiCategoria.GetByDataReader(this.GetSqlCommand());
        }

        /// <summary>
        /// Esegue il comando SQL di Query e restituisce una collection di oggetti 'DIFF_Link_CampiOggetto_CampiCategoria' a partire dal risultato. Se valorizzati dimensione e numero pagina provvede ad esegurie la query paginata.
        /// </summary>
        public DIFF_Link_CampiOggetto_CampiCategoria_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // TotaleRighePerPaginazione on the result is filled only when the paged command's rows
            // include a totaleRigheQuery column holding an int.
            return DIFF_Link_CampiOggetto_CampiCategoria.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }

    }
    #endregion



}
