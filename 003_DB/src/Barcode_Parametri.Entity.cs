using System;
using System.Collections.Generic;

namespace DB
{
	/// <summary>
	/// List of Barcode_Parametri that also carries the unpaged row count when it is filled by a
	/// paged query.
	/// </summary>
	[Serializable]
	/// <summary>
	/// Conterrà Collection di tipo Barcode_Parametri
	/// </summary>
	public class Barcode_Parametri_Collection : List<Barcode_Parametri>
	{
		/// <summary>
		/// Stays 0 when the query is not paged or returns no rows.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;

		public Barcode_Parametri_Collection()
		{ }
		
		/// <summary>
		/// Se la query è di tipo PAGED, questo proeprty conterrà il numero di tutte le righe, 
		/// ossia il numero dei dati che otterresti se non ci fosse l'impaginazione.
		/// </summary>
		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}
	}
}
