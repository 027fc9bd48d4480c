/*
 * Holds ElencoParametriValori rows as a serializable list plus a TotaleRighePerPaginazione count
 * for paging, which is 0 until assigned. The validation class beside it has only an empty
 * constructor.
 */
using System;
using System.Collections.Generic;
namespace DB 
{
	/// <summary>
	/// ElencoParametriValori_Validation
	/// </summary>
	public class ElencoParametriValori_Validation{

		public ElencoParametriValori_Validation(){}
	}

	/// <summary>
	/// ElencoParametriValori_Collection
	/// </summary>
	[Serializable]
	public class ElencoParametriValori_Collection: List <ElencoParametriValori>
	{ 

		private int _totaleRighePerPaginazione = 0;
 
        public ElencoParametriValori_Collection()
        { 
        }

		public int TotaleRighePerPaginazione 
		{
			get{return _totaleRighePerPaginazione;}
			set{_totaleRighePerPaginazione = value;}
		}
    }
}
