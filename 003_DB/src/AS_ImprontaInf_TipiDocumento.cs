/*
 * Maps rows of the AS_ImprontaInf_TipiDocumento table, keyed by a smallint Codice, to entity
 * objects and writes them back. Every collection read, including the key lookup and the companion
 * query class, goes through GetByDataReader, which builds each entity with GetByReaderRow and
 * marks it as not new. Writes build a parameterised SqlCommand. Verifica checks string lengths
 * first, AddParameters binds all three columns, and IsNew decides whether Save and GetSaveCommand
 * insert or update.
 */
using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data;
namespace DB
{
    public class AS_ImprontaInf_TipiDocumento_Validation
    {
        public AS_ImprontaInf_TipiDocumento_Validation()
        {
        }
    }
		public class AS_ImprontaInf_TipiDocumento : EntityGeneric
		{
			public struct Columns
			{
				public const string Codice = "Codice";
				public const string Descrizione = "Descrizione";
				public const string ValoreTagXml = "ValoreTagXml";
			}
			/// <summary>
			/// Null until it is set or read from a non-null column; unlike the two strings, the
			/// constructor leaves it uninitialised.
			/// </summary>
			private System.Int16? _Codice;
			private string _Descrizione;
			private string _ValoreTagXml;
			private bool _IsNew;
			public System.Int16? Codice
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
			public string ValoreTagXml
			{
				get { return _ValoreTagXml; }
				set 
				{ 
					
					_ValoreTagXml = value;
				}
			}
			/// <summary>
			/// A null Codice converts to 0, so a 0 here cannot tell a missing key apart from a
			/// stored 0.
			/// </summary>
			public Int16 NN_Codice
			{
				get { try { return System.Convert.ToInt16(this._Codice); } catch { return 0; } }
			}
			public bool IsNew
			{
				get { return _IsNew; }
				set { _IsNew = value; }
			}
			/// <summary>
			/// A fresh entity counts as new, so Save inserts it; the strings start as empty rather
			/// than null, so they are bound as '' instead of NULL.
			/// </summary>
			public AS_ImprontaInf_TipiDocumento()
			{
				_IsNew = true;
				_Descrizione = "";
				_ValoreTagXml = "";
			}
			/// <summary>
			/// A DBNull column keeps the constructor default (null Codice, empty strings), and
			/// clearing IsNew makes Save update a loaded row instead of inserting it.
			/// </summary>
			private static AS_ImprontaInf_TipiDocumento GetByReaderRow(SqlDataReader rd)
			{
				AS_ImprontaInf_TipiDocumento tmp = new AS_ImprontaInf_TipiDocumento();
				if (!(rd["Codice"] == System.DBNull.Value)) tmp.Codice = System.Convert.ToInt16(rd["Codice"]);
				if (!(rd["Descrizione"] == System.DBNull.Value)) tmp.Descrizione = System.Convert.ToString(rd["Descrizione"]);
				if (!(rd["ValoreTagXml"] == System.DBNull.Value)) tmp.ValoreTagXml = System.Convert.ToString(rd["ValoreTagXml"]);
				tmp.IsNew = false;
				return tmp;
			}
			/// <summary>
			/// Whitelist of column names, each with optional ASC/DESC; the sort string is concatenated into SQL text.
			/// </summary>
			private static string VerificaOrdinamento(string ColsOrder)
			{
				// Example: "[Valore Tag] DESC, dbo.Codice" passes, because bracketed names may
				// contain spaces and names may be dot-qualified; "Codice;X" fails on the semicolon
				// and throws ArgumentException. Null or empty input skips the check and is
				// returned as is.
				if (!String.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^\s*(?:\[[A-Za-z0-9_\s]+\]|[A-Za-z0-9_]+)(?:\.(?:\[[A-Za-z0-9_\s]+\]|[A-Za-z0-9_]+))*(?:\s+(?:ASC|DESC))?\s*(?:,\s*(?:\[[A-Za-z0-9_\s]+\]|[A-Za-z0-9_]+)(?:\.(?:\[[A-Za-z0-9_\s]+\]|[A-Za-z0-9_]+))*(?:\s+(?:ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase)) throw new ArgumentException("Ordinamento non valido", "ColsOrder");
				return ColsOrder;
			}

        		
            public static AS_ImprontaInf_TipiDocumento_Collection GetAllCollection()
            {
                return GetByDataReader(new SqlCommand("SELECT * FROM AS_ImprontaInf_TipiDocumento "));
            }
			public static AS_ImprontaInf_TipiDocumento_Collection GetAllCollection_Ord(string ColsOrder)
            {
                return GetByDataReader(new SqlCommand("SELECT * FROM AS_ImprontaInf_TipiDocumento ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
            }
            public static System.Data.DataTable GetAllDatatable()
            {
                return BranotorSql.ExecuteReader("SELECT * FROM AS_ImprontaInf_TipiDocumento");
            }
			public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
            {
                return BranotorSql.ExecuteReader("SELECT * FROM AS_ImprontaInf_TipiDocumento ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
            }
			/// <summary>
			/// Replaces any connection already set on cmd with one it opens and closes itself; an
			/// empty result gives an empty collection, never null.
			/// </summary>
			public static AS_ImprontaInf_TipiDocumento_Collection GetByDataReader(SqlCommand cmd)
			{
				AS_ImprontaInf_TipiDocumento_Collection collection = new AS_ImprontaInf_TipiDocumento_Collection();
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
						// Only the first row is probed for a totaleRigheQuery column; if that
						// column is absent or not an int, the exception is swallowed and the total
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
					// Both handlers rethrow a plain Exception with the same message and the
					// original as InnerException, so a caller looking for SqlException must
					// inspect the inner exception.
					throw new Exception(ex1.Message , ex1);
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message, ex);
				}
				finally { if (rd != null && !rd.IsClosed) rd.Close(); cn.Close(); cn.Dispose(); }
				return collection;
			}
			public static AS_ImprontaInf_TipiDocumento GetByPk(object par_Codice)
			{
				AS_ImprontaInf_TipiDocumento_Query _tmpQry = new AS_ImprontaInf_TipiDocumento_Query();
				 // With no match the method returns null; with several matches the first row read
				 // is returned.
				 _tmpQry.AddWhereUguale("Codice", par_Codice);
				AS_ImprontaInf_TipiDocumento_Collection _tmpColl = _tmpQry.GetCollection();
				if(_tmpColl.Count > 0) return _tmpColl[0]; else return null;
			}
			public static AS_ImprontaInf_TipiDocumento_Collection GetListaTipiDocImprontaInfPerGenerazImprontaInformatica(int annoFiscale, string codiceDitta, string codAnagrafeDittaImprInf)
			{
			    // Selects the fingerprint document types used by lots in state 'F' for the given
			    // tax year, company code and registry code, reached through lot, then document
			    // type, then TipoDocImprontaInf. GROUP BY on all three columns collapses
			    // duplicates when many lots share a type; because the select uses TIP_DOC_IMPR.*,
			    // any column added to the table must also be added to GROUP BY.
			    string _Sql = @"SELECT TIP_DOC_IMPR.* 
            FROM AS_Lotti_Testata AS L INNER JOIN AS_TipiDocumento_Testata AS TIP_DOC 
                    ON L.TipoDocumento = TIP_DOC.Codice 
                JOIN AS_ImprontaInf_TipiDocumento AS TIP_DOC_IMPR 
                    ON TIP_DOC.TipoDocImprontaInf = TIP_DOC_IMPR.Codice 
            WHERE L.AnnoImpostaImprontaInf=@annoFiscale
                 AND L.CodiceDitta=@codiceDitta
                 AND L.Stato='F'
                 AND L.CodiceAnagraficaDittaImprontaInf=@codAnagrafeDittaImprInf
            GROUP BY TIP_DOC_IMPR.Codice, TIP_DOC_IMPR.Descrizione, TIP_DOC_IMPR.ValoreTagXml";

                SqlCommand cmd = new SqlCommand(_Sql);
                SqlParameter prm;
                prm = new SqlParameter("@annoFiscale", annoFiscale);
                prm.SqlDbType = SqlDbType.Int;
                cmd.Parameters.Add(prm);
                prm = new SqlParameter("@codiceDitta", codiceDitta);
                prm.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(prm);
                prm = new SqlParameter("@codAnagrafeDittaImprInf", codAnagrafeDittaImprInf);
                prm.SqlDbType = SqlDbType.VarChar;
                cmd.Parameters.Add(prm);

                // Unlike GetByDataReader, this method turns an empty result into null, so callers
                // must check for null.
                AS_ImprontaInf_TipiDocumento_Collection _Coll = GetByDataReader(cmd);
                if (_Coll.Count > 0)
                    return _Coll;
                else
                    return null;
			}
			/// <summary>
			/// The same three parameters serve both insert and update. A null field is bound as
			/// DBNull, and the SqlDbType is set after construction so a DBNull value still carries
			/// the column's type.
			/// </summary>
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
				prm.SqlDbType = SqlDbType.SmallInt;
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
				if (_ValoreTagXml == null)
				{
					prm = new SqlParameter("@ValoreTagXml", System.DBNull.Value);
				}
				else
				{
					prm = new SqlParameter("@ValoreTagXml", _ValoreTagXml);
				}
				prm.SqlDbType = SqlDbType.VarChar;
				cmd.Parameters.Add(prm);
			}
			public SqlCommand GetInsertCommand()
			{
				// The length checks run before any command is built, so an over-long value throws
				// without touching the database.
				Verifica();
				SqlCommand cmd = new SqlCommand();
				AddParameters(cmd);
				cmd.CommandText = "INSERT INTO AS_ImprontaInf_TipiDocumento(Codice, Descrizione, ValoreTagXml) VALUES (@Codice, @Descrizione, @ValoreTagXml)";
				return cmd;
			}

			public int Insert()
			{
				return BranotorSql.ExecuteNonQuery(GetInsertCommand());
			}

			public SqlCommand GetUpdateCommand()
			{
				Verifica();
				SqlCommand cmd = new SqlCommand();
				AddParameters(cmd);
				// Codice appears only in the WHERE clause, so an update cannot change the key; a
				// Codice with no matching row updates nothing.
				cmd.CommandText = "UPDATE AS_ImprontaInf_TipiDocumento SET " +
	"Descrizione = @Descrizione," +
	"ValoreTagXml = @ValoreTagXml" +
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
				// Delete binds only the key and skips Verifica; a null Codice is bound as DBNull,
				// and Codice = NULL matches no row under SQL Server's default ANSI_NULLS setting.
				if (_Codice == null)
				{
					prm = new SqlParameter("@Codice", System.DBNull.Value);
				}
				else
				{
					prm = new SqlParameter("@Codice", _Codice);
				}
				prm.SqlDbType = SqlDbType.SmallInt;
				cmd.Parameters.Add(prm);
				cmd.CommandText = "DELETE AS_ImprontaInf_TipiDocumento WHERE " +
	"Codice = @Codice";
				return cmd;
			}
			public int Delete()
			{
				return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
			}
			/// <summary>
			/// The affected-row count is dropped, and IsNew is cleared after an insert.
			/// </summary>
			public void Save()
			{
				if(IsNew) { Insert(); IsNew = false; } else Update();
			}
			/// <summary>
			/// Returns the command without running it and leaves IsNew unchanged, so a caller that
			/// executes an insert this way must clear IsNew itself, or the next Save inserts again.
			/// </summary>
			public SqlCommand GetSaveCommand()
			{
				if(IsNew) return GetInsertCommand(); else return GetUpdateCommand();
			}
			private void Verifica()
			{
				// Null and empty strings skip the check, and the limit is inclusive: 255
				// characters pass and 256 throw.
				if(!String.IsNullOrEmpty(_Descrizione) && (_Descrizione.Length>255)) throw new Exception("Campo Descrizione: la lunghezza eccede i 255 caratteri consentiti"); 	 
				if(!String.IsNullOrEmpty(_ValoreTagXml) && (_ValoreTagXml.Length>255)) throw new Exception("Campo ValoreTagXml: la lunghezza eccede i 255 caratteri consentiti"); 	 
			}
		}
}
