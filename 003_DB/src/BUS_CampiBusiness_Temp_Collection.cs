using System;

namespace DB
{
	/// <summary>
	/// Rappresentazione di più righe della tabella BUS_CampiBusiness_Temp
	/// </summary>
	[SerializableAttribute]
	public class BUS_CampiBusiness_Temp_Collection : System.Collections.Generic.List<BUS_CampiBusiness_Temp>
	{
		private int _totaleRighePerPaginazione = 0;

		/// <summary>
		/// Costruttore vuoto
		/// </summary>
		public BUS_CampiBusiness_Temp_Collection()
		{
		}

		/// <summary>
		/// Total row count reported by a paged query; stays 0 when the query returns no total
		/// column or no rows.
		/// </summary>
		public int TotaleRighePerPaginazione { get { return _totaleRighePerPaginazione; } set { _totaleRighePerPaginazione = value; } }
	}
}
