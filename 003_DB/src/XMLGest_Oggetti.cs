/*
 * Maps rows of the XMLGest_Oggetti table to XMLGest_Oggetti objects and writes them back with
 * parameterized INSERT, UPDATE and DELETE commands keyed on Codice. Reads go through
 * GetByDataReader, which opens its own connection, turns each row into an entity via
 * GetByReaderRow and gathers the entities into an XMLGest_Oggetti_Collection that can also carry a
 * paging total. XMLGest_Oggetti_Query builds filtered or paged SELECT commands on the EntityQuery
 * base and hands them to the same reader method. The IsNew flag is true after construction and
 * false for loaded rows, and it decides whether Save and GetSaveCommand insert or update.
 */
using System;
using System.Collections.Generic;


using System.Data;
using System.Data.SqlClient;


namespace DB
{

/// <summary>
///-------------------------------<summary>
///Nome Tabella: XMLGest_Oggetti
/// </summary>
public class XMLGest_Oggetti : EntityGeneric 
{
/// <summary>
/// Table key: the only column in the WHERE clause of the update and delete commands and the only
/// filter in GetByPk; Verifica limits it to 16 characters.
/// </summary>
private string _Codice;
        
private string _Descrizione;
        
/// <summary>
/// Single-character column, 'N' on a newly constructed object; Verifica rejects any value longer
/// than 1.
/// </summary>
private string _AmmetteArchAuto;
        
/// <summary>
/// True for objects built by the constructor and false for those read by GetByReaderRow; Save and
/// GetSaveCommand branch on it.
/// </summary>
private bool _IsNew;
        public string Codice
        {
            get { return _Codice; }
            set
            {
                 _Codice = value;
            }
        }

        public string Descrizione
        {
            get { return _Descrizione; }
            set
            {
                 _Descrizione = value;
            }
        }

        public string AmmetteArchAuto
        {
            get { return _AmmetteArchAuto; }
            set
            {
                 _AmmetteArchAuto = value;
            }
        }

        public bool IsNew
        {
               get { return _IsNew; }
               set { _IsNew = value; }
        }
        /// <summary>
        /// Column names as constants, matching the strings used in GetByReaderRow and in the
        /// query's column type map.
        /// </summary>
        public struct Columns
        {
            public const string Codice = "Codice";
            public const string Descrizione = "Descrizione";
            public const string AmmetteArchAuto = "AmmetteArchAuto";
        }
            
        /// <summary>
        /// Codice stays null until it is set, so an unset key reaches the database as NULL through
        /// AddParameters.
        /// </summary>
        public XMLGest_Oggetti()
        {
            
                    this._IsNew = true;
                    				
                    this._Descrizione = "";
                    				
                    this._AmmetteArchAuto = "N";
        }

        /// <summary>
        /// Builds one entity from the reader's current row; a DBNull column leaves the constructor
        /// default in place, so a NULL Descrizione reads back as "" and a NULL AmmetteArchAuto as
        /// "N".
        /// </summary>
        private static XMLGest_Oggetti GetByReaderRow(SqlDataReader rd)
        {
            XMLGest_Oggetti ent = new XMLGest_Oggetti();
            

            if (rd["Codice"] != System.DBNull.Value)
               ent.Codice = Convert.ToString(rd["Codice"]);
            

            if (rd["Descrizione"] != System.DBNull.Value)
               ent.Descrizione = Convert.ToString(rd["Descrizione"]);
            

            if (rd["AmmetteArchAuto"] != System.DBNull.Value)
               ent.AmmetteArchAuto = Convert.ToString(rd["AmmetteArchAuto"]);


            // Marks the entity as existing so a later Save issues an UPDATE instead of an INSERT.
            ent.IsNew = false;
            return ent;
        }

        public static XMLGest_Oggetti_Collection GetAllCollection()
        {
            return XMLGest_Oggetti.GetByDataReader(new SqlCommand("SELECT * FROM XMLGest_Oggetti "));
        }

        public static XMLGest_Oggetti_Collection GetAllCollection_Ord(string ColsOrder)
        {
            // The ordering text is spliced straight into the SQL, so it passes through
            // VerificaOrdinamento first: "Descrizione DESC, Codice" passes, while "Codice;" throws
            // because of the semicolon.
            return XMLGest_Oggetti.GetByDataReader(new SqlCommand("SELECT * FROM XMLGest_Oggetti ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
        }


        /// <summary>
        /// Same query as GetAllCollection, returned as a DataTable from BranotorSql.ExecuteReader
        /// instead of as entity objects.
        /// </summary>
        public static DataTable GetAllDatatable()
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM XMLGest_Oggetti");
            return dt;
        }

        public static DataTable GetAllDatatable_Ord(string ColsOrder)
        {
            DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM XMLGest_Oggetti ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            return dt;
        }

        /// <summary>
        /// Allows only letters, digits, underscore, space, comma, dot and square brackets, which is
        /// enough for lists such as "[Codice] ASC, Descrizione"; any other character raises
        /// ArgumentException. A null input is returned unchanged.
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
        /// Runs the given command on a new connection built from BranotorSql.ConnectionString and
        /// returns one entity per row; an empty result gives an empty collection.
        /// </summary>
        public static XMLGest_Oggetti_Collection GetByDataReader(SqlCommand cmd)
        {
            XMLGest_Oggetti_Collection coll = new XMLGest_Oggetti_Collection();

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

                    // The paging total is read once, from the first row; when the totaleRigheQuery
                    // column is absent or is not an int, the error is swallowed and the total
                    // stays 0.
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
                // Both handlers rethrow as a plain Exception with the same message and keep the
                // original as InnerException.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // The reader is closed only if ExecuteReader returned one and it is still open;
                // the connection is then closed and disposed whether reading succeeded or not.
                if (rd != null && !rd.IsClosed)
                    rd.Close();

                cn.Close();
                cn.Dispose();
            }
            return coll;
        }
        /// <summary>
        /// Looks up one row by Codice through XMLGest_Oggetti_Query and returns the first match, or
        /// null when no row has that code.
        /// </summary>
        public static XMLGest_Oggetti GetByPk(
            object par_Codice)
        {
            
            XMLGest_Oggetti_Query qry = new XMLGest_Oggetti_Query();
            qry.AddWhereUguale("Codice", par_Codice);


            XMLGest_Oggetti_Collection coll = qry.GetCollection();

            if (coll.Count > 0)
                return coll[0];

            return null;
        }

        void AddParameters(SqlCommand cmd)
        {
            
            SqlParameter p_Codice;
            if (_Codice == null)
            {
                p_Codice = new SqlParameter("@Codice", DBNull.Value);
            }
            else
            {
                p_Codice = new SqlParameter("@Codice", _Codice);
            }
            p_Codice.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(p_Codice);
            
            SqlParameter p_Descrizione;
            if (_Descrizione == null)
            {
                p_Descrizione = new SqlParameter("@Descrizione", DBNull.Value);
            }
            else
            {
                p_Descrizione = new SqlParameter("@Descrizione", _Descrizione);
            }
            p_Descrizione.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(p_Descrizione);
            
            SqlParameter p_AmmetteArchAuto;
            if (_AmmetteArchAuto == null)
            {
                p_AmmetteArchAuto = new SqlParameter("@AmmetteArchAuto", DBNull.Value);
            }
            else
            {
                p_AmmetteArchAuto = new SqlParameter("@AmmetteArchAuto", _AmmetteArchAuto);
            }
            p_AmmetteArchAuto.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(p_AmmetteArchAuto);
        }

        public SqlCommand GetInsertCommand()
        {
            // The length checks run before the command is built, so an overlong field throws here
            // rather than at the database.
            Verifica();

            SqlCommand cmd = new SqlCommand();
            AddParameters(cmd);


            cmd.CommandText = "INSERT INTO XMLGest_Oggetti(Codice, Descrizione, AmmetteArchAuto) VALUES (@Codice, @Descrizione, @AmmetteArchAuto)";

            return cmd;
        }
        /// <summary>
        /// Returns BranotorSql.ExecuteNonQuery's result; unlike Save, it leaves IsNew unchanged.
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


            // Codice is absent from the SET list, so this command cannot change the key; it only
            // identifies the row to update.
            cmd.CommandText = "UPDATE XMLGest_Oggetti SET Descrizione = @Descrizione" + 
            ",AmmetteArchAuto = @AmmetteArchAuto" + 
            " WHERE Codice = @Codice";

            return cmd;
        }
        public int Update()
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
        }

        public SqlCommand GetDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand();
            
            SqlParameter p_Codice;
            if (_Codice == null)
            {
                p_Codice = new SqlParameter("@Codice", DBNull.Value);
            }
            else
            {
                p_Codice = new SqlParameter("@Codice", _Codice);
            }
            p_Codice.SqlDbType = System.Data.SqlDbType.VarChar;
            cmd.Parameters.Add(p_Codice);


            cmd.CommandText ="DELETE XMLGest_Oggetti WHERE Codice = @Codice";

            return cmd;
        }
        public int Delete()
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
        }

        /// <summary>
        /// Save clears IsNew after Insert succeeds, so a second Save on the same object updates
        /// the row.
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
        /// Builds the command Save would run without executing it or touching IsNew, so after
        /// running an insert command the caller has to clear IsNew itself.
        /// </summary>
        public  SqlCommand GetSaveCommand()
        {
            if (IsNew)
                return GetInsertCommand();
            else
                return GetUpdateCommand();
        }
        
        /// <summary>
        /// Checks each string field against its column width, and null or empty values skip the
        /// check; a 17-character Codice throws, while a 16-character one passes.
        /// </summary>
        private void Verifica()
        {
            
            if (!string.IsNullOrEmpty(_Codice))
                if (_Codice.Length  > 16)
                    throw new Exception("Campo Codice: la lunghezza eccede i 16 caratteri consentiti");
            
            if (!string.IsNullOrEmpty(_Descrizione))
                if (_Descrizione.Length  > 100)
                    throw new Exception("Campo Descrizione: la lunghezza eccede i 100 caratteri consentiti");
            
            if (!string.IsNullOrEmpty(_AmmetteArchAuto))
                if (_AmmetteArchAuto.Length  > 1)
                    throw new Exception("Campo AmmetteArchAuto: la lunghezza eccede i 1 caratteri consentiti");


        }

        /// <summary>
        /// Returns the width that Verifica enforces for the named field, or -1 for any other name;
        /// the comparison is case-sensitive, so "codice" gives -1.
        /// </summary>
        public static int GetLength(string campo)
        {
            if (campo == "Codice")
            {
                return 16;
            }
            else
            if (campo == "Descrizione")
            {
                return 100;
            }
            else
            if (campo == "AmmetteArchAuto")
            {
                return 1;
            }
            else 
                return -1;
        }
        
}

/// <summary>
/// Entity list with TotaleRighePerPaginazione, which GetByDataReader fills from the first row's
/// totaleRigheQuery column and which otherwise stays 0.
/// </summary>
[Serializable]
public class XMLGest_Oggetti_Collection : List<XMLGest_Oggetti>
{
    private int _totaleRighePerPaginazione = 0;

    public XMLGest_Oggetti_Collection()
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
///Nome Tabella:XMLGest_Oggetti
/// </summary>
public class XMLGest_Oggetti_Query : EntityQuery
{
    
    

    /// <summary>
    /// Fills the fields the EntityQuery base works with: the plain SELECT and a TOP 1 variant, each
    /// wrapped as a subquery aliased with the table name, and a map that gives every column the
    /// VarChar type.
    /// </summary>
    public XMLGest_Oggetti_Query()
    {
        this.select = "SELECT * FROM (SELECT * FROM XMLGest_Oggetti) AS XMLGest_Oggetti";
        this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM XMLGest_Oggetti) AS XMLGest_Oggetti";
        EntityQuery_ColumnSqlDbType colsType = new EntityQuery_ColumnSqlDbType();
        
        colsType.Add("Codice", System.Data.SqlDbType.VarChar);
        
        colsType.Add("Descrizione", System.Data.SqlDbType.VarChar);
        
        colsType.Add("AmmetteArchAuto", System.Data.SqlDbType.VarChar);
        this.ColumnCollectionSqldbtype = colsType;
    }

    
    /// <summary>
    /// Hides the base GetCollection with new so the result is typed as XMLGest_Oggetti_Collection;
    /// it runs the base's GetSqlCommand through XMLGest_Oggetti.GetByDataReader.
    /// </summary>
    public new XMLGest_Oggetti_Collection GetCollection()
    {
        return XMLGest_Oggetti.GetByDataReader(this.GetSqlCommand());
    }

    /// <summary>
    /// Runs the paged command built by the base class; the collection's TotaleRighePerPaginazione
    /// is set only if that command returns a totaleRigheQuery column.
    /// </summary>
    public XMLGest_Oggetti_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
    {
        return XMLGest_Oggetti.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
    }
}



public class DirittiGruppi_Validation
{


}

}//namespace
