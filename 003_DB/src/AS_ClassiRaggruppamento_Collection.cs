using System;

namespace DB
{
	/// <summary>
	/// Collection di AS_ClassiRaggruppamento
	/// </summary>
    [Serializable()]
	public class AS_ClassiRaggruppamento_Collection: System.Collections.Generic.List<AS_ClassiRaggruppamento>
	{


		/// <summary>
		/// Stays 0 unless the first row read supplies a totaleRigheQuery value.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;

		/// <summary>
		/// Ritorna la collection AS_ClassiRaggruppamento
		/// </summary>
		public AS_ClassiRaggruppamento_Collection()
		{
			
		}

		
		/// <summary>
		/// Total row count of the whole paged query. It is set by GetByDataReader.
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}
	}  	
	
	


}
