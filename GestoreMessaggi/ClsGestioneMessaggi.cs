using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Utility;

namespace GestoreMessaggi
{
    /// <summary>
    /// Collects and shows the messages of the whole program. TipoMessaggio is one global mode that
    /// decides where GeneraErrore sends a message:
    /// MESSAGGEBOX       message box (when VisualizzaMessaggio is on) and the error list;
    /// ARRAY_DI_MESSAGGI the error list only, nothing is shown;
    /// LOG_DI_MESSAGGI   one line in the log file opened by CreateFileLog, and the error list;
    /// NoMessage         nothing is shown or logged; the message is only queued in the error list
    ///                   (the SDK switches to it to queue a call's messages without showing them).
    /// </summary>
    public static class ClsGestioneMessaggi
    {
        public enum DialogResultBF
        {
            Si,
            No
        }

        private static ClsStrutture.enumMessaggeType _TipoMessaggio = ClsStrutture.enumMessaggeType.MESSAGGEBOX;
        public static ClsStrutture.enumMessaggeType TipoMessaggio
        {
            get { return _TipoMessaggio; }
            set { _TipoMessaggio = value; }
        }

        /// <summary>
        /// The current message mode; the same setting as TipoMessaggio.
        /// </summary>
        public static ClsStrutture.enumMessaggeType TipoMessaggioAttuale
        {
            get { return TipoMessaggio; }
            set { TipoMessaggio = value; }
        }

        private static bool _VisualizzaMessaggio = true;
        /// <summary>
        /// Switch for showing messages on screen in the box mode.
        /// </summary>
        public static bool VisualizzaMessaggio
        {
            get { return _VisualizzaMessaggio; }
            set { _VisualizzaMessaggio = value; }
        }

        /// <summary>
        /// The messages collected since the last AzzeraListaMessaggiErrore.
        /// </summary>
        public static List<ClsErrore> lstErrore = new List<ClsErrore>();

        private static string _NomeFileLog = string.Empty;
        /// <summary>
        /// Full path of the log file opened by CreateFileLog; "" while none is open.
        /// </summary>
        public static string NomeFileLog
        {
            get { return _NomeFileLog; }
        }

        /// <summary>
        /// A copy of the collected messages, so a caller keeping it is not affected by a later
        /// AzzeraListaMessaggiErrore.
        /// </summary>
        public static List<ClsErrore> GetListaMessaggiErrore()
        {
            return new List<ClsErrore>(lstErrore);
        }

        public static void AzzeraListaMessaggiErrore()
        {
            lstErrore.Clear();
        }

        /// <summary>
        /// Adds a text to the error list, whatever the message mode, without showing it.
        /// </summary>
        public static void AddErrore(string chiamante, string messaggio)
        {
            ClsErrore errore = new ClsErrore();
            errore.Descrizione = messaggio;
            lstErrore.Add(errore);
        }

        /// <summary>
        /// Creates the log file at path, or opens it to append when it exists, and makes it the
        /// current log. False, leaving the current log as it was, when the file cannot be written.
        /// </summary>
        public static bool CreateFileLog(string path)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(path, true))
                {
                }
                _NomeFileLog = path;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void GeneraErrore(object sender, string chiamante, string messaggio)
        {
            GeneraErrore(sender, chiamante, messaggio, ClsStrutture.enumTipoErrore.ERRORE);
        }

        public static void GeneraErrore(object sender, string chiamante, clsErrori.enumTipoErrore codice)
        {
            GeneraErrore(sender, chiamante, clsErrori.GetErrorDescription(codice), ClsStrutture.enumTipoErrore.ERRORE);
        }

        /// <summary>
        /// The text of the clsErrori code, with parametri in its placeholders @1…@n.
        /// </summary>
        public static void GeneraErrore(object sender, string chiamante, clsErrori.enumTipoErrore codice, ClsStrutture.enumTipoErrore tipo, params string[] parametri)
        {
            GeneraErrore(sender, chiamante, clsErrori.GetErrorDescription(codice, parametri), tipo);
        }

        public static void GeneraErrore(object sender, string chiamante, string messaggio, ClsStrutture.enumTipoErrore tipo)
        {
            switch (TipoMessaggio)
            {
                case ClsStrutture.enumMessaggeType.NoMessage:
                    AddErrore(chiamante, messaggio);
                    return;
                case ClsStrutture.enumMessaggeType.MESSAGGEBOX:
                    AddErrore(chiamante, messaggio);
                    if (VisualizzaMessaggio)
                        MostraMessaggio(sender, messaggio, tipo);
                    break;
                case ClsStrutture.enumMessaggeType.LOG_DI_MESSAGGI:
                    AddErrore(chiamante, messaggio);
                    ScriviLog(chiamante, messaggio, tipo);
                    break;
                default:
                    AddErrore(chiamante, messaggio);
                    break;
            }
        }

        private static void MostraMessaggio(object sender, string messaggio, ClsStrutture.enumTipoErrore tipo)
        {
            MessageBoxIcon icona = MessageBoxIcon.Error;
            if (tipo == ClsStrutture.enumTipoErrore.ATTENZIONE)
                icona = MessageBoxIcon.Warning;
            else if (tipo == ClsStrutture.enumTipoErrore.INFORMAZIONE)
                icona = MessageBoxIcon.Information;
            IWin32Window finestra = sender as IWin32Window;
            if (finestra != null)
                MessageBox.Show(finestra, messaggio, tipo.ToString(), MessageBoxButtons.OK, icona);
            else
                MessageBox.Show(messaggio, tipo.ToString(), MessageBoxButtons.OK, icona);
        }

        /// <summary>
        /// One line per message in the current log: time, kind, caller and text. Nothing is
        /// written while no log is open.
        /// </summary>
        private static void ScriviLog(string chiamante, string messaggio, ClsStrutture.enumTipoErrore tipo)
        {
            if (_NomeFileLog == string.Empty)
                return;
            try
            {
                File.AppendAllText(_NomeFileLog, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + tipo.ToString() + "] " + chiamante + ": " + messaggio + Environment.NewLine);
            }
            catch (Exception)
            {
                // The message is in the error list already; a log that can no longer be written
                // must not turn the report of an error into a new exception.
            }
        }
    }
}
