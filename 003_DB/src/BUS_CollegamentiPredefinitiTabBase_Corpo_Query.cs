
namespace DB
{
	/// <summary>
	/// Classe di interrogazione al DB della tabella "BUS_CollegamentiPredefinitiTabBase_Corpo" Collegamenti predefiniti .
	/// </summary>
	public class BUS_CollegamentiPredefinitiTabBase_Corpo_Query : EntityQuery
	{
		public BUS_CollegamentiPredefinitiTabBase_Corpo_Query()
		{
			// The table is wrapped in a derived table aliased with its own name, so filters and
			// ordering can name columns as Table.Column.
			select = "SELECT * FROM (SELECT * FROM BUS_CollegamentiPredefinitiTabBase_Corpo) AS BUS_CollegamentiPredefinitiTabBase_Corpo";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM BUS_CollegamentiPredefinitiTabBase_Corpo) AS BUS_CollegamentiPredefinitiTabBase_Corpo";
			EntityQuery_ColumnSqlDbType gdt;
			gdt = new EntityQuery_ColumnSqlDbType();
			gdt.Add("CodTabBase", System.Data.SqlDbType.Int);
			gdt.Add("CodCampoTabBase", System.Data.SqlDbType.Int);
			gdt.Add("DescrCampoTabBase", System.Data.SqlDbType.VarChar);
			gdt.Add("CampoTabellaGestionale", System.Data.SqlDbType.VarChar);
			ColumnCollectionSqldbtype = gdt;
		}

		public BUS_CollegamentiPredefinitiTabBase_Corpo_Collection GetCollection()
		{
			return BUS_CollegamentiPredefinitiTabBase_Corpo.GetByDataReader(GetSqlCommand());
		}


		/// <summary>
		/// ritorna la request aggiungendo l'order by passato.
		/// </summary>
		/// <param name="ordineGriglia">l'ordine dei campi come passato in griglia dal meccanismo di ordinamenti automatico</param>
		public BUS_CollegamentiPredefinitiTabBase_Corpo_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// Rows are read by the entity's GetByDataReader, which also fills the paging total
			// from the first row.
			return BUS_CollegamentiPredefinitiTabBase_Corpo.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
