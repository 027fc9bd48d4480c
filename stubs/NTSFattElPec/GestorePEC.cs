// Stand-in for NTSFattElPec.GestorePEC, the PEC mail library (outside code that cannot be had
// here). Only the members that GestoreFramework.Cls_FE_GestioneNotifiche calls. The mail servers
// are replaced by a folder, named by the environment variable NTSFATTELPEC_CARTELLA or else by
// the appSettings key "NTSFattElPec.Cartella":
//   <cartella>\Uscita\      the SMTP server: each sent message is written there as an .eml file;
//   <cartella>\<mailbox>\   the IMAP mailbox: the .eml files there are the messages received.
// Receipts (header X-Ricevuta) and SDI notification files (<prefix>..._RC|NS|MC|NE|DT|AT_nnn.xml)
// are read from those messages as they would be from a real mailbox.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using MimeKit;
using MimeKit.Utils;

namespace NTSFattElPec
{
    public class GestorePEC
    {
        public const string VARIABILE_CARTELLA = "NTSFATTELPEC_CARTELLA";
        public const string CHIAVE_CARTELLA = "NTSFattElPec.Cartella";
        public const string CARTELLA_USCITA = "Uscita";

        public enum enumProtServerSmtp
        {
            Nessuno = 0,
            SSL = 1,
            TLS = 2
        }

        private static readonly Regex NomeFileSdi = new Regex(@"_(RC|NS|MC|NE|DT|AT)_[A-Za-z0-9]{3}\.xml$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Sends the signed invoice to the SDI PEC address as the attachment of one message.
        /// idMsgSendMail receives the message id, which the receipts quote later.
        /// dimMaxAttach (bytes) is the largest attachment accepted; 0 means no limit.
        /// </summary>
        public bool InvioASdi(string pathFileFirmato, string indirizzoPecSdi, string userName, string password, int portSmtp,
                              string smtpServer, string indirizzoMittente, string oggetto, string testo, int dimMaxAttach,
                              enumProtServerSmtp protocollo, ref string idMsgSendMail, ref string errore)
        {
            try
            {
                // Of the connection arguments, only smtpServer is read, and only to check that it
                // is not empty. Password, portSmtp and protocollo are ignored, and userName serves
                // only as the fallback sender. That is because this stub writes a file, where a
                // real send would log in to the SMTP server with them.
                string cartella = CartellaServer(ref errore);
                if (cartella == null) return false;
                if (string.IsNullOrEmpty(smtpServer))
                {
                    errore = "Server SMTP non indicato.";
                    return false;
                }
                if (!File.Exists(pathFileFirmato))
                {
                    errore = "File da inviare non trovato: " + pathFileFirmato;
                    return false;
                }
                long dimensione = new FileInfo(pathFileFirmato).Length;
                if (dimMaxAttach > 0 && dimensione > dimMaxAttach)
                {
                    errore = "Il file " + Path.GetFileName(pathFileFirmato) + " (" + dimensione + " byte) supera la dimensione massima dell'allegato (" + dimMaxAttach + " byte).";
                    return false;
                }

                string mittente = string.IsNullOrEmpty(indirizzoMittente) ? userName : indirizzoMittente;
                MimeMessage messaggio = new MimeMessage();
                messaggio.From.Add(MailboxAddress.Parse(mittente));
                messaggio.To.Add(MailboxAddress.Parse(indirizzoPecSdi));
                messaggio.Subject = oggetto ?? "";
                messaggio.Date = DateTimeOffset.Now;
                string dominio = mittente.Contains("@") ? mittente.Substring(mittente.IndexOf('@') + 1) : "localhost";
                messaggio.MessageId = MimeUtils.GenerateMessageId(dominio);

                BodyBuilder corpo = new BodyBuilder();
                corpo.TextBody = testo ?? "";
                corpo.Attachments.Add(pathFileFirmato);
                messaggio.Body = corpo.ToMessageBody();

                string uscita = Path.Combine(cartella, CARTELLA_USCITA);
                Directory.CreateDirectory(uscita);
                string nomeFile = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".eml";
                // Nothing is delivered from here. No PEC receipt or SDI notification reaches a
                // mailbox folder because of this send, so LetturaNotifiche finds such messages
                // only if their .eml files are placed there separately.
                messaggio.WriteTo(Path.Combine(uscita, nomeFile));

                idMsgSendMail = messaggio.MessageId;
                return true;
            }
            catch (Exception ex)
            {
                errore = "Errore nell'invio della PEC: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads the messages of the mailbox dated from dal up to the day before al (al is excluded),
        /// and returns the PEC receipts about mails sent to indirizzoPecSdi and the SDI notifications
        /// whose file name starts with prefissoNomeFile. With bSalvaFile the messages are copied as
        /// .eml into pathApp and the XML files (SDI notification, PEC certification data named
        /// nomeXMLAllegatoCertificazione) into pathAppFileNotifiche. A message whose subject contains
        /// testoPreavvisoIsNonConsegna is taken as a non-delivery receipt; filtroOggetto, when given,
        /// keeps only messages whose subject contains it. msg gathers warnings, logInfo the read log.
        /// </summary>
        public bool LetturaNotifiche(bool bSalvaFile, string imapAddress, int portImap, string userName, string password,
                                     string mailbox, DateTime dal, DateTime al, string prefissoNomeFile,
                                     string nomeXMLAllegatoCertificazione, string indirizzoPecSdi, string pathApp,
                                     string pathAppFileNotifiche, string filtroOggetto, string testoPreavvisoIsNonConsegna,
                                     ref DatiNotifiche notifiche, ref string msg, ref string logInfo)
        {
            notifiche = new DatiNotifiche();
            try
            {
                string errore = "";
                string cartella = CartellaServer(ref errore);
                if (cartella == null)
                {
                    logInfo += errore + Environment.NewLine;
                    return false;
                }
                // imapAddress is only checked to be non-empty, and portImap, userName and password
                // are never read. The mailbox is a folder, so no login takes place, unlike a read
                // from a real IMAP server.
                if (string.IsNullOrEmpty(imapAddress))
                {
                    logInfo += "Server IMAP non indicato." + Environment.NewLine;
                    return false;
                }
                string cartellaMailbox = Path.Combine(cartella, mailbox ?? "");
                if (string.IsNullOrEmpty(mailbox) || !Directory.Exists(cartellaMailbox))
                {
                    logInfo += "Mailbox non trovata: " + mailbox + Environment.NewLine;
                    return false;
                }

                int letti = 0;
                foreach (string fileEml in Directory.GetFiles(cartellaMailbox, "*.eml").OrderBy(f => f, StringComparer.Ordinal))
                {
                    MimeMessage messaggio;
                    try
                    {
                        messaggio = MimeMessage.Load(fileEml);
                    }
                    catch (Exception ex)
                    {
                        msg += "Messaggio non leggibile: " + Path.GetFileName(fileEml) + " (" + ex.Message + ")" + Environment.NewLine;
                        continue;
                    }

                    DateTime dataArrivo = messaggio.Date != DateTimeOffset.MinValue ? messaggio.Date.LocalDateTime : File.GetLastWriteTime(fileEml);
                    if (dataArrivo.Date < dal.Date || dataArrivo.Date >= al.Date) continue;
                    string oggetto = messaggio.Subject ?? "";
                    if (!string.IsNullOrEmpty(filtroOggetto) && oggetto.IndexOf(filtroOggetto, StringComparison.OrdinalIgnoreCase) < 0) continue;
                    letti++;

                    string idMessaggio = string.IsNullOrEmpty(messaggio.MessageId) ? Path.GetFileNameWithoutExtension(fileEml) : messaggio.MessageId;
                    string nomeBase = Regex.Replace(idMessaggio, @"[^A-Za-z0-9._-]", "_");
                    string pathEml = "";

                    string ricevuta = messaggio.Headers["X-Ricevuta"];
                    if (!string.IsNullOrEmpty(ricevuta))
                    {
                        if (!string.IsNullOrEmpty(indirizzoPecSdi) &&
                            File.ReadAllText(fileEml).IndexOf(indirizzoPecSdi, StringComparison.OrdinalIgnoreCase) < 0) continue;

                        DatiNotificaPec nPec = new DatiNotificaPec();
                        nPec.tipo = TipoRicevuta(ricevuta);
                        if (!string.IsNullOrEmpty(testoPreavvisoIsNonConsegna) &&
                            oggetto.IndexOf(testoPreavvisoIsNonConsegna, StringComparison.OrdinalIgnoreCase) >= 0)
                            nPec.tipo = DatiNotificaPec.TipoNotificaPec.ErroreConsegna;
                        nPec.dataArrivoMail = dataArrivo;
                        nPec.mittente = messaggio.From.ToString();
                        nPec.destinatario = messaggio.To.ToString();
                        nPec.oggetto = oggetto;
                        nPec.uniqueMessageId_EmailNotifica = idMessaggio;
                        nPec.uniqueMessageId_EmailFattura = (messaggio.Headers["X-Riferimento-Message-ID"] ?? "").Trim().Trim('<', '>');
                        nPec.pathFileEml = "";
                        nPec.pathFileXml = "";
                        if (bSalvaFile)
                        {
                            nPec.pathFileEml = pathEml = CopiaEml(fileEml, pathApp, nomeBase);
                            MimePart certificazione = Allegati(messaggio).FirstOrDefault(p =>
                                !string.IsNullOrEmpty(nomeXMLAllegatoCertificazione) &&
                                string.Equals(p.FileName, nomeXMLAllegatoCertificazione, StringComparison.OrdinalIgnoreCase));
                            if (certificazione != null)
                                nPec.pathFileXml = SalvaAllegato(certificazione, pathAppFileNotifiche, nomeBase + "_" + certificazione.FileName);
                        }
                        notifiche.notifichePec.Add(nPec);
                        continue;
                    }

                    foreach (MimePart allegato in Allegati(messaggio))
                    {
                        string nomeAllegato = allegato.FileName;
                        if (string.IsNullOrEmpty(nomeAllegato) || !NomeFileSdi.IsMatch(nomeAllegato)) continue;
                        if (!string.IsNullOrEmpty(prefissoNomeFile) && !nomeAllegato.StartsWith(prefissoNomeFile, StringComparison.OrdinalIgnoreCase)) continue;

                        XmlDocument xml = new XmlDocument();
                        xml.XmlResolver = null;
                        using (MemoryStream ms = new MemoryStream())
                        {
                            allegato.Content.DecodeTo(ms);
                            ms.Position = 0;
                            try
                            {
                                xml.Load(ms);
                            }
                            catch (XmlException ex)
                            {
                                msg += "File di notifica non leggibile: " + nomeAllegato + " (" + ex.Message + ")" + Environment.NewLine;
                                continue;
                            }
                        }

                        DatiNotificheSdi nSdi = LeggiNotificaSdi(xml, NomeFileSdi.Match(nomeAllegato).Groups[1].Value.ToUpperInvariant());
                        if (nSdi == null)
                        {
                            msg += "Esito non riconosciuto nel file di notifica: " + nomeAllegato + Environment.NewLine;
                            continue;
                        }
                        nSdi.dataArrivoMail = dataArrivo;
                        nSdi.uniqueMessageId_EmailNotifica = idMessaggio;
                        nSdi.pathFileEml = "";
                        nSdi.pathFileXml = "";
                        if (bSalvaFile)
                        {
                            if (pathEml == "") pathEml = CopiaEml(fileEml, pathApp, nomeBase);
                            nSdi.pathFileEml = pathEml;
                            nSdi.pathFileXml = SalvaAllegato(allegato, pathAppFileNotifiche, nomeAllegato);
                        }
                        notifiche.notificheSdi.Add(nSdi);
                    }
                }

                logInfo += "Mailbox '" + mailbox + "': letti " + letti + " messaggi dal " + dal.ToShortDateString() + " al " +
                           al.ToShortDateString() + " (escluso); ricevute PEC: " + notifiche.notifichePec.Count +
                           ", notifiche SDI: " + notifiche.notificheSdi.Count + "." + Environment.NewLine;
                return true;
            }
            catch (Exception ex)
            {
                logInfo += "Errore nella lettura delle notifiche: " + ex.Message + Environment.NewLine;
                return false;
            }
        }

        // The folder that stands for the mail servers; null (with the error) when it is not set.
        private static string CartellaServer(ref string errore)
        {
            string cartella = Environment.GetEnvironmentVariable(VARIABILE_CARTELLA);
            if (string.IsNullOrEmpty(cartella)) cartella = ConfigurationManager.AppSettings[CHIAVE_CARTELLA];
            if (string.IsNullOrEmpty(cartella))
            {
                errore = "Cartella del server di posta non impostata (" + VARIABILE_CARTELLA + " o appSettings " + CHIAVE_CARTELLA + ").";
                return null;
            }
            return cartella;
        }

        private static DatiNotificaPec.TipoNotificaPec TipoRicevuta(string ricevuta)
        {
            switch (ricevuta.Trim().ToLowerInvariant())
            {
                case "accettazione": return DatiNotificaPec.TipoNotificaPec.Accettazione;
                case "non-accettazione": return DatiNotificaPec.TipoNotificaPec.NonAccettazione;
                case "presa-in-carico": return DatiNotificaPec.TipoNotificaPec.PresaInCarico;
                case "avvenuta-consegna": return DatiNotificaPec.TipoNotificaPec.AvvenutaConsegna;
                case "preavviso-errore-consegna": return DatiNotificaPec.TipoNotificaPec.PreavvisoErroreConsegna;
                default: return DatiNotificaPec.TipoNotificaPec.ErroreConsegna;
            }
        }

        // File parts of the message, also inside attached messages (the PEC envelope carries the
        // original mail as postacert.eml).
        private static IEnumerable<MimePart> Allegati(MimeMessage messaggio)
        {
            foreach (MimeEntity parte in messaggio.BodyParts)
            {
                MessagePart interno = parte as MessagePart;
                if (interno != null && interno.Message != null)
                {
                    foreach (MimePart p in Allegati(interno.Message)) yield return p;
                }
                else if (parte is MimePart && !string.IsNullOrEmpty(((MimePart)parte).FileName))
                {
                    yield return (MimePart)parte;
                }
            }
        }

        // Reads the SDI notification by its file-name code; null for an outcome it does not know.
        private static DatiNotificheSdi LeggiNotificaSdi(XmlDocument xml, string codice)
        {
            DatiNotificheSdi n = new DatiNotificheSdi();
            switch (codice)
            {
                case "RC": n.tipo = DatiNotificheSdi.TipoNotifica.NotificaConsegna; break;
                case "NS": n.tipo = DatiNotificheSdi.TipoNotifica.NotificaScarto; break;
                case "MC": n.tipo = DatiNotificheSdi.TipoNotifica.NotificaMancataConsegna; break;
                case "DT": n.tipo = DatiNotificheSdi.TipoNotifica.DecorrenzaTermini; break;
                case "AT": n.tipo = DatiNotificheSdi.TipoNotifica.AttestazioneTrasmissioneFattura; break;
                case "NE":
                    string esito = Testo(xml, "Esito");
                    if (esito == "EC01") n.tipo = DatiNotificheSdi.TipoNotifica.EsitoCommittenteAccettazione;
                    else if (esito == "EC02") n.tipo = DatiNotificheSdi.TipoNotifica.EsitoCommittenteRifiuto;
                    else return null;
                    break;
                default: return null;
            }
            n.idSdi = Testo(xml, "IdentificativoSdI");
            n.nomeFileFattura = Testo(xml, "NomeFile");
            string consegna = Testo(xml, "DataOraConsegna");
            if (!string.IsNullOrEmpty(consegna))
                n.dataConsegna = XmlConvert.ToDateTime(consegna, XmlDateTimeSerializationMode.Local);

            foreach (XmlElement e in xml.GetElementsByTagName("*"))
            {
                if (e.LocalName == "Descrizione" && (e.ParentNode == null || e.ParentNode.LocalName != "Errore"))
                {
                    n.descrizione = e.InnerText;
                    break;
                }
            }
            if (n.descrizione == null) n.descrizione = Testo(xml, "Note");

            foreach (XmlElement e in xml.GetElementsByTagName("*"))
            {
                if (e.LocalName != "Errore") continue;
                if (n.errori == null) n.errori = new List<string>();
                string codiceErr = Figlio(e, "Codice");
                string descr = Figlio(e, "Descrizione");
                n.errori.Add(string.IsNullOrEmpty(codiceErr) ? descr : codiceErr + " - " + descr);
            }
            return n;
        }

        private static string Testo(XmlDocument xml, string nomeLocale)
        {
            foreach (XmlElement e in xml.GetElementsByTagName("*"))
                if (e.LocalName == nomeLocale) return e.InnerText.Trim();
            return null;
        }

        private static string Figlio(XmlElement padre, string nomeLocale)
        {
            foreach (XmlNode n in padre.ChildNodes)
                if (n is XmlElement && n.LocalName == nomeLocale) return n.InnerText.Trim();
            return "";
        }

        private static string CopiaEml(string fileEml, string cartella, string nomeBase)
        {
            Directory.CreateDirectory(cartella);
            string dest = Path.Combine(cartella, nomeBase + ".eml");
            File.Copy(fileEml, dest, true);
            return dest;
        }

        private static string SalvaAllegato(MimePart allegato, string cartella, string nome)
        {
            Directory.CreateDirectory(cartella);
            string dest = Path.Combine(cartella, Path.GetFileName(nome));
            using (FileStream fs = File.Create(dest))
                allegato.Content.DecodeTo(fs);
            return dest;
        }
    }
}
