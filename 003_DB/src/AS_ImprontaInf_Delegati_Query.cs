/*
 * Sets up a query over the AS_ImprontaInf_Delegati table and turns its results into typed
 * collections. The constructor fills the inherited select texts and a map from column name to
 * SqlDbType. GetCollection and GetCollectionPaged take the command built by the EntityQuery base
 * and pass it to AS_ImprontaInf_Delegati.GetByDataReader.
 */
using System;
using System.Data;
namespace DB
{
	public class AS_ImprontaInf_Delegati_Query : EntityQuery
	{
		public AS_ImprontaInf_Delegati_Query()
		{
			// The table is wrapped as a derived table that uses its own name as the alias, so the
			// outer query still refers to it by the table's name.
			select = "SELECT * FROM (SELECT * FROM AS_ImprontaInf_Delegati) AS AS_ImprontaInf_Delegati";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM AS_ImprontaInf_Delegati) AS AS_ImprontaInf_Delegati";
			// Each column gets its SQL type here: Id is the only Int, DataNascita is the only
			// DateTime, and every other column is VarChar.
			EntityQuery_ColumnSqlDbType columnsArray = new EntityQuery_ColumnSqlDbType();
			columnsArray.Add("Id",SqlDbType.Int);
			columnsArray.Add("DescrSintetica",SqlDbType.VarChar);
			columnsArray.Add("CodFiscale",SqlDbType.VarChar);
			columnsArray.Add("TipoSoggetto",SqlDbType.VarChar);
			columnsArray.Add("Cognome",SqlDbType.VarChar);
			columnsArray.Add("Nome",SqlDbType.VarChar);
			columnsArray.Add("Sesso",SqlDbType.VarChar);
			columnsArray.Add("ComuneStatoNascita",SqlDbType.VarChar);
			columnsArray.Add("Provincia",SqlDbType.VarChar);
			columnsArray.Add("DataNascita",SqlDbType.DateTime);
			columnsArray.Add("Denominazione",SqlDbType.VarChar);
			columnsArray.Add("DomFisc_ComuneStato",SqlDbType.VarChar);
			columnsArray.Add("DomFisc_Provincia",SqlDbType.VarChar);
			columnsArray.Add("DomFisc_FrazVia",SqlDbType.VarChar);
			columnsArray.Add("DomFisc_NumCivico",SqlDbType.VarChar);
			columnsArray.Add("DomFisc_Cap",SqlDbType.VarChar);

			ColumnCollectionSqldbtype = columnsArray;
		}
		public AS_ImprontaInf_Delegati_Collection GetCollection()
		{
			return AS_ImprontaInf_Delegati.GetByDataReader(GetSqlCommand());
		}
		/// <summary>
		/// numPagina is nullable and is passed to GetSqlCommandPaged unchanged, together with the
		/// page size and the grid order.
		/// </summary>
		public AS_ImprontaInf_Delegati_Collection GetCollectionPaged(Int32? numPagina, Int32 dimPagina,string ordineGriglia)
		{
			return AS_ImprontaInf_Delegati.GetByDataReader(GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia));
		}
	}
}
