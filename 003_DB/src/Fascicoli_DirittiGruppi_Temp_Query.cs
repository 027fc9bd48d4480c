/*
 * Builds filtered queries on Fascicoli_DirittiGruppi_Temp. The constructor fills the base select
 * texts and a column-to-SqlDbType map. GetCollection and GetCollectionPaged send the EntityQuery
 * command to Fascicoli_DirittiGruppi_Temp.GetByDataReader, which reads the rows into a collection.
 */
using System.Data;

namespace DB
{
    public class Fascicoli_DirittiGruppi_Temp_Query :EntityQuery
    {
        public Fascicoli_DirittiGruppi_Temp_Query()
        {
            select = "SELECT * FROM (SELECT * FROM Fascicoli_DirittiGruppi_Temp) AS Fascicoli_DirittiGruppi_Temp";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Fascicoli_DirittiGruppi_Temp) AS Fascicoli_DirittiGruppi_Temp";
            EntityQuery_ColumnSqlDbType tempEntityQuery_ColumnSqlDbType = new EntityQuery_ColumnSqlDbType();
            // instid and CodFascicolo are Int and the other two columns are VarChar, as in the
            // entity's AddParameters. GetByPk filters on the first three columns registered here.
            tempEntityQuery_ColumnSqlDbType.Add("instid", SqlDbType.Int);
            tempEntityQuery_ColumnSqlDbType.Add("CodGruppo", SqlDbType.VarChar);
            tempEntityQuery_ColumnSqlDbType.Add("CodFascicolo", SqlDbType.Int);
            tempEntityQuery_ColumnSqlDbType.Add("Scrittura", SqlDbType.VarChar);			
            ColumnCollectionSqldbtype = tempEntityQuery_ColumnSqlDbType;
        }
        
        /// <summary>
		/// Restituisce una Fascicoli_DirittiGruppi_Temp_Collection 
		/// </summary>
		/// 
		public Fascicoli_DirittiGruppi_Temp_Collection GetCollection()
		{
				
			return Fascicoli_DirittiGruppi_Temp.GetByDataReader(GetSqlCommand());
			
		}
        /// <summary>
		/// Restituisce una Fascicoli_DirittiGruppi_Temp_Collection con i campi di testa
		/// </summary>
		/// 
        public Fascicoli_DirittiGruppi_Temp_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            // GetByDataReader reads totaleRigheQuery from the first row only and leaves the total
            // at 0 when that column is missing or not an Int32.
            return Fascicoli_DirittiGruppi_Temp.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
