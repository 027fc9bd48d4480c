/*
 * Holds the single row of application settings: folder paths, yes/no switches stored in the
 * database as "S"/"N" strings, a group code and the time document types last changed.
 * GetRecordParametri reads the first DB.ASFD_Parametri row and GetAsdfParametroByDb turns it into
 * this class. ValorizzaRecordByDB does the reverse before Update or Insert writes the row. Update
 * writes only after Valida, which reloads the stored row to refuse clearing a folder that is
 * already set, and checks that every non-empty folder exists. Most failures are caught and turned
 * into null, 0, -1, false or an empty string, usually after a message through
 * ClsGestioneMessaggi.GeneraErrore.
 */
using System;
using System.Linq;
using DB;
using GestoreMessaggi;
using GestoreFiles;

namespace GestoreFramework
{
    /// <summary>
    /// Instance methods pass the senderPerGestore member they inherit from Cls_Base to GeneraErrore
    /// as the sender of their messages.
    /// </summary>
    public class ClsASFDParametri : Cls_Base
    {
        #region PrivateMembers
        /// <summary>
        /// Passed with each method's name to Cls_Base.GetChiamante to build the nomeF label
        /// attached to error messages.
        /// </summary>
        private const string NomeClasse = "ClsASFDParametri";
        /// <summary>
        /// Shared by all instances and static calls: GetRecordParametri reports errors with it, and
        /// GetAsdfParametroByDb hands it to each object it builds. Setting it once changes the
        /// sender for every later load. It stays null until some caller assigns it.
        /// </summary>
        public static object senderStatico = null;
        /// <summary>
        /// Nullable, so a new object has no key. Update passes it through unchanged, while Insert
        /// ignores it and writes 1.
        /// </summary>
        private int? _id;
        private string _PathBaseFileFirmati;
        private string _PathBaseLottiFirmati;
        private string _PathBaseLottiMasterizzati;
        /// <summary>
        /// Set to DateTime.Now by SetTimeStampModifiche; otherwise copied as-is between the object
        /// and the row, null included.
        /// </summary>
        private DateTime? _UltimaModificaTipiDocumento;
        /// <summary>
        /// This and the other bool fields are stored in the row as "S" for true and "N" for false.
        /// On load, any other value, null included, reads as false.
        /// </summary>
        private bool _ControlloValiditaCertificatoFirmaDigitale;
        private bool _VerificaCRL;
        bool _RichiediTimestamp;
        bool _ProgrNumericiDaUno;
        bool _ServizioArchiviazioneSostitutiva;
        string _PathBaseFilePostel;
        bool _CreazioneXmlPostelInChiusuraLotti;
        private string _CodGruppo;
        #endregion
        #region Costruttori
        public ClsASFDParametri()
            : base()
        {

        }
        public ClsASFDParametri(object senderPerGestore)
            : base(senderPerGestore)
        {

        }
        #endregion
        #region PublicMembers

        public int? id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string PathBaseFileFirmati
        {
            get { return _PathBaseFileFirmati; }
            set { _PathBaseFileFirmati = value; }
        }
        public string PathBaseLottiFirmati
        {
            get { return _PathBaseLottiFirmati; }
            set { _PathBaseLottiFirmati = value; }
        }
        public string PathBaseLottiMasterizzati
        {
            get { return _PathBaseLottiMasterizzati; }
            set { _PathBaseLottiMasterizzati = value; }
        }
        public DateTime? UltimaModificaTipiDocumento
        {
            get { return _UltimaModificaTipiDocumento; }
            set { _UltimaModificaTipiDocumento = value; }
        }
        public bool ControlloValiditaCertificatoFirmaDigitale
        {
            get { return _ControlloValiditaCertificatoFirmaDigitale; }
            set { _ControlloValiditaCertificatoFirmaDigitale = value; }
        }
        public bool VerificaCRL
        {
            get { return _VerificaCRL; }
            set { _VerificaCRL = value; }
        }
        public bool RichiediTimestamp
        {
            get { return _RichiediTimestamp; }
            set { _RichiediTimestamp = value; }
        }
        public bool ProgrNumericiDaUno
        {
            get { return _ProgrNumericiDaUno; }
            set { _ProgrNumericiDaUno = value; }
        }
        public bool ServizioArchiviazioneSostitutiva
        {
            get { return _ServizioArchiviazioneSostitutiva; }
            set { _ServizioArchiviazioneSostitutiva = value; }
        }
        public string PathBaseFilePostel
        {
            get { return _PathBaseFilePostel; }
            set { _PathBaseFilePostel = value; }
        }
        public bool CreazioneXmlPostelInChiusuraLotti
        {
            get { return _CreazioneXmlPostelInChiusuraLotti; }
            set { _CreazioneXmlPostelInChiusuraLotti = value; }
        }
        public string CodGruppo
        {
            get { return _CodGruppo; }
            set { _CodGruppo = value; }
        }

        #endregion
        #region Metodi Statici
        /// <summary>
        /// Stamps the document-type change time on the settings row. It returns false when
        /// Update rejects the data and returns -1, or returns 0 after an error. If no row exists,
        /// GetRecordParametri returns null, the next line throws, and the method returns false
        /// without logging.
        /// </summary>
        public static bool SetTimeStampModifiche()
        {
            try
            {
                ClsASFDParametri param = ClsASFDParametri.GetRecordParametri();
                param.UltimaModificaTipiDocumento = DateTime.Now;
                return param.Update() > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static ClsASFDParametri GetRecordParametri()
        {
            string NomeMetodo = "GetRecordParametri";
            string nomeF = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Reads every settings row. Only the first element is used, so if there are
                // several rows the others are ignored.
                DB.ASFD_Parametri_Collection resultColl = DB.ASFD_Parametri.GetAllCollection();
                // An empty table yields null without any message; getCartellaBaseLottiFirmati
                // treats that null as a folder that is not set.
                if (resultColl.Count() > 0)
                {
                    DB.ASFD_Parametri param = resultColl[0];
                    return ClsASFDParametri.GetAsdfParametroByDb(param);
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                // A read failure also yields null, so callers can tell it from an empty table only
                // by the message logged here.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeF, e.ToString());
                return null;
            }
        }
        /// <summary>
        /// Maps one row to an object. Flags are compared exactly with "S", so "s", "N", null or any
        /// other text become false. Paths, id, timestamp and CodGruppo are copied unchanged, nulls
        /// included.
        /// </summary>
        private static ClsASFDParametri GetAsdfParametroByDb(ASFD_Parametri param)
        {
            ClsASFDParametri result = new ClsASFDParametri(senderStatico)
            {
                ControlloValiditaCertificatoFirmaDigitale = param.ControlloValiditaCertificatoFirmaDigitale == "S" ? true : false,
                CreazioneXmlPostelInChiusuraLotti = param.CreazioneXmlPostelInChiusuraLotti == "S" ? true : false,

                id = param.id,

                PathBaseFileFirmati = param.PathBaseFileFirmati,
                PathBaseFilePostel = param.PathBaseFilePostel,
                PathBaseLottiFirmati = param.PathBaseLottiFirmati,
                PathBaseLottiMasterizzati = param.PathBaseLottiMasterizzati,
                ProgrNumericiDaUno = param.ProgrNumericiDaUno == "S" ? true : false,
                RichiediTimestamp = param.RichiediTimestamp == "S" ? true : false,
                ServizioArchiviazioneSostitutiva = param.ServizioArchiviazioneSostitutiva == "S" ? true : false,
                UltimaModificaTipiDocumento = param.UltimaModificaTipiDocumento,
                VerificaCRL = param.VerificaCRL == "S" ? true : false,
                CodGruppo = param.CodGruppo
            };
            return result;
        }
        #endregion
        #region PublicMethods
        /// <summary>
        /// Aggiorna sul DB il record dei parametri, se i dati sono validi
        /// </summary>
        public int Update()
        {
            string NomeMetodo = "Update";
            string nomeF = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // The built row is named id here. ValorizzaRecordByDB returns null after its own
                // error; id.Update() then throws into this method's catch, which returns 0.
                DB.ASFD_Parametri id = this.ValorizzaRecordByDB();
                // Validation compares this object with the row currently stored, so the DB layer
                // is called only when every folder rule passes. The -1 for rejected data is
                // distinct from the 0 returned after an exception.
                if (this.Valida())
                    return id.Update();
                else
                    return -1;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeF, e.ToString());
                return 0;
            }

        }
        /// <summary>
        /// Crea un nuovo record sul DB con le informazioni salvate nella bf corrente ---- ID = 1
        /// </summary>
        public int Insert()
        {
            string NomeMetodo = "Insert";
            string nomeF = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Insert does not call Valida, so folder paths are written without the existence
                // and non-clearing checks that Update applies.
                DB.ASFD_Parametri param = this.ValorizzaRecordByDB();
                // The key is forced to 1 whatever this.id holds, so every insert through this
                // method uses key 1.
                param.id = 1;
                return param.Insert();
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeF, e.ToString());
                return 0;
            }
        }
        /// <summary>
        /// Turns this object into a new DB.ASFD_Parametri, with true written as "S" and false as
        /// "N". A row loaded with a null or unexpected flag is therefore written back as "N". In
        /// the initializer the right-hand CodGruppo resolves to this object's property, because
        /// only the left-hand names refer to members of the new record.
        /// </summary>
        private DB.ASFD_Parametri ValorizzaRecordByDB()
        {
            string NomeMetodo = "ValorizzaRecordByDB";
            string nomeF = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Every flag, ControlloValiditaCertificatoFirmaDigitale included, is copied from
                // the value on this object.
                DB.ASFD_Parametri record = new DB.ASFD_Parametri
                {
                    ControlloValiditaCertificatoFirmaDigitale = this.ControlloValiditaCertificatoFirmaDigitale ? "S" : "N",
                    PathBaseFileFirmati = this.PathBaseFileFirmati,
                    PathBaseFilePostel = this.PathBaseFilePostel,
                    PathBaseLottiFirmati = this.PathBaseLottiFirmati,
                    PathBaseLottiMasterizzati = this.PathBaseLottiMasterizzati,
                    id = this.id,
                    UltimaModificaTipiDocumento = this.UltimaModificaTipiDocumento,
                    CreazioneXmlPostelInChiusuraLotti = this.CreazioneXmlPostelInChiusuraLotti ? "S" : "N",
                    ProgrNumericiDaUno = this.ProgrNumericiDaUno ? "S" : "N",
                    RichiediTimestamp = this.RichiediTimestamp ? "S" : "N",
                    ServizioArchiviazioneSostitutiva = this.ServizioArchiviazioneSostitutiva ? "S" : "N",
                    VerificaCRL = this.VerificaCRL ? "S" : "N",
                    CodGruppo = CodGruppo
                };
                return record;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeF, e.ToString());
                // A null returned here reaches Update or Insert, whose next use of the record
                // throws and ends in their catch with 0.
                return null;
            }
        }

        /// <summary>
        /// Returns true only when no folder is being cleared and every non-empty folder exists. It
        /// stops at the first broken rule, which logs its own message.
        /// </summary>
        public bool Valida()
        {
            string NomeMetodo = "Valida";
            string nomeF = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            // Loaded before the try, so the checks compare against the stored row. If no row
            // exists, ap is null. A check then throws only when the local path is empty, because
            // && skips ap when the first operand is false, and the catch returns false.
            ClsASFDParametri ap = GetRecordParametri();
            try
            {
                // An empty value is refused only when the stored value is non-empty. For example,
                // stored "" with new "" passes, but a stored folder with new "" fails, so a path
                // that was never set may stay empty.
                if (String.IsNullOrEmpty(PathBaseFileFirmati) &&
                   !String.IsNullOrEmpty(ap.PathBaseFileFirmati))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeF, "Non è possibile azzerare la cartella base dei file firmati. ");
                    return false;
                }

                if (String.IsNullOrEmpty(PathBaseLottiFirmati) &&
                   !String.IsNullOrEmpty(ap.PathBaseLottiFirmati))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeF, "Non è possibile azzerare la cartella base dei lotti firmati. ");
                    return false;
                }

                if (String.IsNullOrEmpty(PathBaseLottiMasterizzati) &&
                   !String.IsNullOrEmpty(ap.PathBaseLottiMasterizzati))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeF, "Non è possibile azzerare la cartella base dei lotti masterizzati. ");
                    return false;
                }

                // Existence is checked only for non-empty paths, after all the clearing rules.
                // Paths that stay empty skip this check entirely.
                if (!String.IsNullOrEmpty(PathBaseFileFirmati))
                    if (!ClsGestoreFiles.EsistenzaCartella(PathBaseFileFirmati))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeF, "La cartella " + PathBaseFileFirmati + " non esiste ");
                        return false;
                    }

                if (!String.IsNullOrEmpty(PathBaseLottiFirmati))
                    if (!ClsGestoreFiles.EsistenzaCartella(PathBaseLottiFirmati))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeF, "La cartella " + PathBaseLottiFirmati + " non esiste ");
                        return false;
                    }

                if (!String.IsNullOrEmpty(PathBaseLottiMasterizzati))
                    if (!ClsGestoreFiles.EsistenzaCartella(PathBaseLottiMasterizzati))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeF, "La cartella " + PathBaseLottiMasterizzati + " non esiste ");
                        return false;
                    }



                return true;
            }
            catch (Exception e)
            {
                // The message carries the full e.ToString(), stack trace included, after the fixed
                // prefix.
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeF, "Si è verificata la seguente eccezione nella validazione dei dati. Err: " + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// torna la cartella base per il salvataggio dei lotti Firmati
        /// </summary>
        public static string getCartellaBaseLottiFirmati(out string errore)
        {
            // Starts empty, so a returned path always comes with an empty message. Every failure
            // returns "" and sets errore, so an empty return marks failure.
            errore = "";
            try
            {
                ClsASFDParametri param = ClsASFDParametri.GetRecordParametri();
                // A missing settings row, or a read error inside GetRecordParametri, gives the
                // same not-set message as an empty path below.
                if (param == null)
                {
                    errore = "ATTENZIONE: non è stata impostata la cartella base per i lotti firmati.";
                    return "";
                }
                if (String.IsNullOrEmpty(param.PathBaseLottiFirmati))
                {
                    errore = "ATTENZIONE: non è stata impostata la cartella base per i lotti firmati.";
                    return "";
                }
                // The folder is checked on every call, so a folder removed after Valida accepted
                // it is reported here.
                if (!ClsGestoreFiles.EsistenzaCartella(param.PathBaseLottiFirmati))
                {
                    errore = "ATTENZIONE: La cartella impostata come base per i lotti firmati non è più esistente";
                    return "";
                }
                else
                    return param.PathBaseLottiFirmati;
            }
            catch (Exception e)
            {
                // Uses only e.Message, not the full e.ToString() that the other methods log, and
                // sends nothing to GeneraErrore.
                errore = "ATTENZIONE: errore nella lettura dei dati:" + e.Message;
                return "";
            }

        }
        #endregion
    }
}
