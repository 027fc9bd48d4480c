/*
 * Maps rows of the MultiFile_CategoriaTabBase table to objects and back; each row is keyed by the
 * pair CodiceCategoria and CodiceTabBase. Every read that returns objects ends in GetByDataReader,
 * which builds one object per reader row through GetByReaderRow and marks it as not new;
 * MultiFile_CategoriaTabBase_Query feeds commands into the same path. Writes build parameterised
 * commands through AddParameters, and Save chooses INSERT or UPDATE from IsNew, so a loaded object
 * is updated and a freshly constructed one is inserted. Static helpers return the next free ordine
 * for a category and swap a row's ordine with its nearest neighbour to move it up or down.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
namespace DB
{
	public class MultiFile_CategoriaTabBase_Validation
	{
		public MultiFile_CategoriaTabBase_Validation()
		{
		}
	}
	public class MultiFile_CategoriaTabBase : EntityGeneric
	{
		#region Internal Variables
		private System.Int32? _CodiceCategoria;
		private System.Int32? _CodiceTabBase;
		/// <summary>
		/// Sort position of the row within its category: ORDER BY, OrdineMax and SwapPosition all
		/// read it that way.
		/// </summary>
		private System.Int32? _ordine;
		/// <summary>
		/// True after construction and false after GetByReaderRow; Save and GetSaveCommand branch
		/// on it.
		/// </summary>
		private bool _IsNew;
		#endregion Internal Variables
		#region Public Properties
		public System.Int32? CodiceCategoria
		{
			get { return _CodiceCategoria; }
			set { _CodiceCategoria = value; }
		}
		public System.Int32? CodiceTabBase
		{
			get { return _CodiceTabBase; }
			set { _CodiceTabBase = value; }
		}
		public System.Int32? ordine
		{
			get { return _ordine; }
			set { _ordine = value; }
		}
		#endregion Public Properties
		#region Not Null Public Properties
		/// <summary>
		/// A null value gives 0, because Convert.ToInt32 of a null object returns 0; the catch also
		/// falls back to 0.
		/// </summary>
		public System.Int32 NN_CodiceCategoria
		{
			get 
			{ 
				try 
				{ 
					return Convert.ToInt32(_CodiceCategoria); 
				} 
				catch 
				{ 
					return 0;
				}
			}
		}
		public System.Int32 NN_CodiceTabBase
		{
			get 
			{ 
				try 
				{ 
					return Convert.ToInt32(_CodiceTabBase); 
				} 
				catch 
				{ 
					return 0;
				}
			}
		}
		public System.Int32 NN_ordine
		{
			get 
			{ 
				try 
				{ 
					return Convert.ToInt32(_ordine); 
				} 
				catch 
				{ 
					return 0;
				}
			}
		}
		#endregion Not Null Public Properties
		#region IsNew
		public bool IsNew
		{
			get{return _IsNew;}
			set{_IsNew=value;}
		}
		#endregion IsNew
		#region Constructors
		/// <summary>
		/// A new object counts as not yet stored, so Save inserts it; ordine starts at 0 rather
		/// than null.
		/// </summary>
		public MultiFile_CategoriaTabBase()
		{
			_IsNew = true;
			_ordine = 0;
		}
		#endregion Constructors
		/// <summary>
		/// Returns the Object Form rd (SQLReader)
		/// </summary>
		#region private static MultiFile_CategoriaTabBase GetByReaderRow(SqlDataReader rd)
		private static MultiFile_CategoriaTabBase GetByReaderRow(SqlDataReader rd)
		{
			// Columns holding DBNull leave the matching property null. The reader indexer throws
			// if a column name is absent, and GetByDataReader then rewraps that error.
			MultiFile_CategoriaTabBase myRecord = new MultiFile_CategoriaTabBase();
			if(rd["CodiceCategoria"] != DBNull.Value)myRecord.CodiceCategoria = Convert.ToInt32(rd["CodiceCategoria"]);
			if(rd["CodiceTabBase"] != DBNull.Value)myRecord.CodiceTabBase = Convert.ToInt32(rd["CodiceTabBase"]);
			if(rd["ordine"] != DBNull.Value)myRecord.ordine = Convert.ToInt32(rd["ordine"]);
			// Marks the object as already stored, so a later Save runs UPDATE instead of INSERT.
			myRecord.IsNew=false;
			return myRecord;
		}
		#endregion
		#region private static string VerificaOrdinamento(string ColsOrder)
		private static string VerificaOrdinamento(string ColsOrder)
		{
			// The ordering text is pasted into ORDER BY, so only a comma-separated list of names
			// (letters, digits, underscore, dots, brackets) is accepted, each with an optional ASC
			// or DESC. For example, "ordine desc, [CodiceTabBase]" passes, while null, an empty
			// string, or text with quotes, parentheses or semicolons throws ArgumentException.
			if (ColsOrder == null || !Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
				throw new ArgumentException("Ordinamento non valido", "ColsOrder");
			return ColsOrder;
		}
		#endregion
		#region GetAllCollection methods
	#region public static MultiFile_CategoriaTabBase_Collection GetAllCollection()
	public static MultiFile_CategoriaTabBase_Collection GetAllCollection()
	{
		return GetByDataReader(new SqlCommand("SELECT * FROM MultiFile_CategoriaTabBase "));
	}
	#endregion
	#region public static MultiFile_CategoriaTabBase_Collection GetAllCollection_Ord(string ColsOrder)
	public static MultiFile_CategoriaTabBase_Collection GetAllCollection_Ord(string ColsOrder)
	{
		// The ordering is checked before any connection is opened, so a rejected string leaves no
		// command run.
		return GetByDataReader(new SqlCommand("SELECT * FROM MultiFile_CategoriaTabBase ORDER BY " + VerificaOrdinamento(ColsOrder) + " "));
	}
	#endregion
		#endregion GetAllCollection methods
		#region GetAllDatatable methods
	#region public static DataTable GetAllDatatable()
	public static DataTable GetAllDatatable()
	{
		DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM MultiFile_CategoriaTabBase");
		return dt;
	}
	#endregion
	#region public static DataTable GetAllDatatable_Ord(string ColsOrder)
	public static DataTable GetAllDatatable_Ord(string ColsOrder)
	{
		DataTable dt = BranotorSql.ExecuteReader("SELECT * FROM MultiFile_CategoriaTabBase ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		return dt;
	}
	#endregion
		#endregion GetAllDatatable methods
		#region GetByDataReader methods
	#region public static MultiFile_CategoriaTabBase_Collection GetByDataReader(SqlCommand cmd)
	/// <summary>
	/// Replaces whatever connection cmd carries with a new one built from
	/// BranotorSql.ConnectionString. The connection is opened and closed inside this call, so the
	/// command needs no open connection from the caller.
	/// </summary>
	public static MultiFile_CategoriaTabBase_Collection GetByDataReader(SqlCommand cmd)
	{
		MultiFile_CategoriaTabBase_Collection _Collection = new MultiFile_CategoriaTabBase_Collection();
		SqlConnection conn = new SqlConnection(BranotorSql.ConnectionString);
		SqlDataReader rd = null;
		cmd.Connection = conn;
		conn.Open();
		// Only the first row is checked for the paging total, because a paged query puts
		// totaleRigheQuery on its first row.
		bool primo = true; 
		try
		{
			rd = cmd.ExecuteReader();
			while(rd.Read())
			{
				if (primo)
				{
					primo = false;
					try
					{
						//Calcolo Totale righe per paginazione
						//Nel caso di query paginate ho il campo totalrow alla prima riga
						_Collection.TotaleRighePerPaginazione = (Int32) rd["totaleRigheQuery"];
					}
					catch
					{
					}
				}
				// This runs for every row, including the first, so the first row is both read for
				// the total and added to the collection.
				_Collection.Add(MultiFile_CategoriaTabBase.GetByReaderRow(rd));
			}
		}
		catch(SqlException sex)
		{
			// Both catch blocks rewrap the error as plain System.Exception and keep the original
			// as InnerException. Callers therefore never see a SqlException type directly.
			throw new Exception(sex.Message, sex);
		}
		catch (Exception ex)
		{
			throw new Exception(ex.Message, ex);
		}
		finally
		{
			// Runs on success and on failure. The reader is closed before its connection, and the
			// check skips a reader that was never created because ExecuteReader threw.
			if(rd != null && !rd.IsClosed) rd.Close();
			conn.Close();
			conn.Dispose();
		}
		return _Collection;
	}
	#endregion
		#endregion GetByDataReader methods
		#region GetByPk methode
	#region public static MultiFile_CategoriaTabBase GetByPk(object par_CodiceCategoria, object par_CodiceTabBase)
	/// <summary>
	/// Filters on both key columns through the query object and returns the first matching row, or
	/// null when none match.
	/// </summary>
	public static MultiFile_CategoriaTabBase GetByPk( object par_CodiceCategoria, object par_CodiceTabBase)
	{
		MultiFile_CategoriaTabBase_Query myQry=new MultiFile_CategoriaTabBase_Query();
		myQry.AddWhereUguale("CodiceCategoria",par_CodiceCategoria);
		myQry.AddWhereUguale("CodiceTabBase",par_CodiceTabBase);
		MultiFile_CategoriaTabBase_Collection RecordCollection=myQry.GetCollection();
		if(RecordCollection.Count>0) return RecordCollection[0];
		return null;
	}
	#endregion
		#endregion GetByPk methode
		#region public SqlCommand GetInsertCommand()
		/// <summary>
		/// Adds all three columns as Int parameters, sending DBNull.Value for a null property.
		/// Insert and update share this method, so both commands carry the same parameter set.
		/// </summary>
		private void AddParameters(SqlCommand cmd)	
		{
			SqlParameter param;
			if (_CodiceCategoria == null)
			{
				param = new SqlParameter("@CodiceCategoria", DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
			}
			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);
			if (_CodiceTabBase == null)
			{
				param = new SqlParameter("@CodiceTabBase", DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@CodiceTabBase", _CodiceTabBase);
			}
			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);
			if (_ordine == null)
			{
				param = new SqlParameter("@ordine", DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@ordine", _ordine);
			}
			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);
		}
		public SqlCommand GetInsertCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			cmd.CommandText = @"INSERT INTO MultiFile_CategoriaTabBase(CodiceCategoria
, CodiceTabBase
, ordine
) VALUES (@CodiceCategoria
, @CodiceTabBase
, @ordine
)";
			return cmd;
		}
		#endregion
		#region public int Insert()
		public int Insert()
		{
			return BranotorSql.ExecuteNonQuery(GetInsertCommand());
		}
		#endregion
		#region public SqlCommand GetUpdateCommand()
		public SqlCommand GetUpdateCommand()
		{
			Verifica();
			SqlCommand cmd = new SqlCommand();
			AddParameters(cmd);
			// Only ordine is changed; the two key properties select the row. If a loaded object's
			// keys are altered, the update targets the row with the new keys, and changes nothing
			// when no such row exists.
			cmd.CommandText = @"UPDATE MultiFile_CategoriaTabBase SET ordine=@ordine WHERE CodiceCategoria=@CodiceCategoria AND CodiceTabBase=@CodiceTabBase ";
			return cmd;
		}
		#endregion
		#region public int Update()
		public int Update()
		{
			return BranotorSql.ExecuteNonQuery(GetUpdateCommand());
		}
		#endregion
		#region public SqlCommand GetDeleteCommand()
		/// <summary>
		/// Only the key pair is bound here, because ordine plays no part in choosing the row to
		/// delete.
		/// </summary>
		public SqlCommand GetDeleteCommand()
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter param;
			if (_CodiceCategoria == null)
			{
				param = new SqlParameter("@CodiceCategoria", DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@CodiceCategoria", _CodiceCategoria);
			}
			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);
			if (_CodiceTabBase == null)
			{
				param = new SqlParameter("@CodiceTabBase", DBNull.Value);
			}
			else
			{
				param = new SqlParameter("@CodiceTabBase", _CodiceTabBase);
			}
			param.SqlDbType = SqlDbType.Int;
			cmd.Parameters.Add(param);
			cmd.CommandText = @"DELETE MultiFile_CategoriaTabBase WHERE CodiceCategoria=@CodiceCategoria AND CodiceTabBase=@CodiceTabBase ";
			return cmd;
		}
		#endregion
		#region public int Delete()
		public int Delete()
		{
			return BranotorSql.ExecuteNonQuery(GetDeleteCommand());
		}
		#endregion
		#region public void Save()
		/// <summary>
		/// The result from Insert or Update is discarded, and IsNew is not cleared after an insert,
		/// so a second Save on the same object runs INSERT again.
		/// </summary>
		public void Save()
		{
			if (IsNew) Insert();
			else Update();
		}
		#endregion
		#region public SqlCommand GetSaveCommand() 
		/// <summary>
		/// Makes the same insert-or-update choice as Save but returns the command unrun, leaving
		/// its execution to the caller.
		/// </summary>
		public SqlCommand GetSaveCommand()
		{
			if (IsNew) return GetInsertCommand();
			else return GetUpdateCommand();
		}
		#endregion
		#region void Verifica()
		private void Verifica()
		{
		}
		#endregion
		#region public static int GetLength(string campo)
		public static int GetLength(string campo)
		{
			return -1;
		}
		#endregion
	/// <summary>
	/// Constants equal to the column names used in the SQL text; they can stand in for string
	/// literals in query calls.
	/// </summary>
	public struct Columns
	{
		public const string CodiceCategoria = "CodiceCategoria";
		public const string CodiceTabBase = "CodiceTabBase";
		public const string ordine = "ordine";
	}
		#region public static List<object> GetTabelleAssociateByCodCategoria(int par_CodiceCategoria)
		/// <summary>
		/// Returns CodiceTabBase values for one category, ordered by ordine and boxed as object.
		/// For example, rows (7, ordine 2) and (3, ordine 1) give [3, 7]. A category with no rows
		/// gives an empty list, and a null CodiceTabBase gives a null entry.
		/// </summary>
		public static List<object> GetTabelleAssociateByCodCategoria(int par_CodiceCategoria)
		{
			MultiFile_CategoriaTabBase_Query myQry = new MultiFile_CategoriaTabBase_Query();
			myQry.AddWhereUguale("CodiceCategoria",par_CodiceCategoria);
			myQry.AddOrderBy("ordine");
			List<object> listaTabelleCod = new List<object>();
			MultiFile_CategoriaTabBase_Collection recordsTabellaAssociata = myQry.GetCollection();
			if (recordsTabellaAssociata.Count > 0)
				listaTabelleCod = recordsTabellaAssociata.AsEnumerable().Select(row => (object)row.CodiceTabBase).ToList();
			return listaTabelleCod;
		}
		#endregion
		#region  GetDatatableJoinTabBase_(int par_CodiceCategoria)
		public static DataTable GetDatatableJoinTabBase(int par_CodiceCategoria)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = @"
SELECT M.*, T.Descrizione AS xx_descrizione 
FROM MultiFile_CategoriaTabBase M JOIN Tabelle T 
    ON M.CodiceTabBase=T.Codice
WHERE M.CodiceCategoria=@CodiceCategoria
ORDER BY M.ordine";
			SqlParameter param = new SqlParameter("CodiceCategoria", SqlDbType.Int);
			param.Value = par_CodiceCategoria;
			cmd.Parameters.Add(param);
			DataTable dtResult = BranotorSql.ExecuteReader(cmd);
			return dtResult;
		}
		#endregion
		#region  OrdineMax(int par_CodiceCategoria)
		/// <summary>
		/// Returns the highest ordine plus one, or 1 when the category has no rows, since IsNull
		/// turns the empty MAX into 0. For example, ordine values 1, 2 and 5 give 6. The aggregate
		/// with no GROUP BY always yields one row for Rows[0].
		/// </summary>
		public static int OrdineMax(int par_CodiceCategoria)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = @"
SELECT IsNull(MAX(ordine),0) + 1 AS nextOrdine 
FROM MultiFile_CategoriaTabBase
WHERE CodiceCategoria=@CodiceCategoria";
			SqlParameter param = new SqlParameter("CodiceCategoria", SqlDbType.Int);
			param.Value = par_CodiceCategoria;
			cmd.Parameters.Add(param);
			DataTable dtResult = BranotorSql.ExecuteReader(cmd);
			return Convert.ToInt32(dtResult.Rows[0][0]);
		}
		#endregion
		#region  SwapPosition(int par_CodiceCategoria, int par_TabBase, bool bMoveUp)
		/// <summary>
		/// Moves a row one step by exchanging its ordine with its nearest neighbour in that
		/// direction. For example, with A=1, B=3 and C=4, moving C up picks B: C becomes 3 and B
		/// becomes 4. At either end no neighbour is found and nothing changes. The method returns
		/// true on every path that does not throw.
		/// </summary>
		public static bool SwapPosition(int par_CodiceCategoria, int par_TabBase, bool bMoveUp)
		{
			SqlCommand cmd = new SqlCommand();
			SqlParameter param = null;
			int selectedOrdine = 0;
			cmd.CommandText = @"
SELECT ordine
FROM MultiFile_CategoriaTabBase
WHERE CodiceCategoria=@CodiceCategoria
    AND CodiceTabBase=@CodiceTabBase";
			param = new SqlParameter("CodiceCategoria", SqlDbType.Int);
			param.Value = par_CodiceCategoria;
			cmd.Parameters.Add(param);
			param = new SqlParameter("CodiceTabBase", SqlDbType.Int);
			param.Value = par_TabBase;
			cmd.Parameters.Add(param);
			// Requires the key pair to exist with a non-null ordine; otherwise reading the first
			// cell fails.
			selectedOrdine = Convert.ToInt32(BranotorSql.ExecuteReader(cmd).Rows[0][0]);
			cmd = new SqlCommand();
			// The comparisons are strict, so rows sharing the selected ordine are never picked as
			// neighbours. The sort direction puts the closest neighbour in row 0.
			if (bMoveUp)
				cmd.CommandText = @"
SELECT CodiceTabBase, ordine
FROM MultiFile_CategoriaTabBase
WHERE CodiceCategoria=@CodiceCategoria
    AND CodiceTabBase<>@CodiceTabBase
    AND ordine<@ordine
ORDER BY ordine DESC";
			else
				cmd.CommandText = @"
SELECT CodiceTabBase, ordine
FROM MultiFile_CategoriaTabBase
WHERE CodiceCategoria=@CodiceCategoria
    AND CodiceTabBase<>@CodiceTabBase
    AND ordine>@ordine
ORDER BY ordine ASC";
			param = new SqlParameter("CodiceCategoria", SqlDbType.Int);
			param.Value = par_CodiceCategoria;
			cmd.Parameters.Add(param);
			param = new SqlParameter("CodiceTabBase", SqlDbType.Int);
			param.Value = par_TabBase;
			cmd.Parameters.Add(param);
			param = new SqlParameter("ordine", SqlDbType.Int);
			param.Value = selectedOrdine;
			cmd.Parameters.Add(param);
			DataTable dtResult = BranotorSql.ExecuteReader(cmd);
			if (dtResult != null && dtResult.Rows.Count > 0)
			{
				cmd = new SqlCommand();
				cmd.CommandText = @"
UPDATE MultiFile_CategoriaTabBase
SET ordine = @ordine
WHERE CodiceCategoria=@CodiceCategoria
    AND CodiceTabBase=@CodiceTabBase";
				param = new SqlParameter("CodiceCategoria", SqlDbType.Int);
				param.Value = par_CodiceCategoria;
				cmd.Parameters.Add(param);
				param = new SqlParameter("CodiceTabBase", SqlDbType.Int);
				param.Value = par_TabBase;
				cmd.Parameters.Add(param);
				param = new SqlParameter("ordine", SqlDbType.Int);
				// The selected row takes the neighbour's ordine first; the neighbour then receives
				// the saved selectedOrdine.
				param.Value = Convert.ToInt32(dtResult.Rows[0]["ordine"]);
				cmd.Parameters.Add(param);
				BranotorSql.ExecuteNonQuery(cmd);
				cmd = new SqlCommand();
				cmd.CommandText = @"
UPDATE MultiFile_CategoriaTabBase
SET ordine = @ordine
WHERE CodiceCategoria=@CodiceCategoria
    AND CodiceTabBase=@CodiceTabBase";
				param = new SqlParameter("CodiceCategoria", SqlDbType.Int);
				param.Value = par_CodiceCategoria;
				cmd.Parameters.Add(param);
				param = new SqlParameter("CodiceTabBase", SqlDbType.Int);
				param.Value = Convert.ToInt32(dtResult.Rows[0]["CodiceTabBase"]);
				cmd.Parameters.Add(param);
				param = new SqlParameter("ordine", SqlDbType.Int);
				param.Value = selectedOrdine;
				cmd.Parameters.Add(param);
				BranotorSql.ExecuteNonQuery(cmd);
			}
			return true;
		}
		#endregion
	}
}
