/*
 * Maps rows of the KEY_DatiLicenza table to an in-memory entity and writes an entity back through
 * parameterized INSERT, UPDATE and DELETE commands. Reads go through GetByDataReader, which
 * attaches and opens its own connection, turns each row into an entity with GetByReaderRow and
 * gathers them in a KEY_DatiLicenza_Collection, taking a paging total from the first row when the
 * result carries one. The IsNew flag is true after construction and false after loading from a
 * row, and it decides whether Save and GetSaveCommand insert or update. Verifica enforces
 * per-column length limits before an insert or update command is built; delete skips it.
 * Caller-supplied ordering text is checked against a character pattern before being joined into
 * SQL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DB
{
	/// <summary>
	/// Entity class for KEY_DatiLicenza
	/// </summary>
	public class KEY_DatiLicenza: EntityGeneric
	{
		#region Private attributes
		private int? _Id;
		private string _RagSocCliente;
		private string _RagSocRivenditore;
		private string _PartIvaCliente;
		private string _PartIvaRivenditore;
		private string _ComuneCliente;
		private string _ComuneRivenditore;
		private string _ProvCliente;
		private string _ProvRivenditore;
		private string _VersioneProgramma;
		private string _DataScadenza;
		private string _CodiceControllo;
		/// <summary>
		/// True for objects built in code, false for objects read from the database; Save branches
		/// on it.
		/// </summary>
		private bool _IsNew;
		#endregion Private attributes

		#region Properties
		public int? Id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		public string RagSocCliente
		{
			get { return _RagSocCliente; }
			set { _RagSocCliente = value; }
		}

		public string RagSocRivenditore
		{
			get { return _RagSocRivenditore; }
			set { _RagSocRivenditore = value; }
		}

		public string PartIvaCliente
		{
			get { return _PartIvaCliente; }
			set { _PartIvaCliente = value; }
		}

		public string PartIvaRivenditore
		{
			get { return _PartIvaRivenditore; }
			set { _PartIvaRivenditore = value; }
		}

		public string ComuneCliente
		{
			get { return _ComuneCliente; }
			set { _ComuneCliente = value; }
		}

		public string ComuneRivenditore
		{
			get { return _ComuneRivenditore; }
			set { _ComuneRivenditore = value; }
		}

		public string ProvCliente
		{
			get { return _ProvCliente; }
			set { _ProvCliente = value; }
		}

		public string ProvRivenditore
		{
			get { return _ProvRivenditore; }
			set { _ProvRivenditore = value; }
		}

		public string VersioneProgramma
		{
			get { return _VersioneProgramma; }
			set { _VersioneProgramma = value; }
		}

		public string DataScadenza
		{
			get { return _DataScadenza; }
			set { _DataScadenza = value; }
		}

		public string CodiceControllo
		{
			get { return _CodiceControllo; }
			set { _CodiceControllo = value; }
		}
		#region Read only properties
		/// <summary>
		/// Gives callers a plain int key, with 0 standing for an Id that has not been set.
		/// </summary>
		public int NN_Id
		{
			get
			{
				/* Se l'intero è null restituisco 0 */
				try{ return Convert.ToInt32(_Id); }//      Convert.ToInt32() mi restituisce 0 se il valore è null
				catch{ return 0; }
			}
		}
		#endregion Read only properties

		public bool IsNew
		{
			get { return _IsNew; }
			set { _IsNew = value; }
		}
		#endregion Properties

		#region Constructors
		/// <summary>
		/// Every string starts as "" rather than null, so inserting a fresh entity writes empty
		/// strings, not NULL: AddParameters sends DBNull only for null strings.
		/// </summary>
		public KEY_DatiLicenza()
		{
			_IsNew = true;
			_RagSocCliente = "";
			_RagSocRivenditore = "";
			_PartIvaCliente = "";
			_PartIvaRivenditore = "";
			_ComuneCliente = "";
			_ComuneRivenditore = "";
			_ProvCliente = "";
			_ProvRivenditore = "";
			_VersioneProgramma = "";
			_DataScadenza = "";
			_CodiceControllo = "";
		}
		#endregion Constructors
		#region public Populate Methods
		/// <summary>
		/// Builds on the constructor defaults, so a DBNull column leaves "" in a string property
		/// and null in Id instead of a null string. Every column is read by name, so the reader's
		/// result must contain all twelve; with SqlDataReader a missing name throws
		/// IndexOutOfRangeException. IsNew is cleared so a later Save updates this row.
		/// </summary>
		private static KEY_DatiLicenza GetByReaderRow(SqlDataReader rd)
		{
			KEY_DatiLicenza entity = new KEY_DatiLicenza();

			if(rd["Id"] != System.DBNull.Value)
				entity.Id = Convert.ToInt32(rd["Id"]);

			if(rd["RagSocCliente"] != System.DBNull.Value)
				entity.RagSocCliente = Convert.ToString(rd["RagSocCliente"]);

			if(rd["RagSocRivenditore"] != System.DBNull.Value)
				entity.RagSocRivenditore = Convert.ToString(rd["RagSocRivenditore"]);

			if(rd["PartIvaCliente"] != System.DBNull.Value)
				entity.PartIvaCliente = Convert.ToString(rd["PartIvaCliente"]);

			if(rd["PartIvaRivenditore"] != System.DBNull.Value)
				entity.PartIvaRivenditore = Convert.ToString(rd["PartIvaRivenditore"]);

			if(rd["ComuneCliente"] != System.DBNull.Value)
				entity.ComuneCliente = Convert.ToString(rd["ComuneCliente"]);

			if(rd["ComuneRivenditore"] != System.DBNull.Value)
				entity.ComuneRivenditore = Convert.ToString(rd["ComuneRivenditore"]);

			if(rd["ProvCliente"] != System.DBNull.Value)
				entity.ProvCliente = Convert.ToString(rd["ProvCliente"]);

			if(rd["ProvRivenditore"] != System.DBNull.Value)
				entity.ProvRivenditore = Convert.ToString(rd["ProvRivenditore"]);

			if(rd["VersioneProgramma"] != System.DBNull.Value)
				entity.VersioneProgramma = Convert.ToString(rd["VersioneProgramma"]);

			if(rd["DataScadenza"] != System.DBNull.Value)
				entity.DataScadenza = Convert.ToString(rd["DataScadenza"]);

			if(rd["CodiceControllo"] != System.DBNull.Value)
				entity.CodiceControllo = Convert.ToString(rd["CodiceControllo"]);

			entity.IsNew = false;
			return entity;
		}

		public static KEY_DatiLicenza_Collection GetAllCollection()
		{
			SqlCommand cmd = new SqlCommand("SELECT * FROM KEY_DatiLicenza ");
			return GetByDataReader(cmd);
		}

		public static KEY_DatiLicenza_Collection GetAllCollection_Ord(string ColsOrder)
		{
			// The ordering text is validated and then joined directly into the SQL, because ORDER
			// BY cannot take parameters; for example "RagSocCliente DESC, Id" yields "... ORDER BY
			// RagSocCliente DESC, Id ".
			SqlCommand cmd = new SqlCommand("SELECT * FROM KEY_DatiLicenza " + "ORDER BY " + VerificaColsOrder(ColsOrder) + " ");
			return GetByDataReader(cmd);
		}

		public static DataTable GetAllDatatable()
		{
			// Same rows as GetAllCollection, but returned as a DataTable from TnetSql instead of
			// entities.
			DataTable dt = TnetSql.ExecuteReader("SELECT * FROM KEY_DatiLicenza");
			return dt;
		}

		public static DataTable GetAllDatatable_Ord(string ColsOrder)
		{
			DataTable dt = TnetSql.ExecuteReader("SELECT * FROM KEY_DatiLicenza " + "ORDER BY " + VerificaColsOrder(ColsOrder) + " ");
			return dt;
		}

		/// <summary>
		/// Accepts only word characters, whitespace, commas, dots and square brackets, so
		/// "[KEY_DatiLicenza].Id DESC" passes while "Id; DELETE" throws on the semicolon. Null or
		/// empty input is returned unchanged without any check.
		/// </summary>
		private static string VerificaColsOrder(string ColsOrder)
		{
			if(!String.IsNullOrEmpty(ColsOrder) && !Regex.IsMatch(ColsOrder, @"^[\w\s,\.\[\]]+$"))
				throw new ArgumentException("Ordinamento non valido");
			return ColsOrder;
		}

		/// <summary>
		/// The command arrives without a connection; this method assigns one built from
		/// TnetSql.ConnectionString and closes and disposes it in finally, so the caller owns
		/// nothing afterwards. Open runs before the try, so a failure to connect reaches the caller
		/// unwrapped, while errors while reading are rethrown as a plain Exception carrying the
		/// original as InnerException. An empty result gives an empty collection, not null.
		/// </summary>
		public static KEY_DatiLicenza_Collection GetByDataReader(SqlCommand cmd)
		{
			KEY_DatiLicenza_Collection coll = new KEY_DatiLicenza_Collection();
			SqlConnection cnn = new SqlConnection(TnetSql.ConnectionString);
			cmd.Connection = cnn;
			cnn.Open();
			SqlDataReader rd = null;
			// Only the first row is probed for a totaleRigheQuery column; when the column is
			// missing or not an int, the exception is swallowed and TotaleRighePerPaginazione
			// stays 0.
			bool ConvertRigaPerPaginazione = true;
			try
			{
				rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					if(ConvertRigaPerPaginazione)
					{
						ConvertRigaPerPaginazione = false;
						try{ coll.TotaleRighePerPaginazione = (int)rd["totaleRigheQuery"]; }
						catch{}
					}

					coll.Add(GetByReaderRow(rd));
				}
			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message,ex);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message,ex);
			}
			finally
			{
				if(rd != null && !rd.IsClosed)
					rd.Close();
				cnn.Close();
				cnn.Dispose();
			}
			return coll;
		}

		/// <summary>
		/// Filters through KEY_DatiLicenza_Query on Id and returns the first match, or null when no
		/// row matches; further matches are ignored.
		/// </summary>
		public static KEY_DatiLicenza GetByPk(Object par_Id)
		{
			KEY_DatiLicenza_Query query = new KEY_DatiLicenza_Query();
			query.AddWhereUguale("Id", par_Id);
			KEY_DatiLicenza_Collection coll = query.GetCollection();
			if(coll.Count > 0)
				return coll[0];
			else
				return null;
		}
		#endregion Populate Methods
		#region public Command Methods
		private void AddParameters(SqlCommand cmd)
		{
			SqlParameter ParamId;
			if(! _Id.HasValue)
			{
				ParamId = new SqlParameter("@Id", System.DBNull.Value);
			}
			else
			{
				ParamId = new SqlParameter("@Id", _Id);
			}
			ParamId.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(ParamId);

			SqlParameter ParamRagSocCliente;
			if(_RagSocCliente == null)
			{
				ParamRagSocCliente = new SqlParameter("@RagSocCliente", System.DBNull.Value);
			}
			else
			{
				ParamRagSocCliente = new SqlParameter("@RagSocCliente", _RagSocCliente);
			}
			ParamRagSocCliente.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(ParamRagSocCliente);

			SqlParameter ParamRagSocRivenditore;
			if(_RagSocRivenditore == null)
			{
				ParamRagSocRivenditore = new SqlParameter("@RagSocRivenditore", System.DBNull.Value);
			}
			else
			{
				ParamRagSocRivenditore = new SqlParameter("@RagSocRivenditore", _RagSocRivenditore);
			}
			ParamRagSocRivenditore.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(ParamRagSocRivenditore);

			SqlParameter ParamPartIvaCliente;
			if(_PartIvaCliente == null)
			{
				ParamPartIvaCliente = new SqlParameter("@PartIvaCliente", System.DBNull.Value);
			}
			else
			{
				ParamPartIvaCliente = new SqlParameter("@PartIvaCliente", _PartIvaCliente);
			}
			ParamPartIvaCliente.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(ParamPartIvaCliente);

			SqlParameter ParamPartIvaRivenditore;
			if(_PartIvaRivenditore == null)
			{
				ParamPartIvaRivenditore = new SqlParameter("@PartIvaRivenditore", System.DBNull.Value);
			}
			else
			{
				ParamPartIvaRivenditore = new SqlParameter("@PartIvaRivenditore", _PartIvaRivenditore);
			}
			ParamPartIvaRivenditore.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(ParamPartIvaRivenditore);

			SqlParameter ParamComuneCliente;
			if(_ComuneCliente == null)
			{
				ParamComuneCliente = new SqlParameter("@ComuneCliente", System.DBNull.Value);
			}
			else
			{
				ParamComuneCliente = new SqlParameter("@ComuneCliente", _ComuneCliente);
			}
			ParamComuneCliente.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(ParamComuneCliente);

			SqlParameter ParamComuneRivenditore;
			if(_ComuneRivenditore == null)
			{
				ParamComuneRivenditore = new SqlParameter("@ComuneRivenditore", System.DBNull.Value);
			}
			else
			{
				ParamComuneRivenditore = new SqlParameter("@ComuneRivenditore", _ComuneRivenditore);
			}
			ParamComuneRivenditore.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(ParamComuneRivenditore);

			SqlParameter ParamProvCliente;
			if(_ProvCliente == null)
			{
				ParamProvCliente = new SqlParameter("@ProvCliente", System.DBNull.Value);
			}
			else
			{
				ParamProvCliente = new SqlParameter("@ProvCliente", _ProvCliente);
			}
			ParamProvCliente.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(ParamProvCliente);

			SqlParameter ParamProvRivenditore;
			if(_ProvRivenditore == null)
			{
				ParamProvRivenditore = new SqlParameter("@ProvRivenditore", System.DBNull.Value);
			}
			else
			{
				ParamProvRivenditore = new SqlParameter("@ProvRivenditore", _ProvRivenditore);
			}
			ParamProvRivenditore.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(ParamProvRivenditore);

			SqlParameter ParamVersioneProgramma;
			if(_VersioneProgramma == null)
			{
				ParamVersioneProgramma = new SqlParameter("@VersioneProgramma", System.DBNull.Value);
			}
			else
			{
				ParamVersioneProgramma = new SqlParameter("@VersioneProgramma", _VersioneProgramma);
			}
			ParamVersioneProgramma.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(ParamVersioneProgramma);

			SqlParameter ParamDataScadenza;
			if(_DataScadenza == null)
			{
				ParamDataScadenza = new SqlParameter("@DataScadenza", System.DBNull.Value);
			}
			else
			{
				ParamDataScadenza = new SqlParameter("@DataScadenza", _DataScadenza);
			}
			ParamDataScadenza.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(ParamDataScadenza);

			SqlParameter ParamCodiceControllo;
			if(_CodiceControllo == null)
			{
				ParamCodiceControllo = new SqlParameter("@CodiceControllo", System.DBNull.Value);
			}
			else
			{
				ParamCodiceControllo = new SqlParameter("@CodiceControllo", _CodiceControllo);
			}
			ParamCodiceControllo.SqlDbType = SqlDbType.VarChar;
			cmd.Parameters.Add(ParamCodiceControllo);


		}

		/// <summary>
		/// Verifica runs first, so an over-long field throws before any command exists. Id is
		/// written as held, DBNull when unset. The command has no connection, so a caller executing
		/// it directly must attach one.
		/// </summary>
		public SqlCommand GetInsertCommand()
		{
			Verifica();

			SqlCommand cmd = new SqlCommand();

			AddParameters(cmd);

			cmd.CommandText = "INSERT INTO KEY_DatiLicenza" +
				"(Id, RagSocCliente, RagSocRivenditore, PartIvaCliente, PartIvaRivenditore, ComuneCliente, ComuneRivenditore, ProvCliente, ProvRivenditore, VersioneProgramma, DataScadenza, CodiceControllo)" +
				" VALUES " +
				"(@Id, @RagSocCliente, @RagSocRivenditore, @PartIvaCliente, @PartIvaRivenditore, @ComuneCliente, @ComuneRivenditore, @ProvCliente, @ProvRivenditore, @VersioneProgramma, @DataScadenza, @CodiceControllo)";

			return cmd;
		}

		/// <summary>
		/// Executes the insert through TnetSql and returns its result; IsNew is left true.
		/// </summary>
		public int Insert()
		{
			return TnetSql.ExecuteNonQuery(GetInsertCommand());
		}

		/// <summary>
		/// Every non-key column is overwritten with the object's current values, so a property left
		/// at "" clears the stored text. With Id unset, the WHERE compares against NULL and matches
		/// no row.
		/// </summary>
		public SqlCommand GetUpdateCommand()
		{
			Verifica();

			SqlCommand cmd = new SqlCommand();

			AddParameters(cmd);

			cmd.CommandText = "UPDATE KEY_DatiLicenza SET " +
				"RagSocCliente = @RagSocCliente" +
				",RagSocRivenditore = @RagSocRivenditore" +
				",PartIvaCliente = @PartIvaCliente" +
				",PartIvaRivenditore = @PartIvaRivenditore" +
				",ComuneCliente = @ComuneCliente" +
				",ComuneRivenditore = @ComuneRivenditore" +
				",ProvCliente = @ProvCliente" +
				",ProvRivenditore = @ProvRivenditore" +
				",VersioneProgramma = @VersioneProgramma" +
				",DataScadenza = @DataScadenza" +
				",CodiceControllo = @CodiceControllo" +
				" WHERE Id = @Id";

			return cmd;
		}

		public int Update()
		{
			return TnetSql.ExecuteNonQuery(GetUpdateCommand());
		}

		/// <summary>
		/// Needs only Id; no length check is made because no other field is sent.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();

			SqlParameter ParamId;
			if(! _Id.HasValue)
			{
				ParamId = new SqlParameter("@Id", System.DBNull.Value);
			}
			else
			{
				ParamId = new SqlParameter("@Id", _Id);
			}
			ParamId.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(ParamId);

			cmd.CommandText = "DELETE KEY_DatiLicenza WHERE Id = @Id";

			return cmd;
		}

		public int Delete()
		{
			return TnetSql.ExecuteNonQuery(GetDeleteCommand());
		}

		/// <summary>
		/// Because Insert does not clear IsNew, calling Save twice on the same new object issues
		/// two inserts unless the caller sets IsNew to false in between.
		/// </summary>
		public void Save()
		{
			if(IsNew)
				Insert();
			else
				Update();
		}

		/// <summary>
		/// Same insert-or-update choice as Save, but returns the command unexecuted, for example to
		/// run several commands on one connection.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if(IsNew)
				return GetInsertCommand();
			else
				return GetUpdateCommand();
		}

		/// <summary>
		/// Null or empty fields are skipped; otherwise each length is compared with its limit in
		/// field order and the first excess throws. For example, ProvCliente "ABC" (3 characters)
		/// fails its limit of 2, while "AB" passes.
		/// </summary>
		private void Verifica()
		{


			if(!String.IsNullOrEmpty(_RagSocCliente))
				if(_RagSocCliente.Length > 200) throw new Exception("Campo RagSocCliente: la lunghezza eccede i 200 caratteri consentiti");

			if(!String.IsNullOrEmpty(_RagSocRivenditore))
				if(_RagSocRivenditore.Length > 200) throw new Exception("Campo RagSocRivenditore: la lunghezza eccede i 200 caratteri consentiti");

			if(!String.IsNullOrEmpty(_PartIvaCliente))
				if(_PartIvaCliente.Length > 11) throw new Exception("Campo PartIvaCliente: la lunghezza eccede i 11 caratteri consentiti");

			if(!String.IsNullOrEmpty(_PartIvaRivenditore))
				if(_PartIvaRivenditore.Length > 11) throw new Exception("Campo PartIvaRivenditore: la lunghezza eccede i 11 caratteri consentiti");

			if(!String.IsNullOrEmpty(_ComuneCliente))
				if(_ComuneCliente.Length > 50) throw new Exception("Campo ComuneCliente: la lunghezza eccede i 50 caratteri consentiti");

			if(!String.IsNullOrEmpty(_ComuneRivenditore))
				if(_ComuneRivenditore.Length > 50) throw new Exception("Campo ComuneRivenditore: la lunghezza eccede i 50 caratteri consentiti");

			if(!String.IsNullOrEmpty(_ProvCliente))
				if(_ProvCliente.Length > 2) throw new Exception("Campo ProvCliente: la lunghezza eccede i 2 caratteri consentiti");

			if(!String.IsNullOrEmpty(_ProvRivenditore))
				if(_ProvRivenditore.Length > 2) throw new Exception("Campo ProvRivenditore: la lunghezza eccede i 2 caratteri consentiti");

			if(!String.IsNullOrEmpty(_VersioneProgramma))
				if(_VersioneProgramma.Length > 16) throw new Exception("Campo VersioneProgramma: la lunghezza eccede i 16 caratteri consentiti");

			if(!String.IsNullOrEmpty(_DataScadenza))
				if(_DataScadenza.Length > 10) throw new Exception("Campo DataScadenza: la lunghezza eccede i 10 caratteri consentiti");

			if(!String.IsNullOrEmpty(_CodiceControllo))
				if(_CodiceControllo.Length > 64) throw new Exception("Campo CodiceControllo: la lunghezza eccede i 64 caratteri consentiti");

		}

		#endregion

		#region col lista colonne
		/// <summary>
		/// Column names as constants, for use with query filters such as AddWhereUguale instead of
		/// literal strings.
		/// </summary>
		public struct Columns
		{
				public const string Id = "Id";
				public const string RagSocCliente = "RagSocCliente";
				public const string RagSocRivenditore = "RagSocRivenditore";
				public const string PartIvaCliente = "PartIvaCliente";
				public const string PartIvaRivenditore = "PartIvaRivenditore";
				public const string ComuneCliente = "ComuneCliente";
				public const string ComuneRivenditore = "ComuneRivenditore";
				public const string ProvCliente = "ProvCliente";
				public const string ProvRivenditore = "ProvRivenditore";
				public const string VersioneProgramma = "VersioneProgramma";
				public const string DataScadenza = "DataScadenza";
				public const string CodiceControllo = "CodiceControllo";
		}
		#endregion

	}

	/// <summary>
	/// Collection class KEY_DatiLicenza_Collection.
	/// </summary>
	[Serializable]
	public class KEY_DatiLicenza_Collection : List<KEY_DatiLicenza>
	{
		/// <summary>
		/// Total row count reported by a paged query; stays 0 when the result had no
		/// totaleRigheQuery column.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;
		public KEY_DatiLicenza_Collection()
		{
		}

		public int TotaleRighePerPaginazione
		{
			set { _totaleRighePerPaginazione = value; }
			get { return _totaleRighePerPaginazione; }
		}
	}
}
