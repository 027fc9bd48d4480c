using System;
using System.Collections.Generic;

namespace DB
{
	/// <summary>
	/// Collection of <see cref="DIFF_LinkOggettiCategorie" /> objects.
	/// </summary>
	[Serializable]
	public class DIFF_LinkOggettiCategorie_Collection : List<DIFF_LinkOggettiCategorie>
	{
		/// <summary>
		/// Stays 0 unless the loader reads a totaleRigheQuery column from the first row, so 0 can
		/// also mean the query had no total.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;

		/// <summary>
		/// Initializes a new instance of the <see cref="DIFF_LinkOggettiCategorie_Collection" /> class.
		/// </summary>
		public DIFF_LinkOggettiCategorie_Collection()
		{
		}

		/// <summary>
		/// Total number of rows of the query, used for pagination.
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}
	}
}
