/*
 * Maps rows of the InserimentoCampiExtra_Temp table, keyed by the pair instid and NumCampo, to
 * entity objects and back. Reads go through GetByDataReader, which runs a SqlCommand on its own
 * connection, turns each row into an entity with GetByReaderRow and collects them in an
 * InserimentoCampiExtra_Temp_Collection. GetByPk and the _Query class build their commands and
 * pass them to that same method. Writes work the other way. Verifica checks string lengths,
 * AddParameters copies the fields into SQL parameters, and Save chooses INSERT or UPDATE from
 * IsNew, which the constructor sets and row loading clears.
 */
using System;

namespace DB
{
	public class InserimentoCampiExtra_Temp_Validation 
	{
		public InserimentoCampiExtra_Temp_Validation ()
		{
			
		}
	}
	/// <summary>
	/// One table row held in nullable fields, so a database NULL can be kept as null; the NN_
	/// properties give non-null views of the numeric fields.
	/// </summary>
	public  class InserimentoCampiExtra_Temp : EntityGeneric
	{
		/// <summary>
		/// Together with _NumCampo this forms the two-column key: GetByPk filters on both, and the
		/// UPDATE and DELETE commands match rows on both.
		/// </summary>
		private int? _instid;
		
		private int? _NumCampo;
		
		private int? _Posizione;
		
		private string _Nome;
		
		private string _Tipo;
		
		private short? _Lunghezza;
		
		private string _ValDefault;
		
		private string _Obbligatorio;
		
		private string _Univoco;
		
		/// <summary>
		/// True for an object built by the constructor and false for one loaded by GetByReaderRow;
		/// Save and GetSaveCommand read it to pick INSERT or UPDATE.
		/// </summary>
		private bool    _IsNew;
		
		public int? instid
		{
			get
			{
				return _instid;
			}
			set { _instid = value; }
					}
		public int? NumCampo
		{
			get
			{
				return _NumCampo;
			}
			set { _NumCampo = value; }
					}
		public int? Posizione
		{
			get
			{
				return _Posizione;
			}
			set { _Posizione = value; }
					}
		public string Nome
		{
			get
			{
				return _Nome;
			}
			set { _Nome = value; }
					}
		public string Tipo
		{
			get
			{
				return _Tipo;
			}
			set { _Tipo = value; }
					}
		public short? Lunghezza
		{
			get
			{
				return _Lunghezza;
			}
			set { _Lunghezza = value; }
					}
		public string ValDefault
		{
			get
			{
				return _ValDefault;
			}
			set { _ValDefault = value; }
					}
		public string Obbligatorio
		{
			get
			{
				return _Obbligatorio;
			}
			set { _Obbligatorio = value; }
					}
		public string Univoco
		{
			get
			{
				return _Univoco;
			}
			set { _Univoco = value; }
					}
		/// <summary>
		/// Convert.ToInt32 on a null nullable int returns 0, so a missing instid reads as 0 here
		/// (null gives 0, 12 gives 12); if the conversion throws, the catch also falls back to 0.
		/// </summary>
		public int NN_instid
		{
			get
			{
				try
				{
					return Convert.ToInt32(_instid);
				}
				catch {}
				return 0;
			}
		}
		public int NN_NumCampo
		{
			get
			{
				try
				{
					return Convert.ToInt32(_NumCampo);
				}
				catch {}
				return 0;
			}
		}
		public int NN_Posizione
		{
			get
			{
				try
				{
					return Convert.ToInt32(_Posizione);
				}
				catch {}
				return 0;
			}
		}
		/// <summary>
		/// Same pattern as the int NN_ properties, but it converts to short, so a null _Lunghezza
		/// reads as 0.
		/// </summary>
		public short NN_Lunghezza
		{
			get
			{
				try
				{
					return Convert.ToInt16(_Lunghezza);
				}
				catch {}
				return 0;
			}
		}
		
		public bool IsNew {
		get {
				return _IsNew;
			}
			set { _IsNew = value; }
		}
		
		
		/// <summary>
		/// Only the two key fields stay null. The other fields get defaults, and these are kept for
		/// any column that comes back as DBNull on load, so a NULL Tipo in the table still reads as
		/// "A".
		/// </summary>
		public InserimentoCampiExtra_Temp ()
		{
			 _IsNew = true;
			 _Posizione = 0;
			 _Nome = "";
			 _Tipo = "A";
			 _Lunghezza = 0;
			 _ValDefault = "";
			 _Obbligatorio = "N";
			 _Univoco = "N";
		}
		
		/// <summary>
		/// Crea una entity InserimentoCampiExtra_Temp prendendo i valori dal record corrente
		/// di SqlDataReader
		/// </summary>
		private static InserimentoCampiExtra_Temp GetByReaderRow(System.Data.SqlClient.SqlDataReader rd)
		{
			InserimentoCampiExtra_Temp ent = new InserimentoCampiExtra_Temp();
			// Each column is assigned only when it is not DBNull, so NULL columns keep the
			// constructor defaults instead of becoming null. A column name missing from the result
			// makes the indexer throw, and GetByDataReader rewraps that exception.
			if(rd["instid"] != DBNull.Value) ent.instid = Convert.ToInt32(rd["instid"]);
			if(rd["NumCampo"] != DBNull.Value) ent.NumCampo = Convert.ToInt32(rd["NumCampo"]);
			if(rd["Posizione"] != DBNull.Value) ent.Posizione = Convert.ToInt32(rd["Posizione"]);
			if(rd["Nome"] != DBNull.Value) ent.Nome = Convert.ToString(rd["Nome"]);
			if(rd["Tipo"] != DBNull.Value) ent.Tipo = Convert.ToString(rd["Tipo"]);
			if(rd["Lunghezza"] != DBNull.Value) ent.Lunghezza = Convert.ToInt16(rd["Lunghezza"]);
			if(rd["ValDefault"] != DBNull.Value) ent.ValDefault = Convert.ToString(rd["ValDefault"]);
			if(rd["Obbligatorio"] != DBNull.Value) ent.Obbligatorio = Convert.ToString(rd["Obbligatorio"]);
			if(rd["Univoco"] != DBNull.Value) ent.Univoco = Convert.ToString(rd["Univoco"]);
			
			// Marks the entity as already stored, so a later Save sends an UPDATE instead of an
			// INSERT.
			ent.IsNew = false;
			return ent;
		}

		public static InserimentoCampiExtra_Temp_Collection GetAllCollection()
		{
			return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM InserimentoCampiExtra_Temp "));
		}
		
		/// <summary>
		/// Verifica che ColsOrder contenga solo nomi di colonna separati da virgole, con ASC/DESC opzionale
		/// </summary>
		private static string CheckColsOrder(string ColsOrder)
		{
			// Null or empty input is returned unchanged without the check. Otherwise the whole
			// string must be comma-separated names made of word characters and dots, each
			// optionally followed by ASC or DESC in any case. For example, "Nome asc,
			// dbo.Posizione DESC" passes, while "Nome; DELETE" fails at the semicolon and throws
			// ArgumentException.
			if (!string.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^\s*[\w\.]+(\s+(ASC|DESC))?\s*(,\s*[\w\.]+(\s+(ASC|DESC))?\s*)*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
				throw new ArgumentException("ColsOrder non valido");
			return ColsOrder;
		}
		
		/// <summary>
		/// ColsOrder è una lista di colonne separate da virgole
		/// </summary>		
		public static InserimentoCampiExtra_Temp_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The order list is concatenated into the SQL text rather than passed as a parameter,
			// which is why it goes through CheckColsOrder first.
			return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM InserimentoCampiExtra_Temp ORDER BY " + CheckColsOrder(ColsOrder) + " "));
		}
		
		public static System.Data.DataTable GetAllDatatable()
		{
			// Returns the raw rows as a DataTable from BranotorSql.ExecuteReader, with no entity
			// mapping and no IsNew handling.
			System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM InserimentoCampiExtra_Temp");
			return dt;
		}
		
		/// <summary>
		/// ColsOrder è una lista di colonne separate da virgole
		/// </summary>		
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM InserimentoCampiExtra_Temp ORDER BY " + CheckColsOrder(ColsOrder) + " ");
			return dt;
		}
		
		
		/// <summary>
		/// Shared loader for every collection-returning method here and in the _Query class. It
		/// attaches its own connection to the given command, maps each row with GetByReaderRow and
		/// closes everything before returning. A query with no rows gives an empty collection, not
		/// null.
		/// </summary>
		public static InserimentoCampiExtra_Temp_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
		{
			InserimentoCampiExtra_Temp_Collection coll = new InserimentoCampiExtra_Temp_Collection();
			System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(BranotorSql.ConnectionString);
			System.Data.SqlClient.SqlDataReader dr = null;
			// Any connection already set on cmd is replaced, so callers supply only the SQL text
			// and parameters.
			cmd.Connection = conn;
			conn.Open();
			bool IsPrimo = true;
			try
			{
				dr = cmd.ExecuteReader();
				while(dr.Read())
				{
					if (IsPrimo) {
						IsPrimo = false;	
						try{
							// If the result has no totaleRigheQuery column, or the value is not an
							// int, the indexer or the cast throws and the empty catch leaves
							// TotaleRighePerPaginazione at 0. This lets plain SELECT * commands go
							// through the same loop; only the first row is read for this value.
							coll.TotaleRighePerPaginazione = (int) dr["totaleRigheQuery"];
						}catch{}
					}
					coll.Add(GetByReaderRow(dr));
				}
			}
			catch(System.Data.SqlClient.SqlException ex)
			{
				// Both catch blocks rethrow as a plain Exception with the same message and the
				// original as InnerException, so a caller looking for SqlException has to inspect
				// InnerException.
				throw new Exception(ex.Message, ex);
			}
	        catch(Exception ex)
	        {
	                throw new Exception(ex.Message, ex);
	        }    
	        finally
	        {
				// Runs on success and failure alike: the reader is closed first, then the
				// connection is closed and disposed.
				if (dr != null && !dr.IsClosed) dr.Close();
				conn.Close();
				conn.Dispose();
			}
			return coll;
		}
		/// <summary>
		/// Filters on both key columns through the _Query class and returns the first match, or
		/// null when nothing matches.
		/// </summary>
		public static InserimentoCampiExtra_Temp GetByPk(Object par_instid, Object par_NumCampo)
		{
			
			InserimentoCampiExtra_Temp_Query qry = new InserimentoCampiExtra_Temp_Query();
			qry.AddWhereUguale("instid", par_instid);
			qry.AddWhereUguale("NumCampo", par_NumCampo);
			InserimentoCampiExtra_Temp_Collection coll = qry.GetCollection();
			if(coll.Count > 0)
				return coll[0];
			else
				return null;
		}
		
		
		/// <summary>
		/// Questa routine aggiunge i parametri alla SqlCommand
		/// (funziona per Insert, Update e Delete).
		/// </summary>
		private void AddParameters(System.Data.SqlClient.SqlCommand cmd)
		{
			// Adds all nine fields as parameters named after their columns, and a null field goes
			// in as DBNull.Value so the column is written as NULL. The INSERT uses every
			// parameter; the UPDATE uses the keys in its WHERE and the rest in SET.
			System.Data.SqlClient.SqlParameter instidPar;
			if (_instid == null)
			{
				instidPar = new System.Data.SqlClient.SqlParameter("@instid", System.DBNull.Value);
			}
			else
			{
				instidPar = new System.Data.SqlClient.SqlParameter("@instid", _instid);
			}
			// The type is set after construction, so the parameter is Int whether it was built
			// from a value or from DBNull.Value; the string parameters below are likewise fixed to
			// VarChar.
			instidPar.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(instidPar);
			
			System.Data.SqlClient.SqlParameter NumCampoPar;
			if (_NumCampo == null)
			{
				NumCampoPar = new System.Data.SqlClient.SqlParameter("@NumCampo", System.DBNull.Value);
			}
			else
			{
				NumCampoPar = new System.Data.SqlClient.SqlParameter("@NumCampo", _NumCampo);
			}
			NumCampoPar.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(NumCampoPar);
			
			System.Data.SqlClient.SqlParameter PosizionePar;
			if (_Posizione == null)
			{
				PosizionePar = new System.Data.SqlClient.SqlParameter("@Posizione", System.DBNull.Value);
			}
			else
			{
				PosizionePar = new System.Data.SqlClient.SqlParameter("@Posizione", _Posizione);
			}
			PosizionePar.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(PosizionePar);
			
			System.Data.SqlClient.SqlParameter NomePar;
			if (_Nome == null)
			{
				NomePar = new System.Data.SqlClient.SqlParameter("@Nome", System.DBNull.Value);
			}
			else
			{
				NomePar = new System.Data.SqlClient.SqlParameter("@Nome", _Nome);
			}
			NomePar.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(NomePar);
			
			System.Data.SqlClient.SqlParameter TipoPar;
			if (_Tipo == null)
			{
				TipoPar = new System.Data.SqlClient.SqlParameter("@Tipo", System.DBNull.Value);
			}
			else
			{
				TipoPar = new System.Data.SqlClient.SqlParameter("@Tipo", _Tipo);
			}
			TipoPar.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(TipoPar);
			
			System.Data.SqlClient.SqlParameter LunghezzaPar;
			if (_Lunghezza == null)
			{
				LunghezzaPar = new System.Data.SqlClient.SqlParameter("@Lunghezza", System.DBNull.Value);
			}
			else
			{
				LunghezzaPar = new System.Data.SqlClient.SqlParameter("@Lunghezza", _Lunghezza);
			}
			LunghezzaPar.SqlDbType = System.Data.SqlDbType.SmallInt;
			cmd.Parameters.Add(LunghezzaPar);
			
			System.Data.SqlClient.SqlParameter ValDefaultPar;
			if (_ValDefault == null)
			{
				ValDefaultPar = new System.Data.SqlClient.SqlParameter("@ValDefault", System.DBNull.Value);
			}
			else
			{
				ValDefaultPar = new System.Data.SqlClient.SqlParameter("@ValDefault", _ValDefault);
			}
			ValDefaultPar.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(ValDefaultPar);
			
			System.Data.SqlClient.SqlParameter ObbligatorioPar;
			if (_Obbligatorio == null)
			{
				ObbligatorioPar = new System.Data.SqlClient.SqlParameter("@Obbligatorio", System.DBNull.Value);
			}
			else
			{
				ObbligatorioPar = new System.Data.SqlClient.SqlParameter("@Obbligatorio", _Obbligatorio);
			}
			ObbligatorioPar.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(ObbligatorioPar);
			
			System.Data.SqlClient.SqlParameter UnivocoPar;
			if (_Univoco == null)
			{
				UnivocoPar = new System.Data.SqlClient.SqlParameter("@Univoco", System.DBNull.Value);
			}
			else
			{
				UnivocoPar = new System.Data.SqlClient.SqlParameter("@Univoco", _Univoco);
			}
			UnivocoPar.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(UnivocoPar);
		}

		/// <summary>
		/// Restituisce una SqlCommand (con parametri) che inserisce una entity InserimentoCampiExtra_Temp
		/// </summary> 
		public System.Data.SqlClient.SqlCommand GetInsertCommand() 
		{
			// Verifica runs before the command is built, so an over-long string throws here and no
			// command is returned.
			Verifica();
			System.Data.SqlClient.SqlCommand sqlInsert = new System.Data.SqlClient.SqlCommand();
			AddParameters(sqlInsert);
			// The key columns are written too, so the caller must set instid and NumCampo before
			// inserting; a null key is sent as NULL.
			sqlInsert.CommandText = "INSERT INTO InserimentoCampiExtra_Temp(instid, NumCampo, Posizione, Nome, Tipo, Lunghezza, ValDefault, Obbligatorio, Univoco) VALUES (@instid, @NumCampo, @Posizione, @Nome, @Tipo, @Lunghezza, @ValDefault, @Obbligatorio, @Univoco)";
			return sqlInsert;
		}
		
		/// <summary>
		/// Esegue il comando di insert, restituendo il numero di record inseriti
		/// </summary>
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}		
		
		/// <summary>
		/// Restituisce una SqlCommand (con parametri) che aggiorna una entity InserimentoCampiExtra_Temp
		/// </summary> 
		public System.Data.SqlClient.SqlCommand GetUpdateCommand() 
		{
			Verifica();
			System.Data.SqlClient.SqlCommand sqlUpdate = new System.Data.SqlClient.SqlCommand();
			AddParameters(sqlUpdate);
			// Key columns appear only in the WHERE clause. Changing instid or NumCampo on a loaded
			// entity therefore makes Update target the row with the new key, not the row it was
			// read from, and with no match it affects 0 rows.
			sqlUpdate.CommandText = "UPDATE InserimentoCampiExtra_Temp SET Posizione = @Posizione,Nome = @Nome,Tipo = @Tipo,Lunghezza = @Lunghezza,ValDefault = @ValDefault,Obbligatorio = @Obbligatorio,Univoco = @Univoco WHERE instid = @instid AND NumCampo = @NumCampo";
			return sqlUpdate;
		}

		/// <summary>
		/// Esegue il comando di update, restituendo il numero di record aggiornati.
		/// </summary>
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}		
		
		/// <summary>
		/// Restituisce una SqlCommand (con parametri) che cancella la entity InserimentoCampiExtra_Temp
		/// </summary> 
		public System.Data.SqlClient.SqlCommand GetDeleteCommand()
		{
			// Unlike insert and update, Verifica is not called here, and only the two key
			// parameters are added.
			System.Data.SqlClient.SqlCommand sqlDelete = new System.Data.SqlClient.SqlCommand();
			
			System.Data.SqlClient.SqlParameter instidPar;
			if (_instid == null)
			{
				instidPar = new System.Data.SqlClient.SqlParameter("@instid", System.DBNull.Value);
			}
			else
			{
				instidPar = new System.Data.SqlClient.SqlParameter("@instid", _instid);
			}
			instidPar.SqlDbType = System.Data.SqlDbType.Int;
			sqlDelete.Parameters.Add(instidPar);
			
			System.Data.SqlClient.SqlParameter NumCampoPar;
			if (_NumCampo == null)
			{
				NumCampoPar = new System.Data.SqlClient.SqlParameter("@NumCampo", System.DBNull.Value);
			}
			else
			{
				NumCampoPar = new System.Data.SqlClient.SqlParameter("@NumCampo", _NumCampo);
			}
			NumCampoPar.SqlDbType = System.Data.SqlDbType.Int;
			sqlDelete.Parameters.Add(NumCampoPar);
			sqlDelete.CommandText = "DELETE InserimentoCampiExtra_Temp WHERE instid = @instid AND NumCampo = @NumCampo";
			return sqlDelete;
		}
		
		/// <summary>
		/// Esegue il comando di delete, restituendo il numero di record cancellati
		/// </summary>
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		
		/// <summary>
		/// Insert o update a seconda del valore di IsNew
		/// </summary>
		public void Save()
		{
			// Chooses by IsNew alone and discards the row count returned by Insert or Update.
			if(IsNew)
				Insert();
			else
				Update();
		}
		
		/// <summary>
		/// Restituisce Insert/Update a seconda del valore di IsNew
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetSaveCommand()
		{
			// Builds the command without running it and leaves IsNew unchanged; Verifica still
			// runs, so this can throw.
			if(IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}
		/// <summary>
		/// Checks only string lengths: Nome up to 98 characters, ValDefault up to 4000, and Tipo,
		/// Obbligatorio and Univoco one character each. Null or empty values skip their check, and
		/// the first violation throws; a 99-character Nome fails, while 98 passes.
		/// </summary>
		private void Verifica()
		{
			if (!string.IsNullOrEmpty(_Nome))
				if (_Nome.Length > 98)
					throw new Exception("Campo Nome: la lunghezza eccede i 98 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Tipo))
				if (_Tipo.Length > 1)
					throw new Exception("Campo Tipo: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_ValDefault))
				if (_ValDefault.Length > 4000)
					throw new Exception("Campo ValDefault: la lunghezza eccede i 4000 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Obbligatorio))
				if (_Obbligatorio.Length > 1)
					throw new Exception("Campo Obbligatorio: la lunghezza eccede i 1 caratteri consentiti");
			if (!string.IsNullOrEmpty(_Univoco))
				if (_Univoco.Length > 1)
					throw new Exception("Campo Univoco: la lunghezza eccede i 1 caratteri consentiti");

		}
		/// <summary>
		/// Column names as constants, matching the strings used in GetByReaderRow, the SQL text and
		/// the _Query type map.
		/// </summary>
		public struct Columns
		{
			public const string instid = "instid";
			public const string NumCampo = "NumCampo";
			public const string Posizione = "Posizione";
			public const string Nome = "Nome";
			public const string Tipo = "Tipo";
			public const string Lunghezza = "Lunghezza";
			public const string ValDefault = "ValDefault";
			public const string Obbligatorio = "Obbligatorio";
			public const string Univoco = "Univoco";
		}
	}
	
	 
	
	/// <summary>
	/// Classe che definisce la entity list per la tabella InserimentoCampiExtra_Temp
	/// </summary>
	[Serializable()]
	public class InserimentoCampiExtra_Temp_Collection : System.Collections.Generic.List<InserimentoCampiExtra_Temp>
	{
		/// <summary>
		/// Filled by GetByDataReader from totaleRigheQuery on the first row; it stays 0 when that
		/// column is absent.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;
		public InserimentoCampiExtra_Temp_Collection()
		{
		}
		
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}
	}
	
	
	 
	
	public class InserimentoCampiExtra_Temp_Query : EntityQuery
	{
		public InserimentoCampiExtra_Temp_Query()
		{
			// Both select strings wrap the table in a subquery aliased with the table's own name;
			// in selectTop1 the Top 1 sits inside the subquery.
			select = "SELECT * FROM (SELECT * FROM InserimentoCampiExtra_Temp) AS InserimentoCampiExtra_Temp";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM InserimentoCampiExtra_Temp) AS InserimentoCampiExtra_Temp";
			// Maps each of the nine columns to the same SqlDbType that AddParameters uses for it.
			EntityQuery_ColumnSqlDbType ecst = new EntityQuery_ColumnSqlDbType();
			ecst.Add("instid", System.Data.SqlDbType.Int);
			ecst.Add("NumCampo", System.Data.SqlDbType.Int);
			ecst.Add("Posizione", System.Data.SqlDbType.Int);
			ecst.Add("Nome", System.Data.SqlDbType.VarChar);
			ecst.Add("Tipo", System.Data.SqlDbType.VarChar);
			ecst.Add("Lunghezza", System.Data.SqlDbType.SmallInt);
			ecst.Add("ValDefault", System.Data.SqlDbType.VarChar);
			ecst.Add("Obbligatorio", System.Data.SqlDbType.VarChar);
			ecst.Add("Univoco", System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype = ecst;
		}
		
		/// <summary>
		/// Runs the command built by the base class through GetByDataReader, so rows map exactly as
		/// in the entity's own loaders.
		/// </summary>
		public InserimentoCampiExtra_Temp_Collection GetCollection()
		{
			return InserimentoCampiExtra_Temp.GetByDataReader(GetSqlCommand());
		}
		/// <summary>
		/// Same path as GetCollection with the paged command; TotaleRighePerPaginazione is set only
		/// if that command returns a totaleRigheQuery column.
		/// </summary>
		public InserimentoCampiExtra_Temp_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return InserimentoCampiExtra_Temp.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
	
}
