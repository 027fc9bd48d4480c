/*
 * Holds the application's process-wide state and housekeeping in static members. Login, company
 * and user codes, paths, titles and mode flags sit in static fields, mostly written from inside
 * the assembly and exposed through read-only properties; some are resolved lazily from the
 * database on first read. The connection routine decrypts the connection file line by line into
 * static server, database, user, password and type fields that later code reads. Version checks
 * compare the three version constants with the database parameters, and compare update-counter
 * text files in the application folder and in a shared update folder. Registry, file-name
 * validation and file-opening helpers report problems through ClsGestioneMessaggi with
 * senderFramework as sender and return a success flag instead of throwing.
 */
using System;
using GestoreMessaggi;
using Utility;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;

#region using alias
#endregion using alias

namespace GestoreFramework
{
    /// <summary>
    /// Derives from Cls_Base. Every method builds its caller label with
    /// Cls_Base.GetChiamante(NomeClasse, method name) and passes it to
    /// ClsGestioneMessaggi.GeneraErrore, so each message shows which routine raised it.
    /// </summary>
    public class ClsFramework : Cls_Base
    {
        /// <summary>
        /// Class label that GetChiamante combines with each method name to tag the origin of every
        /// message raised here.
        /// </summary>
        const string NomeClasse = "ClsFramework";

        //Dichiarazione del sender dei messaggi per i Framework
        public static object senderFramework;
        //Variabili usate per stabilire l'intestazione degli MSGBox
        internal static string gtitoloProgramma;
        /// <summary>
        /// Internal, so it is written from within the assembly; MSGBOXTITLE and TitoloMsgBox both
        /// read it.
        /// </summary>
        internal static string mSGBOXTITLE;

        #region Versione Software

        /// <summary>
        /// The three level constants feed Versione_Double, Versione_StringConPunto and
        /// Versione_StringConVirgola. Changing one changes the version the database must match in
        /// IsVersionedatabaseCorretta.
        /// </summary>
        public const string BF_VERSIONE_LIV1 = "6";
        public const string BF_VERSIONE_LIV2 = "1";
        public const string BF_VERSIONE_LIV3 = "0";
        /// <summary>
        /// Acts as a once-per-process gate for AggiornamentiDisponibili. That method sets it to
        /// true on its first run and returns false at once while it stays true; the
        /// TestSwAggiornato setter can clear it so the check runs again.
        /// </summary>
        internal static bool bTestSwAggiornato = false;
        public static bool TestSwAggiornato
        {
            get { return bTestSwAggiornato; }
            set { bTestSwAggiornato = value; }
        }

        #endregion Versione Software

        #region Login
        /// <summary>
        /// Starts as the empty string, which UtenteBusiness takes as no logged user, so it skips
        /// its database lookup.
        /// </summary>
        internal static string gLogin = "";
        public static string Login
        {
            get { return gLogin; }
        }
        #endregion Login

        #region Codice Ditta
        /// <summary>
        /// Key for the lazy AziendaBusiness and DittaBusiness lookups, which query the database
        /// whenever this field is not exactly the empty string.
        /// </summary>
        public static string gCodiceDitta;
        public static string CodiceDitta
        {
            get { return gCodiceDitta; }
        }
        #endregion Codice Ditta

        #region Informazioni relative ad Azienda e Ditta di Business
        internal static string gAziendaBusiness = string.Empty;
        public static string AziendaBusiness
        {
            get
            {
                // The lookup runs only while the cache holds exactly string.Empty. A missing
                // company row or an empty column therefore makes every read query again, while a
                // value stored through the setter stops the lookup altogether.
                if (gAziendaBusiness == string.Empty)
                {
                    if (gCodiceDitta != string.Empty)
                    {
                        DB.BUS_Ditte oDitta = DB.BUS_Ditte.GetByDittaBed(gCodiceDitta);
                        if (oDitta != null)
                            gAziendaBusiness = oDitta.AziendaBusiness;
                    }
                }
                return gAziendaBusiness;
            }
            set { gAziendaBusiness = value; }
        }

        internal static string gDittaBusiness = string.Empty;
        public static string DittaBusiness
        {
            get
            {
                // Same lazy pattern as AziendaBusiness, reading the DittaBusiness column of the
                // row returned by GetByDittaBed in a separate query; there is no setter, so only
                // this lookup fills it.
                if (gDittaBusiness == string.Empty)
                {
                    if (gCodiceDitta != string.Empty)
                    {
                        DB.BUS_Ditte oDitta = DB.BUS_Ditte.GetByDittaBed(gCodiceDitta);
                        if (oDitta != null)
                            gDittaBusiness = oDitta.DittaBusiness;
                    }
                }
                return gDittaBusiness;
            }
        }

        internal static string gUtenteBusiness = string.Empty;
        public static string UtenteBusiness
        {
            get
            {
                if (gUtenteBusiness == string.Empty)
                {
                    // Keyed on Login rather than on the company code. With no login (gLogin still
                    // empty) nothing is queried and the empty string is returned.
                    if (Login != string.Empty)
                    {
                        DB.BUS_Utenti oUtente = DB.BUS_Utenti.GetByUtenteBed(Login);
                        if (oUtente != null)
                            gUtenteBusiness = oUtente.UtenteBusiness;
                    }
                }
                return gUtenteBusiness;
            }
        }
        #endregion Informazioni relative ad Azienda e Ditta di Business

        #region gTitoloProgramma
        public static string TitoloProgramma
        {
            get { return gtitoloProgramma; }
        }
        #endregion gTitoloProgramma

        #region gMSGBOXTitle
        public static string MSGBOXTITLE
        {
            get { return mSGBOXTITLE; }
        }

        public static string TitoloMsgBox
        {
            get { return MSGBOXTITLE; }
        }
        #endregion gMSGBOXTitle

        #region PATH_APPLICAZIONE
        internal static string pATH_APPLICAZIONE;
        public static string PATH_APPLICAZIONE
        {
            get
            {
                // Resolved on first use through ClsSecurity.GetPathApplicazione and then cached.
                // Paths elsewhere are built by plain concatenation such as PATH_APPLICAZIONE +
                // NOME_FILE_CONN, so the resolved value must end with a directory separator for
                // files to land inside the folder.
                if (pATH_APPLICAZIONE == string.Empty || pATH_APPLICAZIONE == null)
                    pATH_APPLICAZIONE = ClsSecurity.GetPathApplicazione();

                return pATH_APPLICAZIONE;
            }
        }
        #endregion PATH_APPLICAZIONE

        #region PATH_THEME

        internal static string pATH_THEME;
        public static string PATH_THEME
        {
            get { return pATH_THEME; }
            set { pATH_THEME = value; }
        }

        #endregion PATH_THEME

        #region gTipoProgramma

        internal static Utility.ClsStrutture.enumTipoProgramma gtipoProgramma;
        public static Utility.ClsStrutture.enumTipoProgramma TipoProgramma
        {
            get { return gtipoProgramma; }
        }
        #endregion gTipoProgramma

        #region gIsActiveDirectoryUser

        /// <summary>
        /// Among the mode flags from here to IsLanciatoStandaloneDaEsterno, only this one has a
        /// public setter; the others can be written only from within the assembly.
        /// </summary>
        internal static bool gIsActiveDirectoryUser = false;
        public static bool IsActiveDirectoryUser
        {
            get { return gIsActiveDirectoryUser; }
            set { gIsActiveDirectoryUser = value; }
        }

        #endregion gIsActiveDirectoryUser

        #region gIsAmministratore
        internal static bool gIsAmministratore = false;
        public static bool IsAmministratore
        {
            get { return gIsAmministratore; }
        }

        #endregion gIsActiveDirectoryUser

        #region IsLanciatoDaSDK

        internal static bool gIsLanciatoDaSDK = false;
        public static bool IsLanciatoDaSDK
        {
            get { return gIsLanciatoDaSDK; }
        }
        #endregion

        #region IsBypassControlliDocFascicoli

        internal static bool gBypassControlliDocFascicoli = false;
        public static bool IsBypassControlliDocFascicoli
        {
            get { return gBypassControlliDocFascicoli; }
        }
        #endregion IsBypassControlliDocFascicoli

        #region IntegrazioneTramiteXml

        internal static bool gIntegrazioneTramiteXml = false;
        public static bool IntegrazioneTramiteXml
        {
            get { return gIntegrazioneTramiteXml; }
        }
        #endregion IntegrazioneTramiteXml

        #region IsLanciatoStandaloneDaEsterno

        internal static bool gIsLanciatoStandaloneDaEsterno = false;
        public static bool IsLanciatoStandaloneDaEsterno
        {
            get { return gIsLanciatoStandaloneDaEsterno; }
        }
        #endregion

        #region MascheraDitta
        private static int gMascheraDitta;
        public static int MascheraDitta
        {
            get { return gMascheraDitta; }
        }
        #endregion MascheraDitta

        #region ConnessioneDb

        /// <summary>
        /// Read-only view of CONNECTION_TIMEOUT, which is 4; its unit is whatever the consumer of
        /// this value applies.
        /// </summary>
        public static int ConnectionDbTimeout
        {
            get
            {
                return CONNECTION_TIMEOUT;
            }
        }
        #endregion ConnessioneDb

        #region BF_INFORMAZIONI

        public static string PathApplicazione
        {
            get { return PATH_APPLICAZIONE; }
        }

        /// <summary>
        /// Returns a bare folder name, not a full path; callers must combine it with a base folder.
        /// The same holds for GetCartellaExcel.
        /// </summary>
        public static string GetCartellaLog
        {
            get { return "Log";  }
        }

        public static string GetCartellaExcel
        {
            get { return "Excel"; }
        }
        #endregion BF_INFORMAZIONI

        #region PDF
        /// <summary>
        /// Appended directly to PATH_APPLICAZIONE by both connection readers to locate the
        /// encrypted connection file.
        /// </summary>
        public const string NOME_FILE_CONN = "Accessodb.ini";

        /// <summary>
        /// Filled by the public EseguiLetturaParametriConnessione. A key absent from the file
        /// leaves the previous value in place, and gTipoDB is reset to "" when a read fails
        /// validation.
        /// </summary>
        public static string gNomeServer;
        public static string gNomeDb;
        public static string gUserid;
        public static string gPasswordDb;
        public static string gTipoDB;

        //Variabili per la gestione della cartella 'xml'
        public const int CONNECTION_TIMEOUT = 4;
        public const string NOME_FILE_CREA_DB = "Crea database BusinessFile";
        public const string NOME_THEME_BF = "ThemeBF.tssp";

        /// <summary>
        /// Relative, unrooted folder paths kept as verbatim literals so the backslash needs no
        /// escaping.
        /// </summary>
        public const string CARTELLA_XML = @"Agg\XML";
        public const string CARTELLA_XML_LOTTI = @"XML";

        public const string INTESTAZIONE_BARCODE_NTSPJ = "PRIRITOR";
        /// <summary>
        /// Per ottenere un pdf che non ha file associato
        /// </summary>
        public static string NO_FILE;
        /// <summary>
        /// Per ottenere un pdf che ha associato un file che è stato rimosso dal filesystem
        /// </summary>
        public static string FILE_RIMOSSO_DA_FILESYSTEM;
        /// <summary>
        /// Per ottenere un pdf che non può essere visualizzarto
        /// </summary>
        internal static string NO_PERMESSO_VISUALIZZAZIONE;
        public static string JPG_FITTIZIO_PER_CREAZIONE_FILE;

        public static string PdfNoFile
        {
            get { return NO_FILE; }
        }

        public static string PdfFileRimosso
        {
            get { return FILE_RIMOSSO_DA_FILESYSTEM; }
        }

        public static string PdfNoPermessoVisualizzazione
        {
            get { return NO_PERMESSO_VISUALIZZAZIONE; }
        }

        public static string JpgFittizioPerCreazioneFile
        {
            get { return JPG_FITTIZIO_PER_CREAZIONE_FILE; }
        }
        #endregion PDF

        #region Tipi file supportati

        /// <summary>
        /// Pipe-delimited extension lists in which each entry, the last included, ends with "|", so
        /// every extension appears as ".ext|". The lists below are per-operation subsets; for
        /// example, page insertion allows only ".pdf|".
        /// </summary>
        public const string FILE_SUPPORTATI = ".pdf|.bmp|.gif|.jpg|.jpeg|.png|.ico|.tif|.tiff|.tga|.pcx|.wbmp|.wmf|.emf|.jp2|.j2k|.jpc|.j2c|.pgx|.pnm|.pgm|.ppm|.ras|.mng|.jng|";
        public const string FILE_CHE_AMMETTONO_INSERIMENTO_PAGINE = ".pdf|";
        public const string FILE_CHE_POSSONO_ESSERE_AGGIUNTI_AD_ALTRI = ".pdf|.bmp|.jpg|.jpeg|.png|.ico|";
        public const string FILE_CHE_AMMETTONO_SPOSTAMENTO_PAGINE = ".pdf|.gif|";
        public const string FILE_CHE_AMMETTONO_CANCELLAZIONE_PAGINE = ".pdf|.gif|";
        public const string FILE_CHE_AMMETTONO_CAMBIAMENTO_ESTENSIONE = ".pdf|.bmp|.gif|.jpg|.jpeg|.png|.ico|.tif|.tiff|.tga|.pcx|";
        public const string ESTENSIONI_SALVATAGGIO_POSSIBILI_FILE_MULTIPAGINA = ".pdf|.gif|.tif|.tiff|";
        public const string ESTENSIONI_SALVATAGGIO_POSSIBILI_FILE_MONOPAGINA = ".pdf|.bmp|.gif|.jpg|.jpeg|.png|.ico|.tif|.tiff|.tga|.pcx|";
        #endregion Tipi file supportati

        #region Generale
        public const int LARGH_CHAR_PARO = 240;
        public const int LARGH_CHAR_DISPARO = 120;
        public const int LARGH_CHAR_NUMERI_E_DATE = 150;
        public const int LARGHEZZ_PRIMO_CARATTERE = 495; //Calcolato a mano

        public const int MAX_LARGHEZZA_TEXT_E_COMBO = 2930;

        public const string ESTENSIONE_SCRIPT_DB = ".SQL";

        public const string STRINGA_DEFAULT_ANAGRAFE_DITTA_IMPRONTA = "(default)";
        public const string CODICE_TUTTE_LE_ANAGRAFICHE_DITTE_IMPRONTE = "###";

        public static string pathPartenzaBrowseForFolder;
        public static int indiceArrayMessaggi;
        /// <summary>
        /// Fixed at ten slots and never grown here, so any writer must keep indiceArrayMessaggi
        /// between 0 and 9 or the array access throws.
        /// </summary>
        public static string[] arrayMessaggi = new string[10];

        public static long gIdeLogPerMessaggi;
        public static string gIntestazioneRigheLogPerMessaggi;

        public enum enumMessaggeType : int
        {
            MESSAGGEBOX = 0,
            ARRAY_DI_MESSAGGI = 1,
            LOG_DI_MESSAGGI = 2,
        }
        #endregion Generale

        #region Registro di Windows
        public const string STRINGA_REG_AGGNUMBER = "AggNumber";
        public const string STRINGA_REG_PATH_AGGIORNAMENTI = "PathAggiornamenti";
        /// <summary>
        /// NOME_FILE_AGGIORNAMENTI holds the integer update counter on its first line.
        /// NOME_FILE_PATHAGGIORNAMENTI holds the shared update folder on its first line.
        /// AggiornamentiDisponibili looks for both by exact name.
        /// </summary>
        public const string NOME_FILE_AGGIORNAMENTI = "NTSPJAggNumber.txt";
        public const string NOME_FILE_PATHAGGIORNAMENTI = @"NTSPJPathAggiornamenti.txt";
        public const string SUBKEY_LOCAL_MACHINE = "SOFTWARE\\\\LANVEREN";
        /// <summary>
        /// Fallback location under the 32-bit registry view, tried by GetKeyPrincipale when the
        /// first subkey cannot be opened.
        /// </summary>
        public const string SUBKEY_LOCAL_MACHINE_64 = @"SOFTWARE\Wow6432Node\LANVEREN";
        #endregion Registro di Windows

        #region ActiveDirectory
        public static long instid;
        #endregion ActiveDirectory

       
        #region Icone Principali

        /// <summary>
        /// Icona da utilizzare per le Finestre Principali
        /// </summary>
        public static string ICONA_PRINCIPALE_BUSINESSFILE;

        /// <summary>
        /// Icona da utilizzare per le Finestre Principali
        /// </summary>
        public static string ICONA_PRINCIPALE_GISFILE;

        #endregion

        #region ConnectionString

        public static bool ValorePerDbDaTipiDatabaseSql(string tipoADODBDataTypeEnum, string valoreDaConvertire, out string valoreRestituito, bool bCostruisciValorePerStringaSql)
        {
            string nomeMetodo = "ValorePerDbDaTipiDatabaseSql";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                valoreRestituito = string.Empty;

                return true;
            }
            catch (Exception ex)
            {
                valoreRestituito = string.Empty;
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di ottenimento valore per database da tipi di database:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Ottiene  la key principale di business file
        /// </summary>
        /// <returns></returns>
        public static RegistryKey GetKeyPrincipale(out string NomeKey)
        {
            // NomeKey names the path last tried. When both opens fail, it reports the Wow6432Node
            // path and the method returns null, so callers must check for null. The returned key
            // is opened read-only and left open for the caller.
            NomeKey = SUBKEY_LOCAL_MACHINE;
            RegistryKey key = Registry.LocalMachine.OpenSubKey(SUBKEY_LOCAL_MACHINE);
            if (key == null)
            {
                key = Registry.LocalMachine.OpenSubKey(SUBKEY_LOCAL_MACHINE_64);
                NomeKey = SUBKEY_LOCAL_MACHINE_64;
            }
            return key;
        }
        /// <summary>
        /// Uses string.Contains, an ordinal substring check. On a hit it raises an ATTENZIONE-level
        /// message naming the field and the character, then returns false. A null testo throws
        /// NullReferenceException, which is not caught here.
        /// </summary>
        public static bool ValiditaCaratteriCampo(string testo, string nomeCampo, string carattere)
        {
            string nomeMetodo = "ValiditaCaratteriCampo";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            if (testo.Contains(carattere))
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Il " + nomeCampo + "  non può contenere il carattere " + carattere, ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks fourteen characters in a fixed order (, [ ] ' ! \ / : * ? &lt; &gt; | ") and
        /// stops at the first one found, so the user sees one message only. For example, "a/b*c"
        /// reports "/" and never reaches "*".
        /// </summary>
        public static bool ValiditaCaratteriCampoAmmessiPerNomeFile(string testo, string nomeCampo)
        {
            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, ","))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, "["))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, "]"))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, "'"))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, "!"))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, "\\"))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, "/"))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, ":"))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, "*"))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, "?"))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, "<"))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, ">"))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, "|"))
            {
                return false;
            }

            if (!ClsFramework.ValiditaCaratteriCampo(testo, nomeCampo, "\""))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Restituisce il valore della versione di BFLIVELLO1+BFLIVELLO2 trasformata in double.
        /// </summary>
        /// <returns>versione</returns>
        public static double Versione_Double()
        {
            // Levels 2 and 3 are left-padded to two digits and level 1 is not. With "6", "1" and
            // "0" the string is "6" + "01" + "00" = "60100", giving 60100.0. A level with more
            // than two digits is kept whole and shifts the others. The database Versione field
            // must use this same encoding for IsVersionedatabaseCorretta to match.
            string liv2 = BF_VERSIONE_LIV2;
            string liv3 = BF_VERSIONE_LIV3;
            if (liv2.Length < 2)
                liv2 = "0" + liv2;
            if (liv3.Length < 2)
                liv3 = "0" + liv3;

            string versioneS = BF_VERSIONE_LIV1 + liv2 + liv3;

            double versione = Convert.ToDouble(versioneS);
            return versione;
        }

        /// <summary>
        /// Unpadded dotted form, "6.1.0" with the current constants; used in the outdated-database
        /// warning.
        /// </summary>
        public static string Versione_StringConPunto()
        {
            string liv2 = BF_VERSIONE_LIV2;
            string liv3 = BF_VERSIONE_LIV3;

            string versioneS = BF_VERSIONE_LIV1 + "." + liv2 + "." + liv3;

            return versioneS;
        }

        /// <summary>
        /// Same unpadded levels separated by commas, "6,1,0" with the current constants.
        /// </summary>
        public static string Versione_StringConVirgola()
        {
            string liv2 = BF_VERSIONE_LIV2;
            string liv3 = BF_VERSIONE_LIV3;

            string versioneS = BF_VERSIONE_LIV1 + "," + liv2 + "," + liv3;

            return versioneS;
        }

        /// <summary>
        /// Trova la versione del database (in double)
        /// </summary>
        /// <param name="versione">versione</param>
        /// <returns></returns>
        public static bool TrovaVersioneDatabase(out double versione)
        {
            // Preset to 0 so the out parameter holds a defined value on every failure path,
            // including the catch.
            versione = 0;
            string nomeMetodo = "TrovaVersioneDatabase";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // A null row means no update parameters exist. That case is reported as an
                // ERRORE-level message and returns false without touching versione.
                DB.Parametri oParametri = DB.Parametri.GetParametriAggiornamento();
                if (oParametri == null)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Non è stato possibile determinare la versione del database scelto per la conversione." + Environment.NewLine 
                        + "Conversione non possibile su tale database!" + Environment.NewLine + "Contattare l'amministratore!", ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                
                versione = Convert.ToDouble(oParametri.Versione);

                return true;

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        /// <summary>
        /// Controlla se la versione del database coincide con quella del programma. (true=coincidono, false=non corrono)
        /// </summary>
        public static bool IsVersionedatabaseCorretta()
        {
            string nomeMetodo = "IsVersionedatabaseCorretta";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            //se la connessione non è valida restituisco false.
            bool bRitorno = true;
            double vDb;


            // When the version cannot be read, TrovaVersioneDatabase has already shown its own
            // message, so this path returns false without adding one.
            if (!TrovaVersioneDatabase(out vDb))
            {
                return false;
            }

            //Confronto versioni
            if (vDb != ClsFramework.Versione_Double())
            {
                // Exact double comparison works here because both sides are whole numbers built
                // with the same encoding. For example, a database holding 60000 against program
                // 60100 produces this warning quoting "6.1.0".
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Il database non è aggiornato alla versione " + ClsFramework.Versione_StringConPunto(), ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }

            return bRitorno;
        }

        /// <summary>
        /// Controlla se il programma è aggiornato (true=aggiornato,false=non lo è)
        /// </summary>
        public static bool IsProgrammaAggiornato()
        {
            string nomeMetodo = "IsProgrammaAggiornato";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // First copies the update folder from the database into the local path file that
                // AggiornamentiDisponibili reads. If that write fails, its message has been shown
                // and the check is skipped, so the result is true. False therefore means an update
                // is available or an exception occurred here.
                if (ScriviCartellaAggiornamenti())
                {

                    if (AggiornamentiDisponibili())
                    {
                        //false,il programma è da aggiornare
                        return false;
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella procedura di controllo aggiornamenti:" + ex.Message.ToString());
                return false;
            }
        }

        public static bool ApriFileCartellaConProgrammaPredefinito(string pathFile, bool bVisMsg)
        {
            string nomeMetodo = "ApriFileCartellaConProgrammaPredefinito";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            bool bRitorno = false;
            try
            {
                // FileInfo.Exists is false both for a missing path and for a directory, so in
                // those cases nothing is started but true is still returned. Otherwise
                // Process.Start hands the file to its associated program. Only an exception gives
                // false, with a message when bVisMsg is set.
                FileInfo f = new FileInfo(pathFile);
                if (f.Exists)
                {
                    Process.Start(pathFile);
                }
                bRitorno = true;
            }
            catch (Exception ex)
            {
                if (bVisMsg)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di apertura file\\cartella con programma predefinito: " + ex.ToString());
                }
            }
            return bRitorno;
        }

        public void LiberaDaInstid(string nomeTabella, long inst)
        {
            string nomeMetodo = "CreaCartellaSeInesistente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Unlike the rest of the class, this is an instance method. It removes the
                // dynamic-table data tied to inst through DB.EntityDinamica and turns any
                // exception into a message, so the caller gets no failure signal.
                DB.EntityDinamica.DeleteTabDinamica(inst, nomeTabella);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, ex.ToString());
            }
        }

        public static bool LeggiParametriConnessione(string strConnessione, bool bVisualizzaMsgFileInesistente, bool bCreaFileConnessioneSeNonEsistente)
        {
            string nomeMetodo = "LeggiParametriConnessione";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // strConnessione is a by-value string, so the connection string built inside never
                // reaches the caller. The lasting effect is on the static gNomeServer, gNomeDb,
                // gUserid, gPasswordDb and gTipoDB fields. The inner method catches its own
                // exceptions, so this catch covers what it leaves out, such as resolving
                // PATH_APPLICAZIONE.
                return EseguiLetturaParametriConnessione(strConnessione, bVisualizzaMsgFileInesistente, bCreaFileConnessioneSeNonEsistente);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, ex.ToString());
                return false;
            }
        }

        public static bool SetParametriConnectionString(string tipoDB, string NomeServer, string NomeDb, string UtenteDb, string passwordDb, string TipoDb)
        {
            return DB.ClsSecurityDB.SetParametriConnectionString(tipoDB, NomeServer, NomeDb, UtenteDb, passwordDb, tipoDB);
        }

        /// <summary>
        /// The setter and this getter both delegate to DB.ClsSecurityDB and neither reads nor
        /// writes the g* fields filled from the connection file.
        /// </summary>
        public static bool GetParametriConnectionString(out string tipoDB, out string NomeServer, out string NomeDb, out string UtenteDb, out string passwordDb)
        {
            return DB.ClsSecurityDB.GetParametriConnectionString(out tipoDB, out NomeServer, out NomeDb, out UtenteDb, out passwordDb);
        }

        /// <summary>
        /// Returns the connection string and database type through out parameters and keeps the
        /// parsed values in locals, leaving the g* fields untouched. It has no try/catch, so a
        /// missing or unreadable file throws to the caller. Each line is trimmed before Decrypt,
        /// which is called with its message flag off and whose return value is not consulted.
        /// </summary>
        private static bool EseguiLetturaParametriConnessione(out string strConnessione, out string strTipoDB)
        {
            string nomeMetodo = "EseguiLetturaParametriConnessione";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            string fileOpen;
            string riga;

            string sApplicationServer = string.Empty;
            string sDatabaseName = string.Empty;
            string sUserID = string.Empty;
            string sPassword = string.Empty;

            int i = 0;
			
            strTipoDB = string.Empty;
            strConnessione = string.Empty;

            fileOpen = PATH_APPLICAZIONE + NOME_FILE_CONN;

            StreamReader objFileConnessioneAsStreamReader = new StreamReader(fileOpen);
			
            while ((riga = objFileConnessioneAsStreamReader.ReadLine()) != null)
            {
                string riga4 = string.Empty;
                riga = riga.Trim();
                ClsCrypt.Decrypt(riga, out riga4, false);
                // Splits at the first colon only. "Server: srv01" gives key "SERVER" and value
                // "srv01", and a value may itself contain colons. A line with no colon, or one
                // starting with a colon (index 0), leaves the key empty, matches no case and is
                // ignored.
                int posChiaveValore = riga4.IndexOf(':'); 
                string chiave = ""; 
                string valore = "";    

                if (posChiaveValore > 0) 
                { 
                    chiave = riga4.Substring(0, posChiaveValore).ToUpper().Trim(); 
                    valore = riga4.Substring(posChiaveValore + 1).Trim();
                }

                switch (chiave) 
                { 
                    case "SERVER":
                        sApplicationServer = valore; 
                        break; 
                    case "DATABASE":
                        sDatabaseName = valore; 
                        break; 
                    case "UTENTE":
                        sUserID = valore; 
                        break; 
                    case "PASSWORD":
                        sPassword = valore; 
                        break; 
                    case "TIPODB":
                        strTipoDB = valore; 
                        break;
                }

                i++;
            }

            objFileConnessioneAsStreamReader.Close();

            // Type names are compared exactly and case-sensitively, unlike keys, which were
            // upper-cased. A TIPODB other than the three tested leaves strConnessione empty while
            // the method still returns true.
            if (strTipoDB.Equals("SQLSERVER"))
            {
                // SQL authentication form: catalog, password, user and data source, with Persist
                // Security Info=True.
                strConnessione = "Initial Catalog=" + sDatabaseName + ";" +
                            "Password=" + sPassword +  ";" +
                            "Persist Security Info=True;User ID=" + sUserID + ";" +
                            "Data Source=" + sApplicationServer;
            }
            // Windows integrated security (SSPI), so the user and password read from the file play
            // no part in this string.
            if (strTipoDB.Equals("SQLSERVER_INTSEC"))
            {
                strConnessione = "Integrated Security=SSPI;" +
                                            "Persist Security Info=False;" +
                                            "Initial Catalog=" + sDatabaseName + ";" +
                                            "Data Source=" + sApplicationServer ;

            }
            if (strTipoDB.Equals("MYSQL"))
            {
                strConnessione = "TODO";
            }


            return true;
        }

        /// <summary>
        /// Public reader that fills the static g* fields from the encrypted connection file and
        /// validates them. It returns false for a missing file, a line that fails to decrypt, or
        /// missing required fields.
        /// </summary>
        public static bool EseguiLetturaParametriConnessione(string strConnessione, bool bVisualizzaMsgFileInesistente, bool bCreaFileConnessioneSeNonEsistente)
        {
            string nomeMetodo = "EseguiLetturaParametriConnessione";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            string fileOpen;
            string riga;
            string riga2 = string.Empty;
            string rigaDecodificata = string.Empty;

            bool bRitorno = true;

            // Resolved outside the try, so an exception from PATH_APPLICAZIONE reaches the caller;
            // everything after it is caught.
            fileOpen = PATH_APPLICAZIONE + NOME_FILE_CONN;

            try
            {
                int i = 0;

                // A missing or unreadable file throws here, and the catch returns false without
                // any message.
                StreamReader objFileConnessioneAsStreamReader = new StreamReader(fileOpen);
                riga = objFileConnessioneAsStreamReader.ReadLine();

                // An empty file leaves every g* field unchanged and counts as success only when
                // bCreaFileConnessioneSeNonEsistente is set. The required-field checks further
                // down do not run in this case.
                if (riga == null)
                {
                    if (!bCreaFileConnessioneSeNonEsistente)
                    {
                        bRitorno = false;
                    }
                }
                else
                {
                    while (riga != null)
                    {
                        riga2 = riga;

                        //Decodifica della stringa di connessione
                        if (!ClsCrypt.Decrypt(riga2, out rigaDecodificata, bVisualizzaMsgFileInesistente))
                        {
                            // A line that fails to decrypt ends the read at once with false.
                            // Fields set from earlier lines keep their new values, and gTipoDB is
                            // not cleared on this path.
                            bRitorno = false;
                            objFileConnessioneAsStreamReader.Close();
                            return bRitorno;
                        }

                        // Trims after decryption, whereas the private variant trims the encrypted
                        // text before decrypting.
                        rigaDecodificata = rigaDecodificata.Trim();
                        int posChiaveValore = rigaDecodificata.IndexOf(':');
                        string chiave = "";
                        string valore = "";

                        if (posChiaveValore > 0)
                        {
                            chiave = rigaDecodificata.Substring(0, posChiaveValore).ToUpper().Trim();
                            valore = rigaDecodificata.Substring(posChiaveValore + 1).Trim();
                        }

                        // Keys match case-insensitively because they were upper-cased, while
                        // values keep their case. A key repeated in the file is overwritten, so
                        // the last occurrence wins.
                        switch (chiave)
                        {
                            case "SERVER":
                                gNomeServer = valore;
                                break;
                            case "DATABASE":
                                gNomeDb = valore;
                                break;
                            case "UTENTE":
                                gUserid = valore;
                                break;
                            case "PASSWORD":
                                gPasswordDb = valore;
                                break;
                            case "TIPODB":
                                gTipoDB = valore;
                                break;
                        }

                        i++;

                        riga = objFileConnessioneAsStreamReader.ReadLine();
                    }

                    // The default is an ODBC-style string for the "SQL Server" driver with UID and
                    // PWD. It is replaced below only when gTipoDB is exactly "SQLSERVER_INTSEC".
                    strConnessione = "Driver={SQL Server};Server=" + gNomeServer +
                                ";Database=" + gNomeDb + ";UID=" + gUserid + ";" +
                                "PWD=" + gPasswordDb + ";APP=BusinessFile;";

                    if (gTipoDB == "SQLSERVER_INTSEC")
                    {
                        strConnessione = "Integrated Security=SSPI;" +
                                                    "Persist Security Info=False;" +
                                                    "Initial Catalog=" + gNomeDb + ";" +
                                                    "Data Source=" + gNomeServer + ";APP=BusinessFile;";

                        // With integrated security, only server and database are required.
                        if (string.IsNullOrEmpty(gNomeServer) || string.IsNullOrEmpty(gNomeDb))
                            bRitorno = false;
                    }
                    else
                    {
                        // Otherwise server, database and user must all be non-empty; an empty
                        // password is accepted.
                        if (string.IsNullOrEmpty(gNomeServer) || string.IsNullOrEmpty(gNomeDb) | string.IsNullOrEmpty(gUserid))
                            bRitorno = false;
                    }
                }

                objFileConnessioneAsStreamReader.Close();

                // Clearing gTipoDB after a failed validation marks the stored parameters as
                // unusable; the other fields stay as read.
                if (!bRitorno)
                {
                    gTipoDB = "";
                }
                return bRitorno;

               
            }
            catch (Exception)
            {
                bRitorno = false;
                return bRitorno;
            }
        }

        /// <summary>
        /// Delegates to BranotorSql and tests its current ConnectionString rather than any string
        /// built in this class.
        /// </summary>
        public static bool TestConnessione()
        {
            return BranotorSql.TestStringaConnessione(BranotorSql.ConnectionString);
        }

        public static bool CreaConnessioneAlDb(bool bCreaFileConnessioneSeNonEsistente)
        {
            string nomeMetodo = "CreaConnessioneAlDb";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            string connectionString = string.Empty;

            try
            {
                // Opens no connection itself. It loads the connection file into the static fields,
                // with decryption messages enabled, and raises the NoLettura_ParamConn error on
                // failure; the local connectionString stays empty.
                if (!LeggiParametriConnessione(connectionString, true, bCreaFileConnessioneSeNonEsistente))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, clsErrori.enumTipoErrore.NoLettura_ParamConn, ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                                 
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di creazione connessione al database: " + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Controlla quali tipi di file sono gestibili dal programma di integrazione. Restituisce una stringa con i vari tipi.
        /// </summary>
        /// <param name="estensioniGestite"></param>
        /// <returns></returns>
        public static bool TipiFileGestiti(out string estensioniGestite)
        {
            string nomeMetodo = "TipiFileGestiti";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            string gruppiAppartenenza;
            bool bRitorno = false;
            try
            {
                bRitorno = false;

                estensioniGestite = string.Empty;

                // Groups are requested as a quoted SQL list such as "'A','B'". The result flag is
                // not acted on, so when the user has no groups or the lookup fails, an empty
                // string goes to GetEstensioneByGruppi.
                if (!GetGruppiAppartenenzaUtente(Login, out gruppiAppartenenza, true, false))
                {
                }

                DB.TipiFileGestiti_Collection estensioni = new DB.TipiFileGestiti_Collection();

                estensioni = DB.TipiFileGestiti.GetEstensioneByGruppi(gruppiAppartenenza);

                
                // Extensions are joined with commas in collection order, so rows X and Y give
                // "X,Y". No matching rows give an empty string with a true result.
                foreach (DB.TipiFileGestiti oTipiFileGestiti in estensioni)
                {
                    if (estensioniGestite.Equals(string.Empty))
                    {
                        estensioniGestite = oTipiFileGestiti.Estensione;
                    }
                    else
                    {
                        estensioniGestite = estensioniGestite + "," + oTipiFileGestiti.Estensione;
                    }
                }

                bRitorno = true;
            }
            catch (Exception)
            {
                estensioniGestite = string.Empty;
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di ottenimento tipi di file gestiti:");
                return false;
            }

            return bRitorno;
        }

        public static bool TrovaDescrizioneDitta(string codiceDitta, out string descrReturned)
        {
            string nomeMetodo = "TrovaDescrizioneDitta";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            bool bRitorno = false;
            try
            {
                descrReturned = string.Empty;

                // An unknown code is not an error: the description stays empty and true is
                // returned. False comes only from an exception.
                DB.Ditte oDitta = DB.Ditte.GetByPk(codiceDitta);

                if (oDitta != null)
                {
                    descrReturned = oDitta.Descrizione;
                }

                bRitorno = true;
            }
            catch (Exception ex)
            {
                descrReturned = string.Empty;
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di ricerca descrizione ditta:" + ex.ToString());
                return false;
            }

            return bRitorno;

        }
		
        

        #endregion ConnectionString

        #region Registro di Windows
        private static string ReadRegKey(UIntPtr rootKey, string keyPath, string valueName)
        {
            string nomeMetodo = "ReadRegKey";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            return null;
        }

        public static bool IsGruppoAmministratore(string codGruppo)
        {
            string nomeMetodo = "IsGruppoAmministratore";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            bool bAmministratore = false;

            try
            {
                // Returns a count, and one or more counts as administrator. An exception is
                // reported and yields false, the same answer as a non-administrator group.
                int nGruppi = DB.Gruppi_Anagrafe.IsGruppoAmministratore(codGruppo);


                if (nGruppi < 1)
                    bAmministratore = false;
                else
                    bAmministratore = true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di verifica gruppo amministratore: " + ex.ToString());
            }

            return bAmministratore;
        }

        #endregion Registro di Windows

        #region Apertura file di log per visualizzazione errori da programmi esterni

        /// <summary>
        /// Chiude il file di log relativo all'id passato come parametro.
        /// </summary>
        /// <param name="ideFile"></param>
        /// <param name="bVisMsg"></param>
        /// <returns></returns>
        public static bool Log_ChiudiFileDiLog(long ideFile, bool bVisMsg)
        {
            string nomeMetodo = "Log_ChiudiFileDiLog";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            bool bRitorno = false;
            try
            {
                bRitorno = true;
            }
            catch (Exception ex)
            {
                if (bVisMsg)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di chiusura file di log:" + ex.ToString());
                }
            }

            return bRitorno;
        }

        /// <summary>
        /// Scrive la riga passata come parametro nel file di log relativo all'id passato.
        /// </summary>
        /// <param name="ideFile"></param>
        /// <param name="rigaDaScrivere"></param>
        /// <param name="bVisMsg"></param>
        /// <returns></returns>
        public static bool Log_ScriviFileDiLog(long ideFile, string rigaDaScrivere, bool bVisMsg)
        {
            string nomeMetodo = "Log_ScriviFileDiLog";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            bool bRitorno = false;
            try
            {
                bRitorno = true;
            }
            catch (Exception ex)
            {
                if (bVisMsg)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di scrittura su file di log:" + ex.ToString());
                }
            }

            return bRitorno;
        }

        #endregion Busy

        #region Generale

        /// <summary>
        /// Restituisce i gruppi appartenenza di un utente.
        /// </summary>
        public static bool GetGruppiAppartenenzaUtente(string utente, out string strGruppiSepDaVirgola, bool bCreaStringaPerSQL, bool bVisMsgUtenteAssociatoANessunGruppo)
        {
            string nomeMetodo = "GetGruppiAppartenenzaUtente";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            bool bRitorno = false;
            // Preset before the try so the out parameter is defined even when the query throws and
            // the method returns false.
            strGruppiSepDaVirgola = string.Empty;

            try
            {

                DB.Gruppi_AssociazioneUtenti_Collection colGroup = DB.Gruppi_AssociazioneUtenti.GetBy_Utente(utente);
                // Codes are appended in collection order, and the first-element branch avoids a
                // leading comma. With codes A and B, the SQL form is "'A','B'" and the plain form
                // is "A,B".
                foreach (DB.Gruppi_AssociazioneUtenti oGrpAssociazioneUtenti in colGroup)
                {
                    if (strGruppiSepDaVirgola.Equals(string.Empty))
                    {
                        if (bCreaStringaPerSQL)
                        {
                            strGruppiSepDaVirgola = "'" + oGrpAssociazioneUtenti.CodGruppo + "'";
                        }
                        else
                        {
                            strGruppiSepDaVirgola = oGrpAssociazioneUtenti.CodGruppo;
                        }
                    }
                    else
                    {
                        if (bCreaStringaPerSQL)
                        {
                            strGruppiSepDaVirgola = strGruppiSepDaVirgola + ",'" + oGrpAssociazioneUtenti.CodGruppo + "'";
                        }
                        else
                        {
                            strGruppiSepDaVirgola = strGruppiSepDaVirgola + "," + oGrpAssociazioneUtenti.CodGruppo;
                        }
                    }
                }

                // A user with no groups still gets true with an empty string; the message appears
                // only when bVisMsgUtenteAssociatoANessunGruppo is set.
                if (strGruppiSepDaVirgola.Equals(string.Empty))
                {
                    if (bVisMsgUtenteAssociatoANessunGruppo)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "L'utente " + utente + " non risulta essere associato a nessun gruppo di utenti");
                    }
                }

                bRitorno = true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di ricerca gruppi di appartenenza dell'utente:" + ex.ToString());
            }

            return bRitorno;
        }

        public static bool ApriCartellaConProgrammaPredefinito(string pathFile, bool bVisMsg)
        {
            string nomeMetodo = "ApriCartellaConProgrammaPredefinito";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            bool bRitorno = false;
            try
            {
                // Opens the path as a workbook in a new Excel instance through COM interop,
                // passing Missing for every optional argument, then makes that instance visible
                // and leaves it running. If Excel is absent or cannot open the file, the exception
                // is caught and false returned, with a message only when bVisMsg is set.
                Microsoft.Office.Interop.Excel.Application objExcel = new Microsoft.Office.Interop.Excel.ApplicationClass();

                //Non capisco perchè ma se non scrivo tutto il path del file non funziona
                Microsoft.Office.Interop.Excel.Workbook objWorkbook = objExcel.Workbooks.Open(
                                                                                     pathFile,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value,
                                                                                     System.Reflection.Missing.Value);
                objExcel.Visible = true;
                bRitorno = true;
            }
            catch (Exception ex)
            {
                if (bVisMsg)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di apertura file-cartella con programma predefinito:" + ex.ToString());
                }
            }


            return bRitorno;
        }

        #endregion Generale

        #region ControlliAggiornamenti

        public static bool ScriviCartellaAggiornamenti()
        {
            string nomeMetodo = "ScriviCartellaAggiornamenti";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                string pathAggiornamenti;

                // Only the first Parametri row is used. With no rows, the file is not touched and
                // true is still returned.
                DB.Parametri_Collection listaParametri = DB.Parametri.GetAllCollection();
                if (listaParametri.Count>0)
                {
                    pathAggiornamenti = listaParametri[0].CartellaAggiornamenti;

                    if (pathAggiornamenti.Trim().Equals(string.Empty))
                    {
                        // A blank folder is written as a single space, which
                        // AggiornamentiDisponibili trims back to empty and reports as no path set.
                        pathAggiornamenti = " "; 
                    }


                    // File.WriteAllText creates or overwrites the file, so the database value
                    // always replaces the local one on each call.
                    File.WriteAllText(PATH_APPLICAZIONE + NOME_FILE_PATHAGGIORNAMENTI, pathAggiornamenti);

                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella procedura di controllo aggiornamenti:" + ex.Message.ToString());
                return false;
            }
        }

        public static bool AggiornamentiAutomaticiPermessi(out bool bPermessi)
        {
            string nomeMetodo = "AggiornamentiAutomaticiPermessi";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // Defaults to false, so with no parameter row automatic updates count as off while
                // the method still returns true. ClsBoolean.GetBool converts the stored
                // AggiornamentiAutomatici value.
                bPermessi = false;

                DB.Parametri_Collection listaParametri = DB.Parametri.GetAllCollection();
                if (listaParametri.Count > 0)
                {
                    bPermessi = ClsBoolean.GetBool(listaParametri[0].AggiornamentiAutomatici);    
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di verifica aggiornamenti automatici permessi:" + ex.ToString());
                bPermessi = false;
                return false;
            }
        }

        public static string GetDataSistemaFormattata()
        {
            DateTime dataOdierna = DateTime.Now;

            // Joins day, month, year, hour, minute, second and millisecond with underscores and no
            // zero padding. Minute 7 appears as "7" and millisecond 45 as "45", so these strings
            // do not sort in time order as text.
            return dataOdierna.Day.ToString() + "_" + dataOdierna.Month.ToString() + "_" + dataOdierna.Year.ToString() + "_" + dataOdierna.Hour.ToString() + "_" + dataOdierna.Minute.ToString() + "_" + dataOdierna.Second.ToString() + "_" + dataOdierna.Millisecond.ToString();
        }

        /// <summary>
        /// Overload for the local counter file: messages are optional and carry an empty caller
        /// label. Only the first line is parsed with int.TryParse, which accepts surrounding spaces
        /// but rejects "12a" or an empty line. File.ReadAllLines errors are not caught here and
        /// surface in the caller's catch.
        /// </summary>
        private static bool GetValoreFileDegliAggiornamenti(bool bInviaMessaggio, string pathAggNumber, ref int valoreAggNumber)
        {
            string[] riga = File.ReadAllLines(pathAggNumber);

            if (riga.Length == 0)
            {
                if (bInviaMessaggio)
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, "", "Nel file NTSPJAggNumber.txt  non risulta che ci siano righe", ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }

            if (!int.TryParse(riga[0], out valoreAggNumber))
            {
                if (bInviaMessaggio)
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, "", "Nel file NTSPJAggNumber.txt la prima riga non ha un valore numerico valido", ClsStrutture.enumTipoErrore.ATTENZIONE);

                return false;
            }

            return true;
        }

        public static bool AggiornamentiDisponibili()
        {
            string nomeMetodo = "AggiornamentiDisponibili";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // The gate is set before any check, so only the first call per process does the
                // work. A first check that fails part way is not retried unless TestSwAggiornato
                // is reset to false.
                if (bTestSwAggiornato)
                    return false;

                bTestSwAggiornato = true;

                bool aggiornaAutomaticamente;
                // The success flag is ignored, but the out value is false on failure, so a failed
                // parameter read simply ends the check with false.
                if (AggiornamentiAutomaticiPermessi(out aggiornaAutomaticamente))
                {

                }
                if (!aggiornaAutomaticamente)
                {
                    return false;
                }

                // Searches the application folder for the local counter file by exact name. A
                // missing file is reported, then created containing "1", and the comparison
                // continues against counter 1.
                string[] fileName = Directory.GetFiles(PATH_APPLICAZIONE, NOME_FILE_AGGIORNAMENTI);
                //Se non esiste il file lo creo
                if (fileName.Length == 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Nella cartella " + PATH_APPLICAZIONE + " non è stato trovato il file NTSPJAggNumber.txt", ClsStrutture.enumTipoErrore.ATTENZIONE);

                    File.WriteAllText(PATH_APPLICAZIONE + NOME_FILE_AGGIORNAMENTI, "1");
                    fileName = new string[] { PATH_APPLICAZIONE + NOME_FILE_AGGIORNAMENTI };
                }
                else
                    if (fileName.Length > 1)
                    {
                        // More than one match is treated as ambiguous, and the check stops with
                        // false.
                        ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Nella cartella " + PATH_APPLICAZIONE + " è stato trovato più di un file che corrisponde al pattern NTSPJAggNumber.txt", ClsStrutture.enumTipoErrore.ATTENZIONE);
                        return false;
                    }

                int valoreAggNumber = 0;

                // A local file whose first line is "12" sets valoreAggNumber to 12 for the
                // comparison below.
                if (!GetValoreFileDegliAggiornamenti(true, fileName[0], ref valoreAggNumber))
                    return false;

                //Cerco il file contente  il path degli aggiornamenti
                fileName = Directory.GetFiles(PATH_APPLICAZIONE, NOME_FILE_PATHAGGIORNAMENTI);
                //Se non esiste errore
                if (fileName.Length == 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Nella cartella " + PATH_APPLICAZIONE + " non è stato trovato il file NTSPJPathAggiornamenti.txt", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
                if (fileName.Length > 1)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Nella cartella " + PATH_APPLICAZIONE + " è stato trovato più di un file che corrisponde al pattern NTSPJPathAggiornamenti.txt", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }

                // Only the first line is used, trimmed. An empty file, or a blank first line such
                // as the single space written by ScriviCartellaAggiornamenti, ends the check with
                // a warning.
                string[] righe = File.ReadAllLines(fileName[0]);


                if (righe.Length == 0)
                {

                    ClsGestioneMessaggi.GeneraErrore(senderFramework, "", "Nel file NTSPJPathAggiornamenti.txt  non risulta che ci siano righe", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }


                string pathAgg = righe[0].Trim();

                if (pathAgg.Trim() == "")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, "", "Nel file NTSPJPathAggiornamenti.txt  non risulta che ci siano righe", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }

                // A folder that is missing or cannot be reached produces an ERRORE-level message
                // and stops the check.
                if (!Directory.Exists(pathAgg))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "La cartella che distribuisce gli aggiornamenti (" + pathAgg + ") non esiste o non è raggiungibile.", ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }



                // Missing or duplicate counter files in the shared folder are reported at ERRORE
                // level, unlike the ATTENZIONE level used for the local ones.
                fileName = Directory.GetFiles(pathAgg, NOME_FILE_AGGIORNAMENTI);


                //Se non esiste il file errore
                if (fileName.Length == 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Nella cartella " + pathAgg + " non è stato trovato il file NTSPJAggNumber.txt", ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                else
                    if (fileName.Length > 1)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Nella cartella " + pathAgg + " è stato trovato più di un file che corrisponde al pattern NTSPJAggNumber.txt", ClsStrutture.enumTipoErrore.ERRORE);
                        return false;
                    }


                int nuovoValoreAggNumber = 0;
                // The two-argument overload always shows its messages, with a proper caller label.
                if (!GetValoreFileDegliAggiornamenti(fileName[0], ref nuovoValoreAggNumber))
                    return false;

                // An update is available only when the shared counter is strictly greater. Local
                // 12 against shared 13 returns true; equal or lower shared values return false
                // without a message.
                if (valoreAggNumber < nuovoValoreAggNumber)
                {

                    string txtMsgErrore = "Sul server è presente un aggiornamento, eseguire il programma di aggiornamento di Business File.";

                    // When this computer is enabled for the UtilityAggiornamentoDatabase module,
                    // the warning also asks the user to close every running instance.
                    ClsSecurity oSecurity = new ClsSecurity(null);
                    if (oSecurity.IsComputerAbilitatoModulo(ClsStrutture.enumModuli.UtilityAggiornamentoDatabase))
                    {
                        txtMsgErrore = txtMsgErrore + System.Environment.NewLine + System.Environment.NewLine + " ATTENZIONE SE SI STA UTILIZZANDO BUSINESS, E' NECESSARIO CHIUDERE TUTTE LE ISTANZE DI BUSINESS";
                    }
                    ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, txtMsgErrore, ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di verifica aggiornamenti disponibili:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Variant used for the shared counter file. It parses exactly like the flag overload, but
        /// its messages are always shown and carry the caller label.
        /// </summary>
        private static bool GetValoreFileDegliAggiornamenti(string pathAggNumber, ref int valoreAggNumber)
        {
            string nomeMetodo = "GetValoreFileDegliAggiornamenti";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            string[] riga = File.ReadAllLines(pathAggNumber);
            if (riga.Length == 0)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Nel file NTSPJAggNumber.txt non risulta che ci siano righe");
                return false;
            }

            if (!int.TryParse(riga[0], out valoreAggNumber))
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Nel file NTSPJAggNumber.txt la prima riga non ha un valore numerico valido");
                return false;
            }

            return true;
        }


        #endregion ControlliAggiornamenti

        #region WinRegistry

        /// <summary>
        /// setta il valore stringa della chiave del registro di windows
        /// </summary>
        /// <param name="hKey"></param>
        /// <param name="subKey"></param>
        /// <param name="nomeStringa"></param>
        /// <returns></returns>
        public static bool RegWinSettaValoreStringa(RegistryKey hKey, string subKey, string nomeStringa, string valore)
        {
            string nomeMetodo = "RegWinSettaValoreStringa";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {

                // Creates the subkey when missing, otherwise opens it writable. SetValue with a
                // string stores a string value, replacing any existing value of that name. Writing
                // under HKEY_LOCAL_MACHINE normally needs administrative rights; the resulting
                // exception is reported and false returned.
                if (!RegWinEsistenzaChiave(hKey, subKey))
                {

                    RegistryKey subkey = hKey.CreateSubKey(subKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    subkey.SetValue(nomeStringa, valore);
                }
                else
                {
                    RegistryKey subkey = hKey.OpenSubKey(subKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    subkey.SetValue(nomeStringa, valore);
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di settaggio valore stringa del registro di windows:" + ex.ToString() );
                return false;
            }

        }

        /// <summary>
        /// Verifica se la chiave del registro esiste oppure no
        /// </summary>
        /// <param name="hKey"></param>
        /// <param name="subKey"></param>
        /// <returns></returns>
        public static bool RegWinEsistenzaChiave(RegistryKey hKey, string subKey)
        {
            string nomeMetodo = "RegWinEsistenzaChiave";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Opened read-only just to test presence. An exception such as denied access is
                // also reported as false, so false does not prove the key is absent.
                RegistryKey subkey = hKey.OpenSubKey(subKey);
                if (subkey == null)
                {
                    return false;
                }

                return true;
            }

            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di verifica esistenza chiave nel registro di windows:" + ex.ToString());
                return false;
            } 
        }

        /// <summary>
        /// Ottiene il valore "stringa contenuto nel registro di windows
        /// </summary>
        /// <param name="hKey"></param>
        /// <param name="subKey"></param>
        /// <param name="stringa"></param>
        /// <returns></returns>
        public static bool RegWinTrovaValoreStringa(RegistryKey hKey, string subKey, string stringa, out string valoreRet, out bool bChiaveInesistente)
        {
            string nomeMetodo = "RegWinTrovaValoreStringa";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);
            bChiaveInesistente = true;
            valoreRet = string.Empty;
            try
            {

                // bChiaveInesistente is true when the subkey or the value is missing, or when
                // RegWinApriChiave hit an exception. In those cases valoreRet comes back null
                // rather than empty, because RegWinApriChiave resets it. The method returns true
                // whenever the lookup ran, so callers must test bChiaveInesistente.
                if (!RegWinApriChiave(hKey, subKey, stringa, out valoreRet))
                {
                    bChiaveInesistente = true;
                }
                else
                {
                    bChiaveInesistente = false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di ottenimento valore stringa del registro di windows:" + ex.ToString(), ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
        }

        private static bool RegWinApriChiave(RegistryKey hKey, string subKey, string stringa, out string valoreRet)
        {
            string nomeMetodo = "RegWinApriChiave";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);


            object oValore=null;
            valoreRet = null;
         
            try
            {
                RegistryKey subkey = hKey.OpenSubKey(subKey);
                if (subkey != null)
                {

                    // GetValue returns null for a missing value. Non-string data is converted with
                    // ToString, so a DWORD of 5 comes back as "5". Exceptions are reported here
                    // and mapped to false, which the caller reads as a missing key.
                    oValore = subkey.GetValue(stringa);

                    if (oValore == null)
                    {
                        return false;
                    }

                    valoreRet = oValore.ToString(); 
                    
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderFramework, Chiamante, "Si è verificata la seguente eccezione nella routine di apertura chiave del registro di windows:" + ex.ToString());
                return false;
            }
        }

        #endregion WinRegistry
    }
}
