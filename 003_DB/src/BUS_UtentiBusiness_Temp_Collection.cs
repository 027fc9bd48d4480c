using System;

namespace DB
{
	/// <summary>
	/// Collection di BUS_UtentiBusiness_Temp
	/// </summary>
    [Serializable()]
	public class BUS_UtentiBusiness_Temp_Collection: System.Collections.Generic.List<BUS_UtentiBusiness_Temp>
	{


		/// <summary>
		/// Stays 0 unless the first row read supplies a totaleRigheQuery value.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;

		/// <summary>
		/// Ritorna la collection BUS_UtentiBusiness_Temp
		/// </summary>
		public BUS_UtentiBusiness_Temp_Collection()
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
