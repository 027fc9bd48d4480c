using System;
using System.Data;
using System.ComponentModel;
using Utility;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace GestoreFramework
{
    public static class ClsWF_Attivita_Funzionalita
    {

        #region Apertura attività
        /// <summary>
        /// Inizializza l'oggetto attività sulla base del flusso scelto
        /// </summary>
        /// <param name="idWorkFlow">codice del flusso</param>
        /// <param name="idFascicolo">fascicolo su cui agisce il flusso</param>
        /// <param name="Errore">eventuali errori in fase di apertura del flusso</param>
        /// <returns></returns>
        public static bool GeneraPrimaAttivita(Int32 idWorkFlow, Int32 idFascicolo, out String Errore)
        {
            Errore = "";
            try
            {
                ClsSecurity oSecurity = new ClsSecurity(null);
                // Workflow functions are allowed only on computers enabled for the workflow
                // module, and the check runs before anything is read.
                if (!oSecurity.IsComputerAbilitatoModulo(ClsStrutture.enumModuli.BF09_WORKFLOW_DOCUMENTALE))
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1160);
                    return false;
                }
                // Only the flow's first step is opened. It has no parent task, so its parent step
                // code becomes its own code.
                clsWF_MCorpo oTaskFLow = clsWF_MCorpo.GetPrimaAttivitaByPk(idWorkFlow);
                if (oTaskFLow == null)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1161);
                    return false;
                }
                ClsWF_Attivita oNewTask = ValorizzaAttivita(idWorkFlow, null, null, idFascicolo, "", oTaskFLow);
                // Insert results from zero up count as success. The method's result then depends
                // on whether the notification email succeeds.
                if (oNewTask.Insert() >= 0)
                {
                    ClsWF_Email email = ClsWF_Email.GetByPk(oTaskFLow.wmc_CodiceEmail);
                    return InvioEmail(oNewTask, oTaskFLow.email, email.Testo, email.Corpo, out Errore);
                }
                else
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1165);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The flow code, the file code and the full exception text all go into the
                // message.
                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1170, idWorkFlow.ToString(), idFascicolo.ToString(), ex.ToString());
                return false;
            }
        } 
        #endregion

        #region Chiusura/generazione attività
        /// <summary>
        /// Chiude l'attività corrente e apre un'attività selezionata dall'utente
        /// </summary>
        /// <param name="attivitaCorrente">attività corrente</param>
        /// <param name="idAttivitaLibera">attività da aprire</param>
        /// <param name="Note">Note riguardanti l'apertura attività e/o la chiusura</param>
        /// <param name="Errore">eventuali errori in fase di chiusura/apertura</param>
        /// <param name="strAvviso">avvisi in fase di chiusura/apertura</param>
        /// <returns></returns>
        public static bool ChiudiAttivitaApriLibera(ClsWF_Attivita attivitaCorrente, int idAttivitaLibera, string Note, bool bForzaChiusura, out String Errore, out String strAvviso)
        {
            Errore = "";
            strAvviso = "";
            try
            {
                clsWF_MTesta oWorkFlow = clsWF_MTesta.GetByPk(attivitaCorrente.wmt_Codice);
                if (oWorkFlow == null)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1162);
                    return false;
                }
                clsWF_MCorpo oWFTask = clsWF_MCorpo.GetByPk_cod(attivitaCorrente.wmc_codice.Value);
                if (oWFTask == null)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1163);
                    return false;
                }
                // Controlla che il codice della funzionalità rimasta aperta sul fascicolo, sia uguale a quella in chiusura
                if (oWFTask.flgChiusura)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1173);
                    return false;
                }

                // A failed validation becomes only a warning when the user is a workflow super
                // user and asked to force the close. In every other case the close stops here and
                // the validation message is returned.
                if (!ValidaChiusura(attivitaCorrente, oWorkFlow, oWFTask, out Errore))
                {
                    string sMessaggio = "";
                    bool bSuperUtente = false;
                    ClsUtenti.IsSuperUtenteWorkFlow(out bSuperUtente, out sMessaggio);
                    if (bSuperUtente && bForzaChiusura)
                    {
                        strAvviso = Errore;
                    }
                    else
                        return false;
                }

                // Aprire nuova attività secondo la funzionalità scelta e in caso positivo chiudere attività corrente
                if (!GeneraAttivitaSuccessive(attivitaCorrente.wmt_Codice.Value, attivitaCorrente.IdAttivitaWorkFlow, attivitaCorrente.codiceFascicolo.Value, attivitaCorrente.wmc_CodicePadre.Value, idAttivitaLibera, Note, false, out Errore, out strAvviso))
                {
                    return false;
                }
                // Closing happens last, after the successors exist.
                if (!ChiudiTask(attivitaCorrente, out Errore)) return false;
                return true;
            }
            catch (Exception ex)
            {
                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1171, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Chiude l'attività corrente e apre un'attività precedente a quella corrente in funzione della note di rinvio inserite
        /// </summary>
        /// <param name="attivitaCorrente">attività corrente</param>
        /// <param name="Note">Note riguardanti la respinta</param>
        /// <param name="annullaTuttiFratelli">Consente in fase di chiusura di chiudere tutte le attività sullo stesso fascicolo </param>
        /// <param name="stringErrore">eventuali errori in fase di respinta</param>
        /// <param name="strAvviso">avvisi in fase di respinta</param>
        /// <returns></returns>
        public static bool RinviaAttivita(ClsWF_Attivita attivitaCorrente, string Note, bool annullaTuttiFratelli, out String stringErrore, out String strAvviso)
        {
            stringErrore = "";
            strAvviso = "";
            try
            {
                // Verifica id funzionalità corrente
                clsWF_MCorpo oWFTask = clsWF_MCorpo.GetByPk_cod(attivitaCorrente.wmc_codice.Value);
                if (oWFTask == null)
                {
                    stringErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1163);
                    return false;
                }
                // Verifica che all'interno del'attività sia specificata un'attività di precedente
                if (!attivitaCorrente.IdAttivitaWorkFlowPadre.HasValue)
                {
                    stringErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1360);
                    return false;
                }
                ClsWF_Attivita_Collection tasksResult = new ClsWF_Attivita_Collection();
                // Chiude attività corrente 
                attivitaCorrente.Stato = statoAttivita.R.ToString();
                attivitaCorrente.dataChiusura = DateTime.Now;
                attivitaCorrente.UtenteChiusura = ClsFramework.Login;
                attivitaCorrente.IsNew = false;
                tasksResult.Add(attivitaCorrente);

                // The previous task is the one recorded as this task's parent. Its step definition
                // decides which group and email the returned work goes to.
                ClsWF_Attivita TaskPrecedente = ClsWF_Attivita.GetByPk(attivitaCorrente.IdAttivitaWorkFlowPadre.Value);
                if (TaskPrecedente == null)
                {
                    stringErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1360);
                    return false;
                }
                clsWF_MCorpo oTMFPrecedente = clsWF_MCorpo.GetByPk_cod(TaskPrecedente.wmc_codice);

                // Gestione delle attività contemporanee: 
                // 1.  se si respinge tutto l'insieme di attività ritorna tutte e rimuove tutto
                // 2.  essendo attività contemporance per rinviare una singola attività è possibile decidere di scegliere tra fattibilità e capitolato. Se rinvia va a strutturistiva
                Int32? idWFMasterPrecedente = TaskPrecedente.wmc_CodicePadre;
                bool bMaster = false;
                bool bAeast = false;
                ClsWF_Attivita oTaskNew = null;
                // Cerco tutte le attività aperte con lo stesso fascicolo, lo stesso workflow e con la stessa funzionalità tramite il wmc_codice
                // In questo modo rinvio tutte le attività sia contemporanee che non (come ritorna la ricerca)
                ClsWF_Attivita_Collection attivitaAperteWF = ClsWF_Attivita.GetAperteByCodFascicoloCodFlussoCodAttivita(TaskPrecedente.wmt_Codice, TaskPrecedente.codiceFascicolo, TaskPrecedente.wmc_codice);

                // When open tasks already exist at the previous step, no new task is created. Only
                // those whose group differs from the step's group are reassigned and notified.
                if (attivitaAperteWF != null && attivitaAperteWF.Count > 0)
                {
                    bMaster = true;
                    bAeast = true;
                    foreach (ClsWF_Attivita item in attivitaAperteWF)
                    {
                        if (oTMFPrecedente.codGruppo != item.CodGruppoInCarico)
                        {
                            // The existing open task is kept and only moved to the group that the
                            // previous step prescribes.
                            oTaskNew = item;
                            oTaskNew.CodGruppoInCarico = oTMFPrecedente.codGruppo;
                            oTaskNew.IsNew = false;
                            tasksResult.Add(oTaskNew);

                            ClsWF_Email email = ClsWF_Email.GetByPk(oTMFPrecedente.wmc_CodiceEmail);
                            string stringAvviso = "";
                            if (!InvioEmail(oTaskNew, oTMFPrecedente.email, email.Testo, email.Corpo, out stringAvviso))
                            {
                                strAvviso = strAvviso + stringAvviso;
                            }
                        }
                    }

                }

                // Caso attività senza Master o Aeast lo creo
                if (!bMaster)
                {
                    oTaskNew = ValorizzaAttivita(TaskPrecedente.wmt_Codice.Value, TaskPrecedente.IdAttivitaWorkFlowPadre, idWFMasterPrecedente, TaskPrecedente.codiceFascicolo.Value, Note, oTMFPrecedente);
                    oTaskNew.IsNew = true;
                    tasksResult.Add(oTaskNew);
                }

                // Se non è stata gestita email la gestisco
                if (!bAeast)
                {
                    ClsWF_Email email = ClsWF_Email.GetByPk(oTMFPrecedente.wmc_CodiceEmail);
                    string stringAvviso = "";
                    if (!InvioEmail(oTaskNew, oTMFPrecedente.email, email.Testo, email.Corpo, out stringAvviso))
                    {
                        strAvviso = strAvviso + stringAvviso;
                    }
                }
                // All changes to the returned task, the reassigned tasks and any new task are
                // written in one call at the end. Nothing is stored if an earlier step returns
                // false.
                return tasksResult.InsertUpdateAll(out stringErrore);
            }
            catch (Exception ex)
            {
                stringErrore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1361, ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// Chiudi Attività
        /// </summary>
        /// <param name="attivitaCorrente">task da chiudere</param>
        /// <param name="Note">note di chiusura</param>
        /// <param name="Errore">Restituisce eventuali errori</param>
        /// <returns></returns>
        public static bool ChiudiAttivita(ClsWF_Attivita attivitaCorrente, string Note, bool bResetGtuppo, bool bForzaChiusura, out String Errore, out string strAvviso)
        {
            Errore = "";
            strAvviso = "";
            try
            {

                clsWF_MTesta oWorkFlow = clsWF_MTesta.GetByPk(attivitaCorrente.wmt_Codice);
                if (oWorkFlow == null)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1162);
                    return false;
                }

                clsWF_MCorpo oWFTask = clsWF_MCorpo.GetByPk_cod(attivitaCorrente.wmc_codice.Value);
                if (oWFTask == null)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1163);
                    return false;
                }

                if (!ValidaChiusura(attivitaCorrente, oWorkFlow, oWFTask, out Errore))
                {
                    // Unlike the free-task and new-flow paths, this path does not check for a
                    // super user. Any caller passing bForzaChiusura turns validation errors into
                    // warnings.
                    if (bForzaChiusura)
                    {
                        strAvviso = strAvviso + Errore;
                    }
                    else
                        return false;
                }

                // A null free-task code makes GeneraAttivitaSuccessive open every successor
                // defined for the parent step.
                if (!GeneraAttivitaSuccessive(attivitaCorrente.wmt_Codice.Value, attivitaCorrente.IdAttivitaWorkFlow, attivitaCorrente.codiceFascicolo.Value, attivitaCorrente.wmc_CodicePadre.Value, null, Note, bResetGtuppo, out Errore, out strAvviso))
                {
                    return false;

                }
                if (!ChiudiTask(attivitaCorrente, out Errore)) return false;

                // chiusura del flusso forza la chiusura del fascicolo
                if (oWFTask.flgChiusura)
                {
                    TestaFascicolo testaFasc = TestaFascicolo.GetByPk(attivitaCorrente.codiceFascicolo.Value);
                    // se il workflow ha specificato il flag di blocco fascicolo
                    // si setta a bloccato il fascicolo. Altrimenti si lascia invariato il suo stato precedente.
                    // In questo modo si è in grado nel caso di workflow in cui il fascicolo è sblocccato di effettuare le rettifiche post task iniziale 
                    // anche senza fare la data di effetto
                    if (oWorkFlow.flgBloccoFascCat)
                    {
                        testaFasc.Blocco = true;
                    }
                    testaFasc.DataChiusura = DateTime.Now;
                    testaFasc.Completo = true;
                    testaFasc.Update();
                }
                return true;
            }
            catch (Exception ex)
            {
                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1171, ex.ToString());
                return false;
            }
        }

        #endregion

        #region Gestione workflow email
        /// <summary>
        /// Invio email
        /// </summary>
        /// <param name="mailTo"></param>
        /// <param name="Subject"></param>
        /// <param name="Body"></param>
        /// <param name="Errore"></param>
        /// <returns></returns>
        public static bool InvioEmail(ClsWF_Attivita AttivitaWF, string mailTo, string Subject, string Body, out string Errore)
        {
            bool bErrore = false;
            Errore = "";
            try
            {
                ClsParametri Parametri = ClsParametri.GetRecordParametri();

                // A host and a username are both required before a client is built, and a sender
                // address is checked next. Each missing setting returns its own error.
                if (String.IsNullOrEmpty(Parametri.SmtpHost) | String.IsNullOrEmpty(Parametri.SmtpUsername))
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1367);
                    return false;
                }
                if (String.IsNullOrEmpty(Parametri.SmtpEmailFrom))
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1368);
                    return false;
                }
                SmtpClient smtpClient = new SmtpClient(Parametri.SmtpHost);
                smtpClient.Credentials = new NetworkCredential(Parametri.SmtpUsername, Parametri.SmtpPassword);

                // The port is applied only when the setting parses as an integer. Otherwise the
                // SmtpClient default port is used.
                if (!String.IsNullOrEmpty(Parametri.SmtpPorta))
                {
                    int port = 0;
                    if (int.TryParse(Parametri.SmtpPorta, out port))
                        smtpClient.Port = port;
                }
                try
                {
                    MailMessage oMessage = new MailMessage();
                    oMessage.To.Add(mailTo);
                    oMessage.Subject = GetTesto(AttivitaWF, Subject);
                    oMessage.Body = GetTesto(AttivitaWF, Body);
                    oMessage.From = new MailAddress(Parametri.SmtpEmailFrom);
                    // Templates are sent as HTML, so the substituted values end up inside HTML
                    // markup.
                    oMessage.IsBodyHtml = true;
                    smtpClient.Send(oMessage);
                }
                catch (Exception ex)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1369, ex.Message);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1369, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Metodo per trovare i campi inseriti nel tipo oggetto workflow, la tipologia del tipo oggetto è ingnorata
        /// </summary>
        /// <param name="AttivitaWF"></param>
        /// <param name="testoConParametri"></param>
        /// <returns></returns>
        private static string GetTesto(ClsWF_Attivita AttivitaWF, string testoConParametri)
        {
            try
            {
                // Every public property of the task becomes a column, with nullable types
                // unwrapped, so any property can be used as a placeholder in a template.
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(ClsWF_Attivita));
                DataTable table = new DataTable();
                // Prima di aggiungere i valori "riempiamo" la tabella con le colonne necessarie
                foreach (Object prop in props)
                {
                    PropertyDescriptor propertyDescriptor = ((PropertyDescriptor)prop);
                    table.Columns.Add(propertyDescriptor.Name,
                    Nullable.GetUnderlyingType(propertyDescriptor.PropertyType) ?? propertyDescriptor.PropertyType);
                }
                // A questo punto aggiungiamo i valori alla tabella
                DataRow row = table.NewRow();
                foreach (Object prop in props)
                {
                    PropertyDescriptor propertyDescriptor = ((PropertyDescriptor)prop);
                    row[propertyDescriptor.Name] = propertyDescriptor.GetValue(AttivitaWF) ?? DBNull.Value;
                }
                table.Rows.Add(row);

                string returnTesto = "";
                returnTesto = testoConParametri;
                // Placeholders are written as @name@ with the property name in lower case, and the
                // match is case-sensitive. For example, a task with codiceFascicolo 42 turns
                // "@codicefascicolo@" into "42". Null values become DBNull and are replaced by an
                // empty string.
                foreach (DataColumn itemCol in table.Columns)
                {
                    returnTesto = returnTesto.Replace("@" + itemCol.ColumnName.ToLower() + "@", table.Rows[0][itemCol.ColumnName].ToString());
                }
                // Trovo le descrizioni per i codici su tabelle esterne
                if (returnTesto.Contains("@wmt_codice_desc@"))
                {
                    clsWF_MTesta oWF = clsWF_MTesta.GetByPk(AttivitaWF.wmt_Codice.Value);
                    if (oWF != null)
                    {
                        returnTesto = returnTesto.Replace("@wmt_codice_desc@", oWF.Descrizione);
                    }
                }
                if (returnTesto.Contains("@wmc_codice_desc@"))
                {
                    clsWF_MCorpo oTask = clsWF_MCorpo.GetByPk_cod(AttivitaWF.wmc_codice.Value);
                    if (oTask != null)
                    {
                        returnTesto = returnTesto.Replace("@wmc_codice_desc@", oTask.descrAtt);
                    }
                }
                if (returnTesto.Contains("@codicefascicolo_desc@"))
                {
                    if (AttivitaWF.codiceFascicolo.HasValue)
                    {
                        TestaFascicolo oFsc = TestaFascicolo.GetByPk(AttivitaWF.codiceFascicolo.Value);
                        if (oFsc != null)
                        {
                            returnTesto = returnTesto.Replace("@codicefascicolo_desc@", oFsc.Descrizione);
                        }
                    }
                }

                return returnTesto;
            }
            catch (Exception)
            {
                // Any error while building the text yields an empty string, so the mail is still
                // sent but with an empty subject or body.
                return "";
            }
        }



        #endregion

        #region Metodi privati
        /// <summary>
        /// Builds an open (A) task in memory for a step definition, assigned to that step's group
        /// and to the current login and company. It is not stored here.
        /// </summary>
        private static ClsWF_Attivita ValorizzaAttivita(Int32 idWorkFlow, Int32? IdAttivitaWorkFlowPadre, Int32? wmc_CodicePadre, Int32 idFascicolo, String NoteRespintaApertura, clsWF_MCorpo AttivitaWF)
        {
            ClsWF_Attivita oReturn = new ClsWF_Attivita();
            oReturn.CodGruppoInCarico = AttivitaWF.codGruppo;
            oReturn.CodiceDitta = ClsFramework.CodiceDitta;
            oReturn.codiceFascicolo = idFascicolo;
            oReturn.dataCreazione = DateTime.Now;
            // The expected closing date is set only when an estimate in days is given. For
            // example, a task created at 10:00 with ggStima 5 is due five days later at 10:00.
            // With zero or less, the date stays empty.
            if (AttivitaWF.ggStima > 0)
                oReturn.dataPrevistaChiusura = oReturn.dataCreazione.Value.AddDays(AttivitaWF.ggStima);
            oReturn.wmt_Codice = idWorkFlow;
            oReturn.Stato = statoAttivita.A.ToString();
            oReturn.wmc_codice = AttivitaWF.codice;
            oReturn.UtenteApertura = ClsFramework.Login;
            //Ho necessità di inserire riferiementi alle attività del flusso di classificazione (Id padre e codice funzinalità padre)
            if (IdAttivitaWorkFlowPadre.HasValue)
                oReturn.IdAttivitaWorkFlowPadre = IdAttivitaWorkFlowPadre.Value;
            // With no parent step code given, the task is its own parent. GeneraPrimaAttivita
            // relies on this, and later successors are searched using this code.
            if (wmc_CodicePadre.HasValue)
                oReturn.wmc_CodicePadre = wmc_CodicePadre.Value;
            else
                oReturn.wmc_CodicePadre = oReturn.wmc_codice;
            oReturn.NotePerRespinta = NoteRespintaApertura;
            return oReturn;
        }

        /// <summary>
        /// Marks the task closed (C) with the current time and user, and stores it immediately.
        /// </summary>
        private static bool ChiudiTask(ClsWF_Attivita attivitaCorrente, out String Errore)
        {
            Errore = "";
            try
            {
                //Chiude l'attività
                attivitaCorrente.dataChiusura = DateTime.Now;
                attivitaCorrente.Stato = statoAttivita.C.ToString();
                attivitaCorrente.UtenteChiusura = ClsFramework.Login;
                attivitaCorrente.Update();
                return true;
            }
            catch (Exception ex)
            {
                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1171, ex.ToString());
                return false;
            }
        }

        #endregion

        #region Manipolazione attività contemporanee
        /// <summary>
        /// Caso delle attività contemporee le chiudo tutte se specificato nel tipo oggeto che lo sono. Non avranno gruppi in comune e non possono avere gruppi uguali. Quindi saranno chiudere tutte 
        /// </summary>
        /// <param name="strAvviso"></param>
        /// <returns></returns>
        public static bool CheckEsistenzaAttivitaSuccessivePerGruppo(int idWF, int idFascicolo, int idAttivitaPadre, out String strAvviso)
        {
            strAvviso = "";
            bool ret = false;
            try
            {
                clsWF_MCorpo_Collection AttivitaWFFiglie = clsWF_MCorpo.GetAttivitaSuccessive(idWF, idAttivitaPadre);
                // Cerco se ci sono figlie di una certa attività in cui il gruppo è diverso.
                // Se questo caso si verifica significa che il tipo oggetto è stato modificato mentre esistevano attività aperte
                if (AttivitaWFFiglie != null)
                {
                    foreach (clsWF_MCorpo oAttivitaWFFiglia in AttivitaWFFiglie)
                    {
                        ClsWF_Attivita_Collection attivitaAperteFiglia = ClsWF_Attivita.GetAperteByCodFascicoloCodFlussoCodAttivita(idWF, idFascicolo, oAttivitaWFFiglia.codice);
                        if (attivitaAperteFiglia != null && attivitaAperteFiglia.Count > 0)
                        {
                            foreach (ClsWF_Attivita item in attivitaAperteFiglia)
                            {
                                if (oAttivitaWFFiglia.codGruppo != item.CodGruppoInCarico)
                                {
                                    ret = true;
                                    strAvviso = strAvviso + "Esiste un attività aperta " + oAttivitaWFFiglia.descrAtt + " assegnata al gruppo: " + item.CodGruppoInCarico + ", mentre l'attività all'interno del flusso prevede l'assegnazione al gruppo: " + oAttivitaWFFiglia.codGruppo + System.Environment.NewLine;
                                }
                            }

                        }
                    }
                }
                return ret;
            }
            catch (Exception)
            {
                strAvviso = "Attenzione  errore in fase di chek chiusura dell' attività. ";
                return false;
            }

        }

        /// <summary>
        /// Nuovo metodo unico per l'aggiornamento massivo di attività per il superutente
        /// </summary>
        /// <param name="Note"></param>
        /// <param name="Errore"></param>
        /// <param name="strAvviso"></param>
        /// <returns></returns>
        private static bool GeneraAttivitaSuccessive(int idWF, int idWFPadre, int idFascicolo, int idAttivitaPadre, int? idAttitaLibera, string Note, bool bResetGtuppo, out String Errore, out String strAvviso)
        {
            strAvviso = "";
            Errore = "";
            try
            {
                clsWF_MCorpo_Collection AttivitaWFFiglie = null;
                // With no free task, the successors come from the flow definition. With a free
                // task, only that single step is opened, as a one-item list.
                if (!idAttitaLibera.HasValue)
                    AttivitaWFFiglie = clsWF_MCorpo.GetAttivitaSuccessive(idWF, idAttivitaPadre);
                else
                {
                    clsWF_MCorpo newTaskFlussoSelezionato = clsWF_MCorpo.GetByPk_cod(idAttitaLibera.Value);
                    AttivitaWFFiglie = new clsWF_MCorpo_Collection();
                    AttivitaWFFiglie.Add(newTaskFlussoSelezionato);
                }
                // Having no successors is not treated as a failure. The method returns true and
                // Errore only carries the message.
                if (AttivitaWFFiglie == null)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1364);
                    return true;
                }

                ClsWF_Attivita_Collection AttivitaWFInApertura = new ClsWF_Attivita_Collection();
                
                // Inserisco l'oggetto
                foreach (clsWF_MCorpo oAttivitaWFFiglia in AttivitaWFFiglie)
                {
                    // Nel ciclo contemporaneo vanno aggiornate tutte (visto che uso la wmc_codice dell attività del master)
                    // Ma bisogna inserire la nuova se non esiste: trova l'attività aperte e assegna nuovo gruppo, Se non esiste ne crro una nuova

                    // Reset al flusso padre con il nuovo codice attività padre Al nuovo utilizzo wmc_CodicePadreNew e IdAttivitaWorkFlowPadreNew 
                    Int32? wmc_CodicePadreNew = null;
                    // Only a freely chosen task keeps the current parent step code. Normal
                    // successors get a null here, so ValorizzaAttivita makes each one its own
                    // parent.
                    if (idAttitaLibera.HasValue)
                        wmc_CodicePadreNew = idAttivitaPadre;

                    bool bMaster = false;
                    bool bAeast = false;
                    ClsWF_Attivita oTaskNew = null;

                    // Verifica di una sola attività successiva (Attività contemporanee)
                    ClsWF_Attivita_Collection attivitaAperteWF = ClsWF_Attivita.GetAperteByCodFascicoloCodFlussoCodAttivita(idWF, idFascicolo, oAttivitaWFFiglia.codice);
                    // Tasks already open at the same step are reused, such as concurrent tasks
                    // already created by a sibling branch. They are updated at once, one by one,
                    // while new tasks wait for the single insert at the end.
                    if (attivitaAperteWF != null && attivitaAperteWF.Count > 0)
                    {
                        bMaster = true;
                        bAeast = true;
                        foreach (ClsWF_Attivita item in attivitaAperteWF)
                        {
                            if (oAttivitaWFFiglia.codGruppo != item.CodGruppoInCarico)
                            {
                                oTaskNew = item;
                                oTaskNew.CodGruppoInCarico = oAttivitaWFFiglia.codGruppo;
                                oTaskNew.Update();
                                
                                ClsWF_Email email = ClsWF_Email.GetByPk(oAttivitaWFFiglia.wmc_CodiceEmail);
                                string stringAvviso = "";
                                if (!InvioEmail(oTaskNew, oAttivitaWFFiglia.email, email.Testo, email.Corpo, out stringAvviso))
                                {
                                    strAvviso = strAvviso + stringAvviso;
                                }
                            }
                        }

                    }
                    // Caso attività senza Master o Aeast lo creo
                    if (!bMaster)
                    {
                        // Se ritornano più attività lo creo per ciascuna e inserisco in attività in apertura
                        oTaskNew = ValorizzaAttivita(idWF, idWFPadre, wmc_CodicePadreNew, idFascicolo, Note, oAttivitaWFFiglia);
                        AttivitaWFInApertura.Add(oTaskNew);
                    }


                    // Se non è stata gestita email la gestisco
                    if (!bAeast)
                    {
                        ClsWF_Email email = ClsWF_Email.GetByPk(oAttivitaWFFiglia.wmc_CodiceEmail);
                        string stringAvviso = "";
                        if (!InvioEmail(oTaskNew, oAttivitaWFFiglia.email, email.Testo, email.Corpo, out stringAvviso))
                        {
                            strAvviso = strAvviso + stringAvviso;
                        }
                    }
                }
                // All new successor tasks are inserted together after the loop.
                if (!AttivitaWFInApertura.InsertAll(out Errore)) return false;
                return true;
            }
            catch (Exception ex)
            {
                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1171, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Mandemmo fascicolo sulla nuova attività
        /// </summary>
        /// <param name="Note"></param>
        /// <param name="Errore"></param>
        /// <param name="strAvviso"></param>
        /// <returns></returns>
        private static bool GeneraAttivitaSuccessiveNewFlusso(int idWF, int idFascicolo, int idAttivita, string Note, out String Errore, out String strAvviso)
        {
            strAvviso = "";
            Errore = "";
            try
            {
                clsWF_MCorpo AttivitaFlusso = clsWF_MCorpo.GetByPk_cod(idAttivita);
                if (AttivitaFlusso == null)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1163);
                    return false;
                }

                ClsWF_Attivita newAttivita = ValorizzaAttivita(idWF, null, null, idFascicolo, Note, AttivitaFlusso);
                if (newAttivita.Insert() >= 0)
                {
                    ClsWF_Email email = ClsWF_Email.GetByPk(AttivitaFlusso.wmc_CodiceEmail);
                    InvioEmail(newAttivita, AttivitaFlusso.email, email.Testo, email.Corpo, out Errore);
                    return true;
                }
                else
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1165);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1171, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Applica le validazioni sul fascicolo in funzione della chiusura o meno dell'attività stessa
        /// </summary>
        /// <param name="Errore"></param>
        /// <returns></returns>
        private static bool ValidaChiusura(ClsWF_Attivita attivitaCorrente, clsWF_MTesta WorkFlow, clsWF_MCorpo taskFlusso, out String Errore)
        {
            Errore = "";
            try
            {
                CorpoFascicoli_Collection righeFascicolo = CorpoFascicolo.GetByCodice(attivitaCorrente.codiceFascicolo, ClsFramework.CodiceDitta);
                clsWF_MTesta_Categorie_Collection TpFlusso = clsWF_MTesta_Categorie.GetCollectionByWmp_CodiceWmt(WorkFlow.Codice);

                //Se il flag blocco fascicolo non è settato, tutte le categorie definite come aperta non devono avere corrispondenza con quelle dentro il fascicolo
                if (!WorkFlow.flgBloccoFascCat)
                {
                    // Controlli sulla validità del blocco fascicolo
                    if (TpFlusso == null)
                    {
                        Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1348, WorkFlow.Descrizione);
                        return false;
                    }

                    foreach (CorpoFascicolo fasicolo in righeFascicolo)
                    {
                        List<clsWF_MTesta_Categorie> itenResult = TpFlusso.FindAll(x => x.CodiceTp == fasicolo.CodCategoria.Value);
                        if (itenResult == null || itenResult.Count == 0)
                        {
                            Errore = Errore + clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1349, WorkFlow.Descrizione, ClsCategoria.TrovaNomeCategoria(fasicolo.CodCategoria.Value), fasicolo.ChiaveProspettiva.ToString());
                            return false;
                        }
                    }
                }

                // Verifica della catogoria obbligatoria applicato sull'attività con relative categorie
                taskFlusso.oCorpo_Cat = clsWF_MCorpo_Categorie.GetByPk(taskFlusso.codice);
                if (taskFlusso.oCorpo_Cat != null)
                {
                    foreach (clsWF_MCorpo_Categorie categorieTask in taskFlusso.oCorpo_Cat)
                    {
                        if (categorieTask.flgObblig)
                        {
                            List<CorpoFascicolo> itemFltCategorieObb = righeFascicolo.FindAll(x => x.CodCategoria == categorieTask.codiceTp);
                            if (itemFltCategorieObb == null || itemFltCategorieObb.Count == 0)
                            {
                                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1350, ClsCategoria.TrovaNomeCategoria(categorieTask.codiceTp));
                                return false;
                            }
                        }
                    }
                }
                //Se è di chiusura ci devono essere tutti i valori obbligatori
                if (taskFlusso.flgChiusura)
                {
                    ClsWF_Attivita_Collection oTasksToClose = ClsWF_Attivita.GetAperteByCodFascicoloCodFlusso(WorkFlow.Codice, attivitaCorrente.codiceFascicolo);
                    // A count above one means another task is still open on the same file and
                    // flow, for example a concurrent branch.
                    if (oTasksToClose.Count > 1)
                    {
                        Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1200);
                        return false;
                    }

                    foreach (clsWF_MTesta_Categorie item in TpFlusso)
                    {
                        if (item.flgObblig)
                        {
                            List<CorpoFascicolo> itemFltCategorieObb = righeFascicolo.FindAll(x => x.CodCategoria == item.CodiceTp);
                            if (itemFltCategorieObb == null || itemFltCategorieObb.Count == 0)
                            {
                                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1350, ClsCategoria.TrovaNomeCategoria(item.CodiceTp));
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1171, ex.ToString());
                return false;
            }
        }

        public static bool ChiudiAttivitaApriNuovaDaFlusso(ClsWF_Attivita attivitaCorrente, Int32 CodiceFlussoNew, Int32 CodiceAttivitaNew, bool bForzaChiusura, string sNote, out String Errore, out String strAvviso)
        {
            Errore = "";
            strAvviso = "";
            try
            {
                clsWF_MTesta oWorkFlow = clsWF_MTesta.GetByPk(attivitaCorrente.wmt_Codice);
                if (oWorkFlow == null)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1162);
                    return false;
                }
                clsWF_MCorpo oWFTask = clsWF_MCorpo.GetByPk_cod(attivitaCorrente.wmc_codice.Value);
                if (oWFTask == null)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1163);
                    return false;
                }
                // Controlla che il codice della funzionalità rimasta aperta sul fascicolo, sia uguale a quella in chiusura
                if (oWFTask.flgChiusura)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1172);
                    return false;
                }

                if (!ValidaChiusura(attivitaCorrente, oWorkFlow, oWFTask, out Errore))
                {
                    string sMessaggio = "";
                    bool bSuperUtente = false;
                    ClsUtenti.IsSuperUtenteWorkFlow(out bSuperUtente, out sMessaggio);
                    if (bSuperUtente && bForzaChiusura)
                    {
                        strAvviso = Errore;
                    }
                    else
                        return false;
                }

                // Per ogni attività aperta sfrutto il fascicolo del'attività in chiusura e trovo tutte le attività aperte
                ClsWF_Attivita_Collection oTasks = ClsWF_Attivita.GetAperteByCodFascicoloCodFlusso(attivitaCorrente.wmt_Codice, attivitaCorrente.codiceFascicolo);
                // Every open task on the file in the current flow is validated against the current
                // step's definition, because all of them are closed when moving to the new flow.
                if (oTasks != null)
                {
                    foreach (ClsWF_Attivita item in oTasks)
                    {
                        if (!ValidaChiusura(item, oWorkFlow, oWFTask, out Errore))
                        {
                            string sMessaggio = "";
                            bool bSuperUtente = false;
                            ClsUtenti.IsSuperUtenteWorkFlow(out bSuperUtente, out sMessaggio);
                            if (bSuperUtente && bForzaChiusura)
                            {
                                strAvviso = Errore;
                            }
                            else
                                return false;
                        }
                    }
                }

                // Aprire nuova attività secondo la funzionalità scelta e in caso positivo chiudere attività corrente
                if (!GeneraAttivitaSuccessiveNewFlusso(CodiceFlussoNew, attivitaCorrente.codiceFascicolo.Value, CodiceAttivitaNew, sNote, out Errore, out strAvviso))
                {
                    return false;
                }

                // This closes every open task of the old flow on the file, including the current
                // one. If one close fails, the tasks after it stay open.
                if (oTasks != null)
                {
                    foreach (ClsWF_Attivita item in oTasks)
                    {

                        if (!ChiudiTask(item, out Errore)) return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1171, ex.ToString());
                return false;
            }
        }


        #endregion

        #region Gestione attivita gestione gruppi

        /// <summary>
        /// Only the group in charge changes. No email is sent and the task's state stays the same.
        /// </summary>
        public static bool CambiaGruppo(ClsWF_Attivita attivitaCorrente, ClsGruppi newGruppo, out String Errore)
        {
            Errore = "";
            try
            {
                attivitaCorrente.CodGruppoInCarico = newGruppo.CodGruppo;
                return attivitaCorrente.Update(ref Errore);
            }
            catch (Exception ex)
            {
                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.win1185, ex.ToString());
                return false;
            }
        }

        #endregion
    }
}
