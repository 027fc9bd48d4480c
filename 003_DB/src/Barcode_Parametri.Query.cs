using System.Data;
namespace DB
{
	/// <summary>
	/// Query builder for Barcode_Parametri, which uses the same subquery-with-alias pattern as the
	/// other entity queries.
	/// </summary>
	public class Barcode_Parametri_Query : EntityQuery
	{
		public Barcode_Parametri_Query()
		{
			this.select = "SELECT * FROM (SELECT * FROM Barcode_Parametri) AS Barcode_Parametri";
			this.selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Barcode_Parametri) AS Barcode_Parametri";
			
			// The SQL types listed here must match the table columns. The flag columns are typed
			// as strings, not as bit.
			EntityQuery_ColumnSqlDbType col = new EntityQuery_ColumnSqlDbType();
			col.Add("id", SqlDbType.Int);
			col.Add("PercentualeTolleranza", SqlDbType.Float);
			col.Add("ProgressivoBarcodeGenerico", SqlDbType.Int);
			col.Add("CodCategoriaArchiviazioneBarcodeGenerici", SqlDbType.Int);
			col.Add("GestisciBarcodeSpecifici", SqlDbType.VarChar);
			col.Add("GestisciBarcodeGenerici", SqlDbType.VarChar);
			col.Add("UtilizzaSerieTreCaratteri", SqlDbType.NVarChar);
			this.ColumnCollectionSqldbtype = col;
		}
		
		/// <summary>
		/// Esegue la query e ritorna tutti i risultati.
		/// </summary>
		public Barcode_Parametri_Collection GetCollection()
		{
			return Barcode_Parametri.GetByDataReader(GetSqlCommand());
		}
		
		/// <summary>
		/// Esegue la query e ritorna tutti i risultati richiesti in base a pagina e righe per pagina.
		/// </summary>
		/// funziona correttamente solo di alcune query MA NON FUNZIONA CON (join o select con campi particolari)
		public Barcode_Parametri_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// Paging works only on simple selects, as the note above says. The total count is
			// taken from the first row.
			return Barcode_Parametri.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}
}
