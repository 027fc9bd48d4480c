/*
 * Maps rows of the Acquisizione_ValoriDefault table to objects and writes them back with
 * parameterized SQL. Reads go through GetByDataReader, which opens its own connection, turns each
 * row into an object with GetByReaderRow and collects them; GetByPk and the Query class reach rows
 * the same way. Writes build commands whose parameters come from AddParameters, after Verifica has
 * checked string lengths. Save and GetSaveCommand pick INSERT or UPDATE from IsNew, which the
 * constructor sets true and row mapping sets false. Ordered reads check the ORDER BY text against
 * the Columns names before joining it into the SQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
	/// <summary>
	/// Declares no fields or logic; its constructor does nothing.
	/// </summary>
	public class Acquisizione_ValoriDefault_Validation
	{
		public Acquisizione_ValoriDefault_Validation()
		{
		}
	}

	public class Acquisizione_ValoriDefault : EntityGeneric
	{
		#region Definizioni
		
		
		/// <summary>
		/// Together with _Utente this forms the key: UPDATE and DELETE match rows on both, and
		/// GetByPk filters on both. Neither gets a value in the constructor, so both start null.
		/// </summary>
		private short? _CodiceProfilo;
		
		private string _Utente;
		
		private short? _TipoAcquisizione;
		
		private short? _Alimentazione;
		
		private short? _TipoImmagine;
		
		private int? _Luminosita;
		
		private int? _Contrasto;
		
		private short? _Risoluzione;
		
		private string _FormatoPagina;
		
		/// <summary>
		/// These three single-letter flag fields get "S" or "N" in the constructor, and Verifica
		/// rejects any value longer than one character.
		/// </summary>
		private string _Deskew;
		
		private string _Duplex;
		
		private string _EliminaPagineBianche;

		
		#endregion
		#region Properties
	
		public short? CodiceProfilo
		{
			get
			{ return _CodiceProfilo;  }
			set
			{  _CodiceProfilo = value;   }
		}
		
		public string Utente
		{
			get
			{ return _Utente;  }
			set
			{  _Utente = value;   }
		}
		
		public short? TipoAcquisizione
		{
			get
			{ return _TipoAcquisizione;  }
			set
			{  _TipoAcquisizione = value;   }
		}
		
		public short? Alimentazione
		{
			get
			{ return _Alimentazione;  }
			set
			{  _Alimentazione = value;   }
		}
		
		public short? TipoImmagine
		{
			get
			{ return _TipoImmagine;  }
			set
			{  _TipoImmagine = value;   }
		}
		
		public int? Luminosita
		{
			get
			{ return _Luminosita;  }
			set
			{  _Luminosita = value;   }
		}
		
		public int? Contrasto
		{
			get
			{ return _Contrasto;  }
			set
			{  _Contrasto = value;   }
		}
		
		public short? Risoluzione
		{
			get
			{ return _Risoluzione;  }
			set
			{  _Risoluzione = value;   }
		}
		
		public string FormatoPagina
		{
			get
			{ return _FormatoPagina;  }
			set
			{  _FormatoPagina = value;   }
		}
		
		public string Deskew
		{
			get
			{ return _Deskew;  }
			set
			{  _Deskew = value;   }
		}
		
		public string Duplex
		{
			get
			{ return _Duplex;  }
			set
			{  _Duplex = value;   }
		}
		
		public string EliminaPagineBianche
		{
			get
			{ return _EliminaPagineBianche;  }
			set
			{  _EliminaPagineBianche = value;   }
		}
		#region NotNullable Properties
		
		/// <summary>
		/// Convert.ToInt16 receives the nullable value boxed as object, so a null field yields 0
		/// instead of throwing; for example a null _CodiceProfilo gives 0 and 5 gives 5. The other
		/// NN_ properties follow the same pattern for their own fields.
		/// </summary>
		public short NN_CodiceProfilo
		{
			get
			{ try
			{ return Convert.ToInt16(_CodiceProfilo); }
				catch{ return 0; }
				
			 }
		}
		
		public short NN_TipoAcquisizione
		{
			get
			{ try
			{ return Convert.ToInt16(_TipoAcquisizione); }
				catch{ return 0; }
				
			 }
		}
		
		public short NN_Alimentazione
		{
			get
			{ try
			{ return Convert.ToInt16(_Alimentazione); }
				catch{ return 0; }
				
			 }
		}
		
		public short NN_TipoImmagine
		{
			get
			{ try
			{ return Convert.ToInt16(_TipoImmagine); }
				catch{ return 0; }
				
			 }
		}
		
		public int NN_Luminosita
		{
			get
			{ try
			{ return Convert.ToInt32(_Luminosita); }
				catch{ return 0; }
				
			 }
		}
		
		public int NN_Contrasto
		{
			get
			{ try
			{ return Convert.ToInt32(_Contrasto); }
				catch{ return 0; }
				
			 }
		}
		
		public short NN_Risoluzione
		{
			get
			{ try
			{ return Convert.ToInt16(_Risoluzione); }
				catch{ return 0; }
				
			 }
		}


		
		#endregion

		#endregion
		#region class properties
		
		/// <summary>
		/// True for objects built by the constructor, false for those filled from a data row; Save
		/// and GetSaveCommand use it to choose between INSERT and UPDATE.
		/// </summary>
		private bool _IsNew;
		public bool IsNew
		{
			get{ return _IsNew; }
			set{  _IsNew = value; }
		}
		#endregion
		#region class methods
		
		public Acquisizione_ValoriDefault()
		{
			/********************************
			 * INIZIALIZZAZIONE PARAMETRI
			 * ******************************/
_IsNew = true;
// Every non-key field gets a default here. Because GetByReaderRow starts from this constructor and
// skips DBNull columns, a NULL column in the database reads back as this default: a NULL
// Risoluzione becomes 200 and a NULL Duplex becomes "N".
_TipoAcquisizione=(short?)0;
_Alimentazione=(short?)0;
_TipoImmagine=(short?)0;
_Luminosita=(int?)0;
_Contrasto=(int?)0;
_Risoluzione=(short?)200;
_FormatoPagina=@"A4";
_Deskew=@"S";
_Duplex=@"N";
_EliminaPagineBianche=@"S";}

		/// <summary>
		/// Expects the reader to be on a row that contains every listed column; a missing column
		/// makes the indexer throw. Each non-NULL value is converted to the property's type, and
		/// Convert.ToInt16 throws on values outside the short range.
		/// </summary>
		private static Acquisizione_ValoriDefault GetByReaderRow(SqlDataReader rd)
		{
			Acquisizione_ValoriDefault obj = new Acquisizione_ValoriDefault();
				if(rd["CodiceProfilo"]!=DBNull.Value)obj.CodiceProfilo=Convert.ToInt16(rd["CodiceProfilo"]);
				if(rd["Utente"]!=DBNull.Value)obj.Utente=Convert.ToString(rd["Utente"]);
				if(rd["TipoAcquisizione"]!=DBNull.Value)obj.TipoAcquisizione=Convert.ToInt16(rd["TipoAcquisizione"]);
				if(rd["Alimentazione"]!=DBNull.Value)obj.Alimentazione=Convert.ToInt16(rd["Alimentazione"]);
				if(rd["TipoImmagine"]!=DBNull.Value)obj.TipoImmagine=Convert.ToInt16(rd["TipoImmagine"]);
				if(rd["Luminosita"]!=DBNull.Value)obj.Luminosita=Convert.ToInt32(rd["Luminosita"]);
				if(rd["Contrasto"]!=DBNull.Value)obj.Contrasto=Convert.ToInt32(rd["Contrasto"]);
				if(rd["Risoluzione"]!=DBNull.Value)obj.Risoluzione=Convert.ToInt16(rd["Risoluzione"]);
				if(rd["FormatoPagina"]!=DBNull.Value)obj.FormatoPagina=Convert.ToString(rd["FormatoPagina"]);
				if(rd["Deskew"]!=DBNull.Value)obj.Deskew=Convert.ToString(rd["Deskew"]);
				if(rd["Duplex"]!=DBNull.Value)obj.Duplex=Convert.ToString(rd["Duplex"]);
				if(rd["EliminaPagineBianche"]!=DBNull.Value)obj.EliminaPagineBianche=Convert.ToString(rd["EliminaPagineBianche"]);
			// Marks the object as already stored so a later Save issues an UPDATE.
			obj.IsNew=false;
			return obj;
		}

		public static Acquisizione_ValoriDefault_Collection GetAllCollection()
		{
			// The command needs no connection or parameters, because GetByDataReader attaches its
			// own connection.
			return GetByDataReader(new SqlCommand("SELECT * FROM Acquisizione_ValoriDefault " ));

		}

		public static Acquisizione_ValoriDefault_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// This check must run before the concatenation below, because ColsOrder becomes part
			// of the SQL text exactly as passed.
			VerificaOrdinamento(ColsOrder);
			return GetByDataReader(new SqlCommand("SELECT * FROM Acquisizione_ValoriDefault ORDER BY " + ColsOrder + " " ));
		}

		public static DataTable GetAllDatatable()
		{
			// Returns the DataTable that BranotorSql.ExecuteReader builds from the query, instead
			// of typed objects.
			return BranotorSql.ExecuteReader("SELECT * FROM Acquisizione_ValoriDefault");
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			VerificaOrdinamento(ColsOrder);
			return BranotorSql.ExecuteReader("SELECT * FROM Acquisizione_ValoriDefault ORDER BY " + ColsOrder + " " );
		}

		/// <summary>
		/// Accepts a comma-separated list in which each part is a Columns name, optionally in
		/// square brackets and compared case-insensitively, optionally followed by ASC or DESC;
		/// anything else throws ArgumentException. Example: "Utente desc, [Risoluzione]" passes,
		/// while "Utente DESC," fails because the empty part after the comma has no tokens, and
		/// null or "" fail the same way.
		/// </summary>
		private static void VerificaOrdinamento(string ColsOrder)
		{
			string[] colonne = { Columns.CodiceProfilo, Columns.Utente, Columns.TipoAcquisizione, Columns.Alimentazione, Columns.TipoImmagine, Columns.Luminosita, Columns.Contrasto, Columns.Risoluzione, Columns.FormatoPagina, Columns.Deskew, Columns.Duplex, Columns.EliminaPagineBianche };
			foreach (string parte in (ColsOrder ?? "").Split(','))
			{
				// A null separator array splits on whitespace, and RemoveEmptyEntries drops the
				// spaces left around the commas.
				string[] token = parte.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				bool valido = token.Length >= 1 && token.Length <= 2 && Array.Exists(colonne, c => string.Equals(c, token[0].Trim('[', ']'), StringComparison.OrdinalIgnoreCase));
				if (valido && token.Length == 2) valido = string.Equals(token[1], "ASC", StringComparison.OrdinalIgnoreCase) || string.Equals(token[1], "DESC", StringComparison.OrdinalIgnoreCase);
				if (!valido) throw new ArgumentException("Ordinamento non valido");
			}
		}

		/// <summary>
		/// Binds the command to a new connection, reads every row into the collection and closes
		/// the reader and connection in finally. The connection opens before the try, so a failure
		/// to open propagates as thrown; errors while reading are rethrown as Exception with the
		/// same message and the original as inner exception.
		/// </summary>
		public static Acquisizione_ValoriDefault_Collection GetByDataReader(SqlCommand cmd)
		{
			Acquisizione_ValoriDefault_Collection obj =new Acquisizione_ValoriDefault_Collection();

			SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
			SqlDataReader rd=null;

			cmd.Connection=cn;
			cn.Open();
			bool primaRiga=true ;

			  try
			{   rd = cmd.ExecuteReader();
				while(rd.Read())
				{
					// Only the first row is checked for a totaleRigheQuery column, which paged
					// queries can supply; if the column is absent or not an int, the error is
					// swallowed and TotaleRighePerPaginazione stays 0.
					if(primaRiga)
					{
						primaRiga=false;
						try
						{
						obj.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}catch{}
					}
					obj.Add(GetByReaderRow(rd));
				}
			}
			catch(SqlException ex)
			{
				throw new Exception(ex.Message, ex);
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				if(rd!=null && !rd.IsClosed)rd.Close();
				cn.Close();
				cn.Dispose();
			}

			return obj;
		}

		/// <summary>
		/// Returns the first matching row, or null when none matches; both arguments are passed to
		/// the query conditions as given.
		/// </summary>
		public static Acquisizione_ValoriDefault GetByPk(object par_CodiceProfilo , object par_Utente)
		{
			Acquisizione_ValoriDefault_Query qry = new Acquisizione_ValoriDefault_Query();

			qry.AddWhereUguale("CodiceProfilo", par_CodiceProfilo);
			qry.AddWhereUguale("Utente", par_Utente);
			Acquisizione_ValoriDefault_Collection coll = qry.GetCollection();
			if (coll.Count>0) return coll[0]; else return null;
		}

		/// <summary>
		/// Adds the same fixed set of twelve parameters for both INSERT and UPDATE. A null field
		/// becomes DBNull.Value, and SqlDbType is set after construction so that a null still
		/// carries the column type. String lengths are not checked here, so callers run Verifica
		/// first.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter prmCodiceProfilo;
			if (_CodiceProfilo == null)
			{
				prmCodiceProfilo = new SqlParameter("@CodiceProfilo", DBNull.Value);
			}
			else
			{
				prmCodiceProfilo = new SqlParameter("@CodiceProfilo", _CodiceProfilo);
			}			prmCodiceProfilo.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(prmCodiceProfilo);
			
			SqlParameter prmUtente;
			if (_Utente == null)
			{
				prmUtente = new SqlParameter("@Utente", DBNull.Value);
			}
			else
			{
				prmUtente = new SqlParameter("@Utente", _Utente);
			}			prmUtente.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmUtente);
			
			SqlParameter prmTipoAcquisizione;
			if (_TipoAcquisizione == null)
			{
				prmTipoAcquisizione = new SqlParameter("@TipoAcquisizione", DBNull.Value);
			}
			else
			{
				prmTipoAcquisizione = new SqlParameter("@TipoAcquisizione", _TipoAcquisizione);
			}			prmTipoAcquisizione.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(prmTipoAcquisizione);
			
			SqlParameter prmAlimentazione;
			if (_Alimentazione == null)
			{
				prmAlimentazione = new SqlParameter("@Alimentazione", DBNull.Value);
			}
			else
			{
				prmAlimentazione = new SqlParameter("@Alimentazione", _Alimentazione);
			}			prmAlimentazione.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(prmAlimentazione);
			
			SqlParameter prmTipoImmagine;
			if (_TipoImmagine == null)
			{
				prmTipoImmagine = new SqlParameter("@TipoImmagine", DBNull.Value);
			}
			else
			{
				prmTipoImmagine = new SqlParameter("@TipoImmagine", _TipoImmagine);
			}			prmTipoImmagine.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(prmTipoImmagine);
			
			SqlParameter prmLuminosita;
			if (_Luminosita == null)
			{
				prmLuminosita = new SqlParameter("@Luminosita", DBNull.Value);
			}
			else
			{
				prmLuminosita = new SqlParameter("@Luminosita", _Luminosita);
			}			prmLuminosita.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prmLuminosita);
			
			SqlParameter prmContrasto;
			if (_Contrasto == null)
			{
				prmContrasto = new SqlParameter("@Contrasto", DBNull.Value);
			}
			else
			{
				prmContrasto = new SqlParameter("@Contrasto", _Contrasto);
			}			prmContrasto.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(prmContrasto);
			
			SqlParameter prmRisoluzione;
			if (_Risoluzione == null)
			{
				prmRisoluzione = new SqlParameter("@Risoluzione", DBNull.Value);
			}
			else
			{
				prmRisoluzione = new SqlParameter("@Risoluzione", _Risoluzione);
			}			prmRisoluzione.SqlDbType = SqlDbType.SmallInt;
			cmd.Parameters.Add(prmRisoluzione);
			
			SqlParameter prmFormatoPagina;
			if (_FormatoPagina == null)
			{
				prmFormatoPagina = new SqlParameter("@FormatoPagina", DBNull.Value);
			}
			else
			{
				prmFormatoPagina = new SqlParameter("@FormatoPagina", _FormatoPagina);
			}			prmFormatoPagina.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmFormatoPagina);
			
			SqlParameter prmDeskew;
			if (_Deskew == null)
			{
				prmDeskew = new SqlParameter("@Deskew", DBNull.Value);
			}
			else
			{
				prmDeskew = new SqlParameter("@Deskew", _Deskew);
			}			prmDeskew.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmDeskew);
			
			SqlParameter prmDuplex;
			if (_Duplex == null)
			{
				prmDuplex = new SqlParameter("@Duplex", DBNull.Value);
			}
			else
			{
				prmDuplex = new SqlParameter("@Duplex", _Duplex);
			}			prmDuplex.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmDuplex);
			
			SqlParameter prmEliminaPagineBianche;
			if (_EliminaPagineBianche == null)
			{
				prmEliminaPagineBianche = new SqlParameter("@EliminaPagineBianche", DBNull.Value);
			}
			else
			{
				prmEliminaPagineBianche = new SqlParameter("@EliminaPagineBianche", _EliminaPagineBianche);
			}			prmEliminaPagineBianche.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmEliminaPagineBianche);			
		}

		public SqlCommand GetInsertCommand()
		{
			// Verifica runs before any parameter is built, so an over-long string throws and no
			// command is returned.
			Verifica();
			SqlCommand cmd=new SqlCommand();
			AddParameters(cmd);

			// The command has no connection: Insert passes it to BranotorSql.ExecuteNonQuery, and
			// GetSaveCommand returns it to the caller to execute.
			cmd.CommandText ="INSERT INTO Acquisizione_ValoriDefault(CodiceProfilo, Utente, TipoAcquisizione, Alimentazione, TipoImmagine, Luminosita, Contrasto, Risoluzione, FormatoPagina, Deskew, Duplex, EliminaPagineBianche) VALUES (@CodiceProfilo, @Utente, @TipoAcquisizione, @Alimentazione, @TipoImmagine, @Luminosita, @Contrasto, @Risoluzione, @FormatoPagina, @Deskew, @Duplex, @EliminaPagineBianche)";

			return cmd;
		}

		public int Insert()
		{
			// Returns whatever BranotorSql.ExecuteNonQuery returns for the INSERT.
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}

		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd=new SqlCommand();
			AddParameters(cmd);

			// The key columns appear only in WHERE, so this command cannot change CodiceProfilo or
			// Utente of an existing row.
			cmd.CommandText ="UPDATE Acquisizione_ValoriDefault SET TipoAcquisizione = @TipoAcquisizione,Alimentazione = @Alimentazione,TipoImmagine = @TipoImmagine,Luminosita = @Luminosita,Contrasto = @Contrasto,Risoluzione = @Risoluzione,FormatoPagina = @FormatoPagina,Deskew = @Deskew,Duplex = @Duplex,EliminaPagineBianche = @EliminaPagineBianche WHERE CodiceProfilo = @CodiceProfilo AND Utente = @Utente";

			return cmd;
		}

		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}
		/// <summary>
		/// Adds only the two key parameters, mapping null to DBNull.Value, and skips Verifica, so a
		/// delete still builds when other fields hold over-long strings.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd =new SqlCommand();
			if (_CodiceProfilo== null)
			{
				SqlParameter prmCodiceProfilo = new SqlParameter("@CodiceProfilo", DBNull.Value);
				prmCodiceProfilo.SqlDbType=SqlDbType.SmallInt;
				cmd.Parameters.Add(prmCodiceProfilo);
			}
			else
			{
				SqlParameter prmCodiceProfilo = new SqlParameter("@CodiceProfilo", _CodiceProfilo);
				prmCodiceProfilo.SqlDbType=SqlDbType.SmallInt;
				cmd.Parameters.Add(prmCodiceProfilo);
			}
			if (_Utente== null)
			{
				SqlParameter prmUtente = new SqlParameter("@Utente", DBNull.Value);
				prmUtente.SqlDbType=SqlDbType.VarChar;
				cmd.Parameters.Add(prmUtente);
			}
			else
			{
				SqlParameter prmUtente = new SqlParameter("@Utente", _Utente);
				prmUtente.SqlDbType=SqlDbType.VarChar;
				cmd.Parameters.Add(prmUtente);
			}
			cmd.CommandText="DELETE Acquisizione_ValoriDefault WHERE CodiceProfilo = @CodiceProfilo AND Utente = @Utente";
			return cmd;
		}

		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}


		/// <summary>
		/// Runs Insert when IsNew is true and Update otherwise, and discards the result that both
		/// return.
		/// </summary>
		public void Save()
		{
			if(IsNew) Insert();else Update();
		}

		public SqlCommand GetSaveCommand()
		{
			 // Makes the same choice as Save but returns the command without executing it.
			 if (IsNew) return GetInsertCommand(); else return GetUpdateCommand();
		}
		
		/// <summary>
		/// Each check is skipped for null or empty strings. The limits are 50 characters for
		/// Utente, 30 for FormatoPagina and 1 for each flag; for example Duplex = "SI" throws,
		/// while Duplex = "" passes. Failures are thrown as plain Exception with a message naming
		/// the field.
		/// </summary>
		private void Verifica()
		{
			if (!string.IsNullOrEmpty(_Utente)) if (_Utente.Length>50) throw new Exception("Campo Utente: la lunghezza eccede i 50 caratteri consentiti");
			if (!string.IsNullOrEmpty(_FormatoPagina)) if (_FormatoPagina.Length>30) throw new Exception("Campo FormatoPagina: la lunghezza eccede i 30 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Deskew)) if (_Deskew.Length>1) throw new Exception("Campo Deskew: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Duplex)) if (_Duplex.Length>1) throw new Exception("Campo Duplex: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_EliminaPagineBianche)) if (_EliminaPagineBianche.Length>1) throw new Exception("Campo EliminaPagineBianche: la lunghezza eccede i 1 caratteri consentiti");
		}
		#endregion
			#region Columns Struct
/// <summary>
/// These constants are the column names, and VerificaOrdinamento uses them as the list of columns
/// allowed in ORDER BY.
/// </summary>
public struct Columns
{
		public const string CodiceProfilo = "CodiceProfilo";
		public const string Utente = "Utente";
		public const string TipoAcquisizione = "TipoAcquisizione";
		public const string Alimentazione = "Alimentazione";
		public const string TipoImmagine = "TipoImmagine";
		public const string Luminosita = "Luminosita";
		public const string Contrasto = "Contrasto";
		public const string Risoluzione = "Risoluzione";
		public const string FormatoPagina = "FormatoPagina";
		public const string Deskew = "Deskew";
		public const string Duplex = "Duplex";
		public const string EliminaPagineBianche = "EliminaPagineBianche";
}
			#endregion
	}
}
