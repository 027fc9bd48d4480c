
/*
 * Defines the query class for the BUS_Oggetti table. Its constructor sets the base SELECT texts
 * and registers a SQL type for each column. GetCollection and GetCollectionPaged pass the command
 * built by the inherited methods to BUS_Oggetti.GetByDataReader for mapping.
 */
namespace DB
{
	/// <summary>
	/// Classe di interrogazione al DB della tabella "BUS_Oggetti" sql server.
	/// </summary>
	public class BUS_Oggetti_Query : EntityQuery
	{
		public BUS_Oggetti_Query()
		{
			// The table is wrapped in a subquery aliased with its own name, so the outer query
			// refers to the columns by that alias. selectTop1 wraps the single-row variant the
			// same way.
			select = "SELECT * FROM (SELECT * FROM BUS_Oggetti) AS BUS_Oggetti";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM BUS_Oggetti) AS BUS_Oggetti";
			EntityQuery_ColumnSqlDbType gdt;
			// Maps each of the 17 column names to its SqlDbType. All of them are VarChar except
			// FunzioneNomeFascicolo, which is NVarChar.
			gdt = new EntityQuery_ColumnSqlDbType();
			gdt.Add("Codice", System.Data.SqlDbType.VarChar);
			gdt.Add("Descrizione", System.Data.SqlDbType.VarChar);
			gdt.Add("Visibile", System.Data.SqlDbType.VarChar);
			gdt.Add("TabellaGestionale", System.Data.SqlDbType.VarChar);
			gdt.Add("Fl_Diff", System.Data.SqlDbType.VarChar);
			gdt.Add("AmmetteSerie", System.Data.SqlDbType.VarChar);
			gdt.Add("AmmetteTipoDoc", System.Data.SqlDbType.VarChar);
			gdt.Add("AmmetteArchAuto", System.Data.SqlDbType.VarChar);
			gdt.Add("AmmetteFascAuto", System.Data.SqlDbType.VarChar);
			gdt.Add("CampiSalvataggioDoc", System.Data.SqlDbType.VarChar);
			gdt.Add("AmmetteArchConBarcode", System.Data.SqlDbType.VarChar);
			gdt.Add("AmmetteRegistro", System.Data.SqlDbType.VarChar);
			gdt.Add("CampoRicerca", System.Data.SqlDbType.VarChar);
			gdt.Add("CampoTipoDoc", System.Data.SqlDbType.VarChar);
			gdt.Add("CampoSerie", System.Data.SqlDbType.VarChar);
			gdt.Add("AmmetteWhere", System.Data.SqlDbType.VarChar);
			gdt.Add("FunzioneNomeFascicolo", System.Data.SqlDbType.NVarChar);
			ColumnCollectionSqldbtype = gdt;
		}

		public BUS_Oggetti_Collection GetCollection()
		{
			return BUS_Oggetti.GetByDataReader(GetSqlCommand());
		}


		/// <summary>
		/// ritorna la request aggiungendo l'order by passato.
		/// </summary>
		/// <param name="ordineGriglia">l'ordine dei campi come passato in griglia dal meccanismo di ordinamenti automatico</param>
		public BUS_Oggetti_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// Paging, page size and grid order are handled by the inherited GetSqlCommandPaged.
			// The paged total reaches the collection through the totaleRigheQuery column.
			return BUS_Oggetti.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
