/*
 * Lists FE_DEC_CausalePagamento records; TotaleRighePerPaginazione holds the unpaged row total
 * that GetByDataReader copies in, or 0 when none is read.
 */
using System;
using System.Collections.Generic;

namespace DB
{
    [Serializable]
	public class FE_DEC_CausalePagamento_Collection : List<FE_DEC_CausalePagamento>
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
