/*
 * Maps rows of the WF_Attivita_Gruppi table, each linking an activity code (wmc_codice) and a
 * group code to a permission of at most one character, to entity objects and back. Read methods
 * open a connection, run a SqlCommand and turn each reader row into an entity through
 * GetByReaderRow, gathering the entities in a WF_Attivita_Gruppi_Collection. Write methods build
 * parameterized INSERT, UPDATE or DELETE commands from the entity's fields and run them through
 * TnetSql. IsNew is true after the constructor and false for rows read from the database, and it
 * decides whether Save inserts or updates. SaveCollection on the collection deletes every row of
 * one activity and then adds one insert per item.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace DB
{
    public class WF_Attivita_Gruppi : EntityGeneric 
    {
        #region Struct
        /// <summary>
        /// Column names of the table as constants; the SQL strings and reader lookups below write
        /// the same names as literals.
        /// </summary>
        public struct Columns
        {
            public const string wmc_codice = "wmc_codice";
            public const string CodGruppo = "CodGruppo";
            public const string Permesso = "Permesso";
        }
        #endregion


        #region Properties
        #region GruppoDescrizione
        /// <summary>
        /// Not a table column: only GetByDataReaderPersonalizzato fills it, from the joined
        /// DescrizioneEstesa column, and AddParameters never sends it, so Insert and Update ignore
        /// it.
        /// </summary>
        private string _GruppoDescrizione = "";
        public string GruppoDescrizione
        {
            get { return this._GruppoDescrizione; }
            set { this._GruppoDescrizione = value; }
        }
        #endregion

        #region wmc_codice
        /// <summary>
        /// Nullable activity code, the first half of the key used by Update, Delete and GetByPk; a
        /// null value is sent to SQL as DBNull.
        /// </summary>
        private int? _wmc_codice;
        public int? wmc_codice
        {
            get { return this._wmc_codice; }
            set { this._wmc_codice = value; }
        }
        #endregion


        #region CodGruppo
        private string _CodGruppo;
        public string CodGruppo
        {
            get { return this._CodGruppo; }
            set { this._CodGruppo = value; }
        }
        #endregion

        #region Permesso
        private string _Permesso;
        public string Permesso
        {
            get { return this._Permesso; }
            set { this._Permesso = value; }
        }
        #endregion

        #region NN_wmc_codice
        /// <summary>
        /// Convert.ToInt32 receives the boxed value, so a null code gives 0 and a code of 12 gives
        /// 12; callers get an int without checking HasValue.
        /// </summary>
        public int NN_wmc_codice
        {
            get
            {
                try
                {
                    return Convert.ToInt32(this._wmc_codice);
                }
                catch
                {
                    return 0;
                }
            }
        }
        #endregion

        #region IsNew
        /// <summary>
        /// Chooses INSERT or UPDATE in Save and GetSaveCommand; true for objects built in code,
        /// false for objects built by GetByReaderRow.
        /// </summary>
        private bool _IsNew;
        public bool IsNew
        {
            get { return this._IsNew; }
            set { this._IsNew = value; }
        }
        #endregion
        #endregion

        #region Costruttori
        public WF_Attivita_Gruppi()
        {
            this._IsNew = true;
            // Default permission "N", one character, so it passes the length check in Verifica; a
            // row whose Permesso is NULL keeps this value when read.
            this._Permesso = "N";
        }

        /// <summary>
        /// The reader must expose wmc_codice, CodGruppo and Permesso, or the indexer throws; a
        /// DBNull column leaves the matching property at its default.
        /// </summary>
        private static WF_Attivita_Gruppi GetByReaderRow(SqlDataReader rd)
        {
            WF_Attivita_Gruppi obj = new WF_Attivita_Gruppi();
            if (rd["wmc_codice"] != DBNull.Value) obj.wmc_codice = Convert.ToInt32(rd["wmc_codice"]);
            if (rd["CodGruppo"] != DBNull.Value) obj.CodGruppo = Convert.ToString(rd["CodGruppo"]);
            if (rd["Permesso"] != DBNull.Value) obj.Permesso = Convert.ToString(rd["Permesso"]);
            obj.IsNew = false;
            return obj;
        }
        #endregion Costruttori

        #region Select Methods

        /// <summary>
        /// Same loop as GetByDataReader, but every row must also carry DescrizioneEstesa, which is
        /// copied into GruppoDescrizione; used by GetAllCollection_ByAttivita.
        /// </summary>
        public static WF_Attivita_Gruppi_Collection GetByDataReaderPersonalizzato(SqlCommand cmd)
        {
            WF_Attivita_Gruppi_Collection collection = new WF_Attivita_Gruppi_Collection();
            SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            conn.Open();
            bool primo = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // Only the first row is checked for totaleRigheQuery, the total row count a
                    // paged query puts on each row; if the column is missing or not an int the
                    // empty catch leaves the total at 0.
                    if (primo)
                    {
                        primo = false;
                        try
                        {
                            collection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }
                    WF_Attivita_Gruppi entity = GetByReaderRow( rd );
                    if (rd["DescrizioneEstesa"] != DBNull.Value)entity.GruppoDescrizione = Convert.ToString(rd["DescrizioneEstesa"]);
                    
                    collection.Add(entity);
                }
            }
            catch (SqlException sqlex)
            {
                throw new Exception(sqlex.Message, sqlex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // Runs on success and on error, so the reader and the connection opened above are
                // closed before the result is returned or the wrapped exception leaves.
                if (rd != null && !rd.IsClosed) rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return collection;

        }


        /// <summary>
        /// Returns one entity per group in Gruppi_Anagrafe, not only the groups stored for the
        /// activity.
        /// </summary>
        public static WF_Attivita_Gruppi_Collection GetAllCollection_ByAttivita( object  codAttivita)
        {
            SqlCommand cmd = new SqlCommand();
            string sql;
            sql = "";
            sql = "   SELECT  Gruppi_Anagrafe.CodGruppo, Gruppi_Anagrafe.DescrizioneEstesa, ISNULL ( WF_Attivita_Gruppi.Permesso,'N') as Permesso ,WF_Attivita_Gruppi.wmc_Codice " ;
            sql = sql + " FROM         Gruppi_Anagrafe LEFT OUTER JOIN   WF_Attivita_Gruppi ON Gruppi_Anagrafe.CodGruppo = WF_Attivita_Gruppi.CodGruppo " ;
            // The activity filter sits in the ON clause of the LEFT JOIN, so groups with no row
            // for this activity still appear: their Permesso comes back as 'N' through ISNULL and
            // their wmc_codice is DBNull, leaving the entity's wmc_codice null.
            sql = sql + " and    (WF_Attivita_Gruppi.wmc_codice = @wmc_codice)  ";
            sql = sql + "  order by WF_Attivita_Gruppi.CodGruppo " ;
            cmd.CommandText = sql ;
            // codAttivita is an object, so any value the Int parameter can convert is accepted
            // here; a wrong type fails only when the command runs.
            cmd.Parameters.Add("@wmc_codice", System.Data.SqlDbType.Int).Value = codAttivita;

            return GetByDataReaderPersonalizzato(cmd);
        }

        public static WF_Attivita_Gruppi_Collection GetAllCollection()
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM WF_Attivita_Gruppi "));
        }

        /// <summary>
        /// The order text is checked by VerificaOrdinamento and then joined into the SQL as it is,
        /// for example "CodGruppo DESC, wmc_codice".
        /// </summary>
        public static WF_Attivita_Gruppi_Collection GetAllCollection_Ord(string ColsOrder)
        {
            return GetByDataReader(new SqlCommand("SELECT * FROM WF_Attivita_Gruppi ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }

        public static DataTable GetAllDatatable()
        {
            DataTable dt = TnetSql.ExecuteReader("SELECT * FROM WF_Attivita_Gruppi" );
            return dt;
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = TnetSql.ExecuteReader("SELECT * FROM WF_Attivita_Gruppi ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            return dt;
        }

        /// <summary>
        /// Runs the given command on a new connection and maps each row with GetByReaderRow; any
        /// failure is wrapped in a plain Exception that keeps the original as InnerException.
        /// </summary>
        public static WF_Attivita_Gruppi_Collection GetByDataReader(SqlCommand cmd)
        {
            WF_Attivita_Gruppi_Collection collection = new WF_Attivita_Gruppi_Collection();
            SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = conn;
            conn.Open();
            bool primo = true;
            try
            {
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    if (primo)
                    {
                        primo = false;
                        try
                        {
                            collection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch
                        {
                        }
                    }
                    collection.Add( GetByReaderRow( rd ));
                }
            }
            catch (SqlException sqlex)
            {
                throw new Exception(sqlex.Message, sqlex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (rd != null && !rd.IsClosed) rd.Close();
                conn.Close();
                conn.Dispose();
            }
            return collection;

        }

        /// <summary>
        /// Filters on both key columns through WF_Attivita_Gruppi_Query and returns the first
        /// match, or null when no row matches.
        /// </summary>
        public static WF_Attivita_Gruppi GetByPk(object par_wmc_codice, object par_CodGruppo)
        {
            WF_Attivita_Gruppi_Query qry = new WF_Attivita_Gruppi_Query();
            qry.AddWhereUguale("wmc_codice", par_wmc_codice);
            qry.AddWhereUguale("CodGruppo", par_CodGruppo);
            WF_Attivita_Gruppi_Collection coll = qry.GetCollection();
            if (coll.Count > 0)
                return coll[0];
            else
                return null;
        }
        #endregion Select Methods


        #region Insert, Update, Delete Methods
        private void AddParameters(SqlCommand cmd)
        {
            SqlParameter objParam;
            if (this._wmc_codice == null)
            {
                objParam = new SqlParameter("@wmc_codice", DBNull.Value);
            }
            else
            {
                objParam = new SqlParameter("@wmc_codice", this._wmc_codice);
            }
            objParam.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(objParam);
            if (this._CodGruppo == null)
            {
                objParam = new SqlParameter("@CodGruppo", DBNull.Value);
            }
            else
            {
                objParam = new SqlParameter("@CodGruppo", this._CodGruppo);
            }
            objParam.SqlDbType = System.Data.SqlDbType.NVarChar;
            cmd.Parameters.Add(objParam);
            if (this._Permesso == null)
            {
                objParam = new SqlParameter("@Permesso", DBNull.Value);
            }
            else
            {
                objParam = new SqlParameter("@Permesso", this._Permesso);
            }
            objParam.SqlDbType = System.Data.SqlDbType.NVarChar;
            cmd.Parameters.Add(objParam);
        }

        public SqlCommand GetInsertCommand()
        {
            // Runs before any parameter is built, so a CodGruppo over 50 characters or a Permesso
            // over 1 character throws and no command is returned.
            this.Verifica();
            SqlCommand cmd = new SqlCommand();
            this.AddParameters(cmd);
            cmd.CommandText = "INSERT INTO WF_Attivita_Gruppi(wmc_codice, CodGruppo, Permesso) VALUES (@wmc_codice, @CodGruppo, @Permesso)";
            return cmd;
        }

        public int Insert()
        {
            return (TnetSql.ExecuteNonQuery(this.GetInsertCommand()));
        }

        public SqlCommand GetUpdateCommand()
        {
            this.Verifica();
            SqlCommand cmd = new SqlCommand();
            this.AddParameters(cmd);
            // Only Permesso is changed; wmc_codice and CodGruppo act as the key, so changing
            // either on the object makes the update target a different row, or none.
            cmd.CommandText = "UPDATE WF_Attivita_Gruppi SET Permesso = @Permesso WHERE wmc_codice = @wmc_codice AND CodGruppo = @CodGruppo";
            return cmd;
        }

        public int Update()
        {
            return (TnetSql.ExecuteNonQuery(this.GetUpdateCommand()));
        }

        /// <summary>
        /// Builds only the two key parameters and skips Verifica, since the permission value plays
        /// no part in a delete.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
            SqlParameter objParam;
            if (this._wmc_codice == null)
            {
                objParam = new SqlParameter("@wmc_codice", DBNull.Value);
            }
            else
            {
                objParam = new SqlParameter("@wmc_codice", this._wmc_codice);
            }
            objParam.SqlDbType = System.Data.SqlDbType.Int;
            cmd.Parameters.Add(objParam);
            if (this._CodGruppo == null)
            {
                objParam = new SqlParameter("@CodGruppo", DBNull.Value);
            }
            else
            {
                objParam = new SqlParameter("@CodGruppo", this._CodGruppo);
            }
            objParam.SqlDbType = System.Data.SqlDbType.NVarChar;
            cmd.Parameters.Add(objParam);
            cmd.CommandText = "DELETE WF_Attivita_Gruppi WHERE wmc_codice = @wmc_codice AND CodGruppo = @CodGruppo";
            return cmd;
        }

        public int Delete()
        {
            return (TnetSql.ExecuteNonQuery(this.GetDeleteCommand()));
        }

        public void Save()
        {
            if (this.IsNew)
                this.Insert();
            else
                this.Update();
        }

        /// <summary>
        /// Returns the command without running it, so callers can add it to a batch such as the
        /// TnetSqlCommandCollection used by SaveCollection.
        /// </summary>
        public SqlCommand GetSaveCommand()
        {
            if (this.IsNew)
                return this.GetInsertCommand();
            else
                return this.GetUpdateCommand();
        }
        #endregion


        #region Utility
        /// <summary>
        /// Length limits for the text columns; GetLength reports the same numbers, 50 and 1.
        /// </summary>
        private void Verifica()
        {
            if (this._CodGruppo != null)
                if (this._CodGruppo.Length > 50) throw new Exception("Campo CodGruppo: la lunghezza eccede i 50 caratteri consentiti");
            if (this._Permesso != null)
                if (this._Permesso.Length > 1) throw new Exception("Campo Permesso: la lunghezza eccede i 1 caratteri consentiti");
        }

        /// <summary>
        /// Null or empty is returned as it is; otherwise only letters, digits, underscore, dot,
        /// square brackets, spaces and commas pass, so "CodGruppo DESC" is returned while
        /// "CodGruppo;" throws ArgumentException.
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            if (string.IsNullOrEmpty(ColsOrder)) return ColsOrder;
            if (!Regex.IsMatch(ColsOrder, @"^[\w\.\[\] ,]+$")) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
            return ColsOrder;
        }

        /// <summary>
        /// Maximum length of a text column by name; any other name, wmc_codice included, gives -1.
        /// </summary>
        public static int GetLength(string campo)
        {
            if (campo == "CodGruppo")
            {
                return 50;
            }
            else if (campo == "Permesso")
            {
                return 1;
            }
            else
                return -1;
        }
        #endregion
    }


    #region WF_Attivita_Gruppi_Collection
    [Serializable()]
    public class WF_Attivita_Gruppi_Collection : List<WF_Attivita_Gruppi>
    {
        #region Save
        /// <summary>
        /// salva tutta la collection
        /// </summary>
        /// <param name="IdAttivita">Id attivita su cui andare ad applicare tutta la collection ATTENZIONE stanno per essere cancellate le impostazioni PRECEDENTI</param>
        public void SaveCollection(int IdAttivita)
        {

            // The delete and the inserts are collected first and handed to
            // TnetSql.ExecuteTransaction in a single call, so a Verifica failure while building an
            // insert throws before any command runs.
            TnetSqlCommandCollection commands = new TnetSqlCommandCollection();

            SqlCommand cmd = new SqlCommand();
            SqlParameter par = new SqlParameter("@wmc_codice", IdAttivita);
            par.SqlDbType = System.Data.SqlDbType.Int;
            // Removes every stored row for the activity, so groups missing from this collection
            // lose their permission; on an empty collection only this delete runs.
            cmd.CommandText = "DELETE WF_Attivita_Gruppi WHERE wmc_codice = @wmc_codice";
            cmd.Parameters.Add(par);
            commands.AddCommand(cmd);
            foreach (WF_Attivita_Gruppi  person in this)
            {
                // Each item's activity code is overwritten with IdAttivita before its insert
                // command is built, whatever value it held.
                person.wmc_codice = IdAttivita;
                commands.AddCommand(person.GetInsertCommand());
            }

            TnetSql.ExecuteTransaction(commands);
        }

        #endregion


        /// <summary>
        /// Total row count read from totaleRigheQuery on the first row of a query result; stays 0
        /// when the query has no such column.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public WF_Attivita_Gruppi_Collection()
        {
        }

        public int TotaleRighePerPaginazione
        {
            get { return this._totaleRighePerPaginazione; }
            set { this._totaleRighePerPaginazione = value; }
        }
    }
    #endregion WF_Attivita_Gruppi_Collection
}
