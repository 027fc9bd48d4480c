/*
 * Static entry points that let an external caller drive the document-archiving application. They
 * cover connection setup and login, user, company and permission checks, code lookups by
 * description, lot listing, reopening, deletion and multi-signature, and archiving, searching and
 * deleting documents described by XML files. Every lot and archiving operation first calls
 * ChekDittaLogin, so a company code and a login must already be set in ClsFramework, or the call
 * raises an error and returns false. The XML operations hand the file to
 * PRIRITORGestoreXML.ClsXml, which fills a ClsBusSalvataggio or performs the archiving; this code
 * then checks the mapping through ClsDocumento and opens viewer or signing forms. Errors go
 * through ClsGestioneMessaggi, whose static message mode and error list are shared state, and most
 * methods catch every exception and return false.
 */
using System;
using System.Collections.Generic;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using GestoreBF;
using GestoreFiles;
using System.Windows;
using System.Windows.Forms;
using System.Diagnostics;

using System.Security;

using TelerikWinFormGriglie;

namespace IntegrazioneSdk
{
    public static class IntegrazioneXML
    {
        private const string NomeClasse = "IntegrazioneXML";


        /// <summary>
        /// Gate used by the lot and archiving methods. It passes only when both
        /// ClsFramework.CodiceDitta and ClsFramework.Login are non-empty; otherwise it raises an
        /// ERRORE message and returns false, and the caller returns without doing any work.
        /// </summary>
        public static bool ChekDittaLogin()
        {
            if (string.IsNullOrEmpty(ClsFramework.CodiceDitta) || string.IsNullOrEmpty(ClsFramework.Login))
            {
                ClsGestioneMessaggi.GeneraErrore(null, "", "Attenzione effetture prima il login e impostare la ditta.", ClsStrutture.enumTipoErrore.ERRORE);

                return false;
            }

            else
                return true;
        }

        #region Apertura business applicativo per archiviazioni manuali

        /// <summary>
        /// Launches businessfile.exe as a separate process and does not wait for it. True means
        /// only that the start call did not throw; an exception's text, such as an executable that
        /// cannot be found, comes back in strMsgErrore, which is left unchanged on success.
        /// </summary>
        public static bool SDKXML_AperturaStandalone(ref string strMsgErrore)
    {
        try
        {
            System.Diagnostics.Process.Start("businessfile.exe");
            return true;
        }
        catch (Exception ecc)
        {
            strMsgErrore = ecc.Message;
            return false;
        }
    }
        #endregion

        #region Operazioni utenti (ottenimento permessi e verifica)

        /// <summary>
        /// Looks the login up with ClsBusUtenti.GetByUtenteBed, where a null result means the user
        /// does not exist. Any exception also yields false, but with no message, so a caller cannot
        /// tell a failed lookup from a missing user.
        /// </summary>
        public static bool SDKXML_EsistenzaUtente(string loginUtente, bool bVisMsgUtenteNonEsistente)
        {

            try
            {

                ClsBusUtenti utente = ClsBusUtenti.GetByUtenteBed(loginUtente);
                if (utente == null)
                {
                    if (bVisMsgUtenteNonEsistente)
                    { ClsGestioneMessaggi.GeneraErrore(null, "", "L'utente " + loginUtente + "non esiste." , ClsStrutture.enumTipoErrore.ATTENZIONE); }
                    return false;
                }
                else
                    return true;

            }
            catch (Exception) { return false; }


        }

        /// <summary>
        /// Same pattern as SDKXML_EsistenzaUtente, using ClsDitte.GetByPK on the company code. The
        /// warning appears only when bVisMsgDittaNonEsistente is true, and exceptions return false
        /// with no message.
        /// </summary>
        public static bool SDKXML_EsistenzaCodiceDitta(string codiceDitta, bool bVisMsgDittaNonEsistente)
        {
            try
            {

                ClsDitte ditta = new ClsDitte();
                ditta = ditta.GetByPK(codiceDitta);

                if (ditta == null)
                {
                    if (bVisMsgDittaNonEsistente)
                    { ClsGestioneMessaggi.GeneraErrore(null, "", "Il codice ditta  " + codiceDitta + " non esiste.", ClsStrutture.enumTipoErrore.ATTENZIONE); }
                    return false;
                }
                else
                    return true;

            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Translates the application's ClsStrutture.enumPermessi value into this SDK's own
        /// enumPermessi. Only LETTURA, LETTURA_COPIA_FILE, LETTURA_DOC and SCRITTURA_LETTURA are
        /// mapped; any other value, and any exception from ClsSecurity, leaves NESSUN_PERMESSO.
        /// </summary>
        public static enumPermessi SDKXML_GetPermessoUtenteVersoDitta(string utente, string codiceDitta)
        {


            // Default that is returned when none of the checks below match or when the lookup
            // throws.
            enumPermessi permesso = enumPermessi.NESSUN_PERMESSO;
            try
            {
                ClsStrutture.enumPermessi permessoApplicazione = ClsSecurity.GetPermessoUtenteVersoDitta(utente, codiceDitta);
                if (permessoApplicazione == ClsStrutture.enumPermessi.LETTURA)
                    permesso = enumPermessi.LETTURA;
                if (permessoApplicazione == ClsStrutture.enumPermessi.LETTURA_COPIA_FILE)
                    permesso = enumPermessi.LETTURA_COPIA_FILE;
                if (permessoApplicazione == ClsStrutture.enumPermessi.LETTURA_DOC)
                    permesso = enumPermessi.LETTURA_DOC;
                if (permessoApplicazione == ClsStrutture.enumPermessi.SCRITTURA_LETTURA)
                    permesso = enumPermessi.SCRITTURA_LETTURA;


                return permesso;

            }
            catch (Exception) { return permesso; }

        }


        #endregion

        #region Operazioni di connessione e login


        /// <summary>
        /// Logs in through ClsIntegrazioneSdk.LoginBusinessFile. The closed-company flag and error
        /// text it fills are locals that are then discarded, so the caller sees only the boolean.
        /// There is no try/catch here, so exceptions reach the caller.
        /// </summary>
        public static bool SDKXML_Connessione(string utente , string password , string codDitta)
        {
            bool bDittaChiusa = false;
            string strMsgErrore = "";
            ClsIntegrazioneSdk integrazione = new ClsIntegrazioneSdk();
            return integrazione.LoginBusinessFile( codDitta,  utente,  password ,  true, ref bDittaChiusa,ref  strMsgErrore );
        }



        /// <summary>
        /// Builds a SQL Server connection description from the four parameters and tests it. Only
        /// after a successful test is it saved through ClsFramework.SetParametriConnectionString,
        /// whose result is returned; any exception gives false.
        /// </summary>
        public static bool SDKXML_ScriviFileConnessione(string strServer, string strDb, string strLogin, string strPassword)
        {
            try
            {
                ClsBusConnessioni connessioneCorrente = new ClsBusConnessioni();
                connessioneCorrente.DataBase = strDb;
                connessioneCorrente.Server = strServer;
                connessioneCorrente.Login = strLogin;
                connessioneCorrente.Password = strPassword;
                connessioneCorrente.TipoDatabase = "SQLSERVER";

                //Provo subito la connessione  (se non riesce non aggiorno i parametri di connessione Default)
                bool bErroreConnessione = false;
                if (!connessioneCorrente.TestConnessione(out bErroreConnessione)) {           
                    return false;
                }

                return ClsFramework.SetParametriConnectionString( "SQLSERVER", strServer,  strDb,  strLogin , strPassword , "SQLSERVER");
                

            }
            catch (Exception)
            { return false; }

        }

        #endregion



        #region Operazioni per Firma Multipla Giri Archiviazione

        /// <summary>
        /// Fills the caller's list with the code and description of each lot returned by
        /// ClsASLottiTestata.GetAllLottiChiusi.
        /// </summary>
        public static bool SDKXML_GetListaLottiChiusi(ref List<structListaLotti> listaLottiChiusi)
        {
            try
            {
                if (!ChekDittaLogin())
                    return false;

                string strErrore = "";
                // The list is replaced before the fetch, so once the login check passes the
                // caller's old entries are gone. On failure the caller gets an empty or partly
                // filled list.
                listaLottiChiusi = new List<structListaLotti>();
                ClsASLottiTestata_Collection listaLottiRiturnTestata = null;
                if(ClsASLottiTestata.GetAllLottiChiusi(ref listaLottiRiturnTestata, ref strErrore )){
                    structListaLotti lottoStruct;
                    foreach (ClsASLottiTestata lotto in listaLottiRiturnTestata)
                    {
                        lottoStruct = new structListaLotti();
                        // Codice is nullable, so a lot with no code makes Value throw
                        // InvalidOperationException; the catch below reports it and returns false.
                        lottoStruct.codLotto = lotto.Codice.Value;
                        lottoStruct.descrLotto = lotto.CodDescrittivo;
                        listaLottiChiusi.Add(lottoStruct);
                    }
                    return true;
                }
                else {
                    ClsGestioneMessaggi.GeneraErrore(null, "", "Si è verificata la seguente eccezione nella routine di ottenimento lista lotti chiusi (lato integrazione estesa):" + Environment.NewLine + strErrore, ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                    }
            }
            catch (Exception ecc)
            {
                ClsGestioneMessaggi.GeneraErrore(null, "", "Si è verificata la seguente eccezione nella routine di ottenimento lista lotti chiusi (lato integrazione estesa):" + Environment.NewLine + ecc.Message, ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }


        /// <summary>
        /// Same as SDKXML_GetListaLottiChiusi but filled from GetAllLottiFirmati. The out parameter
        /// keeps the name listaLottiChiusi, yet it receives the signed lots.
        /// </summary>
        public static bool SDKXML_GetListaLottiFirmati(ref List<structListaLotti> listaLottiChiusi)
        {
            try
            {
                if (!ChekDittaLogin())
                    return false;

                string strErrore = "";
                listaLottiChiusi = new List<structListaLotti>();
                ClsASLottiTestata_Collection listaLottiRiturnTestata = null;
                if(ClsASLottiTestata.GetAllLottiFirmati(ref listaLottiRiturnTestata, ref strErrore )){
                    structListaLotti lottoStruct;
                    foreach (ClsASLottiTestata lotto in listaLottiRiturnTestata)
                    {
                        lottoStruct = new structListaLotti();
                        lottoStruct.codLotto = lotto.Codice.Value;
                        lottoStruct.descrLotto = lotto.CodDescrittivo;
                        listaLottiChiusi.Add(lottoStruct);
                    }
                    return true;
                }
                else {
                    ClsGestioneMessaggi.GeneraErrore(null, "", "Si è verificata la seguente eccezione nella routine di ottenimento lista lotti chiusi (lato integrazione estesa):" + Environment.NewLine + strErrore, ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                    }
            }
            catch (Exception ecc)
            {
                ClsGestioneMessaggi.GeneraErrore(null, "", "Si è verificata la seguente eccezione nella routine di ottenimento lista lotti chiusi (lato integrazione estesa):" + Environment.NewLine + ecc.Message, ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }


        /// <summary>
        /// Resolves a description to its code. The return value is the lookup's own success flag,
        /// and existence is reported separately. Example: an unknown description with a working
        /// lookup gives true, bEsistente false, and codiceAnagrafeDittaImprInf left as the caller
        /// passed it.
        /// </summary>
        public static bool SDKXML_GetCodiceAnagrafeDittaImprInf_ByDescrizione(string descrizioneAnagrafeDittaImprInf, ref bool bEsistente
                                                                                ,  ref string codiceAnagrafeDittaImprInf)
        {
            try
            {
                if (!ChekDittaLogin())
                    return false;

                ClsASImprontaInfAnagrafiDitte anagrafe = null;
                // Reset before the lookup so that a true passed in by the caller never survives a
                // miss.
                bEsistente = false;
                bool bOk  = ClsASImprontaInfAnagrafiDitte.GetByDescrizione(descrizioneAnagrafeDittaImprInf, ref anagrafe);
                if(anagrafe !=  null ){
                    bEsistente = true;
                    codiceAnagrafeDittaImprInf = anagrafe.Codice;
                }
                return bOk;
                
            }
            catch (Exception ecc)
            {
                ClsGestioneMessaggi.GeneraErrore(null, "", "Si è verificata la seguente eccezione nella routine di ottenimento lista lotti chiusi (lato integrazione estesa):" + Environment.NewLine + ecc.Message, ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        /// <summary>
        /// Same contract as SDKXML_GetCodiceAnagrafeDittaImprInf_ByDescrizione, using
        /// ClsClassiRaggruppamento; the code ref is written only when a class is found.
        /// </summary>
        public static bool SDKXML_GetCodiceClasseRaggruppamento_ByDescrizione(string descrizioneClasseraggruppamento, ref bool bEsistente
                                                                                , ref string codiceClasseRaggruppamento)
        {
            try
            {
                if (!ChekDittaLogin())
                    return false;

                ClsClassiRaggruppamento classe = null;
                bEsistente = false;
                bool bOk = ClsClassiRaggruppamento.GetByDescrizione(descrizioneClasseraggruppamento, ref classe);
                if (classe != null)
                {
                    bEsistente = true;
                    codiceClasseRaggruppamento = classe.Codice;
                }
                return bOk;

            }
            catch (Exception ecc)
            {
                ClsGestioneMessaggi.GeneraErrore(null, "", "Si è verificata la seguente eccezione nella routine di ottenimento lista lotti chiusi (lato integrazione estesa):" + Environment.NewLine + ecc.Message, ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }

        }

        /// <summary>
        /// Same contract again, for document types. Codice is nullable, so a found type with no
        /// code throws on Value and the catch returns false.
        /// </summary>
        public static bool SDKXML_GetCodiceTipoDocumento_ByDescrizione(string descrizioneTipoDoc, ref bool bEsistente, ref int codiceTipoDoc)
        {
            try
            {
                if (!ChekDittaLogin())
                    return false;

                TestaTipoDocumento tipoDoc = null;
                bEsistente = false;
                bool bOk = TestaTipoDocumento.GetByDescrizione( descrizioneTipoDoc, ref tipoDoc);
                if (tipoDoc != null)
                {
                    bEsistente = true;
                    codiceTipoDoc = tipoDoc.Codice.Value;
                }
                return bOk;
            }
            catch (Exception ecc)
            {
                ClsGestioneMessaggi.GeneraErrore(null, "", "Si è verificata la seguente eccezione nella routine di ottenimento lista lotti chiusi (lato integrazione estesa):" + Environment.NewLine + ecc.Message, ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        /// <summary>
        /// Deletes a lot by key, but only when it exists and ValidaCancellazione allows it. A
        /// missing lot or a refused validation still returns true; only the login check or an
        /// exception yields false.
        /// </summary>
        public static bool SDKXML_CancellazioneLotto(int codLotto)
        {
            try
            {
                if (!ChekDittaLogin())
                    return false;

                ClsASLottiTestata lotto = ClsASLottiTestata.GetByPk(codLotto);
                if (lotto != null)
                {
                    lotto.senderPerGestore = null;
                    if ( lotto.ValidaCancellazione() ) { 
                        lotto.Delete();
                    }
                }
                return true;
            }
            catch (Exception ecc)
            {
                ClsGestioneMessaggi.GeneraErrore(null, "", "Si è verificata la seguente eccezione nella routine di ottenimento lista lotti chiusi (lato integrazione estesa):" + Environment.NewLine + ecc.Message, ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        /// <summary>
        /// Reopens a lot through ApriLotto. True means only that the lot was found and ApriLotto
        /// was called; whatever message ApriLotto writes is handed back unchanged in strMsgErrore.
        /// A missing lot returns false with a fixed message.
        /// </summary>
        public static bool SDKXML_RiaperturaLotto(int codLotto, ref string strMsgErrore)
        {
            try
            {
                if (!ChekDittaLogin())
                    return false;

                ClsASLottiTestata lotto = ClsASLottiTestata.GetByPk(codLotto);
                if (lotto != null)
                {
                    lotto.senderPerGestore = null;
                    lotto.ApriLotto(out  strMsgErrore);   
                    return true;
                }
                strMsgErrore = "Lotto non trovato";
                return false;
            }
            catch (Exception ecc)
            {
                ClsGestioneMessaggi.GeneraErrore(null, "", "Si è verificata la seguente eccezione nella routine di ottenimento lista lotti chiusi (lato integrazione estesa):" + Environment.NewLine + ecc.Message, ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        /// <summary>
        /// Opens the lot form modelessly, filtered by strFiltroCodLotti. The module checks run only
        /// when ClsSecurity.bChiaveNTSProjectValida is true: then both the BusinessFile and
        /// BF01_ARCHIVIAZIONE modules must be enabled on this computer, and the first one that is
        /// not stops the method with a message box. When the flag is false, the form opens with no
        /// module check.
        /// </summary>
        public static void SDKXML_AperturaBusinessFileInMascheraLotti(string strFiltroCodLotti)
        {
            try
            {
                if (!ChekDittaLogin())
                    return;

                ClsSecurity securitySdk = new ClsSecurity(null);
                if (ClsSecurity.bChiaveNTSProjectValida)
                {
                    if (!securitySdk.IsComputerAbilitatoModulo(ClsStrutture.enumModuli.BusinessFile))
                    {
                        MessageBox.Show("Modulo: " + securitySdk.GetNomeModuloFromId(ClsStrutture.enumModuli.BusinessFile) + " non abilitato su questo computer.");
                        return;
                    }
                    if (!securitySdk.IsComputerAbilitatoModulo(ClsStrutture.enumModuli.BF01_ARCHIVIAZIONE))
                    {
                        MessageBox.Show("Modulo: " + securitySdk.GetNomeModuloFromId(ClsStrutture.enumModuli.BF01_ARCHIVIAZIONE) + " non abilitato su questo computer.");
                        return;
                    }
                }
                frm_lotti formLotti = new frm_lotti(strFiltroCodLotti);
                // Show returns at once, so this method ends while the form stays open.
                formLotti.Show();
            }
            catch (Exception ecc)
            {
                ClsGestioneMessaggi.GeneraErrore(null, "", "Si è verificata la seguente eccezione nella routine di ottenimento lista lotti chiusi (lato integrazione estesa):" + Environment.NewLine + ecc.Message, ClsStrutture.enumTipoErrore.ERRORE);
            }
        }

        /// <summary>
        /// Signs a batch of lots through the signing dialog and writes the errors raised during the
        /// run to the log file at strPathLog. The static ClsGestoreFiles.LogFilePath and the
        /// ClsGestioneMessaggi mode are switched for the run and restored afterwards. The return
        /// value reflects only the checks made before the dialog: once the dialog opens,
        /// bOperazioneOk stays true whatever happens during signing, and signing problems are found
        /// in the log.
        /// </summary>
        public static bool SDKXML_EseguiFirmaMultiplaLotto(List<structListaLotti> listaLottiDaFirmare, bool bApriLogAlTermine , string strPathLog)
        {
            try
            {
                bool bOperazioneOk = true;

                // The log path must be set before the first CustomLog call. The header write
                // doubles as the check that the log can be written; if it fails, the path is
                // cleared and nothing else runs.
                ClsGestoreFiles.LogFilePath = strPathLog;
                if (!ClsGestoreFiles.CustomLog("FIRMA LOTTI" + Environment.NewLine, true))
                {
                    ClsGestioneMessaggi.GeneraErrore(null, "", "Non è stasto possibile scrivere il file di log. File:  " + strPathLog, ClsStrutture.enumTipoErrore.ERRORE);
                    ClsGestoreFiles.LogFilePath = "";
                    return false;
                }

                //Scrittura messaggi errore in file di log
                ClsStrutture.enumMessaggeType enTipoMsgSalvataggio = ClsGestioneMessaggi.TipoMessaggio;
                // The previous mode was saved just above and is restored after logging. Until
                // then, messages raised here, including those from ChekDittaLogin and the
                // empty-list checks, are gathered in the error list that is written to the log
                // below.
                ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;

                // Clears errors left by earlier operations so the log holds only this run's
                // messages.
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore(); 

                // Each check below runs only if all earlier ones passed. The null test comes
                // before the Count test, so Count is never read on a null list.
                if (!ChekDittaLogin()) bOperazioneOk = false;

                if (bOperazioneOk)
                    if (listaLottiDaFirmare == null)
                    {
                        ClsGestioneMessaggi.GeneraErrore(null, "", "La lista dei lotti da firmare è vuota", ClsStrutture.enumTipoErrore.ERRORE);
                        bOperazioneOk = false;
                    }
                if (bOperazioneOk)
                    if (listaLottiDaFirmare.Count == 0)
                    {
                        ClsGestioneMessaggi.GeneraErrore(null, "", "La lista dei lotti da firmare è vuota", ClsStrutture.enumTipoErrore.ERRORE);
                        bOperazioneOk = false;
                    }

                if (bOperazioneOk)
                {
                    // The dialog takes structListaLottiGestore items, so each lot's code and
                    // description are copied into that type in the same order.
                    List<structListaLottiGestore> listaLottiDaFirmareGestoreMultiFirma = new List<structListaLottiGestore>();
                    foreach (structListaLotti lottoDaFirmare in listaLottiDaFirmare)
                    {
                        structListaLottiGestore lottoDaFirmareGestoreMultiFirma = new structListaLottiGestore();
                        lottoDaFirmareGestoreMultiFirma.codLotto = lottoDaFirmare.codLotto;
                        lottoDaFirmareGestoreMultiFirma.descrLotto = lottoDaFirmare.descrLotto;
                        listaLottiDaFirmareGestoreMultiFirma.Add(lottoDaFirmareGestoreMultiFirma);
                    }
                    frm_DigitaSignLogin frm = new frm_DigitaSignLogin(listaLottiDaFirmareGestoreMultiFirma);
                    // ShowDialog blocks until the signing dialog closes, so the error list read
                    // next already holds the messages raised while signing.
                    frm.ShowDialog();
                    

                }

                //Controllo Messaggi di errore Riscontrati nella firma
                List<ClsErrore> lstErrori = ClsGestioneMessaggi.GetListaMessaggiErrore();
                if (lstErrori != null)
                {
                    foreach (ClsErrore errore in lstErrori)
                    {
                        // Each collected error becomes one log line; a null list writes nothing.
                        ClsGestoreFiles.CustomLog(errore.Descrizione + Environment.NewLine, false);
                    }
                }
                // Clearing the list and restoring the saved mode must follow the logging.
                // Otherwise later operations would see these messages and would still run under
                // NoMessage.
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                ClsGestioneMessaggi.TipoMessaggio = enTipoMsgSalvataggio;
                //Apro il file di log se così richiesto

                if(bApriLogAlTermine){
                    // The viewer opens modally on the same log file, also when validation failed.
                    frm_VisualizzaFile formFileLog = new frm_VisualizzaFile(strPathLog);
                    formFileLog.ShowDialog();
                }

                return bOperazioneOk;

            }
            catch (Exception)
            {

                // An exception only clears the log path and returns false.
                ClsGestoreFiles.LogFilePath = "";
                return false;
            }
        }

 

        #endregion
        

        #region Operazioni per archiviazioni





        /// <summary>
        /// Resolves a category name to its numeric code with TestaCategoria.GetByDescrizione,
        /// following the same contract as the other _ByDescrizione lookups. The lookup's bOk is
        /// returned, bEsistente and codCategoria are set only when a category is found, and a null
        /// Codice throws and gives false.
        /// </summary>
        public static bool SDKXML_GetCodiceCategoria_ByNome(string nomeCategoria, ref bool bEsistente
                                                                , ref int codCategoria)
        {
            try
            {
                if (!ChekDittaLogin())
                    return false;

                TestaCategoria categ = null;
                bEsistente = false;
                bool bOk = TestaCategoria.GetByDescrizione(nomeCategoria, ref categ);
                if (categ != null)
                {
                    bEsistente = true;
                    codCategoria = categ.Codice.Value;
                }
                return bOk;

            }
            catch (Exception ecc)
            {
                ClsGestioneMessaggi.GeneraErrore(null, "", "Si è verificata la seguente eccezione nella routine di ottenimento lista lotti chiusi (lato integrazione estesa):" + Environment.NewLine + ecc.Message, ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }

        }

        #endregion

        #region Archiviazione business file tramite struttura XML


        /// <summary>
        /// Runs a document search described by an XML file and shows the results the current user
        /// may see. ClsXml.RicercaTramiteXml fills a ClsBusSalvataggio from the file,
        /// ClsIntegrazioneSdk.SetBusSalvataggio wraps it, and ControllaMappatura checks it before
        /// any search. Mapping errors and empty results are reported through ClsGestioneMessaggi
        /// and still return true; false comes from the login check or an exception.
        /// </summary>
        public static bool SDKXML_RicercaTramiteXml( string pathXml)
    {
        try
        {
            if (!ChekDittaLogin())
                return false;
    
                ClsBusSalvataggio busSalvataggio = new ClsBusSalvataggio();

        
                string strMsgErrore = "";
                if(!PRIRITORGestoreXML.ClsXml.RicercaTramiteXml(pathXml, ref busSalvataggio, ref strMsgErrore)){
                    
                    return true;
                }

                ClsInfoBus busInfo = ClsIntegrazioneSdk.SetBusSalvataggio(busSalvataggio);

                ClsDocumento doc = new ClsDocumento(null);
                doc.BusSalvataggio = busInfo; 


                strMsgErrore = "";
                // ControllaMappatura puts its reason in strMsgErrore, which is raised as an error
                // in the else branch when the check fails.
                bool enEsito = doc.ControllaMappatura(doc.BusSalvataggio, false , out strMsgErrore );

                if(enEsito){
                    //Visualizzo Ricerche preimpostate Filesystem
                    doc.BusSalvataggio = busInfo;
                    // The result's keys are category codes, and each value lists the document ids
                    // found in that category.
                    Dictionary<int, List<int>> listaRicercheCancella = doc.BusSalvataggio.GetRicercaDocumenti(false);

                    Dictionary<int, List<int>> listaRicercheDaVisualizzare = new Dictionary<int, List<int>>();
                    List<int> listaTmpIdDocumentiInCategoria;
                    // Keeps only documents whose permission is not NESSUN_PERMESSO and drops
                    // categories left empty. Example: {3:[10,11], 5:[20]}, where documents 11 and
                    // 20 have no permission, becomes {3:[10]}.
                    foreach (KeyValuePair<int, List<int>> itemDocPerCategoria in listaRicercheCancella)
                    {
                        listaTmpIdDocumentiInCategoria = new List<int>();
                        foreach (int idDoc in itemDocPerCategoria.Value)
                        {
                            if (ClsDocumento.GetPermessoDocumento(itemDocPerCategoria.Key, idDoc) != ClsStrutture.enumPermessi.NESSUN_PERMESSO)
                            {
                                listaTmpIdDocumentiInCategoria.Add(idDoc);
                            }    
                        }
                        if (listaTmpIdDocumentiInCategoria.Count > 0)
                        {
                            listaRicercheDaVisualizzare.Add(itemDocPerCategoria.Key, listaTmpIdDocumentiInCategoria);
                        }
                    }
                    // From here on, the filtered dictionary is what gets counted and passed to the
                    // viewer.
                    listaRicercheCancella = listaRicercheDaVisualizzare;
                    

                    if (listaRicercheCancella.Count > 0)
                    {
                        //Visualizzo Ricerca
                        frm_Visualizzatore frmvisDoc = new frm_Visualizzatore(listaRicercheCancella, true);
                        // The viewer opens modelessly in normal window state and takes focus, and
                        // the method returns true while it stays open.
                        frmvisDoc.WindowState = FormWindowState.Normal;
                        frmvisDoc.Show();
                        frmvisDoc.Focus();
                        return true;
                        
                    }
                    else { 
                        //Visualizzo messaggio risultato ricerca vuoto
                        enEsito = false;
                        // An empty filtered result, whether there were no matches or no permitted
                        // documents, is reported with the generic error description.
                        strMsgErrore =  clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.Generico);
                        ClsGestioneMessaggi.GeneraErrore(null, "", strMsgErrore, ClsStrutture.enumTipoErrore.ERRORE);
                    }

                }
                else{
                    ClsGestioneMessaggi.GeneraErrore(null, "", strMsgErrore, ClsStrutture.enumTipoErrore.ERRORE);
                }
                return true;  
                  
                }
            catch (Exception)
            {
                  return false;
              }


    }

        /// <summary>
        /// Archives the files in pathCartella through ClsXml.ArchiviazioneAutomaticaMassiva, which
        /// writes to the log nomeFileAssolutoLog and fills lstInfoFileArchiviati. On success, the
        /// archived documents can be sent together to the signing dialog and a completion notice
        /// can be shown; on failure, the error text is raised as a message. The log viewer opens
        /// whenever requested, whether archiving succeeded or not.
        /// </summary>
        public static bool SDKXML_ArchiviazioneAutomaticaMassiva(string pathCartella, bool bCancellaFileDaArchiviare, bool bFirmaFile
                                                        , bool bRichiediConfermaApplicazioneMarcheTemporali , bool bApriAutomaticamenteFileDiLog, bool bVisMsgArchTerminata
                                                        , string nomeFileAssolutoLog)
        {


        try
        {
                if (!ChekDittaLogin())
                    return false;

                string strMsgErrore = "";
                bool bEsito = false;
                
                List<object> lstInfoFileArchiviati= new List<object>();
                if (!PRIRITORGestoreXML.ClsXml.ArchiviazioneAutomaticaMassiva(pathCartella, bCancellaFileDaArchiviare, nomeFileAssolutoLog, ref strMsgErrore , ref lstInfoFileArchiviati))
                {

                    ClsGestioneMessaggi.GeneraErrore(null, "", strMsgErrore, ClsStrutture.enumTipoErrore.ERRORE);
                    bEsito = false; 
                     
                }
                else
                {

                    if (bFirmaFile)
                    {
                        List<Documento> listaDocDaFirmare = new List<Documento>();

                        // List items are typed object, and the foreach casts each one to
                        // PRIRITORGestoreXML.infoFile, so an item of another type throws
                        // InvalidCastException and the catch returns false. Each item's category
                        // code and record key become the Documento's idCategoria and idDocumento.
                        foreach (PRIRITORGestoreXML.infoFile infoFile in lstInfoFileArchiviati)
                        {
                            Documento docDaFirmare = new Documento();
                            docDaFirmare.idCategoria = infoFile.codCategoria;
                            docDaFirmare.idDocumento = infoFile.chiaveRecord;
                            listaDocDaFirmare.Add(docDaFirmare);
                        }
                        // The dialog is modal, so the completion notice and the log viewer come
                        // only after it closes.
                        frm_DigitaSignLogin frm = new frm_DigitaSignLogin( listaDocDaFirmare, bRichiediConfermaApplicazioneMarcheTemporali);
                        frm.ShowDialog();
                    }

                    if(bVisMsgArchTerminata){
                        // GeneraErrore is used with ATTENZIONE here to show the completion notice
                        // rather than an error.
                        ClsGestioneMessaggi.GeneraErrore(null, "", "Operazione terminata", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    }
                    bEsito = true;
                }

                if(bApriAutomaticamenteFileDiLog){
                    frm_VisualizzaFile formFileLog = new frm_VisualizzaFile(nomeFileAssolutoLog);
                    formFileLog.ShowDialog();
                }
                return bEsito;
                  
        }
        catch (Exception)
        {
                  return false;
        }


    }


        /// <summary>
        /// Thin wrapper: after the login check it forwards every argument to
        /// ClsXml.ArchiviazioneAutomaticaTramiteXml and returns that result. The forwarded
        /// arguments include the two flags that choose which archived and not-archived messages
        /// appear; listaInfoFileArchiviati and strMsgErrore are filled there.
        /// </summary>
        public static bool SDKXML_ArchiviazioneAutomaticaTramiteXml( string pathXml, bool bCancellaFileDaArchiviare, bool bVisMsgFileArchiviato,  bool bVisMsgFileNonArchiviato
                                                                    , ref List<object> listaInfoFileArchiviati ,ref string strMsgErrore)
    {

        try
        {

                if (!ChekDittaLogin())
                    return false;

                ClsBusSalvataggio busSalvataggio = new ClsBusSalvataggio();
                
                
                string pathCompletoFile = "";


                return PRIRITORGestoreXML.ClsXml.ArchiviazioneAutomaticaTramiteXml(pathXml, bCancellaFileDaArchiviare, bVisMsgFileArchiviato, bVisMsgFileNonArchiviato,  ref listaInfoFileArchiviati , ref strMsgErrore);
                  
                }
            catch (Exception )
            {
                  return false;
              }


    }


        /// <summary>
        /// Overload without the message flags; it forwards to the matching ClsXml overload and
        /// returns its result.
        /// </summary>
        public static bool SDKXML_ArchiviazioneAutomaticaTramiteXml(string pathXml, bool bCancellaFileDaArchiviare 
                                                    , ref List<object> listaInfoFileArchiviati, ref string strMsgErrore)
        {

            try
            {

                if (!ChekDittaLogin())
                    return false;

                ClsBusSalvataggio busSalvataggio = new ClsBusSalvataggio();


                return PRIRITORGestoreXML.ClsXml.ArchiviazioneAutomaticaTramiteXml(pathXml, bCancellaFileDaArchiviare, ref listaInfoFileArchiviati, ref strMsgErrore);

            }
            catch (Exception )
            {
                return false;
            }

        }

        /// <summary>
        /// Prepares a manual archiving from XML. The XML search fills the ClsBusSalvataggio and the
        /// full path of the file, the mapping is checked, and archiving categories for the object's
        /// code and type must exist; the file is then loaded into a ClsDocumento shown in the
        /// viewer. A failed check raises an error and returns true, as does a failed XML search;
        /// false comes only from the login check or an exception.
        /// </summary>
        public static bool SDKXML_ArchiviazioneManualeTramiteXml(string pathXml)
        {
            try
            {
                if (!ChekDittaLogin())
                    return false;

                ClsBusSalvataggio busSalvataggio = new ClsBusSalvataggio();


                string pathCompletoFile = "";

                
                string strMsgErrore = "";

                //simulo il click del pulsante ricerca

                if (PRIRITORGestoreXML.ClsXml.RicercaTramiteXml(pathXml, ref busSalvataggio, ref pathCompletoFile))
                {

                    ClsInfoBus busInfo = ClsIntegrazioneSdk.SetBusSalvataggio(busSalvataggio);

                    ClsDocumento doc = new ClsDocumento(null);
                    doc.BusSalvataggio = busInfo;


                    strMsgErrore = "";
                    bool enEsito = doc.ControllaMappatura(doc.BusSalvataggio, false, out strMsgErrore);
                    if (!enEsito)
                    {
                        ClsGestioneMessaggi.GeneraErrore(null, "", strMsgErrore, ClsStrutture.enumTipoErrore.ERRORE);
                        return true;
                    }

                    // Categories are looked up from the object code and type that the XML search
                    // put into busSalvataggio; null and empty results are both treated as no
                    // categories.
                    Dictionary<int, string> ret = ClsXMLGestLinkOggettiCategorieTesta.GetCategorieArchiviazione(busSalvataggio.CodiceOggetto, busSalvataggio.TipoOggetto);
                    if (ret == null)
                    {
                        ClsGestioneMessaggi.GeneraErrore(null, "", "Categorie non trovate", ClsStrutture.enumTipoErrore.ERRORE);
                        return true;
                    }
                    if (ret.Count == 0)
                    {
                        ClsGestioneMessaggi.GeneraErrore(null, "", "Categorie non trovate", ClsStrutture.enumTipoErrore.ERRORE);
                        return true;
                    }

                   
                    // FromXml is set through a cast, so the object returned by SetBusSalvataggio
                    // must be a ClsBusSalvataggio at run time; otherwise InvalidCastException
                    // reaches the catch and false is returned.
                    doc.BusSalvataggio = busInfo;
                    ((ClsBusSalvataggio)doc.BusSalvataggio).FromXml = true;

                    // The stream, full path and bare file name are all set on the document before
                    // the viewer is built from it.
                    doc.LoadStreamFromfile(pathCompletoFile);
                    doc.PathCompletoFile = pathCompletoFile;
                    string nomeFile = ClsGestoreFiles.GetNomeFilesFromPath(pathCompletoFile);
                    doc.SetNomeFile(nomeFile);

                    frm_Visualizzatore frmvisDoc = new frm_Visualizzatore(doc, true);
                    // The viewer is modeless, so the method returns true while it stays open.
                    frmvisDoc.WindowState = FormWindowState.Normal;
                    frmvisDoc.Show();
                    frmvisDoc.Focus();
                    
                }
                return true;
            }
            catch (Exception )
            {
                return false;
            }

        }


        /// <summary>
        /// Works in two steps. First ClsXml splits the PDF described by pathXml into
        /// pathCartellaDiLavoro; then SDKXML_ArchiviazioneAutomaticaMassiva archives that folder
        /// with the same flags and log file, and its result is returned. If the preparation fails,
        /// the error is raised and false is returned, with no archiving and no log viewer. The
        /// second step repeats the login check.
        /// </summary>
        public static bool SDKXML_ArchiviazioneAutomaticaMassivaTramiteSpezzamentoPdf( string pathXml, string pathPdf, string pathCartellaDiLavoro,
                                                                    bool bCancellaFileDaArchiviare,  bool bFirmaFile ,bool bRichiediConfermaApplicazioneMarcheTemporali,
                                                                    bool bApriAutomaticamenteFileDiLog, bool bVisMsgArchTerminata, ref string nomeFileAssolutoLog)
        {

            try
            {
                if (!ChekDittaLogin())
                    return false;

                string strMsgErrore = "";
                bool bEsito = false;

                if (!PRIRITORGestoreXML.ClsXml.PreparaziooneArchiviazioneAutomaticaMassivaTramiteSpezzamentoPdf(pathXml, pathPdf, pathCartellaDiLavoro, ref strMsgErrore))
                {

                    ClsGestioneMessaggi.GeneraErrore(null, "", strMsgErrore, ClsStrutture.enumTipoErrore.ERRORE);
                    bEsito = false;
                    
                }
                else
                {
                    return SDKXML_ArchiviazioneAutomaticaMassiva(pathCartellaDiLavoro, bCancellaFileDaArchiviare
                                                        ,  bFirmaFile ,bRichiediConfermaApplicazioneMarcheTemporali 
                                                        , bApriAutomaticamenteFileDiLog, bVisMsgArchTerminata ,nomeFileAssolutoLog);
                }

 

                return bEsito;

            }
            catch (Exception )
            {
                return false;
            }

        }

        /// <summary>
        /// Deletes through ClsIntegrazioneSdk.Cancellazione, using the ClsBusSalvataggio filled by
        /// an XML search, and returns its result. The error text and confirmation flag that
        /// Cancellazione fills are locals and are not passed back. A failed search returns true
        /// without deleting anything.
        /// </summary>
        public static bool SDKXML_CancellazioneTramiteXml( string pathXml)
        {
            try
            {
                if (!ChekDittaLogin())
                    return false;


                ClsBusSalvataggio busSalvataggio = new ClsBusSalvataggio();


                string pathCompletoFile = "";

                //simulo il click del pulsante ricerca
                if (PRIRITORGestoreXML.ClsXml.RicercaTramiteXml(pathXml, ref busSalvataggio, ref pathCompletoFile))
                {
                    string strErrore = "";
                    bool bConfermaCancellazioneVisMessaggio = true;
                    return ClsIntegrazioneSdk.Cancellazione(busSalvataggio, ref strErrore , ref bConfermaCancellazioneVisMessaggio, true);
                }
                return true;
            }
            catch (Exception )
            {
                return false;
            }

        }


        /// <summary>
        /// Adds files to lots as described by pathXml through ClsXml.AggiungiFileALottiTramiteXml,
        /// logging to nomeFileAssolutoLog. The result is true only when that call succeeds, and
        /// strMsgErrore is filled there and handed back. The log viewer opens when requested,
        /// whatever the outcome.
        /// </summary>
        public static bool SDKXML_AggiungiFileALottiTramiteXml(string pathXml, bool bApriAutomaticamenteFileDiLog,string nomeFileAssolutoLog, ref string strMsgErrore)
        {

            try
            {
                if (!ChekDittaLogin())
                    return false;

                bool bEsito = false;
               
                if (PRIRITORGestoreXML.ClsXml.AggiungiFileALottiTramiteXml(pathXml, nomeFileAssolutoLog, ref strMsgErrore))
                {

                    ClsGestioneMessaggi.GeneraErrore(null, "", strMsgErrore, ClsStrutture.enumTipoErrore.ERRORE);
  
                    bEsito = true;

                }

                if (bApriAutomaticamenteFileDiLog)
                {
                    frm_VisualizzaFile formFileLog = new frm_VisualizzaFile(nomeFileAssolutoLog);
                    formFileLog.ShowDialog();
                }
                return bEsito;

            }
            catch (Exception)
            {
                return false;
            }

        }


        #endregion

    }


}
