using System;
using System.Collections.Generic;

namespace DB
{
	/// <summary>
	/// Collection della tabella/vista "XMLGest_MappaturaTagFiltri_CampiCategorie".
	/// </summary>
	[Serializable]
	public class XMLGest_MappaturaTagFiltri_CampiCategorie_Collection : List<XMLGest_MappaturaTagFiltri_CampiCategorie>
	{
		/// <summary>
		/// This stays 0 for collections not read from a paged query.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;

		public XMLGest_MappaturaTagFiltri_CampiCategorie_Collection()
		{
		}

		/// <summary>
		/// In caso di collection ritornata da una proc di paginazione questo campo indica il numero di righe filtrate, utile per calcolare il numero di pagine
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			// Holds the filtered total, not Count; for example, 3 rows shown out of 53 gives 53.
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
