/*
 * Sets up an EntityQuery for the BUS_SalvataggioDoc table. The constructor sets the SELECT and
 * top-one SELECT texts and registers every column with its SqlDbType in ColumnCollectionSqldbtype.
 * GetCollection and GetCollectionPaged take the command that EntityQuery builds from that state
 * and turn it into a typed collection through BUS_SalvataggioDoc.GetByDataReader.
 */
using System.Data;

namespace DB
{
public class BUS_SalvataggioDoc_Query : EntityQuery
{
	public BUS_SalvataggioDoc_Query()
	{
		// Both texts wrap the table in a derived table aliased with its own name, so anything
		// appended after them refers to the table's column names.
		select = "SELECT * FROM (SELECT * FROM BUS_SalvataggioDoc) AS BUS_SalvataggioDoc" ;
		selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM BUS_SalvataggioDoc) AS BUS_SalvataggioDoc" ;

		// Pairs each column name with the SqlDbType registered for it; the map is assigned to
		// ColumnCollectionSqldbtype only after every column has been added.
		EntityQuery_ColumnSqlDbType columns = new EntityQuery_ColumnSqlDbType();
		columns.Add("Id",SqlDbType.Int);
		columns.Add("CodiceCategoria",SqlDbType.Int);
		columns.Add("ChiaveRecordCategoria",SqlDbType.Int);
		columns.Add("DaArchiviazioneAutomatica",SqlDbType.VarChar);
		columns.Add("codditt",SqlDbType.VarChar);
		columns.Add("td_tipork",SqlDbType.VarChar);
		columns.Add("td_anno",SqlDbType.SmallInt);
		columns.Add("td_serie",SqlDbType.VarChar);
		columns.Add("td_numord",SqlDbType.Int);
		columns.Add("tm_tipork",SqlDbType.VarChar);
		columns.Add("tm_anno",SqlDbType.SmallInt);
		columns.Add("tm_serie",SqlDbType.VarChar);
		columns.Add("tm_numdoc",SqlDbType.Int);
		columns.Add("ar_codart",SqlDbType.VarChar);
		columns.Add("an_conto",SqlDbType.Int);
		columns.Add("pn_datreg",SqlDbType.DateTime);
		columns.Add("pn_numreg",SqlDbType.Int);
		columns.Add("DaAssociazioneDifferita",SqlDbType.VarChar);
		columns.Add("td_numrda",SqlDbType.Int);
		columns.Add("to_rdotipork",SqlDbType.VarChar);
		columns.Add("to_rdoanno",SqlDbType.SmallInt);
		columns.Add("to_rdoserie",SqlDbType.VarChar);
		columns.Add("to_rdonum",SqlDbType.Int);
		columns.Add("co_comme",SqlDbType.Int);
		columns.Add("tb_codcage",SqlDbType.SmallInt);
		columns.Add("AziendaBusiness",SqlDbType.VarChar);
		columns.Add("DaArchiviazioneConBarcode",SqlDbType.VarChar);
		columns.Add("td_vers",SqlDbType.Int);
		columns.Add("le_codlead",SqlDbType.Int);
		columns.Add("op_codoppo",SqlDbType.Int);
		columns.Add("Principale",SqlDbType.VarChar);
		columns.Add("mo_tipork",SqlDbType.VarChar);
		columns.Add("mo_anno",SqlDbType.SmallInt);
		columns.Add("mo_serie",SqlDbType.VarChar);
		columns.Add("mo_numord",SqlDbType.Int);
		columns.Add("mo_riga",SqlDbType.Int);
		columns.Add("mm_tipork",SqlDbType.VarChar);
		columns.Add("mm_anno",SqlDbType.SmallInt);
		columns.Add("mm_serie",SqlDbType.VarChar);
		columns.Add("mm_numdoc",SqlDbType.Int);
		columns.Add("mm_riga",SqlDbType.Int);
		columns.Add("mo_vers",SqlDbType.Int);
		columns.Add("alo_lotto",SqlDbType.Int);
		columns.Add("alo_codart",SqlDbType.VarChar);
		columns.Add("alo_codalf",SqlDbType.VarChar);
		columns.Add("IdAssociazioneMultifile",SqlDbType.Int);
		ColumnCollectionSqldbtype=columns;
	}


	/// <summary>
	/// Declared with new, so it hides the base GetCollection; code that calls it through an
	/// EntityQuery reference gets the base method, not this typed one.
	/// </summary>
	public new BUS_SalvataggioDoc_Collection GetCollection()
	{
		return BUS_SalvataggioDoc.GetByDataReader(GetSqlCommand());
	}

	/// <summary>
	/// Uses the same row mapping as GetCollection, but on the paged command built from the page
	/// number, page size and grid ordering.
	/// </summary>
	public new BUS_SalvataggioDoc_Collection GetCollectionPaged(int? numPagina, int dimPagina, string ordineGriglia)
	{
      return BUS_SalvataggioDoc.GetByDataReader(GetSqlCommandPaged(numPagina, dimPagina, ordineGriglia));
	}

}
}
