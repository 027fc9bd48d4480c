using System.Data;

namespace DB
{
	/// <summary>
	/// Summary description for WF_Email_Query.
	/// </summary>
	public class WF_Email_Query : EntityQuery
    {
		#region Constructors
		public WF_Email_Query()
		{
			// The "SELECT * FROM (" prefix is what GetSqlCommandPaged replaces to add RowNumber.
			select = "SELECT * FROM (SELECT * FROM WF_Email) AS WF_Email";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM WF_Email) AS WF_Email";
			// Every column used with AddWhere* needs an entry here for its SqlDbType.
			EntityQuery_ColumnSqlDbType col = new EntityQuery_ColumnSqlDbType();
			col.Add("wfe_CodiceEmail", SqlDbType.NVarChar);
			col.Add("Testo", SqlDbType.NVarChar);
			col.Add("Corpo", SqlDbType.NVarChar);
			ColumnCollectionSqldbtype = col;
		}
		#endregion


		#region LoadCollection

		///<summary>
		///Crea una collezione di oggetti WF_Email
		///</summary>
		public WF_Email_Collection GetCollection()
		{
			return WF_Email.GetByDataReader(GetSqlCommand());
		}

		///<summary>
		///Crea una collezione di oggetti WF_Email con rowNumber (di paginazione)
		///</summary>
		public WF_Email_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// ordineGriglia must not be empty, or the paged command throws.
			return WF_Email.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
		#endregion

    }
}
