/*
 * Exposes SDK entry points for automatic dossier handling. A caller's ClsBusSalvataggio supplies
 * the business user, company and firm, and each method first logs in with them. The main flow
 * finds or creates the dossier (TestaFascicolo) linked to a business object, binds the object to
 * it, and then fills its body rows (CorpoFascicolo) with the documents that the object's mapping
 * finds. Other methods open that dossier in a viewer window, check for an existing linked dossier,
 * attach secondary documents late, refresh document attributes after references change, and test
 * firm, user and connection. The viewer form fields are the only state kept across calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GestoreBF;
using GestoreFiles;
using GestoreFramework;
using GestoreMessaggi;
using System.Windows.Forms;
using TelerikWinFormGriglie;
using Utility;
using static Utility.ClsStrutture;
using Application = System.Windows.Forms.Application;
using UtilityInterfaccia;

namespace IntegrazioneSdk
{
    public partial class ClsIntegrazioneSdk
    {

        /// <summary>
        /// The ten digits followed by the 26 uppercase letters A–Z, 36 entries in order.
        /// </summary>
        string[] valoriProgrAmmessi = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

        #region [FORM]
        /// <summary>
        /// Single viewer window reused across calls. It is paired with
        /// sTipoVisualizzatoreIntBusiness, which records what kind of content the open viewer
        /// holds.
        /// </summary>
        TelerikWinFormGriglie.frm_Visualizzatore frmVisualizzatoreIntBusiness = null;
        TelerikWinFormGriglie.FrmWF_Consolle frmWF_Consolle = null;
        /// <summary>
        /// Set to "F" when the viewer is opened on a dossier. Any other value makes
        /// SDKApriFascicoloAutomatico close the current viewer and build a new one.
        /// </summary>
        string sTipoVisualizzatoreIntBusiness = "";
        private readonly object _sync = new object();
        #endregion

        public ClsIntegrazioneSdk()
        {

        }

        /// <summary>
        /// These properties read the framework's static values each time they are called rather
        /// than caching them, so they reflect whatever the framework holds at that moment.
        /// </summary>
        public string AziendaBusiness { get { return GestoreFramework.ClsFramework.AziendaBusiness; } }
        public string DittaBusiness { get { return GestoreFramework.ClsFramework.DittaBusiness; } }
        public string UtenteBusiness { get { return GestoreFramework.ClsFramework.UtenteBusiness; } }

        public string DittaBusinessFile { get { return GestoreFramework.ClsFramework.CodiceDitta; } }
        public string UtenteBusinessFile { get { return GestoreFramework.ClsFramework.Login; } }

        /// <summary>
        /// Logs in, loads dossier codFascicolo and shows it in the shared viewer. An existing
        /// viewer is reused only if it is already in dossier mode. Returns false with an empty
        /// MsgError when login fails, or false with the exception text when anything throws.
        /// </summary>
        public bool SDKApriFascicoloAutomatico(ClsBusSalvataggio busSalvataggioSDK, int codFascicolo, out string MsgError)
        {
            MsgError = string.Empty;
            try
            {
                string sLoginName = busSalvataggioSDK.UtenteBUS;

                string sCodDitta = busSalvataggioSDK.DittaBUS;

                if (Login(sLoginName, busSalvataggioSDK.AziendaBus, sCodDitta))
                {

                    TestaFascicolo FascicoloCorrente = new TestaFascicolo(this);
                    FascicoloCorrente = TestaFascicolo.GetByPk(codFascicolo);


                    // A viewer left open in another mode is closed and dropped here, so the null
                    // check below creates a fresh dossier viewer.
                    if (sTipoVisualizzatoreIntBusiness != "F")
                    {
                        if (frmVisualizzatoreIntBusiness != null)
                        {
                            frmVisualizzatoreIntBusiness.Close();
                            frmVisualizzatoreIntBusiness = null;
                        }
                    }
                    if (frmVisualizzatoreIntBusiness == null)
                    {
                        sTipoVisualizzatoreIntBusiness = "F";
                        frmVisualizzatoreIntBusiness = new frm_Visualizzatore(FormChiamante.Frm_Visualizzatore, FascicoloCorrente);
                        frmVisualizzatoreIntBusiness.StartPosition = FormStartPosition.CenterScreen;
                        // The close handler is attached once, when the form is created. The reuse
                        // branch keeps the existing subscription instead of adding a second one.
                        frmVisualizzatoreIntBusiness.currentFormClose += new EventHandler(frmVisualizzatoreIntBusiness_currentFormClose);
                        frmVisualizzatoreIntBusiness.Show();

                    }
                    else
                    {
                        // Reuse path: the open viewer is repointed at the new dossier instead of
                        // being recreated.
                        frmVisualizzatoreIntBusiness.SettaParametriVisualizzatoreFascicolo(FormChiamante.Frm_Visualizzatore, FascicoloCorrente);

                    }
                    frmVisualizzatoreIntBusiness.WindowState = FormWindowState.Normal;
                    frmVisualizzatoreIntBusiness.Focus();
                    frmVisualizzatoreIntBusiness.Refresh();
                    // Pumps pending window messages so the shown or refreshed viewer paints before
                    // control returns to the SDK caller.
                    System.Windows.Forms.Application.DoEvents();

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MsgError = ex.Message;
                return false;
            }

        }
        
        /// <summary>
        /// Logs in, then hands the version change to a clone of the caller's bus. Its MsgError is
        /// returned as is.
        /// </summary>
        public bool SDKAggiornamentoVersioneFascicolazioneAutomatica(ClsBusSalvataggio busSalvataggioSDK, int newVersion, out string MsgError)
        {
            MsgError = string.Empty;
            try
            {
                string sLoginName = busSalvataggioSDK.UtenteBUS;

                string sCodDitta = busSalvataggioSDK.DittaBUS;

                if (Login(sLoginName, busSalvataggioSDK.AziendaBus, sCodDitta))
                {
                    ClsInfoBus busSalvataggio = SetBusSalvataggioClone(busSalvataggioSDK);
                    return busSalvataggio.AggiornamentoVersioneFascicolazioneAutomatica(newVersion, out MsgError);

                }
                else
                {
                    // A failed login is reported with the generic "missing information" error, the
                    // same one the other SDK methods use.
                    MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.erroreMancanzaCamposInformazioni);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Appends rather than replaces, so any message already set by the inner call is
                // kept in front of the exception text.
                MsgError += " " + ex.Message;
                return false;
            }

        }
        
        /// <summary>
        /// The overloads below chain with null search buses and, finally,
        /// bForzaCheckFascicoloPrimaNota = false into the full version.
        /// </summary>
        public bool SDKFascicolazioneAutomatica(ClsBusSalvataggio busSalvataggioSDK, bool btemporaneo, out string MsgError)
        {
            return SDKFascicolazioneAutomatica(busSalvataggioSDK, null, null, btemporaneo, out MsgError);
        }
        
        public bool SDKFascicolazioneAutomatica(ClsBusSalvataggio busSalvataggioSDK, ClsBusSalvataggio busSalvataggioSDKRicerca, bool btemporaneo, out string MsgError)
        {
            return SDKFascicolazioneAutomatica(busSalvataggioSDK, busSalvataggioSDKRicerca, null, btemporaneo, out MsgError);
        }
        
        public bool SDKFascicolazioneAutomatica(ClsBusSalvataggio busSalvataggioSDK, ClsBusSalvataggio busSalvataggioSDKRicerca, ClsBusSalvataggio busSalvataggioSDKRicercaSecondaria, bool btemporaneo, out string MsgError)
        {
            return SDKFascicolazioneAutomatica(busSalvataggioSDK, busSalvataggioSDKRicerca, busSalvataggioSDKRicercaSecondaria, btemporaneo, false, out MsgError);
        }
        
        /// <summary>
        /// Finds or creates the automatic dossier for the object, links the object to it, and
        /// rebuilds its automatic body rows. busSalvataggioSDKRicerca, when given, replaces the
        /// main bus for the lookup and the document search. busSalvataggioSDKRicercaSecondaria is
        /// used only for PRIMA_NOTA. btemporaneo marks a newly created dossier as temporary instead
        /// of automatic. Returns false with MsgError on failure, with full exception details if
        /// anything throws.
        /// </summary>
        public bool SDKFascicolazioneAutomatica(ClsBusSalvataggio busSalvataggioSDK, ClsBusSalvataggio busSalvataggioSDKRicerca, ClsBusSalvataggio busSalvataggioSDKRicercaSecondaria, bool btemporaneo, bool bForzaCheckFascicoloPrimaNota, out string MsgError)
        {
            MsgError = string.Empty;
            bool isok = true;
            // -1 means no dossier yet. It stays -1 until an existing one is found or a new one is
            // inserted.
            int iNewCodFascicolo = -1;
            string descFascicoloAssociato = string.Empty;

            int idWorkflow = 0;

            try
            {
                string sLoginName = busSalvataggioSDK.UtenteBUS;

                string sCodDitta = busSalvataggioSDK.DittaBUS;

                if (Login(sLoginName, busSalvataggioSDK.AziendaBus, sCodDitta))
                {
                    ClsInfoBus busSalvataggio = SetBusSalvataggioClone(busSalvataggioSDK); ;
                    if (busSalvataggioSDKRicerca != null)
                    {
                        // With a search bus, the existing-dossier lookup runs on the search
                        // object's keys instead of the caller's main object.
                        busSalvataggio = SetBusSalvataggioClone(busSalvataggioSDKRicerca); ;
                    }

                    bool bEsisteFascicoloCanc = false;
                    if (busSalvataggio.CheckFascicoloAutomaticoAssociato(out iNewCodFascicolo, out descFascicoloAssociato, out bEsisteFascicoloCanc, out MsgError))
                    {
                        // A linked dossier flagged as cancelled is deleted and the code reset to
                        // -1, so a new dossier is created further down.
                        if (bEsisteFascicoloCanc)
                        {
                            TestaFascicolo tofasc = TestaFascicolo.GetByPk(iNewCodFascicolo);
                            tofasc.Delete();
                            iNewCodFascicolo = -1;
                        }
                    }

                    #region [--- Workflow ]
                    string TipoDocumento = "";
                    string tipo_documento = "";
                    bool bWorkFlowFascicoAuto = false;


                    Dictionary<string, string> listcampi = null;
                    ClsInfoSalvataggio infoPrincipale = null;

                    // Recupero la lista dei campi principali per verificare se i campi di un doc associo soddisfano la Lista dei campi di fascicolazione Wf
                    if (busSalvataggioSDK.ListaInfoSalvataggio != null)
                    {
                        // Takes the field values of the first info marked bPrincipale. listcampi
                        // stays null when the main bus has no info list or no principal entry.
                        foreach (ClsInfoSalvataggio campiWorkflow in busSalvataggioSDK.ListaInfoSalvataggio)
                        {
                            infoPrincipale = campiWorkflow;
                            if (infoPrincipale.bPrincipale)
                            {
                                listcampi = infoPrincipale.ListCampiValore;
                                break;
                            }
                        }
                    }
                    #endregion

                    bool bPrendiTemporaneoDoc = false;
                    //Controllo se la mappatura selezionata per l'associazione dà un risultato relativo ad un fascicolo già creato
                    ClsBUSLinkOggettiCategorie.FascicolazioneAutomaticaPossibile(busSalvataggioSDK.AziendaBus, busSalvataggioSDK.CodiceOggetto, busSalvataggioSDK.TipoOggetto, busSalvataggioSDK.Serie, busSalvataggioSDK.Registro, listcampi, out idWorkflow, out TipoDocumento, out tipo_documento, out bWorkFlowFascicoAuto);

                    // PRIMA_NOTA only: when no dossier was found for the main keys and either the
                    // workflow or the caller forces it, the secondary bus is also checked. Code
                    // comparison ignores case and surrounding spaces.
                    if (iNewCodFascicolo == -1 && (bWorkFlowFascicoAuto || bForzaCheckFascicoloPrimaNota) &&
                        busSalvataggioSDK.CodiceOggetto.ToUpper().Trim() == "PRIMA_NOTA" && busSalvataggioSDKRicercaSecondaria != null)
                    {   // PRIMA NOTA
                        ClsInfoBus busSalvataggioSecondario = SetBusSalvataggioClone(busSalvataggioSDKRicercaSecondaria);
                        if (busSalvataggioSecondario.CheckFascicoloAutomaticoAssociato(out iNewCodFascicolo, out descFascicoloAssociato, out bEsisteFascicoloCanc, out MsgError))
                        {
                            if (bEsisteFascicoloCanc)
                            {
                                TestaFascicolo tofasc = TestaFascicolo.GetByPk(iNewCodFascicolo);
                                tofasc.Delete();
                                iNewCodFascicolo = -1;
                            }
                            // Set whenever the secondary check succeeds, even if the dossier it
                            // found was cancelled and deleted. In that case a new dossier is still
                            // created below, but the object is then linked through the
                            // temporary-document path.
                            bPrendiTemporaneoDoc = true;
                        }
                    }

                    if (iNewCodFascicolo == -1)
                    {
                        string sCodicedittForm = "";
                        TestaFascicolo fasc = new TestaFascicolo(this);

                        // Collects the codditt value from the principal info. Key match ignores
                        // case and spaces, and a later principal entry overrides an earlier one.
                        // Errors while reading the fields are swallowed, leaving sCodicedittForm
                        // empty.
                        foreach (ClsInfoSalvataggio campiWorkflow in busSalvataggio.ListaInfoSalvataggio)
                        {
                            infoPrincipale = campiWorkflow;
                            if (infoPrincipale.bPrincipale)
                            {
                                try
                                {
                                    foreach (KeyValuePair<string, string> campo in infoPrincipale.ListCampiValore)
                                    {
                                        if (campo.Key.ToLower().Trim() == "codditt")
                                        {
                                            sCodicedittForm = campo.Value;
                                        }
                                    }

                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }

                        var dictParams = busSalvataggio.GetElencoCampiPrincipali();
                        if (!string.IsNullOrEmpty(sCodicedittForm))
                        {
                            // codditt is only added when the principal fields do not already carry
                            // it, so an existing value is never overwritten.
                            if (!dictParams.Keys.Contains("codditt"))
                            {
                                dictParams.Add("codditt", sCodicedittForm);
                            }
                        }

                        string descFascicolo = "";
                        // The default description is built from the object code, type and
                        // principal field values. If it cannot be built, the method stops before
                        // inserting anything.
                        if (!TestaFascicolo.getDescrizioneDefaultSDK(busSalvataggioSDK.CodiceOggetto, busSalvataggioSDK.TipoOggetto, dictParams, out MsgError, out descFascicolo))
                        {
                            return false;
                        }
                        fasc.Descrizione = descFascicolo;

                        fasc.Temporaneo = btemporaneo;
                        // Temporary and automatic are always opposite for a dossier created here.
                        fasc.Automatico = !btemporaneo;

                        fasc.CodiceDitta = GestoreFramework.ClsFramework.CodiceDitta;
                        fasc.DataApertura = DateTime.Now;
                        // Fixed far-future closing date, so a new dossier stays open.
                        fasc.DataChiusura = new DateTime(2099, 12, 31);
                        fasc.UtenteCreatore = GestoreFramework.ClsFramework.Login;
                        fasc.Note = "";
                        fasc.Riferimento1 = "";
                        fasc.Riferimento2 = "";
                        fasc.Riferimento3 = "";
                        //Se il documento ha un codice di WorkFlow associato e quel workflow ha la fascicolazione automatica allora il fascicolo viene creato con lo stesso stesso codice del workflow al fine di poter identificare  i fascicoli creati con il workflow.
                        if (!bEsisteFascicoloCanc && idWorkflow > 0)
                            fasc.Insert(idWorkflow);
                        else
                            fasc.Insert();

                        // Insert failure is detected by a still-null Codice.
                        if (fasc.Codice == null)
                        {
                            MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.errorCreazioneFascicolo);
                            return false;
                        }
                        iNewCodFascicolo = fasc.Codice.Value;
                    }

                    //Associo documento a fascicolo
                    busSalvataggio = SetBusSalvataggioClone(busSalvataggioSDK); ;
                    bool bAssociaSoloMail = true;

                    if (busSalvataggioSDK.CodiceOggetto.ToUpper().Trim() == "PRIMA_NOTA" ||
                        busSalvataggioSDK.CodiceOggetto.ToUpper().Trim() == "DOC_MAG")
                    {
                        // PRIMA_NOTA and DOC_MAG get a full association. Every other object code
                        // passes bAssociaSoloMail = true.
                        bAssociaSoloMail = false;
                    }

                    if (!bPrendiTemporaneoDoc)
                    {

                        if (!busSalvataggio.AssociaFascicoloAutomaticoAOggetto(iNewCodFascicolo, bAssociaSoloMail, out MsgError))
                        {
                            return false;
                        }
                    }
                    else // PRENDO I DOCUMENTI DEL TEMPORANEO N.B. Sicuramente siamo nel caso Prima Nota
                    {
                        // Temporary path: the main bus's key is added to the dossier found through
                        // the secondary bus. Without the force flag the method ends here with that
                        // result.
                        bool bok = busSalvataggio.AddKeyBusToFascicolo(iNewCodFascicolo, out MsgError);

                        if (!bForzaCheckFascicoloPrimaNota) return bok;

                        // Preview dei documenti senza mappatura.
                        ClsDocumento docPreview = new ClsDocumento(this);
                        ClsInfoBus busSalvaPreview = null;
                        if (busSalvataggioSDK != null)
                        {
                            busSalvaPreview = SetBusSalvataggio(busSalvataggioSDK);
                        }
                        docPreview.BusSalvataggio = busSalvaPreview;
                        // Forced PRIMA_NOTA: non-principal documents found for the main bus are
                        // added one by one. The result of this loop does not change the returned
                        // value.
                        Dictionary<int, List<int>> lListaDocumenti = docPreview.BusSalvataggio.GetRicercaDocumentiNonPrincipali(false);
                        foreach (KeyValuePair<int, List<int>> item in lListaDocumenti)
                        {
                            foreach (int iddocumento in item.Value)
                            {
                                
                                InsertIntoCorpoFascicolo(iNewCodFascicolo, item.Key, iddocumento);
                            }

                        }


                        return bok;
                    }

                    CorpoFascicoli_Collection lista;
                    // Existing automatic body rows are removed before being rebuilt. For
                    // PRIMA_NOTA only the rows matching this registration are removed, chosen by
                    // date, number, firm and company taken from the principal fields.
                    if (busSalvataggioSDK.CodiceOggetto.ToUpper().Trim() != "PRIMA_NOTA")
                         lista = CorpoFascicolo.GetAutomaticiByCodiceFascicolo(iNewCodFascicolo);
                    else
                    {
                        string AziendaBusinessFormBusSalvataggio = "";
                        string DittBusinessFormBusSalvataggio = "";
                        string DataDocFormBusSalvataggio = "";
                        string NumDocFormBusSalvataggio = "";
                        foreach (var campo in listcampi)
                        {
                            // Keys are lowercased before matching, so e.g. "PN_NUMREG" and
                            // "pn_numreg" both fill the registration number. Unknown keys are
                            // ignored.
                            switch (campo.Key.ToLower())
                            {
                                case "aziendabusiness":
                                    AziendaBusinessFormBusSalvataggio = campo.Value;
                                    break;
                                case "codditt":
                                    DittBusinessFormBusSalvataggio = campo.Value;
                                    break;
                                case "pn_datreg":
                                    DataDocFormBusSalvataggio = campo.Value;
                                    break;
                                case "pn_numreg":
                                    NumDocFormBusSalvataggio = campo.Value;
                                    break;
                                default:
                                    break;
                            }
                        }
                        lista = CorpoFascicolo.GetAutomaticiDaPrimaNotaByCodiceFascicolo(iNewCodFascicolo, DataDocFormBusSalvataggio, NumDocFormBusSalvataggio, DittBusinessFormBusSalvataggio,AziendaBusinessFormBusSalvataggio);
                    }

                    if (lista != null)
                    {
                        foreach (var corpoVecchio in lista)
                        {
                            corpoVecchio.Delete();
                        }
                    }

                    ClsDocumento docPreviewCategorie = new ClsDocumento(this);
                    ClsInfoBus busSalvaPreviewRici = SetBusSalvataggio(busSalvataggioSDK);
                    if (busSalvataggioSDKRicerca != null)
                    {
                        // The document search uses the search bus when given, otherwise the main
                        // bus, built with SetBusSalvataggio rather than the clone helper.
                        busSalvaPreviewRici = SetBusSalvataggio(busSalvataggioSDKRicerca);
                    }
                    docPreviewCategorie.BusSalvataggio = busSalvaPreviewRici;

                    // The mapping check must succeed before searching. If it fails, isok is false
                    // and its MsgError is what the method returns.
                    isok = docPreviewCategorie.ControllaMappatura(docPreviewCategorie.BusSalvataggio, false, out MsgError);
                    if (isok)
                    {
                        busSalvaPreviewRici.Serie = docPreviewCategorie.BusSalvataggio.Serie;
                        busSalvaPreviewRici.Registro = docPreviewCategorie.BusSalvataggio.Registro;
                        docPreviewCategorie.BusSalvataggio = busSalvaPreviewRici;
                        Dictionary<int, List<int>> lListaDocumenti = docPreviewCategorie.BusSalvataggio.GetRicercaDocumenti(true, false, true);

                        //Devo aggiungere anche le non principali 
                        if (docPreviewCategorie.BusSalvataggio.CodiceOggetto == "PRIMA_NOTA")
                        {
                            // For PRIMA_NOTA, non-principal results are merged in only for
                            // categories not already present. Example: principal {5:[10,11]} and
                            // non-principal {5:[12], 7:[20]} give {5:[10,11], 7:[20]}.
                            Dictionary<int, List<int>> ldocNP = docPreviewCategorie.BusSalvataggio.GetRicercaDocumenti(false);
                            if (ldocNP != null)
                            {
                                if (lListaDocumenti == null)
                                {
                                    lListaDocumenti = ldocNP;
                                }
                                else
                                {
                                    foreach (var item in ldocNP)
                                    {
                                        if (!lListaDocumenti.ContainsKey(item.Key))
                                            lListaDocumenti.Add(item.Key, item.Value);
                                    }
                                }
                            }
                        }


                        List<int> lCategorieAmmesse = new List<int>();
                        // The workflow's categories restrict which documents enter the dossier
                        // only if the workflow exists and flgBloccoFascCat is false. An empty list
                        // means no restriction.
                        if (idWorkflow > 0)
                        {
                            clsWF_MTesta wfowner = clsWF_MTesta.GetByPk(idWorkflow);
                            if (wfowner != null)
                            {
                                if (!wfowner.flgBloccoFascCat)
                                {
                                    clsWF_MTesta_Categorie_Collection collCategorie = clsWF_MTesta_Categorie.GetCollectionByWmp_CodiceWmt(idWorkflow);
                                    if (collCategorie != null)
                                    {
                                        lCategorieAmmesse = collCategorie.Select(x => x.CodiceTp).ToList();
                                    }
                                }
                            }
                        }

                        InsertIntoCorpoFascicolo(iNewCodFascicolo, lListaDocumenti, lCategorieAmmesse);

                        // Ciclo per i documenti non principali
                        ClsInfoBus busSalva = SetBusSalvataggioClone(busSalvataggioSDK);
                        foreach (ClsInfoSalvataggio campiWorkflow in docPreviewCategorie.BusSalvataggio.ListaInfoSalvataggio)
                        {
                            infoPrincipale = campiWorkflow;
                            if (!infoPrincipale.bPrincipale)
                            {
                                busSalva.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();
                                ClsInfoSalvataggio newinfoSalv = new ClsInfoSalvataggio();
                                newinfoSalv.bPrincipale = true;
                                newinfoSalv.ID = infoPrincipale.ID;
                                newinfoSalv.TabellaGestionale = infoPrincipale.TabellaGestionale;
                                // Fields are copied into a new dictionary so the marked copy does
                                // not share its field map with the source info.
                                newinfoSalv.ListCampiValore = new Dictionary<string, string>();
                                foreach (KeyValuePair<string, string> campo in infoPrincipale.ListCampiValore)
                                {
                                    newinfoSalv.ListCampiValore.Add(campo.Key, campo.Value);
                                }
                                busSalva.ListaInfoSalvataggio.Add(newinfoSalv);
                                lListaDocumenti = busSalva.GetRicercaDocumenti(true);

                                InsertIntoCorpoFascicolo(iNewCodFascicolo, lListaDocumenti, lCategorieAmmesse);
                            }

                        }

                    }

                }
                else
                {
                    MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.erroreMancanzaCamposInformazioni);
                    isok = false;
                }
                return isok;
            }
            catch (Exception ex)
            {
                // Unlike the other SDK methods, this appends ex.ToString(), which includes the
                // stack trace and not just the message.
                MsgError += " " + ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Adds body rows for every document of every category, skipping categories outside
        /// lCategorieAmmesse when that list is non-empty, and skipping pairs already in the
        /// dossier. Example: allowed [3,7] with {3:[100], 4:[200]} inserts only category 3,
        /// document 100. An empty dictionary inserts nothing.
        /// </summary>
        private static void InsertIntoCorpoFascicolo(int CodFascicolo, Dictionary<int, List<int>> listaDocumentiSDK, List<int> lCategorieAmmesse)
        {
            if (listaDocumentiSDK.Count > 0)
            {
                foreach (KeyValuePair<int, List<int>> itemcategroria in listaDocumentiSDK)
                {
                    foreach (int iddocumento in itemcategroria.Value)
                    {
                        bool bIsOk = true;

                        if (lCategorieAmmesse.Count > 0)
                        {
                            if (!lCategorieAmmesse.Contains(itemcategroria.Key))
                                bIsOk = false;
                        }


                        if (bIsOk)
                        {
                            // The dossier, category and document triple identifies a row. A lookup
                            // that finds none is recognised by a null CodFascicolo on the returned
                            // object, so repeated runs do not duplicate rows.
                            CorpoFascicolo corpoven = CorpoFascicolo.GetByPk(CodFascicolo, itemcategroria.Key, iddocumento);
                            if (corpoven.CodFascicolo == null)
                            {
                                CorpoFascicolo corpoFasc = new CorpoFascicolo();
                                corpoFasc.CodFascicolo = CodFascicolo;
                                corpoFasc.CodiceDitta = GestoreFramework.ClsFramework.CodiceDitta;
                                corpoFasc.CodCategoria = itemcategroria.Key;
                                corpoFasc.ChiaveProspettiva = iddocumento;
                                // The "S" flag marks rows as automatic. Those are the rows the
                                // lookups above fetch and delete before each rebuild.
                                corpoFasc.DaFascicolazioneAutomatica = "S";
                                corpoFasc.Insert();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Single-document variant with the same duplicate check and "S" flag, but no category
        /// filter.
        /// </summary>
        private static void InsertIntoCorpoFascicolo(int CodFascicolo, int codiceCategoria, int idDocumento)
        {
            CorpoFascicolo corpoven = CorpoFascicolo.GetByPk(CodFascicolo, codiceCategoria, idDocumento);
            if (corpoven.CodFascicolo == null)
            {
                CorpoFascicolo corpoFasc = new CorpoFascicolo();
                corpoFasc.CodFascicolo = CodFascicolo;
                corpoFasc.CodiceDitta = GestoreFramework.ClsFramework.CodiceDitta;
                corpoFasc.CodCategoria = codiceCategoria;
                corpoFasc.ChiaveProspettiva = idDocumento;
                corpoFasc.DaFascicolazioneAutomatica = "S";
                corpoFasc.Insert();
            }
        }
        
        /// <summary>
        /// Restituisce il fascicolo automatico associato all'oggetto
        /// se la mappatura selezionata permette la fascicolazione automatica.
        /// </summary>
        public bool SDKCheckFascicoloAutomaticoAssociato(ClsBusSalvataggio busSalvataggioSDK, out int CodFascicolo,out string DescFascicolo, out string MsgError)
        {
            MsgError = string.Empty;
            bool isok = true;
            CodFascicolo = -1;
            DescFascicolo = string.Empty;

            try
            {
                string sLoginName = busSalvataggioSDK.UtenteBUS;

                string sCodDitta = busSalvataggioSDK.DittaBUS;

                if (Login(sLoginName, busSalvataggioSDK.AziendaBus, sCodDitta))
                {
                    // Looks up the linked dossier on the caller's bus directly (SetBusSalvataggio,
                    // not a clone). The cancelled flag is read but not acted on here.
                    ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);
                    bool bEsisteFascicoloCanc = false;

                    if (!busSalvataggio.CheckFascicoloAutomaticoAssociato(out CodFascicolo, out DescFascicolo, out bEsisteFascicoloCanc, out MsgError))
                    {
                        // The lookup's own message is replaced by an association error that names
                        // the object's type, series and register.
                        MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.erroreAssociazioneFascicoloAutomatico, busSalvataggioSDK.TipoOggetto, busSalvataggioSDK.Serie, busSalvataggioSDK.Registro);
                        return false;
                    }
                }
                else
                {
                    MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.erroreMancanzaCamposInformazioni);
                    isok = false;
                }
                return isok;
            }
            catch (Exception ex)
            {
                MsgError += " " + ex.Message;
                return false;
            }
        }
        
        /// <summary>
        /// Associa documenti secondari a essere cresciti in tardivita rispetto alla documentazion principale.
        /// </summary>
        public bool SDKAssociaTardivaTraOggetti(ClsBusSalvataggio busSalvataggioSDK, out string MsgError)
        {
            // There is no exception handling here, and a failed login returns false with an empty
            // MsgError.
            bool isok = true;
            MsgError = string.Empty;
            string sLoginName = busSalvataggioSDK.UtenteBUS;
            string sCodDitta = busSalvataggioSDK.DittaBUS;
            ClsDocumento docMappature = new ClsDocumento(this);

            if (Login(sLoginName, busSalvataggioSDK.AziendaBus, sCodDitta))
            { 
                ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);
                ClsInfoBus busSalvataggioRicercaMapppatura = busSalvataggio;
                

                /// set delle query con le relazioni in base alla mappatura del documento.
                docMappature.BusSalvataggio = busSalvataggio;
                // The mapping check fills the bus with the mapping's relations. If it fails, the
                // method returns false with the check's message.
                isok = docMappature.ControllaMappatura(docMappature.BusSalvataggio ,false, out MsgError);
                if (isok)
                {
                    busSalvataggio.Serie = docMappature.BusSalvataggio.Serie;
                    busSalvataggio.Registro = docMappature.BusSalvataggio.Registro;
                    docMappature.BusSalvataggio = busSalvataggio;

                    // The info list is replaced by the result of InserisciCampiDaPrincipale before
                    // the principal search runs on it.
                    docMappature.BusSalvataggio.ListaInfoSalvataggio = InserisciCampiDaPrincipale(busSalvataggio.ListaInfoSalvataggio);

                    Dictionary<int, List<int>> lListaDocumenti = docMappature.BusSalvataggio.GetRicercaDocumenti(true);


                    foreach (KeyValuePair<int, List<int>> item in lListaDocumenti)
                    {
                        foreach (int iddocumento in item.Value)
                        {
                            ClsDocumento doc = ClsDocumento.GetDocumentoById(item.Key, iddocumento);
                            // Only documents whose active version is current are touched. For each
                            // one, the bus's non-principal infos are appended to the document's
                            // own bus and the document is saved again. The same info instances are
                            // appended to every document.
                            if (doc.VersioneAttiva)
                            {
                                ClsInfoBus salvataggiodoc = doc.BusSalvataggio;
                                salvataggiodoc.Provenienza = doc.BusSalvataggio.Provenienza;
                                foreach (ClsInfoSalvataggio newinfo in docMappature.BusSalvataggio.ListaInfoSalvataggio)
                                {
                                    if (!newinfo.bPrincipale)
                                        salvataggiodoc.ListaInfoSalvataggio.Add(newinfo);
                                }

                                // The first save failure stops the loop and returns false.
                                // Documents already saved stay saved.
                                if(!salvataggiodoc.salva(doc.IdDocumento.Value, doc.IdCategoria.Value, out MsgError))
                                    return false;
                            }
                        }
                    }
                    return true;
                }else
                    return false;

            }
            else
            {
                isok = false;
            }
            return isok;
        }

        /// <summary>
        /// Existence is judged by GetByDittaBed returning a non-null record.
        /// </summary>
        public bool ChekEsisteCodiceDitta(string codiceDittaBF)
        {
            ClsBusDitte hasditta = ClsBusDitte.GetByDittaBed (codiceDittaBF);
            if (hasditta != null)
                return true;
            else
                return false;
        }

        public bool ChekEsisteUtente(string utenteBF)
        {
            ClsBusUtenti hasUtente = ClsBusUtenti.GetByUtenteBed(utenteBF);
            if (hasUtente != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Distinguishes two failures: no connection record for the company, and a record whose
        /// connection test fails. Each gets its own error text.
        /// </summary>
        public bool ChekConnessione(string CodAziendaBusiness, out string MsgErrore)
        {
            MsgErrore = "";
            ClsBusConnessioni hasConnessioneDocumentale;

            hasConnessioneDocumentale = new ClsBusConnessioni();
            hasConnessioneDocumentale = ClsBusConnessioni.GetByPK(CodAziendaBusiness);
            bool isok = false;

            if (hasConnessioneDocumentale != null)
            {
                // The method's result is the return value of TestConnessione. Its out value is not
                // consulted.
                if (hasConnessioneDocumentale.TestConnessione(out isok))
                {
                    return true;
                }
                else
                {
                    MsgErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.erroreConessioneDocumentale);
                    return false;
                }
            }
            else
            {
                MsgErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.erroreConessioneDocumentaleRecord);
                return false;

            }
        }
        /// <summary>
        /// Restituisce i record del business collegati all'oggetto in base alla mappatura del documento.
        /// </summary>
        public bool SDKBusDocRicerca(ClsBusSalvataggio busSalvataggioSDK, out string MsgError, out DataTable dtBus, bool bSoloPrincipale)
        {

            // dtBus starts as an empty table, so callers get a non-null table even when login
            // fails.
            MsgError = string.Empty;
            string sLoginName = busSalvataggioSDK.UtenteBUS;
            string sCodDitta = busSalvataggioSDK.DittaBUS;
            dtBus = new DataTable();
            if (Login(sLoginName, busSalvataggioSDK.AziendaBus, sCodDitta))
            {
                ClsDocumento docBus = new ClsDocumento(this);

                ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);

                /// set delle query con le relazioni in base alla mappatura del documento.
                docBus.BusSalvataggio = busSalvataggio;

                // Returns the business records linked through the object's mapping, only principal
                // ones when bSoloPrincipale is set. Success is reported regardless of how many
                // rows come back.
                dtBus = docBus.BusSalvataggio.GetBusDocRicerca(bSoloPrincipale, "S");

                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Static pass-through to ClsProgressivo with no login step.
        /// </summary>
        public static bool SDKGetMinValueBN(out int min, out string msg)
        { 
            return ClsProgressivo.GetMinValueBN(out min, out msg);
        }

        /// <summary>
        /// Re-applies the mapping's references to every related document after the business
        /// references change. The mapping check runs with an extra true argument, and non-principal
        /// documents are searched (GetRicercaDocumenti(false)).
        /// </summary>
        public bool SDKAggiornaRecordCategorieDaModificaRiferimenti(ClsBusSalvataggio busSalvataggioSDK, out string MsgError) 
        {
            bool isok = true;
            MsgError = string.Empty;
            string sLoginName = busSalvataggioSDK.UtenteBUS;
            string sCodDitta = busSalvataggioSDK.DittaBUS;
            ClsDocumento docPreviewCategorie = new ClsDocumento(this);
            
            if (Login(sLoginName, busSalvataggioSDK.AziendaBus, sCodDitta))
            {
                ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);
                ClsInfoBus busSalvaPreviewRici = busSalvataggio;
                

                /// set delle query con le relazioni in base alla mappatura del documento.
                docPreviewCategorie.BusSalvataggio = busSalvataggio;
                isok = docPreviewCategorie.ControllaMappatura(docPreviewCategorie.BusSalvataggio, true, false, out MsgError);
                if (isok)
                {
                    busSalvataggio.Serie = docPreviewCategorie.BusSalvataggio.Serie;
                    busSalvataggio.Registro = docPreviewCategorie.BusSalvataggio.Registro;
                    docPreviewCategorie.BusSalvataggio = busSalvataggio;
                    Dictionary<int, List<int>> lListaDocumenti = docPreviewCategorie.BusSalvataggio.GetRicercaDocumenti(false);

                                           
                    foreach (KeyValuePair<int, List<int>> item in lListaDocumenti)
                    {
                        foreach (int iddocumento in item.Value)
                        {
                            ClsDocumento doc = ClsDocumento.GetDocumentoById(item.Key, iddocumento);
                            ClsInfoBus infoBus = doc.BusSalvataggio;
                            // The document's bus is swapped for the mapping bus so
                            // AggiornaAtributiDaMappatura reads the new references. For active
                            // documents, the original bus is put back before saving.
                            doc.BusSalvataggio = docPreviewCategorie.BusSalvataggio;
                            if (doc.VersioneAttiva)
                            {
                                if (!doc.AggiornaAtributiDaMappatura(out MsgError))
                                    return false;
                                doc.BusSalvataggio = infoBus;
                                // A failed save returns false without setting MsgError, unlike a
                                // failed attribute update, which fills it.
                                if (!doc.SalvaDocumento())
                                    return false;
                            }
                        }
                    }
                    return isok;

                }else
                    return isok;
                    
            }
            else
            {
                isok = false;
            }
            return isok;
        }

        /// <summary>
        /// Static pass-through with no login: filtriUpdate gives the values to set and filtriWhere
        /// selects the records; msg carries any message back by reference.
        /// </summary>
        public static bool SDKAggiornamentoMassivoBusSalvataggioDoc(Dictionary<string, object> filtriUpdate, Dictionary<string, object> filtriWhere, ref string msg)
        {
            return ClsInfoBus.AggiornamentoMassivoBusSalvataggioDoc(filtriUpdate, filtriWhere, ref msg);
        }
    }
}
