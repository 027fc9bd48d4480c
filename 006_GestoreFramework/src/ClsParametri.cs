/*
 * Reads the first row of the parameters table into typed properties and writes them back to a
 * DB.Parametri row. GetRecordParametri turns the row's "S"/"N" text flags into bools and its
 * integer codes into enumTipoCancellazione. ValorizzaRecordByDB does the reverse, and Update saves
 * what it builds. The static get... helpers reload the whole record on each call and fall back to
 * 0, false or an empty string when no row comes back. ValidaDati checks what a settings form
 * entered, reporting through ClsGestioneMessaggi and naming the field to focus. Most methods catch
 * exceptions and report them instead of letting them propagate.
 */
using System;
using System.Linq;
using GestoreMessaggi;
using Utility;
using GestoreFiles;


namespace GestoreFramework
{
    /// <summary>
    /// Typed in-memory copy of one parameters row. Properties are plain get/set over the private
    /// fields, so changing a value stores nothing until Update is called.
    /// </summary>
    public class ClsParametri : Cls_Base
    {
        //variabili di classe
        private const string NomeClasse = "ClsParametri";
        /// <summary>
        /// Sender passed to the ClsParametri that GetRecordParametri builds and to its error
        /// reports. Because it is static, the value it holds when a static reader runs is shared by
        /// all callers.
        /// </summary>
        public static object senderStatico;

        private int? _id;
        private decimal? _Versione;
        private int? _instid;
        private int? _IdRicercaEstesa;
        private string _CartellaAppoggioBackupDb;
        private string _DestinazioneBackup;
        private bool _MessaggioAvvenutaIndicizzazione;
        private string _PathBaseFileIndicizzati;
        private bool _MessaggioIndicizzazioneNonRiuscita;
        private bool _Fascicoli_VisibilitaDefault;
        private int? _MaxFileIndicizzatiSuCartella;
        private bool _ComprimiFileInArchiviazione;
        private int? _SogliaCompressione;
        private bool _MessaggioCompressioneNonRiuscita;
        private bool _FiltroAutomaticoInRicercaInCategoria;
        private bool _RicercaAutomaticamenteFascicoli;
        private bool _ValidazioneUtentiBusiness;
        private string _CartellaAggiornamenti;
        private bool _AggiornamentiAutomatici;
        private int? _TopGriglia;
        private string _SmtpHost;
        private string _SmtpPassword;
        private string _SmtpUsername;
        /// <summary>
        /// The port is kept as text and copied unchanged in both directions; nothing in this class
        /// checks that it is numeric.
        /// </summary>
        private string _SmtpPorta;
        private string _SmtpEmailFrom;
        private string _CodGruppoRicerca;
        private bool _VisualizzaTutteCategorieInRicerca;
        private int? _idCategoriaNotifiche;
        private int? _idCategoriaAllegati;
        private int? _NumeroGiorniRecuperoEmail;
        private string _CodGruppoSuperWF;
        /// <summary>
        /// Both deletion settings are kept here as enums but stored in DB.Parametri as integers;
        /// GetRecordParametri and ValorizzaRecordByDB do the casts.
        /// </summary>
        private ClsStrutture.enumTipoCancellazione _CancellaRevisioni;
        private ClsStrutture.enumTipoCancellazione _CancellaRevisioniBatch;
        private bool _BloccaModificheRevisioni;
        /// <summary>
        /// This field and the five below start from explicit defaults (false, or "" for the URL).
        /// Every other field starts from its type default, null or false, until a record is loaded.
        /// </summary>
        private bool _AbilitaModicheStatoFE = false;
        private bool _ControllaValidazioneXml = false;
        private bool _AbilitaActiveDirectory = false;
        private string _urlWsDocEasy = "";
        private bool _AggiornaStatoDocEasyAutomatico = false;
        private bool _ChiudiFormRicerca = false;

         //proprietà  di classe
        public int? id
        {
            set { _id = value; }
            get { return _id; }
        }

        public decimal? Versione
        {
            set { _Versione = value; }
            get { return _Versione; }
        }

        public int? instid
        {
            set { _instid = value; }
            get { return _instid; }
        }

        public int? IdRicercaEstesa
        {
            set { _IdRicercaEstesa = value; }
            get { return _IdRicercaEstesa; }
         }

        public string CartellaAppoggioBackupDb
        {
            set { _CartellaAppoggioBackupDb = value; }
            get { return _CartellaAppoggioBackupDb; }
        }

        public string DestinazioneBackup
        {
            set { _DestinazioneBackup = value; }
            get { return _DestinazioneBackup; }
        }

        public bool MessaggioAvvenutaIndicizzazione
        {
            set { _MessaggioAvvenutaIndicizzazione = value; }
            get { return _MessaggioAvvenutaIndicizzazione; }
        }

        public string PathBaseFileIndicizzati
        {
            set { _PathBaseFileIndicizzati = value; }
            get { return _PathBaseFileIndicizzati; }
        }

        public bool MessaggioIndicizzazioneNonRiuscita
        {
            set { _MessaggioIndicizzazioneNonRiuscita = value; }
            get { return _MessaggioIndicizzazioneNonRiuscita; }
        }

        public bool Fascicoli_VisibilitaDefault
        {
            set { _Fascicoli_VisibilitaDefault = value; }
            get { return _Fascicoli_VisibilitaDefault; }
        }


        public int? MaxFileIndicizzatiSuCartella
        {
            set { _MaxFileIndicizzatiSuCartella = value; }
            get { return _MaxFileIndicizzatiSuCartella; }
        }


        public bool ComprimiFileInArchiviazione
        {
            set { _ComprimiFileInArchiviazione = value; }
            get { return _ComprimiFileInArchiviazione; }
        }

        public int? SogliaCompressione
        {
            set { _SogliaCompressione = value; }
            get { return _SogliaCompressione; }
        }

        public bool MessaggioCompressioneNonRiuscita
        {
            set { _MessaggioCompressioneNonRiuscita = value; }
            get { return _MessaggioCompressioneNonRiuscita; }
        }

        public bool FiltroAutomaticoInRicercaInCategoria
        {
            set { _FiltroAutomaticoInRicercaInCategoria = value; }
            get { return _FiltroAutomaticoInRicercaInCategoria; }
        }

        public bool RicercaAutomaticamenteFascicoli
        {
            set { _RicercaAutomaticamenteFascicoli = value; }
            get { return _RicercaAutomaticamenteFascicoli; }
        }

        public bool ValidazioneUtentiBusiness
        {
            set { _ValidazioneUtentiBusiness = value; }
            get { return _ValidazioneUtentiBusiness; }
        }

        public string CartellaAggiornamenti
        {
            set { _CartellaAggiornamenti = value; }
            get { return _CartellaAggiornamenti; }
        }

        public bool AggiornamentiAutomatici
        {
            set { _AggiornamentiAutomatici = value; }
            get { return _AggiornamentiAutomatici; }
        }

        public int? TopGriglia
        {
            set { _TopGriglia = value; }
            get { return _TopGriglia; }
        }

        public string SmtpHost
        {
            set { _SmtpHost = value; }
            get { return _SmtpHost; }
        }

        public string SmtpPassword
        {
            set { _SmtpPassword = value; }
            get { return _SmtpPassword; }
        }

        /// <summary>
        /// Maps to the row column spelled SmtpUserName, in both the read and the write mapping.
        /// </summary>
        public string SmtpUsername
        {
            set { _SmtpUsername = value; }
            get { return _SmtpUsername; }
        }

        public string SmtpPorta
        {
            set { _SmtpPorta = value; }
            get { return _SmtpPorta; }
        }

        public string SmtpEmailFrom
        {
            set { _SmtpEmailFrom = value; }
            get { return _SmtpEmailFrom; }
        }

        public string CodGruppoRicerca
        {
            set { _CodGruppoRicerca = value; }
            get { return _CodGruppoRicerca; }
        }

        public bool VisualizzaTutteCategorieInRicerca
        {
            set { _VisualizzaTutteCategorieInRicerca = value; }
            get { return _VisualizzaTutteCategorieInRicerca; }
        }

        public int? idCategoriaNotifiche
        {
            set { _idCategoriaNotifiche = value; }
            get { return _idCategoriaNotifiche; }
        }

        /// <summary>
        /// Maps to the row column idCategorieAllegati, in both directions.
        /// </summary>
        public int? idCategoriaAllegati
        {
            set { _idCategoriaAllegati = value; }
            get { return _idCategoriaAllegati; }
        }

        public int? NumeroGiorniRecuperoEmail
        {
            set { _NumeroGiorniRecuperoEmail = value; }
            get { return _NumeroGiorniRecuperoEmail; }
        }

        public ClsStrutture.enumTipoCancellazione CancellaRevisioni
        {
            set { _CancellaRevisioni = value; }
            get { return _CancellaRevisioni; }
        }

        public ClsStrutture.enumTipoCancellazione CancellaRevisioniBatch
        {
            set { _CancellaRevisioniBatch = value; }
            get { return _CancellaRevisioniBatch; }
        }

        public bool BloccaModificheRevisioni
        {
            set { _BloccaModificheRevisioni = value; }
            get { return _BloccaModificheRevisioni; }
        }

        public bool ChiudiFormRicerca
        {
            set { _ChiudiFormRicerca = value; }
            get { return _ChiudiFormRicerca; }
        }

        public bool AbilitaModicheStatoFE
        {
            set { _AbilitaModicheStatoFE = value; }
            get { return _AbilitaModicheStatoFE; }
        }

        public bool ControllaValidazioneXml
        {
            set { _ControllaValidazioneXml = value; }
            get { return _ControllaValidazioneXml; }
        }

        public string CodGruppoSuperWF
        {
            set { _CodGruppoSuperWF = value; }
            get { return _CodGruppoSuperWF; }
        }

        public bool AbilitaActiveDirectory
        {
            set { _AbilitaActiveDirectory = value; }
            get { return _AbilitaActiveDirectory; }
        }

        public string urlWsDocEasy
        {
            set { _urlWsDocEasy = value; }
            get { return _urlWsDocEasy; }
        }

        public bool AggiornaStatoDocEasyAutomatico
        {
            set { _AggiornaStatoDocEasyAutomatico = value; }
            get { return _AggiornaStatoDocEasyAutomatico; }
        }

        /// <summary>
        /// Creates an instance without passing a sender to the base class.
        /// </summary>
        public ClsParametri()
        {
        }

        /// <summary>
        /// Hands the sender to Cls_Base. Update, ValorizzaRecordByDB and the validation methods
        /// pass senderPerGestore to their error reports.
        /// </summary>
        public ClsParametri(object senderPerGestore)
            : base(senderPerGestore)
        {
        }

        //Metodi
        public static ClsParametri GetRecordParametri()
        {
            // Loads every parameters row, keeps only the first and copies it field by field onto a
            // new ClsParametri. It returns null when the table is empty, and also when any step
            // throws, after reporting the exception through senderStatico. Callers must therefore
            // handle null, as each static getter below does.
            string nomeFunzione = "GetRecordParametri";
            string message = GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                DB.Parametri_Collection col = DB.Parametri.GetAllCollection();
                // Count() is the LINQ extension, so the collection is enumerated to count it. With
                // zero rows the result is null, not an object filled with defaults.
                if (col.Count() > 0)
                {
                    // Only the first row is read; any further rows are ignored.
                    DB.Parametri temp = col[0];
                    // Flags use an exact comparison with "S": "S" gives true, while "s", " S", "N"
                    // or null all give false. CancellaRevisioniBatch falls back to the enum's
                    // default (its zero value) when the column is null; otherwise the stored
                    // integer is cast, so a stored 2 becomes the member with value 2.
                    ClsParametri value = new ClsParametri(senderStatico)
                    {
                        AggiornamentiAutomatici = (temp.AggiornamentiAutomatici == "S" ? true : false),
                        CartellaAggiornamenti = temp.CartellaAggiornamenti,
                        CartellaAppoggioBackupDb = temp.CartellaAppoggioBackupDb,
                        ComprimiFileInArchiviazione = (temp.ComprimiFileInArchiviazione == "S" ? true : false),
                        DestinazioneBackup = temp.DestinazioneBackup,
                        Fascicoli_VisibilitaDefault = (temp.Fascicoli_VisibilitaDefault == "S" ? true : false),
                        FiltroAutomaticoInRicercaInCategoria = (temp.FiltroAutomaticoInRicercaInCategoria == "S" ? true : false),
                        id = temp.id,
                        instid = temp.instid,
                        IdRicercaEstesa = temp.IdRicercaEstesa,
                        MaxFileIndicizzatiSuCartella = temp.MaxFileIndicizzatiSuCartella,
                        MessaggioAvvenutaIndicizzazione = (temp.MessaggioAvvenutaIndicizzazione == "S" ? true : false),
                        MessaggioCompressioneNonRiuscita = (temp.MessaggioCompressioneNonRiuscita == "S" ? true : false),
                        MessaggioIndicizzazioneNonRiuscita = (temp.MessaggioIndicizzazioneNonRiuscita == "S" ? true : false),
                        PathBaseFileIndicizzati = temp.PathBaseFileIndicizzati,
                        RicercaAutomaticamenteFascicoli = (temp.RicercaAutomaticamenteFascicoli == "S" ? true : false),
                        SmtpHost = temp.SmtpHost,
                        SmtpPassword = temp.SmtpPassword,
                        SmtpUsername = temp.SmtpUserName,
                        SmtpPorta = temp.SmtpPorta,
                        SmtpEmailFrom = temp.SmtpEmailFrom,
                        CodGruppoRicerca = temp.CodGruppoRicerca,
                        CodGruppoSuperWF = temp.CodGruppoSuperWF,
                        SogliaCompressione = temp.SogliaCompressione,
                        VisualizzaTutteCategorieInRicerca = (temp.VisualizzaTutteCategorieInRicerca == "S" ? true : false),
                        TopGriglia = temp.TopGriglia,
                        ValidazioneUtentiBusiness = (temp.ValidazioneUtentiBusiness == "S" ? true : false),
                        Versione = temp.Versione,
                        CancellaRevisioni = (ClsStrutture.enumTipoCancellazione)temp.CancellaRevisioni,
                        CancellaRevisioniBatch = temp.CancellaRevisioniBatch == null ? default(ClsStrutture.enumTipoCancellazione) : (ClsStrutture.enumTipoCancellazione)temp.CancellaRevisioniBatch,
                        BloccaModificheRevisioni = (temp.BloccaModificheRevisioni == "S" ? true : false),
                        ChiudiFormRicerca = (temp.ChiudiFormRicerca == "S" ? true : false),
                        NumeroGiorniRecuperoEmail = temp.NumeroGiorniRecuperoEmail,
                        idCategoriaNotifiche = temp.idCategoriaNotifiche,
                        idCategoriaAllegati = temp.idCategorieAllegati,
                        AbilitaModicheStatoFE = (temp.AbilitaModicheStatoFE == "S" ? true : false),                        
                        ControllaValidazioneXml = (temp.ControllaValidazioneXml == "S" ? true : false),
                        AbilitaActiveDirectory = (temp.AbilitaActiveDirectory == "S" ? true : false),
                        urlWsDocEasy = temp.urlWsDocEasy,
                        AggiornaStatoDocEasyAutomatico = (temp.AggiornaStatoDocEasyAutomatico == "S" ? true : false)
                    };
                    return value;
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                // Any exception, from the query or from a cast in the mapping, is reported with
                // its full text and swallowed. The caller then sees null, the same result as an
                // empty table.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, message, ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }

        /// <summary>
        /// Reads the single column straight from DB.Parametri without building the full object.
        /// There is no exception handling here, so a database failure reaches the caller.
        /// </summary>
        public static int? GetTopGriglia()
        {
            return DB.Parametri.GetTopGriglia();
        }

        public static bool GetValidazioneUtentiBusiness()
        {
            // Unlike the mapping in GetRecordParametri, this check trims and upper-cases the
            // stored text, so " s " counts as true here; null or any other value leaves the result
            // false.
            bool flag = false;
            string validazioneUtentiBusiness = DB.Parametri.GetValidazioneUtentiBusiness();
            if (validazioneUtentiBusiness != null && validazioneUtentiBusiness.Trim().ToUpper() == "S")
                flag = true;
            return flag;
        }

        /// <summary>
        /// Builds a DB.Parametri row from the current fields and saves it, returning whatever int
        /// the row's Update returns. It returns 0 after reporting any exception.
        /// </summary>
        public int Update()
        {
            string nomeFunzione = "Update";
            string message = GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                // ValorizzaRecordByDB returns null when it fails. Calling Update on that null
                // throws, and the catch below reports it and returns 0, so 0 covers both a failed
                // build and a failed save.
                DB.Parametri record = ValorizzaRecordByDB();
                return record.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
                return 0;
            }
        }

        /// <summary>
        /// Reverse of the mapping in GetRecordParametri: bools become "S" or "N", enums become
        /// their int values, and everything else, id included, is copied as is. Example: a flag
        /// read from a stored "s" loads as false and is written back as "N".
        /// </summary>
        private DB.Parametri ValorizzaRecordByDB()
        {
            string nomeFunzione = "ValorizzaRecordByDB";
            string message = GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                DB.Parametri value = new DB.Parametri()
                {
                    AggiornamentiAutomatici = _AggiornamentiAutomatici ? "S" : "N",
                    CartellaAggiornamenti = _CartellaAggiornamenti,
                    CartellaAppoggioBackupDb = _CartellaAppoggioBackupDb,
                    DestinazioneBackup = _DestinazioneBackup,
                    ComprimiFileInArchiviazione = _ComprimiFileInArchiviazione ? "S" : "N",
                    Fascicoli_VisibilitaDefault = _Fascicoli_VisibilitaDefault ? "S" : "N",
                    FiltroAutomaticoInRicercaInCategoria = _FiltroAutomaticoInRicercaInCategoria ? "S" : "N",
                    id = _id,
                    IdRicercaEstesa = _IdRicercaEstesa,
                    instid = _instid,
                    MaxFileIndicizzatiSuCartella = _MaxFileIndicizzatiSuCartella,
                    MessaggioAvvenutaIndicizzazione = _MessaggioAvvenutaIndicizzazione ? "S" : "N",
                    MessaggioCompressioneNonRiuscita = _MessaggioCompressioneNonRiuscita ? "S" : "N",
                    MessaggioIndicizzazioneNonRiuscita = _MessaggioIndicizzazioneNonRiuscita ? "S" : "N",
                    PathBaseFileIndicizzati = _PathBaseFileIndicizzati,
                    RicercaAutomaticamenteFascicoli = _RicercaAutomaticamenteFascicoli ? "S" : "N",
                    SmtpHost = _SmtpHost,
                    SmtpPassword = _SmtpPassword,
                    SmtpUserName = _SmtpUsername,
                    SmtpPorta = SmtpPorta,
                    SmtpEmailFrom = SmtpEmailFrom,
                    SogliaCompressione = _SogliaCompressione,
                    TopGriglia = _TopGriglia,
                    ValidazioneUtentiBusiness = _ValidazioneUtentiBusiness ? "S" : "N",
                    Versione = _Versione,
                    CancellaRevisioniBatch = (int)CancellaRevisioniBatch,
                    CancellaRevisioni = (int)CancellaRevisioni,
                    CodGruppoRicerca = CodGruppoRicerca,
                    CodGruppoSuperWF = CodGruppoSuperWF,
                    VisualizzaTutteCategorieInRicerca = VisualizzaTutteCategorieInRicerca ? "S" : "N",
                    BloccaModificheRevisioni = BloccaModificheRevisioni ? "S" : "N",
                    ChiudiFormRicerca = ChiudiFormRicerca ? "S" : "N",
                    AbilitaModicheStatoFE = AbilitaModicheStatoFE ? "S" : "N",
                    NumeroGiorniRecuperoEmail = NumeroGiorniRecuperoEmail,
                    idCategoriaNotifiche = idCategoriaNotifiche,
                    idCategorieAllegati = idCategoriaAllegati,                     
                    ControllaValidazioneXml = ControllaValidazioneXml ? "S" : "N",
                    AbilitaActiveDirectory = AbilitaActiveDirectory ? "S" : "N",
                    urlWsDocEasy = urlWsDocEasy,
                    AggiornaStatoDocEasyAutomatico = AggiornaStatoDocEasyAutomatico ? "S" : "N"
                };             
                return (value);
            }
            catch (Exception ex)
            {
                // Reports the exception and returns null, which Update then turns into a 0 result.
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }

        /// <summary>
        /// Reduces the stored version to a leading whole number, judged on string length alone.
        /// Returns 0 when no row comes back or Versione is null. Exceptions are not caught here.
        /// </summary>
        public static decimal GetVersionedb()
        {
            decimal _Versionedb = 0;
            string appVersion = string.Empty;
            // Uses its own query, GetParametriAggiornamento, not GetRecordParametri, so
            // senderStatico plays no part here.
            DB.Parametri recordParametri = DB.Parametri.GetParametriAggiornamento();
            if (recordParametri != null)
            {
                if (recordParametri.Versione != null)
                {
                    appVersion= Convert.ToString(recordParametri.Versione);
                    // The decimal is first turned into text in the current culture. One character
                    // is kept when that text has at most 5 characters, two otherwise. Example:
                    // 1.25 gives "1.25" (4 characters) and returns 1; 10.500 gives "10.500" (6
                    // characters, since decimal keeps trailing zeros) and returns 10.
                    if (appVersion.Length <= 5)
                        appVersion = appVersion.Substring(0, 1);
                    else
                        appVersion = appVersion.Substring(0, 2);

                    _Versionedb = Convert.ToDecimal(appVersion);                                       
                }
            }
            return _Versionedb;
        }

        /// <summary>
        /// Like each get... helper below, this reloads the whole record through GetRecordParametri
        /// on every call, with no caching. It returns 0 for a missing row, a null day count or any
        /// exception, so callers receive 0 in all of these cases.
        /// </summary>
        public static Int32 getNumeroGiorniRecuperoEmail()
        {
            try
            {                
                ClsParametri recordParametri = ClsParametri.GetRecordParametri();
                if (recordParametri == null)
                {
                    return 0;
                }
                if (recordParametri.NumeroGiorniRecuperoEmail == null)
                {
                    return 0;
                }
                else
                {
                    // .Value cannot throw here because null was handled just above.
                    return recordParametri.NumeroGiorniRecuperoEmail.Value;
                }
               
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns false when the row is missing or reading fails, otherwise the loaded flag, which
        /// is true only if the column held exactly "S".
        /// </summary>
        public static bool getControllaValidazioneXml()
        {
            try
            {
                ClsParametri recordParametri = ClsParametri.GetRecordParametri();
                if (recordParametri == null)
                {
                    return false;
                }
                return recordParametri.ControllaValidazioneXml;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A read failure inside GetRecordParametri is reported there and arrives here as null, so
        /// this helper returns false without a second report.
        /// </summary>
        public static bool getAbilitaActiveDirectory()
        {
            try
            {
                ClsParametri recordParametri = ClsParametri.GetRecordParametri();
                if (recordParametri == null)
                {
                    return false;
                }
                return recordParametri.AbilitaActiveDirectory;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns "" for a missing row, a null URL or an empty URL, so callers only need to test
        /// for the empty string. Any other value, whitespace included, is returned unchanged.
        /// </summary>
        public static string getUrlWsDocEasy()
        {
            try
            {
                ClsParametri recordParametri = ClsParametri.GetRecordParametri();
                if (recordParametri == null)
                {
                    return "";
                }
                if (String.IsNullOrEmpty(recordParametri.urlWsDocEasy))
                {
                    return "";
                }
                else
                {
                    return recordParametri.urlWsDocEasy;
                }

            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns false when the row is missing or reading fails, otherwise the flag loaded from
        /// the AggiornaStatoDocEasyAutomatico column.
        /// </summary>
        public static bool getAggiornaStatoDocEasyAutomatico()
        {
            try
            {
                ClsParametri recordParametri = ClsParametri.GetRecordParametri();
                if (recordParametri == null)
                {
                    return false;
                }                
                return recordParametri.AggiornaStatoDocEasyAutomatico;                

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false when the row is missing or reading fails, otherwise the flag loaded from
        /// the AbilitaModicheStatoFE column.
        /// </summary>
        public static bool getAbilitaModicheStatoFE()
        {
            try
            {
                ClsParametri recordParametri = ClsParametri.GetRecordParametri();
                if (recordParametri == null)
                {
                    return false;
                }
                return recordParametri.AbilitaModicheStatoFE;

            }
            catch (Exception)
            {
                return false;
            }
        }

              /// <summary>
              /// Returns 0 for a missing row, a null category id or any exception; otherwise it
              /// returns the stored id.
              /// </summary>
              public static  Int32 getIdCategoriaNotifiche()
        {
            try
            {
                ClsParametri recordParametri = ClsParametri.GetRecordParametri();
                if (recordParametri == null)
                {
                    return 0;
                }
                if (recordParametri.idCategoriaNotifiche == null)
                {
                    return 0;
                }
                else
                {
                    return recordParametri.idCategoriaNotifiche.Value;
                }

            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the configured base folder only if it is set and exists on disk. Otherwise it
        /// returns "" and puts an Italian message in errore. errore is set to "" first, so it is
        /// assigned on every path, and a non-empty errore is how a caller tells failure from
        /// success.
        /// </summary>
        public static string getPathBaseFileIndicizzati(out string errore)
        {
            errore = "";
            try
            {
                ClsParametri recordParametri = ClsParametri.GetRecordParametri();
                // A missing row and an empty path give the same message, because
                // GetRecordParametri returns null both for an empty table and for a read error.
                if (recordParametri == null)
                {
                    errore = "ATTENZIONE: non è stata impostata la cartella base per i lotti firmati.";
                    return "";
                }
                if (String.IsNullOrEmpty(recordParametri.PathBaseFileIndicizzati))
                {
                    errore = "ATTENZIONE: non è stata impostata la cartella base per i lotti firmati.";
                    return "";
                }
                else
                {
                    // The existence check runs on every call, so a folder that was removed after
                    // it was configured is caught here with its own message.
                    if (!ClsGestoreFiles.EsistenzaCartella(recordParametri.PathBaseFileIndicizzati))
                    {
                        errore = "ATTENZIONE: La cartella impostata come base per i lotti firmati non è più esistente";
                        return "";
                    }
                    return recordParametri.PathBaseFileIndicizzati;
                }
             
            }
            catch (Exception ex)
            {
                // Only ex.Message goes into errore here, not the full exception text that the
                // other methods of this class report.
                errore = "ATTENZIONE: errore nella lettura dei dati:" + ex.Message ;
                return "";
            }
        }

     
   



        /// <summary>
        /// Funzione che valida i campi della maschera
        /// </summary>
        /// <param name="focus">viene restituito il campo a cui assegnare il focus</param>
        public bool ValidaDati(ClsStrutture.enumOperazione operazione, string oldPathFileIndicizzati, string numFileIndicizzati, string soglia, string topGriglia,
            out string focus)
        {
            // Checks run in a fixed order: the base folder must not be cleared, the updates folder
            // must exist when given or be given when automatic updates are on, then the maximum
            // file count, the compression threshold and the grid top. The three string arguments
            // are the raw texts from the form. On a failing check, focus names the field to select
            // and an error has already been reported. On success, focus is empty.
            string nomeFunzione = "ValidaDati";
            string message = GetChiamante(NomeClasse,nomeFunzione);
            try
            {
                // This runs first because it may restore _PathBaseFileIndicizzati from the old
                // value, and the checks below must see the restored path.
                if (!ValidaCartellaBaseFileIndicizzati(oldPathFileIndicizzati))
                {
                    focus = "CartellaBaseFileIndicizzati";
                    return false;
                }

                if (!_PathBaseFileIndicizzati.Equals(String.Empty))
                {
                    if (!ClsGestoreFiles.EsistenzaCartella(_PathBaseFileIndicizzati))
                    {
                        focus = "PathBaseFileIndicizzati";
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "La cartella " + _PathBaseFileIndicizzati + " non esiste ", ClsStrutture.enumTipoErrore.Eccezione);
                    }
                }

                // When a folder is given it must exist; when none is given, automatic updates must
                // be off. Example: an empty folder with _AggiornamentiAutomatici true fails with
                // focus CartellaAggiornamenti, while an empty folder with the flag false passes. A
                // null _CartellaAggiornamenti throws on Equals and ends in the catch.
                if (!_CartellaAggiornamenti.Equals(String.Empty))
                {
                    if (!ClsGestoreFiles.EsistenzaCartella(_CartellaAggiornamenti))
                    {
                        focus = "CartellaAggiornamenti";
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "La cartella " + _CartellaAggiornamenti + " non esiste ", ClsStrutture.enumTipoErrore.Eccezione);
                        return false;
                    }
                }
                else
                {
                    if (_AggiornamentiAutomatici)
                    {
                        focus = "CartellaAggiornamenti";
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "Per abilitare l'aggiornamento automatico è necessario valorizzare la cartella Cartella che distribuisce gli aggiornamenti.", ClsStrutture.enumTipoErrore.Eccezione);
                        return false;
                    }
                }


                // The remaining checks test the raw strings passed in, not the int? fields of this
                // object.
                if (!ValidaMaxFileIndicizzatiSuCartella(numFileIndicizzati))
                {
                    focus = "MaxFileIndicizzatiSuCartella";
                    return false;
                }

                if (!ValidazioneSogliaCompressione(soglia))
                {
                    focus = "SogliaCompressione";
                    return false;
                }

                if (!ValidaTopGriglia(topGriglia))
                {
                    focus = "TopGriglia";
                    return false;
                }

                focus = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
                // Any unexpected exception, such as Equals called on a null folder, ends here: it
                // is reported, focus is set to the marker "errore" and the result is false.
                focus = "errore";
                return false;
            }

           
        }

        /// <summary>
        /// Accepts any whole number from 0 up: "0" and "500" pass, "-1" fails. The text must first
        /// pass ClsFunzioni.IsNumeric. If Convert.ToInt32 still throws, for instance on a value
        /// beyond the Int32 range, the catch reports it and returns false.
        /// </summary>
        private bool ValidaTopGriglia(string topGriglia)
        {
            string nomeFunzione = "ValidaTopGriglia";
            string message = GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                if (!ClsFunzioni.IsNumeric(topGriglia))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "Immettere un valore numerico nel campo max record visibili sulla griglia", ClsStrutture.enumTipoErrore.Eccezione);
                    return false;
                }

                if (Convert.ToInt32(topGriglia) < 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "Immettere un valore maggiore o uguale a zero nel campo max record visibili sulla griglia", ClsStrutture.enumTipoErrore.Eccezione);
                    return false;
                }

                return true;
            }
            catch (Exception  ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "Si è verificata la seguente eccezione nella routine di validazione max record visibili sulla griglia:" + ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
                return false;
            }
        }

        /// <summary>
        /// Same rules as ValidaTopGriglia: the text must be numeric and at least 0, so "0" is
        /// accepted. A Convert.ToInt32 failure is reported by the catch and gives false.
        /// </summary>
        private bool ValidazioneSogliaCompressione(string numeroImmesso)
        {
            string nomeFunzione = "ValidazioneSogliaCompressione";
            string message = GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                if (!ClsFunzioni.IsNumeric(numeroImmesso))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "Immettere un valore numerico nel campo soglia compressione file", ClsStrutture.enumTipoErrore.Eccezione);
                    return false;
                }

                if (Convert.ToInt32(numeroImmesso) < 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "Immettere un valore maggiore o uguale a zero nel campo soglia compressione file", ClsStrutture.enumTipoErrore.Eccezione);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "Si è verificata la seguente eccezione nella routine di validazione soglia compressione file:" + ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
                return false;
            }
        }

        /// <summary>
        /// Stricter than the other two numeric checks: the value must be greater than 0, so "0"
        /// fails while "1" passes. Conversion failures end in the catch with false.
        /// </summary>
        private bool ValidaMaxFileIndicizzatiSuCartella(string numeroImmesso)
        {
            string nomeFunzione = "ValidaMaxFileIndicizzatiSuCartella";
            string message = GetChiamante(NomeClasse,nomeFunzione);
            try
            {
                if (!ClsFunzioni.IsNumeric(numeroImmesso))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "Immettere un valore numerico nel campo massimo numero di file in cartelle", ClsStrutture.enumTipoErrore.Eccezione);
                    return false;
                }

                if (Convert.ToInt32(numeroImmesso) <= 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "Immettere un valore maggiore di zero nel campo massimo numero di file in cartelle", ClsStrutture.enumTipoErrore.Eccezione);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "Si è verificata la seguente eccezione nella routine di validazione massimo numero di file in cartella:" + ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
                return false;
            }
        }

   

        /// <summary>
        /// Prevents the base folder of indexed files from being cleared. If the new value is empty
        /// while the old one was not, it reports an error, puts the old value back, and still
        /// returns true so ValidaDati continues with the restored path. Example: old "C:\Lotti" and
        /// new "" give the message, and _PathBaseFileIndicizzati becomes "C:\Lotti" again. If both
        /// are empty, nothing changes.
        /// </summary>
        private bool ValidaCartellaBaseFileIndicizzati(string oldPathFileIndicizzati)
        {
            string nomeFunzione = "ValidaCartellaBaseFileIndicizzati";
            string message = GetChiamante(NomeClasse,nomeFunzione);
            try
            {
                // The && short-circuits, so the old value is only read when the current one is
                // empty. A null in a value that is read makes Equals throw, and the catch below
                // returns false.
                if (_PathBaseFileIndicizzati.Equals(String.Empty) && !oldPathFileIndicizzati.Equals(String.Empty))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "Non è possibile azzerare la cartella base dei file indicizzati", ClsStrutture.enumTipoErrore.Eccezione);
                    _PathBaseFileIndicizzati = oldPathFileIndicizzati;
                }

                return true;

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, message, "Si è verificata la seguente eccezione nel controllo valore della cartella base dei file indicizzati:" + ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
                return false;
            }
        }    
    }
}
