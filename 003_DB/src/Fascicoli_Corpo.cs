/*
 * Maps rows of Fascicoli_Corpo. Each row links a CodFascicolo and a CodiceDitta to a document
 * given by CodProspettiva and ChiaveProspettiva, with a one-character DaFascicolazioneAutomatica
 * flag (new objects default to "N", and the lookups filter on "S"). Static lookups build filters
 * with Fascicoli_Corpo_Query or, for the join with BUS_SalvataggioDoc, a hand-written command.
 * Every read goes through GetByDataReader and GetByReaderRow. Inserts and updates share
 * AddParameters and pass through Verifica first. IsNew chooses between insert and update. The
 * filtered collection lookups return null instead of an empty collection when nothing matches.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
	public class Fascicoli_Corpo : EntityGeneric
	{
        #region GetDeleteCommand
        /// <summary>
        /// Builds, but does not run, a command that deletes every row with the given CodiceDitta,
        /// whatever its CodFascicolo or document. A null name is sent as a typed NULL. The caller
        /// must execute the command, for example through BranotorSql.
        /// </summary>
        public static SqlCommand GetDeleteCommand(string nomeDitta)
        {
            SqlCommand cmd = new SqlCommand();
            SqlParameter ParCodiceDitta;
            if(nomeDitta == null)
        { 
            
            ParCodiceDitta = new SqlParameter("@Ditta", DBNull.Value);
        }
                else
        {
            ParCodiceDitta = new SqlParameter("@Ditta", nomeDitta);
        }
            ParCodiceDitta.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(ParCodiceDitta);
            cmd.CommandText = "DELETE FROM Fascicoli_Corpo " +
                                         " WHERE CodiceDitta =  @Ditta";

            return cmd;
        }
        #endregion

        #region Static Get

        /// <summary>
        /// Chiave Primaria della Tabella
        /// </summary>
        /// <param name="par_codFascicolo"></param>
        /// <returns></returns>
        public static Fascicoli_Corpo GetByPk(object par_codFascicolo, object par_CodCategoria, object par_ChiaveProspettiva, object par_CodiceDitta)
        {
            // Filters on all four columns, with par_CodCategoria compared against CodProspettiva.
            // The three-argument overload further down leaves CodiceDitta out.
            Fascicoli_Corpo_Query q = new Fascicoli_Corpo_Query();
            q.AddWhereUguale(Fascicoli_Corpo.Columns.CodFascicolo, par_codFascicolo);
            q.AddWhereUguale(Fascicoli_Corpo.Columns.CodiceDitta, par_CodiceDitta);
q.AddWhereUguale(Fascicoli_Corpo.Columns.CodProspettiva, par_CodCategoria);
q.AddWhereUguale(Fascicoli_Corpo.Columns.ChiaveProspettiva, par_ChiaveProspettiva);
            Fascicoli_Corpo_Collection res = q.GetCollection();
            // Only the first match is returned, even if the filter lets through more than one row.
            if (res.Count > 0)
                return res[0];
            else
                return null;
        }





        /// <summary>
        /// Metodo che estrae i fascicoli associati a un certo documento in Corpo. L'utilizzo previsto   per le eliminazioni dei documenti
        /// da fascicoli associati
        /// </summary>
        /// <param name="CodCategoria"> Codice Categoria del Documento</param>
        /// <param name="par_ChiaveProspettiva">Chiave CodProspettiva del Documento</param>
        /// <param name="par_CodiceDitta">Chiave CodiceDitta del Documento</param>
        /// <returns></returns>
        public static Fascicoli_Corpo_Collection GetByDocumento(object par_CodCategoria, object par_ChiaveProspettiva, object par_CodiceDitta)
        {
            // There is no CodFascicolo filter, so one entry per CodFascicolo linked to the
            // document comes back.
            Fascicoli_Corpo_Query q = new Fascicoli_Corpo_Query();
            q.AddWhereUguale(Fascicoli_Corpo.Columns.CodiceDitta, par_CodiceDitta);
            q.AddWhereUguale(Fascicoli_Corpo.Columns.CodProspettiva, par_CodCategoria);
            q.AddWhereUguale(Fascicoli_Corpo.Columns.ChiaveProspettiva, par_ChiaveProspettiva);
            Fascicoli_Corpo_Collection res = q.GetCollection();
            // An empty result gives null, not an empty collection, so callers must test for null
            // before iterating. The same holds for the lookups below.
            if (res.Count > 0)
                return res;
            else
                return null;
        }


        /// <summary>
        /// Metodo che implementa l'estrazione di parti documento imputati su tutti i fascicoli per una certa Categoria
        /// può quindi restituire uno o più documenti.
        /// </summary>
        /// <param name="CodCategoria"> Codice Categoria del Documento</param>
        /// <param name="par_CodiceDitta">Chiave CodiceDitta del Documento</param>
        /// <returns></returns>
        public static Fascicoli_Corpo_Collection GetByCodCategoriaCodiceDitta(object par_CodCategoria,  object par_CodiceDitta)
        {
            // Same filter as GetByDocumento without ChiaveProspettiva, so rows for several
            // documents of one category can come back together.
            Fascicoli_Corpo_Query q = new Fascicoli_Corpo_Query();
            q.AddWhereUguale(Fascicoli_Corpo.Columns.CodiceDitta, par_CodiceDitta);
            q.AddWhereUguale(Fascicoli_Corpo.Columns.CodProspettiva, par_CodCategoria);
            Fascicoli_Corpo_Collection res = q.GetCollection();
            if (res.Count > 0)
                return res;
            else
                return null;
        }



        /// <summary>
        /// Returns the rows for one CodFascicolo and company, sorted by CodProspettiva and then
        /// ChiaveProspettiva, or null when none exist.
        /// </summary>
        public static Fascicoli_Corpo_Collection GetByCodice(object par_codice, object par_CodiceDitta)
        {
            Fascicoli_Corpo_Query q = new Fascicoli_Corpo_Query();
            q.AddWhereUguale(Fascicoli_Corpo.Columns.CodiceDitta, par_CodiceDitta);
            q.AddWhereUguale(Fascicoli_Corpo.Columns.CodFascicolo, par_codice);
            q.AddOrderBy(Fascicoli_Corpo.Columns.CodProspettiva);
            q.AddOrderBy(Fascicoli_Corpo.Columns.ChiaveProspettiva );
            Fascicoli_Corpo_Collection res = q.GetCollection();
            if (res.Count > 0)
                return res;
            else
                return null;
        }






        /// <summary>
        /// Metodo Che restituisce Le parti documentarie Fascicolabili Automaticamente
        /// </summary>
        /// <param name="par_codice"> Codice del fascicolo</param>
        /// <returns></returns>
        public static Fascicoli_Corpo_Collection GetAutomaticiByCodiceFascicolo(object par_codice)
        {
            // No CodiceDitta filter is applied, so flagged rows with this CodFascicolo are
            // returned for every company.
            Fascicoli_Corpo_Query q = new Fascicoli_Corpo_Query();
            q.AddWhereUguale(Fascicoli_Corpo.Columns.CodFascicolo, par_codice);
            // Matches only the exact value "S"; rows holding "N" or NULL are left out.
            q.AddWhereUguale(Fascicoli_Corpo.Columns.DaFascicolazioneAutomatica, "S");
            Fascicoli_Corpo_Collection res = q.GetCollection();
            if (res.Count > 0)
                return res;
            else
                return null;
        }




        /// <summary>
        /// Returns the automatically filed rows of one CodFascicolo whose document matches a
        /// BUS_SalvataggioDoc row with the given pn_datreg, pn_numreg, codditt and AziendaBusiness
        /// and with principale = 'S'. Returns null when nothing matches.
        /// </summary>
        public static Fascicoli_Corpo_Collection GetAutomaticiDaPrimaNotaByCodiceFascicolo(
            object par_codice, object par_datreg, object par_numreg, object par_codiceDitta, object par_AziendaBusiness)
        {
            // Each argument becomes a typed parameter, and null is sent as DBNull. Under SQL
            // Server's default ANSI null handling, an equality with NULL is never true, so any
            // null argument leads to a null return.
            SqlCommand cmd = new SqlCommand();
            SqlParameter Pcodice;
            if (par_codice == null)
            {

                Pcodice = new SqlParameter("@CodFascicolo", DBNull.Value);
            }
            else
            {
                Pcodice = new SqlParameter("@CodFascicolo", par_codice);
            }
            Pcodice.SqlDbType = SqlDbType.VarChar;



            cmd.Parameters.Add(Pcodice);


            SqlParameter Ppar_datreg;
            if (par_datreg == null)
            {

                Ppar_datreg = new SqlParameter("@pn_datreg", DBNull.Value);
            }

            else
            {
                Ppar_datreg = new SqlParameter("@pn_datreg", par_datreg);
            }
            // Typed as DateTime, so par_datreg must be convertible to a date when the command
            // executes, or execution fails inside GetByDataReader.
            Ppar_datreg.SqlDbType = SqlDbType.DateTime;
            cmd.Parameters.Add(Ppar_datreg);

            SqlParameter Ppar_numreg;
            if (par_numreg == null)
            {
                Ppar_numreg = new SqlParameter("@pn_numreg", DBNull.Value);
            }
            else
            {
                Ppar_numreg = new SqlParameter("@pn_numreg", par_numreg);
            }
            Ppar_numreg.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(Ppar_numreg);


            SqlParameter Ppar_CodiceDitta;
            if (par_codiceDitta == null)
            {
                Ppar_CodiceDitta = new SqlParameter("@Ditta", DBNull.Value);
            }
            else
            {
                Ppar_CodiceDitta = new SqlParameter("@Ditta", par_codiceDitta);
            }
            Ppar_CodiceDitta.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(Ppar_CodiceDitta);



            SqlParameter Ppar_AziendaBusiness;
            if (par_AziendaBusiness == null)
            {
                Ppar_AziendaBusiness = new SqlParameter("@AziendaBusiness", DBNull.Value);
            }
            else
            {
                Ppar_AziendaBusiness = new SqlParameter("@AziendaBusiness", par_AziendaBusiness);
            }
            Ppar_AziendaBusiness.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(Ppar_AziendaBusiness);






            string sql;



            // The SELECT lists exactly the five columns that GetByReaderRow reads by name.
            // Removing one would make the indexer throw for every row. There is no
            // totaleRigheQuery column, so the collection total stays 0.
            sql = @" SELECT   Fascicoli_Corpo.CodFascicolo, Fascicoli_Corpo.CodiceDitta,  Fascicoli_Corpo.CodProspettiva, Fascicoli_Corpo.ChiaveProspettiva, Fascicoli_Corpo.DaFascicolazioneAutomatica  FROM            BUS_SalvataggioDoc INNER JOIN  Fascicoli_Corpo ON BUS_SalvataggioDoc.CodiceCategoria = Fascicoli_Corpo.CodProspettiva  AND BUS_SalvataggioDoc.ChiaveRecordCategoria = Fascicoli_Corpo.ChiaveProspettiva  WHERE        Fascicoli_Corpo.DaFascicolazioneAutomatica = 'S'  AND Fascicoli_Corpo.CodFascicolo =@CodFascicolo AND BUS_SalvataggioDoc.pn_datreg = @pn_datreg  AND BUS_SalvataggioDoc.pn_numreg = @pn_numreg  AND BUS_SalvataggioDoc.codditt = @Ditta  AND BUS_SalvataggioDoc.AziendaBusiness = @AziendaBusiness  AND  BUS_SalvataggioDoc.principale='S'";


            cmd.CommandText = sql;
            // Runs on the same reader path as the query-built lookups, so errors come back wrapped
            // in the same way.
            Fascicoli_Corpo_Collection res = GetByDataReader(cmd);
            if (res.Count > 0)
                return res;
            else
                return null;


        }


        #endregion

        #region Properties
        // :. <summary>
        // :. codFascicolo
        // :. </summary> 
        private Nullable<int> _CodFascicolo;
        public Nullable<int> CodFascicolo
        {
            get { return _CodFascicolo; }
            set { _CodFascicolo = value; }
        }
        // :. <summary>
        // :. codiceDitta
        // :. </summary> 
        private string _CodiceDitta;
        public string CodiceDitta
        {
            get { return _CodiceDitta; }
            set { _CodiceDitta = value; }
        }
        // :. <summary>
        // :. CodProspettiva
        // :. </summary> 
        private Nullable<int> _CodProspettiva;
        public Nullable<int> CodProspettiva
        {
            get { return _CodProspettiva; }
            set { _CodProspettiva = value; }
        }
        // :. <summary>
        // :. ChiaveProspettiva
        // :. </summary> 
        private Nullable<int> _ChiaveProspettiva;
        public Nullable<int> ChiaveProspettiva
        {
            get { return _ChiaveProspettiva; }
            set { _ChiaveProspettiva = value; }
        }
        // :. <summary>
        // :. DaFascicolazioneAutomatica
        // :. </summary> 
        private string _DaFascicolazioneAutomatica;
        public string DaFascicolazioneAutomatica
        {
            get { return _DaFascicolazioneAutomatica; }
            set { _DaFascicolazioneAutomatica = value; }
        }
        /// <summary>
        /// A null value reads as 0, because Convert.ToInt32 on an empty Nullable&lt;int&gt; returns
        /// 0. The two properties below behave the same way.
        /// </summary>
        public int NN_CodFascicolo
        {
            get { try { return Convert.ToInt32(_CodFascicolo); } catch { return 0; } }
        }
        public int NN_CodProspettiva
        {
            get { try { return Convert.ToInt32(_CodProspettiva); } catch { return 0; } }
        }
        public int NN_ChiaveProspettiva
        {
            get { try { return Convert.ToInt32(_ChiaveProspettiva); } catch { return 0; } }
        }
        private bool _IsNew;
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        #endregion
        /// <summary>
        /// New objects start with an empty company code and flag "N", so inserting an unchanged
        /// object writes '' and 'N' rather than NULLs, and Verifica accepts both.
        /// </summary>
        public Fascicoli_Corpo()
        {
            _IsNew = true;
            _CodiceDitta = "";
            _DaFascicolazioneAutomatica = "N";
        }
        //metodo che ricostruisce la singola riga della tabella
        private static Fascicoli_Corpo GetByReaderRow(SqlDataReader rd)
        {
            // DBNull columns keep the constructor defaults, so a NULL CodiceDitta loads as "" and
            // a NULL flag as "N", not as null.
            Fascicoli_Corpo entity = new Fascicoli_Corpo();

            if (rd["CodFascicolo"] != DBNull.Value)
                entity.CodFascicolo = Convert.ToInt32(rd["CodFascicolo"]);

            if (rd["CodiceDitta"] != DBNull.Value)
                entity.CodiceDitta = Convert.ToString(rd["CodiceDitta"]);

            if (rd["CodProspettiva"] != DBNull.Value)
                entity.CodProspettiva = Convert.ToInt32(rd["CodProspettiva"]);

            if (rd["ChiaveProspettiva"] != DBNull.Value)
                entity.ChiaveProspettiva = Convert.ToInt32(rd["ChiaveProspettiva"]);

            if (rd["DaFascicolazioneAutomatica"] != DBNull.Value)
                entity.DaFascicolazioneAutomatica = Convert.ToString(rd["DaFascicolazioneAutomatica"]);

            // Loaded rows are marked as existing, so Save on them updates instead of inserting a
            // duplicate.
            entity.IsNew = false;
            return entity;
        }
        //metodo che controlla l'ordinamento passato
        private static string VerificaOrdinamento(string ColsOrder)
        {
            // Accepts comma-separated names of word characters, dots and brackets, each with an
            // optional ASC or DESC in any case. For example, "CodProspettiva, ChiaveProspettiva
            // desc" passes, while "CodFascicolo; x" throws ArgumentException. Null or empty text
            // is returned unchanged.
            if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return ColsOrder;
        }
        //metodo che ricostruisce tutta la collection
        public static Fascicoli_Corpo_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM Fascicoli_Corpo "));
        }
        //metodo che ricostruisce tutta la collection con ordinamento
        public static Fascicoli_Corpo_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // ORDER BY cannot take SQL parameters, so the checked text is concatenated into the
            // statement.
            return GetByDataReader(new SqlCommand("SELECT * FROM Fascicoli_Corpo ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }
        //metodo che restituisce una datatable
        public static System.Data.DataTable GetAllDatatable()
        {
            // Returns the raw table as a DataTable from BranotorSql, without entities or IsNew
            // flags.
            System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM Fascicoli_Corpo");
            return dt;
        }
        //metodo che restituisce una datatable
        public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM Fascicoli_Corpo ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            return dt;
        }
        //metodo che obbedisce ai comandi query
        public static Fascicoli_Corpo_Collection GetByDataReader(SqlCommand cmd)
        {
            // Any caller-built command is run on a new connection owned here, and its Connection
            // is overwritten. An empty result gives an empty collection with total 0, which the
            // filtered lookups above then turn into null.
            Fascicoli_Corpo_Collection coll = new Fascicoli_Corpo_Collection();
            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = cn;
            cn.Open();
            //primo valore letto a TRUE
            Boolean bPrimo = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    //dal valore nel campo prendo i totali delle righe perla paginazione
                    if (bPrimo)
                    {
                        bPrimo = false;
                        // The paging total is read from a totaleRigheQuery column on the first row
                        // only. A missing column or a non-int value is swallowed, and the total
                        // stays 0.
                        try
                        {
                            coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch { }
                    }
                    coll.Add(GetByReaderRow(rd));
                }
            }
            catch (SqlException sex)
            {
                // Both catch blocks rethrow a plain Exception with the same message, keeping the
                // original error as InnerException.
                throw new Exception(sex.Message, sex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // Runs on success and failure once the try block is entered, releasing the reader
                // before the connection.
                if (rd != null && !rd.IsClosed)
                    rd.Close();
                cn.Close();
                cn.Dispose();
            }
            return coll;
        }

        #region Insert / Update / Delete / Save
        /// <summary>
        /// Three-column lookup without CodiceDitta. If the same keys exist for several companies,
        /// whichever matching row the server returns first is the one given back.
        /// </summary>
        public static Fascicoli_Corpo GetByPk(object par_CodFascicolo, object par_CodProspettiva, object par_ChiaveProspettiva)
        {
            Fascicoli_Corpo_Query q = new Fascicoli_Corpo_Query();
            q.AddWhereUguale(Fascicoli_Corpo.Columns.CodFascicolo, par_CodFascicolo);
            q.AddWhereUguale(Fascicoli_Corpo.Columns.CodProspettiva, par_CodProspettiva);
            q.AddWhereUguale(Fascicoli_Corpo.Columns.ChiaveProspettiva, par_ChiaveProspettiva);
            Fascicoli_Corpo_Collection res = q.GetCollection();
            if (res.Count > 0)
                return res[0];
            else
                return null;
        }

        /// <summary>
        /// Adds the five parameters shared by the insert and update commands, each typed explicitly
        /// so that null fields reach the server as typed NULLs.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter pCodFascicolo;
            if (!_CodFascicolo.HasValue)
            {
                pCodFascicolo = new SqlParameter("@CodFascicolo", System.DBNull.Value);
            }
            else
            {
                pCodFascicolo = new SqlParameter("@CodFascicolo", _CodFascicolo);
            }
            pCodFascicolo.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(pCodFascicolo);
            SqlParameter pCodiceDitta;
            if (_CodiceDitta == null)
            {
                pCodiceDitta = new SqlParameter("@CodiceDitta", System.DBNull.Value);
            }
            else
            {
                pCodiceDitta = new SqlParameter("@CodiceDitta", _CodiceDitta);
            }
            pCodiceDitta.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(pCodiceDitta);
            SqlParameter pCodProspettiva;
            if (!_CodProspettiva.HasValue)
            {
                pCodProspettiva = new SqlParameter("@CodProspettiva", System.DBNull.Value);
            }
            else
            {
                pCodProspettiva = new SqlParameter("@CodProspettiva", _CodProspettiva);
            }
            pCodProspettiva.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(pCodProspettiva);
            SqlParameter pChiaveProspettiva;
            if (!_ChiaveProspettiva.HasValue)
            {
                pChiaveProspettiva = new SqlParameter("@ChiaveProspettiva", System.DBNull.Value);
            }
            else
            {
                pChiaveProspettiva = new SqlParameter("@ChiaveProspettiva", _ChiaveProspettiva);
            }
            pChiaveProspettiva.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(pChiaveProspettiva);
            SqlParameter pDaFascicolazioneAutomatica;
            if (_DaFascicolazioneAutomatica == null)
            {
                pDaFascicolazioneAutomatica = new SqlParameter("@DaFascicolazioneAutomatica", System.DBNull.Value);
            }
            else
            {
                pDaFascicolazioneAutomatica = new SqlParameter("@DaFascicolazioneAutomatica", _DaFascicolazioneAutomatica);
            }
            pDaFascicolazioneAutomatica.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(pDaFascicolazioneAutomatica);
        }
        public SqlCommand GetInsertCommand()
        {
            // Verifica runs before the command exists, so a company code over 15 characters or a
            // flag longer than one character throws here.
            this.Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "INSERT INTO " +
                                         "Fascicoli_Corpo(CodFascicolo, CodiceDitta, CodProspettiva, ChiaveProspettiva, DaFascicolazioneAutomatica) " +
                                         "VALUES (@CodFascicolo, @CodiceDitta, @CodProspettiva, @ChiaveProspettiva, @DaFascicolazioneAutomatica)";
            return cmd;
        }
        /// <summary>
        /// Returns the affected-row count from BranotorSql and leaves IsNew untouched; only Save
        /// clears it.
        /// </summary>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }
        /// <summary>
        /// Only the flag is effectively updated; the three key columns and the company code
        /// identify the row and cannot be changed through this command.
        /// </summary>
        public SqlCommand GetUpdateCommand()
        {
            // AddParameters supplies one @CodiceDitta value, which is used in both SET and WHERE,
            // so the value written always equals the value matched.
            this.Verifica();
            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);
            cmd.CommandText = "UPDATE Fascicoli_Corpo " +
                                         "SET CodiceDitta = @CodiceDitta," +
                                         "DaFascicolazioneAutomatica = @DaFascicolazioneAutomatica " +
                                         "WHERE CodFascicolo = @CodFascicolo " +
                                         "AND CodProspettiva = @CodProspettiva " +
                                         "AND ChiaveProspettiva = @ChiaveProspettiva " +
                                         "AND CodiceDitta = @CodiceDitta";
            return cmd;
        }
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }
        public SqlCommand GetDeleteCommand()
        {
            // Matches the same four columns as the update's WHERE clause. It builds its parameters
            // directly and skips Verifica, so an invalid flag does not block a delete.
            SqlCommand cmd = new SqlCommand();
            SqlParameter pCodFascicolo;
            if (!_CodFascicolo.HasValue)
            {
                pCodFascicolo = new SqlParameter("@CodFascicolo", System.DBNull.Value);
            }
            else
            {
                pCodFascicolo = new SqlParameter("@CodFascicolo", _CodFascicolo);
            }
            pCodFascicolo.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(pCodFascicolo);
            SqlParameter pCodProspettiva;
            if (!_CodProspettiva.HasValue)
            {
                pCodProspettiva = new SqlParameter("@CodProspettiva", System.DBNull.Value);
            }
            else
            {
                pCodProspettiva = new SqlParameter("@CodProspettiva", _CodProspettiva);
            }
            pCodProspettiva.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(pCodProspettiva);
            SqlParameter pChiaveProspettiva;
            if (!_ChiaveProspettiva.HasValue)
            {
                pChiaveProspettiva = new SqlParameter("@ChiaveProspettiva", System.DBNull.Value);
            }
            else
            {
                pChiaveProspettiva = new SqlParameter("@ChiaveProspettiva", _ChiaveProspettiva);
            }
            pChiaveProspettiva.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(pChiaveProspettiva);
            SqlParameter pCodiceDitta;
            if (_CodiceDitta == null)
            {
                pCodiceDitta = new SqlParameter("@CodiceDitta", System.DBNull.Value);
            }
            else
            {
                pCodiceDitta = new SqlParameter("@CodiceDitta", _CodiceDitta);
            }
            pCodiceDitta.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(pCodiceDitta);
            cmd.CommandText = "DELETE Fascicoli_Corpo " +
                                         "WHERE CodFascicolo = @CodFascicolo " +
                                         "AND CodProspettiva = @CodProspettiva " +
                                         "AND ChiaveProspettiva = @ChiaveProspettiva " +
                                         "AND CodiceDitta = @CodiceDitta";
            return cmd;
        }
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
        }
        public void Save()
        {
            // IsNew is cleared only after Insert returns, so a failed insert leaves the object
            // new, and a retry inserts again.
            if (IsNew)
            {
                    Insert();
                    IsNew = false;
            }
            else
                Update();
        }
        /// <summary>
        /// Returns the command without running it and without changing IsNew. Callers that execute
        /// an insert this way must clear IsNew themselves.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (IsNew)
            return GetInsertCommand();
            else
                return GetUpdateCommand();
        }

        private void Verifica()  // throws Exception
        {
            // A 16-character company code, or a flag such as "SI", throws. Null or empty values
            // skip the checks.
            if (!string.IsNullOrEmpty(_CodiceDitta))
                if (_CodiceDitta.Length > 15)
                    throw new Exception("Campo CodiceDitta: la lunghezza eccede i 15 caratteri consentiti");
            if (!string.IsNullOrEmpty(_DaFascicolazioneAutomatica))
                if (_DaFascicolazioneAutomatica.Length > 1)
                    throw new Exception("Campo DaFascicolazioneAutomatica: la lunghezza eccede i 1 caratteri consentiti");
        }
        #endregion

        #region Definzione di colonne e lunghezze
        /// <summary>
        /// Column names passed to the query builder, equal to the SQL column names read in
        /// GetByReaderRow.
        /// </summary>
        public struct Columns
        {
            public const string CodFascicolo = "CodFascicolo";
            public const string CodiceDitta = "CodiceDitta";
            public const string CodProspettiva = "CodProspettiva";
            public const string ChiaveProspettiva = "ChiaveProspettiva";
            public const string DaFascicolazioneAutomatica = "DaFascicolazioneAutomatica";
        }

        #endregion
    }
}
