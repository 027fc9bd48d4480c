/*
 * Reads the testmag table, whole, sorted or by a five-column key, as typed testmag_Collection
 * objects or as plain DataTables. The collection paths end in GetByDataReader, which opens its own
 * connection and turns each row into an entity through GetByReaderRow. The DataTable paths go
 * through TnetSql.ExecuteReader instead. The sorted variants run the caller's column list through
 * VerificaOrdinamento before splicing it into the SQL text.
 */
namespace DB 
{
public partial class testmag : EntityGeneric
{
	#region GetAllCollection
	public static testmag_Collection GetAllCollection()
	{
		return( GetByDataReader( new System.Data.SqlClient.SqlCommand("SELECT * FROM testmag ") ) );
	}//Fine GetAllCollection
	#endregion
	
	#region GetAllCollection_Ord
	public static testmag_Collection GetAllCollection_Ord(string ColsOrder)
	{
		// The checked text is concatenated as it stands, so "tm_anno DESC, tm_numdoc" gives
		// "SELECT * FROM testmag ORDER BY tm_anno DESC, tm_numdoc ".
		return( GetByDataReader( new System.Data.SqlClient.SqlCommand("SELECT * FROM testmag ORDER BY " + VerificaOrdinamento(ColsOrder) + " " ) ) );
	}//Fine GetAllCollection_Ord
	#endregion
	
	
	#region GetAllDatatable
	public static System.Data.DataTable GetAllDatatable()
	{
		System.Data.DataTable dt=TnetSql.ExecuteReader("SELECT * FROM testmag");
		return dt;
	}//Fine GetAllDatatable
	#endregion
	
	#region GetAllDatatable_Ord
	public static System.Data.DataTable GetAllDatatable_Ord(string ColsOrder)
	{
		System.Data.DataTable dt=TnetSql.ExecuteReader("SELECT * FROM testmag ORDER BY " + VerificaOrdinamento(ColsOrder) + " ");
		return dt;
	}//Fine GetAllDatatable_Ord
	#endregion
	
	#region VerificaOrdinamento
	/// <summary>
	/// A matching input comes back unchanged, and null or empty skips the check. Items may hold
	/// letters, digits, underscores, dots and square brackets, with case ignored, so "dbo.[tm_anno]
	/// desc" passes. "tm_anno; DROP" throws ArgumentException, because ';' and the extra word fit
	/// no item.
	/// </summary>
	private static string VerificaOrdinamento(string ColsOrder)
	{
		// Column names with an optional ASC or DESC, separated by commas: ORDER BY cannot be a parameter.
		if (!string.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
			throw new System.ArgumentException("Ordinamento non valido: " + ColsOrder);
		return ColsOrder;
	}//Fine VerificaOrdinamento
	#endregion
	
	
	
	#region GetByDataReader
	public static testmag_Collection GetByDataReader(System.Data.SqlClient.SqlCommand cmd)
	{
		#region Esecuzione Query
		testmag_Collection col = new testmag_Collection(); 
		System.Data.SqlClient.SqlConnection connection=new System.Data.SqlClient.SqlConnection(TnetSql .ConnectionString);
		System.Data.SqlClient.SqlDataReader dataReader=null;
		// Any connection already set on the command is replaced by this one.
		cmd.Connection = connection;
		connection.Open();
		bool first=true;
		try
		{
			dataReader = cmd.ExecuteReader();
			while (dataReader.Read())
			{
				// Only the first row is checked for a totaleRigheQuery paging total. A missing
				// column or a non-int value is swallowed, and TotaleRighePerPaginazione keeps its
				// default.
				if(first) //alla prima riga esegue questa
				{first=false;try{col.TotaleRighePerPaginazione=(int)dataReader["totaleRigheQuery"];}catch{;}}
				
				col.Add(GetByReaderRow(dataReader));
			}

		}//Fine del primo try
		catch (System.Data.SqlClient.SqlException sqlEx)
		{
			// Both catch blocks rewrap the error in a plain System.Exception with the same message
			// and keep the original as InnerException, so callers must look there for the
			// SqlException.
			throw new System.Exception(sqlEx.Message,sqlEx);
		}
		catch (System.Exception Ex)
		{
			throw new System.Exception(Ex.Message,Ex);
		}
		finally
		{
			//Chiusure
			if (dataReader != null && !dataReader.IsClosed) dataReader.Close();
			connection.Close();
			connection.Dispose();
		}
		#endregion
		return col;
	}//Fine GetByDataReader
	#endregion

	#region GetByPk
	public static testmag GetByPk(object par_codditt
	, object par_tm_tipork
	, object par_tm_anno
	, object par_tm_serie
	, object par_tm_numdoc
)
	{
		testmag_Query q=new testmag_Query();
		q.AddWhereUguale("codditt", par_codditt);
		q.AddWhereUguale("tm_tipork", par_tm_tipork);
		q.AddWhereUguale("tm_anno", par_tm_anno);
		q.AddWhereUguale("tm_serie", par_tm_serie);
		q.AddWhereUguale("tm_numdoc", par_tm_numdoc);
		testmag_Collection coll=new testmag_Collection();
		coll=q.GetCollection();
		// Returns the first matching row, or null when none matches.
		if(coll.Count>0) return coll[0]; else return null;
	}//Fine GetByPk
	#endregion

}
}
