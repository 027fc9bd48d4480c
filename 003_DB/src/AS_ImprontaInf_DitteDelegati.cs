/*
 * Maps rows of AS_ImprontaInf_DitteDelegati, each pairing an IdDelegato with a
 * CodiceAnagrafeDittaImprInf, to objects and back. Reads go through
 * AS_ImprontaInf_DitteDelegati_Query or a fixed SqlCommand into GetByDataReader, which builds each
 * object with GetByReaderRow and collects them. Writes build parameterised insert, update or
 * delete commands from the two fields after a length check, and IsNew, true for new objects and
 * false for loaded ones, steers Save.
 */
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data;
using System;

namespace DB
{
	public class AS_ImprontaInf_DitteDelegati : EntityGeneric
	{
		private int? _IdDelegato;
		private string _CodiceAnagrafeDittaImprInf;
		private bool _IsNew;

		public struct Columns
		{
			public const string IdDelegato = "IdDelegato";
			public const string CodiceAnagrafeDittaImprInf = "CodiceAnagrafeDittaImprInf";
		}
        /// <summary>
        /// Returns null rather than an empty collection when no row matches, so callers must check
        /// for null.
        /// </summary>
        public static AS_ImprontaInf_DitteDelegati_Collection GetByIdDelegato(Object par_IdDelegato)
        {
            AS_ImprontaInf_DitteDelegati_Query qco = new AS_ImprontaInf_DitteDelegati_Query();
            qco.AddWhereUguale("IdDelegato", par_IdDelegato);
            AS_ImprontaInf_DitteDelegati_Collection coll = qco.GetCollection();
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }

        /// <summary>
        /// The argument is matched against CodiceAnagrafeDittaImprInf; as with GetByIdDelegato, no
        /// match gives null.
        /// </summary>
        public static AS_ImprontaInf_DitteDelegati_Collection GetByCodiceDittaAS(Object par_CodiceDittaAS)
        {
            AS_ImprontaInf_DitteDelegati_Query qco = new AS_ImprontaInf_DitteDelegati_Query();
            qco.AddWhereUguale("CodiceAnagrafeDittaImprInf", par_CodiceDittaAS);
            AS_ImprontaInf_DitteDelegati_Collection coll = qco.GetCollection();
            if (coll.Count > 0)
                return coll;
            else
                return null;
        }

		public int? IdDelegato
		{
			get { return _IdDelegato; }
			set { _IdDelegato = value; }
		}

		public string CodiceAnagrafeDittaImprInf
		{
			get { return _CodiceAnagrafeDittaImprInf; }
			set { _CodiceAnagrafeDittaImprInf = value; }
		}

 		/// <summary>
 		/// Gives 0 when IdDelegato is null, since Convert.ToInt32 maps a null object to 0.
 		/// </summary>
 		public int NN_IdDelegato
		{
			get { try { return Convert.ToInt32(_IdDelegato); } catch(Exception ex) { return 0; } }
		}

		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}

		public AS_ImprontaInf_DitteDelegati()
		{
			_IsNew = true;
		}
	
		/// <summary>
		/// Columns holding DBNull leave the field null; IsNew is cleared so a later Save updates.
		/// </summary>
		private static AS_ImprontaInf_DitteDelegati GetByReaderRow(SqlDataReader rd)
		{
			AS_ImprontaInf_DitteDelegati obj = new AS_ImprontaInf_DitteDelegati();
			
			if (rd["IdDelegato"] != DBNull.Value) obj.IdDelegato = Convert.ToInt32(rd["IdDelegato"]);
			if (rd["CodiceAnagrafeDittaImprInf"] != DBNull.Value) obj.CodiceAnagrafeDittaImprInf = Convert.ToString(rd["CodiceAnagrafeDittaImprInf"]);
			obj.IsNew = false;
			
			return obj;
		}

		/// <summary>
		/// Same order-list check as in the other entity classes: comma-separated names with
		/// optional ASC or DESC pass, anything else throws ArgumentException, and null or empty is
		/// not checked.
		/// </summary>
		private static void VerificaOrdinamento(string ColsOrder)
		{
			if (String.IsNullOrEmpty(ColsOrder)) return;
			if (!Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
		}

		public static AS_ImprontaInf_DitteDelegati_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand( "SELECT * FROM AS_ImprontaInf_DitteDelegati "));
		}

		public static AS_ImprontaInf_DitteDelegati_Collection GetAllCollection_Ord(string ColsOrder)
		{
			VerificaOrdinamento(ColsOrder);
			return GetByDataReader(new SqlCommand("SELECT * FROM AS_ImprontaInf_DitteDelegati ORDER BY "+ColsOrder + " "));
		}

		public static DataTable GetAllDatatable()
		{
			return BranotorSql.ExecuteReader("SELECT * FROM AS_ImprontaInf_DitteDelegati");
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			VerificaOrdinamento(ColsOrder);
			return BranotorSql.ExecuteReader("SELECT * FROM AS_ImprontaInf_DitteDelegati ORDER BY "+ColsOrder + " ");
		}

		/// <summary>
		/// Opens its own connection, maps every row, and always closes reader and connection in
		/// finally; SQL and mapping errors are rethrown as a plain Exception wrapping the original.
		/// </summary>
		public static AS_ImprontaInf_DitteDelegati_Collection GetByDataReader(SqlCommand cmd)
		{
			AS_ImprontaInf_DitteDelegati_Collection coll = new AS_ImprontaInf_DitteDelegati_Collection();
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
                    if( firstRow)
                    {
                         firstRow = false;
                        try
                        {
                            // Only the first row is read for the paging total; a missing column
                            // leaves it at 0.
                            coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
                        }
                        catch{  }
                    }
                    coll.Add( GetByReaderRow(rd) );
				}
			}
			catch (SqlException ex) 
			{
				throw new Exception( ex.Message  , ex);
			} 
			catch (Exception ex) 
			{
				throw new Exception( ex.Message  , ex);
			}
			finally
			{			
				if( rd != null && ! rd.IsClosed ) rd.Close();
				conn.Close();
				conn.Dispose();
			}
			return coll;
		}

		/// <summary>
		/// Both columns form the key, so at most one row is expected; the first match is returned,
		/// or null.
		/// </summary>
		public static AS_ImprontaInf_DitteDelegati GetByPk(Object par_IdDelegato, Object par_CodiceAnagrafeDittaImprInf)
		{
			AS_ImprontaInf_DitteDelegati_Query q = new AS_ImprontaInf_DitteDelegati_Query();
			q.AddWhereUguale("IdDelegato", par_IdDelegato);
			q.AddWhereUguale("CodiceAnagrafeDittaImprInf", par_CodiceAnagrafeDittaImprInf);
			AS_ImprontaInf_DitteDelegati_Collection coll = q.GetCollection();
			if( coll.Count > 0 ) return coll[0]; else return null; 
		}
		/// <summary>
		/// Null fields become DBNull; IdDelegato is typed Int and the code VarChar, matching the
		/// parameter names used in the insert, update and delete texts.
		/// </summary>
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter par;
			if (_IdDelegato==null)
			{
				par = new SqlParameter("@IdDelegato", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@IdDelegato", _IdDelegato);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);
			if (_CodiceAnagrafeDittaImprInf==null)
			{
				par = new SqlParameter("@CodiceAnagrafeDittaImprInf", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@CodiceAnagrafeDittaImprInf", _CodiceAnagrafeDittaImprInf);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);
		}

		public SqlCommand GetInsertCommand()
		{
			this.Verifica();
			SqlCommand cmd = new SqlCommand();
			this.AddParameters(cmd);
			cmd.CommandText = "INSERT INTO AS_ImprontaInf_DitteDelegati(IdDelegato, CodiceAnagrafeDittaImprInf) VALUES (@IdDelegato, @CodiceAnagrafeDittaImprInf)";
			return cmd;
		}

		public int Insert()
		{
			return TnetSql.ExecuteNonQuery(this.GetInsertCommand());
		}

		public SqlCommand GetUpdateCommand()
		{
			this.Verifica();
			SqlCommand cmd = new SqlCommand();
			this.AddParameters(cmd);
			cmd.CommandText = "UPDATE AS_ImprontaInf_DitteDelegati SET CodiceAnagrafeDittaImprInf = @CodiceAnagrafeDittaImprInf WHERE IdDelegato = @IdDelegato AND CodiceAnagrafeDittaImprInf = @CodiceAnagrafeDittaImprInf";
			return cmd;
		}

		public int Update()
		{
			return TnetSql.ExecuteNonQuery(this.GetUpdateCommand());
		}

		/// <summary>
		/// Binds both key fields and skips Verifica, so a delete runs even if the code is
		/// over-long.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter par;
			if (_IdDelegato==null)
			{
				par = new SqlParameter("@IdDelegato", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@IdDelegato", _IdDelegato);
			}
			par.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(par);
			if (_CodiceAnagrafeDittaImprInf==null)
			{
				par = new SqlParameter("@CodiceAnagrafeDittaImprInf", DBNull.Value);
			}
			else
			{
				par = new SqlParameter("@CodiceAnagrafeDittaImprInf", _CodiceAnagrafeDittaImprInf);
			}
			par.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(par);
			cmd.CommandText = "DELETE AS_ImprontaInf_DitteDelegati WHERE IdDelegato = @IdDelegato AND CodiceAnagrafeDittaImprInf = @CodiceAnagrafeDittaImprInf";
			return cmd;
		}

		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
		}

		/// <summary>
		/// Clears IsNew after inserting, so a second Save on the same object runs an update instead
		/// of another insert.
		/// </summary>
		public void Save()
		{
			if (this.IsNew) { this.Insert(); IsNew = false; } else this.Update();
		}

		public SqlCommand GetSaveCommand()
		{
			if(this.IsNew)
				return this.GetInsertCommand();
			else return this.GetUpdateCommand();
		}

		/// <summary>
		/// Only the code field is checked; null or empty passes, and more than 20 characters
		/// throws.
		/// </summary>
		private void Verifica()
		{
			if (_CodiceAnagrafeDittaImprInf != null && _CodiceAnagrafeDittaImprInf != String.Empty) if (_CodiceAnagrafeDittaImprInf.Length > 20) throw new Exception("Campo CodiceAnagrafeDittaImprInf: la lunghezza eccede i 20 caratteri consentiti");
		}


		/// <summary>
		/// Reports the maximum length Verifica enforces; for example "CodiceAnagrafeDittaImprInf"
		/// gives 20, while "IdDelegato" or any other name gives -1.
		/// </summary>
		public static int GetLength(String campo)
		{
			if (campo == "CodiceAnagrafeDittaImprInf")
			{
				return 20;
			}
			return -1;
		}
	}
}
