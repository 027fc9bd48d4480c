/*
 * Holds a list of FE_Consolle records plus one integer, a total row count that stays 0 unless a
 * caller assigns it.
 */
using System;
using System.Collections.Generic;

namespace DB
{
    [Serializable]
	public class FE_Consolle_Collection : List<FE_Consolle>
	{		
		#region TotaleRargheQuery
		
		private int _totaleRighePerPaginazione = 0;

		public int TotaleRighePerPaginazione
		{
			get
			{
				return this._totaleRighePerPaginazione;
			}
			set
			{
				this._totaleRighePerPaginazione = value;
			}
		}
		#endregion	
	}
}
