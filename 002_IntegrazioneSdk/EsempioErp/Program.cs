// Esempio: come un gestionale (ERP) archivia il PDF di un ordine cliente attraverso IntegrazioneSdk.
// Uso: EsempioErp <file.pdf> <azienda> <ditta> <utente> <anno> <serie> <numero>
using System;
using System.Collections.Generic;
using IntegrazioneSdk;
using Utility;

namespace EsempioErp
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 7)
            {
                Console.WriteLine("Uso: EsempioErp <file.pdf> <azienda> <ditta> <utente> <anno> <serie> <numero>");
                return 2;
            }

            // La chiave di salvataggio dell'oggetto del gestionale: la testata dell'ordine.
            ClsBusSalvataggio chiave = new ClsBusSalvataggio();
            chiave.AziendaBus = args[1];
            chiave.DittaBUS = args[2];
            chiave.UtenteBUS = args[3];
            chiave.CodiceOggetto = "ORDINI";
            chiave.TipoOggetto = "O";
            chiave.Serie = args[5];
            chiave.Registro = "*";
            chiave.Provenienza = enumTipoProvenienza.Sdk;

            ClsInfoSalvataggio testata = new ClsInfoSalvataggio();
            testata.bPrincipale = true;
            testata.TabellaGestionale = "testord";
            testata.ListCampiValore = new Dictionary<string, string>
            {
                { "codditt", args[2] }, { "td_tipork", "O" }, { "td_anno", args[4] }, { "td_serie", args[5] }, { "td_numord", args[6] }
            };
            chiave.ListaInfoSalvataggio = new List<ClsInfoSalvataggio> { testata };

            // Nessuna finestra di messaggio: l'esito e il motivo tornano nel valore e in msg.
            ClsIntegrazioneSdk.TipoMessaggio = ClsStrutture.enumMessaggeType.NoMessage;
            ClsIntegrazioneSdk sdk = new ClsIntegrazioneSdk();
            string msg;
            int idDocumento;
            bool ok = sdk.SDKIndicizzazioneAutomatica(chiave, args[0], false, 0, out idDocumento, out msg);
            // Il motivo di un rifiuto (login, modulo di licenza) è nella lista dei messaggi dell'SDK.
            if (!ok)
                foreach (GestoreMessaggi.ClsErrore errore in ClsIntegrazioneSdk.GetListaMessaggiErrore())
                    msg += Environment.NewLine + errore.Descrizione;
            Console.WriteLine(ok ? "Archiviato, documento " + idDocumento : "Non archiviato: " + msg);
            return ok ? 0 : 1;
        }
    }
}
