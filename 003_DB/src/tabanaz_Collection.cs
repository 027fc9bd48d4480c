using System;
namespace DB
{
	// classe la lista delle tabanaz
	[Serializable]
	public class tabanaz_Collection: System.Collections.Generic.List<tabanaz>
    {
		/// <summary>
		/// Stays 0 unless the reader's first row supplies totaleRigheQuery.
		/// </summary>
		int _totaleRighePerPaginazione =0 ;
		// collection di tabanaz
		public tabanaz_Collection () {}

		/// <summary>
		/// Total rows of the unpaged query, which can exceed Count when the result is one page.
		/// </summary>
		public int TotaleRighePerPaginazione { get { return _totaleRighePerPaginazione;} set { _totaleRighePerPaginazione = value; }	}
	}
}
