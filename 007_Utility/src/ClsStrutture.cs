/*
 * Collects the shared enumerations, value structs and small data classes that the program uses as
 * named constants and data carriers. Most enumerations are nested in ClsStrutture and are
 * referenced as ClsStrutture.enumName. Most of them rely on implicit numbering from 0, so a
 * member's integer value depends on its position; where explicit values appear, they fix the
 * number independently of order. Two static methods return table prefixes as Prefisso values, and
 * StatoWorkFlow supplies a fresh list of workflow state codes and descriptions on each call.
 */
namespace Utility
{
    /// <summary>
    /// All of its members are nested types or static methods, so an instance carries no state.
    /// </summary>
    public class ClsStrutture
    {

        /// <summary>
        /// Numbered implicitly from NESSUN_PERMESSO = 0 to nd = 16; inserting a member in the
        /// middle would change the integer value of every later member.
        /// </summary>
        public enum enumPermessi
        {
            NESSUN_PERMESSO,
            LETTURA,
            LETTURA_COPIA_FILE,
            SCRITTURA_LETTURA,
            LETTURA_DOC,
            Completo,
            ELIMINAZIONE,
            MODIFICA,
            Amministrazione,
            ACCESSO_ESCLUSO,
            ACCESSO_NEGATO,
            VISIBILITA,
            VISUALIZZAZIONE,
            visualizza,
            LETTURA_MODIFICA_INSERIMENTO,
            LETTURA_MODIFICA_INSERIMENTO_LOCAL,
            nd
        };

        /// <summary>
        /// DIRITTI_SU_TABELLABASE = 0 is the default value, and DIRITTI_SU_FASCICOLO = 2 is the
        /// last.
        /// </summary>
        public enum enumOggettiPerDiritti
        {
            DIRITTI_SU_TABELLABASE,
            DIRITTI_SU_CATEGORIA,
            DIRITTI_SU_FASCICOLO
        }

        /// <summary>
        /// Insert = 0 is also the value of an unassigned field of this type.
        /// </summary>
        public enum enumOperazione
        {
            Insert,
            Update,
            Delete,
            LIBERO
        }

        /// <summary>
        /// Shares the names ANAGRAFE and CATEGORIA, with the same values 0 and 1, with
        /// enumTipoTabella, but the two are distinct types and converting between them needs an
        /// explicit cast. CATEGORIA_PROSPETTIVA is 3.
        /// </summary>
        public enum enumTipoDiOggetto
        {
            ANAGRAFE,
            CATEGORIA,
            FASCICOLO,
            CATEGORIA_PROSPETTIVA,
        }

        /// <summary>
        /// DOCUMENTI = 0 and TABELLEBASE = 1; the trailing comma after the last member is allowed
        /// and adds no member.
        /// </summary>
        public enum enumProvenienzaAlimentaTabelleBase
        {
            DOCUMENTI,
            TABELLEBASE,
        }

        /// <summary>
        /// BF00 to BF06 take 0 to 6 implicitly; every later member has an explicit value, so 7, 8
        /// and 11 have no name. Declaration order no longer affects numbering: BF13 = 13 is
        /// declared before BF12 = 12, and NONE = 999 before Core = 100. Casting an unnamed integer
        /// such as 7 still yields an enumModuli value, but one that matches no member.
        /// </summary>
        public enum enumModuli
        {
            BF00_VISUALIZZAZIONE,
            BF01_ARCHIVIAZIONE,
            BF02_WEB,
            BF03_ARCHIVIAZIONE_EMAIL,
            BF04_FIRMA_DIGITALE,
            BF05_ARCHIVIAZIONE_CON_BARCODE,
            BF06_FATTURA_ELETTRONICA,
            BF09_WORKFLOW_DOCUMENTALE = 9,
            BF10_INTEGRAZIONE_BUS = 10,
            BF13_INTEGRAZIONE_DOCEASY = 13,
            BF12_TERMINAL_SERVER = 12,
            BF94_BUNDLE_BF01_BF06_BF10_BFK = 94,
            BF96_BUNDLE_BF01_BF06_BF10 = 98,
            BF_K_SDK = 99,
            NONE = 999,
            Core = 100,
            Fascicoli = 101,
            IntDbFileBusinessLite = 102,
            BusinessFile = 103,
            utentiWEB = 104,
            _conservazioneNTSSINC = 105,
            DOCUMENTALE = 106,
            ModuloRadix = 107,
            PICCOLA_PUBBLICAZIONE = 108,
            UtilityAggiornamentoDatabase = 109
        }
        /// <summary>
        /// Blank lines do not break the sequence: the first block runs from 0 to 25, so
        /// PARAMETRI_ARCHSOST is 26, LOTTI_ARCHSOST is 29 and PARAMETRI_POSTEL is 31.
        /// </summary>
        public enum enumNomeFunzionalitaMenu
        {
            NUOVA_ANAGRAFE,
            MOD_STRUTTURA_ANAGRAFE,
            ELIMINA_ANAGRAFE,
            ALIMENTA_ANAGRAFE,
            EXPORT_EXCEL,
            IMPORT_EXCEL,
            NUOVA_CATEGORIA,
            MOD_STRUTTURA_CATEGORIA,
            ELIMINA_CATEGORIA,
            INDICIZZAZIONE_CATEGORIA,
            RICERCA_E_MODIFICA_IN_CATEGORIA,
            RICERCA_ESTESA_DOC,
            VISUALIZZA_FASCICOLO,
            CAMBIO_DI_DITTA,
            ANAGRAFE_DITTE,
            ANAGRAFE_GRUPPI,
            ANAGRAFE_UTENTI,
            PROFILI_ACQUISIZIONE,
            BACKUP,
            CONNESSIONE_AL_DB,
            ALTRE_IMPOSTAZIONI,
            DITTE_BUSINESS,
            UTENTI_BUSINESS,
            CONNESSIONI_BUSINESS,
            ASSOCIA_CAMPI_A_BUSINESS,
            ALIMENTA_ANAGRAFE_DA_BUSINESS,

            PARAMETRI_ARCHSOST,
            TIPOLOGIEDOC_ARCHSOST,
            CLASSI_RAGGRUPP_ARCHSOST,

            LOTTI_ARCHSOST,

            METADATI_POSTEL,
            PARAMETRI_POSTEL
        }

        /// <summary>
        /// Same names and values as the first two members of enumTipoDiOggetto, but a separate
        /// type.
        /// </summary>
        public enum enumTipoTabella
        {
            ANAGRAFE,
            CATEGORIA,
        }

        /// <summary>
        /// The first four members are 0 to 3; MODIFICA_STRUTTURA_CATEGORIA = 5 leaves 4 unnamed,
        /// and the members after it continue at 6, 7, 8 and 9.
        /// </summary>
        public enum enumTipoFunzione
        {
            MODIFICA_STRUTTURA_ANAGRAFE,
            ELIMINAZIONE_TABELLA_BASE,
            ALIMENTA_TABELLA_BASE,
            CREA_MODELLO_EXCEL_ANAGRAFE,

            MODIFICA_STRUTTURA_CATEGORIA = 5,
            ELIMINAZIONE_CATEGORIA,
            INDICIZZA_CATEGORIA,
            RICERCA_MODIFICA_DOCUMENTI,
            FILTRO_CATEGORIE_IN_FASCICOLI,
        }

        public enum enumTipoGestioneAlberoRicerca
        {
            SELEZIONE_CAMPI,
            RISULTATO_RICERCA
        }

        public enum enumTipoInserimentoTabellaBaseInProspettiva
        {
            NUOVO_GRUPPO,
            MODIFICA_GRUPPO_INSERITO
        }

        public enum enumTipoCartella
        {
            indicizzati,
            FIRMATI,
        }

        /// <summary>
        /// Implicit values run from TESTATA_TABELLABASE = 0 to Lotti_FheA = 13, so each member's
        /// number is its position.
        /// </summary>
        public enum enumTipologiaProgressivo
        {
            TESTATA_TABELLABASE,
            RECORD_TABELLABASE,
            TESTATA_CATEGORIA,
            RECORD_CATEGORIA,
            TESTATA_FASCICOLI,
            RECORD_BUS_SALVATAGGIODOC,
            CODICE_LOTTO,
            Template,
            RegistroGiornalieroTemplate,
            Categoria,
            RegistroInformatico,
            Fascicolo,
            Backup,
            Lotti_FheA
        }

        public enum enumTipoGestioneStrutturaProspettiva
        {
            NUOVA_PROSPETTIVA,
            MODIFICA_STRUTTURA_PROSPETTIVA
        }
        public enum enumMacrotipologiaGestioneProspettiva
        {
            INSERIMENTO_IN_PROSPETTIVA_A_FORM,
            RICERCA_MODIFICA_IN_PROSPETTIVA,
        }

        public enum enumTipoGestioneStrutturaTabellaBase
        {
            NUOVA_TABELLA,
            MODIFICA_STRUTTURA_TABELLA
        }

        public enum enumTipoProgramma
        {
            PGM_BUSINESSFILE,
            PGM_GISFILE,
            PGM_DOCUMENTALEGENERICO,
        }
        public enum enumTipoStringaRes
        {
            RES_STR_NOMEPROGRAMMA,
        }
        public enum enumTipoBitmapRes
        {
            RES_BMP_SFONDOPROGRAMMA,
        }
        public enum enumFlagBrowseForFile
        {
            BFF_ESPLORA_HELP_NASCONDISOLALETTURA,
        }
        public enum enumTipoAperturaProspettiva
        {
            INS,
            RICMOD,
        }
        /// <summary>
        /// Every value is explicit and negative, and none is 0, so an unassigned field of this type
        /// holds 0, which matches no member.
        /// </summary>
        public enum enumZoomVisualizzatore
        {
            ZOOM_NON_SPECIFICATO = -500,
            ZOOM_FIT = -999,
            ZOOM_MAX_WIDTH = -1002,
            ZOOM_MAX_HEIGHT = -1003,
            ZOOM_DIM_REALI = -501
        }
        /// <summary>
        /// NON_SPECIFICATO is -1 rather than 0, so default(enumTipoVisualizzazione) is 0, an
        /// unnamed value; 2 is unnamed too.
        /// </summary>
        public enum enumTipoVisualizzazione
        {
            NON_SPECIFICATO = -1,
            GHOST = 1,
            BYTE_MEM = 3,
        }
        public enum enumDirezioni
        {
            SU,
            GIU,
            INDIETRO,
        }
        public enum enumDirezioneFunzione
        {
            ENTRATA,
            uscita,
        }
        public enum enumProvenienzaChiamataDirittiLotti
        {
            DA_LOTTI,
            DA_GRUPPI,
        }
        public enum enumProvenienzaZoom
        {
            TABELLEBASE,
            CATEGORIE,
            FASCICOLI,
        }
        public enum enumProvenienzaFormRichiestaPassword
        {
            IMPOSTANUOVAPASSWORD,
            VALIDAPASSWORD,
            CONFERMA_CON_PASSWORD,
        }
        public enum enumProvenienzaFormAssociazioneGruppi
        {
            UTENTI,
            GRUPPI,
        }
        public enum enumProvenienzaFormSeleziona
        {
            TIPIFILEGESTITI,
            ASSOCIAZIONEGRUPPIUTENTI,
            UTENTE,
            GRUPPI,
            DATABASE_BUSINESS,
            ASSOCIAZIONE_CATEGORIAOGGETTO
        }
        public enum enumProvenienzaChiamataMascheraDirittiGruppiDitte
        {
            DA_GESTIONE_GRUPPI,
            DA_GESTIONE_DITTE,

        }
        public enum enumProvenienzaChiamataMascheraDirittiAnagrafeCategorie
        {
            DA_GRUPPI,
            DA_DITTE,
            DA_OGGETTO_VERSO_GRUPPI,
            DA_OGGETTO_VERSO_DITTE,

        }
        public enum enumTipoImpostazionePassword
        {
            NUOVA_PASSWORD,
            CAMBIA_PASSWORD,
            CONFERMA_PASSWORD,
        }
        /// <summary>
        /// Implicit numbering starts at ATTENZIONE = 0, which is therefore the default; reordering
        /// or inserting members changes the integer value of every member after the change.
        /// </summary>
        public enum enumTipoErrore
        {
            ATTENZIONE,
            ERRORE,
            INFORMAZIONE,
            NessunErrore,
            BLOCCANTE,
            Critico,
            EccezioneGestita,
            SEGNALAZIONE,
            Parametrico,
            Eccezione,
            TECNICO,
            CiclicoInterrompi,
            FATALE,
            ERRORE_PUBBLICO,
            BUSINESSEXCEPTION,
            Globale,
            ERRORE_GRAVE,
            err_Fatale,
            GravissimoErrore,
            Sistema,
            SQL,
            WriteToLogAndUI,
            AltroErrore,
            Aggiornamento,
            BUSINESSLOGIC,
            err_bloccante,
            ErroreTecnico,
            LOG,
            Blocco,
            Normale,
            KO,
            Alto,
            ApplicationError,
            EccezioneStrutturata,
            Ok,
            SINGOLO,
            LOGICO,
            ERRORE_CODICE,
            Grave,
            tipoErroreBlocking,
            Bassa,
            Generico,
            Medio,
            Messaggio,
        }
        /// <summary>
        /// CancellaTutteRevisioni = 0 is the default; MANUALE and BATCH are numbered 3 and 4.
        /// </summary>
        public enum enumTipoCancellazione
        {
            CancellaTutteRevisioni,
            CancellaRevisioneCorrente,
            ChiediUtente,
            MANUALE,
            BATCH,
        }
        public enum enumTipoAperturaFormFascicoli
        {
            APERTURA,
            FASCICOLAZIONE_DA_RICERCA_DOCUMENTI,
            FASCICOLAZIONE_DA_RICERCA_ESTESA,
            FASCICOLAZIONE_DA_INDICIZZAZIONE,
        }
        public enum enumNavigazioneRecordset
        {
            MOVE_FIRST,
            MOVE_PREV,
            MOVE_NEXT,
            MOVE_LAST,
        }
        public enum enumTipoCaricamentoFiles
        {
            CARICA_FILES_DA_INSERIMENTO,
            CARICA_FILES_DA_MODIFICA,
            CARICA_FILES_DA_SALVATAGGIO,
            CARICA_FILES_DA_CAMBIO_CARTELLA
        }
        public enum enumTipoScollegamento
        {
            CANCELLAZIONE,
            MODIFICA,
            StdViewer,
        }
        /// <summary>
        /// LT_NON_VALIDO = 0 is the default, so a lot state that is never assigned reads as
        /// LT_NON_VALIDO.
        /// </summary>
        public enum enumStatoLotto
        {
            LT_NON_VALIDO,
            LT_APERTO,
            LT_CHIUSO,
            LT_FIRMATO,
        }
        /// <summary>
        /// PL_NESSUNO = 0 is the default value, and PL_COMPLETI = 3 is the last.
        /// </summary>
        public enum enumPermessiLotto
        {
            PL_NESSUNO,
            PL_GESTIONE,
            PL_FIRMA,
            PL_COMPLETI,
        }

        public enum enumVisualizzaFiltri
        {
            filtri_utenti,
            filtri_documenti,
            filtri_tutti
        }

        /// <summary>
        /// Numbered from INSERIMENTO_STANDALONE = 0 to NUOVO_DA_ARCHIVIAZIONE_AUTOMATICA = 4.
        /// </summary>
        public enum enumProvenienzaSalvataggio
        {
            INSERIMENTO_STANDALONE,
            MODIFICA_STANDALONE,
            INSERIMENTO_FROM_SDK,
            MODIFICA_DA_SDK,
            NUOVO_DA_ARCHIVIAZIONE_AUTOMATICA
        }
        /// <summary>
        /// A nested reference type pairing a group code with a table code; both default to 0.
        /// </summary>
        public class clsGruppoTabella
        {
            private int _codGruppo;
            public int CodGruppo
            {
                get { return _codGruppo; }
                set { _codGruppo = value; }
            }

            private int _codTabella;
            public int CodTabella
            {
                get { return _codTabella; }
                set { _codTabella = value; }
            }

        }
        /// <summary>
        /// Numbered from MESSAGGEBOX = 0 to NoMessage = 3; the odd indentation of ARRAY_DI_MESSAGGI
        /// has no effect.
        /// </summary>
        public enum enumMessaggeType
        {
            MESSAGGEBOX,
        ARRAY_DI_MESSAGGI,
            LOG_DI_MESSAGGI,
            NoMessage,

        }

        /// <summary>
        /// Members are numbered in order, from ICC_POSIZIONE = 0 to ICC_ISDISISTEMA = 14.
        /// </summary>
        public enum enumInfoSuCampoCategoria
        {
            ICC_POSIZIONE,
            ICC_CODTABBASE,
            ICC_CODCAMPOTABBASE,
            ICC_CODGRUPPO,
            ICC_NOMECAMPO,
            ICC_TIPO,
            ICC_LUNGHEZZA,
            ICC_ISCHIAVEPRIMARIAINTABBASE,
            ICC_VALDEFAULT,
            ICC_ISCAMPOAGGIUNTIVO,
            ICC_DESCRIZIONE,
            ICC_ISUNIVOCO,
            ICC_ISOBBLIGATORIO,
            ICC_ISVISIBILE,
            ICC_ISDISISTEMA,
        }
        /// <summary>
        /// Numbered from ICTB_POSIZIONE = 0 to ICTB_ISAUTOINCREMENTANTE = 9, following the same
        /// position-equals-value rule as enumInfoSuCampoCategoria.
        /// </summary>
        public enum enumInfoSuCampoTabellaDiBase
        {
            ICTB_POSIZIONE,
            ICTB_NOME,
            ICTB_TIPO,
            ICTB_LUNGHEZZA,
            ICTB_ISCHIAVEPRIMARIA,
            ICTB_VALDEFAULT,
            ICTB_ISUNIVOCO,
            ICTB_ISOBBLIGATORIO,
            ICTB_ISVISIBILE,
            ICTB_ISAUTOINCREMENTANTE,
        }
        /// <summary>
        /// Nessuna = 0 is the default, and Frm_Visualizzatore is 8.
        /// </summary>
        public enum FormChiamante
        {
            Nessuna,
            Fascicoli,
            SDK,
            Ricerca,
            Indicizzazione,
            Lotti,
            RicercaEstesa,
            ConsolleWorkFlow,
            Frm_Visualizzatore
        }
        /// <summary>
        /// Enum.ToString returns the member name, so Prefisso.P_.ToString() gives "P_" and
        /// Prefisso.BUS_.ToString() gives "BUS_".
        /// </summary>
        public enum Prefisso
        {
            P_,
            T_,
            BUS_
        }

        /// <summary>
        /// Metodo che restituisce il prefisso di una tabella di tipologia "Categorie" (P_)
        /// </summary>
        /// <returns>Il prefisso "P_" delle tabelle di tipo "Categorie"</returns>
        public static ClsStrutture.Prefisso GetPrefissoCategoria()
        {
            // Returns the enum value, not a string; use ToString to get the text "P_" for a table
            // name.
            return ClsStrutture.Prefisso.P_;
        }

        /// <summary>
        /// Metodo che restituisce il prefisso di una tabella di base (T_)
        /// </summary>
        /// <returns>Il prefisso "T_" delle tabelle di base</returns>
        public static ClsStrutture.Prefisso GetPrefissoTabellaBase()
        {
            return ClsStrutture.Prefisso.T_;
        }

        /// <summary>
        /// A value type: assignment copies all three fields, and a default instance has null
        /// strings.
        /// </summary>
        public struct Login
        {
            private string utente;
            private string password;
            private string ditta;

            public string Utente
            {
                get { return utente; }
                set { utente = value; }
            }
            public string Password
            {
                get { return password; }
                set { password = value; }
            }
            public string Ditta
            {
                get { return ditta; }
                set { ditta = value; }
            }
        }
        /// <summary>
        /// Also a value type; its default has bAmministratore false and every string null.
        /// </summary>
        public struct DatiIniziali
        {
            private bool bamministratore;
            private string login;
            private string password;
            private string codiceDitta;
            private string nomeDitta;
            private string tipoDB;
            private string connection;

            public bool bAmministratore
            {
                get { return bamministratore; }
                set { bamministratore = value; }
            }
            public string Login
            {
                get { return login; }
                set { login = value; }
            }
            public string Password
            {
                get { return password; }
                set { password = value; }
            }
            public string CodiceDitta
            {
                get { return codiceDitta; }
                set { codiceDitta = value; }
            }
            public string NomeDitta
            {
                get { return nomeDitta; }
                set { nomeDitta = value; }
            }

            public string TipoDB
            {
                get { return tipoDB; }
                set { tipoDB = value; }
            }
            public string Connection
            {
                get { return connection; }
                set { connection = value; }
            }
        }

        /// <summary>
        /// Numbered from PER_INSERT = 0 to InsertNULL = 4.
        /// </summary>
        public enum enumTipoStringaDaValori
        {
            PER_INSERT,
            PER_WHERE_DI_SELECT,
            PER_SET_UPDATE,
            PER_SET_UPDATE_NULL,
            InsertNULL,
        }
    }

    /// <summary>
    /// Pairs a stored state code with its display description.
    /// </summary>
    public class StatoWorkFlow
    {
        private string _StatoValue;
        public string StatoValue
        {
            get { return _StatoValue; }
            set { _StatoValue = value; }
        }

        private string _StatoDecodifica;
        public string StatoDecodifica
        {
            get { return _StatoDecodifica; }
            set { _StatoDecodifica = value; }
        }

        /// <summary>
        /// Takes the code first and the description second, the order GetAllDecodificaStatoWF uses.
        /// </summary>
        public StatoWorkFlow(string _StatoValue, string _StatoDecodifica)
        {
            this.StatoValue = _StatoValue;
            this.StatoDecodifica = _StatoDecodifica;
        }

        /// <summary>
        /// Builds a new list on every call with three entries, codes "A", "C" and "R" in that
        /// order, so a caller may change the returned list without affecting later calls.
        /// </summary>
        public static System.Collections.Generic.List<StatoWorkFlow> GetAllDecodificaStatoWF()
        {
            System.Collections.Generic.List<StatoWorkFlow> listaTipologie = new System.Collections.Generic.List<StatoWorkFlow>()
            {
                new StatoWorkFlow("A", "Aperto"),
                new StatoWorkFlow("C", "Chiuso"),
                new StatoWorkFlow("R", "Respinto")
            };

            return listaTipologie;
        }
    }
}
