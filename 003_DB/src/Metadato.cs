using System;
using System.Data.SqlClient; //Microsoft
using System.Data; //Microsoft
using System.Text.RegularExpressions;

namespace DB
{
  /// <summary>
  /// This object represents the properties and methods of a Metadato.
  /// </summary>
  public class Metadato : EntityGeneric
  {

    private string _Nome;
    private string _Tipo;
    private string _Descrizione;
    private Nullable<int> _Lunghezza;

       /// <summary>
       /// Returns the same lengths as GetLength and Verifica (Nome 100, Tipo 1, Descrizione 200);
       /// any other name gives -1.
       /// </summary>
       public static int GetLengthPerson(string  campo)
            {
                   if (campo == "Nome")
                    {
                        return 100;
                    }else if (campo == "Tipo")
                    {
                        return 1;
                    }else if (campo == "Descrizione")
                    {
                        return 200;
                    }else if (campo == "Tipo ")
                    {
                        return 1;
                    }
                    return -1;
            }

    private bool _IsNew;

    public string Nome
    {
        get{return _Nome;}
        set{_Nome = value;}
    }

    public string Tipo
    {
        get{return _Tipo;}
        set{_Tipo = value;}
    }

    public string Descrizione
    {
        get{return _Descrizione;}
        set{_Descrizione = value;}
    }

    public Nullable<int> Lunghezza
    {
        get{return _Lunghezza;}
        set{_Lunghezza = value;}
    }
    /// <summary>
    /// _Lunghezza No Nullable (se e null restituisci 0)
    /// </summary>
    public int NN_Lunghezza {
        get {
            try { 
                // Convert.ToInt32 on a null Nullable<int> gives 0, so a missing length reads as 0
                // here.
                return Convert.ToInt32(_Lunghezza);

            }
            catch {
                return 0;
            }
        }
    }
    public bool IsNew
    {
        get{return _IsNew;}
        set{_IsNew = value;}
    }
    public Metadato()
    {
      _IsNew = true;
    }
    /// <summary>
    /// Gets an instance of Metadato from the current row of the passed in SqlDataReader
    /// </summary>
    /// <param name="rd">SqlDataReader with valid row data</param>
    /// <returns>Metadato</returns>
    private static Metadato GetByReaderRow(SqlDataReader rd)
    {
      Metadato ret = new Metadato();
      // A DBNull column leaves the property at its default (null), never an empty string.
      if(rd["Nome"] != DBNull.Value) ret.Nome = Convert.ToString(rd["Nome"]);
      if(rd["Tipo"] != DBNull.Value) ret.Tipo = Convert.ToString(rd["Tipo"]);
      if(rd["Descrizione"] != DBNull.Value) ret.Descrizione = Convert.ToString(rd["Descrizione"]);
      if(rd["Lunghezza"]!=DBNull.Value)ret.Lunghezza=Convert.ToInt32(rd["Lunghezza"]);
      // Rows loaded from the table are marked as existing so Save issues an UPDATE rather than an
      // INSERT.
      ret.IsNew = false;
      
      return ret;
    }

    /// <summary>
    /// Gets all Metadato
    /// </summary>
    /// <returns>Metadato_Collection</returns>
    public static Metadato_Collection GetAllCollection()
    {
       SqlCommand cmd=new SqlCommand("SELECT * FROM Metadato ");
        return GetByDataReader(cmd);
    }
    /// <summary>
    /// Gets all Metadato ordered by cols
    /// </summary>
    /// usato nel BSL, esempio "Nome asc, ID desc"
    /// <param name="ColsOrder">cols con spazi in mezzo es. ""Nome asc, Cognome desc""</param>
    /// <returns>Metadato_Collection</returns>
    public static Metadato_Collection GetAllCollection_Ord(string ColsOrder)
    {
       SqlCommand cmd=new SqlCommand("SELECT * FROM Metadato ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        return GetByDataReader(cmd);
    }
    /// <summary>
    /// Gets all Metadato
    /// </summary>
    /// <returns>DataTable</returns>
    public static System.Data.DataTable GetAllDatatable()
    {
         System.Data.DataTable table= BranotorSql.ExecuteReader("SELECT * FROM Metadato");
        return table;
    }
    /// <summary>
    /// Gets all Metadato ordered by cols
    /// </summary>
    /// usato nel BSL, esempio "Nome asc, ID desc"
    /// <param name="ColsOrder">cols con spazi in mezzo es. ""Nome asc, Cognome desc""</param>
    /// <returns>DataTable</returns>
    public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
    {
         System.Data.DataTable table= BranotorSql.ExecuteReader("SELECT * FROM Metadato ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
        return table;
    }
    /// <summary>
    /// Gets Metadato from the passed in SqlCommand
    /// </summary>
    /// <param name="cmd">SqlCommand with valid Sql</param>
    /// <returns>Metadato_Collection</returns>
    public static Metadato_Collection GetByDataReader(SqlCommand cmd)
    {
      Metadato_Collection coll = new Metadato_Collection();

            SqlConnection myConnection = new SqlConnection(BranotorSql.ConnectionString);
      SqlDataReader myReader = null;
      cmd.Connection = myConnection;
      myConnection.Open();
      // The total-row count is read only from the first row, because every row of a paged query
      // carries the same value.
      bool primo=true; //serve per prendere solo una volta il totalerighe
      try
      {

        myReader = cmd.ExecuteReader();
        while(myReader.Read())
        {
            if (primo)
            {
                primo=false;
                // Queries without a totaleRigheQuery column throw here; the catch leaves
                // TotaleRighePerPaginazione at its default so plain SELECTs still load.
                try
                {
                    coll.TotaleRighePerPaginazione = (int) myReader["totaleRigheQuery"];
                }
                catch
                {
                    
                } 
               
            }
          coll.Add(GetByReaderRow(myReader));
        }

      }
      catch(SqlException ex)
      {
        // Both handlers rethrow as a plain Exception that keeps the message and wraps the original
        // as InnerException, so callers lose the SqlException type.
        throw new Exception(ex.Message,ex);

      }
      catch(Exception ex)
      {
        throw new Exception(ex.Message,ex);

      }
     	finally
      {
        // The reader is closed before the connection so the finally block releases both whether or
        // not reading failed.
        if(myReader != null && !myReader.IsClosed)myReader.Close();
        myConnection.Close();
        myConnection.Dispose();
        }

      //Return the collection
      return coll;
    }

    /// <summary>
    /// Gets a Metadato from the Database for passed pk
    /// </summary>
    /// <returns>Metadato</returns>
    public static Metadato GetByPk
      (
        object par_Nome
      )
    {
        Metadato_Query qry = new Metadato_Query();
        // Nome is the key, so at most the first match is returned and no match gives null.
        qry.AddWhereUguale( Metadato.Columns.Nome, par_Nome);
        Metadato_Collection coll = qry.GetCollection();
        if (coll.Count > 0)
            return coll[0];
        else
            return null;
    }
    /// <summary>
    /// Add parameters for sql command
    /// </summary>
    /// <param name="cmd">SqlCommand you want to add parameters to</param>
    private void AddParameters(SqlCommand cmd)
    {
      SqlParameter param;
      // A null string is sent as DBNull so the column is stored as NULL; an empty string is sent
      // as an empty string.
      if (_Nome == null)
      {
        param = new SqlParameter("@Nome", DBNull.Value);
      }
      else
      {
        param = new SqlParameter("@Nome", _Nome);
      }
      param.SqlDbType = SqlDbType.VarChar;
      cmd.Parameters.Add(param);

      if (_Tipo == null)
      {
        param = new SqlParameter("@Tipo", DBNull.Value);
      }
      else
      {
        param = new SqlParameter("@Tipo", _Tipo);
      }
      param.SqlDbType = SqlDbType.VarChar;
      cmd.Parameters.Add(param);

      if (_Descrizione == null)
      {
        param = new SqlParameter("@Descrizione", DBNull.Value);
      }
      else
      {
        param = new SqlParameter("@Descrizione", _Descrizione);
      }
      param.SqlDbType = SqlDbType.VarChar;
      cmd.Parameters.Add(param);

      if (!this._Lunghezza.HasValue)
      {
        param = new SqlParameter("@Lunghezza", DBNull.Value);
      }
      else
      {
        param = new SqlParameter("@Lunghezza", _Lunghezza);
      }
      param.SqlDbType = SqlDbType.Int;
      cmd.Parameters.Add(param);

    }
    /// <summary>
    /// Returns the SqlCommand for inserting an instance of Metadato
    /// </summary>
    /// <returns></returns>
    public SqlCommand GetInsertCommand()
    {
       // Lengths are checked before the command is built, so an over-long field throws here rather
       // than failing in SQL Server.
       Verifica();

      SqlCommand cmd = new SqlCommand();
      this.AddParameters(cmd);
	    cmd.CommandText =
		  	"INSERT INTO Metadato(Nome, Tipo, Descrizione, Lunghezza) " +
	    "VALUES (@Nome, @Tipo, @Descrizione, @Lunghezza)";

      return cmd;
    }

    /// <summary>
    /// Inserts a Metadato instance
    /// </summary>
    /// <returns>number of rows effected</returns>
    public int Insert()
    {

      return BranotorSql.ExecuteNonQuery(this.GetInsertCommand());
    }
    /// <summary>
    /// Returns the SqlCommand for updating an instance of Metadato
    /// </summary>
    /// <returns></returns>
    public SqlCommand GetUpdateCommand()
    {
       // The same length check applies to updates.
       Verifica();
      SqlCommand cmd = new SqlCommand();
      this.AddParameters(cmd);
	    // Nome is only in the WHERE clause, so an update cannot rename a row; a Nome with no
	    // matching row updates 0 rows without error.
	    cmd.CommandText =
			"UPDATE Metadato SET " +
      "Tipo = @Tipo," +
      "Descrizione = @Descrizione," +
      "Lunghezza = @Lunghezza " +
			" WHERE  Nome = @Nome";
      return cmd;
    }
    /// <summary>
    /// Updates a Metadato instance
    /// </summary>
    /// <returns>number of rows effected</returns>
    public int Update()
    {

      return BranotorSql.ExecuteNonQuery(this.GetUpdateCommand());
    }

    /// <summary>
    /// Returns the SqlCommand for deleting an instance of Metadato
    /// </summary>
    /// <returns></returns>
    public SqlCommand GetDeleteCommand()
    {
      SqlCommand cmd = new SqlCommand();
      SqlParameter param;
      if (_Nome == null)
      {
        param = new SqlParameter("@Nome", DBNull.Value);
      }
      else
      {
        param = new SqlParameter("@Nome", _Nome);
      }
      param.SqlDbType = SqlDbType.VarChar;
      cmd.Parameters.Add(param);

	    // Deletes by Nome alone, without running Verifica; a null Nome becomes "Nome = NULL",
	    // which matches no rows.
	    cmd.CommandText = "DELETE Metadato  WHERE  Nome = @Nome";
      return cmd;
    }

    /// <summary>
    /// Deletes a Metadato instance
    /// </summary>
    /// <returns>number of rows effected</returns>
    public int Delete()
    {
      return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
    }

    /// <summary>
    /// Saves a Metadato instance, will perform Insert or Update
    /// </summary>
    public void  Save()
    {
        // IsNew is cleared after Insert, so calling Save again on the same object updates the
        // row it inserted.
        if (this.IsNew)
        {
            Insert();
            this.IsNew = false;
        }
        else
            Update();
    }
    /// <summary>
    /// get corretct Command for Save
    /// </summary>
    /// <returns></returns>
    public SqlCommand GetSaveCommand() {
        if ( this.IsNew)
            return GetInsertCommand();
        else
            return GetUpdateCommand();
    }
	#region " Utilities "
    /// <summary>
    /// Verifica se i dati sono corretti
    /// </summary>
    private void Verifica() {
        #region nome

            // Null or empty values skip the length check; only non-empty strings longer than the
            // limit throw.
            if (!(String.IsNullOrEmpty(_Nome))) {
                 if(_Nome.Length>100) throw new Exception("Campo Nome: la lunghezza eccede i 100 caratteri consentiti");
			}
        #endregion
        #region tipo

            if (!(String.IsNullOrEmpty(_Tipo))) {
                 // Tipo allows at most one character, so for example "AB" throws.
                 if(_Tipo.Length>1) throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");
			}
        #endregion
        #region descrizione

            if (!(String.IsNullOrEmpty(_Descrizione))) {
                 if(_Descrizione.Length>200) throw new Exception("Campo Descrizione: la lunghezza eccede i 200 caratteri consentiti");
			}
        #endregion
        
    }
    /// <summary>
    /// Verifica che l'ordinamento contenga solo colonne e asc/desc
    /// </summary>
    private static string VerificaOrdinamento(string colsOrder) {
        // An empty or null order string is returned unchanged, so the caller's query ends in
        // "ORDER BY " with nothing after it.
        if (String.IsNullOrEmpty(colsOrder)) return colsOrder;
        // Only comma-separated column names (letters, digits, underscore, brackets, dots), each
        // optionally followed by asc or desc, pass this check. For example "Nome asc, [Tipo] desc"
        // is accepted, while a value with parentheses, quotes or semicolons throws before it is
        // concatenated into ORDER BY.
        if (!Regex.IsMatch(colsOrder, @"^\s*[\w\[\]\.]+(\s+(asc|desc))?\s*(,\s*[\w\[\]\.]+(\s+(asc|desc))?\s*)*$", RegexOptions.IgnoreCase))
            throw new ArgumentException("Ordinamento non valido", "ColsOrder");
        return colsOrder;
    }
	#endregion

    #region " Static.. "
    /// <summary>
    /// Maximum length per column, matching the limits Verifica enforces; an unknown column name
    /// gives -1.
    /// </summary>
    public static int GetLength(string campo) {
        if(campo == "Nome" )
		{
			return 100;
		}else if(campo == "Tipo" )
		{
			return 1;
		}else if(campo == "Descrizione" )
		{
			return 200;
		}
 	

        return -1;

    }
    #endregion


    /// <summary>
    /// Column name constants, used in queries such as GetByPk instead of literal strings.
    /// </summary>
    public struct Columns
    {
      public const string Nome = "Nome";
      public const string Tipo = "Tipo";
      public const string Descrizione = "Descrizione";
      public const string Lunghezza = "Lunghezza";
    }
  }
}
