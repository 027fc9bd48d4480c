/*
 * Builds the save description (ClsBusSalvataggio) for a customer order or a CRM offer. Each method
 * first checks that the document exists, then fills the header fields and a list of
 * ClsInfoSalvataggio entries, each naming a management table and the field values that identify a
 * row in it. The first entry is always the document header, marked as principal; the related
 * customer, lead, article and job entries follow only when their lookups succeed and return data.
 * Any exception yields false with a fixed message in the error parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Utility;


namespace GestoreFramework 
{
    /// <summary>
    /// Stateless helpers; all input comes from parameters and the lookup classes they call.
    /// </summary>
    public static class clsKeyBusSalvataggio
    {
        /// <summary>
        /// Crea le chiavi di salvataggio per un ordine cliente (testata, cliente, articoli e commesse)
        /// </summary>
        /// <returns>ritorna TRUE/FALSE a seconda della corretta esecuzione del programma</returns>
        public static bool Ordini_ImpegniCliente_CreazioneChiaviSalvataggio(string codAzienda, string codditt, string UtenteBusiness, int anno, string serie, int numero,
                                                                        ref ClsBusSalvataggio informazioniSalvataggio, ref string err)
        {
            try
            {
                // Document type code used both for the existence check and as the td_tipork key
                // value.
                string tipork = "R";

                //---creo la collection
                ClsTestord testordInfo = new ClsTestord();
                // Stops before informazioniSalvataggio is replaced, so on a missing order the
                // caller's object stays as it was.
                if (!testordInfo.Ordini_ChekEsistenza(codditt, tipork, anno, serie, numero, ref err))
                {
                    return false;
                }
                
                // A new object replaces whatever the caller passed, so a null reference is allowed
                // here.
                informazioniSalvataggio = new ClsBusSalvataggio();
                informazioniSalvataggio.UtenteBUS = UtenteBusiness;
                informazioniSalvataggio.AziendaBus = codAzienda;
                informazioniSalvataggio.DittaBUS = codditt;
                informazioniSalvataggio.CodiceOggetto = "ORDINI";
                informazioniSalvataggio.TipoOggetto = tipork;
                informazioniSalvataggio.Serie = serie;
                informazioniSalvataggio.Registro = "*";
                informazioniSalvataggio.Provenienza = enumTipoProvenienza.DOCUMENT;
                List<ClsInfoSalvataggio> collInfo = new List<ClsInfoSalvataggio>();

                // Principal entry: the testord row is identified by company, ditta, type, year,
                // series and number, each turned into a string; number 15 becomes "15".
                ClsInfoSalvataggio info = new ClsInfoSalvataggio();
                info.bPrincipale = true;
                info.TabellaGestionale = "testord";
                info.ListCampiValore = new Dictionary<string, string>();
                info.ListCampiValore.Add("AziendaBusiness", codAzienda);
                info.ListCampiValore.Add("codditt", codditt);
                info.ListCampiValore.Add("td_tipork", tipork);
                info.ListCampiValore.Add("td_anno", anno.ToString());
                info.ListCampiValore.Add("td_serie", serie);
                info.ListCampiValore.Add("td_numord", numero.ToString());

                collInfo.Add(info);

                // A failed customer lookup leaves its error in qError, which is not returned; the
                // order is then saved without an anagra entry.
                int conto = 0;
                string qError = "";
                if (testordInfo.Ordini_ClienteFornitore(codditt, tipork, anno, serie, numero, out conto, ref qError))
                {
                    info = new ClsInfoSalvataggio();
                    info.bPrincipale = false;
                    info.ForzaRicerca = false;
                    info.TabellaGestionale = "anagra";
                    info.ListCampiValore = new Dictionary<string, string>();
                    info.ListCampiValore.Add("AziendaBusiness", codAzienda);
                    info.ListCampiValore.Add("codditt", codditt);
                    info.ListCampiValore.Add("an_conto", conto.ToString());

                    collInfo.Add(info);
                }
                // Sets the shared static business company before the movement queries run, a
                // change every other user of ClsFramework.AziendaBusiness will see.
                ClsFramework.AziendaBusiness = codAzienda;
                System.Data.DataTable dtArticoli = null;
                ClsMovord movordInfo = new ClsMovord();
                // Adds one artico entry per row of the distinct article query, keyed by the
                // ec_codart value.
                if (movordInfo.Ordini_DistinctArticoli(codditt, tipork, anno, serie, numero, out dtArticoli, out qError))
                {
                    if (dtArticoli != null)
                    {
                        foreach(DataRow dr in dtArticoli.Rows)
                        {
                            info = new ClsInfoSalvataggio();
                            info.bPrincipale = false;
                            info.ForzaRicerca = false;
                            info.TabellaGestionale = "artico";
                            info.ListCampiValore = new Dictionary<string, string>();
                            info.ListCampiValore.Add("AziendaBusiness", codAzienda);
                            info.ListCampiValore.Add("codditt", codditt);
                            info.ListCampiValore.Add("ar_codart", dr["ec_codart"].ToString());

                            collInfo.Add(info);
                        }
                    }
                }

                System.Data.DataTable dtcommesse = null;
                if (movordInfo.Ordini_DistinctCommesse(codditt, tipork, anno, serie, numero, out dtcommesse, out qError))
                {
                    if (dtcommesse != null)
                    {
                        foreach (DataRow dr in dtcommesse.Rows)
                        {
                            // Rows with job code 0 get no commess entry; every non-zero code adds
                            // one entry keyed by co_comme.
                            if ((int)dr["ec_commeca"] != 0) { 
                                info = new ClsInfoSalvataggio();
                                info.bPrincipale = false;
                                info.ForzaRicerca = false;
                                info.TabellaGestionale = "commess";
                                info.ListCampiValore = new Dictionary<string, string>();
                                info.ListCampiValore.Add("AziendaBusiness", codAzienda);
                                info.ListCampiValore.Add("codditt", codditt);
                                info.ListCampiValore.Add("co_comme", dr["ec_commeca"].ToString());

                                collInfo.Add(info);
                            }
                        }
                    }
                }

                // The list is attached only at the end, so if an exception occurs earlier the
                // returned object has no entry list.
                informazioniSalvataggio.ListaInfoSalvataggio = collInfo;

                return true;
            }
            catch (Exception ex)
            {
                // Overwrites err rather than appending, and the exception detail is not included.
                err = "Errore nella creazione delle chiavi della bus oggetto";
                return false;
            }
        }

        /// <summary>
        /// Crea le chiavi di salvataggio per un'offerta CRM (testata, lead, cliente e articoli)
        /// </summary>
        /// <returns>ritorna TRUE/FALSE a seconda della corretta esecuzione del programma</returns>
        public static bool CRM_Offerte_CreazioneChiaviSalvataggio(string codAzienda, string codditt, string UtenteBUS, int anno, string serie, int numero, int versione, 
                                                                        ref ClsBusSalvataggio informazioniSalvataggio, ref string errArc)
        {
            try
            {
                // Offer type code, used for the existence check, every offer query and the
                // td_tipork key.
                string tipork = "!";

                //---creo la collection
                ClsMovoff movoffInfo = new ClsMovoff();

                // Cleared before use because the lookups below pass errArc by reference and may
                // each write to it.
                errArc = "";

                // The offer is identified by the version as well as year, series and number.
                if (!movoffInfo.chekEsistenzaOfferta(codditt, tipork, anno, serie, numero, versione, ref errArc))
                {
                    return false;
                }

                ClsInfoSalvataggio info = new ClsInfoSalvataggio();
                // Unlike the order method this fills the caller's object in place, so a non-null
                // instance must be passed; a null one ends in the catch and returns false.
                informazioniSalvataggio.UtenteBUS = UtenteBUS;
                informazioniSalvataggio.AziendaBus = codAzienda;
                informazioniSalvataggio.DittaBUS = codditt;
                informazioniSalvataggio.CodiceOggetto = "CRM_OFFERTE";
                informazioniSalvataggio.TipoOggetto = tipork;
                informazioniSalvataggio.Serie = serie;
                informazioniSalvataggio.Registro = "*";
                informazioniSalvataggio.Provenienza = enumTipoProvenienza.DOCUMENT;
                informazioniSalvataggio.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();

                info = new ClsInfoSalvataggio();
                info.bPrincipale = true;
                info.TabellaGestionale = "testoff";
                info.ListCampiValore = new Dictionary<string, string>();
                info.ListCampiValore.Add("AziendaBusiness", codAzienda);
                info.ListCampiValore.Add("codditt", codditt);
                info.ListCampiValore.Add("td_tipork", tipork);
                info.ListCampiValore.Add("td_anno", anno.ToString());
                info.ListCampiValore.Add("td_serie", serie);
                info.ListCampiValore.Add("td_numord", numero.ToString());
                // The header key carries td_vers in addition to the order-style fields, so each
                // offer version is a separate row.
                info.ListCampiValore.Add("td_vers", versione.ToString());

                informazioniSalvataggio.ListaInfoSalvataggio.Add(info);

                // An empty or null lead code means no leads entry; the method still goes on and
                // can succeed.
                string numLead = movoffInfo.GetLeadByOfferta(codditt, tipork, anno, serie, numero, versione, ref errArc);
                if (!string.IsNullOrEmpty(numLead))
                {
                    info = new ClsInfoSalvataggio();
                    info.bPrincipale = false;
                    info.ForzaRicerca = false;
                    info.TabellaGestionale = "leads";
                    info.ListCampiValore = new Dictionary<string, string>();
                    info.ListCampiValore.Add("AziendaBusiness", codAzienda);
                    info.ListCampiValore.Add("codditt", codditt);
                    info.ListCampiValore.Add("le_codlead", numLead);

                    informazioniSalvataggio.ListaInfoSalvataggio.Add(info);
                }

                // The customer entry is added only when the offer returns a non-empty customer
                // code, used as an_conto.
                string clienteOfferta = movoffInfo.GetClienteByOfferta(codditt, tipork, anno, serie, numero, versione, ref errArc);
                if (!string.IsNullOrEmpty(clienteOfferta))
                {
                    info = new ClsInfoSalvataggio();
                    info.bPrincipale = false;
                    info.ForzaRicerca = false;
                    info.TabellaGestionale = "anagra";
                    info.ListCampiValore = new Dictionary<string, string>();
                    info.ListCampiValore.Add("AziendaBusiness", codAzienda);
                    info.ListCampiValore.Add("codditt", codditt);
                    info.ListCampiValore.Add("an_conto", clienteOfferta);

                    informazioniSalvataggio.ListaInfoSalvataggio.Add(info);
                }

                string qError = "";

                System.Data.DataTable dtArticoli = null;
                ClsMovoff movInfo = new ClsMovoff();
                // Only articles are collected for offers; no job entries are built, and
                // ClsFramework.AziendaBusiness is not set.
                if (movInfo.Offerte_DistinctArticoli(codditt, tipork, anno, serie, numero, versione, out dtArticoli, out qError))
                {
                    if (dtArticoli != null)
                    {
                        foreach (DataRow dr in dtArticoli.Rows)
                        {
                            info = new ClsInfoSalvataggio();
                            info.bPrincipale = false;
                            info.ForzaRicerca = false;
                            info.TabellaGestionale = "artico";
                            info.ListCampiValore = new Dictionary<string, string>();
                            info.ListCampiValore.Add("AziendaBusiness", codAzienda);
                            info.ListCampiValore.Add("codditt", codditt);
                            info.ListCampiValore.Add("ar_codart", dr["ec_codart"].ToString());

                            informazioniSalvataggio.ListaInfoSalvataggio.Add(info);

                        }
                    }
                }

                // Success even if the lead, customer or article lookups failed; their messages may
                // remain in errArc.
                return true;
            }
            catch (Exception ex)
            {
                // Replaces any message the lookups left in errArc with a fixed text.
                errArc = "Errore nella creazione delle chiavi della bus oggetto";
                return false;
            }
        }
    }
}
