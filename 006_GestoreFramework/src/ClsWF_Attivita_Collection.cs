/*
 * Holds ClsWF_Attivita items and writes them in one batch through DB.WF_Attivita_Collection. Items
 * get ids counted up from DB.WF_Attivita.GetMax and are converted with ValorizzaRecordByDB. Both
 * write methods return true on success, or false with ex.ToString() in errore.
 */
using System;

namespace GestoreFramework
{
	[Serializable()]
	public class ClsWF_Attivita_Collection : System.Collections.Generic.List<ClsWF_Attivita>
	{
		private int _totaleRighePerPaginazione = 0;
		
		public ClsWF_Attivita_Collection()
		{}
		
		/// <summary>
		/// Insert all delle righe del dataset in tblWF_Attivita.
		/// </summary>
		/// <param name="errore">
		/// A <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// A <see cref="System.Boolean"/>
		/// </returns>
		public bool InsertAll(out string errore)
		{
			string nomeClasse = "InsertAll";
			
			errore = "";

			try
			{
                DB.WF_Attivita_Collection col = new DB.WF_Attivita_Collection();

				// Ids follow the current maximum in list order: with GetMax returning 10 and three
				// items, they get 11, 12 and 13. The ids are written into the items themselves and
				// stay there even if InserAll then throws.
				int newId = DB.WF_Attivita.GetMax();
				
                foreach (ClsWF_Attivita obj in this)
				{
					newId++;
					obj.IdAttivitaWorkFlow = newId;
                    DB.WF_Attivita temp = obj.ValorizzaRecordByDB();
                    col.Add(temp);
			    }

                col.InserAll();

				return true;
			}
			catch(Exception ex)
			{
				errore = ex.ToString();
				return false;
			}
		}
		
		public bool InsertUpdateAll(out string errore)
		{
			string nomeClasse = "InsertUpdateAll";
			
			errore = "";
			
			try
			{
                DB.WF_Attivita_Collection col = new DB.WF_Attivita_Collection();

				int newId = DB.WF_Attivita.GetMax();
				
                foreach (ClsWF_Attivita obj in this)
				{
					// Only IsNew items get a fresh id. With GetMax 10 and items [new, existing 4,
					// new], the ids become 11, 4 and 12.
					if(obj.IsNew)
					{
						newId++;
						obj.IdAttivitaWorkFlow = newId;
					}
					
                    DB.WF_Attivita temp = obj.ValorizzaRecordByDB();
                    col.Add(temp);
			    }
				
                col.InsertUpdateAll();
				
				return true;
			}
			catch(Exception ex)
			{
				errore = ex.ToString();
				return false;
			}
		}
		
		
		public int TotaleRighePerPaginazione{
			get { return _totaleRighePerPaginazione; }
			set { _totaleRighePerPaginazione = value; }
		}
	}
	
}
