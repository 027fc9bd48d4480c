using System;

namespace DB
{
	/// <summary>
	/// Collection di FE_DEC_Natura
	/// </summary>
    [Serializable()]
	public class FE_DEC_Natura_Collection: System.Collections.Generic.List<FE_DEC_Natura>
	{


		/// <summary>
		/// Stays 0 unless the first row read supplies a totaleRigheQuery value.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;

		/// <summary>
		/// Ritorna la collection FE_DEC_Natura
		/// </summary>
		public FE_DEC_Natura_Collection()
		{
			
		}

		
		/// <summary>
		/// Total row count of the whole query when the query is paged. It is set by
		/// GetByDataReader.
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}
	}  	
	
	


}
