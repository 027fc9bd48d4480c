using System;
using System.Collections.Generic;

namespace DB {
	/// <summary>
	/// Struttura di una collection di FE_DEC_CondizioniPagamento.
	/// </summary>
	[Serializable]
	public class FE_DEC_CondizioniPagamento_Collection: List<FE_DEC_CondizioniPagamento>
	{
		/// <summary>
		/// Stays 0 unless the first row read contains totaleRigheQuery.
		/// </summary>
		private int _totaleRighePerPaginazione = 0;
		/// <summary>
		/// Costruttore.
		/// </summary>
		public FE_DEC_CondizioniPagamento_Collection() : base() {
		}
		/// <summary>
		/// Used to Paginator, Carica il totale delle righe eventualmente eseguite (se presenti però viene
		/// utilizzata la colonna "totaleRigheQuery".
		/// </summary>
		public int TotaleRighePerPaginazione {
			set {	_totaleRighePerPaginazione = value;	}
			get {	return _totaleRighePerPaginazione;	}
		}
	}
}
