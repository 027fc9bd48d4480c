/*
 * Sets up an EntityQuery for Acquisizione_ValoriDefault: the constructor fills the base SELECT
 * texts and the column-to-SqlDbType map, and both collection methods hand the command built by
 * EntityQuery to Acquisizione_ValoriDefault.GetByDataReader.
 */
using System.Data;

namespace DB
{
public class Acquisizione_ValoriDefault_Query : EntityQuery
{
	public Acquisizione_ValoriDefault_Query()
	{
		// Wraps the table in a derived table aliased with its own name, so text appended after it
		// refers to the table's column names.
		select = "SELECT * FROM (SELECT * FROM Acquisizione_ValoriDefault) AS Acquisizione_ValoriDefault" ;
		selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM Acquisizione_ValoriDefault) AS Acquisizione_ValoriDefault" ;

		EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();
		columns.Add("CodiceProfilo",SqlDbType.SmallInt);
		columns.Add("Utente",SqlDbType.VarChar);
		columns.Add("TipoAcquisizione",SqlDbType.SmallInt);
		columns.Add("Alimentazione",SqlDbType.SmallInt);
		columns.Add("TipoImmagine",SqlDbType.SmallInt);
		columns.Add("Luminosita",SqlDbType.Int);
		columns.Add("Contrasto",SqlDbType.Int);
		columns.Add("Risoluzione",SqlDbType.SmallInt);
		columns.Add("FormatoPagina",SqlDbType.VarChar);
		columns.Add("Deskew",SqlDbType.VarChar);
		columns.Add("Duplex",SqlDbType.VarChar);
		columns.Add("EliminaPagineBianche",SqlDbType.VarChar);
		ColumnCollectionSqldbtype=columns;
	}


	/// <summary>
	/// Declared with new, so it hides the base method; a caller holding an EntityQuery reference
	/// still gets the base version.
	/// </summary>
	public new Acquisizione_ValoriDefault_Collection GetCollection()
	{
		return Acquisizione_ValoriDefault.GetByDataReader(GetSqlCommand());
	}

	/// <summary>
	/// The total row count is set only if the paged command returns a totaleRigheQuery column.
	/// </summary>
	public new Acquisizione_ValoriDefault_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
	{
      return Acquisizione_ValoriDefault.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
	}

}
}
