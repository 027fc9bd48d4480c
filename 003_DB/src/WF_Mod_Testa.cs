/*
 * Maps rows of WF_Mod_Testa onto objects and back: a nullable integer key wmt_Codice, a
 * description and three one-character flag strings. Reads go through GetByDataReader, which opens
 * its own connection and builds each instance with GetByReaderRow, marking it not new. The ordered
 * and filtered list methods, GetByPk and WF_Mod_Testa_Query all reuse that path. Writes run
 * Verifica, then AddParameters, then the INSERT or UPDATE text, with Save choosing by IsNew.
 * GetMax and two of the list methods consider only codes above zero, and GetLength reports the
 * same length limits that Verifica enforces.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
  public class WF_Mod_Testa : EntityGeneric
  {

    /// <summary>
    /// Row key, used in the UPDATE and DELETE WHERE clauses and by GetByPk. INSERT sends it
    /// explicitly, as DBNull when it is null.
    /// </summary>
    private System.Int32? _wmt_Codice;
    private System.String _wmt_Descrizione;
    /// <summary>
    /// The three flag fields start as "N", and Verifica limits each to one character.
    /// </summary>
    private System.String _wmt_flgBloccoFascCat;
    private System.String _wmt_flgBloccoDoc;
    private System.String _wmt_flgAbiliAttPers;
    private bool _IsNew;
    
    /// <summary>
    /// Returns only rows with wmt_Codice of 1 or more; for an integer column this is the same set
    /// as the &gt; 0 filter in GetAllCollection_Ord_Pers. ColsOrder is checked by CheckColsOrder
    /// before it is concatenated.
    /// </summary>
    public static WF_Mod_Testa_Collection GetAllValidiCollection_Ord( string ColsOrder ){
        return GetByDataReader( new System.Data.SqlClient.SqlCommand( "SELECT * FROM WF_Mod_Testa " +
" where wmt_Codice>=1 " +
  "  ORDER BY " + CheckColsOrder(ColsOrder) + " "  ));
      } 

public static int GetMax()
    {
        // isnull turns the MAX of an empty set into 0. With codes -1, 0, 3 and 7 the result is 7;
        // with only -1 and 0 it is 0.
        string strSql = @" SELECT  isnull(max( wmt_Codice ),0) AS massimo FROM  WF_Mod_Testa Where wmt_codice > 0 ";

        DataTable dt = BranotorSql.ExecuteReader(strSql);
        // The single row and column are read as an int; the ToString and ToInt32 steps return the
        // same number.
        int vRitorno = System.Convert.ToInt32(dt.Rows[0].Field<int>(0).ToString());
        return vRitorno;
    }
	
	 /// <summary>
	 /// Applies the same filter as GetAllValidiCollection_Ord, written as wmt_codice &gt; 0.
	 /// </summary>
	 public static WF_Mod_Testa_Collection GetAllCollection_Ord_Pers( string ColsOrder ){ return GetByDataReader( new System.Data.SqlClient.SqlCommand( "SELECT * FROM WF_Mod_Testa " +
"Where wmt_codice > 0 " +
  "ORDER BY " + CheckColsOrder(ColsOrder) + " "  ));
     } 

    public System.Int32? wmt_Codice
    {
      get
      {
        return _wmt_Codice;
      }
      set
      {
        _wmt_Codice = value;
      }
    }

    public System.String wmt_Descrizione
    {
      get
      {
        return _wmt_Descrizione;
      }
      set
      {
        _wmt_Descrizione = value;
      }
    }

    public System.String wmt_flgBloccoFascCat
    {
      get
      {
        return _wmt_flgBloccoFascCat;
      }
      set
      {
        _wmt_flgBloccoFascCat = value;
      }
    }

    public System.String wmt_flgBloccoDoc
    {
      get
      {
        return _wmt_flgBloccoDoc;
      }
      set
      {
        _wmt_flgBloccoDoc = value;
      }
    }

    public System.String wmt_flgAbiliAttPers
    {
      get
      {
        return _wmt_flgAbiliAttPers;
      }
      set
      {
        _wmt_flgAbiliAttPers = value;
      }
    }
    /// <summary>
    /// Il valore di wmt_Codice o 0 se null
    /// </summary>
    public int NN_wmt_Codice
    {
      get
      {
        try
        {
          // A null code reaches Convert.ToInt32 as a null object, which yields 0, so a new
          // instance reads 0 here.
          return System.Convert.ToInt32(_wmt_Codice);
        }
        catch (Exception)
        {
          return 0;
        }
      }
    }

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
    /// <summary>
    /// valorizza dei campi con valori di default
    /// </summary>
    public WF_Mod_Testa()
    {
      // wmt_Codice stays null. The description starts as a single space, which Verifica counts as
      // one character.
      _IsNew = true;
      _wmt_Descrizione = @" ";
      _wmt_flgBloccoFascCat = @"N";
      _wmt_flgBloccoDoc = @"N";
      _wmt_flgAbiliAttPers = @"N";
    }

    #region Metodi Statici

    /// <summary>
    /// Verifica che l' elenco delle colonne di ordinamento contenga solo nomi di colonna
    /// </summary>
    private static string CheckColsOrder(string ColsOrder)
    {
      // Only word characters, whitespace, commas, dots and square brackets pass. For example,
      // "wmt_Descrizione DESC" is accepted, while a quote or a semicolon throws. Null or empty
      // input is returned without a check.
      if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
        throw new ArgumentException("Elenco colonne di ordinamento non valido");
      return ColsOrder;
    }

    /// <summary>
    /// Metodo privato per la lettura di una riga da reader
    /// </summary>
    private static WF_Mod_Testa GetByReaderRow(SqlDataReader rd)
    {
      // A NULL column keeps the constructor default, so a NULL flag reads "N" and a NULL
      // description reads as a single space. A NULL wmt_Codice stays null.
      WF_Mod_Testa retItem = new WF_Mod_Testa();
      if (rd["wmt_Codice"] != DBNull.Value)
        retItem.wmt_Codice = System.Convert.ToInt32(rd["wmt_Codice"]);
      if (rd["wmt_Descrizione"] != DBNull.Value)
        retItem.wmt_Descrizione = System.Convert.ToString(rd["wmt_Descrizione"]);
      if (rd["wmt_flgBloccoFascCat"] != DBNull.Value)
        retItem.wmt_flgBloccoFascCat = System.Convert.ToString(rd["wmt_flgBloccoFascCat"]);
      if (rd["wmt_flgBloccoDoc"] != DBNull.Value)
        retItem.wmt_flgBloccoDoc = System.Convert.ToString(rd["wmt_flgBloccoDoc"]);
      if (rd["wmt_flgAbiliAttPers"] != DBNull.Value)
        retItem.wmt_flgAbiliAttPers = System.Convert.ToString(rd["wmt_flgAbiliAttPers"]);
      // Loaded rows count as existing, so Save will UPDATE them by wmt_Codice.
      retItem.IsNew = false;
      return retItem;

    }

    /// <summary>
    /// Estrae la collection comprensiva di tutti i record
    /// </summary>
    public static WF_Mod_Testa_Collection GetAllCollection()
    { return GetByDataReader( new System.Data.SqlClient.SqlCommand( "SELECT * FROM WF_Mod_Testa "));
    }

    /// <summary>
    /// Estrae la collection comprensiva di tutti i record
    /// </summary>
    public static WF_Mod_Testa_Collection GetAllCollection_Ord( string ColsOrder )
    { return GetByDataReader( new System.Data.SqlClient.SqlCommand( "SELECT * FROM WF_Mod_Testa " +
  "    ORDER BY " + CheckColsOrder(ColsOrder) + " "  ));
    }

    /// <summary>
    /// Estrae la tabella comprensiva di tutti i record
    /// </summary>
    public static System.Data.DataTable GetAllDatatable()
    {
      // Unlike the filtered collection methods, this returns every row from
      // BranotorSql.ExecuteReader, including codes of 0 or below.
      System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM WF_Mod_Testa");
      return dt;
    }

    /// <summary>
    /// Estrae la tabella comprensiva di tutti i record
    /// </summary>
    public static System.Data.DataTable GetAllDatatable_Ord( string ColsOrder )
    {
      System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM WF_Mod_Testa " +
"ORDER BY " + CheckColsOrder(ColsOrder) + " ");
      return dt;
    }

    /// <summary>
    /// Estrae la collection da un datareader di un WF_Mod_Testa
    /// </summary>
    public static WF_Mod_Testa_Collection GetByDataReader(SqlCommand cmd)
    {
      WF_Mod_Testa_Collection coll = new WF_Mod_Testa_Collection();

      // The connection is created and opened here and released in finally; any Connection already
      // set on cmd is overwritten.
      SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
      SqlDataReader reader = null;
      cmd.Connection = conn;
      conn.Open();
      bool isPrimaRiga = true;

      try
      {
        reader = cmd.ExecuteReader();
        while (reader.Read())
        {
          if (isPrimaRiga)
          {
            isPrimaRiga = false;
            try
            {
              // totaleRigheQuery is read only from the first row. If it is missing or not an int,
              // the error is ignored and the count stays 0.
              coll.TotaleRighePerPaginazione = (int)reader["totaleRigheQuery"];
            }
            catch
            { }
          }

          coll.Add(GetByReaderRow(reader));
        }
      }

      catch (SqlException exc)
      {
        // Both handlers rethrow a plain Exception carrying the same message, with the original
        // kept as InnerException.
        throw (new Exception(exc.Message, exc));
      }
      catch (Exception exc)
      {
        throw (new Exception(exc.Message, exc));
      }
      finally
      {
        // Closes the reader if it was opened and disposes the connection, on success or failure.
        if (reader != null && reader.IsClosed == false) reader.Close();
        conn.Close();
        conn.Dispose();
      }

      return coll;
    }

    /// <summary>
    /// Restituisce un WF_Mod_Testa in base alla sua PK
    /// </summary>
         public static WF_Mod_Testa GetByPk( object par_wmt_Codice )
    {
     // Runs through WF_Mod_Testa_Query and GetByDataReader. No match gives null; if several rows
     // match, the first is returned.
     WF_Mod_Testa_Query qry = new WF_Mod_Testa_Query();
     qry.AddWhereUguale("wmt_Codice", par_wmt_Codice);
     WF_Mod_Testa_Collection coll = qry.GetCollection();
     if (coll.Count > 0) return coll[0];
     return null;
    }

    #endregion

    #region Metodi Protetti

    /// <summary>
    /// istanzia e valorizza tutti i parametri
    /// </summary>
    private void AddParameters(System.Data.SqlClient.SqlCommand cmd)
    {
      System.Data.SqlClient.SqlParameter prm;
      // Adds one parameter per column, sending null fields as DBNull. INSERT uses all five; UPDATE
      // uses @wmt_Codice only in its WHERE clause.
      if (_wmt_Codice == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@wmt_Codice", DBNull.Value); 
		}
      else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@wmt_Codice", _wmt_Codice); 
		}
      prm.SqlDbType = System.Data.SqlDbType.Int;
      cmd.Parameters.Add(prm);
      if (_wmt_Descrizione == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@wmt_Descrizione", DBNull.Value); 
		}
      else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@wmt_Descrizione", _wmt_Descrizione); 
		}
      prm.SqlDbType = System.Data.SqlDbType.VarChar;
      cmd.Parameters.Add(prm);
      if (_wmt_flgBloccoFascCat == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@wmt_flgBloccoFascCat", DBNull.Value); 
		}
      else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@wmt_flgBloccoFascCat", _wmt_flgBloccoFascCat); 
		}
      prm.SqlDbType = System.Data.SqlDbType.VarChar;
      cmd.Parameters.Add(prm);
      if (_wmt_flgBloccoDoc == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@wmt_flgBloccoDoc", DBNull.Value); 
		}
      else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@wmt_flgBloccoDoc", _wmt_flgBloccoDoc); 
		}
      prm.SqlDbType = System.Data.SqlDbType.VarChar;
      cmd.Parameters.Add(prm);
      if (_wmt_flgAbiliAttPers == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@wmt_flgAbiliAttPers", DBNull.Value); 
		}
      else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@wmt_flgAbiliAttPers", _wmt_flgAbiliAttPers); 
		}
      prm.SqlDbType = System.Data.SqlDbType.VarChar;
      cmd.Parameters.Add(prm);
    }
    #endregion

    #region Gestione Istanza

    /// <summary>
    /// Restituisce la SqlCommand da eseguire per eseguire l' INSERT
    /// </summary>
    public System.Data.SqlClient.SqlCommand GetInsertCommand()
    {
      // Length checks come first, so an over-long field throws before any parameter is created.
      Verifica();
      System.Data.SqlClient.SqlCommand oCmd = new System.Data.SqlClient.SqlCommand();
      AddParameters(oCmd);
      oCmd.CommandText = "INSERT INTO WF_Mod_Testa(wmt_Codice, wmt_Descrizione, wmt_flgBloccoFascCat, wmt_flgBloccoDoc, wmt_flgAbiliAttPers) VALUES (@wmt_Codice, @wmt_Descrizione, @wmt_flgBloccoFascCat, @wmt_flgBloccoDoc, @wmt_flgAbiliAttPers)";
      return oCmd;

    }

    /// <summary>
    /// Esegue l' INSERT
    /// </summary>
    /// <returns>OK se l' inserimento ha avuto buon fine e Error in caso di problemi</returns>
    public int Insert()
    {
      // Returns the value of BranotorSql.ExecuteNonQuery for the insert command.
      return BranotorSql.ExecuteNonQuery(GetInsertCommand());

    }

    /// <summary>
    /// Restituisce la SqlCommand da eseguire per eseguire l' UPDATE
    /// </summary>
    public System.Data.SqlClient.SqlCommand GetUpdateCommand()
    {
      Verifica();
      System.Data.SqlClient.SqlCommand oCmd = new System.Data.SqlClient.SqlCommand();
      AddParameters(oCmd);
      // wmt_Codice is only matched, never set, so an update cannot change a row's code. A null
      // code matches no row, since a comparison with NULL is not true under standard SQL
      // semantics.
      oCmd.CommandText = "UPDATE WF_Mod_Testa SET wmt_Descrizione = @wmt_Descrizione,wmt_flgBloccoFascCat = @wmt_flgBloccoFascCat,wmt_flgBloccoDoc = @wmt_flgBloccoDoc,wmt_flgAbiliAttPers = @wmt_flgAbiliAttPers WHERE wmt_Codice = @wmt_Codice";
      return oCmd;
    }

    /// <summary>
    /// Esegue l' UPDATE
    /// </summary>
    /// <returns>OK se l' update ha avuto buon fine e Error in caso di problemi</returns>
    public int Update()
    {
      return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
    }

    /// <summary>
    /// Restituisce la SqlCommand da eseguire per eseguire il DELETE
    /// </summary>
    public System.Data.SqlClient.SqlCommand GetDeleteCommand()
    {
      // Only the key parameter is added and Verifica is not called, so field lengths play no part
      // in a delete.
      System.Data.SqlClient.SqlCommand oCmd = new System.Data.SqlClient.SqlCommand();
      System.Data.SqlClient.SqlParameter prm;
      if (_wmt_Codice == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@wmt_Codice", DBNull.Value); 
		}
      else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@wmt_Codice", _wmt_Codice); 
		}
      prm.SqlDbType = System.Data.SqlDbType.Int;
      oCmd.Parameters.Add(prm);
      oCmd.CommandText = "DELETE WF_Mod_Testa WHERE wmt_Codice = @wmt_Codice";      
      return oCmd;
    }

    /// <summary>
    /// Esegue la Delete
    /// </summary>
    /// <returns>Error se la cancellazione non va a buon fine, OK altrimenti</returns>
    public int Delete()
    {      
    return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
    }


    /// <summary>
    /// Esegue il Save in base all' IsNew
    /// </summary>
    public void Save()
    {
      // The value returned by Insert or Update is not passed on; call them directly to get it.
      if (IsNew)
        Insert();
      else
        Update();
    }

    /// <summary>
    /// Restituisce la SqlCommand da eseguire per eseguire il Save in base all' IsNew
    /// </summary>
    public System.Data.SqlClient.SqlCommand GetSaveCommand()
    {
      // Returns the command Save would run, without executing it.
      if (IsNew)
        return GetInsertCommand();
      else
        return GetUpdateCommand();
    }
    /// <summary>
    /// Verifica a scopo di validazione dei valori interni
    /// </summary>
    private void Verifica()
    {
// Null and empty values skip each check. A 51-character description throws, and a flag of "NO"
// throws because it is longer than one character.
if (!string.IsNullOrEmpty(_wmt_Descrizione)) if (_wmt_Descrizione.Length>50) throw new Exception ("Campo wmt_Descrizione: la lunghezza eccede i 50 caratteri consentiti");
if (!string.IsNullOrEmpty(_wmt_flgBloccoFascCat)) if (_wmt_flgBloccoFascCat.Length>1) throw new Exception ("Campo wmt_flgBloccoFascCat: la lunghezza eccede i 1 caratteri consentiti");
if (!string.IsNullOrEmpty(_wmt_flgBloccoDoc)) if (_wmt_flgBloccoDoc.Length>1) throw new Exception ("Campo wmt_flgBloccoDoc: la lunghezza eccede i 1 caratteri consentiti");
if (!string.IsNullOrEmpty(_wmt_flgAbiliAttPers)) if (_wmt_flgAbiliAttPers.Length>1) throw new Exception ("Campo wmt_flgAbiliAttPers: la lunghezza eccede i 1 caratteri consentiti");
    }

    public static int GetLength(string campo)
    {
			// Uses an exact, case-sensitive name match and returns the same limits Verifica
			// enforces. GetLength("wmt_flgBloccoDoc") gives 1, while "wmt_Codice" or
			// "WMT_DESCRIZIONE" gives -1. A limit changed in one method must be changed in the
			// other.
			if (campo == "wmt_Descrizione") 
            { 
                return 50;
            }
            else if (campo == "wmt_flgBloccoFascCat") 
            { 
                return 1;
            }
            else if (campo == "wmt_flgBloccoDoc") 
            { 
                return 1;
            }
            else if (campo == "wmt_flgAbiliAttPers") 
            { 
                return 1;
            }
			else return -1;
    }

    #endregion

    /// <summary>
    /// ritorna la classe con i nomi dei campi
    /// </summary>
    public struct Columns
    {
			/// <summary>
			/// These constants equal the column names used in the SQL text and reader lookups, so
			/// renaming a column means changing both.
			/// </summary>
			public const string wmt_Codice = "wmt_Codice";

			public const string wmt_Descrizione = "wmt_Descrizione";

			public const string wmt_flgBloccoFascCat = "wmt_flgBloccoFascCat";

			public const string wmt_flgBloccoDoc = "wmt_flgBloccoDoc";

			public const string wmt_flgAbiliAttPers = "wmt_flgAbiliAttPers";

    }
  }
}
