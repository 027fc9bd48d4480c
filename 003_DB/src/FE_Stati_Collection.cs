using System;
using System.Collections.Generic;

namespace DB
{
	/// <summary>
	/// Classe per la gestione di una collezione di FE_Stati.
	/// </summary>
	[Serializable]
	public class FE_Stati_Collection : List<FE_Stati>
	{
		/// <summary>
		/// Stays 0 unless the reader's first row carries totaleRigheQuery, as paged queries do.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;

		public FE_Stati_Collection()
		{
		}

		/// <summary>
		/// Ritorna il numero totale di righe di una collezione con paginazione.
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}
	}
}
