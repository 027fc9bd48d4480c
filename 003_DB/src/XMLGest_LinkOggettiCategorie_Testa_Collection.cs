using System;
using System.Collections.Generic;

namespace DB
{
	/// <summary>
	/// Collection della tabella/vista "XMLGest_LinkOggettiCategorie_Testa".
	/// </summary>
	[Serializable]
	public class XMLGest_LinkOggettiCategorie_Testa_Collection : List<XMLGest_LinkOggettiCategorie_Testa>
	{
		/// <summary>
		/// This is 0 by default and is only set from a paged query's first row.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;

		public XMLGest_LinkOggettiCategorie_Testa_Collection()
		{
		}

		/// <summary>
		/// In caso di collection ritornata da una proc di paginazione questo campo indica il numero di righe filtrate, utile per calcolare il numero di pagine
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			// This holds the count of all filtered rows, not just the current page, and is used to
			// compute the number of pages.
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
