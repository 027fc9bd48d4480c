/*
 * A serializable list of movoff rows that also carries a separate row total, set by callers, for
 * paged results.
 */
using System;
using System.Collections.Generic;




namespace DB
{
    //
    // Classe Movoff_Collection
    //
    [Serializable()]
    public class movoff_Collection : List<movoff>
    {
		/// <summary>
		/// Starts at 0 and changes only through the property; it is independent of Count.
		/// </summary>
		int _totaleRighePerPaginazione = 0;

		public movoff_Collection() { }

		//
		// gli elementi della classe
		//
		public int TotaleRighePerPaginazione { get { return _totaleRighePerPaginazione; } set { _totaleRighePerPaginazione = value; } }
	}
}
