/*
 * Holds shared constants and one enum, with no state and no methods. ClsComune groups short codes,
 * field names, folder and file names, file extensions, filter joiners and state codes.
 * ClsFormRecent gives each form a text key. ClsParametriPersonalizzazioni numbers the customizable
 * parameters. The values are const and are compiled into callers, so after changing one, every
 * referencing assembly must be rebuilt to see it.
 */
using System.IO;
using System.Xml.Serialization;

namespace Utility
{
    /// <summary>
    /// Every member here is a const string, so each code can be used in switch case labels and
    /// attribute arguments.
    /// </summary>
    public static class  ClsComune
    {
        #region Definizioni

        /// <summary>
        /// One-letter identifiers. The same letters T, C and F reappear in the TESTATA_ constants
        /// below.
        /// </summary>
        public const string IDE_TABELLABASE = "T";
        public const string IDE_CATEGORIA = "C";
        public const string IDE_FASCICOLO = "F";

        /// <summary>
        /// A two-value code, A or C. C here equals IDE_CATEGORIA, so these codes are distinct only
        /// within their own group.
        /// </summary>
        public const string BARCODE_ATTRIBUTO = "A";
        public const string BARCODE_COSTANTE = "C";

        /// <summary>
        /// Names of fields referred to by text. A typo in any value changes the field being
        /// addressed, since nothing here checks them.
        /// </summary>
        public const string CAMPONOMEFILE = "PathFile";
        public const string CAMPONOMEFILEORIGINALE = "NomeFileOriginale";
        public const string CAMPOMODALITAVISUALIZZAZIONE = "ModalitaVisualizzazione";
        public const string CAMPOIDCAMPO = "IdCampo";
        public const string CAMPOCODICEDITTA = "CodiceDitta";

        public const string CAMPOIMPORTATO_TABBASE = "Importato";
        public const string CAMPOFILEFIRMATO = "FirmaDigitale";
        public const string CAMPOOPERATORE_CREATORE = "OperatoreCreatore";
        public const string CAMPODATA_CREAZIONE = "DataCreazione";
        public const string CAMPOOPERATORE_ULTIMAMODIFICA = "OperatoreUltimaModifica";
        public const string CAMPODATA_ULTIMAMODIFICA = "DataUltimaModifica";
        public const string CAMPOBARCODE_PRIRITOR = "BarcodePRIRITOR";

        /// <summary>
        /// Several of these values contain spaces, so any code that builds identifiers or paths
        /// from them must allow for that.
        /// </summary>
        public const string CAMPOULTIMAREVISIONE = "Ultima Revisione";
        public const string CAMPOIDDOCREV0 = "Padre Revisione";
        public const string CAMPOREVISIONE = "Numero Revisione";
        public const string SOTTOCARTELLA_ARCHIVIO_INFORMATICO = "ArchivioInformatico";
        public const string CAMPO_ID_OGGETTO_DOCEASY = "ID oggetto doceasy";
        public const string CAMPO_STATO_DOCEASY = "ID stato doceasy";

        /// <summary>
        /// Lot states A, C and F. Compare a state against these constants, not against IDE_ or
        /// BARCODE_ codes that share the same letters.
        /// </summary>
        public const string LOTTO_APERTO = "A";
        public const string LOTTO_CHIUSO = "C";
        public const string LOTTO_FIRMATO = "F";

        /// <summary>
        /// Joined in front of an identifier: PREFISSO_SOTTOCARTELLA_LOTTI_FIRMATI + "12" gives
        /// "Lotto_12".
        /// </summary>
        public const string PREFISSO_SOTTOCARTELLA_LOTTI_FIRMATI = "Lotto_";

        /// <summary>
        /// Bare file names with extension and no directory, to be combined with a folder path.
        /// </summary>
        public const string NOME_FILE_IMPRONTE = "FileImpronte.xml";
        public const string NOME_FILE_INDICE_XML = "FileIndice.xml";
        public const string NOME_FILE_INDICE_XSLT = "FileIndice2.xslt";
        public const string NOME_PATH_LOTTI_FILE_FIRMATI = "VersFirmataFiles";

        /// <summary>
        /// Upper-case status text. String equality is case-sensitive, so "inviato" would not match.
        /// </summary>
        public const string C_STATO_DOCEASY_INVIATO = "INVIATO";

        //Enumeratore relativo alle LISTE del DataExtractor.
        public const string RECORD_CATEGORIA = "RC";
        /// <summary>
        /// RECORD_CATEGORIA and RECORD_TABELLABASE use two letters, while the TESTATA_ codes reuse
        /// the one-letter IDE_ values, so TESTATA_CATEGORIA == IDE_CATEGORIA is true.
        /// </summary>
        public const string TESTATA_TABELLABASE = "T";
        public const string RECORD_TABELLABASE = "RT";
        public const string TESTATA_CATEGORIA = "C";
        public const string TESTATA_FASCICOLI = "F";
        /// <summary>
        /// B also equals ARCHIVIAZIONE_SOSTITUTIVA_CON_BUSINESS_FILE, so the two meanings are told
        /// apart only by context.
        /// </summary>
        public const string RECORD_BUS_SALVATAGGIODOC = "B";
        //Fine enumeratore

        public const string CODICE_LOTTO = "L";

        /// <summary>
        /// The surrounding spaces let conditions be joined directly: "A = 1" + FILTRO_AND + "B = 2"
        /// gives "A = 1 AND B = 2".
        /// </summary>
        public const string FILTRO_AND = " AND ";
        public const string FILTRO_OR = " OR ";

        /// <summary>
        /// Top-level folder names that, like the revision field names, contain a space.
        /// </summary>
        public const string SUPER_CARTELLA_FILES_INDICIZZATI = "Cartella Indicizzati";

        public const string SUPER_CARTELLA_FILES_FIRMATI = "Cartella Firmati";

        /// <summary>
        /// Extensions include the leading dot, so they are appended straight to a name: "doc.pdf" +
        /// ESTENSIONE_FILE_FIRMATO gives "doc.pdf.p7m".
        /// </summary>
        public const string ESTENSIONE_FILE_FIRMATO = ".p7m";
        public const string ESTENSIONE_FILE_MARCATO_TEMPORALMENTE = ".tsd";
        public const string ESTENSIONE_FILE_MARCATO_TEMPORALMENTE_VECCHIO_METODO = ".p7x";
        public const string ESTENSIONE_FILE_MARCATO_TEMPORALMENTE_DETACHED = ".tsr";

        /// <summary>
        /// One-letter choice between two archiving modes, B or P.
        /// </summary>
        public const string ARCHIVIAZIONE_SOSTITUTIVA_CON_BUSINESS_FILE = "B";
        public const string ARCHIVIAZIONE_SOSTITUTIVA_CON_POSTEL = "P";

        /// <summary>
        /// Single folder names with no separators. They form a full path only once joined to a base
        /// directory, for example Path.Combine(baseDir, CARTELLA_LOG).
        /// </summary>
        public const string CARTELLA_APPOGGIO = "App";
        public const string CARTELLA_BACKUP = "Backup";
        public const string CARTELLA_LOG = "Log";
        public const string CARTELLA_EXCEL = "Excel";
        public const string CARTELLA_POSTEL_XML_INVIO = "XmlPerInvio";
        public const string CARTELLA_POSTEL_RISPOSTE = "Risposte";
        public const string CARTELLA_IMMAGINI = "Images";
        public const string CARTELLA_XSD = "Xsd";
        public const string CARTELLA_ZIP = "TMP_ZIP";


        /// <summary>
        /// A marker text rather than null or an empty string, so exact comparison tells a returned
        /// marker apart from a genuinely empty value.
        /// </summary>
        public const string RET_NULL_ZOOM = "#NOTHING#";
        public const string NO_DATA = "0.00.00";
        /// <summary>
        /// A .NET custom numeric format with two fixed decimals.
        /// 3.14159.ToString(FORMATO_TEXTBOX_FLOAT) gives "3.14" and 0.5 gives "0.50", with the
        /// decimal separator following the current culture.
        /// </summary>
        public const string FORMATO_TEXTBOX_FLOAT = "0.00";

        // stringhe per i colori
        public const string COLORE_BIANCO = "#H80000005";
        /// <summary>
        /// Colours are kept as text in a "#H" form rather than as Color values, so any consumer has
        /// to parse that form itself.
        /// </summary>
        public const string COLORE_GIALLO_CHIARO = "#HC0FFFF";
        public const string COLORE_GIALLO = "#H80FFFF";
        public const string COLORE_GRIGIO_CHIARO = "#HC8C8C8";
        public const string COLORE_ROSSO = "#HC0&";
        public const string COLORE_NERO = "#H80000012";
        public const string COLORE_DEFAULT_COMPONENTI = "#H8000000F";

        // INIZIO COSTANTI TIPO PER LA FATTURA ELETTRONICA
        public const string C_FE_STATO_CONSOLLE_ARCHIVIATO_BF = "ARC";
        /// <summary>
        /// Console state codes are three letters, like C_FE_STATO_CONSOLLE_ARCHIVIATO_BF. The
        /// notification states further down use the same width.
        /// </summary>
        public const string C_FE_STATO_CONSOLLE_FIRMATO = "FIR";
        public const string C_FE_STATO_CONSOLLE_INVIATO_A_SDI = "INV";
        public const string C_FE_OGGETTO_INVIO_SDI = "Fattura elettronica";
        public const string C_FE_PATH_APP_NOTIFICHE_LAVORO = "cartella Lavoro FE";
        public const string C_FE_PATH_APP_NOTIFICHE_COPIA_FILE = "File Notifiche FE";
        /// <summary>
        /// One-letter notification source types, S or P.
        /// </summary>
        public const string C_FE_TIPO_CONSOLLE_NOTIFICA_SDI = "S";
        public const string C_FE_TIPO_CONSOLLE_NOTIFICA_PA = "P";

        /// <summary>
        /// Notification outcome codes, each three upper-case letters, all different from one
        /// another and from the console state codes.
        /// </summary>
        public const string C_FE_STATO_NOTIFICA_SCARTO_SDI = "SCA";
        public const string C_FE_STATO_NOTIFICA_CONSEGNA_PA = "CON";
        public const string C_FE_STATO_NOTIFICA_MANCATA_CONSEGNA_PA = "MAN";
        public const string C_FE_STATO_NOTIFICA_ACCETTAZIONE_PA = "ACC";
        public const string C_FE_STATO_NOTIFICA_RIFIUTO_PA = "RIF";
        public const string C_FE_STATO_NOTIFICA_DECORRENZA_TERMINI = "ADT";
        public const string C_FE_STATO_NOTIFICA_ATTESTATO_MANCATA_CONSEGNA_PA = "AMC";

        public const string C_FE_CARTELLA_XSL = "XSL";
        /// <summary>
        /// Bare XSLT file names with no folder part, one per version number in the name.
        /// </summary>
        public const string C_FE_NOMEFILE_XSLSDI11 = "fatturapa_v1.1.xslt";
        public const string C_FE_NOMEFILE_XSL_SDI10 = "fatturapa_v1.0.xslt";

        public const string C_FE_TIPO_ARCHIVIAZIONE_MANUALE = "M";

        /// <summary>
        /// The second folder name extends the first with a suffix, so a prefix match on the first
        /// would also match the second.
        /// </summary>
        public const string C_FE_PATH_AGGIORNAMENTO = "AggBusiness";
        public const string C_FE_PATH_AGGIORNAMENTO_ARC_PROC = "AggBusinessArcProc";

        //fine

        //Outlook
        public const string CARTELLA_OUTLOOK = "LOG_EMAIL";
        /// <summary>
        /// A subfolder name that, like CARTELLA_OUTLOOK, has no separators.
        /// </summary>
        public const string CARTELLA_OUTLOOK_ALLEGATI = "ALLEGATI";

        /// <summary>
        /// Two connection-type keys. SQLSERVER is a prefix of SQLSERVER_INTSEC, so tests must use
        /// exact equality, not StartsWith or Contains.
        /// </summary>
        public const string TIPO_SQLSERVER_INTSEC = "SQLSERVER_INTSEC";
        public const string TIPO_SQLSERVER = "SQLSERVER";

        # endregion
    }

   
    /// <summary>
    /// Every value repeats its constant's own name, so each form key is unique and readable. A new
    /// entry stays distinct if it follows the same pattern.
    /// </summary>
    public static class ClsFormRecent
    {
        public const string FORM_LOGIN = "FORM_LOGIN";
        public const string FORM_METADATI = "FORM_METADATI";
        public const string FORM_ALIMENTA_TABELLE_BASE = "FORM_ALIMENTA_TABELLE_BASE";
        public const string FORM_TABELLE_BASE = "FORM_TABELLE_BASE";
        public const string FORM_CATEGORIE = "FORM_CATEGORIE";
        public const string FORM_GRUPPI = "FORM_GRUPPI";
        public const string FORM_DIRITTI_GRUPPI = "FORM_DIRITTI_GRUPPI";
        public const string FORM_DIRITTI_DITTA = "FORM_DIRITTI_DITTA";
        public const string FORM_ASSOCIAZIONE_GRUPPO_UTENTI = "FORM_ASSOCIAZIONE_GRUPPO_UTENTI";
        public const string FORM_UTENTI = "FORM_UTENTI";
        public const string FORM_DITTE = "FORM_DITTE";
        public const string FORM_ASSOCIAZIONE_IMPR_INF = "FORM_ASSOCIAZIONE_IMPR_INF";
        public const string FORM_DIRITTIGRUPPIDITTA = "FORM_DIRITTIGRUPPIDITTA";
        public const string FORM_DIRITTILOTTI = "FORM_DIRITTILOTTI";
        public const string FORM_SELEZIONA = "FORM_SELEZIONA";
        public const string FORM_RICHIEDI_PASSWORD = "FORM_RICHIEDI_PASSWORD";
        public const string FORM_TIPI_FILE_GESTITI = "FORM_TIPI_FILE_GESTITI";
        public const string FORM_CARTELLE_LAVORO_UTENTI = "FORM_CARTELLE_LAVORO_UTENTI";
        public const string FORM_REGOLANOMEFILE = "FORM_REGOLANOMEFILE";
        public const string FORM_UTENTI_VISIBILITA = "FORM_UTENTI_VISIBILITA";
        public const string FORM_SCELTA_CAMPI_TABELLABASE = "FORM_SCELTA_CAMPI_TABELLABASE";
        public const string FORM_INSERT_CAMPI_EXTRA_CATEGORIA = "FORM_INSERT_CAMPI_EXTRA_CATEGORIA";
        public const string FORM_ASSOCIAZIONE_CATEGORIE = "FORM_ASSOCIAZIONE_CATEGORIE";
        public const string FORM_BARCODE_MAPPATURA = "FORM_BARCODE_MAPPATURA";
        public const string FORM_CONNESSIONEGESTIONALE = "FORM_CONNESSIONEGESTIONALE";
        public const string FORM_PARAMETRI = "FORM_PARAMETRI";
        public const string FORM_ASSOCIA_CATEGORIE_OGGETTI = "FORM_ASSOCIA_CATEGORIE_OGGETTI";
        public const string FORM_FORMATO_FOGLI = "FORM_FORMATO_FOGLI";
        public const string FORM_MODULIMACCHINA = "FORM_MODULIMACCHINA";
        public const string FORM_VISUALIZZALOG = "FORM_VISUALIZZALOG";
        public const string FORM_SCHEDULA = "FORM_SCHEDULA";
        public const string FORM_ELABORALINK = "FORM_ELABORALINK";
        public const string FORM_DIFFASSOIACATEGORIELINK = "FORM_DIFFASSOIACATEGORIELINK";
        public const string FORM_TIPOLOGIE_DOCUMENTI = "FORM_TIPOLOGIE_DOCUMENTI";
        public const string FORM_DELEGATI_CONSERVAZIONE = "FORM_DELEGATI_CONSERVAZIONE";
        public const string FORM_CLASSI_RAGGRUPPAMENTO = "FORM_CLASSI_RAGGRUPPAMENTO";
        public const string FORM_DITTE_IMPRONTA_INFORMATICA_ELENCO = "FORM_DITTE_IMPRONTA_INFORMATICA_ELENCO";
        public const string FORM_DITTE_IMPRONTA_INFORMATICA_GESTIONE = "FORM_DITTE_IMPRONTA_INFORMATICA_GESTIONE";
        public const string FORM_DITTE_IMPRONTA_INFORMATICA_ASSOCIAZIONE_DELEGATO = "FORM_DITTE_IMPRONTA_INFORMATICA_ASSOCIAZIONE_DELEGATO";
        public const string FORM_AS_LOTTI = "FORM_AS_LOTTI";
        public const string FORM_CAMPI_NOTIFICHE = "FORM_CAMPI_NOTIFICHE";
        public const string FORM_PARAMETRI_ZIP = "FORM_PARAMETRI_ZIP";
        public const string FORM_EXPORT_FILE = "FORM_EXPORT_FILE";
        public const string FORM_RICERCA_ESTESA = "FORM_RICERCA_ESTESA";
        public const string FORM_RICERCA_ESTESA_ELENCO_CATEGORIE = "FORM_RICERCA_ESTESA_ELENCO_CATEGORIE";
        public const string FORM_RICERCA_ESTESA_DETTAGLIO_FILTRO = "FORM_RICERCA_ESTESA_DETTAGLIO_FILTRO";
        public const string FORM_SELEZIONA_VALORE_CAMPO_FILTRO = "FORM_SELEZIONA_VALORE_CAMPO_FILTRO";
        public const string FORM_SELEZIONA_UTENTI_PROFILO_SCANNER = "FORM_SELEZIONA_UTENTI_PROFILO_SCANNER";
        public const string FORM_FILTRO_CATEGORIA_EXPORT = "FORM_FILTRO_CATEGORIA_EXPORT";
        public const string FORM_FE_DATAENTRY_FATTURE_ELETTRONICHE = "FORM_FE_DATAENTRY_FATTURE_ELETTRONICHE";
        public const string FORM_FE_CONSOLLE_EDITNOTE = "FORM_FE_CONSOLLE_EDITNOTE";
        public const string FORM_FE_CONSOLLE = "FORM_FE_CONSOLLE";
        public const string FORM_FE_CONSOLLE_NOTIFICHE = "FORM_FE_CONSOLLE_NOTIFICHE";
        public const string FORM_FE_CONSOLLE_VIEW_HTML = "FORM_FE_CONSOLLE_VIEW_HTML";
        public const string FORM_FE_CONSOLLE_FILTRI = "FORM_FE_CONSOLLE_FILTRI";
        public const string FORM_WF_MODELLI = "FORM_WF_MODELLI";
        public const string FORM_WF_TASK = "FORM_WF_TASK";
        public const string FORM_WF_CONSOLLE = "FORM_WF_CONSOLLE";
        public const string FORM_WF_ATTIVITA_FASCICOLO = "FORM_WF_ATTIVITA_FASCICOLO";
        public const string FORM_WF_ATTIVITA_EDITNOTE = "FORM_WF_ATTIVITA_EDITNOTE";
        public const string FORM_WF_SELEZIONA_ATTIVITA_LIBERA = "FORM_WF_SELEZIONA_ATTIVITA_LIBERA";
        public const string FORM_WF_CONFERMA_APERTURA_ATTIVITA = "FORM_WF_CONFERMA_APERTURA_ATTIVITA";
        public const string FORM_WF_GESTIONE_TIPO_EMAIL = "FORM_WF_GESTIONE_TIPO_EMAIL";
        public const string FORM_VISUALIZZATORE = "FORM_VISUALIZZATORE";
        public const string FORM_VISUALIZZATORE_MASSIMIZZATA = "FORM_VISUALIZZATORE_MASSIMIZZATA";
        public const string FORM_VISUALIZZATORE_FILTRO_ALL_CATEGORIE = "FORM_VISUALIZZATORE_FILTRO_ALL_CATEGORIE";
        public const string FORM_VISUALIZZATORE_ATTRIBUTI = "FORM_VISUALIZZATORE_ATTRIBUTI";
        public const string FORM_WF_SELEZIONANUOVOFLUSSO = "FORM_WF_SELEZIONANUOVOFLUSSO";
        public const string FORM_ARCHIVIAZIONE_MASSIMA_IMPOSTAZIONI = "FORM_ARCHIVIAZIONE_MASSIMA_IMPOSTAZIONI";
        public const string FORM_ARCHIVIAZIONE_MASSIMA_SORGENTI = "FORM_ARCHIVIAZIONE_MASSIMA_SORGENTI";
        public const string FORM_ARCHIVIAZIONE_MASSIMA_XML = "FORM_ARCHIVIAZIONE_MASSIMA_XML";
        public const string FORM_AGG_MASSIVO_TABELLE_BASE_IMPOSTAZIONI = "FORM_AGG_MASSIVO_TABELLE_BASE_IMPOSTAZIONI";
        public const string FORM_ACTIVE_DIRECTORY = "FORM_ACTIVE_DIRECTORY";
        public const string FORM_PERSONALIZZAZIONI_PARAMETRI = "FORM_PERSONALIZZAZIONI_PARAMETRI";
        public const string FORM_ARCHIVIAZIONEMASSIVAXML_IMPOSTAZIONI = "FORM_ARCHIVIAZIONEMASSIVAXML_IMPOSTAZIONI";
        public const string FORM_ASSOCIAZIONE_MULTIPLA = "FORM_ASSOCIAZIONE_MULTIPLA";
        public const string FORM_LEGAME_CATEGORIE_TABBASE_PER_ASSOCIAZIONE_MULTIPLA = "FORM_LEGAME_CATEGORIE_TABBASE_PER_ASSOCIAZIONE_MULTIPLA";
        public const string FORM_LEGAME_TABBASE_OGGETTO_BUS = "FORM_LEGAME_TABBASE_OGGETTO_BUS";
        public const string FORM_VIEWCAMPI_MULTIFILE = "FORM_VIEWCAMPI_MULTIFILE";
        public const string FORM_WF_PERMESSIGRUPPO_ATTIVITA = "FORM_WF_PERMESSIGRUPPO_ATTIVITA";
        public const string FORM_INTEGRAZIONEBUSINESS_NOMEFASCICOLI = "FORM_INTEGRAZIONEBUSINESS_NOMEFASCICOLI";
        public const string FORM_ASSOCIATABELLEBASE = "FORM_ASSOCIATABELLEBASE";
    }

    /// <summary>
    /// Parametri personalizzabili con la form parametri personalizzati
    /// </summary>

    public static class ClsParametriPersonalizzazioni
    {
        // Indice nel writXml del campo personalizzato
        public  enum Paramtri
        {
            /// <summary>
            /// Values are explicit and not contiguous. There is no 0 or 3, so default(Paramtri) and
            /// (Paramtri)3 name no member, and Enum.IsDefined returns false for them.
            /// </summary>
            PATH_BARCODE_SPEZZAFILE =  1,
            PATH_BARCODE_LAVORO = 2,
            /// <summary>
            /// The number, not the line position, identifies the parameter. Reordering members
            /// changes no value, while changing a number changes which entry a member refers to.
            /// </summary>
            LOG_BARCODE_UNICO = 4,
            CATEGORIA_DEFAULT_ALLEGATI_OUTLOOK = 5,
            CATEGORIA_DEFAULT_IMPEGNI_CLIENTI_OUTLOOK = 6,
            CATEGORIA_DEFAULT_CRM_OFFERTE_OUTLOOK = 7,
            PATH_ARCHIVIAZIONEXML_XML = 8,
            PATH_ARCHIVIAZIONEXML_PDF = 9,
            PATH_ARCHIVIAZIONEXML_LAVORO = 10,
            DATA_DEFAULT_FASCICOLI_NOW = 11,

            // Parametri Viewer
            DOCUMENTI_VIEW_LISTA_ULTIMOINSERITO = 12, // Inserisci documenti nella lista "Ultimo inserito" del viewer

            DOCUMENTI_VIEW_FILTRO_AUTOMATICO = 13,

            // filtro di default utilizzato per la choosen del pattern del nome file.
            CATEGORIA_DEFAULT_INTEGRAZIONE_BUSINESS = 14,
            BARCODE_GENERAZIONE_CARTELLE_VUOTE = 15,
            SCANNER_MESSAGGIO_CONFERMA_ARCHIVIAZIONE = 16,
            BUS_DMS_BARCODE_DECODIFICA_BASE = 17,
            BUS_DMS_BARCODE_INPUT_SPEZZAMENTO = 18,
            /// <summary>
            /// The highest value is 19, so a new member needs an unused number such as 20 to avoid
            /// colliding with an existing parameter.
            /// </summary>
            BUS_DMS_BARCODE_SCRIVI_FILE_UNIVOCI = 19,

        }
    }

}
