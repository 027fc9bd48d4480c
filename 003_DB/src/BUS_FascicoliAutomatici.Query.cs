/*
 * Sets up the EntityQuery subclass for the BUS_FascicoliAutomatici table. The constructor fills
 * the base SELECT texts and a map from each column name to its SqlDbType. The two methods pass the
 * command built by the base class to BUS_FascicoliAutomatici.GetByDataReader to get entity
 * collections. Filtering, ordering and paging come from inherited members that work on the strings
 * and map set here.
 */
using System.Data;
namespace DB
{
	public class BUS_FascicoliAutomatici_Query : EntityQuery
	{
		public BUS_FascicoliAutomatici_Query()
		{
			// The table is wrapped in a derived table aliased with its own name, so the outer
			// query can be extended with clauses on the table's column names; selectTop1 does the
			// same with only the first row.
			this.select = "SELECT * FROM (SELECT * FROM BUS_FascicoliAutomatici) AS BUS_FascicoliAutomatici";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM BUS_FascicoliAutomatici) AS BUS_FascicoliAutomatici";
			
			// One entry per column with its SQL type: the year columns are SmallInt, pn_datreg is
			// DateTime, and the fields ending in 1 repeat the rdo, comme and codcage fields with
			// the same types.
			EntityQuery_ColumnSqlDbType col = new EntityQuery_ColumnSqlDbType();
			col.Add("CodFascicolo", SqlDbType.Int);
			col.Add("codditt", SqlDbType.VarChar);
			col.Add("tm_tipork", SqlDbType.VarChar);
			col.Add("tm_anno", SqlDbType.SmallInt);
			col.Add("tm_serie", SqlDbType.VarChar);
			col.Add("tm_numdoc", SqlDbType.Int);
			col.Add("AziendaBusiness", SqlDbType.VarChar);
			col.Add("ar_codart", SqlDbType.VarChar);
			col.Add("mo_tipork", SqlDbType.VarChar);
			col.Add("mo_anno", SqlDbType.SmallInt);
			col.Add("mo_serie", SqlDbType.VarChar);
			col.Add("mo_numord", SqlDbType.Int);
			col.Add("mo_riga", SqlDbType.Int);
			col.Add("mm_tipork", SqlDbType.VarChar);
			col.Add("mm_anno", SqlDbType.SmallInt);
			col.Add("mm_serie", SqlDbType.VarChar);
			col.Add("mm_numdoc", SqlDbType.Int);
			col.Add("mm_riga", SqlDbType.Int);
			col.Add("mo_vers", SqlDbType.Int);
			col.Add("td_tipork", SqlDbType.VarChar);
			col.Add("td_anno", SqlDbType.SmallInt);
			col.Add("td_serie", SqlDbType.VarChar);
			col.Add("td_numord", SqlDbType.Int);
			col.Add("an_conto", SqlDbType.Int);
			col.Add("pn_datreg", SqlDbType.DateTime);
			col.Add("pn_numreg", SqlDbType.Int);
			col.Add("td_numrda", SqlDbType.Int);
			col.Add("to_rdotipork", SqlDbType.VarChar);
			col.Add("to_rdoanno", SqlDbType.SmallInt);
			col.Add("to_rdoserie", SqlDbType.VarChar);
			col.Add("to_rdonum", SqlDbType.Int);
			col.Add("co_comme", SqlDbType.Int);
			col.Add("tb_codcage", SqlDbType.SmallInt);
			col.Add("td_numrda1", SqlDbType.Int);
			col.Add("to_rdotipork1", SqlDbType.VarChar);
			col.Add("to_rdoanno1", SqlDbType.SmallInt);
			col.Add("to_rdoserie1", SqlDbType.VarChar);
			col.Add("to_rdonum1", SqlDbType.Int);
			col.Add("co_comme1", SqlDbType.Int);
			col.Add("tb_codcage1", SqlDbType.SmallInt);
			col.Add("le_codlead", SqlDbType.Int);
			col.Add("op_codoppo", SqlDbType.Int);
			this.ColumnCollectionSqldbtype = col;
		}
		
		/// <summary>
		/// Esegue la query e ritorna tutti i risultati.
		/// </summary>
		public BUS_FascicoliAutomatici_Collection GetCollection()
		{
			return BUS_FascicoliAutomatici.GetByDataReader(GetSqlCommand());
		}
		
		/// <summary>
		/// Esegue la query e ritorna tutti i risultati richiesti in base a pagina e righe per pagina.
		/// </summary>
		/// funziona correttamente solo di alcune query MA NON FUNZIONA CON (join o select con campi particolari)
		public BUS_FascicoliAutomatici_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// Paged variant: the page number, page size and grid ordering go to
			// GetSqlCommandPaged.
			return BUS_FascicoliAutomatici.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
