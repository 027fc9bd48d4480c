/*
 * A list of ClsAnacesp that also carries a settable TotaleRighePerPaginazione count, separate from
 * Count.
 */
using System;

namespace GestoreFramework
{
	[Serializable()]
	public class ClsAnacesp_Collection : System.Collections.Generic.List<ClsAnacesp>
	{
		private int _totaleRighePerPaginazione = 0;
		
		public ClsAnacesp_Collection()
		{}
		
		public int TotaleRighePerPaginazione{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}
	}
	
}
