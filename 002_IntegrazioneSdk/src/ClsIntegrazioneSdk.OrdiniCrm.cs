/*
 * Links files to orders, warehouse documents and CRM offers, and wraps the electronic-invoice
 * status, delete and generate calls. Each filing entry point first logs into the Business File. It
 * then fills a ClsBusSalvataggio whose ListaInfoSalvataggio holds one principal entry for the
 * record itself and related entries for the client/supplier, articles, job orders or lead, each
 * carrying AziendaBusiness and codditt. The *_CreazioneChiaviSalvataggio helpers replace that list
 * every time they run, so a header and each of its rows get separate ClsBusSalvataggio objects.
 * Automatic filing runs only when SDKFascicolazioneAutomaticaPossibile accepts the keys. Most
 * public methods catch exceptions and report a bool plus a message in Errore or strErrori.
 */
using System;
using System.Collections.Generic;
using Utility;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using GestoreFiles;
using FattElettrScambio = GestoreBF.Scambio;

namespace IntegrazioneSdk
{
    public partial class ClsIntegrazioneSdk
    {
        /// <summary>
        /// Files an order header and then each of its rows. It logs in, builds the header keys
        /// (testord plus related anagra, artico and commess entries) and tries automatic filing on
        /// them. It then reads the order rows and repeats the build-and-file step per row with
        /// movord keys. Filing on the header and on each row is independent: a row failing to build
        /// or file does not stop the others.
        /// </summary>
        public bool SDK_Gestione_OrdiniFascicolazione(string UtenteBUS, string AziendaBus, string DittaBUS, string utente, string codDitta, string tipoOggetto, int anno, string serie, int numeroOrdine, out string Errore)
        {
            // Errore is cleared first because it is an out parameter. Later calls reuse it as
            // their out target, so on a true return it can still hold text from the last filing
            // check or row query; callers should look at the return value.
            Errore = "";
            try
            {
                //Accesso al Business File
                if (!InitFunzioniGestione(utente, codDitta, out Errore))
                {
                    // The message set by InitFunzioniGestione is passed back unchanged.
                    return false;
                }

                //Ho effettuato l'accesso al Business File
                Utility.ClsBusSalvataggio infoSalvataggio = new Utility.ClsBusSalvataggio();
                // These header values are repeated for every row below; only CodiceOggetto
                // changes, from ORDINI to ORDINI_RIGHE.
                infoSalvataggio.UtenteBUS = UtenteBUS;
                infoSalvataggio.AziendaBus = AziendaBus;
                infoSalvataggio.DittaBUS = DittaBUS;
                infoSalvataggio.CodiceOggetto = "ORDINI";
                infoSalvataggio.TipoOggetto = tipoOggetto;
                infoSalvataggio.Serie = serie;
                infoSalvataggio.Registro = "*";
                infoSalvataggio.Provenienza = enumTipoProvenienza.Sdk;

                // ClsFramework.AziendaBusiness is static, so this assignment is process-wide state
                // shared by every caller of the framework classes; it is set before the key
                // builder and row queries run.
                GestoreFramework.ClsFramework.AziendaBusiness = AziendaBus;
                // On success infoSalvataggio.ListaInfoSalvataggio is replaced with the freshly
                // built key list for the order header.
                if (!Ordini_CreazioneChiaviSalvataggio(AziendaBus, DittaBUS, tipoOggetto, anno, serie, numeroOrdine, ref infoSalvataggio))
                {
                    // The helper returns false only when an exception was thrown inside it. The
                    // entries added before that point stay on infoSalvataggio, but they are not
                    // used.
                    Errore = "Errore in fase di creazione delle informazioni di Salvataggio dell' ordine";
                    return false;
                }
                // Both the header and the row filing calls go through this one separate instance.
                ClsIntegrazioneSdk cls = new ClsIntegrazioneSdk();
                //Verifico se ci sono fascicolazioni automatiche attivabili:
                if (cls.SDKFascicolazioneAutomaticaPossibile(infoSalvataggio, out Errore))
                {
                    // The return value of the filing call is not inspected, and Errore is
                    // overwritten by it; the method carries on to the rows either way.
                    cls.SDKFascicolazioneAutomatica(infoSalvataggio, null, null, false, out Errore);
                }

                // The row query is keyed on DittaBUS, tipoOggetto, anno, serie and numeroOrdine,
                // the same identifiers used for the header keys.
                GestoreFramework.ClsMovord cls1 = new GestoreFramework.ClsMovord();
                DataTable dt = null;
                if (cls1.Ordini_Righe(DittaBUS, tipoOggetto, anno, serie, numeroOrdine, out dt, out Errore))
                {
                    // If the row query fails or yields no table, the header filing above still
                    // stands and the method returns true.
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each row needs a new object, because the row key builder replaces
                            // ListaInfoSalvataggio. A shared object would also keep the header's
                            // CodiceOggetto.
                            infoSalvataggio = new Utility.ClsBusSalvataggio();
                            infoSalvataggio.UtenteBUS = UtenteBUS;
                            infoSalvataggio.AziendaBus = AziendaBus;
                            infoSalvataggio.DittaBUS = DittaBUS;
                            infoSalvataggio.CodiceOggetto = "ORDINI_RIGHE";
                            infoSalvataggio.TipoOggetto = tipoOggetto;
                            infoSalvataggio.Serie = serie;
                            infoSalvataggio.Registro = "*";
                            infoSalvataggio.Provenienza = enumTipoProvenienza.Sdk;

                            int rig = 0;
                            // Rows whose mo_riga text does not parse as an int are skipped
                            // silently. For example, a DBNull value gives "" and TryParse returns
                            // false.
                            if (int.TryParse(dr["mo_riga"].ToString(), out rig))
                            {
                                // Article and job order are passed as 0, so each row's keys are
                                // the movord principal entry plus anagra when the client/supplier
                                // lookup succeeds.
                                if (OrdiniRiga_CreazioneChiaviSalvataggio(AziendaBus, DittaBUS, tipoOggetto, anno, serie, numeroOrdine, rig, 0, 0, ref infoSalvataggio))
                                {
                                    //Verifico se ci sono fascicolazioni automatiche attivabili:
                                    if (cls.SDKFascicolazioneAutomaticaPossibile(infoSalvataggio, out Errore))
                                    {
                                        cls.SDKFascicolazioneAutomatica(infoSalvataggio, null, null, false, out Errore);
                                    }
                                }
                            }
                        }
                    }                    
                }
                // True means the login and header key build succeeded. It says nothing about
                // whether any filing actually happened.
                return true;
            }
            catch (Exception x)
            {
                // This catches anything thrown by the login, the key build or the framework
                // queries, and appends the exception message.
                Errore = "Attenzione non è stato possibile associare il file all'ordine. Err:" + x.Message;
                return false;
            }
        }

        /// <summary>
        /// Builds the save keys for a warehouse document. The testmag principal entry comes first,
        /// then anagra for the client/supplier, one artico per distinct article, and one commess
        /// per non-zero job order. A prinot entry is added when a journal registration number is
        /// given.
        /// </summary>
        private bool DocMag_CreazioneChiaviSalvataggio(string codAzienda, string codditt, string tipork, int anno, string serie, int numero, int numRegPN, string dataRegPN, ref Utility.ClsBusSalvataggio informazioniSalvataggio)
        {
            try
            {
                //Indico cmq la rel.Testata principale e le rel. di testata del Cliente/Fornitore e di tutti gli articoli alle eventuali righe
                ClsInfoSalvataggio inf = new ClsInfoSalvataggio();
                // Any list already on the passed object is discarded, so the result depends only
                // on this call.
                informazioniSalvataggio.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();

                // indico i dati di informazione su "TestMag"
                inf = new ClsInfoSalvataggio();
                // bPrincipale marks the entry for the document itself. Exactly one entry in this
                // list has it set to true.
                inf.bPrincipale = true;
                inf.TabellaGestionale = "testmag";
                inf.ListCampiValore = new Dictionary<string, string>();
                inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                inf.ListCampiValore.Add("codditt", codditt);
                inf.ListCampiValore.Add("tm_tipork", tipork);
                inf.ListCampiValore.Add("tm_anno", anno.ToString());
                inf.ListCampiValore.Add("tm_serie", serie);
                inf.ListCampiValore.Add("tm_numdoc", numero.ToString());
                informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);

                int contocliFor = 0;
                string strErrore = "";
                GestoreFramework.ClsTestmag cls = new GestoreFramework.ClsTestmag();
                // If the client/supplier lookup fails, only the anagra entry is left out. The
                // method still succeeds and strErrore is not reported.
                if (cls.DocMag_ClienteFornitore(codditt, tipork, anno, serie, numero, out contocliFor, out strErrore))
                {
                    inf = new ClsInfoSalvataggio();
                    inf.bPrincipale = false;
                    inf.ForzaRicerca = false;
                    inf.TabellaGestionale = "anagra";
                    inf.ListCampiValore = new Dictionary<string, string>();
                    inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                    inf.ListCampiValore.Add("codditt", codditt);
                    inf.ListCampiValore.Add("an_conto", contocliFor.ToString());
                    informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                }

                //Ricerco gli articoli:
                GestoreFramework.ClsFramework.AziendaBusiness = codAzienda;
                DataTable dt = null;
                // The article and job-order queries use the MOVMAG helper after
                // ClsFramework.AziendaBusiness has been set to this company.
                GestoreFramework.ClsMovmag cls1 = new GestoreFramework.ClsMovmag();
                // The query returns distinct article codes, so an article that appears on several
                // lines still yields one artico entry.
                if (cls1.DocMag_DistinctArticoli_movmag(codditt, tipork, anno, serie, numero, out dt, out strErrore))
                {
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            inf = new ClsInfoSalvataggio();
                            inf.bPrincipale = false;
                            inf.ForzaRicerca = false;
                            inf.TabellaGestionale = "artico";
                            inf.ListCampiValore = new Dictionary<string, string>();
                            inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                            inf.ListCampiValore.Add("codditt", codditt);
                            // Each distinct article code becomes its own artico entry, so a document
                            // with three articles adds three entries.
                            inf.ListCampiValore.Add("ar_codart", dr["ec_codart"].ToString());
                            informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                        }
                    }
                }

                // dt is reset so that a failed job-order query cannot reuse the article table.
                dt = null;
                if (cls1.DocMag_DistinctCommesse_movmag(codditt, tipork, anno, serie, numero, out dt, out strErrore))
                {
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The unboxing cast needs a boxed Int32. A DBNull or other type
                            // throws, the catch returns false, and the entries added so far remain
                            // on informazioniSalvataggio. Job order 0 is skipped. For example,
                            // distinct values {0, 12} add a single commess entry for 12.
                            if ((int)dr["ec_commeca"] != 0)
                            {
                                inf = new ClsInfoSalvataggio();
                                inf.bPrincipale = false;
                                inf.ForzaRicerca = false;
                                inf.TabellaGestionale = "commess";
                                inf.ListCampiValore = new Dictionary<string, string>();
                                inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                                inf.ListCampiValore.Add("codditt", codditt);
                                inf.ListCampiValore.Add("co_comme", dr["ec_commeca"].ToString());
                                informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                            }
                        }
                    }
                }

                // numRegPN only decides whether the prinot entry is added. The key actually stored
                // is dataRegPN exactly as the caller formatted it.
                if (numRegPN != 0)
                {
                    inf = new ClsInfoSalvataggio();
                    inf.bPrincipale = false;
                    inf.ForzaRicerca = false;
                    inf.TabellaGestionale = "prinot";
                    inf.ListCampiValore = new Dictionary<string, string>();
                    inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                    inf.ListCampiValore.Add("codditt", codditt);
                    inf.ListCampiValore.Add("pn_datreg", dataRegPN);
                    informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                }
                return true;
            }
            catch (Exception)
            {
                // Every exception becomes a plain false with no message, so callers can only
                // report a generic error.
                return false;
            }
        }

        /// <summary>
        /// Builds the save keys for an order header: testord as principal, anagra, distinct artico
        /// entries and non-zero commess entries. For example, an order with a found client, two
        /// distinct articles and job orders {0, 7} yields 1 + 1 + 2 + 1 = 5 entries.
        /// </summary>
        private bool Ordini_CreazioneChiaviSalvataggio(string codAzienda, string codditt, string tipork, int anno, string serie, int numero, ref Utility.ClsBusSalvataggio informazioniSalvataggio)
        {
            try
            {
                //Indico cmq la rel.Testata principale e le rel. di testata del Cliente/Fornitore e di tutti gli articoli alle eventuali righe
                ClsInfoSalvataggio inf = new ClsInfoSalvataggio();
                // The list is replaced, which keeps repeated calls on the same object from piling
                // up entries.
                informazioniSalvataggio.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();

                // indico i dati di informazione su "TestOrd"
                inf = new ClsInfoSalvataggio();
                inf.bPrincipale = true;
                inf.TabellaGestionale = "testord";
                inf.ListCampiValore = new Dictionary<string, string>();
                inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                inf.ListCampiValore.Add("codditt", codditt);
                inf.ListCampiValore.Add("td_tipork", tipork);
                inf.ListCampiValore.Add("td_anno", anno.ToString());
                inf.ListCampiValore.Add("td_serie", serie);
                // These four td_ keys, together with AziendaBusiness and codditt, identify the
                // order header.
                inf.ListCampiValore.Add("td_numord", numero.ToString());
                informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);

                int contocliFor = 0;
                string strErrore = "";
                GestoreFramework.ClsTestord cls = new GestoreFramework.ClsTestord();
                // Unlike the warehouse lookup, this one takes strErrore by ref. A false result
                // only drops the anagra entry.
                if (cls.Ordini_ClienteFornitore(codditt, tipork, anno, serie, numero, out contocliFor, ref strErrore))
                {
                    inf = new ClsInfoSalvataggio();
                    inf.bPrincipale = false;
                    inf.ForzaRicerca = false;
                    inf.TabellaGestionale = "anagra";
                    inf.ListCampiValore = new Dictionary<string, string>();
                    inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                    inf.ListCampiValore.Add("codditt", codditt);
                    inf.ListCampiValore.Add("an_conto", contocliFor.ToString());
                    informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                }

                //Ricerco gli articoli:
                GestoreFramework.ClsFramework.AziendaBusiness = codAzienda;
                DataTable dt = null;
                GestoreFramework.ClsMovord cls1 = new GestoreFramework.ClsMovord();
                // Distinct articles of the order, one artico entry each, keyed by the ec_codart
                // column.
                if (cls1.Ordini_DistinctArticoli(codditt, tipork, anno, serie, numero, out dt, out strErrore))
                {
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            inf = new ClsInfoSalvataggio();
                            inf.bPrincipale = false;
                            inf.ForzaRicerca = false;
                            inf.TabellaGestionale = "artico";
                            inf.ListCampiValore = new Dictionary<string, string>();
                            inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                            inf.ListCampiValore.Add("codditt", codditt);
                            inf.ListCampiValore.Add("ar_codart", dr["ec_codart"].ToString());
                            informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                        }
                    }
                }

                dt = null;
                if (cls1.Ordini_DistinctCommesse(codditt, tipork, anno, serie, numero, out dt, out strErrore))
                {
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // This uses the same Int32 unboxing as the warehouse version. A
                            // non-int or DBNull value throws and makes the whole build return
                            // false.
                            if ((int)dr["ec_commeca"] != 0)
                            {
                                inf = new ClsInfoSalvataggio();
                                inf.bPrincipale = false;
                                inf.ForzaRicerca = false;
                                inf.TabellaGestionale = "commess";
                                inf.ListCampiValore = new Dictionary<string, string>();
                                inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                                inf.ListCampiValore.Add("codditt", codditt);
                                inf.ListCampiValore.Add("co_comme", dr["ec_commeca"].ToString());
                                informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // The caller turns false into its own error text; the exception detail is lost
                // here.
                return false;
            }
        }

        /// <summary>
        /// Builds the keys for a single order row: movord with the row number as principal, the
        /// header's client/supplier, and optionally one article and one job order passed in by the
        /// caller.
        /// </summary>
        private bool OrdiniRiga_CreazioneChiaviSalvataggio(string codAzienda, string codditt, string tipork, int anno, string serie, int numero, int riga, int codArticolo, int codCommessa, ref Utility.ClsBusSalvataggio informazioniSalvataggio)
        {
            try
            {
                ClsInfoSalvataggio inf = new ClsInfoSalvataggio();
                // The list is replaced, so the object handed in for each row in the loop ends up
                // with only this row's keys.
                informazioniSalvataggio.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();

                // indico i dati di informazione su "MovOrd"
                inf = new ClsInfoSalvataggio();
                inf.bPrincipale = true;
                inf.TabellaGestionale = "movord";
                inf.ListCampiValore = new Dictionary<string, string>();
                inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                inf.ListCampiValore.Add("codditt", codditt);
                inf.ListCampiValore.Add("mo_tipork", tipork);
                inf.ListCampiValore.Add("mo_anno", anno.ToString());
                inf.ListCampiValore.Add("mo_serie", serie);
                inf.ListCampiValore.Add("mo_numord", numero.ToString());
                // mo_riga is the only key that separates this row from the other rows of the same
                // order.
                inf.ListCampiValore.Add("mo_riga", riga.ToString());
                informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);


                // Cliente/Fornitore
                int contocliFor = 0;
                string strErrore = "";
                GestoreFramework.ClsTestord cls = new GestoreFramework.ClsTestord();
                // The client/supplier is looked up from the order header keys, so every row of one
                // order gets the same anagra entry.
                if (cls.Ordini_ClienteFornitore(codditt, tipork, anno, serie, numero, out contocliFor, ref strErrore))
                {
                    inf = new ClsInfoSalvataggio();
                    inf.bPrincipale = false;
                    inf.ForzaRicerca = false;
                    inf.TabellaGestionale = "anagra";
                    inf.ListCampiValore = new Dictionary<string, string>();
                    inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                    inf.ListCampiValore.Add("codditt", codditt);
                    inf.ListCampiValore.Add("an_conto", contocliFor.ToString());
                    informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                }

                //Articolo
                if (codArticolo > 0)
                {
                    // This is added only for codArticolo > 0. A negative or zero code adds
                    // nothing, while the job order below is added for any non-zero value,
                    // negatives included.
                    inf = new ClsInfoSalvataggio();
                    inf.bPrincipale = false;
                    inf.ForzaRicerca = false;
                    inf.TabellaGestionale = "artico";
                    inf.ListCampiValore = new Dictionary<string, string>();
                    inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                    inf.ListCampiValore.Add("codditt", codditt);
                    inf.ListCampiValore.Add("ar_codart", codArticolo.ToString());
                    informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                }

                //Commessa
                if (codCommessa != 0)
                {
                    // Both row callers shown pass 0 here, so this entry appears only for callers
                    // that supply a job order.
                    inf = new ClsInfoSalvataggio();
                    inf.bPrincipale = false;
                    inf.ForzaRicerca = false;
                    inf.TabellaGestionale = "commess";
                    inf.ListCampiValore = new Dictionary<string, string>();
                    inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                    inf.ListCampiValore.Add("codditt", codditt);
                    inf.ListCampiValore.Add("co_comme", codCommessa.ToString());
                    informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Metodo del CRM
        /// </summary>
        /// <param name="UtenteBUS"></param>
        /// <param name="AziendaBus"></param>
        /// <param name="DittaBUS"></param>
        /// <param name="utente"></param>
        /// <param name="codDitta"></param>
        /// <param name="tipoOggetto"></param>
        /// <param name="anno"></param>
        /// <param name="serie"></param>
        /// <param name="numero"></param>
        /// <param name="versione"></param>
        /// <param name="codLead"></param>
        /// <param name="contoCliForn"></param>
        /// <param name="codCategoria"></param>
        /// <param name="sfile"></param>
        /// <param name="nomeFile"></param>
        /// <param name="PathTmp"></param>
        /// <param name="Errore"></param>
        /// <returns></returns>
        public bool SDK_Gestione_AddFileCrmOfferte(string UtenteBUS, string AziendaBus, string DittaBUS, string utente, string codDitta, string tipoOggetto, int anno, string serie, int numero, int versione, int codLead, int contoCliForn, int codCategoria, Stream sfile, string nomeFile, string PathTmp, out string Errore)
        {
            // This is set before the try so that every return path leaves Errore assigned.
            Errore = "";

            try
            {
                //Accesso al Business File
                if (!InitFunzioniGestione(utente, codDitta, out Errore))
                {
                    // The login failure message from InitFunzioniGestione is returned as is.
                    return false;
                }

                //Ho effettuato l'accesso al Business File
                Utility.ClsBusSalvataggio infoSalvataggio = new Utility.ClsBusSalvataggio();                
                infoSalvataggio.UtenteBUS = UtenteBUS;
                infoSalvataggio.AziendaBus = AziendaBus;
                infoSalvataggio.DittaBUS = DittaBUS;
                infoSalvataggio.CodiceOggetto = "CRM_OFFERTE";
                infoSalvataggio.TipoOggetto = tipoOggetto;
                infoSalvataggio.Serie = serie;
                infoSalvataggio.Registro = "*";
                infoSalvataggio.Provenienza = enumTipoProvenienza.Sdk;

                // bArticoli is true here, so the offer's distinct articles are keyed. The lead and
                // client/supplier entries are added only when their codes are greater than 0.
                if (CRM_Offerte_CreazioneChiaviSalvataggio(AziendaBus, DittaBUS, tipoOggetto, anno, serie, numero, versione, codLead, contoCliForn, true,  ref infoSalvataggio))
                {
                    String Destinazione = PathTmp;
                    // With Path.Combine, a rooted nomeFile replaces PathTmp entirely, and ".."
                    // segments stay in the string. The containment check below is what rejects
                    // both cases.
                    Destinazione = Path.Combine(Destinazione, nomeFile);
                    // Any name that resolves outside PathTmp is refused before anything is written
                    // to disk.
                    if (!PercorsoInCartella(PathTmp, Destinazione))
                    {
                        Errore = "Nome file non valido: " + nomeFile;
                        return false;
                    }
                    // The stream is written to Destinazione first, because the indexing call
                    // receives the file path rather than the stream.
                    ClsGestoreFiles.SalvaFileByPathAssoluto(sfile, Destinazione);
                    ClsIntegrazioneSdk cls = new ClsIntegrazioneSdk();
                    // The indexing result and its Errore are returned directly, with codCategoria
                    // passed through and the flag false.
                    return cls.SDKIndicizzazioneAutomatica(infoSalvataggio, Destinazione, false, codCategoria, out Errore);
                }
                else
                {
                    // The key builder returns false only after an internal exception.
                    Errore = "Errore in fase di creazione delle informazioni di Salvataggio";
                    return false;
                }
            }
            catch (Exception x)
            {
                // The exception text refers to an order even though this path handles offers.
                Errore = "Attenzione non è stato possibile associare il file all'ordine. Err:" + x.Message;
                return false;
            }
        }


        /// <summary>
        /// Metodo del CRM
        /// </summary>
        /// <param name="UtenteBUS"></param>
        /// <param name="AziendaBus"></param>
        /// <param name="DittaBUS"></param>
        /// <param name="utente"></param>
        /// <param name="codDitta"></param>
        /// <param name="tipoOggetto"></param>
        /// <param name="anno"></param>
        /// <param name="serie"></param>
        /// <param name="numeroOrdine"></param>
        /// <param name="versione"></param>
        /// <param name="Errore"></param>
        /// <returns></returns>
        public bool SDK_GestioneCrmFascicolazione(string UtenteBUS, string AziendaBus, string DittaBUS, string utente, string codDitta, string tipoOggetto, int anno, string serie, int numeroOrdine, int versione, out string Errore)
        {
            // Errore starts empty, but later filing and query calls reuse it, so a true return may
            // carry their text.
            Errore = "";
            try
            {
                //Accesso al Business File
                if (!InitFunzioniGestione(utente, codDitta, out Errore))
                {
                    // Passes back the message produced by InitFunzioniGestione.
                    return false;
                }

                //Ho effettuato l'accesso al Business File
                Utility.ClsBusSalvataggio infoSalvataggio = new Utility.ClsBusSalvataggio();
                infoSalvataggio.UtenteBUS = UtenteBUS;
                infoSalvataggio.AziendaBus = AziendaBus;
                infoSalvataggio.DittaBUS = DittaBUS;
                infoSalvataggio.CodiceOggetto = "CRM_OFFERTE";
                infoSalvataggio.TipoOggetto = tipoOggetto;
                infoSalvataggio.Serie = serie;
                infoSalvataggio.Registro = "*";
                infoSalvataggio.Provenienza = enumTipoProvenienza.Sdk;

                // This sets process-wide static state before the offer key build and row query.
                GestoreFramework.ClsFramework.AziendaBusiness = AziendaBus;
                // Lead and client are 0 and bArticoli is false, so the header keys hold only the
                // testoff principal entry with its version.
                if (!CRM_Offerte_CreazioneChiaviSalvataggio(AziendaBus, DittaBUS, tipoOggetto, anno, serie, numeroOrdine, versione, 0, 0, false, ref infoSalvataggio))
                {
                    Errore = "Errore in fase di creazione delle informazioni di Salvataggio dell'offerta.";
                    return false;
                }

                ClsIntegrazioneSdk cls = new ClsIntegrazioneSdk();
                //Verifico se ci sono fascicolazioni automatiche attivabili:
                if (cls.SDKFascicolazioneAutomaticaPossibile(infoSalvataggio, out Errore))
                {
                    // The filing result is not checked; the row pass always follows.
                    cls.SDKFascicolazioneAutomatica(infoSalvataggio, null, null, false, out Errore);
                }

                GestoreFramework.ClsMovoff cls1 = new GestoreFramework.ClsMovoff();
                DataTable dt = null;
                // The rows are read for the specific versione, so rows of other revisions are not
                // filed.
                if (cls1.Offerta_Righe(DittaBUS, tipoOggetto, anno, serie, numeroOrdine, versione, out dt, out Errore))
                {
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // A new object per row keeps the header's CRM_OFFERTE keys and code
                            // out of each row's filing.
                            infoSalvataggio = new Utility.ClsBusSalvataggio();
                            infoSalvataggio.UtenteBUS = UtenteBUS;
                            infoSalvataggio.AziendaBus = AziendaBus;
                            infoSalvataggio.DittaBUS = DittaBUS;
                            // Rows use their own object code, CRM_OFFERTE_RIG, separate from the
                            // header's CRM_OFFERTE.
                            infoSalvataggio.CodiceOggetto = "CRM_OFFERTE_RIG";
                            infoSalvataggio.TipoOggetto = tipoOggetto;
                            infoSalvataggio.Serie = serie;
                            infoSalvataggio.Registro = "*";
                            infoSalvataggio.Provenienza = enumTipoProvenienza.Sdk;

                            int rig = 0;
                            // Rows without an integer mo_riga are skipped.
                            if (int.TryParse(dr["mo_riga"].ToString(), out rig))
                            {
                                // With bQualsiasiRevisione false, both mo_vers and td_vers are
                                // keyed. Each row therefore gets its movoff entry plus the testoff
                                // entry of this exact version.
                                if (CRM_OffertaRiga_CreazioneChiaviSalvataggio(AziendaBus, DittaBUS, tipoOggetto, anno, serie, numeroOrdine, versione, rig, 0, 0, 0, false, ref infoSalvataggio))
                                {
                                    //Verifico se ci sono fascicolazioni automatiche attivabili:
                                    if (cls.SDKFascicolazioneAutomaticaPossibile(infoSalvataggio, out Errore))
                                    {
                                        cls.SDKFascicolazioneAutomatica(infoSalvataggio, null, null, false, out Errore);
                                    }
                                }
                            }
                        }
                    }
                }
                // True reflects only login and header key success, not the filing outcomes.
                return true;
            }
            catch (Exception x)
            {
                Errore = "Attenzione non è stato possibile associare il file all'ordine. Err:" + x.Message;
                // This covers exceptions from the login, the key builders or Offerta_Righe; the
                // row key builder has no catch of its own.
                return false;
            }
        }

        /// <summary>
        /// Returns true only when percorso, once fully resolved, lies under cartellaBase. An empty
        /// or null base means the current directory. The comparison ignores case, so "C:\Tmp\a.pdf"
        /// passes for base "c:\tmp".
        /// </summary>
        private static bool PercorsoInCartella(string cartellaBase, string percorso)
        {
            string baseCompleta = string.IsNullOrEmpty(cartellaBase) ? Directory.GetCurrentDirectory() : Path.GetFullPath(cartellaBase);
            // Ending the base with exactly one separator stops sibling folders from matching. For
            // example, with base "C:\tmp", the path "C:\tmp2\x.pdf" does not start with "C:\tmp\"
            // and is refused.
            baseCompleta = baseCompleta.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath collapses "." and "..". For example, "C:\tmp\..\win\x" becomes
            // "C:\win\x" and then fails the prefix test.
            string percorsoCompleto = Path.GetFullPath(percorso);
            // A path equal to the base folder itself lacks the trailing separator and returns
            // false, so a file name is required.
            return percorsoCompleto.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Builds the offer header keys. testoff is the principal entry, keyed with version, then
        /// leads, anagra and optionally the offer's distinct articles. Callers choose which related
        /// entries to include through the codes and the bArticoli flag.
        /// </summary>
        private bool CRM_Offerte_CreazioneChiaviSalvataggio(string codAzienda, string codditt, string tipork, int anno, string serie, int numero, int versione, 
            int codLead, int contoCliForn, bool bArticoli, ref Utility.ClsBusSalvataggio informazioniSalvataggio)
        {
            try
            {
                //Indico cmq la rel.Testata principale
                ClsInfoSalvataggio inf = new ClsInfoSalvataggio();
                informazioniSalvataggio.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();

                // indico i dati di informazione su "TestOff"
                inf = new ClsInfoSalvataggio();
                inf.bPrincipale = true;
                inf.TabellaGestionale = "testoff";
                inf.ListCampiValore = new Dictionary<string, string>();
                inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                inf.ListCampiValore.Add("codditt", codditt);
                inf.ListCampiValore.Add("td_tipork", tipork);
                inf.ListCampiValore.Add("td_anno", anno.ToString());
                inf.ListCampiValore.Add("td_serie", serie);
                inf.ListCampiValore.Add("td_numord", numero.ToString());
                // Adding td_vers ties the file to this one revision of the offer.
                inf.ListCampiValore.Add("td_vers", versione.ToString());
                informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);

                //Ora considero le tabelle legate al CRM Offerte: Lead - Cliente/Fornitore - Articoli
                if (codLead > 0)
                {
                    // The lead is keyed only for codLead > 0; 0 is the value used to mean "none".
                    inf = new ClsInfoSalvataggio();
                    inf.bPrincipale = false;
                    inf.ForzaRicerca = false;
                    inf.TabellaGestionale = "leads";
                    inf.ListCampiValore = new Dictionary<string, string>();
                    inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                    inf.ListCampiValore.Add("codditt", codditt);
                    inf.ListCampiValore.Add("le_codlead", codLead.ToString());
                    informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                }

                if (contoCliForn > 0)
                {
                    // The client/supplier code comes from the caller here, not from a lookup as in
                    // the order builders.
                    inf = new ClsInfoSalvataggio();
                    inf.bPrincipale = false;
                    inf.ForzaRicerca = false;
                    inf.TabellaGestionale = "anagra";
                    inf.ListCampiValore = new Dictionary<string, string>();
                    inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                    inf.ListCampiValore.Add("codditt", codditt);
                    inf.ListCampiValore.Add("an_conto", contoCliForn.ToString());
                    informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                }

                // Only the AddFile path sets this. The fascicolazione path leaves articles out of
                // the header keys.
                if(bArticoli)
                {
                    //Ricerco gli articoli:
                    string strErrore = "";
                    DataTable dt = null;
                    GestoreFramework.ClsMovoff cls1 = new GestoreFramework.ClsMovoff();
                    // A failed or empty article query only leaves out the artico entries; it does
                    // not fail the build.
                    if (cls1.Offerte_DistinctArticoli(codditt, tipork, anno, serie, numero, versione, out dt, out strErrore))
                    {
                        if (dt != null)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                inf = new ClsInfoSalvataggio();
                                inf.bPrincipale = false;
                                inf.ForzaRicerca = false;
                                inf.TabellaGestionale = "artico";
                                inf.ListCampiValore = new Dictionary<string, string>();
                                inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                                inf.ListCampiValore.Add("codditt", codditt);
                                inf.ListCampiValore.Add("ar_codart", dr["ec_codart"].ToString());
                                informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // False means an exception was thrown while building. The partial list is left on
                // the object.
                return false;
            }
        }

        /// <summary>
        /// Builds the keys for one offer row: movoff as principal plus the testoff header, then
        /// optional client/supplier and article. It has no try/catch, so any exception propagates
        /// to the caller's handler.
        /// </summary>
        private bool CRM_OffertaRiga_CreazioneChiaviSalvataggio(string codAzienda, string codditt, string tipork, int anno, string serie, int numero,
                                                                int versione, int riga, int codLead, int contoCliForn, int codArticolo, bool bQualsiasiRevisione, ref Utility.ClsBusSalvataggio informazioniSalvataggio)
        {
            ClsInfoSalvataggio inf = new ClsInfoSalvataggio();
            // The list is replaced here as in the other builders.
            informazioniSalvataggio.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();

            // indico i dati di informazione su "MovOff"
            inf = new ClsInfoSalvataggio();
            inf.bPrincipale = true;
            inf.TabellaGestionale = "movoff";
            inf.ListCampiValore = new Dictionary<string, string>();
            inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
            inf.ListCampiValore.Add("codditt", codditt);
            inf.ListCampiValore.Add("mo_tipork", tipork);
            inf.ListCampiValore.Add("mo_anno", anno.ToString());
            inf.ListCampiValore.Add("mo_serie", serie);
            inf.ListCampiValore.Add("mo_numord", numero.ToString());
            // When bQualsiasiRevisione is true, the version key is left out of both this entry and
            // the header entry, so matching spans every revision of the offer.
            if (!bQualsiasiRevisione) inf.ListCampiValore.Add("mo_vers", versione.ToString());
            inf.ListCampiValore.Add("mo_riga", riga.ToString());
            informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);

            //'associo anche la testata dell'offerta
            inf = new ClsInfoSalvataggio();
            // The offer header is attached as a non-principal entry, so files on a row are also
            // related to its offer.
            inf.bPrincipale = false;
            inf.TabellaGestionale = "testoff";
            inf.ListCampiValore = new Dictionary<string, string>();
            inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
            inf.ListCampiValore.Add("codditt", codditt);
            inf.ListCampiValore.Add("td_tipork", tipork);
            inf.ListCampiValore.Add("td_anno", anno.ToString());
            inf.ListCampiValore.Add("td_serie", serie);
            inf.ListCampiValore.Add("td_numord", numero.ToString());
            if (!bQualsiasiRevisione) inf.ListCampiValore.Add("td_vers", versione.ToString());
            informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);

            //Ora considero le tabelle legate al CRM Offerte: Cliente/Fornitore - Articoli
            if (contoCliForn > 0)
            {
                // Only a caller-supplied code greater than 0 adds the anagra entry. The shown
                // caller passes 0.
                inf = new ClsInfoSalvataggio();
                inf.bPrincipale = false;
                inf.ForzaRicerca = false;
                inf.TabellaGestionale = "anagra";
                inf.ListCampiValore = new Dictionary<string, string>();
                inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                inf.ListCampiValore.Add("codditt", codditt);
                inf.ListCampiValore.Add("an_conto", contoCliForn.ToString());
                informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
            }

            if (codArticolo > 0)
            {
                // This is added only for codArticolo > 0, and the code is stored as its decimal
                // string.
                inf = new ClsInfoSalvataggio();
                inf.bPrincipale = false;
                inf.ForzaRicerca = false;
                inf.TabellaGestionale = "artico";
                inf.ListCampiValore = new Dictionary<string, string>();
                inf.ListCampiValore.Add("AziendaBusiness", codAzienda);
                inf.ListCampiValore.Add("codditt", codditt);
                inf.ListCampiValore.Add("ar_codart", codArticolo.ToString());
                informazioniSalvataggio.ListaInfoSalvataggio.Add(inf);
            }
            // This always returns true; a failure can only show up as an exception.
            return true;
        }


        #region Gestione fascicolazione x Bilanci
        /// <summary>
        /// Delegates to the framework's update index lookup; the errors go into strErrori by ref.
        /// </summary>
        public int getIndiceAggiornamentoXm(ref string strErrori)
        { 
            return GestoreFramework.ClsBusConnessioni.GetIndexFileAggiornamentoBusiness(ref strErrori);
        }
        #endregion


        #region Gestione delle fatt. elettroniche
        /// <summary>
        /// Metodo che permette di leggere lo stato di una fatt. elettronica
        /// </summary>
        /// <param name="idConsolle"></param>
        /// <param name="codstato"></param>
        /// <param name="descrizionestato"></param>
        /// <param name="bRecodTrovato"></param>
        /// <param name="strErrori"></param>
        /// <returns></returns>
        public bool GetStatoDocumento(int idConsolle, ref string codstato, ref string descrizionestato, ref bool bRecodTrovato, ref string strErrori)
        {
            try
            {
                // The outputs are reset first, so after a not-found or failed lookup they hold "",
                // "" and false rather than the caller's old values.
                codstato = "";
                descrizionestato = "";
                bRecodTrovato = false;

                GestoreFramework.ClsFE_Consolle cls = new GestoreFramework.ClsFE_Consolle();
                // The instance lookup returns null when no row has this id, which is what the
                // check below relies on.
                cls = cls.GetByPk(idConsolle);

                if (cls != null)
                {
                    bRecodTrovato = true;
                    // codstato can be null if the record has no state code. In that case the
                    // description lookup is skipped.
                    codstato = cls.StatoCodice;

                    if (cls.StatoCodice != null)
                    {
                        // If the state code has no row in the states table, descrizionestato stays
                        // "".
                        GestoreFramework.ClsFE_Stati cls1 = GestoreFramework.ClsFE_Stati.GetByPk(codstato);
                        if (cls1 != null)
                        {
                            descrizionestato = cls1.descr;
                        }
                    }
                }

                // True means only that the lookup ran. bRecodTrovato tells the caller whether the
                // invoice exists.
                return true;
            }
            catch (Exception x)
            {
                strErrori = x.Message;
                return false;
            }

        }

        /// <summary>
        /// Verifica se la fatt. elettronica è cancellabile
        /// </summary>
        /// <param name="aziendaBus"></param>
        /// <param name="dittaBus"></param>
        /// <param name="operatoreBus"></param>
        /// <param name="idConsolle"></param>
        /// <returns></returns>
        public bool IsFatturaElettronicaCancellabile(string aziendaBus, string dittaBus, string operatoreBus, int idConsolle, ref string strErrori)
        {
            // The order is fixed: resolve the Business File user and company first, then log in
            // and check the module, and only then query the invoice.
            try
            {
                // These two values are filled by GetDatiBF and passed on to the login check.
                string utenteFe = null;
                string dittaFe = null;

                //Ottengo le informazioni legate al BF selezionato e renderizzo il risultato
                if (!GetDatiBF(dittaBus, aziendaBus, operatoreBus, out utenteFe, out dittaFe, ref strErrori)) return false;

                //Ottengo le informazioni per effettuare il login sul business, ma SENZA visualizzare le form di Integrazione.
                if (!ChekLoginAndB06(ref strErrori, utenteFe, dittaFe)) return false;

                // The true flag is passed through to the framework check; its verdict is returned
                // as is.
                return GestoreFramework.ClsFE_Consolle.IsFatturaElettronicaCancellabile(idConsolle, true, ref strErrori);
            }
            catch (Exception x)
            {
                strErrori = x.Message;
                return false;
            }
        }

        /// <summary>
        /// Permette di cancellare della fatt. elettronica
        /// </summary>
        /// <param name="aziendaBus"></param>
        /// <param name="dittaBus"></param>
        /// <param name="operatoreBus"></param>
        /// <param name="idConsolle"></param>
        /// <param name="strErrori"></param>
        /// <returns></returns>
        public bool FatturaElettronicaCancella(string aziendaBus, string dittaBus, string operatoreBus, int idConsolle, ref string strErrori)
        {
            // This runs the same resolve-and-login sequence as the deletability check before
            // deleting anything.
            try
            {
                string utenteFe = null;
                string dittaFe = null;

                //Ottengo le informazioni legate al BF selezionato e renderizzo il risultato
                if (!GetDatiBF(dittaBus, aziendaBus, operatoreBus, out utenteFe, out dittaFe, ref strErrori)) return false;

                //Ottengo le informazioni per effettuare il login sul business, ma SENZA visualizzare le form di Integrazione.
                if (!ChekLoginAndB06(ref strErrori, utenteFe, dittaFe)) return false;

                //Richiamo il metodo di cancellazione dalla tabella
                GestoreFramework.ClsFE_Consolle cls = new GestoreFramework.ClsFE_Consolle();
                // The record is loaded first so that a missing id gets a specific error instead of
                // a failed delete.
                cls = cls.GetByPk(idConsolle);
                if (cls == null)
                {
                    // The error text is built from the ErrCodiceFattElettrNonPresente template
                    // with the id as its only argument.
                    strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ErrCodiceFattElettrNonPresente, new string[] { idConsolle.ToString() });
                    return false;
                }

                // Delete's own result and message are returned directly. Whether the invoice is
                // deletable is not checked here.
                return cls.Delete(ref strErrori);

            }
            catch (Exception x)
            {
                strErrori = x.Message;
                return false;
            }
        }

        /// <summary>
        /// Verifica se l'utente della fatt. elettronica è loggato e nel caso lo logga e verifica se il modulo della
        /// fatt. elettronica è consentito a quel comp.
        /// </summary>        
        /// <param name="strErrori"></param>
        /// <param name="dittaBf"></param>
        /// <param name="utenteBf"></param>
        /// <returns></returns>
        private bool ChekLoginAndB06(ref string strErrori, string dittaBf, string utenteBf)
        {
            //Effettuo il login
            string strErrore = "";
            // Logs in without showing forms, then checks the electronic-invoice module. Either
            // failure returns false with a fixed error built from the values passed in.
            bool bNoPermessi = false;
            // The login's own message in strErrore is not passed on; the caller only sees the
            // fixed text below.
            bool bLogged = LoginBusinessFile(dittaBf, utenteBf, "", false, ref bNoPermessi, ref strErrore);
            if (!bLogged)
            {
                // The template receives utenteBf and then dittaBf as its arguments.
                strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ErrUtenteDittaNonValidiFE, new string[] { utenteBf, dittaBf });
                return false;
            }

            //Verifico se il modulo della fatt. elettronica è consentito per questo comp.
            GestoreFramework.ClsSecurity cls = new GestoreFramework.ClsSecurity(null);
            // The module check runs only after a successful login, on a security object created
            // with a null argument.
            if (!cls.IsComputerAbilitatoModulo(ClsStrutture.enumModuli.BF06_FATTURA_ELETTRONICA))
            {
                strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ErrComputerNonAbilitatoFE, new string[] { });
                return false;
            }

            // True means the login succeeded and this computer is enabled for
            // BF06_FATTURA_ELETTRONICA.
            return true;
        }

        /// <summary>
        /// Metodo del CLIVENSDK per poter generare una fatt. elettronica
        /// </summary>
        /// <param name="aziendaBus"></param>
        /// <param name="dittaBus"></param>
        /// <param name="operatoreBus"></param>
        /// <param name="dati"></param>
        /// <param name="infoSalvataggio"></param>
        /// <param name="idConsolle"></param>
        /// <returns></returns>
        public bool GenerazioneFatturaElettronica(string aziendaBus, string dittaBus, string operatoreBus, FattElettrScambio.FatturaElettronicaType dati, ClsBusSalvataggio infoSalvataggio, ref int idConsolle, ref string strErrori)
        {
            // This overload has no tag map, so it forwards null and bFromXml false.
            return GenerazioneFatturaElettronica(aziendaBus, dittaBus, operatoreBus, dati, null,
                                                 infoSalvataggio, false, ref idConsolle, ref strErrori);
        }


        /// <param name="aziendaBus"></param>
        /// <param name="dittaBus"></param>
        /// <param name="operatoreBus"></param>
        /// <param name="dati"></param>
        /// <param name="elencoTagValoriAssociazione"></param>
        /// <param name="infoSalvataggio"></param>
        /// <returns></returns>
        public bool GenerazioneFatturaElettronica(string aziendaBus, string dittaBus, string operatoreBus,
                                                  FattElettrScambio.FatturaElettronicaType dati, Dictionary<string, string> elencoTagValoriAssociazione,
                                                  ClsBusSalvataggio infoSalvataggio, ref int idConsolle, ref string strErrori)
        {

            // This overload forwards the tag map with bFromXml true. The overloads differ only in
            // this flag and in the tag map.
            return GenerazioneFatturaElettronica(aziendaBus, dittaBus, operatoreBus, dati, elencoTagValoriAssociazione,
                                                 infoSalvataggio, true, ref idConsolle, ref strErrori);
        }


        /// <summary>
        /// Metodo privato che pemersse la generazione della FattElettr
        /// </summary>
        /// <param name="aziendaBus"></param>
        /// <param name="dittaBus"></param>
        /// <param name="operatoreBus"></param>
        /// <param name="dati"></param>
        /// <param name="idConsolle"></param>
        /// <param name="strErrori"></param>
        /// <returns></returns>
        private bool GenerazioneFatturaElettronica(string aziendaBus, string dittaBus, string operatoreBus,
                                                  FattElettrScambio.FatturaElettronicaType dati, Dictionary<string, string> elencoTagValoriAssociazione,
                                                   ClsBusSalvataggio infoSalvataggio,
                                                   bool bFromXml, ref int idConsolle, ref string strErrori)
        {
            // This catch turns exceptions from GetDatiBF or the generation call into false with
            // the message.
            try
            {
                string utenteFe = null;
                string dittaFe = null;
                // The generation call fills strXmlBase64, but it stays local and is not returned
                // to the caller.
                string strXmlBase64 = null;
                string moduloFe = null;

                //Ottengo le informazioni legate al BF selezionato e renderizzo il risultato
                if (!GetDatiBF(dittaBus, aziendaBus, operatoreBus, true, out utenteFe, out dittaFe, out moduloFe, ref strErrori)) return false;

                // This forwards the module, user and company that GetDatiBF resolved, with an
                // explicit false flag. idConsolle comes back by ref.
                return GenerazioneFatturaElettronica(moduloFe, utenteFe, dittaFe, dati, false,
                                                     elencoTagValoriAssociazione, infoSalvataggio, bFromXml,
                                                     ref strXmlBase64, ref idConsolle, ref strErrori);
            }
            catch (Exception x)
            {
                strErrori = x.Message;
                return false;
            }
        }

        /// <summary>
        /// Simulazione generazione fatt. elettronica
        /// </summary>
        /// <param name="aziendaBus"></param>
        /// <param name="dittaBus"></param>
        /// <param name="operatoreBus"></param>
        /// <param name="dati"></param>
        /// <param name="strPathXmlFinale"></param>
        /// <param name="strErrori"></param>
        /// <returns></returns>
        public bool SimulazioneGenerazioneFatturaElettronica(string aziendaBus, string dittaBus, string operatoreBus, FattElettrScambio.FatturaElettronicaType dati
                                                            , ref string strPathXmlFinale, ref string strErrori)
        {
            // This forwards with the flag set to true; strPathXmlFinale is filled by the called
            // overload.
            return SimulazioneGenerazioneFatturaElettronica(aziendaBus, dittaBus, operatoreBus, dati, true,
                                                             ref strPathXmlFinale, ref strErrori);
        }
        #endregion
    }
}
