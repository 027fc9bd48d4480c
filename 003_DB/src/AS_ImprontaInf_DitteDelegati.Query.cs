/*
 * Sets up reads of the AS_ImprontaInf_DitteDelegati table. The query class fixes the base SELECT
 * text and the SQL type of each column. Its GetCollection methods pass the command built by
 * EntityQuery to AS_ImprontaInf_DitteDelegati.GetByDataReader, which returns the typed list
 * defined here. That list holds a total row count for paged reads next to its items.
 */
using System;

namespace DB
{
	/// <summary>
	/// Definisce tutti i metodi di validazione dei dati per l'oggetto AS_ImprontaInf_DitteDelegati
	/// </summary>
	public class AS_ImprontaInf_DitteDelegati_Validation
	{
		#region Metodo New
		public AS_ImprontaInf_DitteDelegati_Validation()
		{
		}
		#endregion
	}

	#region Collection

	[Serializable]
	public class AS_ImprontaInf_DitteDelegati_Collection : System.Collections.Generic.List<AS_ImprontaInf_DitteDelegati>
	{
		/// <summary>
		/// Holds the total row count for a paged read. It starts at 0 and changes only when the
		/// code filling the list sets it.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;
		public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
	}
	#endregion

	#region Query
	public class AS_ImprontaInf_DitteDelegati_Query : EntityQuery
	{
		#region Costruttore
		public AS_ImprontaInf_DitteDelegati_Query()
		{
			this.select="SELECT * FROM (SELECT * FROM AS_ImprontaInf_DitteDelegati) AS AS_ImprontaInf_DitteDelegati";
			this.selectTop1="SELECT * FROM (SELECT Top 1 * FROM AS_ImprontaInf_DitteDelegati) AS AS_ImprontaInf_DitteDelegati";
			EntityQuery_ColumnSqlDbType ccsd=new EntityQuery_ColumnSqlDbType();
			// IdDelegato and CodiceAnagrafeDittaImprInf are the only columns given a SQL type in
			// this map.
			ccsd.Add("IdDelegato",System.Data.SqlDbType.Int);
			ccsd.Add("CodiceAnagrafeDittaImprInf",System.Data.SqlDbType.VarChar);
			this.ColumnCollectionSqldbtype=ccsd;
		}
		#endregion

		#region funzioni di GetCollection
		public new AS_ImprontaInf_DitteDelegati_Collection  GetCollection()
		{ 
			return AS_ImprontaInf_DitteDelegati.GetByDataReader(GetSqlCommand());
		}

		public AS_ImprontaInf_DitteDelegati_Collection GetCollectionPaged(int? numPagina,int dimPagina,string ordineGriglia)
		{ 
			return AS_ImprontaInf_DitteDelegati.GetByDataReader(GetSqlCommandPaged(numPagina,dimPagina,ordineGriglia));
		}
		#endregion
	
	}
	#endregion

}
