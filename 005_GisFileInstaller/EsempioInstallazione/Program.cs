// Esempio: come un programma di installazione chiama GisFileInstaller per una sigla: prima il
// server (database della sigla, cartelle condivise), poi il client (connessione della postazione).
// Uso: EsempioInstallazione <sigla> [server]
// Il server (SQL Server, istanza gis, e cartelle condivise) è l'impostazione "Server" del .config,
// o il secondo argomento; le cartelle GiDesk e GiStudio sono quelle della cartella corrente.
// Fa da utente: per ogni finestra dell'installatore scrive il suo testo e preme il suo pulsante
// quando è visibile e attivo.
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GisFileInstaller;

namespace EsempioInstallazione
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Uso: EsempioInstallazione <sigla> [server]");
                return 2;
            }
            string sigla = args[0];
            string server = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["Server"];
            string giDesk = Path.GetFullPath("GiDesk");
            string giStudio = Path.GetFullPath("GiStudio");

            Timer utente = new Timer { Interval = 500 };
            utente.Tick += (s, e) => PremiPulsante();
            utente.Start();

            GistFile installatore = new GistFile();
            bool esitoServer = installatore.installServer(giDesk, sigla, server, server, giStudio, Environment.Is64BitOperatingSystem);
            Console.WriteLine("installServer(" + sigla + "): " + esitoServer);
            bool esitoClient = installatore.installClient(giDesk, sigla, server, server, Environment.Is64BitOperatingSystem);
            Console.WriteLine("installClient(" + sigla + "): " + esitoClient);
            return esitoServer && esitoClient ? 0 : 1;
        }

        static void PremiPulsante()
        {
            foreach (Form finestra in Application.OpenForms)
            {
                if (!finestra.Visible) continue;
                foreach (Control c in finestra.Controls)
                {
                    Button pulsante = c as Button;
                    if (pulsante == null || !pulsante.Visible || !pulsante.Enabled) continue;
                    Console.WriteLine("[" + finestra.Text + "] " + Testo(finestra) + " -> " + pulsante.Text.Replace("&", ""));
                    pulsante.PerformClick();
                    return;
                }
            }
        }

        // Il testo delle etichette; le finestre di messaggio di Mono lo disegnano da sé (msgbox_text).
        static string Testo(Form finestra)
        {
            FieldInfo messaggio = finestra.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (messaggio != null) return Convert.ToString(messaggio.GetValue(finestra));
            string testo = "";
            foreach (Control c in finestra.Controls)
                if (c is Label) testo += c.Text + " ";
            return testo.Trim();
        }
    }
}
