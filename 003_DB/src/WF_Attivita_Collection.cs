/*
 * List of WF_Attivita that can send all its items to TnetSql.ExecuteTransaction as one batch. It
 * also holds the row count the readers copy from totaleRigheQuery.
 */
using System;


namespace DB
{
	[Serializable()]
	public class WF_Attivita_Collection : System.Collections.Generic.List<WF_Attivita>
	{
	
		/// <summary>
		/// Every command is built before anything runs, so a failed Verifica check on any item
		/// stops the whole batch.
		/// </summary>
		public void InsertUpdateAll()
		{
			TnetSqlCommandCollection cmdColl = new TnetSqlCommandCollection();
			foreach (WF_Attivita classe in this)
			{
				if(classe.IsNew)
					cmdColl.AddCommand(classe.GetInsertCommand());
				else
					cmdColl.AddCommand(classe.GetUpdateCommand());
			}

			TnetSql.ExecuteTransaction(cmdColl);
		}

		public void InserAll()
		{
			TnetSqlCommandCollection cmdColl = new TnetSqlCommandCollection();
			foreach (WF_Attivita classe in this)
			{
				cmdColl.AddCommand(classe.GetInsertCommand());
			}

			TnetSql.ExecuteTransaction(cmdColl);
		}

		private int _totaleRighePerPaginazione = 0;
		public int TotaleRighePerPaginazione 
		{ 
			get { return _totaleRighePerPaginazione; }  
			set { _totaleRighePerPaginazione = value; }  
		}
	}
} 
