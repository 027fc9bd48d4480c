/*
 * Saves the links between a document and its folders ("fascicoli") for the current company, while
 * respecting per-folder write permissions. Aggiorna compares the rows in this list with the ones
 * already stored for the document. Changes the user has no right to make are reverted and
 * reported, and the rest are passed to the DB-layer collection's Aggiorna in one call.
 */
using System;
using System.Collections.Generic;
using DB;
using Utility;
using GestoreMessaggi;


namespace GestoreFramework
{
    [Serializable()]
    public class CorpoFascicoli_Collection : List<CorpoFascicolo>
    {

        /// <summary>
        /// Total rows available for paging, kept apart from Count, which is only the rows held in
        /// this list.
        /// </summary>
        private Int32 _totaleRighePerPaginazione = 0;
        public int TotaleRighePerPaginazione
        {
            get { return this._totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

        /// <summary>
        /// Converts every row in this list into a DB row for the given category and document,
        /// filters it by write permission, and returns the result of the DB-layer update.
        /// </summary>
        public bool Aggiorna(Int32 CodiceCategoria, int codiceDocumento)
        {
            ClsSecurity sec = new ClsSecurity(null);

            if (sec.IsComputerAbilitatoModulo(Utility.ClsStrutture.enumModuli.Fascicoli))
            {
                return false;
            }

            // Links already stored for the document; used to tell new links from existing ones and
            // to find links that were removed.
            CorpoFascicoli_Collection collFascicoliPresenti=  CorpoFascicolo.GetByDocumento(CodiceCategoria, codiceDocumento);

            Fascicoli_Corpo_Collection collDaAggiornare = new Fascicoli_Corpo_Collection();

            List<CorpoFascicolo> nonAggiornati = new List<CorpoFascicolo>();

            foreach (CorpoFascicolo corpo in this)
            {
                CorpoFascicolo singoloCorpo = corpo;

                Fascicoli_Corpo corpoDb = singoloCorpo.GetCorpoByBF();
                corpoDb.CodProspettiva = CodiceCategoria;
                corpoDb.ChiaveProspettiva = codiceDocumento;
                corpoDb.CodiceDitta = ClsFramework.CodiceDitta;

                // A link already stored for the document is always kept, so no permission check is
                // made for it.
                CorpoFascicolo corpoTrovato = collFascicoliPresenti.Find(x => x.CodFascicolo.Value == corpoDb.CodFascicolo.Value);
                if (corpoTrovato != null)
                {
                    collDaAggiornare.Add(corpoDb);
                }
                else
                {
                    //Se non ha i permessi di scrittura sul fascicolo
                    //Non aggiungo il corpo alla collection e segnalo il problema

                    if (ClsFramework.IsBypassControlliDocFascicoli ||
                        ClsFramework.IsAmministratore ||
                        DB.Fascicoli_Testa.IsPermessoUtenteScrittura(singoloCorpo.CodFascicolo.Value, ClsFramework.Login))
                    {
                        // A new link is accepted only with the bypass setting, administrator
                        // rights, or write permission on that folder for the current login.
                        collDaAggiornare.Add(corpoDb);
                    }
                    else
                        nonAggiornati.Add(singoloCorpo);

                }

            }

            // Se non sono bypassati i controlli e non sono amministratore mantengo i fascicoli rimossi
            // sui quali non ho i permessi di scrittura

            if (!ClsFramework.IsBypassControlliDocFascicoli && !ClsFramework.IsAmministratore)
            {

                // Looks for stored links missing from this list, which are links the user removed.
                foreach (CorpoFascicolo corpo in collFascicoliPresenti)
                {
                    CorpoFascicolo corpoTrovato = this.Find(x => x.CodFascicolo.Value == corpo.CodFascicolo.Value);

                    if (corpoTrovato == null)
                    {
                        if (!ClsFramework.IsBypassControlliDocFascicoli &&
                            !ClsFramework.IsAmministratore &&
                           !DB.Fascicoli_Testa.IsPermessoUtenteScrittura(corpo.CodFascicolo.Value, ClsFramework.Login))
                        {
                            Fascicoli_Corpo corpoDb = corpo.GetCorpoByBF();
                            corpoDb.CodProspettiva = CodiceCategoria;
                            corpoDb.ChiaveProspettiva = codiceDocumento;
                            corpoDb.CodiceDitta = ClsFramework.CodiceDitta;
                            collDaAggiornare.Add(corpoDb);
                            nonAggiornati.Add(corpo);
                            // A removed link without write permission is put back both in the save
                            // list and in this list, so the removal is undone and is visible to
                            // the caller.
                            this.Add(corpo);
                        }
                    }

                }
            }
            
            // All rejected folder codes, new or removed, are reported together in one fatal
            // message, one code per line, before the permitted changes are saved.
            if (nonAggiornati.Count > 0)
            {
                string s = "";
                foreach (CorpoFascicolo corpo in nonAggiornati)
                {

                    CorpoFascicolo singoloCorpo = corpo;
                    s += singoloCorpo.CodFascicolo + Environment.NewLine;
                }

                ClsGestioneMessaggi.GeneraErrore("", "",
                "Aggiornamento non effettuato per i ascicoli sotto elencati. Attenzione per i fascicoli seguenti non si hanno i permessi di scrittura:-" + Environment.NewLine +  s
                
                , ClsStrutture.enumTipoErrore.err_Fatale);
            }

            // Saving still happens when some rows were rejected; only the rows collected in
            // collDaAggiornare are passed on.
            return collDaAggiornare.Aggiorna(CodiceCategoria, codiceDocumento, ClsFramework.CodiceDitta);
        }


    }
}
