/*
 * List of ClsAsImprontaInfDelegati returned by its static readers, plus a paging total-row count
 * that those readers leave at zero.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{
  [Serializable()]
  public class ClsAsImprontaInfDelegati_Collection : List<ClsAsImprontaInfDelegati>
	{
		private int _totaleRighePerPaginazione = 0;

		public ClsAsImprontaInfDelegati_Collection()
			: base()
		{ }

		public int TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}
	}
}
