/*
 * A list of HH_Parametri_Weltario rows filled by GetByDataReader, with a total row count for paged
 * queries.
 */
using System;

namespace DB
{
	/// <summary>
	/// Riferimento alla tabella HH_Parametri_Weltario
	/// </summary>
	[Serializable()]
	public class HH_Parametri_Weltario_Collection : System.Collections.Generic.List<HH_Parametri_Weltario>
	{
		#region Private State

		/// <summary>
		/// Stays 0 unless the first row read has an int totaleRigheQuery column; read failures are
		/// ignored.
		/// </summary>
		private int _totaleRighePerPaginazione=0;

		#endregion

		#region Constructors
		public HH_Parametri_Weltario_Collection()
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
