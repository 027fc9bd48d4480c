using System;
using System.Data;

namespace DB
{
	/// <summary>
	/// Represent a query used to load collection of <see cref="Tabelle">Tabelle</see> object.<br/>
	/// This Query is generated from <see cref="Tabelle">Tabelle</see> table or view on mer_07/08/2025 17.21.34
	/// </summary>
	public class Tabelle_Query : EntityQuery
	{
		#region contructors
		/// <summary>
		/// Initialize the Tabelle_Query class.
		/// </summary>
		public Tabelle_Query() 
		{
			// The table is wrapped in a derived table aliased with its own name, so filters and
			// ordering added later can name columns as Tabelle.Column.
			select = "SELECT * FROM (SELECT * FROM Tabelle) AS Tabelle";
			selectTop1  = "SELECT * FROM (SELECT Top 1 * FROM Tabelle) AS Tabelle";

			// Maps each column to its SqlDbType so parameters built for filters on these columns
			// get the matching type; a column left out of this map has no declared type here.
			EntityQuery_ColumnSqlDbType columnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
			columnCollectionSqldbtype.Add("Codice",  SqlDbType.Int);
			columnCollectionSqldbtype.Add("Descrizione",  SqlDbType.VarChar);
			columnCollectionSqldbtype.Add("CaricamentoAutomaticoDatiInCategorie",  SqlDbType.VarChar);
			columnCollectionSqldbtype.Add("Generale",  SqlDbType.VarChar);
			columnCollectionSqldbtype.Add("Schedulazione",  SqlDbType.VarChar);
			columnCollectionSqldbtype.Add("CodiceOggettoBus",  SqlDbType.VarChar);
			ColumnCollectionSqldbtype = columnCollectionSqldbtype;
		}
		#endregion
		
		/// <summary>
		/// Gets a <see cref="Tabelle_Collection" /> loaded with the result of the query.
		/// </summary>
		/// <returns>The <see cref="Tabelle_Collection" /> with the rows found.</returns>
		public Tabelle_Collection GetCollection()
		{
			// Runs the built select with every filter added so far; the collection comes back
			// empty, not null, when no row matches.
			return Tabelle.GetByDataReader(GetSqlCommand());
		}
		
		/// <summary>
		/// Gets a <see cref="Tabelle_Collection" /> type Collection with the page of the result selected by the given page number and page size.
		/// </summary>
		/// <param name="numPagina">Number of the pagination showed</param>
		/// <param name="dimPagina">Dimension of page</param>
		/// <param name="ordineGriglia">Expression to order List</param>
		/// <returns> with <see cref="Tabelle_Collection" /></returns>
		public Tabelle_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
		{
			// The page query comes from the base class; TotaleRighePerPaginazione is filled only
			// if that query returns a totaleRigheQuery column.
			return Tabelle.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}

	} // End class
} // End namespace
