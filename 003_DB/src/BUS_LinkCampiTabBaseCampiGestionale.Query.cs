using System;

namespace DB
{
	public class BUS_LinkCampiTabBaseCampiGestionale_Validation
	{
		
	}
	[Serializable]
	public class BUS_LinkCampiTabBaseCampiGestionale_Collection : System.Collections.Generic.List<BUS_LinkCampiTabBaseCampiGestionale>
	{
		public BUS_LinkCampiTabBaseCampiGestionale_Collection()
		{
		}
		int _totaleRighePerPaginazione = 0;
		/// <summary>
		/// Questo campo è utile per le query paginate, contiene il numero di righe di tutta la query anche se io carico solo una pagina
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione;}
			set { _totaleRighePerPaginazione = value;}
		}
	}
	/// <summary>
	/// Classe che gestisce le query sulla tabella BUS_LinkCampiTabBaseCampiGestionale
	/// </summary>
	public class BUS_LinkCampiTabBaseCampiGestionale_Query : EntityQuery 
	{
		public BUS_LinkCampiTabBaseCampiGestionale_Query()
			: base()
		{
			// Same derived table pattern as the other query classes, so filters and ordering can
			// refer to the table name.
			this.select = @"SELECT * FROM 
							(SELECT * FROM BUS_LinkCampiTabBaseCampiGestionale) AS BUS_LinkCampiTabBaseCampiGestionale";
			this.selectTop1 = @"SELECT * FROM 
							(SELECT Top 1 * FROM BUS_LinkCampiTabBaseCampiGestionale) AS BUS_LinkCampiTabBaseCampiGestionale";
			// Each column name must be spelled exactly as in the table, or filters on it will not
			// get a typed parameter.
			EntityQuery_ColumnSqlDbType collSqlDbType = new EntityQuery_ColumnSqlDbType();
			collSqlDbType.Add("AziendaBusiness" , System.Data.SqlDbType.VarChar);
			collSqlDbType.Add("CodTabBase" , System.Data.SqlDbType.Int);
			collSqlDbType.Add("CodCampoTabBase" , System.Data.SqlDbType.Int);
			collSqlDbType.Add("DescrCampoTabBase" , System.Data.SqlDbType.VarChar);
			collSqlDbType.Add("CampoTabellaGestionale" , System.Data.SqlDbType.VarChar);
			this.ColumnCollectionSqldbtype = collSqlDbType;
		}
		/// <summary>
		/// Restituisce la Collection basata su un datareader
		/// </summary>
		public BUS_LinkCampiTabBaseCampiGestionale_Collection GetCollection()
		{
			return BUS_LinkCampiTabBaseCampiGestionale.GetByDataReader(this.GetSqlCommand());
		}
		
		/// <summary>
		/// Restituisce la Collection basata su un datareader con paginazione 
		/// </summary>
		public BUS_LinkCampiTabBaseCampiGestionale_Collection GetCollectionPaged(Nullable<int> numPagina, int dimPagina, string ordineGriglia)
		{
			return BUS_LinkCampiTabBaseCampiGestionale.GetByDataReader(this.GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
		
		
		
	}
}
