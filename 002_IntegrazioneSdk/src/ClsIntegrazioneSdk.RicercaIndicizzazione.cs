/*
 * Exposes SDK entry points that search, index, archive and re-map documents for a business object
 * passed in as a ClsBusSalvataggio. Most methods follow the same pipeline. They log in with the
 * bus's user, company and firm, or go through IndicizzazioneBase, then build a working bus with
 * SetBusSalvataggio and run ControllaMappatura on it. They copy Serie and Registro back and then
 * ask the bus either for matching documents or for the categories it may be archived into. Results
 * either drive the shared viewer form frmVisualizzatoreIntBusiness, whose current mode is kept in
 * sTipoVisualizzatoreIntBusiness ("R" after a search, "I" after indexing), or are loaded through
 * ClsDocumento, updated from the mapping and saved. Several save paths switch the global
 * ClsGestioneMessaggi mode to NoMessage and restore it afterwards, so messages raised while saving
 * can be gathered into the returned error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GestoreFiles;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using UtilityInterfaccia;

namespace IntegrazioneSdk
{
    public partial class ClsIntegrazioneSdk
    {
        /// <summary>
        /// Ricerca i documenti / l'oggetto passato nelle categorie attive dell'utente.
        /// </summary>
        /// <param name="busSalvataggioSDK"></param>
        /// <param name="MsgError"></param>
        /// <returns></returns>
        #region SDKRicerca
       
        public bool SDKRicerca(ClsBusSalvataggio busSalvataggioSDK, out string MsgError)
        {

            // bRet starts true and is set to false only on the no-results and login-failure paths;
            // a failed mapping check, a successful search and any exception return directly
            // instead.
            bool bRet = true;
            MsgError = string.Empty;
            try
            {
                string Utente = busSalvataggioSDK.UtenteBUS;
                string Ditta = busSalvataggioSDK.DittaBUS;
                // The document is created before login so it can carry the working bus through the
                // mapping check; its BusSalvataggio is assigned only after SetBusSalvataggio.
                ClsDocumento doc = new ClsDocumento(this);
                // If Login fails, the method ends with false and an empty MsgError.
                if (Login(Utente, busSalvataggioSDK.AziendaBus, Ditta))
                {
                    // Preparazione per la ricerca
                    ClsInfoBus newBusSalvataggio = SetBusSalvataggio(busSalvataggioSDK);
                    // The unforced mapping check below runs on this bus and fills MsgError when it
                    // fails.
                    doc.BusSalvataggio = newBusSalvataggio;
                    //GESTIONE MAPPATURA + CALCOLO

                    bRet = doc.ControllaMappatura(doc.BusSalvataggio, false,out MsgError);

                    if (bRet)
                    {
                        ((ClsBusSalvataggio)newBusSalvataggio).Serie = ((ClsBusSalvataggio)doc.BusSalvataggio).Serie;
                        ((ClsBusSalvataggio)newBusSalvataggio).Registro = ((ClsBusSalvataggio)doc.BusSalvataggio).Registro;
                        // Serie and Registro resolved by the mapping check are copied onto the
                        // working bus, which is then reattached so the search below uses them.
                        doc.BusSalvataggio = newBusSalvataggio;
                        // Unforced search first. Keys are the category codes and values the
                        // document ids, in the same shape the other methods pass to
                        // GetDocumentoById.
                        Dictionary<int, List<int>> listaRicercaDocumenti = doc.BusSalvataggio.GetRicercaDocumenti(false);

                        if (listaRicercaDocumenti == null)
                        {
                            // A null result becomes an empty dictionary so that the merge below
                            // can add to it and the Count test can run.
                            listaRicercaDocumenti = new Dictionary<int, List<int>>();
                        }

                        // Aggiunta elementi di ricerca
                        foreach (ClsInfoSalvataggio infoSalvataggio in ((ClsBusSalvataggio)newBusSalvataggio).ListaInfoSalvataggio)
                        {
                            // Each info entry flagged ForzaRicerca triggers its own forced search
                            // with that entry as the only principal one; entries without the flag
                            // add nothing.
                            if  (infoSalvataggio.ForzaRicerca)
                            {
                                // Every principal flag is cleared first, so the forced search sees
                                // exactly one principal entry; the last forced entry stays
                                // principal after the loop ends.
                                foreach (ClsInfoSalvataggio busSalva in ((ClsBusSalvataggio)newBusSalvataggio).ListaInfoSalvataggio)
                                {
                                    busSalva.bPrincipale = false;
                                }

                                infoSalvataggio.bPrincipale = true;

                                doc.BusSalvataggio = newBusSalvataggio;
                                // A null forced result is skipped; otherwise its entries are
                                // merged into the unforced result.
                                Dictionary<int, List<int>> listaRicercaDocumentiForzata = doc.BusSalvataggio.GetRicercaDocumenti(true);
                                if (listaRicercaDocumentiForzata != null)
                                {
                                    foreach (KeyValuePair<int, List<int>> itemRicercaForzata in listaRicercaDocumentiForzata)
                                    {
                                        bool bPresente = false;
                                        // Linear scan over the keys already present; when one
                                        // matches, the forced ids are appended to that key's list.
                                        foreach (KeyValuePair<int, List<int>> itemRicerca in listaRicercaDocumenti)
                                        {
                                            if (itemRicerca.Key == itemRicercaForzata.Key)
                                            {
                                                bPresente = true;

                                                for (int i = 0; i < itemRicercaForzata.Value.Count; i++)
                                                {
                                                    // Ids already present are not added twice. Example:
                                                    // unforced {5: [1, 2]} merged with forced {5: [2,
                                                    // 3], 7: [4]} gives {5: [1, 2, 3], 7: [4]}.
                                                    if (!itemRicerca.Value.Contains(itemRicercaForzata.Value[i]))
                                                    {
                                                        itemRicerca.Value.Add(itemRicercaForzata.Value[i]);
                                                    }
                                                }

                                            }
                                        }

                                        if (!bPresente)
                                        {
                                            // A new key takes the forced list object itself, so a
                                            // later forced search returning the same key appends
                                            // into that same list.
                                            listaRicercaDocumenti.Add(itemRicercaForzata.Key, itemRicercaForzata.Value);
                                        }

                                    }
                                }

                            }
                        }


                        // Only a non-empty merged result shows the viewer; an empty one ends with
                        // the no-documents error.
                        if (listaRicercaDocumenti.Count > 0)
                        {
                            // A viewer still open in another mode, such as "I" from
                            // SDKIndicizzazione, is closed and dropped so that it is rebuilt in
                            // search mode.
                            if (sTipoVisualizzatoreIntBusiness != "R")
                            {
                                if (frmVisualizzatoreIntBusiness != null)
                                {
                                    frmVisualizzatoreIntBusiness.Close();
                                    frmVisualizzatoreIntBusiness = null;
                                }
                            }

                            // With no viewer, a new one is built on the merged result, centred,
                            // hooked to the shared close handler and shown without blocking.
                            if (frmVisualizzatoreIntBusiness == null)
                            {
                                sTipoVisualizzatoreIntBusiness = "R";
                                frmVisualizzatoreIntBusiness = new TelerikWinFormGriglie.frm_Visualizzatore(listaRicercaDocumenti, true);
                                frmVisualizzatoreIntBusiness.StartPosition = FormStartPosition.CenterScreen;
                                frmVisualizzatoreIntBusiness.currentFormClose += new EventHandler(frmVisualizzatoreIntBusiness_currentFormClose); 
                                frmVisualizzatoreIntBusiness.Show();
                            }
                            else
                            {
                                // An existing search viewer is reused and loaded with the new
                                // result instead of opening a second window.
                                frmVisualizzatoreIntBusiness.SettaParametriVisualizzatoreRicerca(listaRicercaDocumenti, true, true);
                            }

                            // The window is restored, focused and refreshed, and DoEvents pumps
                            // pending messages so it paints before control returns to the caller.
                            frmVisualizzatoreIntBusiness.WindowState = FormWindowState.Normal;
                            frmVisualizzatoreIntBusiness.Focus();
                            frmVisualizzatoreIntBusiness.Refresh();
                            System.Windows.Forms.Application.DoEvents();
                            // Debug.Print is compiled only into debug builds; the "hh" format is a
                            // 12-hour clock.
                            System.Diagnostics.Debug.Print("SDKRicerca  fine   Time :" + DateTime.Now.ToString("hh:mm:ss:ffff"));
                            return true;

                        }
                        else
                        {
                            bRet = false;
                            // Reached when neither the unforced nor any forced search found a
                            // document.
                            MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_NESSUN_DOCUMENTO_RICERCATO);
                        }
                    }
                    else
                    {
                        // A failed mapping check returns false with the MsgError that
                        // ControllaMappatura produced.
                        return false;

                    }
                }
                else
                {
                    // Login failed: false with an empty MsgError.
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported through its Message only.
                MsgError = ex.Message;
                return false;
            }
            return bRet;
        }

        #endregion

        /// <summary>
        /// Aggiorna i dati degli atributi su tutti i documenti per cui il business object ha mappatura.
        /// </summary>
        /// <param name="busSalvataggioSDK"></param>
        /// <param name="MsgError"></param>
        /// <returns></returns>
        #region SDKAggiornaDati
        public bool SDKAggiornaDati(ClsBusSalvataggio busSalvataggioSDK, out string MsgError)
        {
            // The message mode is saved and set to NoMessage so that messages raised while
            // saving are collected, not shown. Every exit path below restores it and clears the
            // list, so any new return must do the same.
            ClsStrutture.enumMessaggeType TipoMessaggioAlias = ClsGestioneMessaggi.TipoMessaggio;

            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();

            bool bRet = true;
            MsgError = string.Empty;
            string Utente = busSalvataggioSDK.UtenteBUS;
            string Ditta = busSalvataggioSDK.DittaBUS;
            ClsDocumento doc = new ClsDocumento(this);
            if (Login(Utente, busSalvataggioSDK.AziendaBus, Ditta))
            {
                // Preparazione per la ricerca
                ClsInfoBus newBusSalvataggio = SetBusSalvataggio(busSalvataggioSDK);
                // Holds the same bus object, so every document processed below is given this one
                // instance rather than its own copy.
                ClsInfoBus newBusSalvataggioOrdinato = newBusSalvataggio;
                doc.BusSalvataggio = newBusSalvataggio;
                //GESTIONE MAPPATURA + CALCOLO
                bRet = doc.ControllaMappatura(doc.BusSalvataggio, false, false, out MsgError);
                // This overload of ControllaMappatura takes one more flag than the one used in
                // SDKRicerca.
                if (bRet)
                {
                    ((ClsBusSalvataggio)newBusSalvataggio).Serie = ((ClsBusSalvataggio)doc.BusSalvataggio).Serie;
                    ((ClsBusSalvataggio)newBusSalvataggio).Registro = ((ClsBusSalvataggio)doc.BusSalvataggio).Registro;
                    doc.BusSalvataggio = newBusSalvataggio;
                    ((ClsBusSalvataggio)doc.BusSalvataggio).ListaInfoSalvataggio = InserisciCampiDaPrincipale(((ClsBusSalvataggio)newBusSalvataggio).ListaInfoSalvataggio);
                    // Forced search over all matching documents; each document found gets the
                    // caller's bus data and its attributes from the mapping, then is saved.
                    Dictionary<int, List<int>> listaRicercaDocumenti = doc.BusSalvataggio.GetRicercaDocumenti(true);
                    if (listaRicercaDocumenti == null) listaRicercaDocumenti = new Dictionary<int, List<int>>();

                    // As in SDKRicerca, a null result is replaced with an empty dictionary before the loop.
                    foreach (KeyValuePair<int, List<int>> item in listaRicercaDocumenti)
                    {
                        foreach (int itemValue in item.Value)
                        {
                            // Every document found receives the same bus instance. Its Provenienza
                            // is overwritten with each document's own value just before
                            // assignment, so each save sees that document's provenance.
                            ClsInfoBus busProvenienza = newBusSalvataggioOrdinato;
                            ClsDocumento docu = ClsDocumento.GetDocumentoById(item.Key, itemValue);
                            // Documents whose version is not active are skipped without any error.
                            if (docu.VersioneAttiva)
                            {
                                ((ClsBusSalvataggio)busProvenienza).Provenienza = ((ClsBusSalvataggio)docu.BusSalvataggio).Provenienza;
                                docu.BusSalvataggio = busProvenienza;
                                // The first failed mapping or save stops the loop; documents saved
                                // before it stay updated.
                                if (!docu.AggiornaAtributiDaMappatura(out MsgError) || !docu.SalvaDocumento())
                                {
                                    // On a failed mapping or save, MsgError keeps whatever
                                    // AggiornaAtributiDaMappatura set; a failed SalvaDocumento
                                    // leaves it as it was.
                                    ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                                    ClsGestioneMessaggi.TipoMessaggio = TipoMessaggioAlias;
                                    return false;
                                }
                            }
                        }
                    }
                    // Success, including the case where the search found nothing to update.
                    ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                    ClsGestioneMessaggi.TipoMessaggio = TipoMessaggioAlias;
                    return true;
                    //fine gestione mappatura + calcolo
                }
                else
                {
                    ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                    ClsGestioneMessaggi.TipoMessaggio = TipoMessaggioAlias;
                    return false;
                }

            }
            else
            {
                // Login failure restores the message state and returns false with an empty
                // MsgError.
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                ClsGestioneMessaggi.TipoMessaggio = TipoMessaggioAlias;
                bRet = false;
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                ClsGestioneMessaggi.TipoMessaggio = TipoMessaggioAlias;
                return bRet;

            }


        }
        #endregion

        #region SDKArchiviaDocumentoInCategoria

        /// <summary>
        /// Archivia un documento nella categoria selezionata indicando ogni singolo valore
        /// </summary>
        /// <param name="codCagoria">codice categoria</param>
        /// <param name="elencoAtributi">Chiave: campo o IdMittente;  Valore: valore del campo per il documento</param>
        /// <param name="PathFile">Percorso del file completo</param>
        /// <returns></returns>
        public bool SDKArchiviaDocumentoInCategoria(int codCagoria, Dictionary<string, object> elencoAtributi, string PathFile, bool MantieniFile, out int idDoc, out string MsgError)
        {
            // idDoc stays -1 unless the save succeeds.
            idDoc = -1;
            MsgError = string.Empty;
            try
            {
                // Document id 0 is passed, as in the other archiving paths, to obtain a document
                // of the category that is then filled in and saved.
                ClsDocumento doc = ClsDocumento.GetDocumentoById(codCagoria, 0);
                doc.MantieniFileOriginale = MantieniFile;

                // Keys are matched against body field names with a case-sensitive comparison. Keys
                // with no matching field are ignored, and a field name that appears more than once
                // is set each time.
                foreach (KeyValuePair<string, object> item in elencoAtributi)
                {
                    for (int i = 0; i < doc.ValoriCorpo.Count; i++)
                    {
                        if (item.Key == doc.ValoriCorpo[i].CorpoCat.Nome)
                        {
                            // A null value throws on ToString; the catch below turns that into
                            // false with the exception message.
                            doc.ValoriCorpo[i].Valore = item.Value.ToString();
                        }
                    }
                }

                // The file content, both paths and the file name taken from the path are set
                // before saving.
                doc.LoadStreamFromfile(PathFile);
                doc.PathCompletoFile = PathFile;
                doc.PathCompletoFileDowload = PathFile;
                string sNomeFile = ClsGestoreFiles.GetNomeFilesFromPath(PathFile);
                doc.SetNomeFile(sNomeFile);

                // A failed save returns false with an empty MsgError and idDoc still -1.
                if (!doc.SalvaDocumento()) return false;
                // IdDocumento is read only after a successful save.
                idDoc = doc.IdDocumento.Value;
                return true;
            }
            catch (Exception ex)
            {
                MsgError = ex.Message;
                return false;
            }
        }


        #endregion

        #region SDKArchiviazioneDifferita

        /// <summary>
        /// Same as the full overload with bAppend false, so the stored document's bus is replaced
        /// entirely.
        /// </summary>
        public bool SDKArchiviazioneDifferita(ClsBusSalvataggio busSalvataggioSDK, int CodCategoria, int codDocumento, out string MsgError)
        {
            return SDKArchiviazioneDifferita(busSalvataggioSDK, CodCategoria, codDocumento, false, out MsgError);
        }

        public bool SDKArchiviazioneDifferita(ClsBusSalvataggio busSalvataggioSDK, int CodCategoria, int codDocumento,bool bAppend,out string MsgError)
        {
            // This instance is replaced by the document that IndicizzazioneBase returns through
            // its out parameter.
            ClsDocumento doc = new ClsDocumento(this);
            if (IndicizzazioneBase(busSalvataggioSDK, out doc, out MsgError))
            {
                string sCategoria = string.Empty;
                ClsDocumento docu = ClsDocumento.GetDocumentoById(CodCategoria, codDocumento);
                // Append mode applies only when the stored document already has info entries. It
                // adds only the caller's last entry and copies object code, firm, type and user;
                // otherwise the whole bus prepared by IndicizzazioneBase is used.
                if (bAppend && ((ClsBusSalvataggio)docu.BusSalvataggio).ListaInfoSalvataggio.Count > 0)
                {
                    ((ClsBusSalvataggio)docu.BusSalvataggio).ListaInfoSalvataggio.Add(busSalvataggioSDK.ListaInfoSalvataggio[busSalvataggioSDK.ListaInfoSalvataggio.Count - 1]);
                    ((ClsBusSalvataggio)docu.BusSalvataggio).CodiceOggetto = busSalvataggioSDK.CodiceOggetto;
                    ((ClsBusSalvataggio)docu.BusSalvataggio).DittaBUS = busSalvataggioSDK.DittaBUS;
                    ((ClsBusSalvataggio)docu.BusSalvataggio).TipoOggetto = busSalvataggioSDK.TipoOggetto;
                    ((ClsBusSalvataggio)docu.BusSalvataggio).UtenteBUS = busSalvataggioSDK.UtenteBUS;
                }
                else
                {
                    docu.BusSalvataggio = doc.BusSalvataggio;
                }

                // The out text of AggiornaAtributiDaMappatura goes to sCategoria, so on failure
                // MsgError keeps the value that IndicizzazioneBase set.
                if (!docu.AggiornaAtributiDaMappatura(out sCategoria)) return false;
                if (!docu.SalvaDocumento()) return false;
                return true;
                
            }
            else
            {
                // IndicizzazioneBase failed; its MsgError is returned as is.
                return false;
            }
        }

        #endregion


        #region SDKIndicizzazione Automatica

        public bool SDKIndicizzazioneAutomatica(ClsBusSalvataggio busSalvataggioSDK, string PathFile, bool bArchiviazioneMassiva, out string MsgError)
        {
            // Category 0 means the first category the bus allows, as the full overload handles it.
            return SDKIndicizzazioneAutomatica(busSalvataggioSDK, PathFile, bArchiviazioneMassiva, 0, out MsgError);
        }

        public bool SDKIndicizzazioneAutomatica(ClsBusSalvataggio busSalvataggioSDK, string PathFile, bool bArchiviazioneMassiva, int codiceCategoria, out string MsgError)
        {
            int idDocumentoOut = -1;
            // Discards the new document id for callers that do not need it.
            return SDKIndicizzazioneAutomatica(busSalvataggioSDK, PathFile, bArchiviazioneMassiva, codiceCategoria, out idDocumentoOut, out MsgError);
        }

        public bool SDKIndicizzazioneAutomatica(ClsBusSalvataggio busSalvataggioSDK, string PathFile, bool bArchiviazioneMassiva, int codiceCategoria, out int idDocumentoRet, out string MsgError)
        {
            // idDocumentoRet stays -1 on every failure path.
            idDocumentoRet = -1;
            try
            {
                ClsDocumento doc = new ClsDocumento(this);
                // The extra flags are passed on to IndicizzazioneBase, one of them being the
                // bulk-archiving flag.
                if (IndicizzazioneBase(busSalvataggioSDK, true, bArchiviazioneMassiva, out doc, out MsgError))
                {
                    string sCategoria = string.Empty;
                    string sFile = string.Empty;
                    bool bIsMail = false;
                    bool bIsMailCertificata = false;

                    // The provenance picks at most one of the two mail flags that
                    // GetCategorieArchiviazione uses to select categories.
                    if (busSalvataggioSDK.Provenienza == enumTipoProvenienza.Mail)
                        bIsMail = true;
                    else if (busSalvataggioSDK.Provenienza == enumTipoProvenienza.MailCertificata)
                        bIsMailCertificata = true;


                    // Categories this bus may be archived into; sCategoria and sFile are filled as
                    // out values and not used afterwards.
                    List<int> listaCategorie = doc.BusSalvataggio.GetCategorieArchiviazione(out sCategoria, out sFile, bIsMail, bIsMailCertificata, false, bArchiviazioneMassiva);

                    // An empty list falls through to the final return false with the MsgError from
                    // IndicizzazioneBase.
                    if (listaCategorie.Count > 0)
                    {
                        string sAtributiDefinitiviRet = string.Empty;
                        ClsDocumento documento = null;

                        // Category 0 takes the first allowed category; any other code must be in
                        // the list. Example: allowed [12, 40] with 40 archives into 40, while 7
                        // fails with the no-rights error naming category 7.
                        if (codiceCategoria == 0) documento = ClsDocumento.GetDocumentoById(listaCategorie[0], 0);

                        else
                        {
                            if (listaCategorie.Contains(codiceCategoria)) documento = ClsDocumento.GetDocumentoById(codiceCategoria, 0);

                            else
                            {
                                MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.UTENTE_NON_HA_DIRITTI_A_PROPRIETA_SU_CATEGORIA_DOCUMENTO, ClsCategoria.TrovaNomeCategoria(codiceCategoria));
                                return false;
                            }
                        }

                        // The document gets the bus prepared by IndicizzazioneBase before its
                        // attributes are computed from the mapping.
                        documento.BusSalvataggio = doc.BusSalvataggio;

                        // A mapping failure returns false without writing MsgError here.
                        if (!documento.AggiornaAtributiDaMappatura(out sAtributiDefinitiviRet))
                        {
                            return false;
                        }

                        documento.LoadStreamFromfile(PathFile);
                        documento.PathCompletoFile = PathFile;
                        documento.PathCompletoFileDowload = PathFile;
                        string sNomeFile = ClsGestoreFiles.GetNomeFilesFromPath(PathFile);
                        documento.SetNomeFile(sNomeFile);
                        // The original file is not kept after archiving in this path.
                        documento.MantieniFileOriginale = false;

                        // Messages are silenced and the list cleared so that only errors raised by
                        // this save are collected.
                        ClsStrutture.enumMessaggeType TipoMessaggioAlias = ClsGestioneMessaggi.TipoMessaggio;
                        ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;
                        ClsGestioneMessaggi.AzzeraListaMessaggiErrore();

                        if (!documento.SalvaDocumento())
                        {
                            // Each collected description is appended followed by a newline to form
                            // MsgError.
                            List<ClsErrore> listaMsg = ClsGestioneMessaggi.GetListaMessaggiErrore();
                            if (listaMsg != null)
                            {
                                foreach (ClsErrore messagio in listaMsg)
                                {
                                    MsgError += messagio.Descrizione + Environment.NewLine;
                                }
                            }
                            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                            ClsGestioneMessaggi.TipoMessaggio = TipoMessaggioAlias;

                            return false;
                        }
                        // The id is published as soon as the save succeeds, before the folder step
                        // below runs.
                        idDocumentoRet = documento.IdDocumento.Value;
                        // Automatic folder filing runs only when the category was chosen
                        // automatically, not when the caller passed one.
                        if (codiceCategoria == 0)
                        {
                            // A clone of the caller's bus is used for the folder check.
                            ClsInfoBus newBus = SetBusSalvataggioClone(busSalvataggioSDK);

                            bool bFascicoloVisualizzato = false;
                            int idWorkflow = -1;
                            string nomeWorkflow = "";
                            string fascAssociatoCustom = "";
                            // Continues only when an automatic folder is associated; idWorkflow
                            // from this call is the one the document is inserted into below.
                            if (newBus.CheckFascicoloAutomaticoAssociato(out idWorkflow, out nomeWorkflow, out bFascicoloVisualizzato, out fascAssociatoCustom))
                            {
                                Dictionary<string, string> datiFascicolo = null;

                                // Folder data come from the first principal info entry; with no
                                // such entry they stay null.
                                if (busSalvataggioSDK.ListaInfoSalvataggio != null)
                                {
                                    foreach (ClsInfoSalvataggio item in busSalvataggioSDK.ListaInfoSalvataggio)
                                    {
                                        if (item.bPrincipale)
                                        {
                                            datiFascicolo = item.ListCampiValore;
                                            break;
                                        }
                                    }
                                }

                                int idWFAssociato = 0;
                                string nomeWFAssociato = "";
                                string pathFascicoloAssociato = "";
                                bool bFascAutomaticaAssociaFascicoli = false;
                                // Checks, from the object's company, code, type, Serie, Registro
                                // and the folder data, whether automatic filing can be done; it
                                // also returns the associated workflow.
                                if (ClsBUSLinkOggettiCategorie.FascicolazioneAutomaticaPossibile(busSalvataggioSDK.AziendaBus, busSalvataggioSDK.CodiceOggetto, busSalvataggioSDK.TipoOggetto, busSalvataggioSDK.Serie, busSalvataggioSDK.Registro, datiFascicolo, out idWFAssociato, out nomeWFAssociato, out pathFascicoloAssociato, out bFascAutomaticaAssociaFascicoli))
                                {
                                    // The insert happens only when the folder is not flagged as
                                    // displayed.
                                    if (!bFascicoloVisualizzato)
                                    {
                                        List<int> listaCatCollegate = new List<int>();
                                        // Linked categories are loaded only for a positive
                                        // workflow id that exists and is not blocked; otherwise
                                        // the list stays empty.
                                        if (idWFAssociato > 0)
                                        {
                                            clsWF_MTesta wfTesta = clsWF_MTesta.GetByPk(idWFAssociato);
                                            if (wfTesta != null)
                                            {
                                                if (!wfTesta.flgBloccoFascCat)
                                                {
                                                    clsWF_MTesta_Categorie_Collection elencoCatCollegate = clsWF_MTesta_Categorie.GetCollectionByWmp_CodiceWmt(idWFAssociato);
                                                    if (elencoCatCollegate != null)
                                                    {
                                                        // Only the category codes of the linked rows are
                                                        // kept.
                                                        listaCatCollegate = elencoCatCollegate.Select(x => x.CodiceTp).ToList();
                                                    }
                                                }
                                            }
                                        }

                                        // A one-entry map from the new document's category to its
                                        // id, in the same shape as the search results.
                                        Dictionary<int, List<int>> dictDoc = new Dictionary<int, List<int>>();
                                        List<int> listaDoc = new List<int>();
                                        listaDoc.Add(documento.IdDocumento.Value);
                                        dictDoc.Add(documento.IdCategoria.Value, listaDoc);
                                        InsertIntoCorpoFascicolo(idWorkflow, dictDoc, listaCatCollegate);
                                    }
                                }
                            }

                        }

                        // Success restores the caller's message mode and clears the collected
                        // list.
                        ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                        ClsGestioneMessaggi.TipoMessaggio = TipoMessaggioAlias;

                        return true;

                    }
                }
                // Reached when IndicizzazioneBase fails or no category is allowed.
                return false;
            }
            catch (Exception ex)
            {
                // When an inner exception is present, its full text is reported instead of the
                // outer message.
                MsgError = ex.InnerException != null ? ex.InnerException.ToString() : ex.Message;
                return false;
            }
        }
        #endregion

        #region SDK Mappatura
        
        /// <summary>
        /// Aggiorna i dati degli atributi su tutti i documenti per cui il business object ha mappatura.
        /// </summary>
        /// <param name="busSalvataggioSDK"></param>
        /// <param name="MsgError"></param>
        /// <returns></returns>
        public bool SDKMappatura(ClsBusSalvataggio busSalvataggioSDK, out string MsgError)
        {

            // Like SDKAggiornaDati, but no version check is made. The message mode is left as it
            // is, and there is no try/catch.
            bool bRet = true;
            MsgError = string.Empty;
            string Utente = busSalvataggioSDK.UtenteBUS;
            string Ditta = busSalvataggioSDK.DittaBUS;
            ClsDocumento doc = new ClsDocumento(this);
            if (Login(Utente, busSalvataggioSDK.AziendaBus, Ditta))
            {
                // Preparazione per la ricerca
                ClsInfoBus newBusSalvataggio = SetBusSalvataggio(busSalvataggioSDK);
                // Same instance as newBusSalvataggio, given to every document found.
                ClsInfoBus newBusSalvataggioOrdinato = newBusSalvataggio;
                doc.BusSalvataggio = newBusSalvataggio;
                //GESTIONE MAPPATURA + CALCOLO
                bRet = doc.ControllaMappatura(doc.BusSalvataggio, true, out MsgError);
                // On a failed check MsgError is replaced by the generic business-mapping error
                // below.
                if (bRet)
                {
                    ((ClsBusSalvataggio)newBusSalvataggio).Serie = ((ClsBusSalvataggio)doc.BusSalvataggio).Serie;
                    ((ClsBusSalvataggio)newBusSalvataggio).Registro = ((ClsBusSalvataggio)doc.BusSalvataggio).Registro;
                    doc.BusSalvataggio = newBusSalvataggio;
                    ((ClsBusSalvataggio)doc.BusSalvataggio).ListaInfoSalvataggio = InserisciCampiDaPrincipale(((ClsBusSalvataggio)newBusSalvataggio).ListaInfoSalvataggio);
                    Dictionary<int, List<int>> listaRicercaDocumenti = doc.BusSalvataggio.GetRicercaDocumenti(true);
                    if (listaRicercaDocumenti == null) listaRicercaDocumenti = new Dictionary<int, List<int>>();

                    foreach (KeyValuePair<int, List<int>> item in listaRicercaDocumenti)
                    {
                        foreach (int itemValue in item.Value)
                        {
                            // Unlike SDKAggiornaDati, Provenienza is not copied from the stored
                            // document, so each document is saved with the caller's provenance.
                            ClsInfoBus busProvenienza = newBusSalvataggioOrdinato;
                            ClsDocumento docu = ClsDocumento.GetDocumentoById(item.Key, itemValue);
                            docu.BusSalvataggio = busProvenienza;
                            // Stops at the first mapping failure; documents saved earlier remain
                            // updated.
                            if (!docu.AggiornaAtributiDaMappatura(out MsgError))
                                return false;

                            if (!docu.SalvaDocumento())
                            {
                                // A failed save replaces MsgError with a fixed error description.
                                MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.DATI_NON_PRESENTI_ERRATI_IN_CRITERIO_FILTRO_CATEGORIA_ERRATO);
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_CONTROLLO_MAPPATURA_BUSINESS);
                    return false;
                }

            }
            else
            {
                // Login failed: false with an empty MsgError.
                return false;

            }
            // Also reached when the forced search finds no documents.
            return true;
        }
        #endregion


        /// <summary>
        /// Chiude tutte le finestre:
        /// unload domain application
        /// chiusura vista risultati
        /// </summary>
        /// <returns></returns>
        public bool SDK_ChiudiForm()
        {
            try
            {
                // The viewer is closed if present, but the field is not set to null here.
                if (frmVisualizzatoreIntBusiness != null)
                {
                    frmVisualizzatoreIntBusiness.Close();
                }
                // Unloading the current application domain ends the whole SDK session; any
                // exception raised on the way gives false.
                AppDomain.Unload(AppDomain.CurrentDomain);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// strErrori is passed by ref and the early checks append to it, while IndicizzazioneBase,
        /// ControllaMappatura and the catch block overwrite it.
        /// </summary>
        public bool SDKArchiviazioneManualeSimulata(ClsBusSalvataggio busSalvataggioSDK, string pathFileDaArchiviare, int codCategoria, bool bDeleteOriginale, ref string strErrori)
        {
            ClsDocumento doc;
            string sCategoria;
            string sFileCollegati;
            
            try
            {
                //verifica file
                if (!ClsGestoreFiles.EsistenzaFile(pathFileDaArchiviare))
                {
                    // The file's existence is checked before anything is logged in or loaded.
                    strErrori += "Il file " + pathFileDaArchiviare + " non è esistente o raggiungibile";
                    return false;
                }

                //Verifica categoria
                if (!ClsCategoria.checkEsistenzaCategoria(codCategoria))
                {
                    // The category must exist before the rights check below.
                    strErrori += "La categoria  "+ codCategoria +" non esiste in Business File";
                    return false;
                }

                // Preparazione per la ricerca          
                doc = new ClsDocumento(this);
                
                // IndicizzazioneBase supplies the document and bus; its error text replaces
                // strErrori.
                if (!IndicizzazioneBase(busSalvataggioSDK, out doc, out strErrori)) { return false; }

                sCategoria = string.Empty;
                sFileCollegati = string.Empty;
                List<int> listaCategorie = doc.BusSalvataggio.GetCategorieArchiviazione(out sCategoria, out sFileCollegati, false, false, false);

                //verifica che l'utente abbia i diritti sulla categoria selezionata.     
                List<TestaCategoria> listaTest;
                // A non-empty list of visible headings filtered on this category code means the
                // user may write to it.
                listaTest = ClsCategoria.GetTestateVisibiliOrderBy("Descrizione", true, codCategoria);

                if (listaTest == null || listaTest.Count == 0)
                {
                    strErrori += "L'utente non ha i permessi per scrivere nella categoria  " + codCategoria + ".";
                    return false;
                }

                // A fresh working bus from the caller replaces the one IndicizzazioneBase set
                // before the mapping check.
                ClsInfoBus newBusSalvataggio = SetBusSalvataggio(busSalvataggioSDK);
                doc.BusSalvataggio = newBusSalvataggio;


                //GESTIONE MAPPATURA + CALCOLO
                if (!doc.ControllaMappatura(doc.BusSalvataggio, true, out strErrori))
                {
                    strErrori += "Errore nel controllo della mappatura" + strErrori;
                    return false;
                }

               

                ((ClsBusSalvataggio)newBusSalvataggio).Serie = ((ClsBusSalvataggio)doc.BusSalvataggio).Serie;
                ((ClsBusSalvataggio)newBusSalvataggio).Registro = ((ClsBusSalvataggio)doc.BusSalvataggio).Registro;
                doc.BusSalvataggio = newBusSalvataggio;

                // Defaults to a new document in the target category; the search below may swap it
                // for an existing one.
                ClsDocumento doc2 = ClsDocumento.GetDocumentoById(codCategoria, 0);

                // Unforced search. One match in the target category is overwritten, more than one
                // are all deleted and a new document is saved, and none saves a new one. Example:
                // [3] reuses document 3, while [3, 8] deletes both.
                Dictionary<int, List<int>> listaRicercaDocumenti = doc.BusSalvataggio.GetRicercaDocumenti(false);
                if (listaRicercaDocumenti != null)
                {
                    if (listaRicercaDocumenti.Keys.Contains(codCategoria))
                    {
                        List<int> listaIdDocumento = listaRicercaDocumenti[codCategoria];
                        if (listaIdDocumento != null && listaIdDocumento.Count > 1)
                        {
                            foreach (int idDocumento in listaIdDocumento)
                            {
                                ClsDocumento doc3 = ClsDocumento.GetDocumentoById(codCategoria, idDocumento);
                                doc3.CancellaDocumento();
                            }
                        }
                        if (listaIdDocumento != null && listaIdDocumento.Count == 1)
                        {
                            doc2 = ClsDocumento.GetDocumentoById(codCategoria, listaIdDocumento[0]);
                        }
                    }
                }
                // The document is marked manual and not from XML, whatever the caller's bus said.
                doc2.BusSalvataggio = doc.BusSalvataggio;
                ((ClsBusSalvataggio)doc2.BusSalvataggio).FromXml = false;
                ((ClsBusSalvataggio)doc2.BusSalvataggio).Provenienza = enumTipoProvenienza.Manuale;

                // Only PathCompletoFile is set here, unlike the automatic path, which also sets
                // the download path.
                doc2.LoadStreamFromfile(pathFileDaArchiviare);                    
                doc2.PathCompletoFile = pathFileDaArchiviare;

                string sNomeFile = ClsGestoreFiles.GetNomeFilesFromPath(pathFileDaArchiviare);

                doc2.SetNomeFile(sNomeFile);
                // The original file is kept unless deletion was requested.
                doc2.MantieniFileOriginale = !bDeleteOriginale;

                string sAtributiDefinitiviRet = string.Empty;

                // A mapping failure returns false with strErrori unchanged.
                if (!doc2.AggiornaAtributiDaMappatura(out sAtributiDefinitiviRet)) return false;

                // Messages are silenced so that the save's errors can be appended to strErrori.
                ClsStrutture.enumMessaggeType TipoMessaggioAlias = ClsGestioneMessaggi.TipoMessaggio;

                ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();

                if (!doc2.SalvaDocumento())
                {
                    List<ClsErrore> listaMsg = ClsGestioneMessaggi.GetListaMessaggiErrore();
                    if (listaMsg != null)
                    {
                        foreach (ClsErrore messagio in listaMsg)
                        {
                            strErrori += messagio.Descrizione + Environment.NewLine;
                        }
                    }
                    ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                    ClsGestioneMessaggi.TipoMessaggio = TipoMessaggioAlias;
                    return false;
                }

                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                ClsGestioneMessaggi.TipoMessaggio = TipoMessaggioAlias;
                return true;

            }
            catch (Exception ex)
            {                
                // Any exception replaces all text gathered so far with the file path and the full
                // exception text.
                strErrori = "Errore in archiviazione del file xml: " + pathFileDaArchiviare + " Err: " + ex.ToString();                
            }
            return false;
        }



        public bool SDKIndicizzazione(ClsBusSalvataggio busSalvataggioSDK, out string MsgError)
        {
            try
            {
                // Replaced by the document returned from IndicizzazioneBase.
                ClsDocumento doc = new ClsDocumento(this);
                if (IndicizzazioneBase(busSalvataggioSDK, out doc, out MsgError))
                {
                    string sCategoria;
                    string sFileCollegati;
                    sCategoria = string.Empty;
                    sFileCollegati = string.Empty;

                    // Categories the bus may be archived into, before the visibility filter.
                    List<int> categorieammesse = doc.BusSalvataggio.GetCategorieArchiviazione(out sCategoria, out sFileCollegati, false, false, false);
                    List<TestaCategoria> listaTest;
                    // All headings visible to the user; passing null applies no category filter.
                    listaTest = ClsCategoria.GetTestateVisibiliOrderBy("Descrizione", true, null);
                    // Walks backwards so that removing an item does not skip the next one.
                    // Example: allowed [2, 5, 9] with visible codes {2, 9} leaves [2, 9].
                    for (int i = categorieammesse.Count - 1; i >= 0; i--)
                    {
                        if (listaTest.Find(x => x.Codice == categorieammesse[i]) == null) categorieammesse.Remove(categorieammesse[i]);
                    }

                    // Nothing archivable after filtering gives the no-archivable-document error.
                    if (categorieammesse.Count > 0)
                    {
                        // A viewer open in search mode "R" is closed and dropped so it can be
                        // rebuilt for indexing.
                        if (sTipoVisualizzatoreIntBusiness != "I")
                        {
                            if (frmVisualizzatoreIntBusiness != null)
                            {
                                frmVisualizzatoreIntBusiness.Close();
                                frmVisualizzatoreIntBusiness = null;
                            }
                        }

                        if (frmVisualizzatoreIntBusiness == null)
                        {
                            sTipoVisualizzatoreIntBusiness = "I";
                            // In indexing mode the viewer is built on the prepared document rather
                            // than on a search result.
                            frmVisualizzatoreIntBusiness = new TelerikWinFormGriglie.frm_Visualizzatore(doc, true);
                            frmVisualizzatoreIntBusiness.WindowState = FormWindowState.Normal;
                            frmVisualizzatoreIntBusiness.StartPosition = FormStartPosition.CenterScreen;
                            frmVisualizzatoreIntBusiness.currentFormClose += new EventHandler(frmVisualizzatoreIntBusiness_currentFormClose); 
                            frmVisualizzatoreIntBusiness.Show();
                        }
                        else
                        {
                            // An existing indexing viewer is reused with the new document.
                            frmVisualizzatoreIntBusiness.SettaParametriVisualizzatore(doc, true, true);
                        }

                        // Focus, refresh and DoEvents let the window paint before returning true.
                        frmVisualizzatoreIntBusiness.Focus();
                        frmVisualizzatoreIntBusiness.Refresh();
                        System.Windows.Forms.Application.DoEvents();
                        return true;
                    }
                    else
                    {
                        MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_NESSUN_DOCUMENTO_ARCHIVIABILE);
                        return false;
                    }
                }
                else
                {
                    // IndicizzazioneBase failed; its MsgError is returned.
                    return false;
                }

            }
            catch (Exception    ex)
            {
                // Exceptions are reported through their Message only.
                MsgError = ex.Message;
                return false;
            }
        }

    }
}
