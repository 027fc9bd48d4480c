using System;
using System.Windows.Forms;

namespace GisFileInstaller
{
    /// <summary>
    /// Abnormal end of the installer: writes the failure to the log, tells the user and ends the
    /// process with the given exit code (Kostants.k__TERMINATE_*). The bool result only lets the
    /// install steps write "return Terminate.Instance.AbEnd(...)".
    /// </summary>
    internal sealed class Terminate
    {
        // Logging calls AbEnd from its own error handlers: a call made while already ending
        // returns at once, so a failing log cannot loop.
        private bool inTerminazione = false;

        private Terminate()
        {
        }

        public static Terminate Instance
        {
            get
            {
                return NestedTerminate.instance;
            }
        }

        public bool AbEnd(int codiceUscita, string stackTrace, string messaggio, object dettaglio)
        {
            if (inTerminazione) return false;
            inTerminazione = true;

            Logging.Instance.Writelog("AbEnd, codice " + codiceUscita + ": " + messaggio);
            Logging.Instance.Writelog(stackTrace);
            Logging.Instance.StopLog();

            MessageBox.Show(messaggio, Kostants.k__gisfiletitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

            Environment.Exit(codiceUscita);
            return false;
        }

        private class NestedTerminate
        {
            internal static readonly Terminate instance = new Terminate();
        }
    }
}
