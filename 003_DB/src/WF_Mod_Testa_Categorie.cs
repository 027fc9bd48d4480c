/*
 * Maps rows of WF_Mod_Testa_Categorie, keyed by the pair wmp_CodiceWmt and wmp_CodiceTp, to
 * entities that carry one non-key column, wmp_flgObblig. Loading goes through GetByDataReader,
 * which opens its own connection and maps each row with GetByReaderRow into a
 * WF_Mod_Testa_Categorie_Collection. The _Query class and both GetByPk overloads feed it commands.
 * Saving builds INSERT or UPDATE from IsNew using Verifica and AddParameters, and Save clears
 * IsNew after inserting. Other methods fetch or delete every row that shares one wmp_CodiceWmt.
 */
using System;

namespace DB
{
	public class WF_Mod_Testa_Categorie_Validation 
	{
		public WF_Mod_Testa_Categorie_Validation ()
		{
			
		}
	}
	public  class WF_Mod_Testa_Categorie : EntityGeneric
	{
		/// <summary>
		/// First half of the key; both GetByPk overloads and GetDeleteCommandByTesta filter on it.
		/// </summary>
		private int? _wmp_CodiceWmt;
		
		private int? _wmp_CodiceTp;
		
		private string _wmp_flgObblig;
		
		/// <summary>
		/// True after construction and false after GetByReaderRow or a Save that inserted; it
		/// decides between INSERT and UPDATE.
		/// </summary>
		private bool    _IsNew;
		
		public int? wmp_CodiceWmt
		{
			get
			{
				return _wmp_CodiceWmt;
			}
			set { _wmp_CodiceWmt = value; }
					}
		public int? wmp_CodiceTp
		{
			get
			{
				return _wmp_CodiceTp;
			}
			set { _wmp_CodiceTp = value; }
					}
		public string wmp_flgObblig
		{
			get
			{
				return _wmp_flgObblig;
			}
			set { _wmp_flgObblig = value; }
					}
		/// <summary>
		/// A null key reads as 0, because Convert.ToInt32 on a null nullable int returns 0; the
		/// catch also returns 0 if conversion throws.
		/// </summary>
		public int NN_wmp_CodiceWmt
		{
			get
			{
				try
				{
					return Convert.ToInt32(_wmp_CodiceWmt);
				}
				catch {}
				return 0;
			}
		}
		public int NN_wmp_CodiceTp
		{
			get
			{
				try
				{
					return Convert.ToInt32(_wmp_CodiceTp);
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
		/// Both key fields stay null. wmp_flgObblig defaults to "S", and that default survives when
		/// a loaded row has NULL in the column.
		/// </summary>
		public WF_Mod_Testa_Categorie ()
		{
			 _IsNew = true;
			 _wmp_flgObblig = "S";
		}
		
		/// <summary>
		/// Crea una entity WF_Mod_Testa_Categorie prendendo i valori dal record corrente
		/// di SqlDataReader
		/// </summary>
		private static WF_Mod_Testa_Categorie GetByReaderRow(System.Data.SqlClient.SqlDataReader rd)
		{
			WF_Mod_Testa_Categorie ent = new WF_Mod_Testa_Categorie();
			// NULL columns are skipped, so they keep the constructor values; a missing column
			// makes the indexer throw.
			if(rd["wmp_CodiceWmt"] != DBNull.Value) ent.wmp_CodiceWmt = Convert.ToInt32(rd["wmp_CodiceWmt"]);
			if(rd["wmp_CodiceTp"] != DBNull.Value) ent.wmp_CodiceTp = Convert.ToInt32(rd["wmp_CodiceTp"]);
			if(rd["wmp_flgObblig"] != DBNull.Value) ent.wmp_flgObblig = Convert.ToString(rd["wmp_flgObblig"]);
			
			ent.IsNew = false;
			return ent;
		}

		public static WF_Mod_Testa_Categorie_Collection GetAllCollection()
		{
			return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM WF_Mod_Testa_Categorie "));
		}
		
		/// <summary>
		/// Verifica che ColsOrder contenga solo nomi di colonna separati da virgole, con ASC/DESC opzionale
		/// </summary>
		private static string CheckColsOrder(string ColsOrder)
		{
			// Null or empty passes unchecked. Otherwise it accepts only comma-separated dotted
			// names with optional ASC or DESC, so "wmp_CodiceTp desc" passes and "wmp_CodiceTp; x"
			// throws ArgumentException.
			if (!string.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^\s*[\w\.]+(\s+(ASC|DESC))?\s*(,\s*[\w\.]+(\s+(ASC|DESC))?\s*)*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
				throw new ArgumentException("ColsOrder non valido");
			return ColsOrder;
		}
		
		/// <summary>
		/// ColsOrder è una lista di colonne separate da virgole
		/// </summary>		
		public static WF_Mod_Testa_Categorie_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The validated text is concatenated into ORDER BY rather than parameterised.
			return GetByDataReader(new System.Data.SqlClient.SqlCommand("SELECT * FROM WF_Mod_Testa_Categorie ORDER BY " + CheckColsOrder(ColsOrder) + " "));
		}
		
		public static System.Data.DataTable GetAllDatatable()
		{
			System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM WF_Mod_Testa_Categorie");
			return dt;
		}
		
		/// <summary>
		/// ColsOrder è una lista di colonne separate da virgole
		/// </summary>		
		public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			System.Data.DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM WF_Mod_Testa_Categorie ORDER BY " + CheckColsOrder(ColsOrder) + " ");
			return dt;
		}
		
		
		/// <summary>
		/// Attaches a fresh connection to cmd, replacing any set before, and returns every row as
		/// an entity; no rows gives an empty collection, not null.
		/// </summary>
		public static WF_Mod_Testa_Categorie_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
		{
			WF_Mod_Testa_Categorie_Collection coll = new WF_Mod_Testa_Categorie_Collection();
			System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(BranotorSql.ConnectionString);
			System.Data.SqlClient.SqlDataReader dr = null;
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
							// Read only on the first row; a missing or non-int totaleRigheQuery
							// throws inside the empty catch, so the total stays 0.
							coll.TotaleRighePerPaginazione = (int) dr["totaleRigheQuery"];
						}catch{}
					}
					coll.Add(GetByReaderRow(dr));
				}
			}
			catch(System.Data.SqlClient.SqlException ex)
			{
				// Rethrown as a plain Exception with the same message; the original exception,
				// SqlException included, is kept as InnerException.
				throw new Exception(ex.Message, ex);
			}
	        catch(Exception ex)
	        {
	                throw new Exception(ex.Message, ex);
	        }    
	        finally
	        {
				// Closes the reader, then closes and disposes the connection, whether the loop
				// finished or threw.
				if (dr != null && !dr.IsClosed) dr.Close();
				conn.Close();
				conn.Dispose();
			}
			return coll;
		}
		/// <summary>
		/// Filters on both key columns and returns the first match, or null when none exists.
		/// </summary>
		public static WF_Mod_Testa_Categorie GetByPk(Object par_wmp_CodiceWmt, Object par_wmp_CodiceTp)
		{
			
			WF_Mod_Testa_Categorie_Query qry = new WF_Mod_Testa_Categorie_Query();
			qry.AddWhereUguale("wmp_CodiceWmt", par_wmp_CodiceWmt);
			qry.AddWhereUguale("wmp_CodiceTp", par_wmp_CodiceTp);
			WF_Mod_Testa_Categorie_Collection coll = qry.GetCollection();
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
			// Adds the three fields as typed parameters, sending nulls as DBNull.Value; insert and
			// update share this list.
			System.Data.SqlClient.SqlParameter wmp_CodiceWmtPar;
			if (_wmp_CodiceWmt == null)
			{
				wmp_CodiceWmtPar = new System.Data.SqlClient.SqlParameter("@wmp_CodiceWmt", System.DBNull.Value);
			}
			else
			{
				wmp_CodiceWmtPar = new System.Data.SqlClient.SqlParameter("@wmp_CodiceWmt", _wmp_CodiceWmt);
			}
			wmp_CodiceWmtPar.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(wmp_CodiceWmtPar);
			
			System.Data.SqlClient.SqlParameter wmp_CodiceTpPar;
			if (_wmp_CodiceTp == null)
			{
				wmp_CodiceTpPar = new System.Data.SqlClient.SqlParameter("@wmp_CodiceTp", System.DBNull.Value);
			}
			else
			{
				wmp_CodiceTpPar = new System.Data.SqlClient.SqlParameter("@wmp_CodiceTp", _wmp_CodiceTp);
			}
			wmp_CodiceTpPar.SqlDbType = System.Data.SqlDbType.Int;
			cmd.Parameters.Add(wmp_CodiceTpPar);
			
			System.Data.SqlClient.SqlParameter wmp_flgObbligPar;
			if (_wmp_flgObblig == null)
			{
				wmp_flgObbligPar = new System.Data.SqlClient.SqlParameter("@wmp_flgObblig", System.DBNull.Value);
			}
			else
			{
				wmp_flgObbligPar = new System.Data.SqlClient.SqlParameter("@wmp_flgObblig", _wmp_flgObblig);
			}
			wmp_flgObbligPar.SqlDbType = System.Data.SqlDbType.VarChar;
			cmd.Parameters.Add(wmp_flgObbligPar);
		}

		/// <summary>
		/// Restituisce una SqlCommand (con parametri) che inserisce una entity WF_Mod_Testa_Categorie
		/// </summary> 
		public System.Data.SqlClient.SqlCommand GetInsertCommand() 
		{
			Verifica();
			System.Data.SqlClient.SqlCommand sqlInsert = new System.Data.SqlClient.SqlCommand();
			AddParameters(sqlInsert);
			// Both keys are inserted explicitly, so they must be set beforehand; null keys are
			// sent as NULL.
			sqlInsert.CommandText = "INSERT INTO WF_Mod_Testa_Categorie(wmp_CodiceWmt, wmp_CodiceTp, wmp_flgObblig) VALUES (@wmp_CodiceWmt, @wmp_CodiceTp, @wmp_flgObblig)";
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
		/// Restituisce una SqlCommand (con parametri) che aggiorna una entity WF_Mod_Testa_Categorie
		/// </summary> 
		public System.Data.SqlClient.SqlCommand GetUpdateCommand() 
		{
			Verifica();
			System.Data.SqlClient.SqlCommand sqlUpdate = new System.Data.SqlClient.SqlCommand();
			AddParameters(sqlUpdate);
			// Only wmp_flgObblig can change. Because the keys sit in the WHERE, editing a key and
			// calling Update targets a different row, or none.
			sqlUpdate.CommandText = "UPDATE WF_Mod_Testa_Categorie SET wmp_flgObblig = @wmp_flgObblig WHERE wmp_CodiceWmt = @wmp_CodiceWmt AND wmp_CodiceTp = @wmp_CodiceTp";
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
		/// Restituisce una SqlCommand (con parametri) che cancella la entity WF_Mod_Testa_Categorie
		/// </summary> 
		public System.Data.SqlClient.SqlCommand GetDeleteCommand()
		{
			// Needs only the two keys; Verifica is not run for deletes.
			System.Data.SqlClient.SqlCommand sqlDelete = new System.Data.SqlClient.SqlCommand();
			
			System.Data.SqlClient.SqlParameter wmp_CodiceWmtPar;
			if (_wmp_CodiceWmt == null)
			{
				wmp_CodiceWmtPar = new System.Data.SqlClient.SqlParameter("@wmp_CodiceWmt", System.DBNull.Value);
			}
			else
			{
				wmp_CodiceWmtPar = new System.Data.SqlClient.SqlParameter("@wmp_CodiceWmt", _wmp_CodiceWmt);
			}
			wmp_CodiceWmtPar.SqlDbType = System.Data.SqlDbType.Int;
			sqlDelete.Parameters.Add(wmp_CodiceWmtPar);
			
			System.Data.SqlClient.SqlParameter wmp_CodiceTpPar;
			if (_wmp_CodiceTp == null)
			{
				wmp_CodiceTpPar = new System.Data.SqlClient.SqlParameter("@wmp_CodiceTp", System.DBNull.Value);
			}
			else
			{
				wmp_CodiceTpPar = new System.Data.SqlClient.SqlParameter("@wmp_CodiceTp", _wmp_CodiceTp);
			}
			wmp_CodiceTpPar.SqlDbType = System.Data.SqlDbType.Int;
			sqlDelete.Parameters.Add(wmp_CodiceTpPar);
			sqlDelete.CommandText = "DELETE WF_Mod_Testa_Categorie WHERE wmp_CodiceWmt = @wmp_CodiceWmt AND wmp_CodiceTp = @wmp_CodiceTp";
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
			// After Insert returns, the flag is cleared, so a second Save on the same object sends
			// an UPDATE; if Insert throws, IsNew stays true.
			if(IsNew)
			{
				Insert();
				IsNew = false;
			}
			else
				Update();
		}
		
		/// <summary>
		/// Restituisce Insert/Update a seconda del valore di IsNew
		/// </summary>
		public System.Data.SqlClient.SqlCommand GetSaveCommand()
		{
			// Returns the command unexecuted and leaves IsNew as it is; Verifica may still throw.
			if(IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}
		/// <summary>
		/// Only wmp_flgObblig is checked, and it may be at most one character; null or empty
		/// passes.
		/// </summary>
		private void Verifica()
		{
			if (!string.IsNullOrEmpty(_wmp_flgObblig))
				if (_wmp_flgObblig.Length > 1)
					throw new Exception("Campo wmp_flgObblig: la lunghezza eccede i 1 caratteri consentiti");

		}
		/// <summary>
		/// Exact, case-sensitive name match: "wmp_flgObblig" gives 1, the same limit Verifica
		/// enforces, and any other name, the integer keys included, gives -1.
		/// </summary>
		public static int GetLength(string campo)
    	{
			if(campo == "wmp_flgObblig")
			{
				return 1;
			}
			return -1;
    	}
        /// <summary>
		/// Costruisce una Entity Collection dalla tabella WF_Mod_Testa_Categorie (anche se la prima PK è stata specificata)
		/// </summary>
		public static WF_Mod_Testa_Categorie_Collection GetByPk(Object par_Codicewmt)
		{
			// Filters on the first key only, so it returns every row for that wmp_CodiceWmt
			// whatever its wmp_CodiceTp. When none match it returns null rather than an empty
			// collection, unlike GetByDataReader, so callers must check for null.
			WF_Mod_Testa_Categorie_Query qry = new WF_Mod_Testa_Categorie_Query();
			qry.AddWhereUguale("wmp_CodiceWmt", par_Codicewmt);
			WF_Mod_Testa_Categorie_Collection coll =  qry.GetCollection();
			if(coll.Count > 0)
				return coll;
			else
				return null;
		}
				/// <summary>
		///Delete in base ad una Delete della Testa
		/// </summary>
		public static System.Data.SqlClient.SqlCommand GetDeleteCommandByTesta(Object par_CodiceWmt)
		{
			// Builds, but does not run, a DELETE of every row with the given wmp_CodiceWmt; a null
			// argument is sent as DBNull.Value. Being static, it needs no loaded entity.
			System.Data.SqlClient.SqlCommand sqlDelete = new System.Data.SqlClient.SqlCommand();
			
			System.Data.SqlClient.SqlParameter wmp_CodiceWmtPar;
			if (par_CodiceWmt == null)
			{
				wmp_CodiceWmtPar = new System.Data.SqlClient.SqlParameter("@wmp_CodiceWmt", System.DBNull.Value);
			}
			else
			{
				wmp_CodiceWmtPar = new System.Data.SqlClient.SqlParameter("@wmp_CodiceWmt", par_CodiceWmt);
			}
			wmp_CodiceWmtPar.SqlDbType = System.Data.SqlDbType.Int;
			sqlDelete.Parameters.Add(wmp_CodiceWmtPar);
			sqlDelete.CommandText = "DELETE WF_Mod_Testa_Categorie WHERE wmp_CodiceWmt = @wmp_CodiceWmt ";
			return sqlDelete;
		}
		public struct Columns
		{
			public const string wmp_CodiceWmt = "wmp_CodiceWmt";
			public const string wmp_CodiceTp = "wmp_CodiceTp";
			public const string wmp_flgObblig = "wmp_flgObblig";
		}
	}
	
	 
	
	/// <summary>
	/// Classe che definisce la entity list per la tabella WF_Mod_Testa_Categorie
	/// </summary>
	[Serializable()]
	public class WF_Mod_Testa_Categorie_Collection : System.Collections.Generic.List<WF_Mod_Testa_Categorie>
	{
		/// <summary>
		/// Set by GetByDataReader from the first row's totaleRigheQuery; it stays 0 otherwise.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;
		public WF_Mod_Testa_Categorie_Collection()
		{
		}
		
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}
	}
	
	
	 
	
	public class WF_Mod_Testa_Categorie_Query : EntityQuery
	{
		public WF_Mod_Testa_Categorie_Query()
		{
			// Both strings wrap the table in a subquery aliased with its own name. Here Top 1 is
			// applied outside the subquery, unlike InserimentoCampiExtra_Temp_Query, where it sits
			// inside.
			select = "SELECT * FROM (SELECT * FROM WF_Mod_Testa_Categorie) AS WF_Mod_Testa_Categorie";
			selectTop1 = "SELECT Top 1 * FROM (SELECT * FROM WF_Mod_Testa_Categorie) AS WF_Mod_Testa_Categorie";
			EntityQuery_ColumnSqlDbType ecst = new EntityQuery_ColumnSqlDbType();
			// Column types match those set in AddParameters.
			ecst.Add("wmp_CodiceWmt", System.Data.SqlDbType.Int);
			ecst.Add("wmp_CodiceTp", System.Data.SqlDbType.Int);
			ecst.Add("wmp_flgObblig", System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype = ecst;
		}
		
		/// <summary>
		/// Passes the base class's command for the current conditions to GetByDataReader, so
		/// mapping and error wrapping are the same as for direct loads.
		/// </summary>
		public WF_Mod_Testa_Categorie_Collection GetCollection()
		{
			return WF_Mod_Testa_Categorie.GetByDataReader(GetSqlCommand());
		}
		/// <summary>
		/// Same as GetCollection but with the paged command; the page total is available only if
		/// that command returns totaleRigheQuery.
		/// </summary>
		public WF_Mod_Testa_Categorie_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return WF_Mod_Testa_Categorie.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
	
}
