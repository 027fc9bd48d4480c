/*
 * Declares an empty validation class and a serializable list of Barcode_MappaturaTesta objects
 * that carries a row total for paging.
 */
using System;
using System.Collections.Generic;
namespace DB
{
	public class Barcode_MappaturaTesta_Validation
	{
		public Barcode_MappaturaTesta_Validation()
		{
		}
	}
	
	[Serializable]
	public class Barcode_MappaturaTesta_Collection : List<Barcode_MappaturaTesta>
	{
		private int _totaleRighePerPaginazione=0;
		public Barcode_MappaturaTesta_Collection()
		{}
		public int TotaleRighePerPaginazione {get {return _totaleRighePerPaginazione;} set {_totaleRighePerPaginazione = value;}}

	}
}
