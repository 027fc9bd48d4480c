using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// This class has no members.
	/// </summary>
	public class BUS_CollegamentiPredefinitiCategorie_Corpo_Validation
	{
	}

    /// <summary>
    /// Classe BUS_CollegamentiPredefinitiCategorie_Corpo.
    /// </summary>
    public class BUS_CollegamentiPredefinitiCategorie_Corpo : EntityGeneric
    {
        #region campi
        private string _CodOggetto;
        /// <summary>
        /// PRIMARY KEY.
        /// </summary>
        public string CodOggetto
        {
            get { return _CodOggetto; }
            set { _CodOggetto = value; }
        }
        /// <summary>
        /// The key fields are nullable; a missing key value is bound as DBNull, and "= NULL" in the
        /// WHERE clauses of update and delete matches no row.
        /// </summary>
        private System.Nullable<int> _ProgressivoTipo;
        /// <summary>
        /// PRIMARY KEY.
        /// </summary>
        public System.Nullable<int> ProgressivoTipo
        {
            get { return _ProgressivoTipo; }
            set { _ProgressivoTipo = value; }
        }
        private System.Nullable<int> _CodCategoria;
        /// <summary>
        /// PRIMARY KEY.
        /// </summary>
        public System.Nullable<int> CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }
        private string _NomeCampoBus;
        public string NomeCampoBus
        {
            get { return _NomeCampoBus; }
            set { _NomeCampoBus = value; }
        }
        private System.Nullable<int> _CodiceCampoBed;
        /// <summary>
        /// PRIMARY KEY.
        /// </summary>
        public System.Nullable<int> CodiceCampoBed
        {
            get { return _CodiceCampoBed; }
            set { _CodiceCampoBed = value; }
        }
        private string _Serie;
        /// <summary>
        /// PRIMARY KEY.
        /// </summary>
        public string Serie
        {
            get { return _Serie; }
            set { _Serie = value; }
        }
        private string _Registro;
        /// <summary>
        /// PRIMARY KEY.
        /// </summary>
        public string Registro
        {
            get { return _Registro; }
            set { _Registro = value; }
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

        #region campi NN_
        /// <summary>
        /// Returns 0 in place of a null key, since Convert.ToInt32 of a null boxed value returns 0;
        /// callers cannot tell 0 from a missing value.
        /// </summary>
        public int NN_ProgressivoTipo
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_ProgressivoTipo);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_CodCategoria
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_CodCategoria);
                }
                catch
                {
                    return 0;
                }
            }
        }
        public int NN_CodiceCampoBed
        {
            get
            {
                try
                {
                    return System.Convert.ToInt32(_CodiceCampoBed);
                }
                catch
                {
                    return 0;
                }
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Costruttore pubblico.
        /// </summary>
		public BUS_CollegamentiPredefinitiCategorie_Corpo()
        {
            _IsNew = true;
            // NomeCampoBus starts as an empty string rather than null, so a new object inserts ''
            // and not NULL unless it is set to null.
            _NomeCampoBus = "";
        }
        #endregion

        #region Metodi publici di prelievo dati
        /// <summary>
        /// Maps one reader row to an object, leaving any DBNull column at its constructor default
        /// (NomeCampoBus stays ""), and marks the object as existing.
        /// </summary>
        private static BUS_CollegamentiPredefinitiCategorie_Corpo GetByReaderRow(SqlDataReader rd)
        {
            BUS_CollegamentiPredefinitiCategorie_Corpo obj = new BUS_CollegamentiPredefinitiCategorie_Corpo();
            if (rd["CodOggetto"] != System.DBNull.Value) obj.CodOggetto = System.Convert.ToString(rd["CodOggetto"]);
            if (rd["ProgressivoTipo"] != System.DBNull.Value) obj.ProgressivoTipo = System.Convert.ToInt32(rd["ProgressivoTipo"]);
            if (rd["CodCategoria"] != System.DBNull.Value) obj.CodCategoria = System.Convert.ToInt32(rd["CodCategoria"]);
            if (rd["NomeCampoBus"] != System.DBNull.Value) obj.NomeCampoBus = System.Convert.ToString(rd["NomeCampoBus"]);
            if (rd["CodiceCampoBed"] != System.DBNull.Value) obj.CodiceCampoBed = System.Convert.ToInt32(rd["CodiceCampoBed"]);
            if (rd["Serie"] != System.DBNull.Value) obj.Serie = System.Convert.ToString(rd["Serie"]);
            if (rd["Registro"] != System.DBNull.Value) obj.Registro = System.Convert.ToString(rd["Registro"]);
            obj.IsNew = false;
            return obj;
        }

        /// <summary>
        /// Esegue la query costituita dalla semplice select della tabella senza WHERE e restituisce una collection di oggetti.
        /// </summary>
        /// <returns></returns>
        public static BUS_CollegamentiPredefinitiCategorie_Corpo_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM BUS_CollegamentiPredefinitiCategorie_Corpo "));
        }


        /// <summary>
        /// Esegue la query costituita dalla semplice select della tabella senza WHERE e restituisce una collection di oggetti.
        /// </summary>
        /// <returns></returns>
        public static BUS_CollegamentiPredefinitiCategorie_Corpo_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The ORDER BY text is concatenated into the SQL, so it is first checked by
            // VerificaOrdinamento; an empty value yields a bare ORDER BY that SQL Server rejects.
            return GetByDataReader(new SqlCommand("SELECT * FROM BUS_CollegamentiPredefinitiCategorie_Corpo ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }


        /// <summary>
        /// Esegue la query costituita dalla semplice select della tabella senza WHERE e restituisce un dataTable.
        /// </summary>		
        /// <returns></returns>
        public static DataTable GetAllDatatable()
        {
            return BranotorSql.ExecuteReader("SELECT * FROM BUS_CollegamentiPredefinitiCategorie_Corpo");
        }

        /// <summary>
        /// Esegue la query costituita dalla semplice select della tabella senza WHERE e restituisce un dataTable.
        /// </summary>		
        /// <returns></returns>
        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            return BranotorSql.ExecuteReader("SELECT * FROM BUS_CollegamentiPredefinitiCategorie_Corpo ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        }
        /// <summary>
        /// A partire da un comando Sql restituisce una collection di oggetti.
        /// </summary>
        /// <returns></returns>
        public static BUS_CollegamentiPredefinitiCategorie_Corpo_Collection GetByDataReader(SqlCommand cmd)
        {
            // Each call opens and closes its own connection; any connection already set on cmd is
            // replaced.
            BUS_CollegamentiPredefinitiCategorie_Corpo_Collection collection = new BUS_CollegamentiPredefinitiCategorie_Corpo_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader dr = null;
            cmd.Connection = cn;
            cn.Open();

            bool primaRow = true;
            try
            {
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Only the first row is read for the total count, which paged queries repeat
                    // on every row; when the column is absent the error is swallowed and the total
                    // stays 0.
                    if (primaRow)
                    {
                        primaRow = false;
                        try
                        {
                            collection.TotaleRighePerPaginazione = (int)dr["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    collection.Add(GetByReaderRow(dr));
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Errors are rewrapped as a plain Exception with the original in InnerException.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (dr != null && !dr.IsClosed) dr.Close();
                cn.Close();
                cn.Dispose();
            }
            return collection;
        }

        /// <summary>
        /// Carica un oggetto costruendo la Query con la PreparedStatement
        /// </summary>
        public static BUS_CollegamentiPredefinitiCategorie_Corpo GetByPk(Object par_CodOggetto, Object par_ProgressivoTipo, Object par_CodCategoria, Object par_CodiceCampoBed, Object par_Serie, Object par_Registro)
        {
            // All six key parts are used as equality filters; a null argument is passed on to the
            // query builder as it is.
            BUS_CollegamentiPredefinitiCategorie_Corpo_Query qry = new BUS_CollegamentiPredefinitiCategorie_Corpo_Query();
            qry.AddWhereUguale("CodOggetto", par_CodOggetto);
            qry.AddWhereUguale("ProgressivoTipo", par_ProgressivoTipo);
            qry.AddWhereUguale("CodCategoria", par_CodCategoria);
            qry.AddWhereUguale("CodiceCampoBed", par_CodiceCampoBed);
            qry.AddWhereUguale("Serie", par_Serie);
            qry.AddWhereUguale("Registro", par_Registro);
            BUS_CollegamentiPredefinitiCategorie_Corpo_Collection coll = qry.GetCollection();
            if (coll.Count > 0)
                return coll[0];
            else
                return null;
        }
        #endregion

        #region Metodi publici di modifica dati.

        /// <summary>
        /// The order of bindings does not matter, since the parameters are named, but each name
        /// must appear in both the insert and the update text.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter parameter;

            if (_CodOggetto == null)
                parameter = new SqlParameter("@CodOggetto", System.DBNull.Value);
            else
                parameter = new SqlParameter("@CodOggetto", _CodOggetto);
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter);

            if (!_ProgressivoTipo.HasValue)
                parameter = new SqlParameter("@ProgressivoTipo", System.DBNull.Value);
            else
                parameter = new SqlParameter("@ProgressivoTipo", _ProgressivoTipo);
            parameter.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parameter);

            if (!_CodCategoria.HasValue)
                parameter = new SqlParameter("@CodCategoria", System.DBNull.Value);
            else
                parameter = new SqlParameter("@CodCategoria", _CodCategoria);
            parameter.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parameter);

            if (_NomeCampoBus == null)
                parameter = new SqlParameter("@NomeCampoBus", System.DBNull.Value);
            else
                parameter = new SqlParameter("@NomeCampoBus", _NomeCampoBus);
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter);

            if (!_CodiceCampoBed.HasValue)
                parameter = new SqlParameter("@CodiceCampoBed", System.DBNull.Value);
            else
                parameter = new SqlParameter("@CodiceCampoBed", _CodiceCampoBed);
            parameter.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parameter);

            if (_Serie == null)
                parameter = new SqlParameter("@Serie", System.DBNull.Value);
            else
                parameter = new SqlParameter("@Serie", _Serie);
            // Serie is bound as NVarChar, unlike the other text columns, to match the type given
            // for it in the query column map.
            parameter.SqlDbType = System.Data.SqlDbType.NVarChar;
            cmd.Parameters.Add(parameter);

            if (_Registro == null)
                parameter = new SqlParameter("@Registro", System.DBNull.Value);
            else
                parameter = new SqlParameter("@Registro", _Registro);
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter);

        }

        /// <summary>
        /// Crea una stringa SqlCommand in grado di inserire il record nel database.
        /// Da utilizzare se si vogliono accodare piÃ¹ comandi da eseguire come transazione.
        /// </summary>
        public SqlCommand GetInsertCommand()
        {
            // Length checks run before any parameter is built, so an oversized field throws with
            // no command created.
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);

            #region query
            cmd.CommandText = "INSERT INTO BUS_CollegamentiPredefinitiCategorie_Corpo(CodOggetto, ProgressivoTipo, CodCategoria, NomeCampoBus, CodiceCampoBed, Serie, Registro) VALUES (@CodOggetto, @ProgressivoTipo, @CodCategoria, @NomeCampoBus, @CodiceCampoBed, @Serie, @Registro)";
            #endregion query
            return cmd;
        }

        /// <summary>
        /// Inserisce un record nel database.
        /// </summary>
        public int Insert()
        {
            int result = BranotorSql.ExecuteNonQuery(GetInsertCommand());
            _IsNew = false;
            return result;
        }


        /// <summary>
        /// Crea una stringa SqlCommand in grado di aggiornare il record nel database.
        /// Da utilizzare se si vogliono accodare piÃ¹ comandi da eseguire come transazione.
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);

            #region query
            // Only NomeCampoBus is updated; all six key columns identify the row, so changing any
            // key property on a loaded object makes the update match a different row, or none.
            cmd.CommandText = "UPDATE BUS_CollegamentiPredefinitiCategorie_Corpo SET NomeCampoBus = @NomeCampoBus WHERE CodOggetto = @CodOggetto AND ProgressivoTipo = @ProgressivoTipo AND CodCategoria = @CodCategoria AND CodiceCampoBed = @CodiceCampoBed AND Serie = @Serie AND Registro = @Registro";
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
        /// Da utilizzare se si vogliono accodare piÃ¹ comandi da eseguire come transazione.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            // Delete does not call Verifica; it binds only the six key columns.
            SqlCommand cmd = new SqlCommand();

            SqlParameter parameter;

            if (_CodOggetto == null)
                parameter = new SqlParameter("@CodOggetto", System.DBNull.Value);
            else
                parameter = new SqlParameter("@CodOggetto", _CodOggetto);
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter);

            if (!_ProgressivoTipo.HasValue)
                parameter = new SqlParameter("@ProgressivoTipo", System.DBNull.Value);
            else
                parameter = new SqlParameter("@ProgressivoTipo", _ProgressivoTipo);
            parameter.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parameter);

            if (!_CodCategoria.HasValue)
                parameter = new SqlParameter("@CodCategoria", System.DBNull.Value);
            else
                parameter = new SqlParameter("@CodCategoria", _CodCategoria);
            parameter.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parameter);

            if (!_CodiceCampoBed.HasValue)
                parameter = new SqlParameter("@CodiceCampoBed", System.DBNull.Value);
            else
                parameter = new SqlParameter("@CodiceCampoBed", _CodiceCampoBed);
            parameter.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(parameter);

            if (_Serie == null)
                parameter = new SqlParameter("@Serie", System.DBNull.Value);
            else
                parameter = new SqlParameter("@Serie", _Serie);
            parameter.SqlDbType = System.Data.SqlDbType.NVarChar;
            cmd.Parameters.Add(parameter);

            if (_Registro == null)
                parameter = new SqlParameter("@Registro", System.DBNull.Value);
            else
                parameter = new SqlParameter("@Registro", _Registro);
            parameter.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(parameter);

            cmd.CommandText = "DELETE BUS_CollegamentiPredefinitiCategorie_Corpo WHERE CodOggetto = @CodOggetto AND ProgressivoTipo = @ProgressivoTipo AND CodCategoria = @CodCategoria AND CodiceCampoBed = @CodiceCampoBed AND Serie = @Serie AND Registro = @Registro";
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
        /// Richiama o il metodo <see cref="Insert()"/>  o il metodo <see cref="Update()"/> a seconda del valore della proprietÃ  <see cref="IsNew"/>
        /// </summary>
        public void Save()
        {
            // The choice between insert and update comes only from IsNew, which is true after the
            // constructor and false after a read.
            if (IsNew)
                Insert();
            else
                Update();
        }

        /// <summary>
        /// Richieda o il metodo <see cref="GetInsertCommand()"/>  o il metodo <see cref="GetUpdateCommand()"/> a seconda del valore della proprietÃ  <see cref="IsNew"/>
        /// </summary>
        /// <returns></returns>
        public SqlCommand GetSaveCommand()
        {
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
            // Null or empty values are not checked. Limits are CodOggetto 16, NomeCampoBus 100,
            // Serie 3 and Registro 1, so "AB" as Registro throws.
            if (!string.IsNullOrEmpty(_CodOggetto) && _CodOggetto.Length > 16)
                throw new System.Exception("Campo CodOggetto: la lunghezza eccede i 16 caratteri consentiti");
            if (!string.IsNullOrEmpty(_NomeCampoBus) && _NomeCampoBus.Length > 100)
                throw new System.Exception("Campo NomeCampoBus: la lunghezza eccede i 100 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Serie) && _Serie.Length > 3)
                throw new System.Exception("Campo Serie: la lunghezza eccede i 3 caratteri consentiti");
            if (!string.IsNullOrEmpty(_Registro) && _Registro.Length > 1)
                throw new System.Exception("Campo Registro: la lunghezza eccede i 1 caratteri consentiti");
        }

        /// <summary>
        /// Ammette nell'ordinamento solo nomi di colonne, spazi, virgole, punti e parentesi quadre.
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // Permits only word characters, whitespace, commas, dots and square brackets in the
            // sort text.
            if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]+$"))
                throw new System.ArgumentException("Ordinamento non valido: " + ColsOrder);
            return ColsOrder;
        }
        #endregion

        #region Metodi Statici.
        /// <summary>
        /// These limits must stay equal to those in Verifica; -1 means the column has no text limit
        /// here.
        /// </summary>
        public static int GetLength(string campo)
        {
            switch (campo)
            {
                case "CodOggetto":
                    return 16;
                case "NomeCampoBus":
                    return 100;
                case "Serie":
                    return 3;
                case "Registro":
                    return 1;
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
            public const string CodOggetto = "CodOggetto";
            public const string ProgressivoTipo = "ProgressivoTipo";
            public const string CodCategoria = "CodCategoria";
            public const string NomeCampoBus = "NomeCampoBus";
            public const string CodiceCampoBed = "CodiceCampoBed";
            public const string Serie = "Serie";
            public const string Registro = "Registro";
        }
        #endregion
    }

    /// <summary>
    /// Classe di collection di oggetti BUS_CollegamentiPredefinitiCategorie_Corpo.
    /// </summary>
    [Serializable]
    public class BUS_CollegamentiPredefinitiCategorie_Corpo_Collection : System.Collections.Generic.List<BUS_CollegamentiPredefinitiCategorie_Corpo>
    {
        /// <summary>
        /// Totale dei record trovati dalla query su database, non il totale delle righe restituite.
        /// Utile per sistemi di paginazione.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public BUS_CollegamentiPredefinitiCategorie_Corpo_Collection()
        { }
        /// <summary>
        /// Totale dei record trovati dalla query su database, non il totale delle righe restituite.
        /// Utile per sistemi di paginazione.
        /// </summary>
        public int TotaleRighePerPaginazione { get { return _totaleRighePerPaginazione; } set { _totaleRighePerPaginazione = value; } }

    }

    /// <summary>
    /// Classe di query BUS_CollegamentiPredefinitiCategorie_Corpo.
    /// </summary>
    public class BUS_CollegamentiPredefinitiCategorie_Corpo_Query : EntityQuery
    {
        /// <summary>
        /// Inizializza le stringhe di query.
        /// </summary>
        public BUS_CollegamentiPredefinitiCategorie_Corpo_Query()
        {
            #region campi query
            select = "SELECT * FROM (SELECT * FROM BUS_CollegamentiPredefinitiCategorie_Corpo) AS BUS_CollegamentiPredefinitiCategorie_Corpo";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM BUS_CollegamentiPredefinitiCategorie_Corpo) AS BUS_CollegamentiPredefinitiCategorie_Corpo";
            // The SQL types must match the ones used in AddParameters, Serie included as NVarChar.
            EntityQuery_ColumnSqlDbType ecsdt = new EntityQuery_ColumnSqlDbType();
            ecsdt.Add("CodOggetto", System.Data.SqlDbType.VarChar);
            ecsdt.Add("ProgressivoTipo", System.Data.SqlDbType.Int);
            ecsdt.Add("CodCategoria", System.Data.SqlDbType.Int);
            ecsdt.Add("NomeCampoBus", System.Data.SqlDbType.VarChar);
            ecsdt.Add("CodiceCampoBed", System.Data.SqlDbType.Int);
            ecsdt.Add("Serie", System.Data.SqlDbType.NVarChar);
            ecsdt.Add("Registro", System.Data.SqlDbType.VarChar);
            ColumnCollectionSqldbtype = ecsdt;
            #endregion campi query
        }
        /// <summary>
        /// Restituisce una collection di oggetti mediante la query costruita con le proprietÃ .
        /// </summary>
        public BUS_CollegamentiPredefinitiCategorie_Corpo_Collection GetCollection()
        {
            return BUS_CollegamentiPredefinitiCategorie_Corpo.GetByDataReader(GetSqlCommand());
        }

        /// <summary>
        /// Restituisce una collection di oggetti mediante la query costruita con le proprietÃ  e ne restituisce i record con paginazione.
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
        public BUS_CollegamentiPredefinitiCategorie_Corpo_Collection GetCollectionPaged (int? numPagina, int dimPagina, string ordineGriglia)
        {
            // numPagina counts from 0; null turns paging off.
            return BUS_CollegamentiPredefinitiCategorie_Corpo.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
	}
}
