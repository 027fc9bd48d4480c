/*
 * Declares an empty validation class with only a constructor, and a serializable list of
 * AS_ImprontaInf_Delegati objects that also carries a row total for paging.
 */
using System;
using System.Collections.Generic;
namespace DB
{
	public class AS_ImprontaInf_Delegati_Validation
	{
		public AS_ImprontaInf_Delegati_Validation()
		{
		}
	}
	
	[Serializable]
	public class AS_ImprontaInf_Delegati_Collection : List<AS_ImprontaInf_Delegati>
	{
		private int _totaleRighePerPaginazione=0;
		public AS_ImprontaInf_Delegati_Collection()
		{}
		public int TotaleRighePerPaginazione {get {return _totaleRighePerPaginazione;} set {_totaleRighePerPaginazione = value;}}

	}
}
