
namespace DB
{
	/// <summary>
	/// Classe di interrogazione al DB della tabella "XMLGest_MappaturaTagFiltri_CampiCategorie" Filtri di ricerca dei Tag.
	/// </summary>
	public class XMLGest_MappaturaTagFiltri_CampiCategorie_Query : EntityQuery
	{
		public XMLGest_MappaturaTagFiltri_CampiCategorie_Query()
		{
			// The derived table keeps the table name as its alias, so filters can qualify columns.
			select = "SELECT * FROM (SELECT * FROM XMLGest_MappaturaTagFiltri_CampiCategorie) AS XMLGest_MappaturaTagFiltri_CampiCategorie";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM XMLGest_MappaturaTagFiltri_CampiCategorie) AS XMLGest_MappaturaTagFiltri_CampiCategorie";
			EntityQuery_ColumnSqlDbType gdt;
			gdt = new EntityQuery_ColumnSqlDbType();
			// Declared types let AddWhere-style filters build typed parameters; TagXml is VarChar.
			gdt.Add("CodCategoria", System.Data.SqlDbType.Int);
			gdt.Add("CodCampoCategoria", System.Data.SqlDbType.Int);
			gdt.Add("TagXml", System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype = gdt;
		}

		public XMLGest_MappaturaTagFiltri_CampiCategorie_Collection GetCollection()
		{
			return XMLGest_MappaturaTagFiltri_CampiCategorie.GetByDataReader(GetSqlCommand());
		}


		/// <summary>
		/// ritorna la request aggiungendo l'order by passato.
		/// </summary>
		/// <param name="ordineGriglia">l'ordine dei campi come passato in griglia dal meccanismo di ordinamenti automatico</param>
		public XMLGest_MappaturaTagFiltri_CampiCategorie_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// Page number, size and ordering go to the base paged builder; the total comes back on
			// the collection.
			return XMLGest_MappaturaTagFiltri_CampiCategorie.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
