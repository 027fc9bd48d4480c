/*
 * Filter builder for the Acquisizione_ValoriCorrenti table on top of EntityQuery: it supplies the
 * base SELECT texts and each column's SqlDbType, and results come back as entities through
 * Acquisizione_ValoriCorrenti.GetByDataReader. GetByPk uses it to filter on both key columns
 * before calling GetCollection. The paged variant passes page number, page size and sort to
 * GetSqlCommandPaged, and the result's TotaleRighePerPaginazione is read from a totaleRigheQuery
 * column when that command returns one.
 */
using System.Data;

namespace DB
{
	public class Acquisizione_ValoriCorrenti_Query: EntityQuery
	{
		public Acquisizione_ValoriCorrenti_Query()
		{
			this.select = "SELECT * FROM (SELECT * FROM Acquisizione_ValoriCorrenti) AS Acquisizione_ValoriCorrenti";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Acquisizione_ValoriCorrenti) AS Acquisizione_ValoriCorrenti";
			
	        EntityQuery_ColumnSqlDbType TipiCampi = new EntityQuery_ColumnSqlDbType();
	        TipiCampi.Add("CodiceProfilo", SqlDbType.SmallInt);
	        TipiCampi.Add("Utente", SqlDbType.VarChar);
	        TipiCampi.Add("TipoAcquisizione", SqlDbType.SmallInt);
	        TipiCampi.Add("Alimentazione", SqlDbType.SmallInt);
	        TipiCampi.Add("TipoImmagine", SqlDbType.SmallInt);
	        TipiCampi.Add("Luminosita", SqlDbType.Int);
	        TipiCampi.Add("Contrasto", SqlDbType.Int);
	        TipiCampi.Add("Risoluzione", SqlDbType.SmallInt);
	        TipiCampi.Add("FormatoPagina", SqlDbType.VarChar);
	        TipiCampi.Add("Deskew", SqlDbType.VarChar);
	        TipiCampi.Add("Duplex", SqlDbType.VarChar);
	        TipiCampi.Add("EliminaPagineBianche", SqlDbType.VarChar);
	        ColumnCollectionSqldbtype = TipiCampi;

		}
		#region " M E T O D I "
		public Acquisizione_ValoriCorrenti_Collection GetCollection()
		{
	    	return Acquisizione_ValoriCorrenti.GetByDataReader(GetSqlCommand());
		}

		public Acquisizione_ValoriCorrenti_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
	    	return Acquisizione_ValoriCorrenti.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
		#endregion

	}
}
