using System;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace GestoreBF
{
    /// <summary>
    /// Operazioni sui file PDF. Il lavoro sul file lo fa PDFsharp.
    /// </summary>
    public class ClsGestorePdf
    {
        /// <summary>
        /// Copia le pagine da daPagina ad aPagina (numerate da 1, estremi compresi) di
        /// fileDaCopiare in un nuovo PDF pathFinale. Con bSaltaPaginaBianca le pagine senza
        /// contenuto non vengono copiate. Restituisce false, con il motivo in msgErrore, se il
        /// file non si legge, l'intervallo non sta nel documento o non resta nessuna pagina.
        /// </summary>
        public bool CreaPdf(string fileDaCopiare, int daPagina, int aPagina, string pathFinale, bool bSaltaPaginaBianca, ref string msgErrore)
        {
            try
            {
                using (PdfDocument origine = PdfReader.Open(fileDaCopiare, PdfDocumentOpenMode.Import))
                {
                    if (daPagina < 1 || aPagina < daPagina || aPagina > origine.PageCount)
                    {
                        msgErrore = "Intervallo di pagine " + daPagina + "-" + aPagina + " non valido: il file " + fileDaCopiare + " ha " + origine.PageCount + " pagine.";
                        return false;
                    }

                    using (PdfDocument nuovo = new PdfDocument())
                    {
                        for (int i = daPagina - 1; i < aPagina; i++)
                        {
                            PdfPage pagina = origine.Pages[i];
                            if (bSaltaPaginaBianca && IsPaginaBianca(pagina)) continue;
                            nuovo.AddPage(pagina);
                        }

                        if (nuovo.PageCount == 0)
                        {
                            msgErrore = "Nessuna pagina da copiare nell'intervallo " + daPagina + "-" + aPagina + " del file " + fileDaCopiare + ".";
                            return false;
                        }
                        nuovo.Save(pathFinale);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                msgErrore = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Una pagina è bianca quando non disegna nulla: i suoi flussi di contenuto sono vuoti
        /// (o solo spazi) e non ha annotazioni.
        /// </summary>
        private static bool IsPaginaBianca(PdfPage pagina)
        {
            if (pagina.Annotations != null && pagina.Annotations.Count > 0) return false;
            foreach (PdfItem elemento in pagina.Contents.Elements)
            {
                PdfDictionary contenuto = elemento is PdfReference rif ? rif.Value as PdfDictionary : elemento as PdfDictionary;
                if (contenuto == null || contenuto.Stream == null) continue;
                byte[] dati = contenuto.Stream.UnfilteredValue;
                foreach (byte b in dati)
                    if (!char.IsWhiteSpace((char)b)) return false;
            }
            return true;
        }
    }
}
