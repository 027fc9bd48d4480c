/*
 * Maps rows of AS_Postel_NomiProcedure, keyed by a string Codice of at most two characters, to
 * entity objects and back. GetByDataReader is the read path for collection lists, key lookups and
 * the companion query class, and it builds each entity with GetByReaderRow. Writes pass through
 * Verifica for length limits and then AddParameters, which binds all three columns as VarChar for
 * both insert and update. IsNew decides which of the two Save and GetSaveCommand use.
 */
using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data;
namespace DB
{
		public class AS_Postel_NomiProcedure : EntityGeneric
		{
			public struct Columns
			{
				public const string Codice = "Codice";
				public const string Descrizione = "Descrizione";
				public const string NomeProcedura = "NomeProcedura";
			}
			/// <summary>
			/// The constructor leaves this null, and a null key is bound as DBNull in every
			/// command.
			/// </summary>
			private string _Codice;
			private string _Descrizione;
			private string _NomeProcedura;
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
			public string NomeProcedura
			{
				get { return _NomeProcedura; }
				set 
				{ 
					
					_NomeProcedura = value;
				}
			}
			public bool IsNew
			{
				get { return _IsNew; }
				set { _IsNew = value; }
			}
			/// <summary>
			/// Codice stays null while the other two strings start empty, so a new entity binds ''
			/// rather than NULL for them.
			/// </summary>
			public AS_Postel_NomiProcedure()
			{
				_IsNew = true;
				_Descrizione = "";
				_NomeProcedura = "";
			}
			/// <summary>
			/// DBNull columns keep the constructor defaults, and clearing IsNew makes Save update a
			/// loaded row rather than insert it.
			/// </summary>
			private static AS_Postel_NomiProcedure GetByReaderRow(SqlDataReader rd)
			{
				AS_Postel_NomiProcedure tmp = new AS_Postel_NomiProcedure();
				if (!(rd["Codice"] == System.DBNull.Value)) tmp.Codice = System.Convert.ToString(rd["Codice"]);
				if (!(rd["Descrizione"] == System.DBNull.Value)) tmp.Descrizione = System.Convert.ToString(rd["Descrizione"]);
				if (!(rd["NomeProcedura"] == System.DBNull.Value)) tmp.NomeProcedura = System.Convert.ToString(rd["NomeProcedura"]);
				tmp.IsNew = false;
				return tmp;
			}
			/// <summary>
			/// The sort clause is concatenated into SQL text, so only a comma-separated list of column
			/// names (letters, digits, underscore, dot, square brackets), each optionally followed by
			/// ASC or DESC, passes, e.g. "[Descrizione] DESC, Codice".
			/// Null or empty is returned unchanged.
			/// </summary>
			private static string VerificaOrdinamento(string ColsOrder)
			{
				// A bracketed name containing a space, such as "[Nome Procedura] ASC", fails
				// because the character class has no space; "Codice DESC, Descrizione" passes.
				if (!String.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*[A-Za-z0-9_\.\[\]]+(\s+(ASC|DESC))?\s*(,\s*[A-Za-z0-9_\.\[\]]+(\s+(ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase)) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
				return ColsOrder;
			}
        		
            public static AS_Postel_NomiProcedure_Collection GetAllCollection()
            {
                return GetByDataReader(new SqlCommand("SELECT * FROM AS_Postel_NomiProcedure "));
            }
			public static AS_Postel_NomiProcedure_Collection GetAllCollection_Ord(string ColsOrder)
            {
                return GetByDataReader(new SqlCommand("SELECT * FROM AS_Postel_NomiProcedure ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
            }
            public static System.Data.DataTable GetAllDatatable()
            {
                return BranotorSql.ExecuteReader("SELECT * FROM AS_Postel_NomiProcedure");
            }
			public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
            {
                return BranotorSql.ExecuteReader("SELECT * FROM AS_Postel_NomiProcedure ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            }
			/// <summary>
			/// Replaces any connection already on cmd with its own, which it opens and closes; a
			/// query with no rows yields an empty collection.
			/// </summary>
			public static AS_Postel_NomiProcedure_Collection GetByDataReader(SqlCommand cmd)
			{
				AS_Postel_NomiProcedure_Collection collection = new AS_Postel_NomiProcedure_Collection();
				SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
				SqlDataReader rd = null;
				cmd.Connection = cn;
				cn.Open();
				bool eseguito = true;
				try
				{
					rd = cmd.ExecuteReader();
					while (rd.Read())
					{
						// Only the first row is checked for a totaleRigheQuery column; if that
						// column is missing or not an int, the error is swallowed and the total
						// stays 0.
						if (eseguito)
						{
							eseguito = false;
							try {
							collection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
								} catch { }
						} 
						collection.Add(GetByReaderRow(rd));
					}
				}
				catch (SqlException ex1)
				{
					// Errors are rethrown as a plain Exception with the original kept as
					// InnerException.
					throw new Exception(ex1.Message , ex1);
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message, ex);
				}
				finally { if (rd != null && !rd.IsClosed) rd.Close(); cn.Close(); cn.Dispose(); }
				return collection;
			}
			public static AS_Postel_NomiProcedure GetByPk(object par_Codice)
			{
				AS_Postel_NomiProcedure_Query _tmpQry = new AS_Postel_NomiProcedure_Query();
				 // Returns the first matching row, or null when none matches.
				 _tmpQry.AddWhereUguale("Codice", par_Codice);
				AS_Postel_NomiProcedure_Collection _tmpColl = _tmpQry.GetCollection();
				if(_tmpColl.Count > 0) return _tmpColl[0]; else return null;
			}
			private void AddParameters(SqlCommand cmd)
			{
				SqlParameter prm;
				if (_Codice == null)
				{
					prm = new SqlParameter("@Codice", System.DBNull.Value);
				}
				else
				{
					prm = new SqlParameter("@Codice", _Codice);
				}
				// The type is set after the parameter is built, so a DBNull value is still sent as
				// VarChar.
				prm.SqlDbType = SqlDbType.VarChar;
				cmd.Parameters.Add(prm);
				if (_Descrizione == null)
				{
					prm = new SqlParameter("@Descrizione", System.DBNull.Value);
				}
				else
				{
					prm = new SqlParameter("@Descrizione", _Descrizione);
				}
				prm.SqlDbType = SqlDbType.VarChar;
				cmd.Parameters.Add(prm);
				if (_NomeProcedura == null)
				{
					prm = new SqlParameter("@NomeProcedura", System.DBNull.Value);
				}
				else
				{
					prm = new SqlParameter("@NomeProcedura", _NomeProcedura);
				}
				prm.SqlDbType = SqlDbType.VarChar;
				cmd.Parameters.Add(prm);
			}
			public SqlCommand GetInsertCommand()
			{
				Verifica();
				SqlCommand cmd = new SqlCommand();
				AddParameters(cmd);
				cmd.CommandText = "INSERT INTO AS_Postel_NomiProcedure(Codice, Descrizione, NomeProcedura) VALUES (@Codice, @Descrizione, @NomeProcedura)";
				return cmd;
			}

			public int Insert()
			{
				return BranotorSql.ExecuteNonQuery(GetInsertCommand());
			}

			public SqlCommand GetUpdateCommand()
			{
				// Over-long values throw here, before any SQL is built.
				Verifica();
				SqlCommand cmd = new SqlCommand();
				AddParameters(cmd);
				// Codice appears only in the WHERE clause, so an update cannot change the key.
				cmd.CommandText = "UPDATE AS_Postel_NomiProcedure SET " +
	"Descrizione = @Descrizione," +
	"NomeProcedura = @NomeProcedura" +
	" WHERE " +
	"Codice = @Codice";
				return cmd;
			}
			public int Update()
			{
				return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
			}
			public SqlCommand GetDeleteCommand()
			{
				SqlCommand cmd = new SqlCommand();
				SqlParameter prm;
				// Delete runs no length check; a null Codice compares as = NULL, which deletes
				// nothing under the default ANSI_NULLS setting.
				if (_Codice == null)
				{
					prm = new SqlParameter("@Codice", System.DBNull.Value);
				}
				else
				{
					prm = new SqlParameter("@Codice", _Codice);
				}
				prm.SqlDbType = SqlDbType.VarChar;
				cmd.Parameters.Add(prm);
				cmd.CommandText = "DELETE AS_Postel_NomiProcedure WHERE " +
	"Codice = @Codice";
				return cmd;
			}
			public int Delete()
			{
				return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
			}
			/// <summary>
			/// The return value of Insert or Update is discarded, so a zero-row update goes
			/// unnoticed, and IsNew is cleared after an insert.
			/// </summary>
			public void Save()
			{
				if(IsNew) { Insert(); IsNew = false; } else Update();
			}
			/// <summary>
			/// Leaves IsNew unchanged, so executing the returned insert without clearing IsNew
			/// makes the next Save insert again.
			/// </summary>
			public SqlCommand GetSaveCommand()
			{
				if(IsNew) return GetInsertCommand(); else return GetUpdateCommand();
			}
			private void Verifica()
			{
				// The limits are inclusive and skip null or empty values: a Codice of "AB" passes,
				// while "ABC" throws.
				if(!String.IsNullOrEmpty(_Codice) && (_Codice.Length>2)) throw new Exception("Campo Codice: la lunghezza eccede i 2 caratteri consentiti"); 	 
				if(!String.IsNullOrEmpty(_Descrizione) && (_Descrizione.Length>50)) throw new Exception("Campo Descrizione: la lunghezza eccede i 50 caratteri consentiti"); 	 
				if(!String.IsNullOrEmpty(_NomeProcedura) && (_NomeProcedura.Length>30)) throw new Exception("Campo NomeProcedura: la lunghezza eccede i 30 caratteri consentiti"); 	 
			}
		}
}
