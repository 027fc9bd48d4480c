/*
 * Maps each enumTipoErrore value to an Italian user-facing message template, then fills the
 * template's numbered placeholders from the strings the caller supplies. GetErrorDescription works
 * in two phases. First, one large switch picks the template, and a value without a case leaves an
 * empty string. Then the params array is walked in order, so "@1" gets the first argument, "@2"
 * the second, and so on. The class is static and keeps no state, so calls are independent and can
 * come in any order. Many templates end in Environment.NewLine, which matters when callers join or
 * trim the results.
 */
using System;

namespace Utility
{
    public static partial class clsErrori
    {

        public static string GetErrorDescription(enumTipoErrore t, params string[] args)
        {
            // Starting from string.Empty gives a defined result for any enum value that has no
            // case. The switch leaves ret untouched, the loop finds nothing to replace in an empty
            // string, and the caller gets "" instead of null. A caller can therefore detect an
            // unmapped value by testing for an empty result.
            string ret = string.Empty;
            // The switch has no default branch. C# rejects two identical case labels at compile
            // time, so each enumTipoErrore value maps to at most one template. A new enum member
            // added without a case still compiles and yields an empty message. Several different
            // members return identical text, and editing one of those literals does not change the
            // others. Case order has no effect on which template is chosen.
            switch (t)
            {
                // The NomeFascicolo_ keys report problems with a database function that yields a
                // file-folder (fascicolo) name. The first four share one shape: @1 is the function
                // name and @2 the company database name. Example: args {"fn_Nome", "DB01"} fills
                // both quoted slots with those values. With only one argument, '@2' stays in the
                // text literally, because the loop replaces only as many placeholders as there are
                // arguments.
                case enumTipoErrore.NomeFascicolo_FunzioneNonTrovata:
                    ret = "Attenzione la funzione : '@1' non è stata trivata nel db Azienda: '@2'";
                    break;
                // Says the function has no OUT parameter. It uses the same two arguments in the
                // same order as its neighbours, function name then company database. A caller can
                // therefore switch between these keys after inspecting the parameters without
                // changing what it passes.
                case enumTipoErrore.NomeFascicolo_FunzioneSenzaParametroOut:
                    ret = "Attenzione la funzione : '@1' non ha un parametro di OUT nel db Azienda: '@2'";
                    break;
                // Says the function has more than one OUT parameter. The arguments are the same
                // two, function name and company database. Together with the previous and next
                // cases it forms a family of parameter-shape checks that differ only in wording.
                case enumTipoErrore.NomeFascicolo_FunzioneConTroppiParametroOut:
                    ret = "Attenzione la funzione : '@1' non ha di di un parametro di OUT nel db Azienda: '@2'";
                    break;
                // Says the function has no IN parameter. Arguments: @1 the function name, @2 the
                // company database. Like its siblings it is a single line with no line break.
                case enumTipoErrore.NomeFascicolo_FunzioneSenzaParametroIN:
                    ret = "Attenzione la funzione : '@1' non ha un parametro di IN nel db Azienda: '@2'";
                    break;
                // Seven placeholders over three lines joined with Environment.NewLine. @1 is the
                // function and @2 the object type. @3 is the company database. @4 is the object
                // whose expected-parameter list follows as @5. @6 is the function whose parameter
                // list follows as @7. Substitution is strictly positional, so all seven must be
                // passed in this order, even when @1 and @6 carry the same function name.
                case enumTipoErrore.NomeFascicolo_ParametriNonConcordi:
                    ret = "Attenzione la funzione : '@1' ha parametri non concordi per il tipo oggetto: '@2' " + 
                          " nel db Azienda: '@3' " + System.Environment.NewLine +
                          " Elenco parametri previsti per l'oggetto: '@4' : @5" + System.Environment.NewLine +
                          " Elenco parametri previsti per la funzione: '@6' : @7";
                    break;
                // Three placeholders across two line breaks. @1 is a parameter name, @2 is where
                // that parameter is expected, and @3 is the list of parameters actually passed.
                // The literal begins with a space, and that space stays at the start of the
                // returned message.
                case enumTipoErrore.NomeFascicolo_ParametriNonTrovati:
                    ret = " Attenzione nella funzione per trovare il nome fascicolo dei paramtri non sono coerenti." +
                          " Il parametro '@1' previsto in '@2' non è stato trovato tra i parametri passati" + System.Environment.NewLine +
                          " Elenco paramtri : @3";
                    break;
                // Has no placeholders, so any arguments are ignored: no "@n" token exists for
                // Replace to find. The two leading spaces are part of the literal and stay in the
                // result.
                case enumTipoErrore.NomeFascicolo_NessunValore:
                    ret = "  Attenzione nella funzione per trovare il nome del fascicolo non ha restituito nessun valore";
                    break;
                // Generic failure of the call to the name function. @1 is the function name and @2
                // the error text. Replacement runs in order, so the error text inserted last is
                // never scanned again. Text inserted for @1 is scanned by the "@2" pass, though,
                // so a function name containing "@2" would have that part replaced.
                case enumTipoErrore.NomeFascicolo_ErroreGenerico:
                    ret = "Errore in fase di chiamata alla funzione: '@1' Err: @2";
                    break;
                // ErroreGenerico has no detail. ErroreGenericoDescrizione, just below, adds one
                // placeholder for the error text. Calling the descriptive key without arguments
                // returns "Attenzione errore. Err: @1" literally.
                case enumTipoErrore.ErroreGenerico:
                    ret = "Attenzione errore";
                    break;
                case enumTipoErrore.ErroreGenericoDescrizione:
                    ret = "Attenzione errore. Err: @1";
                    break;

                // One quoted placeholder for the name of the system field that was not found.
                // Example: args {"Stato"} gives "Campo sistema 'Stato' non trovato".
                case enumTipoErrore.CampoSistemaNonTrovato:
                    ret = "Campo sistema '@1' non trovato";
                    break;
                // This is a yes/no question, not an error: it asks whether to delete every
                // existing version of a document that keeps versions. The method treats questions
                // and errors the same way, and the caller decides how to show the string.
                case enumTipoErrore.CancellaVersioni:
                    ret = "Il documento gestisce le versioni. Cancellare tutte le versioni esistenti?";
                    break;
                // Two fixed refusals to edit a document. This one is because the document belongs
                // to a closed lot. The next is because the document is a historical revision
                // rather than the current version. Neither takes arguments.
                case enumTipoErrore.NoModificheDocInLotto:
                    ret = "Il documento non è modificabile perchè associato ad un Lotto chiuso";
                    break;
                case enumTipoErrore.NoModificheRevisioni:
                    ret = "Il documento non è modificabile perchè è uno storico e non la versione corrente";
                    break;
                // Fixed text saying there are no documents to show. DocumentiNotFound and
                // ERRORE_NESSUN_DOCUMENTO_RICERCATO further down use different wording for a
                // similar condition.
                case enumTipoErrore.NoDocumentiDaVisualizzare:
                    ret = "Non ci sono documenti da visualizzare";
                    break;

                // Outcome messages for deleting and saving. The deletion keys take no arguments.
                // Of the save keys, only Err_SalvataggioNonCompletato_prm takes one: the error
                // text as @1.
                case enumTipoErrore.ErroreCancellazioneStorico:
                    ret = "Si è vericato un errore nella cancellazione dello storico dei documenti";
                    break;
                case enumTipoErrore.CancellazioneEffettuata:
                    ret = "Cancellazione completata";
                    break;
                case enumTipoErrore.CancellazioneNonEffettuata:
                    ret = "Cancellazione non effettuata";
                    break;
                case enumTipoErrore.SalvataggioCompletato:
                    ret = "Aggiornamento effettuato";
                    break;
                // Example: args {"timeout"} gives "Aggiornamento non effettuato. Err: timeout".
                // The success counterpart just above returns "Aggiornamento effettuato", the same
                // text as several other success keys across this switch.
                case enumTipoErrore.Err_SalvataggioNonCompletato_prm:
                    ret = "Aggiornamento non effettuato. Err: @1";
                    break;
                // Singular and plural row-deletion prompts. The plural one takes the row count as
                // @1. Since args holds strings, the caller converts the number first. Example:
                // args {"3"} gives "Eliminare le 3 righe selezionate?".
                case enumTipoErrore.EliminaRigaGrid:
                    ret = "Eliminare la riga selezionata?";
                    break;
                case enumTipoErrore.EliminaRigaGrid_prm:
                    ret = "Eliminare le @1 righe selezionate?";
                    break;

                // Configuration errors for the integration. The first two are fixed.
                // IntegrazioneCampiAssenti puts @1 in quotes after a table name written into the
                // literal. Several missing fields must be joined into one string before the call,
                // because only @1 exists.
                case enumTipoErrore.IntegrazioneErroreDefinizioneValori:
                    ret = "La dimensione dell'elenco dei campi di salvataggio deve essere maggiore di zero";
                    break;
                case enumTipoErrore.IntegrazioneElementoPrincipaleAssente:
                    ret = "Non è stato specificato l'elemento principale nell'elenco dei campi gestionale";
                    break;
                case enumTipoErrore.IntegrazioneCampiAssenti:
                    ret = "I seguenti campi non sono presenti nella tabella di raccordo BUS_SalvataggioDoc '@1'";
                    break;
                // Fixed access refusal. UtenteActiveDirectory_Disabilitato further down returns
                // the same words followed by a line break.
                case enumTipoErrore.UtenteNonAbilitato:
                    ret = "Utente non abilitato";
                    break;
                // @1 is the object identifier, placed unquoted mid-sentence. An empty argument
                // therefore leaves a double space between "oggetto" and "per".
                case enumTipoErrore.CategorieNotFound:
                    ret = "Non sono presenti categorie associate all'oggetto @1 per l'integrazione";
                    break;
                // Confirmation that changing the current category loses any data already entered.
                // It takes no arguments, and the caller decides what a yes or no means.
                case enumTipoErrore.CambioCategoria:
                    ret = "Cambiare la Categoria corrente, causa la perdita dei dati eventualmente inseriti. Continuare?";
                    break;
                // Two-line message. The first line names base table @1 as having an auto-increment
                // field. The second says such tables cannot be aligned with any table of the
                // management system. Only one argument is read.
                case enumTipoErrore.CampoAutoincrementale:
                    ret = "La tabella di base '@1' possiede un campo auto-incrementale. " + System.Environment.NewLine +
                          "Le tabelle con tale caratteristica, non possono essere allineate con nessuna tabella del gestionale";
                    break;
                // @1 is the company code that has no matching company in the management system.
                // The Allineamento keys after it give fixed reasons why alignment cannot run: no
                // table mapping, no field mapping, no primary-key mapping, or unique fields left
                // unmapped.
                case enumTipoErrore.DittaNonAssociata:
                    ret = "La ditta @1 non è associata a nessuna ditta del gestionale";
                    break;
                case enumTipoErrore.AllineamentoNonEffettuabile:
                    ret = "Allineamento non effettuabile. Manca l'associazione tra tabella di base e tabella del gestionale";
                    break;
                case enumTipoErrore.AllineamentoNonEffettuabileCampi:
                    ret = "Allineamento non effettuabile. Manca l'associazione tra campi tabella di base esistenti e campi tabella del gestionale";
                    break;
                case enumTipoErrore.AllineamentoNonEffettuabileNoChiave:
                    ret = "Allineamento non effettuabile. Manca l'associazione tra il campo chiave primaria della tabella di base e campo tabella del gestionale";
                    break;
                // Two lines: the refusal, then an instruction to open the
                // base-table/management-field association screen and run its correctness test to
                // get the list of fields. The list itself is not part of this text.
                case enumTipoErrore.AllineamentoNonEffettuabileCampiUnivociNonMappati:
                    ret = "Allineamento non effettuabile. Alcuni campi univoci della tabella di base non sono stati mappati con campi della tabella del gestionale. " + System.Environment.NewLine +
                          "Posizionarsi nella maschera delle associazioni 'Campi tabelle di base - Campi tabelle del gestionale' e fare il test di correttezza associazione, per avere l'elenco dei campi";
                    break;
                // @1 is the management-system field and @2 the unique base-table field it is
                // associated with. The text says @1 does not hold unique data, so import is
                // impossible. Example: args {"COD", "CODICE"} puts 'COD' first and 'CODICE'
                // second, in that order.
                case enumTipoErrore.AllineamentoNonEffettuabileCampiUnivociNoContieneDatiUnivoci:
                    ret = "Il campo '@1' della tabella del gestionale associato al campo univoco '@2' della tabella di base non contiene dati univoci. Impossibile effettuare l'importazione";
                    break;
                // Completed and completed-with-errors pair. In the error variant @1 follows "Err:"
                // with no space, so args {"x"} gives "L'elaborazione è terminata con errori.
                // Err:x".
                case enumTipoErrore.EleborazioneTerminataCorrettamente:
                    ret = "Elaborazione completata";
                    break;
                case enumTipoErrore.EleborazioneTerminataErrore:
                    ret = "L'elaborazione è terminata con errori. Err:@1";
                    break;
                // Fixed message: the feeder holds no files, so acquisition ends. The next two keys
                // report that user preference settings could not be updated, and that automatic
                // multi-report archiving is blocked for categories that keep revisions.
                case enumTipoErrore.NoFileInAlimentatore:
                    ret = "Non sono presenti file nell'alimentatore. Acquisizione terminata";
                    break;
                case enumTipoErrore.NoSalvataggioPreferenzeUtente:
                    ret = "Non è stato possibile aggiornare le preferenze delle impostazioni";
                    break;
                case enumTipoErrore.BloccoArchiviazioneAutomaticaMultireport:
                    ret = "Non è stato possibile effettuare l'archiviazione automatica di multireport per categorie che gestiscono le revisioni";
                    break;
                // The SDK_ keys cover base folders, the generic-barcode category and barcode
                // lookups. The two folder keys state the indexed or re-indexed base folder is
                // missing or unreachable. They take no path argument, unlike CartellaNonTrovata
                // further down.
                case enumTipoErrore.SDK_nonEsistenzaPathIndicizzati:
                    ret = "La cartella base per i file indicizzati è inesistente o irraggiungibile";
                    break;
                case enumTipoErrore.SDK_nonEsistenzaPathReIndicizzati:
                    ret = "La cartella base per i file re-indicizzati è inesistente o irraggiungibile";
                    break;
                case enumTipoErrore.SDK_nonEsistenzaCategoriaBarcodeGenerici:
                    ret = "Non esiste la categoria 'Barcode Generici'";
                    break;
                case enumTipoErrore.SDK_nonGestisciBarcodeGenerici:
                    ret = "Non sono gestiti i barcode generici";
                    break;
                // Fixed text: no category exists for which the combination of current object and
                // series has automatic barcode archiving rights in the current company.
                case enumTipoErrore.SDK_NoCategorieBarcodeTrovati:
                    ret = "Non esiste nessuna categoria per la quale la combinazione 'Oggetto corrente - Serie' ha diritti di archiviazione automatica, tramite barcode nella ditta corrente";
                    break;
                // Both barcode keys take the generic barcode value as @1. Example: args {"123456"}
                // gives "Barcode generico 123456 non trovato nella ditta corrente". The next key
                // uses the same argument for the opposite case, where more than one match is
                // found.
                case enumTipoErrore.SDK_NoBarcodeInDitta:
                    ret = "Barcode generico @1 non trovato nella ditta corrente";
                    break;
                case enumTipoErrore.SDK_BarcodeMultipli:
                    ret = "Barcode generico @1 trovato multiplo nella ditta corrente";
                    break;
                case enumTipoErrore.SDKDocumentiNonTrovati:
                    ret = "Nessun documento trovato per la ricerca richiesta";
                    break;
                // Two lines. The first says automatic file-folder assignment is not enabled. The
                // second lists document type @1, series @2 and register @3, all three quoted and
                // required in that order.
                case enumTipoErrore.SDKFascicolazioneAutomatica_NON_Possibile:
                    ret = "Non è stata attivata la fascicolazione automatica per: " + System.Environment.NewLine + "Tipo Documento '@1' - Serie '@2' - Registro '@3'";
                    break;
                // Fixed refusals around file folders. First, the object has more than one
                // automatic folder linked. Then, inserting a new folder failed. Then, a search
                // inside a category went wrong.
                case enumTipoErrore.SDKFascicolazioneAutomatica_NON_Possibile_Multioggetto:
                    ret = "L'oggetto ha più di un fascicolo automatico collegato. Fascicolazione automatica non possibile";
                    break;
                case enumTipoErrore.ErroreInerimentoNuovoFascicolo:
                    ret = "Non è stato possibile effettuare l'inserimento del fascicolo";
                    break;
                case enumTipoErrore.ErroreRicercaLike:
                    ret = "Attenzione nella ricerca all'interno della categoria";
                    break; 
                case enumTipoErrore.DocumentiNotFound:
                    ret = "Nessun documento trovato";
                    break;

                // Module-machine prompts. ConfermaEliminazioneRigaModuliAttivi takes the machine
                // as @1 and the module as @2. The next key takes only the machine, and removes it
                // from all modules.
                case enumTipoErrore.ConfermaEliminazioneRigaModuliAttivi:
                    ret = "Confermare l'eliminazione della macchina '@1' dall'utilizzo del modulo '@2'?";
                    break;
                case enumTipoErrore.ConfermaEliminazioneModuliAttiviPerMacchina:
                    ret = "Confermare l'eliminazione della macchina '@1' all'utilizzo di tutti i moduli?";
                    break;
                // Security_ prompts. The first asks whether to set modules, because the machine
                // lacks the viewing module the application requires.
                // Security_ConfermaAttivazioneModuli and Security_ConfermaAttivareModuliBF return
                // identical text.
                case enumTipoErrore.Security_RichiestaAttivareModuliBF:
                    ret = "La macchina non dispone del modulo di visualizzazione che è prerequisito all'esecuzione di BusinessFile. Si desidera settare i moduli?";
                    break;
                case enumTipoErrore.Security_ConfermaAttivazioneModuli:
                    ret = "Confermare l'attivazione dei moduli selezionati sulla macchina corrente?";
                    break;
                // States that no modules allow the application to run, and tells the user to log
                // in as administrator. Menu_ErrNoModuliBFAdmin further down carries the same
                // meaning split over two lines.
                case enumTipoErrore.Security_NonEsistenzaModuliBF:
                    ret = "Non si dispone di moduli che consentano l'esecuzione di BusinessFile. Accedere come Amministratore";
                    break;
                case enumTipoErrore.Security_ConfermaAttivareModuliBF:
                    ret = "Confermare l'attivazione dei moduli selezionati sulla macchina corrente?";
                    break;

                // The AS_ keys cover class and document-type tables. This one is a fixed
                // confirmation. AS_CancellazioneClasseNonPossibile, next, takes the code as @1 and
                // says it is already associated with categories.
                case enumTipoErrore.AS_CancellazioneClasseConferma:
                    ret = "Confermare la cancellazione della classe selezionata?";
                    break;
                case enumTipoErrore.AS_CancellazioneClasseNonPossibile:
                    ret = "Il codice '@1' non è cancellabile in quanto già associato a categorie";
                    break;
                // AS_ClasseAggiornamentoEffettuato returns the same text as SalvataggioCompletato.
                // AS_ClasseAggiornamentoNonEffettuato takes the error text as @1, after "Err: ".
                case enumTipoErrore.AS_ClasseAggiornamentoEffettuato:
                    ret = "Aggiornamento effettuato";
                    break;
                case enumTipoErrore.AS_ClasseAggiornamentoNonEffettuato:
                    ret = "L'aggiornamento è terminato con errori. Err: @1";
                    break;
                // @1 is a code already present in the table. The character-validity key after it
                // takes the rejected character instead. Example: args {"%"} gives "Il carattre '%'
                // non è valido".
                case enumTipoErrore.AS_ClasseACodicePresente:
                    ret = "Il codice '@1' è già presente in tabella";
                    break;
                case enumTipoErrore.AS_ClasseCodiceCaratteriNonValido:
                    ret = "Il carattre '@1' non è valido";
                    break;
                // Document-type keys. Only the first takes an argument, the existing code as @1.
                // The others report update failure, update success, refused deletion of mandatory
                // documents, and deletion done.
                case enumTipoErrore.AS_TipoDocuemntoCodicePresente:
                    ret = "Il codice '@1' è già presente";
                    break;
                case enumTipoErrore.AS_TipoDocuementoNonEffettuato:
                    ret = "Aggiornamento Tipi Documento non effettuato";
                    break;
                case enumTipoErrore.AS_TipoDocumentoAggiornamentoEffettuato:
                    ret = "Aggiornamento Tipi Documento completato";
                    break;
                case enumTipoErrore.AS_TipoDocumentoCancellazioneNonPossibile:
                    ret = "Non è possibile effettuare la cancellazione dei documenti obbligatori";
                    break;
                case enumTipoErrore.AS_TipoDocumentoCancellazioneEffettuata:
                    ret = "Cancellazione completata";
                    break;
                // Prompt before saving when fields were modified. It is a question, so the caller
                // reads the user's answer. Nothing here records which fields changed.
                case enumTipoErrore.AS_TipoDocumentoCampiConfermaSalvataggio:
                    ret = "Alcuni campi risultano modificati. Procedere con il salvataggio ?";
                    break;
                // Delegate deletion. It is refused when the delegate is already associated with a
                // company's registry extensions; otherwise the next key asks for confirmation.
                // Both are fixed.
                case enumTipoErrore.AS_CancellazioneDelegatoNonPossibile:
                    ret = "Il delegato alla conservazione è già associato alle estensioni anagrafiche di una ditta. Impossibile la cancellazione";
                    break;
                case enumTipoErrore.AS_CancellazioneDelegatoConferma:
                    ret = "Si vuole cancellare il delegato?";
                    break;
                // Confirmation prompts for deleting and for duplicating a company record in the
                // digital-fingerprint (impronta informatica) registry. Neither names the company.
                case enumTipoErrore.AS_CancellazioneDittaImprontaInformaticaConferma:
                    ret = "Si vuole cancellare la ditta selezionata?";
                    break;
                case enumTipoErrore.AS_DuplicazioneDittaImprontaInformaticaConferma:
                    ret = "Confermare la duplicazione dell'anagrafica ditta per Impronta Informatica?";
                    break;

                // Validation failed; asks whether to cancel the changes. ValidazioneNonCorretta
                // further down has the same wording with a leading space.
                case enumTipoErrore.LinkDiff_ValidazioneNonCorretta:
                    ret = "Validazione non corretta. Annullare le modifiche?";
                    break;

                // Row-editing prompts. ConfermaModificheRiga spans two lines: a notice that
                // changes were made, then the question whether to save the current row.
                case enumTipoErrore.ConfermaModificheRiga:
                    ret = "Sono state effettuate delle modifiche." + System.Environment.NewLine + "Salvare la riga corrente?";
                    break;
                case enumTipoErrore.ConfermareCancellaRighe:
                    ret = "Confermare la cancellazione delle righe selezionate?";
                    break;
                case enumTipoErrore.ConfermaUscitaSenzaSalvataggio:
                    ret = "Sono state effettuate delle modifche. Uscire senza salvare?";
                    break;
                // @1 names the object whose old associations in the destination company will be
                // lost. The text then asks whether to go ahead with the duplication.
                case enumTipoErrore.ConfermaDuplicazioneFraAziende:
                    ret = "La duplicazione provocherà la perdita delle vecchie associazioni nell'azienda di destinazione per l'oggetto '@1'. Procedere con la duplicazione?";
                    break;
                // Duplication outcome. The error variant says the operation was cancelled, so a
                // caller showing it should not also report partial success.
                case enumTipoErrore.DuplicazioneCompletataOK:
                    ret = "Duplicazione completata";
                    break;
                case enumTipoErrore.DuplicazioneCompletataErrori:
                    ret = "La duplicazione è terminata con errori. Operazione annullata";
                    break;
                // Generic yes/no prompts for deleting field rows, processing, restoring data,
                // saving, and deleting a lot. None takes arguments.
                case enumTipoErrore.ConfermareCancellaRigheCampi:
                    ret = "Confermare la cancellazione delle righe campi selezionate?";
                    break;
                case enumTipoErrore.ConfermaElaborazione:
                    ret = "Confermare l'elaborazione?";
                    break;
                case enumTipoErrore.ConfermaRipristino:
                    ret = "Confermare l'annullamento delle modifiche ed il ripristino dei dati?";
                    break;
                case enumTipoErrore.ConfermaSalvataggio:
                    ret = "Confermare il salvataggio dei dati?";
                    break;
                case enumTipoErrore.ConfermareCancellazioneLotti:
                    ret = "Confermare la cancellazione del Lotto?";
                    break;
                // LOTTI_ validation texts. Lengths are written into the literals: 100 characters
                // for the lot code just below, 1000 for notes further down. If the checks that use
                // these keys change their limits, these strings must be edited by hand, because
                // the method has no slot for the number.
                case enumTipoErrore.LOTTI_CodDescrittivoObbligatorio:
                    ret = "Il codice del Lotto è obbligatorio";
                    break;
                case enumTipoErrore.LOTTI_CodDescrittivoLunghezzaMassima:
                    ret = "Il codice del Lotto ha una lunghezza superiore a 100 caratteri";
                    break;
                case enumTipoErrore.LOTTI_CodDescrittivoUnivoco:
                    ret = "Il codice del Lotto deve essere univoco";
                    break;
                // Required-field texts for the lot's tax year, document type and grouping class.
                // LOTTI_CancellazioneNoLottoAperto, in between, refuses deletion of a closed lot.
                case enumTipoErrore.LOTTI_AnnoImpostaImprontaInfObbligatorio:
                    ret = "Anno Imposta obbligatorio";
                    break;
                case enumTipoErrore.LOTTI_CancellazioneNoLottoAperto:
                    ret = "Non è possibile cancellare un Lotto chiuso";
                    break;
                case enumTipoErrore.LOTTI_TipoDocumentoObbligatorio:
                    ret = "Tipo Documento obbligatorio";
                    break;
                case enumTipoErrore.LOTTI_ClasseRaggruppamentoObbligatorio:
                    ret = "Classe Raggruppamento obbligatoria";
                    break;
                // Says an open lot already exists with the same type and class. No argument
                // identifies which lot. GENER_42 further down states a similar rule and also names
                // the company.
                case enumTipoErrore.LOTTI_apertoUnicitaTipologiaClasse:
                    ret = "Esiste già un Lotto aperto con stessa tipologia e classe";
                    break;
                case enumTipoErrore.LOTTI_Note_LunghezzaMassima:
                    ret = "Le Note superano la lunghezza consentita di 1000 caratteri";
                    break;

                // GEN_ pair: updated, or nothing updated. Both are fixed and single-line with no
                // trailing break.
                case enumTipoErrore.GEN_AggiornamentoEffettuato:
                    ret = "Aggiornamento effettuato";
                    break;
                case enumTipoErrore.GEN_AggiornamentoNonEffettuato:
                    ret = "Nessun aggiornamento è stato effettuato";
                    break;

                // The company code is already associated with the current company. It takes no
                // arguments, so the code itself is not shown.
                case enumTipoErrore.DITTA_IMPRONTA_DittaAssociata:
                    ret = "Il Codice Ditta è già associato alla ditta corrente";
                    break;

                // Warns that removing the document type from the current category fully loses the
                // mapping between category fields and document-type fields, then asks whether to
                // continue. CambioTipologia further down words the same risk for changing the
                // type.
                case enumTipoErrore.AS_ASS_CategoriaAssociata:
                    ret = "Cancellando la tipologia documento alla categoria corrente si perderà completamente l'associazione tra i campi della categoria e i campi della tipologia documento attuale. Continuare?";
                    break;
                // Refusal: the category has records linked to lots, so its grouping class cannot
                // be changed.
                case enumTipoErrore.AS_ASS_LottiIncategoria:
                    ret = "La Categoria possiede dei record associati a Lotti, pertanto non è possibile modificare la classe di raggruppamento associata";
                    break;
                // Lot lifecycle confirmations for reopening, signing and closing.
                // InserimentoSuccessivo asks whether to set these parameters later.
                case enumTipoErrore.LOTTI_ConfermareRiaperturaLotti:
                    ret = "Confermare la riapertura del Lotto?";
                    break;
                case enumTipoErrore.LOTTI_ConfermareFirmaLotti:
                    ret = "Confermare la firma del Lotto?";
                    break;
                case enumTipoErrore.LOTTI_ConfermareChiusuraLotti:
                    ret = "Confermare la chiusura del Lotto?";
                    break;
                case enumTipoErrore.InserimentoSuccessivo:
                    ret = "Si desidera impostare questi parametri in un secondo momento?";
                    break;
                // @1 is the folder path, quoted. Example: args {"C:\Dati"} gives "La cartella
                // 'C:\Dati' è inesistente o irraggiungibile".
                case enumTipoErrore.CartellaNonTrovata:
                    ret = "La cartella '@1' è inesistente o irraggiungibile";
                    break;
                // Three-line confirmation before upgrading the database from version @1 to version
                // @2. It warns that user passwords will be set equal to the login. Both versions
                // are needed; with one argument, '@2' shows up literally as the target version.
                case enumTipoErrore.AggiornaPasswordUtenti:
                    ret = "L'aggiornamento del database dalla versione '@1' alla versione '@2' modificherà le password di accesso degli utenti. " + System.Environment.NewLine +
                          "Le nuove password saranno uguali al Login" + System.Environment.NewLine +
                          "Confermare l'aggiornamento?" ;
                    break;
                
                // Four-line warning, the third line starting with a space. @1 and @2 are again the
                // source and target versions. The text says passwords for the management-system
                // database connections become an empty string and must be set again afterwards.
                case enumTipoErrore.AggiornaPasswordDbBus:
                    ret = "L'aggiornamento del database dalla versione '@1' alla versione '@2' azzererà le password per l'accesso ai database del gestionale" + System.Environment.NewLine +
                          "Le password saranno uguali a una stringa vuota" + System.Environment.NewLine +
                          " Al termine dell'aggiornamento reimpostare le password per le connessioni" + System.Environment.NewLine +
                          "Confermare l'aggiornamento?" ;
                    break;

                // Fixed question asking whether to delete the current document. The next key is
                // the form that takes caller text.
                case enumTipoErrore.ConfermaEliminazioneDocumento:
                    ret = "Eliminare il documento corrente?";
                    break;
                // Wraps arbitrary caller text. args {"Il documento è firmato"} gives "Il documento
                // è firmato. Continuare?". With no arguments it returns "@1. Continuare?"
                // unchanged.
                case enumTipoErrore.ConfermaEliminazioneDocumentoContinua:
                    ret = "@1. Continuare?";
                    break;
                // Asks whether to continue when the connection has not been verified. It is a
                // question, not a hard error, so the caller can let the user go on.
                case enumTipoErrore.ConnessioneNonAttiva:
                    ret = "La connessione non è stata verificata. Continuare?";
                    break;
                // Three-line warning, each part joined by Environment.NewLine with no leading
                // space. Some data changed, saving keeps it, and the question asks whether to
                // continue without saving.
                case enumTipoErrore.UscitaSenzaSalvataggio:
                    ret = "Attenzione, alcuni dati sono stati modificati." + System.Environment.NewLine +
                    "Per mantenere le variazioni, occorre salvare le modifiche." + System.Environment.NewLine +
                    "Continuare senza salvare?";
                    break;
                // Three lines, the second and third starting with a space. The base table has no
                // records for this company. If no other company has records either, confirming
                // deletes the table from the system.
                case enumTipoErrore.CancellazioneTabellaNoRecord:
                    ret = "La tabella di base non possiede record per questa ditta" + System.Environment.NewLine +
                    " Confermando la cancellazione, se la tabella non dovesse possedere record per nessun'altra ditta, essa verrà cancellata dal sistema" + System.Environment.NewLine +
                    "Procedere?";
                    break;
                // Plural variant with the record count as @1. The singular case below is a
                // separate key with "1" written into the literal, so the caller picks the key from
                // the count. Example: args {"12"} gives "Ci sono 12 record della ditta attuale in
                // questa tabella di base" followed by three more lines.
                case enumTipoErrore.CancellazioneTabellaConRecord:
                    ret = "Ci sono @1 record della ditta attuale in questa tabella di base" + System.Environment.NewLine +
                    " Confermando la cancellazione tali record saranno eliminati e se dopo la loro" + System.Environment.NewLine +
                    " cancellazione non rimarrà nessun altro record di nessuna ditta, allora la tabella sarà eliminata dal sistema" + System.Environment.NewLine +
                    " Continuare?";
                    break;
                // Singular counterpart of the previous key. It needs no argument because the count
                // is fixed in the text. Its middle sentence is on one line, where the plural form
                // splits it over two.
                case enumTipoErrore.CancellazioneTabellaCon1Record:
                    ret = "C'è 1 record della ditta attuale in questa tabella di base" + System.Environment.NewLine +
                    " Confermando la cancellazione tali record saranno eliminati e se dopo la loro cancellazione non rimarrà nessun altro record di nessuna ditta allora la tabella sarà eliminata dal sistema" + System.Environment.NewLine +
                    " Continuare?";
                    break;
                // Fixed confirmations for deleting a base table and the selected fields. The field
                // prompt ends with a trailing space.
                case enumTipoErrore.ConfermaCancellazioneTabellaBase:
                    ret = "Confermare la cancellazione della tabella di base?";
                    break;
                case enumTipoErrore.ConfermaEliminaCampiSelezionati:
                    ret = "Confermare la cancellazione dei campi selezionati? ";
                    break;
                // Returns a space followed by @1, so the caller's text comes back with one leading
                // blank. args {"Testo"} gives " Testo", and no arguments give " @1".
                case enumTipoErrore.Generico:
                    ret = " @1";
                    break;
                // New-base-table warning: entered data will be lost. ModificaTabellabase, next,
                // says reloading the base tables discards edits. RicaricaTabelle further down says
                // the same in different word order.
                case enumTipoErrore.NuovaTabellabase:
                    ret = "I dati inseriti per la nuova tabella base verranno persi. Sei sicuro di voler continuare? ";
                    break;
                case enumTipoErrore.ModificaTabellabase:
                    ret = "Ricaricando le tabelle di base le modifiche andranno perse";
                    break;
                // A single short question. UscitaSenzaSalvataggio above is the three-line version
                // of the same idea.
                case enumTipoErrore.UScitaSenzaSalva:
                    ret = "Vuoi uscire senza salvare?";
                    break;
                // Moving a row's position requires the grid to be sorted by the Posizione column.
                // The text asks whether to sort now.
                case enumTipoErrore.RichiestaOrdinamentogriglia:
                    ret = "Per spostare la posizione è necessario ordinare la griglia per la colonna Posizione. Procedere con l'ordinamento ora?";
                    break;
                // @1 is the table already imported into the category. The text asks whether to
                // import it again.
                case enumTipoErrore.RichiestaNuovoImportTabella:
                    ret = "La tabella '@1' è già stata importata nella categoria. Importare di nuovo?";
                    break;
                case enumTipoErrore.AnnullaModifiche:
                    ret = "Annullare le eventuali modifiche apportate?";
                    break;
                // Before changing the indexed-files folder, the text reminds the user that nobody
                // may be working and that the folder must be moved to the new path, then asks for
                // confirmation.
                case enumTipoErrore.ConfermaModificaCartellaIndicizzati:
                    ret = "Accertarsi che nessun utente stia lavorando e ricordarsi di spostare la cartella dei file indicizzati sotto il nuovo percorso indicato. Confermare la modifica?";
                    break;
                // Two lines. First, make sure no user is working on the company. Then the
                // confirmation naming company @1 without quotes.
                case enumTipoErrore.CancellazioneDitta:
                    ret = "Prima di cancellare la ditta accertarsi che nessun utente stia attualmente lavorando sulla ditta stessa " + System.Environment.NewLine +
                          "Confermare la cancellazione della ditta @1?";
                    break;
                 // Category prompts for deleting, modifying, and losing the data of a new
                 // category. All are fixed.
                 case enumTipoErrore.ConfermaCancellazioneCategoria:
                    ret = "Eliminare la categoria selezionata?";
                    break;
                case enumTipoErrore.ConfermaModificaCategoria:
                    ret = "Confermare la modifica alla categoria?";
                    break;
                case enumTipoErrore.NuovaCategoriaPersi:
                    ret = "I dati inseriti per la nuova categoria verranno persi. Continuare?";
                    break;
                            
                case enumTipoErrore.RicaricaTabelle:
                    ret = "Ricaricando le tabelle di base andranno perse le modifiche";
                    break;
                            
                // Offers to show the log of field-association errors or warnings for categories
                // and object types. The detailed variant next takes @1 for the category and @2 for
                // the object type.
                case enumTipoErrore.PresenzaErroriVisLog:
                    ret = "Ci sono degli errori/warning nell'associazione campi per 'Categorie - Tipi oggetto'. Si desidera visualizzare il log di tali segnalazioni?";
                    break;
                case enumTipoErrore.PresenzaErroriDettVisLog:
                    ret = "Ci sono degli errori/warning nell'associazione campi tra categoria '@1' e tipologia oggetto '@2'. Si desidera visualizzare il log di tali segnalazioni?";
                    break;
                // Starts with a space, unlike LinkDiff_ValidazioneNonCorretta, which otherwise has
                // the same wording.
                case enumTipoErrore.ValidazioneNonCorretta:
                    ret = " Validazione non corretta. Annullare le modifiche?";
                    break;
                // Save prompt. CambioTipologia, next, warns about losing field associations when
                // the document type changes.
                case enumTipoErrore.SalvataggioDati:
                    ret = "Effettuare il salvataggio dei dati?";
                    break;
                case enumTipoErrore.CambioTipologia:
                    ret = "Cambiando la tipologia documento alla categoria corrente, si perderà completamente l'associazione tra i campi della categoria e i campi della tipologia documento attuale. Si desidera continuare?";
                    break;
                // @1 is the name of the file folder to delete, quoted.
                case enumTipoErrore.ConfermaCancellaFascicolo:
                    ret = "Cancellare il fascicolo '@1'?";
                    break;
                // Three lines. @1 is the file that cannot be updated. @2 is the reason, alone on
                // the middle line with a space on each side. Then the question whether to update
                // the other files. Example: args {"a.dll", "accesso negato"} makes the middle line
                // " accesso negato ".
                case enumTipoErrore.AggiornamentoFileNonPossibile:
                    ret = "Non è possibile aggiornare il file @1 a causa del seguente motivo:" + System.Environment.NewLine + " @2 " + 
                               System.Environment.NewLine + "Si desidera proseguire con l'aggiornamento degli altri file?";
                    break;
                // Fixed prompt to close the application. ConfermareSimulazione, next, takes the
                // database name as @1.
                case enumTipoErrore.UscitaApplicazione:
                    ret = "Procedere con la chiusura dell'applicazione?";
                    break;
                case enumTipoErrore.ConfermareSimulazione:
                    ret = "Confermare la simulazione dell'aggiornamento del database '@1'?";
                    break;
                // Two Environment.NewLine values in a row put an empty line between the
                // mandatory-backup warning and the question about converting database @1.
                case enumTipoErrore.ConfermareAggiornamentoDB:
                    ret = "ATTENZIONE! Prima di procedere con l'operazione, è obbligatorio eseguire un backup del database." + System.Environment.NewLine + 
                           System.Environment.NewLine + "Sei sicuro di voler proseguire con la conversione del database '@1'?";
                    break;
                // @1 is the saved search name to delete. ConfermaSalvataggioModifiche, next, warns
                // that changes will be lost and asks on a second line whether to continue.
                case enumTipoErrore.ConfermareCancellazioneRicerca:
                    ret = "Confermare la cancellazione della ricerca '@1'?";
                    break;
                case enumTipoErrore.ConfermaSalvataggioModifiche:
                    ret = "Sono state effettuate delle modifiche. Se si decide di continuare, tali modifiche andranno perse" +
                              System.Environment.NewLine + "Continuare?";
                    break;
                // @1 is a document count. Example: args {"40"} gives "Saranno aggiornati gli
                // attributi di n. 40 documenti", then "Continuare?" on the next line.
                case enumTipoErrore.ConfermaAggiornaAttributi:
                    ret = "Saranno aggiornati gli attributi di n. @1 documenti" +
                              System.Environment.NewLine + "Continuare?";
                    break;
                // Used when no object was selected. Only attributes from base tables will be
                // updated, then comes the question on a second line. No arguments.
                case enumTipoErrore.ConfermaAggiornaAttributiSoloTabelleBase:
                    ret = "Non è stato selezionato alcun oggetto. Saranno aggiornati solo gli attributi provenienti da tabelle di base " +
                              System.Environment.NewLine + "Continuare?";
                    break;
                // Bulk deletion prompt with the count as @1. ConfermaSovrascrittura, next, has no
                // placeholder and does not name the file being overwritten.
                case enumTipoErrore.ConfermaCancellaMassiva:
                    ret = "Saranno cancellati @1 documenti" +
                              System.Environment.NewLine + "Continuare?";
                    break;
                case enumTipoErrore.ConfermaSovrascrittura:
                    ret = "File esistente. Il file sarà sovrascritto " +
                              System.Environment.NewLine + "Continuare?";
                    break;
                // @1 documents are associated with @2 selected file folders. Example: args {"5",
                // "2"} gives "Saranno associati 5 documenti ai 2 fascicoli selezionati " and then
                // "Continuare?".
                case enumTipoErrore.AssociazioneMassivaFascicoli:
                    ret = "Saranno associati @1 documenti ai @2 fascicoli selezionati " +
                              System.Environment.NewLine + "Continuare?";
                    break;
                // Deletion confirmations. The signed-file text has no question mark. The
                // file-system variant next quotes the file name as @1.
                case enumTipoErrore.ConfermaCancellaFileFirmato:
                    ret = "Cancellare il file firmato e archiviato";
                    break;
                case enumTipoErrore.ConfermaCancellaFileDaFileSistem:
                    ret = "Confermare la cancellazione del file '@1'?";
                    break;
                // The FE_ keys relate to electronic invoicing (fattura elettronica, as the texts
                // say). FE_ConfermaCancellaDocumenti and FE_ConfermaCancellaDocumentiFirmati take
                // the document count as @1. The signed variant says documents go back to the
                // archived state.
                case enumTipoErrore.FE_ConfermaPerditaDatiInseriti:
                    ret = "I dati eventualmente inseriti/modificati non sono stati salvati. " +
                           System.Environment.NewLine + "Continuare?";
                    break;
                case enumTipoErrore.FE_ConfermaCancellaDocumenti:
                    ret = "Confermare la cancellazione definitiva di n. @1 documenti";
                    break;
                case enumTipoErrore.FE_ConfermaCancellaDocumentiFirmati:
                    ret = "Confermare la cancellazione di n. @1 documenti firmati. I documenti saranno riportati allo stato Archiviato in BusinessFile";
                    break;
                // Selection errors. Either nothing was selected, or nothing selected is in the
                // state that deletion requires: archived for final deletion, signed for deleting
                // signed files.
                case enumTipoErrore.FE_DocumentiNonSelezionati:
                    ret = "Nessun documento è stato selezionato";
                    break;
                case enumTipoErrore.FE_DocumentiDaCancellareNonSelezionati:
                    ret = "Nessun documento in 'Stato Archiviato' valido per la cancellazione definitiva, è stato selezionato";
                    break;
                case enumTipoErrore.FE_DocumentiDaCancellareFirmatiNonSelezionati:
                    ret = "Nessun documento in 'Stato Firmato' valido per la cancellazione dei file firmati, è stato selezionato";
                    break;
                // @1 is the workflow model to duplicate. FE_ConfermaInvioSDIDocumentiFirmati,
                // next, takes the count of signed documents to send.
                case enumTipoErrore.WF_confermaDuplicazione:
                    ret = "Confermare la duplicazione del modello '@1' ";
                    break;
                case enumTipoErrore.FE_ConfermaInvioSDIDocumentiFirmati:
                    ret = "Confermare l'invio di n. @1 documenti firmati";
                    break;
                // Refusal to mix documents in different states. The state-change prompt next takes
                // the initial state as @1 and the final state as @2, quoted, followed by
                // "Continuare?".
                case enumTipoErrore.FE_StatoNonOmogeneo:
                    ret = "Non è possibile selezionare documenti con stati diversi";
                    break;
                case enumTipoErrore.FE_ConfermaCambioStato:
                    ret = "Confermare il cambio stato. Stato iniziale '@1' stato finale '@2' " +
                           System.Environment.NewLine + "Continuare?";
                    break;

                // @1 is the company code of the target database. The import-mapping prompt after
                // it warns that old mappings are overwritten. FE_ConfermaAggiornamentoArcProc
                // repeats the database prompt for another target, with the same single argument.
                case enumTipoErrore.FE_ConfermaAggiornamento:
                    ret = "Confermare l'aggiornamento al database di Business Cod Azienda '@1' " +
                           System.Environment.NewLine + "Continuare?";
                    break;
                case enumTipoErrore.ConfermaImportMappature:
                    ret = "Confermare l'aggiornamento delle mappature. Le vecchie mappature saranno sovrascritte " +
                           System.Environment.NewLine + "Continuare?";
                    break;
                case enumTipoErrore.FE_ConfermaAggiornamentoArcProc:
                    ret = "Confermare l'aggiornamento al database di Arc Proc Cod Azienda '@1' " +
                           System.Environment.NewLine + "Continuare?";
                    break;
                // Asks whether to copy the lot folder before reopening. The two ConfermaRipristino
                // keys after it ask whether to restore all changes on the screen, the second also
                // exiting.
                case enumTipoErrore.LOTTI_RichiediCopiaPathRiaperturaLottiFirmati:
                    ret = "Si vuole effetuare una copia della cartella del lotto prima della riapetura?";
                    break;
                case enumTipoErrore.ConfermaRipristinoTotale:
                    ret = "Si desidera ripristinare tutte le modifiche apportate in questa maschera?";
                    break;
                case enumTipoErrore.ConfermaUscitaERipristinoTotale:
                    ret = "Si desidera uscire e ripristinare tutte le eventuali modifiche apportate in questa maschera?";
                    break;
                // Two lines: unsaved data, then "Salvare le modifiche?".
                // FE_ConfermaPerditaDatiInseriti above ends in "Continuare?" instead, so the
                // answer means the opposite.
                case enumTipoErrore.FE_ConfermaSalvataggioDatiInseriti:
                    ret = "I dati eventualmente inseriti o modificati non sono stati salvati. " +
                          System.Environment.NewLine + "Salvare le modifiche?";
                    break;
                // Both prompts advise a database backup first. The first confirms a category
                // update, the second a conversion of fields from varchar to nvarchar.
                case enumTipoErrore.ConfermareAggiornamentoCategorie:
                    ret = "Prima di procedere con l'aggiornamento, si consiglia di eseguire un backup del database." +
                              System.Environment.NewLine + "Confermare l'aggiornamento delle categorie?";
                    break;
                case enumTipoErrore.ConfermareConversioneDaVarcharInNvarchar:
                    ret = "Prima di procedere con la conversione, si consiglia di eseguire un backup del database." +
                              System.Environment.NewLine + "Confermare la conversione dei campi da varchar in nvarchar?";
                    break;
                // Fixed prompt to delete the selected activity. ConfermaImportFascicoli, next,
                // takes the categories as @1 and the destination folder as @2.
                case enumTipoErrore.ConfermaCancellazioneAttivita:
                    ret = "Sei sicuro di voler eliminare l'attività selezionata?";
                    break;
                case enumTipoErrore.ConfermaImportFascicoli:
                    ret = "Confermare import dei documenti contenuti nelle categorie '@1' all'interno del fascicolo '@2'?";
                    break;
                // Bulk feeding of all base tables, no arguments. The two following prompts take a
                // document count as @1 for sending to, or checking state in, the external document
                // service.
                case enumTipoErrore.ConfermaSovrascritturaTabelleDiBase:
                    ret = "Confermare l'alimentazione massiva di tutte le tabelle di base?";
                    break;
                case enumTipoErrore.ConfermaInvioDocEasyDocumenti:
                    ret = "Confermare l'invio di n. @1 documenti a DocEasy?";
                    break;
                case enumTipoErrore.FE_ConfermaControlloStatoDocEasyDocumenti:
                    ret = "Confermare il controllo dello stato di n.@1 documenti in DocEasy?";
                    break;
                // From here on most templates end with Environment.NewLine, so the returned string
                // finishes with a line break. Joining several results puts each on its own line,
                // and a caller that trims the text loses it. This key also quotes nothing: @1 is
                // the e-mail type, unquoted.
                case enumTipoErrore.ConfermaEliminazioneTipoEmail:
                    ret = "Confermare la cancellazione del tipo E-mail @1?" + System.Environment.NewLine;
                    break;
                // Numeric-input hints. InserireValoreNumericoInferiore takes the upper bound as
                // @1. Example: args {"100"} gives "Inserire valori numerici minori di 100" plus a
                // line break.
                case enumTipoErrore.InserireValoreNumerico:
                    ret = "Inserire valori numerici" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.InserireValoreNumericoInferiore:
                    ret = "Inserire valori numerici minori di @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.InserireValoreNumericoPositivo:
                    ret = "Inserire valori numerici positivi." + System.Environment.NewLine;
                    break;

                // User-import keys. Only UtenteActiveDirectory_ErrRecuperoUtenti takes an
                // argument, the error text as @1, and unlike its neighbours it has no trailing
                // line break.
                case enumTipoErrore.UtenteActiveDirectory_Master:
                    ret = "Selezionare un utente Master" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.UtenteActiveDirectory_Disabilitato:
                    ret = "Utente non abilitato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.UtenteActiveDirectory_ErrRecuperoUtenti:
                    ret = "Errore nel recupero degli utenti da Active Directory. Err: @1";
                    break;
                case enumTipoErrore.UtenteActiveDirectory_ErrNessunUtente:
                    ret = "Non sono stati trovati utenti da importare" + System.Environment.NewLine;
                    break;

                // The DigitaSignLogin_ keys are spelled as in the enum.
                // DigitaSignLogin_FileFirmati and DigitaSignLogin_FileNonFirmati are headers
                // ending in a colon and a line break, so text appended after them starts on the
                // next line.
                case enumTipoErrore.DigitaSignLogin_InsertPIN:
                    ret = "Inserire il PIN del dispositivo di firma" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DigitaSignLogin_FileFirmati:
                    ret = "File firmati:" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DigitaSignLogin_FileNonFirmati:
                    ret = "File non firmati:" + System.Environment.NewLine;
                    break;
                // The two certificate-date messages take the date as @1, already formatted,
                // because only strings are accepted. Example: args {"01/01/2030"} gives "Il
                // certificato di firma digitale ha data inizio validità 01/01/2030, pertanto non è
                // valido".
                case enumTipoErrore.DigitaSignLogin_CertificatoDataInizioNonValida:
                    ret = "Il certificato di firma digitale ha data inizio validità @1, pertanto non è valido" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DigitaSignLogin_CertificatoDataFineNonValida:
                    ret = "Il certificato di firma digitale ha data fine validità @1, pertanto non è valido" + System.Environment.NewLine;
                    break;
                // @1 is the signature error text. The key after it takes nothing and says the
                // signing object could not be initialised.
                case enumTipoErrore.DigitaSignLogin_CertificatoErrore:
                    ret = "Errore nella firma digitale. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DigitaSignLogin_CertificatoErroreInstanceObject:
                    ret = "Non è stato possibile inizializzare l'oggetto Digital Sign" + System.Environment.NewLine;
                    break;

                // Keys for the digital-fingerprint company registry. Only
                // DittaImprontaInformatica_AnomalieValidazione takes an argument: @1, the list of
                // anomalies, after a colon.
                case enumTipoErrore.DittaImprontaInformatica_SelezionaDitta:
                    ret = "Selezionare una ditta" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DittaImprontaInformatica_AnomalieValidazione:
                    ret = "In fase di validazione della ditta, si sono evidenziate le seguenti anomalie: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DittaImprontaInformatica_AggiornamentoNonEffettuato:
                    ret = "Aggiornamento non effettuato" + System.Environment.NewLine;
                    break;
                // Outcome texts for a fingerprint-company update. "will be done anyway", "done",
                // "done but delegates could not be associated", and "duplicated" are separate
                // keys, so the caller must pick the one that matches what happened.
                case enumTipoErrore.DittaImprontaInformatica_AggiornamentoComunqueEffettuato:
                    ret = "L'aggiornamento sarà comunque effettuato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DittaImprontaInformatica_AggiornamentoEffettuato:
                    ret = "Aggiornamento effettuato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DittaImprontaInformatica_AssociazioneDelegatiNonPossibile:
                    ret = "Aggiornamento effettuato per la ditta. Associazione con i delegati non possibile" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DittaImprontaInformatica_DuplicazioneEffettuata:
                    ret = "Duplicazione effettuata" + System.Environment.NewLine;
                    break;

                // Lot selection texts. The second asks for a lot that has already been saved.
                // Lotti_SalvataggioCompletato reuses the generic update-done wording.
                case enumTipoErrore.Lotti_SelezionaLotto:
                    ret = "Selezionare un lotto" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Lotti_SelezionaLottoPrecSalvato:
                    ret = "Selezionare un lotto precedentemente salvato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Lotti_SalvataggioCompletato:
                    ret = "Aggiornamento effettuato" + System.Environment.NewLine;
                    break;
                // Preconditions for sending a lot to the external document service. The document
                // type must allow it, the lot must be closed and not already sent, a fingerprint
                // company must be associated with both the current company and the lot, and its
                // connection parameters must be set. All are fixed texts.
                case enumTipoErrore.Lotti_TipoDocNonPrevedeDocEasy:
                    ret = "Il tipo documento associato al lotto non prevede l'utilizzo di DocEasy" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Lotto_NonChiusoPerDocEasy:
                    ret = "Il lotto non risulta essere chiuso, non può essere inviato a DocEasy." + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Lotti_ChiusoInviatoDocEasy:
                    ret = "Il lotto risulta essere chiuso, e inviato a DocEasy. Non può essere riaperto." + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Lotto_DocEasy_DittaCorrenteSenzaDittaImpInformatica:
                    ret = "Attenzione per la ditta corrente non risulta associata nessuna ditta impronta informatica." + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Lotto_DocEasy_SenzaDittaImpInformatica:
                    ret = "Attenzione per il lotto corrrente non risulta associata nessuna ditta impronta informatica." + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Lotto_DocEasy_ParametriDocEasyNonValorizzatiPerDitta:
                    ret = "Attenzione la ditta impronta informatica i parametri di connessione al servizio DocEasy non sono stati correttamente impostati." + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Lotto_DocEasy_LottoInviatoPrecedentemente:
                    ret = "Attenzione il lotto risulta già inviato a doc easy. Non è possibile reinviare lo stesso lotto." + System.Environment.NewLine;
                    break;
                // The lot has no associated documents. The key after it reports how many documents
                // were sent, with @1 the count.
                case enumTipoErrore.Lotti_NoDocAssociati:
                    ret = "Il lotto non ha documenti associati" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Lotti_InviatiDocADocEasy:
                    ret = "Sono stati inviati @1 documenti a DocEasy" + System.Environment.NewLine;
                    break;

                // @1 is the missing folder, unquoted. ExportFile_CartellaInesistente and
                // ParametriZip_CartellaInesistente further down return the same template.
                case enumTipoErrore.ParametriArchiviazioneSost_CartellaInesistente:
                    ret = "La cartella @1 è inesistente" + System.Environment.NewLine;
                    break;

                // Company-name entry. Either the code is empty or the company already exists. Both
                // are fixed.
                case enumTipoErrore.SceltaNomeDitta_ValorizzareCodDitta:
                    ret = "Valorizzare il codice ditta" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.SceltaNomeDitta_DittaEsistente:
                    ret = "La ditta è già esistente" + System.Environment.NewLine;
                    break;

                // TipologieDoc_ rules. A type linked to categories cannot change its
                // progressive-check flag, the description cannot be empty or duplicated, and a
                // linked field's length cannot be reduced.
                case enumTipoErrore.TipologieDoc_DocAssociatoCategorie:
                    ret = "La tipologia documento è associata a delle categorie, pertanto non è possibile variare il valore del flag controllo progressivi" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.TipologieDoc_CampoDescrizioneObbligatorio:
                    ret = "Il campo descrizione non può essere vuoto" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.TipologieDoc_DocumentiDescrDuplicata:
                    ret = "Non si possono inserire due documenti con la stessa Descrizione" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.TipologieDoc_ModificaWidthCampoAssociato:
                    ret = "Non è possibile ridurre la lunghezza di un campo associato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.TipologieDoc_SelezionareTipoDoc:
                    ret = "Selezionare il tipo documento" + System.Environment.NewLine;
                    break;
                // @1 names the document type that cannot get new fields, because its categories
                // are linked to open or closed lots. TipologieDoc_NoDeleteCampiAssocCategorie,
                // next, forbids deleting fields linked to categories.
                case enumTipoErrore.TipologieDoc_NoAddCampiTipoDocCategorieLotti:
                    ret = "Non è possibile aggiungere campi alla tipologia documento @1 perché associata a delle categorie che sono collegate a lotti aperti o chiusi" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.TipologieDoc_NoDeleteCampiAssocCategorie:
                    ret = "Non è possibile cancellare i campi associati a categorie" + System.Environment.NewLine;
                    break;

                // FE_DataEntry_ outcomes. The update and deletion failures both take the error
                // text as @1 after "Err: ".
                case enumTipoErrore.FE_DataEntry_AggiornamentoEffettuato:
                    ret = "Aggiornamento effettuato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.FE_DataEntry_AggiornamentoNonEffettuato:
                    ret = "Aggiornamento non effettuato. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.FE_DataEntry_CancellazioneNonEffettuata:
                    ret = "Cancellazione non effettuata. Err: @1" + System.Environment.NewLine;
                    break;

                // AssociaCategorieLink_ keys. The first says no company is mapped yet, despite
                // what the key name suggests by itself.
                case enumTipoErrore.AssociaCategorieLink_AziendaMappata:
                    ret = "Non c'è ancora nessuna azienda mappata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.AssociaCategorieLink_AssociazioneDuplicata:
                    ret = "Associazione duplicata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.AssociaCategorieLink_ImpossibileTrovareProgressivo:
                    ret = "Impossibile trovare il progressivo" + System.Environment.NewLine;
                    break;
                // @1 is the save error text. The following fixed keys ask for a company and report
                // that no management-system object exists in the database.
                case enumTipoErrore.AssociaCategorieLink_SalvataggioNonCompletato:
                    ret = "Il salvataggio dati è terminato con errori. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.AssociaCategorieLink_SelezionareAzienda:
                    ret = "Selezionare un'azienda" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.AssociaCategorieLink_NessunOggettoGestionale:
                    ret = "Non è presente nessun oggetto del gestionale nel database" + System.Environment.NewLine;
                    break;
                // @1 is the object, unquoted, followed by a space before the period. The wording
                // matches ConfermaDuplicazioneFraAziende except for the quoting and the trailing
                // line break.
                case enumTipoErrore.AssociaCategorieLink_Duplicazione:
                    ret = "La duplicazione provocherà la perdita delle vecchie associazioni nell'azienda di destinazione per l'oggetto @1 . Procedere con la duplicazione?" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.AssociaCategorieLink_DuplicazioneTerminata:
                    ret = "Duplicazione terminata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.AssociaCategorieLink_DuplicazioneNonTerminata:
                    ret = "Duplicazione non effettuata" + System.Environment.NewLine;
                    break;
                // Two association-done messages. The general one has no argument. The specific one
                // takes the category as @1 and the object type as @2.
                case enumTipoErrore.AssociaCategorieLink_AssCampiCategTipiOggettoGeneraleEseguita:
                    ret = "L'associazione campi Categorie - Tipi Oggetto è stata eseguita" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.AssociaCategorieLink_AssCampiCategTipiOggettoEseguita:
                    ret = "L'associazione campi per Categoria @1 - Tipologia Oggetto @2 è stata eseguita" + System.Environment.NewLine;
                    break;
                // Asks the user to save before running the check. ErroreGeneraFileLog reports a
                // failure creating the log file.
                case enumTipoErrore.AssociaCategorieLink_SalvataggioPrimaDiControllo:
                    ret = "Salvare le modifiche prima di effettuare il controllo" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ErroreGeneraFileLog:
                    ret = "Errore nella creazione del file Log" + System.Environment.NewLine;
                    break;

                // Fixed texts: descriptions could not be updated, and user import finished or did
                // not finish. The failure asks the user to check the saved connection.
                case enumTipoErrore.AssociaTabelleBase_ImpossibileAggDescr:
                    ret = "Impossibile aggiornare le descrizioni" + System.Environment.NewLine;
                    break;

                case enumTipoErrore.AssociaUtenti_ImportCompletato:
                    ret = "Import completato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.AssociaUtenti_ImportNonCompletato:
                    ret = "Import non completato. Verificare la Connessione salvata" + System.Environment.NewLine;
                    break;

                // Categorie_ texts about required name, selection, modify and delete outcomes,
                // inconsistent data, one field at a time, and system fields never being deleted.
                // None take arguments.
                case enumTipoErrore.Categorie_NomeCatObbligatorio:
                    ret = "Il nome della categoria è obbligatorio" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Categorie_SelezionaCategoria:
                    ret = "Selezionare una categoria" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Categorie_ModificaCompletata:
                    ret = "Categoria modificata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Categorie_EliminazioneCompletata:
                    ret = "Eliminazione categoria completata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Categorie_EliminazioneAnnullata:
                    ret = "Eliminazione categoria annullata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Categorie_NoSelezionataCategoria:
                    ret = "Selezionare almeno una categoria" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Categorie_CategoriaSelzionataNonCongrua:
                    ret = "La categoria selezionata non ha dati congrui con il database" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Categorie_SelezionareUnCampoAllaVolta:
                    ret = "Selezionare un campo alla volta" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Categorie_CampiSistemaNoDelete:
                    ret = "I campi di sistema non verranno eliminati" + System.Environment.NewLine;
                    break;

                // ConnessioneGestionale_ texts. The two "save the connection first" keys cover two
                // different target databases, and each "select a single database" key matches one
                // of them.
                case enumTipoErrore.ConnessioneGestionale_SalvaDatiBusNet:
                    ret = "Salvare la connessione al database di Business, prima di attivare altre funzioni" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConnessioneGestionale_SelezionaUnicoBusNetDB:
                    ret = "Selezionare un unico database di Business" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConnessioneGestionale_ImportCompletato:
                    ret = "Import completato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConnessioneGestionale_DatabaseNonEsistene:
                    ret = "Database non esistente, salvare i dati." + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConnessioneGestionale_ImportNonCompletato:
                    ret = "Import dati non completato. Operazione annullata " + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConnessioneGestionale_SalvaArcProcPrimaImportUtenti:
                    ret = "Salvare la connessione al database Arcproc, prima di attivare altre funzioni" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConnessioneGestionale_SelezionaUnicoArcProcDB:
                    ret = "Selezionare un unico database di Arcproc" + System.Environment.NewLine;
                    break;
                // Connection check outcomes. ConnessioneGestionale_CnnTerminata returns the same
                // text as ConnessioneGestionale_CnnNonVerificata.
                // ConnessioneGestionale_CnnDBNonRichiesto says the database is valid but not of
                // the required type.
                case enumTipoErrore.ConnessioneGestionale_CnnVerificata:
                    ret = "La connessione è stata verificata con successo" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConnessioneGestionale_CnnNonVerificata:
                    ret = "Non è stato possibile verificare la connessione" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConnessioneGestionale_CnnDBNonRichiesto:
                    ret = "Il database è valido ma non del tipo richiesto" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConnessioneGestionale_CnnTerminata:
                    ret = "Non è stato possibile verificare la connessione" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConnessioneGestionale_AggiornamentoCompletato:
                    ret = "Aggiornamento effettuato" + System.Environment.NewLine;
                    break;
                // Two lines, with the error text @1 alone on the second line after "Err: ". Unlike
                // its neighbours there is no trailing line break.
                case enumTipoErrore.ConnessioneGestionale_AggiornamentoNonCompletato:
                    ret = "Aggiornamento terminato con errori." + System.Environment.NewLine + 
                        "Err: @1";
                    break;

                case enumTipoErrore.Ditte_ErroreSalvataggioRecord:
                    ret = "Errore nel salvataggio della riga" + System.Environment.NewLine;
                    break;
                // @1 is the linked business company and @2 the business group (azienda) it belongs
                // to. The key after it reports a generic delete failure.
                case enumTipoErrore.Ditte_NoDeleteDittaAssocBusiness:
                    ret = "Non è possibile eliminare la ditta perchè associata a una ditta di Business: @1 dell'azienda: @2" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Ditte_ErrDeleteDitta:
                    ret = "Impossibile cancellare la ditta" + System.Environment.NewLine;
                    break;
                // @1 is the current company, which cannot be deleted. Ditte_CodiceObbligatorio and
                // the keys that follow are fixed required-field and uniqueness texts.
                case enumTipoErrore.Ditte_ErrDeleteDittaCorrente:
                    ret = "Impossibile cancellare la ditta corrente @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Ditte_CodiceObbligatorio:
                    ret = "Il codice è obbligatorio" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Ditte_DescrizioneObbligatoria:
                    ret = "La descrizione è obbligatoria" + System.Environment.NewLine;
                    break;
                // The 15-character limit for the company code is part of the literal. A different
                // limit means editing this string.
                case enumTipoErrore.Ditte_LunghezzaMassimaCodiceDitta:
                    ret = "La lunghezza massima consentita per il Codice Ditta è 15 caratteri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Ditte_CodiceEsistente:
                    ret = "Il codice è esistente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Ditte_DescrizioneEsistente:
                    ret = "La descrizione è esistente" + System.Environment.NewLine;
                    break;

                // FormatoFoglio_ texts: the scanner capability value is required, and the record
                // is a duplicate. Metadato_RecordDuplicato further down has the same duplicate
                // wording.
                case enumTipoErrore.FormatoFoglio_CTwainObbligatorio:
                    ret = "Il valore CapabilityTwain è obbligatorio" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.FormatoFoglio_RecordDuplicato:
                    ret = "Il record è duplicato" + System.Environment.NewLine;
                    break;

                // Gruppo_ texts for saving first, copy failure, and update done. The rest guard
                // administrator groups and single-row deletion.
                case enumTipoErrore.Gruppo_SalvaObbligatorio:
                    ret = "Prima di proseguire, salvare il Gruppo" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Gruppo_ErrNoCopia:
                    ret = "Non è stato possibile effettuare la copia" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Gruppo_AggiornamentoCompletato:
                    ret = "Aggiornamento effettuato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Gruppo_NoDirittiAccessoGruppiAmm:
                    ret = "Impossibile specificare i diritti di accesso per i gruppi amministrativi" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Gruppo_EliminaRiga:
                    ret = "Selezionare una riga per effettuare l'eliminazione" + System.Environment.NewLine;
                    break;
                // The system administrators group cannot be deleted and its access rights cannot
                // be set. Gruppo_NoDirittiAccessoGruppiAmm above states the rights rule for
                // administrative groups in general.
                case enumTipoErrore.Gruppo_ErrEliminaGruppoSistemaAdmin:
                    ret = "Impossibile eliminare il gruppo di sistema Amministratori" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Gruppo_ErrSpecificaDirittiGruppoAdmin:
                    ret = "Impossibile specificare i diritti di accesso per i gruppi Amministratori" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Gruppo_EliminaSingoloRecord:
                    ret = "Per eliminare i record, selezionare una riga alla volta" + System.Environment.NewLine;
                    break;

                // Barcode-mapping outcomes. MappaturaBarcode_MappaturaCompletata takes the mapping
                // name as @1, quoted.
                case enumTipoErrore.MappaturaBarcode_Eliminazione:
                    ret = "Eliminazione completata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.MappaturaBarcode_MappaturaCompletata:
                    ret = "Salvataggio della mappatura '@1' completata" + System.Environment.NewLine;
                    break;
                // @1 is the start position and @2 the length of the expected substring. Example:
                // args {"5", "3"} gives "Sotto-Stringa non trovata nella posizione con inizio: 5,
                // lunghezza: 3".
                case enumTipoErrore.MappaturaBarcode_ErrSottoStringa:
                    ret = "Sotto-Stringa non trovata nella posizione con inizio: @1, lunghezza: @2" + System.Environment.NewLine;
                    break;
                // Barcode verified. The confirmation after it takes the mapping name as @1 and
                // asks whether to delete it.
                case enumTipoErrore.MappaturaBarcode_BarcodeVerificato:
                    ret = "Il barcode è stato verificato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.MappaturaBarcode_ConfermaEliminaRecord_prm:
                    ret = "Procedere con l'eliminazione della mappatura '@1'?" + System.Environment.NewLine;
                    break;

                case enumTipoErrore.Metadato_RecordDuplicato:
                    ret = "Il record è duplicato" + System.Environment.NewLine;
                    break;

                // @1 to @4 receive four module codes, listed after a colon on a second line.
                // Example: args {"A","B","C","D"} gives the line "A, B, C, D". The shorter variant
                // further down needs only @1 and @2.
                case enumTipoErrore.ModuliMacchina_ModuliPrerequisiti_BF01_BF00_BF94_BF96:
                    ret = "I seguenti moduli sono un prerequisito e devono essere selezionati:" + System.Environment.NewLine +
                          "@1, @2, @3, @4" + System.Environment.NewLine;
                    break;
                // Only one of two modules may be active. They are given as @1 and @2, joined by
                // "o" on the second line.
                case enumTipoErrore.ModuliMacchina_AttivazioneUnicoModulo_BF01_BF00:
                    ret = "E' possibile attivare solo uno dei seguenti moduli:" + System.Environment.NewLine +
                          "@1 o @2" + System.Environment.NewLine;
                    break;
                // @1 is the module that cannot be active together with the bundle module, or in
                // the next key with the viewer module.
                case enumTipoErrore.ModuliMacchina_AttivazioneModuloBundle:
                    ret = "Il modulo @1 non è attivabile con il modulo bundle" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ModuliMacchina_AttivazioneModuloVisualizzatore:
                    ret = "Il modulo @1 non è attivabile con il modulo visualizzatore" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ModuliMacchina_ErrAbilitazioneModulo:
                    ret = "Impossibile abilitare il modulo" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ModuliMacchina_ModuliPrerequisiti_BF01_BF00:
                    ret = "I seguenti moduli sono un prerequisito e devono essere selezionati:" + System.Environment.NewLine +
                          "@1, @2" + System.Environment.NewLine;
                    break;
                // Invalid module name. The key after it takes the module as @1 and says the
                // licence's user-activation limit is reached.
                case enumTipoErrore.ModuliMacchina_NomeModuloInvalido:
                    ret = "Il nome del modulo non è valido" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ModuliMacchina_LimiteUtentiModulo:
                    ret = "E' stato raggiunto il numero massimo di attivazioni utente per il modulo @1 presenti in licenza" + System.Environment.NewLine;
                    break;

                // Parametri_ texts for a missing folder, update done, no record in the parameters
                // table, and a wrong maximum number of indexed files per folder.
                case enumTipoErrore.Parametri_CartellaInesistente:
                    ret = "La cartella è inesistente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Parametri_AggiornamentoCompletato:
                    ret = "Aggiornamento effettuato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Parametri_NessunRecordTrovato:
                    ret = "Nessun record trovato nella tabella Parametri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Parametri_ErrMaxFileIndicizzati:
                    ret = "Il numero massimo di file indicizzati nella cartella non è corretto" + System.Environment.NewLine;
                    break;
                // E-mail recovery days must be numeric and greater than zero. These are two
                // separate keys, so the caller picks the one for the failed check.
                case enumTipoErrore.Parametri_ValoreCorrettoRecuperoGiorniEmail:
                    ret = "Inserire un valore numerico nel numero giorni recupero e-mail" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Parametri_ValoreMaggioreZeroRecuperoGiorniEmail:
                    ret = "Inserire un valore maggiore di zero nel numero giorni recupero e-mail" + System.Environment.NewLine;
                    break;
                // The ATTIVATO/DISATTIVATO pairs differ in tense. The ...Completato keys say the
                // parameter has been activated or deactivated; the plain ones below say it is.
                // Each takes the parameter name as @1.
                case enumTipoErrore.Parametri_AttivazioneParametroCompletato:
                    ret = "Il parametro @1 è stato ATTIVATO" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Parametri_DisattivazioneParametroCompletato:
                    ret = "Il parametro @1 è stato DISATTIVATO" + System.Environment.NewLine;
                    break;
                // Fixed texts: the top-grid value and the compression threshold are not valid.
                case enumTipoErrore.Parametri_ValoreErratoTopGriglia:
                    ret = "Valore non corretto per top griglia" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Parametri_ValoreErratoSogliaCompressione:
                    ret = "Valore non corretto per la soglia di compressione" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Parametri_ParametroAttivato:
                    ret = "Il parametro @1 è ATTIVATO" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Parametri_ParametroDisattivato:
                    ret = "Il parametro @1 è DISATTIVATO" + System.Environment.NewLine;
                    break;
                // @1 is the category code that was not found. The next key rejects a category
                // value without naming it.
                case enumTipoErrore.ParametriBarcode_CategoriaNonTrovata:
                    ret = "La categoria con codice @1 non è stata trovata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ParametriBarcode_ValoreCategoriaNonAmmesso:
                    ret = "Valore non ammesso per la Categoria" + System.Environment.NewLine;
                    break;
                // Wrong password. The next key says base-table fields cannot be added to a
                // category without a key field.
                case enumTipoErrore.RichiediPassword_ErrPasswordErrata:
                    ret = "Password errata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.SceltaCampiPerCategoria_ChiaveObbligatoriaTabellaBase:
                    ret = "Non è possibile inserire campi di una tabella di base, senza un campo chiave" + System.Environment.NewLine;
                    break;

                // Copy refused for the category, a value must be selected, or the series must be
                // entered. All are fixed.
                case enumTipoErrore.Seleziona_ErrImpossibileCopiareCategoria:
                    ret = "Impossibile effettuare la copia per questa categoria" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Seleziona_SelezionareValore:
                    ret = "Selezionare un valore" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Seleziona_InserireSerie:
                    ret = "Inserire la serie" + System.Environment.NewLine;
                    break;
                // TabelleBase_ texts. The name is required, and the key field @1 contains
                // characters that are not allowed.
                case enumTipoErrore.TabelleBase_NomeTabellaObbligatorio:
                    ret = "Il nome della tabella è obbligatorio" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.TabelleBase_CaratteriInvalidiChiave:
                    ret = "Il campo chiave @1 contiene caratteri non ammessi" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.TabelleBase_CreazioneTabellaBaseCompletata:
                    ret = "Creazione della tabella di base completata" + System.Environment.NewLine;
                    break;
                // @1 is the list of categories using the field, put on its own line between two
                // line breaks, so a multi-line list from the caller shows as a block.
                case enumTipoErrore.TabelleBase_ErrCampoNonEliminabileAssocCategoria:
                    ret = "Impossibile eliminare il campo della tabella perchè utilizzato nelle seguenti categorie:" + System.Environment.NewLine +
                          "@1" + System.Environment.NewLine;
                    break;
                // Outcomes for deleting a base table: completed or cancelled. Both are fixed.
                case enumTipoErrore.TabelleBase_EliminazioneTabellaBaseCompletata:
                    ret = "Eliminazione della tabella base completata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.TabelleBase_EliminazioneTabellaBaseAnnullata:
                    ret = "Eliminazione della tabella base annullata" + System.Environment.NewLine;
                    break;

                // Spreadsheet-template texts. Creation-done takes the file path as @1. The other
                // two ask for a table or a sheet.
                case enumTipoErrore.TabelleBaseExcel_SelezionareTabellaPerModello:
                    ret = "Selezionare una tabella per creare il Modello" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.TabelleBaseExcel_CreazioneModelloCompletata:
                    ret = "Creazione del modello completata. File: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.TabelleBaseExcel_SelezionareFoglioExcelPerImportazione:
                    ret = "Selezionare un foglio Excel per importare i dati" + System.Environment.NewLine;
                    break;

                // The 100-character limit for the extended description is written into the
                // literal.
                case enumTipoErrore.TipiFileGestiti_LunghezzaMassimaDescrizioneEstesa:
                    ret = "La lunghezza massima consentita per la Descrizione Estesa è 100 caratteri" + System.Environment.NewLine;
                    break;

                // @1 is the login already in use, quoted. CampiNotifiche_AggiornamentoCompletato,
                // next, reuses the generic update-done text.
                case enumTipoErrore.Utenti_LoginEsistente:
                    ret = "Errore nel salvataggio. Il login '@1' risulta già esistente" + System.Environment.NewLine;
                    break;

                case enumTipoErrore.CampiNotifiche_AggiornamentoCompletato:
                    ret = "Aggiornamento effettuato" + System.Environment.NewLine;
                    break;

                // The connection was changed and the program will close for the change to take
                // effect. The caller shows the text; this method closes nothing.
                case enumTipoErrore.ParametriConnessione_ModificaConnessioneCompletataChiusura:
                    ret = "Modifica connessione completata. Per rendere effettive le modifiche, il programma sarà chiuso" + System.Environment.NewLine;
                    break;
                // Connection verification outcomes. Neither names the connection.
                case enumTipoErrore.ParametriConnessione_VerificaConnessioneCompletata:
                    ret = "Verifica connessione completata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ParametriConnessione_VerificaConnessioneNonCompletata:
                    ret = "Impossibile verificare la connessione" + System.Environment.NewLine;
                    break;

                // Category selection and data validation errors for user visibility.
                case enumTipoErrore.UtenteVisibilita_SelezionareCategoria:
                    ret = "Selezionare una categoria" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.UtenteVisibilita_ErrValidazioneDati:
                    ret = "Errore nella validazione dati" + System.Environment.NewLine;
                    break;

                // RicercaEstesa_ input hints. This one asks for numeric values. The next names the
                // date format gg/mm/aaaa (day/month/year) as fixed text, not tied to any culture
                // setting.
                case enumTipoErrore.RicercaEstesa_InserimentoValoriNnumerici:
                    ret = "Inserire valori tipo numerici" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.RicercaEstesa_InserimentoValoriDate:
                    ret = "Inserire valori tipo date [gg/mm/aaaa]" + System.Environment.NewLine;
                    break;
                // Only one category-type filter is allowed. The following keys ask to select or
                // create a search, the second specifically before saving.
                case enumTipoErrore.RicercaEstesa_ImpossibileInserireFiltriTipoCategoria:
                    ret = "Impossibile inserire più di un filtro per tipo categoria" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.RicercaEstesa_SelezionareInserireNuovaRicerca:
                    ret = "Selezionare o inserire una nuova ricerca" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.RicercaEstesa_SelezionareInserireNuovaRicercaPrimaSalva:
                    ret = "Selezionare o inserire una nuova ricerca prima di effettuare il salvataggio dati" + System.Environment.NewLine;
                    break;
                // Search update outcomes. The keys after them ask to pick a result record, or say
                // there is nothing to show.
                case enumTipoErrore.RicercaEstesa_AggiornamentoRicercaCompletato:
                    ret = "Aggiornamento della ricerca completato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.RicercaEstesa_AggiornamentoRicercaNonCompletato:
                    ret = "Aggiornamento della ricerca non effettuato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.RicercaEstesa_SelezionareRecordVisualizza:
                    ret = "Selezionare dai risultati il record da visualizzare" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.RicercaEstesa_NessunRecordVisualizzare:
                    ret = "Non sono presenti documenti da visualizzare" + System.Environment.NewLine;
                    break;

                // The ExportFile_ and ParametriZip_ keys return the same template as
                // ParametriArchiviazioneSost_CartellaInesistente: the path is @1, unquoted.
                case enumTipoErrore.ExportFile_CartellaInesistente:
                    ret = "La cartella @1 è inesistente" + System.Environment.NewLine;
                    break;

                case enumTipoErrore.ParametriZip_CartellaInesistente:
                    ret = "La cartella @1 è inesistente" + System.Environment.NewLine;
                    break;

                // Two lines. The current company is not linked to any management-system company,
                // so only base-table attributes will be updated. Both lines end in a line break.
                case enumTipoErrore.AggiornaAttributi_DittaNonAssociata:
                    ret = "La ditta corrente non è associata a nessuna Azienda/Codice Ditta del gestionale" + System.Environment.NewLine + 
                          "Saranno aggiornati solo gli attributi provenienti dalle tabelle di base" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.AggiornaAttributi_SelezionareCategoria:
                    ret = "Selezionare una categoria" + System.Environment.NewLine;
                    break;

                // Visualizzatore_ texts. The second says the user cannot insert into the current
                // category.
                case enumTipoErrore.Visualizzatore_SelezionareCategoria:
                    ret = "Selezionare una categoria" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Visualizzatore_UtenteNonAbilitatoCategoria:
                    ret = "Utente non è abilitato ad inserire sulla categoria corrente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Visualizzatore_ArchiviazioneCompletata:
                    ret = "Archiviazione completata" + System.Environment.NewLine;
                    break;
                // @1 is the save error text. The following fixed keys cover no documents to
                // delete, and selecting one or more documents, optionally from a single category.
                case enumTipoErrore.Visualizzatore_ErrSalvataggioDocumento:
                    ret = "Errore nel salvataggio del documento. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Visualizzatore_NoDocumentiCancellare:
                    ret = "Non sono presenti documenti da cancellare" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Visualizzatore_SelezionareDocumenti:
                    ret = "Selezionare uno o più documenti" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Visualizzatore_SelezionareDocumentiUnicaCategoria:
                    ret = "Selezionare uno o più documenti appartenenti ad una singola categoria" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Visualizzatore_SelezionareDocumento:
                    ret = "Selezionare un documento" + System.Environment.NewLine;
                    break;
                // Permission and outcome texts for the viewer. The last says there are no
                // documents to update.
                case enumTipoErrore.Visualizzatore_UtenteSenzaAutorizzazioni:
                    ret = "L'utente non ha i permessi per effettuare modifiche" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Visualizzatore_AggiornamentoCompletato:
                    ret = "Aggiornamento effettuato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Visualizzatore_InserimentoCompletato:
                    ret = "Inserimento completato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Visualizzatore_NoDocumentiAggiornare:
                    ret = "Non sono presenti documenti da aggiornare" + System.Environment.NewLine;
                    break;

                // Zoom_ texts: filters could not load, the folder has no documents, or the search
                // found nothing.
                case enumTipoErrore.Zoom_ErrCaricamentoFiltri:
                    ret = "Errore nel caricamento dei filtri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Zoom_FascicoloSenzaDocAssociati:
                    ret = "Il fascicolo selezionato non possiede documenti associati" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Zoom_NoRisultatiRicerca:
                    ret = "La ricerca non ha prodotto nessun risultato" + System.Environment.NewLine;
                    break;

                // WFConsolle_ workflow-console texts. A closed activity cannot change group, be
                // indexed or be cancelled, and selecting an activity is required.
                case enumTipoErrore.WFConsolle_CambioGruppoAttivita:
                    ret = "Impossibile cambiare gruppo ad una attività chiusa" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.WFConsolle_SelezionaAttivita:
                    ret = "Selezionare un'attività" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.WFConsolle_IndicizzareAttivitaChiusa:
                    ret = "Impossibile indicizzare un'attività chiusa" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.WFConsolle_AttivitaChiusa:
                    ret = "L'attività risulta già chiusa" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.WFConsolle_ErrRecuperoFlusso:
                    ret = "Impossibile recuperare il flusso" + System.Environment.NewLine;
                    break;
                // @1 is the flow that does not allow personal activities. The next key says no
                // active personal activities were found.
                case enumTipoErrore.WFConsolle_NoAttivitaPersonaliFlusso:
                    ret = "Il flusso @1 non ammette attività personali" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.WFConsolle_NoAttivitaPersonaliAttive:
                    ret = "Non sono state trovate attività personali attive" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.WFConsolle_AnnullareAttivitaChiusa:
                    ret = "Impossibile annullare un'attività chiusa" + System.Environment.NewLine;
                    break;
                // @1 is the activity for which rejection is not provided.
                case enumTipoErrore.WFConsolle_AnnullareAttivita:
                    ret = "Per l'attività @1 non è prevista la possibilità di respinta" + System.Environment.NewLine;
                    break;

                // WFEmail_ validation: subject and body, the code, and code uniqueness.
                // WFEmail_SalvataggioCompletato reuses the generic update-done text.
                case enumTipoErrore.WFEmail_ValidazioneOggettoTesto:
                    ret = "Inserire correttamente Oggetto e Testo e-mail" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.WFEmail_ValidazioneCodiceEmail:
                    ret = "Inserire correttamente il Codice e-mail" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.WFEmail_ValidazioneCodiceEmailDuplicato:
                    ret = "Il codice inserito è già utilizzato. Inserire un nuovo codice e-mail" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.WFEmail_SalvataggioCompletato:
                    ret = "Aggiornamento effettuato" + System.Environment.NewLine;
                    break;

                // The workflow model and task management keys share wording: update not done, and
                // no management-system object in the database.
                case enumTipoErrore.WFModGestione_SalvataggioNonCompletato:
                    ret = "Aggiornamento non effettuato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.WFModGestione_NessunOggettoDB:
                    ret = "Nessun oggetto del gestionale è presente nel database" + System.Environment.NewLine;
                    break;

                case enumTipoErrore.WFTaskGestione_SalvataggioNonCompletato:
                    ret = "Aggiornamento non effettuato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.WFTaskGestione_NessunOggettoDB:
                    ret = "Nessun oggetto del gestionale è presente nel database" + System.Environment.NewLine;
                    break;

                // DiffAssociaCategorieLink_ texts. They mirror the AssociaCategorieLink_ keys but
                // are separate members, so editing one set leaves the other unchanged.
                case enumTipoErrore.DiffAssociaCategorieLink_AziendaMappata:
                    ret = "Nessuna azienda risulta mappata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DiffAssociaCategorieLink_NessunOggettoDB:
                    ret = "Nessun oggetto del gestionale è presente nel database" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DiffAssociaCategorieLink_SelezionareCategoria:
                    ret = "Selezionare una categoria" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DiffAssociaCategorieLink_AssociazioneDuplicata:
                    ret = "L'associazione risulta duplicata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DiffAssociaCategorieLink_DuplicazioneCompletata:
                    ret = "Duplicazione dati completata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DiffAssociaCategorieLink_DuplicazioneNonCompletata:
                    ret = "Impossibile effettuare la duplicazione dati" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.DiffAssociaCategorieLink_SelezionareAzienda:
                    ret = "Selezionare un'azienda" + System.Environment.NewLine;
                    break;

                // ElaboraLink_ and Schedula_ keys return the same no-object text as the keys
                // above.
                case enumTipoErrore.ElaboraLink_NessunOggettoDB:
                    ret = "Nessun oggetto del gestionale è presente nel database" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Schedula_NessunOggettoDB:
                    ret = "Nessun oggetto del gestionale è presente nel database" + System.Environment.NewLine;
                    break;

                // A company must be selected before viewing the log.
                case enumTipoErrore.VisualizzaLog_NoDittaBusinessImpostata:
                    ret = "Selezionare una ditta di Business" + System.Environment.NewLine;
                    break;

                // Two lines: the connection configuration file could not be read, so a new file
                // with new parameters will be generated. The method only reports this.
                case enumTipoErrore.AggiornaDB_ErrLetturaFile:
                    ret = "Errore nella lettura del file di configurazione per la connessione al database." + System.Environment.NewLine +
                            "Verrà generato un nuovo file con nuovi parametri" + System.Environment.NewLine;
                    break;

                // @1 is the folder, quoted.
                case enumTipoErrore.ParametriIniziali_CartellaInesistente:
                    ret = "La cartella '@1' è inesistente" + System.Environment.NewLine;
                    break;

                // Password change: the entries do not match, the password is wrong, or the change
                // is done. The failure key takes the error text as @1.
                case enumTipoErrore.CambioPassword_ErrCoerenzaPassword:
                    ret = "Le password inserite non coincidono" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.CambioPassword_ErrPasswordErrata:
                    ret = "La password è errata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.CambioPassword_ModificaPasswordCompletata:
                    ret = "Modifica della password completata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.CambioPassword_ErrModificaPasswordNonCompletata:
                    ret = "Modifica password terminata con errori. Err: @1" + System.Environment.NewLine;
                    break;

                // Login_ texts. The first says the company code is missing from the database, so
                // the program cannot start.
                case enumTipoErrore.Login_CodiceDittaMancante:
                    ret = "Nel database non è presente il Codice Ditta. Il programma non può avviarsi" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Login_ErrLoginErrato:
                    ret = "Login errato" + System.Environment.NewLine;
                    break;
                // @1 is the user and @2 the company the user has no rights to access.
                case enumTipoErrore.Login_PermessiUtenteDitta:
                    ret = "L'utente @1 non ha i diritti per accedere alla ditta @2" + System.Environment.NewLine;
                    break;

                // The file could not be read and will be recreated with the new settings.
                // ParametriConnessione_ModificaConnessioneCompletata confirms the change. Both end
                // with a space before the line break.
                case enumTipoErrore.ParametriConnessione_ErrLetturaFile:
                    ret = "Errore nella lettura del file. Il file sarà ricreato con le nuove impostazioni " + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ParametriConnessione_ModificaConnessioneCompletata:
                    ret = "Modifica della connessione completata " + System.Environment.NewLine;
                    break;

                // Registrazione_ licence texts. Only the missing-file key takes an argument, the
                // file as @1.
                case enumTipoErrore.Registrazione_SelezionareFileLicenzaObbligatorio:
                    ret = "Il file della licenza non è stato selezionato " + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Registrazione_ErrFileLicenzaInesistente:
                    ret = "Il file @1 è inesistente. Registrazione annullata " + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Registrazione_RegistrazioneCompletata:
                    ret = "La procedura di registrazione è stata completata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Registrazione_ErrRegistrazioneAnnullata:
                    ret = "La procedura di registrazione è stata annullata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Registrazione_ErrChiaveNonCompatibile:
                    ret = "La chiave di registrazione non è compatibile con la versione corrente" + System.Environment.NewLine;
                    break;

                // Two lines: no module allows running the application, then the instruction to log
                // in as administrator. The next key is the one-line form without that instruction.
                case enumTipoErrore.Menu_ErrNoModuliBFAdmin:
                    ret = "Non si dispone di alcun modulo per l'esecuzione di BusinessFile " + System.Environment.NewLine +
                          "Accedere come Amministratore" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.Menu_ErrNoModuliBF:
                    ret = "Non si dispone di alcun modulo per l'esecuzione di BusinessFile" + System.Environment.NewLine;
                    break;

                // GetDoc_ texts. The download-zip and base working folders must be filled in, and
                // folder @1 does not exist.
                case enumTipoErrore.GetDoc_CartellaDownloadZipObbligatoria:
                    ret = "La cartella 'Cartella download zip' deve essere valorizzata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.GetDoc_CartellaObbligatoria:
                    ret = "La cartella '@1' non esiste" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.GetDoc_CartellaBaseObbligatoria:
                    ret = "La cartella 'Cartella base di lavoro' deve essere valorizzata" + System.Environment.NewLine;
                    break;
                // Processing outcome. The failure takes the error text as @1.
                case enumTipoErrore.GetDoc_ElaborazioneCompletata:
                    ret = "Elaborazione completata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.GetDoc_ElaborazioneNonCompletata:
                    ret = "Elaborazione dati terminata con errori. Err: @1" + System.Environment.NewLine;
                    break;

                // The clsSecurity_ keys here are single lines with no trailing line break.
                // clsSecurity_ErrLicenzaScaduta takes the expiry date as @1, quoted.
                case enumTipoErrore.clsSecurity_ErrDatiLicenzaMancantiDataBase:
                    ret = "I dati della Licenza non sono presenti nel database";
                    break;
                case enumTipoErrore.clsSecurity_ErrDatiModuliNonPresenti:
                    ret = "I dati moduli acquistati non presenti nel database";
                    break;
                case enumTipoErrore.clsSecurity_ErrDatiLicenzaNonCorretti:
                    ret = "I dati della Licenza presenti nel database non sono corretti";
                    break;
                case enumTipoErrore.clsSecurity_ErrLicenzaScaduta:
                    ret = "La Licenza è scaduta il '@1'";
                    break;
                // The number of users enabled for the web viewer module exceeds the licence.
                // clsUtenti_MaxNumeroUtentiAbilitatiVisualizzatoreWeb further down says the same
                // with "Licenza" capitalised.
                case enumTipoErrore.clsSecurity_ErrLimiteNumeroUtentiVW:
                    ret = "Il numero di utenti abilitati al modulo Visualizzatore Web è maggiore di quelli presenti nella licenza";
                    break;
                case enumTipoErrore.clsSecurity_ErrCodiceModuloNonCorretto:
                    ret = "La stringa dei moduli contiene un codice modulo non corretto";
                    break;
                case enumTipoErrore.clsSecurity_ErrLoginerrato:
                    ret = "Login errato";
                    break;

                // clsUtilityInterfaccia_ spreadsheet-template texts. @1 is the template path, and
                // the extension key quotes the same argument.
                case enumTipoErrore.clsUtilityInterfaccia_ModelloExcelInesistente:
                    ret = "Il modello Excel '@1' è inesistente o irraggiungibile";
                    break;
                case enumTipoErrore.clsUtilityInterfaccia_ModelloExcelImportaDati:
                    ret = "Scegliere un foglio Excel da cui importare i dati";
                    break;
                case enumTipoErrore.clsUtilityInterfaccia_ModelloExcelEstensione:
                    ret = "Il modello Excel '@1' non ha un'estensione valida es. xls o xlsx";
                    break;
                // @1 is the worksheet not found in the file. The template-not-valid key after it
                // says cell B1 must hold the table name.
                case enumTipoErrore.clsUtilityInterfaccia_ModelloExcelNoFoglioLavoro:
                    ret = "Nel file Excel non è stato trovato il foglio di lavoro '@1'. Impossibile eseguire l'importazione ";
                    break;
                case enumTipoErrore.clsUtilityInterfaccia_ModelloExcelNonValidoB1:
                    ret = "Il modello Excel non è valido. Non possiede il nome della Tabella nella cella B1";
                    break;
                // @1 is the table named in the template that does not exist in the database. The
                // permission key after it takes the user as @1 and the table as @2.
                case enumTipoErrore.clsUtilityInterfaccia_ModelloExcelTabellaInesistente:
                    ret = "Il modello Excel non è valido. La Tabella '@1' non esiste nel database";
                    break;
                case enumTipoErrore.clsUtilityInterfaccia_UtenteNoPermessiTabellaImport:
                    ret = "L'utente '@1' non possiede i permessi di scrittura per la tabella '@2'. Impossibile eseguire l'importazione";
                    break;
                // Fixed exception notice. Then import completed, and import finished with errors,
                // which takes the error text as @1.
                case enumTipoErrore.clsUtilityInterfaccia_Eccezioni:
                    ret = "Si sono verificate delle eccezioni";
                    break;
                case enumTipoErrore.clsUtilityInterfaccia_ModelloExcelImportazioneCompletata:
                    ret = "Importazione completata";
                    break;
                case enumTipoErrore.clsUtilityInterfaccia_ErrModelloExcelImportazioneNonCompletata:
                    ret = "Importazione terminata con errori. Err: @1";
                    break;
                // @1 is the template's column count and @2 the table's, each in parentheses,
                // followed by two lines of explanation and advice. Example: args {"5","6"} gives
                // "(5)" and "(6)".
                case enumTipoErrore.clsUtilityInterfaccia_ModelloExcelColonneNonCongruenti:
                    ret = "Il numero delle colonne del modello Excel (@1) non corrisponde al reale numero delle colonne della tabella (@2) " +
                          System.Environment.NewLine + "Probabilmente la tabella è stata modificata dopo la creazione del modello Excel. Impossibile eseguire l'importazione." +
                          System.Environment.NewLine + "Si consiglia di salvare i dati immessi nel modello Excel e quindi ricrearlo reinserendo i dati ";
                    break;
                case enumTipoErrore.clsUtilityInterfaccia_ModelloExcelCreazioneCompletata:
                    ret = "Creazione del Modello completata." + System.Environment.NewLine +
                          "Tabella '@1' " + System.Environment.NewLine +
                          "File: '@1' ";
                    break;
                // The base table consists of a single auto-incrementing field, so no template can
                // be generated. The next key says the spreadsheet application was not found.
                case enumTipoErrore.clsUtilityInterfaccia_TabellaUnicoCampoIdentity:
                    ret = "La tabella di base consta di un unico campo auto-incrementante, pertanto non è possibile generare un modello Excel";
                    break;
                case enumTipoErrore.clsUtilityInterfaccia_MicrosoftExcelNonTrovato:
                    ret = "Microsoft Excel non trovato o non installato correttamente nel sistema";
                    break;
                // @1 is the template file name that already exists. The text asks whether to
                // delete it and create a new one.
                case enumTipoErrore.clsUtilityInterfaccia_ModelloExcelDuplicato:
                    ret = "Attenzione, un file modello Excel con nome @1 è già presente. Cancellare il file e creare un nuovo modello?";
                    break;
                // The file is read-only, or file @1 is missing or unreachable.
                case enumTipoErrore.clsUtilityInterfaccia_ModelloExcelSoloLettura:
                    ret = "Il file Excel è in sola lettura";
                    break;
                case enumTipoErrore.clsUtilityInterfaccia_FileExcelInesistente:
                    ret = "Il file Excel @1 è inesistente o irraggiungibile";
                    break;

                // frmRicercaFascicolo_ texts. The search-error key at the end takes the folder
                // name as @1.
                case enumTipoErrore.frmRicercaFascicolo_FunzioneNonDisp:
                    ret = "Funzione non disponibile";
                    break;

                case enumTipoErrore.frmRicercaFascicolo_AggiornamentoCompletato:
                    ret = "Aggiornamento effettuato";
                    break;
                case enumTipoErrore.frmRicercaFascicolo_AggiornamentoNonCompletato:
                    ret = "Aggiornamento non effettuato";
                    break;
                case enumTipoErrore.frmRicercaFascicolo_FascicoloObbligatorio:
                    ret = "Selezionare un fascicolo";
                    break;
                case enumTipoErrore.frmRicercaFascicolo_ErrRicercaFascicolo:
                    ret = "Errore nella ricerca del Fasciolo '@1'";
                    break;

                // Folder-and-category import texts. The deletion and update failures take the
                // error text as @1.
                case enumTipoErrore.frmSelezionaFascicoloCategoriaImport_FascicoloObbligatorio:
                    ret = "Selezionare un fascicolo";
                    break;
                case enumTipoErrore.frmSelezionaFascicoloCategoriaImport_CategoriaObbligatoria:
                    ret = "Selezionare una categoria";
                    break;
                case enumTipoErrore.frmSelezionaFascicoloCategoriaImport_FascicoloDestObbligatorio:
                    ret = "Selezionare un fascicolo di destinazione";
                    break;
                case enumTipoErrore.frmSelezionaFascicoloCategoriaImport_CancellazioneFascicoloCompletata:
                    ret = "Cancellazione fascicolo completata";
                    break;
                case enumTipoErrore.frmSelezionaFascicoloCategoriaImport_ErrCancellazioneFascicoloNonCompletata:
                    ret = "Cancellazione fascicolo terminata con errori. Err: @1";
                    break;
                case enumTipoErrore.frmSelezionaFascicoloCategoriaImport_AggFascicoloCompletato:
                    ret = "Aggiornamento fascicolo completato";
                    break;
                case enumTipoErrore.frmSelezionaFascicoloCategoriaImport_ErrAggFascicoloNonCompletato:
                    ret = "Aggiornamento fascicolo terminato con errori. Err: @1";
                    break;

                // ucFascicoli_ texts: no documents, unsaved folder, nothing to zip, folder
                // selection, no folders on the same object type, and a folder to import.
                case enumTipoErrore.ucFascicoli_NoDocumentiFascicolo:
                    ret = "Nessun documento per il fascicolo";
                    break;
                case enumTipoErrore.ucFascicoli_NoDocumentiFascicoloNoSalvato:
                    ret = "Nessun documento per il fascicolo. Fascicolo non salvato";
                    break;
                case enumTipoErrore.ucFascicoli_NoFileCompressioneZip:
                    ret = "Nessun file trovato da comprimere";
                    break;
                case enumTipoErrore.ucFascicoli_FascicoloObbligatorio:
                    ret = "Selezionare un fascicolo";
                    break;
                case enumTipoErrore.ucFascicoli_NoFascicoliStessoTipoOggetto:
                    ret = "Il documento non ha fascicoli associati sullo stesso tipo oggetto";
                    break;
                case enumTipoErrore.ucFascicoli_FascicoloDaImportare:
                    ret = "Selezionare un fascicolo da importare";
                    break;

                // Imported rows cannot be deleted. The next key is two lines: the linked base
                // table cannot change, so the row must be deleted and recreated.
                case enumTipoErrore.frmAlimentaTabellaBase_NoCancellareRigheImportate:
                    ret = "Non si possono eliminare le righe importate";
                    break;
                case enumTipoErrore.frmAssociaTabellaBase_NoCancellareRigheImportate:
                    ret = "Non si può cambiare la tabella di base associata." + System.Environment.NewLine + "Per proseguire, eliminare e ricreare la riga attuale";
                    break;

                // Validation done. No checks can run while editing.
                case enumTipoErrore.frmAssociaTabellaBase_ValidazioneCompletata:
                    ret = "Validazione completata";
                    break;
                case enumTipoErrore.frmAssociaTabellaBase_NoControlliInModifica:
                    ret = "Non è possibile effettuare controlli mentre si è in modifica";
                    break;

                case enumTipoErrore.frmCategorie_CategoriaObbligatoria:
                    ret = "Selezionare una categoria";
                    break;

                // frmExportFile_ texts. The first asks for a save path. The next confirms the file
                // was saved.
                case enumTipoErrore.frmExportFile_PercorsoSalvaObbligatorio:
                    ret = "Selezionare il percorso di salvataggio";
                    break;
                case enumTipoErrore.frmExportFile_SalvataggioFileCompletato:
                    ret = "Salvataggio file completato";
                    break;
                // @1 is the unreachable save path. The next key takes the file that could not be
                // written.
                case enumTipoErrore.frmExportFile_ErrSalvataggioFileNoPercorsoNonCompletato:
                    ret = "Errore nel salvataggio del file. Il percorso '@1' è inesistente o irraggiungibile";
                    break;
                case enumTipoErrore.frmExportFile_ErrSalvataggioFileNonCompletato:
                    ret = "Impossibile scrivere il file '@1'";
                    break;
                // The mail client could not open automatically, and it has to be closed first. The
                // key after it takes the error text as @1.
                case enumTipoErrore.frmExportFile_NoAprireOutlook:
                    ret = "Impossibile aprire Outlook in automatico. Per procedere, assicurarsi di aver chiuso Outlook";
                    break;
                case enumTipoErrore.frmExportFile_ErrElaborazioneNonCompletata:
                    ret = "Elaborazione terminata con errori. Err: @1";
                    break;
                // @1 is the name of the encoding that was not found.
                case enumTipoErrore.frmExportFile_ErrElaborazioneEncodeNonCompletata:
                    ret = "Elaborazione non effettuata. Non è stato trovato l'Encode per '@1'";
                    break;

                // frmParametriZip_ texts. The existence-check key takes the path as @1, and the
                // failure takes the error text as @1.
                case enumTipoErrore.frmParametriZip_CartellaFileObbligatoria:
                    ret = "Selezionare una cartella per i file da elaborare";
                    break;
                case enumTipoErrore.frmParametriZip_NomeFileObbligatoria:
                    ret = "Selezionare un nome per il file";
                    break;
                case enumTipoErrore.frmParametriZip_ControlloEsistenzaCartella:
                    ret = "Controllo esistenza cartella non effettuato. Il percorso '@1' è inesistente";
                    break;
                case enumTipoErrore.frmParametriZip_ComprimiCartellaCompletato:
                    ret = "Compressione della cartella completata";
                    break;
                case enumTipoErrore.frmParametriZip_ComprimiCartellaNonCompletato:
                    ret = "Compressione della cartella terminata con errore. Err: @1";
                    break;

                case enumTipoErrore.frmFiltroCategorieExport_CategoriaObbligatoria:
                    ret = "Selezionare una categoria";
                    break;

                // frmVisualizzatore_ texts: removing from a folder failed, a document is required,
                // no permission to modify, and a category is required.
                case enumTipoErrore.frmVisualizzatore_ImpossibileEliminareFascicolo:
                    ret = "Impossibile eliminare il documento dal fascicolo";
                    break;
                case enumTipoErrore.frmVisualizzatore_DocumentoObbligatorio:
                    ret = "Selezionare un documento";
                    break;
                case enumTipoErrore.frmVisualizzatore_NoPermessiUtenteModificaDocumento:
                    ret = "L'utente corrente non ha i permessi per modificare il documento";
                    break;
                case enumTipoErrore.frmVisualizzatore_CategoriaObbligatoria:
                    ret = "Selezionare una categoria";
                    break;
                // @1 is the original extension that a replacement file must match. The next keys
                // say the extension is not registered and the file failed to open.
                case enumTipoErrore.frmVisualizzatore_NoSelezionareFileEstenzioneDiversaOrigine:
                    ret = "Impossibile selezionare il file con estenzione diversa da quella di origine: '@1'";
                    break;
                case enumTipoErrore.frmVisualizzatore_EstenzioneFileNonRegistrata:
                    ret = "L'estenzione del file non è registrata in Business File";
                    break;
                case enumTipoErrore.frmVisualizzatore_ErrAperturaFile:
                    ret = "Errore nell'apertura del file";
                    break;
                case enumTipoErrore.frmVisualizzatore_TutteCategorieObbligatoria:
                    ret = "Selezionare una categoria o l'opzione tutte le categorie";
                    break;

                // Operator selection for a filter. The e-mail type key after it refuses deletion
                // while tasks use the type.
                case enumTipoErrore.ucFiltro_OperatoreObbligatorio:
                    ret = "Selezionare un'operatore";
                    break;

                case enumTipoErrore.frmWf_Email_ImpossibileEliminareTipoEmailUtilizzataTask:
                    ret = "Impossibile eliminare la tipologia di e-mail, perchè utilizzata in alcuni Task";
                    break;

                // @1 is shown in quotes after the statement that lot management cannot be used.
                case enumTipoErrore.clsASLottiTestata_ImpossibileUtilizzareGestioneLotti:
                    ret = "Impossibile utilizzare la gestione dei Lotti '@1'";
                    break;

                // @1 is the number of records processed and @2 the number of linked documents.
                // Example: args {"10","4"} gives "Record elaborati '10' - Doc. Collegati '4'".
                case enumTipoErrore.frmElaboraLink_RecordElaborati:
                    ret = "Record elaborati '@1' - Doc. Collegati '@2'";
                    break;

                // Categories cannot be updated automatically. The frmManager_ keys ask for a row
                // to delete or a grid row.
                case enumTipoErrore.frmAggiornaDB_NoAggCategorieAutomatico:
                    ret = "Non è possibile aggiornare le categorie in automatico";
                    break;

                case enumTipoErrore.frmManager_SelezionareRigaEliminare:
                    ret = "Selezionare la riga da eliminare";
                    break;
                case enumTipoErrore.frmManager_SelezionareRigaGriglia:
                    ret = "Prima di effettuare l'operazione, selezionare una riga della griglia";
                    break;

                // frmImpostazioni_ texts: sources path, mappings file, category, valid category,
                // and log creation failure.
                case enumTipoErrore.frmImpostazioni_PercorsoSorgentiObbligatorio:
                    ret = "Selezionare il percorso dei sorgenti";
                    break;
                case enumTipoErrore.frmImpostazioni_FileMappatureObbligatorio:
                    ret = "Selezionare il file delle mappature";
                    break;
                case enumTipoErrore.frmImpostazioni_CategoriaObbligatoria:
                    ret = "Selezionare una categoria";
                    break;
                case enumTipoErrore.frmImpostazioni_CategoriaValidaObbligatoria:
                    ret = "Selezionare una categoria valida";
                    break;
                case enumTipoErrore.frmImpostazioni_ErrCreazioneFileLog:
                    ret = "Errore nella creazione del file log. Elaborazione non effettuata";
                    break;
                // Base-table processing. The error variant takes the error text as @1.
                case enumTipoErrore.frmImpostazioni_TabellaBaseObbligatoria:
                    ret = "Selezionare una tabella di base";
                    break;
                case enumTipoErrore.frmImpostazioni_ElaborazioneTabelleBaseCompletata:
                    ret = "Elaborazione completata";
                    break;
                case enumTipoErrore.frmImpostazioni_ErrElaborazioneTabelleBaseNonCompletata:
                    ret = "Elaborazione delle tabelle di base terminata con errori. Err: @1";
                    break;
                // @1 is the item reported as already installed, so it cannot be applied.
                case enumTipoErrore.frmImpostazioni_FixCorretta:
                    ret = "Impossibile applicare la seguente Fix '@1'. Risulta già installata";
                    break;

                // A company must be mapped. The next key asks for a row to insert.
                case enumTipoErrore.frmMenu_NessunaAziendaMappata:
                    ret = "Occorre mappare un'azienda";
                    break;

                case enumTipoErrore.frmDelegatiConservazione_RigaInserireObbligatoria:
                    ret = "Selezionare una riga da inserire";
                    break;

                // @1 is the workflow. The first variant says mandatory category control is set but
                // no allowed categories are listed. The second also takes the categories as @2 and
                // adds a line saying processing was not done.
                case enumTipoErrore.frmSelezionaFascicoloCategoriaImport_ControlloObbCatNoCatAmmesse:
                    ret = "Attenzione al workflow '@1'. E' stato impostato il controllo obbligatorio delle categorie, ma non sono state specificate quelle ammesse";
                    break;
                case enumTipoErrore.frmSelezionaFascicoloCategoriaImport_ControlloObbCatNoCatAmmesseNonCompletata:
                    ret = "Attenzione al workflow '@1'. E' stato impostato il controllo obbligatorio sulle categorie: @2" + System.Environment.NewLine +
                          "Elaborazione non effettuata";
                    break;
 
                // No object to save.
                case enumTipoErrore.frmFE_DataEntry_NessunOggettoSalvare:
                    ret = "Nessun oggetto da salvare";
                    break;

                // frmFE_Consolle_ state texts. The update failure takes the error text as @1. The
                // next key refuses returning to the ARCHIVIATO_BF state.
                case enumTipoErrore.frmFE_Consolle_AggiornamentoStatoCompletato:
                    ret = "Aggiornamento effettuato";
                    break;
                case enumTipoErrore.frmFE_Consolle_ErrAggiornamentoStatoNonCompletato:
                    ret = "Aggiornamento dello stato terminato con errori. Err: @1";
                    break;
                case enumTipoErrore.frmFE_Consolle_RitornoStatoArchiviatoBF:
                    ret = "Impossibile tornare ad uno stato di ARCHIVIATO_BF";
                    break;
                // Asks for a valid start date for the e-mail check, in gg/mm/aaaa format. The next
                // key takes the number of invoices sent as @1.
                case enumTipoErrore.frmFE_Consolle_DataInizioControlloEmailValida:
                    ret = "Selezionare una data inizio controllo e-mail valida (gg/mm/aaaa)";
                    break;
                case enumTipoErrore.frmFE_Consolle_NumeroSDIFattureInviate:
                    ret = "Sono state inviate allo SDI @1 fatture";
                    break;
                // File operation failures for delete, sign, view, select and load data. Each takes
                // the error text as @1.
                case enumTipoErrore.frmFE_Consolle_ErrEliminazioneFile:
                    ret = "La cancellazione del file è terminata con errori. Err: @1";
                    break;
                case enumTipoErrore.frmFE_Consolle_ErrFirmaFile:
                    ret = "Errore nella firma del file. Err: @1";
                    break;
                case enumTipoErrore.frmFE_Consolle_ErrVisualizzazioneFile:
                    ret = "Errore nella visualizzazione del file. Err: @1";
                    break;
                case enumTipoErrore.frmFE_Consolle_ErrSelezioneFile:
                    ret = "Errore nella selezione del file. Err: @1";
                    break;
                case enumTipoErrore.frmFE_Consolle_ErrCaricamentoDati:
                    ret = "Errore nel caricamento dei dati. Err: @1";
                    break;
                // XML file texts: missing, cannot be extracted, or validation failed, the last
                // with the error text as @1.
                case enumTipoErrore.frmFE_Consolle_FileXmlInesistente:
                    ret = "Il file XML è inesistente";
                    break;
                case enumTipoErrore.frmFE_Consolle_ImpossibileEstrarreXml:
                    ret = "Impossibile estrarre il file XML";
                    break;
                case enumTipoErrore.frmFE_Consolle_ErrFileXmlNonValidato:
                    ret = "Validazione file XML terminata con errori. Err: @1";
                    break;
                // The document type with its management-system key could not be extracted from the
                // XML. The next key takes that key as @1 and says no such type exists.
                case enumTipoErrore.frmFE_Consolle_ImpossibileEstrarreDocChiaveGestDaXml:
                    ret = "Impossibile estrarre dal file XML il tipo documento con chiave gestionale";
                    break;
                case enumTipoErrore.frmFE_Consolle_TipoDocChiaveGestNoEsiste:
                    ret = "Il tipo documento con chiave gestionale '@1' è inesistente";
                    break;
                // @1 is the document type whose linked category does not exist. The next key says
                // the fingerprint company is not linked to the current company.
                case enumTipoErrore.frmFE_Consolle_CatAssocTipoDocNoEsiste:
                    ret = "La categoria associata al tipo documento '@1' è inesistente";
                    break;
                case enumTipoErrore.frmFE_Consolle_DittaImprontaAnaNoAssocDittaCorrente:
                    ret = "La ditta Impronta Anagrafica non è associata alla ditta corrente";
                    break;
                case enumTipoErrore.frmFE_Consolle_ElaborazioneCompletata:
                    ret = "Elaborazione completata";
                    break;
                // Processing error with @1, then the count of invoices sent as @1, then the module
                // @1 not enabled on this PC.
                case enumTipoErrore.frmFE_Consolle_ErrElaborazioneNonCompletata:
                    ret = "Elaborazione terminata con errori. Err: @1";
                    break;
                case enumTipoErrore.frmFE_Consolle_FattureInviateDocEasy:
                    ret = "Sono state inviate numero @1 fatture a DocEasy";
                    break;
                case enumTipoErrore.frmFE_Consolle_ModuloNonAbilitato:
                    ret = "Modulo '@1' non abilitato su questo PC";
                    break;
                // Fixed texts: no documents to update the state for, or a selection mixing
                // different fingerprint companies.
                case enumTipoErrore.frmFE_Consolle_NoDocuTrovatiDocEasy:
                    ret = "Non sono stati trovati documenti per cui aggiornare lo stato da DocEasy";
                    break;
                case enumTipoErrore.frmFE_Consolle_SelezioneFileNonOmogenea:
                    ret = "La selezione dei file non è omogenea, i file sono di ditte Impronta Informatica diversa";
                    break;

                // Viewer signing texts. One header lists unsigned documents that come from
                // electronic invoicing, one takes the signing error as @1, one reports no write
                // permission, and one says the file is not signed.
                case enumTipoErrore.frmVisualizzatore_DocNoFirmatiDaFattElettronica:
                    ret = "I documenti seguenti non saranno firmati perchè provenienti da fatturazione elettronica";
                    break;
                case enumTipoErrore.frmVisualizzatore_ErrFirmaFile:
                    ret = "Errore nella firma del file. Err: @1";
                    break;
                case enumTipoErrore.frmVisualizzatore_NoPermessiScritturaFile:
                    ret = "L'utente corrente non ha i permessi di scrittura sul file";
                    break;
                case enumTipoErrore.frmVisualizzatore_FileNonFirmato:
                    ret = "Il file non risulta firmato";
                    break;
                // @1 is the missing or unreachable file, quoted.
                case enumTipoErrore.frmVisualizzatore_FileNonTrovato:
                    ret = "Il file '@1' è inesistente o irraggiungibile";
                    break;

                // Notes are required to confirm the activity. The key after it takes the update
                // error as @1.
                case enumTipoErrore.frmWF_ConfermaAttivita_NoteObbligatorie:
                    ret = "E' obbligatorio inserire le Note per confermare l'attività";
                    break;

                case enumTipoErrore.frmWF_EditNote_AggiornamentoNonCompletato:
                    ret = "Aggiornamento terminato con errori. Err: @1";
                    break;

                // Two lines: not all files were deleted, then the error text @1 on its own line.
                case enumTipoErrore.frmFE_Notifiche_NoFileEliminati:
                    ret = "Non tutti i file sono stati cancellati." + System.Environment.NewLine + "Err: @1";
                    break;

                // Two length checks. The first rejects a null or negative length, the second a
                // null one. Neither includes the offending value.
                case enumTipoErrore.frmMetadato_LunghezzaNegativaNulla:
                    ret = "Il valore della lunghezza non può essere nullo o negativo";
                    break;
                case enumTipoErrore.frmMetadato_LunghezzaNulla:
                    ret = "Il valore della lunghezza non può essere nullo";
                    break;
                // @1 is the metadata item used in base tables, categories or saved searches, so it
                // cannot be deleted.
                case enumTipoErrore.frmMetadato_NoEliminaUtilizzatoDa_prm:
                    ret = "Il metadato '@1' è utilizzato all'interno di tabelle di base/categorie/ricerche memorizzate. Impossibile eliminare";
                    break;

                // A sheet must be chosen to import data from.
                case enumTipoErrore.frmTabelleBaseExcel_FoglioExcelImportaDatiObbligatorio:
                    ret = "Scegliere un foglio Excel da cui importare i dati";
                    break;

                // frmUtenti_ texts. The 50-character login limit is written into the literal, as
                // the next key shows.
                case enumTipoErrore.frmUtenti_NoLoginVuoto:
                    ret = "Il login è obbligatorio";
                    break;
                case enumTipoErrore.frmUtenti_LunghezzaMaxCaratteri:
                    ret = "La lunghezza massima consentita per il Login è 50 caratteri";
                    break;
                // The administrators group cannot be deleted, a password is required, and the last
                // key asks whether to delete the selected login.
                case enumTipoErrore.frmUtenti_ImpossibileEliminareGruppoAdmin:
                    ret = "Impossibile eliminare il gruppo Amministratori perchè è di sistema";
                    break;
                case enumTipoErrore.frmUtenti_PasswordObbligatoria:
                    ret = "La password è obbligatoria";
                    break;
                case enumTipoErrore.frmUtenti_EliminaLogin:
                    ret = "Eliminare il login selezionato?";
                    break;

                // @1 is the error after partial file deletion. The next key says the category
                // lacks the NomeFileOriginale field.
                case enumTipoErrore.frmVisualizzatore_NoTuttiFileCancellati:
                    ret = "Non tutti i file sono stati cancellati. Err: @1";
                    break;
                case enumTipoErrore.frmVisualizzatore_CatCorrenteNoCampoFileOriginale:
                    ret = "La categoria corrente non contiene il campo NomeFileOriginale. Aggiornare la categoria";
                    break;

                // UserControlViewer_Base_ texts. The read error takes @1. The others cover a
                // removed file, a failed open, and no valid selection.
                case enumTipoErrore.UserControlViewer_Base_ErrLetturaFile:
                    ret = "Errore nella lettura del file. Err: @1";
                    break;
                case enumTipoErrore.UserControlViewer_Base_ErrImpossibileAprireFileRimosso:
                    ret = "Impossibile aprire il file. File rimosso";
                    break;
                case enumTipoErrore.UserControlViewer_Base_ErrImpossibileAprireFile:
                    ret = "Impossibile aprire il file";
                    break;
                case enumTipoErrore.UserControlViewer_Base_NoFileValidiSelezionati:
                    ret = "Non ci sono file validi selezionati";
                    break;
                // Permission and settings texts for export and print. The last says the archived
                // file must be un-archived before it can be deleted from the PC.
                case enumTipoErrore.UserControlViewer_Base_NoPermessiUtenteExportFile:
                    ret = "L'utente non ha i permessi all'export del file";
                    break;
                case enumTipoErrore.UserControlViewer_Base_ImpossibileAprireImpostazioniExport:
                    ret = "Impossibile aprire le impostazioni di Export";
                    break;
                case enumTipoErrore.UserControlViewer_Base_NoPermessiUtenteStampaFile:
                    ret = "L'utente non ha i permessi per stampare il file";
                    break;
                case enumTipoErrore.UserControlViewer_Base_ImpossibileEliminareFileEliminareArchi:
                    ret = "Impossibile eliminare il file dal File System del PC. Il file risulta archiviato, eliminare l'archiviazione";
                    break;

                // The same reference-to-tasks refusal is used for the task and model screens. A
                // metadata item can only change to one of the same type.
                case enumTipoErrore.frmWF_TaskGestione_ImpossibileEliminareElementoRifTask:
                    ret = "Impossibile eliminare l'elemento selezionato. Sono presenti riferimenti ad alcuni Task";
                    break;

                case enumTipoErrore.frmTabelleBase_MetadatoModificatoTipoPrecedente:
                    ret = "Il metadato può essere modificato con uno dello stesso tipo del precedente";
                    break;

                case enumTipoErrore.frmWF_ModGestione_ImpossibileEliminareElementoRifTask:
                    ret = "Impossibile eliminare l'elemento selezionato. Sono presenti riferimenti ad alcuni Task";
                    break;

                // Another print process is running. The administrators group cannot be modified.
                case enumTipoErrore.ThumbnailViewerPrintManager_ProcessoStampaInEsecuzione:
                    ret = "E' in esecuzione un'altro processo di stampa";
                    break;

                case enumTipoErrore.frmAssociazioneGruppoUtenti_ImpossibileModificareGruppoAdmin:
                    ret = "Impossibile modificare il gruppo Amministratori";
                    break;

                // Exception wrappers. Each puts the error text @1 on the line after a description
                // of the routine. The two template-generation variants add a third line saying the
                // template was not generated.
                case enumTipoErrore.clsUtilityInterfaccia_ErrException_VerificaStrutturaTabella:
                    ret = "Si è verificata la seguente eccezione nella routine di verifica struttura tabella" + System.Environment.NewLine +
                        "Err: @1";
                    break;

                case enumTipoErrore.clsUtilityInterfaccia_ErrException_LancioCreazioneTabellaBase:
                    ret = "Si è verificata la seguente eccezione nella routine dilancio creazione tabella di base" + System.Environment.NewLine +
                        "Err: @1";
                    break;

                case enumTipoErrore.clsUtilityInterfaccia_ErrException_GenerazioneModelloExcel:
                    ret = "Si è verificata la seguente eccezione al momento della generazione del modello Excel" + System.Environment.NewLine +
                        "Err: @1" + System.Environment.NewLine +
                        "Modello non generato";
                    break;

                // One line describes the file-choice routine and already says the template was not
                // generated, then @1 follows on the next line.
                case enumTipoErrore.clsUtilityInterfaccia_ErrException_SceltaFileExcel:
                    ret = "Si è verificata la seguente eccezione nella routine di richiamo scelta file excel per import dati in tabella di base. Modello non generato" + System.Environment.NewLine +
                        "Err: @1";
                    break;

                case enumTipoErrore.clsUtilityInterfaccia_ErrException_BrowserFile:
                    ret = "Si è verificata la seguente eccezione nella routine di sfoglia file" + System.Environment.NewLine +
                    "Err: @1";
                    break;

                case enumTipoErrore.clsUtilityInterfaccia_ErrException_LancioCreazioneExcel:
                    ret = "Si è verificata la seguente eccezione nella routine di lancio creazione del modello Excel per tabella di base" + System.Environment.NewLine +
                        "Err: @1" + System.Environment.NewLine +
                        "Modello non generato";
                    break;


                // Prompt whose answer the text spells out: yes shows the page already open, no
                // opens a new one. The method only returns the question.
                case enumTipoErrore.ConfermaAperturaNuovoForm:
                    ret = "La pagina richiesta risulta già aperta. Visualizzare la pagina aperta (SI) o aprire una nuova pagina (NO)? " + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConfermaSalvaModifica:
                    ret = "Attenzione sono state fatte delle modifiche, salvare le modifiche?" + System.Environment.NewLine;
                    break;
                // @1 is the e-mail subject, @2 its date and @3 the category. Four segments, each
                // ending in a line break, the second and third starting with a space. The literal
                // has two spaces before @2.
                case enumTipoErrore.ConfermaFileEsistente:
                    ret = "Attenzione l'email con oggetto @1 del  @2 risulta già stata archiviata nella categoria @3." + System.Environment.NewLine + " Se si continua si archivierà un nuovo documento." + System.Environment.NewLine + " Continuare?" + System.Environment.NewLine;
                    break;
                // Base-table confirmations. The multi-file variant next takes the table as @1.
                case enumTipoErrore.ConfermaModificheCampoOggettoTabBase:
                    ret = "Confermare la modifica alla tabella di base?" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConfermaLegameTabBaseACategoria_Multifile:
                    ret = "Confermare aggiunta della tabella di base @1?" + System.Environment.NewLine;
                    break;
                // The limit of linkable base tables is reached. No number is given. The key after
                // it confirms removing the link.
                case enumTipoErrore.LimiteLegameTabBaseACategoriaRaggiunto_Multifile:
                    ret = "Raggiunto il numero massimo di tabelle di base collegabili" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ConfermaCancellazioneLegameTabBaseACategoria_Multifile:
                    ret = "Confermare l'eliminazione dell'associazione della tabella di base?" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmDigitaSignLogin_AggiornamentoEffettuato:
                    ret = "Aggiornamento effettuato";
                    break;
                // frmTabelleBase_ texts. The categories-in-use keys take the category list as @1,
                // one as information and one refusing deletion.
                case enumTipoErrore.frmTabelleBase_ConfermaModifTabBase:
                    ret = "Confermare la modifica alla tabella di base?" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmTabelleBase_TabBaseUtilizCateg_prm:
                    ret = "La tabella di base è utilizzata nelle categorie '@1' " + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmTabelleBase_SelezTabValida:
                    ret = "Selezionare una tabella valida " + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmTabelleBase_ConfermareCreazTabBase:
                    ret = "Confermare la creazione della tabella di base?" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmTabelleBase_TabBaseElimUtilizCateg:
                    ret = "La tabella di base è utilizzata nelle categorie '@1'. Impossibile effettuare la cancellazione" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmTabelleBase_SelezTabella:
                    ret = "Selezionare una tabella" + System.Environment.NewLine;
                    break;
                // Group change confirmation. The next key adds the activity as @1.
                case enumTipoErrore.frmWF_Consolle_ConfermaModGruppo:
                    ret = "Conferma modifica gruppo" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmWF_Consolle_ConfermaModGruppoAttiv_prm:
                    ret = "Conferma modifica gruppo per attività '@1'" + System.Environment.NewLine;
                    break;
                // @1 is the activity and @2 the folder. The activity cannot be closed because it
                // was not opened before.
                case enumTipoErrore.frmWF_Consolle_NoChiusuraAtt_prm:
                    ret = "Non è possibile chiudere l'attivita '@1' fascicolo '@2' perchè non aperta in precedenza" + System.Environment.NewLine;
                    break;
                // Free-form activity line: @1 activity, @2 folder, and @3 any trailing text,
                // unquoted.
                case enumTipoErrore.frmWF_Consolle_AttivFascicolo_prm:
                    ret = "Attività '@1' fascicolo '@2' @3" + System.Environment.NewLine;
                    break;
                // Closing confirmation with the activity as @1. The outcome keys follow, and the
                // failure takes the error text as @1.
                case enumTipoErrore.frmWF_Consolle_ConfermaChiusuraAttiv_prm:
                    ret = "Conferma chiusura attività '@1'" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmWF_Consolle_ConfermaChiusuraCompletata:
                    ret = "Chiusura completata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmWF_Consolle_ConfermaChiusuraNonCompletata_prm:
                    ret = "Chiusura terminata con errori. Err: @1" + System.Environment.NewLine;
                    break;
                // Confirms rejection of activity @1, quoted.
                case enumTipoErrore.frmWF_Consolle_ConfermaAnnAttiv_prm:
                    ret = "Conferma respinta attività '@1' " + System.Environment.NewLine;
                    break;
                // Tooltip texts, not errors. The disabled variants name the required module codes
                // in the literal, so they change only by editing these strings.
                case enumTipoErrore.frmFE_Consolle_CmdButtonFirmaFigitale_ToolTip_Enable:
                    ret = "Firma digitale del file";
                    break;
                case enumTipoErrore.frmFE_Consolle_CmdButtonFirmaFigitale_ToolTip_Disable:
                    ret = "La firma digitale del file non è attiva per mancanza del modulo BF04 (Firma Digitale e/o Archiviazione sostitutiva)";
                    break;
                case enumTipoErrore.CmdButtonDocEasy_ToolTip_Disable:
                    ret = "L'Invio a doceasnon è attivo  per mancanza del modulo BF13 (Integrazione DocEasy)";
                    break;
                // @1 is the group that cannot be deleted because a workflow activity uses it. The
                // next key asks to delete the selected group.
                case enumTipoErrore.frmGruppo_NoElimGruppoWorkflow:
                    ret = "Impossibile eliminare il gruppo '@1' perchè presente in una attività di Workflow" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmGruppo_EliminaGruppo:
                    ret = "Eliminare il gruppo selezionato?" + System.Environment.NewLine;
                    break;
                // Disabled-button tooltips naming modules BF04 and BF13 for lot file actions.
                case enumTipoErrore.frmVisualizzatore_btnAssociaFileFiltratiALotto_ToolTip_Disable:
                    ret = "L'associazione dei files filtrati al lotto non è attiva per mancanza dei moduli BF04 e BF13";
                    break;
                case enumTipoErrore.frmVisualizzatore_btnRimuoviFileDaLotto_ToolTip_Disable:
                    ret = "L'opzione rimuovi i files dal lotto non è attiva per mancanza dei moduli BF04 e BF13";
                    break;
                case enumTipoErrore.frmVisualizzatore_btnAssociaFileCorrenteaLotto_ToolTip_Disable:
                    ret = "L'associazione del file corrente al lotto non è attiva per mancanza dei moduli BF04 e BF13";
                    break;
                // @1 is the page number to delete. The next key asks whether to insert the new
                // document.
                case enumTipoErrore.UserControlViewer_Base_EliminaPaginaCorrente_prm:
                    ret = "Procedere con l'eliminazione della pagina @1?";
                    break;
                case enumTipoErrore.UserControlViewer_Base_AggiungiPaginaCorrente:
                    ret = "Procedere con l'inserimento del nuovo documento?";
                    break;



                // clsGestoreFile_ texts about base paths, missing files, and the folder for
                // unlinked files.
                case enumTipoErrore.clsGestoreFile_ErrPathBase:
                    ret = "Il percorso base dei File Indicizzati, non è stato definito nella tabella dei Parametri";
                    break;
                case enumTipoErrore.clsGestoreFile_ErrFileInesistente:
                    ret = "Il file è inesistente o irraggiungibile";
                    break;
                case enumTipoErrore.clsGestoreFile_ErrCartellaDestinazioneFileScollegati:
                    ret = "Non è stata impostata la cartella di destinazione per i file da scollegare. Contattare l'amministratore di sistema";
                    break;
                case enumTipoErrore.clsGestoreFile_ErrCartellaFileScollegati:
                    ret = "La cartella dei file scollegati '@1' è inesistente o irraggiungibile. Contattare l'amministratore di sistema";
                    break;
                case enumTipoErrore.clsGestoreFile_ErrPathBaseFileFirmati:
                    ret = "Il percorso base dei File Firmati non è stato definito nella tabella dei ASFD_Parametri";
                    break;
                // Two lines: archive base path @1 is missing or unreachable, then an instruction
                // to contact the system administrator.
                case enumTipoErrore.clsGestoreFile_ErrPathBaseParametri:
                    ret = "Il percorso base di Archiviazione definito nei Parametri '@1' è inesistente o irraggiungibile." + System.Environment.NewLine +
                           "Contattare l'amministratore di sistema";
                    break;
                // @1 is the folder that could not be created automatically. The next key says the
                // per-folder file limit is not set, so category operations are blocked.
                case enumTipoErrore.clsGestoreFile_ErrPathImpossibileCreareCartella:
                    ret = "Non è stato possibile generare in automatico la cartella '@1'. " + System.Environment.NewLine +
                          "Contattare l'amministratore di sistema";
                    break;
                case enumTipoErrore.clsGestoreFile_ErrNumeroMassimoFileCartelle:
                    ret = "Non è stato impostato il numero massimo di file nelle cartelle. Non sarà possibile indicizzare, ricercare o effettuare altre operazioni con le Categorie" + System.Environment.NewLine +
                          "Contattare l'amministratore di sistema";
                    break;
                // @1 is the category code and @2 where it was looked up. The second line says the
                // category subfolder cannot be determined.
                case enumTipoErrore.clsGestoreFile_ErrCodiceCategoriaInesistente:
                    ret = "La Categoria con Codice '@1' è inesistente in '@2'. " + System.Environment.NewLine + "Impossibile determinare la sotto cartella della Categoria";
                    break;
                // Four three-line variants for deleting or saving a file when the default folder
                // for unlinked files is not set or does not exist. The caller picks the one that
                // matches both the operation and the folder state.
                case enumTipoErrore.clsGestoreFile_ErrEliminaFileSenzaCartellaDefault:
                    ret = "Impossibile eliminare il file. " + System.Environment.NewLine +
                          "Non è stata impostata la cartella di destinazione di Default per i file da scollegare." + System.Environment.NewLine +
                          "Contattare l'amministratore di sistema";
                    break;
                case enumTipoErrore.clsGestoreFile_ErrSalvataggioFileSenzaCartellaDefault:
                    ret = "Impossibile salvare il nuovo file. " + System.Environment.NewLine +
                          "Non è stata impostata la cartella di destinazione di Default per i file da scollegare." + System.Environment.NewLine +
                          "Contattare l'amministratore di sistema";
                    break;
                case enumTipoErrore.clsGestoreFile_ErrEliminaFileSenzaCartellaDefaultImpostata:
                    ret = "Impossibile eliminare il file. " + System.Environment.NewLine +
                          "La cartella attualmente impostata come destinazione dei file scollegati è inesistente." + System.Environment.NewLine +
                          "Contattare l'amministratore di sistema";
                    break;
                case enumTipoErrore.clsGestoreFile_ErrSalvataggioFileSenzaCartellaDefaultImpostata:
                    ret = "Impossibile salvare il nuovo file. " + System.Environment.NewLine +
                          "La cartella attualmente impostata come destinazione dei file scollegati è inesistente." + System.Environment.NewLine +
                          "Contattare l'amministratore di sistema";
                    break;
                // Indexed-files base folder not set, or missing. Three lines each, the last asking
                // to contact the administrator.
                case enumTipoErrore.clsGestoreFile_ErrCartellaBaseFileIndicizzati:
                    ret = "La cartella base per i File Indicizzati non è impostata." + System.Environment.NewLine +
                          "Non sarà possibile indicizzare, ricercare o effettuare altre operazioni con le Categorie" + System.Environment.NewLine +
                          "Contattare l'amministratore di sistema";
                    break;
                case enumTipoErrore.clsGestoreFile_ErrCartellaBaseFileIndicizzatiInesistente:
                    ret = "La cartella base impostata per i File Indicizzati è inesistente o irraggiungibile." + System.Environment.NewLine +
                          "Non sarà possibile indicizzare, ricercare o effettuare altre operazioni con le Categorie" + System.Environment.NewLine +
                          "Contattare l'amministratore di sistema";
                    break;
                // @1 is the log folder that could not be created. The next key asks for a full
                // file name including its extension.
                case enumTipoErrore.clsGestoreFile_ErrCreazioneCartellaLog:
                    ret = "Impossibile creare la cartella '@1' di destinazione per i Log";
                    break;
                case enumTipoErrore.clsGestoreFile_EstensioneNomeObbligatoria:
                    ret = "Il nome del file deve essere completo. Inserire anche la sua estensione";
                    break;

                // Barcode mapping: the category or the header mapping does not exist.
                case enumTipoErrore.clsBarcodeMappatura_CategoriaInesistente:
                    ret = "La Categoria è inesistente";
                    break;
                case enumTipoErrore.clsBarcodeMappatura_CodiceTestataMappaturaInesistente:
                    ret = "La mappatura del Codice Testata è inesistente";
                    break;

                // clsBUSAssociazioneCategoriaGestionale_ texts. The first takes free text @1. The
                // source and destination companies are the same. @1 is the object type already
                // linked.
                case enumTipoErrore.clsBUSAssociazioneCategoriaGestionale_ErrDuplicaAssocAziende:
                    ret = "Duplica Associazione Tra Aziende @1";
                    break;
                case enumTipoErrore.clsBUSAssociazioneCategoriaGestionale_AziendaDestinazioneUgualePartenza:
                    ret = "L'azienda di Destinazione è uguale all'azienda di Partenza";
                    break;
                case enumTipoErrore.clsBUSAssociazioneCategoriaGestionale_TipoOggettoAssociatoCategoria:
                    ret = "La Tipologia Oggetto '@1' è già associata alla Categoria con codice";
                    break;
                // Progressive errors. The plain one has no argument, the variant ending in 2 takes
                // @1, and the table-missing key takes the object code.
                case enumTipoErrore.clsBUSAssociazioneCategoriaGestionale_ErrRecuperoProgressivo:
                    ret = "Errore nel recupero del progressivo";
                    break;
                case enumTipoErrore.clsBUSAssociazioneCategoriaGestionale_TabellaNonAssocCodiceOggetto:
                    ret = "Non esiste la tabella del gestionale associata al codice oggetto '@1'";
                    break;
                case enumTipoErrore.clsBUSAssociazioneCategoriaGestionale_ErrRecuperoProgressivo2:
                    ret = "Errore nel recupero del progressivo '@1'";
                    break;
                // @1 identifies the association record that failed to insert.
                case enumTipoErrore.clsBUSAssociazioneCategoriaGestionale_ErrRecordAssocBus_OggettiCategoria:
                    ret = "Errore in inserimento del record associazione Bus_OggettiCategoria '@1'";
                    break;
                // Two lines with five placeholders: @1 object, @2 company, @3 category code, @4
                // series, @5 register.
                case enumTipoErrore.clsBUSAssociazioneCategoriaGestionale_ErrTabellaGestionaleAssocInesistente:
                    ret = "La tabella gestionale associata all'oggetto '@1' " + System.Environment.NewLine +
                          "nell'azienda '@2' codice categoria '@3' serie '@4' registro '@5' è inesistente";
                    break;
                // Six placeholders: the same as the previous key with the table name added as @1,
                // which shifts the others to @2 through @6. A caller switching between the two
                // keys must reorder its arguments.
                case enumTipoErrore.clsBUSAssociazioneCategoriaGestionale_ErrTabellaGestionaleAssocInesistente2:
                    ret = "La tabella gestionale '@1' associata all'oggetto '@2' " + System.Environment.NewLine +
                          "nell'azienda '@3' codice categoria '@4' serie '@5' registro '@6' è inesistente";
                    break;
                // @1 is the record that was not found.
                case enumTipoErrore.clsBUSAssociazioneCategoriaGestionale_RecordNonTrovatoBus_Oggetti:
                    ret = "Non è stato trovato il record in Bus_Oggetti '@1'";
                    break;

                // The business database cannot be reached.
                case enumTipoErrore.clsBUSDitte_DatabaseBusinessNonRaggiungibile:
                    ret = "Il database di Business non è raggiungibile";
                    break;

                // clsCategoria_ texts: category required, empty column name, company or user not
                // linked to the category.
                case enumTipoErrore.clsCategoria_CodiceCategoriaObbligatorio:
                    ret = "Selezionare una categoria";
                    break;
                case enumTipoErrore.clsCategoria_NomeColonnaVuoto:
                    ret = "Il Nome della colonna è vuoto";
                    break;
                case enumTipoErrore.clsCategoria_DittaNonAssocCategoria:
                    ret = "La Ditta non è associata alla Categoria";
                    break;
                case enumTipoErrore.clsCategoria_UtenteNonAssocCategoria:
                    ret = "Utente non è associato alla Categoria";
                    break;

                // clsDirittiDitta_ texts. The first two quote the missing base table or category
                // as @1.
                case enumTipoErrore.clsDirittiDitta_TabellaBaseInesistente:
                    ret = "La Tabella di base '@1' è inesistente";
                    break;
                case enumTipoErrore.clsDirittiDitta_CategoriaInesistente:
                    ret = "La Categoria '@1' è inesistente";
                    break;
                case enumTipoErrore.clsDirittiDitta_DirittiDittaVuoto:
                    ret = "Diritti Ditta è vuoto";
                    break;

                // clsDirittiGruppi_ texts. The first takes the code whose type is wrong as @1, and
                // the rest report missing items.
                case enumTipoErrore.clsDirittiGruppi_TipoNonCorretto:
                    ret = "Il Tipo non è corretto per il codice '@1'";
                    break;
                case enumTipoErrore.clsDirittiGruppi_TabellaBaseInesistente:
                    ret = "La Tabella di base è inesistente";
                    break;
                case enumTipoErrore.clsDirittiGruppi_CategoriaInesistente:
                    ret = "La Categoria è inesistente";
                    break;
                case enumTipoErrore.clsDirittiGruppi_FascicoloInesistente:
                    ret = "Il Fascicolo è inesistente";
                    break;
                // Two lines. @1 and @2 form the code pair and @3 and @4 the type pair, each shown
                // as "first - second". Example: args {"A","B","T1","T2"} gives "Codice 'A - B'
                // Tipo 'T1 - T2' ".
                case enumTipoErrore.clsDirittiGruppi_CodiceTipoNonCongruiParametriIngresso:
                    ret = "Il Codice e/o Tipo non corrispondono ai parametri d'ingresso" + System.Environment.NewLine + 
                        "Codice '@1 - @2' Tipo '@3 - @4' ";
                    break;
                case enumTipoErrore.clsDirittiGruppi_GruppoInesistente:
                    ret = "Il Gruppo è inesistente";
                    break;
                case enumTipoErrore.clsDirittiGruppi_DirittiGruppiVuoto:
                    ret = "Diritti Gruppi è vuoto";
                    break;

                // Group code mismatch, or a missing company.
                case enumTipoErrore.clsDirittiGruppiDitta_CodiceGruppoNonCongruoParametriIngresso:
                    ret = "Il Codice Gruppo non corrisponde ai parametri d'ingresso";
                    break;
                case enumTipoErrore.clsDirittiGruppiDitta_DittaInesistente:
                    ret = "La Ditta è inesistente";
                    break;

                // clsDocumento_ texts. @1 is the category code that does not match the description
                // code. The following keys take the category as @1.
                case enumTipoErrore.clsDocumento_CodiceCategoriaNoCodiceDescrizione:
                    ret = "Il codice della Categoria '@1' non corrisponde al codice della Descrizione";
                    break;
                case enumTipoErrore.clsDocumento_CategoriaInesistenteDB:
                    ret = "La Categoria '@1' non esiste nel database";
                    break;
                case enumTipoErrore.clsDocumento_CategoriaNoRecordDittaAttuale:
                    ret = "La Categoria '@1' non possiede alcun record per la Ditta attuale";
                    break;
                case enumTipoErrore.clsDocumento_CategoriaNoRecordChiave:
                    ret = "La Categoria '@1' non possiede alcun record per la Chiave indicata";
                    break;
                // Fixed texts: several documents for the same document code, a document not
                // visible to the user, a missing category, or a missing mapping body.
                case enumTipoErrore.clsDocumento_CategoriaNoDocumentiAssocCodiceDoc:
                    ret = "La Categoria ha più documenti associati per lo stesso Codice Documento";
                    break;
                case enumTipoErrore.clsDocumento_DocumentoNonVisibileUtente:
                    ret = "Il documento non è visibile per l'utente corrente";
                    break;
                case enumTipoErrore.clsDocumento_CategoriaInesistente:
                    ret = "La Categoria è inesistente";
                    break;
                case enumTipoErrore.clsDocumento_CorpoMappaturaInesistente:
                    ret = "Il Corpo Mappatura è inesistente";
                    break;
                // Two lines. Length 0 is not allowed for the constant type, then the value @1 and
                // the notes @2.
                case enumTipoErrore.clsDocumento_NoLunghezzaZeroTipoCONST:
                    ret = "Non è ammessa lunghezza 0 per il Tipo Costante." + System.Environment.NewLine +
                        "Valore '@1' - Note '@2'";
                    break;
                // @1 is the constant and @2 the mapping value it does not match. The comparison
                // key after it takes the string @1, the length @2 and the start @3.
                case enumTipoErrore.clsDocumento_CostanteNoCongruaMappatura:
                    ret = "La costante '@1' non corrisponde al valore indicato nella mappatura '@2'";
                    break;
                case enumTipoErrore.clsDocumento_ErrCostanteNoCongruaStringa:
                    ret = "Non è stato possibile effettuare un raffronto della costante nella stringa '@1' lunghezza '@2' con inizio '@3'";
                    break;
                // Two lines. The type does not match the category, then type @1 and value @2.
                case enumTipoErrore.clsDocumento_TipoNoCongruoCategoria:
                    ret = "Il tipo non corrisponde a quello della categoria." + System.Environment.NewLine +
                        "Tipo '@1' - Valore '@2'";
                    break;
                // @1 attribute, @2 string, @3 length, @4 start, with the numbers unquoted.
                // Example: args {"Num","ABC123","3","4"} gives "...dell'attributo 'Num' nella
                // stringa 'ABC123' lunghezza 3 con inizio 4".
                case enumTipoErrore.clsDocumento_ErrAttributoNoCongruoStringa:
                    ret = "Non è stato possibile effettuare un raffronto dell'attributo '@1' nella stringa '@2' lunghezza @3 con inizio @4";
                    break;
                case enumTipoErrore.clsDocumento_ErrCategoriaValorizzazione:
                    ret = "Errore nella valorizzazione della Categorie";
                    break;

                // clsTabellaBase_ texts. The length key takes the maximum as @1, and the
                // missing-code key quotes the table code as @1.
                case enumTipoErrore.clsTabellaBase_NoTabelleInserite:
                    ret = "Non ci sono Tabelle di base inserite";
                    break;
                case enumTipoErrore.clsTabellaBase_DittaNoAssocTabellaBase:
                    ret = "La Ditta non è associata alla Tabella di base";
                    break;
                case enumTipoErrore.clsTabellaBase_UtenteNoAssocTabellaBase:
                    ret = "Utente non associato alla Tabella di base";
                    break;
                case enumTipoErrore.clsTabellaBase_DittaNoAssocCategoria:
                    ret = "La Ditta non è associata alla Categoria";
                    break;
                case enumTipoErrore.clsTabellaBase_CodiceTabellaVuoto:
                    ret = "Il Codice Tabella non è valorizzato. Selezionare una tabella di base";
                    break;
                case enumTipoErrore.clsTabellaBase_ErrLunghezzaCampoErrata:
                    ret = "La lunghezza del campo è errata. Valore massimo consentito '@1'";
                    break;
                case enumTipoErrore.clsTabellaBase_CodiceTabellaInesistente:
                    ret = "Il Codice tabella '@1' non esiste in 'Tabelle'";
                    break;

                // @1 is the group code missing from the group registry table. The length key after
                // it has the same wording as in clsTabellaBase_.
                case enumTipoErrore.clsTipiFileGestiti_NoCodiceGruppoGruppi_Anagrafe:
                    ret = "Il Codice Gruppo '@1' non è presente nella tabella Gruppi_Anagrafe";
                    break;
                case enumTipoErrore.clsTipiFileGestiti_ErrLunghezzaCampoErrata:
                    ret = "La lunghezza del campo è errata. Valore massimo consentito '@1'";
                    break;

                // The user-visibility set is empty. The web-viewer user limit key follows.
                case enumTipoErrore.clsUtenteVisibilita_UtenteVisibilitaVuoto:
                    ret = "Utente visibilità è vuoto";
                    break;

                case enumTipoErrore.clsUtenti_MaxNumeroUtentiAbilitatiVisualizzatoreWeb:
                    ret = "Il numero di utenti abilitati al modulo Visualizzatore Web è maggiore di quelli presenti nella Licenza";
                    break;

                // clsDIFF_LinkOggetticategorie_ texts. They mirror the
                // clsBUSAssociazioneCategoriaGestionale_ wording with their own placeholders.
                case enumTipoErrore.clsDIFF_LinkOggetticategorie_ErrDuplicaAssocAziende:
                    ret = "Duplica Associazione Tra Aziende '@1'";
                    break;
                case enumTipoErrore.clsDIFF_LinkOggetticategorie_AziendaDestUgualeAziendaPartenza:
                    ret = "L'azienda di Destinazione è uguale all'azienda di Partenza";
                    break;
                case enumTipoErrore.clsDIFF_LinkOggetticategorie_NoTabellaGestionaleAssocCodiceOggetto:
                    ret = "Non esiste la tabella del gestionale associata al Codice Oggetto '@1'";
                    break;
                case enumTipoErrore.clsDIFF_LinkOggetticategorie_ErrInserimentoRecordAssocBus_OggettiCategoria:
                    ret = "Errore in inserimento del record associazione Bus_OggettiCategoria '@1'";
                    break;
                case enumTipoErrore.clsDIFF_LinkOggetticategorie_TipoOggettoAssocCategoria:
                    ret = "La tipologia oggetto '@1' risulta già associata alla Categoria";
                    break;

                // Scheduling texts saying the company, login or business object is not specified.
                case enumTipoErrore.clsDIFF_Schedulazione_DittaNonSpecificata:
                    ret = "La Ditta non è specificata";
                    break;
                case enumTipoErrore.clsDIFF_Schedulazione_LoginNonSpecificato:
                    ret = "Il Login non è specificato";
                    break;
                case enumTipoErrore.clsDIFF_Schedulazione_OggettoBusinessNonSpecificato:
                    ret = "OggettoBusiness non è specificato";
                    break;

                // Notification e-mail settings. SMTP host and username are required, then the
                // sender address. The send failure takes the error text as @1.
                case enumTipoErrore.clsNotifiche_ErrParametriEmailObbligatori_SmtpHost_SmtpUsername:
                    ret = "Non è possibile inviare le e-mail se non si valorizzano i parametri per l'invio (Smtp SmtpHost e Smtp Username)";
                    break;
                case enumTipoErrore.clsNotifiche_ErrParametriEmailObbligatori_IndirizzoEmail:
                    ret = "Attenzione non è possibile inviare le e-mail se non si valorizzano i parametri per l'invio (Smtp indirizzo email di partenza)";
                    break;
                case enumTipoErrore.clsNotifiche_ErrInvioEmail:
                    ret = "Invio e-mail terminato con errore. Err: @1";
                    break;

                // clsWF_Attivita_Funzionalita_ workflow texts: module not active, first activity
                // not found, data insertion failed.
                case enumTipoErrore.clsWF_Attivita_Funzionalita_ModuloNonAttivo:
                    ret = "Modulo non attivo";
                    break;
                case enumTipoErrore.clsWF_Attivita_Funzionalita_NoTrovataPrimaAttivita:
                    ret = "La prima attività non è stata trovata";
                    break;
                case enumTipoErrore.clsWF_Attivita_Funzionalita_ErrInserimentoDati:
                    ret = "Errore nell'inserimento dei dati";
                    break;
                // Three lines. @1 is the workflow id, @2 the folder code, @3 the error text.
                case enumTipoErrore.clsWF_Attivita_Funzionalita_ErrCreazionePrimaAttivita:
                    ret = "Errore in fase di creazione della prima attività per " + System.Environment.NewLine +
                          "idWorkFlow: '@1' codice fascicolo: '@2'" + System.Environment.NewLine +
                          "Err: @3";
                    break;
                // Flow or activity not found, a closing activity cannot have successors, and the
                // closing failure takes @1.
                case enumTipoErrore.clsWF_Attivita_Funzionalita_ErrFlussoNonTrovato:
                    ret = "Il Flusso non è stato trovato";
                    break;
                case enumTipoErrore.clsWF_Attivita_Funzionalita_ErrAttivitaNonTrovataFlusso:
                    ret = "L'attività non è stata trovata nel flusso";
                    break;
                case enumTipoErrore.clsWF_Attivita_Funzionalita_ErrAttivitaDiChiusura:
                    ret = "L'attività corrente è l'attività di chiusura del flusso. Non è possibile inserire attività successive";
                    break;
                case enumTipoErrore.clsWF_Attivita_Funzionalita_ErrChiusuraAttivita:
                    ret = "La chiusura dell'attività e terminata con errori. Err: @1";
                    break;
                // Free activities cannot follow the closing activity, and there is no earlier
                // activity. The rejection failure takes @1.
                case enumTipoErrore.clsWF_Attivita_Funzionalita_ErrAttivitaDiChiusuraLibera:
                    ret = "L'attività corrente è l'attività di chiusura del flusso. Non è possibile inserire attività libere";
                    break;
                case enumTipoErrore.clsWF_Attivita_Funzionalita_ErrAttivitaAntecedenteInesistente:
                    ret = "Non esiste un'attività antecedente a quella selezionata";
                    break;
                case enumTipoErrore.clsWF_Attivita_Funzionalita_ErrAnnullamentoAttivita:
                    ret = "La respinta dell'attività e terminata con errori. Err: @1";
                    break;
                // @1 is the group update error. The key after it says there are no next activities
                // to open.
                case enumTipoErrore.clsWF_Attivita_Funzionalita_ErrAggiornamentoGruppo:
                    ret = "L'aggiornamento del gruppo è terminato con errori. Err: @1";
                    break;
                case enumTipoErrore.clsWF_Attivita_Funzionalita_ErrNoAttivitaSuccAprire:
                    ret = "Non esistono attività successive da aprire";
                    break;
                // Two lines. Flow @1 has mandatory category control but no categories are
                // specified.
                case enumTipoErrore.clsWF_Attivita_Funzionalita_FlussoControlloObbligatorioCategorie:
                    ret = "Il flusso '@1' ha il controllo obbligatorio sulle categorie." + System.Environment.NewLine +
                          "Tali categorie però non sono state specificate";
                    break;
                // Three lines. Workflow @1 has mandatory category control, yet documents were
                // inserted in categories that are not allowed. @2 is the category and @3 the field
                // id.
                case enumTipoErrore.clsWF_Attivita_Funzionalita_WorkFlowInserimentoDocumentiCategorieNonAmmesse:
                    ret = "Il Workflow '@1' ha il controllo obbligatorio sulle categorie." + System.Environment.NewLine +
                          "Tuttavia si sono inseriti documenti in categorie non ammesse." + System.Environment.NewLine +
                          "Categoria non ammessa: '@2' Documento associato con id campo: '@3'";
                    break;
                // Two lines. Category @1 is mandatory for the activity, but the folder has no
                // documents for it. The next key forbids closing the last task while activities
                // are open.
                case enumTipoErrore.clsWF_Attivita_Funzionalita_AttivitaCategoriaObbligatoriaNoDocumenti:
                    ret = "Per l'attività corrente, la categoria '@1' è obbligatoria." + System.Environment.NewLine +
                          "Tuttavia nel fascicolo non sono stati trovati documenti per tale categoria";
                    break;
                case enumTipoErrore.clsWF_Attivita_Funzionalita_AttivitaAperteImpossibileChiudereUltimoTask:
                    ret = "Impossibile chiudere ultimo Task quando ci sono attività ancora aperte";
                    break;

                // clsWF_M_Manage_ workflow model checks. The header category is not set or absent,
                // @1 is not among the header's mandatory categories, and the parent is invalid or
                // the task itself.
                case enumTipoErrore.clsWF_M_Manage_CatTestataNonImpostata:
                    ret = "Categoria testata non impostata";
                    break;
                case enumTipoErrore.clsWF_M_Manage_NoCatTestata:
                    ret = "Nessuna categoria impostata in testata";
                    break;
                case enumTipoErrore.clsWF_M_Manage_NoCategoria:
                    ret = "Categoria non impostata";
                    break;
                case enumTipoErrore.clsWF_M_Manage_CatInTaskNoTestata:
                    ret = "La categoria '@1' non è presente tra quelle obbligatorie della testata";
                    break;
                case enumTipoErrore.clsWF_M_Manage_ErrPadreNonValido:
                    ret = "Il padre assegnato non è valido";
                    break;
                case enumTipoErrore.clsWF_M_Manage_ErrPadreSelf:
                    ret = "Impossibile impostare se stesso come padre";
                    break;
                // Task structure rules: at most one closing task, exactly one initial task, at
                // least one task and one header category, no duplicate category, a closing task
                // has no children, and a closing task is required.
                case enumTipoErrore.clsWF_M_Manage_TaskDiChiusuraEsistente:
                    ret = "Esiste già un Task di chiusura";
                    break;
                case enumTipoErrore.clsWF_M_Manage_TaskInizialeObbligatorio:
                    ret = "Deve esistere un solo Task iniziale";
                    break;
                case enumTipoErrore.clsWF_M_Manage_TaskObbligatorio:
                    ret = "Impostare almeno un Task";
                    break;
                case enumTipoErrore.clsWF_M_Manage_CatTestataObbligatoria:
                    ret = "Impostare almeno una Categoria testata";
                    break;
                case enumTipoErrore.clsWF_M_Manage_CatDuplicataInElencoCatAssocFlusso:
                    ret = "Categoria duplicata in elenco categorie associate al flusso";
                    break;
                case enumTipoErrore.clsWF_M_Manage_TaskChiusuraNoFigli:
                    ret = "Un Task di chiusura non può avere figli";
                    break;
                case enumTipoErrore.clsWF_M_Manage_TaskChiusuraObbligatorio:
                    ret = "Nessun Task di chiusura è stato impostato";
                    break;

                // The clsGestioneDB_ folder keys return one shared template with the path as @1,
                // so the message does not say which folder role failed. Only the not-empty updates
                // variant at the end differs.
                case enumTipoErrore.clsGestioneDB_NoCartellaSorgenti:
                    ret = "La cartella '@1' è inesistente";
                    break;
                case enumTipoErrore.clsGestioneDB_NoCartellaScollegati:
                    ret = "La cartella '@1' è inesistente";
                    break;
                case enumTipoErrore.clsGestioneDB_NoCartellaReindicizzati:
                    ret = "La cartella '@1' è inesistente";
                    break;
                case enumTipoErrore.clsGestioneDB_NoCartellaModificati:
                    ret = "La cartella '@1' è inesistente";
                    break;
                case enumTipoErrore.clsGestioneDB_NoCartellaBaseFileIndicizzati:
                    ret = "La cartella '@1' è inesistente";
                    break;
                case enumTipoErrore.clsGestioneDB_NoCartellaAggiornamenti:
                    ret = "La cartella '@1' è inesistente";
                    break;
                case enumTipoErrore.clsGestioneDB_NoCartellaAggiornamentiNoVuota:
                    ret = "La cartella degli aggiornamenti '@1' deve essere vuota";
                    break;

                // The 'admin' user was not found, or the user is already linked.
                case enumTipoErrore.clsGestioneDB_UtenteAdminNoTrovato:
                    ret = "Utente 'admin' non trovato";
                    break;

                case enumTipoErrore.frmAssociaUtenti_UtenteAssociato:
                    ret = "L'utente risulta già associato";
                    break;

                // The category must be saved first. frmLotti_NoLottiEsportati says no lot was
                // exported.
                case enumTipoErrore.frmCategorie_SalvareCategoriaUtilizzoFunz:
                    ret = "Prima di procedere, e necessario salvare la Categoria";
                    break;

                case enumTipoErrore.frmLotti_NoLottiEsportati:
                    ret = "Nessun lotto è stato esportato";
                    break;
                // @1 is the lot and @2 the folder, both unquoted. The literal starts with a space.
                // The next key reports the destination lot folder already exists.
                case enumTipoErrore.frmLotti_LottoNonCopiatoCartellaFirm:
                    ret = " Lotto: @1 - Non copiato - cartella lotto firmato: @2 non trovata";
                    break;
                case enumTipoErrore.frmLotti_LottoNonCopiatoCartellaLotto:
                    ret = " Lotto: @1 - Non copiato - cartella lotto @2 esistente";
                    break;
                // Copy outcomes for lot @1. The failure spans two lines, with the error text @2 on
                // the second.
                case enumTipoErrore.frmLotti_CopiaLottoCompletata:
                    ret = " Copia del lotto '@1' completata";
                    break;
                case enumTipoErrore.frmLotti_CopiaLottoNonCompletata:
                    ret = " Copia del lotto '@1' terminata con errore. " + System.Environment.NewLine +
                        "Err: @2";
                    break;

                // @1 is the document type and @2 what it is linked to, with a trailing line break.
                // The next key says @1 is linked to no category.
                case enumTipoErrore.frmTipologieDocumento_CatAssociate:
                    ret = "Il tipo documento '@1' risulta associato a '@2'" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmTipologieDocumento_CatNonAssociate:
                    ret = "Il tipo documento '@1' non risulta associato a nessuna categoria";
                    break;

                // frmFEConsolle_ texts. Both module keys take the module code as @1, so the key
                // chosen does not fix which code is shown.
                case enumTipoErrore.frmFEConsolle_FattureObbligatorie:
                    ret = "Selezionare le fatture";
                    break;
                case enumTipoErrore.frmFEConsolle_ModuloBF04Disabilitato:
                    ret = "Il modulo '@1' è disabilitato su questo PC";
                    break;
                // A manually inserted signed file cannot be deleted. The selection must have the
                // same state and fingerprint company. No documents were found to send.
                case enumTipoErrore.frmFEConsolle_NoEliminareFileFirmInsManuale:
                    ret = "Attenzione non è possibile cancellare un file firmato inserito manualmente";
                    break;
                case enumTipoErrore.frmFEConsolle_ModuloBF13Disabilitato:
                    ret = "Il modulo '@1' è disabilitato su questo PC";
                    break;
                case enumTipoErrore.frmFEConsolle_FileSelNonOmogenea:
                    ret = "Attenzione la selezione dei file non è omogenea nello stato e/o i file sono di ditte impronta informatica diversa";
                    break;
                case enumTipoErrore.frmFEConsolle_NoDocInviatoDocEasy:
                    ret = "Nono sono stati trovati documenti da inviare a Doceasy";
                    break;

                // frmAggiornaAttributi_ texts. The object type could not be defined. The next key
                // names the category as @1 and the document id as @2.
                case enumTipoErrore.frmAggiornaAttributi_ImpossDefTipoOgg:
                    ret = "Non è stato possibile definire il tipo oggetto";
                    break;
                case enumTipoErrore.frmAggiornaAttributi_AggAttrCategoria_prm:
                    ret = "Aggiornamento attributi categoria: '@1' id documento: @2" + System.Environment.NewLine;
                    break;
                // Save error and update failure. The latter takes @1 and, like most here, ends in
                // a line break for log-style concatenation.
                case enumTipoErrore.frmAggiornaAttributi_ErrSalvaDoc:
                    ret = "Errore nel salvataggio del documento";
                    break;
                case enumTipoErrore.frmAggiornaAttributi_ErrAggAttributi_prm:
                    ret = "Aggiornamento attributi terminato con errore. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmAggiornaAttributi_DocNonTrovato:
                    ret = "Il documento non è stato trovato" + System.Environment.NewLine;
                    break;
                // Count lines for documents updated, or not updated, from the management system
                // and from base tables. Each takes the count as @1. Example: args {"7"} gives
                // "Aggiornati numero doc: 7 dal gestionale".
                case enumTipoErrore.frmAggiornaAttributi_DocAggGest_prm:
                    ret = "Aggiornati numero doc: @1 dal gestionale" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmAggiornaAttributi_DocAggTabelleBase_prm:
                    ret = "Aggiornati numero doc: @1 da tabelle di base" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmAggiornaAttributi_DocNonAggGest_prm:
                    ret = "Non aggiornati per un problema numero doc: @1 dal gestionale" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.frmAggiornaAttributi_DocNonAggTabelleBase_prm:
                    ret = "Non aggiornati per un problema numero doc: @1 da tabelle di base" + System.Environment.NewLine;
                    break;

                // clsDocumento_ file texts. A folder and a file name must be set. The processing
                // failure takes the missing path as @1.
                case enumTipoErrore.clsDocumento_ImpostaCartellaFiles:
                    ret = "Impostare una cartella dove selezionare i files" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ImpostaNomeFile:
                    ret = "Impostare il nome del file" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ErrElabNonCompletataPercoInes_prm:
                    ret = "Elaborazione non completata. Il percorso '@1' è inesistente" + System.Environment.NewLine;
                    break;
                // No visible documents. A list with several categories cannot return one data
                // table. The creation and existence-check failures take @1.
                case enumTipoErrore.clsDocumento_NoDocVisibiliUtenteCorr:
                    ret = "Non sono presenti documenti visibili per l'utente corrente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_NoRitornoDatatablePiuCateg:
                    ret = "La lista contiene più categorie. Non è possibile restituire un data table da più categorie" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ErrCreazDataTable_prm:
                    ret = "Errore nella creazione del data table. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ErrVerifEsisCampoAssoci_prm:
                    ret = "Errore nella verifica esistenza campo associazione. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_TabBusNonTrovata:
                    ret = "Tabella Business non trovata" + System.Environment.NewLine;
                    break;
                // @1 is the progressive type, @2 the series and @3 the register.
                case enumTipoErrore.clsDocumento_ProgrTipoSerieRegistro_prm:
                    ret = "Progressivo tipo '@1' Serie '@2' Registro '@3'" + System.Environment.NewLine;
                    break;
                // The main element was not found. The table text takes the table name as @1.
                case enumTipoErrore.clsDocumento_ElemPrincNonTrovato:
                    ret = "Elemento principale non trovato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_TabBusiness_prm:
                    ret = "Tabella Business '@1'" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ErrContrCampiAssocBusBusinessFile_prm:
                    ret = "Errore in controlla campi associazione Business-BusinessFile" + System.Environment.NewLine;
                    break;
                // @1 is the source file, @2 the destination and @3 the error text.
                case enumTipoErrore.clsDocumento_ErrCopiaFileDaA_prm:
                    ret = "Non è possibile copiare il file '@1' in '@2'. Err: @3" + System.Environment.NewLine;
                    break;
                // No write permission for the folder, so the update was not done.
                case enumTipoErrore.clsDocumento_ErrNoPermessiScrittura:
                    ret = "Aggiornamento non effettuato. Non si hanno i permessi di scrittura per il fascicolo" + System.Environment.NewLine;
                    break;
                // @1 is the attribute, @2 its actual length in brackets and @3 the mapped length
                // in brackets.
                case enumTipoErrore.clsDocumento_LunghAttrNoMapp_prm:
                    ret = "La lunghezza dell'attributo '@1' [@2] non corrisponde a quella indicata nella mappatura [@3]" + System.Environment.NewLine;
                    break;
                // Electronic-invoice documents cannot lose their signed file. The next keys report
                // a failed delete of the archived file and a failed stream save.
                case enumTipoErrore.clsDocumento_ErrDocFENoElimFileFirmato:
                    ret = "Il documento proviene da fatturazione elettronica. Impossibile eliminare il file firmato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ErrElimFileArchiviato:
                    ret = "Errore in fase di eliminazione del file archiviato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ErrPercorso:
                    ret = "Errore in fase di eliminazione del file archiviato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ErrSalvaStreamFileArchiv:
                    ret = "Errore in fase di salvataggio dello Stream del file archivio" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ErrDocFENoModFileFirmato:
                    ret = "Il documento proviene da fatturazione elettronica. Impossibile modificare il file firmato" + System.Environment.NewLine;
                    break;
                // @1 is the user and @2 the category where saving is not allowed.
                case enumTipoErrore.clsDocumento_ErrNoPermessiSalvaDocCateg_prm:
                    ret = "L'utente '@1' non ha i permessi per il salvataggio del documento nella categoria '@2'" + System.Environment.NewLine;
                    break;
                // Original file name required, path recovery failed, or folder update failed.
                case enumTipoErrore.clsDocumento_NomeFileOrigObb:
                    ret = "Il nome del file originale è obbligatorio" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ErrRecuperoPercorsi:
                    ret = "Errore nel recupero dei percorsi" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ErrAggFascicoli:
                    ret = "Errore in aggiornamento dei fascicoli" + System.Environment.NewLine;
                    break;
                // @1 is the system field that was not found and @2 the category to update.
                case enumTipoErrore.clsDocumento_CampoSistNonTrovAggCateg_prm:
                    ret = "Attenzione, campo di sistema '@1' non trovato. Aggiornare la categoria '@2'" + System.Environment.NewLine;
                    break;
                // Deletion guards: user not enabled, record linked to an open lot, file check
                // failure with @1, record signed.
                case enumTipoErrore.clsDocumento_UtenteNonAbilitato:
                    ret = "L'utente non è abilitato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_RecordAssocLottoAperto:
                    ret = "Il record non si può eliminare, perchè associato ad un lotto aperto" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ErrControlloFile_prm:
                    ret = "Controllo file terminato con errori. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_RecordFirmato:
                    ret = "Il record è firmato" + System.Environment.NewLine;
                    break;
                // Failures of the deletion check and of the record deletion. Each takes the error
                // text as @1.
                case enumTipoErrore.clsDocumento_ErrControlloEliminazione_prm:
                    ret = "Controllo della cancellazione terminato con errori. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDocumento_ErrEliminaRecord_prm:
                    ret = "Errore nella eliminazione del record. Err: @1" + System.Environment.NewLine;
                    break;

                // ClsFEParametri_ validation texts for electronic-invoice settings. Each names a
                // section and field in quotes. None take arguments, and all end in a line break,
                // so several failures can be joined into one list.
                case enumTipoErrore.ClsFEParametri_DittaImprontaObbligatoria:
                    ret = "Ditta impronta informatica obbligatoria" + System.Environment.NewLine;
                    break;
                // Transmitter section: country id, tax code, sending progressive and transmission
                // format are required.
                case enumTipoErrore.ClsFEParametri_TrasmittenteIdPaeseObblig:
                    ret = "Nella sezione 'FE Trasmittente' il campo 'Id. paese' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_TrasmittentePartitaIvaObblig:
                    ret = "Nella sezione 'FE Trasmittente' il campo 'Cod. fiscale azienda' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_TrasmittenteProgressivoObblig:
                    ret = "Nella sezione 'FE Trasmittente' il campo 'Progressivo invio' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_FormatoTrasmissioneObblig:
                    ret = "Nella sezione 'FE Trasmittente' il campo 'Formato trasmissione' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                // Seller/provider section: country id, VAT number and tax regime are required.
                case enumTipoErrore.ClsFEParametri_CedenteIdPaeseObblig:
                    ret = "Nella sezione 'FE Cedente' il campo 'Id. paese' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_CedentePartitaIvaObblig:
                    ret = "Nella sezione 'FE Cedente' il campo 'Partita IVA' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_CedenteRegimeFiscaleObblig:
                    ret = "Nella sezione 'FE Cedente' il campo 'Regime fiscale' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                // Needs either the company name or both first and last name. The text states the
                // rule; the check is done by whoever selects this key.
                case enumTipoErrore.ClsFEParametri_CedenteDenomNomeCognomeObblig:
                    ret = "Nella sezione 'FE Cedente' il campo 'Denominazione' o in alternativa i campi 'Nome e Cognome' sono da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                // The organisation subsection flag, then seat address, postal code (CAP) and
                // municipality of the seller are required.
                case enumTipoErrore.ClsFEParametri_CedenteOrganizzazioneObblig:
                    ret = "Nella sezione 'FE Cedente' dettaglio, sottosezione 'Organizzazione' il campo 'Organizzazione presente' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_CedenteIndirizzoObblig:
                    ret = "Nella sezione 'FE Cedente' il campo 'Indirizzo' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_CedenteCapObblig:
                    ret = "Nella sezione 'FE Cedente' il campo 'CAP' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_CedenteComuneObblig:
                    ret = "Nella sezione 'FE Cedente' il campo 'Comune' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                // Organisation subsection address, postal code, municipality and nation are
                // required.
                case enumTipoErrore.ClsFEParametri_CedenteOrganizIndirizzoObblig:
                    ret = "Nella sezione 'FE Cedente dettaglio', sottosezione 'Organizzazione', il campo 'Indirizzo' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_CedenteOrganizCapObblig:
                    ret = "Nella sezione 'FE Cedente dettaglio', sottosezione 'Organizzazione', il campo 'CAP' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_CedenteOrganizComuneObblig:
                    ret = "Nella sezione 'FE Cedente dettaglio', sottosezione 'Organizzazione', il campo 'Comune' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_CedenteOrganizNazioneObblig:
                    ret = "Nella sezione 'FE Cedente dettaglio', sottosezione 'Organizzazione', il campo 'Nazione' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                // REA subsection: the presence flag, office, number and liquidation state are
                // required.
                case enumTipoErrore.ClsFEParametri_CedenteReaObblig:
                    ret = "Nella sezione 'FE Cedente dettaglio', sottosezione 'REA' il campo 'REA presente' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_CedenteReaUfficioObblig:
                    ret = "Nella sezione 'FE Cedente dettaglio', sottosezione 'REA', il campo 'Ufficio' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_CedenteReaNumeroObblig:
                    ret = "Nella sezione 'FE Cedente dettaglio', sottosezione 'REA', il campo 'Numero' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_CedenteReaStatoObblig:
                    ret = "Nella sezione 'FE Cedente dettaglio', sottosezione 'REA', il campo 'Stato liquidazione' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                // Representative and third-party intermediary sections: presence flag, country id
                // and VAT number are required.
                case enumTipoErrore.ClsFEParametri_RappresentanteObblig:
                    ret = "Nella sezione 'FE Rappresentante' il campo 'Rappresentante presente' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_RappresentanteIdPaeseObblig:
                    ret = "Nella sezione 'FE Rappresentante' il campo 'Id. paese' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_RappresentanteIdCodiceObblig:
                    ret = "Nella sezione 'FE Rappresentante' il campo 'Partita IVA' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_TerzoIntermedObblig:
                    ret = "Nella sezione 'FE Terzo intermediario' il campo 'Terzo intermediario presente' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_TerzoIntermedIdPaeseObblig:
                    ret = "Nella sezione 'FE Terzo intermediario' il campo 'Id. paese' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.ClsFEParametri_TerzoIntermedIdCodiceObblig:
                    ret = "Nella sezione 'FE Terzo intermediario' il campo 'Partita IVA' è da valorizzare obbligatoriamente" + System.Environment.NewLine;
                    break;
                // A format rule, not a presence rule: the organisation postal code must be
                // numeric.
                case enumTipoErrore.ClsFEParametri_CedenteOrganizCapNumerico:
                    ret = "Nella sezione 'FE Cedente dettaglio', sottosezione 'Organizzazione', il campo 'CAP' deve avere un valore numerico" + System.Environment.NewLine;
                    break;

                // clsFascicolo_ texts. The 100-character description limit is written into the
                // literal. The opening and closing dates are required.
                case enumTipoErrore.clsFascicolo_DescrizioneObb:
                    ret = "La descrizione è obbligatoria" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsFascicolo_DescrizioneLungMaxCar:
                    ret = "La descrizione deve essere al massimo 100 caratteri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsFascicolo_DataAperturaObb:
                    ret = "La data apertura è obbligatoria" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsFascicolo_DataChiusuraObb:
                    ret = "La data chiusura è obbligatoria" + System.Environment.NewLine;
                    break;

                // IntegrazioneFattElettr_ texts. The attachments category was not found, and login
                // was not done. The record key takes the record as @1.
                case enumTipoErrore.IntegrazioneFattElettr_CatAllegNonTrovata:
                    ret = "La categoria allegati non è stata trovata" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_LoginNonEff:
                    ret = "Login non effettuato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_RecordNonTrovato_prm:
                    ret = "Record: @1 non trovato" + System.Environment.NewLine;
                    break;
                // @1 is the application user and @2 the application company for which login is
                // invalid.
                case enumTipoErrore.IntegrazioneFattElettr_LoginNonValUtenteBF_prm:
                    ret = "Login non valido per utente BusinessFile '@1' e ditta BusinessFile '@2'" + System.Environment.NewLine;
                    break;
                // The invoicing module BF06 is not active. The next key takes the business company
                // as @1 and the business sub-company as @2.
                case enumTipoErrore.IntegrazioneFattElettr_ModuloBF06NonAttivo:
                    ret = "Il modulo BF06 della Fattura Elettronica non è attivo" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoDittaBFAssocBUS_prm:
                    ret = "Nessuna ditta BusinessFile associata all'azienda Business '@1' e ditta Business '@2'" + System.Environment.NewLine;
                    break;
                // @1 and @2 identify the company chain that has no default fingerprint company.
                // The text has a double space before @2.
                case enumTipoErrore.IntegrazioneFattElettr_NoDittaImproInfDefAssocDittaBus_prm:
                    ret = "Nessuna ditta impronta informatica di default associata alla ditta BusinessFile '@1' associata alla ditta di Business  '@2' " + System.Environment.NewLine;
                    break;
                // @1 is the business operator with no linked user.
                case enumTipoErrore.IntegrazioneFattElettr_NoUtenteBFAssocOperBus_prm:
                    ret = "Nessuna utente BusinessFile associato all'operatore Business '@1'" + System.Environment.NewLine;
                    break;
                // Two lines. Database @1 is not updated, then an instruction to update it through
                // the application.
                case enumTipoErrore.IntegrazioneFattElettr_DatabaseNonAggiornato_prm:
                    ret = "Attenzione, il database '@1' non è aggiornato." + System.Environment.NewLine +
                            "Effettuare l'aggiornamento tramite BusinessFile" + System.Environment.NewLine;
                    break;
                // Update check failure with @1. The data-exchange body must hold exactly one
                // element, and the invoice exceeds the maximum size.
                case enumTipoErrore.IntegrazioneFattElettr_ErrControlloAggDisp_prm:
                    ret = "Controllo aggiornamenti disponibili terminato con errore. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_BodyOggElemDivUno:
                    ret = "Il body dell'oggetto di scambio dati per la fatturazione elettronica possiede un numero di elementi diverso da uno" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_FattNonAccDimMaxCons:
                    ret = "La fattura non può essere accettata perchè supera le dimensioni massime consentite" + System.Environment.NewLine;
                    break;
                // @1 is an input or output XML file, quoted, one per key.
                case enumTipoErrore.IntegrazioneFattElettr_FileXmlIngresso_prm:
                    ret = "File XML ingresso '@1'" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_FileXmlUscita_prm:
                    ret = "File XML uscita '@1'" + System.Environment.NewLine;
                    break;
                // @1 is the file to archive, or the missing document-type key, in the next case.
                case enumTipoErrore.IntegrazioneFattElettr_FileDaArchInesis_prm:
                    ret = "Il file '@1' è inesistente o non raggiungibile" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_TipoDocChiaveGestInesis_prm:
                    ret = "Il tipo documento con chiave gestionale '@1' è inesistente" + System.Environment.NewLine;
                    break;
                // Mapping control failures. The general one takes the error as @1. The
                // per-category one takes the category as @1 and the error as @2.
                case enumTipoErrore.IntegrazioneFattElettr_ErrControlloMappatura_prm:
                    ret = "Errore nel controllo della mappatura. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrNoCategoriaMapp_prm:
                    ret = "Nessuna categoria risulta mappata. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrNoSpecCategoriaMapp_prm:
                    ret = "La categoria '@1' non risulta mappata. Err: @2" + System.Environment.NewLine;
                    break;
                // @1 is the XML file and @2 the error. The save failure and the missing
                // fingerprint-company parameters each take @1.
                case enumTipoErrore.IntegrazioneFattElettr_ErrArchFileXml_prm:
                    ret = "Errore nell'archiviazione del file XML '@1'. Err: @2" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_SalvaFileNonCompletato_prm:
                    ret = "Non è stato possibile salvare il file '@1'" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ParamNonTrovatiDittaImpronta_prm:
                    ret = "Parametri non trovati per la ditta impronta '@1'" + System.Environment.NewLine;
                    break;
                // Texts starting with "---> " are list items. Each ends in a line break, so
                // joining several gives one arrow-prefixed line per problem. The first says the
                // transmitter id code is missing from the parameters.
                case enumTipoErrore.IntegrazioneFattElettr_NoCodIdTrasm:
                    ret = "---> IdCodice trasmittente non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoPaeseTrasm:
                    ret = "---> Paese trasmittente non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoFormatoTrasm:
                    ret = "---> Formato trasmissione non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                // @1 is the transmission format that is not valid. The surrounding keys report
                // missing transmitter, recipient and seller values.
                case enumTipoErrore.IntegrazioneFattElettr_FormTrasmNonValido_prm:
                    ret = "---> Formato trasmissione '@1' non valido" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_CodDestNonValOggScamDati:
                    ret = "---> Codice destinatario non valorizzato nell'oggetto di scambio dati" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoCodIdCedenPrest:
                    ret = "---> IdCodice cedente/prestatore non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoPaeseCedenPrest:
                    ret = "---> Paese cedente/prestatore non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                // @1 is the error from creating the tax representative record. Then a missing or
                // invalid tax regime, the latter taking the value as @1.
                case enumTipoErrore.IntegrazioneFattElettr_ErrCreazAnaRapprFisc_prm:
                    ret = "---> Errore in fase creazione anagrafica del rappresentante fiscale. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoRegimFiscCedenPrest:
                    ret = "---> Regime fiscale cedente/prestatore non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_RegimFiscCedenPrestNonValido_prm:
                    ret = "---> Regime fiscale cedente/prestatore '@1' non valido" + System.Environment.NewLine;
                    break;
                // Missing seat address, postal code, municipality and nation for the seller.
                // Sole-member and liquidation REA values are checked next, the invalid forms
                // taking @1.
                case enumTipoErrore.IntegrazioneFattElettr_NoIndirizSedeCedenPrest:
                    ret = "---> Indirizzo sede cedente/prestatore non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoCapSedeCedenPrest:
                    ret = "---> CAP sede cedente/prestatore non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoComuneSedeCedenPrest:
                    ret = "---> Comune sede cedente/prestatore non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoNazioneSedeCedenPrest:
                    ret = "---> Nazione sede cedente/prestatore non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_SocioUniReaCedenPrestNonValido_prm:
                    ret = "---> Socio unico REA cedente/prestatore '@1' non valido" + System.Environment.NewLine;
                    break;
                // The key without the suffix says the liquidation state is missing, despite its
                // wording. The _prm form says value @1 is invalid.
                case enumTipoErrore.IntegrazioneFattElettr_StatoLiqReaCedenPrestNonValido:
                    ret = "---> Stato liquidazione REA cedente/prestatore non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_StatoLiqReaCedenPrestNonValido_prm:
                    ret = "---> Stato liquidazione REA cedente/prestatore '@1' non valido" + System.Environment.NewLine;
                    break;
                // The buyer has neither a VAT id nor a tax code. Then the intermediary country and
                // code are missing.
                case enumTipoErrore.IntegrazioneFattElettr_NoCessioCommitFiscIvaIdCodFisc:
                    ret = "---> Il cessionario committente non ha idFiscaleIva e CodiceFiscale valorizzati" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoPaeseIdTerzoItermedSoggEmitt:
                    ret = "---> IdPaese terzo intermediario/soggetto emittente non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoCodiceIdTerzoItermedSoggEmitt:
                    ret = "---> IdCodice terzo intermediario/soggetto emittente non valorizzato nei parametri" + System.Environment.NewLine;
                    break;
                // Failures while obtaining invoice sections: document type, withholding, payment
                // reason, pension fund, nature, orders, contracts, agreements, receipts, linked
                // invoices, line nature, summary nature, payment terms and method. Each takes the
                // error text as @1.
                case enumTipoErrore.IntegrazioneFattElettr_ErrCreazAnaTerzoItermedSoggEmitt_prm:
                    ret = "---> Errore in fase creazione anagrafica del terzo intermediario/soggetto emittente. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimTipoDoc_prm:
                    ret = "---> Errore in fase di ottenimento del tipo documento. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimTipoRitenuta_prm:
                    ret = "---> Errore in fase di ottenimento del tipo ritenuta. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimCausalePaga_prm:
                    ret = "---> Errore in fase di ottenimento della causale pagamento. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimCassaPrevid_prm:
                    ret = "---> Errore in fase di ottenimento del tipo cassa previdenziale. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimTipoNatura_prm:
                    ret = "---> Errore in fase ottenimento tipo natura. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimSezOrdAcqu_prm:
                    ret = "---> Errore in fase di ottenimento sezione ordine acquisto. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimSezContratto_prm:
                    ret = "---> Errore in fase di ottenimento sezione contratto. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimSezConvenzioni_prm:
                    ret = "---> Errore in fase di ottenimento sezione convenzioni. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimSezRicezione_prm:
                    ret = "---> Errore in fase di ottenimento sezione ricezione. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimSezFattColleg_prm:
                    ret = "---> Errore in fase di ottenimento sezione fatture collegate. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimSezNaturaLinea_prm:
                    ret = "---> Errore in fase ottenimento tipo natura della linea. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimSezDatiRiepi_prm:
                    ret = "---> Errore in fase ottenimento tipo natura dei dati di riepilogo. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimCondizPagamen_prm:
                    ret = "---> Errore in fase ottenimento condizione pagamento. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrOttenimModalPagam_prm:
                    ret = "---> Errore in fase ottenimento modalità pagamento. Err: @1" + System.Environment.NewLine;
                    break;
                // Transcoding pairs. The first of each pair says the management-system code @1 is
                // missing from the transcoding table. The second says code @1 decoded to
                // electronic-invoice value @2, which is not valid.
                case enumTipoErrore.IntegrazioneFattElettr_NoTipoDocGestInTabellaTransco_prm:
                    ret = "Non è stato trovato nessun tipo documento gestionale con codice '@1' nella tabella di transcodifica" + System.Environment.NewLine;
                    break;
                // Example: args {"FT", "X9"} gives "Il valore FE decodificato dal tipo documento
                // 'FT' è 'X9'. Tale valore non risulta valido".
                case enumTipoErrore.IntegrazioneFattElettr_ValoreFETipoDocNonValido_prm:
                    ret = "Il valore FE decodificato dal tipo documento '@1' è '@2'. Tale valore non risulta valido" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ValoreTipoRitenuInTabellaTransco_prm:
                    ret = "Non è stato trovato nessun tipo ritenuta gestionale con codice '@1' nella tabella di transcodifica" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ValoreFETipoRitenutaNonValido_prm:
                    ret = "Il valore FE decodificato dal tipo ritenuta '@1' è '@2'. Tale valore non risulta valido" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoCausaPagameInTabellaTransco_prm:
                    ret = "Non è stato trovato nessuna causale pagamento gestionale con codice '@1' nella tabella di transcodifica" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ValoreFECausaPagaNonValido_prm:
                    ret = "Il valore FE decodificato dalla causale pagamento '@1' è '@2'. Tale valore non risulta valido" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoTipoCassaPrevidInTabellaTransco_prm:
                    ret = "Non è stato trovato nessun tipo cassa previdenziale gestionale con codice '@1' nella tabella di transcodifica" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ValoreFETipoCassaPrevidNonValido_prm:
                    ret = "Il valore FE decodificato dal tipo cassa previdenziale '@1' è '@2'. Tale valore non risulta valido" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoTipoNaturaInTabellaTransco_prm:
                    ret = "Non è stato trovato nessun tipo natura con codice '@1' nella tabella di transcodifica" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ValoreFETipoNaturaNonValido_prm:
                    ret = "Il valore FE decodificato dal tipo natura '@1' è '@2'. Tale valore non risulta valido" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoTipoCondizioInTabellaTranco_prm:
                    ret = "Non è stato trovato nessun tipo condizione pagamento con codice '@1' nella tabella di transcodifica" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ValoreFETipoCondizNonValido_prm:
                    ret = "Il valore FE decodificato dal tipo condizione '@1' è '@2'. Tale valore non risulta valido" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_NoTipoModalitaInTabellaTranco_prm:
                    ret = "Non è stato trovato nessun tipo modalità pagamento con codice '@1' nella tabella di transcodifica" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ValoreFETipoModalitaNonValido_prm:
                    ret = "Il valore FE decodificato dal tipo modalità pagamento '@1' è '@2'. Tale valore non risulta valido" + System.Environment.NewLine;
                    break;
                // @1 is a value not among the allowed ones.
                case enumTipoErrore.IntegrazioneFattElettr_ValoreNonTrovato_prm:
                    ret = "Valore '@1' non trovato fra quelli ammessi" + System.Environment.NewLine;
                    break;
                // The maximum progressive value is reached. No number is embedded.
                case enumTipoErrore.IntegrazioneFattElettr_ValoreMaxProgressSuperato:
                    ret = "Il valore massimo per i progressivi è stato raggiunto" + System.Environment.NewLine;
                    break;
                // Another user changed the sending progressive in the parameters, so the text asks
                // to generate the invoice again.
                case enumTipoErrore.IntegrazioneFattElettr_ProgressInvioParamModific:
                    ret = "Un' altro utente ha modificato il progressivo invio nei parametri. Riprovare a generare la fattura" + System.Environment.NewLine;
                    break;
                // @1 is the module not active on this PC. The next key reports the operation
                // completed.
                case enumTipoErrore.IntegrazioneFattElettr_ModuloNonAttivo_prm:
                    ret = "Il modulo '@1' non è attivo su questo PC" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_OperationeCompletata:
                    ret = "Operazione completata" + System.Environment.NewLine;
                    break;
                // Extraction of the signed file or XML failed. The last variant takes the error
                // text as @1.
                case enumTipoErrore.IntegrazioneFattElettr_ErrInizializComponDigitalSign:
                    ret = "Attenzione non è stato possibile estrarre il file firmato per errori nell'inizializzazione del componente digital sign" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrEstrazFileOrginale:
                    ret = "Attenzione non è stato possibile estrarre il file firmato per errori nell'estrazione del file originale" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrEstrazFileXML:
                    ret = "Attenzione non è stato possibile estrarre il file XML" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneFattElettr_ErrEstrazFileXML_prm:
                    ret = "La procedura di estrazione del file XML è terminata con errori. Err: @1" + System.Environment.NewLine;
                    break;

                // IntegrazioneSdk_ texts. @1 is the filter with no automatic folder assignment and
                // @2 the error.
                case enumTipoErrore.IntegrazioneSdk_NoFasciAutoFiltro:
                    ret = "Non è prevista la fascicolazione automatica per il filtro '@1'. Err: @2" + System.Environment.NewLine;
                    break;
                // @1 is the user, or the company in the next key, not correctly configured.
                case enumTipoErrore.IntegrazioneSdk_UtenteDisabilitato_prm:
                    ret = "L'utente '@1' non è correttamente configurato in Business File" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneSdk_DittaDisabilitata_prm:
                    ret = "La ditta '@1' non è correttamente configurato in Business File" + System.Environment.NewLine;
                    break;
                // Connection not valid, database not found. Mapping-update and save failures take
                // @1.
                case enumTipoErrore.IntegrazioneSdk_ConnessioneNonValida:
                    ret = "La connessione non risulta valida" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneSdk_DatabaseNonTrovato:
                    ret = "Il database non è stato trovato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneSdk_ErrMappaturaAttr_prm:
                    ret = "Aggiornamento mappatura degli attributi terminata con errori. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneSdk_ErrSalvaDati_prm:
                    ret = "Salvataggio dei dati terminato con errori. Err: @1" + System.Environment.NewLine;
                    break;
                // @1 is the category not linked to the business document. Save failure, mapping
                // check error and category insertion permission follow.
                case enumTipoErrore.IntegrazioneSdk_CatNonAssocDocBus_prm:
                    ret = "La categoria '@1' non è associata al documento di Business" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneSdk_NoSalvataggioDocumento:
                    ret = "Non è stato possibile effettuare il salvataggio del documento" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneSdk_ErrControlloMappattura:
                    ret = "Errore nel controllo della mappattura" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneSdk_UtenteNonAbilitatoInserimCateg:
                    ret = "L'utente non è abilitato all'inserimento in categoria" + System.Environment.NewLine;
                    break;
                // @1 is the business user and @2 the business company where login failed.
                case enumTipoErrore.IntegrazioneSdk_NoLoginUtenteBus_prm:
                    ret = "Non è stato possibile effettuare il login per l'utente Business '@1' nella ditta Business '@2'" + System.Environment.NewLine;
                    break;
                // Console display and document download failures. Each takes the error text as @1.
                case enumTipoErrore.IntegrazioneSdk_ErrVisualizzazConsolle_prm:
                    ret = "Errore nella visualizzazione della consolle. Err: @1" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.IntegrazioneSdk_ErrScaricoDoc_prm:
                    ret = "Errore in fase di scarico documenti. Err: @1" + System.Environment.NewLine;
                    break;
                // @1 is the category and @2 the field number that was not found.
                case enumTipoErrore.IntegrazioneSdk_CampoNonTrovatoCateg_prm:
                    ret = "Il campo per la categoria '@1' numero: @2 non è stato trovato" + System.Environment.NewLine;
                    break;
                // More than one mapping matches the barcode string.
                case enumTipoErrore.IntegrazioneSdk_m_MultiMappaturaUgualeBarcode:
                    ret = "Attenzione, risultano più mappature che soddisfano la stringa di barcode passata" + System.Environment.NewLine;
                    break;

                // clsArchiviazioneSostitutiva_ texts. Files in closed or signed lots cannot be
                // changed, nor can reopened files that are not among the rejected ones.
                case enumTipoErrore.clsArchiviazioneSostitutiva_LottoChiusoFirmatoNoModificabile:
                    ret = "Impossibile modificare un file appartenente ad un Lotto chiuso o firmato" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsArchiviazioneSostitutiva_LottoRiapertoPostel:
                    ret = "Impossibile modificare un file riaperto causa respinta Postel, non presente tra quelli respinti" + System.Environment.NewLine;
                    break;
                // The lot is not valid. Signature component initialisation failed, and the copy
                // failure takes @1.
                case enumTipoErrore.clsArchiviazioneSostitutiva_ErrLottoNonValido:
                    ret = "Il Lotto non è valido" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsArchiviazioneSostitutiva_ErrInitDigitalSign:
                    ret = "Inizializzazione Digital Sign terminata con errori" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsArchiviazioneSostitutiva_ErrCopiaDigitalSign:
                    ret = "Copia Digital Sign terminata con errori. Err: @1" + System.Environment.NewLine;
                    break;

                // Ends in a colon and a line break with no placeholder, so any exception text
                // appended afterwards appears on the next line.
                case enumTipoErrore.clsDigitalSign_ErrEstrazioneFileOriginDaFirmato:
                    ret = "Si è verificata la seguente eccezione nella routine di estrazione del file originario dal file firmato:" + System.Environment.NewLine;
                    break;
                // The file to archive does not exist, or the file is not digitally signed. The
                // original could not be extracted.
                case enumTipoErrore.clsDigitalSign_ErrNoFileDaArchiviare:
                    ret = "Il file da archiviare è inesistente. Effettuare il refresh della cartella di origine" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDigitalSign_ErrFileNonFirmato:
                    ret = "Il file non risulta essere un firmato digitalmente" + System.Environment.NewLine;
                    break;
                case enumTipoErrore.clsDigitalSign_ErrEstrazioneFileOriginFileFirmato:
                    ret = "Errore nell'estrazione del file originario dal file firmato" + System.Environment.NewLine;
                    break;
                // Two lines. The signature module is not available, then the cause.
                case enumTipoErrore.clsDigitalSign_NoModuloFirmaDigitale:
                    ret = "Non si dispone del modulo firma digitale/archiviazione sostitutiva" + System.Environment.NewLine + "Causa: il computer non è abilitato per la firma digitale";
                    break;
                // The signing object was not initialised or not instantiated. The registration
                // failure takes @1.
                case enumTipoErrore.clsDigitalSign_ErrFirmaDigitaleNonInit:
                    ret = "L'oggetto Firma Digitale non è stato correttamente inizializzato";
                    break;

                case enumTipoErrore.clsDigitalSign_ErrFirmaDigitaleNonRef:
                    ret = "L'oggetto Firma Digitale non è stato correttamente istanziato";
                    break;
                case enumTipoErrore.clsDigitalSign_ErrFirmaDigitaleNonRegistrato:
                    ret = "Registrazione del componente di Firma Digitale terminata con errori. Err: @1";
                    break;
                // @1 is the file whose absence prevents initialising the signature component.
                case enumTipoErrore.clsDigitalSign_ErrNoFileTrovato:
                    ret = "Non è stato trovato il file '@1'. Impossibile inizializzare il componente di Firma Digitale";
                    break;

                // Two lines. Reset the grid settings, then a note that changes take effect from
                // the next use.
                case enumTipoErrore.RefreshGriglia_Conferma:
                    ret = "Confermare il reset delle impostazioni per la griglia? " + System.Environment.NewLine + "Le modifiche saranno effettive dal prossimo utilizzo";
                    break;

                // @1 and @2 together identify the user who belongs to no group, joined with a
                // space.
                case enumTipoErrore.clsSecurity_UtenteNonAppartieneGruppo:
                    ret = "L'utente di '@1 @2' non appartiene a nessun Gruppo";
                    break;

                // @1 is the operator and @2 the company the operator has no rights to access.
                case enumTipoErrore.clsSecurity_OperatoreNoDirittiPerDitta:
                    ret = "L'operatore '@1' non ha diritti di accesso per la ditta '@2'";
                    break;

                // Four placeholders. @1 is the base module, @2 the alternative module, @3 the PC
                // id and @4 the PC name.
                case enumTipoErrore.clsSecurity_ModuliBasePrerequisitiBF01_BF00:
                    ret = "Il modulo base '@1' o il modulo '@2' sono un prerequisito e devono essere attivati su questo PC (ID: '@3' Nome PC: '@4')";
                    break;
                // @1 is the module required on server operating systems.
                case enumTipoErrore.clsSecurity_ModuliBasePrerequisitiBF12:
                    ret = "Il modulo '@1' è un prerequisito per i sistemi operativi server e deve essere attivato su questo PC";
                    break;

                // Password update not done. The user-missing texts take the user as @1 and, in the
                // second, the program as @2.
                case enumTipoErrore.clsSecurity_ErrCambioPasswordNonCompletata:
                    ret = "Aggiornamento password non effettuato. Controllare i dati inseriti e riprovare";
                    break;
                case enumTipoErrore.clsSecurity_ErrUtenteInesistente:
                    ret = "L'utente '@1' è inesistente";
                    break;
                case enumTipoErrore.clsSecurity_ErrUtenteInesistenteInProgramma:
                    ret = "L'utente '@1' è inesistente in '@2'";
                    break;
                case enumTipoErrore.clsSecurity_ModuloNonPresente:
                    ret = "Modulo non presente in Licenza";
                    break;

                // From here on, most keys are short codes with single-line texts and no trailing
                // line break. This block covers framework, workflow and invoicing messages.
                case enumTipoErrore.ClsDocumento_OggettoNonCollegatoBF:
                    ret = "Oggetto del gestionale non collegato alle categorie di Business File";
                    break;

                case enumTipoErrore.ClsFramework_LetturaParamConnessione:
                    ret = "Errore nella lettura dei parametri di connessione";
                    break;
                // The win keys are workflow messages. This one takes the closing error text as @1.
                // win1163 and win1162 report a missing activity and a missing workflow.
                case enumTipoErrore.win1171:
                    ret = "Errore nella chiusura dell'attività del workflow. Err: @1";
                    break;
                case enumTipoErrore.win1163:
                    ret = "Attività del flusso di workflow non trovata";
                    break;
                // @1 is the additional module not enabled on this computer.
                case enumTipoErrore.ModuloAggiuntivoNonAbilitato:
                    ret = "Modulo aggiuntivo '@1' non abilitato su questo computer";
                    break;
                // @1 is the object whose progressive could not be found. The codErr keys further
                // down cover the same association area.
                case enumTipoErrore.codErr47_L:
                    ret = "Impossibile trovare il progressivo per l'oggetto '@1'";
                    break;
                // The electronic-invoice XML exceeds the maximum size.
                // IntegrazioneFattElettr_FattNonAccDimMaxCons above words the same limit
                // differently.
                case enumTipoErrore.ERRORE_723:
                    ret = "Il file XML della fattura elettronica supera la dimensione massima consentita";
                    break;
                case enumTipoErrore.ERRRE_GetTabellaBase:
                    ret = "Nessuna tabella di base selezionata";
                    break;
                // At least one workflow category must be given. The rest of the
                // WF_E_PROS_MISS_SAVE_ series comes further down.
                case enumTipoErrore.WF_E_PROS_MISS_SAVE_001:
                    ret = "Attenzione: indicare almeno una categoria di appartenenza del workflow";
                    break;
                case enumTipoErrore.win1162:
                    ret = "Workflow dell'attività non trovato";
                    break;
                case enumTipoErrore.ATTIVAZIONE_CAMPI_OBBLIGATORI_NON_TROVATA:
                    ret = "Attivazione dei campi obbligatori non trovata";
                    break;
                // @1 is the accessory field and @2 the category that lacks it.
                case enumTipoErrore.CAMPO_ACCESSORIO_NON_PRESENTE:
                    ret = "Il campo accessorio '@1' non è presente nella categoria @2";
                    break;
                case enumTipoErrore.CODICI_GRUPPO_NON_CORRISPONDONO:
                    ret = "I codici gruppo non corrispondono";
                    break;
                // @1 is the field and @2 the management-system table whose data is not unique.
                case enumTipoErrore.CONTROLLO_CAMPI_UNIVOCI_GESTIONALE:
                    ret = "Il campo '@1' della tabella del gestionale '@2' non contiene dati univoci";
                    break;
                // @1 is the company and @2 the sub-company not linked. ERRORE_719 takes the
                // operator as @1.
                case enumTipoErrore.ERRORE_717:
                    ret = "L'azienda '@1' con ditta '@2' del gestionale non è associata a nessuna ditta";
                    break;
                case enumTipoErrore.ERRORE_719:
                    ret = "L'operatore '@1' del gestionale non è associato a nessun utente";
                    break;
                // @1 is the key without a mapping.
                case enumTipoErrore.ERRORE_728:
                    ret = "Mappatura non trovata per la chiave '@1'";
                    break;
                case enumTipoErrore.ERRRE_GetAllCollection_Ord:
                    ret = "Errore nella lettura delle tabelle di base ordinate";
                    break;
                case enumTipoErrore.ERRRE_GetTabelleBaseAssociateADitta:
                    ret = "Errore nella lettura delle tabelle di base associate alla ditta";
                    break;
                case enumTipoErrore.ERRRE_GetTabelleBaseAssociateAUtente:
                    ret = "Errore nella lettura delle tabelle di base associate all'utente";
                    break;
                // @1 carries the details of the invalid seller registry data. The sibling FE_COD_
                // keys are further down.
                case enumTipoErrore.FE_COD_041:
                    ret = "Dati anagrafici del cedente/prestatore non validi: @1";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_SEDE_SETDENOM:
                    ret = "Indicare la denominazione oppure nome e cognome del cedente/prestatore";
                    break;
                // Fixed texts about an unopened lot and the framework lacking document info or a
                // login.
                case enumTipoErrore.FILE_ASSOCIATO_A_LOTTO_NON_APERTO:
                    ret = "Il file è associato a un lotto non aperto";
                    break;
                case enumTipoErrore.frameworknothasinfodocument:
                    ret = "Il framework non contiene le informazioni del documento";
                    break;
                case enumTipoErrore.frameworknotlogintobusiness:
                    ret = "Login al framework non effettuato";
                    break;
                // GENER_44 allows deleting only open lots. GENER_62 appends the caller's text @1
                // after the refusal.
                case enumTipoErrore.GENER_44:
                    ret = "Solo i lotti aperti possono essere cancellati";
                    break;
                case enumTipoErrore.GENER_62:
                    ret = "Utente non abilitato alla gestione dei lotti. @1";
                    break;
                case enumTipoErrore.GruppoNonTrovato:
                    ret = "Gruppo non trovato";
                    break;
                case enumTipoErrore.IMPOSSIBILE_SALVARE_STREAM:
                    ret = "Impossibile salvare il file";
                    break;
                // An empty list to convert, and a base parameter not set in the method call.
                case enumTipoErrore.LISTA_INDICIZZATI_DA_CONVERTIRE_VUOTA:
                    ret = "La lista dei documenti indicizzati da convertire è vuota";
                    break;
                case enumTipoErrore.MANCATO_SETTAGGIO_PARAMETRO_BASE_AL_METODO:
                    ret = "Parametro di base non impostato nella chiamata al metodo";
                    break;
                // @1 is the value and @2 the notes of an incomplete barcode mapping.
                case enumTipoErrore.MAPPATURA_BARCODE_CORPO_INCOMPLETO:
                    ret = "Mappatura del barcode incompleta: valore '@1' note '@2'";
                    break;
                case enumTipoErrore.NON_E_POSSIBILE_CANCELLARE_FILE_FE:
                    ret = "Non è possibile cancellare il file di una fattura elettronica";
                    break;
                // @1 is the barcode with no document. EsistonoPiuDocConQuestoBarcode further down
                // covers more than one document.
                case enumTipoErrore.NonEsisteUneDocConQuestoBarcode:
                    ret = "Non esiste un documento con il barcode '@1'";
                    break;
                case enumTipoErrore.PROSPETTIVA_RECORD_NON_TROVATO:
                    ret = "Record della categoria non trovato";
                    break;
                // @1 is the wrong group right type.
                case enumTipoErrore.TipoDirittiGruppoErrato:
                    ret = "Tipo di diritto del gruppo errato: @1";
                    break;
                case enumTipoErrore.WF_E_PROSP_CORPO_PARTENZA_004:
                    ret = "Attenzione: il workflow deve avere un'attività di partenza";
                    break;
                // win1165 reports an insert failure. win1350 takes the category as @1. win1360
                // says no previous activity was given.
                case enumTipoErrore.win1165:
                    ret = "Errore nell'inserimento della nuova attività del workflow";
                    break;
                case enumTipoErrore.win1350:
                    ret = "La categoria '@1' dell'attività non è associata al fascicolo";
                    break;
                case enumTipoErrore.win1360:
                    ret = "Attività precedente non specificata";
                    break;
                // @1 is the management-system company that is not linked. BDError takes the
                // database error as @1.
                case enumTipoErrore.aziendanotinntsbusinessf:
                    ret = "L'azienda '@1' del gestionale non è associata";
                    break;
                case enumTipoErrore.BDError:
                    ret = "Errore di accesso al database. Err: @1";
                    break;
                // @1 lists the association fields that were not found, or names the non-conforming
                // field in the next key.
                case enumTipoErrore.CAMPI_ASSOC_NON_TROV:
                    ret = "Campi di associazione non trovati: @1";
                    break;
                case enumTipoErrore.CAMPO_NON_CONFORME:
                    ret = "Il campo '@1' non è conforme";
                    break;
                // Folder texts with the path as @1, each naming its folder role, unlike the shared
                // clsGestioneDB_ template.
                case enumTipoErrore.CartellaAggiornamentiInesistente:
                    ret = "La cartella aggiornamenti '@1' è inesistente";
                    break;
                case enumTipoErrore.CartellaAggiornamentiNonVuota:
                    ret = "La cartella aggiornamenti '@1' non è vuota";
                    break;
                case enumTipoErrore.CartellaBaseFileIndicizzatiInesistente:
                    ret = "La cartella base dei file indicizzati '@1' è inesistente";
                    break;
                case enumTipoErrore.CartellaModificatiInesistente:
                    ret = "La cartella dei file modificati '@1' è inesistente";
                    break;
                case enumTipoErrore.CartellaReindicizzatiInesistente:
                    ret = "La cartella dei file reindicizzati '@1' è inesistente";
                    break;
                case enumTipoErrore.CartellaScollegatiInesistente:
                    ret = "La cartella dei file scollegati '@1' è inesistente";
                    break;
                case enumTipoErrore.CartellaSorgentiInesistente:
                    ret = "La cartella sorgenti '@1' è inesistente";
                    break;
                // @1 is the chosen category that the loaded one does not match.
                case enumTipoErrore.CATEGORIA_CARICATA_NON_CORRISPONDE_SCELTA:
                    ret = "La categoria caricata non corrisponde alla categoria scelta '@1'";
                    break;
                // No single destination category can be determined. A generic barcode category
                // must be set, and category @1 does not exist.
                case enumTipoErrore.CategoriaDestinazione:
                    ret = "Impossibile determinare un'unica categoria di destinazione";
                    break;
                case enumTipoErrore.CategoriaGenericaDaImpostare:
                    ret = "Categoria generica per il barcode da impostare";
                    break;
                case enumTipoErrore.categoriaNonEsistente:
                    ret = "La categoria '@1' non esiste";
                    break;
                // The *Type and *TypeNonConform pairs for payment reason, terms and method,
                // pension fund type, nature, document type and withholding share a shape. @1 is
                // the unhandled code. In the NonConform form @2 is the electronic-invoice code.
                case enumTipoErrore.CausalePagamentoType:
                    ret = "Causale pagamento '@1' non gestita";
                    break;
                case enumTipoErrore.CausalePagamentoTypeNonConform:
                    ret = "Causale pagamento '@1' non conforme: codice fattura elettronica '@2'";
                    break;
                // The codErr_L keys cover duplicating and inserting associations. @1 is the object
                // whose association cannot be duplicated.
                case enumTipoErrore.codErr38_L:
                    ret = "Impossibile duplicare l'associazione dell'oggetto '@1'";
                    break;
                // Source equals destination, an association already exists for object type @1, and
                // the progressive cannot be computed, with or without an object.
                case enumTipoErrore.codErr39_L:
                    ret = "L'azienda di origine e quella di destinazione coincidono";
                    break;
                case enumTipoErrore.codErr40_L:
                    ret = "Esiste già un'associazione per il tipo oggetto '@1'";
                    break;
                case enumTipoErrore.codErr41_L:
                    ret = "Impossibile calcolare il progressivo";
                    break;
                case enumTipoErrore.codErr42_L:
                    ret = "Oggetto '@1' non trovato";
                    break;
                case enumTipoErrore.codErr43_L:
                    ret = "Impossibile calcolare il progressivo per l'oggetto '@1'";
                    break;
                // @1 is the insertion error text.
                case enumTipoErrore.codErr44_L:
                    ret = "Errore nell'inserimento dell'associazione. Err: @1";
                    break;
                // Five placeholders in order: @1 object, @2 company, @3 category, @4 series, @5
                // register.
                case enumTipoErrore.codErr45_L:
                    ret = "Associazione non trovata per l'oggetto '@1' azienda '@2' categoria '@3' serie '@4' registro '@5'";
                    break;
                // Six placeholders: @1 is the missing table, then @2 to @6 the same five
                // identifiers as the previous key, shifted by one.
                case enumTipoErrore.codErr46_L:
                    ret = "La tabella '@1' non esiste nel database del gestionale (oggetto '@2' azienda '@3' categoria '@4' serie '@5' registro '@6')";
                    break;
                // Company codes do not match. The payment terms pair follows.
                case enumTipoErrore.CODICI_DITTA_NON_CORRISPONDONO:
                    ret = "I codici ditta non corrispondono";
                    break;
                case enumTipoErrore.CondizioniPagamentiType:
                    ret = "Condizioni di pagamento '@1' non gestite";
                    break;
                case enumTipoErrore.CondizioniPagamentiTypeNonConform:
                    ret = "Condizioni di pagamento '@1' non conformi: codice fattura elettronica '@2'";
                    break;
                // The management table's unique fields do not hold unique data. ConVariabili takes
                // the duplication error as @1.
                case enumTipoErrore.CONTROLLO_CAMPI_UNIVOCI_BUSINESS:
                    ret = "I campi univoci della tabella del gestionale non contengono dati univoci";
                    break;
                case enumTipoErrore.ConVariabili:
                    ret = "Errore nella duplicazione delle associazioni: @1";
                    break;
                // The indexed and re-indexed folders could not be found. Neither text names the
                // path.
                case enumTipoErrore.couldnotfindindpath:
                    ret = "Impossibile trovare la cartella dei file indicizzati";
                    break;
                case enumTipoErrore.couldnotfindreindpath:
                    ret = "Impossibile trovare la cartella dei file reindicizzati";
                    break;
                // Missing or wrong data in the category filter, group right not found, invalid
                // company, folder update error.
                case enumTipoErrore.DATI_NON_PRESENTI_ERRATI_IN_CRITERIO_FILTRO_CATEGORIA_ERRATO:
                    ret = "Dati non presenti o errati nel criterio di filtro della categoria";
                    break;
                case enumTipoErrore.DirittoGruppoNonTrovato:
                    ret = "Diritto del gruppo non trovato";
                    break;
                case enumTipoErrore.DITTA_DIFF_ERR:
                    ret = "Ditta non valida";
                    break;
                case enumTipoErrore.DOCUMENTI_ERRORE_NELL_AGGIORNAMENTO_FASCICOLI:
                    ret = "Errore nell'aggiornamento dei fascicoli del documento";
                    break;
                // @1 is the source path, @2 the destination and @3 the error text.
                case enumTipoErrore.DOCUMENTI_PROBLEMA_LETTURA_COPIA_PATHORIGINE_PATHDEST:
                    ret = "Problema nella copia del file da '@1' a '@2'. Err: @3";
                    break;
                // @1 is the object type, unquoted, with series @2 and register @3 quoted.
                case enumTipoErrore.DOCUMENTI_PROGRESSIVO_TIPOLOGIA_OGGETTO:
                    ret = "Nessuna associazione per la tipologia oggetto @1 serie '@2' registro '@3'";
                    break;
                // @1 is the category of the document not linked to the current company.
                case enumTipoErrore.DOCUMENTO_NON_ASSOCIATO_DITTA_CORRENTE:
                    ret = "Il documento della categoria '@1' non è associato alla ditta corrente";
                    break;
                // The found document is not the latest revision, the user cannot modify the
                // folder, or the same barcode is mapped to several categories.
                case enumTipoErrore.DOCUMENTO_TROVATO_NON_ULTIMA_REVISIONE:
                    ret = "Il documento trovato non è l'ultima revisione";
                    break;
                case enumTipoErrore.DOCUMENTO_UTENTE_NON_AUTORIZZATO_MODIFICARE_FASCICOLO:
                    ret = "Utente non autorizzato a modificare il fascicolo";
                    break;
                case enumTipoErrore.DupplicateBarcodeForCategories:
                    ret = "Lo stesso barcode è mappato su più categorie";
                    break;
                // err_598 and err_599 report a missing barcode mapping and a missing category.
                case enumTipoErrore.err_598:
                    ret = "Mappatura del barcode non trovata";
                    break;
                case enumTipoErrore.err_599:
                    ret = "Categoria non trovata";
                    break;
                // @1 is the object with no category in the tree. The next key asks to check the
                // category in the tree after forced indexing.
                case enumTipoErrore.ERR_CATEGORIA_PER_ALBERO_NON_TROV:
                    ret = "Categoria non trovata per l'oggetto '@1'";
                    break;
                case enumTipoErrore.ERR_INDICIZZ_FORZATO_VERIF_CAT_IN_ALBERO:
                    ret = "Indicizzazione forzata: verificare la categoria nell'albero";
                    break;
                // @1 is the invoice code. The next keys cover a computer not enabled for invoicing
                // and several folders for the same key.
                case enumTipoErrore.ErrCodiceFattElettrNonPresente:
                    ret = "Fattura elettronica con codice @1 non presente";
                    break;
                case enumTipoErrore.ErrComputerNonAbilitatoFE:
                    ret = "Computer non abilitato alla fatturazione elettronica";
                    break;
                case enumTipoErrore.ErrFascicoliMultipliPerKBus:
                    ret = "Più fascicoli associati alla stessa chiave del gestionale";
                    break;
                // Error478 to Error481 repeat the codErr39_L to codErr42_L wording for links
                // ("collegamento") instead of associations. @1 is the object, or the error text in
                // Error480.
                case enumTipoErrore.Error478:
                    ret = "L'azienda di origine e quella di destinazione coincidono";
                    break;
                case enumTipoErrore.Error479:
                    ret = "Oggetto '@1' non trovato";
                    break;
                case enumTipoErrore.Error480:
                    ret = "Errore nell'inserimento del collegamento. Err: @1";
                    break;
                case enumTipoErrore.Error481:
                    ret = "Esiste già un collegamento per il tipo oggetto '@1'";
                    break;
                // Folder creation error. The group key takes the group as @1.
                case enumTipoErrore.errorCreazioneFascicolo:
                    ret = "Errore nella creazione del fascicolo";
                    break;
                case enumTipoErrore.Errore473_ERR_Funzioni_Gruppo_Mancanti:
                    ret = "Funzioni mancanti per il gruppo '@1'";
                    break;
                // @1 is the user and @2 the company where login was not done. ERRORE_716 says
                // invoicing is not enabled on this computer.
                case enumTipoErrore.ERRORE_715:
                    ret = "Login non effettuato per l'utente '@1' nella ditta '@2'";
                    break;
                case enumTipoErrore.ERRORE_716:
                    ret = "Modulo fatturazione elettronica non abilitato su questo computer";
                    break;
                // @1 is the company and @2 the management-system company without a preferred
                // fingerprint record.
                case enumTipoErrore.ERRORE_718:
                    ret = "La ditta '@1' (ditta del gestionale '@2') non ha un'anagrafica di impronta informatica preferita";
                    break;
                // @1 is the company whose database must be updated. ERRORE_721 takes the check
                // error as @1.
                case enumTipoErrore.ERRORE_720:
                    ret = "È necessario aggiornare il database del gestionale dell'azienda '@1'";
                    break;
                case enumTipoErrore.ERRORE_721:
                    ret = "Errore nella verifica degli aggiornamenti del gestionale. Err: @1";
                    break;
                // The XML must contain exactly one invoice. ERRORE_724 and ERRORE_725 take a file
                // path as @1 after a colon.
                case enumTipoErrore.ERRORE_722:
                    ret = "Il file XML deve contenere una sola fattura elettronica";
                    break;
                case enumTipoErrore.ERRORE_724:
                    ret = "File XML di ingresso: @1";
                    break;
                case enumTipoErrore.ERRORE_725:
                    ret = "File XML base: @1";
                    break;
                // @1 is the missing file to archive. ERRORE_727 takes the document type not
                // configured for invoicing.
                case enumTipoErrore.ERRORE_726:
                    ret = "Il file da archiviare '@1' non esiste";
                    break;
                case enumTipoErrore.ERRORE_727:
                    ret = "Tipo documento '@1' non configurato per la fatturazione elettronica";
                    break;
                // @1 is the key with no archive category. ERRORE_730 takes the category as @1 and
                // the key as @2.
                case enumTipoErrore.ERRORE_729:
                    ret = "Nessuna categoria di archiviazione per la chiave '@1'";
                    break;
                case enumTipoErrore.ERRORE_730:
                    ret = "La categoria @1 del tipo documento non è tra le categorie di archiviazione della chiave '@2'";
                    break;
                // @1 is the file and @2 the error. ERRORE_732 and ERRORE_733 take the file and the
                // company.
                case enumTipoErrore.ERRORE_731:
                    ret = "Errore nell'archiviazione del file '@1'. Err: @2";
                    break;
                case enumTipoErrore.ERRORE_732:
                    ret = "Impossibile scrivere il file '@1'";
                    break;
                case enumTipoErrore.ERRORE_733:
                    ret = "Parametri della fatturazione elettronica non trovati per la ditta '@1'";
                    break;
                // Preliminary deletion checks and deletion failures. Each takes the error text as
                // @1.
                case enumTipoErrore.ERRORE_CONTROLLI_PRELIMINARI_AVVERTIMENTI_CANCELLAZIONE_DOCUMENTO:
                    ret = "Errore nei controlli preliminari degli avvertimenti di cancellazione del documento. Err: @1";
                    break;
                case enumTipoErrore.ERRORE_CONTROLLI_PRELIMINARI_CANCELLAZIONE_DOCUMENTO:
                    ret = "Errore nei controlli preliminari di cancellazione del documento. Err: @1";
                    break;
                // Mapping control error, list conversion error with @1, indexed-document deletion
                // error with @1, unexpected function error.
                case enumTipoErrore.ERRORE_CONTROLLO_MAPPATURA_BUSINESS:
                    ret = "Errore nel controllo della mappatura del gestionale";
                    break;
                case enumTipoErrore.ERRORE_CONVERSIONE_LISTA_INDICIZZATI_IN_DATATABLE:
                    ret = "Errore nella conversione della lista dei documenti indicizzati. Err: @1";
                    break;
                case enumTipoErrore.ERRORE_ESEGUI_CANCELLAZIONE_DOCINDICIZZATO:
                    ret = "Errore nella cancellazione del documento indicizzato. Err: @1";
                    break;
                case enumTipoErrore.ERRORE_INASPETTATO_FUNZIONE:
                    ret = "Errore inaspettato nella funzione";
                    break;
                // No archivable or found document, and a replacement-archiving process error.
                case enumTipoErrore.ERRORE_NESSUN_DOCUMENTO_ARCHIVIABILE:
                    ret = "Nessun documento archiviabile";
                    break;
                case enumTipoErrore.ERRORE_NESSUN_DOCUMENTO_RICERCATO:
                    ret = "Nessun documento trovato";
                    break;
                case enumTipoErrore.ERRORE_PROCESSO_ARCHIVIAZIONE_SOSTITUTIVA:
                    ret = "Errore nel processo di archiviazione sostitutiva";
                    break;
                // Attribute update and invoice archiving failures. Each takes the error text as
                // @1.
                case enumTipoErrore.ErroreAggiornamentoAttributiDocumento:
                    ret = "Errore nell'aggiornamento degli attributi del documento. Err: @1";
                    break;
                case enumTipoErrore.ErroreArchiviazioneFEUnknown:
                    ret = "Errore imprevisto nell'archiviazione della fattura elettronica. Err: @1";
                    break;
                // @1 is the object, @2 the series and @3 the register for the failed automatic
                // folder association.
                case enumTipoErrore.erroreAssociazioneFascicoloAutomatico:
                    ret = "Errore nell'associazione del fascicolo automatico per l'oggetto '@1' serie '@2' registro '@3'";
                    break;
                // Document-store connection errors. The second says the record was not found.
                case enumTipoErrore.erroreConessioneDocumentale:
                    ret = "Errore di connessione al documentale";
                    break;
                case enumTipoErrore.erroreConessioneDocumentaleRecord:
                    ret = "Errore di connessione al documentale: record non trovato";
                    break;
                // Four placeholders: actual code @1 instead of expected @2, and actual type @3
                // instead of expected @4. Example: args {"5","6","A","B"} gives "codice 5 invece
                // di 6, tipo 'A' invece di 'B'".
                case enumTipoErrore.ErroreDirittiOggettoGruppo:
                    ret = "Diritto del gruppo non coerente: codice @1 invece di @2, tipo '@3' invece di '@4'";
                    break;
                // Signed-file extraction and signature initialisation failures, missing save-info
                // fields, and a document save error with @1.
                case enumTipoErrore.ErroreEstrazioneFileFirmato:
                    ret = "Errore nell'estrazione del file firmato";
                    break;
                case enumTipoErrore.ErroreInizFirmaDigitale:
                    ret = "Errore nell'inizializzazione della firma digitale";
                    break;
                case enumTipoErrore.erroreMancanzaCamposInformazioni:
                    ret = "Mancano i campi delle informazioni di salvataggio";
                    break;
                case enumTipoErrore.ErroreSalvataggioDocumento:
                    ret = "Errore nel salvataggio del documento. Err: @1";
                    break;
                // Error reading the managed companies. The next key takes the base table @1 whose
                // auto-increment field cannot be aligned.
                case enumTipoErrore.ErroreTaskDbBed:
                    ret = "Errore nella lettura delle ditte gestite";
                    break;
                case enumTipoErrore.ERRRE_Allinea_Autoincrement:
                    ret = "Impossibile allineare il campo auto-incrementale della tabella di base '@1'";
                    break;
                // @1 is the company not found. The read error that follows names no table.
                case enumTipoErrore.ERRRE_Allinea_DittaNonTrovata:
                    ret = "Ditta '@1' non trovata";
                    break;
                case enumTipoErrore.ERRRE_GetTestateTabellaBaseVisibilityOrderBy:
                    ret = "Errore nella lettura delle tabelle di base visibili";
                    break;
                // @1 is the detail appended after "Lunghezza non corretta:".
                case enumTipoErrore.ERRRE_IsLunghezzaCorretta:
                    ret = "Lunghezza non corretta: @1";
                    break;
                // @1 is the user and @2 the company not valid for invoicing.
                case enumTipoErrore.ErrUtenteDittaNonValidiFE:
                    ret = "Utente '@1' o ditta '@2' non validi per la fatturazione elettronica";
                    break;
                // @1 is the barcode that matches several documents.
                case enumTipoErrore.EsistonoPiuDocConQuestoBarcode:
                    ret = "Esistono più documenti con il barcode '@1'";
                    break;
                // The login error takes the error text as @1. The next keys report a failed
                // signed-file deletion and a missing folder.
                case enumTipoErrore.exceptionlogintnsintbusinessf:
                    ret = "Errore nel login. Err: @1";
                    break;
                case enumTipoErrore.FALLITA_CANCELLAZIONE_FILE_FIRMATO:
                    ret = "Cancellazione del file firmato non riuscita";
                    break;
                case enumTipoErrore.FascicoloNonTrovato:
                    ret = "Fascicolo non trovato";
                    break;
                // The FE_COD_ series gives short electronic-invoice validation texts. Ids and
                // formats are required here. FE_COD_037 takes the invalid format as @1.
                case enumTipoErrore.FE_COD_034:
                    ret = "Indicare l'identificativo codice del trasmittente";
                    break;
                case enumTipoErrore.FE_COD_035:
                    ret = "Indicare l'identificativo paese del trasmittente";
                    break;
                case enumTipoErrore.FE_COD_036:
                    ret = "Indicare il formato di trasmissione";
                    break;
                case enumTipoErrore.FE_COD_037:
                    ret = "Formato di trasmissione '@1' non valido";
                    break;
                // Recipient code, seller id code and country are required.
                case enumTipoErrore.FE_COD_038:
                    ret = "Indicare il codice destinatario";
                    break;
                case enumTipoErrore.FE_COD_039:
                    ret = "Indicare l'identificativo codice del cedente/prestatore";
                    break;
                case enumTipoErrore.FE_COD_040:
                    ret = "Indicare l'identificativo paese del cedente/prestatore";
                    break;
                // Seller tax regime, with FE_COD_043 taking the invalid value as @1, then address,
                // postal code, municipality and nation.
                case enumTipoErrore.FE_COD_042:
                    ret = "Indicare il regime fiscale del cedente/prestatore";
                    break;
                case enumTipoErrore.FE_COD_043:
                    ret = "Regime fiscale '@1' non valido";
                    break;
                case enumTipoErrore.FE_COD_044:
                    ret = "Indicare l'indirizzo del cedente/prestatore";
                    break;
                case enumTipoErrore.FE_COD_045:
                    ret = "Indicare il CAP del cedente/prestatore";
                    break;
                case enumTipoErrore.FE_COD_046:
                    ret = "Indicare il comune del cedente/prestatore";
                    break;
                case enumTipoErrore.FE_COD_047:
                    ret = "Indicare la nazione del cedente/prestatore";
                    break;
                // Sole-member value @1 is invalid, the liquidation state is missing, or the
                // liquidation state @1 is invalid.
                case enumTipoErrore.FE_COD_048:
                    ret = "Valore socio unico '@1' non valido";
                    break;
                case enumTipoErrore.FE_COD_049:
                    ret = "Indicare lo stato di liquidazione";
                    break;
                case enumTipoErrore.FE_COD_050:
                    ret = "Stato di liquidazione '@1' non valido";
                    break;
                // The buyer needs a VAT number or tax code. The intermediary needs a country and
                // code. FE_COD_054 takes the invalid registry details as @1.
                case enumTipoErrore.FE_COD_051:
                    ret = "Indicare la partita IVA o il codice fiscale del cessionario/committente";
                    break;
                case enumTipoErrore.FE_COD_052:
                    ret = "Indicare l'identificativo paese del terzo intermediario";
                    break;
                case enumTipoErrore.FE_COD_053:
                    ret = "Indicare l'identificativo codice del terzo intermediario";
                    break;
                case enumTipoErrore.FE_COD_054:
                    ret = "Dati anagrafici del terzo intermediario non validi: @1";
                    break;
                // FE_COD_055 to FE_COD_068 append the invalid value or details as @1 after a
                // colon, one key per invoice section.
                case enumTipoErrore.FE_COD_055:
                    ret = "Tipo documento non valido: @1";
                    break;
                case enumTipoErrore.FE_COD_056:
                    ret = "Tipo ritenuta non valido: @1";
                    break;
                case enumTipoErrore.FE_COD_057:
                    ret = "Causale pagamento non valida: @1";
                    break;
                case enumTipoErrore.FE_COD_058:
                    ret = "Tipo cassa previdenziale non valido: @1";
                    break;
                case enumTipoErrore.FE_COD_059:
                    ret = "Natura della cassa previdenziale non valida: @1";
                    break;
                case enumTipoErrore.FE_COD_060:
                    ret = "Dati dell'ordine di acquisto non validi: @1";
                    break;
                case enumTipoErrore.FE_COD_061:
                    ret = "Dati del contratto non validi: @1";
                    break;
                case enumTipoErrore.FE_COD_062:
                    ret = "Dati della convenzione non validi: @1";
                    break;
                case enumTipoErrore.FE_COD_063:
                    ret = "Dati della ricezione non validi: @1";
                    break;
                case enumTipoErrore.FE_COD_064:
                    ret = "Dati delle fatture collegate non validi: @1";
                    break;
                case enumTipoErrore.FE_COD_065:
                    ret = "Natura della linea di dettaglio non valida: @1";
                    break;
                case enumTipoErrore.FE_COD_066:
                    ret = "Natura del riepilogo non valida: @1";
                    break;
                case enumTipoErrore.FE_COD_067:
                    ret = "Condizioni di pagamento non valide: @1";
                    break;
                case enumTipoErrore.FE_COD_068:
                    ret = "Modalità di pagamento non valida: @1";
                    break;
                // The FE_ERR_ keys are short required-field texts for the seller, its permanent
                // organisation, REA data and seat. FE_ERR_CEDENTE_ORGANIZ_CAP_NUM requires a
                // numeric postal code.
                case enumTipoErrore.FE_ERR_CEDENTE_IDCODICE:
                    ret = "Indicare l'identificativo codice del cedente/prestatore";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_IDPAESE:
                    ret = "Indicare l'identificativo paese del cedente/prestatore";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_ORGANIZ_CAP:
                    ret = "Indicare il CAP della stabile organizzazione";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_ORGANIZ_CAP_NUM:
                    ret = "Il CAP della stabile organizzazione deve essere numerico";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_ORGANIZ_COMUNE:
                    ret = "Indicare il comune della stabile organizzazione";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_ORGANIZ_INDIR:
                    ret = "Indicare l'indirizzo della stabile organizzazione";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_ORGANIZ_NAZIONE:
                    ret = "Indicare la nazione della stabile organizzazione";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_REA_NUMERO:
                    ret = "Indicare il numero REA";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_REA_PRESENTE:
                    ret = "Indicare i dati di iscrizione al REA";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_REA_STATSOCLIQ:
                    ret = "Indicare lo stato di liquidazione della società";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_REA_UFFICIO:
                    ret = "Indicare l'ufficio del REA";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_REGIFISCALE:
                    ret = "Indicare il regime fiscale del cedente/prestatore";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_SEDE_CAP:
                    ret = "Indicare il CAP della sede del cedente/prestatore";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_SEDE_COMUNE:
                    ret = "Indicare il comune della sede del cedente/prestatore";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_SEDE_INDIRIZZO:
                    ret = "Indicare l'indirizzo della sede del cedente/prestatore";
                    break;
                case enumTipoErrore.FE_ERR_CEDENTE_SEDE_ORGANIZPRES:
                    ret = "Indicare i dati della stabile organizzazione";
                    break;
                // Fingerprint company, sending progressive and transmission format are required.
                case enumTipoErrore.FE_ERR_DITTAIMPRONTAINF:
                    ret = "Indicare la ditta dell'impronta informatica";
                    break;
                case enumTipoErrore.FE_ERR_INVIO_PROGRESSIVO:
                    ret = "Indicare il progressivo di invio";
                    break;
                case enumTipoErrore.FE_ERR_INVIO_TRASMISSIONE:
                    ret = "Indicare il formato di trasmissione";
                    break;
                // Representative, intermediary and transmitter fields are required. The key
                // spellings are used as they stand.
                case enumTipoErrore.FE_ERR_RAPPR_PRESENTE:
                    ret = "Indicare i dati del rappresentante fiscale";
                    break;
                case enumTipoErrore.FE_ERR_RAPPR_RAPPPRESENTANTE_IDCODICE:
                    ret = "Indicare l'identificativo codice del rappresentante fiscale";
                    break;
                case enumTipoErrore.FE_ERR_RAPPR_RAPPPRESENTANTE_IDPAESE:
                    ret = "Indicare l'identificativo paese del rappresentante fiscale";
                    break;
                case enumTipoErrore.FE_ERR_TERZO_IDCODICE:
                    ret = "Indicare l'identificativo codice del terzo intermediario";
                    break;
                case enumTipoErrore.FE_ERR_TERZO_IDPAESE:
                    ret = "Indicare l'identificativo paese del terzo intermediario";
                    break;
                case enumTipoErrore.FE_ERR_TERZO_PRESENTE:
                    ret = "Indicare i dati del terzo intermediario";
                    break;
                case enumTipoErrore.FE_ERR_TRAMISTTENTE_IDCODICE:
                    ret = "Indicare l'identificativo codice del trasmittente";
                    break;
                case enumTipoErrore.FE_ERR_TRAMISTTENTE_IDPAESE:
                    ret = "Indicare l'identificativo paese del trasmittente";
                    break;
                // The file is signed, or the invoice category is missing from the parameters file.
                case enumTipoErrore.FILE_RISULTA_FIRMATO:
                    ret = "Il file risulta firmato";
                    break;
                case enumTipoErrore.FileParametriNoidCategoriaFE:
                    ret = "Categoria della fattura elettronica non indicata nel file dei parametri";
                    break;
                // @1 is the category that the filters and custom fields do not match.
                // frameworknotdownloaded takes the load error as @1.
                case enumTipoErrore.FILTRI_E_CAMPI_PERSONALIZZATI_NON_CORRISPONDENTI_CATEGORIE:
                    ret = "I filtri e i campi personalizzati non corrispondono alla categoria '@1'";
                    break;
                case enumTipoErrore.frameworknotdownloaded:
                    ret = "Impossibile caricare il framework. Err: @1";
                    break;
                // GENER_36 to GENER_43 cover the same lot rules as the LOTTI_ keys, without the
                // numeric limits. GENER_42 also names the company.
                case enumTipoErrore.GENER_36:
                    ret = "Indicare il codice descrittivo del lotto";
                    break;
                case enumTipoErrore.GENER_37:
                    ret = "Il codice descrittivo del lotto supera la lunghezza massima";
                    break;
                case enumTipoErrore.GENER_38:
                    ret = "Il codice descrittivo del lotto è già utilizzato";
                    break;
                case enumTipoErrore.GENER_39:
                    ret = "Indicare l'anno d'imposta del lotto";
                    break;
                case enumTipoErrore.GENER_40:
                    ret = "Indicare il tipo documento del lotto";
                    break;
                case enumTipoErrore.GENER_41:
                    ret = "Indicare la classe di raggruppamento del lotto";
                    break;
                case enumTipoErrore.GENER_42:
                    ret = "Esiste già un lotto aperto per lo stesso tipo documento, classe di raggruppamento e ditta";
                    break;
                case enumTipoErrore.GENER_43:
                    ret = "Le note del lotto superano la lunghezza massima";
                    break;
                // GF_TESTFASC_ folder checks: opening date, closing date validity, description
                // required, description length.
                case enumTipoErrore.GF_TESTFASC_DATAAPE:
                    ret = "Indicare la data di apertura del fascicolo";
                    break;
                case enumTipoErrore.GF_TESTFASC_DATACHIUSURA:
                    ret = "La data di chiusura del fascicolo non è valida";
                    break;
                case enumTipoErrore.GF_TESTFASC_DESCR:
                    ret = "Indicare la descrizione del fascicolo";
                    break;
                case enumTipoErrore.GF_TESTFASC_DESCRLENGTH:
                    ret = "La descrizione del fascicolo supera la lunghezza massima";
                    break;
                // Operators wrong, the file path cannot be created, or the file cannot be
                // repositioned.
                case enumTipoErrore.ICF_OPER_ERRATI:
                    ret = "Operatori errati";
                    break;
                case enumTipoErrore.IMPOSSIBILE_CREARE_PERCORSO_FILE:
                    ret = "Impossibile creare il percorso del file";
                    break;
                case enumTipoErrore.IMPOSSIBILE_CREARE_RIPOSIZIONAMENTO_FILE:
                    ret = "Impossibile riposizionare il file";
                    break;
                // @1 is the field, @2 the barcode, @3 the length and @4 the start. The next key
                // drops the field, which shifts the others to @1 through @3.
                case enumTipoErrore.IMPOSSIBILE_ESTRARRE_INDICIZZABILE_DA_BARCODE:
                    ret = "Impossibile estrarre il campo '@1' dal barcode '@2' (lunghezza @3, inizio @4)";
                    break;
                case enumTipoErrore.IMPOSSIBILE_ESTRARRE_INFO_DA_BARCODE:
                    ret = "Impossibile estrarre le informazioni dal barcode '@1' (lunghezza @2, inizio @3)";
                    break;
                // @1 is the category, unquoted, and @2 the field that was not found.
                case enumTipoErrore.IndiceCampoNonTrovato:
                    ret = "Nella categoria @1 non è stato trovato il campo '@2'";
                    break;
                // Placeholders are matched by number, not by position in the text, so @2 appears
                // before @1 here. Example: args {"Data", "ABC"} gives "Il valore 'ABC' del barcode
                // non è compatibile con il tipo Data".
                case enumTipoErrore.INDICIZZABILE_CON_FORMATO_NON_COMPATIBILE_CON_IL_BARCODE:
                    ret = "Il valore '@2' del barcode non è compatibile con il tipo @1";
                    break;
                // @1 is the field, @2 its length and @3 the barcode mapping length.
                case enumTipoErrore.INDICIZZABILE_LUNGHEZZA_INCONGRUENTE:
                    ret = "Il campo '@1' ha lunghezza @2, incongruente con la lunghezza @3 della mappatura del barcode";
                    break;
                // The licence must be updated for barcodes. Next: mixed categories in the list,
                // invalid login, login not done.
                case enumTipoErrore.LicenzaDaAggiornareBarcodeNTSP:
                    ret = "Licenza da aggiornare per la gestione dei barcode";
                    break;
                case enumTipoErrore.LISTA_INDICIZZATI_CATEGORIE_MISTE:
                    ret = "La lista dei documenti indicizzati contiene categorie diverse";
                    break;
                case enumTipoErrore.LOGIN_DIFF_ERR:
                    ret = "Login non valido";
                    break;
                case enumTipoErrore.LoginNotDone:
                    ret = "Login non effettuato";
                    break;
                // @1 is the user and @2 the company for the failed login. The next key appends the
                // missing association as @1.
                case enumTipoErrore.logintnsintbusinessfterr:
                    ret = "Login non riuscito per l'utente '@1' nella ditta '@2'";
                    break;
                case enumTipoErrore.MANCANZA_ASSOCIAZIONE_CAMPI_APPLICAZIONE:
                    ret = "Associazione dei campi mancante: @1";
                    break;
                // The main object must be marked, a class parameter is not set, and the barcode
                // mapping record or category is missing.
                case enumTipoErrore.MANCATA_MARCATURA_OGGETTO_PRINC:
                    ret = "Indicare l'oggetto principale";
                    break;
                case enumTipoErrore.MANCATO_SETTAGGIO_PARAMETRO_CLASSE_ATTUALE:
                    ret = "Parametro della classe non impostato";
                    break;
                case enumTipoErrore.MAPPATURA_BARCODE_RECORD_NON_TROVATO:
                    ret = "Record della mappatura del barcode non trovato";
                    break;
                case enumTipoErrore.MAPPATURA_CATEGORIA_NON_TROVATA:
                    ret = "Categoria della mappatura del barcode non trovata";
                    break;
                // @1 is the barcode value and @2 the mapping value it should equal.
                case enumTipoErrore.MAPPATURA_DEL_BARCODE_CORPO_INCONGRUENTE:
                    ret = "Il valore '@1' del barcode non corrisponde al valore '@2' della mappatura";
                    break;
                case enumTipoErrore.ModalitaPagamentiType:
                    ret = "Modalità di pagamento '@1' non gestita";
                    break;
                case enumTipoErrore.ModalitaPagamentiTypeNonConform:
                    ret = "Modalità di pagamento '@1' non conforme: codice fattura elettronica '@2'";
                    break;
                // @1 is shown in quotes after the statement that the module code is empty. The
                // user-limit key takes the module as @1.
                case enumTipoErrore.modulo_codiceModuloVuoto:
                    ret = "Codice del modulo vuoto: '@1'";
                    break;
                case enumTipoErrore.modulo_numeroUtentiSuperati:
                    ret = "Numero massimo di utenti superato per il modulo '@1'";
                    break;
                case enumTipoErrore.NaturaType:
                    ret = "Natura '@1' non gestita";
                    break;
                case enumTipoErrore.NaturaTypeNonConform:
                    ret = "Natura '@1' non conforme: codice fattura elettronica '@2'";
                    break;
                // Fixed texts: no primary key, no category for the company or user, no dynamic
                // table configuration.
                case enumTipoErrore.NESSUN_CAMPO_CHIAVE_PRIMARIA:
                    ret = "Nessun campo chiave primaria";
                    break;
                case enumTipoErrore.NESSUNA_CATEGORIA_ASSOCIATA_A_DITTA:
                    ret = "Nessuna categoria associata alla ditta";
                    break;
                case enumTipoErrore.NESSUNA_CATEGORIA_ASSOCIATA_A_UTENTE:
                    ret = "Nessuna categoria associata all'utente";
                    break;
                case enumTipoErrore.NESSUNA_CONFIGURAZIONE_TAB_DINAMICA:
                    ret = "Nessuna configurazione della tabella dinamica";
                    break;
                // @1 is the category, unquoted, and @2 the field it lacks.
                case enumTipoErrore.nohasfield:
                    ret = "La categoria @1 non ha il campo '@2'";
                    break;
                // Connection parameters unreadable, compression base name invalid, file name not
                // found.
                case enumTipoErrore.NoLettura_ParamConn:
                    ret = "Impossibile leggere i parametri di connessione";
                    break;
                case enumTipoErrore.NOME_BASE_COMPRESSIONE_NON_VALIDO:
                    ret = "Nome base della compressione non valido";
                    break;
                case enumTipoErrore.NOME_FILE_NON_TROVATO:
                    ret = "Nome del file non trovato";
                    break;
                // Electronic-invoice signatures cannot be deleted, bulk update is disabled for
                // versioned categories, and initialisation is incorrect.
                case enumTipoErrore.NON_E_POSSIBILE_CANCELLARE_FIRMA_FILE_FE:
                    ret = "Non è possibile cancellare la firma del file di una fattura elettronica";
                    break;
                case enumTipoErrore.NonAbilitatoVersioningAggiornamentoMassivo:
                    ret = "Aggiornamento massivo non abilitato per le categorie con versioning";
                    break;
                case enumTipoErrore.NonCorrettaInizializzazione:
                    ret = "Inizializzazione non corretta";
                    break;
                // @1 and @2 sit together inside parentheses, separated by a space. Example: args
                // {"A","B"} gives "(A B)".
                case enumTipoErrore.NonEsisteFascicoloConVariabiliCategorieIndicate:
                    ret = "Non esiste un fascicolo con le variabili indicate (@1 @2)";
                    break;
                // @1 object, @2 series and @3 register for which the folder has no categories.
                case enumTipoErrore.NonEsistonoCategorieAssociateAFascicolo:
                    ret = "Non esistono categorie associate al fascicolo per l'oggetto '@1' serie '@2' registro '@3'";
                    break;
                // User limit reached, invalid or missing object, operation completed.
                case enumTipoErrore.NumeroMassimoUtentiRaggiunto:
                    ret = "Numero massimo di utenti raggiunto";
                    break;
                case enumTipoErrore.OGGETTO_DIFF_ERR:
                    ret = "Oggetto non valido";
                    break;
                case enumTipoErrore.oggettoInesistente:
                    ret = "Oggetto inesistente";
                    break;
                case enumTipoErrore.Operazione_Completata:
                    ret = "Operazione completata";
                    break;
                // SMTP parameters missing. The variant lists them as @1 after a colon.
                case enumTipoErrore.ParMancatiSMTP:
                    ret = "Parametri SMTP mancanti";
                    break;
                case enumTipoErrore.ParMancatiSMTPWithParams:
                    ret = "Parametri SMTP mancanti: @1";
                    break;
                // @1 is the compression base path not found. The next key says the path is not
                // valid.
                case enumTipoErrore.PATH_BASE_COMPRESSIONE_NON_TROVATO:
                    ret = "Percorso base della compressione '@1' non trovato";
                    break;
                case enumTipoErrore.PATH_BASE_COMPRESSIONE_NON_VALIDO:
                    ret = "Percorso base della compressione non valido";
                    break;
                // Fixed texts: the extracted file path is empty, and the company cannot change
                // once progressive sends exist.
                case enumTipoErrore.PathFileEstrattoIsNull:
                    ret = "Percorso del file estratto non valorizzato";
                    break;
                case enumTipoErrore.ProgressivoInvioChangeDittaEroDate:
                    ret = "Impossibile cambiare la ditta: esistono già invii con progressivo";
                    break;
                // ProspettivaNonTrovata returns the same text as err_599. The record-not-linked
                // key takes the category as @1.
                case enumTipoErrore.ProspettivaNonTrovata:
                    ret = "Categoria non trovata";
                    break;
                case enumTipoErrore.RECORD_NON_ASSOCIATO_DITTA_CORRENTE:
                    ret = "Il record della categoria '@1' non è associato alla ditta corrente";
                    break;
                // Record found more than once, and association field recovery problems.
                // RECUPERO_CAMPI_ASSOC_CHECK takes the table as @1.
                case enumTipoErrore.RECORD_TROVATO_PIU_VOLTE:
                    ret = "Record trovato più volte";
                    break;
                case enumTipoErrore.RECUPERO_CAMPI_ASSOC_CAMPI_MAPPPATURA_PERSONALIZZATI:
                    ret = "Campi della mappatura personalizzati non trovati";
                    break;
                case enumTipoErrore.RECUPERO_CAMPI_ASSOC_CHECK:
                    ret = "Verificare i campi di associazione della tabella '@1'";
                    break;
                case enumTipoErrore.RECUPERO_CAMPI_ASSOC_NESSUN_OGG_PRINC:
                    ret = "Nessun oggetto principale tra i campi di associazione";
                    break;
                case enumTipoErrore.RECUPERO_CAMPI_ASSOC_NOME_TABELLA_NON_DEFINITO:
                    ret = "Nome della tabella dei campi di associazione non definito";
                    break;
                // @1 is the missing table, unquoted in the first key and quoted in the second.
                case enumTipoErrore.TABELLA_NON_TROVATA:
                    ret = "Tabella non trovata @1";
                    break;
                case enumTipoErrore.tabellaNonEsistente:
                    ret = "La tabella '@1' non esiste";
                    break;
                case enumTipoErrore.TipoCassaType:
                    ret = "Tipo cassa '@1' non gestito";
                    break;
                case enumTipoErrore.TipoCassaTypeNonConform:
                    ret = "Tipo cassa '@1' non conforme: codice fattura elettronica '@2'";
                    break;
                case enumTipoErrore.TipoDocumentoType:
                    ret = "Tipo documento '@1' non gestito";
                    break;
                case enumTipoErrore.TipoDocumentoTypeNonConform:
                    ret = "Tipo documento '@1' non conforme: codice fattura elettronica '@2'";
                    break;
                // No value field is available for the object type.
                case enumTipoErrore.TIPOLOGIA_OGGETTO_NESSUN_CAMPO_VALORE_DISPONIBILE:
                    ret = "Nessun campo valore disponibile per la tipologia oggetto";
                    break;
                case enumTipoErrore.TipoRitenutaType:
                    ret = "Tipo ritenuta '@1' non gestito";
                    break;
                case enumTipoErrore.TipoRitenutaTypeNonConform:
                    ret = "Tipo ritenuta '@1' non conforme: codice fattura elettronica '@2'";
                    break;
                // @1 is the unexpected error text. The next key is a fixed deletion refusal.
                case enumTipoErrore.UNEXPECTED_EXCEPTION:
                    ret = "Errore imprevisto. Err: @1";
                    break;
                case enumTipoErrore.UTENTE_NON_ABILITATO_CANCELLAZIONE_DOCUMENTO:
                    ret = "Utente non abilitato alla cancellazione del documento";
                    break;
                // @1 is the user and @2 the category whose documents cannot be modified.
                case enumTipoErrore.UTENTE_NON_ABILITATO_MODIFICA_DOCUMENTO:
                    ret = "L'utente '@1' non è abilitato alla modifica dei documenti della categoria '@2'";
                    break;
                // Category authorisation texts. The rights key takes the category as @1.
                case enumTipoErrore.UTENTE_NON_AUTORIZZATO_PROSPETTIVA:
                    ret = "Utente non autorizzato alla categoria";
                    break;
                case enumTipoErrore.UTENTE_NON_HA_DIRITTI_A_PROPRIETA_SU_CATEGORIA_DOCUMENTO:
                    ret = "L'utente non ha diritti sulla categoria '@1' del documento";
                    break;
                // @1 is the management-system user not linked. Then wrong administrator data.
                case enumTipoErrore.utentenotinntsbusinessf:
                    ret = "L'utente '@1' del gestionale non è associato";
                    break;
                case enumTipoErrore.Utenti_DatiErrati_Admin:
                    ret = "Dati dell'utente amministratore errati";
                    break;
                // @1 is the value out of range. The numeric variant has no argument. The length
                // key takes the maximum number of characters as @1.
                case enumTipoErrore.ValoreIngressoOutOfIndex:
                    ret = "Valore '@1' fuori dall'intervallo consentito";
                    break;
                case enumTipoErrore.ValoreNumericoOutOfIndex:
                    ret = "Valore numerico fuori dall'intervallo consentito";
                    break;
                case enumTipoErrore.ValoreOltreLunhezzaMax:
                    ret = "Il valore supera la lunghezza massima di @1 caratteri";
                    break;
                // The WF_E_PROS_MISS_SAVE_002 to WF_E_PROS_MISS_SAVE_010 keys are workflow-save
                // checks. WF_E_PROS_MISS_SAVE_003 takes the category as @1 and the activity as @2.
                case enumTipoErrore.WF_E_PROS_MISS_SAVE_002:
                    ret = "Attenzione: indicare la categoria dell'attività";
                    break;
                case enumTipoErrore.WF_E_PROS_MISS_SAVE_003:
                    ret = "Attenzione: la categoria '@1' dell'attività '@2' non è tra le categorie del workflow";
                    break;
                // Duplicate category, existing closing activity, missing categories or activities,
                // a missing or self predecessor, and a closing activity with successors.
                case enumTipoErrore.WF_E_PROS_MISS_SAVE_004:
                    ret = "Attenzione: una categoria è indicata più volte";
                    break;
                case enumTipoErrore.WF_E_PROS_MISS_SAVE_005:
                    ret = "Attenzione: esiste già un'attività di chiusura";
                    break;
                case enumTipoErrore.WF_E_PROS_MISS_SAVE_006:
                    ret = "Attenzione: indicare almeno una categoria del workflow";
                    break;
                case enumTipoErrore.WF_E_PROS_MISS_SAVE_007:
                    ret = "Attenzione: indicare almeno un'attività";
                    break;
                case enumTipoErrore.WF_E_PROS_MISS_SAVE_008:
                    ret = "Attenzione: l'attività precedente non esiste";
                    break;
                case enumTipoErrore.WF_E_PROS_MISS_SAVE_009:
                    ret = "Attenzione: un'attività non può precedere se stessa";
                    break;
                case enumTipoErrore.WF_E_PROS_MISS_SAVE_010:
                    ret = "Attenzione: l'attività di chiusura non può avere attività successive";
                    break;
                // A closing activity is required, and a workflow category must be selected.
                case enumTipoErrore.WF_E_PROSP_CORPO_CHIUSURA_004:
                    ret = "Attenzione: il workflow deve avere un'attività di chiusura";
                    break;
                case enumTipoErrore.WF_ERRORE_SELEZ_CATEGO_PROSP_001:
                    ret = "Attenzione: selezionare una categoria del workflow";
                    break;
                // win1160 and win1161 report a computer without the workflow module and a missing
                // first activity.
                case enumTipoErrore.win1160:
                    ret = "Computer non abilitato al modulo workflow";
                    break;
                case enumTipoErrore.win1161:
                    ret = "Prima attività del flusso di workflow non trovata";
                    break;
                // @1 is the workflow, @2 the folder and @3 the error text, unquoted.
                case enumTipoErrore.win1170:
                    ret = "Errore nell'avvio del workflow @1 sul fascicolo @2. Err: @3";
                    break;
                // win1172 and win1173 return identical text about the closing activity not
                // matching the open one.
                case enumTipoErrore.win1172:
                    ret = "L'attività di chiusura non corrisponde all'attività aperta sul fascicolo";
                    break;
                case enumTipoErrore.win1173:
                    ret = "L'attività di chiusura non corrisponde all'attività aperta sul fascicolo";
                    break;
                // @1 is the error from changing the group in charge. win1200 reports other open
                // activities on the same folder and flow.
                case enumTipoErrore.win1185:
                    ret = "Errore nel cambio del gruppo in carico dell'attività. Err: @1";
                    break;
                case enumTipoErrore.win1200:
                    ret = "Esistono altre attività aperte sullo stesso fascicolo e flusso";
                    break;
                // @1 is the workflow. win1349 adds the category as @2 and the folder as @3.
                case enumTipoErrore.win1348:
                    ret = "Workflow '@1': valori obbligatori mancanti";
                    break;
                case enumTipoErrore.win1349:
                    ret = "Workflow '@1': valori obbligatori mancanti nella categoria '@2' del fascicolo @3";
                    break;
                // @1 is the activity save error. win1364 says there is no next activity.
                case enumTipoErrore.win1361:
                    ret = "Errore nel salvataggio delle attività del workflow. Err: @1";
                    break;
                case enumTipoErrore.win1364:
                    ret = "Nessuna attività successiva";
                    break;
                // SMTP host and username, and the sender address, are required. win1369 takes the
                // send error as @1.
                case enumTipoErrore.win1367:
                    ret = "Indicare host e nome utente del server SMTP";
                    break;
                case enumTipoErrore.win1368:
                    ret = "Indicare l'indirizzo del mittente delle email";
                    break;
                case enumTipoErrore.win1369:
                    ret = "Errore nell'invio dell'email. Err: @1";
                    break;
            }

            // i starts at 0 and is incremented before use, so the first argument replaces "@1".
            // Example: with args {"x","y"}, the first pass sets i to 1 and replaces "@1", and the
            // second sets i to 2 and replaces "@2".
            int i = 0;
            // Iterates args in array order. With no extra arguments the loop body never runs and
            // the template is returned unchanged, "@n" tokens included. If args itself is null,
            // foreach throws NullReferenceException. Arguments beyond the highest placeholder find
            // nothing and leave ret unchanged.
            foreach (Object arg in args)
            {
                i++;
                // string.Replace is ordinal and replaces every occurrence, so a placeholder used
                // twice gets the same value both times. Each pass works on the output of the
                // previous one: text inserted for @1 that contains "@2" is rewritten by the next
                // pass, e.g. template "@1 @2" with args {"a@2","b"} gives "ab b". A null element
                // throws NullReferenceException on arg.ToString(). The templates go up to @7, so
                // no "@1" pass can eat into a two-digit token.
                ret = ret.Replace("@" + i.ToString(), arg.ToString());
            }

            // Returns the filled template, or an empty string for an unmapped value. Trailing
            // Environment.NewLine characters from the template are kept.
            return ret;
        }
    }
}
