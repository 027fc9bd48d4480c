/*
 * Decides which e-mail notifications a document save should trigger, then sends them over SMTP.
 * chekInvioEmail reads the notification rules set for the document's category. For a new document
 * it also adds the rule stored under field number -1. For every other rule whose field value
 * matches, it adds a Notifiche item; on an existing document a match counts only if the stored
 * value differs. InvioEmail takes that list, reads the SMTP settings from the parameter record and
 * sends one message per item. Both methods report errors through ClsGestioneMessaggi with the
 * shared senderStatico and return a bool rather than throwing.
 */
using GestoreMessaggi;
using System;
using System.Collections.Generic;
using Utility;
using System.Net.Mail;
using System.Net;

namespace GestoreFramework
{
    /// <summary>
    /// One outgoing e-mail: subject, body and recipients, copied from a notification rule.
    /// </summary>
    public class Notifiche
    {
        private string _TestoOggetto;

        public string TestoOggetto
        {
            get { return _TestoOggetto; }
            set { _TestoOggetto = value; }
        }
        private string _TestoEmail;

        public string TestoEmail
        {
            get { return _TestoEmail; }
            set { _TestoEmail = value; }
        }

        private string _indirizziEmail;

        /// <summary>
        /// Passed as a single string to MailMessage.To.Add, which accepts several addresses
        /// separated by commas.
        /// </summary>
        public string indirizziEmail
        {
            get { return _indirizziEmail; }
            set { _indirizziEmail = value; }
        }
       

        public Notifiche()
        { }

    }
    public class ClsNotifiche : Cls_Base
    {
        private const string NomeClasse = "ClsNotifiche";
        /// <summary>
        /// Static, so every call of both static methods shares it as the sender of error reports;
        /// nothing in this class assigns it.
        /// </summary>
        public static object senderStatico;
    

        public ClsNotifiche(): base() { }

        public ClsNotifiche(object sender) : base(sender) { }
       
    

        /// <summary>
        /// Returns true when at least one notification was added. The out list is created before
        /// anything can throw, so callers always get a list, possibly empty. doc.IdCategoria must
        /// have a value, otherwise .Value throws and the method returns false.
        /// </summary>
        public static bool chekInvioEmail(ClsDocumento doc,out List<Notifiche> Notifiche)
        {
            //istanze delle classi di gestione messaggi e di gestione chiamate da codice
            const string azione = "chekInvioEmail";
            string chiamante = GetChiamante(NomeClasse, azione);

            Notifiche = new List<Notifiche>();
            bool verificata = false;
            try
            {
                
                //cerchiamo se sono stati settati parametri ai campi della categoria di appartenenza
                var elencoNotifiche = ClsCampiNotifiche.GetByCodiceCategoria(doc.IdCategoria.Value);

                //verifichiamo se si tratta di un nuovo documento
                if (doc.IdDocumento == 0)
                {
                    //verifiuchiamo se esiste l'invio in caso di nuovo documento
                    var campiReg = ClsCampiNotifiche.GetByCodiceCategoriaNumCampo(doc.IdCategoria.Value, -1);

                    if (campiReg != null)
                    {
                        var newNotifica = new Notifiche();

                        newNotifica.TestoOggetto = campiReg.TestoOggetto;
                        newNotifica.TestoEmail = campiReg.TestoEmail;
                        newNotifica.indirizziEmail = campiReg.indirizziEmail;
                        Notifiche.Add(newNotifica);
                        verificata = true;
                    }
                }

                // These early returns keep the creation notification already added above, so a new
                // document can still yield true with no field rules.
                if (elencoNotifiche == null) return verificata;
                //verifichiamo se non ci sono notifiche possiamo uscire
                if (elencoNotifiche.Count == 0) return verificata;

                // Loads the stored copy of the document so changed values can be detected; its
                // values are read only when IdDocumento is not 0.
                var documento = ClsDocumento.GetDocumentoById(doc.IdCategoria.Value, doc.IdDocumento.Value);



                // Each rule is matched to the field with the same NumCampo in the incoming values;
                // rules whose field is absent are skipped.
                foreach (var item in elencoNotifiche)
                {
                    //cerco il campo nei valori corpo
                    var currentCampo =
                        doc.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == item.NumCampo);

                    //verifico la condizione, nel caso in cui sia verificata aggiungo una notifica alla lista
                    if (currentCampo != null)
                    {
                        bool condizione = false;
                        // Text, numeric and V fields compare as exact strings, so "10" and "10,0"
                        // do not match.
                        if (currentCampo.CorpoCat.Tipo.Equals("A")
                            || currentCampo.CorpoCat.Tipo.Equals("N")
                            || currentCampo.CorpoCat.Tipo.Equals("V"))
                        {
                            if (currentCampo.Valore == item.ValoreCampo)
                                condizione = true;
                        }
                        if (currentCampo.CorpoCat.Tipo.Equals("D"))
                        {
                            DateTime currentData;
                            // Date values are parsed with the current culture and reformatted as a
                            // short date, so a value with a time part still matches a rule holding
                            // just the date. Unparsable values never match.
                            if (DateTime.TryParse(currentCampo.Valore, out currentData))
                            {
                                if (currentData.ToShortDateString() == item.ValoreCampo)
                                    condizione = true;
                            }
                        }
                        if (condizione)
                        {
                            //verifico gli aggiornamenti
                            if (doc.IdDocumento != 0)
                            {
                                //cerco il valore su documento
                                var currentCampoDoc =
                                    documento.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == item.NumCampo);
                                if (currentCampoDoc.Valore == currentCampo.Valore)
                                    condizione = false;
                            }

                            if (condizione)
                            {
                                var newNotifica = new Notifiche();

                                newNotifica.TestoOggetto = item.TestoOggetto;
                                newNotifica.TestoEmail = item.TestoEmail;
                                newNotifica.indirizziEmail = item.indirizziEmail;
                                Notifiche.Add(newNotifica);
                                verificata = true;
                            }

                        }
                    }

                }
                return verificata;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return verificata;
            }

        }


        /// <summary>
        /// A null or empty list counts as success and returns true. False means missing SMTP
        /// settings, at least one failed send, or an unexpected exception.
        /// </summary>
        public static bool InvioEmail(List<Notifiche> ElencoNotifiche)
        {
            //istanze delle classi di gestione messaggi e di gestione chiamate da codice
            const string azione = "InvioEmail";
            string chiamante = GetChiamante(NomeClasse, azione);
            bool sendEmail = false;
            try
            {   
                //verificko se sono state impostate notifiche
                if (ElencoNotifiche == null) return true;

                //verificko se sono state impostate notifiche
                if (ElencoNotifiche.Count == 0) return true;

                var p = ClsParametri.GetRecordParametri();
                // Host and username are required, while the password may be empty; the single |
                // evaluates both checks, which is harmless here.
                if (String.IsNullOrEmpty(p.SmtpHost)| String.IsNullOrEmpty(p.SmtpUsername))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante,
                    clsErrori.enumTipoErrore.NonCorrettaInizializzazione, ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                if (String.IsNullOrEmpty(p.SmtpEmailFrom))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante,
                    clsErrori.enumTipoErrore.ParMancatiSMTP, ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }



                // One client is reused for every message. The port is overridden only when
                // SmtpPorta parses as an integer, otherwise SmtpClient keeps its default of 25.
                var smtpClient = new SmtpClient(p.SmtpHost)
                {
                    Credentials = new NetworkCredential(p.SmtpUsername, p.SmtpPassword)
                };
                if (!String.IsNullOrEmpty(p.SmtpPorta))
                {
                    int porta = 0;
                    if (Int32.TryParse(p.SmtpPorta, out porta))
                        smtpClient.Port = porta;
                }
                string messaggiErrore = String.Empty;
                //procediamo con l'invio della mail
                foreach (var item in ElencoNotifiche)
                {
                    // Each send has its own try, so one bad address or failed send does not stop
                    // the rest; errors are collected one per line.
                    try
                    {
                        var mailMessage = new MailMessage();

                        mailMessage.To.Add(item.indirizziEmail);
                        mailMessage.Subject = item.TestoOggetto;
                        mailMessage.Body = item.TestoEmail;
                        mailMessage.From = new MailAddress(p.SmtpEmailFrom);

                        smtpClient.Send(mailMessage);
                    }
                    catch (Exception e)
                    {

                        messaggiErrore += e.Message + Environment.NewLine;
                    }
                    
                }
                // Any failure yields one error report carrying all the collected messages, and
                // false even though other messages may have gone out.
                if (!String.IsNullOrEmpty(messaggiErrore))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante,
                    clsErrori.enumTipoErrore.ParMancatiSMTPWithParams, ClsStrutture.enumTipoErrore.ERRORE,messaggiErrore);
                    sendEmail = false;
                }
                else
                {
                    sendEmail = true;
                }
                

           
                return sendEmail;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
          
        }
    }

   
}
