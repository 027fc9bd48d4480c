/*
 * Links email files saved on disk to business documents and checks whether an attachment was
 * already archived. Both the existence check and the indexing method pick a default category from
 * a per-company, per-login parameter, chosen by the same one-character code: "R" for client
 * commitments and "!" for offers. Indexing first maps the current company and login to their
 * business counterparts and builds save keys for the target document. It then hands each file in
 * the message's LOG_EMAIL folder to ClsIntegrazioneSdk and gathers a text report. The third entry
 * point opens a viewer window, and closing that window ends the application.
 */
namespace IntegrazioneSdk
{
    using global::GestoreFramework;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using TelerikWinFormGriglie;
    using UtilityInterfaccia;

    public static class IntegrazioneOutlook
    {
        /// <summary>
        /// Returns true only when a document in the default category for tipoArchiviazione already
        /// has NomeFileOriginale equal to NomeFile for the current company. Only "R", "!" and ""
        /// select a parameter; any other value, or a missing or non-numeric parameter, leaves
        /// codcat at 0, so the method returns false without touching NomeCategoria. NomeCategoria
        /// is set whenever a category is found, even if no matching document exists.
        /// </summary>
        public static bool OUTLOOK_ChekEsistenzafile(string NomeFile, string tipoArchiviazione, ref string NomeCategoria)
        {
            string valore_param = "";
            int codcat = 0;

            if (tipoArchiviazione == "R") //categoria impegni cliente
            {
                if (ClsElencoParametriValori.GetValore(Utility.ClsParametriPersonalizzazioni.Paramtri.CATEGORIA_DEFAULT_IMPEGNI_CLIENTI_OUTLOOK, GestoreFramework.ClsFramework.CodiceDitta, GestoreFramework.ClsFramework.Login, out valore_param))
                {
                    // TryParse writes 0 on failure, so an unreadable parameter behaves like a
                    // missing one.
                    int.TryParse(valore_param, out codcat);
                }
            }

            if (tipoArchiviazione == "!") //categoria imputata alle offerte 
            {
                if (ClsElencoParametriValori.GetValore(Utility.ClsParametriPersonalizzazioni.Paramtri.CATEGORIA_DEFAULT_CRM_OFFERTE_OUTLOOK, GestoreFramework.ClsFramework.CodiceDitta, GestoreFramework.ClsFramework.Login, out valore_param))
                {
                    int.TryParse(valore_param, out codcat);
                }
            }

            if (tipoArchiviazione == "") //srive le email in entrata
            {
                if (ClsElencoParametriValori.GetValore(Utility.ClsParametriPersonalizzazioni.Paramtri.CATEGORIA_DEFAULT_ALLEGATI_OUTLOOK, GestoreFramework.ClsFramework.CodiceDitta, GestoreFramework.ClsFramework.Login, out valore_param))
                {
                    int.TryParse(valore_param, out codcat);
                }
            }

            // Zero and negative codes fall through to false; for example a parameter of "-3"
            // parses but is rejected here.
            if (codcat > 0)
            {
                NomeCategoria = ClsCategoria.TrovaNomeCategoria(codcat);

                // Both filters go into one document query: the first restricts it to the current
                // company, the second matches the stored original file name exactly.
                List<Utility.ClsFiltroGenerico> filtro = new List<Utility.ClsFiltroGenerico>();

                Utility.ClsFiltroGenerico aziFiltro = new Utility.ClsFiltroGenerico();

                aziFiltro.NomeFiltro = "CodiceDitta";
                aziFiltro.Operatore = "=";
                aziFiltro.Valore = GestoreFramework.ClsFramework.CodiceDitta;
                aziFiltro.Tipo = Utility.Tipo.GetTipoGenericByLettera("A");
                filtro.Add(aziFiltro);

                Utility.ClsFiltroGenerico nomefitro = new Utility.ClsFiltroGenerico();

                nomefitro.NomeFiltro = "NomeFileOriginale";
                nomefitro.Operatore = "=";
                nomefitro.Valore = NomeFile;
                nomefitro.Tipo = Utility.Tipo.GetTipoGenericByLettera("A");
                filtro.Add(nomefitro);

                List<int> li = ClsDocumento.GetListaDocumenti(codcat, filtro);

                // A null list and an empty list both count as not found.
                if (li != null && li.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Archives every file of the message folder against the document identified by anno, serie
        /// and numero, plus versione for offers. Returns false with err set when the company or
        /// user has no business mapping, when key creation fails, or on any exception. Otherwise it
        /// returns true even if some files were not archived; those appear only in
        /// ReportArchiviazione.
        /// </summary>
        public static bool OUTLOOK_IntegrazioneByOggetto(string Id_Msg, string tipork, int anno, string serie, int numero, int versione, ref string err, ref string ReportArchiviazione)
        {
            try
            {
                int codCategoria = 0;
                string valore_param = "";
                string codAzienda = "";
                string codDitta = "";
 
                // The current company must map to a business company, whose AziendaBusiness and
                // DittaBusiness feed the save keys below.
                ClsBusDitte dittabusiness = ClsBusDitte.GetByDittaBed(GestoreFramework.ClsFramework.CodiceDitta);

                if (dittabusiness == null)
                {
                    err = "La ditta corrente: ' " + GestoreFramework.ClsFramework.CodiceDitta + "' non risulta associata a nessuna ditta di business. ";
                    return false;
                }

                codAzienda = dittabusiness.AziendaBusiness;
                codDitta = dittabusiness.DittaBusiness;

                ClsBusUtenti utenteBusiness = ClsBusUtenti.GetByUtenteBed(GestoreFramework.ClsFramework.Login);

                if (utenteBusiness == null)
                {
                    err = "Utente: '" + GestoreFramework.ClsFramework.Login + "' non associato a nessun utente di business. ";
                    return false;
                }

                // For a tipork other than "R" or "!" neither block runs, so this default-built
                // object and a codCategoria of 0 reach the indexing call.
                Utility.ClsBusSalvataggio salvataggio = new Utility.ClsBusSalvataggio();

                if (tipork == "R") //collegamento file email ad entity impegni cliente
                {
                    // Key creation fills salvataggio by ref; on failure its err output is passed
                    // straight back to the caller.
                    if (!clsKeyBusSalvataggio.Ordini_ImpegniCliente_CreazioneChiaviSalvataggio(codAzienda,
                                                                                           codDitta,
                                                                                           utenteBusiness.UtenteBusiness,
                                                                                           anno ,
                                                                                           serie,
                                                                                           numero,
                                                                                           ref salvataggio,
                                                                                           ref err))
                    {
                        return false;
                    }

                    valore_param = "";
                    if (ClsElencoParametriValori.GetValore(Utility.ClsParametriPersonalizzazioni.Paramtri.CATEGORIA_DEFAULT_IMPEGNI_CLIENTI_OUTLOOK, GestoreFramework.ClsFramework.CodiceDitta, GestoreFramework.ClsFramework.Login, out valore_param))
                    {
                        int.TryParse(valore_param, out codCategoria);
                    }
                }

                if (tipork == "!") //collegamento file email ad entity offerte
                {
                    // Same flow as the "R" branch, but the offer keys also take versione.
                    if (!clsKeyBusSalvataggio.CRM_Offerte_CreazioneChiaviSalvataggio(codAzienda,
                                                                                       codDitta,
                                                                                       utenteBusiness.UtenteBusiness,
                                                                                       anno,
                                                                                       serie,
                                                                                       numero,
                                                                                       versione,
                                                                                       ref salvataggio,
                                                                                       ref err))
                    {
                        return false;
                    }

                    valore_param = "";
                    if (ClsElencoParametriValori.GetValore(Utility.ClsParametriPersonalizzazioni.Paramtri.CATEGORIA_DEFAULT_CRM_OFFERTE_OUTLOOK, GestoreFramework.ClsFramework.CodiceDitta, GestoreFramework.ClsFramework.Login, out valore_param))
                    {
                        int.TryParse(valore_param, out codCategoria);
                    }
                }

                //indicizzazione dei file dell'email

                string path = Path.Combine(GestoreFramework.ClsFramework.PATH_APPLICAZIONE, "LOG_EMAIL");
                // Files are read from LOG_EMAIL/Id_Msg under the application path; a missing
                // folder makes GetFiles throw, and the catch below turns that into err.
                path = Path.Combine(path, Id_Msg);

                ClsIntegrazioneSdk clsIntSdk = new ClsIntegrazioneSdk();

                string fileNonArchiviati = "";
                string FileArchiviati = "";
                string errFile = "";

                string[] list_FileEmail = Directory.GetFiles(path);

                for (int i = 0; i < list_FileEmail.Length; i++)
                {
                    string PercorsoFileEmailCompleto = Path.Combine(path, list_FileEmail[i]);
                    errFile = "";
                    // Each file is indexed on its own; a failure is recorded and the loop
                    // continues, so one bad file does not stop the others.
                    if (!clsIntSdk.SDKIndicizzazioneAutomatica(salvataggio, PercorsoFileEmailCompleto, false, codCategoria, out errFile))
                    {
                        // Failed entries keep the full path plus the error text, while archived
                        // ones keep only the file name.
                        fileNonArchiviati += list_FileEmail[i] + " ERR:" + errFile + Environment.NewLine;
                    }
                    else
                    {
                        FileArchiviati += Path.GetFileName(list_FileEmail[i]) + Environment.NewLine;
                    }
                }

                // Example: if a.pdf fails with "X" and b.pdf succeeds, the report reads FILE NON
                // ARCHIVIATI:, then a.pdf's path with ERR:X, then FILE ARCHIVIATI:, then b.pdf,
                // each on its own line. The failed section comes first, an empty section is left
                // out, and an empty folder leaves an empty report.
                ReportArchiviazione = "";

                if (!string.IsNullOrEmpty(fileNonArchiviati))
                {
                    ReportArchiviazione = "FILE NON ARCHIVIATI:" + Environment.NewLine + fileNonArchiviati;
                }

                if (!string.IsNullOrEmpty(FileArchiviati))
                {
                    ReportArchiviazione += "FILE ARCHIVIATI:" + Environment.NewLine + FileArchiviati;
                }

                return true;
            }
            catch (Exception e)
            {
                // Any exception, including IO errors while listing files, ends in false;
                // ReportArchiviazione keeps its incoming value if the failure happens before it is
                // reset.
                err = "Errore nell'elaborazione dell' integrazione tra outlook e gli oggetti di business. ER: '" + e.Message + "'";
                return false;
            }
        }

        public static void OUTLOOK_IntegrazioneByCategorie(string Id_Msg)
        {
            // The viewer is shown modelessly, so this method returns at once.
            frm_Visualizzatore frm = new frm_Visualizzatore(true, Id_Msg);
            frm.WindowState = System.Windows.Forms.FormWindowState.Normal;

            // Hooking the form's close event to Application.Exit makes closing the viewer end the
            // application's message loop.
            frm.currentFormClose += new EventHandler(frmVisualizzatore_currentFormClose);
            frm.Show();
        }

        private static void frmVisualizzatore_currentFormClose(object sender, EventArgs e)
        {
            // Application.Exit closes every open form of the application, not only the sender.
            System.Windows.Forms.Application.Exit();
        }
    }
}
