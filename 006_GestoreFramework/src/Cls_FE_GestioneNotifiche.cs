/*
 * Sends signed electronic invoices to the SDI address by PEC, then reads the PEC and SDI
 * notifications back and records them against the matching consolle records. InvioSdi downloads
 * each signed file to a temporary path, mails it through GestorePEC, and marks the consolle record
 * "INV" together with the PEC message id. That message id and the invoice file name are later how
 * AggiornaNotificaPec and AggiornaNotificaSDi find the record again. LetturaNotifiche prepares a
 * working folder, calls GestorePEC.LetturaNotifiche for each ditta, and hands the results to
 * AggiornaNotifica, which sends each notification to the PEC or SDI handler. StampaHtml is
 * separate: it renders an invoice XML to HTML with the stylesheet picked by GetNomeFileXSL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml;

using GestoreFiles;
using GestoreMessaggi;
using Utility;
using NTSFattElPec;

namespace GestoreFramework
{
    /// <summary>
    /// Every member is static and the class keeps no fields, so calls share data only through the
    /// database records and the working folders on disk.
    /// </summary>
    public class Cls_FE_GestioneNotifiche    
    {
        /// <summary>
        /// Sends each DocumentoFE in the list and counts successes in numeroFattureInviate. It
        /// appends one line to strError for every document that fails, and one failure does not
        /// stop the loop. It returns true whenever the loop finishes, even if every send failed, so
        /// callers must look at the count and at strError. It returns false only when an exception
        /// escapes; strError is then overwritten, and the count keeps the invoices sent before the
        /// exception.
        /// </summary>
        public static bool InvioSdi(List<DocumentoFE> ltRet, ref int numeroFattureInviate, ref string strError)
        {
            // Resets the ref counter so that the caller's incoming value is not added to.
            numeroFattureInviate = 0;
            try
            {
                // Caches the ditta parameters between iterations. They are reloaded only when a
                // document's codiceDittaInformatica differs from the cached one, so ditte A, A, B,
                // A cost three lookups. A null result is looked up again on the next document,
                // because the null test forces a reload.
                ClsFE_Parametri objParametriDittaInf = null;            
                
                foreach (DocumentoFE objDocFE in ltRet)
                {
                    if (objParametriDittaInf == null || objParametriDittaInf.DittaImprontaInf != objDocFE.codiceDittaInformatica)
                    {
                        objParametriDittaInf = ClsFE_Parametri.GetByPk(objDocFE.codiceDittaInformatica);
                    }

                    if (objParametriDittaInf != null)
                    {

                        ClsDocumento objDocumentoFirmato = ClsDocumento.GetDocumentoById
                                                                        (objDocFE.idCategoria, objDocFE.idDocumento);
                                                                     

                        // idMsgSendMail and strErrore are filled by the PEC call. The message id
                        // is what later ties incoming PEC notifications back to this record.
                        string pathFileFirmato = "";
                        string idMsgSendMail = "";
                        string strErrore = "";
                        string nomeFileFirmato = objDocFE.NomeFileOriginario;
                        string estensioneFile = "";
                        GestoreFiles.ClsGestoreFiles.TrovaEstensione(nomeFileFirmato, ref estensioneFile);

                        // A name that already ends in .p7m or .tsd is kept as is; any other name
                        // gets ".p7m" appended. For example, "IT01_0001.xml" is downloaded as
                        // "IT01_0001.xml.p7m", while "IT01_0001.xml.p7m" is unchanged.
                        if (!estensioneFile.Equals(".p7m") && !estensioneFile.Equals(".tsd")) // per accettare il file firmato  CADES che non ha estensione p7m
                            nomeFileFirmato += ".p7m";

                        // When the download fails, the document is reported without a detail
                        // message and nothing is mailed.
                        if (objDocumentoFirmato.DowloadFileFirmatoAs(nomeFileFirmato, ref pathFileFirmato))
                        {

                            int iPortSmtp = 0;
                            // An empty or non-numeric portaPec leaves the port at 0, because
                            // TryParse writes 0 on failure.
                            int.TryParse(objParametriDittaInf.portaPec,out iPortSmtp);
                            int dimMaxAttachDB = 0;
                            // A null maxDimInBytes is passed to the PEC sender as 0.
                            if (objParametriDittaInf.maxDimInBytes.HasValue)
                                dimMaxAttachDB = objParametriDittaInf.maxDimInBytes.Value;

                            GestorePEC objPec = new GestorePEC();
                            // ProtSMTP must have a value. Reading .Value on a null nullable throws
                            // InvalidOperationException, and the outer catch then ends the whole
                            // batch with false. The stored number is cast straight to
                            // GestorePEC.enumProtServerSmtp.
                            if(objPec.InvioASdi(pathFileFirmato, objParametriDittaInf.indirizzoPecSdi,
                                        objParametriDittaInf.userNamePec, objParametriDittaInf.passwordPec, iPortSmtp,
                                        objParametriDittaInf.smtpServer, objParametriDittaInf.indirizzoMittente, "Fattura elettronica", "", dimMaxAttachDB,
                                            (GestorePEC.enumProtServerSmtp)(objParametriDittaInf.ProtSMTP.Value), ref idMsgSendMail, ref strErrore))
                            {
                                // The invoice counts as sent as soon as the mail call succeeds,
                                // before the consolle update. A failed update therefore still adds
                                // to the count and is reported as "FATTURA INVIATA".
                                numeroFattureInviate++;

                                ClsFE_Consolle objConsolle = new ClsFE_Consolle();
                                // GetByPk returns the loaded record, which replaces the empty
                                // instance created on the line above.
                                objConsolle = objConsolle.GetByPk(objDocFE.IdRecord);
                                // U_MsgIdPec is the key that AggiornaNotificaPec later matches
                                // against uniqueMessageId_EmailFattura.
                                objConsolle.U_MsgIdPec = idMsgSendMail;
                                // All three states start at "INV". This is the state from which
                                // most transitions in AggiornaNotificaSDi's switch are allowed.
                                objConsolle.StatoCodice = "INV";
                                objConsolle.DataInvioSdi = DateTime.Now;
                                objConsolle.StatoPA = "INV";
                                objConsolle.StatoSDI = "INV";
                                if (!objConsolle.Update(ref strErrore))
                                {
                                    strError += " FATTURA INVIATA errore nel salvataggio dei dati in consolle. " + 
                                        "Id categoria:" + objDocFE.idCategoria + " documento idCampo:" + objDocFE.idDocumento +
                                        " record consolle idrecord:" + objDocFE.IdRecord + " Errore: " + strErrore +  Environment.NewLine ;
                                }
                            }
                            else
                            {
                                strError += " FATTURA NON INVIATA errore nell'invio della fattura " +
                                    " documento cod categoria: " + objDocFE.idCategoria + " documento idCampo:" +
                                    objDocFE.idDocumento +" record consolle idrecord:" + objDocFE.IdRecord +
                                    " Errore: " + strErrore + Environment.NewLine; 
                            }
                            // The temporary signed file is deleted whether or not the mail was
                            // sent, but only on this branch, where the download succeeded.
                            GestoreFiles.ClsGestoreFiles.DeleteFile(pathFileFirmato);                               
                        }
                        else
                        {
                            strError += " FATTURA NON INVIATA errore nella copia del file firmato " +
                                " documento cod categoria: " + objDocFE.idCategoria + " documento idCampo:" +
                                objDocFE.idDocumento +" record consolle idrecord:" + objDocFE.IdRecord +
                                 Environment.NewLine; 
                        }
                    }
                    else
                    {
                        // When the ditta is missing, the document is skipped and reported with the
                        // ditta code. The next document with the same code triggers another
                        // lookup.
                        strError += " FATTURA NON INVIATA Attenzione non è stata trovata la ditta informatica: " + 
                            objDocFE.codiceDittaInformatica + "associata al documento cod categoria: " + objDocFE.idCategoria +
                            " documento idCampo:" + objDocFE.idDocumento + " record consolle idrecord:" + objDocFE.IdRecord +
                            Environment.NewLine;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // The assignment drops the per-document messages gathered so far and keeps only
                // the exception text.
                strError = "Errore nella procedura di invio. Err:" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Builds the text dump of the extracted notifications for the debug log, with each
        /// notification on one line followed by a separator. A null argument gives a fixed message.
        /// On an exception, the text built so far is returned, so a partial dump is still written.
        /// </summary>
        private static string FormattaLog(DatiNotifiche objNotifiche)
        {
            string logInfo = "";
            try
            {              
                if(objNotifiche == null) return "Notiche non estratte.";
                logInfo = "notifiche Pec:" + Environment.NewLine;
                // PEC notifications are listed first, then SDI ones. A null list throws and
                // produces the partial-result path.
                foreach(DatiNotificaPec notPec in objNotifiche.notifichePec)
                {   
                    logInfo += "Notifica Pec- Data Arrivo: '" + notPec.dataArrivoMail.ToString()  +
                                "' destinatario: '" + notPec.destinatario + "' mittente: '" + notPec.mittente + 
                                "' oggetto: '" + notPec.oggetto + "' path Fil eEml: '" + notPec.pathFileEml +
                                "' path File Xml: '" + notPec.pathFileXml + "' unique Message Id EmailFattura:'" +
                                notPec.uniqueMessageId_EmailFattura + "' uniqueMessage Id Email Notifica: '" +
                                notPec.uniqueMessageId_EmailNotifica + "' tipo: '" + notPec.tipo + "'" + Environment.NewLine ;

                    logInfo += "****************************************************" + Environment.NewLine;
                                
                }

                logInfo += "notifiche Sdi:" + Environment.NewLine;
                foreach (DatiNotificheSdi notSDi in objNotifiche.notificheSdi)
                {
                    logInfo += "Notifica Sdi- Data Arrivo: '" + notSDi.dataArrivoMail.ToString() + "'  data Consegna: '" +
                                notSDi.dataConsegna.ToString() + "' descrizione: '" + notSDi.descrizione + "' idSdi: '" +
                                notSDi.idSdi + "' nome File Fattura: '" + notSDi.nomeFileFattura + "' path File Eml: '" +
                                notSDi.pathFileEml + "' path File Xml: '" + notSDi.pathFileXml + "' uniqueMessage Id Email Notifica: '" +
                                notSDi.uniqueMessageId_EmailNotifica + "' tipo: '" + notSDi.tipo + "'" + Environment.NewLine;

                    // SDI errori may be null. Each non-null entry is written on its own "Errore"
                    // line under its notification.
                    if (notSDi.errori != null)
                    {
                        foreach (string errore in notSDi.errori)
                        {
                            logInfo += "Errore: '" + errore + "' " + Environment.NewLine;
                        }
                    }

                    logInfo += "****************************************************" + Environment.NewLine;
                }
                return logInfo;
            }
            catch (Exception)
            {
                return logInfo;
            }
        }
        /// <summary>
        /// Legge le notifiche nella PEC salvando i file nella cartella 
        /// </summary>
        public static bool LetturaNotifiche(List<string> collDitteImprInf, DateTime dtInizio, ref string strError, ref string Segnalzioni, bool bMantieniFile)
        {
            // For each ditta code, reads notifications from its mailbox, from dtInizio to
            // tomorrow, and stores them. strError is appended to, while Segnalzioni is reset and
            // then filled with the reader's messages. The result is false if any ditta is missing,
            // misconfigured, fails to read, or throws inside AggiornaNotifica, but the loop still
            // goes on with the remaining ditte. An exception outside the loop body replaces
            // strError and returns false.
            try
            {              
                // The folder chain is PATH_APPLICAZIONE\App\cartella Lavoro FE\File Notifiche FE.
                // Each level is created only when missing.
                string PathModuliApp = ClsFramework.PATH_APPLICAZIONE + "\\App";
                if (!GestoreFiles.ClsGestoreFiles.EsistenzaCartella(PathModuliApp))
                {
                    GestoreFiles.ClsGestoreFiles.CreaCartellaSeInesistente(ClsFramework.PATH_APPLICAZIONE, "App");
                }

                string PathApp = PathModuliApp + "\\cartella Lavoro FE";
                if (!GestoreFiles.ClsGestoreFiles.EsistenzaCartella(PathApp))
                {
                    GestoreFiles.ClsGestoreFiles.CreaCartellaSeInesistente(PathModuliApp, "cartella Lavoro FE");
                }
                // The working folder is emptied before reading, so files from an earlier run are
                // not picked up again. The notifications subfolder is checked only after this, so
                // it is present for the reader whatever clearFolder removes.
                GestoreFiles.ClsGestoreFiles.clearFolder(PathApp);

                string PathApp_FileNotifiche = PathApp + "\\File Notifiche FE";
                if (!GestoreFiles.ClsGestoreFiles.EsistenzaCartella(PathApp_FileNotifiche))
                {
                    GestoreFiles.ClsGestoreFiles.CreaCartellaSeInesistente(PathApp, "File Notifiche FE");
                }

                ClsFE_Parametri objParametriDittaInf = null;              

                bool bRes = true;
                Segnalzioni = "";

                foreach (string strDittaInf in collDitteImprInf)
                {
                    // Unlike InvioSdi, parameters are looked up once for each listed ditta, with
                    // no caching. A duplicate code in the list is read twice, and the duplicate
                    // checks in the handlers then skip the notifications already stored.
                    objParametriDittaInf = ClsFE_Parametri.GetByPk(strDittaInf);
                    if (objParametriDittaInf == null)
                    {
                        strError += "Attenzione non è stata trovata la ditta informatica: " + strDittaInf + Environment.NewLine;
                        bRes = false;
                        continue;
                    }
                    
                    DatiNotifiche notifiche = null;
                    string msg = "";
                    string logInfo = "";

                    int iPortImap = 0;
                    // A non-numeric imapPort becomes 0, because TryParse writes 0 on failure.
                    int.TryParse(objParametriDittaInf.imapPort, out iPortImap);
                                       

                    GestorePEC pec = new GestorePEC();
                    // infoParametri is written only to the debug log. It lists the connection
                    // settings but not passwordPec.
                    string infoParametri = "Ditta: '" + strDittaInf + "'  imap Address: '" + objParametriDittaInf.imapAddress +
                        "' imap Port: '" + iPortImap + "' user Name Pec: '" + objParametriDittaInf.userNamePec +
                        "' mailbox: '" + objParametriDittaInf.mailbox + "' dt Inizio: '" + dtInizio.ToString() +
                        "' Tramisttente IdPaese: '" + objParametriDittaInf.Tramisttente_IdPaese + "' Tramisttente IdCodice '" +
                        objParametriDittaInf.Tramisttente_IdCodice + "' nomeXMLAllegatoCertificazione: '" +
                        objParametriDittaInf.nomeXMLAllegatoCertificazione + "' indirizzoPecSdi:" + objParametriDittaInf.indirizzoPecSdi +
                        "' Path App Notifiche:" + PathApp + "' Path App Copia FileN otifiche:" + PathApp_FileNotifiche + "' ";
                    // These four values are required; passwordPec is not checked. A ditta that
                    // fails this test is not read, and it sets the overall result to false.
                    if (string.IsNullOrEmpty(objParametriDittaInf.imapAddress) || string.IsNullOrEmpty(objParametriDittaInf.userNamePec) ||
                        string.IsNullOrEmpty(objParametriDittaInf.mailbox) || string.IsNullOrEmpty(objParametriDittaInf.indirizzoPecSdi))
                    {
                        strError += "Attenzione valorizzare correttamente i paramtri della ditta impronta informatica per il cotrollo delle notifiche" +
                                Environment.NewLine;

                        bRes = false;
                    }
                    else
                    {
                        // The file-name prefix is IdPaese + IdCodice + "_". For example, "IT" and
                        // "01234567890" give "IT01234567890_". Both working folders are passed, so
                        // the reader can save the eml and xml files there.
                        if (pec.LetturaNotifiche(true, objParametriDittaInf.imapAddress, iPortImap,
                                                objParametriDittaInf.userNamePec, objParametriDittaInf.passwordPec,
                                                objParametriDittaInf.mailbox, dtInizio, DateTime.Now.AddDays(1), // aggiunto un giorno alla data fine perchè nella funzione GestorePEC.cs lo scarta
                                                objParametriDittaInf.Tramisttente_IdPaese + objParametriDittaInf.Tramisttente_IdCodice + "_",
                                                objParametriDittaInf.nomeXMLAllegatoCertificazione, objParametriDittaInf.indirizzoPecSdi,
                                                PathApp, PathApp_FileNotifiche, "",objParametriDittaInf.testoPreavvisoIsNonConsegna,ref notifiche, ref msg, ref logInfo))
                        {
                            // AggiornaNotifica appends each notification's error to the same
                            // logInfo that the reader filled. It returns false only on an
                            // exception. Errors from single notifications therefore reach strError
                            // only on that path, and otherwise appear only in the debug log.
                            bool bRes1 = AggiornaNotifica(notifiche, bMantieniFile, ref logInfo);

                            if (!bRes1)
                            {
                                strError += logInfo;
                                bRes = false;
                            }
                            
                            // With notification debugging on, three blocks are written to the log
                            // under PathApp: the parameters, the dump of the notifications, and
                            // logInfo.
                            if (ClsDebug.bAttivaDebugNotifiche)
                            {
                                string Dati = FormattaLog(notifiche);
                                ClsDebug.ScriviLogNotifiche(infoParametri, PathApp);
                                ClsDebug.ScriviLogNotifiche(Dati, PathApp);
                                ClsDebug.ScriviLogNotifiche(logInfo, PathApp);
                            }
                        }
                        else
                        {
                            // On a read failure, the reader's log text becomes the error for this
                            // ditta. notifiche may still be null, which FormattaLog handles.
                            strError += logInfo;
                            bRes = false;
                            if (ClsDebug.bAttivaDebugNotifiche)
                            {
                                string Dati = FormattaLog(notifiche);
                                ClsDebug.ScriviLogNotifiche(infoParametri, PathApp);
                                ClsDebug.ScriviLogNotifiche(Dati, PathApp);
                                ClsDebug.ScriviLogNotifiche(logInfo, PathApp);
                            }
                        }
                    }
                    // Reader messages are collected whether or not the read succeeded, each one on
                    // a new line.
                    if (!string.IsNullOrEmpty(msg)) Segnalzioni += Environment.NewLine + msg;
                }

                // The working folder is emptied at the end unless debugging is on. In debug mode
                // the downloaded files and the log written to PathApp stay available until the
                // next run clears them at the start.
                if (!ClsDebug.bAttivaDebugNotifiche)
                {
                    GestoreFiles.ClsGestoreFiles.clearFolder(PathApp);
                }


                return bRes;
            }
            catch(Exception ex)
            {
                strError = "Errore nella procedura di Lettura Notifiche. Err:" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the stylesheet name for an invoice file. The default is "fatturapa_v1.1.xslt",
        /// and "fatturapa_v1.0.xslt" is used only when the raw text contains that exact
        /// FormatoTrasmissione element. Because this is a plain substring test, added whitespace or
        /// a namespace prefix inside the element gives the default. An unreadable file also falls
        /// back to the default without any error.
        /// </summary>
        public static string GetNomeFileXSL(string PathXmlfile)
        {
            string Risultato = "fatturapa_v1.1.xslt";
            try
            {
                if (File.ReadAllText(PathXmlfile).Contains("<FormatoTrasmissione>SDI10</FormatoTrasmissione>"))
                    Risultato = "fatturapa_v1.0.xslt";
            }
            catch (Exception)
            {
            }
            return Risultato;
        }

        /// <summary>
        /// Transforms an invoice XML into HTML. On input, PathOutHtml is either empty, which
        /// selects the appoggio folder, or a folder. On output, it holds the full path of the HTML
        /// file. Error is set or appended on failure.
        /// </summary>
        public static bool StampaHtml(string PathXmlfile, string nomeFileXmlOriginale ,ref string PathOutHtml, ref string Error)
        {
            try
            {
                if (!ClsGestoreFiles.EsistenzaFile(PathXmlfile))
                {
                    Error = "Attenzione file xsl non trovato in: " + PathXmlfile;
                    return false;
                }

                // GetPath_Appoggio may write to Error. An empty path returns false and keeps that
                // message; otherwise Error is cleared before the next steps.
                string PathAppoggio = ClsGestoreFiles.GetPath_Appoggio(ref Error);
                if (string.IsNullOrEmpty(PathAppoggio)) return false;
                Error = "";

                string NomexslFile = GetNomeFileXSL(PathXmlfile);
                string xslPath = System.IO.Path.Combine("XSL", NomexslFile);
                // Stylesheets are read from an XSL folder under PathApplicazione, for example
                // PathApplicazione\XSL\fatturapa_v1.1.xslt.
                string xslFile = System.IO.Path.Combine(ClsFramework.PathApplicazione, xslPath);

                // The output name is the original XML name without its extension, with ".html"
                // added. It is combined with the chosen folder, and PathOutHtml is overwritten
                // with the result.
                string NomeHtmlfile = GestoreFiles.ClsGestoreFiles.GetNomeFilesFromPathWithoutEst(nomeFileXmlOriginale) + ".html";
                // A null PathOutHtml throws at Trim, and the catch then reports it as a printing
                // error.
                if (PathOutHtml.Trim() == string.Empty)
                    PathOutHtml = System.IO.Path.Combine(PathAppoggio, NomeHtmlfile);
                else
                    PathOutHtml = System.IO.Path.Combine(PathOutHtml, NomeHtmlfile);


                if (!ClsGestoreFiles.EsistenzaFile(xslFile))
                {
                    Error = "Attenzione file xsl non trovato in: " + xslFile;
                    return false;
                }

                if (!ClsGestoreFiles.EsistenzaFile(PathXmlfile))
                {
                    Error = "Attenzione file xsl non trovato in: " + PathXmlfile;
                    return false;
                }

                // DTDs are ignored and no resolver is set, so the reader does not fetch external
                // resources while loading the invoice.
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                XPathDocument myXPathDoc;
                using (XmlReader reader = XmlReader.Create(PathXmlfile, readerSettings))
                {
                    myXPathDoc = new XPathDocument(reader);
                }
                XslCompiledTransform myXslTrans = new XslCompiledTransform();
                myXslTrans.Load(xslFile);
                // Output is written in UTF-8. Close flushes the writer and releases the file.
                XmlTextWriter wr = new XmlTextWriter(PathOutHtml, System.Text.Encoding.UTF8);
                myXslTrans.Transform(myXPathDoc, null, wr);
                wr.Close();

                return true;
            }
            catch (Exception Ex)
            {
                Error += " Errore nella stampa del file. Err:" + Ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Passes every PEC notification and then every SDI notification to its handler. Each
        /// failure message is appended to msgErrore, and processing continues with the rest. It
        /// returns true even when some notifications fail; false happens only on an exception,
        /// which replaces msgErrore with the exception text.
        /// </summary>
        private static bool AggiornaNotifica(DatiNotifiche objNotifiche, bool bMantieniFile, ref string msgErrore)
        {
            try
            {

                string sErrore = "";
                foreach (DatiNotificaPec objNPec in objNotifiche.notifichePec)
                {
                    if (!AggiornaNotificaPec(objNPec, ref sErrore))
                    {
                        msgErrore += sErrore + Environment.NewLine;
                    }
                }

                foreach (DatiNotificheSdi objNSdI in objNotifiche.notificheSdi)
                {
                    if (!AggiornaNotificaSDi(objNSdI, bMantieniFile, ref sErrore))
                    {
                        msgErrore += sErrore + Environment.NewLine;
                    }
                }

                return true;
            }
            catch (Exception Ex)
            {
                msgErrore = "Errore nella procedura di aggiorna notifiche. Err:" + Ex;
                return false;
            }
        }


        /// <summary>
        /// Records one SDI notification. It finds the consolle record by the invoice file name
        /// without its extension and skips records that are closed or already hold this
        /// notification. It then builds the notification row, applies the state change allowed by
        /// the notification type, stores the eml file, and inserts the row. Insert also saves the
        /// consolle changes when a transition was applied.
        /// </summary>
        private static bool AggiornaNotificaSDi(DatiNotificheSdi nSDI, bool bMantieniFile, ref string msgErrore)
        {
            try
            {
                string NomeFileMD5 = nSDI.nomeFileFattura;
                // toglie le estensione p7m o m7m o p7s , perchè per i docuemnti originali non ci sono i valori per le firme.
                NomeFileMD5 = GestoreFiles.ClsGestoreFiles.GetNomeFilesFromPathWithoutEst(NomeFileMD5);
                // The lookup is limited to the current CodiceDitta. Zero matches and more than one
                // match are both errors, so the file name must identify exactly one record.
                ClsFE_Consolle_Collection COLLConsolle = ClsFE_Consolle.GetByNomeFile(NomeFileMD5, ClsFramework.CodiceDitta);
                if (COLLConsolle == null || COLLConsolle.Count == 0)
                {
                    msgErrore = "Non è stata trovata nessuna fattura con nome file firmato = " + nSDI.nomeFileFattura;
                    return false;
                }
                
                if(COLLConsolle.Count > 1)
                {
                    msgErrore = "E' stata trovata più di una fattura con nome file firmato = " + nSDI.nomeFileFattura;
                    return false;
                }

                ClsFE_Consolle objConsolle = COLLConsolle[0];
                // A record belonging to another ditta is skipped with true, so it is not reported
                // as an error.
                if (ClsFramework.CodiceDitta.Trim().ToUpper() != objConsolle.CodiceDitta.Trim().ToUpper()) return true;
                int id_Consolle = objConsolle.ID_Record.Value;
                // ACC, ADT, RIF and SCA are final. Any later notification for such a record is
                // ignored with true and is not stored.
                if (objConsolle.StatoCodice == "ACC" ||
                   objConsolle.StatoCodice == "ADT" ||
                   objConsolle.StatoCodice == "RIF" ||
                   objConsolle.StatoCodice == "SCA")
                {
                    return true;
                }

                // The type number and the notification's unique message id form the duplicate key.
                // Reading the same date range again therefore does not store the same email twice.
                int _TipoSDi = Convert.ToInt32(nSDI.tipo);
                ClsFE_Consolle_Notifiche_Collection COLLNotificheSDi = ClsFE_Consolle_Notifiche.GetNotificheSDI_ByIdRecordTipoU_IdNotifica(id_Consolle,
                                                                        _TipoSDi, nSDI.uniqueMessageId_EmailNotifica);
                if (COLLNotificheSDi != null && COLLNotificheSDi.Count > 0) return true;


                string sXMLNotifica = "";
                // The notification XML is stored as text only when its file exists; otherwise
                // FileXml is empty.
                if (GestoreFiles.ClsGestoreFiles.EsistenzaFile(nSDI.pathFileXml))
                {
                    XmlDocument XmlFileNotifica = new XmlDocument();
                    XmlFileNotifica.XmlResolver = null;
                    XmlFileNotifica.Load(nSDI.pathFileXml);
                    sXMLNotifica = XmlFileNotifica.OuterXml;
                }

                string _errori = "";
                // Non-empty errors are joined one per line. For example, ["E1", "", "E2"] becomes
                // "E1\nE2\n".
                if (nSDI.errori != null)
                {
                    foreach (string strErr in nSDI.errori)
                    {
                        if (!string.IsNullOrEmpty(strErr))
                        {
                            _errori += strErr + Environment.NewLine;
                        }
                    }
                }

                ClsFE_Consolle_Notifiche objConsNotifiche = new ClsFE_Consolle_Notifiche();
                objConsNotifiche.ID_Record = id_Consolle;
                // "S" marks SDI notification rows; AggiornaNotificaPec writes "P".
                objConsNotifiche.Tipo = "S";
                objConsNotifiche.DataArrivoMail = nSDI.dataArrivoMail;
                objConsNotifiche.FileXml = sXMLNotifica;
                objConsNotifiche.TipoSDI = (Int16)_TipoSDi;
                objConsNotifiche.Errori = _errori;
                objConsNotifiche.Descrizione = nSDI.descrizione;
                objConsNotifiche.U_IdNotifica = nSDI.uniqueMessageId_EmailNotifica;
            
                // Aggiorna tells Insert whether to save the consolle changes. The notification row
                // is stored even when no transition applies to the current state.
                bool Aggiorna = false;

                switch (nSDI.tipo)
                {
                case DatiNotificheSdi.TipoNotifica.NotificaScarto:
                    if (objConsolle.StatoSDI == "INV")
                    {
                        objConsolle.IdSdi = nSDI.idSdi;
                        objConsolle.StatoSDI = "SCA";
                        objConsolle.StatoCodice = "SCA";
                        Aggiorna = true;
                    }
                    break;
                case DatiNotificheSdi.TipoNotifica.NotificaConsegna:
                    // stato inviato per i documenti originali
                    if (objConsolle.StatoSDI == "INV" || objConsolle.StatoSDI == "MAN")
                    {
                        objConsolle.IdSdi = nSDI.idSdi;
                        objConsolle.StatoSDI = "CON";
                        objConsolle.StatoCodice = "CON";
                        objConsolle.DataPresaInCaricoPA = nSDI.dataConsegna;
                        Aggiorna = true;
                    }
                    break;
                case DatiNotificheSdi.TipoNotifica.NotificaMancataConsegna:
                    if (objConsolle.StatoSDI == "INV")
                    {
                        objConsolle.IdSdi = nSDI.idSdi;
                        objConsolle.StatoSDI = "MAN";
                        objConsolle.StatoCodice = "MAN";
                        Aggiorna = true;
                    }
                    break;
                // The committente outcomes test StatoSDI but change StatoPA and StatoCodice, so
                // StatoSDI keeps its earlier value.
                case DatiNotificheSdi.TipoNotifica.EsitoCommittenteAccettazione:
                    if (objConsolle.StatoSDI == "CON" ||
                        objConsolle.StatoSDI == "INV" ||
                        objConsolle.StatoSDI == "MAN")
                    {
                        objConsolle.IdSdi = nSDI.idSdi;
                        objConsolle.StatoPA = "ACC";
                        objConsolle.StatoCodice = "ACC";
                        Aggiorna = true;
                    }
                    break;
                case DatiNotificheSdi.TipoNotifica.EsitoCommittenteRifiuto:
                    if (objConsolle.StatoSDI == "CON" ||
                        objConsolle.StatoSDI == "INV" ||
                        objConsolle.StatoSDI == "MAN")
                    {
                        objConsolle.IdSdi = nSDI.idSdi;
                        objConsolle.StatoPA = "RIF";
                        objConsolle.StatoCodice = "RIF";
                        Aggiorna = true;
                    }
                    break;
                // Decorrenza termini is allowed from CON, INV or MAN and sets both StatoSDI and
                // StatoCodice to ADT.
                case DatiNotificheSdi.TipoNotifica.DecorrenzaTermini:
                    if (objConsolle.StatoSDI == "CON" ||
                        objConsolle.StatoSDI == "INV" ||
                        objConsolle.StatoSDI == "MAN")
                    {
                        objConsolle.IdSdi = nSDI.idSdi;
                        objConsolle.StatoSDI = "ADT";
                        objConsolle.StatoCodice = "ADT";
                        Aggiorna = true;
                    }
                    break;
                // Attestazione goes from INV or MAN to AMC. AMC is not in the final list, so later
                // notifications are still processed for this record.
                case DatiNotificheSdi.TipoNotifica.AttestazioneTrasmissioneFattura:
                    // stato inviato per i documenti originali
                    if (objConsolle.StatoSDI == "INV" || objConsolle.StatoSDI == "MAN")
                    {
                        objConsolle.IdSdi = nSDI.idSdi;
                        objConsolle.StatoSDI = "AMC";
                        objConsolle.StatoCodice = "AMC";
                        Aggiorna = true;
                    }
                    break;
                // An unhandled type returns false before anything is stored or deleted.
                default:
                    msgErrore = "Il tipo notifica " + nSDI.tipo + " non è gestito";
                    return false;
                }

                int IdCategoria = 0;
                int IdDocumento = 0;
                string strErrore = "";
                // The eml is stored first. Its category and document ids link the notification row
                // to the stored file.
                if (InsertFileNotifica(nSDI.pathFileEml, ref IdCategoria, ref IdDocumento, bMantieniFile, ref strErrore))
                {
                    objConsNotifiche.CodiceCategoria = IdCategoria;
                    objConsNotifiche.ChiaveRecordCategoria = IdDocumento;
                    if(objConsNotifiche.Insert(objConsolle,Aggiorna,ref strErrore))
                    {
                        // The downloaded eml and xml files are removed only when the caller does
                        // not ask to keep them.
                        if (!bMantieniFile)
                        {
                            GestoreFiles.ClsGestoreFiles.DeleteFile(nSDI.pathFileEml);
                            GestoreFiles.ClsGestoreFiles.DeleteFile(nSDI.pathFileXml);
                        }
                        return true;
                    }
                    msgErrore = msgErrore ?? "";
                    return false;
                }

                // When storing the eml fails, its error text is appended to the message for this
                // notification.
                msgErrore = msgErrore  + strErrore;
                return false;
            }
            catch(Exception Ex)
            {
                msgErrore = "Errore nella procedura di aggiorna notifiche. Err:" + Ex;
                return false;
            }
        }

        /// <summary>
        /// Records one PEC notification. It matches the consolle record through the message id that
        /// InvioSdi saved in U_MsgIdPec. It never changes the record's states, because Insert gets
        /// a null consolle and false. After a successful insert it always deletes the eml and xml
        /// files, and it always stores the eml with bMantieniFile set to false.
        /// </summary>
        private static bool AggiornaNotificaPec(DatiNotificaPec nPec, ref string msgErrore)
        {
            try
            {                
                ClsFE_Consolle_Collection COLLConsolle = ClsFE_Consolle.GetByU_MsgIdPec(nPec.uniqueMessageId_EmailFattura, ClsFramework.CodiceDitta);
                if (COLLConsolle == null || COLLConsolle.Count == 0)
                {
                    msgErrore = "Non è stata trovata nessuna fattura con  id messaggio  = " + nPec.uniqueMessageId_EmailFattura;
                    return false;
                }

                if (COLLConsolle.Count > 1)
                {
                    msgErrore = "E' stata trovata più di una fattura con  id messaggio = " + nPec.uniqueMessageId_EmailFattura;
                    return false;
                }

                ClsFE_Consolle objConsolle = COLLConsolle[0];
                // Records of another ditta, and records in a final state, are skipped with true,
                // in the same way as in AggiornaNotificaSDi.
                if (ClsFramework.CodiceDitta.Trim().ToUpper() != objConsolle.CodiceDitta.Trim().ToUpper()) return true;
                int id_Consolle = objConsolle.ID_Record.Value;
                if (objConsolle.StatoCodice == "ACC" ||
                   objConsolle.StatoCodice == "ADT" ||
                   objConsolle.StatoCodice == "RIF" ||
                   objConsolle.StatoCodice == "SCA")
                {
                    return true;
                }

                // The PEC type number, together with the notification's unique message id, is the
                // duplicate key. A notification already stored for this record is skipped.
                int _TipoPec = Convert.ToInt16(nPec.tipo);
                ClsFE_Consolle_Notifiche_Collection COLLNotifichePA = ClsFE_Consolle_Notifiche.GetnotifichePAByIdRecordTipoU_IdNotifica(id_Consolle,
                                                                        _TipoPec, nPec.uniqueMessageId_EmailNotifica);
                if (COLLNotifichePA != null && COLLNotifichePA.Count > 0) return true;                

                string sXMLNotifica = "";
                if (GestoreFiles.ClsGestoreFiles.EsistenzaFile(nPec.pathFileXml))
                {
                    XmlDocument XmlFileNotifica = new XmlDocument();
                    XmlFileNotifica.XmlResolver = null;
                    XmlFileNotifica.Load(nPec.pathFileXml);
                    sXMLNotifica = XmlFileNotifica.OuterXml;
                }

                // PEC notifications carry no error list, so Errori is always stored as empty.
                string _errori = "";
                ClsFE_Consolle_Notifiche objConsNotifiche = new ClsFE_Consolle_Notifiche();
                objConsNotifiche.ID_Record = id_Consolle;
                objConsNotifiche.Tipo = "P";
                objConsNotifiche.DataArrivoMail = nPec.dataArrivoMail;
                objConsNotifiche.FileXml = sXMLNotifica;
                objConsNotifiche.TipoPec = (Int16)_TipoPec;
                objConsNotifiche.Errori = _errori;
                objConsNotifiche.Oggetto = nPec.oggetto;
                objConsNotifiche.U_IdNotifica = nPec.uniqueMessageId_EmailNotifica;

                int IdCategoria = 0;
                int IdDocumento = 0;
                string strErrore = "";
                if (InsertFileNotifica(nPec.pathFileEml, ref IdCategoria, ref IdDocumento, false, ref strErrore))
                {
                    objConsNotifiche.CodiceCategoria = IdCategoria;
                    objConsNotifiche.ChiaveRecordCategoria = IdDocumento;
                    // The null is cast to ClsFE_Consolle to select the Insert overload that takes
                    // a consolle record.
                    if (objConsNotifiche.Insert((ClsFE_Consolle)null, false, ref strErrore))
                    {
                        GestoreFiles.ClsGestoreFiles.DeleteFile(nPec.pathFileEml);
                        GestoreFiles.ClsGestoreFiles.DeleteFile(nPec.pathFileXml);
                        return true;
                    }
                    msgErrore = msgErrore ?? "";
                    return false;
                }

                msgErrore = msgErrore  + strErrore;
                return false;
            }
            catch (Exception Ex)
            {
                msgErrore = "Errore nella procedura di aggiorna notifiche. Err:" + Ex;
                return false;
            }
        }

        /// <summary>
        /// Stores a notification file as a document in the notifications category. It returns that
        /// category and the new document id. Error descriptions are appended to strErrori.
        /// </summary>
        private static bool InsertFileNotifica(string pathFile, ref int idCategoria, ref int idDocumento,
                                                        bool bMantieniFile, ref string strErrori)
        {
            try
            {
                idCategoria = ClsParametri.getIdCategoriaNotifiche();
                // A category of 0 means that no category is configured. The method then succeeds
                // without storing the file, and the notification row is inserted with category 0
                // and document 0.
                if (idCategoria == 0)
                {
                    idDocumento = 0;
                    return true;
                }

                // A document is obtained for the category with id 0 and filled from the file. Its
                // new id is read back after SalvaDocumento.
                ClsDocumento objDocumento = ClsDocumento.GetDocumentoById(idCategoria, 0);
                objDocumento.LoadStreamFromfile(pathFile);
                objDocumento.PathCompletoFile = pathFile;
                string NomeFile = GestoreFiles.ClsGestoreFiles.GetNomeFilesFromPath(pathFile);
                objDocumento.SetNomeFile(NomeFile);
                objDocumento.MantieniFileOriginale = bMantieniFile;

                // The message mode is switched to ARRAY_DI_MESSAGGI so that save errors are
                // collected in a list. The previous mode is saved and put back on both return
                // paths.
                ClsStrutture.enumMessaggeType TypeError = ClsGestioneMessaggi.TipoMessaggio;
                ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
                // The list is cleared before the save so that only this save's errors are
                // reported. It is cleared again afterwards so they do not leak into later calls.
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                if (!objDocumento.SalvaDocumento())
                {
                    List<ClsErrore> ltErrori = ClsGestioneMessaggi.GetListaMessaggiErrore();
                    if (ltErrori != null)
                    {
                        foreach (ClsErrore objErr in ltErrori)
                        {
                            strErrori += objErr.Descrizione + Environment.NewLine;
                        }
                    }

                    ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                    ClsGestioneMessaggi.TipoMessaggio = TypeError;
                    return false;
                }
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                ClsGestioneMessaggi.TipoMessaggio = TypeError;
                // IdDocumento must have a value after a successful save; reading .Value on null
                // would throw into the catch below.
                idDocumento = objDocumento.IdDocumento.Value;
                return true;
            }
            catch (Exception Ex)
            {
                strErrori += "errore nella funzione di inserimento file. Err:" + Ex.Message;
                return false;
            }
        }

    }
}
