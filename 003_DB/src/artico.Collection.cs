/*
 * Declares an empty validation class and a serializable list of artico objects that carries a row
 * total for paging.
 */
using System;
using System.Collections.Generic;
namespace DB
{
	public class artico_Validation
	{
		public artico_Validation()
		{
		}
	}
	
	[Serializable]
	public class artico_Collection : List<artico>
	{
		private int _totaleRighePerPaginazione=0;
		public artico_Collection()
		{}
		public int TotaleRighePerPaginazione {get {return _totaleRighePerPaginazione;} set {_totaleRighePerPaginazione = value;}}

	}
}
