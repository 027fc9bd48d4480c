/*
 * Maps rows of the ElencoParametriValori table to objects and back. Static finders either add
 * equality filters to an ElencoParametriValori_Query and take its collection, or run SQL text
 * through TnetSql or GetByDataReader, which builds one object per row with GetByReaderRow.
 * Instance methods build parameterized INSERT, UPDATE and DELETE commands from the five fields;
 * insert and update share AddParameters and first run the length checks in Verifica. The IsNew
 * flag is true after the constructor and false after a row is read, and Save and GetSaveCommand
 * use it to choose between insert and update.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
	public class ElencoParametriValori : EntityGeneric
	{
		#region Proprieta

		private Int32? _IdParametriValori;
		private String _Utente;
		private String _Ditta;
		private Int32? _IdParametro;
		private String _ValoreParametro;
		
		public struct Columns
		{
			
			public const String IdParametriValori = "IdParametriValori";
			public const String Utente = "Utente";
			public const String Ditta = "Ditta";
			public const String IdParametro = "IdParametro";
			public const String ValoreParametro = "ValoreParametro";
		}

		#endregion

		#region Funzioni Statiche di ricerca
		/// <summary>
		/// The arguments come in the order ditta, utente, parameter id, which differs from the
		/// column order. If several rows match, only the first one in the collection is returned;
		/// if none match, the result is null.
		/// </summary>
		public static ElencoParametriValori GetByUtenteDittaParametro(object par_ditta, object par_utente, object par_idparametro)
		{
			ElencoParametriValori_Query Q = new ElencoParametriValori_Query();

			Q.AddWhereUguale(ElencoParametriValori.Columns.Ditta, par_ditta);
			Q.AddWhereUguale(ElencoParametriValori.Columns.Utente, par_utente);
			Q.AddWhereUguale(ElencoParametriValori.Columns.IdParametro, par_idparametro);
			
			ElencoParametriValori_Collection coll = Q.GetCollection();
			if (coll.Count > 0)
				return coll[0]; else return null;
		}

		/// <summary>
		/// isnull turns the NULL that max gives on an empty table into 0, because Field&lt;int&gt;
		/// cannot read DBNull. The result is the current highest id, not the next free one.
		/// </summary>
		public static int GetMax()
		{
			String strSQL = "   SELECT " +
                            "  isnull(max( IdParametriValori ),0) AS massimo " +
                            " FROM " +
                            "  ElencoParametriValori";
			DataTable tb = TnetSql.ExecuteReader( strSQL );
			return tb.Rows[0].Field<int>(0);
		}
		#endregion

		#region Funzioni Statiche getAllColectionByFiltri
		/// <summary>
		/// A null or empty string, or a parameter id of 0 or less, adds no condition for that
		/// column. For example, ("", "U1", 0) filters on Utente alone.
		/// </summary>
		public static ElencoParametriValori_Collection GetAllByFiltri(String par_ditta, String par_utente, int par_idparametro)
		{
            ElencoParametriValori_Query Q = new ElencoParametriValori_Query();

            if (!String.IsNullOrEmpty(par_ditta))
                Q.AddWhereUguale(ElencoParametriValori.Columns.Ditta, par_ditta);

            if (!String.IsNullOrEmpty(par_utente))
                Q.AddWhereUguale(ElencoParametriValori.Columns.Utente, par_utente);

            if (par_idparametro>0)
                Q.AddWhereUguale(ElencoParametriValori.Columns.IdParametro, par_idparametro);

            return Q.GetCollection();
		}


		#endregion
		#region Proprieta'
		public Int32? IdParametriValori
		{
			get { return _IdParametriValori; }
			set { _IdParametriValori = value; }
		}

		public String Utente
		{
			get { return _Utente; }
			set { _Utente = value; }
		}

		public String Ditta
		{
			get { return _Ditta; }
			set { _Ditta = value; }
		}

		public Int32? IdParametro
		{
			get { return _IdParametro; }
			set { _IdParametro = value; }
		}

		public String ValoreParametro
		{
			get { return _ValoreParametro; }
			set { _ValoreParametro = value; }
		}

		/// <summary>
		/// Convert.ToInt32 on a null Int32? returns 0, so a missing id reads as 0 here instead of
		/// throwing.
		/// </summary>
		public int NN_IdParametriValori
		{
			get
			{
				
				try
				{
			        return Convert.ToInt32(_IdParametriValori); ;	
			}
				catch
				{
				return 0;
				}				
			}
		}

		public int NN_IdParametro
		{
			get
			{
				
				try
				{
			        return Convert.ToInt32(_IdParametro); ;	
			}
				catch
				{
				return 0;
				}				
			}
		}

		#endregion

		/// <summary>
		/// Set to true by the constructor and to false by GetByReaderRow. Nothing in Save or Insert
		/// changes it, so an object stays new after it has been inserted.
		/// </summary>
		bool _IsNew;
		public bool IsNew { get { return _IsNew; } set { _IsNew = value; } }

		public ElencoParametriValori()
		{
			_IsNew = true;
		}
		#region GetByReaderRow

		/// <summary>
		/// The columns are read by name, so any command passed to GetByDataReader must return all
		/// five columns. A DBNull value leaves the matching field null.
		/// </summary>
		private static ElencoParametriValori GetByReaderRow(SqlDataReader rd)
		{
			ElencoParametriValori obj = new ElencoParametriValori();

			if (rd["IdParametriValori"] != DBNull.Value) obj.IdParametriValori = Convert.ToInt32(rd["IdParametriValori"]);
			if (rd["Utente"] != DBNull.Value) obj.Utente = Convert.ToString(rd["Utente"]);
			if (rd["Ditta"] != DBNull.Value) obj.Ditta = Convert.ToString(rd["Ditta"]);
			if (rd["IdParametro"] != DBNull.Value) obj.IdParametro = Convert.ToInt32(rd["IdParametro"]);
			if (rd["ValoreParametro"] != DBNull.Value) obj.ValoreParametro = Convert.ToString(rd["ValoreParametro"]);
			obj.IsNew = false;
			return obj;
		}
		#endregion

		#region GetAll

		public static ElencoParametriValori_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM ElencoParametriValori "));
		}


		public static ElencoParametriValori_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The order text is joined directly into the SQL, so it goes through
			// VerificaOrdinamento first.
			return GetByDataReader(new SqlCommand("SELECT * FROM ElencoParametriValori ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}


		public static DataTable GetAllDatatable()
		{
			return TnetSql.ExecuteReader("SELECT * FROM ElencoParametriValori");
		}


		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			return TnetSql.ExecuteReader("SELECT * FROM ElencoParametriValori ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		}

		/// <summary>
		/// Only letters, digits, underscore, comma, space, dot and square brackets are accepted.
		/// For example, "Ditta, [IdParametro]" passes, and "Ditta DESC" passes as well, but
		/// "Ditta;" throws. Null or empty text is returned unchanged.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			if (!String.IsNullOrEmpty(ColsOrder))
			{
				foreach (char ch in ColsOrder)
				{
					if (!(Char.IsLetterOrDigit(ch) || ch == '_' || ch == ',' || ch == ' ' || ch == '.' || ch == '[' || ch == ']'))
						throw new Exception("Ordinamento non valido");
				}
			}
			return ColsOrder;
		}

		
		#endregion

		#region GetByDataReader
		/// <summary>
		/// The method attaches its own new connection to the caller's command, replacing any
		/// connection the command already had. It opens that connection and closes and disposes it
		/// in the finally block, so the returned collection holds no open resources.
		/// </summary>
		public static ElencoParametriValori_Collection GetByDataReader(SqlCommand cmd)
		{
			ElencoParametriValori_Collection coll = new ElencoParametriValori_Collection();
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
					if (first)
					{
						first = false;
						// The paging total is read only from the first row. If the result has no
						// totaleRigheQuery column, or the value is not an int, the error is
						// swallowed and TotaleRighePerPaginazione keeps its default.
						try 
						{
							coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch
						{}
					}					
					coll.Add(GetByReaderRow(rd));
				}
			}
			
			catch (SqlException Sex)
			{
				throw new Exception(Sex.Message, Sex);
			}
			catch (Exception e)
			{
				throw new Exception(e.Message, e);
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


		#endregion

		#region GetByPk

		public static ElencoParametriValori GetByPk(object par_IdParametriValori)
		{
			ElencoParametriValori_Query Q = new ElencoParametriValori_Query();

			Q.AddWhereUguale(ElencoParametriValori.Columns.IdParametriValori, par_IdParametriValori);
			
			ElencoParametriValori_Collection coll = Q.GetCollection();
			if (coll.Count > 0)
				return coll[0]; else return null;
		}
		#endregion

		#region AddParameters

		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter parIdParametriValori;
			if (!_IdParametriValori.HasValue)
			{
				parIdParametriValori = new SqlParameter("@IdParametriValori", DBNull.Value);
			}
			else
			{
				parIdParametriValori = new SqlParameter("@IdParametriValori", _IdParametriValori);
			}

			parIdParametriValori.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(parIdParametriValori);

			SqlParameter parUtente;
			if (_Utente == null)
			{
				parUtente = new SqlParameter("@Utente", DBNull.Value);
			}
			else
			{
				parUtente = new SqlParameter("@Utente", _Utente);
			}

			parUtente.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parUtente);

			SqlParameter parDitta;
			if (_Ditta == null)
			{
				parDitta = new SqlParameter("@Ditta", DBNull.Value);
			}
			else
			{
				parDitta = new SqlParameter("@Ditta", _Ditta);
			}

			parDitta.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(parDitta);

			SqlParameter parIdParametro;
			if (!_IdParametro.HasValue)
			{
				parIdParametro = new SqlParameter("@IdParametro", DBNull.Value);
			}
			else
			{
				parIdParametro = new SqlParameter("@IdParametro", _IdParametro);
			}

			parIdParametro.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(parIdParametro);

			SqlParameter parValoreParametro;
			if (_ValoreParametro == null)
			{
				parValoreParametro = new SqlParameter("@ValoreParametro", DBNull.Value);
			}
			else
			{
				parValoreParametro = new SqlParameter("@ValoreParametro", _ValoreParametro);
			}

			parValoreParametro.SqlDbType = SqlDbType.NVarChar;
			cmd.Parameters.Add(parValoreParametro);
			
		}
		#endregion

		#region InsertCommand
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);

			// The key is inserted from the object itself, so it must be set before the insert; if
			// it has no value, NULL is sent.
			cmd.CommandText = "INSERT INTO ElencoParametriValori(" +
				"IdParametriValori, Utente, Ditta, IdParametro, ValoreParametro" +
				") VALUES (" +
				"@IdParametriValori, @Utente, @Ditta, @IdParametro, @ValoreParametro" +
				")";
			return cmd;
		}

		public int Insert()
		{
			return TnetSql.ExecuteNonQuery(GetInsertCommand());
		}
		#endregion

		#region UpdateCommand
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);

			// Rows are matched by IdParametriValori. Every other column is overwritten, including
			// those whose fields are null.
			cmd.CommandText = "UPDATE ElencoParametriValori SET " +
				"Utente = @Utente" +
				",Ditta = @Ditta" +
				",IdParametro = @IdParametro" +
				",ValoreParametro = @ValoreParametro" +
				" WHERE IdParametriValori = @IdParametriValori";
			return cmd;
		}

		public int Update()
		{
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());
		}
		#endregion

		#region DeleteCommand
		/// <summary>
		/// Only the key parameter is built here, and Verifica is not called, because the other
		/// fields play no part in a delete.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();

			SqlParameter parIdParametriValori;
			if (!_IdParametriValori.HasValue)
			{
				parIdParametriValori = new SqlParameter("@IdParametriValori", DBNull.Value);
			}
			else
			{
				parIdParametriValori = new SqlParameter("@IdParametriValori", _IdParametriValori);
			}

			parIdParametriValori.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(parIdParametriValori);
			cmd.CommandText = "DELETE ElencoParametriValori WHERE IdParametriValori = @IdParametriValori";
			return cmd;
		}

		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(GetDeleteCommand());
		}

		/// <summary>
		/// The command is chosen by IsNew alone. Because nothing here resets IsNew, calling Save a
		/// second time on a new object inserts again.
		/// </summary>
		public void Save()
		{
			if (IsNew)
				Insert();
			else
				Update();
		}

		/// <summary>
		/// This makes the same insert-or-update choice as Save, but it returns the command without
		/// running it.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew)
				return GetInsertCommand(); else
				return GetUpdateCommand();
		}

		#endregion


		/// <summary>
		/// A null or empty field skips its check. For example, an Utente of 51 characters throws
		/// here, before any parameter or command text is built. The limits are the same as those
		/// returned by GetLength.
		/// </summary>
		private void Verifica()
		{
			if (!String.IsNullOrEmpty(_Utente))
				if (_Utente.Length>50) 
					throw new Exception("Campo Utente: la lunghezza eccede i 50 caratteri consentiti");
			if (!String.IsNullOrEmpty(_Ditta))
				if (_Ditta.Length>15) 
					throw new Exception("Campo Ditta: la lunghezza eccede i 15 caratteri consentiti");
			if (!String.IsNullOrEmpty(_ValoreParametro))
				if (_ValoreParametro.Length>250) 
					throw new Exception("Campo ValoreParametro: la lunghezza eccede i 250 caratteri consentiti");
		}

		/// <summary>
		/// The comparison is exact and case-sensitive. Any other name, including the integer
		/// columns, returns -1.
		/// </summary>
		public static int GetLength(string campo)
		{
			if (campo=="Utente")
			{
				return 50;
			}
			else if(campo=="Ditta")
			{
				return 15;
			}
			else if(campo=="ValoreParametro")
			{
				return 250;
			}
			else
				return -1;
		}

	}
}
