/*
 * Maps one row of the Acquisizione_ValoriCorrenti table, keyed by CodiceProfilo plus Utente, to an
 * object with nullable fields, and builds the SQL to read, insert, update and delete it. Reads go
 * through GetByDataReader, which opens its own connection, turns each reader row into an object
 * via GetByReaderRow and marks it IsNew = false. Objects made by the constructor start with IsNew
 * = true and non-null defaults for every non-key field. Writes bind fields through AddParameters
 * after Verifica has checked string lengths, and Save and GetSaveCommand choose insert or update
 * from IsNew.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
namespace DB
{
	public class Acquisizione_ValoriCorrenti : EntityGeneric
	{		
		// membri interni che rappresentano i valori che possono avere i campi
		// della tabella
		private System.Nullable<System.Int16> _CodiceProfilo;
		private String _Utente;
		private System.Nullable<System.Int16> _TipoAcquisizione;
		private System.Nullable<System.Int16> _Alimentazione;
		private System.Nullable<System.Int16> _TipoImmagine;
		private System.Nullable<System.Int32> _Luminosita;
		private System.Nullable<System.Int32> _Contrasto;
		private System.Nullable<System.Int16> _Risoluzione;
		private String _FormatoPagina;
		private String _Deskew;
		private String _Duplex;
		private String _EliminaPagineBianche;
		
		/// <summary>
		/// True for objects built by the constructor and false once loaded by GetByReaderRow; Save
		/// and GetSaveCommand branch on it, and nothing in this class sets it to false after an
		/// Insert.
		/// </summary>
		private bool _IsNew;


		#region inizializzazioni to campi che hanno valore di default = NULL
		
		/// <summary>
		/// Plain accessors with no checks; string lengths are validated only later, by Verifica,
		/// when an insert or update command is built.
		/// </summary>
		public System.Nullable<System.Int16> CodiceProfilo 
		{
			get {return  _CodiceProfilo; }
			set	{ _CodiceProfilo = value;}
			}
		
		public String Utente 
		{
			get {return  _Utente; }
			set	{ _Utente = value;}
			}
		
		public System.Nullable<System.Int16> TipoAcquisizione 
		{
			get {return  _TipoAcquisizione; }
			set	{ _TipoAcquisizione = value;}
			}
		
		public System.Nullable<System.Int16> Alimentazione 
		{
			get {return  _Alimentazione; }
			set	{ _Alimentazione = value;}
			}
		
		public System.Nullable<System.Int16> TipoImmagine 
		{
			get {return  _TipoImmagine; }
			set	{ _TipoImmagine = value;}
			}
		
		public System.Nullable<System.Int32> Luminosita 
		{
			get {return  _Luminosita; }
			set	{ _Luminosita = value;}
			}
		
		public System.Nullable<System.Int32> Contrasto 
		{
			get {return  _Contrasto; }
			set	{ _Contrasto = value;}
			}
		
		public System.Nullable<System.Int16> Risoluzione 
		{
			get {return  _Risoluzione; }
			set	{ _Risoluzione = value;}
			}
		
		public String FormatoPagina 
		{
			get {return  _FormatoPagina; }
			set	{ _FormatoPagina = value;}
			}
		
		public String Deskew 
		{
			get {return  _Deskew; }
			set	{ _Deskew = value;}
			}
		
		public String Duplex 
		{
			get {return  _Duplex; }
			set	{ _Duplex = value;}
			}
		
		public String EliminaPagineBianche 
		{
			get {return  _EliminaPagineBianche; }
			set	{ _EliminaPagineBianche = value;}
			}
		
		#endregion
		
		

		#region proprietà readonly nonnull
		// proprietà readonly nonnull
		public System.Int16 NN_CodiceProfilo 
		{
			// Convert.ToInt16 receives the nullable boxed as object, so a null field gives 0
			// instead of an exception; e.g. CodiceProfilo null gives NN_CodiceProfilo 0, and 3
			// gives 3. The other NN_ properties below follow the same pattern.
			get { try { return  System.Convert.ToInt16(_CodiceProfilo) ; } catch { return 0; } }			
		}
		// proprietà readonly nonnull
		public System.Int16 NN_TipoAcquisizione 
		{
			get { try { return  System.Convert.ToInt16(_TipoAcquisizione) ; } catch { return 0; } }			
		}
		// proprietà readonly nonnull
		public System.Int16 NN_Alimentazione 
		{
			get { try { return  System.Convert.ToInt16(_Alimentazione) ; } catch { return 0; } }			
		}
		// proprietà readonly nonnull
		public System.Int16 NN_TipoImmagine 
		{
			get { try { return  System.Convert.ToInt16(_TipoImmagine) ; } catch { return 0; } }			
		}
		// proprietà readonly nonnull
		public System.Int32 NN_Luminosita 
		{
			get { try { return  System.Convert.ToInt32(_Luminosita) ; } catch { return 0; } }			
		}
		// proprietà readonly nonnull
		public System.Int32 NN_Contrasto 
		{
			get { try { return  System.Convert.ToInt32(_Contrasto) ; } catch { return 0; } }			
		}
		// proprietà readonly nonnull
		public System.Int16 NN_Risoluzione 
		{
			get { try { return  System.Convert.ToInt16(_Risoluzione) ; } catch { return 0; } }			
		}
		#endregion
		
		/// <summary>
		/// Settable from outside, so a caller can force the update path on an object built by hand
		/// with the key of an existing row.
		/// </summary>
		public bool IsNew 
		{ 
			get { return _IsNew; }
			set { _IsNew = value; }
		}
			
        /// <summary>
        /// Leaves the key fields CodiceProfilo and Utente null and gives every other field a
        /// non-null default, so a fresh object inserted without further setup writes 0 for the four
        /// smallint settings and two int settings, 200 for Risoluzione, A4 for FormatoPagina and S,
        /// N, S for the three one-character flags.
        /// </summary>
        public Acquisizione_ValoriCorrenti()
        {
            _IsNew = true;
            _TipoAcquisizione = 0;
            _Alimentazione = 0;
            _TipoImmagine = 0;
            _Luminosita = 0;
            _Contrasto = 0;
            _Risoluzione = 200;
            _FormatoPagina = "A4";
            _Deskew = "S";
            _Duplex = "N";
            _EliminaPagineBianche = "S";

        }
		
		/// <summary>
		/// Starts from the constructor's defaults and overwrites only non-DBNull columns, so a NULL
		/// in the table does not come back as null: a row with Risoluzione NULL yields 200, and one
		/// with Deskew NULL yields S. The key columns have no default and stay null. Every listed
		/// column must exist in the reader, or the indexer throws.
		/// </summary>
		private static Acquisizione_ValoriCorrenti GetByReaderRow(System.Data.SqlClient.SqlDataReader rd)
		{
			Acquisizione_ValoriCorrenti obj = new Acquisizione_ValoriCorrenti();
			if (rd["CodiceProfilo"] != System.DBNull.Value) obj.CodiceProfilo = System.Convert.ToInt16(rd["CodiceProfilo"]);
			if (rd["Utente"] != System.DBNull.Value) obj.Utente = System.Convert.ToString(rd["Utente"]);
			if (rd["TipoAcquisizione"] != System.DBNull.Value) obj.TipoAcquisizione = System.Convert.ToInt16(rd["TipoAcquisizione"]);
			if (rd["Alimentazione"] != System.DBNull.Value) obj.Alimentazione = System.Convert.ToInt16(rd["Alimentazione"]);
			if (rd["TipoImmagine"] != System.DBNull.Value) obj.TipoImmagine = System.Convert.ToInt16(rd["TipoImmagine"]);
			if (rd["Luminosita"] != System.DBNull.Value) obj.Luminosita = System.Convert.ToInt32(rd["Luminosita"]);
			if (rd["Contrasto"] != System.DBNull.Value) obj.Contrasto = System.Convert.ToInt32(rd["Contrasto"]);
			if (rd["Risoluzione"] != System.DBNull.Value) obj.Risoluzione = System.Convert.ToInt16(rd["Risoluzione"]);
			if (rd["FormatoPagina"] != System.DBNull.Value) obj.FormatoPagina = System.Convert.ToString(rd["FormatoPagina"]);
			if (rd["Deskew"] != System.DBNull.Value) obj.Deskew = System.Convert.ToString(rd["Deskew"]);
			if (rd["Duplex"] != System.DBNull.Value) obj.Duplex = System.Convert.ToString(rd["Duplex"]);
			if (rd["EliminaPagineBianche"] != System.DBNull.Value) obj.EliminaPagineBianche = System.Convert.ToString(rd["EliminaPagineBianche"]);
			// Marks the object as an existing row so that Save and GetSaveCommand take the update
			// path.
			obj.IsNew = false;
			return obj;
		}
		
		/// <summary>
		/// Column names of the table, matching the names used in the SQL text and reader lookups of
		/// this class.
		/// </summary>
		public struct Columns
		{
			public const String CodiceProfilo = "CodiceProfilo";
			public const String Utente = "Utente";
			public const String TipoAcquisizione = "TipoAcquisizione";
			public const String Alimentazione = "Alimentazione";
			public const String TipoImmagine = "TipoImmagine";
			public const String Luminosita = "Luminosita";
			public const String Contrasto = "Contrasto";
			public const String Risoluzione = "Risoluzione";
			public const String FormatoPagina = "FormatoPagina";
			public const String Deskew = "Deskew";
			public const String Duplex = "Duplex";
			public const String EliminaPagineBianche = "EliminaPagineBianche";
		}

#region metodi statici
		// ammette solo nomi di colonna separati da virgola, con ASC/DESC facoltativo
		private static string VerificaOrdinamento(string ColsOrder)
		{
			// Accepts one or more comma-separated names made of word characters, brackets and
			// dots, each optionally followed by ASC or DESC in any case. For example, "Utente
			// DESC, CodiceProfilo" passes, while null, an empty string or "Utente; DELETE" throws
			// ArgumentException. Only text matching this pattern is concatenated into ORDER BY.
			if (ColsOrder == null || !Regex.IsMatch(ColsOrder, @"^\s*[\w\[\]\.]+(\s+(ASC|DESC))?\s*(,\s*[\w\[\]\.]+(\s+(ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			return ColsOrder;
		}

		public static Acquisizione_ValoriCorrenti_Collection GetAllCollection()
		{
			// A plain SELECT of the table with no totaleRigheQuery column leaves the collection's
			// TotaleRighePerPaginazione at 0.
			return GetByDataReader(new SqlCommand("SELECT * FROM Acquisizione_ValoriCorrenti "));
		}
		
		public static Acquisizione_ValoriCorrenti_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The sort string is validated before concatenation; a null ColsOrder throws instead
			// of producing an ORDER BY with no columns.
			return GetByDataReader(new SqlCommand("SELECT * FROM Acquisizione_ValoriCorrenti ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}
		
		public static DataTable GetAllDatatable()
		{
			// Returns raw rows as a DataTable through BranotorSql without passing them through
			// GetByReaderRow, so NULL columns are not replaced by the constructor's defaults.
			return BranotorSql.ExecuteReader("SELECT * FROM Acquisizione_ValoriCorrenti");
		}
		
		public static DataTable GetAllDatatable_Ord(string  ColsOrder)
		{
			return BranotorSql.ExecuteReader("SELECT * FROM Acquisizione_ValoriCorrenti ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}

		/// <summary>
		/// Takes a command without a connection and attaches a new one built from
		/// BranotorSql.ConnectionString. Once the connection is open, the finally block closes the
		/// reader and connection whether reading succeeds or throws. Each row becomes an object
		/// through GetByReaderRow in reader order; an empty result gives an empty collection, not
		/// null.
		/// </summary>
		public static Acquisizione_ValoriCorrenti_Collection GetByDataReader(SqlCommand cmd)
		{
			Acquisizione_ValoriCorrenti_Collection Coll = new Acquisizione_ValoriCorrenti_Collection();
	    	SqlDataReader rd = null;
	    	SqlConnection gencon = new SqlConnection(BranotorSql.ConnectionString);
	    	cmd.Connection = gencon;
	    	gencon.Open();

			// Ensures the totaleRigheQuery lookup happens once, on the first row, and not on every
			// row.
			bool LeggiTotReg=true;
		    try
			{
				  rd = cmd.ExecuteReader();
				  while (rd.Read())
				  {
				  	if(LeggiTotReg)
				  	{
				  		LeggiTotReg=false;
				  		// If the result has no totaleRigheQuery column, or its value is DBNull or
				  		// not a boxed int, the exception is swallowed and
				  		// TotaleRighePerPaginazione keeps its default of 0.
				  		try
						{
				  				Coll.TotaleRighePerPaginazione=(int)rd["totaleRigheQuery"];
				  		}
						catch
						{
						}
				  	}

				 	Acquisizione_ValoriCorrenti obj = GetByReaderRow(rd);
					Coll.Add(obj);
				  }
				}
				catch (SqlException e)
				{
				   // Both handlers rethrow a plain Exception with the same message and the
				   // original as InnerException, so callers catch System.Exception, not
				   // SqlException.
				   throw new Exception(e.Message, e);
				}
				catch (Exception e)
				{
				   throw new Exception(e.Message, e);
				}
				finally
		   		{
		   			if (rd != null && !rd.IsClosed)
		   				rd.Close();
		   			gencon.Close();
		   			gencon.Dispose();
		   		}
		   		
		   		return Coll;
		}

		/// <summary>
		/// Passes both key values unchanged as equality filters to the Query class and returns the
		/// first row of the result, or null when nothing matches.
		/// </summary>
		public static Acquisizione_ValoriCorrenti GetByPk(object par_CodiceProfilo, object par_Utente)
		{
  			Acquisizione_ValoriCorrenti_Query whr = new Acquisizione_ValoriCorrenti_Query();
			whr.AddWhereUguale ( "CodiceProfilo" , par_CodiceProfilo );
			whr.AddWhereUguale ( "Utente" , par_Utente );
			
			Acquisizione_ValoriCorrenti_Collection Coll = whr.GetCollection();
			if (Coll.Count > 0) return Coll[0];
			
			return null;
		}
#endregion


        /// <summary>
        /// Binds all twelve fields as named parameters with an explicit SqlDbType, sending
        /// DBNull.Value for null fields so the column is written as NULL. Insert and update both
        /// use it, and the update text uses the two key parameters only in its WHERE clause.
        /// Parameter names must match the @ names in the command texts below.
        /// </summary>
        private void AddParameters(SqlCommand cmd)
        {
	        
        	// CREO I PARAMETRI PER LA QUERY (AggiungScript)
        	SqlParameter par_CodiceProfilo;
        	if(_CodiceProfilo != null)
        	{ 	
        	    par_CodiceProfilo = new SqlParameter("@CodiceProfilo", _CodiceProfilo);
        	}
        	else
        	{par_CodiceProfilo = new SqlParameter("@CodiceProfilo", DBNull.Value);}
        	
        	// The type is set after construction, so both a real value and DBNull go out as
        	// smallint instead of a type inferred from the value.
        	par_CodiceProfilo.SqlDbType = SqlDbType.SmallInt;
        	cmd.Parameters.Add(par_CodiceProfilo);
        	
        	SqlParameter par_Utente;
        	if(_Utente!=null)
        	{	
        		par_Utente = new SqlParameter("@Utente", _Utente);
        	}
        	else
        	{par_Utente = new SqlParameter("@Utente", DBNull.Value);}
        	
        	par_Utente.SqlDbType = SqlDbType.VarChar;
        	cmd.Parameters.Add(par_Utente);
        	
        	SqlParameter par_TipoAcquisizione;
        	if(_TipoAcquisizione != null)
        	{ 	
        	    par_TipoAcquisizione = new SqlParameter("@TipoAcquisizione", _TipoAcquisizione);
        	}
        	else
        	{par_TipoAcquisizione = new SqlParameter("@TipoAcquisizione", DBNull.Value);}
        	
        	par_TipoAcquisizione.SqlDbType = SqlDbType.SmallInt;
        	cmd.Parameters.Add(par_TipoAcquisizione);
        	
        	SqlParameter par_Alimentazione;
        	if(_Alimentazione != null)
        	{ 	
        	    par_Alimentazione = new SqlParameter("@Alimentazione", _Alimentazione);
        	}
        	else
        	{par_Alimentazione = new SqlParameter("@Alimentazione", DBNull.Value);}
        	
        	par_Alimentazione.SqlDbType = SqlDbType.SmallInt;
        	cmd.Parameters.Add(par_Alimentazione);
        	
        	SqlParameter par_TipoImmagine;
        	if(_TipoImmagine != null)
        	{ 	
        	    par_TipoImmagine = new SqlParameter("@TipoImmagine", _TipoImmagine);
        	}
        	else
        	{par_TipoImmagine = new SqlParameter("@TipoImmagine", DBNull.Value);}
        	
        	par_TipoImmagine.SqlDbType = SqlDbType.SmallInt;
        	cmd.Parameters.Add(par_TipoImmagine);
        	
        	SqlParameter par_Luminosita;
        	if(_Luminosita != null)
        	{ 	
        	    par_Luminosita = new SqlParameter("@Luminosita", _Luminosita);
        	}
        	else
        	{par_Luminosita = new SqlParameter("@Luminosita", DBNull.Value);}
        	
        	par_Luminosita.SqlDbType = SqlDbType.Int;
        	cmd.Parameters.Add(par_Luminosita);
        	
        	SqlParameter par_Contrasto;
        	if(_Contrasto != null)
        	{ 	
        	    par_Contrasto = new SqlParameter("@Contrasto", _Contrasto);
        	}
        	else
        	{par_Contrasto = new SqlParameter("@Contrasto", DBNull.Value);}
        	
        	par_Contrasto.SqlDbType = SqlDbType.Int;
        	cmd.Parameters.Add(par_Contrasto);
        	
        	SqlParameter par_Risoluzione;
        	if(_Risoluzione != null)
        	{ 	
        	    par_Risoluzione = new SqlParameter("@Risoluzione", _Risoluzione);
        	}
        	else
        	{par_Risoluzione = new SqlParameter("@Risoluzione", DBNull.Value);}
        	
        	par_Risoluzione.SqlDbType = SqlDbType.SmallInt;
        	cmd.Parameters.Add(par_Risoluzione);
        	
        	SqlParameter par_FormatoPagina;
        	if(_FormatoPagina!=null)
        	{ 	
        	    par_FormatoPagina = new SqlParameter("@FormatoPagina", _FormatoPagina);
        	}
        	else
        	{par_FormatoPagina = new SqlParameter("@FormatoPagina", DBNull.Value);}
        	
        	par_FormatoPagina.SqlDbType = SqlDbType.VarChar;
        	cmd.Parameters.Add(par_FormatoPagina);
        	
        	SqlParameter par_Deskew;
        	if(_Deskew!=null)
        	{ 	
        	    par_Deskew = new SqlParameter("@Deskew", _Deskew);
        	}
        	else
        	{par_Deskew = new SqlParameter("@Deskew", DBNull.Value);}
        	
        	par_Deskew.SqlDbType = SqlDbType.VarChar;
        	cmd.Parameters.Add(par_Deskew);
        	
        	SqlParameter par_Duplex;
        	if(_Duplex!=null)
        	{ 	
        	    par_Duplex = new SqlParameter("@Duplex", _Duplex);
        	}
        	else
        	{par_Duplex = new SqlParameter("@Duplex", DBNull.Value);}
        	
        	par_Duplex.SqlDbType = SqlDbType.VarChar;
        	cmd.Parameters.Add(par_Duplex);
        	
        	SqlParameter par_EliminaPagineBianche;
        	if(_EliminaPagineBianche!=null)
        	{ 	
        	    par_EliminaPagineBianche = new SqlParameter("@EliminaPagineBianche", _EliminaPagineBianche);
        	}
        	else
        	{par_EliminaPagineBianche = new SqlParameter("@EliminaPagineBianche", DBNull.Value);}
        	
        	par_EliminaPagineBianche.SqlDbType = SqlDbType.VarChar;
        	cmd.Parameters.Add(par_EliminaPagineBianche);
        }

		public SqlCommand GetInsertCommand()
		{
		// Length checks run before any parameter is bound, so an over-long string throws here and
		// no command is returned.
		Verifica();
			SqlCommand cmd = new SqlCommand();

	        AddParameters(cmd);

	        // IMPOSTO IL TESTO DELLA CMD
	        cmd.CommandText = "INSERT INTO Acquisizione_ValoriCorrenti(CodiceProfilo, Utente, TipoAcquisizione, Alimentazione, TipoImmagine, Luminosita, Contrasto, Risoluzione, FormatoPagina, Deskew, Duplex, EliminaPagineBianche) VALUES (@CodiceProfilo, @Utente, @TipoAcquisizione, @Alimentazione, @TipoImmagine, @Luminosita, @Contrasto, @Risoluzione, @FormatoPagina, @Deskew, @Duplex, @EliminaPagineBianche)";

            // Returned without a connection: Insert hands it to BranotorSql.ExecuteNonQuery, and
            // GetSaveCommand hands it to the caller.
            return cmd;
		}

		/// <summary>
		/// Runs the insert immediately and returns BranotorSql.ExecuteNonQuery's result; IsNew
		/// stays true afterwards.
		/// </summary>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}

		public SqlCommand GetUpdateCommand()
		{
			Verifica();
		    SqlCommand cmd = new SqlCommand();

	        // The SET list covers only the ten non-key columns, so an update cannot change
	        // CodiceProfilo or Utente. Those two values select the row, and if no row has them
	        // nothing is written.
	        AddParameters(cmd);
	        
	        // aggiungo la clausola WHERE per aggiungere la condizione di aggiornare solo il record con chiave corrispondente
	        
	        cmd.CommandText =	"UPDATE Acquisizione_ValoriCorrenti SET " +
	                            	"TipoAcquisizione = @TipoAcquisizione," + 	"Alimentazione = @Alimentazione," + 	"TipoImmagine = @TipoImmagine," + 	"Luminosita = @Luminosita," + 	"Contrasto = @Contrasto," + 	"Risoluzione = @Risoluzione," + 	"FormatoPagina = @FormatoPagina," + 	"Deskew = @Deskew," + 	"Duplex = @Duplex," + 	"EliminaPagineBianche = @EliminaPagineBianche " + 
                                "WHERE CodiceProfilo = @CodiceProfilo AND Utente = @Utente" ;

            return cmd;
		}

		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}

		/// <summary>
		/// Binds only the two key fields and does not call Verifica, so a delete still builds when
		/// other fields exceed their length limits. With a null key the parameter is DBNull, and
		/// under the default ANSI_NULLS setting the equality matches no row.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
		    SqlCommand cmd = new SqlCommand();

		    SqlParameter par_CodiceProfilo;
        	if(_CodiceProfilo != null)
        	{ 	
        	    par_CodiceProfilo = new SqlParameter("@CodiceProfilo", _CodiceProfilo);
        	}
        	else
        	{par_CodiceProfilo = new SqlParameter("@CodiceProfilo", DBNull.Value);}
        	
        	par_CodiceProfilo.SqlDbType = SqlDbType.SmallInt;
        	cmd.Parameters.Add(par_CodiceProfilo);
        	
        	SqlParameter par_Utente;
        	if(_Utente!=null)
        	{	
        		par_Utente = new SqlParameter("@Utente", _Utente);
        	}
        	else
        	{par_Utente = new SqlParameter("@Utente", DBNull.Value);}
        	
        	par_Utente.SqlDbType = SqlDbType.VarChar;
        	cmd.Parameters.Add(par_Utente);
        	
		    cmd.CommandText = "DELETE Acquisizione_ValoriCorrenti " + 
                                "WHERE CodiceProfilo = @CodiceProfilo AND Utente = @Utente" ;

		    return cmd;
		}

		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}

		/// <summary>
		/// IsNew is not changed here, so a new object keeps taking the insert path on later calls
		/// until IsNew is set to false.
		/// </summary>
		public void Save()
		{
			if(IsNew)
				this.Insert();
			else
				this.Update();
		}

		/// <summary>
		/// Same branch as Save, but returns the command without running it, so the caller can run
		/// it on its own connection or transaction.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if(IsNew)
				return this.GetInsertCommand();
			else
				return this.GetUpdateCommand();
		}
		
		
		/// <summary>
		/// Limits are 50 characters for Utente, 30 for FormatoPagina and 1 for each flag, and a
		/// null or empty string passes. For example, Duplex "SI" throws a plain System.Exception,
		/// while "S" or "" passes. Numeric fields are not range-checked.
		/// </summary>
		private void Verifica()
		{
		    if( !string.IsNullOrEmpty(_Utente) && _Utente.Length > 50)
		    {
		    	throw new System.Exception("Campo Utente: la lunghezza eccede i 50 caratteri consentiti");
		    }

		    if( !string.IsNullOrEmpty(_FormatoPagina) && _FormatoPagina.Length > 30)
		    {
		    	throw new System.Exception("Campo FormatoPagina: la lunghezza eccede i 30 caratteri consentiti");
		    }

		    if( !string.IsNullOrEmpty(_Deskew) && _Deskew.Length > 1)
		    {
		    	throw new System.Exception("Campo Deskew: la lunghezza eccede i 1 caratteri consentiti");
		    }

		    if( !string.IsNullOrEmpty(_Duplex) && _Duplex.Length > 1)
		    {
		    	throw new System.Exception("Campo Duplex: la lunghezza eccede i 1 caratteri consentiti");
		    }

		    if( !string.IsNullOrEmpty(_EliminaPagineBianche) && _EliminaPagineBianche.Length > 1)
		    {
		    	throw new System.Exception("Campo EliminaPagineBianche: la lunghezza eccede i 1 caratteri consentiti");
		    }

		}
		
		#region aggiunta manuale
		/// <summary>
		/// Unlike GetDeleteCommand, this filters on Utente alone, so it removes that user's rows
		/// for every CodiceProfilo. It also does not call Verifica, and a null Utente matches no
		/// row under the default ANSI_NULLS setting.
		/// </summary>
		public SqlCommand GetDeleteCommandByUtente()
		{
		    SqlCommand cmd = new SqlCommand();

		    SqlParameter par_Utente;
        	if(_Utente!=null)
        	{	
        		par_Utente = new SqlParameter("@Utente", _Utente);
        	}
        	else
        	{par_Utente = new SqlParameter("@Utente", DBNull.Value);}
        	
        	par_Utente.SqlDbType = SqlDbType.VarChar;
        	cmd.Parameters.Add(par_Utente);
        	
		    cmd.CommandText = "DELETE Acquisizione_ValoriCorrenti WHERE Utente = @Utente" ;

		    return cmd;
		}

		/// <summary>
		/// Runs the command immediately; the object's other fields, CodiceProfilo included, play no
		/// part.
		/// </summary>
		public int DeleteByUtente()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommandByUtente());
		}
		#endregion

	}
}
