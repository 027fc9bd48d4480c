/*
 * Maps one row of the FormatiFogli table onto an object and back: a key string Descrizione, four
 * nullable decimal measures and a second string. Reads go through GetByDataReader, which opens its
 * own connection and builds each instance with GetByReaderRow, marking it not new. GetByPk and
 * FormatiFogli_Query reuse that same path. Writes go the other way: GetInsertCommand or
 * GetUpdateCommand first runs Verifica, then AddParameters fills one parameter per column, and
 * Save chooses between them by IsNew. Ordered reads pass the caller's column list through
 * CheckColsOrder before concatenating it into the SQL text.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
public class FormatiFogli : EntityGeneric
    {
        
    /// <summary>
    /// Key column: the UPDATE and DELETE commands match rows on it and GetByPk looks it up.
    /// Verifica rejects values longer than 30 characters.
    /// </summary>
    private System.String _Descrizione;
    /// <summary>
    /// Nullable, but the constructor sets 0 and GetByReaderRow keeps that 0 when the column is
    /// NULL, so only an explicit null assignment makes it null; AddParameters then sends DBNull.
    /// The same holds for the next three measures.
    /// </summary>
    private System.Decimal? _Top_mm;
    private System.Decimal? _Left_mm;
    private System.Decimal? _Height_mm;
    private System.Decimal? _Width_mm;
    private System.String _ValoreCapabilityTwain;
    /// <summary>
    /// True from the constructor and false after GetByReaderRow; Save and GetSaveCommand use it to
    /// choose between INSERT and UPDATE.
    /// </summary>
    private bool _IsNew;
    public System.String Descrizione
    {
      get
      {
        return _Descrizione;
      }
      set
      { 
        _Descrizione = value;
      }
    }

    public System.Decimal? Top_mm
    {
      get
      {
        return _Top_mm;
      }
      set
      { 
        _Top_mm = value;
      }
    }

    public System.Decimal? Left_mm
    {
      get
      {
        return _Left_mm;
      }
      set
      { 
        _Left_mm = value;
      }
    }

    public System.Decimal? Height_mm
    {
      get
      {
        return _Height_mm;
      }
      set
      { 
        _Height_mm = value;
      }
    }

    public System.Decimal? Width_mm
    {
      get
      {
        return _Width_mm;
      }
      set
      { 
        _Width_mm = value;
      }
    }

    public System.String ValoreCapabilityTwain
    {
      get
      {
        return _ValoreCapabilityTwain;
      }
      set
      { 
        _ValoreCapabilityTwain = value;
      }
    }
	/// <summary>
    /// Il valore di Top_mm o 0 se null
    /// </summary>
    public decimal NN_Top_mm
    {
      get
      {
     try
            {
                // The nullable is passed as an object to Convert.ToDecimal, which turns a null
                // reference into 0. The three properties below follow the same pattern.
                return  System.Convert.ToDecimal(_Top_mm);
            }
            catch (Exception)
            {
                return 0;
            }
      }
     }
	/// <summary>
    /// Il valore di Left_mm o 0 se null
    /// </summary>
    public decimal NN_Left_mm
    {
      get
      {
     try
            {
                return  System.Convert.ToDecimal(_Left_mm);
            }
            catch (Exception)
            {
                return 0;
            }
      }
     }
	/// <summary>
    /// Il valore di Height_mm o 0 se null
    /// </summary>
    public decimal NN_Height_mm
    {
      get
      {
     try
            {
                return  System.Convert.ToDecimal(_Height_mm);
            }
            catch (Exception)
            {
                return 0;
            }
      }
     }
	/// <summary>
    /// Il valore di Width_mm o 0 se null
    /// </summary>
    public decimal NN_Width_mm
    {
      get
      {
     try
            {
                return  System.Convert.ToDecimal(_Width_mm);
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
        public FormatiFogli()
 {
  // Descrizione is left null, so a fresh instance has no key until one is set; Verifica accepts a
  // null value.
  _IsNew = true;
	_Top_mm = 0;
	_Left_mm = 0;
	_Height_mm = 0;
	_Width_mm = 0;
	_ValoreCapabilityTwain = @"";
 }
 #region Metodi Statici

	/// <summary>
    /// Verifica che l' elenco delle colonne di ordinamento contenga solo nomi di colonna
    /// </summary>
    private static string CheckColsOrder(string ColsOrder)
    {
      // Only word characters, whitespace, commas, dots and square brackets pass. For example,
      // "[Width_mm] DESC, Descrizione" is returned as is, while "Descrizione; DROP" throws because
      // of the semicolon. Null or empty input skips the check and is returned unchanged.
      if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
        throw new ArgumentException("Elenco colonne di ordinamento non valido");
      return ColsOrder;
    }

	/// <summary>
        /// Metodo privato per la lettura di una riga da reader
        /// </summary>
        private static FormatiFogli GetByReaderRow(SqlDataReader rd)
    {
 // Starting from a new instance means a NULL column keeps the constructor default instead of null.
 // A row with NULL Top_mm gives Top_mm = 0, and a NULL ValoreCapabilityTwain gives an empty
 // string. Lookups are by column name, so the reader must expose all six names.
 FormatiFogli retItem = new FormatiFogli();
              if (rd["Descrizione"] != DBNull.Value)
                    retItem.Descrizione = System.Convert.ToString(rd["Descrizione"]);
              if (rd["Top_mm"] != DBNull.Value)
                retItem.Top_mm = System.Convert.ToDecimal(rd["Top_mm"]);
              if (rd["Left_mm"] != DBNull.Value)
                retItem.Left_mm = System.Convert.ToDecimal(rd["Left_mm"]);
              if (rd["Height_mm"] != DBNull.Value)
                retItem.Height_mm = System.Convert.ToDecimal(rd["Height_mm"]);
              if (rd["Width_mm"] != DBNull.Value)
                retItem.Width_mm = System.Convert.ToDecimal(rd["Width_mm"]);
              if (rd["ValoreCapabilityTwain"] != DBNull.Value)
                    retItem.ValoreCapabilityTwain = System.Convert.ToString(rd["ValoreCapabilityTwain"]);
      // Rows loaded from the table count as existing, so a later Save issues an UPDATE keyed on
      // Descrizione.
      retItem.IsNew = false;
   return retItem;

    }
    
	/// <summary>
    /// Estrae la collection comprensiva di tutti i record
    /// </summary>
    public static FormatiFogli_Collection GetAllCollection()
    {
     return GetByDataReader( new System.Data.SqlClient.SqlCommand( "SELECT * FROM FormatiFogli "));
    }
    
	/// <summary>
    /// Estrae la collection comprensiva di tutti i record
    /// </summary>
    public static FormatiFogli_Collection GetAllCollection_Ord( string ColsOrder )
    {
     // The ORDER BY text is concatenated rather than parameterised, which is why CheckColsOrder
     // runs on it first.
     return GetByDataReader( new System.Data.SqlClient.SqlCommand( "SELECT * FROM FormatiFogli " +
  "ORDER BY " + CheckColsOrder(ColsOrder) + " "  ));
    }
    
	/// <summary>
    /// Estrae la tabella comprensiva di tutti i record
    /// </summary>
    public static System.Data.DataTable GetAllDatatable()
    {
        // Returns the table from BranotorSql.ExecuteReader directly, without building FormatiFogli
        // objects.
        System.Data.DataTable dt = BranotorSql.ExecuteReader ("SELECT * FROM FormatiFogli" );
        return dt;
    }
    
	/// <summary>
    /// Estrae la tabella comprensiva di tutti i record
    /// </summary>
    public static System.Data.DataTable GetAllDatatable_Ord( string ColsOrder )
    {
        System.Data.DataTable dt = BranotorSql.ExecuteReader ("SELECT * FROM FormatiFogli "  +
  "ORDER BY " + CheckColsOrder(ColsOrder) + " ");
        return dt;
    }
	/// <summary>
    /// Estrae la collection da un datareader di un FormatiFogli
    /// </summary>
    public static FormatiFogli_Collection GetByDataReader(SqlCommand cmd)
        {
            // The method owns its connection: it is opened here and closed and disposed in the
            // finally block. Any Connection already set on cmd is replaced, so callers only supply
            // text and parameters.
            FormatiFogli_Collection coll = new FormatiFogli_Collection();

		    SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
            SqlDataReader reader = null;
            cmd.Connection = conn;
			conn.Open();
			bool isPrimaRiga=true;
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
						 // Only the first row is checked for a totaleRigheQuery column. If the
						 // column is missing or its value is not an int, the exception is
						 // swallowed and TotaleRighePerPaginazione stays 0.
						 coll.TotaleRighePerPaginazione = (int)reader["totaleRigheQuery"];
						}
						catch
						{}
					}

					coll.Add(GetByReaderRow(reader));
				}
            }

            catch(SqlException exc)
            {
                // Both handlers rethrow a plain Exception with the same message and keep the
                // original as InnerException.
                throw(new Exception(exc.Message,exc));
            }
            catch (Exception exc)
            {
                throw(new Exception(exc.Message,exc));
            }
            finally
            {
                // Runs on success and on failure, so the reader and connection are released even
                // when reading throws.
                if (reader != null && reader.IsClosed == false) reader.Close();
	            conn.Close();
	            conn.Dispose();
            }

            return coll;
    }

	/// <summary>
	/// Restituisce un FormatiFogli in base alla sua PK
	/// </summary>
        public static FormatiFogli GetByPk( object par_Descrizione)
        {
            // The lookup runs through FormatiFogli_Query and GetByDataReader like any other query.
            // No match returns null; if several rows match, only the first is returned.
            FormatiFogli_Query qry = new FormatiFogli_Query();
            qry.AddWhereUguale("Descrizione", par_Descrizione);

            FormatiFogli_Collection coll =  qry.GetCollection();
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
       // Each column gets one parameter named after it, and a null field is sent as DBNull. INSERT
       // and UPDATE share this set; UPDATE uses @Descrizione only in its WHERE clause.
       if ( _Descrizione == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@Descrizione",  DBNull.Value); 
		}
        else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@Descrizione",  _Descrizione); 
		}
        prm.SqlDbType=System.Data.SqlDbType.VarChar;
        cmd.Parameters.Add(prm);
       if (_Top_mm == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@Top_mm",  DBNull.Value); 
		}
        else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@Top_mm",  _Top_mm); 
		}
        // The decimal measures are declared as Float, matching the types registered for these
        // columns in FormatiFogli_Query.
        prm.SqlDbType=System.Data.SqlDbType.Float;
        cmd.Parameters.Add(prm);
       if (_Left_mm == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@Left_mm",  DBNull.Value); 
		}
        else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@Left_mm",  _Left_mm); 
		}
        prm.SqlDbType=System.Data.SqlDbType.Float;
        cmd.Parameters.Add(prm);
       if (_Height_mm == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@Height_mm",  DBNull.Value); 
		}
        else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@Height_mm",  _Height_mm); 
		}
        prm.SqlDbType=System.Data.SqlDbType.Float;
        cmd.Parameters.Add(prm);
       if (_Width_mm == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@Width_mm",  DBNull.Value); 
		}
        else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@Width_mm",  _Width_mm); 
		}
        prm.SqlDbType=System.Data.SqlDbType.Float;
        cmd.Parameters.Add(prm);
       if ( _ValoreCapabilityTwain == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@ValoreCapabilityTwain",  DBNull.Value); 
		}
        else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@ValoreCapabilityTwain",  _ValoreCapabilityTwain); 
		}
        prm.SqlDbType=System.Data.SqlDbType.VarChar;
        cmd.Parameters.Add(prm);
        }
    #endregion
  #region Gestione Istanza

        public System.Data.SqlClient.SqlCommand GetInsertCommand ()
        {
        // Verifica runs before any parameter is built, so an over-length value throws here and no
        // command is returned.
        Verifica();
        System.Data.SqlClient.SqlCommand oCmd = new System.Data.SqlClient.SqlCommand();
        AddParameters(oCmd);
        oCmd.CommandText = "INSERT INTO FormatiFogli(Descrizione, Top_mm, Left_mm, Height_mm, Width_mm, ValoreCapabilityTwain) VALUES (@Descrizione, @Top_mm, @Left_mm, @Height_mm, @Width_mm, @ValoreCapabilityTwain)";
        return oCmd;

        }

        public int Insert()
        {
          // Returns whatever BranotorSql.ExecuteNonQuery returns for the insert command.
          return BranotorSql.ExecuteNonQuery(GetInsertCommand());

        }

		

        public System.Data.SqlClient.SqlCommand GetUpdateCommand ()
        {
        Verifica();
        System.Data.SqlClient.SqlCommand oCmd = new System.Data.SqlClient.SqlCommand();
        AddParameters(oCmd);
        // Descrizione is only matched, never set, so an update cannot rename a row. Assigning a
        // new Descrizione makes the WHERE clause look for the new value, not the stored one.
        oCmd.CommandText = "UPDATE FormatiFogli SET Top_mm = @Top_mm,Left_mm = @Left_mm,Height_mm = @Height_mm,Width_mm = @Width_mm,ValoreCapabilityTwain = @ValoreCapabilityTwain WHERE Descrizione = @Descrizione";
        return oCmd;
        }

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
      if (_Descrizione == null) 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@Descrizione", DBNull.Value); 
		}
      else 
		{ 
		   prm = new System.Data.SqlClient.SqlParameter("@Descrizione", _Descrizione); 
		}
      prm.SqlDbType = System.Data.SqlDbType.VarChar;
      oCmd.Parameters.Add(prm);
      oCmd.CommandText = "DELETE FormatiFogli WHERE Descrizione = @Descrizione";      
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
      // The value returned by Insert or Update is discarded; call them directly when that value is
      // needed.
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
      // Builds the same command Save would run but does not execute it, leaving execution to the
      // caller.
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
// Null and empty strings skip the check. A 31-character Descrizione throws, while a 30-character
// one passes.
if (!string.IsNullOrEmpty(_Descrizione)) if (_Descrizione.Length>30) throw new Exception ("Campo Descrizione: la lunghezza eccede i 30 caratteri consentiti");
if (!string.IsNullOrEmpty(_ValoreCapabilityTwain)) if (_ValoreCapabilityTwain.Length>30) throw new Exception ("Campo ValoreCapabilityTwain: la lunghezza eccede i 30 caratteri consentiti");
        }

	

        #endregion
	/// <summary>
    /// ritorna la classe con i nomi dei campi
    /// </summary>
   public struct Columns
        {
			/// <summary>
			/// These constants equal the column names used in the SQL strings and reader lookups
			/// above, so a column rename must change both.
			/// </summary>
			public const string Descrizione = "Descrizione";

			public const string Top_mm = "Top_mm";

			public const string Left_mm = "Left_mm";

			public const string Height_mm = "Height_mm";

			public const string Width_mm = "Width_mm";

			public const string ValoreCapabilityTwain = "ValoreCapabilityTwain";

	  }
    }
}
