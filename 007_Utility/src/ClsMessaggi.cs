/*
 * Gathers the application's fixed Italian message texts and one-letter flags as constants. It also
 * offers RestituisciMessaggio, which tags a message with the name of a TipoMessaggio value.
 * Callers read the constants directly. RestituisciMessaggio only builds and returns a string and
 * keeps no state between calls.
 */
namespace Utility
{
    public static class ClsMessaggi
    {
        /// <summary>
        /// Ends with a space so it can prefix another text: BF + ERRORE_GENERICO gives
        /// "BusinessFile Errore.".
        /// </summary>
        public const string BF="BusinessFile ";
        public const string OK = "OK.";
        public const string ERRORE_GENERICO = "Errore.";
        public const string ERRORE_SALVA_RECORD = "Errore nel salvataggio del record corrente. ";
        public const string ERRORE_IMPOSTAZIONI_GRIGLIA = "Errore nel settaggio delle impostazioni griglia. ";
        /// <summary>
        /// Starts and ends with a space, so it stays separated when placed between other texts.
        /// </summary>
        public const string ERRORE_SALVA = " Errore nel salvataggio della form. ";
        public const string ERRORE_RECENT_SALVA = "Errore nel salvataggio del recent. ";
        /// <summary>
        /// One-letter flags: SI and NO are "S" and "N", Inserimento and Modifica are "I" and "M".
        /// Ordinary string equality against them is case-sensitive.
        /// </summary>
        public const string SI = "S";
        public const string NO = "N";
        public const string Inserimento = "I";
        public const string Modifica = "M";

        /// <summary>
        /// Every message after this one in the group starts with "Errore Categoria: ", while this
        /// one has no prefix.
        /// </summary>
        public const string CATEGORIA_ESISTENTE = "Categoria esistente.";
        public const string CATEGORIA_CORPO_NON_TROVATO = "Errore Categoria: StrutturaProspettive non presente, valorizzare il corpo.";
        public const string CATEGORIA_TESTA_NON_TROVATA = "Errore Categoria: TestataStruttura non presente, valorizzare la testata.";
        public const string CATEGORIA_VALORIZZA_DB_DA_CATEGORIA = "Errore Categoria: Valorizzazione del db da categoria.";
        public const string CATEGORIA_NON_TROVATA = "Errore Categoria: Categoria non trovata";
        public const string CATEGORIA_CODICE_TESTATA_NULLO = "Errore Categoria: Codice TestataProspettiva nullo.";
        public const string CATEGORIA_TESTATA_NON_ELIMINATA = "Errore Categoria: La testataProspettiva non è stata eliminata.";
        public const string CATEGORIA_STRUTTURA_PROSPETTIVE_NULLA = "Errore Categoria: corpo categoria nulla";
        public const string CATEGORIA_VALIDACAMPI = "Errore Categoria: Valida campi categoria. ";

        /// <summary>
        /// Each entry from TABELLABASE_CORPO_NON_TROVATO down starts with "Errore Tabella Base: ".
        /// Most of them end with a space, so a detail can follow directly.
        /// </summary>
        public const string TABELLABASE_ESISTENTE = "Tabella base esistente. ";
        public const string TABELLABASE_CORPO_NON_TROVATO = "Errore Tabella Base: CampiTabella non presente, valorizzare il corpo. ";
        public const string TABELLABASE_CAMPITABELLA_NULLO = "Errore Tabella Base: E' necessario valorizzare almeno un campo. ";
        public const string TABELLABASE_TESTA_NON_TROVATA = "Errore Tabella Base: Tabella non presente, valorizzare la testata. ";
        public const string TABELLABASE_VALORIZZA_DB_DA_TABELLABASE = "Errore Tabella Base: Valorizzazione del db da tabella base. ";
        public const string TABELLABASE_NON_TROVATA = "Errore Tabella Base: Tabella non trovata. ";
        public const string TABELLABASE_CODICE_TESTATA_NULLO = "Errore Tabella Base: Codice Tabella nullo.";
        public const string TABELLABASE_TESTATA_NON_ELIMINATA = "Errore Tabella Base: La tabella non è stata eliminata. ";
        public const string TABELLABASE_VALIDACAMPI = "Errore Tabella Base: Valida campi tabella base. ";
        public const string ESISTONO_CATEGORIE_ASSOCIATE_ALLA_TABELLABASE = "Errore Tabella Base: Esistono categorie associate alla Tabella base. ";
        public const string NON_ESISTONO_RECORD_TABELLABASE = "Errore Tabella Base: Non esistono record nella Tabella base. ";
        public const string ESISTONO_RECORD_TABELLABASE = "Errore Tabella Base: Esistono record nella Tabella base. ";
        public const string NON_ESISTE_PK = "Errore Tabella Base: Non esiste una chiave primaria valida.";
        public const string CAMPO_TABELLA_ASSOCIATO_CATEGORIA = "Errore Tabella Base: il campo della tabelle non può essere eliminato in quanto associato a categorie. ";
        public const string TABELLABASE_COLONNA_TABELLABASE_NON_ELIMINATA = "Errore Tabella Base: la colonna nelle tabelle di base non è stata eliminata. ";

        /// <summary>
        /// Field-validation texts, each a complete sentence ending in a full stop.
        /// </summary>
        public const string DATO_OBBLIGATORIO = "E' obbligatorio inserire un valore.";
        public const string DATO_UNIVOCO = "Il dato inserito deve essere univoco.";
        public const string LUNGHEZZA_MAX_ERRATA = "La lunghezza massima consentita è errata.";
        public const string CHIAVE_DUPLICATA = "Il valore inserito crea una chiave duplicata.";
        public const string TIPO_NON_VALIDO = "Tipo non valido.";
        public const string ATTENZIONE = "ATTENZIONE";
        /// <summary>
        /// These questions end with "? ", which leaves a space if more text is appended.
        /// </summary>
        public const string NUOVA_TABELLA_BASE = "I dati inseriti per la nuova tabella base verranno persi. Sei sicuro di voler continuare? ";
        public const string NUOVA_CATEGORIA = "I dati inseriti per la nuova categoria verranno persi. Sei sicuro di voler continuare? ";
        public const string ELIMINA_CAMPI_SELEZIONATI = "Confermi la cancellazione dei campi selezionati? ";
        public const string EXIT_APPLICAZIONE = "SEI SICURO DI VOLER CHIUDERE L'APPLICAZIONE? ";
        public const string MODIFICA_TABELLA_BASE = "Attenzione ricaricando le tabelle di base andranno perse le modifiche.";
        public const string GRUPPO_NON_ASSOCIATO = "Attenzione il all'utente non è associato alcun gruppo";
        public const string UTENTE_NON_TROVATO = "Attenzione utente non trovato.";
        /// <summary>
        /// Declared static rather than const, so the value is read at run time, is not copied into
        /// callers and can be reassigned.
        /// </summary>
        public static string ALFANUMERICO_LENGHT_NOT_NULL = "La lunghezza non può essere nulla in presenza di un Tipo alfanumerico.";

        /// <summary>
        /// Members carry the implicit values 0, 1 and 2, so default(TipoMessaggio) is Log.
        /// </summary>
        public enum TipoMessaggio
        {
            Log,
            MessageBox,
            Stringa
        }

        /// <summary>
        /// Returns the enum member's name, a space and the message. A null message counts as empty
        /// in string concatenation, so Stringa with null gives "Stringa ".
        /// </summary>
        public static string RestituisciMessaggio(TipoMessaggio tipo, string message)
        {
            switch (tipo)
            {
                case TipoMessaggio.MessageBox:

                    // The enum converts through ToString, so MessageBox with "Errore." yields
                    // "MessageBox Errore.".
                    return TipoMessaggio.MessageBox + " " + message;


                case TipoMessaggio.Log:
                    return TipoMessaggio.Log + " " + message;


                case TipoMessaggio.Stringa:
                    return TipoMessaggio.Stringa + " " + message;


                // Reached only by a value outside the three members, such as (TipoMessaggio)7,
                // which is labelled Log.
                default:
                    return TipoMessaggio.Log + " " + message;
            }
        }
    }
}
