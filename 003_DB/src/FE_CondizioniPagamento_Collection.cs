/*
 * A list of FE_CondizioniPagamento rows filled by GetByDataReader, with a total row count for
 * paged queries.
 */
using System;

namespace DB
{
	/// <summary>
	/// Riferimento alla tabella FE_CondizioniPagamento
	/// </summary>
	[Serializable()]
	public class FE_CondizioniPagamento_Collection : System.Collections.Generic.List<FE_CondizioniPagamento>
	{
		#region Private State

		/// <summary>
		/// Stays 0 unless the first row read has an int totaleRigheQuery column; read failures are
		/// ignored.
		/// </summary>
		private int _totaleRighePerPaginazione=0;

		#endregion

		#region Constructors
		public FE_CondizioniPagamento_Collection()
		{
		}
		#endregion

	   #region Properties
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione ; }
			set { _totaleRighePerPaginazione = value ; }
		}
		#endregion

	}

}
