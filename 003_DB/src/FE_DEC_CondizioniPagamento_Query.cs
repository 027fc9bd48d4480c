using System.Data;

namespace DB {
	/// <summary>
	/// Classe di tipo Query per l'entità FE_DEC_CondizioniPagamento
	/// </summary>
	public class FE_DEC_CondizioniPagamento_Query : EntityQuery {

		/// <summary>
		/// Costruttore.
		/// </summary>
		public FE_DEC_CondizioniPagamento_Query() {
			// The aliased derived table lets filters use the table name as a prefix.
			select = "SELECT * FROM (SELECT * FROM FE_DEC_CondizioniPagamento) AS FE_DEC_CondizioniPagamento";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM FE_DEC_CondizioniPagamento) AS FE_DEC_CondizioniPagamento";
			EntityQuery_ColumnSqlDbType coltype = new EntityQuery_ColumnSqlDbType();
			// The type map keys must match the column names, because it is used to type the
			// parameters that filters add.
			coltype.Add("Codice", SqlDbType.VarChar);
			coltype.Add("Descrizione", SqlDbType.VarChar);
			
			base.ColumnCollectionSqldbtype = coltype;
			
		}

		/// <summary>
		/// Esegue la Query restituendo una collection di tipo FE_DEC_CondizioniPagamento_Collection.
		/// </summary> 
		public FE_DEC_CondizioniPagamento_Collection GetCollection()
		{
			return FE_DEC_CondizioniPagamento.GetByDataReader(GetSqlCommand());
		}
		/// <summary>
		/// Esegue la Query restituendo una collection di tipo FE_DEC_CondizioniPagamento_Collection di dati paginati.
		/// </summary> 
		public FE_DEC_CondizioniPagamento_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
		{
			// The total row count ends up in TotaleRighePerPaginazione only if the paged SQL
			// returns a totaleRigheQuery column.
			return FE_DEC_CondizioniPagamento.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
		}
	}

}
