/*
 * Maps rows of the WF_Mod_Corpo table to objects and back. Reads go through GetByDataReader or its
 * twin GetByDataReaderPersonalizzato, which open a connection, turn each row into an object with
 * GetByReaderRow and gather them in a WF_Mod_Corpo_Collection; filtered lookups build a
 * WF_Mod_Corpo_Query and call its GetCollection. Writes go the other way: Verifica checks string
 * lengths, AddParameters binds every field with null sent as DBNull, and the Get*Command methods
 * build commands that Insert, Update and Delete hand to TnetSql.ExecuteNonQuery. The IsNew flag
 * decides whether Save inserts or updates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	// TABELLA: WF_Mod_Corpo
	public class WF_Mod_Corpo : EntityGeneric
	{
	
		#region Fields
		//DATA_TYPE: int
		private int? _wmc_codice; 
		//DATA_TYPE: int
		private int? _wmc_nRiga; 
		//DATA_TYPE: int
		private int? _wmc_CodiceWmt; 
		
		//DATA_TYPE: varchar(80)
		private string _wmc_nome;
		
		//DATA_TYPE: varchar(1000)
		private string _wmc_descrAtt;
		
		//DATA_TYPE: varchar(500)
		private string _wmc_email;
		
		//DATA_TYPE: varchar(50)
		private string _wmc_CodGruppo;
		
		//DATA_TYPE: varchar(1)
		private string _wmc_flgChiusura;
		
		//DATA_TYPE: varchar(1)
		private string _wmc_flgDocuFull;
		
		//DATA_TYPE: int
		private int? _wmc_ggStima; 
		//DATA_TYPE: int
		private int? _wmc_padreId; 
		
		//DATA_TYPE: varchar(1)
		private string _wmc_flgCancPrevTask;
		
		//DATA_TYPE: varchar(1)
		private string _wmc_flgAbiliNote;
		
		//DATA_TYPE: varchar(10)
		private string _wmc_CodiceEmail;
		
		//DATA_TYPE: varchar(1)
		private string _wmc_flgDistattivo;
		
		/// <summary>
		/// True for objects built by the constructor and set false by GetByReaderRow; Save and
		/// GetSaveCommand use it to choose INSERT over UPDATE, and nothing in this class sets it
		/// back after an insert.
		/// </summary>
		private bool _IsNew; 
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Key that selects the row in the WHERE clause of UPDATE and DELETE; INSERT also writes
		/// this value as given, with null sent as DBNull.
		/// </summary>
		public int? wmc_codice
		{
			get { return _wmc_codice; }
			set { _wmc_codice = value; }
		}
		
		public int? wmc_nRiga
		{
			get { return _wmc_nRiga; }
			set { _wmc_nRiga = value; }
		}
		
		/// <summary>
		/// Groups rows: most lookups below filter on it, and GetDeleteCommandByTestata deletes
		/// every row that shares it.
		/// </summary>
		public int? wmc_CodiceWmt
		{
			get { return _wmc_CodiceWmt; }
			set { _wmc_CodiceWmt = value; }
		}
		
		public string wmc_nome
		{
			get { return _wmc_nome; }
			set { _wmc_nome = value; }
		}
		
		public string wmc_descrAtt
		{
			get { return _wmc_descrAtt; }
			set { _wmc_descrAtt = value; }
		}
		
		public string wmc_email
		{
			get { return _wmc_email; }
			set { _wmc_email = value; }
		}
		
		public string wmc_CodGruppo
		{
			get { return _wmc_CodGruppo; }
			set { _wmc_CodGruppo = value; }
		}
		
		public string wmc_flgChiusura
		{
			get { return _wmc_flgChiusura; }
			set { _wmc_flgChiusura = value; }
		}
		
		public string wmc_flgDocuFull
		{
			get { return _wmc_flgDocuFull; }
			set { _wmc_flgDocuFull = value; }
		}
		
		public int? wmc_ggStima
		{
			get { return _wmc_ggStima; }
			set { _wmc_ggStima = value; }
		}
		
		/// <summary>
		/// GetPrimaAttivitaByPk treats rows holding 0 here as the starting row of a wmc_CodiceWmt
		/// group, and GetAttivitaSuccessiva fetches rows whose value equals a given one.
		/// </summary>
		public int? wmc_padreId
		{
			get { return _wmc_padreId; }
			set { _wmc_padreId = value; }
		}
		
		public string wmc_flgCancPrevTask
		{
			get { return _wmc_flgCancPrevTask; }
			set { _wmc_flgCancPrevTask = value; }
		}
		
		public string wmc_flgAbiliNote
		{
			get { return _wmc_flgAbiliNote; }
			set { _wmc_flgAbiliNote = value; }
		}
		
		public string wmc_CodiceEmail
		{
			get { return _wmc_CodiceEmail; }
			set { _wmc_CodiceEmail = value; }
		}
		
		public string wmc_flgDistattivo
		{
			get { return _wmc_flgDistattivo; }
			set { _wmc_flgDistattivo = value; }
		}
		
		// PROPRIETA DI OGGETTO NON NULLO
		
		public int NN_wmc_codice
		{
			// Convert.ToInt32 on a null int? receives a null object and returns 0, so each NN_
			// property gives 0 for a missing value and the stored number otherwise, e.g. null
			// gives 0 and 7 gives 7.
			get	{ try { return Convert.ToInt32(_wmc_codice); } catch { return 0; } }
		}
		
		public int NN_wmc_nRiga
		{
			get	{ try { return Convert.ToInt32(_wmc_nRiga); } catch { return 0; } }
		}
		
		public int NN_wmc_CodiceWmt
		{
			get	{ try { return Convert.ToInt32(_wmc_CodiceWmt); } catch { return 0; } }
		}
		
		public int NN_wmc_ggStima
		{
			get	{ try { return Convert.ToInt32(_wmc_ggStima); } catch { return 0; } }
		}
		
		public int NN_wmc_padreId
		{
			get	{ try { return Convert.ToInt32(_wmc_padreId); } catch { return 0; } }
		}
		
		// PROPRIETA DI OBJECT TYPE
		
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Text columns start as a single space, N or the literal string ((0)) for wmc_CodGruppo,
		/// and ggStima and padreId start at 0; wmc_codice, wmc_nRiga, wmc_CodiceWmt and
		/// wmc_CodiceEmail stay null and reach the database as DBNull unless set.
		/// </summary>
		public WF_Mod_Corpo()
		{
			_IsNew = true;
	
			// DATA_TYPE: varchar
			_wmc_nome = " ";
	
			// DATA_TYPE: varchar
			_wmc_descrAtt = " ";
	
			// DATA_TYPE: varchar
			_wmc_email = " ";
	
			// DATA_TYPE: varchar
			_wmc_CodGruppo = "((0))";
	
			// DATA_TYPE: varchar
			_wmc_flgChiusura = "N";
	
			// DATA_TYPE: varchar
			_wmc_flgDocuFull = "N";
	
			// DATA_TYPE: int
			_wmc_ggStima = 0;
	
			// DATA_TYPE: int
			_wmc_padreId = 0;
	
			// DATA_TYPE: varchar
			_wmc_flgCancPrevTask = "N";
	
			// DATA_TYPE: varchar
			_wmc_flgAbiliNote = "N";
	
			// DATA_TYPE: varchar
			_wmc_flgDistattivo = "N";
			
		}
		
		#endregion

		#region Metodi Statici
		
		/// <summary>
		/// Builds one object from the reader's current row, reading columns by name. A DBNull
		/// column leaves the constructor default in place, so a NULL wmc_ggStima comes back as 0
		/// and a NULL wmc_nome as a single space, not null. The reader must expose every listed
		/// column name or the indexer throws, so callers select WF_Mod_Corpo.* or an equivalent
		/// column set.
		/// </summary>
		private static WF_Mod_Corpo GetByReaderRow(SqlDataReader rd)
		{
			WF_Mod_Corpo obj = new WF_Mod_Corpo();
			
			if (rd["wmc_codice"] != DBNull.Value)
				obj.wmc_codice = Convert.ToInt32(rd["wmc_codice"]);

			if (rd["wmc_nRiga"] != DBNull.Value)
				obj.wmc_nRiga = Convert.ToInt32(rd["wmc_nRiga"]);

			if (rd["wmc_CodiceWmt"] != DBNull.Value)
				obj.wmc_CodiceWmt = Convert.ToInt32(rd["wmc_CodiceWmt"]);

			if (rd["wmc_nome"] != DBNull.Value)
				obj.wmc_nome = Convert.ToString(rd["wmc_nome"]);

			if (rd["wmc_descrAtt"] != DBNull.Value)
				obj.wmc_descrAtt = Convert.ToString(rd["wmc_descrAtt"]);

			if (rd["wmc_email"] != DBNull.Value)
				obj.wmc_email = Convert.ToString(rd["wmc_email"]);

			if (rd["wmc_CodGruppo"] != DBNull.Value)
				obj.wmc_CodGruppo = Convert.ToString(rd["wmc_CodGruppo"]);

			if (rd["wmc_flgChiusura"] != DBNull.Value)
				obj.wmc_flgChiusura = Convert.ToString(rd["wmc_flgChiusura"]);

			if (rd["wmc_flgDocuFull"] != DBNull.Value)
				obj.wmc_flgDocuFull = Convert.ToString(rd["wmc_flgDocuFull"]);

			if (rd["wmc_ggStima"] != DBNull.Value)
				obj.wmc_ggStima = Convert.ToInt32(rd["wmc_ggStima"]);

			if (rd["wmc_padreId"] != DBNull.Value)
				obj.wmc_padreId = Convert.ToInt32(rd["wmc_padreId"]);

			if (rd["wmc_flgCancPrevTask"] != DBNull.Value)
				obj.wmc_flgCancPrevTask = Convert.ToString(rd["wmc_flgCancPrevTask"]);

			if (rd["wmc_flgAbiliNote"] != DBNull.Value)
				obj.wmc_flgAbiliNote = Convert.ToString(rd["wmc_flgAbiliNote"]);

			if (rd["wmc_CodiceEmail"] != DBNull.Value)
				obj.wmc_CodiceEmail = Convert.ToString(rd["wmc_CodiceEmail"]);

			if (rd["wmc_flgDistattivo"] != DBNull.Value)
				obj.wmc_flgDistattivo = Convert.ToString(rd["wmc_flgDistattivo"]);

			// Marks the object as loaded so that a later Save takes the UPDATE path.
			obj.IsNew = false;
			return obj;
		}

		// accetta solo nomi di colonna, virgole, spazi, punti e parentesi quadre
		private static string VerificaOrdinamento(string ColsOrder)
		{
			// Null or empty input is returned unchanged; otherwise every character must be a word
			// character, whitespace, comma, dot or square bracket. For example "wmc_nRiga DESC,
			// [wmc_nome]" is accepted, while "wmc_nome;" or "wmc_nome--" throws ArgumentException
			// because ';' and '-' are outside the set.
			if (!string.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]+$"))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			return ColsOrder;
		}

		public static WF_Mod_Corpo_Collection GetAllCollection()
		{
			// Unfiltered, unordered read through the same mapping path as every other collection
			// lookup.
			return GetByDataReader(new SqlCommand("SELECT * FROM WF_Mod_Corpo "));
		}

		public static WF_Mod_Corpo_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// An ORDER BY list cannot be bound as a parameter, so the text is concatenated into
			// the SQL and goes through VerificaOrdinamento first.
			return GetByDataReader(new SqlCommand("SELECT * FROM WF_Mod_Corpo ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		public static DataTable GetAllDatatable()
		{
			// Returns the raw rows as a DataTable through TnetSql, without mapping them to
			// objects.
			DataTable temp = TnetSql.ExecuteReader("SELECT * FROM WF_Mod_Corpo");
			return temp;
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			DataTable temp = TnetSql.ExecuteReader("SELECT * FROM WF_Mod_Corpo ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
			return temp;
		}

		/// <summary>
		/// Takes a prepared command, attaches a new connection and reads every row into a
		/// collection; an empty result gives an empty collection, never null. Once the connection
		/// is open, the finally block closes the reader and closes and disposes the connection on
		/// success and failure alike. Any exception during reading is rethrown as a plain Exception
		/// with the same message and the original as inner exception.
		/// </summary>
		public static WF_Mod_Corpo_Collection GetByDataReader(SqlCommand cmd)
		{
			WF_Mod_Corpo_Collection coll = new WF_Mod_Corpo_Collection();
			SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			// Overwrites any connection already set on the command, so callers pass commands
			// without one.
			cmd.Connection = conn;
			conn.Open();
			bool primoGiro = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					// Only the first row is checked for an optional totaleRigheQuery column; when
					// it is missing or not an int the empty catch leaves TotaleRighePerPaginazione
					// at 0.
					if (primoGiro)
					{
						primoGiro = false;
						try
						{
							coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch
						{
						}
					}
					WF_Mod_Corpo obj;
					obj = GetByReaderRow(rd);
					coll.Add(obj);
				}
			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				if (rd != null && !rd.IsClosed)
					rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return coll;
		}

		/// <summary>
		/// Looks up by wmc_codice through the query builder and returns the first match, or null
		/// when there is none.
		/// </summary>
		public static WF_Mod_Corpo GetByPk(object par_wmc_codice)
		{
			WF_Mod_Corpo_Query q = new WF_Mod_Corpo_Query();
			q.AddWhereUguale(WF_Mod_Corpo.Columns.wmc_codice, par_wmc_codice);
			WF_Mod_Corpo_Collection coll = q.GetCollection();
			if (coll.Count > 0)
				return coll[0];
			else
				return null;
		}
		
		/// <summary>
		/// Binds all fifteen fields as named parameters shared by the INSERT and UPDATE texts, so
		/// each name here has to match both statements. Null ints and null strings become DBNull,
		/// while the constructor's single-space defaults are sent as they are.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter oPWmc_codice;
			if (! _wmc_codice.HasValue)
			{
				oPWmc_codice = new SqlParameter("@wmc_codice", DBNull.Value);
				}
			else
			{
				oPWmc_codice = new SqlParameter("@wmc_codice", _wmc_codice);
			}
			// The type is set explicitly so that a parameter created with DBNull still goes out as
			// an int.
			oPWmc_codice.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(oPWmc_codice);
			
			SqlParameter oPWmc_nRiga;
			if (! _wmc_nRiga.HasValue)
			{
				oPWmc_nRiga = new SqlParameter("@wmc_nRiga", DBNull.Value);
				}
			else
			{
				oPWmc_nRiga = new SqlParameter("@wmc_nRiga", _wmc_nRiga);
			}
			oPWmc_nRiga.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(oPWmc_nRiga);
			
			SqlParameter oPWmc_CodiceWmt;
			if (! _wmc_CodiceWmt.HasValue)
			{
				oPWmc_CodiceWmt = new SqlParameter("@wmc_CodiceWmt", DBNull.Value);
				}
			else
			{
				oPWmc_CodiceWmt = new SqlParameter("@wmc_CodiceWmt", _wmc_CodiceWmt);
			}
			oPWmc_CodiceWmt.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(oPWmc_CodiceWmt);
			
			SqlParameter oPWmc_nome;
			if (_wmc_nome == null)
			{
				oPWmc_nome = new SqlParameter("@wmc_nome", DBNull.Value);
				}
			else
			{
				oPWmc_nome = new SqlParameter("@wmc_nome", _wmc_nome);
				
			}
			oPWmc_nome.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(oPWmc_nome);
	
			SqlParameter oPWmc_descrAtt;
			if (_wmc_descrAtt == null)
			{
				oPWmc_descrAtt = new SqlParameter("@wmc_descrAtt", DBNull.Value);
				}
			else
			{
				oPWmc_descrAtt = new SqlParameter("@wmc_descrAtt", _wmc_descrAtt);
				
			}
			oPWmc_descrAtt.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(oPWmc_descrAtt);
	
			SqlParameter oPWmc_email;
			if (_wmc_email == null)
			{
				oPWmc_email = new SqlParameter("@wmc_email", DBNull.Value);
				}
			else
			{
				oPWmc_email = new SqlParameter("@wmc_email", _wmc_email);
				
			}
			oPWmc_email.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(oPWmc_email);
	
			SqlParameter oPWmc_CodGruppo;
			if (_wmc_CodGruppo == null)
			{
				oPWmc_CodGruppo = new SqlParameter("@wmc_CodGruppo", DBNull.Value);
				}
			else
			{
				oPWmc_CodGruppo = new SqlParameter("@wmc_CodGruppo", _wmc_CodGruppo);
				
			}
			oPWmc_CodGruppo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(oPWmc_CodGruppo);
	
			SqlParameter oPWmc_flgChiusura;
			if (_wmc_flgChiusura == null)
			{
				oPWmc_flgChiusura = new SqlParameter("@wmc_flgChiusura", DBNull.Value);
				}
			else
			{
				oPWmc_flgChiusura = new SqlParameter("@wmc_flgChiusura", _wmc_flgChiusura);
				
			}
			oPWmc_flgChiusura.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(oPWmc_flgChiusura);
	
			SqlParameter oPWmc_flgDocuFull;
			if (_wmc_flgDocuFull == null)
			{
				oPWmc_flgDocuFull = new SqlParameter("@wmc_flgDocuFull", DBNull.Value);
				}
			else
			{
				oPWmc_flgDocuFull = new SqlParameter("@wmc_flgDocuFull", _wmc_flgDocuFull);
				
			}
			oPWmc_flgDocuFull.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(oPWmc_flgDocuFull);
			
			SqlParameter oPWmc_ggStima;
			if (! _wmc_ggStima.HasValue)
			{
				oPWmc_ggStima = new SqlParameter("@wmc_ggStima", DBNull.Value);
				}
			else
			{
				oPWmc_ggStima = new SqlParameter("@wmc_ggStima", _wmc_ggStima);
			}
			oPWmc_ggStima.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(oPWmc_ggStima);
			
			SqlParameter oPWmc_padreId;
			if (! _wmc_padreId.HasValue)
			{
				oPWmc_padreId = new SqlParameter("@wmc_padreId", DBNull.Value);
				}
			else
			{
				oPWmc_padreId = new SqlParameter("@wmc_padreId", _wmc_padreId);
			}
			oPWmc_padreId.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(oPWmc_padreId);
	
			SqlParameter oPWmc_flgCancPrevTask;
			if (_wmc_flgCancPrevTask == null)
			{
				oPWmc_flgCancPrevTask = new SqlParameter("@wmc_flgCancPrevTask", DBNull.Value);
				}
			else
			{
				oPWmc_flgCancPrevTask = new SqlParameter("@wmc_flgCancPrevTask", _wmc_flgCancPrevTask);
				
			}
			oPWmc_flgCancPrevTask.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(oPWmc_flgCancPrevTask);
	
			SqlParameter oPWmc_flgAbiliNote;
			if (_wmc_flgAbiliNote == null)
			{
				oPWmc_flgAbiliNote = new SqlParameter("@wmc_flgAbiliNote", DBNull.Value);
				}
			else
			{
				oPWmc_flgAbiliNote = new SqlParameter("@wmc_flgAbiliNote", _wmc_flgAbiliNote);
				
			}
			oPWmc_flgAbiliNote.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(oPWmc_flgAbiliNote);
	
			SqlParameter oPWmc_CodiceEmail;
			if (_wmc_CodiceEmail == null)
			{
				oPWmc_CodiceEmail = new SqlParameter("@wmc_CodiceEmail", DBNull.Value);
				}
			else
			{
				oPWmc_CodiceEmail = new SqlParameter("@wmc_CodiceEmail", _wmc_CodiceEmail);
				
			}
			oPWmc_CodiceEmail.SqlDbType = SqlDbType.NVarChar;
			cmd.Parameters.Add(oPWmc_CodiceEmail);
	
			SqlParameter oPWmc_flgDistattivo;
			if (_wmc_flgDistattivo == null)
			{
				oPWmc_flgDistattivo = new SqlParameter("@wmc_flgDistattivo", DBNull.Value);
				}
			else
			{
				oPWmc_flgDistattivo = new SqlParameter("@wmc_flgDistattivo", _wmc_flgDistattivo);
				
			}
			oPWmc_flgDistattivo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(oPWmc_flgDistattivo);
			
		}
					
		/// <summary>
		/// Restituisce il command da eseguire per fare la INSERT
		/// </summary>
		public SqlCommand GetInsertCommand()
		{	
			// Length checks run before any parameter is built, so an oversized field throws before
			// a command exists.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);

			// The key column is in the column list, so the new row gets whatever wmc_codice holds;
			// GetMax reports the highest existing key.
			cmd.CommandText = "INSERT INTO WF_Mod_Corpo(wmc_codice, wmc_nRiga, wmc_CodiceWmt, wmc_nome, wmc_descrAtt, wmc_email, wmc_CodGruppo, wmc_flgChiusura, wmc_flgDocuFull, wmc_ggStima, wmc_padreId, wmc_flgCancPrevTask, wmc_flgAbiliNote, wmc_CodiceEmail, wmc_flgDistattivo) VALUES (@wmc_codice, @wmc_nRiga, @wmc_CodiceWmt, @wmc_nome, @wmc_descrAtt, @wmc_email, @wmc_CodGruppo, @wmc_flgChiusura, @wmc_flgDocuFull, @wmc_ggStima, @wmc_padreId, @wmc_flgCancPrevTask, @wmc_flgAbiliNote, @wmc_CodiceEmail, @wmc_flgDistattivo)";
				
			return cmd;
		}
	
		public int Insert()
		{
			// Returns whatever TnetSql.ExecuteNonQuery returns; IsNew is left unchanged, so a
			// caller that wants later Saves to update sets it false.
			return TnetSql.ExecuteNonQuery(GetInsertCommand());
		}
	
		/// <summary>
		/// Restituisce il command da eseguire per fare la UPDATE
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);

			// Every column except wmc_codice is overwritten from the object, and wmc_codice only
			// selects the row; a null key makes the WHERE match nothing, since = NULL is never
			// true.
			cmd.CommandText = "UPDATE WF_Mod_Corpo SET wmc_nRiga = @wmc_nRiga,wmc_CodiceWmt = @wmc_CodiceWmt,wmc_nome = @wmc_nome,wmc_descrAtt = @wmc_descrAtt,wmc_email = @wmc_email,wmc_CodGruppo = @wmc_CodGruppo,wmc_flgChiusura = @wmc_flgChiusura,wmc_flgDocuFull = @wmc_flgDocuFull,wmc_ggStima = @wmc_ggStima,wmc_padreId = @wmc_padreId,wmc_flgCancPrevTask = @wmc_flgCancPrevTask,wmc_flgAbiliNote = @wmc_flgAbiliNote,wmc_CodiceEmail = @wmc_CodiceEmail,wmc_flgDistattivo = @wmc_flgDistattivo WHERE wmc_codice = @wmc_codice";
			
			return cmd;
		}
	
		public int Update()
		{
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());
		}

		/// <summary>
		/// Restituisce il command da eseguire per fare la DELETE delle righe corrispondenti alle chiavi primarie di questo item
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			// Binds only the key; no length check is run because no text column is written.
			SqlCommand cmd = new SqlCommand();

			SqlParameter oPWmc_codice;
			if (! _wmc_codice.HasValue)
			{
				oPWmc_codice = new SqlParameter("@wmc_codice", DBNull.Value);
				}
			else
			{
				oPWmc_codice = new SqlParameter("@wmc_codice", _wmc_codice);
			}
			oPWmc_codice.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(oPWmc_codice);

			// DELETE without FROM is valid T-SQL and removes the row whose wmc_codice equals the
			// bound key.
			cmd.CommandText = "DELETE WF_Mod_Corpo WHERE wmc_codice = @wmc_codice";
			return cmd;
		}

		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(GetDeleteCommand());
		}
		
		/// <summary>
		/// Chooses between Insert and Update on IsNew and discards their return value.
		/// </summary>
		public void Save()	
		{
			if (IsNew)
				Insert();
			else
				Update();
		}
		
		/// <summary>
		/// Restituisce il command da eseguire per fare la INSERT o la UPDATE
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			// Same choice as Save, but the command is returned without a connection and not run,
			// so the caller decides where to execute it.
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}
		
		/// <summary>
		/// Checks each text field against the same lengths GetLength reports; null or empty values
		/// are skipped and numeric fields are not checked. For example an 81-character wmc_nome
		/// throws, while an 80-character one passes.
		/// </summary>
		private void Verifica()
		{
			if(!string.IsNullOrEmpty(_wmc_nome))
				if (_wmc_nome.Length > 80)
					throw new Exception("Campo wmc_nome: la lunghezza eccede i 80 caratteri consentiti");
			if(!string.IsNullOrEmpty(_wmc_descrAtt))
				if (_wmc_descrAtt.Length > 1000)
					throw new Exception("Campo wmc_descrAtt: la lunghezza eccede i 1000 caratteri consentiti");
			if(!string.IsNullOrEmpty(_wmc_email))
				if (_wmc_email.Length > 500)
					throw new Exception("Campo wmc_email: la lunghezza eccede i 500 caratteri consentiti");
			if(!string.IsNullOrEmpty(_wmc_CodGruppo))
				if (_wmc_CodGruppo.Length > 50)
					throw new Exception("Campo wmc_CodGruppo: la lunghezza eccede i 50 caratteri consentiti");
			if(!string.IsNullOrEmpty(_wmc_flgChiusura))
				if (_wmc_flgChiusura.Length > 1)
					throw new Exception("Campo wmc_flgChiusura: la lunghezza eccede i 1 caratteri consentiti");
			if(!string.IsNullOrEmpty(_wmc_flgDocuFull))
				if (_wmc_flgDocuFull.Length > 1)
					throw new Exception("Campo wmc_flgDocuFull: la lunghezza eccede i 1 caratteri consentiti");
			if(!string.IsNullOrEmpty(_wmc_flgCancPrevTask))
				if (_wmc_flgCancPrevTask.Length > 1)
					throw new Exception("Campo wmc_flgCancPrevTask: la lunghezza eccede i 1 caratteri consentiti");
			if(!string.IsNullOrEmpty(_wmc_flgAbiliNote))
				if (_wmc_flgAbiliNote.Length > 1)
					throw new Exception("Campo wmc_flgAbiliNote: la lunghezza eccede i 1 caratteri consentiti");
			if(!string.IsNullOrEmpty(_wmc_CodiceEmail))
				if (_wmc_CodiceEmail.Length > 10)
					throw new Exception("Campo wmc_CodiceEmail: la lunghezza eccede i 10 caratteri consentiti");
			if(!string.IsNullOrEmpty(_wmc_flgDistattivo))
				if (_wmc_flgDistattivo.Length > 1)
					throw new Exception("Campo wmc_flgDistattivo: la lunghezza eccede i 1 caratteri consentiti");
		}

		// restituisce la lunghezza del campo a DB
		public static int GetLength(string campo)
		{
			// Case-sensitive name match returning the varchar length; numeric columns and unknown
			// names give -1, e.g. GetLength("wmc_email") is 500 and GetLength("wmc_ggStima") is
			// -1.
			if (campo == "wmc_nome")
			{
				return 80;
			}
			else if (campo == "wmc_descrAtt")
			{
				return 1000;
			}
			else if (campo == "wmc_email")
			{
				return 500;
			}
			else if (campo == "wmc_CodGruppo")
			{
				return 50;
			}
			else if (campo == "wmc_flgChiusura")
			{
				return 1;
			}
			else if (campo == "wmc_flgDocuFull")
			{
				return 1;
			}
			else if (campo == "wmc_flgCancPrevTask")
			{
				return 1;
			}
			else if (campo == "wmc_flgAbiliNote")
			{
				return 1;
			}
			else if (campo == "wmc_CodiceEmail")
			{
				return 10;
			}
			else if (campo == "wmc_flgDistattivo")
			{
				return 1;
			}
			else
				return -1;
		}

		/// <summary>
		/// Overload on int: returns every row with the given wmc_CodiceWmt, and null rather than an
		/// empty collection when none match.
		/// </summary>
		public static WF_Mod_Corpo_Collection GetByPk(int par_wmc_CodiceWmt)
		{
			WF_Mod_Corpo_Query q = new WF_Mod_Corpo_Query();
			q.AddWhereUguale(WF_Mod_Corpo.Columns.wmc_CodiceWmt, par_wmc_CodiceWmt);
			WF_Mod_Corpo_Collection coll = q.GetCollection();
			if (coll.Count > 0)
				return coll;
			else
				return null;
		}

		/// <summary>
		/// Returns the first row of the wmc_CodiceWmt group whose wmc_padreId is 0, or null; with
		/// several such rows, which one comes first depends on the order GetCollection yields.
		/// </summary>
		public static WF_Mod_Corpo GetPrimaAttivitaByPk(int par_wmc_CodiceWmt)
		{
			WF_Mod_Corpo_Query q = new WF_Mod_Corpo_Query();
			q.AddWhereUguale(WF_Mod_Corpo.Columns.wmc_CodiceWmt, par_wmc_CodiceWmt);
			// 0 is also the constructor's default for wmc_padreId, so rows saved without setting
			// it match this filter.
			q.AddWhereUguale(WF_Mod_Corpo.Columns.wmc_padreId, 0);
			WF_Mod_Corpo_Collection coll = q.GetCollection();
			if (coll.Count > 0)
				return coll[0];
			else
				return null;
		}

		/// <summary>
		/// Returns the rows in the group whose wmc_padreId equals the given value, as an empty
		/// collection when none match.
		/// </summary>
		public static WF_Mod_Corpo_Collection GetAttivitaSuccessiva(object par_wmc_CodiceWmt,object par_wmc_padreId)
		{
			WF_Mod_Corpo_Query q = new WF_Mod_Corpo_Query();
			q.AddWhereUguale(WF_Mod_Corpo.Columns.wmc_CodiceWmt, par_wmc_CodiceWmt);
			q.AddWhereUguale(WF_Mod_Corpo.Columns.wmc_padreId, par_wmc_padreId);
			WF_Mod_Corpo_Collection coll = q.GetCollection();
			return coll;
		}

		/// <summary>
		/// Filters on wmc_CodiceWmt and on wmc_codice, the latter compared with the first argument,
		/// and returns the first match or null.
		/// </summary>
		public static WF_Mod_Corpo GetByPk(int par_wmc_nRiga, int par_wmc_CodiceWmt) 
		{
			WF_Mod_Corpo_Query q = new WF_Mod_Corpo_Query();
			q.AddWhereUguale(WF_Mod_Corpo.Columns.wmc_CodiceWmt, par_wmc_CodiceWmt);
			q.AddWhereUguale(WF_Mod_Corpo.Columns.wmc_codice, par_wmc_nRiga);
			WF_Mod_Corpo_Collection coll = q.GetCollection();
			if (coll.Count > 0) 
				return coll[0]; 
			else 
				return null;
		}
	

		public static int GetMax()
		{  
			// isnull turns the empty-table NULL into 0, so the result is 0 when the table has no
			// rows and the highest wmc_codice otherwise.
			string _sql = " SELECT  isnull(max(wmc_codice),0) AS massimo FROM  WF_Mod_Corpo " ; 
			DataTable dt = TnetSql.ExecuteReader(_sql); 
				int max;  
				max = Convert.ToInt32(dt.Rows[0].Field<int>(0).ToString());  
			return max; 
		} 

		/// <summary>
		/// Builds, without running, a delete of every row sharing this object's wmc_CodiceWmt; a
		/// null value makes the WHERE match no rows.
		/// </summary>
		public SqlCommand GetDeleteCommandByTestata()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter oPWmc_CodiceWmt;
			if (! _wmc_CodiceWmt.HasValue)
			{
				oPWmc_CodiceWmt = new SqlParameter("@wmc_CodiceWmt", DBNull.Value);
				}
			else
			{
				oPWmc_CodiceWmt = new SqlParameter("@wmc_CodiceWmt", _wmc_CodiceWmt);
			}
			oPWmc_CodiceWmt.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(oPWmc_CodiceWmt);

			cmd.CommandText = "DELETE WF_Mod_Corpo WHERE wmc_CodiceWmt = @wmc_CodiceWmt";
			return cmd;
		}

		public static WF_Mod_Corpo_Collection GetAllCollectionTask()
		{
			// Filters on the fixed wmc_CodiceWmt value -99999, the same value the visibility query
			// below requires.
			return GetByDataReader(new SqlCommand("SELECT * FROM WF_Mod_Corpo  where wmc_CodiceWmt = -99999 "));
		}

		/// <summary>
		/// Rows of one wmc_CodiceWmt group whose wmc_flgDistattivo is N, the constructor's default;
		/// the filter value is passed as a char.
		/// </summary>
		public static WF_Mod_Corpo_Collection GetAllCollectionTaskAttivi(object par_wmc_CodiceWmt)
		{
			WF_Mod_Corpo_Query q = new WF_Mod_Corpo_Query();
			q.AddWhereUguale(WF_Mod_Corpo.Columns.wmc_CodiceWmt, par_wmc_CodiceWmt);
			q.AddWhereUguale(WF_Mod_Corpo.Columns.wmc_flgDistattivo, 'N');
			WF_Mod_Corpo_Collection coll = q.GetCollection();
			return coll;
		}

		public static WF_Mod_Corpo_Collection GetAllCollectionTaskAttiviVisibili(string Utente)
		{
			SqlCommand cmd = new SqlCommand();
			string Query = "  SELECT   distinct     WF_Mod_Corpo.*         "
						   + "FROM         Gruppi_Anagrafe INNER JOIN "
						   + "Gruppi_AssociazioneUtenti ON Gruppi_Anagrafe.CodGruppo = Gruppi_AssociazioneUtenti.CodGruppo INNER JOIN "
						   + " Utenti ON Gruppi_AssociazioneUtenti.Utente = Utenti.Login INNER JOIN"
			                      +" WF_Attivita_Gruppi ON Gruppi_Anagrafe.CodGruppo = WF_Attivita_Gruppi.CodGruppo INNER JOIN"
			                      +"  WF_Mod_Corpo ON WF_Attivita_Gruppi.wmc_codice = WF_Mod_Corpo.wmc_codice "
			                      +"                      where WF_Attivita_Gruppi.Permesso='S' and "
			                      +" WF_Mod_Corpo.wmc_CodiceWmt=-99999 and Utenti.Login=@utente "
                                  + " and                      wmc_flgDistattivo='N'  "
						   + " order by wmc_codiceWmt";
			cmd.CommandText = Query;
			cmd.Parameters.Add("@utente", SqlDbType.VarChar).Value = Utente;
			// Only WF_Mod_Corpo columns are selected, which lets the usual row mapping read the
			// joined result.
			return GetByDataReaderPersonalizzato(cmd);
		}

		/// <summary>
		/// Same connection handling, first-row totaleRigheQuery check, mapping and exception
		/// wrapping as GetByDataReader.
		/// </summary>
		public static WF_Mod_Corpo_Collection GetByDataReaderPersonalizzato(SqlCommand cmd)
		{
			WF_Mod_Corpo_Collection coll = new WF_Mod_Corpo_Collection();
			SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = conn;
			conn.Open();
			bool primoGiro = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					if (primoGiro)
					{
						primoGiro = false;
						try
						{
							coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch
						{
						}
					}
					WF_Mod_Corpo obj;
					obj = GetByReaderRow(rd);
					coll.Add(obj);
				}
			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				if (rd != null && !rd.IsClosed)
					rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return coll;
		}

		/// <summary>
		/// Returns all rows with the given wmc_CodiceEmail, as an empty collection when none match.
		/// </summary>
		public static WF_Mod_Corpo_Collection GetAllByCodiceEmail(object par_wmc_CodiceEmail)
		{
			WF_Mod_Corpo_Query q = new WF_Mod_Corpo_Query();
			q.AddWhereUguale(WF_Mod_Corpo.Columns.wmc_CodiceEmail, par_wmc_CodiceEmail);
			WF_Mod_Corpo_Collection coll = q.GetCollection();
			return coll;
		}

		/// <summary>
		/// Returns the first row whose wmc_CodGruppo matches, or null; further matches are ignored.
		/// </summary>
		public static WF_Mod_Corpo GetTaskByCodGruppo(object par_codGruppo)
		{
			WF_Mod_Corpo_Query q = new WF_Mod_Corpo_Query();
			q.AddWhereUguale(WF_Mod_Corpo.Columns.wmc_CodGruppo, par_codGruppo);
			WF_Mod_Corpo_Collection coll = q.GetCollection();
			if (coll.Count > 0)
				return coll[0];
			else
				return null;
		}
		#endregion
		
		/// <summary>
		/// Column names passed to WF_Mod_Corpo_Query filters; each value must equal the database
		/// column name for the filter to work.
		/// </summary>
		public struct Columns
		{

			public const string wmc_codice = "wmc_codice";
			public const string wmc_nRiga = "wmc_nRiga";
			public const string wmc_CodiceWmt = "wmc_CodiceWmt";
			public const string wmc_nome = "wmc_nome";
			public const string wmc_descrAtt = "wmc_descrAtt";
			public const string wmc_email = "wmc_email";
			public const string wmc_CodGruppo = "wmc_CodGruppo";
			public const string wmc_flgChiusura = "wmc_flgChiusura";
			public const string wmc_flgDocuFull = "wmc_flgDocuFull";
			public const string wmc_ggStima = "wmc_ggStima";
			public const string wmc_padreId = "wmc_padreId";
			public const string wmc_flgCancPrevTask = "wmc_flgCancPrevTask";
			public const string wmc_flgAbiliNote = "wmc_flgAbiliNote";
			public const string wmc_CodiceEmail = "wmc_CodiceEmail";
			public const string wmc_flgDistattivo = "wmc_flgDistattivo";

		}
	}

	/// <summary>
	/// List of mapped rows plus a row total read from the first row of a query, left at 0 when the
	/// query gives none.
	/// </summary>
	[Serializable()]
	public class WF_Mod_Corpo_Collection : List<WF_Mod_Corpo>
    {
        int _totaleRighePerPaginazione = 0;

        public WF_Mod_Corpo_Collection() { }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
