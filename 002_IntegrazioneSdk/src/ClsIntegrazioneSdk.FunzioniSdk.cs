/*
 * Exposes SDK entry points that connect a business system's companies and users to the document
 * archive. Most operations follow the same path: Login maps the business company and user to
 * internal ones and runs LoginBusinessFile, SetBusSalvataggio turns the caller's ClsBusSalvataggio
 * into a ClsInfoBus, ClsDocumento.ControllaMappatura validates it, and Serie and Registro are
 * copied back before documents are searched, downloaded or indexed. Shared state includes the form
 * fields frmWF_Consolle and frmVisualizzatoreIntBusiness, which their close handlers dispose and
 * clear, the static ClsIntegrazioneSdk.TipoMessaggio switched during login, and the
 * ClsGestioneMessaggi error list. Failures come back as a false result with an out message, or as
 * ClsGestioneMessaggi errors or message boxes, depending on the message type. The remaining public
 * methods are thin wrappers over security, barcode, PDF and log helpers.
 */
using GestoreFiles;
using GestoreFramework;
using GestoreMessaggi;
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelerikWinFormGriglie;
using Utility;
using GestoreBF;
using UtilityInterfaccia;
namespace IntegrazioneSdk
{
    public partial class ClsIntegrazioneSdk
    {
        #region "Funzioni SDK"

        /// <summary>
        /// Richiama la consolle della Workflow Documentale
        /// </summary>
        /// <param name="AziendaBus">Azienda Business</param>
        /// <param name="nomeDitta">Ditta Business</param>
        /// <param name="nomeUtente">Utente Business</param>
        /// <returns></returns>
        public bool SDK_ConsolleWorkFlow(string AziendaBus, string nomeDitta, string nomeUtente, out string MsgError)
        {
            MsgError = "";
            try
            {
                // Login records the specific reason for a failure, such as an unmapped company or
                // user, in ClsGestioneMessaggi. The message returned here is a generic one built
                // from the user and company names.
                if (Login(nomeUtente, AziendaBus, nomeDitta))
                {
                    // Each call creates a new non-modal console and overwrites the field. A
                    // console opened earlier is still released, because the close handler works on
                    // the sender rather than on the field.
                    frmWF_Consolle = new FrmWF_Consolle();
                    // The handler is attached before Show so that closing the form always disposes
                    // it and clears the field.
                    frmWF_Consolle.currentFormClose += frmWF_Consolle_currentFormClose;
                    frmWF_Consolle.Show();
                    // Pumps pending window messages so the newly shown form can process its first
                    // messages before control returns to the SDK caller.
                    Application.DoEvents();
                    return true;
                }
                else
                {
                    MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.logintnsintbusinessfterr, new string[2] { nomeUtente, nomeDitta });
                    return false;
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() is passed, so the message contains the exception type and stack
                // trace, not just its text.
                MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.exceptionlogintnsintbusinessf, new string[1] { ex.ToString() });
                return false;
            }
        }

        /// <summary>
        /// Runs when the business viewer form closes. It detaches itself, disposes the form and
        /// nulls the field, which is the null check VisualizzaFormBF relies on to know no viewer is
        /// open.
        /// </summary>
        void frmVisualizzatoreIntBusiness_currentFormClose(object sender, EventArgs e)
        {
            try
            {
                // Detaching happens inside an empty catch so that a failure here cannot stop the
                // Dispose and the field reset below.
                frmVisualizzatoreIntBusiness.currentFormClose -= frmVisualizzatoreIntBusiness_currentFormClose;
            }
            catch { }
            frmVisualizzatoreIntBusiness.Dispose();
            frmVisualizzatoreIntBusiness = null;
        }

        void frmWF_Consolle_currentFormClose(object sender, EventArgs e)
        {
            // The sender is preferred over the field, so when several consoles have been opened
            // each one disposes itself. The field is used only when sender is not a
            // FrmWF_Consolle.
            FrmWF_Consolle formChiuso = sender as FrmWF_Consolle ?? frmWF_Consolle;
            try
            {
                formChiuso.currentFormClose -= frmWF_Consolle_currentFormClose;
            }
            catch { }
            formChiuso.Dispose();
            // The field is cleared only if it still refers to the form being closed. Closing an
            // older console therefore does not drop the reference to the newest one.
            if (frmWF_Consolle == formChiuso)
                frmWF_Consolle = null;
        }

        /// <summary>
        /// Effettua la copia del file nella cartella dei documenti indicizzati e l'indicizzazione del file
        /// </summary>
        /// <param name="busSalvataggioSDK"></param>
        /// <returns></returns>
        private bool IndicizzazioneBase(ClsBusSalvataggio busSalvataggioSDK, out ClsDocumento doc, out string MsgError)
        {
            // Convenience overload for interactive indexing, with both automatic and bulk
            // archiving turned off.
            return IndicizzazioneBase(busSalvataggioSDK, false, false, out doc, out MsgError);
        }
        /// <summary>
        /// Prepares doc for indexing: it logs in, builds the save data, validates it against the
        /// mapping with the given archiving flags, and fills non-principal entries with the
        /// principal's fields. It returns false if login or validation fails; doc is always
        /// assigned, even on failure.
        /// </summary>
        private bool IndicizzazioneBase(ClsBusSalvataggio busSalvataggioSDK, bool bArchiviazioneaAutomatica, bool bArchiviazioneMassiva, out ClsDocumento doc, out string MsgError)
        {
            bool esito = true;
            MsgError = string.Empty;

            string userName = busSalvataggioSDK.UtenteBUS;
            string dittaBus = busSalvataggioSDK.DittaBUS;

            doc = new ClsDocumento(this);
            // Because || short-circuits, requests whose provenance is dafattura skip Login
            // entirely. Every other provenance must log in successfully.
            if (busSalvataggioSDK.Provenienza == enumTipoProvenienza.dafattura || Login(userName, busSalvataggioSDK.AziendaBus, dittaBus))
            {
                ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);
                doc.BusSalvataggio = busSalvataggio;

                // On failure MsgError holds the text from ControllaMappatura, and doc keeps the
                // unvalidated data assigned just above.
                esito = doc.ControllaMappatura(doc.BusSalvataggio, true, bArchiviazioneaAutomatica, bArchiviazioneMassiva, out MsgError);
                if (esito)
                {
                    // Only Serie and Registro are taken from what doc.BusSalvataggio holds after
                    // validation. Everything else comes from the locally built object, which is
                    // then set back on the document.
                    busSalvataggio.Serie = doc.BusSalvataggio.Serie;
                    busSalvataggio.Registro = doc.BusSalvataggio.Registro;
                    doc.BusSalvataggio = busSalvataggio;
                    // Fields of the principal entry are added to the other entries before
                    // indexing, so line-level entries carry the header codes.
                    doc.BusSalvataggio.ListaInfoSalvataggio = InserisciCampiDaPrincipale(busSalvataggio.ListaInfoSalvataggio);
                }
            }
            else
            {
                // A login failure leaves MsgError empty. The reason is only in the
                // ClsGestioneMessaggi error list written by Login.
                esito = false;
            }

            return esito;
        }

        /// <summary>
        /// Reads the base folder for indexed files from the parameter record. It returns false with
        /// couldnotfindindpath when the folder is not found, and false with the exception text on
        /// any error.
        /// </summary>
        private bool GetCartellaBaseFileIndicizzati(out string path, out string sError)
        {
            path = string.Empty;
            sError = string.Empty;
            try
            {
                ClsParametri par = ClsParametri.GetRecordParametri();
                path = par.PathBaseFileIndicizzati;
                if (!ClsGestoreFiles.EsistenzaCartella(path))
                {
                    sError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.couldnotfindindpath);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                path = string.Empty;
                sError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads the generic barcode category from the barcode parameters. If no category is
        /// configured the result is true, with idCategoria -1 and an empty name. A configured value
        /// of 0 gives false with an empty sError. Any other value, for example 7, gives true with 7
        /// and the name from TrovaNomeCategoria.
        /// </summary>
        public bool GetCategoriaGenericaBarcode(out int idCategoria, out string descCategoria, out string sError)
        {
            idCategoria = -1;
            descCategoria = string.Empty;
            sError = string.Empty;
            try
            {
                ClsParametriBarcode pBarcode = ClsParametriBarcode.GetRecordParametri();
                if (pBarcode.CodCategoriaArchiviazioneBarcodeGenerici != null)
                {
                    idCategoria = pBarcode.CodCategoriaArchiviazioneBarcodeGenerici.Value;
                    descCategoria = ClsCategoria.TrovaNomeCategoria(idCategoria);
                   
                    if (idCategoria == 0)
                        return false;
                   
                }
                return true;
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The folder comes from the archive user mapped to the given business login. If no user is
        /// mapped, path stays empty and the existence check below decides the result.
        /// </summary>
        private bool GetCartellaBaseFileReIndicizzati(string login, out string path, out string sError)
        {
            path = string.Empty;
            sError = string.Empty;
            try
            {
                ClsUtenti user = ClsUtenti.GetUtenteByUtenteBusiness(login);
                if (user != null)
                    path = user.CartellaReindicizzati;

                if (!ClsGestoreFiles.EsistenzaCartella(path))
                {
                    sError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.couldnotfindreindpath);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                path = string.Empty;
                sError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Builds a ClsInfoBus with new lists and new field dictionaries, so changes to the result
        /// do not touch the source entries. Unlike SetBusSalvataggio, it does not copy
        /// DataRowMappatura or ListCampiCategoriaValore.
        /// </summary>
        private static ClsInfoBus SetBusSalvataggioClone(ClsBusSalvataggio busSalvataggioSDK)
        {
            ClsInfoBus busSalvataggio = new ClsInfoBus();
            busSalvataggio.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();
            ClsInfoSalvataggio info;
            foreach (ClsInfoSalvataggio infoOrigine in busSalvataggioSDK.ListaInfoSalvataggio)
            {
                info = new ClsInfoSalvataggio();
                info.bPrincipale = infoOrigine.bPrincipale;
                info.ID = infoOrigine.ID;
                info.TabellaGestionale = infoOrigine.TabellaGestionale;
                info.ListCampiValore = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> item in infoOrigine.ListCampiValore)
                {
                    info.ListCampiValore.Add(item.Key, item.Value);
                }
                busSalvataggio.ListaInfoSalvataggio.Add(info);
            }

            busSalvataggio.AggiornamentoListaCampiDaMappatua = busSalvataggioSDK.AggiornamentoListaCampiDaMappatua;
            busSalvataggio.AziendaBus = busSalvataggioSDK.AziendaBus;
            busSalvataggio.CodiceOggetto = busSalvataggioSDK.CodiceOggetto;
            busSalvataggio.DittaBUS = busSalvataggioSDK.DittaBUS;
            busSalvataggio.Provenienza = busSalvataggioSDK.Provenienza;
            busSalvataggio.Registro = busSalvataggioSDK.Registro;
            busSalvataggio.Serie = busSalvataggioSDK.Serie;
            busSalvataggio.Tipo = busSalvataggioSDK.Tipo;
            busSalvataggio.TipoOggetto = busSalvataggioSDK.TipoOggetto;
            busSalvataggio.UtenteBUS = busSalvataggioSDK.UtenteBUS;
            return busSalvataggio;
        }

        /// <summary>
        /// Maps each member of the SDK object onto a new ClsInfoBus by direct assignment. It does
        /// not build new lists or dictionaries the way SetBusSalvataggioClone does.
        /// </summary>
        public static ClsInfoBus SetBusSalvataggio(ClsBusSalvataggio busSalvataggioSDK)
        {
            ClsInfoBus dato = new ClsInfoBus
            {
                ListaInfoSalvataggio = busSalvataggioSDK.ListaInfoSalvataggio,
                DataRowMappatura = busSalvataggioSDK.DataRowMappatura,
                AggiornamentoListaCampiDaMappatua = busSalvataggioSDK.AggiornamentoListaCampiDaMappatua,
                AziendaBus = busSalvataggioSDK.AziendaBus,
                CodiceOggetto = busSalvataggioSDK.CodiceOggetto,
                DittaBUS = busSalvataggioSDK.DittaBUS,
                Provenienza = busSalvataggioSDK.Provenienza,
                Registro = busSalvataggioSDK.Registro,
                Serie = busSalvataggioSDK.Serie,
                Tipo = busSalvataggioSDK.Tipo,
                TipoOggetto = busSalvataggioSDK.TipoOggetto,
                UtenteBUS = busSalvataggioSDK.UtenteBUS,
                ListCampiCategoriaValore = busSalvataggioSDK.ListCampiCategoriaValore
            };

            return dato;
        }

        /// <summary>
        /// Default login used by the SDK operations, with the module licence check turned on.
        /// </summary>
        private bool Login(string nomeUtenteBusiness, string aziendaBusiness, string nomeDittaBusiness)
        {
            return Login(nomeUtenteBusiness, aziendaBusiness, nomeDittaBusiness, true);
        }
        /// <summary>
        /// Resolves the business company and user to internal names through the mapping tables. The
        /// company is checked first, so when both are missing only the company error is recorded.
        /// The internal login runs with an empty password and no password check, and the permission
        /// and company-description outputs are discarded.
        /// </summary>
        private bool Login(string nomeUtenteBusiness, string aziendaBusiness, string nomeDittaBusiness, bool bymoduli)
        {
            ClsBusDitte busDitta = ClsBusDitte.GetByDittaBusiness(nomeDittaBusiness, aziendaBusiness);
            ClsBusUtenti busUtente = ClsBusUtenti.GetByUtenteBusiness(nomeUtenteBusiness);

            if (busDitta == null)
            {
                ClsGestioneMessaggi.AddErrore("", clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.aziendanotinntsbusinessf, new string[1] { nomeDittaBusiness }));
                return false;
            }
            else if (busUtente == null)
            {
                ClsGestioneMessaggi.AddErrore("", clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.utentenotinntsbusinessf, new string[1] { nomeUtenteBusiness }));
                return false;
            }
            else
            {
                string ditta = busDitta.DittaBed;
                string utente = busUtente.UtenteBed;
                
                bool bNoPermessi = false;
                string descrDitta = "";
                return LoginBusinessFile(ditta, utente, "", false, ref bNoPermessi, ref descrDitta,bymoduli);
            }
        }

        /// <summary>
        /// Funzione che imposta se disabilitare i controlli sui documenti e sui fascicoli
        /// </summary>
        /// <param name="bDisabilitaControlli"></param>
        public void SetDisabilitaControlliDocFascicoli(bool bDisabilitaControlli)
        {
            // This is a static ClsSecurity call, so the setting is held there rather than on this
            // instance.
            ClsSecurity.SetBypassControlliDocFascicoli(bDisabilitaControlli);
        }

        /// <summary>
        /// Funzione che effettua il login per il sistema a Busines, tramite il nome ditta e nome utente
        /// </summary>
        /// <param name="nomeDitta"></param>
        /// <param name="nomeUtente"></param>
        /// <returns></returns>
        public bool LoginBusinessFile(string nomeDitta, string nomeUtente, string password, bool bControlloPwd, ref bool bNoPermessi, ref string descrDitta)
        {
            // Keeps the module licence check on by default.
            return LoginBusinessFile(nomeDitta, nomeUtente, password, bControlloPwd, ref bNoPermessi, ref descrDitta, true);
        }
        /// <summary>
        /// Login runs in order: credential validation, an optional module licence check, the
        /// company description lookup, a permission check, and finally ImpostaDatiLogin. Each
        /// failed step stops the sequence and returns false, shown in a MessageBox when
        /// ClsGestioneMessaggi.TipoMessaggio is not NoMessage, otherwise added to the error list.
        /// </summary>
        public bool LoginBusinessFile(string nomeDitta, string nomeUtente, string password, bool bControlloPwd, ref bool bNoPermessi, ref string descrDitta, bool ByModuli)
        {
            ClsStrutture.enumPermessi iPermessi = ClsStrutture.enumPermessi.nd;
            bool bCambioPassword = false;
            // ClsIntegrazioneSdk.TipoMessaggio is set to NoMessage only while
            // ValidaLoginBusinessFile runs, then the caller's value is restored. The branches
            // below test ClsGestioneMessaggi.TipoMessaggio, which is a separate setting.
            ClsStrutture.enumMessaggeType temp = ClsIntegrazioneSdk.TipoMessaggio;
            ClsIntegrazioneSdk.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;
            bool esito = ClsSecurity.ValidaLoginBusinessFile(nomeUtente, password, nomeDitta, ref bCambioPassword, true, bControlloPwd);
            ClsIntegrazioneSdk.TipoMessaggio = temp;
            if (!esito)
            {
                //E' OBBLIGATORIO L'UTILIZZO DI MESSAGEBOX PER CARICARE I DATI
                if (ClsGestioneMessaggi.TipoMessaggio != ClsStrutture.enumMessaggeType.NoMessage)
                    MessageBox.Show(ClsGestioneMessaggi.lstErrore[ClsGestioneMessaggi.lstErrore.Count - 1].Descrizione);
                else
                    ClsGestioneMessaggi.AddErrore("", "Valida Login Business File non effettuato.");

                return false;
            }

            ClsSecurity chiave = new ClsSecurity(this);
            // SDKLogin passes false here, so that path skips the licence check on this computer.
            if (ByModuli)
            {
                // The module that must be enabled depends on the key: BF10_INTEGRAZIONE_BUS when
                // bChiaveNTSProjectValida is true, IntDbFileBusinessLite otherwise.
                if (ClsSecurity.bChiaveNTSProjectValida)
                {
                    if (!chiave.IsComputerAbilitatoModulo(ClsStrutture.enumModuli.BF10_INTEGRAZIONE_BUS))
                    {
                        if (ClsGestioneMessaggi.TipoMessaggio != ClsStrutture.enumMessaggeType.NoMessage)
                            MessageBox.Show("Modulo: " + chiave.GetNomeModuloFromId(ClsStrutture.enumModuli.BF10_INTEGRAZIONE_BUS) + " non abilitato su questo computer.");
                        else
                            ClsGestioneMessaggi.AddErrore("", "Modulo: " + chiave.GetNomeModuloFromId(ClsStrutture.enumModuli.BF10_INTEGRAZIONE_BUS) + " non abilitato su questo computer.");
                        return false;
                    }
                }
                else
                {
                    if (!chiave.IsComputerAbilitatoModulo(ClsStrutture.enumModuli.IntDbFileBusinessLite))
                    {
                        if (ClsGestioneMessaggi.TipoMessaggio != ClsStrutture.enumMessaggeType.NoMessage)
                            MessageBox.Show("Modulo: " + chiave.GetNomeModuloFromId(ClsStrutture.enumModuli.IntDbFileBusinessLite) + " non abilitato su questo computer.");
                        else
                            ClsGestioneMessaggi.AddErrore("", "Modulo: " + chiave.GetNomeModuloFromId(ClsStrutture.enumModuli.IntDbFileBusinessLite) + " non abilitato su questo computer.");
                        return false;
                    }
                }
            }

            ClsDitte ditta = new ClsDitte();
            // descrDitta is written only when the company is found. Otherwise it keeps the value
            // passed by the caller.
            ditta = ditta.GetByPK(nomeDitta);
            if (ditta != null)
                descrDitta = ditta.Descrizione;

            iPermessi = ClsSecurity.GetPermessoUtenteVersoDitta(nomeUtente, nomeDitta);
            // Only the write (C) and read (V) permission levels can continue. Any other value, nd
            // included, is treated as having no access to any category.
            if (iPermessi == ClsStrutture.enumPermessi.SCRITTURA_LETTURA || iPermessi == ClsStrutture.enumPermessi.LETTURA)
            {
                // Even with a read or write permission, login fails if ImpostaDatiLogin returns
                // false.
                if (!ClsSecurity.ImpostaDatiLogin(nomeUtente, password, nomeDitta, bControlloPwd))
                {
                    if (ClsGestioneMessaggi.TipoMessaggio != ClsStrutture.enumMessaggeType.NoMessage)
                        MessageBox.Show("Accesso a Business File negato.");
                    else
                        ClsGestioneMessaggi.AddErrore("", "Accesso a Business File negato.");

                    return false;
                }
            }
            else
            {
                if (ClsGestioneMessaggi.TipoMessaggio != ClsStrutture.enumMessaggeType.NoMessage)
                    MessageBox.Show("L'utente non ha diritti di accesso a nessuna categoria.");
                else
                    ClsGestioneMessaggi.AddErrore("", "L'utente non ha diritti di accesso a nessuna categoria.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Funzione che aggiunge a tutti e inserimenti i campi del document principale (i codici di linea 
        /// vengono caricati dal principale)
        /// </summary>
        /// <param name="busSalvataggioSDK"></param>
        /// <returns></returns>
        private List<ClsInfoSalvataggio> InserisciCampiDaPrincipale(List<ClsInfoSalvataggio> busSalvataggioSDK)
        {            
            int indice = -1;
            for (int i = 0; i < busSalvataggioSDK.Count; i++)
            {
                if (busSalvataggioSDK[i].bPrincipale)
                {
                    indice = i;
                    break;
                }
            }


            if (indice > -1)
            {
                for (int j = 0; j < busSalvataggioSDK.Count; j++)
                {
                    if (!busSalvataggioSDK[j].bPrincipale)
                    {
                        foreach (var dato in busSalvataggioSDK[indice].ListCampiValore)
                        {
                            if (!busSalvataggioSDK[j].ListCampiValore.ContainsKey(dato.Key))
                            {
                                busSalvataggioSDK[j].ListCampiValore.Add(dato.Key, dato.Value);
                            }
                        }
                    }
                }
            }

            return busSalvataggioSDK;
        }

        /// <summary>
        /// Funzione che cancella tutti i documenti, entrambe le logiche di businessfile
        /// </summary>
        /// <param name="listaDocumentiSDK"></param>
        /// <returns></returns>
        private static bool CancellaDocBus(Dictionary<int, List<int>> listaDocumentiSDK, bool CancellaOlyBus)
        {
            string message = "";
            try
            {
                ClsDocumento doc;
                foreach (KeyValuePair<int, List<int>> kvp in listaDocumentiSDK)
                {
                    foreach (var idDoc in kvp.Value)
                    {
                        doc = ClsDocumento.GetDocumentoById(kvp.Key, idDoc);
                        if (!doc.IsFirmato && !CancellaOlyBus)
                        {
                            if (!doc.CancellaDocumento())
                                return false;
                        }
                        else
                            if (!doc.BusSalvataggio.delete(doc.IdDocumento.Value, doc.IdCategoria.Value, out message))
                                return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion


        #region "Funzioni Interfacce Specifiche"

        #region "TipoComputer"

        /// <summary>
        /// dato l'id del modulo si verifica se il computer è abilitato
        /// o meno
        /// </summary>
        /// <param name="modulo"></param>
        /// <returns></returns>
        public bool IsComputerAbilitatoModulo(ClsStrutture.enumModuli modulo)
        {
            // A new ClsSecurity bound to this instance is created on every call, and the result is
            // not cached.
            ClsSecurity Security = new ClsSecurity(this);
            return Security.IsComputerAbilitatoModulo(modulo);
        }

        /// <summary>
        /// dato l'id del modulo specificato per l'integrazione di business file
        /// si verifica se il computer è abilitato o meno
        /// </summary>
        /// <param name="modulo"></param>
        /// <returns></returns>
        public bool IsComputerAbilitatoModuloPerIntegrazioneBusiness(ClsStrutture.enumModuli modulo)
        {
            // Runs the same ClsSecurity check as IsComputerAbilitatoModulo.
            ClsSecurity Security = new ClsSecurity(this);
            return Security.IsComputerAbilitatoModulo(modulo);
        }
        #endregion

        #region "Controlli su Business & Ditta"

        /// <summary>
        /// Checks only that a company mapping exists. The user and permissions are not checked.
        /// </summary>
        public bool IsDittaMappataInBF(string aziendaBusiness, string nomeDittaBusiness)
        {
            ClsBusDitte busDitta = ClsBusDitte.GetByDittaBusiness(nomeDittaBusiness, aziendaBusiness);
            if (busDitta == null)
                return false;

            return true;

        }

        #endregion

        #region "Funzioni Generazione Codice Barcode (per archiviazione con codici a barre)"

        public bool CosruisciStringaPerBarcode_CliForn(int codClienteFornitore, ref string stringaPerBarcode, ref string strErrori)
        {
            // The barcode string and any errors are returned through the ref parameters of
            // ClsBarcodeUtility.
            return ClsBarcodeUtility.CosruisciStringaPerBarcode_CliForn(codClienteFornitore, ref stringaPerBarcode, ref strErrori);
        }

        public bool CosruisciStringaPerBarcode_Articoli(string codArticolo, ref string stringaPerBarcode, ref string strErrori)
        {
            return ClsBarcodeUtility.CosruisciStringaPerBarcode_Articoli(codArticolo, ref stringaPerBarcode, ref strErrori);
        }

        public bool CosruisciStringaPerBarcode_Cespiti(int codCespite, ref string stringaPerBarcode, ref string strErrori)
        {
            return ClsBarcodeUtility.CosruisciStringaPerBarcode_Cespiti(codCespite, ref stringaPerBarcode, ref strErrori);
        }

        #endregion

        #region "Funzioni SDK PDF"
        public bool SDKCreaPdf(string fileDaCopiare, int daPagina, int aPagina, string pathFinale, bool bSaltaPaginaBianca, ref string msgErrore)
        {
            ClsGestorePdf gf = new ClsGestorePdf();
            // Page range, blank-page skipping and error text are all handled by ClsGestorePdf, and
            // its result is returned unchanged.
            return gf.CreaPdf(fileDaCopiare, daPagina, aPagina, pathFinale, bSaltaPaginaBianca, ref msgErrore);
        }
        #endregion

        #region "Funzioni SDK LOG"
        public bool SDK_LOG_CreateFileLog(string PathLog)
        {
            // Passes the path straight to ClsGestioneMessaggi and returns its result.
            return ClsGestioneMessaggi.CreateFileLog(PathLog);
        }
        #endregion

        #region "Funzioni SDK DOCUMENTAZIONE BUSINESS"

        /// <summary>
        /// Permette di scaricare i file archiviati a seconda delle condizioni che passiamo come negli attriuti
        /// </summary>
        /// <param name="busSalvataggioSDK"></param>
        /// <param name="pathSalvataggio"></param>
        /// <param name="bPrincipale">Indica se scaricare documenti caratteristici o tutti</param>
        /// <param name="bArchAutomatica">Indica se scaricare documenti da archiviazione automatica (Prospettiva 3000)</param>
        /// <param name="bArchBarcode">Indica se scaricare documenti da archiviazione massiva a parametri barcode (Prospettiva 3000)</param>
        /// <returns></returns>
        public bool SDK_ScaricaFile_ByBusF(ClsBusSalvataggio busSalvataggioSDK, string pathSalvataggio, bool bPrincipale, bool bArchAutomatica, bool bArchBarcode, out List<string> fileret, ref string MsgError)
        {
            // Login, then mapping validation without the indexing flag, then a document search
            // filtered by the three flags, then a download of every match into pathSalvataggio.
            // Login and mapping failures return distinct generic messages. A mapping failure
            // replaces the text that ControllaMappatura put in MsgError.
            fileret = new List<string>();
            bool esito = true;
            MsgError = string.Empty;


            string userName = busSalvataggioSDK.UtenteBUS;
            string dittaBus = busSalvataggioSDK.DittaBUS;
            ClsDocumento doc = new ClsDocumento(this);

            if (Login(userName, busSalvataggioSDK.AziendaBus, dittaBus))
            {
                ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);
                doc.BusSalvataggio = busSalvataggio;
                esito = doc.ControllaMappatura(doc.BusSalvataggio, false, out MsgError);
                if (esito)
                {
                    busSalvataggio.Serie = doc.BusSalvataggio.Serie;
                    busSalvataggio.Registro = doc.BusSalvataggio.Registro;
                    doc.BusSalvataggio = busSalvataggio;
                    Dictionary<int, List<int>> listaDocumentiSDK = doc.BusSalvataggio.GetRicercaDocumenti(bPrincipale, bArchAutomatica, bArchBarcode);
                    // The result and file list come straight from DowloadFile, so a search with no
                    // matches returns true and an empty list.
                    return DowloadFile(listaDocumentiSDK, pathSalvataggio, out fileret, ref MsgError);
                }
                else
                {
                    esito = false;
                    MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.frameworknothasinfodocument);
                }
            }
            else
            {
                MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.frameworknotlogintobusiness);
                esito = false;
            }

            return esito;

        }

        /// <summary>
        /// Downloads each listed document into pathSalvataggio under its own file name, adding a
        /// counter when the name is taken. A document whose DowloadFile returns false is skipped
        /// and is not listed, and the method still returns true. An exception stops the loop and
        /// returns false, while fileret keeps the names added so far.
        /// </summary>
        private bool DowloadFile(Dictionary<int, List<int>> listaDocumentiSDK, string pathSalvataggio, out List<string> fileret, ref string MsgError)
        {
            fileret = new List<string>();
            try
            {
                ClsDocumento doc;
                foreach (KeyValuePair<int, List<int>> kvp in listaDocumentiSDK)
                {
                    foreach (var idDoc in kvp.Value)
                    {
                        doc = ClsDocumento.GetDocumentoById(kvp.Key, idDoc);

                        string sNomeFileTemp = "";
                        // The target path is built by joining the folder and the stored file name
                        // with a backslash. The renamed path below uses Path.Combine on the
                        // resolved directory instead.
                        sNomeFileTemp = pathSalvataggio + "\\" + Path.GetFileName(doc.getNomeFile());
                        if (File.Exists(sNomeFileTemp))
                        {
                            // richiesto per evitare sovrascrittura file
                            FileInfo fInfo = new FileInfo(sNomeFileTemp);
                            // Example: with report.pdf and report(1).pdf present, the pattern
                            // report*.pdf matches 2 files, so nCount starts at 2 and report(2).pdf
                            // is used.
                            string stringpredicate = Path.GetFileNameWithoutExtension(sNomeFileTemp) + "*" + fInfo.Extension;
                            var dir = new DirectoryInfo(fInfo.Directory.FullName);
                            // The count also includes any other file whose name starts with the
                            // same stem, so the number is increased until no file with that
                            // bracketed name exists.
                            int nCount = dir.GetFiles(stringpredicate).Count();
                            // With report.pdf and reportA.pdf present the count is also 2, so
                            // report(2).pdf is chosen even though report(1).pdf is free. The loop
                            // only guarantees that the chosen name does not exist yet.
                            while (File.Exists(Path.Combine(fInfo.Directory.FullName, Path.GetFileNameWithoutExtension(sNomeFileTemp) + "(" + nCount.ToString() + ")" + Path.GetExtension(sNomeFileTemp))))
                                nCount++;
                            string count = "(" + nCount.ToString() + ")";
                            sNomeFileTemp = Path.Combine(fInfo.Directory.FullName, Path.GetFileNameWithoutExtension(sNomeFileTemp) + count + Path.GetExtension(sNomeFileTemp));
                        }

                        if (doc.DowloadFile(sNomeFileTemp))
                            fileret.Add(sNomeFileTemp);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.frameworknotdownloaded, new string[] { ex.ToString() });
                return false;
            }
        }

        /// <summary>
        /// Overload that keeps the older PathZip name and always asks for a zip result.
        /// </summary>
        public bool SDKRicerca(ClsBusSalvataggio busSalvataggioSDK, int CodCategoria, Dictionary<int, string> lstFiltri, string PathZip, bool bTutti, bool bPrimo, out List<string> ElencoFile, out string MsgError)
        {
            return SDKRicerca(busSalvataggioSDK, CodCategoria, lstFiltri, PathZip, bTutti, bPrimo, true, out ElencoFile, out MsgError);
        }
        /// <summary>
        /// Logs in, validates the mapping, finds the documents linked to the business object, keeps
        /// those in CodCategoria, and turns each lstFiltri entry (field number to value) into an
        /// equality filter. An IdCampo "in" filter then limits the category search to those
        /// documents. bFileZip chooses between GetFileByCategoria and GetFileByCategoriaInPath.
        /// </summary>
        public bool SDKRicerca(ClsBusSalvataggio busSalvataggioSDK, int CodCategoria, Dictionary<int, string> lstFiltri, string PathFile, bool bTutti, bool bPrimo, bool bFileZip, out List<string> ElencoFile, out string MsgError)
        {
            bool esito = true;
            MsgError = string.Empty;

            string userName = busSalvataggioSDK.UtenteBUS;
            string dittaBus = busSalvataggioSDK.DittaBUS;

            ClsDocumento doc = new ClsDocumento(this);
            ElencoFile = new List<string>();

            if (Login(userName, busSalvataggioSDK.AziendaBus, dittaBus))
            {
                ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);
                doc.BusSalvataggio = busSalvataggio;

                esito = doc.ControllaMappatura(doc.BusSalvataggio, false, out MsgError);
                if (esito)
                {
                    busSalvataggio.Serie = doc.BusSalvataggio.Serie;
                    busSalvataggio.Registro = doc.BusSalvataggio.Registro;
                    doc.BusSalvataggio = busSalvataggio;

                    // Only the entry whose key equals CodCategoria is kept. Dictionary keys are
                    // unique, so at most one list of ids survives.
                    Dictionary<int, List<int>> ListaDocumentiSDK = doc.BusSalvataggio.GetRicercaDocumenti(false);
                    Dictionary<int, List<int>> ListaDocumenti = new Dictionary<int, List<int>>();

                    foreach (KeyValuePair<int, List<int>> item in ListaDocumentiSDK)
                    {
                        if (item.Key == CodCategoria)
                        {
                            ListaDocumenti.Add(item.Key, item.Value);
                        }
                    }

                    List<ClsFiltroGenerico> FiltroPassato = new List<ClsFiltroGenerico>();
                    foreach (KeyValuePair<int, string> item in lstFiltri)
                    {
                        ClsStrutturaProspettive Struttura = ClsStrutturaProspettive.GetByCodiceNumCampo(CodCategoria, item.Key);
                        // A field number that does not exist in the category stops the search and
                        // returns false with nohasfield, naming the category and the field.
                        if (Struttura == null)
                        {
                            MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.nohasfield, new string[] { CodCategoria.ToString(), item.Key.ToString() });
                            return false;
                        }

                        ClsFiltroGenerico Filtro = new ClsFiltroGenerico();
                        Filtro.NomeFiltro = Struttura.Nome;
                        Filtro.Tipo = Tipo.GetTipoGenericByLettera(Struttura.Tipo);
                        Filtro.Operatore = "=";
                        Filtro.Valore = item.Value;
                        FiltroPassato.Add(Filtro);
                    }

                    // Joins the kept ids with commas: ids 5, 9 and 12 give "5,9,12". If the
                    // category had no documents, Codici stays empty.
                    string Codici = "";
                    foreach (KeyValuePair<int, List<int>> item in ListaDocumenti)
                    {
                        bool bFirst = true;
                        foreach (int codiceArticolo in item.Value)
                        {
                            if (!bFirst)
                                Codici += ",";
                            else
                                bFirst = false;

                            Codici += codiceArticolo;
                        }
                    }

                    // This filter restricts the category search to the documents found through the
                    // business object, on top of the field filters.
                    ClsFiltroGenerico FiltroIDCampo = new ClsFiltroGenerico();
                    FiltroIDCampo.NomeFiltro = "IdCampo";
                    FiltroIDCampo.Tipo = Tipo.GetTipoGenericByLettera("N");
                    FiltroIDCampo.Operatore = "in";
                    FiltroIDCampo.Valore = Codici;
                    FiltroPassato.Add(FiltroIDCampo);


                    // ClsFramework.Login is passed together with the caller's company and company
                    // group. The file list and error text come from the ClsDocumento call.
                    if (bFileZip)
                        return ClsDocumento.GetFileByCategoria(ClsFramework.Login, busSalvataggioSDK.DittaBUS, busSalvataggioSDK.AziendaBus, CodCategoria, FiltroPassato, PathFile, bTutti, bPrimo, out ElencoFile, ref MsgError);
                    else
                        return ClsDocumento.GetFileByCategoriaInPath(ClsFramework.Login, busSalvataggioSDK.DittaBUS, busSalvataggioSDK.AziendaBus, CodCategoria, FiltroPassato, PathFile, bTutti, bPrimo, out ElencoFile, ref MsgError);
                }
                else
                {
                    esito = false;
                    MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.frameworknothasinfodocument);
                }
            }
            else
            {
                esito = false;
                MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.frameworknotlogintobusiness);
            }

            return esito;
        }

        /// <summary>
        /// Same as the internal login, but with the module licence check turned off.
        /// </summary>
        public bool SDKLogin(string nomeUtenteBusiness, string aziendaBusiness, string nomeDittaBusiness)
        {
            return Login(nomeUtenteBusiness, aziendaBusiness, nomeDittaBusiness, false);
        }

        #endregion

        #endregion


        //Funzione che ritorna tutti i record su un DataTable 1 che non sono presenti su un DataTable 2
        public List<DataRow> DifferenceBetweenDatatable(DataTable dt1, DataTable dt2, string campoConfronto)
        {
            // Keeps every row of dt1 whose campoConfronto value matches no row of dt2, in dt1's
            // order, using object.Equals. If dt1 has ids {1,2,3} and dt2 has {2}, the rows for 1
            // and 3 are returned. Each dt1 row is checked against all of dt2, so the cost grows
            // with rows(dt1) × rows(dt2).
            return dt1.AsEnumerable().Where(p => dt2.AsEnumerable().All(p2 => !object.Equals(p2[campoConfronto], p[campoConfronto]))).ToList();
        }

        /// <summary>
        /// Brings an open business viewer back to the front and normal size. When no viewer is
        /// open, the field is null after the close handler and nothing happens.
        /// </summary>
        public void VisualizzaFormBF()
        {
            if (frmVisualizzatoreIntBusiness != null)
            {
                frmVisualizzatoreIntBusiness.WindowState = FormWindowState.Normal;
                frmVisualizzatoreIntBusiness.Focus();
                frmVisualizzatoreIntBusiness.Refresh();
                Application.DoEvents();
            }
        }
    }
}
