/*
 * Sets up an EntityQuery over KEY_DatiLicenza by giving the base class its SELECT text, a TOP 1
 * variant and the SQL type of every column, then passes the commands it builds to
 * KEY_DatiLicenza.GetByDataReader to turn rows into entities.
 */
using System.Data;

namespace DB
{
	/// <summary>
	/// Summary description for KEY_DatiLicenzaQuery.
	/// </summary>
	public class KEY_DatiLicenza_Query : EntityQuery
	{
		#region Constructors
		public KEY_DatiLicenza_Query() : base()
		{
			// The table is wrapped in a derived table aliased with its own name, so text the base
			// class appends after this SELECT refers to the same column names.
			this.select = "SELECT * FROM (SELECT * FROM KEY_DatiLicenza) AS KEY_DatiLicenza";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM KEY_DatiLicenza) AS KEY_DatiLicenza";

			// These types match those set in KEY_DatiLicenza.AddParameters; keep the two in step
			// when a column changes.
			EntityQuery_ColumnSqlDbType ColumnCollectionSqldbtype = new EntityQuery_ColumnSqlDbType();
			ColumnCollectionSqldbtype.Add("Id", SqlDbType.Int);
			ColumnCollectionSqldbtype.Add("RagSocCliente", SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("RagSocRivenditore", SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("PartIvaCliente", SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("PartIvaRivenditore", SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("ComuneCliente", SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("ComuneRivenditore", SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("ProvCliente", SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("ProvRivenditore", SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("VersioneProgramma", SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("DataScadenza", SqlDbType.VarChar);
			ColumnCollectionSqldbtype.Add("CodiceControllo", SqlDbType.VarChar);

			this.ColumnCollectionSqldbtype = ColumnCollectionSqldbtype;
		}
		#endregion

		#region Public Methods
		public KEY_DatiLicenza_Collection GetCollection()
		{
			return KEY_DatiLicenza.GetByDataReader(this.GetSqlCommand());
		}

		/// <summary>
		/// The paging total is available afterwards in TotaleRighePerPaginazione, filled only when
		/// the paged command returns a totaleRigheQuery column.
		/// </summary>
		public KEY_DatiLicenza_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return KEY_DatiLicenza.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
		#endregion
	}
}
