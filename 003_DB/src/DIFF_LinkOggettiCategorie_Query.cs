using System;
using System.Data;

namespace DB
{
	/// <summary>
	/// Represent a query used to load collection of <see cref="DIFF_LinkOggettiCategorie">DIFF_LinkOggettiCategorie</see> object.<br/>
	/// This Query is generated from <see cref="DIFF_LinkOggettiCategorie">DIFF_LinkOggettiCategorie</see> table or view on mer_07/08/2025 17.22.06
	/// </summary>
	public class DIFF_LinkOggettiCategorie_Query : EntityQuery
	{
		#region contructors
		/// <summary>
		/// Initialize the DIFF_LinkOggettiCategorie_Query class.
		/// </summary>
		public DIFF_LinkOggettiCategorie_Query() 
		{
			// The inner select is aliased with the table name so later WHERE and ORDER BY clauses
			// can qualify columns as DIFF_LinkOggettiCategorie.Column.
			select = "SELECT * FROM (SELECT * FROM DIFF_LinkOggettiCategorie) AS DIFF_LinkOggettiCategorie";
			selectTop1  = "SELECT * FROM (SELECT Top 1 * FROM DIFF_LinkOggettiCategorie) AS DIFF_LinkOggettiCategorie";

			// Column to SqlDbType map used when typing filter parameters; CodCategoria is the only
			// integer column, the rest are sent as VarChar.
			EntityQuery_ColumnSqlDbType columnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
			columnCollectionSqldbtype.Add("AziendaBusiness",  SqlDbType.VarChar);
			columnCollectionSqldbtype.Add("CodOggetto",  SqlDbType.VarChar);
			columnCollectionSqldbtype.Add("TipologiaOggetto",  SqlDbType.VarChar);
			columnCollectionSqldbtype.Add("CodCategoria",  SqlDbType.Int);
			columnCollectionSqldbtype.Add("Serie",  SqlDbType.VarChar);
			columnCollectionSqldbtype.Add("Registro",  SqlDbType.VarChar);
			ColumnCollectionSqldbtype = columnCollectionSqldbtype;
		}
		#endregion
		
		/// <summary>
		/// Gets a <see cref="DIFF_LinkOggettiCategorie_Collection" /> loaded with the result of the query.
		/// </summary>
		/// <returns>The <see cref="DIFF_LinkOggettiCategorie_Collection" /> with the rows found.</returns>
		public DIFF_LinkOggettiCategorie_Collection GetCollection()
		{
			// Returns all rows matching the filters added so far; no match gives an empty
			// collection.
			return DIFF_LinkOggettiCategorie.GetByDataReader(GetSqlCommand());
		}
		
		/// <summary>
		/// Gets a <see cref="DIFF_LinkOggettiCategorie_Collection" /> type Collection with the page of the result selected by the given page number and page size.
		/// </summary>
		/// <param name="numPagina">Number of the pagination showed</param>
		/// <param name="dimPagina">Dimension of page</param>
		/// <param name="ordineGriglia">Expression to order List</param>
		/// <returns> with <see cref="DIFF_LinkOggettiCategorie_Collection" /></returns>
		public DIFF_LinkOggettiCategorie_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
		{
			// TotaleRighePerPaginazione on the result is set only when the paged query returns a
			// totaleRigheQuery column; otherwise it stays 0.
			return DIFF_LinkOggettiCategorie.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}

	} // End class
} // End namespace
