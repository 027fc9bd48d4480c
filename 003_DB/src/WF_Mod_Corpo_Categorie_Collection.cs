/*
 * A list of WF_Mod_Corpo_Categorie rows that also holds a total row count for paging, which
 * GetByDataReader reads from the first row.
 */
using System;

namespace DB
{
    [Serializable]
    public class WF_Mod_Corpo_Categorie_Collection : System.Collections.Generic.List<WF_Mod_Corpo_Categorie>
    {
        int _totaleRighePerPaginazione = 0;
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
