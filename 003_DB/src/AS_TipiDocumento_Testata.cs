/*
 * Maps one row of the AS_TipiDocumento_Testata table to an object and builds the SQL that reads,
 * inserts, updates and deletes it. Reads go through GetByDataReader, which opens its own
 * connection and turns each row into an object via GetByReaderRow, marking it as not new. Writes
 * go through AddParameters, which the insert and update commands share; Verifica runs first and
 * rejects strings longer than their column limits. IsNew, true on construction and false after
 * loading, decides whether Save and GetSaveCommand insert or update. DeleteCascate removes the
 * linked AS_TipiDocumento_Corpo rows before the header row, in one batch.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
    /// <summary>
    /// Each instance holds one header row; the field initializers below are the values kept when a
    /// new object is saved, or when a column read from the database is NULL.
    /// </summary>
    public class AS_TipiDocumento_Testata : EntityGeneric
    {
        private Nullable<Int32> _Codice;
        private String _Descrizione = "";
        /// <summary>
        /// Single-character flag, defaulting to "N"; Verifica allows at most 1 character.
        /// </summary>
        private String _AmmetteControlloProgressivi = "N";
        private String _Obbligatorio = "N";
        private String _TipoProceduraPostel = "";
        /// <summary>
        /// Defaults to 85, not null, so an unset value is still written as 85 on insert.
        /// </summary>
        private Nullable<Int16> _TipoDocImprontaInf = 85;
        private String _flgDocEasy = "N";
        private String _CartellaDocEasy;
        private String _ClasseDocumentaleDocEasy;
        /// <summary>
        /// Starts true so a freshly built object is inserted by Save; GetByReaderRow sets it to
        /// false for loaded rows.
        /// </summary>
        private Boolean _IsNew = true;


        /// <summary>
        /// Goes through the query class and returns the first row of the resulting collection, or
        /// null when nothing matches; if several rows share the description, which one comes first
        /// depends on the query's order.
        /// </summary>
        public static AS_TipiDocumento_Testata GetByDescrizione(Object par_Descrizione)
        {
            AS_TipiDocumento_Testata_Query q = new AS_TipiDocumento_Testata_Query();

            q.AddWhereUguale("Descrizione", par_Descrizione);

            AS_TipiDocumento_Testata_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll[0];
            else return null;

        }
        /// <summary>
        /// Returns the highest Codice plus one, for example 42 when the largest stored code is 41.
        /// </summary>
        public static int GetProgressivo()
        {
            string sqlCmd = "SELECT MAX(Codice) AS massimo FROM  [AS_TipiDocumento_Testata]";
            DataTable dtMAx = BranotorSql.ExecuteReader(sqlCmd);

            // MAX over an empty table gives NULL, which reads as a null int? and falls back to 0,
            // so the first code handed out is 1.
            int progre = dtMAx.Rows[0].Field<int?>(0) ?? 0;

            return progre + 1;


        }

        /// <summary>
        /// Returns 1 when the batch runs without an exception and -1 on any exception; the
        /// exception itself is swallowed, and 1 says nothing about how many rows were removed.
        /// </summary>
        public int DeleteCascate()
        {
            try
            {
                BranotorSqlCommandCollection cmds = new BranotorSqlCommandCollection();
                SqlCommand cmd1 = new SqlCommand();
                SqlParameter par;

                // A null Codice is sent as SQL NULL; under standard NULL comparison the equality
                // in the WHERE clause then matches no rows.
                if (!_Codice.HasValue)
                {
                    par = new SqlParameter("@Codice", DBNull.Value);
                }
                else
                {
                    par = new SqlParameter("@Codice", _Codice);
                }
                par.SqlDbType = SqlDbType.Int;
                cmd1.Parameters.Add(par);

                // The detail rows that point to this Codice are deleted before the header row,
                // because the header command is added to the batch after this one.
                cmd1.CommandText = "DELETE AS_TipiDocumento_Corpo WHERE CodTipoDocumento = @Codice";
                cmds.AddCommand(cmd1);

                // Reuses the single-row delete command so both statements filter on the same
                // Codice value.
                SqlCommand cmd = GetDeleteCommand();
                cmds.AddCommand(cmd);

                // Both commands are passed together to the batch executor rather than run one by
                // one.
                BranotorSql.ExecuteTransaction(cmds);

                return 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }



        #region Properties

        public Nullable<Int32> Codice
        {
            get { return _Codice; }
            set
            {
                _Codice = value;
            }
        }
        public String Descrizione
        {
            get { return _Descrizione; }
            set
            {
                _Descrizione = value;
            }
        }
        public String AmmetteControlloProgressivi
        {
            get { return _AmmetteControlloProgressivi; }
            set
            {
                _AmmetteControlloProgressivi = value;
            }
        }
        public String Obbligatorio
        {
            get { return _Obbligatorio; }
            set
            {
                _Obbligatorio = value;
            }
        }
        public String TipoProceduraPostel
        {
            get { return _TipoProceduraPostel; }
            set
            {
                _TipoProceduraPostel = value;
            }
        }
        ///<remarks>
        /// se a 1 vuol dire che il tipodoc è da improntare in data inferiore. se a 2 vuol dir che è da improntare in data posteriore
        ///</remarks>
        public Nullable<Int16> TipoDocImprontaInf
        {
            get { return _TipoDocImprontaInf; }
            set
            {
                _TipoDocImprontaInf = value;
            }
        }
        public String flgDocEasy
        {
            get { return _flgDocEasy; }
            set
            {
                _flgDocEasy = value;
            }
        }
        public String CartellaDocEasy
        {
            get { return _CartellaDocEasy; }
            set
            {
                _CartellaDocEasy = value;
            }
        }
        public String ClasseDocumentaleDocEasy
        {
            get { return _ClasseDocumentaleDocEasy; }
            set
            {
                _ClasseDocumentaleDocEasy = value;
            }
        }
        /// <summary>
        /// Restituisce 0 se _Codice = Null
        /// </summary>
        public Int32 NN_Codice
        {
            get
            {
                try
                {
                    return Convert.ToInt32(_Codice);
                }
                catch
                {
                    return 0;
                }
            }
        }

        ///<remarks>
        /// se a 1 vuol dire che il tipodoc è da improntare in data inferiore. se a 2 vuol dir che è da improntare in data posteriore
        ///</remarks>
        public Int16 NN_TipoDocImprontaInf
        {
            get
            {
                try
                {
                    return Convert.ToInt16(_TipoDocImprontaInf);
                }
                catch
                {
                    return 0;
                }
            }
        }


        #region Custom Properties

        /// <summary>
        /// Specifica se l'oggetto è nuovo o è stato recuperato dal database
        /// </summary>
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

        #endregion Custom Properties

        #endregion Properties


        #region Helper Methods
        #region GetByReaderRow
        ///<summary>
        ///Carica l'oggetto dati con la riga restituita dal SqlDataReader corrente
        ///</summary>
        ///<param name="rd">SqlDataReader che contiene una riga valida</param>
        ///<returns>Oggetto AS_TipiDocumento_Testata</returns>
        private static AS_TipiDocumento_Testata GetByReaderRow(SqlDataReader rd)
        {
            // Starts from the field defaults, so a NULL column keeps them: a NULL Descrizione
            // stays "" and a NULL TipoDocImprontaInf stays 85 rather than becoming null.
            AS_TipiDocumento_Testata rVAL = new AS_TipiDocumento_Testata();

            // The reader indexer needs every one of the nine columns to be present in the result
            // set; the SELECT * queries in this class provide them.
            if (rd["Codice"] != DBNull.Value) rVAL.Codice = Convert.ToInt32(rd["Codice"]);

            if (rd["Descrizione"] != DBNull.Value) rVAL.Descrizione = Convert.ToString(rd["Descrizione"]);

            if (rd["AmmetteControlloProgressivi"] != DBNull.Value) rVAL.AmmetteControlloProgressivi = Convert.ToString(rd["AmmetteControlloProgressivi"]);

            if (rd["Obbligatorio"] != DBNull.Value) rVAL.Obbligatorio = Convert.ToString(rd["Obbligatorio"]);

            if (rd["TipoProceduraPostel"] != DBNull.Value) rVAL.TipoProceduraPostel = Convert.ToString(rd["TipoProceduraPostel"]);

            if (rd["TipoDocImprontaInf"] != DBNull.Value) rVAL.TipoDocImprontaInf = Convert.ToInt16(rd["TipoDocImprontaInf"]);

            if (rd["flgDocEasy"] != DBNull.Value) rVAL.flgDocEasy = Convert.ToString(rd["flgDocEasy"]);

            if (rd["CartellaDocEasy"] != DBNull.Value) rVAL.CartellaDocEasy = Convert.ToString(rd["CartellaDocEasy"]);

            if (rd["ClasseDocumentaleDocEasy"] != DBNull.Value) rVAL.ClasseDocumentaleDocEasy = Convert.ToString(rd["ClasseDocumentaleDocEasy"]);


            // Loaded rows already exist in the table, so Save on them takes the update path.
            rVAL.IsNew = false;
            return rVAL;
        }
        #endregion GetByReaderRow

        /// <summary>
        /// Restituisce tutti gli elementi della tabella
        /// </summary>
        ///<returns>AS_TipiDocumento_Testata_Collection</returns>
        public static AS_TipiDocumento_Testata_Collection GetAllCollection()
        {
            // No ORDER BY, so the row order is whatever the database returns.
            return GetByDataReader(new SqlCommand("SELECT * FROM AS_TipiDocumento_Testata "));
        }

        /// <summary>
        /// Restituisce tutti gli elementi della tabella, ordinati per la colonna passata come parametro
        /// </summary>
        ///<param name="ColsOrder">Colonne separate da virgola, ciascuna seguita eventualmente da ASC o DESC</param>
        ///<returns>AS_TipiDocumento_Testata_Collection</returns>
        public static AS_TipiDocumento_Testata_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The caller's text is concatenated into the SQL only after CheckOrderBy has accepted
            // it, or an ArgumentException is thrown before anything runs.
            return GetByDataReader(new SqlCommand("SELECT * FROM AS_TipiDocumento_Testata ORDER BY " + CheckOrderBy(ColsOrder) + " "));
        }


        /// <summary>
        /// Restituisce tutti gli elementi della tabella in un oggetto DataTable
        /// </summary>
        ///<returns>DataTable</returns>
        public static DataTable GetAllDatatable()
        {
            return BranotorSql.ExecuteReader("SELECT * FROM AS_TipiDocumento_Testata");
        }

        /// <summary>
        /// Restituisce tutti gli elementi della tabella ordinata per la colonna passata come parametro
        /// </summary>
        ///<param name="ColsOrder">Colonne separate da virgola, ciascuna seguita eventualmente da ASC o DESC</param>
        ///<returns>DataTable</returns>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            return BranotorSql.ExecuteReader("SELECT * FROM AS_TipiDocumento_Testata ORDER BY " + CheckOrderBy(ColsOrder) + " ");
        }

        /// <summary>
        /// Accetta solo nomi di colonna separati da virgola, con ASC o DESC opzionali
        /// </summary>
        private static string CheckOrderBy(string colsOrder)
        {
            // Accepts one or more comma-separated names made of word characters, dots and square
            // brackets, each optionally followed by ASC or DESC in any case. "Descrizione DESC,
            // Codice" passes, while null, an empty string or "Codice; DROP" fail because of the
            // missing name or the semicolon.
            if (colsOrder == null || !Regex.IsMatch(colsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*(,\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return colsOrder;
        }


        /// <summary>
        /// Fa la query in base al comando passato come prametro
        /// </summary>
        ///<param name="cmd">SqlCommand che rappresenta la query da effettuare.</param>
        ///<returns>AS_TipiDocumento_Testata_Collection</returns>
        public static AS_TipiDocumento_Testata_Collection GetByDataReader(SqlCommand cmd)
        {

            // An empty result still returns an empty collection, never null.
            AS_TipiDocumento_Testata_Collection VALReturn = new AS_TipiDocumento_Testata_Collection();

            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            // The command is bound to a new connection opened here, so whatever connection it
            // carried before is replaced.
            cmd.Connection = cn;
            cn.Open();
            bool first = true;

            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // Only the first row is checked for a totaleRigheQuery column, the total a
                    // paged query can attach to every row.
                    if (first)
                    {
                        first = false;
                        try
                        {
                            // A plain SELECT * has no such column; the lookup then throws and the
                            // empty catch leaves the collection's total untouched.
                            VALReturn.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    VALReturn.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException ex)
            {
                // Errors are rethrown as a plain Exception with the same message and the original
                // kept as inner exception, so callers catching SqlException will not see it
                // directly.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception eee)
            {
                throw new Exception(eee.Message, eee);
            }
            finally
            {
                // Reader and connection are closed here whether reading succeeded or threw.
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                cn.Close();
                cn.Dispose();
            }

            return VALReturn;
        }


        /// <summary>
        /// Restituisce un'oggetto AS_TipiDocumento_Testata in base alla chiave primaria
        /// </summary>
        /// 
        ///<param name="par_Codice">Specifica il valore di Codice per il filtro</param>
        ///<returns>AS_TipiDocumento_Testata</returns>
        public static AS_TipiDocumento_Testata GetByPk
        (
            Object par_Codice
        )
        {

            // Same lookup pattern as GetByDescrizione, filtering on the primary key; returns null
            // when no row has that code.
            AS_TipiDocumento_Testata_Query q = new AS_TipiDocumento_Testata_Query();
            q.AddWhereUguale("Codice", par_Codice);

            AS_TipiDocumento_Testata_Collection coll = q.GetCollection();
            if (coll.Count > 0) return coll[0];
            else return null;
        }


        ///<param name="cmd">cmd</param>
        ///<returns>void</returns>
        private void AddParameters(SqlCommand cmd)
        {

            // Adds all nine parameters, with a null value sent as DBNull; the insert and update
            // commands both rely on every parameter name being present.
            SqlParameter parCodice;

            if (!_Codice.HasValue)
            {
                parCodice = new SqlParameter("@Codice", DBNull.Value);
            }
            else
            {
                parCodice = new SqlParameter("@Codice", _Codice);
            }
            // Explicit types keep the SQL types fixed even when the value is DBNull: Int for the
            // key, VarChar for the short codes and description, SmallInt for TipoDocImprontaInf.
            parCodice.SqlDbType = SqlDbType.Int;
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
            parDescrizione.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(parDescrizione);



            SqlParameter parAmmetteControlloProgressivi;

            if (_AmmetteControlloProgressivi == null)
            {
                parAmmetteControlloProgressivi = new SqlParameter("@AmmetteControlloProgressivi", DBNull.Value);
            }
            else
            {
                parAmmetteControlloProgressivi = new SqlParameter("@AmmetteControlloProgressivi", _AmmetteControlloProgressivi);
            }
            parAmmetteControlloProgressivi.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(parAmmetteControlloProgressivi);



            SqlParameter parObbligatorio;

            if (_Obbligatorio == null)
            {
                parObbligatorio = new SqlParameter("@Obbligatorio", DBNull.Value);
            }
            else
            {
                parObbligatorio = new SqlParameter("@Obbligatorio", _Obbligatorio);
            }
            parObbligatorio.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(parObbligatorio);



            SqlParameter parTipoProceduraPostel;

            if (_TipoProceduraPostel == null)
            {
                parTipoProceduraPostel = new SqlParameter("@TipoProceduraPostel", DBNull.Value);
            }
            else
            {
                parTipoProceduraPostel = new SqlParameter("@TipoProceduraPostel", _TipoProceduraPostel);
            }
            parTipoProceduraPostel.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(parTipoProceduraPostel);



            SqlParameter parTipoDocImprontaInf;

            if (_TipoDocImprontaInf == null)
            {
                parTipoDocImprontaInf = new SqlParameter("@TipoDocImprontaInf", DBNull.Value);
            }
            else
            {
                parTipoDocImprontaInf = new SqlParameter("@TipoDocImprontaInf", _TipoDocImprontaInf);
            }
            parTipoDocImprontaInf.SqlDbType = SqlDbType.SmallInt;
            cmd.Parameters.Add(parTipoDocImprontaInf);



            SqlParameter parflgDocEasy;

            if (_flgDocEasy == null)
            {
                parflgDocEasy = new SqlParameter("@flgDocEasy", DBNull.Value);
            }
            else
            {
                parflgDocEasy = new SqlParameter("@flgDocEasy", _flgDocEasy);
            }
            parflgDocEasy.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(parflgDocEasy);

            SqlParameter parCartellaDocEasy;

            if (_CartellaDocEasy == null)
            {
                parCartellaDocEasy = new SqlParameter("@CartellaDocEasy", DBNull.Value);
            }
            else
            {
                parCartellaDocEasy = new SqlParameter("@CartellaDocEasy", _CartellaDocEasy);
            }
            // The two DocEasy text fields go out as NVarChar, unlike the other strings, which go
            // out as VarChar.
            parCartellaDocEasy.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(parCartellaDocEasy);

            SqlParameter parClasseDocumentaleDocEasy;

            if (_ClasseDocumentaleDocEasy == null)
            {
                parClasseDocumentaleDocEasy = new SqlParameter("@ClasseDocumentaleDocEasy", DBNull.Value);
            }
            else
            {
                parClasseDocumentaleDocEasy = new SqlParameter("@ClasseDocumentaleDocEasy", _ClasseDocumentaleDocEasy);
            }
            parClasseDocumentaleDocEasy.SqlDbType = SqlDbType.NVarChar;
            cmd.Parameters.Add(parClasseDocumentaleDocEasy);

        }


        ///<returns>SqlCommand</returns>
        public SqlCommand GetInsertCommand()
        {

            // Runs before the command is built, so a string over its length limit throws and no
            // command is returned.
            Verifica();
            // Create the command and set its properties
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Codice is written as given and not generated here; GetProgressivo supplies the next
            // value after the current maximum.
            cmd.CommandText = "INSERT INTO AS_TipiDocumento_Testata(Codice, Descrizione, AmmetteControlloProgressivi, Obbligatorio, TipoProceduraPostel, TipoDocImprontaInf, flgDocEasy, CartellaDocEasy, ClasseDocumentaleDocEasy) VALUES (@Codice, @Descrizione, @AmmetteControlloProgressivi, @Obbligatorio, @TipoProceduraPostel, @TipoDocImprontaInf, @flgDocEasy, @CartellaDocEasy, @ClasseDocumentaleDocEasy)";
            return cmd;
        }


        /// <summary>
        /// Effettua l'inserimento su DB dell'elemento corrente
        /// </summary>
        ///<returns>Int32</returns>
        public int Insert()
        {
            // Returns the affected row count from the executor.
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        ///<returns>SqlCommand</returns>
        public SqlCommand GetUpdateCommand()
        {

            // Same length checks as for insert.
            Verifica();
            // Create the command and set its properties
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            // Every column but Codice is overwritten from the object, and Codice only picks the
            // row; an unmatched code updates nothing and the count returned is 0.
            cmd.CommandText = "UPDATE AS_TipiDocumento_Testata SET Descrizione = @Descrizione,AmmetteControlloProgressivi = @AmmetteControlloProgressivi,Obbligatorio = @Obbligatorio,TipoProceduraPostel = @TipoProceduraPostel,TipoDocImprontaInf = @TipoDocImprontaInf,flgDocEasy = @flgDocEasy,CartellaDocEasy = @CartellaDocEasy,ClasseDocumentaleDocEasy = @ClasseDocumentaleDocEasy WHERE Codice = @Codice";

            return cmd;
        }


        /// <summary>
        /// Effettua l'Aggiornamento su DB dell'elemento corrente.
        /// Ritorna Il numero di elementi aggiornati. Se valore diverso da 1 vuol dire che c'è stato un problema.
        /// </summary>
        ///<returns>Int32</returns>
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        ///<returns>SqlCommand</returns>
        public SqlCommand GetDeleteCommand()
        {

            // Create the command and set its properties
            SqlCommand cmd = new SqlCommand();

            // Builds its own @Codice parameter rather than calling AddParameters, so the delete
            // carries only the key.
            SqlParameter parCodice;

            if (!_Codice.HasValue)
            {
                parCodice = new SqlParameter("@Codice", DBNull.Value);
            }
            else
            {
                parCodice = new SqlParameter("@Codice", _Codice);
            }
            parCodice.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(parCodice);


            // Returned without being run, so DeleteCascate can add it to its batch; Delete runs it
            // alone.
            cmd.CommandText = "DELETE AS_TipiDocumento_Testata WHERE Codice = @Codice";
            return cmd;
        }


        /// <summary>
        /// Effettua la cancellazione su DB dell'elemento corrente
        /// </summary>
        ///<returns>Int32</returns>
        public int Delete()
        {
            // Deletes only the header row; detail rows are removed by DeleteCascate instead.
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }


        ///<returns>void</returns>
        public void Save()
        {
            // The row count is discarded and IsNew is not reset after an insert, so calling Save
            // twice on a new object runs Insert twice.
            if (IsNew) Insert();
            else Update();
        }

        /// <summary>
        /// Restituisce il comando di inserimento o aggiornamento in base alla proprietà IsNew
        /// </summary>
        ///<returns>SqlCommand</returns>
        public SqlCommand GetSaveCommand()
        {
            // Gives the same choice as Save but hands back the command unexecuted, for the caller
            // to run or batch.
            if (IsNew) return GetInsertCommand();
            else return GetUpdateCommand();

        }


        /// <summary>
        ///Verificare Correttezze
        /// 
        ///</summary>
        ///<returns>void</returns>
        private void Verifica()
        {

            // Null and empty strings skip the check; the limits are Descrizione 50, the three
            // flags 1 each, TipoProceduraPostel 2, CartellaDocEasy 150 and
            // ClasseDocumentaleDocEasy 200. A 51-character description throws.
            if (!string.IsNullOrEmpty(_Descrizione))
                if (_Descrizione.Length > 50)
                    throw new Exception("Campo Descrizione: la lunghezza eccede i 50 caratteri consentiti");


            if (!string.IsNullOrEmpty(_AmmetteControlloProgressivi))
                if (_AmmetteControlloProgressivi.Length > 1)
                    throw new Exception("Campo AmmetteControlloProgressivi: la lunghezza eccede i 1 caratteri consentiti");


            if (!string.IsNullOrEmpty(_Obbligatorio))
                if (_Obbligatorio.Length > 1)
                    throw new Exception("Campo Obbligatorio: la lunghezza eccede i 1 caratteri consentiti");


            if (!string.IsNullOrEmpty(_TipoProceduraPostel))
                if (_TipoProceduraPostel.Length > 2)
                    throw new Exception("Campo TipoProceduraPostel: la lunghezza eccede i 2 caratteri consentiti");


            if (!string.IsNullOrEmpty(_flgDocEasy))
                if (_flgDocEasy.Length > 1)
                    throw new Exception("Campo flgDocEasy: la lunghezza eccede i 1 caratteri consentiti");

            if (!string.IsNullOrEmpty(_CartellaDocEasy))
                if (_CartellaDocEasy.Length > 150)
                    throw new Exception("Campo CartellaDocEasy: la lunghezza eccede i 150 caratteri consentiti");

            if (!string.IsNullOrEmpty(_ClasseDocumentaleDocEasy))
                if (_ClasseDocumentaleDocEasy.Length > 200)
                    throw new Exception("Campo ClasseDocumentaleDocEasy: la lunghezza eccede i 200 caratteri consentiti");
        }


        #region Metodi inseriti dopo la generazione automatica

        /// <summary>
        /// Restituisce la lunghezza del campo (-1 se il campo non è di tipo stringa o non ha restrizioni di lunghezza).
        /// </summary>
        ///<param name="campo">campo</param>
        ///<returns>Int32</returns>
        public static Int32 GetLength(String campo)
        {
            // Mirrors the limits in Verifica, so a change to one list needs the same change in the
            // other; the comparison is case-sensitive, so "descrizione" returns -1.
            if (campo == "Descrizione")
            {
                return 50;
            }
            else if (campo == "AmmetteControlloProgressivi")
            {
                return 1;
            }
            else if (campo == "Obbligatorio")
            {
                return 1;
            }
            else if (campo == "TipoProceduraPostel")
            {
                return 2;
            }
            else if (campo == "flgDocEasy")
            {
                return 1;
            }
            else if (campo == "CartellaDocEasy")
            {
                return 150;
            }
            else if (campo == "ClasseDocumentaleDocEasy")
            {
                return 200;
            }
            else return -1;
        }

        #endregion Metodi inseriti dopo la generazione automatica


        #region Definizioni struct Columns
        /// <summary>
        /// Mappatura delle colonne come costanti.
        /// </summary>
        public struct Columns
        {
            /// <summary>
            /// Each constant equals its column name and matches the names read in GetByReaderRow
            /// and used in the SQL text.
            /// </summary>
            public const String Codice = "Codice";
            public const String Descrizione = "Descrizione";
            public const String AmmetteControlloProgressivi = "AmmetteControlloProgressivi";
            public const String Obbligatorio = "Obbligatorio";
            public const String TipoProceduraPostel = "TipoProceduraPostel";
            public const String TipoDocImprontaInf = "TipoDocImprontaInf";
            public const String flgDocEasy = "flgDocEasy";
            public const String CartellaDocEasy = "CartellaDocEasy";
            public const String ClasseDocumentaleDocEasy = "ClasseDocumentaleDocEasy";
        }
        #endregion Definizioni struct Columns

        #endregion Helper Methods

    }
}
