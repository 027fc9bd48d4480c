/*
 * Drives archiving from XML key files. LeggiChiave reads an XmlChiaveBus with DeserializzaXml,
 * ImpostaBus copies it onto a ClsBusSalvataggio, CreaInfoBus turns that into the ClsInfoBus a
 * ClsDocumento uses, and ArchiviaFile saves the file as a document. The folder methods handle each
 * *.xml file in name order, log every outcome with the private ScriviLog, and return false if any
 * file failed. ArchiviaFile changes the global ClsGestioneMessaggi mode and clears its shared
 * error list, then restores the mode. The PDF splitting method writes part files plus key files
 * that ArchiviazioneAutomaticaMassiva can then take from the same folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using GestoreBF;
using GestoreFramework;
using GestoreMessaggi;
using Utility;

namespace PRIRITORGestoreXML
{
    /// <summary>
    /// Gestione dei file XML: scrittura e lettura di oggetti, validazione con uno schema XSD e
    /// le funzioni di ricerca, archiviazione e aggiunta ai lotti guidate da un file XML
    /// (formato in <see cref="XmlChiaveBus"/>).
    /// </summary>
    public class ClsXml
    {
        /// <summary>Cartella degli schemi, accanto al programma.</summary>
        public const string CARTELLA_XSD = "XSD";

        /// <summary>Schema dei dati di scambio con cui il gestionale passa la fattura (GestoreBF.Scambio).</summary>
        public string XsdScambioDati
        {
            // The path is built from the program's base directory, so it does not depend on the
            // current working directory. The same holds for XsdFatturaElettronica below.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CARTELLA_XSD, "ScambioDati.xsd"); }
        }

        /// <summary>Schema della fattura elettronica (GestoreBF.FatturaElettronica).</summary>
        public string XsdFatturaElettronica
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CARTELLA_XSD, "FatturaElettronica.xsd"); }
        }

        #region Scrittura, lettura e validazione

        /// <summary>Scrive l'oggetto in XML (UTF-8) con XmlSerializer.</summary>
        public static string SerializzaXml(Type tipo, object oggetto)
        {
            XmlSerializer x = new XmlSerializer(tipo);
            using (MemoryStream m = new MemoryStream())
            {
                // UTF8Encoding(false) writes no byte order mark. The writer is disposed before the
                // bytes are read, which flushes its buffer into m. Reading earlier could return a
                // truncated document.
                using (StreamWriter s = new StreamWriter(m, new UTF8Encoding(false)))
                {
                    x.Serialize(s, oggetto);
                }
                // Disposing the writer also closes m, but MemoryStream.ToArray still returns the
                // content of a closed stream.
                return Encoding.UTF8.GetString(m.ToArray());
            }
        }

        /// <summary>Scrive l'oggetto nel file pathFile. In caso di errore restituisce false con il motivo in strErrore.</summary>
        public static bool SerializzaXml(Type tipo, object oggetto, string pathFile, ref string strErrore)
        {
            try
            {
                // The file is written without a BOM, like the string it comes from. An existing
                // file at pathFile is overwritten.
                File.WriteAllText(pathFile, SerializzaXml(tipo, oggetto), new UTF8Encoding(false));
                return true;
            }
            catch (Exception ex)
            {
                // strErrore is assigned only on failure, so a caller's previous value survives a
                // successful call.
                strErrore = ex.Message;
                return false;
            }
        }

        /// <summary>Legge dal file pathFile un oggetto del tipo dato. In caso di errore restituisce null con il motivo in strErrore.</summary>
        public static object DeserializzaXml(Type tipo, string pathFile, ref string strErrore)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(tipo);
                // With DtdProcessing.Prohibit, a file that contains a DOCTYPE ends up in the catch
                // as an error. With a null XmlResolver, no external reference is resolved while
                // reading.
                using (XmlReader r = XmlReader.Create(pathFile, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    return x.Deserialize(r);
                }
            }
            catch (Exception ex)
            {
                // XmlSerializer usually reports a malformed document as an outer message with the
                // position, plus an inner exception that holds the detail. Both messages are
                // joined so the reason is not lost.
                strErrore = ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message;
                return null;
            }
        }

        /// <summary>
        /// Scrive l'oggetto in XML e lo controlla con lo schema xsd (percorso del file). Restituisce
        /// false, con gli errori di validazione in strErrore, se il documento non rispetta lo schema.
        /// </summary>
        public bool ValidazioneXml(Type tipo, object oggetto, string xsd, ref string strErrore)
        {
            try
            {
                // Passing null as the target namespace makes the set take it from the schema
                // itself. A missing or invalid xsd path throws here and is returned through the
                // catch.
                XmlSchemaSet schemi = new XmlSchemaSet();
                using (XmlReader rx = XmlReader.Create(xsd))
                {
                    schemi.Add(null, rx);
                }

                StringBuilder errori = new StringBuilder();
                XmlReaderSettings impostazioni = new XmlReaderSettings();
                impostazioni.ValidationType = ValidationType.Schema;
                impostazioni.Schemas = schemi;
                // Because a handler is registered, validation problems are collected instead of
                // thrown. The whole document is therefore checked, and all of its problems are
                // reported together.
                impostazioni.ValidationEventHandler += (s, e) =>
                    errori.AppendLine((e.Severity == XmlSeverityType.Error ? "Errore" : "Avviso") + " riga " + e.Exception.LineNumber + ", colonna " + e.Exception.LinePosition + ": " + e.Message);

                using (XmlReader r = XmlReader.Create(new StringReader(SerializzaXml(tipo, oggetto)), impostazioni))
                {
                    // The loop reads every node and does nothing else. The reading itself is what
                    // drives validation, so stopping early would leave later elements unchecked.
                    while (r.Read()) { }
                }

                // Any collected entry makes the result false, whether it was labelled as an error
                // or as a warning.
                if (errori.Length > 0)
                {
                    strErrore = "Il documento non rispetta lo schema " + Path.GetFileName(xsd) + ":" + Environment.NewLine + errori;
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

        #endregion

        #region Ricerca e archiviazione tramite XML

        /// <summary>
        /// Legge il file XML della chiave e riempie bus con azienda, ditta, utente, oggetto,
        /// tabelle e tag. Se riesce, msgOrPath riceve il file da archiviare indicato nel file XML;
        /// se non riesce, restituisce false con il motivo in msgOrPath.
        /// </summary>
        public static bool RicercaTramiteXml(string pathXml, ref ClsBusSalvataggio bus, ref string msgOrPath)
        {
            string strErrore = "";
            XmlChiaveBus chiave = LeggiChiave(pathXml, ref strErrore);
            if (chiave == null)
            {
                msgOrPath = strErrore;
                return false;
            }
            // An existing bus is reused. ImpostaBus overwrites its key fields and replaces its
            // table and tag lists.
            if (bus == null) bus = new ClsBusSalvataggio();
            ImpostaBus(chiave, bus);
            // PATHFILE is passed back as it stands in the XML and is not checked for existence
            // here.
            msgOrPath = chiave.PATHFILE;
            return true;
        }

        public static bool ArchiviazioneAutomaticaTramiteXml(string pathXml, bool bCancellaFileDaArchiviare, ref List<object> listaInfoFileArchiviati, ref string strErrore)
        {
            // Calls the full overload with both message flags off, so nothing is shown either way.
            return ArchiviazioneAutomaticaTramiteXml(pathXml, bCancellaFileDaArchiviare, false, false, ref listaInfoFileArchiviati, ref strErrore);
        }

        /// <summary>
        /// Archivia il file indicato nel file XML nella categoria dell'oggetto e aggiunge a
        /// listaInfoFileArchiviati un infoFile con categoria e chiave del nuovo documento. Con
        /// bCancellaFileDaArchiviare, dopo l'archiviazione cancella il file e il file XML.
        /// </summary>
        public static bool ArchiviazioneAutomaticaTramiteXml(string pathXml, bool bCancellaFileDaArchiviare, bool bVisMsgFileArchiviato, bool bVisMsgFileNonArchiviato,
                                                             ref List<object> listaInfoFileArchiviati, ref string strErrore)
        {
            string errore = "";
            XmlChiaveBus chiave = LeggiChiave(pathXml, ref errore);
            infoFile info = null;
            // The && means ArchiviaFile runs only when the key was read. A null category lets
            // ArchiviaFile choose it from CODCATEGORIA, or from the object's single category.
            bool bEsito = chiave != null && ArchiviaFile(chiave, chiave.PATHFILE, null, out info, ref errore);
            if (bEsito)
            {
                if (listaInfoFileArchiviati == null) listaInfoFileArchiviati = new List<object>();
                listaInfoFileArchiviati.Add(info);
                if (bCancellaFileDaArchiviare)
                {
                    // The archived file and its XML are deleted only after a successful save. An
                    // exception from File.Delete is not caught in this method.
                    File.Delete(chiave.PATHFILE);
                    File.Delete(pathXml);
                }
                // The text goes through GeneraErrore, so whether a box appears, a log line is
                // written or the text is only queued depends on the current global message mode.
                if (bVisMsgFileArchiviato)
                    ClsGestioneMessaggi.GeneraErrore(null, "", "File archiviato: " + info.pathFile, ClsStrutture.enumTipoErrore.INFORMAZIONE);
            }
            else
            {
                // strErrore is assigned only on failure, with the XML path in front so that
                // messages from a batch can be told apart.
                strErrore = "File XML " + pathXml + ": " + errore;
                if (bVisMsgFileNonArchiviato)
                    ClsGestioneMessaggi.GeneraErrore(null, "", strErrore, ClsStrutture.enumTipoErrore.ERRORE);
            }
            return bEsito;
        }

        /// <summary>
        /// Archivia ogni file XML della cartella (vedi ArchiviazioneAutomaticaTramiteXml) e scrive
        /// l'esito di ciascuno nel file di log. Restituisce false se la cartella non esiste o se
        /// almeno un file non è stato archiviato.
        /// </summary>
        public static bool ArchiviazioneAutomaticaMassiva(string pathCartella, bool bCancellaFileDaArchiviare, string nomeFileLog, ref string strErrore, ref List<object> listaInfoFileArchiviati)
        {
            if (!Directory.Exists(pathCartella))
            {
                strErrore = "Cartella non trovata: " + pathCartella;
                return false;
            }
            int nonArchiviati = 0;
            // Only the top folder is searched. Sorting by full path gives a fixed processing
            // order, because Directory.GetFiles does not promise one.
            foreach (string pathXml in Directory.GetFiles(pathCartella, "*.xml").OrderBy(f => f))
            {
                string errore = "";
                // A failure does not stop the loop. The shared list collects one infoFile per
                // archived file, and the overload creates the list on its first success when it is
                // null.
                if (ArchiviazioneAutomaticaTramiteXml(pathXml, bCancellaFileDaArchiviare, ref listaInfoFileArchiviati, ref errore))
                    ScriviLog(nomeFileLog, "Archiviato: " + pathXml);
                else
                {
                    nonArchiviati++;
                    ScriviLog(nomeFileLog, "NON archiviato: " + errore);
                }
            }
            if (nonArchiviati > 0)
            {
                // For example, five XML files of which two fail give "2 file non archiviati.
                // Vedere il file di log …" and false. The three others stay archived.
                strErrore = nonArchiviati + " file non archiviati. Vedere il file di log " + nomeFileLog;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Archivia le fatture elettroniche: per ogni file XML di chiave nella cartella, la
        /// fattura indicata in PATHFILE (se relativo, cercata in pathFileFatture) va nella
        /// categoria del suo tipo documento e viene registrata nella consolle della fattura
        /// elettronica della ditta codiceDittaImpInf. Una fattura già presente nella consolle
        /// viene saltata, se non è chiesto bSovrascrivi. Esiti nel file di log.
        /// </summary>
        public static bool ArchiviazioneFatturazioneElettronicaTramiteXml(string pathCartella, bool bCancellaFileDaArchiviare, string nomeFileLog, string codiceDittaImpInf,
                                                                          ref string strErrore, ref List<object> listaInfoFileArchiviati, bool bSovrascrivi, string pathFileFatture)
        {
            if (!Directory.Exists(pathCartella))
            {
                strErrore = "Cartella non trovata: " + pathCartella;
                return false;
            }
            // The list is created up front here because results are added directly, not through
            // the other overload.
            if (listaInfoFileArchiviati == null) listaInfoFileArchiviati = new List<object>();
            int nonArchiviati = 0;
            foreach (string pathXml in Directory.GetFiles(pathCartella, "*.xml").OrderBy(f => f))
            {
                string errore = "";
                XmlChiaveBus chiave = LeggiChiave(pathXml, ref errore);
                bool bEsito = chiave != null;
                string pathFattura = null;
                ClsFE_TipoDocumento tipoDoc = null;
                if (bEsito)
                {
                    // A relative PATHFILE is resolved against pathFileFatture. For example,
                    // "IT01_001.xml" with pathFileFatture "C:\Fatture" gives
                    // "C:\Fatture\IT01_001.xml", while an absolute PATHFILE is used unchanged. The
                    // ?? "" keeps IsPathRooted from getting null.
                    pathFattura = string.IsNullOrEmpty(pathFileFatture) || Path.IsPathRooted(chiave.PATHFILE ?? "") ? chiave.PATHFILE : Path.Combine(pathFileFatture, chiave.PATHFILE);
                    // TIPO holds the management program's document code. The e-invoice document
                    // type found for it provides the category used below.
                    tipoDoc = ClsFE_TipoDocumento.GetByCodGestionale(chiave.TIPO);
                    if (tipoDoc == null)
                    {
                        errore = "Tipo documento della fattura elettronica non configurato: " + chiave.TIPO;
                        bEsito = false;
                    }
                }
                if (bEsito && !bSovrascrivi)
                {
                    // Duplicates are detected by file name alone, within the current company
                    // ClsFramework.CodiceDitta.
                    ClsFE_Consolle_Collection presenti = ClsFE_Consolle.GetByNomeFile(Path.GetFileName(pathFattura), ClsFramework.CodiceDitta);
                    if (presenti != null && presenti.Count > 0)
                    {
                        ScriviLog(nomeFileLog, "Già presente, saltato: " + pathFattura);
                        // A skipped invoice is counted neither as archived nor as failed. Neither
                        // its file nor its XML is deleted.
                        continue;
                    }
                }
                infoFile info = null;
                // tipoDoc is not null whenever bEsito is still true. Its category is forced, so
                // CODCATEGORIA in the key file is ignored for invoices.
                if (bEsito) bEsito = ArchiviaFile(chiave, pathFattura, tipoDoc.CodiceCategoria, out info, ref errore);
                if (bEsito)
                {
                    int idConsolle = 0;
                    // The saved document is reloaded by its category and new id so that the
                    // console entry can be built from it.
                    ClsDocumento doc = ClsDocumento.GetDocumentoById(info.codCategoria, info.chiaveRecord);
                    // If the console update fails, the document already saved stays archived. The
                    // invoice is still counted as not archived, and its files are kept.
                    bEsito = ClsFE_Consolle.AggiornaConsolle(ClsFramework.CodiceDitta, codiceDittaImpInf, tipoDoc, doc, ref idConsolle, ref errore);
                }
                if (bEsito)
                {
                    // The file is listed only after both the save and the console update have
                    // succeeded.
                    listaInfoFileArchiviati.Add(info);
                    if (bCancellaFileDaArchiviare)
                    {
                        File.Delete(pathFattura);
                        File.Delete(pathXml);
                    }
                    ScriviLog(nomeFileLog, "Archiviata: " + pathFattura);
                }
                else
                {
                    nonArchiviati++;
                    ScriviLog(nomeFileLog, "NON archiviata (" + pathXml + "): " + errore);
                }
            }
            if (nonArchiviati > 0)
            {
                strErrore = nonArchiviati + " fatture non archiviate. Vedere il file di log " + nomeFileLog;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Aggiunge al lotto CODLOTTO, che deve essere aperto, i documenti trovati con la chiave
        /// del file XML. Restituisce true se almeno un documento è stato aggiunto; in strErrore
        /// il riepilogo (anche in caso di riuscita), nel file di log il dettaglio.
        /// </summary>
        public static bool AggiungiFileALottiTramiteXml(string pathXml, string nomeFileLog, ref string strErrore)
        {
            string errore = "";
            XmlChiaveBus chiave = LeggiChiave(pathXml, ref errore);
            if (chiave == null)
            {
                strErrore = errore;
                ScriviLog(nomeFileLog, strErrore);
                return false;
            }
            int codLotto;
            // CODLOTTO is text in the XML and must parse as an integer. For example, "12" is
            // accepted and "L12" is rejected.
            if (!int.TryParse(chiave.CODLOTTO, out codLotto))
            {
                strErrore = "Codice lotto non valido: " + chiave.CODLOTTO;
                ScriviLog(nomeFileLog, strErrore);
                return false;
            }
            // Documents are added only to a lot whose state is LT_APERTO.
            if (ClsArchiviazSostitutiva.GetStatoLotto(codLotto) != ClsStrutture.enumStatoLotto.LT_APERTO)
            {
                strErrore = "Il lotto " + codLotto + " non è aperto.";
                ScriviLog(nomeFileLog, strErrore);
                return false;
            }

            ClsBusSalvataggio bus = new ClsBusSalvataggio();
            ImpostaBus(chiave, bus);
            ClsInfoBus infoBus = CreaInfoBus(bus);
            // The search result maps each category code to the ids of the documents found in it. A
            // null result means nothing is added, and the method returns false.
            Dictionary<int, List<int>> trovati = infoBus.GetRicercaDocumenti(false);
            int aggiunti = 0, scartati = 0;
            if (trovati != null)
            {
                foreach (KeyValuePair<int, List<int>> categoria in trovati)
                {
                    foreach (int idDocumento in categoria.Value)
                    {
                        int lottoEsistente = -1;
                        // A document already linked to a lot, whose code comes back in
                        // lottoEsistente, is skipped and counted as not added.
                        if (ClsArchiviazSostitutiva.IsRecordAssociatoALotto(ClsFramework.CodiceDitta, categoria.Key, idDocumento, ref lottoEsistente))
                        {
                            scartati++;
                            ScriviLog(nomeFileLog, "Documento " + categoria.Key + "/" + idDocumento + " già nel lotto " + lottoEsistente);
                            continue;
                        }
                        ClsASLottiCorpo corpo = new ClsASLottiCorpo(null);
                        corpo.CodLotto = codLotto;
                        corpo.CodCategoria = categoria.Key;
                        corpo.CodCampo = idDocumento;
                        // A positive return from Insert counts as added. Any other value is logged
                        // and counted as not added.
                        if (corpo.Insert() > 0)
                        {
                            aggiunti++;
                            ScriviLog(nomeFileLog, "Documento " + categoria.Key + "/" + idDocumento + " aggiunto al lotto " + codLotto);
                        }
                        else
                        {
                            scartati++;
                            ScriviLog(nomeFileLog, "Documento " + categoria.Key + "/" + idDocumento + " non aggiunto al lotto " + codLotto);
                        }
                    }
                }
            }
            // The summary is set on success too. For example, three documents found with one
            // already in a lot give "aggiunti: 2, non aggiunti: 1" and true.
            strErrore = "Documenti aggiunti al lotto " + codLotto + ": " + aggiunti + ", non aggiunti: " + scartati + ".";
            ScriviLog(nomeFileLog, strErrore);
            // Returns false when nothing was added, even if nothing failed, for example when the
            // search finds no document.
            return aggiunti > 0;
        }

        /// <summary>
        /// Spezza pathPdf nelle parti descritte dal file XML (<see cref="XmlSpezzamentoPdf"/>):
        /// per ogni parte scrive nella cartella di lavoro il PDF con le sue pagine e, accanto, il
        /// file XML di archiviazione che lo indica, pronti per l'archiviazione massiva.
        /// </summary>
        public static bool PreparaziooneArchiviazioneAutomaticaMassivaTramiteSpezzamentoPdf(string pathXml, string pathPdf, string pathCartella, ref string strErrore)
        {
            string errore = "";
            // A failed read returns null, and the cast leaves it null, so the next check covers
            // both an unreadable file and a wrong content.
            XmlSpezzamentoPdf spezzamento = (XmlSpezzamentoPdf)DeserializzaXml(typeof(XmlSpezzamentoPdf), pathXml, ref errore);
            if (spezzamento == null)
            {
                strErrore = "File XML " + pathXml + " non leggibile: " + errore;
                return false;
            }
            if (spezzamento.PARTI.Count == 0)
            {
                strErrore = "Il file XML " + pathXml + " non descrive nessuna parte.";
                return false;
            }
            try
            {
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(pathCartella);
                ClsGestorePdf gestorePdf = new ClsGestorePdf();
                for (int i = 0; i < spezzamento.PARTI.Count; i++)
                {
                    XmlPartePdf parte = spezzamento.PARTI[i];
                    // A part without NOMEFILE is named after the source and its 1-based position.
                    // For example, the second part of "scan.pdf" becomes "scan_2.pdf".
                    string nomeFile = string.IsNullOrEmpty(parte.NOMEFILE) ? Path.GetFileNameWithoutExtension(pathPdf) + "_" + (i + 1) + ".pdf" : parte.NOMEFILE;
                    string pathParte = Path.Combine(pathCartella, nomeFile);
                    // The first part that fails stops the loop. Parts already written stay in the
                    // folder.
                    if (!gestorePdf.CreaPdf(pathPdf, parte.DAPAGINA, parte.APAGINA, pathParte, spezzamento.SALTAPAGINEBIANCHE, ref errore))
                    {
                        strErrore = "Parte " + (i + 1) + ": " + errore;
                        return false;
                    }
                    // The part's own archiving key is used when present, otherwise an empty one.
                    // PATHFILE is always overwritten with the part's full path so that the key
                    // points at the new PDF.
                    XmlChiaveBus chiaveParte = parte.ARCHIVIAZIONEXML ?? new XmlChiaveBus();
                    chiaveParte.PATHFILE = pathParte;
                    // The key file sits next to the PDF with the same name, for example
                    // "scan_2.xml". That makes the folder ready for
                    // ArchiviazioneAutomaticaMassiva.
                    if (!SerializzaXml(typeof(XmlChiaveBus), chiaveParte, Path.ChangeExtension(pathParte, ".xml"), ref errore))
                    {
                        strErrore = "Parte " + (i + 1) + ": " + errore;
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                strErrore = ex.Message;
                return false;
            }
        }

        #endregion

        #region Funzioni interne

        /// <summary>
        /// Returns the key, or null with the reason in strErrore. The existence check gives a
        /// clearer message than a deserialization error would.
        /// </summary>
        private static XmlChiaveBus LeggiChiave(string pathXml, ref string strErrore)
        {
            if (!File.Exists(pathXml))
            {
                strErrore = "File XML non trovato: " + pathXml;
                return null;
            }
            string errore = "";
            // The cast is safe on failure because DeserializzaXml returns null there.
            XmlChiaveBus chiave = (XmlChiaveBus)DeserializzaXml(typeof(XmlChiaveBus), pathXml, ref errore);
            if (chiave == null)
                strErrore = "File XML " + pathXml + " non leggibile: " + errore;
            return chiave;
        }

        /// <summary>
        /// Every key field is overwritten, and both lists are replaced rather than merged. A reused
        /// bus therefore carries nothing over from an earlier key.
        /// </summary>
        private static void ImpostaBus(XmlChiaveBus chiave, ClsBusSalvataggio bus)
        {
            bus.AziendaBus = chiave.AZIENDABUS;
            bus.DittaBUS = chiave.DITTABUS;
            bus.UtenteBUS = chiave.UTENTEBUS;
            bus.CodiceOggetto = chiave.CODICEOGGETTO;
            bus.TipoOggetto = chiave.TIPOOGGETTO;
            bus.Registro = chiave.REGISTRO;
            bus.Serie = chiave.SERIE;
            bus.Tipo = chiave.TIPO;
            // FromXml marks the bus as filled from a key file instead of by the management
            // program.
            bus.FromXml = true;
            bus.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();
            foreach (XmlTabella tabella in chiave.TABELLE)
            {
                ClsInfoSalvataggio info = new ClsInfoSalvataggio();
                info.TabellaGestionale = tabella.NOME;
                info.bPrincipale = tabella.PRINCIPALE;
                info.ForzaRicerca = tabella.FORZARICERCA;
                info.ListCampiValore = new Dictionary<string, string>();
                foreach (XmlCampo campo in tabella.CAMPI)
                    info.ListCampiValore[campo.NOME] = campo.VALORE;
                bus.ListaInfoSalvataggio.Add(info);
            }
            bus.ListCampiCategoriaValore = new Dictionary<string, string>();
            foreach (XmlCampo tag in chiave.TAG)
                bus.ListCampiCategoriaValore[tag.NOME] = tag.VALORE;
        }

        /// <summary>
        /// Fields that ImpostaBus does not set, such as DataRowMappatura and Provenienza, carry
        /// whatever the bus holds. That means a new bus's values unless the caller set them first,
        /// as ArchiviaFile does with Provenienza.
        /// </summary>
        private static ClsInfoBus CreaInfoBus(ClsBusSalvataggio bus)
        {
            return new ClsInfoBus
            {
                ListaInfoSalvataggio = bus.ListaInfoSalvataggio,
                DataRowMappatura = bus.DataRowMappatura,
                AggiornamentoListaCampiDaMappatua = bus.AggiornamentoListaCampiDaMappatua,
                AziendaBus = bus.AziendaBus,
                CodiceOggetto = bus.CodiceOggetto,
                DittaBUS = bus.DittaBUS,
                Provenienza = bus.Provenienza,
                Registro = bus.Registro,
                Serie = bus.Serie,
                Tipo = bus.Tipo,
                TipoOggetto = bus.TipoOggetto,
                UtenteBUS = bus.UtenteBUS,
                ListCampiCategoriaValore = bus.ListCampiCategoriaValore,
                FromXml = bus.FromXml
            };
        }

        /// <summary>
        /// Archivia pathFile con la chiave data: controlla la mappatura dell'oggetto, sceglie la
        /// categoria (quella chiesta, altrimenti CODCATEGORIA del file XML, altrimenti l'unica
        /// categoria di archiviazione dell'oggetto), valorizza gli attributi dai tag e salva.
        /// </summary>
        private static bool ArchiviaFile(XmlChiaveBus chiave, string pathFile, int? codCategoria, out infoFile info, ref string strErrore)
        {
            // info is null on every failure path and is set only after the document has been
            // saved.
            info = null;
            if (string.IsNullOrEmpty(pathFile) || !File.Exists(pathFile))
            {
                strErrore = "File da archiviare non trovato: " + pathFile;
                return false;
            }

            ClsBusSalvataggio bus = new ClsBusSalvataggio();
            ImpostaBus(chiave, bus);
            // Provenienza must be set before CreaInfoBus, because the info bus takes its values at
            // that moment.
            bus.Provenienza = enumTipoProvenienza.ArchiviazioneAutomatica;
            ClsInfoBus infoBus = CreaInfoBus(bus);

            ClsDocumento busDoc = new ClsDocumento(null);
            busDoc.BusSalvataggio = infoBus;
            string strChiave;
            // If the object's mapping check fails, strChiave names what was looked for.
            if (!busDoc.ControllaMappatura(busDoc.BusSalvataggio, false, out strChiave))
            {
                strErrore = "Mappatura dell'oggetto non trovata: " + strChiave;
                return false;
            }
            // Serie and Registro are taken as the document's bus holds them after the mapping
            // check, so the save uses those values.
            infoBus.Serie = busDoc.BusSalvataggio.Serie;
            infoBus.Registro = busDoc.BusSalvataggio.Registro;

            // A category passed by the caller wins over the one in the XML. For example, "A12" in
            // CODCATEGORIA is rejected.
            if (codCategoria == null && !string.IsNullOrEmpty(chiave.CODCATEGORIA))
            {
                int cat;
                if (!int.TryParse(chiave.CODCATEGORIA, out cat))
                {
                    strErrore = "Categoria non valida: " + chiave.CODCATEGORIA;
                    return false;
                }
                codCategoria = cat;
            }
            Dictionary<int, string> categorie = ClsXMLGestLinkOggettiCategorieTesta.GetCategorieArchiviazione(chiave.CODICEOGGETTO, chiave.TIPOOGGETTO);
            if (categorie == null || categorie.Count == 0)
            {
                strErrore = "Categorie non trovate";
                return false;
            }
            // With no category given, an object archived in exactly one category uses it. For
            // example, {5} gives 5, while {5, 9} gives an error asking for CODCATEGORIA.
            if (codCategoria == null)
            {
                if (categorie.Count > 1)
                {
                    strErrore = "L'oggetto " + chiave.CODICEOGGETTO + " si archivia in più categorie: indicare CODCATEGORIA.";
                    return false;
                }
                codCategoria = categorie.Keys.First();
            }
            else if (!categorie.ContainsKey(codCategoria.Value))
            {
                // An explicit category must be one of the object's archiving categories.
                strErrore = "La categoria " + codCategoria + " non è tra le categorie di archiviazione dell'oggetto " + chiave.CODICEOGGETTO + ".";
                return false;
            }

            // A document of the chosen category is requested with id 0, then filled with the bus,
            // the file content and the file name before saving.
            ClsDocumento doc = ClsDocumento.GetDocumentoById(codCategoria.Value, 0);
            doc.BusSalvataggio = infoBus;
            doc.LoadStreamFromfile(pathFile);
            doc.PathCompletoFile = pathFile;
            doc.SetNomeFile(Path.GetFileName(pathFile));
            doc.MantieniFileOriginale = true;

            string errori;
            // Document attributes are filled from the mapping and the key's tags. Any failure
            // stops the method before anything is saved.
            if (!doc.AggiornaAtributiDaMappatura(out errori))
            {
                strErrore = errori;
                return false;
            }

            // The global mode is switched so that messages from SalvaDocumento are only queued and
            // never shown. The list is cleared first so that only this save's messages are read
            // back.
            ClsStrutture.enumMessaggeType tipoMessaggio = ClsGestioneMessaggi.TipoMessaggio;
            ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
            ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
            try
            {
                if (!doc.SalvaDocumento())
                {
                    StringBuilder sb = new StringBuilder("Documento non salvato.");
                    List<ClsErrore> lista = ClsGestioneMessaggi.GetListaMessaggiErrore();
                    if (lista != null)
                        foreach (ClsErrore er in lista) sb.Append(" " + er.Descrizione);
                    // The queued messages are appended to "Documento non salvato." to explain the
                    // failure.
                    strErrore = sb.ToString();
                    return false;
                }
            }
            finally
            {
                // The finally block runs on success, failure and exception alike. It clears the
                // shared list and restores the earlier mode, and any messages queued before this
                // call are lost as well.
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                ClsGestioneMessaggi.TipoMessaggio = tipoMessaggio;
            }

            info = new infoFile();
            info.codCategoria = codCategoria.Value;
            info.chiaveRecord = doc.IdDocumento.Value;
            info.pathFile = pathFile;
            return true;
        }

        /// <summary>
        /// An empty or null log name turns logging off. Write errors are not caught here, so they
        /// reach the caller.
        /// </summary>
        private static void ScriviLog(string nomeFileLog, string riga)
        {
            if (string.IsNullOrEmpty(nomeFileLog)) return;
            // Each line is the day/month/year and time, followed by the text.
            File.AppendAllText(nomeFileLog, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + riga + Environment.NewLine);
        }

        #endregion
    }
}
