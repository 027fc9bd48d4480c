/*
 * Maps rows of the RegolaNomeFile table, keyed by CodCategoria and Progressivo, to objects and
 * back. Reads all go through GetByDataReader, which opens its own connection, turns each row into
 * an object with GetByReaderRow and marks it as loaded. The query-based finders use that path too,
 * but return null instead of an empty collection. Writes are built as parameterized SqlCommand
 * objects: Verifica checks string lengths, AddParameters binds all six columns, and IsNew decides
 * whether Save inserts or updates.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
	/// <summary>
	/// Classe che riflette la tabella RegolaNomeFile
	/// </summary>
	public class RegolaNomeFile : EntityGeneric
    {
		
	    #region INIZIO AREA PRIVATA

		/// <summary>
		/// Each column is a nullable field that stays null when the database column is NULL, and a
		/// null field is written back as DBNull.
		/// </summary>
		private System.Nullable<int> _CodCategoria;
		private System.Nullable<int> _Progressivo;
		private string _Utilizzo;
		private string _Valore;
		private System.Nullable<int> _NumCampo;
		private System.Nullable<int> _Lunghezza;
		
		/// <summary>
		/// True for objects made with the constructor and false for objects filled from the
		/// database; Save and GetSaveCommand choose INSERT or UPDATE from it.
		/// </summary>
		private bool _IsNew;
	    #endregion

		
		#region GetByClassi
		/// <summary>
		/// Ottiene record della tabella RegolaNomeFile tramite CodCategoria (int DEFAULT NULL)
		/// </summary>
		
		public static RegolaNomeFile_Collection GetByCategoria(object par_CodCategoria)
		{
			// Returns one category's rows sorted by Progressivo, or null when none match, so
			// callers must test for null rather than for an empty collection.
			RegolaNomeFile_Query Query = new RegolaNomeFile_Query();

			Query.AddWhereUguale("CodCategoria", par_CodCategoria);
			Query.AddOrderBy("Progressivo");
			RegolaNomeFile_Collection coll = Query.GetCollection();
			if (coll.Count > 0) return coll;
			else return null;
		}
		#endregion 

		#region Properties

		public System.Nullable<int> CodCategoria
		{
			get { return _CodCategoria; }
			set { _CodCategoria = value;  }
		}

		public System.Nullable<int> Progressivo
		{
			get { return _Progressivo; }
			set { _Progressivo = value;  }
		}

		public string Utilizzo
		{
			get { return _Utilizzo; }
			set { _Utilizzo = value;  }
		}

		public string Valore
		{
			get { return _Valore; }
			set { _Valore = value;  }
		}

		public System.Nullable<int> NumCampo
		{
			get { return _NumCampo; }
			set { _NumCampo = value;  }
		}

		public System.Nullable<int> Lunghezza
		{
			get { return _Lunghezza; }
			set { _Lunghezza = value;  }
		}


		/// <summary>
		/// The nullable value reaches Convert.ToInt32 boxed, so a null becomes 0; here and in the
		/// other NN_ properties, 0 cannot be told apart from a stored 0.
		/// </summary>
		public int NN_CodCategoria
		{
			get { try { return System.Convert.ToInt32(_CodCategoria); } catch { return 0; } }
		}


		public int NN_Progressivo
		{
			get { try { return System.Convert.ToInt32(_Progressivo); } catch { return 0; } }
		}


		public int NN_NumCampo
		{
			get { try { return System.Convert.ToInt32(_NumCampo); } catch { return 0; } }
		}


		public int NN_Lunghezza
		{
			get { try { return System.Convert.ToInt32(_Lunghezza); } catch { return 0; } }
		}



		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}

		#endregion

		#region Costruttori
		public RegolaNomeFile()
		{
			_IsNew = true;
		}

		#endregion

		#region GetByDataReader
		
		private static RegolaNomeFile GetByReaderRow(SqlDataReader rd)
		{
			// Built with the constructor, so columns that are NULL in the row keep their null
			// default; IsNew is then cleared so a later Save updates the row.
			RegolaNomeFile tmp = new RegolaNomeFile();

			// Columns are read by name, so the query must return all six; a missing column makes
			// the reader's indexer throw.
			if (rd["CodCategoria"] != DBNull.Value) tmp.CodCategoria = Convert.ToInt32(rd["CodCategoria"]); 
			if (rd["Progressivo"] != DBNull.Value) tmp.Progressivo = Convert.ToInt32(rd["Progressivo"]); 
			if (rd["Utilizzo"] != DBNull.Value) tmp.Utilizzo = Convert.ToString(rd["Utilizzo"]);
			if (rd["Valore"] != DBNull.Value) tmp.Valore = Convert.ToString(rd["Valore"]);
			if (rd["NumCampo"] != DBNull.Value) tmp.NumCampo = Convert.ToInt32(rd["NumCampo"]); 
			if (rd["Lunghezza"] != DBNull.Value) tmp.Lunghezza = Convert.ToInt32(rd["Lunghezza"]); 
			tmp.IsNew = false;
			return tmp;
		}
		
		///<summary>
		/// Effettua la query a tabella e popola una collection di RegolaNomeFile
		///</summary>
		public static RegolaNomeFile_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM RegolaNomeFile "));
		}

		public static RegolaNomeFile_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The order text is concatenated into the SQL, so it passes through
			// VerificaOrdinamento first; for example "Progressivo DESC" is accepted.
			return GetByDataReader(new SqlCommand("SELECT * FROM RegolaNomeFile ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		public static DataTable GetAllDatatable()
		{
			DataTable table = TnetSql.ExecuteReader("SELECT * FROM RegolaNomeFile");

			return table;
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			DataTable table = TnetSql.ExecuteReader("SELECT * FROM RegolaNomeFile ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");

			return table;
		}

		private static string VerificaOrdinamento(string ColsOrder)
		{
			// Accepts only word characters, whitespace, commas, dots and square brackets.
			// "[Progressivo] DESC, Valore" passes, while text with a semicolon, quote or
			// parenthesis throws ArgumentException; null is returned unchanged.
			if (ColsOrder != null && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]*$"))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			return ColsOrder;
		}

		
		/// <summary>
		/// Effettua la query a tabella e popola una collection di RegolaNomeFile
		/// </summary>
		/// <param name="cmd">SqlCommand di partenza</param>
		public static RegolaNomeFile_Collection GetByDataReader(SqlCommand cmd)
		{
			RegolaNomeFile_Collection coll = new RegolaNomeFile_Collection();
			// A new connection is opened and attached here, replacing any connection already set
			// on cmd.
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
					// Only the first row is checked for totaleRigheQuery; if that column is absent
					// or not an int, the exception is swallowed and TotaleRighePerPaginazione is
					// left unchanged.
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
				// Both handlers rethrow a plain Exception carrying the same message, with the
				// original as InnerException, so callers cannot catch SqlException from this
				// method.
				throw new Exception(sex.Message, sex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
			finally
			{
				if (rd != null && !rd.IsClosed) rd.Close();
				conn.Close();
				conn.Dispose();
			}
			// With no rows this returns an empty collection, not null.
			return coll;
		}
		#endregion
	
		#region GetByPk
		/// <summary>
		/// Ottiene un record RegolaNomeFile tramite CodCategoria (int NOT NULL) e Progressivo (int NOT NULL)
		/// </summary>	
		public static RegolaNomeFile GetByPk(object par_CodCategoria, object par_Progressivo)
		{
			// Returns the first match or null.
			RegolaNomeFile_Query Query = new RegolaNomeFile_Query();	
			
			Query.AddWhereUguale("CodCategoria", par_CodCategoria);
			Query.AddWhereUguale("Progressivo", par_Progressivo);
			RegolaNomeFile_Collection coll = Query.GetCollection();
			if (coll.Count > 0) return coll[0];
			else return null;
		}
		#endregion

		#region Insert

		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter newParam;
            // Every column gets a parameter, null fields as DBNull.Value. INSERT uses all six in
            // its VALUES list, and UPDATE uses the two key columns in its WHERE clause.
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

            if (_Progressivo == null)
            {
                newParam = new SqlParameter("@Progressivo", DBNull.Value);
            }
            else
            {
                newParam = new SqlParameter("@Progressivo", _Progressivo);
            }
            newParam.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(newParam);

            if (_Utilizzo == null)
            {
                newParam = new SqlParameter("@Utilizzo", DBNull.Value);
            }
            else
            {
                newParam = new SqlParameter("@Utilizzo", _Utilizzo);
            }
            newParam.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(newParam);

            if (_Valore == null)
            {
                newParam = new SqlParameter("@Valore", DBNull.Value);
            }
            else
            {
                newParam = new SqlParameter("@Valore", _Valore);
            }
            newParam.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(newParam);

            if (_NumCampo == null)
            {
                newParam = new SqlParameter("@NumCampo", DBNull.Value);
            }
            else
            {
                newParam = new SqlParameter("@NumCampo", _NumCampo);
            }
            newParam.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(newParam);

            if (_Lunghezza == null)
            {
                newParam = new SqlParameter("@Lunghezza", DBNull.Value);
            }
            else
            {
                newParam = new SqlParameter("@Lunghezza", _Lunghezza);
            }
            newParam.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(newParam);

        }

		///<summary>
		/// Crea il SqlCommand per la insert di RegolaNomeFile
		///</summary>	
		public SqlCommand GetInsertCommand()
		{
			// Lengths are checked before any parameter is built, so an over-long Utilizzo or
			// Valore throws without a command being created.
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = "INSERT INTO RegolaNomeFile(CodCategoria, Progressivo, Utilizzo, Valore, NumCampo, Lunghezza) VALUES (@CodCategoria, @Progressivo, @Utilizzo, @Valore, @NumCampo, @Lunghezza)"; 
			return cmd;
		}

		///<summary>
		/// Effettua la insert di RegolaNomeFile
		///</summary>	
		public int Insert()
		{
			return TnetSql.ExecuteNonQuery(this.GetInsertCommand());
		}
		
		#endregion

		#region Update
		
		///<summary>
		/// Crea il SqlCommand per la update di RegolaNomeFile
		///</summary>		
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// The key columns appear only in WHERE, so changing CodCategoria or Progressivo on a
			// loaded object makes the UPDATE target the row with the new key rather than move the
			// old row. A null key part matches no row under standard NULL comparison.
			cmd.CommandText = "UPDATE RegolaNomeFile SET Utilizzo = @Utilizzo,Valore = @Valore,NumCampo = @NumCampo,Lunghezza = @Lunghezza WHERE CodCategoria = @CodCategoria AND Progressivo = @Progressivo";
			return cmd;
		}

        ///<summary>
        /// Effettua la update di RegolaNomeFile
        ///</summary>
        public int Update()
		{
            return TnetSql.ExecuteNonQuery(this.GetUpdateCommand());
		}
		#endregion

		#region Delete

		///<summary>
		/// Crea il SqlCommand per la delete di RegolaNomeFile
		///</summary>
		public SqlCommand GetDeleteCommand()
		{
			// Only the two key parameters are bound and Verifica is not called, so a delete
			// proceeds whatever the string fields hold.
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

            if (_Progressivo == null)
            {
                newParam = new SqlParameter("@Progressivo", DBNull.Value);
            }
            else
            {
                newParam = new SqlParameter("@Progressivo", _Progressivo);
            }
            newParam.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(newParam);

			cmd.CommandText = "DELETE RegolaNomeFile WHERE CodCategoria = @CodCategoria AND Progressivo = @Progressivo";
			return cmd;
		}

		///<summary>
		/// Effettua la delete di RegolaNomeFile
		///</summary>		
		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
		}
		
		#endregion

		#region Save

	    /// <summary>
	    /// Effettua la Insert o la Update di RegolaNomeFile
	    /// </summary>
	    public void Save()
	    {
		    // Neither Insert nor Update changes IsNew, which changes only through its setter or in
		    // GetByReaderRow; saving the same new object twice therefore issues two INSERTs.
		    if (IsNew) Insert();
		    else Update();
	    }	

		///<summary>
		/// Crea il SqlCommand per la save di RegolaNomeFile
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
		
		
			// Null or empty strings skip the check. For example, a Valore of 201 characters
			// throws, while one of 200 passes.
			if (!string.IsNullOrEmpty(this._Utilizzo))
				if (this._Utilizzo.Length > 4) throw new Exception("Campo Utilizzo: la lunghezza eccede i 4 caratteri consentiti");

			if (!string.IsNullOrEmpty(this._Valore))
				if (this._Valore.Length > 200) throw new Exception("Campo Valore: la lunghezza eccede i 200 caratteri consentiti");

		}

		/// <summary>
		/// Gives the same limits Verifica enforces, and -1 for any other name, including the
		/// integer columns and names differing in case; the two methods must change together.
		/// </summary>
		public static int GetLength(string campo)
		{
			if (campo == "Utilizzo")
			{
				return 4;
			}
			else if (campo == "Valore")
			{
				return 200;
			}
			else return -1;
		}

		#endregion

		#region struttura Columns

		/// <summary>
		/// Constants equal to the column names used in the SQL and in GetByReaderRow, so callers
		/// can name columns without string literals.
		/// </summary>
		public struct Columns
		{
		
			public const string CodCategoria = "CodCategoria";
		
			public const string Progressivo = "Progressivo";
		
			public const string Utilizzo = "Utilizzo";
		
			public const string Valore = "Valore";
		
			public const string NumCampo = "NumCampo";
		
			public const string Lunghezza = "Lunghezza";
    
		}
		#endregion
    }
}
