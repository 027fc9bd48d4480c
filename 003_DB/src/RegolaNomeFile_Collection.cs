using System;
using System.Collections.Generic;

namespace DB
{
	/// <summary>
	/// Collection of <see cref="RegolaNomeFile" /> objects.
	/// </summary>
	[Serializable]
	public class RegolaNomeFile_Collection : List<RegolaNomeFile>
	{
		/// <summary>
		/// Defaults to 0 and is set only from a totaleRigheQuery column in the first row read.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;

		/// <summary>
		/// Initializes a new instance of the <see cref="RegolaNomeFile_Collection" /> class.
		/// </summary>
		public RegolaNomeFile_Collection()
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
