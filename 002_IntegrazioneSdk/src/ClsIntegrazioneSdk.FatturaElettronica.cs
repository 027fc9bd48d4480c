/*
 * Turns caller-supplied invoice data into a validated electronic-invoice XML file and, outside
 * simulation, archives it as a document and records it in the console.
 * GenerazioneFatturaElettronica drives the work: login, module check, then the data is written and
 * validated twice, once as FatturaElettronicaType against XsdScambioDati and once, after
 * conversion, as FattElettr.FatturaElettronicaType against XsdFatturaElettronica. A progressive
 * number is then assigned and the final file is written with a name built from the transmitter ID
 * and that progressive. GetDatiBF first maps the business-side company and operator codes to their
 * BF counterparts. Every method reports failure as false plus a message in strErrori.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using GestoreFiles;
using GestoreFramework;
using GestoreMessaggi;
using Utility;
using GestoreBF.Scambio;
using FattElettr = GestoreBF.FatturaElettronica;
using PRIRITORGestoreXML;

namespace IntegrazioneSdk
{
    public partial class ClsIntegrazioneSdk
    {
        #region RegioniPublic

        #region Metodi
        /// <summary>
        /// Resolves the BF codes with GetDatiBF, then runs the full generation with bSimulazione
        /// true, no tag values, no save info and bFromXML false, so the archival step is skipped.
        /// Only the final XML path comes back through strPathXmlFinale; the console id stays local.
        /// </summary>
        public bool SimulazioneGenerazioneFatturaElettronica(string aziendaBus, string dittaBus, string operatoreBus, FatturaElettronicaType dati, bool bchekAggiornamenti, ref string strPathXmlFinale, ref string strErrori)
        {
            try
            {
                string dittaBf = null;
                string dittaImprontaInf = null;
                string utenteBf = null;
                int idConsolle = 0;
                // GetDatiBF has already written the reason into strErrori, so false is passed
                // straight through.
                if (!GetDatiBF(dittaBus, aziendaBus, operatoreBus, bchekAggiornamenti, out dittaBf, out dittaImprontaInf, out utenteBf, ref strErrori)) return false;
                return GenerazioneFatturaElettronica(utenteBf, dittaBf, dittaImprontaInf, dati, true, null, null, false, ref strPathXmlFinale, ref idConsolle, ref strErrori);
            }
            catch (Exception ex)
            {
                // Only the exception message is kept here, unlike GenerazioneFatturaElettronica,
                // which stores the full ToString.
                strErrori = ex.Message;
                return false;
            }
        }
        #endregion //Metodi
        #endregion //RegioniPublic

        #region RegioniPrivate

        #region Metodi
        /// <summary>
        /// Resolves three values in order: the BF company from the business company and firm, the
        /// ImprontaInf code preferred for that company, and the BF user from the operator. It stops
        /// at the first miss with a specific error. When bcheckAggiornamento is true it also asks
        /// whether the business files need updating. The out values are cleared first, so a caller
        /// sees null for anything not reached.
        /// </summary>
        private bool GetDatiBF(string dittaBus, string aziendaBus, string operatoreBus, bool bcheckAggiornamento, out string dittaBf, out string dittaImprontaInf, out string utenteBf, ref string strErrori)
        {
            dittaBf = null;
            dittaImprontaInf = null;
            utenteBf = null;
            try
            {
                ClsBusDitte busDittaBf = ClsBusDitte.GetByDittaBusiness(dittaBus, aziendaBus);
                ClsASImprontaInfAnagrafiDitte busImprontaInf;
                if (busDittaBf == null)
                {
                    strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_717, aziendaBus, dittaBus);
                    return false;
                }
                else dittaBf = busDittaBf.DittaBed;

                // The ImprontaInf lookup is keyed on the BF company code found just above, so it
                // cannot run before that lookup succeeds.
                busImprontaInf = ClsASImprontaInfAnagrafiDitte.GetByPreferitoAssociato(dittaBf);
                if (busImprontaInf == null)
                {
                    // Null codes are replaced by empty strings so the error description is always
                    // built from strings.
                    string descrizioneDittaBed = "";
                    if (!string.IsNullOrEmpty(busDittaBf.DittaBed)) descrizioneDittaBed = busDittaBf.DittaBed;
                    string descrizioneDittaBusiness = "";
                    if (!string.IsNullOrEmpty(busDittaBf.DittaBusiness)) descrizioneDittaBusiness = busDittaBf.DittaBusiness;
                    strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_718, descrizioneDittaBed, descrizioneDittaBusiness);
                    return false;
                }
                else dittaImprontaInf = busImprontaInf.Codice;

                ClsBusUtenti busUtenteBf = ClsBusUtenti.GetByUtenteBusiness(operatoreBus);
                if (busUtenteBf == null)
                {
                    strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_719, operatoreBus);
                    return false;
                }
                else utenteBf = busUtenteBf.UtenteBed;

                bool isNecessarioAggiornareBusinessFile = false;
                if (bcheckAggiornamento)
                {
                    // Two separate failures: if the check itself fails, its message is wrapped in
                    // ERRORE_721; if it succeeds but reports that an update is needed, ERRORE_720
                    // is raised.
                    if (ClsBusConnessioni.CheckAggiornamentiBusinessFile(aziendaBus, ref isNecessarioAggiornareBusinessFile, ref strErrori))
                    {
                        if (isNecessarioAggiornareBusinessFile)
                        {
                            strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_720, aziendaBus);
                            return false;
                        }
                    }
                    else
                    {
                        strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_721, strErrori);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                strErrori = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Same company and user resolution as the other overload, without the ImprontaInf lookup
        /// and without the update check.
        /// </summary>
        private bool GetDatiBF(string dittaBus, string aziendaBus, string operatoreBus, out string dittaBf, out string utenteBf, ref string strErrori)
        {
            dittaBf = null;
            utenteBf = null;
            try
            {
                ClsBusDitte busDittaBf = ClsBusDitte.GetByDittaBusiness(dittaBus, aziendaBus);
                if (busDittaBf == null)
                {
                    strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_717, aziendaBus, dittaBus);
                    return false;
                }
                else dittaBf = busDittaBf.DittaBed;

                ClsBusUtenti busUtenteBf = ClsBusUtenti.GetByUtenteBusiness(operatoreBus);
                if (busUtenteBf == null)
                {
                    strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_719, operatoreBus);
                    return false;
                }
                else utenteBf = busUtenteBf.UtenteBed;

                return true;
            }
            catch (Exception ex)
            {
                strErrori = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Runs the generation pipeline and returns true only if every step passes. In simulation
        /// the result is the login outcome, which is already known to be true by then. Otherwise
        /// the result comes from SDKArchiviazioneDifferitaFE. The temporary files In_ and Out_ are
        /// deleted once the final file exists. On error, the finally block appends their paths to
        /// the message.
        /// </summary>
        private bool GenerazioneFatturaElettronica(string utenteBf, string dittaBF, string dittaImprontaInf, FatturaElettronicaType dati, bool bSimulazione, Dictionary<string, string> elencoTagValoriAssociazione, ClsBusSalvataggio infoSalvataggio, bool bFromXML, ref string pathFileXmlFinale, ref int idConsolle, ref string strErrori)
        {
            string pathFileXmlIn = null;
            string pathFileXmlBase = null;
            pathFileXmlFinale = null;
            FattElettr.FatturaElettronicaType datiRound = null;
            string strErroridanullo;
            bool bNoPermessi, islogin, bIsAllocazioneAlta;
            ClsSecurity busSecurity;
            ClsFE_Parametri parametri;
            FileInfo fi;
            ClsXml xml;
            string TipoDocumento;
            ClsXml xmlBase;
            string nomePathFileXmlFinale;
            try
            {
                strErroridanullo = "";
                bNoPermessi = false;
                // Login errors go into a throwaway string. The caller only sees ERRORE_715 below,
                // and only after the attachment check has run.
                islogin = LoginBusinessFile(dittaBF, utenteBf, "", false, ref bNoPermessi, ref strErroridanullo);

                
                bIsAllocazioneAlta = false;
                try
                {
                    // If the body array, its first element or Allegati is null, the exception is
                    // swallowed and the flag stays false. It only controls the extra GC.Collect
                    // calls.
                    bIsAllocazioneAlta = dati.FatturaElettronicaBody[0].Allegati.Length > 0;

                }
                catch (Exception ex) { }
                if (bIsAllocazioneAlta) GC.Collect();

                if (!islogin)
                {
                    strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_715, utenteBf, dittaBF);
                    return false;
                }

                busSecurity = new ClsSecurity(null);
                // The machine must be enabled for the electronic-invoice module before anything is
                // written.
                if (!busSecurity.IsComputerAbilitatoModulo(Utility.ClsStrutture.enumModuli.BF06_FATTURA_ELETTRONICA))
                {
                    strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_716);
                    return false;
                }

                // controllo che non esistano più di una electronica body nel xml 
                if (dati != null && dati.FatturaElettronicaBody != null && dati.FatturaElettronicaBody.Length != 1)
                {
                    strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_722);
                    return false;
                }

                // Il file viene elaborato e scritto localmente
                if (!ScriviFileXml(enumTipoXml.INGRESSO, typeof(FatturaElettronicaType), dati, ref pathFileXmlIn, ref strErrori)) return false;

                // controllo di leggere parametri, se per caso non si trova il record allora ferma e genera errore
                // se non esiste il record = il cliente non ha pagato la Fatture Elettroniche e non puo fare l'invio
                parametri = null;
                // A missing parameter record for dittaImprontaInf stops the whole generation.
                // After this line parametri is non-null.
                if (!GetParametri(dittaImprontaInf, ref parametri, ref strErrori)) return false;

                // chk max dimensione del file XML 
                if (parametri.maxDimInBytes != null)
                {
                    fi = new FileInfo(pathFileXmlIn);
                    if (fi.Length >= (long)parametri.maxDimInBytes) 
                    {
                        strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_723);
                        return false;
                    }
                }

                // controllo il FATTURAElettronicaType contro XSDScambioDati
                xml = new ClsXml();
                if (!xml.ValidazioneXml(typeof(FatturaElettronicaType), dati, xml.XsdScambioDati, ref strErrori)) return false;

                // creo il FattElettr.FatturaElettronicaType e controllo questo contro XSDFatturaElettronica
                if (!CreazioneOggettoFatturazioneElettronica(dati, parametri, out datiRound, ref strErrori)) return false;

                // TipoDocumento is copied out now because dati is cleared next, and archival needs
                // it to find the document type.
                TipoDocumento = dati.FatturaElettronicaBody[0].DatiGenerali.DatiGeneraliDocumento.TipoDocumento;
                // memory reset
                dati = null;
                if (bIsAllocazioneAlta) GC.Collect();

                // A fixed five-zero progressive is set before the Out_ file is written and
                // schema-validated. GestioneProgressivoInvio overwrites it by ref only after
                // validation passes.
                datiRound.FatturaElettronicaHeader.DatiTrasmissione.ProgressivoInvio = "00000";
                if (!ScriviFileXml(enumTipoXml.USCITA, typeof(FattElettr.FatturaElettronicaType), datiRound, ref pathFileXmlBase, ref strErrori)) return false;

                if (parametri.maxDimInBytes != null)
                {
                    fi = new FileInfo(pathFileXmlBase);
                    if (fi.Length >= (long)parametri.maxDimInBytes) 
                    {
                        strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_723);
                        return false;
                    }
                }

                xmlBase = new ClsXml();
                if (!xmlBase.ValidazioneXml(typeof(FattElettr.FatturaElettronicaType), datiRound, xmlBase.XsdFatturaElettronica, ref strErrori)) return false;
                // GestioneProgressivoInvio writes the progressive straight into datiRound, so the
                // final file and its name both use the same value.
                if (!GestioneProgressivoInvio(dittaImprontaInf, parametri, ref datiRound.FatturaElettronicaHeader.DatiTrasmissione.ProgressivoInvio, ref strErrori)) return false;

                // Example: IdPaese "IT", IdCodice "12345678901" and progressive "0000A" give
                // "IT12345678901_0000A.xml".
                nomePathFileXmlFinale = parametri.Tramisttente_IdPaese + parametri.Tramisttente_IdCodice + "_" + datiRound.FatturaElettronicaHeader.DatiTrasmissione.ProgressivoInvio + ".xml";
                if (!ScriviFileXml(enumTipoXml.FINALE, typeof(FattElettr.FatturaElettronicaType), datiRound, nomePathFileXmlFinale, ref pathFileXmlFinale, ref strErrori)) return false;

                if (parametri.maxDimInBytes != null)
                {
                    fi = new FileInfo(pathFileXmlFinale);
                    if (fi.Length >= (long)parametri.maxDimInBytes) 
                    {
                        strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_723);
                        return false;
                    }
                }
                // Any failure to delete the intermediate files is ignored, so generation still
                // succeeds and the files remain on disk.
                try
                {
                    File.Delete(pathFileXmlIn);
                    File.Delete(pathFileXmlBase);

                }
                catch { } //se non riesco a cancellare il file non faccio nullo dato che serve per i log

                
                // infoSalvataggio is dereferenced without a null check, so callers that pass
                // bSimulazione false must supply it.
                if (!bSimulazione)
                {
                    // An empty company on the save info falls back to this instance's
                    // AziendaBusiness.
                    if (string.IsNullOrEmpty(infoSalvataggio.AziendaBus)) infoSalvataggio.AziendaBus = this.AziendaBusiness;
                    if (string.IsNullOrEmpty(infoSalvataggio.CodiceOggetto)) infoSalvataggio.DittaBUS = dittaBF;
                    islogin = SDKArchiviazioneDifferitaFE(TipoDocumento, elencoTagValoriAssociazione, infoSalvataggio,pathFileXmlFinale, dittaBF, dittaImprontaInf, bFromXML, ref idConsolle, ref strErrori);
                }

                return islogin;
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack, is stored here, replacing any
                // earlier message.
                strErrori = ex.ToString();
                return false;
            }
            finally
            {
                // This runs on every exit, including success. Any non-empty strErrori, even one
                // passed in by the caller, gets the paths of the In_ and Out_ files appended, each
                // after two line breaks.
                if (!string.IsNullOrEmpty(strErrori))
                {
                    if (!string.IsNullOrEmpty(pathFileXmlIn))
                    {
                        strErrori += String.Concat(Enumerable.Repeat(Environment.NewLine, 2)) + clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_724, pathFileXmlIn);
                    }
                    if (!string.IsNullOrEmpty(pathFileXmlBase))
                    {
                        strErrori += String.Concat(Enumerable.Repeat(Environment.NewLine, 2)) + clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_725, pathFileXmlBase);
                    }
                }
                datiRound = null;
                dati = null;
            }
        }

        /// <summary>
        /// Stores the final XML as a document in the category configured for the document type,
        /// then updates the console and returns its result. Errors are mostly appended with += to
        /// whatever strErrori already holds. The exception path replaces it instead.
        /// </summary>
        private bool SDKArchiviazioneDifferitaFE(string tipoDocGestionale, Dictionary<string, string> elencoTagValoriAssociazione, ClsBusSalvataggio infoSalvataggio, string pathFileDaArchiviare, string DittaBf, string dittaImprontaInf, bool bFromXML, ref int idConsolle, ref string strErrori)
        {
            ClsFE_TipoDocumento tipoDoc;
            ClsDocumento busDoc;
            ClsInfoBus infobus;
            try
            {
                // The file must still exist on disk, because it is loaded into the document stream
                // further down.
                if (!GestoreFiles.ClsGestoreFiles.EsistenzaFile(pathFileDaArchiviare))
                {
                    strErrori += clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_726, pathFileDaArchiviare);
                    return false;
                }

                // The document type is looked up by the TipoDocumento code from the invoice body.
                // Its CodiceCategoria is the target category for archival.
                tipoDoc = ClsFE_TipoDocumento.GetByCodGestionale(tipoDocGestionale);
                // verifico che è stata inserita la configurazione del TipoDoc => tabella TbFE_TipoDocumento
                if (tipoDoc == null)
                {
                    strErrori += clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_727, tipoDocGestionale);
                    return false;
                }

                // In the XML path, the save object's code and type must be linked to the target
                // category before any mapping is read.
                if (bFromXML)
                {
                   
                    if (!ClsXMLGestLinkOggettiCategorieTesta.chkCategorieArchiviazione(infoSalvataggio.CodiceOggetto, infoSalvataggio.TipoOggetto, tipoDoc.CodiceCategoria,ref strErrori))
                    {
                        return false;
                    }
                }
               
                busDoc = new ClsDocumento(null);

                // leggo la mappatura con default
                infobus = SetBusSalvataggio(infoSalvataggio);
                busDoc.BusSalvataggio = infobus;


                // tentativo 1  associazioni
                string strChiave = "";
                if (bFromXML)
                {
                   
                    // ControllaMappatura gets false in the XML path and true otherwise. On
                    // failure, strChiave carries the key named in ERRORE_728.
                    if (!busDoc.ControllaMappatura(busDoc.BusSalvataggio, false, out strChiave))
                    {
                        strErrori += clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_728, strChiave);
                        return false;
                    }

                    // After the check, Serie and Registro are read from busDoc.BusSalvataggio and
                    // copied into infobus, which is then reassigned to busDoc.
                    infobus.Serie = busDoc.BusSalvataggio.Serie;
                    infobus.Registro = busDoc.BusSalvataggio.Registro;
                    busDoc.BusSalvataggio = infobus;
                }
                else 
                {
                   
                    if (!busDoc.ControllaMappatura(busDoc.BusSalvataggio,true, out strChiave))
                    {
                        strErrori += clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_728, strChiave);
                        return false;
                    }
                    infobus.Serie = busDoc.BusSalvataggio.Serie;
                    infobus.Registro = busDoc.BusSalvataggio.Registro;
                    busDoc.BusSalvataggio = infobus;
                    string serie = "";
                    string registro = "";
                    //guardo se la mappatura prevede il tag fiegetstionale
                    List<Int32> elencoArchiviazione = busDoc.BusSalvataggio.GetCategorieArchiviazione(out serie, out registro,false,false,false);
                    if (elencoArchiviazione.Count==0)
                    {
                        strErrori += clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_729, strChiave);
                        return false;
                    }

                    if (!elencoArchiviazione.Contains(tipoDoc.CodiceCategoria))
                    {
                        strErrori += clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_730,tipoDoc.CodiceCategoria.ToString(),strChiave);
                        return false;
                    }
                }



                // The category document is loaded by CodiceCategoria with 0 as the second
                // argument. It receives the mapped save data, the tag values and the file stream.
                ClsDocumento busCategoria = ClsDocumento.GetDocumentoById(tipoDoc.CodiceCategoria, 0);// indBgPrimaNota
                if (bFromXML)
                    busCategoria.BusSalvataggio = infobus;
                else
                    busCategoria.BusSalvataggio = busDoc.BusSalvataggio;

                // The provenance is set to Scanner, and the FromXml flag is passed on to the save
                // data.
                busCategoria.BusSalvataggio.FromXml = bFromXML;
                busCategoria.BusSalvataggio.Provenienza = Utility.enumTipoProvenienza.Scanner;
                busCategoria.BusSalvataggio.ListCampiCategoriaValore = elencoTagValoriAssociazione;
                busCategoria.LoadStreamFromfile(pathFileDaArchiviare);
                busCategoria.PathCompletoFile = pathFileDaArchiviare;

                // imposto il nome del file senza il percorso
                string nomeFile = ClsGestoreFiles.GetNomeFilesFromPath(pathFileDaArchiviare);
                busCategoria.SetNomeFile(nomeFile);
                // MantieniFileOriginale is set to true on the category document before saving.
                busCategoria.MantieniFileOriginale = true;

                string errori = string.Empty;
                // A mapping-attribute failure returns false. The text in errori is not copied into
                // strErrori.
                if (!busCategoria.AggiornaAtributiDaMappatura(out errori)) return false;

                // set del messaggio di errore
                Utility.ClsStrutture.enumMessaggeType tipoMessaggio = ClsGestioneMessaggi.TipoMessaggio;
                ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                if (!busCategoria.SalvaDocumento())
                {
                    // leggo il messaggio di errore
                    List<ClsErrore> listaErrori = ClsGestioneMessaggi.GetListaMessaggiErrore();
                    if (listaErrori != null)
                    {
                        // Each collected error description is appended to strErrori followed by a
                        // line break.
                        foreach (ClsErrore er in listaErrori)
                        {
                            strErrori += er.Descrizione + Environment.NewLine;

                        }
                    }
                    ClsGestioneMessaggi.AzzeraListaMessaggiErrore();

                    ClsGestioneMessaggi.TipoMessaggio = tipoMessaggio;
                    return false;
                }
                // After a successful save, the list and message type are reset before
                // AggiornaConsolle records the document and returns the console id through
                // idConsolle.
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                ClsGestioneMessaggi.TipoMessaggio = tipoMessaggio;






                // a questo punto il cliente è passato che il file è memorizzato in modo definitivo  (tutto vistualizzabile dal vecchio porgramma "Consolle FE")
                return ClsFE_Consolle.AggiornaConsolle(DittaBf, dittaImprontaInf, tipoDoc, busCategoria, ref idConsolle, ref strErrori);
            }
            catch (Exception ex)
            {
                // An exception replaces strErrori with ERRORE_731, which names the file and
                // includes the full exception text.
                strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_731, pathFileDaArchiviare, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Variant for the In_ and Out_ files; their names are generated from a timestamp, so no
        /// final name is passed.
        /// </summary>
        private bool ScriviFileXml(enumTipoXml tipoXml, Type tipoOggetto, object oggetto, ref string pathFile, ref string strErrore)
        {
            return ScriviFileXml(tipoXml, tipoOggetto, oggetto, null, ref pathFile, ref strErrore);
        }
        /// <summary>
        /// Makes sure the App folder and the CARTELLA_APP_FATTEL subfolder exist under the
        /// application path, then serializes the object there. FINALE uses nomeFileFinale. INGRESSO
        /// and USCITA use "In_" or "Out_" followed by a timestamp formatted with "ddMMyy_hhmmss".
        /// pathFile is set before serialization, so callers get the path even if writing fails.
        /// </summary>
        private bool ScriviFileXml(enumTipoXml tipoXml, Type tipoOggetto, object oggetto, string nomeFileFinale, ref string pathFile, ref string strErrore)
        {
            try
            {
                string pathdir = Path.Combine(new string[] { ClsFramework.PATH_APPLICAZIONE, "App" });
                if (!Directory.Exists(pathdir)) Directory.CreateDirectory(pathdir);

                pathdir = Path.Combine(new string[] { pathdir, CARTELLA_APP_FATTEL });
                if (!Directory.Exists(pathdir)) Directory.CreateDirectory(pathdir);

                string nomeFile = null;
                if (tipoXml == enumTipoXml.FINALE) nomeFile = nomeFileFinale;
                else nomeFile = (tipoXml == enumTipoXml.INGRESSO ? "In_" : "Out_") + System.DateTime.Now.ToString("ddMMyy_hhmmss") + ".xml";

                pathFile = System.IO.Path.Combine(new string[] { pathdir, nomeFile });

                // scrivo il file con codifica utf8
                MemoryStream m = new MemoryStream();
                // The XML is serialized into memory through a UTF-8 writer. The StreamReader below
                // detects and drops the byte-order mark, and GetBytes writes none, so the bytes on
                // disk are UTF-8 with no BOM.
                StreamWriter s = new StreamWriter(m, System.Text.Encoding.UTF8);
                XmlSerializer x = new XmlSerializer(tipoOggetto);
                x.Serialize(s, oggetto);
                // The stream is rewound to the start so ReadToEnd reads the whole serialized
                // document.
                m.Seek(0, 0);
                string risTemp = new StreamReader(m).ReadToEnd();
                Byte[] res = new System.Text.UTF8Encoding().GetBytes(risTemp);

                //  scrivo il file
                System.IO.File.WriteAllBytes(pathFile, res);

                // The file is checked once more after writing; a missing file is reported with
                // ERRORE_732.
                if (!File.Exists(pathFile))
                {
                    strErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_732, pathFile);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                strErrore = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Loads the electronic-invoice parameters by the ImprontaInf code. A missing record gives
        /// ERRORE_733 and false, so callers can rely on par being non-null after true.
        /// </summary>
        private bool GetParametri(string dittaImprontaInf, ref ClsFE_Parametri par, ref string strErrori)
        {
            par = ClsFE_Parametri.GetByPk(dittaImprontaInf);
            if (par == null)
            {
                strErrori = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_733, dittaImprontaInf);
                return false;
            }
            return true;
        }
        #endregion Metodi

        #endregion RegioniPrivate
    }
}
