/*
 * Lists FE_DEC_RegimeFiscale records; TotaleRighePerPaginazione keeps the unpaged total copied in
 * by GetByDataReader, 0 when none is read.
 */
using System;
using System.Collections.Generic;
namespace DB
{
    [Serializable]
	public class FE_DEC_RegimeFiscale_Collection : List<FE_DEC_RegimeFiscale>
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
