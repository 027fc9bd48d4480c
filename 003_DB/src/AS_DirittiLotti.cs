/*
 * Maps rows of the AS_DirittiLotti table, keyed by CodGruppo and CodiceLotto, to objects and back.
 * Reads build a SqlCommand, either as fixed text or through AS_DirittiLotti_Query, and
 * GetByDataReader turns each row into an object with GetByReaderRow, gathering them in an
 * AS_DirittiLotti_Collection that can also carry a paging total. Writes pass through Verifica and
 * AddParameters into parameterised insert, update or delete commands, and the IsNew flag decides
 * between insert and update. GetDirittiGestione reads only the GestioneLotto values for one lot
 * across a comma-separated list of groups.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data;
using System;

namespace DB
{
    public class AS_DirittiLotti_Validation
    {
        public AS_DirittiLotti_Validation()
        {
            
        }
    }

	public class AS_DirittiLotti : EntityGeneric
	{
		/// <summary>
		/// One half of the key, with _CodiceLotto; Verifica rejects values longer than 50
		/// characters.
		/// </summary>
		private string _CodGruppo;
		private int? _CodiceLotto;
		/// <summary>
		/// One-character field; the constructor sets it to "N" and Verifica rejects anything longer
		/// than 1 character.
		/// </summary>
		private string _GestioneLotto;
		private bool _IsNew;

		public struct Columns
		{
			public const string CodGruppo = "CodGruppo";
			public const string CodiceLotto = "CodiceLotto";
			public const string GestioneLotto = "GestioneLotto";
		}

		public string CodGruppo
		{
			get { return _CodGruppo; }
			set { _CodGruppo = value; }
		}

		public int? CodiceLotto
		{
			get { return _CodiceLotto; }
			set { _CodiceLotto = value; }
		}

		public string GestioneLotto
		{
			get { return _GestioneLotto; }
			set { _GestioneLotto = value; }
		}

 		/// <summary>
 		/// Gives 0 when CodiceLotto is null, because Convert.ToInt32 turns a null object into 0;
 		/// for example null gives 0 and 7 gives 7.
 		/// </summary>
 		public int NN_CodiceLotto
		{
			get { try { return Convert.ToInt32(_CodiceLotto); } catch(Exception ex) { return 0; } }
		}

		/// <summary>
		/// True for objects made with new, false for objects read by GetByReaderRow; Save and
		/// GetSaveCommand use it to pick insert or update.
		/// </summary>
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}

		public AS_DirittiLotti()
		{
			_IsNew = true;
			_GestioneLotto="N";
		}
	
		/// <summary>
		/// A column holding DBNull keeps the constructor's value, so a NULL GestioneLotto comes
		/// back as "N" while a NULL key part stays null. IsNew is cleared so that Save on a loaded
		/// object updates instead of inserting.
		/// </summary>
		private static AS_DirittiLotti GetByReaderRow(SqlDataReader rd)
		{
			AS_DirittiLotti obj = new AS_DirittiLotti();
			
			if (rd["CodGruppo"] != DBNull.Value) obj.CodGruppo = Convert.ToString(rd["CodGruppo"]);
			if (rd["CodiceLotto"] != DBNull.Value) obj.CodiceLotto = Convert.ToInt32(rd["CodiceLotto"]);
			if (rd["GestioneLotto"] != DBNull.Value) obj.GestioneLotto = Convert.ToString(rd["GestioneLotto"]);
			obj.IsNew = false;
			
			return obj;
		}

		/// <summary>
		/// Accepts a comma-separated list of names made of word characters, dots and square
		/// brackets, each with an optional ASC or DESC in any case. For example "CodGruppo DESC,
		/// [CodiceLotto]" passes, while "CodGruppo)" throws ArgumentException. Null or empty
		/// returns without a check.
		/// </summary>
		private static void VerificaOrdinamento(string ColsOrder)
		{
			if (String.IsNullOrEmpty(ColsOrder)) return;
			if (!Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
		}

		public static AS_DirittiLotti_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand( "SELECT * FROM AS_DirittiLotti "));
		}

		/// <summary>
		/// ColsOrder goes straight into the SQL text, so it is checked first, and a value that
		/// fails throws before any connection is opened.
		/// </summary>
		public static AS_DirittiLotti_Collection GetAllCollection_Ord(string ColsOrder)
		{
			VerificaOrdinamento(ColsOrder);
			return GetByDataReader(new SqlCommand("SELECT * FROM AS_DirittiLotti ORDER BY "+ColsOrder + " "));
		}

		public static DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM AS_DirittiLotti");
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			VerificaOrdinamento(ColsOrder);
			return BranotorSql.ExecuteReader("SELECT * FROM AS_DirittiLotti ORDER BY "+ColsOrder + " ");
		}

		/// <summary>
		/// Runs any command that returns this table's columns on a fresh connection from
		/// BranotorSql.ConnectionString and maps every row in order. The connection and reader are
		/// closed here, so the caller gets a detached list and must not reuse the command on
		/// another connection without resetting it.
		/// </summary>
		public static AS_DirittiLotti_Collection GetByDataReader(SqlCommand cmd)
		{
			AS_DirittiLotti_Collection coll = new AS_DirittiLotti_Collection();
			SqlConnection conn = new SqlConnection( BranotorSql.ConnectionString);
			SqlDataReader rd = null;	
			cmd.Connection = conn;
			conn.Open();
            bool firstRow = true;
			try
			{
				rd=cmd.ExecuteReader();
				while ( rd.Read() )
				{
                    // Only the first row is inspected for a totaleRigheQuery column; if the column
                    // is missing or not an int, the exception is swallowed and
                    // TotaleRighePerPaginazione stays 0.
                    if( firstRow)
                    {
                         firstRow = false;
                        try
                        {
                            coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch{  }
                    }
                    coll.Add( GetByReaderRow(rd) );
				}
			}
			catch (SqlException ex) 
			{
				// Both catch blocks throw a plain Exception with the same message and keep the
				// original as InnerException, so callers that need the SqlException must look
				// there.
				throw new Exception( ex.Message  , ex);
			} 
			catch (Exception ex) 
			{
				throw new Exception( ex.Message  , ex);
			}
			finally
			{			
				// Runs on success and on failure, so the reader and connection are released even
				// when a row fails to map.
				if( rd != null && ! rd.IsClosed ) rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return coll;
		}

		/// <summary>
		/// Filters on both key columns and returns the first match, or null when no row matches.
		/// </summary>
		public static AS_DirittiLotti GetByPk(Object par_CodGruppo, Object par_CodiceLotto)
		{
			AS_DirittiLotti_Query q = new AS_DirittiLotti_Query();
			q.AddWhereUguale("CodGruppo", par_CodGruppo);
			q.AddWhereUguale("CodiceLotto", par_CodiceLotto);
			AS_DirittiLotti_Collection coll = q.GetCollection();
			if( coll.Count > 0 ) return coll[0]; else return null; 
		}
		/// <summary>
		/// Binds all three fields, turning null into DBNull and fixing the types as VarChar, Int
		/// and VarChar; the parameter names must match those in the insert and update texts.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter par;
			if (_CodGruppo==null)
			{
				par = new SqlParameter("@CodGruppo", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@CodGruppo", _CodGruppo);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_CodiceLotto==null)
			{
				par = new SqlParameter("@CodiceLotto", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@CodiceLotto", _CodiceLotto);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);
			if (_GestioneLotto==null)
			{
				par = new SqlParameter("@GestioneLotto", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@GestioneLotto", _GestioneLotto);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);
		}

		/// <summary>
		/// Verifica runs before any parameter is built, so an over-long field throws and no command
		/// is returned.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			this.Verifica();
			SqlCommand cmd = new SqlCommand();
			this.AddParameters(cmd);
			cmd.CommandText = "INSERT INTO AS_DirittiLotti(CodGruppo, CodiceLotto, GestioneLotto) VALUES (@CodGruppo, @CodiceLotto, @GestioneLotto)";
			return cmd;
		}

		public int Insert()
		{
			return TnetSql.ExecuteNonQuery(this.GetInsertCommand());
		}

		/// <summary>
		/// All three parameters are bound but only GestioneLotto is written; the key fields pick
		/// the row, so changing CodGruppo or CodiceLotto on a loaded object makes the update target
		/// a different row.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			this.Verifica();
			SqlCommand cmd = new SqlCommand();
			this.AddParameters(cmd);
			cmd.CommandText = "UPDATE AS_DirittiLotti SET GestioneLotto = @GestioneLotto WHERE CodGruppo = @CodGruppo AND CodiceLotto = @CodiceLotto";
			return cmd;
		}

		public int Update()
		{
			return TnetSql.ExecuteNonQuery(this.GetUpdateCommand());
		}

		/// <summary>
		/// Binds only the two key fields and does not call Verifica, so deleting works whatever
		/// GestioneLotto holds.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter par;
			if (_CodGruppo==null)
			{
				par = new SqlParameter("@CodGruppo", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@CodGruppo", _CodGruppo);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			if (_CodiceLotto==null)
			{
				par = new SqlParameter("@CodiceLotto", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@CodiceLotto", _CodiceLotto);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);
			cmd.CommandText = "DELETE AS_DirittiLotti WHERE CodGruppo = @CodGruppo AND CodiceLotto = @CodiceLotto";
			return cmd;
		}

		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
		}

		public void Save()
		{
			if (this.IsNew) this.Insert(); else this.Update();
		}

		/// <summary>
		/// Returns the command without running it and without a connection, so the caller must
		/// attach one, for example inside its own transaction.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if(this.IsNew)
				return this.GetInsertCommand();
			else return this.GetUpdateCommand();
		}

		/// <summary>
		/// Null and empty strings pass; only over-long values throw, with a plain Exception naming
		/// the field.
		/// </summary>
		private void Verifica()
		{
			if (_CodGruppo != null && _CodGruppo != String.Empty) if (_CodGruppo.Length > 50) throw new Exception("Campo CodGruppo: la lunghezza eccede i 50 caratteri consentiti");
			if (_GestioneLotto != null && _GestioneLotto != String.Empty) if (_GestioneLotto.Length > 1) throw new Exception("Campo GestioneLotto: la lunghezza eccede i 1 caratteri consentiti");
		}
        /// <summary>
        /// Returns null rather than an empty collection when the group has no rows, so callers must
        /// check for null before iterating.
        /// </summary>
        public static AS_DirittiLotti_Collection GetByGruppo(Object par_CodGruppo)
        {
            AS_DirittiLotti_Query qco = new AS_DirittiLotti_Query();
            qco.AddWhereUguale("CodGruppo", par_CodGruppo);
            AS_DirittiLotti_Collection coll = qco.GetCollection();
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }

        public static AS_DirittiLotti_Collection GetByLotto(Object par_CodiceLotto)
        {
            AS_DirittiLotti_Query qco = new AS_DirittiLotti_Query();
            qco.AddWhereUguale("CodiceLotto", par_CodiceLotto);
            AS_DirittiLotti_Collection coll = qco.GetCollection();
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }

        public static DataTable GetDirittiGestione(string strGruppiUtente, string codLotto)
        {
            SqlCommand cmd = new SqlCommand();
            List<string> nomiParametri = new List<string>();
            string[] gruppi = (strGruppiUtente ?? String.Empty).Split(',');
            for (int i = 0; i < gruppi.Length; i++)
            {
                string gruppo = gruppi[i].Trim();
                // Strips one pair of surrounding single quotes and turns doubled quotes back into
                // one; for example " 'B''C' " becomes B'C, and an unquoted A stays A.
                if (gruppo.Length >= 2 && gruppo.StartsWith("'") && gruppo.EndsWith("'"))
                    gruppo = gruppo.Substring(1, gruppo.Length - 2).Replace("''", "'");
                string nome = "@CodGruppo" + i;
                cmd.Parameters.Add(new SqlParameter(nome, SqlDbType.VarChar) { Value = gruppo });
                nomiParametri.Add(nome);
            }
            cmd.Parameters.Add(new SqlParameter("@CodiceLotto", SqlDbType.VarChar) { Value = (object)codLotto ?? DBNull.Value });
            cmd.CommandText = "SELECT GestioneLotto FROM AS_DirittiLotti WHERE CodGruppo IN (" + String.Join(", ", nomiParametri) + ")  AND CodiceLotto=@CodiceLotto";
            DataTable dataTable = new DataTable();
            // SqlDataAdapter.Fill opens the closed connection itself and closes it afterwards, and
            // the using block then disposes it.
            using (SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString))
            {
                cmd.Connection = conn;
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dataTable);
                }
            }
            return dataTable;
        }
        
    }

	[Serializable()]
	public class AS_DirittiLotti_Collection : System.Collections.Generic.List<AS_DirittiLotti>
	{
		/// <summary>
		/// Stays 0 unless GetByDataReader finds an int totaleRigheQuery column on the first row.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;
		public AS_DirittiLotti_Collection()
		{

		}
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}
	}

	/// <summary>
	/// The select wraps the table in a derived table aliased with its own name, and the column map
	/// pairs each column with its SqlDbType before it is handed to the base class.
	/// </summary>
	public class AS_DirittiLotti_Query : EntityQuery
	{
		public AS_DirittiLotti_Query()
		{
			select = "SELECT * FROM (SELECT * FROM AS_DirittiLotti) AS AS_DirittiLotti";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_DirittiLotti) AS AS_DirittiLotti";
			EntityQuery_ColumnSqlDbType colonneDb = new EntityQuery_ColumnSqlDbType();
			colonneDb.Add("CodGruppo", SqlDbType.VarChar);
			colonneDb.Add("CodiceLotto", SqlDbType.Int);
			colonneDb.Add("GestioneLotto", SqlDbType.VarChar);
			this.ColumnCollectionSqldbtype = colonneDb;
		}

		public AS_DirittiLotti_Collection GetCollection()
		{
			return AS_DirittiLotti.GetByDataReader(this.GetSqlCommand());
		}

        /// <summary>
        /// Same mapping as GetCollection, with the command built by the base class's paged query;
        /// the collection's paging total is filled only if that query returns totaleRigheQuery.
        /// </summary>
        public AS_DirittiLotti_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
        {
            return AS_DirittiLotti.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
