using System;
using System.Data;

namespace DB
{
	/// <summary>
	/// Represent a query used to load collection of <see cref="RegolaNomeFile">RegolaNomeFile</see> object.<br/>
	/// This Query is generated from <see cref="RegolaNomeFile">RegolaNomeFile</see> table or view on mer_07/08/2025 17.22.00
	/// </summary>
	public class RegolaNomeFile_Query : EntityQuery
	{
		#region contructors
		/// <summary>
		/// Initialize the RegolaNomeFile_Query class.
		/// </summary>
		public RegolaNomeFile_Query() 
		{
			// Aliasing the derived table with the table name lets added conditions qualify columns
			// as RegolaNomeFile.Column.
			select = "SELECT * FROM (SELECT * FROM RegolaNomeFile) AS RegolaNomeFile";
			selectTop1  = "SELECT * FROM (SELECT Top 1 * FROM RegolaNomeFile) AS RegolaNomeFile";

			// Four integer columns and two VarChar ones; filter parameters are typed from this
			// map.
			EntityQuery_ColumnSqlDbType columnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
			columnCollectionSqldbtype.Add("CodCategoria",  SqlDbType.Int);
			columnCollectionSqldbtype.Add("Progressivo",  SqlDbType.Int);
			columnCollectionSqldbtype.Add("Utilizzo",  SqlDbType.VarChar);
			columnCollectionSqldbtype.Add("Valore",  SqlDbType.VarChar);
			columnCollectionSqldbtype.Add("NumCampo",  SqlDbType.Int);
			columnCollectionSqldbtype.Add("Lunghezza",  SqlDbType.Int);
			ColumnCollectionSqldbtype = columnCollectionSqldbtype;
		}
		#endregion
		
		/// <summary>
		/// Gets a <see cref="RegolaNomeFile_Collection" /> loaded with the result of the query.
		/// </summary>
		/// <returns>The <see cref="RegolaNomeFile_Collection" /> with the rows found.</returns>
		public RegolaNomeFile_Collection GetCollection()
		{
			// Runs the select with the filters added so far; no match gives an empty collection.
			return RegolaNomeFile.GetByDataReader(GetSqlCommand());
		}
		
		/// <summary>
		/// Gets a <see cref="RegolaNomeFile_Collection" /> type Collection with the page of the result selected by the given page number and page size.
		/// </summary>
		/// <param name="numPagina">Number of the pagination showed</param>
		/// <param name="dimPagina">Dimension of page</param>
		/// <param name="ordineGriglia">Expression to order List</param>
		/// <returns> with <see cref="RegolaNomeFile_Collection" /></returns>
		public RegolaNomeFile_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
		{
			// The returned total is set only if the paged query supplies a totaleRigheQuery
			// column.
			return RegolaNomeFile.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}

	} // End class
} // End namespace
