/*
 * List of Acquisizione_ValoriCorrenti rows plus a total row count, which GetByDataReader fills
 * from the first row's totaleRigheQuery column when present, else 0.
 */
using System;
using System.Collections.Generic;

namespace DB
{
		[Serializable]
		public class Acquisizione_ValoriCorrenti_Collection : List<Acquisizione_ValoriCorrenti>
		{
			
    		int _totaleRighePerPaginazione=0;
	    		
		    public Acquisizione_ValoriCorrenti_Collection()
		    {
		    }
		    
		    public int TotaleRighePerPaginazione
		    {
		    	get{return _totaleRighePerPaginazione;}
		    	set{_totaleRighePerPaginazione=value;}
		    }
		    
		}
}
