/*
 * Holds one lot header and drives its life cycle through three states: A (open), C (closed) and F
 * (signed). ChiudiLotto runs ValidaChiusuraLotto, which checks every category and document in the
 * lot and its progressive numbers or dates against the previous and next lot. It stores the range
 * it finds on the object, and Update then saves it. PreparaFirmaLotto needs a closed lot: it
 * creates the lot folder and writes the fingerprint XML, the index XML and its stylesheet, and
 * SettaLottoFirmato is the separate call that marks the lot signed. ApriLotto reopens a closed or
 * signed lot, and all persistence goes through GetDB and ValorizzaRecordByDB with Valida and
 * IsUtenteAbilitatoLotti guarding each write.
 */
using System;
using System.Collections.Generic;
using Utility;
using DB;
using System.Data;
using System.Linq;
using GestoreFiles;
using GestoreMessaggi;

namespace GestoreFramework
{
    /// <summary>
    /// Business object for one lot header. GetDB turns each stored record into an object and
    /// ValorizzaRecordByDB turns the object back into a record for every write, so a new column
    /// needs a field, a property and a line in both mappings, or it will be lost on the next
    /// Update.
    /// </summary>
    public class ClsASLottiTestata : Cls_Base
    {
        #region Variabili
        /// <summary>
        /// Class name passed with each method name to Cls_Base.GetChiamante, so that the logged
        /// error messages say where they came from.
        /// </summary>
        private const string NomeClasse = "ClsASLottiTestata";

        /// <summary>
        /// Static, so one value is shared by every instance and by the static methods. It is the
        /// sender handed to ClsGestioneMessaggi.GeneraErrore by the static lookups, by GetDB and by
        /// SettaLottoFirmato, while the instance write methods use senderPerGestore instead.
        /// </summary>
        public static Object senderStatico;

        /// <summary>
        /// Primary key. It stays null on a new object until Insert sets it to
        /// AS_Lotti_Testata.GetMax() plus one. GetDocumentiPerLotto, ValidaChiusuraLotto and
        /// PreparaFirmaLotto read the lot rows by it.
        /// </summary>
        private int? _Codice;

        /// <summary>
        /// Company code. Init fills it from ClsFramework.CodiceDitta, and Insert fills it again if
        /// it is empty; it takes part in the open-lot check in Valida.
        /// </summary>
        private string _CodiceDitta;

        /// <summary>
        /// Descriptive lot code. Valida requires it to be non-empty, at most 100 characters long
        /// and unique. It also names the signing folder (Lotto_ followed by this code), the index
        /// file and the lot code written inside the index.
        /// </summary>
        private string _CodDescrittivo;

        /// <summary>
        /// Document type key. Valida and ValidaChiusuraLotto both require it. It selects the
        /// TestaTipoDocumento header and the CorpoTipoDocumento field definitions that closing and
        /// index generation are built on.
        /// </summary>
        private int? _TipoDocumento;

        /// <summary>
        /// Grouping class. It starts as an empty string so that the Trim call in
        /// ValidaChiusuraLotto works on a new object. It is required when the document type admits
        /// progressive checks, and every category in the lot must carry the same class.
        /// </summary>
        private string _ClasseRaggruppamento = "";

        /// <summary>
        /// State code. Init and ApriLotto set A, ChiudiLotto sets C and SettaLottoFirmato sets F.
        /// Opening requires a state other than A, closing requires A, signing preparation requires
        /// C and deletion requires A.
        /// </summary>
        private string _Stato;

        /// <summary>
        /// Creation time, set to the current moment by Init; GeneraFileIndice writes it as a short
        /// date, or an empty string when it is null.
        /// </summary>
        private DateTime? _DataCreazione;

        /// <summary>
        /// Closing time. ChiudiLotto sets it and ApriLotto clears it. GeneraFileIndice reads its
        /// Value without a null check, relying on the closed state that ValidaFirmaLotto requires.
        /// </summary>
        private DateTime? _DataChiusura;

        /// <summary>
        /// Signing time. SettaLottoFirmato sets it and ApriLotto clears it; the index file does not
        /// use it, and writes the current date instead.
        /// </summary>
        private DateTime? _DataFirma;

        /// <summary>
        /// Numeric start of the range. Init and ApriLotto set it to 0, and ValidaChiusuraLotto
        /// overwrites it with the smallest progressive in the lot. When another lot is closed, this
        /// value is read back as LottoSuccessivo.InizioProgressivo.
        /// </summary>
        private int? _InizioProgressivo;

        /// <summary>
        /// Numeric end of the range, set by ValidaChiusuraLotto to the largest progressive in the
        /// lot. The next lot to be closed in the same sequence must start at this value plus one.
        /// </summary>
        private int? _FineProgressivo;

        /// <summary>
        /// Date start of the range. Init and ApriLotto put a fixed placeholder date here.
        /// ValidaChiusuraLotto replaces it with the first start date in the lot when the type uses
        /// date progressives.
        /// </summary>
        private DateTime? _InizioProgressivoData;

        /// <summary>
        /// Date end of the range. The first start date of a later lot must be strictly after this
        /// value.
        /// </summary>
        private DateTime? _FineProgressivoData;

        /// <summary>
        /// Expected value of the type's first break field. Each document's matching field must
        /// equal it, ignoring case and outer spaces, and it can also narrow the search for
        /// neighbouring lots.
        /// </summary>
        private string _ValoreCampoRottura = "";

        /// <summary>
        /// Stored and reloaded only; no method of this class reads it.
        /// </summary>
        private string _CodSupportoArchiviazioneMassa = "";

        /// <summary>
        /// Starts as an empty string so that the Note.Length check in Valida works on a new object.
        /// Valida rejects notes longer than 1000 characters.
        /// </summary>
        private string _Note = "";

        /// <summary>
        /// Expected value of the second break field; it is checked and used in the neighbour search
        /// in the same way as ValoreCampoRottura.
        /// </summary>
        private string _ValoreCampoRottura2 = "";

        /// <summary>
        /// When true, ValidaChiusuraLotto skips the comparison with the previous and next lot, and
        /// for a first lot it also skips the rule that the sequence starts at 1. It is stored as S
        /// or N.
        /// </summary>
        private bool _SaltaControlliProgrConAltriLotti;

        /// <summary>
        /// ApriLotto resets it to an empty string when a lot is reopened.
        /// </summary>
        private string _NomeXmlPerInvioAPostel = "";

        /// <summary>
        /// Stored as S or N by ValorizzaRecordByDB and read back as true only for S; ApriLotto does
        /// not reset it.
        /// </summary>
        private bool _RespintoDaPostel;

        /// <summary>
        /// Tax year. Init sets the current year and Valida requires a value. ValidaChiusuraLotto
        /// requires the validity start and end fields of each document to match it.
        /// </summary>
        private short? _AnnoImpostaImprontaInf;

        /// <summary>
        /// Key of the company record used for fingerprints. ValidaFirmaLotto checks that record's
        /// tax code, VAT number and name, and GeneraFileIndice writes them into the index.
        /// </summary>
        private string _CodiceAnagraficaDittaImprontaInf = "";

        /// <summary>
        /// When true, ValidaChiusuraLotto skips the checks for gaps, duplicates and overlaps among
        /// the lot's own documents. It is stored as S or N.
        /// </summary>
        private bool _SaltaControlliProgrInLotto;

        private string _StatoDocEasy;

        private string _ScartiDocEasy;
        #endregion

        #region Costruttori
        /// <summary>
        /// Costruttore
        /// </summary>
        public ClsASLottiTestata()
        {
            //Viene richiamato dal costruttore senza parametri
            Init();
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="sender">Reference</param>
        public ClsASLottiTestata(Object sender) : base(sender)
        {
            // The base constructor receives the sender first, then Init applies the same defaults
            // as the parameterless constructor.
            Init();
        }
        #endregion

        #region Metodi pubblici
        /// <summary>
        ///     Funzione di inizializzazione
        /// </summary>
        public void Init()
        {
            // Defaults for a new lot: open state, the current creation time, a zero numeric range
            // and placeholder dates. GetDB builds objects with the parameterless constructor and
            // an object initializer, so these defaults run first and the stored values then
            // overwrite all of them.
            Stato = "A";
            DataCreazione = DateTime.Now;
            InizioProgressivo = 0;
            FineProgressivo = 0;
            // DateTime.Parse reads this text with the current culture. Day and month are both 01,
            // so every day-month order gives the same date.
            InizioProgressivoData = DateTime.Parse("01/01/1900");
            FineProgressivoData = DateTime.Parse("01/01/1900");
            RespintoDaPostel = false;
            SaltaControlliProgrConAltriLotti = false;
            // The tax year defaults to the current calendar year, narrowed to short to fit the
            // nullable short property.
            AnnoImpostaImprontaInf = Convert.ToInt16(DateTime.Now.Year);
            // The company comes from the framework-wide setting; Insert applies the same default
            // again if it has been emptied.
            CodiceDitta = ClsFramework.CodiceDitta;
            SaltaControlliProgrInLotto = false;
        }

        #region Proprietà
        /// <summary>
        /// The properties below are plain accessors over the fields above; the _Str ones add text
        /// conversion.
        /// </summary>
        public int? Codice
        {
            get { return _Codice; }
            set { _Codice = value; }
        }

        public string CodiceDitta
        {
            get { return _CodiceDitta; }
            set { _CodiceDitta = value; }
        }

        public string CodDescrittivo
        {
            get { return _CodDescrittivo; }
            set { _CodDescrittivo = value; }
        }

        public int? TipoDocumento
        {
            get { return _TipoDocumento; }
            set { _TipoDocumento = value; }
        }

        public string ClasseRaggruppamento
        {
            get { return _ClasseRaggruppamento; }
            set { _ClasseRaggruppamento = value; }
        }

        public string Stato
        {
            get { return _Stato; }
            set { _Stato = value; }
        }

        public DateTime? DataCreazione
        {
            get { return _DataCreazione; }
            set { _DataCreazione = value; }
        }

        /// <summary>
        /// Text view of DataCreazione. The getter formats through BranotorConvert.ToDataString, and
        /// the setter writes through BranotorConvert.ToDatetimeOrNull into the same backing field,
        /// so both properties always show one value. The other _Str properties follow this pattern
        /// for their own dates.
        /// </summary>
        public string DataCreazione_Str
        {
            get { return BranotorConvert.ToDataString(_DataCreazione); }
            set { _DataCreazione = BranotorConvert.ToDatetimeOrNull(value); }
        }

        public DateTime? DataChiusura
        {
            get { return _DataChiusura; }
            set { _DataChiusura = value; }
        }

        public string DataChiusura_Str
        {
            get { return BranotorConvert.ToDataString(_DataChiusura); }
            set { _DataChiusura = BranotorConvert.ToDatetimeOrNull(value); }
        }

        public DateTime? DataFirma
        {
            get { return _DataFirma; }
            set { _DataFirma = value; }
        }

        public string DataFirma_Str
        {
            get { return BranotorConvert.ToDataString(_DataFirma); }
            set { _DataFirma = BranotorConvert.ToDatetimeOrNull(value); }
        }

        public int? InizioProgressivo
        {
            get { return _InizioProgressivo; }
            set { _InizioProgressivo = value; }
        }

        public int? FineProgressivo
        {
            get { return _FineProgressivo; }
            set { _FineProgressivo = value; }
        }

        public DateTime? InizioProgressivoData
        {
            get { return _InizioProgressivoData; }
            set { _InizioProgressivoData = value; }
        }

        public string InizioProgressivoData_Str
        {
            get { return BranotorConvert.ToDataString(_InizioProgressivoData); }
            set { _InizioProgressivoData = BranotorConvert.ToDatetimeOrNull(value); }
        }

        public DateTime? FineProgressivoData
        {
            get { return _FineProgressivoData; }
            set { _FineProgressivoData = value; }
        }

        public string FineProgressivoData_Str
        {
            get { return BranotorConvert.ToDataString(_FineProgressivoData); }
            set { _FineProgressivoData = BranotorConvert.ToDatetimeOrNull(value); }
        }

        public string ValoreCampoRottura
        {
            get { return _ValoreCampoRottura; }
            set { _ValoreCampoRottura = value; }
        }

        public string CodSupportoArchiviazioneMassa
        {
            get { return _CodSupportoArchiviazioneMassa; }
            set { _CodSupportoArchiviazioneMassa = value; }
        }

        public string Note
        {
            get { return _Note; }
            set { _Note = value; }
        }

        public string ValoreCampoRottura2
        {
            get { return _ValoreCampoRottura2; }
            set { _ValoreCampoRottura2 = value; }
        }

        public bool SaltaControlliProgrConAltriLotti
        {
            get { return _SaltaControlliProgrConAltriLotti; }
            set { _SaltaControlliProgrConAltriLotti = value; }
        }

        public string NomeXmlPerInvioAPostel
        {
            get { return _NomeXmlPerInvioAPostel; }
            set { _NomeXmlPerInvioAPostel = value; }
        }

        public bool RespintoDaPostel
        {
            get { return _RespintoDaPostel; }
            set { _RespintoDaPostel = value; }
        }

        public short? AnnoImpostaImprontaInf
        {
            get { return _AnnoImpostaImprontaInf; }
            set { _AnnoImpostaImprontaInf = value; }
        }

        public string CodiceAnagraficaDittaImprontaInf
        {
            get { return _CodiceAnagraficaDittaImprontaInf; }
            set { _CodiceAnagraficaDittaImprontaInf = value; }
        }

        public bool SaltaControlliProgrInLotto
        {
            get { return _SaltaControlliProgrInLotto; }
            set { _SaltaControlliProgrInLotto = value; }
        }

        public string StatoDocEasy
        {
            get { return _StatoDocEasy; }
            set { _StatoDocEasy = value; }
        }

        public string ScartiDocEasy
        {
            get { return _ScartiDocEasy; }
            set { _ScartiDocEasy = value; }
        }
        #endregion


        #region Comandi apertura chiusura lotto

        /// <summary>
        /// Reopens a closed or signed lot. Once ValidaAperturaLotto passes, it resets the state,
        /// the closing and signing dates, both ranges and the XML name, then saves with Update. Any
        /// exception message is appended to errore and the method returns false.
        /// </summary>
        public bool ApriLotto(out string errore)
        {
            errore = string.Empty;

            try
            {
                // Validation text is passed straight back to the caller through errore.
                if (!ValidaAperturaLotto(out errore))
                {
                    return false;
                }

                Stato = "A";
                DataChiusura = null;
                DataFirma = null;

                // The ranges are cleared so that the next ChiudiLotto recomputes them from the
                // documents in the lot at that time.
                InizioProgressivo = 0;
                FineProgressivo = 0;

                InizioProgressivoData = DateTime.Parse("01/01/1900");
                FineProgressivoData = DateTime.Parse("01/01/1900");

                NomeXmlPerInvioAPostel = "";

                // Update runs Valida again. With Stato now A, that includes CheckLottoApertoValido
                // for this type, class and company.
                Update();

                return true;
            }
            catch (Exception ex)
            {
                errore = errore + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reopening checks, stopping at the first failure: the lot must not already be open, the
        /// user must be allowed to manage lots, and no lot may be returned for the same company,
        /// document type and grouping class.
        /// </summary>
        private bool ValidaAperturaLotto(out string errore)
        {
            errore = string.Empty;

            try
            {
                // Both C and F lots can be reopened; only a lot that is already open is rejected
                // here.
                if (Stato == "A")
                {
                    errore = "Un lotto deve essere chiuso o firmato per poter essere riaperto.";
                    return false;
                }
                
                // IsUtenteAbilitatoLotti fills errore itself, so its message is returned
                // unchanged.
                if (!IsUtenteAbilitatoLotti(out errore))
                {
                    return false;
                }

                // TipoDocumento.Value throws when the type is null, and the catch turns that into
                // the error text. Any lot the lookup returns blocks reopening, and the message
                // treats it as a lot of the same kind that is already open.
                ClsASLottiTestata lotto = GetByTipoDocumentoClasseRagg(TipoDocumento.Value, ClasseRaggruppamento);
                if (lotto != null)
                {
                    errore = "Esiste già un lotto aperto con la stessa tipologia documento  e stessa classe di raggruppamento. Non è possibile riaprire il lotto";
                    return false;
                }

                if (Stato == "F")
                {
                    //Ad oggi nessun controllo da fare
                }

                return true;
            }
            catch (Exception ex)
            {
                errore = errore + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Prepares the files for signing without changing Stato. It loads the lot rows, lets
        /// ValidaFirmaLotto check and create the folder, then writes FileImpronte.xml with the
        /// copied files, the index XML and a copy of the stylesheet. On success the two path
        /// outputs tell the caller where the files are; SettaLottoFirmato is the separate call that
        /// records the signature.
        /// </summary>
        public bool PreparaFirmaLotto(out string pathFileImpronte, out string pathLottoFirmato, out string errore)
        {
            pathLottoFirmato = string.Empty;
            pathFileImpronte = string.Empty;
            errore = string.Empty;

            try
            {
                string cartellaVersioneFirmataFile;

                // Each ClsASLottiCorpo row pairs a category code with a record id. The same
                // collection is passed to validation, fingerprinting and index generation.
                ClsASLottiCorpo_Collection collCategorieDocumenti = ClsASLottiCorpo.GetByLotto(Codice.Value);

                // ValidaFirmaLotto also creates the lot folder and its VersFirmataFiles subfolder,
                // so steps that fail after this point leave that folder on disk unless it is
                // removed.
                if (!ValidaFirmaLotto(collCategorieDocumenti, out pathLottoFirmato, out cartellaVersioneFirmataFile, out errore))
                {
                    return false;
                }

                // GeneraXmlFileImpronteCopiaFile assigns pathFileImpronte before doing any work,
                // so the value is non-empty on every return and a failure here removes the whole
                // lot folder. The removal lets a later attempt pass the folder-exists check in
                // ValidaFirmaLotto.
                if (!GeneraXmlFileImpronteCopiaFile(collCategorieDocumenti, pathLottoFirmato, cartellaVersioneFirmataFile, out pathFileImpronte, out errore))
                {
                    //ATTENZIONE modifica 30/04/2009. Se final il file xml non viene generato correttamente
                    //cancello la cartella precedentemente creata così da pemrettere il ri-inoltro della firma.
                    //Se invece viene creato cor retramente la cartella pathFileImpronte sarà valorizzata
                    if (!string.IsNullOrEmpty(pathFileImpronte))
                    {
                        GestoreFiles.ClsGestoreFiles.DeletePath(pathLottoFirmato);
                    }

                    return false;
                }

                // Same cleanup as above; without it, the folder left behind would make
                // ValidaFirmaLotto refuse every later attempt.
                if (!GeneraFileIndice(collCategorieDocumenti, pathLottoFirmato, _CodDescrittivo.ToString(), out errore))
                {
                    //Se final il file xml non viene generato correttamente cancello la cartella
                    //precedentemente creata così da pemrettere il ri-inoltro della firma.
                    if (!string.IsNullOrEmpty(pathFileImpronte))
                    {
                        GestoreFiles.ClsGestoreFiles.DeletePath(pathLottoFirmato);
                    }

                    return false;
                }

                // The stylesheet is copied next to the index file because GeneraFileIndice writes
                // an xml-stylesheet instruction that refers to it by a relative name.
                string pathFileXslt = ClsFramework.PATH_APPLICAZIONE + @"XML\FileIndice2.xslt";
                ClsGestoreFiles.CopiaFile(pathFileXslt, pathLottoFirmato + @"\FileIndice2.xslt");

                return true;
            }
            catch (Exception ex)
            {
                errore = errore + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Setta il lotto dello stato firmato.
        /// </summary>
        /// <returns></returns>
        public bool SettaLottoFirmato()
        {
            string nomeFunzione = "SettaLottoFirmato";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            // Marks the lot signed and stamps DataFirma with the current time, without checking
            // the current state. The write still goes through Valida inside Update, and exceptions
            // are logged through the message manager rather than returned as text.
            try
            {
                Stato = "F";
                DataFirma = DateTime.Now;
                Update();

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        /// <summary>
        /// Builds the TipoDoc index object and serializes it to CodiceLotto_FileIndice.xml in the
        /// lot folder. For each category it adds a header entry whose attributes carry the field
        /// labels, then one entry per document with the file name and the values of the same
        /// fields, in progressive order when a mapping exists.
        /// </summary>
        private bool GeneraFileIndice(ClsASLottiCorpo_Collection collCategorieDocumenti, string pathLottoFirmato, string CodiceLotto, out string errore)
        {
            errore = string.Empty;

            try
            {
                TipoDoc tipodoc = new TipoDoc();
                // The lot code inside the XML comes from CodDescrittivo; the CodiceLotto argument
                // is used only to build the file name.
                tipodoc.CodiceLotto = CodDescrittivo;

                if (DataCreazione.HasValue)
                    tipodoc.DataCreazioneLotto = DataCreazione.Value.ToShortDateString();
                else
                    tipodoc.DataCreazioneLotto = "";

                // A closed lot carries a closing date, because ChiudiLotto sets it in the same
                // Update that sets state C.
                tipodoc.DataChiusuraLotto = DataChiusura.Value.ToShortDateString();
                // The signing date written is the current date; DataFirma is not read here.
                tipodoc.DataFirmaLotto = DateTime.Now.ToShortDateString();
                tipodoc.NoteLotto = Note;

                // A single space is kept when neither value exists. Init and ApriLotto set
                // InizioProgressivo to 0, so the number is used whenever it is not null, and the
                // date only when the number is null.
                tipodoc.DaProgressivoLotto = " ";
                if (InizioProgressivo.HasValue)
                    tipodoc.DaProgressivoLotto = InizioProgressivo.Value.ToString();
                else if (InizioProgressivoData.HasValue)
                    tipodoc.DaProgressivoLotto = InizioProgressivoData.Value.ToShortDateString();

                // The end of the range follows the same rule as the start.
                tipodoc.AProgressivoLotto = " ";
                if (FineProgressivo.HasValue)
                    tipodoc.AProgressivoLotto = FineProgressivo.Value.ToString();
                else if (FineProgressivoData.HasValue)
                    tipodoc.AProgressivoLotto = FineProgressivoData.Value.ToShortDateString();

                // The type header supplies the description shown in the index and the code used to
                // read the type's field definitions.
                TestaTipoDocumento testatipodoc = TestaTipoDocumento.GetByPk(TipoDocumento);
                tipodoc.Descrizione = testatipodoc.Descrizione;

                CorpoTipoDocumento_Collection collCorpoTipoDocumento = new CorpoTipoDocumento_Collection();
                collCorpoTipoDocumento = CorpoTipoDocumento.GetByCodTipoDocumento(testatipodoc.Codice);

                // CampoProgressivo stays -1 unless the type has a field flagged as a numeric
                // progressive; only the first such field counts. Documents are re-sorted below
                // only when this value is greater than 0.
                int CampoProgressivo = -1;
                if (collCorpoTipoDocumento != null)
                {
                    List<CorpoTipoDocumento> campoprog = collCorpoTipoDocumento.FindAll(x => x.ProgressivoNumerico);
                    if (campoprog != null)
                        if (campoprog.Count > 0)
                            if (campoprog[0].CodCampo.HasValue)
                                CampoProgressivo = campoprog[0].CodCampo.Value;
                }

                // Company data is filled twice: first from the electronic-invoice parameters, then
                // from the fingerprint company record. Both lookups use
                // CodiceAnagraficaDittaImprontaInf, so when the company record exists its values
                // win.
                ClsFE_Parametri FE_Parametri = ClsFE_Parametri.GetByPk(this.CodiceAnagraficaDittaImprontaInf);
                if (FE_Parametri != null)
                {
                    tipodoc.PartitaIva = FE_Parametri.Cedente_IdCodice;
                    tipodoc.CodiceFiscale = FE_Parametri.Cedente_CodiceFiscale;
                    tipodoc.RagioneSociale = FE_Parametri.Cedente_Denominazione;
                }

                ClsASImprontaInfAnagrafiDitte DittaImpronta =
                    ClsASImprontaInfAnagrafiDitte.GetByPk(this.CodiceAnagraficaDittaImprontaInf);
                if (DittaImpronta != null)
                {
                    tipodoc.CodiceFiscale = DittaImpronta.TitContab_CodFiscale.Trim();
                    tipodoc.PartitaIva = DittaImpronta.TitContab_PartitaIva.Trim();
                    // Subject type F uses the surname as the name, and any other type uses the
                    // company name. ValidaFirmaLotto has already required the chosen field to be
                    // filled.
                    if (DittaImpronta.TitContab_TipoSoggetto.ToUpper() == "F")
                        tipodoc.RagioneSociale = DittaImpronta.TitContab_Cognome.Trim();
                    else
                        tipodoc.RagioneSociale = DittaImpronta.TitContab_Denominazione.Trim();
                }

                List<TipoDocDocumento> collTipoDocDoc = new List<TipoDocDocumento>();

                // Distinct category codes, in the order their rows first appear, so categories
                // appear in the index in lot row order.
                List<int> CategorieUsate = (from x in collCategorieDocumenti.AsEnumerable<ClsASLottiCorpo>() select Convert.ToInt32(x.CodCategoria.Value)).Distinct().ToList();

                for (int i = 0; i < CategorieUsate.Count; i++)
                {
                    // The documents of the current category, used below to collect their record
                    // ids.
                    List<ClsASLottiCorpo> listaDocumenti = collCategorieDocumenti.FindAll(x => x.CodCategoria.Value == CategorieUsate[i]);

                    // ATTENZIONE.
                    // Siccome collCorpoTipoDocumento può determinare la seq file nel campo categoria
                    // è possibile che per due categorie eterogenee (ad esempio fatture emesse / fatture ricevute colleghiamo
                    // CampoCategoria lo stesso campo in fatture emesse e fatture ricevute (ad esempio i campi 11 e 12. - vedi ticket 17235 e relativa nota del 4/4/2013)
                    // per tali categorie è necessario (in base alla tipologia documento) andare a reperire tali campi categorie correttamente.
                    // Se non si fa tale ricerca si sovrascrivono le informazioni in collCorpoTipoDocumento
                    // e viene stampata la seq file in errore. (vedi ticket già citato). - x la fix seguire i giri annidati di if.

                    Dictionary<int, string> ElencoCampiAssoc = CorpoTipoDocumento.getElencoCampiAssociatiByCategoriaByDocumento(CategorieUsate[i], testatipodoc.Codice);

                    // ElencoCampiAssoc maps category field numbers to labels for this category and
                    // document type. The header loop and the per-document loop enumerate the same
                    // dictionary, so attribute positions line up.
                    List<TipoDocDocumentoAttributo> listaAttributi = new List<TipoDocDocumentoAttributo>();
                    foreach (KeyValuePair<int, string> item in ElencoCampiAssoc)
                    {
                        TipoDocDocumentoAttributo attributo = new TipoDocDocumentoAttributo();
                        attributo.Nome = item.Value;
                        // In the header entry both name and value hold the label, so the entry
                        // acts as a row of column headings.
                        attributo.Valore = item.Value;
                        listaAttributi.Add(attributo);
                    }

                    // The extra Nome file heading matches the NomeFile carried by each document
                    // entry below.
                    TipoDocDocumentoAttributo attributo2 = new TipoDocDocumentoAttributo();
                    attributo2.Nome = "Nome file";
                    attributo2.Valore = "Nome file";
                    listaAttributi.Add(attributo2);

                    TipoDocDocumento tipodoctestadoc = new TipoDocDocumento();
                    tipodoctestadoc.Attributo = listaAttributi.ToArray();

                    collTipoDocDoc.Add(tipodoctestadoc);

                    // Record ids of this category's documents, in lot row order unless they are
                    // re-sorted below.
                    List<int> set = (from x in listaDocumenti select x.CodCampo.Value).ToList();
                    // Sorting needs the category field linked to the type's progressive field. If
                    // that mapping is missing, the lot row order is kept.
                    if (CampoProgressivo > 0)
                    {
                        ClsASCampiCategorie_Collection collASCampiCategorie1 = ClsASCampiCategorie.GetByCodiceCategoriaCodCampoTipoDocumento(CategorieUsate[i], CampoProgressivo);
                        if (collASCampiCategorie1 != null)
                            if (collASCampiCategorie1.Count > 0)
                                if (collASCampiCategorie1[0].CodCampoCategoria.HasValue)
                                {
                                    int codCampo = collASCampiCategorie1[0].CodCampoCategoria.Value;
                                    // The list returned by ClsDocumento.GetListSort replaces set
                                    // and fixes the order of the document entries.
                                    set = ClsDocumento.GetListSort(set, CategorieUsate[i], codCampo);
                                }
                    }

                    foreach (int RecordCat in set)
                    {
                        TipoDocDocumento tipodocdoc = new TipoDocDocumento();
                        // Each document is loaded again by category and record id to read its file
                        // name and body values.
                        ClsDocumento DocCategoria = ClsDocumento.GetDocumentoById(CategorieUsate[i], RecordCat);
                        tipodocdoc.NomeFile = DocCategoria.getNomeFile();

                        List<TipoDocDocumentoAttributo> collTipoDocDocAtt = new List<TipoDocDocumentoAttributo>();
                        foreach (KeyValuePair<int, string> itemCampo in ElencoCampiAssoc)
                        {
                            TipoDocDocumentoAttributo tipodocdocatt = new TipoDocDocumentoAttributo();
                            tipodocdocatt.Nome = itemCampo.Value;
                            // Values are matched by category field number. A field with no stored
                            // value keeps Valore null and gets no value in the XML.
                            ValoriCorpoDocumento corpoDoc = DocCategoria.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == itemCampo.Key);
                            if (corpoDoc != null)
                            {
                                tipodocdocatt.Valore = corpoDoc.Valore;
                            }

                            collTipoDocDocAtt.Add(tipodocdocatt);
                        }

                        tipodocdoc.Attributo = collTipoDocDocAtt.ToArray();

                        collTipoDocDoc.Add(tipodocdoc);
                    }
                }

                tipodoc.Documento = collTipoDocDoc.ToArray();

                // XmlSerializer writes into an XmlTextWriter so that two processing instructions
                // come first: the XML declaration, and the stylesheet link to fileindice2.xslt
                // that PreparaFirmaLotto copies into the same folder.
                System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(typeof(TipoDoc));

                // The using blocks close both writers even when serialization throws, before the
                // catch builds the message.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(pathLottoFirmato + "\\" + CodiceLotto + "_FileIndice.xml"))
                {
                    using (System.Xml.XmlTextWriter xmlwrit = new System.Xml.XmlTextWriter(file))
                    {
                        xmlwrit.WriteProcessingInstruction("xml", @"version=""1.0"" encoding=""utf-8""");
                        xmlwrit.WriteProcessingInstruction("xml-stylesheet", @"type=""text/xsl"" href=""fileindice2.xslt""");
                        writer.Serialize(xmlwrit, tipodoc);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                errore = errore + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Copies each document into the lot folder for signing and records its fingerprint,
        /// grouped by category, in FileImpronte.xml. pathFileImpronte is set before the try, so the
        /// caller gets the path even when this method fails. The first copy or fingerprint error
        /// stops the whole run.
        /// </summary>
        private bool GeneraXmlFileImpronteCopiaFile(ClsASLottiCorpo_Collection collCategorieDocumenti, string pathLottoFirmato, string cartellaVersioneFirmataFile, out string pathFileImpronte, out string errore)
        {
            errore = string.Empty;
            pathFileImpronte = pathLottoFirmato + "\\FileImpronte.xml";

            try
            {
                // One Lista_DocumentiCategoria per distinct category code, in the order the codes
                // first appear, named through ClsCategoria.TrovaNomeCategoria.
                List<int> categorie = (from x in collCategorieDocumenti.AsEnumerable<ClsASLottiCorpo>() select Convert.ToInt32(x.CodCategoria.Value)).Distinct().ToList();

                Lista_Documenti Documenti = new Lista_Documenti();

                List<Lista_DocumentiCategoria> lettura = new List<Lista_DocumentiCategoria>();

                for (int i = 0; i < categorie.Count; i++)
                {
                    List<ClsASLottiCorpo> listaDocumenti;
                    listaDocumenti = collCategorieDocumenti.FindAll(x => x.CodCategoria.Value == categorie[i]);
                    Lista_DocumentiCategoria DocumentiCategoria = new Lista_DocumentiCategoria();
                    DocumentiCategoria.NomeCategoria = ClsCategoria.TrovaNomeCategoria(categorie[i]);

                    List<Lista_DocumentiCategoriaDocumento> listaDocumentiCategoria = new List<Lista_DocumentiCategoriaDocumento>();

                    foreach (ClsASLottiCorpo item in listaDocumenti)
                    {
                        // Each lot row is loaded as a document by category code and record id.
                        ClsDocumento Doc = ClsDocumento.GetDocumentoById(item.CodCategoria.Value, item.CodCampo.Value);

                        string NomeFileVersFirmata = "";
                        // CopiaFilePerFirma places the file under the lot folder and returns a
                        // text in NomeFileVersFirmata, which goes into the name of the rendered
                        // file below. A false result ends the method with the copy error in
                        // errore.
                        if (!Doc.CopiaFilePerFirma(pathLottoFirmato, Doc.getNomeFile(), out NomeFileVersFirmata, out errore))
                            return false;

                        // For documents flagged IsFE, the stored file is downloaded, rendered into
                        // the lot folder through Cls_FE_GestioneNotifiche.StampaHtml under the
                        // combined name, and the downloaded copy is deleted. Example: file inv.xml
                        // with NomeFileVersFirmata _x gives inv_x.xml as the name passed to
                        // StampaHtml.
                        if (Doc.IsFE)
                        {
                            //va reperito il pdf relativo alla fattura elettronica
                            Doc.DowloadFile();
                            string PathAppoggio = Doc.PathCompletoFileDowload;
                            string NomeFileAppoggio = Doc.getNomeFile();
                            string NomeBaseFile = System.IO.Path.GetFileNameWithoutExtension(NomeFileAppoggio);
                            NomeFileAppoggio = NomeBaseFile + NomeFileVersFirmata + System.IO.Path.GetExtension(NomeFileAppoggio);

                            string NomeFilePDF_appoggio = "";
                            string CartellaDiRiferimento = pathLottoFirmato;
                            Cls_FE_GestioneNotifiche.StampaHtml(PathAppoggio, NomeFileAppoggio, ref CartellaDiRiferimento, ref NomeFilePDF_appoggio);

                            GestoreFiles.ClsGestoreFiles.CancellaFile(Doc.PathCompletoFileDowload);
                        }       

                        // TrovaImprontaFile reports failure through errore rather than through its
                        // return value, so the check is on the text.
                        object impronta = Doc.TrovaImprontaFile(out errore);
                        if (errore != string.Empty) return false;

                        // The fingerprint bytes become uppercase hex pairs separated by spaces:
                        // bytes 0x0A and 0xFF give 0A-FF from BitConverter, then 0A FF after the
                        // replace.
                        string imp_str = BitConverter.ToString((byte[])impronta).Replace("-", " ");

                        Lista_DocumentiCategoriaDocumento DocumentoCategoriaDocumento = new Lista_DocumentiCategoriaDocumento();
                        DocumentoCategoriaDocumento.Impronta_SHA1 = imp_str;
                        DocumentoCategoriaDocumento.NomeFile = Doc.getNomeFile();
                        listaDocumentiCategoria.Add(DocumentoCategoriaDocumento);
                    }

                    DocumentiCategoria.Documento = listaDocumentiCategoria.ToArray();
                    lettura.Add(DocumentiCategoria);
                }

                Documenti.Categoria = lettura.ToArray();

                // The serializer writes straight to the fingerprint file, and the writer is closed
                // explicitly after Serialize returns.
                System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(typeof(Lista_Documenti));
                System.IO.StreamWriter file = new System.IO.StreamWriter(pathFileImpronte);
                writer.Serialize(file, Documenti);
                file.Close();

                return true;
            }
            catch (Exception ex)
            {
                errore = errore + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Checks that signing may start and, as a side effect, creates the lot folder and its
        /// VersFirmataFiles subfolder, returning both paths. The checks run in order: signing
        /// permission, closed state, lot permission, configured folders, folder absence, folder
        /// creation, a file for each document, and the fields of the fingerprint company record.
        /// </summary>
        private bool ValidaFirmaLotto(ClsASLottiCorpo_Collection collCategorieDocumenti, out string pathLottoFirmato, out string cartellaVersioneFirmataFile, out string errore)
        {
            errore = string.Empty;
            pathLottoFirmato = string.Empty;
            cartellaVersioneFirmataFile = string.Empty;

            try
            {
                if (!ClsUtenti.IsUtenteAbilitatoFirmaLotti(out errore))
                {
                    // The permission message is appended after any text that
                    // IsUtenteAbilitatoFirmaLotti put in errore.
                    errore = errore + "Utente non abilitato alla firma.";
                    return false;
                }

                if (Stato != "C")
                {
                    errore = "Il lotto non risulta essere chiuso.";
                    return false;
                }

                if (!IsUtenteAbilitatoLotti(out errore))
                {
                    return false;
                }

                // Both parameter lookups signal failure with a non-empty errore. Only the base
                // folder for signed lots is used to build the paths.
                string CartellaBaseLottiFirmati = ClsASFDParametri.getCartellaBaseLottiFirmati(out errore);
                if (errore != string.Empty) return false;

                string PathBaseFileIndicizzati = ClsParametri.getPathBaseFileIndicizzati(out errore);
                if (errore != string.Empty) return false;

                // Example: with base folder B and CodDescrittivo L7, the lot folder is B\Lotto_L7
                // and the signed copies go to B\Lotto_L7\VersFirmataFiles.
                string NomeCartellaLotto = "Lotto_" + CodDescrittivo;
                pathLottoFirmato = CartellaBaseLottiFirmati + "\\" + NomeCartellaLotto;
                cartellaVersioneFirmataFile = pathLottoFirmato + "\\VersFirmataFiles";

                // An existing folder stops the run before anything is created. This is why
                // PreparaFirmaLotto deletes the folder after its own failures.
                if (ClsGestoreFiles.EsistenzaCartella(pathLottoFirmato))
                {
                    errore = "ATTENZIONE: la cartella " + pathLottoFirmato + " risulta essere già esistente. E' necessario spostare o rinominare o cancellare tale cartella per poter completare la firma del lotto";
                    return false;
                }

                if (!ClsGestoreFiles.CreaCartellaSeInesistente(CartellaBaseLottiFirmati, NomeCartellaLotto))
                {
                    errore = "ATTENZIONE: Errore nella creazione della cartella " + pathLottoFirmato;
                    return false;
                }

                if (!ClsGestoreFiles.CreaCartellaSeInesistente(pathLottoFirmato, "VersFirmataFiles"))
                {
                    errore = "ATTENZIONE: Errore nella creazione della cartella per versione firmata " + pathLottoFirmato;
                    return false;
                }

                // Each document's file must exist before anything is written; the first missing
                // one ends validation and names its record id.
                foreach (ClsASLottiCorpo item in collCategorieDocumenti)
                {
                    ClsDocumento Doc = ClsDocumento.GetDocumentoById(item.CodCategoria.Value, item.CodCampo.Value);
                    if (!ClsGestoreFiles.EsistenzaFile(Doc.PathCompletoFile))
                    {
                        errore = "Record " + Doc.IdDocumento + " ha associato un file inesistente";
                        return false;
                    }
                }

                // controlli della ditta Impronta Informatica
                // inserito il 2/10/2015 per la procedura doc.easy fatturapa.
                ClsASImprontaInfAnagrafiDitte ditta = ClsASImprontaInfAnagrafiDitte.GetByPk(this.CodiceAnagraficaDittaImprontaInf);
                // The fingerprint company record is required. Its tax code and VAT number, and its
                // surname or company name depending on subject type, must be non-blank after
                // trimming; GeneraFileIndice writes these same fields.
                if (ditta == null)
                {
                    errore = "Attenzione la ditta impronta informatica essere valorizzata.";
                    return false;
                }

                if (string.IsNullOrEmpty(ditta.TitContab_CodFiscale.Trim()))
                {
                    errore = "Attenzione la ditta impronta informatica deve avere il campo Codice fiscale correttamente valorizzata.";
                    return false;
                }

                if (string.IsNullOrEmpty(ditta.TitContab_PartitaIva.Trim()))
                {
                    errore = "Attenzione la ditta impronta informatica deve avere il campo   -  Partita iva    correttamente valorizzato";
                    return false;
                }

                // Subject type F needs the surname; any other type needs the company name.
                if (ditta.TitContab_TipoSoggetto.ToUpper() == "F")
                {
                    if (string.IsNullOrEmpty(ditta.TitContab_Cognome.Trim()))
                    {
                        errore = "Attenzione la ditta impronta informatica deve avere il campo  'Cognome' correttamente valorizzato per la tipologia persona fisica.";
                        return false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(ditta.TitContab_Denominazione.Trim()))
                    {
                        errore = "Attenzione la ditta impronta informatica deve avere il campo  'Denominazione' correttamente valorizzato per la tipologia persona giuridica.";
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                errore = errore + ex.Message;
                return false;
            }
        }
        #endregion

        #region Comandi chiusura lotto

        /// <summary>
        /// Closes an open lot. ValidaChiusuraLotto checks it and may overwrite InizioProgressivo
        /// and FineProgressivo or the date range. State C, the closing time and those ranges are
        /// then saved together by a single Update.
        /// </summary>
        public bool ChiudiLotto(out string errore)
        {
            errore = string.Empty;

            try
            {
                if (!ValidaChiusuraLotto(out errore))
                {
                    return false;
                }

                Stato = "C";
                DataChiusura = DateTime.Now;
                Update();

                return true;
            }
            catch (Exception ex)
            {
                errore = errore + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Validates closing in stages: state, permission and type; the type's field flags; each
        /// category's settings and each document's mandatory, tax-year and break fields; and, if
        /// the type admits progressive checks, the numeric or date sequence inside the lot and
        /// against its neighbours. The first failing stage returns false with text in errore. On
        /// success the computed range is left in the object's fields for ChiudiLotto to save.
        /// </summary>
        private bool ValidaChiusuraLotto(out string errore)
        {
            errore = string.Empty;

            try
            {

                if (Stato != "A")
                {
                    errore = "Un lotto deve essere aperto per poter essere chiuso.";
                    return false;
                }

                if (!IsUtenteAbilitatoLotti(out errore))
                {
                    return false;
                }

                // Without a type none of the later lookups can run, so it is checked before any
                // type data is read.
                if (!TipoDocumento.HasValue)
                {
                    errore = "Selezionare un tipo documento per il lotto.";
                    return false;
                }

                TestaTipoDocumento testatipodoc = TestaTipoDocumento.GetByPk(TipoDocumento.Value);

                // A type that admits progressive checks needs a grouping class, because
                // neighbouring lots are searched by type and class.
                if (testatipodoc.AmmetteControlloProgressivi)
                {
                    if (ClasseRaggruppamento.Trim() == string.Empty)
                    {
                        errore = "La tipologia documento scelta per il lotto in esame ammette controllo progressivi; tuttavia non è stata scelta una classe di raggruppamento per tale lotto.";
                        return false;
                    }
                }

                // The type must have both a validity end field and a validity start field; the two
                // checks share one message.
                CorpoTipoDocumento_Collection CorpoTipoDoc = CorpoTipoDocumento.GetByCodTipoDocumento(TipoDocumento.Value);

                List<CorpoTipoDocumento> CampiDataValidita = CorpoTipoDoc.FindAll(x => x.DataFineValiditaDocumenti);
                if (CampiDataValidita.Count == 0)
                {
                    errore = " La tipologia documento scelta per il lotto in esame non ha associati campi di inizio/fine validità documenti";
                    return false;
                }

                CampiDataValidita = CorpoTipoDoc.FindAll(x => x.DataInizioValiditaDocumenti);
                if (CampiDataValidita.Count == 0)
                {
                    errore = " La tipologia documento scelta per il lotto in esame non ha associati campi di inizio/fine validità documenti";
                    return false;
                }

                bool ProgrDataSettati = false;
                bool ProgrNumericoSettato = false;

                // Exactly one kind of progressive must be set up, numeric or date; a type with
                // neither or with both is rejected. When the type admits no progressive checks,
                // both flags stay false and the sequence checks below are skipped.
                if (testatipodoc.AmmetteControlloProgressivi)
                {
                    ProgrDataSettati = (CorpoTipoDoc.FindAll(x => x.ProgressivoDataDa || x.ProgressivoDataA).Count != 0);
                    ProgrNumericoSettato = (CorpoTipoDoc.FindAll(x => x.ProgressivoNumerico).Count != 0);

                    if (!ProgrDataSettati && !ProgrNumericoSettato)
                    {
                        errore = "La tipologia documento scelta per il lotto in esame ammette controllo progressivi; tuttavia tale tipologia documenti non ha settato nessun campo controllo progressivi";
                        return false;
                    }
                    if (ProgrDataSettati && ProgrNumericoSettato)
                    {
                        errore = "La tipologia documento scelta per il lotto in esame ammette controllo progressivi; tuttavia tale tipologia documenti ha settato dei campi di controllo progressivi sia di tipo data che di tipo numerico";
                        return false;
                    }
                }

                int? CampoRottura1 = null;
                int? CampoRottura2 = null;

                // Up to two break fields are taken, in the order FindAll returns them; any further
                // ones are ignored.
                List<CorpoTipoDocumento> CampiRottura = CorpoTipoDoc.FindAll(x => x.CampoRottura);
                if (CampiRottura.Count > 0) CampoRottura1 = CampiRottura[0].CodCampo;
                if (CampiRottura.Count > 1) CampoRottura2 = CampiRottura[1].CodCampo;

                ClsASLottiCorpo_Collection collCategorieDocumenti = ClsASLottiCorpo.GetByLotto(this.Codice.Value);
                // An empty lot cannot be closed, which also guarantees that the category loop
                // below has at least one category.
                if (collCategorieDocumenti.Count == 0)
                {
                    errore = "Il lotto è vuoto; pertanto non è possibile chiuderlo.";
                    return false;
                }

                List<int> categorie = (from x in collCategorieDocumenti.AsEnumerable<ClsASLottiCorpo>() select Convert.ToInt32(x.CodCategoria.Value)).Distinct().ToList();

                // Errors for one category build up in ErroreCategoria so that the message lists
                // all of its problems. The method stops after the first category that has any.
                for (int i = 0; i < categorie.Count; i++)
                {
                    List<ClsASLottiCorpo> listaDocumenti;
                    listaDocumenti = collCategorieDocumenti.FindAll(x => x.CodCategoria.Value == categorie[i]);
                    string ErroreCategoria = string.Empty;

                    ClsCategorieAs testacategoria = ClsCategorieAs.GetByCodCategoria(categorie[i]);

                    // The category must share the lot's document type and grouping class. Its own
                    // validation runs only when both match.
                    if (TipoDocumento.Value != testacategoria.CodTipoDocumento.Value)
                    {
                        ErroreCategoria = ErroreCategoria + Environment.NewLine + "La categoria possiede una tipologia documento differente da quella del lotto in esame";
                    }

                    if (this.ClasseRaggruppamento != testacategoria.CodClasseRaggruppamento)
                    {
                        ErroreCategoria = ErroreCategoria + Environment.NewLine + " La categoria possiede una classe di raggruppamento differente da quella del lotto in esame";
                    }

                    // The category's field definitions, used by its validation, the
                    // progressive-field checks and the document loop below.
                    ClsAsCategorieDocumentiCorpo_Collection corpicategoria = ClsAsCategorieDocumentiCorpo.GetByCodiceCategoria(categorie[i]);

                    if (ErroreCategoria == string.Empty)
                    {
                        ClsAsCategorieDocumentiCorpo classe = new ClsAsCategorieDocumentiCorpo();
                        string strerrore = "";
                        // Valida on a new ClsAsCategorieDocumentiCorpo checks the category header
                        // against its fields; its text is appended when it fails.
                        if (!classe.Valida(testacategoria, corpicategoria, out strerrore, false))
                        {
                            ErroreCategoria = ErroreCategoria + strerrore;
                        }
                    }

                    ClsASCampiCategorie campicampoCategoriaRottura1 = null;

                    // Each break field of the type is translated into this category's field. A
                    // missing translation is a category error.
                    if (CampoRottura1.HasValue)
                    {
                        ClsASCampiCategorie_Collection collASCampiCategorie1 = ClsASCampiCategorie.GetByCodiceCategoriaCodCampoTipoDocumento(categorie[i], CampoRottura1.Value);
                        if (collASCampiCategorie1 != null)
                            if (collASCampiCategorie1.Count > 0)
                                campicampoCategoriaRottura1 = collASCampiCategorie1[0];

                        if (campicampoCategoriaRottura1 == null)
                            ErroreCategoria = ErroreCategoria + Environment.NewLine + "Non si è riusciti a determinare il codice del campo categoria collegato al primo campo di rottura della tipologia documento";
                    }

                    ClsASCampiCategorie campicampoCategoriaRottura2 = null;

                    if (CampoRottura2.HasValue)
                    {
                        ClsASCampiCategorie_Collection collASCampiCategorie2 = ClsASCampiCategorie.GetByCodiceCategoriaCodCampoTipoDocumento(categorie[i], CampoRottura2.Value);
                        if (collASCampiCategorie2 != null)
                            if (collASCampiCategorie2.Count > 0)
                                campicampoCategoriaRottura2 = collASCampiCategorie2[0];

                        if (campicampoCategoriaRottura2 == null)
                            ErroreCategoria = ErroreCategoria + Environment.NewLine + "Non si è riusciti a determinare il codice del campo categoria collegato al secondo campo di rottura della tipologia documento";
                    }

                    // With numeric progressives the category needs a field flagged
                    // ProgressivoNumerico. With date progressives it needs at least two fields
                    // flagged as start or end date. A null corpicategoria skips both checks.
                    if (ProgrNumericoSettato)
                    {
                        if (corpicategoria != null)
                        {
                            List<ClsAsCategorieDocumentiCorpo> CampiUtilizzati = corpicategoria.FindAll(x => x.ProgressivoNumerico);
                            if (CampiUtilizzati.Count == 0)
                            {
                                ErroreCategoria = ErroreCategoria + Environment.NewLine + "La tipologia documento ammette controllo progressivi numerici ma la categoria non ha nessun campo associato al campo controllo progressivi.";
                            }
                        }
                    }
                    if (ProgrDataSettati)
                    {
                        if (corpicategoria != null)
                        {
                            List<ClsAsCategorieDocumentiCorpo> CampiUtilizzati = corpicategoria.FindAll(x => x.ProgressivoDataA || x.ProgressivoDataDa);
                            if (CampiUtilizzati.Count < 2)
                            {
                                ErroreCategoria = ErroreCategoria + Environment.NewLine + " La tipologia documento ammette controllo progressivi data ma la categoria non ha nessun campo associato al campo controllo da data o al campo a data.";
                            }
                        }
                    }

                    // Documents are examined only when the category itself passed; a document that
                    // cannot be loaded is skipped.
                    if (ErroreCategoria == string.Empty)
                    {
                        foreach (ClsASLottiCorpo item in listaDocumenti)
                        {
                            ClsDocumento Doc = ClsDocumento.GetDocumentoById(item.CodCategoria.Value, item.CodCampo.Value);
                            
                            if (Doc != null)
                            {
                                foreach (ClsAsCategorieDocumentiCorpo campo in corpicategoria)
                                {
                                    bool valorizzato = false;

                                    #region Controlli campi obbligatori

                                    // Only category fields linked to a document-type field are
                                    // checked as mandatory.
                                    if (campo.CodCampoTipoDocumento.HasValue)
                                    {
                                        ValoriCorpoDocumento corpodocAss = Doc.ValoriCorpo.Find(x => x.CorpoCat.NumCampo.Value == campo.CodCampoCategoria.Value);
                                        // chekValorizzato decides by field type whether the stored
                                        // value counts as filled.
                                        valorizzato = chekValorizzato(corpodocAss);

                                        //Verifico se il campo pur vuoto ha un alternativo
                                        if (!valorizzato)
                                        {
                                            // An empty field is accepted when the type field names
                                            // an alternative and the category field mapped to that
                                            // alternative is filled. The result for the
                                            // alternative replaces the first one.
                                            CorpoTipoDocumento corpotipodoc = CorpoTipoDocumento.GetByPk(campo.CodTipoDocumento.Value, campo.CodCampoTipoDocumento.Value);
                                            if (corpotipodoc != null)
                                            {
                                                if (corpotipodoc.CodCampoObbligatorietaAlternativa.HasValue)
                                                {
                                                    ClsAsCategorieDocumentiCorpo campoalternativo = corpicategoria.Find(x => x.CodCampoTipoDocumento.HasValue && x.CodCampoTipoDocumento.Value == corpotipodoc.CodCampoObbligatorietaAlternativa.Value);
                                                    if (campoalternativo != null)
                                                    {
                                                        if (campoalternativo.CodCampoCategoria.HasValue)
                                                        {
                                                            ValoriCorpoDocumento corpodocAssAlternativo = Doc.ValoriCorpo.Find(x => x.CorpoCat.NumCampo.Value == campoalternativo.CodCampoCategoria.Value);
                                                            valorizzato = chekValorizzato(corpodocAssAlternativo);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // The message uses the description of the original field,
                                        // not of the alternative.
                                        if (!valorizzato)
                                        {
                                            ErroreCategoria = ErroreCategoria + Environment.NewLine + "Nel record: " + Doc.IdDocumento + " risultano dei campi obbligatori (" + corpodocAss.CorpoCat.Descrizione + ") non correttamente valorizzati";
                                        }
                                        else
                                        {

                                            // Ticket 16346.                                    
                                            if (campo.DataFineValiditaDocumenti || campo.DataInizioValiditaDocumenti)
                                            {
                                                // Validity start and end values must belong to the
                                                // lot's tax year. Category type D parses the value
                                                // as a date and compares its Year; other types parse
                                                // an integer and compare it whole. Values that do
                                                // not parse, or a null tax year, pass without error.
                                                if (campo.CategoriaTipo == "D")
                                                {
                                                    DateTime valoreDt;
                                                    if (DateTime.TryParse(corpodocAss.Valore, out valoreDt))
                                                    {
                                                        if (this.AnnoImpostaImprontaInf.HasValue)
                                                        {
                                                            if (valoreDt.Year != this.AnnoImpostaImprontaInf.Value)
                                                            {
                                                                ErroreCategoria = ErroreCategoria + Environment.NewLine + " Nel record: " + Doc.IdDocumento + " risulta il campo   (" + corpodocAss.CorpoCat.Descrizione + ") non correttamente valorizzato per il  campo  anno di imposta: " + this.AnnoImpostaImprontaInf.ToString();
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    int valoreNu = 0;
                                                    if (int.TryParse(corpodocAss.Valore, out valoreNu))
                                                    {
                                                        if (this.AnnoImpostaImprontaInf.HasValue)
                                                        {
                                                            if (valoreNu != this.AnnoImpostaImprontaInf.Value)
                                                            {
                                                                ErroreCategoria = ErroreCategoria + Environment.NewLine + " Nel record: " + Doc.IdDocumento + " risulta il campo   (" + corpodocAss.CorpoCat.Descrizione + ") non correttamente valorizzato per il  campo  anno di imposta: " + this.AnnoImpostaImprontaInf.ToString();
                                                            }
                                                        }                                                    
                                                    }                                                
                                                }
                                            }
                                        }
                                    }

                                    # endregion 
                                }

                                #region Verifico controlli di rottura

                                // Break check: a body value is considered when its field number
                                // belongs to a category field linked to the document type. If it
                                // sits in the category field mapped to break field 1 or 2, it must
                                // equal ValoreCampoRottura or ValoreCampoRottura2, ignoring case
                                // and outer spaces. Example: ' ABC' matches 'abc', while 'ABD'
                                // does not.
                                foreach (ValoriCorpoDocumento corpodoc in Doc.ValoriCorpo)
                                {
                                    List<ClsAsCategorieDocumentiCorpo> classificazioni = corpicategoria.FindAll(x => x.NumCampo.Value == corpodoc.CorpoCat.NumCampo.Value && x.CodCampoTipoDocumento.HasValue);
                                    if (classificazioni.Count != 0)
                                    {
                                        // queesta è una classificazione.
                                        if (campicampoCategoriaRottura1 != null)
                                        {
                                            if (campicampoCategoriaRottura1.CodCampoCategoria == corpodoc.CorpoCat.NumCampo.Value)
                                            {
                                                if (corpodoc.Valore.ToLower().Trim() != ValoreCampoRottura.ToLower().Trim())
                                                {
                                                    ErroreCategoria = ErroreCategoria + Environment.NewLine + "Nella categoria per il record numero: " + Doc.IdDocumento + " il campo di rottura (" + corpodoc.CorpoCat.Descrizione + ") ha valore " + corpodoc.Valore + " diverso da " + this.ValoreCampoRottura + " previsto dal lotto.";
                                                }
                                            }
                                        }
                                        if (campicampoCategoriaRottura2 != null)
                                        {
                                            if (campicampoCategoriaRottura2.CodCampoCategoria == corpodoc.CorpoCat.NumCampo.Value)
                                            {
                                                if (corpodoc.Valore.ToLower().Trim() != ValoreCampoRottura2.ToLower().Trim())
                                                {
                                                    ErroreCategoria = ErroreCategoria + Environment.NewLine + "Nella categoria per il record numero: " + Doc.IdDocumento + " il campo di rottura (" + corpodoc.CorpoCat.Descrizione + ") ha valore " + corpodoc.Valore + " diverso da " + this.ValoreCampoRottura2 + " previsto dal lotto.";
                                                }
                                            }
                                        }
                                    }
                                }

                                #endregion

                                // A missing file ends validation at once, carrying the messages
                                // gathered so far for this category.
                                if (!ClsGestoreFiles.EsistenzaFile(Doc.PathCompletoFile))
                                {
                                    ErroreCategoria = ErroreCategoria + Environment.NewLine + "Record " + Doc.IdDocumento + " ha associato un file inesistente";
                                    errore = errore + ErroreCategoria;
                                    return false;
                                }
                            }
                        }
                    }
                    if (ErroreCategoria != string.Empty)
                    {
                        // The category name heads the message, followed by its accumulated lines.
                        errore = errore + Environment.NewLine + "Controlli Categoria" + ClsCategoria.TrovaNomeCategoria(categorie[i]) + ":" + Environment.NewLine + ErroreCategoria;
                        return false;
                    }
                }


                #region controllo congruità progressivi

                // CampiRottura is reused here for the fields flagged for comparison with earlier
                // lots. One flagged field adds the first break value to the neighbour search, and
                // two add both.
                if (testatipodoc.AmmetteControlloProgressivi)
                {
                    CampiRottura = CorpoTipoDoc.FindAll(x => x.CampoControlloProgrLottoPrecedenti);

                    string ValoreRotturaPrecedenti1 = "";
                    string ValoreRotturaPrecedenti2 = "";
                    bool AddValoreRottura1 = false;
                    bool AddValoreRottura2 = false;

                    if (CampiRottura.Count > 0)
                    {
                        AddValoreRottura1 = true;
                        ValoreRotturaPrecedenti1 = ValoreCampoRottura;
                    }
                    if (CampiRottura.Count > 1)
                    {
                        AddValoreRottura2 = true;
                        ValoreRotturaPrecedenti2 = ValoreCampoRottura2;
                    }

                    // Previous and next lots are searched by company, type, grouping class and
                    // this lot's code, and optionally by the break values. Either result may be
                    // null.
                    ClsASLottiTestata LottoPrecedente = GetPrecedente(AddValoreRottura1, ValoreRotturaPrecedenti1, AddValoreRottura2, ValoreRotturaPrecedenti2);
                    ClsASLottiTestata LottoSuccessivo = GetSuccessivo(AddValoreRottura1, ValoreRotturaPrecedenti1, AddValoreRottura2, ValoreRotturaPrecedenti2);

                    #region  progressivi numerici
                    // Numeric sequence: the progressives from each category's records in this lot
                    // are collected into one list and sorted in ascending order.
                    if (ProgrNumericoSettato)
                    {
                        List<int> ProgressiviNuovoLotto = new List<int>();
                        string ErrLoc = "";

                        // The type's numeric progressive field is translated into each category's
                        // column name, which is then read from the table that
                        // ClsCategoria.GetRecordCategoriaByLotto returns.
                        int TipoDocumentoCodCampo = CorpoTipoDoc.Find(x => x.ProgressivoNumerico).CodCampo.Value;

                        for (int i = 0; i < categorie.Count; i++)
                        {
                            ClsAsCategorieDocumentiCorpo_Collection corpicategoria = ClsAsCategorieDocumentiCorpo.GetByCodiceCategoria(categorie[i]);
                            string columnName = corpicategoria.Find(x => x.CodCampoTipoDocumento.HasValue && x.CodCampoTipoDocumento.Value == TipoDocumentoCodCampo).Nome;

                            // Read errors come back through ErrLoc; the first non-empty one stops
                            // closing.
                            DataTable tabella = ClsCategoria.GetRecordCategoriaByLotto(categorie[i], this.Codice.Value, out ErrLoc);
                            if (ErrLoc != "")
                            {
                                errore = errore + "Errore nella lettura dei dati." + ErrLoc;
                                return false;
                            }
                            if (tabella != null)
                            {
                                // Each row's progressive cell is converted with Convert.ToInt32; a
                                // value that cannot be converted throws, and the catch reports it.
                                List<int> ElencoProg = (from DataRow dr in tabella.Rows select Convert.ToInt32(dr[columnName])).ToList();
                                ProgressiviNuovoLotto.AddRange(ElencoProg);
                            }
                        }

                        ProgressiviNuovoLotto.Sort();


                        #region controllo progressivi rispetto al lotto precedente.

                        // Example: a previous lot ending at 120 requires the first progressive
                        // here to be 121. A first value of 122 fails with a message quoting 121.
                        if (LottoPrecedente != null && !this.SaltaControlliProgrConAltriLotti)
                        {
                            int PrimoNuovo = ProgressiviNuovoLotto[0];

                            if (PrimoNuovo != LottoPrecedente.FineProgressivo + 1)
                            {
                                errore = errore +
                                         "INCOERENZE NEI PROGRESSIVI DEL LOTTO:" +
                                         Environment.NewLine +
                                         "- Il primo progressivo del lotto deve avere valore " +
                                         (LottoPrecedente.FineProgressivo + 1) + ", invece ha valore " +
                                         ProgressiviNuovoLotto[0];
                                return false;
                            }
                        }
                        else
                        {
                            //non vado a fare il controllo perchè o non ho ancora un lotto precedente o espressamente l'utente
                            // ha chiesto di non effettuarlo.
                            // PERò nel caso di primo lotto effettuo il controllo con il valore di config.
                            if (!this.SaltaControlliProgrConAltriLotti && LottoPrecedente == null)
                            {
                                // With no previous lot and checks not skipped, the configuration
                                // flag ProgrNumericiDaUno requires the sequence to start at 1.
                                ClsASFDParametri config = ClsASFDParametri.GetRecordParametri();

                                if (config.ProgrNumericiDaUno)
                                {
                                    // Le numerazioni devono iniziare da 1.
                                    if (ProgressiviNuovoLotto[0] != 1)
                                    {
                                        errore = errore +
                                          "INCOERENZE NEI PROGRESSIVI DEL LOTTO:" +
                                          Environment.NewLine +
                                          "- Il primo progressivo del lotto deve avere valore 1, invece ha valore " +
                                          ProgressiviNuovoLotto[0];
                                        return false;
                                    }
                                }
                            }
                        }

                        #endregion

                        #region controllo progressivi all'interno del lotto corrente

                        // Within the lot every step must be exactly +1. Example: 4,5,7 fails
                        // reporting 6 to 6 as missing; 4,5,5 fails as a duplicate of 5, because a
                        // step that is not an increase takes the else branch.
                        if (!this.SaltaControlliProgrInLotto)
                        {
                            for (int i = 1; i < ProgressiviNuovoLotto.Count; i++)
                            {
                                if (ProgressiviNuovoLotto[i] != ProgressiviNuovoLotto[i - 1] + 1)
                                {
                                    errore = errore + "INCOERENZE NEI PROGRESSIVI DEL LOTTO:" + Environment.NewLine;
                                    if (ProgressiviNuovoLotto[i] > ProgressiviNuovoLotto[i - 1] + 1)
                                    {
                                        errore = errore + "- Mancano i documenti con campo progressivo che va da " + (ProgressiviNuovoLotto[i - 1] + 1) + " a " + (ProgressiviNuovoLotto[i] - 1);
                                    }
                                    else
                                    {
                                        errore = errore + "- Ci sono più documenti con campo progressivo con valore " + ProgressiviNuovoLotto[i];
                                    }
                                    return false;
                                }
                            }
                        }

                        #endregion


                        #region confroto progressivi con il lotto successivo.
                        // Example: a next lot starting at 200 requires the last progressive here
                        // to be 199.
                        if (LottoSuccessivo != null && !SaltaControlliProgrConAltriLotti)
                        {
                            int UltimoCorrente = ProgressiviNuovoLotto[ProgressiviNuovoLotto.Count - 1];

                            if (UltimoCorrente != LottoSuccessivo.InizioProgressivo - 1)
                            {
                                errore = errore +
                                         "INCOERENZE NEI PROGRESSIVI DEL LOTTO:" +
                                         Environment.NewLine +
                                         "-L'ultimo progressivo del lotto deve avere valore " +
                                         (LottoSuccessivo.InizioProgressivo - 1).ToString() + ", invece ha valore " +
                                         ProgressiviNuovoLotto[ProgressiviNuovoLotto.Count - 1];
                                return false;
                            }
                        }
                        #endregion

                        #region salvataggio valori progressivi nel lotto
                        // The smallest and largest progressives become the lot range; ChiudiLotto
                        // writes them together with the new state.
                        InizioProgressivo = ProgressiviNuovoLotto[0];
                        FineProgressivo = ProgressiviNuovoLotto[ProgressiviNuovoLotto.Count - 1];
                        #endregion
                    }
                    #endregion

                    #region progressivi data
                    // Date sequence: each record gives a start and an end date, read from the
                    // category columns mapped to the type's date fields, and the list is then
                    // ordered by start date.
                    if (ProgrDataSettati)
                    {
                        List<ProgressivoData> ProgressiviNuovoLotto = new List<ProgressivoData>();
                        string ErrLoc = "";

                        int TipoDocumentoCodCampoProgressivoDataA = CorpoTipoDoc.Find(x => x.ProgressivoDataA).CodCampo.Value;
                        int TipoDocumentoCodCampoProgressivoDataDA = CorpoTipoDoc.Find(x => x.ProgressivoDataDa).CodCampo.Value;

                        for (int i = 0; i < categorie.Count; i++)
                        {
                            ClsAsCategorieDocumentiCorpo_Collection corpicategoria = ClsAsCategorieDocumentiCorpo.GetByCodiceCategoria(categorie[i]);
                            string columnNameDataA = corpicategoria.Find(x => x.CodCampoTipoDocumento.HasValue && x.CodCampoTipoDocumento.Value == TipoDocumentoCodCampoProgressivoDataA).Nome;
                            string columnNameDataDA = corpicategoria.Find(x => x.CodCampoTipoDocumento.HasValue && x.CodCampoTipoDocumento.Value == TipoDocumentoCodCampoProgressivoDataDA).Nome;

                            DataTable tabella = ClsCategoria.GetRecordCategoriaByLotto(categorie[i], this.Codice.Value, out ErrLoc);
                            if (ErrLoc != "")
                            {
                                errore = errore + "Errore nella lettura dei dati." + ErrLoc;
                                return false;
                            }
                            if (tabella != null)
                            {
                                // Convert.ToDateTime runs on each cell; a value that cannot be
                                // converted throws, and the catch reports it.
                                List<ProgressivoData> ElencoProgData = (from DataRow dr in tabella.Rows select new ProgressivoData { DataFine = Convert.ToDateTime(dr[columnNameDataA]), DataInizio = Convert.ToDateTime(dr[columnNameDataDA]) }).ToList();
                                ProgressiviNuovoLotto.AddRange(ElencoProgData);
                            }
                        }

                        List<ProgressivoData> lista = (ProgressiviNuovoLotto.OrderBy(e => e.DataInizio)).ToList();

                        #region controllo progressivi rispetto al lotto precedente.

                        // The first start date must be strictly later than the previous lot's end
                        // date, so a start on the same instant fails.
                        if (LottoPrecedente != null && !SaltaControlliProgrConAltriLotti)
                        {
                            DateTime PrimoNuovo = lista[0].DataInizio;

                            if (PrimoNuovo <= LottoPrecedente.FineProgressivoData.Value)
                            {
                                errore = errore +
                                         "INCOERENZE NEI PROGRESSIVI DEL LOTTO:" +
                                         Environment.NewLine +
                                         "Il primo progressivo del lotto deve avere data inizio > " +
                                         LottoPrecedente.FineProgressivoData.Value.ToShortDateString() + ", invece ha valore " +
                                         lista[0].DataInizio.ToShortDateString();
                                return false;
                            }
                        }
                        #endregion

                        #region controllo progressivi all'interno del lotto corrente

                        // Each document's start must not be after its end, and each start must be
                        // strictly later than the previous document's end. Example: day 1 to 10
                        // followed by day 10 to 20 fails, while day 11 to 20 passes.
                        if (!this.SaltaControlliProgrInLotto)
                        {
                            for (int i = 0; i < lista.Count; i++)
                            {
                                if (lista[i].DataInizio > lista[i].DataFine)
                                {
                                    errore = errore +
                                         "INCOERENZE NEI PROGRESSIVI DEL LOTTO:" +
                                         Environment.NewLine +
                                         " E' stato rilevato un documento che ha campo progressivo da data maggiore rispetto al campo progressivo a data. Campo da data: " + lista[i].DataInizio.ToShortDateString() +
                                         " campo a data: " + lista[i].DataFine.ToShortDateString();
                                    return false;
                                }

                                if (i > 0 && lista[i].DataInizio <= lista[i - 1].DataFine)
                                {
                                    errore = errore +
                                        "INCOERENZE NEI PROGRESSIVI DEL LOTTO:" +
                                        Environment.NewLine +
                                        "- Rilevata un incongruenza, un documento ha il campo progressivo a data con valore " +
                                        lista[i - 1].DataFine + " ma il successivo documento ha campo progressivo da data con valore " +
                                        lista[i].DataInizio + "; quest'ultima data deve essere successiva alla prima";
                                    return false;
                                }
                            }
                        }
                        #endregion

                        #region confroto progressivi con il lotto successivo.
                        // The last end date must be strictly earlier than the next lot's start
                        // date.
                        if (LottoSuccessivo != null && !SaltaControlliProgrConAltriLotti)
                        {
                            DateTime UltimoCorrente = lista[lista.Count - 1].DataFine;

                            if (UltimoCorrente >= LottoSuccessivo.InizioProgressivoData)
                            {
                                errore = errore +
                                         "INCOERENZE NEI PROGRESSIVI DEL LOTTO:" +
                                         Environment.NewLine +
                                         "- L'ultimo progressivo del lotto deve avere data fine < " +
                                         LottoSuccessivo.InizioProgressivoData.Value.ToShortDateString() + ", invece ha valore " +
                                         lista[lista.Count - 1].DataFine.ToShortDateString();
                                return false;
                            }
                        }
                        #endregion
                        #region salvataggio valori progressivi nel lotto
                        // The stored range is the first document's start and the last document's
                        // end, in start-date order.
                        InizioProgressivoData = lista[0].DataInizio;
                        FineProgressivoData = lista[lista.Count - 1].DataFine;
                        #endregion

                    }
                    #endregion
                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                errore = errore + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Decides from the category field type whether a body value counts as filled. D and A need
        /// non-empty text; N needs an integer greater than 0; V needs a decimal greater than 0; any
        /// other type is not filled. Example: N with 0, -3 or text that does not parse gives false,
        /// because TryParse leaves 0 behind.
        /// </summary>
        private static bool chekValorizzato(ValoriCorpoDocumento corpodocAss)
        {
            bool n_Valorizzato = false;

            if (corpodocAss.CorpoCat.Tipo == "D" || corpodocAss.CorpoCat.Tipo == "A")
            {
                if (!string.IsNullOrEmpty(corpodocAss.Valore))
                    n_Valorizzato = true;
            }

            if (corpodocAss.CorpoCat.Tipo == "N")
            {
                if (!string.IsNullOrEmpty(corpodocAss.Valore))
                {
                    int numero = 0;
                    int.TryParse(corpodocAss.Valore, out numero);
                    if (numero > 0)
                        n_Valorizzato = true;
                }
            }

            if (corpodocAss.CorpoCat.Tipo == "V")
            {
                if (!string.IsNullOrEmpty(corpodocAss.Valore))
                {
                    decimal numero = 0;
                    // decimal.TryParse uses the current culture, so the accepted decimal separator
                    // follows that culture.
                    decimal.TryParse(corpodocAss.Valore, out numero);
                    if (numero > 0)
                        n_Valorizzato = true;
                }
            }
            return n_Valorizzato;
        }

        #endregion

        /// <summary>
        /// Returns one Documento per lot row, built from its category code and record id. A null
        /// collection gives an empty list.
        /// </summary>
        public static List<Documento> GetDocumentiPerLotto(object codLotto)
        {
            List<Documento> lista = new List<Documento>();
            ClsASLottiCorpo_Collection docs = ClsASLottiCorpo.GetByLotto(codLotto);
            if (docs != null)
            {
                foreach (ClsASLottiCorpo item in docs)
                {
                    lista.Add(new Documento(item.CodCategoria.Value, item.CodCampo.Value));
                }
            }
            return lista;
        }

        /// <summary>
        /// Lot-management permission. It is refused when this computer is enabled for the
        /// visualization module, when ClsASFDParametri names no group, or when the current login is
        /// not in that group. Valida, ValidaCancellazione and the open, close and sign checks all
        /// call it, and the reason is returned through Errore.
        /// </summary>
        public static bool IsUtenteAbilitatoLotti(out string Errore)
        {
            Errore = "";

            ClsSecurity sec = new ClsSecurity(null);
            if (sec.IsComputerAbilitatoModulo(Utility.ClsStrutture.enumModuli.BF00_VISUALIZZAZIONE))
            {
                Errore = "Funzione non abilitata in visualizzazione.";
                return false;
            }

            ClsASFDParametri parametri = ClsASFDParametri.GetRecordParametri();
            if (string.IsNullOrEmpty(parametri.CodGruppo))
            {
                Errore = "Gruppo abilitato alla gestione dei lotti non censito.";
                return false;
            }

            Gruppi_AssociazioneUtenti_Collection gruputenti = Gruppi_AssociazioneUtenti.GetBy_Utente(ClsFramework.Login);
            // Membership is matched by group code among all group associations of the current
            // login.
            List<Gruppi_AssociazioneUtenti> gruputenti_filtrato = gruputenti.FindAll(x => x.CodGruppo == parametri.CodGruppo);

            if (gruputenti_filtrato == null | gruputenti_filtrato.Count == 0)
            {
                Errore = "Utente non censito nel gruppo amministratore dei lotti. Gruppo:" + parametri.CodGruppo;
                return false;
            }
            return true;
        }
        #endregion

        #region Metodi privati

        /// <summary>
        /// Ritorna un oggetto ClsASLottiTestata
        /// </summary>
        /// <param name="db">Oggetto da tabella</param>
        /// <returns>Oggetto ClsASLottiTestata</returns>
        private static ClsASLottiTestata GetDB(AS_Lotti_Testata db)
        {
            //Dati per log errori
            string nomeFunzione = "GetDB";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // Maps a record to a new object: the constructor runs Init first and the
                // initializer then overwrites each field. Flag columns become true only for S, so
                // null or any other text reads as false. On an error it logs and returns null,
                // which the collection builders below add as it is.
                return new ClsASLottiTestata()
                       {
                           Codice = db.Codice,
                           CodiceDitta = db.CodiceDitta,
                           CodDescrittivo = db.CodDescrittivo,
                           TipoDocumento = db.TipoDocumento,
                           ClasseRaggruppamento = db.ClasseRaggruppamento,
                           Stato = db.Stato,
                           DataCreazione = db.DataCreazione,
                           DataChiusura = db.DataChiusura,
                           DataFirma = db.DataFirma,
                           InizioProgressivo = db.InizioProgressivo,
                           FineProgressivo = db.FineProgressivo,
                           InizioProgressivoData = db.InizioProgressivoData,
                           FineProgressivoData = db.FineProgressivoData,
                           ValoreCampoRottura = db.ValoreCampoRottura,
                           CodSupportoArchiviazioneMassa = db.CodSupportoArchiviazioneMassa,
                           Note = db.Note,
                           ValoreCampoRottura2 = db.ValoreCampoRottura2,
                           SaltaControlliProgrConAltriLotti = db.SaltaControlliProgrConAltriLotti == "S" ? true : false,
                           NomeXmlPerInvioAPostel = db.NomeXmlPerInvioAPostel,
                           RespintoDaPostel = db.RespintoDaPostel == "S" ? true : false,
                           AnnoImpostaImprontaInf = db.AnnoImpostaImprontaInf,
                           CodiceAnagraficaDittaImprontaInf = db.CodiceAnagraficaDittaImprontaInf,
                           SaltaControlliProgrInLotto = db.SaltaControlliProgrInLotto == "S" ? true : false,
                           StatoDocEasy = db.StatoDocEasy,
                           ScartiDocEasy = db.ScartiDocEasy
                       };
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Reverse mapping used by Insert, Update and Delete. It copies each property into a new
        /// AS_Lotti_Testata and writes booleans as S or N, so a flag read by GetDB and saved again
        /// is always stored as S or N.
        /// </summary>
        private AS_Lotti_Testata ValorizzaRecordByDB()
        {
            //Dati per log errori
            string nomeFunzione = "ValorizzaRecordByDB";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                return new AS_Lotti_Testata()
                       {
                           Codice = Codice,
                           CodiceDitta = CodiceDitta,
                           CodDescrittivo = CodDescrittivo,
                           TipoDocumento = TipoDocumento,
                           ClasseRaggruppamento = ClasseRaggruppamento,
                           Stato = Stato,
                           DataCreazione = DataCreazione,
                           DataChiusura = DataChiusura,
                           DataFirma = DataFirma,
                           InizioProgressivo = InizioProgressivo,
                           FineProgressivo = FineProgressivo,
                           InizioProgressivoData = InizioProgressivoData,
                           FineProgressivoData = FineProgressivoData,
                           ValoreCampoRottura = ValoreCampoRottura,
                           CodSupportoArchiviazioneMassa = CodSupportoArchiviazioneMassa,
                           Note = Note,
                           ValoreCampoRottura2 = ValoreCampoRottura2,
                           SaltaControlliProgrConAltriLotti = SaltaControlliProgrConAltriLotti ? "S" : "N",
                           NomeXmlPerInvioAPostel = NomeXmlPerInvioAPostel,
                           RespintoDaPostel = RespintoDaPostel ? "S" : "N",
                           AnnoImpostaImprontaInf = AnnoImpostaImprontaInf,
                           CodiceAnagraficaDittaImprontaInf = CodiceAnagraficaDittaImprontaInf,
                           SaltaControlliProgrInLotto = SaltaControlliProgrInLotto ? "S" : "N",
                           StatoDocEasy = StatoDocEasy,
                           ScartiDocEasy = ScartiDocEasy
                       };
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Richiama la classe dell'accesso ai dati delle testate con la relativa
        /// funzione per ottenere un resord attraverso la sua chiave primaria.
        /// </summary>
        /// <param name="Codice"></param>
        /// <returns>Oggetto ClsASLottiTestata</returns>
        public static ClsASLottiTestata GetByPk(object Codice)
        {
            //Dati per log errori
            string nomeFunzione = "GetByPK";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // Null is returned both when no record exists and when an exception has been
                // logged.
                AS_Lotti_Testata db = AS_Lotti_Testata.GetByPk(Codice);

                if (db != null)
                {
                    return GetDB(db);
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }
        #endregion

        #region Comandi

        /// <summary>
        /// Validates, sets the key to the current maximum plus one (a maximum of 41 gives 42),
        /// fills a missing company code and inserts. It returns -1 on a validation failure or
        /// exception, otherwise the data layer's Insert result.
        /// </summary>
        public int Insert()
        {
            //Dati per log errori
            string nomeFunzione = "Insert";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // Valida runs before the key is set, so on a new object it sees Codice as null.
                if (!Valida())
                    return -1;

                this.Codice = AS_Lotti_Testata.GetMax() + 1;

                if (string.IsNullOrEmpty(this.CodiceDitta)) 
                    this.CodiceDitta = ClsFramework.CodiceDitta;

                AS_Lotti_Testata db = ValorizzaRecordByDB();

                return db.Insert();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return -1;
            }
        }

        /// <summary>
        /// Validates the whole object again before writing, so each state change made in this class
        /// passes Valida. A result of -1 means a validation failure or an exception.
        /// </summary>
        public int Update()
        {
            //Dati per log errori
            string nomeFunzione = "Update";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                if (!Valida())
                    return -1;

                AS_Lotti_Testata db = ValorizzaRecordByDB();

                return db.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return -1;
            }
        }

        /// <summary>
        /// Richiama la classe dell'accesso ai dati delle testate con la relativa
        /// funzione per eliminare un record attraverso il suo oggetto.
        /// </summary>
        /// <returns>-1 Errore/ 0 Nessun dato eliminato/ 1 Dato cancellato</returns>
        public int Delete()
        {
            //Dati per log errori
            string nomeFunzione = "Delete";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // Deletion needs ValidaCancellazione; DeleteCascate then removes the record
                // through the data layer.
                if (ValidaCancellazione())
                {
                    AS_Lotti_Testata db = ValorizzaRecordByDB();

                    return db.DeleteCascate();
                }
                return -1;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return -1;
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, each reported through
        /// ClsGestioneMessaggi: permission, a descriptive code of at most 100 characters that is
        /// unique for this Codice, tax year, document type, grouping class when progressives are
        /// admitted, the open-lot rule when Stato is A, and notes of at most 1000 characters.
        /// </summary>
        public bool Valida()
        {
            //Dati per log errori
            string nomeFunzione = "Valida";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                string Errore = "";
                if (!IsUtenteAbilitatoLotti(out Errore))
                {
                    ClsGestioneMessaggi.GeneraErrore(this, "", Utility.clsErrori.enumTipoErrore.GENER_62, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE, Errore);
                    return false;
                }

                if (string.IsNullOrEmpty(CodDescrittivo))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, Utility.clsErrori.enumTipoErrore.GENER_36, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                    return false;
                }

                if (CodDescrittivo.Length > 100)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, Utility.clsErrori.enumTipoErrore.GENER_37, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                    return false;
                }

                if (!AS_Lotti_Testata.ChekcodDescrittivoUnivoco(CodDescrittivo, Codice))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, Utility.clsErrori.enumTipoErrore.GENER_38, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                    return false;
                }

                if (!AnnoImpostaImprontaInf.HasValue)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, Utility.clsErrori.enumTipoErrore.GENER_39, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                    return false;
                }

                if (!TipoDocumento.HasValue)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, Utility.clsErrori.enumTipoErrore.GENER_40, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                    return false;
                }

                TestaTipoDocumento testatipodoc = TestaTipoDocumento.GetByPk(TipoDocumento.Value);

                if (testatipodoc.AmmetteControlloProgressivi) 
                {
                    if (string.IsNullOrEmpty(ClasseRaggruppamento))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, Utility.clsErrori.enumTipoErrore.GENER_41, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                        return false;
                    }
                }

                if (Stato == "A")
                {
                    // Only for open lots: the data layer checks this code, type, grouping class
                    // and company against the other lots.
                    if (!AS_Lotti_Testata.CheckLottoApertoValido(Codice, TipoDocumento, ClasseRaggruppamento, CodiceDitta))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, Utility.clsErrori.enumTipoErrore.GENER_42, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                        return false;
                    }
                }

                if (Note.Length > 1000)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, Utility.clsErrori.enumTipoErrore.GENER_43, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }

        public bool ValidaCancellazione()
        {
            //Dati per log errori
            string nomeFunzione = "Valida";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // The in-memory state and the stored state must both be A, so a lot closed
                // elsewhere after this object was loaded cannot be deleted. Permission is checked
                // last.
                if (Stato != "A")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, Utility.clsErrori.enumTipoErrore.GENER_44, Utility.ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }

                if (AS_Lotti_Testata.GetStatoLotto(Codice) != "A")
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, Utility.clsErrori.enumTipoErrore.GENER_44, Utility.ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }

                string Errore = "";
                if (!IsUtenteAbilitatoLotti(out Errore))
                {
                    ClsGestioneMessaggi.GeneraErrore(this, "", Utility.clsErrori.enumTipoErrore.GENER_62, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE, Errore);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }
        #endregion

        #region Metodi pubblici
        /// <summary>
        /// Richiama la classe dell'accesso ai dati delle testate con la relativa
        /// funzione per ottenere una collection (Elenco) prendendo come filtro la ditta.
        /// </summary>
        /// <returns>Collection di tabellato del type ClsASLottiTestata</returns>
        public static ClsASLottiTestata_Collection GetByCodiceDitta(object CodiceAnagraficaDittaImprontaInf)
        {
            //Dati per log errori
            string nomeFunzione = "GetByCodiceDitta";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // Each returned record becomes an object through GetDB. No data gives an empty
                // collection; an exception gives a logged error and null. The collection lookups
                // below follow the same pattern.
                AS_Lotti_Testata_Collection db = AS_Lotti_Testata.GetByCodiceDitta(CodiceAnagraficaDittaImprontaInf);
                ClsASLottiTestata_Collection rc = new ClsASLottiTestata_Collection();

                if (db != null)
                {
                    foreach (AS_Lotti_Testata item in db)
                    {
                        rc.Add(GetDB(item));
                    }
                }

                return rc;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        public static ClsASLottiTestata_Collection GetbyCodDescrittivo(string CodDescrittivo)
        {
            //Dati per log errori
            string nomeFunzione = "GetbyCodDescrittivo";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // The search is limited to the framework company.
                AS_Lotti_Testata_Collection db = AS_Lotti_Testata.GetbyCodDescrittivo(ClsFramework.CodiceDitta, CodDescrittivo);
                ClsASLottiTestata_Collection rc = new ClsASLottiTestata_Collection();

                if (db != null)
                {
                    foreach (AS_Lotti_Testata item in db)
                    {
                        rc.Add(GetDB(item));
                    }
                }

                return rc;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        public static bool EsistenzaByCodiceDittaBusinessStato(object par_CodiceDitta, object Stato)
        {
            //Dati per log errori
            string nomeFunzione = "GetByCodiceDittaBusiness";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // True only when the data layer returns at least one record; null, an empty result
                // or an exception give false.
                AS_Lotti_Testata_Collection db = AS_Lotti_Testata.GetByCodiceDittaBusiness(par_CodiceDitta, Stato);
                ClsASLottiTestata_Collection rc = new ClsASLottiTestata_Collection();

                if (db != null)
                {
                    if (db.Count > 0)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
        }
        #region Versione GestoreArchSost

        public static bool GetAllLottiChiusi(ref ClsASLottiTestata_Collection collOut, ref string Error)
        {
            string nomeFunzione = "GetAllLottiChiusi";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            // collOut is replaced with a new collection before the query. Error is written only on
            // an exception, and true is returned even when there are no closed lots.
            collOut = new ClsASLottiTestata_Collection();
            try
            {
                // State C selects the closed lots of the framework company.
                AS_Lotti_Testata_Collection db = AS_Lotti_Testata.GetAllCollection(ClsFramework.CodiceDitta, "C");

                if (db != null)
                {
                    foreach (AS_Lotti_Testata item in db)
                    {
                        collOut.Add(GetDB(item));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return false;
            }
        }

        public static bool GetAllLottiFirmati(ref ClsASLottiTestata_Collection collOut, ref string Error)
        {
            string nomeFunzione = "GetAllLottiFirmati";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            collOut = new ClsASLottiTestata_Collection();
            try
            {
                // Same as GetAllLottiChiusi, with state F for signed lots.
                AS_Lotti_Testata_Collection db = AS_Lotti_Testata.GetAllCollection(ClsFramework.CodiceDitta, "F");

                if (db != null)
                {
                    foreach (AS_Lotti_Testata item in db)
                    {
                        collOut.Add(GetDB(item));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return false;
            }
        }
        #endregion

        public static ClsASLottiTestata_Collection GetbyFiltroCodLotti(string FiltroIn)
        {
            //Dati per log errori
            string nomeFunzione = "GetbyFiltroCodLotti";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // FiltroIn is passed unchanged, together with the framework company.
                AS_Lotti_Testata_Collection db = AS_Lotti_Testata.GetbyFiltroCodLotti(ClsFramework.CodiceDitta, FiltroIn);
                ClsASLottiTestata_Collection rc = new ClsASLottiTestata_Collection();

                if (db != null)
                {
                    foreach (AS_Lotti_Testata item in db)
                    {
                        rc.Add(GetDB(item));
                    }
                }

                return rc;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }
        #endregion

        #region Metodi statici
        /// <summary>
        /// Richiama la classe dell'accesso ai dati delle testate con la relativa
        /// funzione per ottenere una collection (Elenco) prendendo come filtro la ditta.
        /// </summary>
        /// <returns>Collection di tabellato del type ClsASLottiTestata</returns>
        public static ClsASLottiTestata_Collection GetAllCollection()
        {
            //Dati per log errori
            string nomeFunzione = "GetAllCollection";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // All lots of the framework company, with no state filter.
                AS_Lotti_Testata_Collection db = AS_Lotti_Testata.GetAllCollection(ClsFramework.CodiceDitta);
                ClsASLottiTestata_Collection rc = new ClsASLottiTestata_Collection();

                if (db != null)
                {
                    foreach (AS_Lotti_Testata item in db)
                    {
                        rc.Add(GetDB(item));
                    }
                }

                return rc;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        public static ClsASLottiTestata GetByTipoDocumentoClasseRagg(int TipoDocumento, string ClasseRaggruppamento)
        {
            //Dati per log errori
            string nomeFunzione = NomeClasse;
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // Returns the single record the data layer finds for the framework company, type
                // and class, or null. ValidaAperturaLotto treats any result as a conflicting lot.
                AS_Lotti_Testata db = AS_Lotti_Testata.GetByTipoDocumentoClasseRagg(ClsFramework.CodiceDitta, TipoDocumento, ClasseRaggruppamento);

                if (db != null)
                {
                    return GetDB(db);
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        public ClsASLottiTestata GetPrecedente(bool AddValoreRottura1, object parValoreCampoRottura, bool AddValoreRottura2, object parValoreCampoRottura2)
        {
            //Dati per log errori
            string nomeFunzione = NomeClasse;
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // The break flags decide whether the break values take part in the search; this
                // lot's Codice is passed as the reference point.
                AS_Lotti_Testata db = AS_Lotti_Testata.GetPrecedente(ClsFramework.CodiceDitta, this.TipoDocumento, this.ClasseRaggruppamento, this.Codice, AddValoreRottura1, parValoreCampoRottura, AddValoreRottura2, parValoreCampoRottura2);

                if (db != null)
                {
                    return GetDB(db);
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        public ClsASLottiTestata GetSuccessivo(bool AddValoreRottura1, object parValoreCampoRottura, bool AddValoreRottura2, object parValoreCampoRottura2)
        {
            //Dati per log errori
            string nomeFunzione = NomeClasse;
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // Mirror of GetPrecedente for the lot that follows this one.
                AS_Lotti_Testata db = AS_Lotti_Testata.GetSuccessivo(ClsFramework.CodiceDitta, this.TipoDocumento, this.ClasseRaggruppamento, this.Codice, AddValoreRottura1, parValoreCampoRottura, AddValoreRottura2, parValoreCampoRottura2);

                if (db != null)
                {
                    return GetDB(db);
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Riguarda la nuova gestione della ImpronteInformatica implementata
        /// a novembre del 2016 secondo le nuove normative fiscali.
        /// </summary>
        /// <param name="annoFiscale"></param>
        /// <param name="codiceDitta"></param>
        /// <param name="codAnagrafeDittaImprInf"></param>
        /// <param name="bTuttiLottiFirmati"></param>
        /// <returns></returns>
        public static bool ControlloLottiFirmatiPerGenerazImprontaInformatica(int annoFiscale, string codiceDitta, string codAnagrafeDittaImprInf, ref bool bTuttiLottiFirmati )
        {
            // Pass-through to the data layer; the result flag is filled through the ref parameter.
            return AS_Lotti_Testata.ControlloLottiFirmatiPerGenerazImprontaInformatica(annoFiscale, codiceDitta, codAnagrafeDittaImprInf, ref bTuttiLottiFirmati);
        }

        /// <summary>
        /// Riguarda la nuova gestione della ImpronteInformatica implementata
        /// a novembre del 2016 secondo le nuove normative fiscali.
        /// Controlla l'esistenza di eventuali lotti che non abbiano associata l'anagrafica ditta
        /// da utilizzare per l'impronta informatica.
        /// </summary>
        /// <param name="annoFiscale"></param>
        /// <param name="codiceDitta"></param>
        /// <param name="bLottiSenzaAnagraficaDittaEsistenti"></param>
        /// <returns></returns>
        public static bool VerificaEsistenzaLottiConCodiceAnagrafeDittaImprInfBlank(int annoFiscale, string codiceDitta, ref bool bLottiSenzaAnagraficaDittaEsistenti)
        {
            // Pass-through; the data layer fills the ref flag to report lots that have no
            // fingerprint company.
            return AS_Lotti_Testata.VerificaEsistenzaLottiConCodiceAnagrafeDittaImprInfBlank(annoFiscale, codiceDitta, ref bLottiSenzaAnagraficaDittaEsistenti);
        }

        /// <summary>
        /// Riguarda la nuova gestione della ImpronteInformatica implementata
        /// a novembre del 2016 secondo le nuove normative fiscali.
        /// </summary>
        /// <param name="annoFiscale"></param>
        /// <param name="CodiceDitta"></param>
        /// <param name="codAnagrafeDittaImprInf"></param>
        /// <returns></returns>
        public static ClsASLottiTestata_Collection GetListaLottiPerGenerazImprontaInformatica(int annoFiscale, string CodiceDitta, string codAnagrafeDittaImprInf)
        {
            //Dati per log errori
            string nomeFunzione = "GetListaLottiPerGenerazImprontaInformatica";
            string nomeFunzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                // Records are mapped through GetDB as in the other collection lookups.
                AS_Lotti_Testata_Collection db = AS_Lotti_Testata.GetListaLottiPerGenerazImprontaInformatica(annoFiscale, CodiceDitta, codAnagrafeDittaImprInf);
                ClsASLottiTestata_Collection rc = new ClsASLottiTestata_Collection();

                if (db != null)
                {
                    foreach (AS_Lotti_Testata item in db)
                    {
                        rc.Add(GetDB(item));
                    }
                }

                return rc;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneChiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }    

        /// <summary>
        /// Verificando nel perimetro di ricerca, per la tipologia documento passata come parametro di ingresso:
        /// - trova le categorie con lotto aperto / chiuso.
        /// - calcola la differenza.
        /// Se ci sono lotti con stato aperto / chiuso torna una lista di ID di categorie;
        /// quetse categorie sono selezioni di documenti di fatture EMESSE che non possono essere inserite in altro lotto;
        /// Invece tutte le altre categorie non presenti in questa lista sn ostrade e possono essere raggruppate in un altro lotto.
        /// </summary>
        /// <param name="annoImpostaImprontaInf"></param>
        /// <param name="codiceDitta"></param>
        /// <param name="codiceAnagraficaDittaImprontaInf"></param>
        /// <param name="tipoDocImprontaInf"></param>
        /// <returns></returns>
        public static List<int> GetCategorieLottiDiUnaTipologiaImprontaInformatica(int annoImpostaImprontaInf, string codiceDitta, string codiceAnagraficaDittaImprontaInf, int tipoDocImprontaInf)
        {
            // Pass-through; the returned category ids come straight from the data layer.
            return AS_Lotti_Testata.GetCategorieLottiDiUnaTipologiaImprontaInformatica(annoImpostaImprontaInf, codiceDitta, codiceAnagraficaDittaImprontaInf, tipoDocImprontaInf);
        }

        #endregion
    }
}
