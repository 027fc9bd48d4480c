// Stand-in for the notification types of the PEC mail library NTSFattElPec (outside code that
// cannot be had here). Only the members that GestoreFramework.Cls_FE_GestioneNotifiche reads.
using System;
using System.Collections.Generic;

namespace NTSFattElPec
{
    /// <summary>What one read of the mailbox found: PEC receipts and SDI notifications.</summary>
    public class DatiNotifiche
    {
        public List<DatiNotificaPec> notifichePec = new List<DatiNotificaPec>();
        public List<DatiNotificheSdi> notificheSdi = new List<DatiNotificheSdi>();
    }

    /// <summary>A PEC receipt (header X-Ricevuta) about a message sent earlier.</summary>
    public class DatiNotificaPec
    {
        public enum TipoNotificaPec
        {
            Accettazione = 1,
            NonAccettazione = 2,
            PresaInCarico = 3,
            AvvenutaConsegna = 4,
            ErroreConsegna = 5,
            PreavvisoErroreConsegna = 6
        }

        public DateTime? dataArrivoMail;
        public string destinatario;
        public string mittente;
        public string oggetto;
        public string pathFileEml;
        public string pathFileXml;
        public TipoNotificaPec tipo;
        /// <summary>Message id of the sent mail the receipt is about (X-Riferimento-Message-ID).</summary>
        public string uniqueMessageId_EmailFattura;
        public string uniqueMessageId_EmailNotifica;
    }

    /// <summary>An SDI notification: the XML file attached to a mail from the exchange system.</summary>
    public class DatiNotificheSdi
    {
        public enum TipoNotifica
        {
            NotificaScarto = 1,
            NotificaConsegna = 2,
            NotificaMancataConsegna = 3,
            EsitoCommittenteAccettazione = 4,
            EsitoCommittenteRifiuto = 5,
            DecorrenzaTermini = 6,
            AttestazioneTrasmissioneFattura = 7
        }

        public DateTime? dataArrivoMail;
        public DateTime? dataConsegna;
        public string descrizione;
        public string idSdi;
        public string nomeFileFattura;
        public string pathFileEml;
        public string pathFileXml;
        public string uniqueMessageId_EmailNotifica;
        public List<string> errori;
        public TipoNotifica tipo;
    }
}
