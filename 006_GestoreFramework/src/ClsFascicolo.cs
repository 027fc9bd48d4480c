/*
 * Handles document dossiers: it loads a dossier's header and body rows, lists the documents filed
 * in a dossier that the user may see, finds automatic dossier codes by order, opportunity or
 * offer, locks dossiers, and copies or links documents from one dossier into another. Both
 * document-listing methods and ImportFascicolo save the message manager's static TipoMessaggio,
 * switch it to MESSAGGEBOX, clear its error list and restore the saved type before a normal
 * return. Copying runs DuplicaFascicolo, then ImportFascicolo, then GetDocumentiPerFascicolo.
 * Saving a header runs Insert or Update, then GetFascicoloByCls, which reads the TestaFascicolo
 * loaded earlier. Instance methods report errors with senderPerGestore and static methods with the
 * shared senderStatico.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using DB;
using Utility;
using static Utility.ClsStrutture;




namespace GestoreFramework
{
    public class ClsFascicolo : Cls_Base
    {
        #region variabili Classe
        /// <summary>
        /// Dossier header. GetFascicoloByCls reads this field directly, so Insert and Update need
        /// it set first, through the property or ValorizzaClsFascicoloByCodice; if it is null, the
        /// mapping throws, reports the error and returns null, and Insert or Update then returns 0.
        /// </summary>
        TestaFascicolo testaFascicolo;
        /// <summary>
        /// Dossier body rows, each linking one document (category plus record key) to the dossier;
        /// filled by ValorizzaClsFascicoloByCodice.
        /// </summary>
        List<CorpoFascicolo> listaFascicoli;
        private const string NomeClasse = "ClsFascicolo";
        #endregion

        #region Constructor
        /// <summary>
        /// The sender is passed to the base class and kept for the error reports of the instance
        /// methods.
        /// </summary>
        public ClsFascicolo(object senderPerGestore)
            : base(senderPerGestore)
		{
            this.senderPerGestore = senderPerGestore;
        }
        #endregion

        #region Property
        public TestaFascicolo TestaFascicolo
        {
            get
            {
                return testaFascicolo;
            }
            set
            {
                testaFascicolo = value;
            }
        }
        public List<CorpoFascicolo> ListaFascicoli
        {
            get
            {
                return listaFascicoli;
            }
            set
            {
                listaFascicoli = value;
            }
        }
        #endregion

        #region FUNZIONI PUBLICHE
        /// <summary>
        /// Returns the fully loaded documents filed in dossier codFasciolo for the current company,
        /// keeping only those whose permission is not ACCESSO_NEGATO. It returns an empty list when
        /// the dossier has no body rows and null when the outer lookup throws.
        /// </summary>
        public List<ClsDocumento> GetDocumentiByFascicolo(int codFascicolo)
        {
            const string NomeFunzione = "GetDocumentiPerFascicolo";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                List<ClsDocumento> listaDocumenti = new List<ClsDocumento>();
                CorpoFascicoli_Collection listaDaFascicolo = new CorpoFascicoli_Collection();
                // Body rows are read by dossier code and the current company code, so the same
                // code under another company gives no rows.
                Fascicoli_Corpo_Collection fascicolo = Fascicoli_Corpo.GetByCodice(codFascicolo, ClsFramework.CodiceDitta);
                // The current message type is kept here so it can be put back at the end. The
                // error list is cleared so that errors raised while loading documents start from
                // an empty list.
                enumMessaggeType tipoMessaggio = GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio;
                GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio = enumMessaggeType.MESSAGGEBOX;
                GestoreMessaggi.ClsGestioneMessaggi.AzzeraListaMessaggiErrore();

                if (fascicolo != null)
                {
                    foreach (Fascicoli_Corpo fascicoloItem in fascicolo)
                    {
                        // Rows without a category or without a record key are skipped, because
                        // both are needed to load the document.
                        if (fascicoloItem.CodProspettiva.HasValue && fascicoloItem.ChiaveProspettiva.HasValue)
                        {
                            // Each document is loaded in its own try block. If one document fails
                            // to load or its permission check throws, it is skipped and the loop
                            // goes on to the next row instead of losing the whole list.
                            try
                            {
                                ClsDocumento documentodaVisualizzare=ClsDocumento.GetDocumentoById((int) fascicoloItem.CodProspettiva,(int) fascicoloItem.ChiaveProspettiva, false);
                                if (documentodaVisualizzare != null)
                                {
                                    // Permission is worked out per document from its category and
                                    // its loaded data, not once for the dossier.
                                    enumPermessi permesso=ClsDocumento.GetPermessoDocumento((int) fascicoloItem.CodProspettiva, documentodaVisualizzare);
                                    if (permesso != enumPermessi.ACCESSO_NEGATO)
                                    {
                                        listaDocumenti.Add(documentodaVisualizzare);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                continue;
                            }
                        }
                    }
                }

                GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio = tipoMessaggio;
                return listaDocumenti;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
                return null;
            }
        }
        /// <summary>
        /// Same scan as GetDocumentiByFascicolo, but it returns only (category, document id) pairs,
        /// and bCopia tightens the permission filter. Example: a document whose permission is
        /// neither ACCESSO_NEGATO nor one of the two LETTURA_MODIFICA_INSERIMENTO values is
        /// returned when bCopia is false and left out when bCopia is true.
        /// </summary>
        public List<Documento> GetDocumentiPerFascicolo(int codFascicolo, bool bCopia)
        {
            const string NomeFunzione = "GetDocumentiPerFascicolo";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                List<Documento> listaDocumenti = new List<Documento>();
                CorpoFascicoli_Collection listaDaFascicolo = new CorpoFascicoli_Collection();
                Fascicoli_Corpo_Collection fascicolo = Fascicoli_Corpo.GetByCodice(codFascicolo, ClsFramework.CodiceDitta);
                enumMessaggeType tipoMessaggio = GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio;
                GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio = enumMessaggeType.MESSAGGEBOX;
                GestoreMessaggi.ClsGestioneMessaggi.AzzeraListaMessaggiErrore();

                if (fascicolo != null)
                {
                    foreach (Fascicoli_Corpo fascicoloItem in fascicolo)
                    {
                        if (fascicoloItem.CodProspettiva.HasValue && fascicoloItem.ChiaveProspettiva.HasValue)
                        {
                            try
                            {
                                ClsDocumento documentodaVisualizzare=ClsDocumento.GetDocumentoById((int) fascicoloItem.CodProspettiva,(int) fascicoloItem.ChiaveProspettiva, false);
                                if (documentodaVisualizzare != null)
                                {
                                    enumPermessi permesso=ClsDocumento.GetPermessoDocumento((int) fascicoloItem.CodProspettiva, documentodaVisualizzare);
                                    bool mostra = false;
                                    // Without bCopia, any permission except ACCESSO_NEGATO is
                                    // accepted. With bCopia, only the two
                                    // LETTURA_MODIFICA_INSERIMENTO variants, plain or LOCAL,
                                    // count.
                                    if (!bCopia)
                                        mostra = permesso != enumPermessi.ACCESSO_NEGATO;
                                    else
                                        mostra = permesso == enumPermessi.LETTURA_MODIFICA_INSERIMENTO || permesso == enumPermessi.LETTURA_MODIFICA_INSERIMENTO_LOCAL;

                                    if (mostra)
                                    {
                                        // Only the keys are stored here. Callers such as
                                        // ImportFascicolo reload each document by these two
                                        // values.
                                        listaDocumenti.Add(new Documento((int)fascicoloItem.CodProspettiva, (int)fascicoloItem.ChiaveProspettiva));
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                continue;
                            }
                        }
                    }
                }

                GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio = tipoMessaggio;
                return listaDocumenti;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
                return null;
            }
        }
        /// <summary>
        /// Loads the header by primary key and the body rows by code and current company into this
        /// instance. It returns true whenever neither read throws, even if no header was found and
        /// TestaFascicolo ends up null. It returns false only after reporting an exception.
        /// </summary>
        public bool ValorizzaClsFascicoloByCodice(int iCodice)
        {
            const string NomeFunzione = "ValorizzaClsFascicoloByCodice";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                TestaFascicolo coreFascicolo = TestaFascicolo.GetByPk(iCodice);
                this.TestaFascicolo = coreFascicolo;

                ListaFascicoli = CorpoFascicolo.GetByCodice(iCodice, ClsFramework.CodiceDitta);
                return true;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
                return false;
            }
        }
        #endregion
        #region FUNZIONI STATICHE
        /// <summary>
        /// One static sender shared by all static methods for error reports and by the objects they
        /// create. Setting it affects every later static call.
        /// </summary>
        public static object senderStatico;

        public static bool FascicolaDocumento(int codCategoria,int codDocumento,int codFascicolo,bool bAutomatico)
        {
            CorpoFascicolo item =new CorpoFascicolo(senderStatico);
            item.CodCategoria = codCategoria;
            item.CodFascicolo = codFascicolo;
            item.CodiceDitta = ClsFramework.CodiceDitta;
            item.DaFascicolazioneAutomatica = bAutomatico ? "S" : "N";
            item.ChiaveProspettiva = codDocumento;
            return false;
        }

        public static List<TestaFascicolo> GetDatasetFascicoli(int codDocumento,bool bDocumentoPresente)
        {
            return null;
        }


        /// <summary>
        /// Looks up the automatic dossier linked to an order (commessa) for the given company and
        /// business company. It returns 0 when none is found, when it has no dossier code, or when
        /// the lookup throws. msgErrore stays empty unless an exception happened, in which case it
        /// holds the exception text, so callers must check msgErrore to tell "not found" apart from
        /// "failed".
        /// </summary>
        public static int GetCodiceFascicoloByCodCommessa(string codDitta, string codAzBusiness, int codCommessa, out string msgErrore)
        {
            int _codFasc = 0;
            string _ErrStr = string.Empty;
            const string NomeFunzione = "GetCodiceFascicoloByCodCommessa";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                BUS_FascicoliAutomatici fasc = new BUS_FascicoliAutomatici();

                // The result of the lookup replaces the object created just above, so only the
                // returned value matters.
                fasc = BUS_FascicoliAutomatici.GetFascicoloAutomaticoByCodCommessa(codDitta, codAzBusiness, codCommessa);
                if (fasc != null)
                {
                    if (fasc.CodFascicolo != null)
                    {
                        // CodFascicolo is converted with Convert.ToInt32, which accepts any
                        // convertible value. A value that cannot be converted throws, and the
                        // method then returns 0 with the error text.
                        _codFasc = Convert.ToInt32(fasc.CodFascicolo);
                    }
                }

            }
            catch (Exception ex)
            {
                _ErrStr = ex.ToString();
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
            }
            msgErrore = _ErrStr;
            return _codFasc;
        }

        /// <summary>
        /// Same contract as GetCodiceFascicoloByCodCommessa, keyed by opportunity code: 0 for not
        /// found, no code, or error, and msgErrore filled only on exception.
        /// </summary>
        public static int GetCodiceFascicoloByCodOppo(string codDitta, string codAzBusiness, int codOppo, out string msgErrore)
        {
            int _codFasc = 0;
            string _ErrStr = string.Empty;
            const string NomeFunzione = "GetCodiceFascicoloByCodOppo";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                BUS_FascicoliAutomatici fasc = new BUS_FascicoliAutomatici();

                fasc = BUS_FascicoliAutomatici.GetFascicoloAutomaticoByCodOppo(codDitta, codAzBusiness, codOppo);
                if (fasc != null)
                    if (fasc.CodFascicolo != null)
                    {
                        _codFasc = Convert.ToInt32(fasc.CodFascicolo);
                    }

            }
            catch (Exception ex)
            {
                _ErrStr = ex.ToString();
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
            }
            msgErrore = _ErrStr;
            return _codFasc;
        }

        /// <summary>
        /// Same contract as the other automatic-dossier lookups. The offer is identified by year,
        /// number, series and document type (tipork) together, and all four are passed unchanged to
        /// the lookup.
        /// </summary>
        public static int GetCodiceFascicoloByCodOfferta(string codDitta, string codAzBusiness, Int16 td_anno, int td_numord, string td_serie, string td_tipork, out string msgErrore)
        {
            int _codFasc = 0;
            string _ErrStr = string.Empty;
            const string NomeFunzione = "GetCodiceFascicoloByCodOfferta";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                BUS_FascicoliAutomatici fasc = new BUS_FascicoliAutomatici();

                fasc = BUS_FascicoliAutomatici.GetFascicoloAutomaticoByCodOfferta(codDitta, codAzBusiness, td_anno, td_numord, td_serie, td_tipork);
                if (fasc != null)
                    if (fasc.CodFascicolo != null)
                    {
                        _codFasc = Convert.ToInt32(fasc.CodFascicolo);
                    }

            }
            catch (Exception ex)
            {
                _ErrStr = ex.ToString();
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
            }
            msgErrore = _ErrStr;
            return _codFasc;
        }

        /// <summary>
        /// Sets or clears the lock on dossier codFasc through the database layer and returns its
        /// result. On an exception it returns false and msgErrore holds the exception text;
        /// otherwise msgErrore is empty.
        /// </summary>
        public static bool SetBloccoFascicolo(int codFasc, bool isBloccato, out string msgErrore)
        {
            bool ret = false;
            string _ErrStr = string.Empty;
            const string NomeFunzione = "SetBloccoFascicolo";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.Fascicoli_Testa fasc = new DB.Fascicoli_Testa();

                ret = DB.Fascicoli_Testa.SetBloccoFascicolo(codFasc, isBloccato);

            }
            catch (Exception ex)
            {
                _ErrStr = ex.ToString();
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
            }
            msgErrore = _ErrStr;
            return ret;
        }
        #region DUPLICA E IMPORT
        /// <summary>
        /// Copies (IsDuplica true) or links (IsDuplica false) the documents of dossier codFasc into
        /// dossier idFascicoloDestinazione. If the destination header is not found, nothing is
        /// imported and the result is false with an empty message.
        /// </summary>
        public static bool DuplicaFascicolo(int codFasc, int idFascicoloDestinazione,bool IsDuplica, out string msgErrore)
        {
            bool ret = false;
            bool IsTutteCategorie = true;
            string _ErrStr = string.Empty;
            const string NomeFunzione = "DuplicaFascicolo";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                List<Utility.Categoria> listaCategorie = new List<Utility.Categoria>();
                TestaFascicolo fascDestinazione = TestaFascicolo.GetByPk(idFascicoloDestinazione);

                // Category choice: when the destination has a workflow whose flgBloccoFascCat is
                // false, only the categories that GetListaCategorieByFascicolo returns for the
                // source dossier are imported. In every other case IsTutteCategorie stays true and
                // all categories pass, and the empty list is ignored.
                if (fascDestinazione != null)
                {
                    // A dossier with no workflow imports every category.
                    clsWF_MTesta wf = fascDestinazione.idWorkFlow.HasValue ? clsWF_MTesta.GetByPk(fascDestinazione.idWorkFlow.Value) : null;
                    if (wf != null)
                    {
                       if(!wf.flgBloccoFascCat){
                            listaCategorie = DB.filtro.GetListaCategorieByFascicolo(ClsFramework.CodiceDitta, codFasc);
                            IsTutteCategorie = false;
                        }
                    }
                    // The import result and its error text become this method's result. Errors
                    // collected during import come back in _ErrStr even when ret is true.
                    ret = ImportFascicolo(listaCategorie, codFasc, idFascicoloDestinazione, IsDuplica, IsTutteCategorie, out _ErrStr);
                    
                }
            }
            catch (Exception ex)
            {
                _ErrStr = ex.ToString();
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
            }
            msgErrore = _ErrStr;
            return ret;
        }

        /// <summary>
        /// Takes every document that GetDocumentiPerFascicolo (without the copy filter) returns for
        /// the source dossier and either duplicates it into the destination or links it there. It
        /// returns true whenever no exception escapes, and strErrore then lists every error raised
        /// during the run, one per line. It returns false with the exception message otherwise. The
        /// message type is restored on both paths.
        /// </summary>
        public static bool ImportFascicolo(List<Categoria> lstCategorieDImportare, int icodFasc, int IdFascicoloDestinazione, bool bDuplica, bool IsTutteCategorie, out string strErrore)
        {
            strErrore = "";
            enumMessaggeType tipoSalvataggio = GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio;
            try
            {
                GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio = enumMessaggeType.MESSAGGEBOX;

                GestoreMessaggi.ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                // A temporary instance with a null sender is used only to reach the instance
                // method GetDocumentiPerFascicolo.
                ClsFascicolo testData = new ClsFascicolo(null);
                List<Documento> GetDocumentiPerFascicolo = new List<Documento>();
                GetDocumentiPerFascicolo = testData.GetDocumentiPerFascicolo(icodFasc, false);
                if (GetDocumentiPerFascicolo != null)
                {
                    foreach (Documento docPartenza in GetDocumentiPerFascicolo)
                    {
                        // A document passes when its category is in the list or when
                        // IsTutteCategorie is true. Example: with list {3, 7} and IsTutteCategorie
                        // false, documents of categories 3 and 7 are processed and one of category
                        // 5 is skipped.
                        if ((lstCategorieDImportare.Find(x=>x.idCategoria==docPartenza.idCategoria) != null) || IsTutteCategorie)
                        { 
                            ClsDocumento docFileFascicolo1 = ClsDocumento.GetDocumentoById(docPartenza.idCategoria, docPartenza.idDocumento);
                            if (bDuplica)
                            {
                                #region DUPLICA
                                // Duplicate path: the source file is downloaded. The object loaded
                                // for id 0 in the same category then gets the downloaded file's
                                // stream, path and name and is saved as the copy.
                                // MantieniFileOriginale is set to false on the copy.
                                docFileFascicolo1.DowloadFile();
                                ClsDocumento docTemp1 = ClsDocumento.GetDocumentoById(docPartenza.idCategoria, 0);
                                string FileDaImportare = docFileFascicolo1.PathCompletoFileDowload;
                                // The business-link data is cleared before loading the file. It is
                                // set again below only when the destination dossier's business
                                // keys match the source's.
                                docTemp1.BusSalvataggio = null;
                                docTemp1.LoadStreamFromfile(FileDaImportare);

                                docTemp1.PathCompletoFile = FileDaImportare;
                                docTemp1.PathCompletoFileDowload = FileDaImportare;
                                string NomeFile = GestoreFiles.ClsGestoreFiles.GetNomeFilesFromPath(FileDaImportare);
                                docTemp1.SetNomeFile(NomeFile);

                                docTemp1.MantieniFileOriginale = false;

                                // A body row linking the copy to the destination dossier is added
                                // before saving, marked as not automatic ("N"). It uses the
                                // IdDocumento value the copy holds at this point.
                                CorpoFascicolo fascIns = new CorpoFascicolo();

                                fascIns.CodFascicolo = IdFascicoloDestinazione;
                                fascIns.ChiaveProspettiva = docTemp1.IdDocumento;
                                fascIns.CodCategoria = docTemp1.IdCategoria;
                                fascIns.CodiceDitta = ClsFramework.CodiceDitta;
                                fascIns.DaFascicolazioneAutomatica = "N";
                                docTemp1.Fascicolo.Add(fascIns);


                                ClsInfoBus infoBusIns = null;
                                if (docFileFascicolo1.BusSalvataggio != null)
                                {
                                    //salvo su info_busCopia i valori attuali
                                    Dictionary<string, string> dicoBusCoiacopia = null;
                                    // Only the first save-info entry flagged bPrincipale is copied
                                    // into a new dictionary, so removing keys below does not
                                    // change the source document's data. If no entry is flagged,
                                    // the dictionary stays null and the copy gets no business
                                    // link.
                                    foreach (ClsInfoSalvataggio info in docFileFascicolo1.BusSalvataggio.ListaInfoSalvataggio)
                                    {
                                        if (info.bPrincipale)
                                        {
                                            dicoBusCoiacopia = new Dictionary<string, string>();
                                            foreach (var keypair in info.ListCampiValore)
                                            {
                                                dicoBusCoiacopia.Add(keypair.Key, keypair.Value);
                                            }
                                            break;
                                        }
                                    }
                                    if (dicoBusCoiacopia != null)
                                    {
                                        // Technical fields are stripped from both sides so that
                                        // only business key names are compared.
                                        RimuoviNonChiaveBusiness(dicoBusCoiacopia);

                                        ClsInfoBus infoBusTemp = ClsInfoBus.GetByIdFascicolo(IdFascicoloDestinazione);
                                        if (infoBusTemp.ListaInfoSalvataggio != null && infoBusTemp.ListaInfoSalvataggio.Count > 0)
                                        {
                                            List<ClsInfoSalvataggio> listSalvPrinc = infoBusTemp.ListaInfoSalvataggio;
                                            Dictionary<string, string> dicoBusDest = listSalvPrinc[0].ListCampiValore;
                                            RimuoviNonChiaveBusiness(dicoBusDest);
                                            // The keys match when the counts are equal and every
                                            // destination key is present in the source copy.
                                            // Values are not compared. Example: source {Cliente,
                                            // Commessa} and destination {Cliente, Commessa} match.
                                            // Destination {Cliente, Ordine} does not match, so
                                            // infoBusIns stays null.
                                            if (dicoBusCoiacopia.Count == dicoBusDest.Count)
                                            {
                                                bool IsCampiEquivalenti = true;

                                                foreach (KeyValuePair<string, string> itemCopia in dicoBusDest)
                                                {
                                                    //devo trovare la KEY 
                                                    if (!dicoBusCoiacopia.Keys.Contains(itemCopia.Key))
                                                    {
                                                        IsCampiEquivalenti = false;
                                                        break;
                                                    }
                                                }
                                                if (IsCampiEquivalenti)
                                                {
                                                    // On a match the destination dossier's business info
                                                    // is read again and attached to the copy.
                                                    infoBusIns = ClsInfoBus.GetByIdFascicolo(IdFascicoloDestinazione);
                                                }
                                            }
                                        }

                                    }
                                }
                                docTemp1.BusSalvataggio = infoBusIns;

                                //forzatura per duplica fascicolo
                                docTemp1.ValoriCorpo = docFileFascicolo1.ValoriCorpo;

                                // A failed save is recorded through GeneraErrore with the source
                                // document id. The loop then moves on, and the error later shows
                                // up in strErrore while the method still returns true.
                                if (!docTemp1.SalvaDocumento())
                                {
                                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore("", "", "Documento non copiato. IdCampo: " + docFileFascicolo1.IdDocumento.Value.ToString(), enumTipoErrore.SQL);
                                    continue;
                                }
                                else
                                {
                                    string strMessaggioMappatura = "";
                                    //rileggo il documento per avere tutti i parametri di mappatura
                                    docTemp1 = ClsDocumento.GetDocumentoById((int)docTemp1.IdCategoria, (int)docTemp1.IdDocumento);
                                    ClsBusDitte busDittaAbilitata = ClsBusDitte.GetByDittaBed(ClsFramework.CodiceDitta);
                                    if (busDittaAbilitata != null)
                                    {
                                        List<string> listaOggetti = new List<string>();
                                        if (!string.IsNullOrEmpty(busDittaAbilitata.AziendaBusiness))
                                        {
                                            listaOggetti = ClsTestaAssociazioneCategoriaGestionale.GetOggettiByCodCategoria((int)docTemp1.IdCategoria, busDittaAbilitata.AziendaBusiness);
                                            if (listaOggetti != null)
                                            {
                                                // The mapping values are forced only when the
                                                // company has a business company and the category is
                                                // associated with exactly one object. With zero or
                                                // several objects the attributes are left as saved.
                                                if (listaOggetti.Count == 1)
                                                {
                                                    //forzo i valori dalle info_Bus
                                                    docTemp1.BusSalvataggio.AziendaBus = busDittaAbilitata.AziendaBusiness;
                                                    docTemp1.BusSalvataggio.DittaBUS = busDittaAbilitata.DittaBusiness;
                                                    docTemp1.BusSalvataggio.CodiceOggetto = listaOggetti[0];

                                                    ClsTestaAssociazioneCategoriaGestionale infoOggetto = ClsTestaAssociazioneCategoriaGestionale.GetTipoOggetto(docTemp1.BusSalvataggio.AziendaBus, docTemp1.BusSalvataggio.CodiceOggetto, (int)docTemp1.IdCategoria);
                                                    if (infoOggetto != null)
                                                    {
                                                        docTemp1.BusSalvataggio.TipoOggetto = infoOggetto.TipologiaOggetto;
                                                        docTemp1.BusSalvataggio.Serie = infoOggetto.Serie;
                                                        docTemp1.BusSalvataggio.Registro = infoOggetto.Registro;
                                                        // Type, series and register come from the
                                                        // category–object association. Then the attributes
                                                        // are updated from the mapping.
                                                        // strMessaggioMappatura receives that step's message
                                                        // and is not used after it.
                                                        docTemp1.AggiornaAtributiDaMappatura(out strMessaggioMappatura);
                                                    }
                                                }

                                            }
                                        }
                                    }

                                }
                                #endregion
                            }
                            else
                            {
                                #region collega
                                // Link path: no file is copied. A body row for the destination
                                // dossier is added only when the document has none yet, so
                                // importing twice does not create a duplicate link. Aggiorna then
                                // writes the document's rows using its category and id.
                                CorpoFascicoli_Collection fascCollegati = docFileFascicolo1.Fascicolo;
                                List<CorpoFascicolo> fascCollegatiPerFascD = fascCollegati.FindAll(x => x.CodFascicolo == IdFascicoloDestinazione);
                                if (fascCollegatiPerFascD == null || fascCollegatiPerFascD.Count == 0)
                                {
                                    CorpoFascicolo fascIns = new CorpoFascicolo();

                                    fascIns.CodFascicolo = IdFascicoloDestinazione;
                                    fascIns.ChiaveProspettiva = docFileFascicolo1.IdDocumento;
                                    fascIns.CodCategoria = docFileFascicolo1.IdCategoria;
                                    fascIns.CodiceDitta = ClsFramework.CodiceDitta;
                                    fascIns.DaFascicolazioneAutomatica = "N";
                                    docFileFascicolo1.Fascicolo.Add(fascIns);
                                    docFileFascicolo1.Fascicolo.Aggiorna((int)docFileFascicolo1.IdCategoria, (int)docFileFascicolo1.IdDocumento);
                                }

                                #endregion
                            }
                        }
                    }
                }

                // Every error raised during the run, such as save failures or errors from the
                // document and database layers, is joined into strErrore. The list is then cleared
                // so later callers start from an empty list.
                List<GestoreMessaggi.ClsErrore> listaErrori = GestoreMessaggi.ClsGestioneMessaggi.GetListaMessaggiErrore();
                if (listaErrori != null)
                {
                    foreach (GestoreMessaggi.ClsErrore er in listaErrori)
                    {
                        strErrore += er.Descrizione + Environment.NewLine;
                    }
                }
                GestoreMessaggi.ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio = tipoSalvataggio;

                return true;
            }
            catch (Exception ex)
            {
                strErrore = " Attenzione errore in fase di import. Err: " + ex.Message;
                GestoreMessaggi.ClsGestioneMessaggi.TipoMessaggio = tipoSalvataggio;
                return false;
            }

        }

        /// <summary>
        /// Removes the technical and bookkeeping fields from a business field dictionary, leaving
        /// only business keys. Dictionary.Remove ignores keys that are missing, so any subset of
        /// these fields may be present. The keys are matched by the dictionary's own comparer; for
        /// the dictionary built in ImportFascicolo that is the default, case-sensitive one.
        /// </summary>
        private static void RimuoviNonChiaveBusiness(Dictionary<string, string> elencocampi)
        {
            elencocampi.Remove("Id");
            elencocampi.Remove("CodiceCategoria");
            elencocampi.Remove("ChiaveRecordCategoria");
            elencocampi.Remove("DaArchiviazioneAutomatica");
            elencocampi.Remove("DaAssociazioneDifferita");
            elencocampi.Remove("AziendaBusiness");
            elencocampi.Remove("codditt");
            elencocampi.Remove("DaArchiviazioneConBarcode");
            elencocampi.Remove("PRINCIPALE");
            elencocampi.Remove("CodFascicolo");
        }
        #endregion
        #region MENU CONTESTUALI
        /// <summary>
        /// Scans the current user's groups in order and stops at the first group whose first rights
        /// row for the current company has Scrittura equal to "S". The result then depends only on
        /// whether this computer is enabled for the DOCUMENTALE module: false if it is, true if it
        /// is not. If no group qualifies, or an exception is reported, the result is false.
        /// </summary>
        public static bool ControllaDirittiUtente()
        {
            const string NomeFunzione = "ControllaDirittiUtente";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                Gruppi_AssociazioneUtenti_Collection gruppiUtente = Gruppi_AssociazioneUtenti.GetBy_Utente(ClsFramework.Login);
                foreach (Gruppi_AssociazioneUtenti gruppoUtente in gruppiUtente)
                {
                    DataTable dittaTemp = DirittiGruppiDitta.GetByGruppi_Permessi(gruppoUtente.CodGruppo, ClsFramework.CodiceDitta);
                    if (dittaTemp != null && dittaTemp.Rows.Count > 0)
                    {
                        if (dittaTemp.Rows[0]["Scrittura"].ToString().Equals("S"))
                        {
                            ClsSecurity securityFasc = new ClsSecurity(senderStatico);
                            if (securityFasc.IsComputerAbilitatoModulo(enumModuli.DOCUMENTALE))
                                return false;
                            else
                                return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
                return false;
            }
        }
        #endregion
        #endregion

        #region FUNZIONI PRIVATE
        /// <summary>
        /// Maps the loaded header into a database header record. Booleans become "S"/"N" and
        /// Riferimento3 is always empty. A new record gets the current company code and the highest
        /// existing code plus 1, for example 41 becomes 42. An existing record keeps its own
        /// company and code.
        /// </summary>
        public Fascicoli_Testa GetFascicoloByCls(ClsFascicolo fascicolo,bool isNuovo)
        {
            const string NomeFunzione = "GetFascicoloByCls";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                Fascicoli_Testa items = new Fascicoli_Testa();
                items.DataApertura = fascicolo.testaFascicolo.DataApertura;
                items.DataChiusura = fascicolo.testaFascicolo.DataChiusura;

                items.Descrizione = fascicolo.testaFascicolo.Descrizione;
                items.Note = fascicolo.testaFascicolo.Note;

                items.Riferimento1 = fascicolo.testaFascicolo.Riferimento1;
                items.Riferimento2 = fascicolo.testaFascicolo.Riferimento2;
                items.Riferimento3 = string.Empty;

                items.UtenteCreatore = fascicolo.testaFascicolo.UtenteCreatore;
                items.Temporaneo = fascicolo.testaFascicolo.Temporaneo ? "S" : "N";
                items.Automatico = fascicolo.testaFascicolo.Automatico ? "S" : "N";

                if (isNuovo)
                {
                    items.CodiceDitta = ClsFramework.CodiceDitta;
                    // GetMaxCodice returns 0 after an error, which gives code 1. A null maximum
                    // stays null after adding 1, because nullable arithmetic with null yields
                    // null.
                    items.Codice = GetMaxCodice() + 1;
                }
                else
                {
                    items.CodiceDitta = fascicolo.testaFascicolo.CodiceDitta;
                    items.Codice = fascicolo.testaFascicolo.Codice;
                }
                return items;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
                return null;
            }
        }
        /// <summary>
        /// Highest dossier header code as read by the database layer. It returns 0 when that read
        /// throws, after reporting the error.
        /// </summary>
        public int? GetMaxCodice()
        {
            const string NomeFunzione = "GetMaxCodice";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                return Fascicoli_Testa.GetMaxCodice();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
                return 0;
            }
        }

        /// <summary>
        /// Inserts this instance's header as a new dossier with a freshly computed code and returns
        /// the database layer's result. It returns 0 after any reported error, including a null
        /// mapping result.
        /// </summary>
        public int Insert()
        {
            const string NomeFunzione = "Insert";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                Fascicoli_Testa objDBTesta = GetFascicoloByCls(this,true);
                int res = objDBTesta.Insert();
                return res;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
                return 0;
            }
        }
        /// <summary>
        /// Updates the header record identified by the loaded TestaFascicolo's company and code,
        /// with the same mapping and the same 0-on-error result as Insert.
        /// </summary>
        public int Update()
        {
            const string NomeFunzione = "Update";
            string MessaggioErrore = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                Fascicoli_Testa objDBTesta = GetFascicoloByCls(this, false);
                int res = objDBTesta.Update();
                return res;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, MessaggioErrore, ex.ToString(), enumTipoErrore.SQL);
                return 0;
            }
        }
        #endregion
        public List<ClsDirittiGruppi> DirittiGruppi
        {
            get { return _lstDirittiGruppi; }
            set { _lstDirittiGruppi = value; }
        }
        private List<ClsDirittiGruppi> _lstDirittiGruppi;
    }
}
