/*
 * Maps rows of XMLGest_MappaturaTagFiltri_CampiCategorie, keyed by CodCategoria and
 * CodCampoCategoria, to objects carrying a TagXml text, and builds parameterized commands to write
 * them back. Finders fill a query object and read through GetByDataReader, which opens its own
 * connection and converts each row with GetByReaderRow; the finders return null when nothing
 * matches. Writes check TagXml's length in Verifica and bind all three columns in AddParameters.
 * Save then picks INSERT or UPDATE from IsNew, which is true after construction and false after
 * loading.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
	/// <summary>
	/// Classe che riflette la tabella XMLGest_MappaturaTagFiltri_CampiCategorie
	/// </summary>
	public class XMLGest_MappaturaTagFiltri_CampiCategorie : EntityGeneric
    {
		
	    #region INIZIO AREA PRIVATA

		/// <summary>
		/// The key parts are nullable, and a null key part is sent as DBNull.
		/// </summary>
		private System.Nullable<int> _CodCategoria;
		private System.Nullable<int> _CodCampoCategoria;
		private string _TagXml;
		
		private bool _IsNew;
	    #endregion

		
		#region GetByClassi
		/// <summary>
		/// Ottiene record della tabella XMLGest_MappaturaTagFiltri_CampiCategorie tramite CodCategoria (int NOT NULL)
		/// </summary>
		
		public static XMLGest_MappaturaTagFiltri_CampiCategorie_Collection GetByCodCat_CampiToDelinCodiceCampoBed(object par_CodCategoria, List<object> par_CodCampoCategoria)
		{
			// Adds an equality filter on category and passes the list for CodCampoCategoria to the
			// same AddWhereUguale call used for single values; returns null, not an empty
			// collection, when no row matches.
			XMLGest_MappaturaTagFiltri_CampiCategorie_Query Query = new XMLGest_MappaturaTagFiltri_CampiCategorie_Query();

			Query.AddWhereUguale("CodCategoria", par_CodCategoria);
          

			Query.AddWhereUguale("CodCampoCategoria", par_CodCampoCategoria);

			XMLGest_MappaturaTagFiltri_CampiCategorie_Collection coll = Query.GetCollection();
			if (coll.Count > 0) return coll;
			else return null;
		}

		public static XMLGest_MappaturaTagFiltri_CampiCategorie GetByCodCat_tag(object par_CodCategoria, object par_TagXml)
		{
			// TagXml is not part of the key, so several rows can match; no ORDER BY is added, so
			// the first row read is returned, or null when none match.
			XMLGest_MappaturaTagFiltri_CampiCategorie_Query Query = new XMLGest_MappaturaTagFiltri_CampiCategorie_Query();
			Query.AddWhereUguale("CodCategoria", par_CodCategoria);
			Query.AddWhereUguale("TagXml", par_TagXml);

			XMLGest_MappaturaTagFiltri_CampiCategorie_Collection coll = Query.GetCollection();
			if (coll.Count > 0) return coll[0];
			else return null;
		}

		#endregion 

		#region Properties

		public System.Nullable<int> CodCategoria
		{
			get { return _CodCategoria; }
			set { _CodCategoria = value;  }
		}

		public System.Nullable<int> CodCampoCategoria
		{
			get { return _CodCampoCategoria; }
			set { _CodCampoCategoria = value;  }
		}

		public string TagXml
		{
			get { return _TagXml; }
			set { _TagXml = value;  }
		}


		/// <summary>
		/// A null value reaches Convert.ToInt32 boxed and becomes 0, so 0 may mean a stored 0 or no
		/// value.
		/// </summary>
		public int NN_CodCategoria
		{
			get { try { return System.Convert.ToInt32(_CodCategoria); } catch { return 0; } }
		}


		public int NN_CodCampoCategoria
		{
			get { try { return System.Convert.ToInt32(_CodCampoCategoria); } catch { return 0; } }
		}



		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}

		#endregion

		#region Costruttori
		public XMLGest_MappaturaTagFiltri_CampiCategorie()
		{
			_IsNew = true;

            // TagXml starts empty, so a new object whose TagXml is never set inserts an empty
            // string rather than NULL.
            _TagXml = "";
		}

		#endregion

		#region GetByDataReader
		
		private static XMLGest_MappaturaTagFiltri_CampiCategorie GetByReaderRow(SqlDataReader rd)
		{
			// Built with the constructor, so a NULL TagXml column leaves the loaded object with an
			// empty string rather than null; IsNew is cleared so a later Save updates the row.
			XMLGest_MappaturaTagFiltri_CampiCategorie tmp = new XMLGest_MappaturaTagFiltri_CampiCategorie();

			if (rd["CodCategoria"] != DBNull.Value) tmp.CodCategoria = Convert.ToInt32(rd["CodCategoria"]); 
			if (rd["CodCampoCategoria"] != DBNull.Value) tmp.CodCampoCategoria = Convert.ToInt32(rd["CodCampoCategoria"]); 
			if (rd["TagXml"] != DBNull.Value) tmp.TagXml = Convert.ToString(rd["TagXml"]);
			tmp.IsNew = false;
			return tmp;
		}
		
		///<summary>
		/// Effettua la query a tabella e popola una collection di XMLGest_MappaturaTagFiltri_CampiCategorie
		///</summary>
		public static XMLGest_MappaturaTagFiltri_CampiCategorie_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM XMLGest_MappaturaTagFiltri_CampiCategorie "));
		}

		public static XMLGest_MappaturaTagFiltri_CampiCategorie_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The order text is concatenated into the SQL, so VerificaOrdinamento must approve it
			// first.
			return GetByDataReader(new SqlCommand("SELECT * FROM XMLGest_MappaturaTagFiltri_CampiCategorie ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		public static DataTable GetAllDatatable()
		{
			DataTable table = TnetSql.ExecuteReader("SELECT * FROM XMLGest_MappaturaTagFiltri_CampiCategorie");

			return table;
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			DataTable table = TnetSql.ExecuteReader("SELECT * FROM XMLGest_MappaturaTagFiltri_CampiCategorie ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");

			return table;
		}

		private static string VerificaOrdinamento(string ColsOrder)
		{
			// Allows word characters, whitespace, commas, dots and square brackets only.
			// "CodCategoria, TagXml DESC" passes, while a semicolon or quote throws
			// ArgumentException; null passes through unchanged.
			if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			return ColsOrder;
		}

		
		/// <summary>
		/// Effettua la query a tabella e popola una collection di XMLGest_MappaturaTagFiltri_CampiCategorie
		/// </summary>
		/// <param name="cmd">SqlCommand di partenza</param>
		public static XMLGest_MappaturaTagFiltri_CampiCategorie_Collection GetByDataReader(SqlCommand cmd)
		{
			XMLGest_MappaturaTagFiltri_CampiCategorie_Collection coll = new XMLGest_MappaturaTagFiltri_CampiCategorie_Collection();
			// Each call opens its own connection and attaches it to cmd, replacing any connection
			// the command already had.
			SqlConnection conn = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;	
			cmd.Connection = conn;
			conn.Open();
			bool first = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					// The paging total is read once, from the first row; a missing or non-int
					// totaleRigheQuery column is ignored and the collection's value is left
					// unchanged.
					if (first)
					{
						first = false;
						try
						{
							coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch { }
					}
					coll.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException sex)
			{
				// Errors are rethrown as a plain Exception with the original as InnerException, so
				// a SqlException is not visible by type to callers.
				throw new Exception(sex.Message, sex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				// The finally block closes the reader and releases the connection on success and
				// on error alike.
				if (rd != null && !rd.IsClosed) rd.Close();
				conn.Close();
				conn.Dispose();
			}
			// With no rows this is an empty collection; only the finders above convert that to
			// null.
			return coll;
		}
		#endregion
	
		#region GetByPk
		/// <summary>
		/// Ottiene un record XMLGest_MappaturaTagFiltri_CampiCategorie tramite CodCategoria (int NOT NULL) e CodCampoCategoria (int NOT NULL)
		/// </summary>	
		public static XMLGest_MappaturaTagFiltri_CampiCategorie GetByPk(object par_CodCategoria, object par_CodCampoCategoria)
		{
			// Returns the first match or null.
			XMLGest_MappaturaTagFiltri_CampiCategorie_Query Query = new XMLGest_MappaturaTagFiltri_CampiCategorie_Query();	
			
			Query.AddWhereUguale("CodCategoria", par_CodCategoria);
			Query.AddWhereUguale("CodCampoCategoria", par_CodCampoCategoria);
			XMLGest_MappaturaTagFiltri_CampiCategorie_Collection coll = Query.GetCollection();
			if (coll.Count > 0) return coll[0];
			else return null;
		}
		#endregion

		#region Insert

		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter newParam;
            // All three columns are bound, so the same parameters serve INSERT, which uses them
            // all, and UPDATE, which uses the two keys in WHERE and TagXml in SET.
            if (_CodCategoria == null)
            {
                newParam = new SqlParameter("@CodCategoria", DBNull.Value);
            }
            else
            {
                newParam = new SqlParameter("@CodCategoria", _CodCategoria);
            }
            newParam.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(newParam);

            if (_CodCampoCategoria == null)
            {
                newParam = new SqlParameter("@CodCampoCategoria", DBNull.Value);
            }
            else
            {
                newParam = new SqlParameter("@CodCampoCategoria", _CodCampoCategoria);
            }
            newParam.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(newParam);

            if (_TagXml == null)
            {
                newParam = new SqlParameter("@TagXml", DBNull.Value);
            }
            else
            {
                newParam = new SqlParameter("@TagXml", _TagXml);
            }
            // An empty TagXml is sent as an empty VarChar, not as DBNull; only a null string
            // becomes DBNull.
            newParam.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(newParam);

        }

		///<summary>
		/// Crea il SqlCommand per la insert di XMLGest_MappaturaTagFiltri_CampiCategorie
		///</summary>	
		public SqlCommand GetInsertCommand()
		{
			// A TagXml longer than 20 characters throws here, before a command exists.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO XMLGest_MappaturaTagFiltri_CampiCategorie(CodCategoria, CodCampoCategoria, TagXml) VALUES (@CodCategoria, @CodCampoCategoria, @TagXml)"; 
			return cmd;
		}

		///<summary>
		/// Effettua la insert di XMLGest_MappaturaTagFiltri_CampiCategorie
		///</summary>	
		public int Insert()
		{
			return TnetSql.ExecuteNonQuery(this.GetInsertCommand());
		}
		
		#endregion

		#region Update
		
		///<summary>
		/// Crea il SqlCommand per la update di XMLGest_MappaturaTagFiltri_CampiCategorie
		///</summary>		
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Only TagXml can change; the keys select the row, so editing a key on a loaded object
			// targets a different row.
			cmd.CommandText = "UPDATE XMLGest_MappaturaTagFiltri_CampiCategorie SET TagXml = @TagXml WHERE CodCategoria = @CodCategoria AND CodCampoCategoria = @CodCampoCategoria";
			return cmd;
		}

        ///<summary>
        /// Effettua la update di XMLGest_MappaturaTagFiltri_CampiCategorie
        ///</summary>
        public int Update()
		{
            return TnetSql.ExecuteNonQuery(this.GetUpdateCommand());
		}
		#endregion

		#region Delete

		///<summary>
		/// Crea il SqlCommand per la delete di XMLGest_MappaturaTagFiltri_CampiCategorie
		///</summary>
		public SqlCommand GetDeleteCommand()
		{
			// Only the keys are bound and Verifica is skipped, so the TagXml value does not affect
			// the delete.
			SqlCommand cmd = new SqlCommand();

            SqlParameter newParam;
            if (_CodCategoria == null)
            {
                newParam = new SqlParameter("@CodCategoria", DBNull.Value);
            }
            else
            {
                newParam = new SqlParameter("@CodCategoria", _CodCategoria);
            }
            newParam.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(newParam);

            if (_CodCampoCategoria == null)
            {
                newParam = new SqlParameter("@CodCampoCategoria", DBNull.Value);
            }
            else
            {
                newParam = new SqlParameter("@CodCampoCategoria", _CodCampoCategoria);
            }
            newParam.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(newParam);

			cmd.CommandText = "DELETE XMLGest_MappaturaTagFiltri_CampiCategorie WHERE CodCategoria = @CodCategoria AND CodCampoCategoria = @CodCampoCategoria";
			return cmd;
		}

		///<summary>
		/// Effettua la delete di XMLGest_MappaturaTagFiltri_CampiCategorie
		///</summary>		
		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
		}
		
		#endregion

		#region Save

	    /// <summary>
	    /// Effettua la Insert o la Update di XMLGest_MappaturaTagFiltri_CampiCategorie
	    /// </summary>
	    public void Save()
	    {
		    // Neither branch clears IsNew, which changes only through its setter or in
		    // GetByReaderRow, so saving the same new object twice inserts twice.
		    if (IsNew) Insert();
		    else Update();
	    }	

		///<summary>
		/// Crea il SqlCommand per la save di XMLGest_MappaturaTagFiltri_CampiCategorie
		///</summary>		
		public SqlCommand GetSaveCommand()
		{
			if (IsNew) return GetInsertCommand();
			else return GetUpdateCommand();
		}


		#endregion

		#region valori di defaul e metodi di verifica

		private void Verifica()
		{
			// An empty or null TagXml skips the check; for example, 21 characters throws, while 20
			// passes.
			if (!string.IsNullOrEmpty(this._TagXml))
				if (this._TagXml.Length > 20) throw new Exception("Campo TagXml: la lunghezza eccede i 20 caratteri consentiti");

		}

		public static int GetLength(string campo)
		{
			// Must match the limit in Verifica; any other name, including the integer keys or
			// "tagxml" in a different case, gives -1.
			if (campo == "TagXml")
			{
				return 20;
			}
			else return -1;
		}

		#endregion

		#region struttura Columns

		/// <summary>
		/// Constants equal to the column names used in the SQL and in GetByReaderRow.
		/// </summary>
		public struct Columns
		{
		
			public const string CodCategoria = "CodCategoria";
		
			public const string CodCampoCategoria = "CodCampoCategoria";
		
			public const string TagXml = "TagXml";
    
		}
		#endregion
    }
}
