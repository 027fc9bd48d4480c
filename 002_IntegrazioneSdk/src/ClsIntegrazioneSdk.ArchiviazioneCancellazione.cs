/*
 * Provides the SDK entry points that check automatic filing, re-archive or update documents, move
 * a barcode-generic document into its real category, inspect earlier automatic archiving, rewrite
 * association keys and delete saved data. Most public methods follow the same path: they log in
 * with UtenteBUS, AziendaBus and DittaBUS from the ClsBusSalvataggio, turn it into a ClsInfoBus
 * with SetBusSalvataggio, validate it with ClsDocumento.ControllaMappatura, and then ask the bus
 * for target categories or for search results keyed by category and document id. Each document
 * found is loaded with ClsDocumento.GetDocumentoById and is updated, saved or deleted one at a
 * time. Results come back as a bool plus an out error text. Most methods also catch exceptions
 * into that text. The static Cancellazione is reached from SDKCancellaDati only after Login has
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utility;
using GestoreFramework;
using System.Xml.XPath;
using GestoreMessaggi;
using GestoreFiles;

namespace IntegrazioneSdk
{
    /// <summary>
    /// classe da utilizzare per importare i dati da SDK
    /// </summary>
    public partial class ClsIntegrazioneSdk
    {


        #region Fascicolo

        /// <summary>
        /// indica se è possibile fascicolare automaticamente
        /// </summary>
        /// <param name="busSalvataggioSDK"></param>
        /// <param name="MsgError"></param>
        /// <returns></returns>
        public bool SDKFascicolazioneAutomaticaPossibile(ClsBusSalvataggio busSalvataggioSDK, out string MsgError)
        {
            // The text starts empty so a successful call returns no message. The catch block
            // appends to whatever text is already there.
            MsgError = string.Empty;
            bool bret = true;

            // FascicolazioneAutomaticaPossibile fills this value as an out argument, but this
            // method never returns it to the caller.
            int codiceCategoria = 0;

            try
            {
                string strUtente = busSalvataggioSDK.UtenteBUS;
                string strDitta = busSalvataggioSDK.DittaBUS;

                // If Login fails, the method returns false and leaves MsgError empty.
                if (Login(strUtente, busSalvataggioSDK.AziendaBus, strDitta))
                {

                    //recupero la categoria su cui effettuare la fascicolazione automatica in base alle info passate
                    string WhereCampiLink = "";
                    string ORDER_BY_DataEsecutivita = "";
                    bool bEsistonoDocumentiClassificati = false;
                    Dictionary<string, string> dicDatiPrincipale = null;
                    // Takes the ListCampiValore of the first entry flagged bPrincipale. If the
                    // list is null or has no principal entry, null is passed on to the framework
                    // check.
                    if (busSalvataggioSDK.ListaInfoSalvataggio != null)
                    {
                        foreach (ClsInfoSalvataggio infoSalvataggio in busSalvataggioSDK.ListaInfoSalvataggio)
                        {
                            if (infoSalvataggio.bPrincipale)
                            {
                                dicDatiPrincipale = infoSalvataggio.ListCampiValore;
                                break;
                            }
                        }
                    }
                    // The framework decides whether a category is linked to the object code, type,
                    // serie and registro. It also returns a WHERE fragment over the linked fields
                    // and an ORDER BY on the execution date. On failure the error text names the
                    // type, serie and registro.
                    if (!GestoreFramework.ClsBUSLinkOggettiCategorie.FascicolazioneAutomaticaPossibile(busSalvataggioSDK.AziendaBus, busSalvataggioSDK.CodiceOggetto, busSalvataggioSDK.TipoOggetto, busSalvataggioSDK.Serie, busSalvataggioSDK.Registro, dicDatiPrincipale, out codiceCategoria, out WhereCampiLink, out ORDER_BY_DataEsecutivita, out bEsistonoDocumentiClassificati))
                    {
                        MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NonEsistonoCategorieAssociateAFascicolo, busSalvataggioSDK.TipoOggetto, busSalvataggioSDK.Serie, busSalvataggioSDK.Registro);
                        return false;
                    }
                    // The WHERE check runs only when both returned strings are non-empty.
                    // Otherwise the first check alone decides, and the method returns true.
                    if (!string.IsNullOrEmpty(WhereCampiLink) && !string.IsNullOrEmpty(ORDER_BY_DataEsecutivita))
                    {
                        Dictionary<string, string> lstCampiSalvataggio = null;

                        //recupero i valori dei campi salvataggio
                        if (busSalvataggioSDK.ListaInfoSalvataggio != null)
                        {
                            // Repeats the principal-entry lookup from above, so this finds the
                            // same dictionary as dicDatiPrincipale.
                            foreach (ClsInfoSalvataggio infoSalvataggio in busSalvataggioSDK.ListaInfoSalvataggio)
                            {
                                if (infoSalvataggio.bPrincipale)
                                {
                                    lstCampiSalvataggio = infoSalvataggio.ListCampiValore;
                                    break;
                                }
                            }
                        }

                        // With no principal entry the WHERE check is skipped and the result stays
                        // true.
                        if (lstCampiSalvataggio != null)
                        {
                            string OrderByDataEsecutivita = "";
                            // Tests the WHERE fragment against the principal field values. The
                            // error text carries both the ORDER BY received and the one produced
                            // by the check.
                            if (!GestoreFramework.ClsBUSLinkOggettiCategorie.FascicolazioneAutomaticaPossibileVerificaWhere(busSalvataggioSDK.AziendaBus, lstCampiSalvataggio, WhereCampiLink, ORDER_BY_DataEsecutivita, out OrderByDataEsecutivita))
                            {
                                MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NonEsisteFascicoloConVariabiliCategorieIndicate, ORDER_BY_DataEsecutivita, OrderByDataEsecutivita);
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    return false;
                }
                return bret;
            }
            catch (Exception exce)
            {
                // ToString adds the exception type and stack trace, not just the message.
                MsgError += " " + exce.ToString();
                return false;
            }
        }
        #endregion

        /// <summary>
        /// SDK - Permette di specificare i file da aggiornare sui quali riattivare l'invio del precedente file alla serie registro del file On-Fly
        /// </summary>
        /// <param name="busSalvataggioSDK"></param>
        /// <param name="codiceCategoria">Categoria di cui aggiornare i documenti</param>
        /// <param name="IdDocumentiFiles">IdDocumenti e relativi files da aggiornare</param>
        public bool SDKAggiornaPrecedenteArchiviazioneAutomatica(ClsBusSalvataggio busSalvataggioSDK, int codiceCategoria, Dictionary<int, string> IdDocumentiFiles, out string MsgError)
        {
            // bret holds the outcome of the mapping check. The later steps return false directly.
            MsgError = string.Empty;
            bool bret = true;

            try
            {
                string strUtente = busSalvataggioSDK.UtenteBUS;
                string strDitta = busSalvataggioSDK.DittaBUS;
                // This instance is only used to validate the mapping and compute serie and
                // registro. The files are written through separate instances loaded by id.
                ClsDocumento documento = new ClsDocumento(this);

                if (Login(strUtente, busSalvataggioSDK.AziendaBus, strDitta))
                {
                    ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);

                    documento.BusSalvataggio = busSalvataggio;
                    // When the mapping check fails, both blocks below are skipped and its message
                    // is returned with false.
                    bret = documento.ControllaMappatura(documento.BusSalvataggio, false, out MsgError);
                    if (bret)
                    {
                        // Versioning is checked only for a bulk update. For example, two entries
                        // in IdDocumentiFiles together with a category whose TestataCAT.Versioning
                        // is on give NonAbilitatoVersioningAggiornamentoMassivo. A single entry
                        // skips the check.
                        if (IdDocumentiFiles.Count > 1)//verifico versioning nel caso di aggiornapreavviso multiplo
                        {
                            ClsCategoria cat = new ClsCategoria(this);
                            cat.ValorizzaClasseCategoriaByCodice(codiceCategoria);
                            if (cat.TestataCAT.Versioning)
                            {
                                MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NonAbilitatoVersioningAggiornamentoMassivo);
                                return false;
                            }
                        }
                    }
                    if (bret)
                    {
                        documento.BusSalvataggio = busSalvataggio;

                        // These starting values are replaced by the out arguments of
                        // GetCategorieArchiviazione on the next call.
                        string Serie = busSalvataggio.Serie;
                        string Registro = busSalvataggio.Registro;
                        bool bProtocollaFile = false;
                        bool bProtocollaLettereInCarico = false;
                        // Provenienza sets at most one flag. Protocollatore sets the file flag,
                        // and ProtocolloLetteraInCaricoVista sets the letters flag. Any other
                        // value leaves both false.
                        if (busSalvataggioSDK.Provenienza == enumTipoProvenienza.Protocollatore) bProtocollaFile = true;
                        else if (busSalvataggioSDK.Provenienza == enumTipoProvenienza.ProtocolloLetteraInCaricoVista) bProtocollaLettereInCarico = true;

                        // The out Serie and Registro from this call are written back onto
                        // busSalvataggio before any document receives the bus.
                        List<int> Categorie = documento.BusSalvataggio.GetCategorieArchiviazione(out Serie, out Registro, bProtocollaFile, bProtocollaLettereInCarico, false);
                        busSalvataggio.Serie = Serie;
                        busSalvataggio.Registro = Registro;
                        // The save-info list is rebuilt with InserisciCampiDaPrincipale once,
                        // before the loop, so every document shares the same prepared bus.
                        busSalvataggio.ListaInfoSalvataggio = InserisciCampiDaPrincipale(busSalvataggio.ListaInfoSalvataggio);
                        // Each key is a document id in codiceCategoria and each value is a file
                        // path. The loop stops at the first failure, and documents already saved
                        // stay saved.
                        foreach (KeyValuePair<int, string> documentoFile in IdDocumentiFiles)
                        {
                            ClsDocumento documentoToUpdate = ClsDocumento.GetDocumentoById(codiceCategoria, documentoFile.Key);
                            // Documents whose VersioneAttiva is false are skipped without any
                            // message.
                            if (documentoToUpdate.VersioneAttiva)
                            {
                                documentoToUpdate.BusSalvataggio = busSalvataggio;
                                // MantieniFileOriginale is cleared before the file is loaded into
                                // the document's stream.
                                documentoToUpdate.MantieniFileOriginale = false;
                                documentoToUpdate.LoadStreamFromfile(documentoFile.Value.ToString());
                                string NomeFile = ClsGestoreFiles.GetNomeFilesFromPath(documentoFile.Value.ToString());
                                documentoToUpdate.SetNomeFile(NomeFile);
                                documentoToUpdate.PathCompletoFileDowload = documentoFile.Value.ToString();

                                // Attributes are refreshed from the mapping before the save. The
                                // inner message is wrapped into
                                // ErroreAggiornamentoAttributiDocumento.
                                if (!documentoToUpdate.AggiornaAtributiDaMappatura(out MsgError))
                                {
                                    MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ErroreAggiornamentoAttributiDocumento, MsgError);
                                    return false;
                                }
                                // SalvaDocumento reports only a bool, so the text wrapped here is
                                // the one left by AggiornaAtributiDaMappatura.
                                if (!documentoToUpdate.SalvaDocumento())
                                {
                                    MsgError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ErroreSalvataggioDocumento, MsgError);
                                    return false;
                                }
                            }
                        }
                    }
                }
                return bret;
            }
            catch (Exception exce)
            {
                // Only the exception message is appended here, whereas the sibling methods append
                // ToString.
                MsgError += " " + exce.Message;
                return false;
            }
        }

        /// <summary>
        /// SDK - Permetto d'indicizzare un documento ad una categoria di Categoria.Serie registro = BARCODE_GENERICI utilizzando il barcode del documento.
        /// Il file andrà a sostituire il portato via BARCODE_GENERICI
        /// </summary>
        /// <param name="busSalvataggioSDK"></param>
        /// <param name="Barcode"></param>
        public bool SDKArchiviazioneTramiteBarcodeGenerici(ClsBusSalvataggio busSalvataggioSDK, string Barcode, out string sError)
        {
            sError = string.Empty;
            

            bool bRet = true;

            

            try
            {
                string strUtente = busSalvataggioSDK.UtenteBUS;
                string strDitta = busSalvataggioSDK.DittaBUS;
                // Used to validate the mapping and to compute the destination category from the
                // bus.
                ClsDocumento documentoSDK = new ClsDocumento(this);

                if (Login(strUtente, busSalvataggioSDK.AziendaBus, strDitta))
                {
                    ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);

                    documentoSDK.BusSalvataggio = busSalvataggio;
                    bRet = documentoSDK.ControllaMappatura(documentoSDK.BusSalvataggio, false, out sError);
                    if (bRet)
                    {
                        var CartellaBaseFileIndicizzati = string.Empty;
                        // Both folder lookups must succeed or their error is returned. Only the
                        // reindexed folder, which depends on the user, is used below, as the copy
                        // destination.
                        if (!GetCartellaBaseFileIndicizzati(out CartellaBaseFileIndicizzati, out sError)) return false;
                        var CartellaBaseFileReIndicizzati = string.Empty;
                        if (!GetCartellaBaseFileReIndicizzati(strUtente, out CartellaBaseFileReIndicizzati, out sError)) return false;

                        
                        int categoriaGenerica = -1;
                        string desc = "";
                        //get di quale sia la categoria generica dei barcode
                        if (!GetCategoriaGenericaBarcode(out categoriaGenerica, out desc, out sError))
                        {
                            sError += clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.CategoriaGenericaDaImpostare);
                            return false;
                        }
                        // Checked after the category lookup. When GestisciBarcodeGenerici is false
                        // the call ends with LicenzaDaAggiornareBarcodeNTSP.
                        if (!GestisciBarcodeGenerici)
                        {
                            sError += clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.LicenzaDaAggiornareBarcodeNTSP);
                            return false;
                        }

                        documentoSDK.BusSalvataggio = busSalvataggio;

                        string Serie = String.Empty;
                        string Registro = String.Empty;
                        // Called with the letters-in-charge flag true and primaNota false. Exactly
                        // one destination category is required, so zero categories, two categories
                        // or null all give CategoriaDestinazione.
                        List<int> CategorieDestinazione = documentoSDK.BusSalvataggio.GetCategorieArchiviazione(out Serie, out Registro, false, true, false);
                        if ((CategorieDestinazione == null) || (CategorieDestinazione.Count != 1))
                        {
                            sError += clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.CategoriaDestinazione);
                            return false;
                        }

                        // Returns id to file name for the documents with this barcode in the
                        // generic category. Null and empty both give
                        // NonEsisteUneDocConQuestoBarcode, and more than one gives
                        // EsistonoPiuDocConQuestoBarcode. Only a single match continues.
                        Dictionary<int, string> documentiEliminati = ClsDocumento.GetListaIdDocumentiNomeFileByBarcode(categoriaGenerica, Barcode, this);
                        if (documentiEliminati == null)
                        {
                            sError += clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NonEsisteUneDocConQuestoBarcode, Barcode);
                            return false;
                        }
                        if (documentiEliminati.Count == 0)
                        {
                            sError += clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NonEsisteUneDocConQuestoBarcode, Barcode);
                            return false;
                        }
                        if (documentiEliminati.Count > 1)
                        {
                            sError += clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.EsistonoPiuDocConQuestoBarcode, Barcode);
                            return false;
                        }

                        // With exactly one entry, First yields the id of the document that will be
                        // removed at the end.
                        KeyValuePair<int, string> infoDocInfo = documentiEliminati.AsEnumerable().First();
                        int IdDocumentoEliminato = infoDocInfo.Key;
                        ClsDocumento documentoDaEliminare = ClsDocumento.GetDocumentoById(categoriaGenerica, IdDocumentoEliminato);

                        // The original path is read from the generic document before it is
                        // deleted.
                        string PathFileOriginale = documentoDaEliminare.PathCompletoFile;
                        string NomeFileDaRestituire = string.Empty;

                        // Copies the file into the reindexed folder. NomeFileDaRestituire, passed
                        // by ref, receives the value used below as the full path of the copy.
                        ClsGestoreFiles.CopiaFile(PathFileOriginale, CartellaBaseFileReIndicizzati, ref NomeFileDaRestituire);

                        var MsgError = string.Empty;
                        // Asked with id 0 on the single destination category, then given the
                        // caller's bus so the mapping fills its attributes.
                        var documentoDest = ClsDocumento.GetDocumentoById(CategorieDestinazione[0], 0);
                        documentoDest.BusSalvataggio = documentoSDK.BusSalvataggio;
                        // Attributes are applied from the mapping first. If that fails, the method
                        // returns false before any file is attached.
                        if (!documentoDest.AggiornaAtributiDaMappatura(out MsgError))
                        {
                            return false;
                        }
                        // The stream, the path, the download path and the name all come from the
                        // copy, not from the generic document's file.
                        documentoDest.LoadStreamFromfile(NomeFileDaRestituire);
                        documentoDest.PathCompletoFile = NomeFileDaRestituire;
                        documentoDest.PathCompletoFileDowload = NomeFileDaRestituire;
                        string NomeFile = ClsGestoreFiles.GetNomeFilesFromPath(NomeFileDaRestituire);
                        documentoDest.SetNomeFile(NomeFile);
                        documentoDest.MantieniFileOriginale = false;

                        //L'attributo Barcode è SEMPRE =BarcodeNTSP
                        var AttributoBarcode = documentoDest.ValoriCorpo.Find(c=>c.CorpoCat.Nome.Equals("BarcodeNTSP"));
                        AttributoBarcode.Valore = Barcode;

                        // Saving comes before deletion, so if the save fails the generic document
                        // is still there.
                        if (!documentoDest.SalvaDocumento())
                        {
                            return false;
                        }

                        //Elimino il documento barcode generici
                        documentoDaEliminare.CancellaDocumento();

                    } 
                }
                return bRet;
            }
            catch(Exception e)
            {
                // Replaces any text already gathered with the exception message.
                sError = e.Message;
                return false;
            }            
        }

        /// <summary>
        /// SDK- Permette di indicare se esiste almeno un file archiviato precedentemente in modo automatico
        /// </summary>
        /// <param name="busSalvataggioSDK"></param>
        /// <param name="CodiceCategoria"></param>
        /// <param name="ListaIdDocumenti"></param>
        /// <param name="bEsistonoFileFirmati"></param>
        /// <param name="bEsistonoFileAssociatiALottiAperti"></param>
        /// <param name="bEsistonoFileAssociatiALottiNonAperti"></param>
        /// <param name="MsgError"></param>
        /// <returns></returns>
        public bool SDKCheckVecchiFilesArchiviatiAutomaticamente(ClsBusSalvataggio busSalvataggioSDK, int CodiceCategoria, out List<int> ListaIdDocumenti, out bool bEsistonoFileFirmati, out bool bEsistonoFileAssociatiALottiAperti, out bool bEsistonoFileAssociatiALottiNonAperti, out string MsgError)
        {
            // All out values are set before the try block, so even the exception path returns an
            // empty list and false flags.
            bEsistonoFileFirmati = false;
            bEsistonoFileAssociatiALottiAperti = false;
            bEsistonoFileAssociatiALottiNonAperti = false;
            ListaIdDocumenti = new List<int>();
            MsgError = string.Empty;
            try
            {
                bool bret = true;

                string strUtente = busSalvataggioSDK.UtenteBUS;
                string strDitta = busSalvataggioSDK.DittaBUS;
                ClsDocumento documento = new ClsDocumento(this);

                if (Login(strUtente, busSalvataggioSDK.AziendaBus, strDitta))
                {
                    ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);

                    documento.BusSalvataggio = busSalvataggio;
                    bret = documento.ControllaMappatura(documento.BusSalvataggio, false, out MsgError);
                    if (bret)
                    {
                        // Serie and Registro are read back from the document's bus after
                        // ControllaMappatura, before the search.
                        busSalvataggio.Serie = documento.BusSalvataggio.Serie;
                        busSalvataggio.Registro = documento.BusSalvataggio.Registro;

                        documento.BusSalvataggio = busSalvataggio;

                        bool bProtocollaFile = false;
                        bool bProtocollaLettereInCarico = false;
                        if (busSalvataggio.Provenienza == enumTipoProvenienza.Protocollatore) bProtocollaFile = true;
                        else if (busSalvataggio.Provenienza == enumTipoProvenienza.ProtocolloLetteraInCaricoVista) bProtocollaLettereInCarico = true;


                        // Returns category to document ids for earlier automatic archiving,
                        // filtered by CodiceCategoria. A null result leaves the list empty, the
                        // flags false and the result true.
                        Dictionary<int, List<int>> RicercaDocumenti = documento.BusSalvataggio.GetRicercaDocumenti(true, bProtocollaFile, bProtocollaLettereInCarico, CodiceCategoria);
                        if (RicercaDocumenti != null)
                        {
                            foreach (KeyValuePair<int, List<int>> infoDocumenti in RicercaDocumenti)
                            {

                                foreach (int id in infoDocumenti.Value)
                                {
                                    ClsDocumento documentoLocale = ClsDocumento.GetDocumentoById(infoDocumenti.Key, id);
                                    // Only active versions count. Ids from different categories go
                                    // into one list without their category.
                                    if (documentoLocale.VersioneAttiva)
                                    {
                                        ListaIdDocumenti.Add(id);
                                        if (documentoLocale.IsFirmato)
                                        {
                                            bEsistonoFileFirmati = true;
                                        }
                                        // The two lot checks exclude each other for each document:
                                        // an open lot sets one flag, otherwise IsInLotto may set
                                        // the other. For example, document A in an open lot and
                                        // document B in a closed lot set both flags. The lot
                                        // number is discarded.
                                        if (documentoLocale.IsInLottoAperto())
                                        {
                                            bEsistonoFileAssociatiALottiAperti = true;
                                        }
                                        else
                                        {
                                            int numeroLotto = 0;
                                            if (documentoLocale.IsInLotto(out numeroLotto))
                                            {
                                                bEsistonoFileAssociatiALottiNonAperti = true;
                                            }
                                        }
                                    }


                                }
                            }
                        }
                    }
                }
                return bret;
            }
            catch (Exception exce)
            {
                MsgError += " " + exce.ToString();
                return false;
            }
        }

        /// <summary>
        /// Short overload that calls the full version with bArchiviazioneMassiva false.
        /// </summary>
        public bool SDKGetCategorieAssociate(ClsBusSalvataggio busSalvataggioSDK, bool primaNota, out List<int> categorie, out string MsgError)
        {
            return SDKGetCategorieAssociate(busSalvataggioSDK, primaNota, out categorie, false, out MsgError);
        }

        public bool SDKGetCategorieAssociate(ClsBusSalvataggio busSalvataggioSDK, bool primaNota, out List<int> categorie, bool bArchiviazioneMassiva, out string MsgError)
        {
            MsgError = string.Empty;
            bool bret = true;
            categorie = new List<int>();

            ClsDocumento documento;

            try
            {
                // A null list is replaced with an empty one on the caller's object, so later steps
                // can iterate it.
                if (busSalvataggioSDK.ListaInfoSalvataggio == null)
                {
                    busSalvataggioSDK.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();
                }
                documento = new ClsDocumento(this);
                string strUtente = busSalvataggioSDK.UtenteBUS;
                string strDitta = busSalvataggioSDK.DittaBUS;
                documento = new ClsDocumento(this);
                // A failed Login returns false with MsgError empty.
                bret = Login(strUtente, busSalvataggioSDK.AziendaBus, strDitta);
                if (bret)
                {
                    ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);

                    documento.BusSalvataggio = busSalvataggio;
                    busSalvataggio.Serie = documento.BusSalvataggio.Serie;
                    busSalvataggio.Registro = documento.BusSalvataggio.Registro;

                    documento.BusSalvataggio = busSalvataggio;
                    // Fields from the principal entry are inserted into the save-info list before
                    // categories are computed.
                    documento.BusSalvataggio.ListaInfoSalvataggio = InserisciCampiDaPrincipale(busSalvataggio.ListaInfoSalvataggio);

                    string Serie = string.Empty;
                    string Registro = string.Empty;
                    bool bProtocollaFile = false;
                    bool bProtocollaLettereInCarico = false;
                    if (busSalvataggio.Provenienza == enumTipoProvenienza.Protocollatore) bProtocollaFile = true;
                    else if (busSalvataggio.Provenienza == enumTipoProvenienza.ProtocolloLetteraInCaricoVista) bProtocollaLettereInCarico = true;

                    // The out Serie and Registro are discarded. The provenance flags, primaNota
                    // and bArchiviazioneMassiva select the returned categories.
                    categorie = documento.BusSalvataggio.GetCategorieArchiviazione(out Serie, out Registro, bProtocollaFile, bProtocollaLettereInCarico, primaNota, bArchiviazioneMassiva);


                }
                else
                {
                    return false;
                }


                return bret;
            }
            catch (Exception exce)
            {
                MsgError += exce.ToString();
                return false;
            }
        }

        /// <summary>
        /// Unlike most methods here, this one has no try/catch, so exceptions reach the caller.
        /// </summary>
        public bool SDKCambiaChiaviAssociazioni(ClsBusSalvataggio busSalvataggioSDK, out string MsgError)
        {
            bool bret = true;
            MsgError = string.Empty;
            string strUtente = busSalvataggioSDK.UtenteBUS;
            string strDitta = busSalvataggioSDK.DittaBUS;
            ClsDocumento documento = new ClsDocumento(this);
            if (Login(strUtente, busSalvataggioSDK.AziendaBus, strDitta))
            {
                ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);

                documento.BusSalvataggio = busSalvataggio;
                bret = documento.ControllaMappatura(documento.BusSalvataggio, false, out MsgError);
                if (bret)
                {
                    // The principal index serves two purposes: it reads the principal values and
                    // it excludes that entry from the copy loop below.
                    int iIndexCampiPrincipali = busSalvataggio.GetIndexPrincipale();
                    Dictionary<string,string> dicCampiPrincipali = busSalvataggio.ListaInfoSalvataggio[iIndexCampiPrincipali].ListCampiValore;

                    busSalvataggio.Serie = documento.BusSalvataggio.Serie;
                    busSalvataggio.Registro = documento.BusSalvataggio.Registro;

                    documento.BusSalvataggio = busSalvataggio;

                    // GetRicercaDocumenti(false) gives category to document ids for every document
                    // processed with these specifications.
                    Dictionary<int, List<int>> dicCatDoc = documento.BusSalvataggio.GetRicercaDocumenti(false);

                    



                    //elenco tutti i documenti processati con queste specifiche, provengano dal protocollo o dall'archiviazione: 
                    //ciclo categoria per categoria e documento per documento e recupero eventuali chiavi di associazioni, 
                    //se esistono elimino quelle che hanno solo valori nel principale, mentre se esistono chiavi di associazioni in instern riporto 
                    //solo i valori nelle associazioni


                    string messaggio = "";
                    string Valore = "";
                    foreach (var infoCatDoc in dicCatDoc)
                    {
                        foreach (int IdDoc in infoCatDoc.Value)
                        {
                            ClsDocumento documentoLocale = ClsDocumento.GetDocumentoById(infoCatDoc.Key, IdDoc);
                            // Each loaded document's save entries are rewritten when their ID
                            // appears among the principal search ids for that category and
                            // document.
                            List<int> lstIdRicPrin = documento.BusSalvataggio.GetIdRicercaPrincipali(false,infoCatDoc.Key, IdDoc);
                            foreach (int IdRicPrin in lstIdRicPrin)
                            {
                                // Casts the loaded document's bus to ClsBusSalvataggio to reach
                                // ListaInfoSalvataggio.
                                foreach (ClsInfoSalvataggio infoSalv in ((ClsBusSalvataggio)documentoLocale.BusSalvataggio).ListaInfoSalvataggio)
                                {
                                    if (infoSalv.ID == IdRicPrin)
                                    {
                                        KeyValuePair<string, string> infoChiave;
                                        // First pass: each key present in the incoming principal
                                        // values that also exists in the entry is blanked. For
                                        // example, a principal value for Cliente turns the entry's
                                        // Cliente into an empty string.
                                        foreach (var infoChiaveValorePrinc in dicCampiPrincipali)
                                        {
                                            infoChiave = infoChiaveValorePrinc;

                                            if (infoSalv.ListCampiValore.TryGetValue(infoChiave.Key, out Valore))
                                            {
                                                infoSalv.ListCampiValore[infoChiave.Key] = "";
                                            }
                                        }

                                        // Second pass: for every non-principal incoming entry,
                                        // keys already present in the entry take the incoming
                                        // value. A key in both the principal and a non-principal
                                        // entry therefore ends with the non-principal value, and
                                        // later entries overwrite earlier ones for the same key.
                                        for (int iIndexInfoSalv = 0; iIndexInfoSalv < busSalvataggio.ListaInfoSalvataggio.Count; iIndexInfoSalv++)
                                        {
                                            if (iIndexInfoSalv != iIndexCampiPrincipali)
                                            {
                                                foreach (var infoChiaveValorePrinc in busSalvataggio.ListaInfoSalvataggio[iIndexInfoSalv].ListCampiValore)
                                                {
                                                    infoChiave = infoChiaveValorePrinc;

                                                    if (infoSalv.ListCampiValore.TryGetValue(infoChiave.Key, out Valore))
                                                    {
                                                        infoSalv.ListCampiValore[infoChiave.Key] = infoChiave.Value;
                                                    }
                                                }
                                            }
                                        }



                                    }
                                }                  
                            }
                            // Each document is saved even when none of its entries matched. The
                            // first failing save returns false and keeps the earlier saves, and
                            // messaggio is not added to MsgError.
                            if (!documentoLocale.BusSalvataggio.salva(documentoLocale.IdDocumento.Value , documentoLocale.IdCategoria.Value, out messaggio))
                                return false;
                        }
                    }
                }
                return true;
            }
            else
            {
                bret = false;
                return bret;
            }
        }

        public bool SDKCancellaDatiNonProprietari(ClsBusSalvataggio busSalvataggioSDK, out string MsgError)
        {
            bool bret = true;
            MsgError = string.Empty;
            string strUtente = busSalvataggioSDK.UtenteBUS;
            string strDitta = busSalvataggioSDK.DittaBUS;
            ClsDocumento documento = new ClsDocumento(this);
            if (Login(strUtente, busSalvataggioSDK.AziendaBus, strDitta))
            {
                ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);

                documento.BusSalvataggio = busSalvataggio;
                // Calls the four-argument overload of ControllaMappatura with an extra false.
                bret = documento.ControllaMappatura(documento.BusSalvataggio, false, false , out MsgError);
                if (bret)
                {
                    busSalvataggio.Serie = documento.BusSalvataggio.Serie;
                    busSalvataggio.Registro = documento.BusSalvataggio.Registro;

                    documento.BusSalvataggio = busSalvataggio;

                    // Principal and non-principal searches both run with true and map category to
                    // document ids.
                    Dictionary<int, List<int>> RicercaDocumenti = documento.BusSalvataggio.GetRicercaDocumenti(true);
                    Dictionary<int, List<int>> RicercaDocumentiNonPrincipali = documento.BusSalvataggio.GetRicercaDocumentiNonPrincipali(true);
                    string messaggio = "";
                    foreach (var infoDocNonPrincipali in RicercaDocumentiNonPrincipali)
                    {
                        foreach (int IdDoc in infoDocNonPrincipali.Value)
                        {
                            // The flag is set when IdDoc also appears among the principal results
                            // for the same category. Only documents where it stays false lose
                            // their non-principal entries. For example, non-principal {5:[10,11]}
                            // with principal {5:[10]} deletes only the entries of 11.
                            bool bDocNonProprietario = false;
                            foreach (var infoDocPrincipali in RicercaDocumenti)
                            {
                                if (infoDocPrincipali.Key == infoDocNonPrincipali.Key)
                                {
                                    foreach (int idDocPrincipale in infoDocPrincipali.Value)
                                    {
                                        if (idDocPrincipale == IdDoc)
                                        {
                                            bDocNonProprietario = true;
                                            break;
                                        }
                                    }
                                    // Stops scanning principal categories after the matching key,
                                    // found or not.
                                    break;
                                }
                            }
                            if (!bDocNonProprietario)
                            {
                                List<int> lstIdRicNonPrin = documento.BusSalvataggio.GetIdRicercaNonPrincipali(true,infoDocNonPrincipali.Key, IdDoc);
                                bool bEsistonoErrori = false;
                                foreach (int IdRicNoP in lstIdRicNonPrin)
                                {
                                    // Every non-principal entry is attempted even after a failure.
                                    // Messages accumulate, and false is returned after that
                                    // document's loop.
                                    if (!documento.BusSalvataggio.delete(IdDoc, infoDocNonPrincipali.Key, IdRicNoP, out messaggio))
                                    {
                                        bEsistonoErrori = true;
                                        MsgError += "/n" + messaggio;
                                    }
                                }
                                if (bEsistonoErrori)
                                    return false;
                            }
                        }
                    }
                    return true;
                }
                else
                    return false;
            }
            else
            {
                bret = false;
                return bret;
            }
        }


        /// <summary>
        /// Short overload that never deletes dossiers.
        /// </summary>
        public bool SDKCancellaDati(ClsBusSalvataggio busSalvataggioSDK, out string MsgError)
        {
            return SDKCancellaDati(busSalvataggioSDK, false, out MsgError);
        }

        public bool SDKCancellaDati(ClsBusSalvataggio busSalvataggioSDK, bool bCancellaFascicolo, out string MsgError)
        {
            bool bret = true;
            MsgError = string.Empty;
            string strUtente = busSalvataggioSDK.UtenteBUS;
            string strDitta = busSalvataggioSDK.DittaBUS;

            if (Login(strUtente, busSalvataggioSDK.AziendaBus, strDitta))
                return Cancellazione(busSalvataggioSDK, ref MsgError, ref bret, true, bCancellaFascicolo);
            else
            {
                bret = false;
                return bret;
            }
        }

        /// <summary>
        /// Static so it can be called without an instance; the document is built with a null owner.
        /// Principal and non-principal data are removed first, then the dossiers when bCancellaFascicolo is true.
        /// </summary>
        public static bool Cancellazione(ClsBusSalvataggio busSalvataggioSDK, ref string MsgError, ref bool bret, bool principale, bool bCancellaFascicolo = true)
        {
            // Built with a null owner because this static method has no instance to pass.
            ClsDocumento documento = new ClsDocumento(null);
            ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);

            documento.BusSalvataggio = busSalvataggio;
            // If the mapping check fails, nothing is deleted and false is returned with its
            // message.
            bret = documento.ControllaMappatura(documento.BusSalvataggio, false, out MsgError);
            if (bret)
            {
                busSalvataggio.Serie = documento.BusSalvataggio.Serie;
                busSalvataggio.Registro = documento.BusSalvataggio.Registro;

                documento.BusSalvataggio = busSalvataggio;

                // Deletes the documents from the search chosen by principale through
                // CancellaDocBus. The non-principal phase and the dossier phase run only if this
                // succeeds.
                Dictionary<int, List<int>> RicercaDocumenti = documento.BusSalvataggio.GetRicercaDocumenti(principale);
                bret = CancellaDocBus(RicercaDocumenti, false);

                if (bret)
                {
                    // Second phase: for each document in the non-principal search, its
                    // non-principal entries are deleted through the loaded document's bus. The
                    // method returns at the first document with an error.
                    Dictionary<int, List<int>> RicercaDocumentiNonPrincipali = documento.BusSalvataggio.GetRicercaDocumenti(false);
                    foreach (KeyValuePair<int, List<int>> infoRicNonPrincipali in RicercaDocumentiNonPrincipali)
                    {
                        foreach (int idRicNonPrincipali in infoRicNonPrincipali.Value)
                        {
                            ClsDocumento documentoNonPrincipale = ClsDocumento.GetDocumentoById(infoRicNonPrincipali.Key, idRicNonPrincipali);
                            List<int> lstIdNonPrincipali = documento.BusSalvataggio.GetIdRicercaNonPrincipali(true,infoRicNonPrincipali.Key, idRicNonPrincipali);
                            bool bEsistonoErrori = false;
                            string messaggio = string.Empty;
                            foreach (int IdNonPrincipale in lstIdNonPrincipali)
                            {
                                if (!documentoNonPrincipale.BusSalvataggio.delete(idRicNonPrincipali, infoRicNonPrincipali.Key, IdNonPrincipale, out messaggio))
                                {
                                    bEsistonoErrori = true;
                                    MsgError += "/n" + messaggio;
                                }
                            }
                            if (bEsistonoErrori)
                                return false;
                        }
                    }

                    List<int> lstIdFascicoli = new List<int>();
                    bool bFascicoloNTSP = false;
                    // Only the object code PRIMA_NOTA turns on the flag passed to GetFascicoli.
                    if (((ClsBusSalvataggio)documento.BusSalvataggio).CodiceOggetto == "PRIMA_NOTA") bFascicoloNTSP = true;
                    // Dossiers are removed only when bCancellaFascicolo is true and GetFascicoli
                    // succeeds. Each one is loaded by key and deleted without checking a result.
                    if (bCancellaFascicolo && documento.BusSalvataggio.GetFascicoli(out lstIdFascicoli, bFascicoloNTSP))
                    {
                        foreach (int IdFascicolo in lstIdFascicoli)
                        {
                            TestaFascicolo fascicolo = TestaFascicolo.GetByPk(IdFascicolo);
                            fascicolo.Delete();
                        }
                    }
                }
                // At this point bret is the CancellaDocBus outcome, since the later phases either
                // return false or leave it unchanged.
                return bret;
            }
            else 
                return false;            
        }

        private bool SDKDocumentoArchiviabile(ClsBusSalvataggio busSalvataggioSDK, out string MsgError)
        {
            bool bret = true;
            MsgError = string.Empty;
            string strUtente = busSalvataggioSDK.UtenteBUS;
            string strDitta = busSalvataggioSDK.DittaBUS;
            ClsDocumento documento = new ClsDocumento(this);

            if (Login(strUtente, busSalvataggioSDK.AziendaBus, strDitta))
            {
                ClsInfoBus busSalvataggio = SetBusSalvataggio(busSalvataggioSDK);

                documento.BusSalvataggio = busSalvataggio;
                // Unlike the other callers, this one passes true to ControllaMappatura. Only the
                // bool is returned, and a failed Login gives false with an empty message.
                bret = documento.ControllaMappatura(documento.BusSalvataggio, true, out MsgError);
            }
            else bret = false;

            return bret;
        }
    }
}
