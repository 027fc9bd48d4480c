using System.Data;

namespace DB
{
    /// <summary>
    /// Query builder for AS_Categorie_Temp. The column types registered here are used when
    /// parameters are created for filters on these names.
    /// </summary>
    public class AS_Categorie_Temp_Query : EntityQuery
	{
		public AS_Categorie_Temp_Query()
		{
			this.select = "SELECT * FROM (SELECT * FROM AS_Categorie_Temp) AS AS_Categorie_Temp";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_Categorie_Temp) AS AS_Categorie_Temp";

			EntityQuery_ColumnSqlDbType col = new EntityQuery_ColumnSqlDbType();
			col.Add("instid", SqlDbType.Int);
			col.Add("CodCategoria", SqlDbType.Int);
			col.Add("CodTipoDocumento", SqlDbType.Int);
			col.Add("CodClasseRaggruppamento", SqlDbType.VarChar);
			this.ColumnCollectionSqldbtype = col;
		}

		/// <summary>
		/// Esegue la query e ritorna tutti i risultati.
		/// </summary>
		public AS_Categorie_Temp_Collection GetCollection()
		{
			// Every filter added to this query is applied by GetSqlCommand before the command is
			// run.
			return AS_Categorie_Temp.GetByDataReader(GetSqlCommand());
		}

		/// <summary>
		/// Esegue la query e ritorna tutti i risultati richiesti in base a pagina e righe per pagina.
		/// </summary>
		/// funziona correttamente solo di alcune query MA NON FUNZIONA CON (join o select con campi particolari)
		public AS_Categorie_Temp_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			return AS_Categorie_Temp.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
