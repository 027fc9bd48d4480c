/*
 * Typed list of Acquisizione_ValoriDefault objects that also carries the total row count a paged
 * query reports, 0 otherwise.
 */
using System;
using System.Collections.Generic;

namespace DB
{
[Serializable()]
public class Acquisizione_ValoriDefault_Collection : List<Acquisizione_ValoriDefault>
{
	private int _totaleRighePerPaginazione = 0;

	public Acquisizione_ValoriDefault_Collection(){}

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
