/*
 * Declares an empty validation class and a serializable list of AS_Lotti_Corpo objects that
 * carries a row total for paging.
 */
using System;
using System.Collections.Generic;
namespace DB
{
	public class AS_Lotti_Corpo_Validation
	{
		public AS_Lotti_Corpo_Validation()
		{
		}
	}
	
	[Serializable]
	public class AS_Lotti_Corpo_Collection : List<AS_Lotti_Corpo>
	{
		private int _totaleRighePerPaginazione=0;
		public AS_Lotti_Corpo_Collection()
		{}
		public int TotaleRighePerPaginazione {get {return _totaleRighePerPaginazione;} set {_totaleRighePerPaginazione = value;}}

	}
}
