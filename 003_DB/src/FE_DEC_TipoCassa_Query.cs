/*
 * Builds filtered queries on the FE_DEC_TipoCassa table. The constructor sets the base select
 * texts and a column-to-SqlDbType map. GetCollection and GetCollectionPaged pass the command that
 * EntityQuery builds to FE_DEC_TipoCassa.GetByDataReader, which reads the rows into a collection.
 */
using System.Data;

namespace DB
{
    public class FE_DEC_TipoCassa_Query :EntityQuery
    {
        public FE_DEC_TipoCassa_Query()
        {
            select = "SELECT * FROM (SELECT * FROM FE_DEC_TipoCassa) AS FE_DEC_TipoCassa";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_DEC_TipoCassa) AS FE_DEC_TipoCassa";
            EntityQuery_ColumnSqlDbType tempEntityQuery_ColumnSqlDbType = new EntityQuery_ColumnSqlDbType();
            // These types match the ones AddParameters in FE_DEC_TipoCassa gives the same columns,
            // so change both together.
            tempEntityQuery_ColumnSqlDbType.Add("Codice", SqlDbType.VarChar);
            tempEntityQuery_ColumnSqlDbType.Add("Descrizione", SqlDbType.VarChar);			
            ColumnCollectionSqldbtype = tempEntityQuery_ColumnSqlDbType;
        }
        
        /// <summary>
		/// Restituisce una FE_DEC_TipoCassa_Collection 
		/// </summary>
		/// 
		public FE_DEC_TipoCassa_Collection GetCollection()
		{
				
			return FE_DEC_TipoCassa.GetByDataReader(GetSqlCommand());
			
		}
        /// <summary>
		/// Restituisce una FE_DEC_TipoCassa_Collection con i campi di testa
		/// </summary>
		/// 
        public FE_DEC_TipoCassa_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // If the paged command returns a totaleRigheQuery column, its first-row value ends up
            // in TotaleRighePerPaginazione.
            return FE_DEC_TipoCassa.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
