using System;

namespace DB
{
	/// <summary>
	/// Strongly-typed collection for the CampiTabella class.
	/// </summary>
	[Serializable]
	public class CampiTabella_Collection : System.Collections.Generic.List<CampiTabella>
	{
        #region Totale righe per paginazione
        //Il 2008-12-23 ho introdotto il numero di ri e per paginazione 
        //Per calcolare il numero di pagine 
        //Se è 0 non paginerà nessuna griglia quindi non ci saranno problemi visto che è un optional
        private int _totaleRighePerPaginazione=0;
        /// <summary>
        /// The paging total starts at 0 and is set only by GetByDataReader.
        /// </summary>
        public CampiTabella_Collection()
        {
        }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
        #endregion
    }
}
