/*
 * Builds filtered queries on XMLGest_LinkOggettiCategorie_Corpo. The constructor sets the base
 * select texts and registers five columns with their SqlDbType. GetCollection and
 * GetCollectionPaged pass the command that EntityQuery builds to
 * XMLGest_LinkOggettiCategorie_Corpo.GetByDataReader.
 */
using System.Data;

namespace DB
{
    public class XMLGest_LinkOggettiCategorie_Corpo_Query :EntityQuery
    {
        public XMLGest_LinkOggettiCategorie_Corpo_Query()
        {
            // Wrapping the table in a subquery aliased with its own name keeps table-qualified
            // column references valid on the outer SELECT.
            select = "SELECT * FROM (SELECT * FROM XMLGest_LinkOggettiCategorie_Corpo) AS XMLGest_LinkOggettiCategorie_Corpo";
            selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM XMLGest_LinkOggettiCategorie_Corpo) AS XMLGest_LinkOggettiCategorie_Corpo";
            EntityQuery_ColumnSqlDbType tempEntityQuery_ColumnSqlDbType = new EntityQuery_ColumnSqlDbType();
            tempEntityQuery_ColumnSqlDbType.Add("CodOggetto", SqlDbType.VarChar);
            tempEntityQuery_ColumnSqlDbType.Add("CodTipoDocumento", SqlDbType.VarChar);
            // CodCategoria and CodCampoCategoria are registered as Int and the other three as
            // VarChar, so keep this map in step with the table's column types.
            tempEntityQuery_ColumnSqlDbType.Add("CodCategoria", SqlDbType.Int);
            tempEntityQuery_ColumnSqlDbType.Add("CodCampoCategoria", SqlDbType.Int);
            tempEntityQuery_ColumnSqlDbType.Add("TagXml", SqlDbType.VarChar);			
            ColumnCollectionSqldbtype = tempEntityQuery_ColumnSqlDbType;
        }
        
        /// <summary>
		/// Restituisce una XMLGest_LinkOggettiCategorie_Corpo_Collection 
		/// </summary>
		/// 
		public XMLGest_LinkOggettiCategorie_Corpo_Collection GetCollection()
		{
				
			return XMLGest_LinkOggettiCategorie_Corpo.GetByDataReader(GetSqlCommand());
			
		}
        /// <summary>
		/// Restituisce una XMLGest_LinkOggettiCategorie_Corpo_Collection con i campi di testa
		/// </summary>
		/// 
        public XMLGest_LinkOggettiCategorie_Corpo_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
        {
            return XMLGest_LinkOggettiCategorie_Corpo.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
        }
    }
}
