/*
 * Defines the collection and query types for CampiCategoriaNonVisibiliWeb rows, plus an empty
 * validation class. The query class sets the base SELECT text and the SQL types of two columns;
 * its two collection methods pass the SqlCommand built by the EntityQuery base to
 * CampiCategoriaNonVisibiliWeb.GetByDataReader.
 */
using System;

using System.Collections.Generic;

namespace DB {
#region Validation
	// ****************************************************************
	// Custom Validation for CampiCategoriaNonVisibiliWeb_Collection
	// ****************************************************************
	/// <summary> 
	/// DBCONNECTION: TSWEBDOCUMENT
	/// </summary>
	public class CampiCategoriaNonVisibiliWeb_Validation {};

	#endregion Validation
    [Serializable]
    public class CampiCategoriaNonVisibiliWeb_Collection : List<CampiCategoriaNonVisibiliWeb> {
        /// <summary>
        /// Total row count for paging; stays 0 until the reader sets it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        public int TotaleRighePerPaginazione 
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }




    }


    public class CampiCategoriaNonVisibiliWeb_Query:EntityQuery {
        public CampiCategoriaNonVisibiliWeb_Query():base()
        {
            // The table is wrapped in a subquery aliased with its own name, so outer clauses can
            // refer to it by that name.
            select = "SELECT * FROM (SELECT * FROM CampiCategoriaNonVisibiliWeb) AS CampiCategoriaNonVisibiliWeb";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM CampiCategoriaNonVisibiliWeb) AS CampiCategoriaNonVisibiliWeb";
			
			EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype_temporanea = new EntityQuery_ColumnSqlDbType();

		// Only CodScheda and NumCampo are given an explicit SqlDbType, both Int.
		ColumnCollectionSqldbtype_temporanea.Add("CodScheda",System.Data.SqlDbType.Int);		ColumnCollectionSqldbtype_temporanea.Add("NumCampo",System.Data.SqlDbType.Int);		this.ColumnCollectionSqldbtype = ColumnCollectionSqldbtype_temporanea;
        }

		public CampiCategoriaNonVisibiliWeb_Collection GetCollection()
        {
            return CampiCategoriaNonVisibiliWeb.GetByDataReader(GetSqlCommand());
        }

		/// <summary>
		/// Same flow as GetCollection, but the command comes from the base class's paged builder
		/// with the given page number, page size and grid order.
		/// </summary>
		public CampiCategoriaNonVisibiliWeb_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
		{
			return CampiCategoriaNonVisibiliWeb.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }


	}
}
