using System;
using System.Collections.Generic;

namespace DB
{
	/// <summary>
	/// Collection della tabella/vista "anacesp".
	/// </summary>
	[Serializable]
	public class anacesp_Collection : List<anacesp>
	{
		/// <summary>
		/// This stays 0 unless a paged query sets it.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;

		public anacesp_Collection()
		{
		}

		/// <summary>
		/// In caso di collection ritornata da una proc di paginazione questo campo indica il numero di righe filtrate, utile per calcolare il numero di pagine
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			// The count is of rows after filtering, not of this page, so the page count is about
			// ceil(total / page size). For example, 45 rows at 20 per page makes 3 pages.
			get
			{
				return _totaleRighePerPaginazione;
			}
			set
			{
				_totaleRighePerPaginazione = value;
			}
		}
	}
}
