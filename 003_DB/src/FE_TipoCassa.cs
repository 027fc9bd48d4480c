/*
 * Maps each row of the FE_TipoCassa table, which pairs a CodGestionale key with a CodFE code, to
 * an object that can read, insert, update and delete itself. All reads go through GetByDataReader,
 * which runs a command on its own connection and turns each row into an instance through
 * GetByReaderRow. The query class builds the filtered or paged commands it runs. Writes go through
 * the Get...Command builders, which bind the fields as parameters. Insert and update first run
 * Verifica, so over-long values throw before any SQL is sent, and IsNew decides whether Save
 * inserts or updates.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
	/// <summary>
	/// Classe per la validazione dei dati della tabella "FE_TipoCassa" prima delle operazioni di inserimento o aggiornamento.
	/// </summary>
	public class FE_TipoCassa_Validation
	{
		public FE_TipoCassa_Validation()
		{ }
	}

	/// <summary>
	/// Classe che mappa la tabella "FE_TipoCassa".
	/// </summary>
	public class FE_TipoCassa: EntityGeneric
	{
		private string _CodGestionale;
		private string _CodFE;

		public string CodGestionale
		{
			get { return _CodGestionale;}
			set { _CodGestionale = value;}
		}
		public string CodFE
		{
			get { return _CodFE;}
			set { _CodFE = value;}
		}

		/// <summary>
		/// Set true by the constructor and false by GetByReaderRow. Save and GetSaveCommand read it
		/// to choose between INSERT and UPDATE, so an edited object that was loaded must keep it
		/// false or Save would issue an INSERT for an existing row.
		/// </summary>
		private bool _IsNew;
		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}

		public FE_TipoCassa()
		{
			this._IsNew = true;
			// CodFE starts as an empty string, so a new object saved without setting it writes ''
			// rather than NULL. CodGestionale stays null and is bound as DBNull.
			this._CodFE = "";
		}

		/// <summary>
		/// Fields whose column is DBNull keep their constructor values: null for CodGestionale and
		/// "" for CodFE.
		/// </summary>
		private static FE_TipoCassa GetByReaderRow(SqlDataReader rd)
		{
			FE_TipoCassa localFE_TipoCassa = new FE_TipoCassa();
			if (!DBNull.Value.Equals(rd["CodGestionale"]))
				localFE_TipoCassa.CodGestionale = Convert.ToString(rd["CodGestionale"]);
			if (!DBNull.Value.Equals(rd["CodFE"]))
				localFE_TipoCassa.CodFE = Convert.ToString(rd["CodFE"]);
			localFE_TipoCassa.IsNew = false;
			return localFE_TipoCassa;
		}

		/// <summary>
		/// Guards the ORDER BY text, which is concatenated into the SQL. Only letters, digits,
		/// underscore, space, comma, period and square brackets pass: "[CodFE] DESC, CodGestionale"
		/// is returned unchanged, while "CodFE;" throws ArgumentException at the ';'. Null or empty
		/// input is returned as it is.
		/// </summary>
		private static string VerificaOrdinamento(string ColsOrder)
		{
			if (string.IsNullOrEmpty(ColsOrder))
				return ColsOrder;
			foreach (char ch in ColsOrder)
			{
				if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != ' ' && ch != ',' && ch != '.' && ch != '[' && ch != ']')
					throw new System.ArgumentException("Ordinamento non valido: " + ColsOrder);
			}
			return ColsOrder;
		}

		public static FE_TipoCassa_Collection GetAllCollection()
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM FE_TipoCassa "));
		}

		public static FE_TipoCassa_Collection GetAllCollection_Ord(string ColsOrder)
		{
			return GetByDataReader(new SqlCommand("SELECT * FROM FE_TipoCassa ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
		}

		public static DataTable GetAllDatatable()
		{
			DataTable dt = TnetSql.ExecuteReader("SELECT * FROM FE_TipoCassa");
			return dt;
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			DataTable dt = TnetSql.ExecuteReader("SELECT * FROM FE_TipoCassa ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
			return dt;
		}

		/// <summary>
		/// Opens a dedicated connection from TnetSql.ConnectionString, assigns it to cmd, and
		/// closes and disposes it in finally. Errors raised while reading are rethrown as
		/// Exception, with the original as the inner exception.
		/// </summary>
		public static FE_TipoCassa_Collection GetByDataReader(SqlCommand cmd)
		{
			FE_TipoCassa_Collection myCollection = new FE_TipoCassa_Collection();
			SqlConnection localSqlConnection = new SqlConnection(TnetSql.ConnectionString);
			SqlDataReader rd = null;
			cmd.Connection = localSqlConnection;
			localSqlConnection.Open();
			bool primaRiga = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					// Only the first row is read for totaleRigheQuery, the total that a paged
					// query returns with each row. Plain queries lack that column, so the lookup
					// throws and the empty catch leaves the total at 0.
					if (primaRiga)
					{
						primaRiga = false;
						try
						{
							myCollection.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"];
						}
						catch
						{ }
					}
					myCollection.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException exc)
			{
				throw new System.Exception(exc.Message, exc);
			}
			catch (Exception exc)
			{
				throw new System.Exception(exc.Message, exc);
			}
			finally
			{
				if (rd != null && !rd.IsClosed) rd.Close();
				localSqlConnection.Close();
				localSqlConnection.Dispose();
			}
			return myCollection;
		}

		/// <summary>
		/// Metodo di output utilizzato direttamente dall'utente per il reperimento di un oggetto FE_TipoCassa
		/// </summary>
		/// <returns>Oggetto FE_TipoCassa</returns>
		public static FE_TipoCassa GetByPk(object par_CodGestionale)
		{
			FE_TipoCassa_Query myQuery = new FE_TipoCassa_Query();
			myQuery.AddWhereUguale("CodGestionale", par_CodGestionale);
			FE_TipoCassa_Collection coll = myQuery.GetCollection();
			if (coll.Count > 0)
				return coll[0];
			return null;
		}
		private void AddParameters(SqlCommand cmd)
		{
			// Both fields are always bound, so the insert and update commands share this method; a
			// null field becomes DBNull.
			SqlParameter prmCodGestionale; if (this._CodGestionale == null) { prmCodGestionale = new SqlParameter("@CodGestionale", DBNull.Value); } else { prmCodGestionale = new SqlParameter("@CodGestionale", this._CodGestionale); }
			prmCodGestionale.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodGestionale);
			SqlParameter prmCodFE; if (this._CodFE == null) { prmCodFE = new SqlParameter("@CodFE", DBNull.Value); } else { prmCodFE = new SqlParameter("@CodFE", this._CodFE); }
			prmCodFE.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(prmCodFE);
		}

		public SqlCommand GetInsertCommand()
		{
			this.Verifica();
			SqlCommand myCommand = new SqlCommand();
			this.AddParameters(myCommand);
			myCommand.CommandText = "INSERT INTO FE_TipoCassa(CodGestionale, CodFE) VALUES (@CodGestionale, @CodFE)";
			return myCommand;
		}

		public int Insert()
		{
			return TnetSql.ExecuteNonQuery(this.GetInsertCommand());
		}

		/// <summary>
		/// Only CodFE is written and CodGestionale selects the row, so setting a different
		/// CodGestionale makes Update target that other row instead of renaming this one.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			this.Verifica();
			SqlCommand myCommand = new SqlCommand();
			this.AddParameters(myCommand);
			myCommand.CommandText = "UPDATE FE_TipoCassa SET CodFE = @CodFE WHERE CodGestionale = @CodGestionale";
			return myCommand;
		}

		public int Update()
		{
			return TnetSql.ExecuteNonQuery(this.GetUpdateCommand());
		}

		/// <summary>
		/// Binds only the key and skips Verifica, so a delete never throws on field length.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand myCommand = new SqlCommand();
			SqlParameter prmCodGestionale; if (this._CodGestionale == null) { prmCodGestionale = new SqlParameter("@CodGestionale", DBNull.Value); } else { prmCodGestionale = new SqlParameter("@CodGestionale", this._CodGestionale); }
			prmCodGestionale.SqlDbType = SqlDbType.VarChar;
			myCommand.Parameters.Add(prmCodGestionale);
			myCommand.CommandText = "DELETE FE_TipoCassa WHERE CodGestionale = @CodGestionale";
			return myCommand;
		}

		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(this.GetDeleteCommand());
		}

		public void Save()
		{
			if (IsNew)
				Insert();
			else
				Update();
		}

		public SqlCommand GetSaveCommand()
		{
			if (IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}

        /// <summary>
        /// Metodo di Output utilizzato direttamente dall'utente per il reperimento di un oggetto FE_TipoCassa in base al parametro CodGestionale
        /// </summary>
        /// <returns>Oggetto FE_TipoCassa</returns>
        public static FE_TipoCassa GetByCodGestionale(string param)
        {
            // Gives the same result as GetByPk: the first match, or null when none is found.
            FE_TipoCassa_Query myQuery = new FE_TipoCassa_Query();

            myQuery.AddWhereUguale("CodGestionale", param);
            FE_TipoCassa_Collection MyResult = myQuery.GetCollection();

            if (MyResult.Count > 0)
                return MyResult[0];
            else
                return null;
        }

		/// <summary>
		/// Enforces the limits that GetLength also reports: CodGestionale may have at most 10
		/// characters and CodFE at most 4, so a CodFE of "ABCDE" throws. Null or empty values pass.
		/// </summary>
		private void Verifica()
		{
			if (!string.IsNullOrEmpty(this._CodGestionale))
				if (this._CodGestionale.Length > 10)
					throw new System.Exception("Campo CodGestionale: la lunghezza eccede i 10 caratteri consentiti");
			if (!string.IsNullOrEmpty(this._CodFE))
				if (this._CodFE.Length > 4)
					throw new System.Exception("Campo CodFE: la lunghezza eccede i 4 caratteri consentiti");
		}

		/// <summary>
		/// The match is exact and case-sensitive, so any other name, such as "codfe", returns -1.
		/// </summary>
		public static int GetLength(string campo)
		{
			if (campo == "CodGestionale") { return 10; }
			if (campo == "CodFE") { return 4; }
			else return -1;
		}
		
		public struct Columns
		{
			public const string CodGestionale = "CodGestionale";
			public const string CodFE = "CodFE";
		}
	}
}
