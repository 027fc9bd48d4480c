/*
 * List of rows filled by GetByDataReader, which also stores the paged total from the first row, or
 * keeps 0 when none is reported.
 */
using System;
using System.Collections.Generic;
namespace DB
{
	[Serializable()]
	public class MultiFile_CategoriaTabBase_Collection : List<MultiFile_CategoriaTabBase>
	{
		public MultiFile_CategoriaTabBase_Collection() : base() { }


		private Int32 _totaleRighePerPaginazione = 0;

		public Int32 TotaleRighePerPaginazione
		{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}

	}
}
