/*
 * Typed list of BUS_SalvataggioDoc objects with a total row count for paging, which starts at 0
 * until set.
 */
using System;
using System.Collections.Generic;

namespace DB
{
	[Serializable()]
	public class BUS_SalvataggioDoc_Collection : List<BUS_SalvataggioDoc>
	{
		private int _totaleRighePerPaginazione = 0;

		public BUS_SalvataggioDoc_Collection(){}

		public int TotaleRighePerPaginazione
		{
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
