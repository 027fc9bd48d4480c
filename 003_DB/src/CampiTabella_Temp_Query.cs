/*
 * Sets up a query over CampiTabella_Temp and maps its results into a CampiTabella_Temp_Collection.
 * The constructor sets the inherited select texts and a column map whose SQL types match the ones
 * AddParameters binds in CampiTabella_Temp. GetCollection and GetCollectionPaged pass the command
 * built by the base to CampiTabella_Temp.GetByDataReader, which opens the connection and reads the
 * rows.
 */
using System;
using System.Data;
namespace DB
{
	public class CampiTabella_Temp_Query : EntityQuery
	{
		public CampiTabella_Temp_Query()
		{
			select = "SELECT * FROM (SELECT * FROM CampiTabella_Temp) AS CampiTabella_Temp";
			selectTop1 = "SELECT * FROM (SELECT Top 1 * FROM CampiTabella_Temp) AS CampiTabella_Temp";
			EntityQuery_ColumnSqlDbType columnsArray = new EntityQuery_ColumnSqlDbType();
			columnsArray.Add("instid",SqlDbType.Int);
			columnsArray.Add("CodTabellaTemp",SqlDbType.Int);
			columnsArray.Add("CodCampo",SqlDbType.Int);
			columnsArray.Add("Nome",SqlDbType.VarChar);
			columnsArray.Add("Tipo",SqlDbType.VarChar);
			columnsArray.Add("Lunghezza",SqlDbType.SmallInt);
			columnsArray.Add("ChiavePrimaria",SqlDbType.VarChar);
			columnsArray.Add("ValDefault",SqlDbType.VarChar);
			columnsArray.Add("Univoco",SqlDbType.VarChar);
			columnsArray.Add("Obbligatorio",SqlDbType.VarChar);
			columnsArray.Add("Visibile",SqlDbType.VarChar);
			columnsArray.Add("Posizione",SqlDbType.Int);
			columnsArray.Add("Autoincrementante",SqlDbType.VarChar);

			ColumnCollectionSqldbtype = columnsArray;
		}
		public CampiTabella_Temp_Collection GetCollection()
		{
			return CampiTabella_Temp.GetByDataReader(GetSqlCommand());
		}
		/// <summary>
		/// The row total reaches TotaleRighePerPaginazione only if the paged command returns an int
		/// column named totaleRigheQuery; otherwise it stays 0.
		/// </summary>
		public CampiTabella_Temp_Collection GetCollectionPaged(Int32? numPagina, Int32 dimPagina,string ordineGriglia)
		{
			return CampiTabella_Temp.GetByDataReader(GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia));
		}
	}
}
