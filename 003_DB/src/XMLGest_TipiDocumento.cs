/*
 * Maps rows of XMLGest_TipiDocumento, whose key is the pair CodiceOggetto plus CodTipoDocumento,
 * to entity objects and writes them back with parameterized commands. GetByDataReader opens a
 * connection on each call, builds one entity per row with GetByReaderRow and collects them in an
 * XMLGest_TipiDocumento_Collection that may also carry a paging total. XMLGest_TipiDocumento_Query
 * supplies filtered and paged SELECT commands built by its EntityQuery base and reads them through
 * the same method. IsNew is true after construction and false after loading, and it decides
 * whether Save and GetSaveCommand insert or update.
 */
using System;
using System.Collections.Generic;


using System.Data;
using System.Data.SqlClient;


namespace DB
{

/// <summary>
///-------------------------------<summary>
///Nome Tabella: XMLGest_TipiDocumento
/// </summary>
public class XMLGest_TipiDocumento : EntityGeneric 
{
/// <summary>
/// First half of the key; Verifica limits it to 16 characters.
/// </summary>
private string _CodiceOggetto;
        
/// <summary>
/// Second half of the key, at most 5 characters; update, delete and GetByPk all need both halves to
/// match a row.
/// </summary>
private string _CodTipoDocumento;
        
/// <summary>
/// The only non-key column and therefore the only one an update changes; at most 50 characters.
/// </summary>
private string _DescrizioneTipoDocumento;
        
/// <summary>
/// True for objects built by the constructor and false for those read by GetByReaderRow; Save and
/// GetSaveCommand branch on it.
/// </summary>
private bool _IsNew;
        public string CodiceOggetto
        {
            get { return _CodiceOggetto; }
            set
            {
                 _CodiceOggetto = value;
            }
        }

        public string CodTipoDocumento
        {
            get { return _CodTipoDocumento; }
            set
            {
                 _CodTipoDocumento = value;
            }
        }

        public string DescrizioneTipoDocumento
        {
            get { return _DescrizioneTipoDocumento; }
            set
            {
                 _DescrizioneTipoDocumento = value;
            }
        }

        public bool IsNew
        {
               get { return _IsNew; }
               set { _IsNew = value; }
        }
        /// <summary>
        /// Column names as constants, matching the strings read in GetByReaderRow and registered in
        /// the query's column type map.
        /// </summary>
        public struct Columns
        {
            public const string CodiceOggetto = "CodiceOggetto";
            public const string CodTipoDocumento = "CodTipoDocumento";
            public const string DescrizioneTipoDocumento = "DescrizioneTipoDocumento";
        }
            
        /// <summary>
        /// Both key fields stay null, which AddParameters sends as DBNull; only the description
        /// gets a default, the empty string.
        /// </summary>
        public XMLGest_TipiDocumento()
        {
            
                    this._IsNew = true;
                    				
                    this._DescrizioneTipoDocumento = "";
        }

        /// <summary>
        /// Builds one entity from the reader's current row; a DBNull column keeps the constructor
        /// default, so a NULL description reads back as "" while a NULL key part stays null.
        /// </summary>
        private static XMLGest_TipiDocumento GetByReaderRow(SqlDataReader rd)
        {
            XMLGest_TipiDocumento ent = new XMLGest_TipiDocumento();
            

            if (rd["CodiceOggetto"] != System.DBNull.Value)
               ent.CodiceOggetto = Convert.ToString(rd["CodiceOggetto"]);
            

            if (rd["CodTipoDocumento"] != System.DBNull.Value)
               ent.CodTipoDocumento = Convert.ToString(rd["CodTipoDocumento"]);
            

            if (rd["DescrizioneTipoDocumento"] != System.DBNull.Value)
               ent.DescrizioneTipoDocumento = Convert.ToString(rd["DescrizioneTipoDocumento"]);


            // Marks the entity as existing so a later Save issues an UPDATE.
            ent.IsNew = false;
            return ent;
        }

        public static XMLGest_TipiDocumento_Collection GetAllCollection()
        {
            return XMLGest_TipiDocumento.GetByDataReader(new SqlCommand("SELECT * FROM XMLGest_TipiDocumento "));
        }

        public static XMLGest_TipiDocumento_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The ordering text goes straight into the SQL after VerificaOrdinamento:
            // "CodiceOggetto, CodTipoDocumento DESC" passes, while "CodTipoDocumento)" throws
            // because of the parenthesis.
            return XMLGest_TipiDocumento.GetByDataReader(new SqlCommand("SELECT * FROM XMLGest_TipiDocumento ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }


        /// <summary>
        /// Same query as GetAllCollection, returned as a DataTable from BranotorSql.ExecuteReader
        /// instead of as entities.
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM XMLGest_TipiDocumento");
            return dt;
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM XMLGest_TipiDocumento ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            return dt;
        }

        /// <summary>
        /// Allows only letters, digits, underscore, space, comma, dot and square brackets; any
        /// other character raises ArgumentException, and a null input is returned unchanged.
        /// </summary>
        private static string VerificaOrdinamento(string ColsOrder)
        {
            if (ColsOrder == null)
                return ColsOrder;

            foreach (char ch in ColsOrder)
            {
                if (!(char.IsLetterOrDigit(ch) || ch == '_' || ch == ' ' || ch == ',' || ch == '.' || ch == '[' || ch == ']'))
                    throw new ArgumentException("Ordinamento non valido");
            }
            return ColsOrder;
        }

        /// <summary>
        /// Runs the command on a new connection built from BranotorSql.ConnectionString and returns
        /// one entity per row; no rows give an empty collection.
        /// </summary>
        public static XMLGest_TipiDocumento_Collection GetByDataReader(SqlCommand cmd)
        {
            XMLGest_TipiDocumento_Collection coll = new XMLGest_TipiDocumento_Collection();

            SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader rd = null;
            cmd.Connection = cn;
            cn.Open();
            bool first = true;
            try
            {
                rd = cmd.ExecuteReader();

                while (rd.Read())
                {

                    // The paging total is read only from the first row; if totaleRigheQuery is
                    // missing or is not an int, the error is swallowed and the total stays 0.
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
                // Both handlers rethrow as a plain Exception carrying the same message, with the
                // original kept as InnerException.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // The reader is closed only if it was created and is still open; the connection is
                // then closed and disposed on both the success and the failure path.
                if (rd != null && !rd.IsClosed)
                    rd.Close();

                cn.Close();
                cn.Dispose();
            }
            return coll;
        }
        /// <summary>
        /// Adds an equality condition for each key part, so a row is returned only when both match:
        /// ("A1", "FT") finds the row keyed A1/FT but not A1/NC. Returns the first match, or null
        /// when nothing matches.
        /// </summary>
        public static XMLGest_TipiDocumento GetByPk(
            object par_CodiceOggetto, object par_CodTipoDocumento)
        {
            
            XMLGest_TipiDocumento_Query qry = new XMLGest_TipiDocumento_Query();
            qry.AddWhereUguale("CodiceOggetto", par_CodiceOggetto);

            qry.AddWhereUguale("CodTipoDocumento", par_CodTipoDocumento);


            XMLGest_TipiDocumento_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll[0];

            return null;
        }

        /// <summary>
        /// Adds all three fields as VarChar parameters and sends DBNull for nulls; insert uses all
        /// three, and update uses the two key parameters only in its WHERE clause.
        /// </summary>
        void AddParameters(SqlCommand cmd)
        {
            
            SqlParameter p_CodiceOggetto;
            if (_CodiceOggetto == null)
            {
                p_CodiceOggetto = new SqlParameter("@CodiceOggetto", DBNull.Value);
            }
            else
            {
                p_CodiceOggetto = new SqlParameter("@CodiceOggetto", _CodiceOggetto);
            }
            p_CodiceOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(p_CodiceOggetto);
            
            SqlParameter p_CodTipoDocumento;
            if (_CodTipoDocumento == null)
            {
                p_CodTipoDocumento = new SqlParameter("@CodTipoDocumento", DBNull.Value);
            }
            else
            {
                p_CodTipoDocumento = new SqlParameter("@CodTipoDocumento", _CodTipoDocumento);
            }
            p_CodTipoDocumento.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(p_CodTipoDocumento);
            
            SqlParameter p_DescrizioneTipoDocumento;
            if (_DescrizioneTipoDocumento == null)
            {
                p_DescrizioneTipoDocumento = new SqlParameter("@DescrizioneTipoDocumento", DBNull.Value);
            }
            else
            {
                p_DescrizioneTipoDocumento = new SqlParameter("@DescrizioneTipoDocumento", _DescrizioneTipoDocumento);
            }
            p_DescrizioneTipoDocumento.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(p_DescrizioneTipoDocumento);
        }

        public SqlCommand GetInsertCommand()
        {
            // Length checks run before any parameter is built, so an overlong field throws here
            // rather than at the database.
            Verifica();

            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);


            cmd.CommandText = "INSERT INTO XMLGest_TipiDocumento(CodiceOggetto, CodTipoDocumento, DescrizioneTipoDocumento) VALUES (@CodiceOggetto, @CodTipoDocumento, @DescrizioneTipoDocumento)";

            return cmd;
        }
        /// <summary>
        /// Returns BranotorSql.ExecuteNonQuery's result and does not clear IsNew; only Save does
        /// that.
        /// </summary>
        public int Insert()
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommand());
        }

        public SqlCommand GetUpdateCommand()
        {
            Verifica();

            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);


            // Matches on both key parts and sets only the description; if either key field on the
            // object has been changed, the update targets a different row or none at all.
            cmd.CommandText = "UPDATE XMLGest_TipiDocumento SET DescrizioneTipoDocumento = @DescrizioneTipoDocumento WHERE CodiceOggetto = @CodiceOggetto AND CodTipoDocumento = @CodTipoDocumento";

            return cmd;
        }
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        /// <summary>
        /// Skips Verifica and builds only the two key parameters, because the delete needs nothing
        /// else.
        /// </summary>
        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
            
            SqlParameter p_CodiceOggetto;
            if (_CodiceOggetto == null)
            {
                p_CodiceOggetto = new SqlParameter("@CodiceOggetto", DBNull.Value);
            }
            else
            {
                p_CodiceOggetto = new SqlParameter("@CodiceOggetto", _CodiceOggetto);
            }
            p_CodiceOggetto.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(p_CodiceOggetto);
            
            SqlParameter p_CodTipoDocumento;
            if (_CodTipoDocumento == null)
            {
                p_CodTipoDocumento = new SqlParameter("@CodTipoDocumento", DBNull.Value);
            }
            else
            {
                p_CodTipoDocumento = new SqlParameter("@CodTipoDocumento", _CodTipoDocumento);
            }
            p_CodTipoDocumento.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(p_CodTipoDocumento);


            // Only rows matching both CodiceOggetto and CodTipoDocumento are removed; other
            // document types under the same CodiceOggetto stay.
            cmd.CommandText ="DELETE XMLGest_TipiDocumento WHERE CodiceOggetto = @CodiceOggetto AND CodTipoDocumento = @CodTipoDocumento";

            return cmd;
        }
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// Save resets IsNew after an insert, so calling Save again on the same object updates it.
        /// </summary>
        public void Save()
        {
            if (IsNew)
            {
                Insert();
                // Reached only when Insert returns without throwing.
                IsNew = false;
            }
            else
                Update(); 
        }

        /// <summary>
        /// Returns the insert or update command without running it and without changing IsNew, so a
        /// caller that runs the insert itself has to clear IsNew afterwards.
        /// </summary>
        public  SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        
        /// <summary>
        /// Checks each string field against its column width and skips null or empty values; a
        /// CodTipoDocumento of "FATTUR" (6 characters) throws, while "FATT" passes.
        /// </summary>
        private void Verifica()
        {
            
            if (!string.IsNullOrEmpty(_CodiceOggetto))
                if (_CodiceOggetto.Length  > 16)
                    throw new Exception("Campo CodiceOggetto: la lunghezza eccede i 16 caratteri consentiti");
            
            if (!string.IsNullOrEmpty(_CodTipoDocumento))
                if (_CodTipoDocumento.Length  > 5)
                    throw new Exception("Campo CodTipoDocumento: la lunghezza eccede i 5 caratteri consentiti");
            
            if (!string.IsNullOrEmpty(_DescrizioneTipoDocumento))
                if (_DescrizioneTipoDocumento.Length  > 50)
                    throw new Exception("Campo DescrizioneTipoDocumento: la lunghezza eccede i 50 caratteri consentiti");


        }

        /// <summary>
        /// Returns the width that Verifica enforces for the named field, or -1 for any other name;
        /// the match is case-sensitive and exact.
        /// </summary>
        public static int GetLength(string campo)
        {
            if (campo == "CodiceOggetto")
            {
                return 16;
            }
            else
            if (campo == "CodTipoDocumento")
            {
                return 5;
            }
            else
            if (campo == "DescrizioneTipoDocumento")
            {
                return 50;
            }
            else 
                return -1;
        }
        
}

/// <summary>
/// Entity list with TotaleRighePerPaginazione, which GetByDataReader sets from the first row's
/// totaleRigheQuery column and which otherwise stays 0.
/// </summary>
[Serializable]
public class XMLGest_TipiDocumento_Collection : List<XMLGest_TipiDocumento>
{
    private int _totaleRighePerPaginazione = 0;

    public XMLGest_TipiDocumento_Collection()
    {
    }
    
    public int TotaleRighePerPaginazione
    {
        get { return _totaleRighePerPaginazione; }
        set { _totaleRighePerPaginazione = value; }
    }
}
        
/// <summary>
///-------------------------------<summary>
///Nome Tabella:XMLGest_TipiDocumento
/// </summary>
public class XMLGest_TipiDocumento_Query : EntityQuery
{
    
    

    /// <summary>
    /// Sets the fields the EntityQuery base works with: the plain SELECT and a TOP 1 variant, each
    /// wrapped as a subquery aliased with the table name, and a map that types all three columns as
    /// VarChar.
    /// </summary>
    public XMLGest_TipiDocumento_Query()
    {
        this.select = "SELECT * FROM (SELECT * FROM XMLGest_TipiDocumento) AS XMLGest_TipiDocumento";
        this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM XMLGest_TipiDocumento) AS XMLGest_TipiDocumento";
        EntityQuery_ColumnSqlDbType colsType = new EntityQuery_ColumnSqlDbType();
        
        colsType.Add("CodiceOggetto", System.Data.SqlDbType.VarChar);
        
        colsType.Add("CodTipoDocumento", System.Data.SqlDbType.VarChar);
        
        colsType.Add("DescrizioneTipoDocumento", System.Data.SqlDbType.VarChar);
        this.ColumnCollectionSqldbtype = colsType;
    }

    
    /// <summary>
    /// Hides the base GetCollection with new so the result is typed as
    /// XMLGest_TipiDocumento_Collection; it runs the base's GetSqlCommand through
    /// XMLGest_TipiDocumento.GetByDataReader.
    /// </summary>
    public new XMLGest_TipiDocumento_Collection GetCollection()
    {
        return XMLGest_TipiDocumento.GetByDataReader(this.GetSqlCommand());
    }

    /// <summary>
    /// Runs the base's paged command through GetByDataReader; TotaleRighePerPaginazione is set only
    /// when that command returns a totaleRigheQuery column.
    /// </summary>
    public XMLGest_TipiDocumento_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
    {
        return XMLGest_TipiDocumento.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
    }
}



public class XMLGest_Oggetti_Validation
{
}

}//namespace
