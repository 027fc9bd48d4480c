/*
 * Wraps one record of a category's dynamic table together with its archived file, and offers
 * static helpers that load, list, filter, zip and export such records. GetDocumentoById builds an
 * instance by turning each column definition of the category into a ValoriCorpoDocumento and
 * filling it from the matching row, then resolves the permission, bus data, fascicoli and FE
 * flags. Most instance members look fields up in ValoriCorpo by column name, so that list and the
 * two ids must be set before they run. SalvaDocumento stores the file under a freshly built
 * relative path and inserts or updates the row; in a versioned category it creates a new revision
 * by saving the same instance again with its id reset to zero. Deletion, signature and lotto
 * members work on an already loaded document and share the static senderStatico and the global
 * ClsFramework state (login, company code, message mode).
 */
using System;
using System.Collections.Generic;
using System.Data;
using GestoreMessaggi;
using Utility;
using GestoreFiles;
using System.IO.Packaging;
using System.IO;
using System.Linq;

namespace GestoreFramework
{
    /// <summary>
    /// Instance state mirrors one category record; StreamFile, PathCompletoFile, Fascicolo and
    /// AssociazioneMultifile fill themselves on first read from ValoriCorpo or from the two ids, so
    /// those must be in place before the lazy properties are read.
    /// </summary>
    public class ClsDocumento : Cls_Base
    {
        /// <summary>
        /// Passed to Cls_Base.GetChiamante together with each method's own name to build the caller
        /// label that appears in generated messages.
        /// </summary>
        private const string NomeClasse = "ClsDocumento";
        /// <summary>
        /// Static and therefore shared by every instance and by the static methods; used as the
        /// message sender in static code and copied into ClsGestoreFiles.senderStatico before file
        /// operations so both layers report to the same receiver.
        /// </summary>
        public static object senderStatico;

        #region Variabili private

        //--PERMETTE DI CAPIRE SE IL FILE E FIRMATO
        private bool isFirmato;
        //--PERMETTE DI CAPIRE SE IL FILE ARRIVA DALLA FE, OPPURE SE E' FIRMATO
        private bool isFE = false;
        /// <summary>
        /// Set in GetDocumentoById only when an FE console record exists, from its
        /// TipoArchiviazione being "M"; it stays false when the FE flag came from a notification
        /// record instead.
        /// </summary>
        private bool isFE_Arc_Manuale = false;

        //--CLASSE CHE GESTISCE LE DIPENDENZE DELLO STREAM DEL FILE
        private System.IO.Stream streamFile = null;

        //--PATH COMPLETO DEI FILE COMPRENDENTE ANCHE IL NOME DEL FILE
        private string pathCompletoFile = null;

        //--PATH COMPLETO DEI FILE FIRMATI COMPRENDENTE ANCHE IL NOME DEL FILE
        private string pathCompletoFileFirmato;
        private string pathRelativoFile;
        //--PARH COMPLETO COMPRENDENTE ANCHE IL NOME DEL FILE NELLA CARTELLA TEMPORANEA IN CASO DI UPDATE
        private string pathCompletoFileDowload = string.Empty;

        //--CONTIENE I VALORI DI TUTTI I CAMPI DELLA CATEGORIA
        private List<ValoriCorpoDocumento> _valoriCorpo;
        /// <summary>
        /// Filled from the category header's Versioning flag when a document is loaded; decides
        /// whether saving creates revisions and whether deletion descends into the revision chain.
        /// </summary>
        private bool gestisciRevisioni;
        /// <summary>
        /// Starts as an empty collection, so the lazy load in Fascicolo runs only after something
        /// has assigned null to it.
        /// </summary>
        private CorpoFascicoli_Collection _fascicolo = new CorpoFascicoli_Collection();
        /// <summary>
        /// Written by GetPermessoDocumento (directly, since it is a static member of the same
        /// class) and read by ControlliBloccantiCancellazione and the permission checks in
        /// GetDocumentoById.
        /// </summary>
        private Utility.ClsStrutture.enumPermessi permessoDoc;
        private ClsInfoBus _BusSalvataggio;
        /// <summary>
        /// Null until assigned; many members read it through Convert.ToInt32 or .Value, so it has
        /// to be set before saving, deleting or lotto work.
        /// </summary>
        private int? idCategoria;
        /// <summary>
        /// Zero marks a document that has not been inserted yet; SalvaDocumento replaces it with
        /// the new progressive id after the insert path runs.
        /// </summary>
        private int? idDocumento;
        /// <summary>
        /// Null means "not loaded yet"; SalvaDocumento reads this field directly, so only
        /// associations loaded or assigned before the save are inserted for a new document.
        /// </summary>
        private ClsMultiFile_Associazione_Collection _associazioneMultifile=null;
        /// <summary>
        /// Set to true when a replacement file is archived for an existing document; SalvaDocumento
        /// then clears its local path values instead of recomputing the stored relative path.
        /// </summary>
        private bool isFileModificato = false;
        /// <summary>
        /// When false, the source file at PathCompletoFile is deleted after its content has been
        /// archived; the revision branch of SalvaDocumento sets it to true when the source is the
        /// archived file itself.
        /// </summary>
        private bool _mantieniFileOriginale;
        /// <summary>
        /// Name the user chose for the file; on save it overwrites the NomeFileOriginale field, but
        /// only when a working copy path is set.
        /// </summary>
        private string nomeOrigineFile;

        #endregion Variabili private
        #region Costruttori

        /// <summary>
        /// Passes the sender to the base class and also stores it in senderPerGestore, which
        /// instance methods use as the message sender.
        /// </summary>
        public ClsDocumento(object senderPerGestore)
            : base(senderPerGestore)
        {
            this.senderPerGestore = senderPerGestore;
        }

        #endregion Costruttori
        #region Proprietà publiche

        /// <summary>
        /// Set from the FirmaDigitale column on load, and by SalvaDocumento for a new document
        /// whose file name ends in a signature extension.
        /// </summary>
        public bool IsFirmato
        {
            get { return isFirmato; }
            set { isFirmato = value; }
        }

        /// <summary>
        /// True when an FE console record or an FE notification record exists for the document; the
        /// save, delete and signature-delete paths refuse such a document unless their FE variant
        /// is called.
        /// </summary>
        public bool IsFE
        {
            get
            {
                return isFE;
            }

            set
            {
                isFE = value;
            }
        }
        public bool IsFE_Arc_Manuale
        {
            get
            {
                return isFE_Arc_Manuale;
            }

            set
            {
                isFE_Arc_Manuale = value;
            }

        }


        public bool GestisciRevisioni
        {
            get
            {
                return gestisciRevisioni;
            }

            set
            {
                gestisciRevisioni = value;
            }
        }
        
        public int? IdCategoria
        {
            get
            {
                return idCategoria;
            }

            set
            {
                idCategoria = value;
            }
        }
        
        public int? IdDocumento
        {
            get
            {
                return idDocumento;
            }

            set
            {
                idDocumento = value;
            }
        }
        
        /// <summary>
        /// Lazy stream of the archived file, resolved from the PathFile field of ValoriCorpo on
        /// first read and cached together with the absolute path.
        /// </summary>
        public System.IO.Stream StreamFile
        {
            get
            {
                if (streamFile == null && this != null)
                {
                    // A missing PathFile entry makes Find return null and the next line throw, so
                    // ValoriCorpo must contain the standard columns before this getter runs.
                    ValoriCorpoDocumento v = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("PathFile"));
                    string pathRelFileDocumento = v.Valore.ToString();

					// Copies the static sender only when one is set, so a sender already placed on
					// ClsGestoreFiles by other code is not overwritten with null.
					if (senderStatico != null)
						GestoreFiles.ClsGestoreFiles.senderStatico = senderStatico;
					streamFile = GestoreFiles.ClsGestoreFiles.GetStreamByPathRelativo(pathRelFileDocumento, false);
                    // Goes through the property setter, which caches the absolute path so a later
                    // PathCompletoFile read does not resolve the path a second time.
                    this.PathCompletoFile = GestoreFiles.ClsGestoreFiles.GetPathAssoluto(pathRelFileDocumento, false);
                }

                return streamFile;
            }
            // GetDocumentoById assigns null here, so the first read after loading triggers the
            // lazy resolution above.
            set { streamFile = value; }
        }
        
        /// <summary>
        /// Lazy absolute path of the archived file; an empty cached value triggers resolution from
        /// the PathFile field through ClsGestoreFiles.
        /// </summary>
        public string PathCompletoFile
        {
            get
            {
                if (string.IsNullOrEmpty(this.pathCompletoFile))
                {
                    
                    ValoriCorpoDocumento v = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("PathFile"));
                    string pathRelFileDocumento = v.Valore.ToString();
					if (senderStatico != null)
						GestoreFiles.ClsGestoreFiles.senderStatico = senderStatico;
					// Resolving the path also reloads the stream and replaces whatever streamFile
					// held, so reading this property with an empty cached path discards a stream
					// that was set earlier, for example by LoadStreamFromfile.
					streamFile = GestoreFiles.ClsGestoreFiles.GetStreamByPathRelativo(pathRelFileDocumento, false);
                    this.pathCompletoFile = GestoreFiles.ClsGestoreFiles.GetPathAssoluto(pathRelFileDocumento, false);
                }

                return pathCompletoFile;
            }
            // Assigning an empty string makes the next read resolve the path again from PathFile.
            set { pathCompletoFile = value;  }
        }
        /// <summary>
        /// Finds the signed copy by swapping the "Cartella Indicizzati" segment of the archived
        /// path for "Cartella Firmati" and probing ".p7m" before ".tsd"; for a path ending
        /// "Cartella Indicizzati\12.pdf" it first tests "Cartella Firmati\12.pdf.p7m".
        /// </summary>
        public string PathCompletoFileFirmato
        {
            get
            {
                string nomeFile = this.PathCompletoFile.Replace(@"Cartella Indicizzati", @"Cartella Firmati");
                if (GestoreFiles.ClsGestoreFiles.EsistenzaFile(nomeFile + ".p7m")) //firma p7m
                {
                    return nomeFile + ".p7m";
                }
                else if (GestoreFiles.ClsGestoreFiles.EsistenzaFile(nomeFile + ".tsd")) //firma tsd
                {
                    return nomeFile + ".tsd";
                }
                else //è possibile che il file sia in un altra cartella
                {
                    // When neither extension exists next to the indexed file, the search is
                    // repeated under the separate base folder for signed files configured in the
                    // ASFD parameters.
                    ClsASFDParametri par = ClsASFDParametri.GetRecordParametri();
                    if (!string.IsNullOrEmpty(par.PathBaseFileFirmati))
                    {
                        string pathRel = this.GetPathNomeFile();
                        pathRel = pathRel.Replace(@"Cartella Indicizzati", @"Cartella Firmati");
                        // The PathFile value is relative, so combining it with the alternative
                        // base gives the absolute candidate in that tree.
                        nomeFile = System.IO.Path.Combine(par.PathBaseFileFirmati, pathRel);
                        if (GestoreFiles.ClsGestoreFiles.EsistenzaFile(nomeFile + ".p7m")) //firma p7m
                        {
                            return nomeFile + ".p7m";
                        }
                        if (GestoreFiles.ClsGestoreFiles.EsistenzaFile(nomeFile + ".tsd")) //firma tsd
                        {
                            return nomeFile + ".tsd";
                        }
                    }
                }
                // When no signed file is found the candidate is returned without any extension,
                // and callers such as DeleteFirmato receive that path as is.
                return nomeFile;
            }
        }
        
        public string PathRelativoFile
        {
            get
            {
                return "";
            }
            set { pathRelativoFile = value; }
        }
        
        /// <summary>
        /// Path of a working copy of the file; DowloadFile sets it, and a non-empty value tells
        /// SalvaDocumento to read the file content back from this copy.
        /// </summary>
        public string PathCompletoFileDowload
        {
            get { return pathCompletoFileDowload; }
            set { pathCompletoFileDowload = value; }
        }
        
        /// <summary>
        /// One entry per category column, in the order of the category's CorpoCAT list; members
        /// find fields by CorpoCat.Nome, so renamed or missing standard columns make those lookups
        /// fail.
        /// </summary>
        public List<ValoriCorpoDocumento> ValoriCorpo
        {
            get { return _valoriCorpo; }
            set { _valoriCorpo = value; }
        }
        
        public ClsStrutture.enumPermessi PermessoDoc
        {
            get
            {
                return permessoDoc;
            }

            set
            {
                permessoDoc = value;
            }
        }
        public ClsInfoBus BusSalvataggio
        {
            get
            {
                return _BusSalvataggio;
            }

            set
            {
                _BusSalvataggio = value;
            }
        }
        /// <summary>
        /// Queried again on every read; returns null when either id is missing instead of querying.
        /// </summary>
        public DataTable BusSalvataggioDt
        {
            get
            {
                if (idDocumento.HasValue && IdCategoria.HasValue)
                    return ClsInfoBus.GetDt(idDocumento.Value, IdCategoria.Value);
                else
                    return null;
            }
        }

        public bool IsFileModificato
        {
            get
            {
                return isFileModificato;
            }

            set
            {
                isFileModificato = value;
            }
        }
        
        public bool MantieniFileOriginale
        {
            get
            {
                return _mantieniFileOriginale;
            }

            set
            {
                _mantieniFileOriginale = value;
            }
        }
        
        /// <summary>
        /// Loads the fascicoli linked to this document when the field is null and falls back to an
        /// empty collection, so the getter does not hand null to SalvaDocumento, which calls
        /// Aggiorna on it.
        /// </summary>
        public CorpoFascicoli_Collection Fascicolo
        {
            get
            {
                if (_fascicolo == null)
                {
                    _fascicolo = CorpoFascicolo.GetByDocumento(this.idCategoria, this.idDocumento);
                    if (_fascicolo == null)
                        _fascicolo = new CorpoFascicoli_Collection();
                }
                return _fascicolo;
            }
            set
            {
                _fascicolo = value;
            }
        }
        /// <summary>
        /// Loads the multi-file associations of this document on first read and falls back to an
        /// empty collection when none are returned.
        /// </summary>
        public ClsMultiFile_Associazione_Collection AssociazioneMultifile
        {
            get
            {
                if (_associazioneMultifile == null)
                {
                    if (idCategoria.HasValue && idCategoria.HasValue)
                    {
                        _associazioneMultifile = ClsMultiFile_Associazione.GetByKeyDocumento(idCategoria.Value, idDocumento.Value);
                    }
                    if (_associazioneMultifile == null)
                        _associazioneMultifile = new ClsMultiFile_Associazione_Collection();
                }
                return _associazioneMultifile;
            }
            set
            {
                _associazioneMultifile = value;
            }
        }

        /// <summary>
        /// True when the "Ultima Revisione" field is "S"; any exception, such as a missing field or
        /// a null ValoriCorpo, yields true, so a document without revision fields counts as the
        /// active version.
        /// </summary>
        public bool VersioneAttiva
        {
            get
            {
                bool ret;
                try
                {
                    ret = (ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Ultima Revisione")).Valore == "S");
                }
                catch { ret = true; }
                return ret;
            }
        }

        public string NomeOrigineFile
        {
            get
            {
                return nomeOrigineFile;
            }

            set
            {
                nomeOrigineFile = value;
            }
        }
        #endregion Proprietà publiche

        #region Metodi privati
        /// <summary>
        /// Verifica se nella tabella CAT_ è presente il record della categoria
        /// </summary>
        /// <param name="codCategoria"></param>
        /// <returns>true se la categoria è presente e coerente, false altrimenti</returns>
        private static bool ControlloEsistenzaCategoria(int codCategoria, out string NomeCategoria)
        {
            // nomeFunzione and chiamante form the caller label used in every message raised by
            // this method.
            string nomeFunzione = "ControlloEsistenzaCategoria";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            NomeCategoria = string.Empty;
            try
            {
                // Loads the header by code, then loads a header again by that header's
                // description; if the second lookup has a different code, two headers share the
                // description and the category is rejected with a blocking error.
                DB.TestataProspettiva testataCat = DB.TestataProspettiva.GetByPk(codCategoria);
                // When no header exists for the code the method skips both checks and returns
                // true.
                if (testataCat != null)
                {
                    DB.TestataProspettiva tCat = DB.TestataProspettiva.GetByDescrizione(testataCat.Descrizione);
                    if (tCat != null)
                    {
                        // The out name is filled before the code comparison, so callers receive
                        // the description even when the method returns false for a mismatched
                        // code.
                        NomeCategoria = tCat.Descrizione;
                        if (testataCat.Codice != tCat.Codice)
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.CATEGORIA_CARICATA_NON_CORRISPONDE_SCELTA, ClsStrutture.enumTipoErrore.BLOCCANTE, testataCat.Descrizione);
                            return false;
                        }
                    }
                    else
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.FILTRI_E_CAMPI_PERSONALIZZATI_NON_CORRISPONDENTI_CATEGORIE, ClsStrutture.enumTipoErrore.BLOCCANTE, testataCat.Descrizione);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are reported as SEGNALAZIONE and treated as a failed check.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return false;
            }
        }

        /// <summary>
        /// Confirms that the category holds at least one row for the current company; when the
        /// category itself cannot be loaded the method returns true and leaves the failure to later
        /// steps.
        /// </summary>
        private static bool ControlloEsistenzaRecordInCategoria(int codCategoria)
        {
            string nomeFunzione = "ControlloEsistenzaRecordInCategoria";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                DataTable result = null;

                ClsCategoria clsCat = new ClsCategoria(senderStatico);
                if (clsCat.ValorizzaClasseCategoriaByCodice(codCategoria))
                {
                    List<ClsFiltroGenerico> lstFiltriCommand = new List<ClsFiltroGenerico>();

                    ClsFiltroGenerico f = new ClsFiltroGenerico();
                    // Builds an equality filter on the CodiceDitta column, taking the filter type
                    // from the column's type letter.
                    CorpoCategoria c = clsCat.GetCorpoByNomeColonna("CodiceDitta");
                    f.NomeFiltro = c.Nome;
                    f.Tipo = Tipo.GetTipoGenericByLettera(c.Tipo);
                    f.Operatore = "=";
                    f.Valore = ClsFramework.CodiceDitta;
                    lstFiltriCommand.Add(f);

                    result = clsCat.GetRecordCategoria(false, 0, lstFiltriCommand, " AND ");
                    // No rows for the company produces the blocking
                    // RECORD_NON_ASSOCIATO_DITTA_CORRENTE error with the category description.
                    if (result.Rows.Count <= 0)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.RECORD_NON_ASSOCIATO_DITTA_CORRENTE, ClsStrutture.enumTipoErrore.BLOCCANTE, clsCat.TestataCAT.Descrizione);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return false;
            }
        }

		/// <summary>
		/// Normalizes a raw DataTable value by column type: integers and floating values are parsed
		/// and printed back, dates become the current culture's short date, other types pass
		/// through; for example an integer column holding "007" yields "7".
		/// </summary>
		private static string GetValoreByTipo(string tipo, string valoreDataTable)
		{
			string nomeFunzione = "GetValoreByTipo";
			string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
			try
			{
				if (tipo.Equals(Tipo.GetIntero()))
				{
					// An empty or non-numeric text makes the conversion throw, so the catch logs
					// it and returns null, which becomes the field's value.
					int ret = Convert.ToInt32(valoreDataTable);

					return ret.ToString();
				}
				else if (tipo.Equals(Tipo.GetVirgolaMobile()))
				{
					double ret = Convert.ToDouble(valoreDataTable);

					return ret.ToString();
				}
				else if (tipo.Equals(Tipo.GetData()))
				{
					DateTime ret = Convert.ToDateTime(valoreDataTable);

					// ToShortDateString uses the current culture, so the stored text depends on
					// the machine's regional settings and drops the time part.
					return ret.ToShortDateString();
				}
				else
				{
					return valoreDataTable;
				}
			}
			catch (Exception e)
			{
				ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, e.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);

				return null;
			}
		}

		#endregion Metodi privati

        /// <summary>
        /// Restituisce il permesso dell'utente corrente sulla categoria e, se indicato, sul documento
        /// </summary>
        /// <param name="codCategoria"></param>
        /// <returns></returns>
        public static ClsStrutture.enumPermessi GetPermessoDocumento(int codCategoria, ClsDocumento documento)
        {
            string nomeFunzione = "GetPermessoDocumento";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                // Administrators get ELIMINAZIONE, the level every save and delete check asks for,
                // both as the return value and on the document when one is given.
                if (ClsFramework.IsAmministratore == true)
                {
                    if (documento != null)
                        documento.permessoDoc = ClsStrutture.enumPermessi.ELIMINAZIONE;
                    return ClsStrutture.enumPermessi.ELIMINAZIONE;
                }                

                // Category-level permission for the current login and company, used as the result
                // when no document-level refinement applies.
                ClsStrutture.enumPermessi permessoCategoria = ClsSecurity.GetPermesso(ClsFramework.Login, 
                    ClsFramework.CodiceDitta, ClsStrutture.enumTipoDiOggetto.CATEGORIA_PROSPETTIVA, codCategoria);
                if (documento != null)
                {
                    documento.permessoDoc = permessoCategoria;
                    // IdDocumento is nullable, so a null id compares as false here and, like zero,
                    // leaves the category permission in place.
                    if (documento.IdDocumento > 0)
                    {
                        // A category-level ELIMINAZIONE is kept as is; otherwise the extended
                        // per-document permission replaces it, with two exceptions handled just
                        // below.
                        if (permessoCategoria != ClsStrutture.enumPermessi.ELIMINAZIONE)
                        {
                            documento.permessoDoc = DB.EntityDinamica.GetPermessoEsteso(ClsFramework.Login, 
                                codCategoria, documento.idDocumento.Value);
                            // No extended permission falls back to the category level, and an
                            // extended VISUALIZZAZIONE under a category MODIFICA is raised back to
                            // MODIFICA; an extended MODIFICA under a category VISUALIZZAZIONE
                            // stays MODIFICA.
                            if (documento.permessoDoc == ClsStrutture.enumPermessi.NESSUN_PERMESSO)
                            {
                                documento.permessoDoc = permessoCategoria;
                            }
                            if (documento.permessoDoc == ClsStrutture.enumPermessi.VISUALIZZAZIONE &&
                                permessoCategoria == ClsStrutture.enumPermessi.MODIFICA)
                            {
                                documento.permessoDoc = permessoCategoria;
                            }
                            return documento.permessoDoc;
                        }
                    }
                }
                return permessoCategoria;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);

                // The document's permessoDoc may already have been changed before the exception;
                // only the return value is reset to NESSUN_PERMESSO.
                return ClsStrutture.enumPermessi.NESSUN_PERMESSO;
            }

        }

        /// <summary>
        /// Permission by ids without a loaded document: ELIMINAZIONE at category level
        /// short-circuits, id zero or negative returns the category permission, and a positive id
        /// loads the whole document to read its computed permission.
        /// </summary>
        public static ClsStrutture.enumPermessi GetPermessoDocumento(int codCategoria, int idDocumento)
        {
            string nomeFunzione = "GetPermessoDocumento";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            
            try
            {
                ClsStrutture.enumPermessi permessoCategoria = ClsSecurity.GetPermesso(ClsFramework.Login, ClsFramework.CodiceDitta, ClsStrutture.enumTipoDiOggetto.CATEGORIA_PROSPETTIVA, codCategoria);
                if (permessoCategoria == ClsStrutture.enumPermessi.ELIMINAZIONE)
                    return permessoCategoria;
                
                if (idDocumento == 0)
                {
                    return permessoCategoria;
                }
                else if (idDocumento > 0)
                {
                    // Loading runs GetDocumentoById with messages on, so it can raise messages and
                    // lookups of its own; a null result throws and the catch turns it into
                    // NESSUN_PERMESSO.
                    ClsDocumento doc = GetDocumentoById(codCategoria, idDocumento);
                    return doc.permessoDoc;
                }
                return permessoCategoria;
            }
            catch(Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);

                return ClsStrutture.enumPermessi.NESSUN_PERMESSO;
            }
        }

        public static ClsDocumento GetDocumentoById(int codCategoria, int codDocumento)
        {	
		    // Uses the current company code and enables messages.
		    return GetDocumentoById(codCategoria, codDocumento, ClsFramework.CodiceDitta, true);
        }
        public static ClsDocumento GetDocumentoById(int codCategoria, int codDocumento, bool bMessaggi)
        {
            return GetDocumentoById(codCategoria, codDocumento, ClsFramework.CodiceDitta, bMessaggi);
        }
        /// <summary>
        /// Loads one record of a category into a new instance: rows are filtered on company code
        /// and IdCampo, values are normalized by type, then permission, bus data, fascicoli, FE
        /// flags and the original file name are resolved. A codDocumento of zero returns an unsaved
        /// document filled with column defaults.
        /// </summary>
        public static ClsDocumento GetDocumentoById(int codCategoria, int codDocumento, string codiceDitta , bool bMessaggi)
        {
            string nomeFunzione = "GetDocumentoById";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                string nomeCategoria = string.Empty;
                string errMess = string.Empty;
                System.IO.Stream fStream = null;
                DataTable dtFile = null;
                ClsCategoria clsCat = new ClsCategoria(senderStatico);
                // An unknown category returns null without reading any row.
                if (!clsCat.ValorizzaClasseCategoriaByCodice(codCategoria))
                {
                    return null;
                }
                nomeCategoria = clsCat.TestataCAT.Descrizione;

                // Zero means a new document, so no row is read and dtFile stays null for the rest
                // of the method.
                if (codDocumento != 0)
                {
                    List<ClsFiltroGenerico> lstFiltriCommand = new List<ClsFiltroGenerico>();

                    ClsFiltroGenerico f1 = new ClsFiltroGenerico();
                    CorpoCategoria c1 = clsCat.GetCorpoByNomeColonna("CodiceDitta");
                    f1.NomeFiltro = c1.Nome;
                    f1.Tipo = Tipo.GetTipoGenericByLettera(c1.Tipo);
                    f1.Operatore = "=";
                    f1.Valore = codiceDitta;
                    lstFiltriCommand.Add(f1);

                    ClsFiltroGenerico f = new ClsFiltroGenerico();
                    CorpoCategoria c = clsCat.GetCorpoByNomeColonna("IdCampo");
                    f.Tipo = Tipo.GetTipoGenericByLettera(c.Tipo);
                    f.NomeFiltro = c.Nome;
                    f.Operatore = "=";
                    f.Valore = codDocumento.ToString();
                    lstFiltriCommand.Add(f);

                    dtFile = clsCat.GetRecordCategoria(false, 0, lstFiltriCommand, " AND ");
                    // No row means the id does not exist for this company; the message is raised
                    // only when bMessaggi is true.
                    if (dtFile.Rows.Count <= 0)
                    {
                        if (bMessaggi)
                            ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.DOCUMENTO_NON_ASSOCIATO_DITTA_CORRENTE, ClsStrutture.enumTipoErrore.BLOCCANTE, nomeCategoria);
                        return null;
                    }

                    // More than one row for the same id and company is rejected with a blocking
                    // message regardless of bMessaggi.
                    if (dtFile.Rows.Count > 1)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.RECORD_TROVATO_PIU_VOLTE, ClsStrutture.enumTipoErrore.BLOCCANTE);
                        return null;
                    }
                }
               
                ClsDocumento listaValori = new ClsDocumento(senderStatico);
                listaValori.IdDocumento = codDocumento;
                listaValori.IdCategoria = codCategoria;
                // The id was just assigned, so this branch runs; a second category instance is
                // loaded only to read the Versioning flag.
                if (listaValori.idCategoria.HasValue)
                {
                    ClsCategoria cat = new ClsCategoria(senderStatico);
                    cat.ValorizzaClasseCategoriaByCodice(listaValori.idCategoria.Value);
                    listaValori.gestisciRevisioni = cat.TestataCAT.Versioning;
                }


                List<ValoriCorpoDocumento> lval = new List<ValoriCorpoDocumento>();
                ValoriCorpoDocumento val;
                // One value object per column, in CorpoCAT order; a new document takes each
                // column's ValDefault, an existing one takes the row value normalized by
                // GetValoreByTipo.
                foreach (CorpoCategoria corpo in clsCat.CorpoCAT)
                {
                    val = new ValoriCorpoDocumento(senderStatico);
                    if (codDocumento == 0)
                    {
                        val.Valore = corpo.ValDefault;
                    }
                    else
                    {
                        val.Valore = GetValoreByTipo(corpo.Tipo, dtFile.Rows[0][corpo.Nome].ToString());
                    }
					// A value equal to this fixed literal, whether it came from a default or a
					// formatted row, is replaced with today's date in short-date form.
					if (val.Valore == "01/01/1800")
                    {
                        val.Valore = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).ToShortDateString();
                    }

					val.CorpoCat = corpo;
                    lval.Add(val);
                }
                listaValori.ValoriCorpo = lval;

                // FirmaDigitale is read from the row; a missing column throws and the whole load
                // returns null, while a new document keeps isFirmato false.
                try
                {
                    if (dtFile != null)
                        if (dtFile.Rows.Count > 0)
                            listaValori.isFirmato = (dtFile.Rows[0]["FirmaDigitale"].ToString().Equals("S"));
                }
                catch (Exception)
                {
                    if (bMessaggi)
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.CAMPO_NON_CONFORME, ClsStrutture.enumTipoErrore.BLOCCANTE, "FirmaDigitale");
                    return null;
                }

                if (codDocumento != 0)
                {
                    // The overload writes the computed permission into listaValori.permessoDoc.
                    GetPermessoDocumento(codCategoria, listaValori);
                    // Without any permission, and unless the global bypass is on, the caller
                    // receives a blank document built from defaults that carries only the
                    // requested id and NESSUN_PERMESSO, so the real values are not exposed.
                    if (!ClsFramework.IsBypassControlliDocFascicoli && listaValori.permessoDoc == ClsStrutture.enumPermessi.NESSUN_PERMESSO && codDocumento > 0)
                    {
                        // The recursive call loads id zero with the current company and messages
                        // on, whatever company and bMessaggi this call received.
                        ClsDocumento ret = GetDocumentoById(codCategoria, 0);
                        ret.IdDocumento = codDocumento;
                        ret.permessoDoc = ClsStrutture.enumPermessi.NESSUN_PERMESSO;
                        if (bMessaggi)
                            ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.UTENTE_NON_AUTORIZZATO_PROSPETTIVA, ClsStrutture.enumTipoErrore.BLOCCANTE);
                        return ret;
                    }
                    // Bus data and fascicoli are loaded only for stored documents; a new one gets
                    // empty objects in the else branch.
                    listaValori.BusSalvataggio = ClsInfoBus.Get(codDocumento, codCategoria);
                    listaValori.Fascicolo = CorpoFascicolo.GetByDocumento(codCategoria, codDocumento);

                    ClsFE_Consolle fe = new ClsFE_Consolle();
                    fe = fe.GetByPkDocumento(listaValori.idCategoria, listaValori.idDocumento);
                    // An FE console record sets IsFE and decides the manual-archiving flag;
                    // otherwise an FE notification record alone can still set IsFE.
                    listaValori.IsFE = (!(fe == null));
                    listaValori.isFE_Arc_Manuale = false;
                    if (listaValori.isFE)
                    {
                        listaValori.isFE_Arc_Manuale = (fe.TipoArchiviazione == "M");
                    }

                    if (!listaValori.IsFE)
                    {
                        ClsFE_Consolle_Notifiche not = new ClsFE_Consolle_Notifiche();
                        not = not.GetByPkDocumento(listaValori.idCategoria, listaValori.idDocumento);
                        listaValori.IsFE = (!(not == null));
                    }

                    if (dtFile != null)
                    {
                        if (dtFile.Rows.Count > 0)
                        {
                            // When NomeFileOriginale is empty but PathFile is set, the name is
                            // taken from PathFile and written into ValoriCorpo only, not into the
                            // database.
                            if (dtFile.Rows[0]["NomeFileOriginale"].ToString().Trim().Equals(string.Empty))
                            {
                                if (!dtFile.Rows[0]["PathFile"].ToString().Trim().Equals(string.Empty))
                                {
                                    string nomeFile = "";
                                    GestoreFiles.ClsGestoreFiles.TrovaNomeFileInPath(dtFile.Rows[0]["PathFile"].ToString().Trim(), ref nomeFile);
                                    ValoriCorpoDocumento valORG = listaValori.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("NomeFileOriginale"));
                                    if (valORG != null)
                                    {
                                        valORG.Valore = nomeFile;
                                    }
                                }
                            }
                        }
                    }

                }
                else
                {
                    listaValori.BusSalvataggio = new ClsInfoBus();
                    listaValori.Fascicolo = new CorpoFascicoli_Collection();
                }
                // fStream is still null, so StreamFile resolves the file lazily on its first read.
                listaValori.StreamFile = fStream;

                return listaValori;
            }
            catch (Exception ex)
            {
                // Any other failure is reported as SEGNALAZIONE and the caller receives null.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return null;
            }
        }

        /// <summary>
        /// Verifica il barcode rispetto alla mappatura.
        /// </summary>
        /// <param name="iCodiceCategoria"></param>
        /// <param name="iCodiceMappatura"></param>
        /// <param name="collBarcode"></param>
        /// <param name="strBarcode"></param>
        /// <returns>true se il barcode è conforme alla mappatura</returns>
        /// <returns>false se il barcode non è conforme alla mappatura</returns>
        public static bool VerificaMappaturaBarcode(int iCodiceCategoria, int iCodiceMappatura, CorpoMappaturaBarcode_Collection collBarcode, string strBarcode)
        {
            // Shows messages for every failed check.
            return VerificaMappaturaBarcode(iCodiceCategoria, iCodiceMappatura, collBarcode, strBarcode, true);
        }
        /// <summary>
        /// Checks each mapping entry against the barcode text: entries of type "C" must reproduce a
        /// constant at their position, entries of type "A" must yield a value valid for their
        /// target column; other TipoDato values are not checked.
        /// </summary>
        public static bool VerificaMappaturaBarcode(int iCodiceCategoria, int iCodiceMappatura, CorpoMappaturaBarcode_Collection collBarcode, string strBarcode, bool bVisualizzaMsg)
        {
            string nomeFunzione = "VerificaMappaturaBarcode";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                // The category header must exist before any mapping entry is examined.
                TestaCategoria testa = GestoreFramework.TestaCategoria.GetByPk(iCodiceCategoria);
                if (testa == null)
                {
                    if (bVisualizzaMsg)
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.MAPPATURA_CATEGORIA_NON_TROVATA, ClsStrutture.enumTipoErrore.BLOCCANTE);
                    return false;
                }

                CorpoMappaturaBarcode_Collection collMappatura = collBarcode;
                // A null or empty mapping collection is rejected with a blocking message.
                if ((collMappatura == null) || (collMappatura.Count == 0))
                {
                    if (bVisualizzaMsg)
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.MAPPATURA_BARCODE_RECORD_NON_TROVATO, ClsStrutture.enumTipoErrore.BLOCCANTE);
                    return false;
                }
                foreach (CorpoMappaturaBarcode corpoMappatura in collMappatura)
                {
                    // Every entry needs a positive length and a non-negative start before its
                    // segment is cut from the barcode.
                    if (corpoMappatura.Lunghezza <= 0)
                    {
                        if (bVisualizzaMsg)
                            ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.MAPPATURA_BARCODE_CORPO_INCOMPLETO, ClsStrutture.enumTipoErrore.BLOCCANTE, corpoMappatura.Valore, corpoMappatura.Note);
                        return false;
                    }
                    if (corpoMappatura.Inizio < 0)
                    {
                        if (bVisualizzaMsg)
                            ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.MAPPATURA_BARCODE_CORPO_INCOMPLETO, ClsStrutture.enumTipoErrore.BLOCCANTE, corpoMappatura.Valore, corpoMappatura.Note);
                        return false;
                    }
                    if (corpoMappatura.TipoDato == "C")
                    {
                        string valCostanteFromBarcode;
                        try
                        {
                            // For example Inizio 0, Lunghezza 3 and Valore "ABC" accept the
                            // barcode "ABC123"; a segment beyond the barcode's end throws and is
                            // reported by the catch below as not extractable.
                            valCostanteFromBarcode = strBarcode.Substring(Convert.ToInt32(corpoMappatura.Inizio), Convert.ToInt32(corpoMappatura.Lunghezza));
                            if (!valCostanteFromBarcode.Equals(corpoMappatura.Valore)) 
                            {
                                if (bVisualizzaMsg)
                                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.MAPPATURA_DEL_BARCODE_CORPO_INCONGRUENTE, ClsStrutture.enumTipoErrore.BLOCCANTE, valCostanteFromBarcode, corpoMappatura.Valore);
                                return false;
                            }
                        }
                        catch
                        {
                            if (bVisualizzaMsg)
                                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.IMPOSSIBILE_ESTRARRE_INFO_DA_BARCODE, ClsStrutture.enumTipoErrore.SEGNALAZIONE, strBarcode, Convert.ToString(corpoMappatura.Lunghezza), Convert.ToString(corpoMappatura.Inizio));
                            return false;
                        }
                    }
                    else if (corpoMappatura.TipoDato == "A")
                    {

                        // The category is loaded again for each "A" entry so the target column can
                        // be found by NumCampo equal to the entry's CodCampo; a missing column
                        // makes c null and the outer catch returns false.
                        ClsCategoria clsCategoria = new ClsCategoria(senderStatico);
                        clsCategoria.ValorizzaClasseCategoriaByCodice(iCodiceCategoria);
                        CorpoCategoria c = clsCategoria.CorpoCAT.Find(a => a.NumCampo == corpoMappatura.CodCampo);
                        // A column shorter than the mapped segment only produces a SEGNALAZIONE;
                        // the loop continues without returning false and without validating that
                        // segment.
                        if (c.Lunghezza < corpoMappatura.Lunghezza)
                        {
                            if (bVisualizzaMsg)
                                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.INDICIZZABILE_LUNGHEZZA_INCONGRUENTE, ClsStrutture.enumTipoErrore.SEGNALAZIONE, c.Descrizione, c.Lunghezza.ToString(), corpoMappatura.Lunghezza.ToString());
                        }
                        else
                        {
                            string valIndicizzabileFromBarcode;
                            try
                            {
                                valIndicizzabileFromBarcode = strBarcode.Substring(Convert.ToInt32(corpoMappatura.Inizio), Convert.ToInt32(corpoMappatura.Lunghezza));
                                // The extracted text is checked against the column's type letter
                                // through Utility.Tipo.ValidaDefaultTipo; a mismatch is a blocking
                                // failure naming the type description and the segment.
                                if (!Utility.Tipo.ValidaDefaultTipo(c.Tipo, valIndicizzabileFromBarcode))
                                {
                                    if (bVisualizzaMsg)
                                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.INDICIZZABILE_CON_FORMATO_NON_COMPATIBILE_CON_IL_BARCODE, ClsStrutture.enumTipoErrore.BLOCCANTE, Utility.Tipo.GetTipoGenericByLettera(c.Tipo).Descrizione, valIndicizzabileFromBarcode);
                                    return false;
                                }
                            }
                            catch
                            {
                                if (bVisualizzaMsg)
                                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.IMPOSSIBILE_ESTRARRE_INDICIZZABILE_DA_BARCODE, ClsStrutture.enumTipoErrore.SEGNALAZIONE, c.Descrizione, strBarcode, Convert.ToString(corpoMappatura.Lunghezza), Convert.ToString(corpoMappatura.Inizio));
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return false;
            }
        }
        
        /// <summary>
        /// Writes field segments into ValoriCorpo only after the whole mapping has been verified.
        /// The result is false when verification fails, and then nothing is written.
        /// </summary>
        public bool EstraiDatiDaBarcode(int iCodiceCategoria, int iCodiceMappatura, CorpoMappaturaBarcode_Collection collBarcode, string strBarcode)
        {
            string nomeFunzione = "EstraiDatiDaBarcode";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                // Verification runs with messages enabled before any field is touched.
                if(VerificaMappaturaBarcode(iCodiceCategoria, iCodiceMappatura, collBarcode, strBarcode))
                {
                    foreach (CorpoMappaturaBarcode corpoMappatura in collBarcode)
                    {
                        if (corpoMappatura.TipoDato == "A")
                        {
                            string valIndicizzabileFromBarcode;
                            // Same start and length as the verifier used, so the raw substring is
                            // written as text without the type normalization done on load.
                            valIndicizzabileFromBarcode = strBarcode.Substring(Convert.ToInt32(corpoMappatura.Inizio), Convert.ToInt32(corpoMappatura.Lunghezza));

                            // The target field is matched on CorpoCat.NumCampo equal to the
                            // mapping's CodCampo, the same key the verifier used.
                            ValoriCorpoDocumento valCorpo = this.ValoriCorpo.Find(c => c.CorpoCat.NumCampo == corpoMappatura.CodCampo);
                            valCorpo.Valore = valIndicizzabileFromBarcode;
                        }
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return false;
            } 
        }

        public static List<int> GetListaDocumenti(int codCategoria, List<ClsFiltroGenerico> lstFiltri)
        {
            // A non-positive category returns null without any message; otherwise the filters are
            // combined with AND.
            if (codCategoria > 0)
                return GetListaDocumenti(codCategoria, lstFiltri, " AND ");
            else
                return null;
        }

        public static List<int> GetAllListaDocumentiByCodDitta(int codCategoria, string CodiceDitta)
        {
            // Passes true as the first flag, an empty login and no filters to GetListaIdDoc for
            // the given company and category.
            return DB.EntityDinamica.GetListaIdDoc(true, "", CodiceDitta, codCategoria, null, "", "");
        }

        public static List<int> GetListSort(List<int> lstIdDocNotSort, int idCategoria, int idNumCapOrdinamento)
        {
            return DB.EntityDinamica.GetListSort(lstIdDocNotSort, idCategoria, idNumCapOrdinamento);
        }

        public static List<int> GetListaDocumenti(int codCategoria, List<ClsFiltroGenerico> lstFiltri, string TipoFiltroAndOR)
        {
            // Revision filters are enabled by default.
            return GetListaDocumenti(codCategoria, lstFiltri, TipoFiltroAndOR, true);
        }

        /// <summary>
        /// Lists ids of a category's records after three gates: the category must be consistent, it
        /// must have rows for the current company, and the user must have a permission or a group
        /// read right.
        /// </summary>
        public static List<int> GetListaDocumenti(int codCategoria, List<ClsFiltroGenerico> lstFiltri, string TipoFiltroAndOR, bool bAttivaFiltriRevisione)
        {
            string nomeFunzione = "GetListaDocumenti";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                string nomeCategoria = string.Empty;
                int? aa = 0;

                // Both checks raise their own messages, so a null return here needs no further
                // message.
                if (!ControlloEsistenzaCategoria(codCategoria, out nomeCategoria))
                {
                    return null;
                }

                if (!ControlloEsistenzaRecordInCategoria(codCategoria))
                {
                    return null;
                }

                aa = DB.Parametri.GetTopGriglia();

                ClsCategoria clsCat = new ClsCategoria(senderStatico);
                if (clsCat.ValorizzaClasseCategoriaByCodice(codCategoria))
                {
                    bool b = false;

                    ClsStrutture.enumPermessi s = ClsStrutture.enumPermessi.NESSUN_PERMESSO;
                    // The category-level permission; no document is passed, so only the category
                    // is checked.
                    s = GetPermessoDocumento(codCategoria, null);
                    if (s == ClsStrutture.enumPermessi.NESSUN_PERMESSO)
                    {
                        // With no direct permission, any group of the user whose DirittiGruppi
                        // entry of kind "C" for this category has Lettura "S" grants reading.
                        DB.Gruppi_AssociazioneUtenti_Collection gAU = DB.Gruppi_AssociazioneUtenti.GetBy_Utente(ClsFramework.Login);
                        foreach ( DB.Gruppi_AssociazioneUtenti obj in gAU)
                        {
                            DB.DirittiGruppi dg =  DB.DirittiGruppi.GetByPk(obj.CodGruppo, "C", codCategoria);
                            if (dg != null)
                            {
                                if (dg.Lettura.Equals("S"))
                                {
                                    b = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        b = true;
                    }

                    // The read flag b, the login and the company go to GetListaIdDoc together with
                    // the caller's filters, combination operator and revision-filter flag.
                    return DB.EntityDinamica.GetListaIdDoc(b, ClsFramework.Login, ClsFramework.CodiceDitta, codCategoria, lstFiltri, "", TipoFiltroAndOR, bAttivaFiltriRevisione);
                }
                // Reached only when the category cannot be loaded after passing the two checks.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.PROSPETTIVA_RECORD_NON_TROVATO, ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);

                return null;
            }
        }

        /// <summary>
        /// Lists the ids of every record whose Padre Revisione equals the given parent id, with the
        /// same category gates as GetListaDocumenti.
        /// </summary>
        public static List<int> GetListaRevisioniDocumento(int codCategoria, int codDocRevisione0)
        {
            string nomeFunzione = "GetListaRevisioniDocumento";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                string nomeCategoria = string.Empty;


                if (!ControlloEsistenzaCategoria(codCategoria, out nomeCategoria))
                {
                    return null;
                }

                if (!ControlloEsistenzaRecordInCategoria(codCategoria))
                {
                    return null;
                }

                ClsCategoria clsCat = new ClsCategoria(senderStatico);
                if (clsCat.ValorizzaClasseCategoriaByCodice(codCategoria))
                {

                    ClsStrutture.enumPermessi s = ClsStrutture.enumPermessi.NESSUN_PERMESSO;
                    s = GetPermessoDocumento(codCategoria, null);
                    bool b = false;
                    if (s == ClsStrutture.enumPermessi.NESSUN_PERMESSO)
                    {
                        DB.Gruppi_AssociazioneUtenti_Collection gAU = DB.Gruppi_AssociazioneUtenti.GetBy_Utente(ClsFramework.Login);
                        foreach (DB.Gruppi_AssociazioneUtenti obj in gAU)
                        {
                            // Unlike GetListaDocumenti, the group read right here comes from
                            // DirittiGruppiDitta, the per-company group rights, not from
                            // per-category rights.
                            DB.DirittiGruppiDitta dg = DB.DirittiGruppiDitta.GetByPk(ClsFramework.CodiceDitta, obj.CodGruppo);
                            if (dg != null)
                            {
                                if (dg.Lettura.Equals("S"))
                                {
                                    b = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        b = true;
                    }

                    List<Utility.ClsFiltroGenerico> lstFiltri = new List<Utility.ClsFiltroGenerico>();
                    Utility.ClsFiltroGenerico filtro = new Utility.ClsFiltroGenerico();
                    // Lists every record whose "Padre Revisione" equals the given value.
                    DB.StrutturaProspettive corpoOrErr = ClsCategoria.GetCorpoDB(clsCat.CorpoCAT.Find(x => x.Nome.Equals("Padre Revisione")));
                    filtro.NomeFiltro = corpoOrErr.Nome;
                    filtro.Operatore = "=";
                    filtro.Tipo = Utility.Tipo.GetTipoGenericByLettera(corpoOrErr.Tipo);
                    filtro.Valore = codDocRevisione0.ToString();

                    lstFiltri.Add(filtro);

                    // Passes false for the revision-filter flag that GetListaDocumenti turns on by
                    // default.
                    return DB.EntityDinamica.GetListaIdDoc(b, ClsFramework.Login, ClsFramework.CodiceDitta, codCategoria, lstFiltri, string.Empty, " AND ", false);
                }
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.PROSPETTIVA_RECORD_NON_TROVATO, ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);

                return null;
            }
        }

        /// <summary>
        /// Returns the visible columns of the category's rows as a DataTable, after the same
        /// permission and group-per-company read check used by GetListaRevisioniDocumento; null
        /// when reading is not allowed.
        /// </summary>
        public static DataTable GetDataTable(int codCategoria, List<ClsFiltroGenerico> listaFiltri)
        {
            string nomeFunzione = "GetDataset";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                bool b = false;

                ClsStrutture.enumPermessi s = ClsStrutture.enumPermessi.NESSUN_PERMESSO;
                s = GetPermessoDocumento(codCategoria, null);
                if (s == ClsStrutture.enumPermessi.NESSUN_PERMESSO)
                {
                    DB.Gruppi_AssociazioneUtenti_Collection gAU = DB.Gruppi_AssociazioneUtenti.GetBy_Utente(ClsFramework.Login);
                    foreach (DB.Gruppi_AssociazioneUtenti obj in gAU)
                    {
                        DB.DirittiGruppiDitta dg = DB.DirittiGruppiDitta.GetByPk(ClsFramework.CodiceDitta, obj.CodGruppo);
                        if (dg != null)
                        {
                            if (dg.Lettura.Equals("S"))
                            {
                                b = true;
                            }
                        }
                    }
                }
                else
                {
                    b = true;
                }

                if (b)
                {
                    string campiInGriglia = string.Empty;
                    CorpoCategoria_Collection corpi = CorpoCategoria.GetByCodice(codCategoria);
                    // Builds a bracketed column list from visible columns; for visible A and B the
                    // text "[A], [B], " is trimmed to "[A], [B]".
                    foreach (CorpoCategoria cc in corpi)
                    {
                        if (cc.Visibile == true)
                        {
                            campiInGriglia += "[" + cc.Nome + "], ";
                        }
                    }
                    // With no visible column the text is empty and Substring with length -2
                    // throws, so the catch returns null.
                    campiInGriglia = campiInGriglia.Substring(0, campiInGriglia.Length - 2);
                    string errore = string.Empty;
                    ClsCategoria clsCat = new ClsCategoria(senderStatico);
                    if (clsCat.ValorizzaClasseCategoriaByCodice(codCategoria))
                    {
                        // The category permission is read again; a user who reads only through a
                        // group right gets the query with revision filters turned off.
                        ClsStrutture.enumPermessi permessoCategoria = ClsSecurity.GetPermesso(ClsFramework.Login, ClsFramework.CodiceDitta, ClsStrutture.enumTipoDiOggetto.CATEGORIA_PROSPETTIVA, codCategoria);
                        bool filtriRev = true;
                        if (permessoCategoria == ClsStrutture.enumPermessi.NESSUN_PERMESSO)
                            filtriRev = false;

                        return DB.EntityDinamica.GetCategoria(false, codCategoria, listaFiltri, string.Empty, campiInGriglia, " AND ", filtriRev, 
                            ClsFramework.Login, codCategoria, out errore);
                    }
                }
                // Reached when reading is not allowed or the category cannot be loaded, with no
                // message raised.
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);

                return null;
            }
        }

        /// <summary>
        /// One filter per column with only its name and type; the caller sets Operatore and Valore
        /// before using them.
        /// </summary>
        public static List<ClsFiltroGenerico> GetListaFiltri(int codCategoria)
        {
            List<ClsFiltroGenerico> lstRet = new List<ClsFiltroGenerico>();
            CorpoCategoria_Collection corpi = CorpoCategoria.GetByCodice(codCategoria);
            foreach (CorpoCategoria cc in corpi)
            {
                ClsFiltroGenerico obj = new ClsFiltroGenerico();
                obj.NomeFiltro = cc.Nome;
                obj.Tipo = Tipo.GetTipoGenericByLettera(cc.Tipo);
                lstRet.Add(obj);
            }

            return lstRet;
        }

        /// <summary>
        /// Copies each value into a new object that shares the same CorpoCat, so callers can change
        /// values or remove entries without altering ValoriCorpo.
        /// </summary>
        private List<ValoriCorpoDocumento> GetListaFiltriValori()
        {
            List<ValoriCorpoDocumento> lstRet = new List<ValoriCorpoDocumento>();
            ValoriCorpoDocumento valoreDoc;
            foreach (ValoriCorpoDocumento valoreBF in ValoriCorpo)
            {
                valoreDoc = new ValoriCorpoDocumento(this.senderPerGestore);
                valoreDoc.Valore = valoreBF.Valore;
                valoreDoc.CorpoCat = valoreBF.CorpoCat;

                lstRet.Add(valoreDoc);
            }

            return lstRet;
        }

        /// <summary>
        /// Returns the PathFile value, or an empty string when ValoriCorpo is null or the field is
        /// missing, since the exception is swallowed.
        /// </summary>
        public string GetPathNomeFile()
        {
            string ret = "";
            try
            {
                if (this.ValoriCorpo != null)
                    ret = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("PathFile")).Valore;
            }
            catch (Exception) { }

            return ret;
        }
        /// <summary>
        /// Does nothing when ValoriCorpo is null; a missing NomeFileOriginale field makes Find
        /// return null and the assignment throw.
        /// </summary>
        public void SetNomeFile(string nomefile)
        {
            if (this.ValoriCorpo != null)
                this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("NomeFileOriginale")).Valore = nomefile;

        }

        public bool SalvaDocumento()
        {
            // First flag is deferred association, second is the FE origin; this overload uses
            // neither.
            return this.SalvaDocumento(false, false);
        }
        public bool SalvaDocumentoByFE()
        {
            // Same as SalvaDocumentoFE: both pass the FE origin, which lets FE documents be saved.
            return this.SalvaDocumento(false, true);
        }

        public bool SalvaDocumentoFE()
        {
            return this.SalvaDocumento(false, true);
        }

        public bool SalvaDocumento(bool bAssociazioneDifferita)
        {
            // Deferred association skips the permission check and the revision handling of an
            // update.
            return this.SalvaDocumento(bAssociazioneDifferita, false);
        }
        
        #region Firma
        /// <summary>
        /// Treats a file as signed purely by extension: true when TrovaEstensione reports ".p7m" or
        /// ".tsd", compared case-sensitively.
        /// </summary>
        public bool IsFileFirmato(string nomeFileInserimento)
        {
            if (string.IsNullOrEmpty(nomeFileInserimento))
                nomeFileInserimento = this.pathCompletoFile;

            string estensioneOttenuta = "";
            if (ClsGestoreFiles.TrovaEstensione(nomeFileInserimento, ref estensioneOttenuta))
            {
                if (estensioneOttenuta.Equals(".p7m") || estensioneOttenuta.Equals(".tsd"))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Il metodo effettua le operazioni per cancellare un file firmato:
        /// Viene cancellato dalla cartella dei firmati.
        /// Viene impostata l'informazione sul db.
        /// </summary>
        /// <returns></returns>
        public bool DeleteFirmato()
        {
            // Non-FE variant: refuses documents flagged as FE.
            return this.DeleteFirmato(false);
        }
        public bool DeleteFirmatoByFE()
        {
            return this.DeleteFirmato(true);
        }
        /// <summary>
        /// Deletes the signed copy from disk and records FirmaDigitale "N" on the row; requires
        /// signing to be enabled by ClsArchiviazSostitutiva and refuses FE documents unless called
        /// from FE.
        /// </summary>
        private bool DeleteFirmato(bool FromFE)
        {
            if (!ClsArchiviazSostitutiva.ArchiviazioneSostitutivaFirmaDigitaleConsentita())
                return false;
            
            try
            {
                if (isFE && !FromFE)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, null, clsErrori.enumTipoErrore.NON_E_POSSIBILE_CANCELLARE_FIRMA_FILE_FE, ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                    return false;
                }

                string fileFirmato = "";
                // This path may carry no extension when neither signed variant was found, and it
                // is passed to DeleteFile as is.
                fileFirmato = this.PathCompletoFileFirmato; 
                if (fileFirmato != string.Empty)
                {

                    if (!GestoreFiles.ClsGestoreFiles.DeleteFile(fileFirmato))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, null, clsErrori.enumTipoErrore.FALLITA_CANCELLAZIONE_FILE_FIRMATO, ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                        return false;
                    }
                }

                List<Utility.ClsFiltroGenerico> listaFiltri = this.GetFiltri();
                List<ValoriCorpoDocumento> listaAgg = new List<ValoriCorpoDocumento>();
                listaAgg = this.GetListaFiltriValori();
                // The change is made on the copies, so the in-memory FirmaDigitale value and
                // isFirmato keep their old values after the update.
                listaAgg.Find(c => c.CorpoCat.Nome.Equals("FirmaDigitale")).Valore = "N";

                ValoriCorpoDocumento corpoValCD = listaAgg.Find(c => c.CorpoCat.Nome.Equals("CodiceDitta"));
                ValoriCorpoDocumento corpoValID = listaAgg.Find(c => c.CorpoCat.Nome.Equals("IdCampo"));

                // CodiceDitta and IdCampo are removed from the values to write because GetFiltri
                // uses them as the WHERE keys of the update.
                listaAgg.Remove(corpoValCD);
                listaAgg.Remove(corpoValID);

                List<DB.ClsValoriCorpoCategoria> lstVC = GetListValoriCorpoCategoria(listaAgg);

                // The count returned by the update is not checked, so the method reports success
                // even when no row matched.
                int i = DB.EntityDinamica.UpdateTabDinamica(System.Convert.ToInt32(this.IdCategoria), lstVC, listaFiltri);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Aggiorna il valore del campo di tipo firmato
        /// </summary>
        /// <returns></returns>
        public bool AggiornaFirmato(string PathfileFirmato)
        {
            if (!ClsArchiviazSostitutiva.ArchiviazioneSostitutivaFirmaDigitaleConsentita())
                return false;

            if (!this.isFirmato)
            {
                return false;
            }
            try
            {
                string pathBD_File = "";
                string pathtemp = "";
                // Only the success of building a new relative path is used here, as a gate before
                // copying.
                if (!ClsGestoreFiles.GetNewPathRelativo(System.Convert.ToInt32(this.idCategoria), PathfileFirmato, true, ref pathBD_File, ref pathtemp))
                {
                    ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, "", clsErrori.enumTipoErrore.IMPOSSIBILE_CREARE_RIPOSIZIONAMENTO_FILE, Utility.ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                    return false;
                }
                System.IO.Stream fileNuovo = ClsGestoreFiles.GetStreamDaPathAbs(PathfileFirmato);

                string pathAbsolutoFile = "";

                ClsASFDParametri asfdParametri = ClsASFDParametri.GetRecordParametri();
                if (asfdParametri != null)
                {
                    if (!string.IsNullOrEmpty(asfdParametri.PathBaseFileFirmati))
                    {
                        // With an alternative base for signed files, the target is that base plus
                        // the document's relative path with the folder segment swapped and ".p7m"
                        // appended, so "Cat\Cartella Indicizzati\12.pdf" becomes base\Cat\Cartella
                        // Firmati\12.pdf.p7m.
                        string pathRelativo = ClsGestoreFiles.GetPathRelativo(System.Convert.ToInt32(this.IdCategoria), System.Convert.ToInt32(this.IdDocumento), ClsFramework.CodiceDitta);
                        if (!string.IsNullOrEmpty(pathRelativo))
                        {
                            pathRelativo = pathRelativo.Replace(@"Cartella Indicizzati", @"Cartella Firmati") + ".p7m";
                            pathAbsolutoFile = asfdParametri.PathBaseFileFirmati + @"\" + pathRelativo;
                            ClsGestoreFiles.CreaCartelle(pathAbsolutoFile);
                        }
                    }
                }
                if (string.IsNullOrEmpty(pathAbsolutoFile))
                {
                    // Without that base, the signed file goes next to the indexed file in the
                    // sibling "Cartella Firmati" folder, again with ".p7m" whatever the input
                    // extension was.
                    pathAbsolutoFile = PathCompletoFile.Replace(@"Cartella Indicizzati", @"Cartella Firmati") + ".p7m";
                }

                // The target directory is created when missing so the save below can write the
                // file.
                if (!ClsGestoreFiles.EsistenzaCartella(System.IO.Path.GetDirectoryName(pathAbsolutoFile)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(pathAbsolutoFile));
                }
                
                bool EsitoSalva = ClsGestoreFiles.SalvaFileByPathAssoluto(fileNuovo, pathAbsolutoFile);
                
                if (!EsitoSalva)
                {
                    ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, null, clsErrori.enumTipoErrore.IMPOSSIBILE_SALVARE_STREAM, ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                    return false;
                }

                List<Utility.ClsFiltroGenerico> listaFiltri = this.GetFiltri();
                List<ValoriCorpoDocumento> listaAgg = new List<ValoriCorpoDocumento>();
                listaAgg = GetListaFiltriValori();
                // As in DeleteFirmato, the flag is written through copies with the key fields
                // removed, so ValoriCorpo keeps its previous FirmaDigitale value.
                listaAgg.Find(c => c.CorpoCat.Nome.Equals("FirmaDigitale")).Valore = "S";

                ValoriCorpoDocumento corpoValCD = listaAgg.Find(c => c.CorpoCat.Nome.Equals("CodiceDitta"));
                ValoriCorpoDocumento corpoValID = listaAgg.Find(c => c.CorpoCat.Nome.Equals("IdCampo"));

                listaAgg.Remove(corpoValCD);
                listaAgg.Remove(corpoValID);
                List<DB.ClsValoriCorpoCategoria> lstVC = GetListValoriCorpoCategoria(listaAgg);

                int i = DB.EntityDinamica.UpdateTabDinamica(System.Convert.ToInt32(this.IdCategoria), lstVC, listaFiltri);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion Firma

        #region Salva Documento
        /// <summary>
        /// Saves the document: checks FE origin, permission, lotti and revision state, validates
        /// fields, stamps audit values, stores the file under a new relative path, then inserts a
        /// new row, creates a new revision by saving again, or updates the row; bus data,
        /// fascicoli, notifications and multi-file links follow.
        /// </summary>
        private bool SalvaDocumento(bool bAssociazioneDifferita, bool FromFE)
        {
            string nomeFunzione = "SalvaDocumento";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            bool bNotificheRevisione = false;
            Utility.ClsStrutture.enumPermessi permessoUt;
            try
            {
                // FE documents can be saved only through the FE entry points.
                if (isFE && !FromFE)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, clsErrori.enumTipoErrore.NON_E_POSSIBILE_CANCELLARE_FILE_FE, ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                    return false;
                }

                // File-layer messages go to the same sender as the rest of the save.
                GestoreFiles.ClsGestoreFiles.senderStatico = senderStatico;

                //----------CONTROLLI PERMESSI
                if (!bAssociazioneDifferita && !ClsFramework.IsBypassControlliDocFascicoli)
                {
                    // Saving requires ELIMINAZIONE, the highest permission, unless the association
                    // is deferred or the global bypass is on; the call also writes the result into
                    // this document's permessoDoc.
                    permessoUt = GetPermessoDocumento(System.Convert.ToInt32(this.IdCategoria), this);
                    //SE SONO IN MODIFICA LASCIO SOLO SE C'E IL PERMESSO DI CANCELLAZIONE
                    if (permessoUt != ClsStrutture.enumPermessi.ELIMINAZIONE)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, clsErrori.enumTipoErrore.UTENTE_NON_ABILITATO_MODIFICA_DOCUMENTO, ClsStrutture.enumTipoErrore.SEGNALAZIONE, ClsFramework.Login, ClsCategoria.TrovaNomeCategoria(idCategoria.Value));
                        return false;
                    }
                }

                //----------CONTROLLO SE SONO IN MODIFICA E SE IL FILE E DENTRO A UN LOTTO
                //----------NON DI RELATIVA LOTTI APERTI LA CANCELLAZIONE PUO ESSERE EFFETTUATA
                if (this.IdDocumento != 0)
                {
                    // A stored document linked to lotti that are not open cannot be changed.
                    if (ClsArchiviazSostitutiva.IsFileCollegatoALottiNonAperti(System.Convert.ToInt32(this.IdCategoria), System.Convert.ToInt32(this.IdDocumento)))
                    {
                        ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, clsErrori.enumTipoErrore.ERRORE_PROCESSO_ARCHIVIAZIONE_SOSTITUTIVA, ClsStrutture.enumTipoErrore.BLOCCANTE);
                        return false;
                    }
                    if (!bAssociazioneDifferita)
                    {
                        // With BloccaModificheRevisioni on in a versioned category, editing a
                        // non-latest revision is refused; otherwise editing one sets
                        // bNotificheRevisione, which later skips revision creation so the old
                        // revision is updated in place.
                        if (ClsParametri.GetRecordParametri().BloccaModificheRevisioni && gestisciRevisioni)
                        {
                            if (ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Ultima Revisione")).Valore == "N")
                            {
                                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, clsErrori.enumTipoErrore.DOCUMENTO_TROVATO_NON_ULTIMA_REVISIONE, ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                                return false;
                            }
                        }
                        else
                        {
                            if (ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Ultima Revisione")).Valore == "N")
                            {
                                bNotificheRevisione = true;
                            }
                        }
                    }
                }

                //------------CONTROLLO SE I CAMPI HANNO CONFORMITA DEL TIPO DI DATO
                string ErrorString;
                // Each field is validated with this document's sender; the first failure aborts
                // the save and its error text is discarded here.
                foreach (ValoriCorpoDocumento corpo in this.ValoriCorpo)
                {
                    corpo.senderPerGestore = this.senderPerGestore;
                    ErrorString = string.Empty;
                    if (!corpo.ValidaTipoDato(out ErrorString))
                    {
                        return false;
                    }
                }

                // Audit values are stamped in memory before the file work; the document being
                // saved is marked as the latest revision.
                ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("DataUltimaModifica")).Valore = System.DateTime.Now.ToShortDateString();
                ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("OperatoreUltimaModifica")).Valore = ClsFramework.Login;
                ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Ultima Revisione")).Valore = "S";

                // Creation fields are set only for new documents; DataCreazione keeps the time
                // part while DataUltimaModifica holds only the short date.
                if (this.IdDocumento == 0)
                {
                    ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("CodiceDitta")).Valore = ClsFramework.CodiceDitta;
                    ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("OperatoreCreatore")).Valore = ClsFramework.Login;
                    ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("DataCreazione")).Valore = System.DateTime.Now.ToString();
                }

                //------------PREPARO IL PERCORSO DEL FILE
                string nomeFile = string.Empty;
                ValoriCorpoDocumento valORG = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("NomeFileOriginale"));
                // An empty original name stops the save because that name is the basis for the
                // archive path.
                if (valORG.Valore.Equals(string.Empty))
                {
                    ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, clsErrori.enumTipoErrore.NOME_FILE_NON_TROVATO, Utility.ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                    return false;
                }
                string nomeFileInserimento = valORG.Valore;
                if (this.IdDocumento == 0)
                {
                    // Signature detection by extension happens only for new documents, and only
                    // when signing is enabled or the save comes from FE.
                    if (ClsArchiviazSostitutiva.ArchiviazioneSostitutivaFirmaDigitaleConsentita() || FromFE)
                    {
                        if (this.IsFileFirmato(nomeFileInserimento))
                            this.isFirmato = true;
                    }
                }
                string pathBD_File = string.Empty;
                string pathtemp = string.Empty;
                // Writes the new relative archive path into nomeFile and a temporary relative path
                // into pathtemp; the signed flag is passed so the path can be built for a signed
                // file.
                if (!ClsGestoreFiles.GetNewPathRelativo(System.Convert.ToInt32(this.idCategoria), nomeFileInserimento, this.IsFirmato, ref nomeFile, ref pathtemp))
                {
                    ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, clsErrori.enumTipoErrore.IMPOSSIBILE_CREARE_PERCORSO_FILE, Utility.ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                    return false;
                }
                List<Notifiche> ListNotifiche = new List<Notifiche>();
                // Notifications are collected before the database changes and sent near the end,
                // after fascicoli are updated.
                ClsNotifiche.chekInvioEmail(this, out ListNotifiche);

                //------------VADO A CARICARE FISICAMENTE IL FILE NELLA CARTELLA
                bool aggiungiMultifile = false;
                // New document: the file is stored first, then a progressive id is taken and the
                // row inserted.
                if (this.IdDocumento == 0)
                {
                    aggiungiMultifile = true;
                    //TEST SE FIRMATO
                    if (this.IsFirmato)
                    {
                        string pathAssolutoDelFileTemp = ClsGestoreFiles.GetPathAssoluto(pathtemp, true);
                        string NomeFileOriginario = "";
                        // FirmaDigitale is set in the values before the signed file is written to
                        // the temporary path.
                        this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("FirmaDigitale")).Valore = "S";
                        // The signed content goes to the temporary path; the unsigned original is
                        // then extracted from it, written at nomeFile, and the extracted temporary
                        // file is removed.
                        if (ClsGestoreFiles.SalvaFileByPathRelativo(this.StreamFile, pathtemp, true)) //HO SPOSTATO IL FILE FIRMATO IN TEMP
                        {
                            if (ClsArchiviazSostitutiva.ArchiviazioneSostitutivaFirmaDigitaleConsentita() || FromFE)
                            {
                                string estensioneOttenuta = string.Empty;
                                if (ClsGestoreFiles.TrovaEstensione(pathtemp, ref estensioneOttenuta))
                                {
                                    if (estensioneOttenuta.Equals(".p7m") || estensioneOttenuta.Equals(".tsd"))
                                    {
                                        string estensioneOttenutaFile = string.Empty;
                                        if (ClsGestoreFiles.TrovaEstensione(nomeFile, ref estensioneOttenutaFile))
                                        {
                                            ClsDigitalSign objFirmaDigitale = new ClsDigitalSign(this.senderPerGestore);
                                            objFirmaDigitale.senderPerGestore = this.senderPerGestore;
                                            objFirmaDigitale.InizializzaOggettoFirmaDigitale();

                                            if (objFirmaDigitale.IstanziaOggettoFirmaDigitale())
                                            {
                                                if (!objFirmaDigitale.EstraiFileOriginarioDaFileFirmato(pathAssolutoDelFileTemp, ref NomeFileOriginario, estensioneOttenutaFile, FromFE))
                                                //NomeFileOriginario = NUOVO PATH
                                                {
                                                    ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "Errore digital sign: Estrai File Originario Da File Firmato.", ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                                                    return false;
                                                }
                                                System.IO.Stream file = ClsGestoreFiles.GetStreamDaPathAbs(NomeFileOriginario);
                                                if (!ClsGestoreFiles.SalvaFileByPathRelativo(file, nomeFile, false)) //RIMANGO SENZA LA COPIA FISICA DEL FILE
                                                {
                                                    ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "Errore in fase di salvataggio dello stream del file archivio. ", ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                                                    return false;
                                                }
                                                bool bFileCompresso = false;
                                                string pathFileCompresso = "";
                                                // A failed compression check is reported but does
                                                // not stop the save.
                                                if (!this.CompressioneFile(NomeFileOriginario, estensioneOttenutaFile, out pathFileCompresso, out bFileCompresso))
                                                {
                                                    ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "Compressione non riuscita", ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                                                }
                                                if (bFileCompresso)
                                                    System.IO.File.Delete(pathFileCompresso);

                                                System.IO.File.Delete(NomeFileOriginario);

                                                // The source file is removed unless the caller asked
                                                // to keep it.
                                                if (!this.MantieniFileOriginale)
                                                    ClsGestoreFiles.DeleteFile(this.PathCompletoFile);
                                            }
                                            else
                                            {
                                                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "Errore digital sign: Istanzia Oggetto Firma Digitale.", ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, clsErrori.enumTipoErrore.IMPOSSIBILE_SALVARE_STREAM, Utility.ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                            return false;
                        }
                    }
                    else //NON FIRMATO
                    {
                        // Unsigned files are written at nomeFile by InserimentoFileArchiviato,
                        // which also reads a working copy when one is set.
                        if (!this.InserimentoFileArchiviato(chiamante, nomeFile))
                            return false;
                    }

                    //--AGGIORNAMENTO FINALE
                    nomeFile = nomeFile.TrimStart('\\');
                    ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("PathFile")).Valore = nomeFile;

                    int idcampox = 0;
                    string errore = string.Empty;
                    // The id is allocated after the file has been stored, so a failure here
                    // returns false with the file already in place.
                    if (!DB.Progressivi.TrovaProgressivo(ClsStrutture.enumTipologiaProgressivo.Categoria, this.IdCategoria, out idcampox, out errore))
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, errore, ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                        return false;
                    }

                    this.IdDocumento = idcampox;
                    ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("IdCampo")).Valore = idcampox.ToString();

                    // Without versioning each document is its own revision 0 and its own parent;
                    // with versioning an existing parent and number are kept, which is how the
                    // recursive revision save carries them, and blank ones default to the new id
                    // and "0".
                    if (!this.gestisciRevisioni)
                    {
                        ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Numero Revisione")).Valore = "0";
                        ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Padre Revisione")).Valore = idcampox.ToString();
                    }
                    else
                    {
                        if (ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Padre Revisione")).Valore == string.Empty ||
                            ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Padre Revisione")).Valore.ToString().Trim() == "0")
                        {
                            ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Padre Revisione")).Valore = idcampox.ToString();
                        }
                        if (ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Numero Revisione")).Valore == string.Empty)
                        {
                            ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Numero Revisione")).Valore = "0";
                        }
						// The user's chosen name replaces NomeFileOriginale only when a working
						// copy path is set.
						if (pathCompletoFileDowload != string.Empty)
                        {
                            //--Controllo se l'utente ha voluto modificare il nome del file.
                            if (!string.IsNullOrEmpty(this.NomeOrigineFile))
                                ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("NomeFileOriginale")).Valore = this.NomeOrigineFile;
                        }
					}

                    List<DB.ClsValoriCorpoCategoria> listaValCorpoCat = GetListValoriCorpoCategoria(this.ValoriCorpo);
                    // Inserts the whole ValoriCorpo under the new id, including CodiceDitta and
                    // IdCampo.
                    int i = DB.EntityDinamica.InsertTabDinamicaCategorie(idcampox, System.Convert.ToInt32(this.IdCategoria), listaValCorpoCat);
                }
                else
                {
                    // Existing document: the file is replaced only when not deferred, a working
                    // copy exists and the category has no versioning.
                    if (!bAssociazioneDifferita)
                    {
                        //IL FILE E STATO MODIFICATO, LO CERCO TRA I SALVATI E FACCIO L'UPLOAD
                        string pathCompletoOld = ClsGestoreFiles.GetPathRelativo(System.Convert.ToInt32(this.IdCategoria), System.Convert.ToInt32(this.IdDocumento), ClsFramework.CodiceDitta);

                        if (pathCompletoFileDowload != string.Empty)
                        {
                            if (!gestisciRevisioni)
                            {
								System.IO.Stream streamFileOld = this.streamFile;
                                // LoadStreamFromfile assigns a new MemoryStream on success and
                                // leaves streamFile untouched on failure, so a changed reference
                                // means the working copy was read.
                                this.LoadStreamFromfile(pathCompletoFileDowload);

								if (this.streamFile != streamFileOld)
								{
									// Before the archive is overwritten, the current file is
									// copied to the user's modified-files folder.
									UploadFileModificati();
									
                                    // The new content is written at the fresh relative path in
                                    // nomeFile; PathFile is then pointed at it and the document is
                                    // marked as modified.
                                    if (!InserimentoFileArchiviato(chiamante, nomeFile))
                                        return false;

                                    this.isFileModificato = true;
                                    nomeFile = nomeFile.TrimStart('\\');
                                    ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("PathFile")).Valore = nomeFile;

                                    //--Controllo se l'utente ha voluto modificare il nome del file.
                                    if (!string.IsNullOrEmpty(this.NomeOrigineFile))
                                        ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("NomeFileOriginale")).Valore = this.NomeOrigineFile;

                                    pathCompletoOld = nomeFile;
                                }
							}
                        }

                        if (this.IsFirmato)
                        {
                            pathBD_File = ClsGestoreFiles.GetPathRelativo(System.Convert.ToInt32(this.idCategoria), System.Convert.ToInt32(this.idDocumento), ClsFramework.CodiceDitta);
                        }
                        else
                        {
                            if (this.IsFileModificato)
                            {
                                nomeFile = string.Empty;
                                pathtemp = string.Empty;
                            }
                            else
                            {
                                pathBD_File = ClsGestoreFiles.GetPathRelativo(System.Convert.ToInt32(this.idCategoria), System.Convert.ToInt32(this.idDocumento), ClsFramework.CodiceDitta);
                            }

                        }
                    }

                    DB.TestataProspettiva tp = DB.TestataProspettiva.GetByPk(this.IdCategoria);
                    bool primaVoltaRev = true;

                    // A versioned category creates a new revision unless editing a non-latest
                    // revision or associating later.
                    if (tp != null && tp.Versioning.Equals("S") && !bNotificheRevisione && !bAssociazioneDifferita)
                    {
                        primaVoltaRev = false;
                        List<ValoriCorpoDocumento> lstVCD = new List<ValoriCorpoDocumento>();
                        ValoriCorpoDocumento val;
                        val = new ValoriCorpoDocumento(this.senderPerGestore);

                        // val is replaced by the real ValoriCorpo entry, so "N" is written on this
                        // instance's values and the recursive save later sets it back to "S" for
                        // the new revision.
                        val = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Ultima Revisione"));
                        val.Valore = "N";
                        lstVCD.Add(val);
                        ValoriCorpoDocumento corpoValCD = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("CodiceDitta"));
                        lstVCD.Add(corpoValCD);

                        ValoriCorpoDocumento corpoValID = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("IdCampo"));
                        corpoValID.Valore = this.IdDocumento.ToString();
                        lstVCD.Add(corpoValID);

                        List<Utility.ClsFiltroGenerico> listaFiltri = this.GetFiltri();

                        // Removing the key entries leaves only Ultima Revisione to update on the
                        // old row, found by GetFiltri's company and id filters.
                        lstVCD.Remove(corpoValCD);
                        lstVCD.Remove(corpoValID);

                        List<DB.ClsValoriCorpoCategoria> lstVC = GetListValoriCorpoCategoria(lstVCD);

                        int i = DB.EntityDinamica.UpdateTabDinamica(System.Convert.ToInt32(this.IdCategoria), lstVC, listaFiltri);

                        string padre = ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Padre Revisione")).Valore;
                        // A blank parent means this record starts the chain, so its own id becomes
                        // the parent.
                        if (padre.Trim() == string.Empty)
                        {
                            padre = this.IdDocumento.ToString();
                        }

                        string numRevisione0 = ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Numero Revisione")).Valore;
                        int numRevision0 = 0;
                        // A non-numeric number parses as 0, so the new revision gets 1; for
                        // example "2" becomes "3".
                        int.TryParse(numRevisione0, out numRevision0);

                        numRevision0++;

                        string pathCompletoRevSalvataggio = ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("PathFile")).Valore;
                        string APP0 = "";
                        // APP0 becomes the absolute path of the currently archived file, used as
                        // the source when there is no working copy.
                        if (ClsGestoreFiles.TrovaCartellaBaseFileIndicizzati(ref APP0))
                        {
                            APP0 = APP0 + "\\" + pathCompletoRevSalvataggio;
                        }

                        string rifPath = pathCompletoFileDowload;
                        System.IO.Stream rifStream = this.streamFile;

                        ClsDocumento app = new ClsDocumento(senderPerGestore);
                        // app refers to this same instance, so resetting IdDocumento and the
                        // revision fields changes this document, and the recursive save inserts it
                        // as a new record with a new id.
                        app = this;
                        app.IdDocumento = 0;
                        app.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Numero Revisione")).Valore = numRevision0.ToString();
                        app.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Padre Revisione")).Valore = padre;
                        app.streamFile = rifStream;
                        if (pathCompletoFileDowload == string.Empty || pathCompletoFileDowload==null)
                            app.pathCompletoFileDowload = APP0;
                        app.BusSalvataggio = BusSalvataggio;
                        // When the source is the archived file itself, MantieniFileOriginale is
                        // set so the archive is not deleted after copying; the flag stays set on
                        // this instance afterwards.
                        if (rifPath == APP0 || rifPath == string.Empty)
                            app.MantieniFileOriginale = true;

                        // The public overload is neither deferred nor FE; with IdDocumento zero it
                        // takes the insert branch, keeping the parent and the incremented number.
                        if (!app.SalvaDocumento())
                            return false;

                        // Restores the caller's working copy path; IdDocumento now holds the new
                        // revision's id.
                        pathCompletoFileDowload = rifPath;
                        // The recursive save has already run the actions below for the new revision.
                        return true;
                    }

                    // Without a new revision the row is updated with every field except the keys;
                    // DataUltimaModifica is written with the full date and time through the
                    // copies.
                    if (primaVoltaRev)
                    {
                        List<Utility.ClsFiltroGenerico> listaFiltri = this.GetFiltri();

                        List<ValoriCorpoDocumento> listaAgg = new List<ValoriCorpoDocumento>();
                        listaAgg = GetListaFiltriValori();
                        listaAgg.Find(c => c.CorpoCat.Nome.Equals("DataUltimaModifica")).Valore = System.DateTime.Now.ToString();
                        listaAgg.Find(c => c.CorpoCat.Nome.Equals("OperatoreUltimaModifica")).Valore = ClsFramework.Login;

                        ValoriCorpoDocumento corpoValCD = listaAgg.Find(c => c.CorpoCat.Nome.Equals("CodiceDitta"));
                        ValoriCorpoDocumento corpoValID = listaAgg.Find(c => c.CorpoCat.Nome.Equals("IdCampo"));

                        listaAgg.Remove(corpoValCD);
                        listaAgg.Remove(corpoValID);
                        
                        List<DB.ClsValoriCorpoCategoria> lstVC = GetListValoriCorpoCategoria(listaAgg);

                        int i = DB.EntityDinamica.UpdateTabDinamica(System.Convert.ToInt32(this.IdCategoria), lstVC, listaFiltri);
                    }
                }

                //------ACTION DA ECEGUIRE
                string chiaveBus = string.Empty;
                if (this.BusSalvataggio != null)
                {
                    // The bus save reports its error text through chiaveBus, which is shown as the
                    // message.
                    if (!this.BusSalvataggio.salva(this.IdDocumento.Value, this.IdCategoria.Value, out chiaveBus))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, chiaveBus, ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                        return false;
                    }
                }

                // Reads through the property, which loads the fascicoli if the field was set to
                // null.
                if (!this.Fascicolo.Aggiorna(this.IdCategoria.Value, this.IdDocumento.Value))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, clsErrori.enumTipoErrore.DOCUMENTI_ERRORE_NELL_AGGIORNAMENTO_FASCICOLI, ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                    return false;
                }

                // Failures in automatic fascicolazione are swallowed inside and do not affect the
                // result.
                this.AggiornaFascicolazioneAutomatica(); 
                ClsNotifiche.InvioEmail(ListNotifiche);

                // Multi-file links are inserted only for new documents, each with the new id; the
                // result text of each insert is not examined.
                if (aggiungiMultifile)
                {
                    string m = "";
                    if (this._associazioneMultifile != null)
                    {
                        foreach (ClsMultiFile_Associazione a in this._associazioneMultifile)
                        {
                            a.CodCampoCategoria = this.idDocumento.Value;
                            m = "";
                            a.Insert(out m);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return false;
            }
        }

        /// <summary>
        /// Updates the two DocEasy fields and the audit fields of the row; both fields must exist
        /// in the category even when the matching flag leaves them unchanged, and errors come back
        /// through the error text.
        /// </summary>
        public bool AggiornaDocEasy(string StatoDocEasy, string IDDocEasy, bool baggiornaStato, bool bAggiornaID, ref string error)
        {
            try
            {
                List<ValoriCorpoDocumento> lstVCD = new List<ValoriCorpoDocumento>();
                ValoriCorpoDocumento val;
                val = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("ID stato doceasy"));

                if (val == null )
                {
                    error = Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.CAMPO_ACCESSORIO_NON_PRESENTE, "ID stato doceasy", this.idCategoria.ToString());
                    return false;
                }

                // Values are set on the real ValoriCorpo entries, so the instance reflects the
                // update as well as the row.
                if (baggiornaStato)
                {
                    val.Valore = StatoDocEasy;
                    lstVCD.Add(val);
                }

                ValoriCorpoDocumento vallID;
                vallID = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("ID oggetto doceasy"));

                if (vallID == null)
                {
                    error = Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.CAMPO_ACCESSORIO_NON_PRESENTE, "ID oggetto doceasy", this.idCategoria.ToString());
                    return false;
                }

                if (bAggiornaID)
                {
                    vallID.Valore = IDDocEasy;
                    lstVCD.Add(vallID);
                }

                List<Utility.ClsFiltroGenerico> listaFiltri = this.GetFiltri();

                ValoriCorpoDocumento valDataUM = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("DataUltimaModifica"));
                valDataUM.Valore = System.DateTime.Now.ToString();
                lstVCD.Add(valDataUM);

                ValoriCorpoDocumento valOpUM = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("OperatoreUltimaModifica"));
                valOpUM.Valore = ClsFramework.Login;
                lstVCD.Add(valOpUM);

                List<DB.ClsValoriCorpoCategoria> lstVC = GetListValoriCorpoCategoria(lstVCD);

                int i = DB.EntityDinamica.UpdateTabDinamica(System.Convert.ToInt32(this.IdCategoria), lstVC, listaFiltri);

                // For FE documents a state change is also copied into the FE console record; the
                // outcome of its update is not examined.
                if (this.isFE && baggiornaStato)
                {
                    ClsFE_Consolle cl = new ClsFE_Consolle();
                    cl = cl.GetByPkDocumento(this.idCategoria.Value, this.idDocumento.Value);
                    if (cl != null)
                    {
                        cl.StatoDocEasy = StatoDocEasy;
                        string err = "";
                        cl.Update(ref err);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Inserts the document into a fascicolo when its bus data allow automatic fascicolazione;
        /// any missing bus field, failed check or exception ends the method silently.
        /// </summary>
        private void AggiornaFascicolazioneAutomatica()
        {
            try
            {
                int idworkFlow = 0;
                string serie = "";
                string registro = "";
                bool posizione_fissa = false;
                Dictionary<string, string> CampiValore = null;

                if (this.BusSalvataggio == null)
                    return;
                if (this.BusSalvataggio.AziendaBus == null || this.BusSalvataggio.CodiceOggetto == null ||
                    this.BusSalvataggio.TipoOggetto == null || this.BusSalvataggio.Serie == null ||
                    this.BusSalvataggio.Registro == null)
                    return;

                // Field values come from the first entry flagged as principale; without one,
                // CampiValore stays null and the WHERE check below is skipped.
                if (this.BusSalvataggio.ListaInfoSalvataggio != null)
                {
                    foreach (ClsInfoSalvataggio item in this.BusSalvataggio.ListaInfoSalvataggio)
                    {
                        if (item.bPrincipale)
                        {
                            CampiValore = item.ListCampiValore;
                            break;
                        }
                    }
                }


                //--verifica che il tipo documento associato alla categoria possa essere fascicolato
                if (ClsBUSLinkOggettiCategorie.FascicolazioneAutomaticaPossibile(this.BusSalvataggio.AziendaBus, this.BusSalvataggio.CodiceOggetto,
                    this.BusSalvataggio.TipoOggetto, this.BusSalvataggio.Serie, this.BusSalvataggio.Registro, CampiValore,
                    out idworkFlow, out serie, out registro, out posizione_fissa))
                {

                    //--verifica se la serie e il registro sono fissi
                    if (!string.IsNullOrEmpty(serie) && !string.IsNullOrEmpty(registro))
                    {
                        // When both series and register are fixed, the principale values must also
                        // satisfy the configured WHERE condition.
                        if (CampiValore != null)
                        {
                            string error = "";
                            if (!ClsBUSLinkOggettiCategorie.FascicolazioneAutomaticaPossibileVerificaWhere(this.BusSalvataggio.AziendaBus, CampiValore, serie, registro, out error))
                                return;
                        }
                    }

                    //--se è un oggetto fascicolo ci deve essere gia una postazione libera sulla tabella CorpoFascicolo cioè un record con il codice cat e il codice prospettiva nulli. 
                    //--questa postazione puo essere anche sul fascicolo generale. Quindi se in workflow è stato configurato come non modificabile va aggiunto anche il fascicolo generale. 
                    int codFascicolo = 0;
                    bool fascicoloSenzaForza = false;
                    string BloccoFasc = "";
                    string err = "";
                    if (this.BusSalvataggio.CheckFascicoloAutomaticoAssociato(out codFascicolo, out BloccoFasc, out fascicoloSenzaForza, out err)) //--va a verificare se è un fascicolo
                    {
                        // A fascicolo flagged as "senza forza" is left alone; otherwise the
                        // document is inserted only if it is not already linked to that fascicolo.
                        if (!fascicoloSenzaForza)
                        {
                            CorpoFascicolo corpoFascicolo = CorpoFascicolo.GetByPk(codFascicolo, this.IdCategoria.Value, this.IdDocumento.Value);
                            if (!corpoFascicolo.CodFascicolo.HasValue)
                            {
                                // The workflow from the earlier check is discarded; the one
                                // configured on the fascicolo header decides the category
                                // restriction.
                                idworkFlow = 0;
                                //--------------------------------------------controllo se il fascicolo sul quale si vuole inserire il documento non permetta l'inserimento.
                                TestaFascicolo FascicoloEsistenteTesta = TestaFascicolo.GetByPk(codFascicolo);
                                if (FascicoloEsistenteTesta != null)
                                {
                                    if (FascicoloEsistenteTesta.idWorkFlow.HasValue)
                                        idworkFlow = FascicoloEsistenteTesta.idWorkFlow.Value;
                                }

                                if (idworkFlow > 0)
                                {
                                    clsWF_MTesta WF_M = clsWF_MTesta.GetByPk(idworkFlow);
                                    if (WF_M != null)
                                    {
                                        // A workflow that blocks categories accepts only
                                        // categories listed for it; an unlisted category ends the
                                        // method without inserting.
                                        if (WF_M.flgBloccoFascCat)
                                        {
                                            List<clsWF_MTesta_Categorie> listCategoria = clsWF_MTesta_Categorie.GetCollectionByWmp_CodiceWmt(idworkFlow).FindAll(x => x.CodiceTp == this.idCategoria.Value);
                                            if (listCategoria == null || listCategoria.Count == 0)
                                            { 
                                                return;
                                            }
                                        }
                                    }
                                }
                                //------------ aggiunta del documento nel fascicolo
                                new CorpoFascicolo()
                                {
                                    CodFascicolo = codFascicolo,
                                    CodiceDitta = ClsFramework.CodiceDitta,
                                    CodCategoria = this.IdCategoria.Value,
                                    ChiaveProspettiva = this.IdDocumento.Value,
                                    DaFascicolazioneAutomatica = "S"
                                }.Insert();
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Writes the current content at the given relative path, reading a working copy first when
        /// one is set, then removes the source file unless it has to be kept.
        /// </summary>
        private bool InserimentoFileArchiviato(string Chiamante, string pathRelativoDaArchiviare)
        {
            //---------APRO LO STREAM SE E IN MODIFICA
            if (this.pathCompletoFileDowload != string.Empty)
            {
                this.LoadStreamFromfile(pathCompletoFileDowload);
        
                // Reading a working copy for an existing document marks the file as modified,
                // which SalvaDocumento later checks.
                if (this.IdDocumento != 0)
                    this.IsFileModificato = true;
            }

            //---------SALVO FISICAMENTE IL FILE AL PERCORSO RELATIVO COSTRUITO DALLA CLASSE FILE
            if (!ClsGestoreFiles.SalvaFileByPathRelativo(this.StreamFile, pathRelativoDaArchiviare, false))
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, clsErrori.enumTipoErrore.IMPOSSIBILE_SALVARE_STREAM, Utility.ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return false;
            }

            //--ELIMINO IL FILE SE NON NECESSARIO MANTENERLO COSI
            if (!this.MantieniFileOriginale)
                ClsGestoreFiles.DeleteFile(this.PathCompletoFile);

            return true;
        }
        /// <summary>
        /// Builds the WHERE keys used by every update here: CodiceDitta equal to the current
        /// company, as type "A", and IdCampo equal to this document's id, as type "N".
        /// </summary>
        private List<Utility.ClsFiltroGenerico> GetFiltri()
        {
            List<Utility.ClsFiltroGenerico> listaFiltri = new List<Utility.ClsFiltroGenerico>();

            Utility.ClsFiltroGenerico filtCodDitta = new Utility.ClsFiltroGenerico();
            DB.StrutturaProspettive cor = GestoreFramework.ClsCategoria.GetCorpoDB(this.ValoriCorpo.Find(
                c => c.CorpoCat.Nome.Equals("CodiceDitta")).CorpoCat);
            filtCodDitta.NomeFiltro = cor.Nome;
            filtCodDitta.Tipo = Utility.Tipo.GetTipoGenericByLettera("A");
            filtCodDitta.Operatore = "=";
            filtCodDitta.Valore = ClsFramework.CodiceDitta;

            Utility.ClsFiltroGenerico filtID = new Utility.ClsFiltroGenerico();
            DB.StrutturaProspettive cor1 = GestoreFramework.ClsCategoria.GetCorpoDB(this.ValoriCorpo.Find(
                c => c.CorpoCat.Nome.Equals("IdCampo")).CorpoCat);
            filtID.Tipo = Utility.Tipo.GetTipoGenericByLettera("N");
            filtID.NomeFiltro = cor1.Nome;
            filtID.Operatore = "=";
            // A null id prints as an empty string, giving a filter value with no number.
            filtID.Valore = this.idDocumento.ToString();

            listaFiltri.Add(filtCodDitta);
            listaFiltri.Add(filtID);

            return listaFiltri;
        }

        /// <summary>
        /// Converts values into database value objects in the same order, pairing each with its
        /// column structure.
        /// </summary>
        public static List<DB.ClsValoriCorpoCategoria> GetListValoriCorpoCategoria(List<ValoriCorpoDocumento> lstValori)
        {
            List<DB.ClsValoriCorpoCategoria> lst = new List<DB.ClsValoriCorpoCategoria>();
            DB.ClsValoriCorpoCategoria obj;
            foreach (ValoriCorpoDocumento valoreBF in lstValori)
            {
                obj = GetValoriCorpoCategoriaDB(valoreBF);
                lst.Add(obj);
            }

            return lst;
        }
        private static DB.ClsValoriCorpoCategoria GetValoriCorpoCategoriaDB(ValoriCorpoDocumento valoreBF)
        {
            return new DB.ClsValoriCorpoCategoria()
            {
                Valore = valoreBF.Valore,
                RecordStutturaProspettive = GestoreFramework.ClsCategoria.GetCorpoDB(valoreBF.CorpoCat)
            };
        }
        #endregion Salva Documento

        #region Cancella Documento

        /// <summary>
        /// Decides whether revisions go with the document: only in a versioned category, and not
        /// when the CancellaRevisioni parameter is MANUALE or is BATCH with CancellaRevisioniBatch
        /// set to MANUALE.
        /// </summary>
        public bool CancellaDocumentoByFE()
        {
            bool Revisioni = false;
            if (gestisciRevisioni)
            {
                Revisioni = true;
                if (ClsParametri.GetRecordParametri().CancellaRevisioni == ClsStrutture.enumTipoCancellazione.MANUALE)
                    Revisioni = false;
                if (ClsParametri.GetRecordParametri().CancellaRevisioni == ClsStrutture.enumTipoCancellazione.BATCH)
                {
                    if (ClsParametri.GetRecordParametri().CancellaRevisioniBatch == ClsStrutture.enumTipoCancellazione.MANUALE)
                        Revisioni = false;
                }
            }
            return this.CancellaDocumentoByFE(Revisioni);
        }
		/// <summary>
		/// Same revision decision as CancellaDocumentoByFE, for the non-FE path.
		/// </summary>
		public bool CancellaDocumento()
		{
			bool Revisioni = false;
			if (gestisciRevisioni)
			{
				Revisioni = true;
				if (ClsParametri.GetRecordParametri().CancellaRevisioni == ClsStrutture.enumTipoCancellazione.MANUALE)
					Revisioni = false;
				if (ClsParametri.GetRecordParametri().CancellaRevisioni == ClsStrutture.enumTipoCancellazione.BATCH)
				{
					if (ClsParametri.GetRecordParametri().CancellaRevisioniBatch == ClsStrutture.enumTipoCancellazione.MANUALE)
						Revisioni = false;
				}
			}
			return this.CancellaDocumento(Revisioni);
		}
        private static bool CancellaListaDocumenti(List<Documento> listaDocumenti, bool cancellaStorico, out string strLog, string CodiceDitta, bool byDitta)
        {
            return CancellaListaDocumenti(listaDocumenti, cancellaStorico, out strLog, CodiceDitta, byDitta, false);
        }
        /// <summary>
        /// Deletes a list of documents; with byDitta the global company code is switched to the
        /// given one for the run and restored at the end or on exception.
        /// </summary>
        private static bool CancellaListaDocumenti(List<Documento> listaDocumenti, bool cancellaStorico, out string strLog, string CodiceDitta, bool byDitta, bool FromFE)
        {
            strLog = "";
            string _CodiceDitta = ClsFramework.CodiceDitta;
            if (byDitta)
                ClsFramework.gCodiceDitta = CodiceDitta;
            else
                CodiceDitta = ClsFramework.CodiceDitta;
            try
            {
                foreach (Documento doc in listaDocumenti)
                {
                    // Loading runs with messages collected in an array and bMessaggi false, and
                    // the previous message mode is restored right after.
                    ClsStrutture.enumMessaggeType tipoMSGTemp = ClsGestioneMessaggi.TipoMessaggio;
                    ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                    ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
                    ClsDocumento documentoRead = ClsDocumento.GetDocumentoById(doc.idCategoria, doc.idDocumento, CodiceDitta, false);
                    ClsGestioneMessaggi.TipoMessaggio = tipoMSGTemp;
                    if (documentoRead != null)
                    {
                        string outError = "";
                        // byDitta is passed as the StampaErr argument and the blocking controls
                        // are bypassed; failure texts are appended to strLog.
                        if (!documentoRead.CancellaDocumento(cancellaStorico, byDitta, true, FromFE, out outError))
                        {
                            strLog += outError;
                        }
                    }
                }
                ClsFramework.gCodiceDitta = _CodiceDitta;
                // Documents that fail to load are skipped; the result is true only when no
                // deletion added text to strLog.
                if (string.IsNullOrEmpty(strLog))
                    return true;
                return false;
            }
            catch (Exception)
            {
                ClsFramework.gCodiceDitta = _CodiceDitta;
                return false;
            }
        }
        public static bool CancellaListaDocumentiDitta(List<Documento> listaDocumenti, bool cancellaStorico, out string strLog, string CodiceDitta)
        {
            // Deletes in the given company, switching the global company code for the run.
            return CancellaListaDocumenti(listaDocumenti, cancellaStorico, out strLog, CodiceDitta, true);
        }
        public static bool CancellaListaDocumenti(List<Documento> listaDocumenti, bool cancellaStorico, bool fromFe, out string strLog)
        {
            return CancellaListaDocumenti(listaDocumenti, cancellaStorico, out strLog, "", false, fromFe);
        }
        public static bool CancellaListaDocumenti(List<Documento> listaDocumenti, bool cancellaStorico, out string strLog)
        {
            return CancellaListaDocumenti(listaDocumenti, cancellaStorico, out strLog, "", false);
        }
        public bool CancellaDocumento(bool cancellaStorico)
        {
            string logErr = "";
            // Shows messages, applies the blocking controls and uses the non-FE path.
            return CancellaDocumento(cancellaStorico, true, false, out logErr);
        }
        public bool CancellaDocumentoByFE(bool cancellaStorico)
        {
            string logErr = "";
            return CancellaDocumentoByFE(cancellaStorico, true, false, out logErr);
        }
        public bool CancellaDocumento(bool cancellaStorico, bool StampaErr, bool ByPassControlli, out string logErr)
        {
            return CancellaDocumento(cancellaStorico, true, false, false, out logErr);
        }
        public bool CancellaDocumentoByFE(bool cancellaStorico, bool StampaErr, bool ByPassControlli, out string logErr)
        {
            return CancellaDocumento(cancellaStorico, true, false, true, out logErr);
        }
        /// <summary>
        /// Deletes the record and its file, then optionally deletes the child revisions. When
        /// StampaErr is false, messages are muted and collected into logErr. The previous message
        /// mode is restored before returning.
        /// </summary>
        public bool CancellaDocumento(bool cancellaStorico, bool StampaErr, bool ByPassControlli, bool FromFE, out string logErr)
        {
            string nomeFunzione="CancellaDocumento";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            logErr = "";
            ClsStrutture.enumMessaggeType tipoMSGTemp = ClsGestioneMessaggi.TipoMessaggio;
            // With StampaErr false, earlier messages are cleared and GeneraErrore collects into an
            // array; the previous mode is restored on each exit below.
            if (!StampaErr)
            {
                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                ClsGestioneMessaggi.TipoMessaggio = ClsStrutture.enumMessaggeType.ARRAY_DI_MESSAGGI;
            }
            try
            {
                if (isFE && !FromFE)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,chiamante, clsErrori.enumTipoErrore.NON_E_POSSIBILE_CANCELLARE_FILE_FE, ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                    ClsGestioneMessaggi.TipoMessaggio = tipoMSGTemp;
                    return false;
                }

                // Key and revision fields are read before the record is deleted; an empty IdCampo
                // or Padre Revisione makes Convert.ToInt32 throw and the catch return false.
                string pathFileAssociato_Relativo = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("PathFile")).Valore;
                int idDocumento = System.Convert.ToInt32(this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("IdCampo")).Valore);
                //--Chiave Padre
                int idDocumentoPadre = System.Convert.ToInt32(this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Padre Revisione")).Valore);
                //--NOME DEL CAMPO PADRE E PRPRIETA
                string nameFileParentCat = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Padre Revisione")).CorpoCat.Nome;
                string typeFileParentCat = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Padre Revisione")).CorpoCat.Tipo;
                //--NOME DEL CAMPO NUMERO REVISIONE E PROPRIETA
                string nameFileRevCat = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Numero Revisione")).CorpoCat.Nome;
                string valueRevision = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Numero Revisione")).Valore;
                //-----------
                TestaCategoria test = TestaCategoria.GetByPk(System.Convert.ToInt32(this.idCategoria));
                if (test != null)
                {
                    string nomeCategoria = test.Descrizione;
                    int codLottoAssociato = -1;
                    bool b = true;
                    string MessaggioErrore = "";
                    // The controls also report the linked lotto; when they are bypassed the lotto
                    // code stays -1 for CancellaRecord.
                    if (!ByPassControlli)
                        b = this.ControlliBloccantiCancellazione(out codLottoAssociato, true, ref MessaggioErrore);
                    if (b)
                    {
                        if (this.CancellaRecord(nomeCategoria, pathFileAssociato_Relativo, codLottoAssociato))
                        {
                            // Child records are removed when the category has no versioning or
                            // when the whole history is requested.
                            if ((!gestisciRevisioni || cancellaStorico) || !gestisciRevisioni)
                            {

                                //--LA CANCELLAZIONE DEI DOCUMENTI PADRI, DEVE PARTIRE DALL'ULTIMO FIGLIO. PER FARE QUESTO TROVO LE CHIAVI DEI FIGLI IN ORDINE DI REVISIONE DECRESCENTE
                                if (Convert.ToInt32(valueRevision) > 0)
                                {
                                    ClsCategoria clsCat = new ClsCategoria(senderStatico);
                                    List<ClsFiltroGenerico> listFiltriFiglio = new List<ClsFiltroGenerico>();
                                    ClsFiltroGenerico listFiltriFiglioData = new ClsFiltroGenerico();
                                    listFiltriFiglioData.NomeFiltro = nameFileParentCat;
                                    listFiltriFiglioData.Operatore = "=";
                                    listFiltriFiglioData.Tipo = Tipo.GetTipoGenericByLettera(typeFileParentCat);
                                    listFiltriFiglioData.Valore = idDocumentoPadre.ToString();
                                    listFiltriFiglio.Add(listFiltriFiglioData);

                                    List<int> listFiglio = DB.EntityDinamica.GetListaIdDoc(true, ClsFramework.Login, ClsFramework.CodiceDitta, System.Convert.ToInt32(this.idCategoria), listFiltriFiglio, "[" + nameFileRevCat + "] desc ");
                                    int i = 0;
                                    for (; i < listFiglio.Count; i++)
                                    {
                                        ClsDocumento doc = GetDocumentoById(System.Convert.ToInt32(this.idCategoria), listFiglio[i]);
                                        // Each child is loaded with messages on and deleted with
                                        // cancellaStorico false, so it descends into its own chain
                                        // only when its category has no versioning.
                                        if (!doc.CancellaDocumento(false))
                                        {
                                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, clsErrori.enumTipoErrore.ERRORE_INASPETTATO_FUNZIONE, ClsStrutture.enumTipoErrore.Critico);
                                            ClsGestioneMessaggi.TipoMessaggio = tipoMSGTemp;
                                            return false;
                                        }
                                    }

                                }
                            }
                            // Collected messages are joined with new lines into logErr and the
                            // array is cleared.
                            if (!StampaErr)
                            {
                                List<ClsErrore> oErrs = ClsGestioneMessaggi.GetListaMessaggiErrore();
                                if (oErrs != null)
                                {
                                    if (oErrs.Count > 0)
                                    {
                                        logErr = string.Join(Environment.NewLine, oErrs.Select(x => x.Descrizione.ToString()).ToArray());
                                    }
                                }
                                ClsGestioneMessaggi.AzzeraListaMessaggiErrore();
                            }

                            ClsGestioneMessaggi.TipoMessaggio = tipoMSGTemp;
                            return true;
                        }
                    }
                }
                ClsGestioneMessaggi.TipoMessaggio = tipoMSGTemp;
                return false;

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                ClsGestioneMessaggi.TipoMessaggio = tipoMSGTemp;
                return false;
            }

        }
        /// <summary>
        /// The linked lotto code comes back through the out parameter; -1 is the starting value.
        /// </summary>
        public bool IsInLotto(out int codLottoAssociato)
        {
            codLottoAssociato = -1;
            return ClsArchiviazSostitutiva.IsRecordAssociatoALotto(ClsFramework.CodiceDitta, System.Convert.ToInt32(this.IdCategoria), System.Convert.ToInt32(this.IdDocumento), ref codLottoAssociato);
        }
        public bool IsInLottoAperto()
        {
            int codLottoAssociato = -1;
            // IsInLotto is queried again here, independent of any earlier call.
            if (this.IsInLotto(out codLottoAssociato))
            {
                if (ClsArchiviazSostitutiva.GetStatoLotto(codLottoAssociato) == ClsStrutture.enumStatoLotto.LT_APERTO)
                {
                    return true;
                }
            }
            return false;
        }
        public bool IsLottoRiapertoDaRespintaPostel()
        {
            int codLottoAssociato = -1;
            if (this.IsInLotto(out codLottoAssociato))
            {
                return (ClsArchiviazSostitutiva.IsLottoRiapertoDaRespintaPostel(codLottoAssociato));
            }
            return false;
        }
        /// <summary>
        /// Runs both blocking checks and collects their texts: the document needs ELIMINAZIONE, and
        /// a linked lotto must be open; one Critico message is raised when bstampaMessaggio is
        /// true.
        /// </summary>
        public bool ControlliBloccantiCancellazione(out int codLottoAssociato, bool bstampaMessaggio, ref string MessaggioErrore)
        {
            string nomeFunzione = "bControlliBloccantiCancellazione";
            MessaggioErrore = string.Empty;
            bool bESITO = true;
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            codLottoAssociato = -1;
            try
            {
                if (!(this.PermessoDoc == ClsStrutture.enumPermessi.ELIMINAZIONE))
                {
                    bESITO = false;
                    MessaggioErrore += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.UTENTE_NON_ABILITATO_CANCELLAZIONE_DOCUMENTO) + Environment.NewLine;
                }
                if (this.IsInLotto(out codLottoAssociato))
                {
                    if (!this.IsInLottoAperto())
                    {
                        bESITO = false;
                        MessaggioErrore += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FILE_ASSOCIATO_A_LOTTO_NON_APERTO) + Environment.NewLine;
                    }
                }
                if ((MessaggioErrore != string.Empty) && bstampaMessaggio)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, MessaggioErrore, ClsStrutture.enumTipoErrore.Critico);
                }
                return bESITO;
            }
            catch (Exception ex)
            {
                // On exception no message is raised; the text is added to MessaggioErrore and
                // false returned.
                MessaggioErrore += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.ERRORE_CONTROLLI_PRELIMINARI_CANCELLAZIONE_DOCUMENTO, ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Collects warnings that ask for confirmation rather than block: an open linked lotto, a
        /// signed file, and in BATCH revision mode a latest revision that is not the chain's
        /// parent, which also sets RichiestaStorico.
        /// </summary>
        public bool ControlliNonBloccantiCancellazione(out string MessaggioErrore, out bool RichiestaStorico)
        {
            string nomeFunzione = "ControlliNonBloccantiCancellazione";
            MessaggioErrore = string.Empty;
            bool bESITO = true;
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            RichiestaStorico = false;
            try
            {
                int campo_padre = 0;
                
                int codLottoAssociato = -1;
                if (this.IsInLotto(out codLottoAssociato))
                {
                    if (this.IsInLottoAperto())
                    {
                        bESITO = false;
                        MessaggioErrore += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FILE_ASSOCIATO_A_LOTTO_NON_APERTO) + Environment.NewLine;
                    }
                }
                //--CONTROLLI RELATIVI AL FILE FIRMATO(BLOCCANTI)
                if (this.IsFirmato)
                {
                    bESITO = false;
                    MessaggioErrore += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.FILE_RISULTA_FIRMATO) + Environment.NewLine;
                }
                if (gestisciRevisioni)
                {
                    if (ClsParametri.GetRecordParametri().CancellaRevisioni == ClsStrutture.enumTipoCancellazione.BATCH)
                    {
                        campo_padre = Convert.ToInt32(ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Padre Revisione")).Valore);
                        string ultimaRevisione = ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("Ultima Revisione")).Valore;

                        // The nullable id is compared to the parent number; for id 15, parent 10
                        // and "S" the history is requested.
                        if (idDocumento != campo_padre &&
                            ultimaRevisione == "S")
                        {
                            RichiestaStorico = true;
                            bESITO = false;
                        }
                    }
                }
                return bESITO;
            }
            catch (Exception ex)
            {
                MessaggioErrore += Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.ERRORE_CONTROLLI_PRELIMINARI_AVVERTIMENTI_CANCELLAZIONE_DOCUMENTO, ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Deletes the row through EseguiCancellazioneDocumento, passing whether the user is an
        /// administrator, then hands the archived file, and any signed copy, to DeleteCopiaFile
        /// with a destination under the user's CartellaScollegati.
        /// </summary>
        private bool CancellaRecord(string nomeCategoria, string pathFileAssociato_Relativo, int codLottoAssociato)
        {
            string nomeFunzione = "CancellaRecord";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                string result = string.Empty;
                if (!DB.EntityDinamica.EseguiCancellazioneDocumento(ClsSecurity.IsUtenteAmministratore(ClsFramework.Login), ClsFramework.Login, ClsFramework.CodiceDitta, nomeCategoria, System.Convert.ToInt32(this.idCategoria), System.Convert.ToInt32(this.idDocumento), codLottoAssociato, out result))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.ERRORE_ESEGUI_CANCELLAZIONE_DOCINDICIZZATO, result), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                    return false;
                }
                else
                {
                    //TOLGO ANCHE IL FILE DAL FILE SYSTEM
                    int t = System.Convert.ToInt32(this.idCategoria);
                    string pathCompleto = ClsGestoreFiles.GetPathRelativo(System.Convert.ToInt32(this.idCategoria), System.Convert.ToInt32(this.idDocumento), ClsFramework.CodiceDitta);

                    string APP4 = "";
                    ClsUtenti ut = new ClsUtenti();
                    ut.GetUtenteCorrente();
                    // The archived path is the base folder for indexed files plus the stored
                    // relative path.
                    if (ClsGestoreFiles.TrovaCartellaBaseFileIndicizzati(ref APP4))
                    {
                        APP4 = APP4 + "\\" + pathFileAssociato_Relativo;
                        string dest = ClsGestoreFiles.GetPathFileScollegati(t, ut.CartellaScollegati, APP4);
                        ClsGestoreFiles.DeleteCopiaFile(APP4, dest);
                    }

                    // Signed copies are handled only when signing is enabled and the document is
                    // flagged as signed.
                    if (ClsArchiviazSostitutiva.ArchiviazioneSostitutivaFirmaDigitaleConsentita())
                    {
                        if (IsFirmato)
                        {
                            if (ClsGestoreFiles.TrovaCartellaBaseFileIndicizzati(ref APP4))
                            {
                                string dest = ClsGestoreFiles.GetPathFileScollegati(t, ut.CartellaScollegati, APP4 + "\\" + pathFileAssociato_Relativo);
                                // dest is named after the indexed file, so the signed copy gets
                                // that name plus its signature extension.
                                APP4 = APP4 + "\\" + pathFileAssociato_Relativo.Replace(@"Cartella Indicizzati", @"Cartella Firmati");
                                // The ".p7m" and ".tsd" copies are checked independently, so both
                                // are moved when both exist.
                                if (ClsGestoreFiles.EsistenzaFile(APP4 + ".p7m"))
                                {
                                    string app = APP4 + ".p7m";
                                    string app1 = dest + ".p7m";
                                    ClsGestoreFiles.DeleteCopiaFile(app, app1);
                                }
                                if (ClsGestoreFiles.EsistenzaFile(APP4 + ".tsd"))
                                {
                                    string app = APP4 + ".tsd";
                                    string app1 = dest + ".tsd";
                                    ClsGestoreFiles.DeleteCopiaFile(app, app1);
                                }
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "Si è verificata la seguente eccezione nella routine di cancellazione record da Categoria:" + ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return false;
            }
        }
		#endregion Cancella Documento

		/// <summary>
		/// Decides whether a file needs compression: only ".pdf" files are considered, and only
		/// when compression is enabled and the size in whole kilobytes exceeds the threshold.
		/// </summary>
		public bool CompressioneFile
		(string pathFileOriginale, string estensione, out string pathFileFinale, out bool bFileCompresso)
        {
            string nomeFunzione = "CompressioneFile";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            pathFileFinale = string.Empty;
            bFileCompresso = false;
            try
            {
                if (!estensione.Equals(".pdf"))
                {
                    pathFileFinale = pathFileOriginale;

                    // Non-PDF files keep their original path as the final path.
                    return true;
                }
                bool compressioneFile;
                int sogliaCompressioneInKByte;

                this.GetParametriCompressione(out compressioneFile, out sogliaCompressioneInKByte);
                if (!compressioneFile)
                {
                    pathFileFinale = pathFileOriginale;

                    return true;
                }

                double dimOriginale;
                // A size that cannot be read returns false, which the caller reports as a failed
                // compression.
                if (!GestoreFiles.ClsGestoreFiles.GetDimensioneFileInByte(pathFileOriginale, out dimOriginale))
                {
                    return false;
                }
                //verifico che effettivamente il file debba essere compresso perche supera la soglia prevista
                if (!(Convert.ToInt32((dimOriginale / 1024)) > sogliaCompressioneInKByte))
                {
                    pathFileFinale = pathFileOriginale;

                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "Si è verificata la seguente eccezione nella routine di verifica compressione file:" + ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return false;
            }

        }
        /// <summary>
        /// Reads the compression switch ("S" means on) and the threshold in kilobytes from the
        /// parameters; on failure both outputs fall back to off and 0.
        /// </summary>
        public bool GetParametriCompressione(out bool bComprimiInArchiviazione, out int sogliaCompressioneInKByte)
        {
            string chiamante = Cls_Base.GetChiamante(NomeClasse, "GetParametriCompressione");
            string err = string.Empty;
            try
            {
                err = DB.Parametri.GetComprimiFileInArchiviazione();
                if (err.Equals("S"))
                {
                    bComprimiInArchiviazione = true;
                }
                else
                {
                    bComprimiInArchiviazione = false;
                }
                sogliaCompressioneInKByte = System.Convert.ToInt32(DB.Parametri.GetSogliaCompressione());
                err = DB.Parametri.GetMessaggioCompressioneNonRiuscita();
                return true;
            }
            catch (Exception ex)
            {
                bComprimiInArchiviazione = false;
                sogliaCompressioneInKByte = 0;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return false;
            }

        }
        /// <summary>
        /// Insertions are accepted; updates are refused when the document is linked to lotti that
        /// are not open.
        /// </summary>
        public bool ValidaSalvataggioDocumento(bool bInserimento)
        {
            if (!bInserimento)
            {
                if (ClsArchiviazSostitutiva.IsFileCollegatoALottiNonAperti(Convert.ToInt32(this.IdCategoria), Convert.ToInt32(this.IdDocumento)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates every field and writes the conformed value returned by ValidaTipoDato back
        /// into it, stopping at the first failure.
        /// </summary>
        private bool ValidaCampo()
        {
            string valoreConformato;
            foreach (ValoriCorpoDocumento val in this._valoriCorpo)
            {
                valoreConformato = string.Empty;
                if (!val.ValidaTipoDato(out valoreConformato))
                {
                    return false;
                }
                val.Valore = valoreConformato;
            }
            return true;
        }

        public static DateTime GetDataInizioValiditaCategoriaInLottiDiUnaTipologiaImprontaInformatica(string nomeCategoria, string nomeCampo, string nomeCampoId, int annoFiscale,
            string codiceDitta, string codAnagrafeDittaImprInf, int codTipoDocImpronta, int codCategoria)
        {
            // Delegates to the same-named query with unchanged arguments.
            return DB.EntityDinamica.GetDataInizioValiditaCategoriaInLottiDiUnaTipologiaImprontaInformatica(nomeCategoria, nomeCampo, nomeCampoId,
                annoFiscale, codiceDitta, codAnagrafeDittaImprInf, codTipoDocImpronta, codCategoria);
        }

        public static DateTime GetDataFineValiditaCategoriaInLottiDiUnaTipologiaImprontaInformatica(string nomeCategoria, string nomeCampo, string nomeCampoId, int annoFiscale,
            string codiceDitta, string codAnagrafeDittaImprInf, int codTipoDocImpronta, int codCategoria)
        {
            return DB.EntityDinamica.GetDataFineValiditaCategoriaInLottiDiUnaTipologiaImprontaInformatica(nomeCategoria, nomeCampo, nomeCampoId,
                annoFiscale, codiceDitta, codAnagrafeDittaImprInf, codTipoDocImpronta, codCategoria);
        }

        public string getNomeFile()
        {
            // Includes the extension by default.
            return getNomeFile(true);
        }
        /// <summary>
        /// Builds a file name from the category's naming rules; without rules it returns the
        /// archived file's own name.
        /// </summary>
        public string getNomeFile(bool conEstenzione)
        {
            string nomeFunzione = "getNomeFile";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                string nomeFile = Path.GetFileName(this.PathCompletoFile);
                if (!conEstenzione)
                    nomeFile = Path.GetFileNameWithoutExtension(this.PathCompletoFile);

                List<ClsRegolaNomeFile> lstAppoRegole = ClsRegolaNomeFile.GetRegolaFile(this.idCategoria.Value);
                if (lstAppoRegole == null)
                    return nomeFile;
                if (lstAppoRegole.Count == 0)
                    return nomeFile;

                //STRINGA CON IL NOME CONVERTITO
                string NomeOutput = string.Empty;
                //ESTRAEO IL VALORE DEL CAMPO (CATEGORIA)
                ValoriCorpoDocumento vCorpo;
                string val = "";

                foreach (ClsRegolaNomeFile item in lstAppoRegole)
                {
                    switch (item.Utilizzo)
                    {
                        // "CAT" takes a field value, for NomeFileOriginale only its name without
                        // path and extension, cut to Lunghezza or, for N and V fields, filled to
                        // Lunghezza with '0' through GetStringaLunghezzaFissa.
                        case "CAT":
                            {
                                vCorpo = this.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == item.NumCampo);
                                if (vCorpo != null)
                                {
                                    val = vCorpo.Valore;
                                    if(vCorpo.CorpoCat.Nome== "NomeFileOriginale")
                                        val = ClsGestoreFiles.GetNomeFilesFromPathWithoutEst(vCorpo.Valore);

                                    // A null Lunghezza makes this comparison false, so the value
                                    // goes to the else branch, where N and V fields read
                                    // Lunghezza.Value and throw into the catch.
                                    if (val.Length >= item.Lunghezza)
                                    {
                                        NomeOutput += val.Substring(0, item.Lunghezza.GetValueOrDefault());
                                    }
                                    else
                                    {
                                        if (vCorpo.CorpoCat.Tipo.Equals("N") || vCorpo.CorpoCat.Tipo.Equals("V"))
                                        {
                                            string app = ClsFunzioni.GetStringaLunghezzaFissa(val, item.Lunghezza.Value, '0');
                                            NomeOutput += app;
                                        }
                                        else
                                            NomeOutput += val;
                                    }
                                }
                            }
                            break;
                        // "DF1" prints a parsable date as two-digit day, two-digit month and
                        // four-digit year, then cuts to Lunghezza; an unparsable value adds
                        // nothing.
                        case "DF1":
                            {
                                vCorpo = this.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == item.NumCampo);
                                if (vCorpo != null)
                                {
                                    DateTime day;
                                    if (DateTime.TryParse(vCorpo.Valore, out day))
                                    {
                                        string day1 = ClsFunzioni.GetStringaLunghezzaFissa(day.Day.ToString(), 2, '0');
                                        string month = ClsFunzioni.GetStringaLunghezzaFissa(day.Month.ToString(), 2, '0');
                                        string year = ClsFunzioni.GetStringaLunghezzaFissa(day.Year.ToString(), 4, '0');
                                        val = day1 + month + year;
                                        if (val.Length >= item.Lunghezza)
                                        {
                                            NomeOutput += val.Substring(0, item.Lunghezza.GetValueOrDefault());
                                        }
                                        else
                                            NomeOutput += val;
                                    }
                                }
                            }
                            break;
                        // "DF2" uses year, month, day order, which sorts chronologically as text.
                        case "DF2":
                            {
                                vCorpo = this.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == item.NumCampo);
                                if (vCorpo != null)
                                {
                                    DateTime day;
                                    if (DateTime.TryParse(vCorpo.Valore, out day))
                                    {
                                        string year = ClsFunzioni.GetStringaLunghezzaFissa(day.Year.ToString(), 4, '0');
                                        string month = ClsFunzioni.GetStringaLunghezzaFissa(day.Month.ToString(), 2, '0');
                                        string day1 = ClsFunzioni.GetStringaLunghezzaFissa(day.Day.ToString(), 2, '0');
                                        val = year + month + day1;
                                        if (val.Length >= item.Lunghezza)
                                        {
                                            NomeOutput += val.Substring(0, item.Lunghezza.GetValueOrDefault());
                                        }
                                        else
                                            NomeOutput += val;
                                    }
                                }
                            }
                            break;
                        // "COS" appends the rule's constant text; unknown Utilizzo values add
                        // nothing.
                        case "COS":
                            {
                                NomeOutput += item.Valore;
                            }
                            break;
                        default:
                            break;
                    }
                }
                // The extension comes from the archived file, so the built name keeps the real
                // file type.
                if (conEstenzione)
                    NomeOutput += Path.GetExtension(PathCompletoFile);
                return NomeOutput;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                // Any error returns the archived file's own name.
                return Path.GetFileName(this.PathCompletoFile);
            }
        }
        /// <summary>
        /// Describes the archived file in several lines; size is bytes divided by 1024 twice with
        /// two decimals, so 1,572,864 bytes print as 1.50 MB in the current culture's format.
        /// </summary>
        public string getInfoFile()
        {
            string nomeFunzione = "getInfoFile";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            string ret = string.Empty;
            try
            {
                // The PathCompletoFile property resolves the path on a freshly loaded document.
                if (System.IO.File.Exists(PathCompletoFile))
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(PathCompletoFile);
                    ValoriCorpoDocumento v = this.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("NomeFileOriginale"));
                    if (v != null)
                    {
                        if (!v.Valore.Equals(string.Empty))
                        {
                            ret += "Nome file originale: " + v.Valore.ToString() + Environment.NewLine;
                        }
                    }
                    ret += "Data creazione   : " + fi.CreationTime.ToString() + Environment.NewLine; ;
                    ret += "Ultimo accesso   : " + fi.LastAccessTime.ToString() + Environment.NewLine; ;
                    ret += "Dimensione       : " + ((float)fi.Length / 1024 / 1024).ToString("0.00") + " MB" + Environment.NewLine; ;
                    ret += "Nome File Interno: " + this.getNomeFile() + Environment.NewLine; ;
                }
                else
                {
                    // A missing file yields a fixed text instead of the details.
                    ret = "File non trovato o rimosso da file system. ";
                }
                return ret;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return "";
            }
        }
        /// <summary>
        /// Returns the extension of the archived file name, including its leading dot.
        /// </summary>
        public string getExtensionFile()
        {
            string nomeFunzione = "geExtensionFile";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                string _PathCompletoFile = Path.GetFileName(this.PathCompletoFile);

                return System.IO.Path.GetExtension(_PathCompletoFile);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                return Path.GetFileName(this.PathCompletoFile);
            }
        }

        /// <summary>
        /// Calcola l' impronta digitale del file.
        /// </summary>
        /// <param name="errore"></param>
        /// <returns></returns>
        public object TrovaImprontaFile(out string errore)
        {
            string nomeFunzione = "TrovaImprontaFile";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            string app = string.Empty;
            errore = "";
            try
            {
                ClsDigitalSign objFirmaDigitale = new ClsDigitalSign(this.senderPerGestore);
                objFirmaDigitale.senderPerGestore = this.senderPerGestore;
                objFirmaDigitale.InizializzaOggettoFirmaDigitale();

                if (objFirmaDigitale.IstanziaOggettoFirmaDigitale())
                {
                    object impronta = null;

                    objFirmaDigitale.ImprontaFile(this.PathCompletoFile, ref impronta);

                    return impronta;
                }
                else
                {
                    errore = "errore nell'inizializzazione del digital sign.";
                    return null;
                }
            }
            catch (Exception ex)
            {
                errore = ("Errore nella copia dei file. Err: " + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Copies the archived file into a lotto folder as NomeF and, for signed documents, also
        /// copies the signed file into the VersFirmataFiles subfolder.
        /// </summary>
        public bool CopiaFilePerFirma(string pathLottoFirmato, string NomeF, out string indexFile, out string errore)
        {
            string nomeFunzione = "CopiaFilePerFirma";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            string app = string.Empty;
            errore = "";
            try
            {
                bool ret = false;

                string fileOriginale;
                string pathrelativo;
                pathLottoFirmato = pathLottoFirmato;
                pathrelativo = ClsGestoreFiles.GetPathRelativo(System.Convert.ToInt32(this.idCategoria), System.Convert.ToInt32(this.idDocumento), ClsFramework.CodiceDitta);
                fileOriginale = DB.Parametri.GetPathBaseFileIndicizzati() + @"\" + pathrelativo;
                string nome = pathLottoFirmato + @"\" + NomeF;
                //CONTROLLO SE IL FILE ESISTE LO AGGIUNGO ALLA FINE COSI ANCHE SE IL FILE DA ERRORE!!!

                indexFile = "";
                // On a name clash a counter is added: with "a.pdf" and "a(1).pdf" present, pattern
                // "a*.pdf" counts 2, so the copy becomes "a(2).pdf" and indexFile is "(2)".
                if (ClsGestoreFiles.EsistenzaFile(nome))
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(nome);

                    string nometemp = System.IO.Path.GetFileNameWithoutExtension(nome);
                    string pathtemp = nometemp + "*" + fi.Extension;

                    System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(fi.Directory.FullName);

                    string indexRepetingFile = string.Format(@"({0})", directoryInfo.GetFiles(pathtemp).Count().ToString());

                    NomeF = String.Format(@"{0}{1}{2}", nometemp, indexRepetingFile, System.IO.Path.GetExtension(nome));
                    nome = System.IO.Path.Combine(fi.Directory.FullName, NomeF);
                    indexFile = indexRepetingFile.ToString();
                }

                ret = ClsGestoreFiles.CopiaFile(fileOriginale, nome);
                if (ret)
                {
                    //Faccio la copia anche del file firmato
                    if (this.IsFirmato)
                    {
                        pathrelativo = pathrelativo.Replace(@"Cartella Indicizzati", @"Cartella Firmati");
                        string nomeFile = System.IO.Path.GetFileName(fileOriginale);
                        string pathAssoluto = System.IO.Path.GetDirectoryName(DB.ASFD_Parametri.GetPathBaseFileFirmati() + @"\" + pathrelativo) + @"\";

                        // The signed file is looked up first with ".p7m.tsd", then with ".p7m";
                        // the found extension is appended to the copied name.
                        string estensione = ".p7m.tsd";
                        string fileFirmatoAssoluto = pathAssoluto + nomeFile + estensione;

                        if (!ClsGestoreFiles.EsistenzaFile(fileFirmatoAssoluto))
                        {
                            estensione = ".p7m";
                            fileFirmatoAssoluto = pathAssoluto + nomeFile + estensione;

                            if (!ClsGestoreFiles.EsistenzaFile(fileFirmatoAssoluto))
                            {
                                // The original copy has already been made when this error is
                                // returned.
                                errore = "File firmato non trovato.";
                                return false;
                            }
                        }

                        ret = ClsGestoreFiles.CopiaFile(fileFirmatoAssoluto, pathLottoFirmato + @"\VersFirmataFiles\" + NomeF + estensione);
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                indexFile = "";
                errore = ("Errore nella copia dei file. Err: " + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Reads the whole file into a byte array and replaces streamFile with a new MemoryStream
        /// over it, positioned at the start; any error is swallowed and the previous stream is
        /// kept.
        /// </summary>
        public void LoadStreamFromfile(string pathFile)
        {
            try
            {
                System.IO.MemoryStream Filestream = new System.IO.MemoryStream();
                System.IO.FileStream temp = new System.IO.FileStream(pathFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                Byte[] Buffer = new Byte[temp.Length];
                temp.Read(Buffer, 0, (int)temp.Length);
                Filestream.Write(Buffer, 0, (int)temp.Length);

                temp.Close();
                Filestream.Close();

                this.streamFile = new MemoryStream(Buffer);
            }
            catch (Exception)
            {
            }
        }

        #region Scarica/Upload File

        /// <summary>
        /// Working folder "App" under the application path, created when missing.
        /// </summary>
        public string GetPath_APPOGGIO()
        {
            string app = ClsFramework.PATH_APPLICAZIONE + "\\App";
            if (!ClsGestoreFiles.EsistenzaCartella(app))
            {
                ClsGestoreFiles.CreaCartellaSeInesistente(ClsFramework.PATH_APPLICAZIONE, "App");
            }
            return app;
        }
        public string GetPath_File_APPOGGIO()
        {
            // Path in the working folder with the archived file's name.
            return GetPath_APPOGGIO() + "\\" + System.IO.Path.GetFileName(this.PathCompletoFile);
        }

        public bool DowloadFile()
        {
            string path = GetPath_File_APPOGGIO();
            return DowloadFile(path);
        }
        /// <summary>
        /// Replaces any file at the destination; on success the destination becomes the working
        /// copy that SalvaDocumento reads back.
        /// </summary>
        public bool DowloadFile(string PathDestinazione)
        {
            if (System.IO.File.Exists(PathDestinazione))
            {
                System.IO.File.Delete(PathDestinazione);
            }
            if (ClsGestoreFiles.CopiaFile(this.PathCompletoFile, PathDestinazione))
            {
                this.pathCompletoFileDowload = PathDestinazione;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Copies the signed file into the working folder under the given name; unlike DowloadFile
        /// it does not record a working copy.
        /// </summary>
        public bool DowloadFileFirmatoAs(string nomefile, ref string pathFile)
        {
            try
            {
                pathFile = System.IO.Path.Combine(GetPath_APPOGGIO(), nomefile);

                return DowloadFileFirmato(this.PathCompletoFileFirmato, pathFile);
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool DowloadFileAs(string nomefile, ref string pathFile)
        {
            try
            {
                pathFile = System.IO.Path.Combine(GetPath_APPOGGIO(), nomefile);

                return this.DowloadFile(pathFile);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Removes the named file from the working folder, ignoring errors.
        /// </summary>
        public void DeleteFileFirmato(string nomefile)
        {
            try
            {
                string pathFile = System.IO.Path.Combine(GetPath_APPOGGIO(), nomefile);

                if (System.IO.File.Exists(pathFile))
                {
                    System.IO.File.Delete(pathFile);
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Copies the signed file to the destination after removing any existing file there.
        /// </summary>
        public bool DowloadFileFirmato(string pathCompletoFileFirmato, string PathDestinazione)
        {
            if (System.IO.File.Exists(PathDestinazione))
            {
                System.IO.File.Delete(PathDestinazione);
            }
            if (ClsGestoreFiles.CopiaFile(pathCompletoFileFirmato, PathDestinazione))
            {
                return true;
            }
            else
                return false;
        }
        public bool DowloadFileInPath(string sPath, out string PathCompleto)
        {
            // The name comes from the naming rules; Path.GetFileName keeps only its last segment,
            // and the out path is set even if the copy fails.
            PathCompleto = sPath + @"\" + Path.GetFileName(this.getNomeFile());
            return DowloadFile(PathCompleto);
        }

        /// <summary>
        /// Metodo per la cancellazione del file scaricato nel percorso temporaneo.
        /// </summary>
        public void DeleteDowloadFile()
        {
            // Deletes the working copy and ignores errors; the recorded path is left as is.
            try
            {
                if (this.pathCompletoFileDowload != string.Empty)
                {
                    System.IO.File.Delete(this.pathCompletoFileDowload);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Se il file è stato modificato è necessario aggiornare la cartella modificati.
        /// </summary>
        public void UploadFileModificati()
        {
            try
            {
                ClsUtenti ut = new ClsUtenti();
                ut.GetUtenteCorrente();
                string dest = ClsGestoreFiles.GetPathFileModificati(this.idCategoria.Value, ut.CartellaModificati, this.PathCompletoFile);
                if (dest != string.Empty && this.PathCompletoFile != string.Empty)
                {
					if (dest != this.PathCompletoFile)
					{
						// Any earlier file at the destination is cancelled before copying.
						ClsGestoreFiles.CancellaFile(dest);
                        ClsGestoreFiles.CopiaFile(this.PathCompletoFile, dest);
                    }
				}
            }
            catch (Exception)
            {
            }
        }

        #endregion Scarica/Upload File

        /// <summary>
        /// Dato un path base e il nome di un file di output con estensione (.zip) la funzione crea un unico file compresso
        /// dal contenuto indicato nella lista dei documenti passata come parametro.
        /// se il file di output viene indicato senza estensione, viene aggiunto l'estenzione zip
        /// In caso di errore la funzione ritorna falso e compila la variabile messaggio con l'errore insorto
        /// </summary>
        /// <param name="PathBase"></param>
        /// <param name="sNomeFile"></param>
        /// <param name="listaDoc"></param>
        /// <returns></returns>
        public static bool GetZipFile(string PathBase, string sNomeFile, List<Documento> listaDoc, out string sMessaggio)
        {
            string appo = "";
            // No temporary relative path; the created temporary path is discarded.
            return GetZipFile(PathBase, "", sNomeFile, listaDoc, out appo, out sMessaggio);
        }
        /// <summary>
        /// Validates the base folder and name, appends ".zip" when TrovaEstensione finds no
        /// extension ("pack" becomes "pack.zip"), then delegates to ClsZip.ComprimiCartella.
        /// </summary>
        public static bool GetZipFile(string PathBase, string PathTmpRelativo, string sNomeFile, List<Documento> listaDoc, out string pathTmpCreato, out string sMessaggio)
        {
            sMessaggio = "";
            pathTmpCreato = "";
            try
            {
                if (PathBase.Trim() == string.Empty)
                {
                    sMessaggio = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.PATH_BASE_COMPRESSIONE_NON_VALIDO);
                    return false;
                }
                if (sNomeFile.Trim() == string.Empty)
                {
                    sMessaggio = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.NOME_BASE_COMPRESSIONE_NON_VALIDO);
                    return false;
                }
                if (!ClsGestoreFiles.EsistenzaCartella(PathBase.Trim()))
                {
                    sMessaggio = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.PATH_BASE_COMPRESSIONE_NON_TROVATO, PathBase);
                    return false;
                }
                string sPathZip = PathBase.Trim() + "\\" + sNomeFile;
                string Estensione = "";
                if (!ClsGestoreFiles.TrovaEstensione(sPathZip, ref Estensione))
                {
                    sPathZip += ".zip";
                }
                List<Documento> listDocEseguiti = new List<Documento>();
                return ClsZip.ComprimiCartella(listaDoc, sPathZip, true, false, "", false, "", false, PathTmpRelativo, out pathTmpCreato, out sMessaggio, out listDocEseguiti);
            }
            catch (Exception ex)
            {
                // The inner exception's text is preferred when present.
                sMessaggio = ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString();
                return false;
            }
        }
        /// <summary>
        /// converte la lista dei record in una datatable.
        /// Solo i campi visibili e non nascosti verranno inseriti nella datatable
        /// </summary>
        /// <param name="lista"></param>
        /// <returns></returns>
        public static bool ConvertToDataTable(List<GestoreFramework.ClsDocumento> lret, ref DataTable table, ref string Errore)
        {
            table = new DataTable("");
            Errore = "";
            try
            {
                if (lret == null)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.LISTA_INDICIZZATI_DA_CONVERTIRE_VUOTA);
                    return false;
                }
                if (lret.Count == 0)
                {
                    Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.LISTA_INDICIZZATI_DA_CONVERTIRE_VUOTA);
                    return false;
                }
                // Every document must share the first document's category; a mismatch fails before
                // any column is built.
                int cod = lret[0].IdCategoria.Value;
                foreach (GestoreFramework.ClsDocumento cInd in lret)
                {
                    GestoreFramework.ClsDocumento doc = cInd;
                    if (doc.IdCategoria != cod)
                    {
                        Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.LISTA_INDICIZZATI_CATEGORIE_MISTE);
                        return false;
                    }
                }
                //-------------CONTROLLO DA FARE SUI CAMPPI CHE NON SONO VISIBILI ALL'UTENTE
                ClsCampiCategoriaNonVisibiliWeb nonVisibileCatWeb = new ClsCampiCategoriaNonVisibiliWeb();
                ClsCampiCategoriaNonVisibiliWeb_Collection collNonVisibiliWeb = nonVisibileCatWeb.GetCollectionForCategoria(cod);


                // Columns come from the first document's fields that are visible, not hidden from
                // the user and not in the web non-visible list; they are named by Descrizione and
                // typed D as DateTime, N as int, V as decimal, otherwise string.
                foreach (ValoriCorpoDocumento item in lret[0].ValoriCorpo)
                {
                    if (item.CorpoCat.Visibile == true && item.CorpoCat.NascondiAdUtente == false)
                    {
                        ClsCampiCategoriaNonVisibiliWeb temp = collNonVisibiliWeb.Find(x => x.NumCampo == item.CorpoCat.NumCampo.Value);
                        if (temp == null)
                        {
                            Type tipoColonna = typeof(string);
                            if (item.CorpoCat.Tipo.ToUpper().Equals("D"))
                                tipoColonna = typeof(DateTime);
                            if (item.CorpoCat.Tipo.ToUpper().Equals("N"))
                                tipoColonna = typeof(int);
                            if (item.CorpoCat.Tipo.ToUpper().Equals("V"))
                                tipoColonna = typeof(decimal);
                            table.Columns.Add(item.CorpoCat.Descrizione, tipoColonna);
                        }
                    }
                }
                // IdCampo is added as a text column when no column has that name; it is filled
                // only when some field's Descrizione equals "IdCampo".
                if (!table.Columns.Contains("IdCampo"))
                {
                    table.Columns.Add("IdCampo", typeof(string));
                }
                foreach (GestoreFramework.ClsDocumento cInd in lret)
                {
                    GestoreFramework.ClsDocumento doc = cInd;
                    DataRow dr = table.NewRow();
                    foreach (ValoriCorpoDocumento item in doc.ValoriCorpo)
                    {
                        if (table.Columns.Contains(item.CorpoCat.Descrizione))
                        {
                            // Text values are converted by the DataRow to the column type; an
                            // empty string in an int column throws and the catch reports a
                            // conversion error.
                            dr[item.CorpoCat.Descrizione] = item.Valore;
                        }
                    }
                    table.Rows.Add(dr);
                }

                return true;
            }
            catch (Exception ex)
            {
                Errore = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERRORE_CONVERSIONE_LISTA_INDICIZZATI_IN_DATATABLE, ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Verifica il corretto settaggio delle impostazioni di associazione dei campi indicizzabili della categoria
        /// per l'aggiornamento dei dati.
        /// Passi eseguiti:
        /// 1) Richiama metodo per estrarre i dati dalla gestionale
        /// 2) Richiama metodo di settaggio delle info di aggiornamento
        /// </summary>
        /// <param name="strError">out la descrizione del problema</param>
        /// <returns>true: se non ci sono errori
        /// false: se si sono verificati problemi</returns>
        public bool AggiornaAtributiDaTabelleBase(out string strError)
        {
            strError = "";
            try
            {
                foreach (ValoriCorpoDocumento item in this.ValoriCorpo)
                {
                    if (item.CorpoCat.CodCampo != 0 && item.CorpoCat.ChiavePrimaria)
                    {
                        if (!string.IsNullOrEmpty(item.Valore))
                        {
                            ClsTabellaBase tabella = new ClsTabellaBase(item.CorpoCat.CodTabella);
                            tabella.ValorizzaClasseTabellaByCodice(item.CorpoCat.CodTabella);
                            CorpoTabellaBase corpo = new CorpoTabellaBase();
                            corpo = ClsTabellaBase.GetByCodTabellaCodCampo(item.CorpoCat.CodTabella, item.CorpoCat.CodCampo);

                            List<Utility.ClsFiltroGenerico> lstFiltri = new List<Utility.ClsFiltroGenerico>();
                            Utility.ClsFiltroGenerico fil = new Utility.ClsFiltroGenerico();

                            fil.NomeFiltro = corpo.Nome;
                            fil.Operatore = "=";
                            fil.Tipo = Utility.Tipo.GetTipoGenericByLettera(corpo.Tipo);
                            fil.Valore = item.Valore;
                            lstFiltri.Add(fil);

                            //Trovo il record nella Tabelle Base
                            System.Data.DataTable d = tabella.GetTabellaBase(false, lstFiltri, " AND "); 

                            if (d != null)
                            {
                                if (d.Rows.Count > 0)
                                {
                                    foreach (ValoriCorpoDocumento app in this.ValoriCorpo)
                                    {
                                        if (app.CorpoCat.CodTabella == item.CorpoCat.CodTabella &&
                                            app.CorpoCat.CodGruppo == item.CorpoCat.CodGruppo &&
                                            app.CorpoCat.ChiavePrimaria == false)
                                        {
                                            CorpoTabellaBase obj = CorpoTabellaBase.GetByPK(app.CorpoCat.CodTabella.Value, System.Convert.ToInt32(app.CorpoCat.CodCampo));
                                            // Values come from the first matching row only.
                                            app.Valore = d.Rows[0][obj.Nome].ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return false;
            }
            
        }
        public bool AggiornaAtributiDaMappatura(out string strError)
        {
            // Uses an empty bus object code.
            return AggiornaAtributiDaMappatura("", out strError);
        }
        public bool AggiornaAtributiDaMappatura(string CodOggettoBus, out string strError)
        {
            // FromXml chooses the XML mapping; otherwise the management-system mapping is used.
            if (BusSalvataggio.FromXml)
                return AggiornaAtributiDaMappaturaXML(out strError);
            else
                return AggiornaAtributiDaMappaturaGestionale(CodOggettoBus, out strError);
        }

        /// <summary>
        /// Maps each XML key to a category field number, then writes the values with date
        /// truncation and default fallback.
        /// </summary>
        public bool AggiornaAtributiDaMappaturaXML(out string strError)
        {
            try
            {
                strError = "";
                Dictionary<int, string> elencoValori = new Dictionary<int, string>();

                foreach (KeyValuePair<string, string> item in BusSalvataggio.ListCampiCategoriaValore)
                {
                    ClsXMLGestLinkOggettiCategorieCorpo corpo = ClsXMLGestLinkOggettiCategorieCorpo.GetCorpo(BusSalvataggio.CodiceOggetto, BusSalvataggio.TipoOggetto, idCategoria, item.Key);
                    if (corpo != null)
                    {
                        if (corpo.CodCampoCategoria.HasValue)
                        {
                            // Two keys mapped to the same field number make Add throw, so the
                            // catch returns false with that message.
                            elencoValori.Add(corpo.CodCampoCategoria.Value, item.Value);
                        }
                    }
                }

                foreach (KeyValuePair<int, string> item in elencoValori)
                {
                    foreach (ValoriCorpoDocumento val in ValoriCorpo)
                    {
                        if (val.CorpoCat.NumCampo.Value == item.Key)
                        {
                            val.Valore = item.Value;

                            // Date values are cut to the column length, or to 10 characters when
                            // none is set; a 19-character value with no length keeps its first 10.
                            if (val.CorpoCat.Tipo.Equals("D"))
                            {
                                Int16 lenghtMax = 10;
                                if (val.CorpoCat.Lunghezza.HasValue)
                                    lenghtMax = val.CorpoCat.Lunghezza.Value;
                                if (item.Value.ToString().Length > lenghtMax)
                                    val.Valore = item.Value.ToString().Substring(0, lenghtMax);
                                else
                                    val.Valore = item.Value.ToString();
                            }

                            // Empty values take the column default unless the column is type "A"
                            // and not mandatory.
                            if ((string.IsNullOrEmpty(val.Valore) && !val.CorpoCat.Tipo.Equals("A")) ||
                                (string.IsNullOrEmpty(val.Valore) && val.CorpoCat.Obbligatorio))
                                val.Valore = val.CorpoCat.ValDefault;
                        }
                    }
                }


                return true;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Verifies the association configuration and then fills the fields; strError is set only
        /// when verification fails with a non-empty description.
        /// </summary>
        public bool AggiornaAtributiDaMappaturaGestionale(string CodOggettoBus, out string strError)
        {
            strError = "";
            int progressivoTipo;
            string serie, registro, tabellaBus;
            string err = "";

            if (VerificaEsistenzaCampiAssociazione(out progressivoTipo, out serie, out registro, out tabellaBus, out err))
            {
                if (AssociaCampi(tabellaBus, progressivoTipo, serie, registro, CodOggettoBus))
                {
                    return true;
                }
            }
            else
            {
                if (err != string.Empty)
                    strError = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.MANCANZA_ASSOCIAZIONE_CAMPI_APPLICAZIONE, err);

            }

            return false;
        }
        /// <summary>
        /// Verifica che esistano le configurazioni per poter recuperare la lista dei campi che si vogliono aggiornare.
        /// </summary>
        /// <param name="progressivoTipo"></param>
        /// <param name="serie"></param>
        /// <param name="registro"></param>
        /// <param name="tabellaBus"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        private bool VerificaEsistenzaCampiAssociazione(out int progressivoTipo, out string serie, out string registro, out string tabellaBus, out string err)
        {
            bool ret = true;

            serie = string.Empty;
            registro = string.Empty;
            tabellaBus = string.Empty;

            //---TROVO IL PROGRESSIVO DELL'OGGETTO
            progressivoTipo = this.BusSalvataggio.TrovaProgressivoTipologiaOggetto(this.IdCategoria.Value, out serie, out registro);
            // A zero progressive ends at once with an empty text, so the caller shows nothing.
            if (progressivoTipo == 0)
            {
                err = "";
                return false;
            }
            else
                err = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.DOCUMENTI_PROGRESSIVO_TIPOLOGIA_OGGETTO, progressivoTipo.ToString(), serie, registro);

            //---TROVO IL NOME TABELLA BUS
            tabellaBus = BusSalvataggio.GetTabellaGestionalePerRecuperoDati(this.IdCategoria.Value, progressivoTipo, serie, registro);
            if (tabellaBus == string.Empty)
            {
                err += Environment.NewLine + Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.RECUPERO_CAMPI_ASSOC_NOME_TABELLA_NON_DEFINITO);
                ret = false;
            }

            //---VERIFICO LA CONFIGURAZIONE DI ALMENO 1 CAMPO DI CHIAVE PER SEPARARE L'OGGETTO FILE DALLO OGGETTO PRINCIPALE
            bool trovatoOggettoPrinc = false;
            // At least one entry must be flagged as principale to separate the file object from
            // the main object.
            foreach (Utility.ClsInfoSalvataggio item in this.BusSalvataggio.ListaInfoSalvataggio)
            {
                if (item.bPrincipale)
                    trovatoOggettoPrinc = true;
            }
            if (!trovatoOggettoPrinc)
            {
                err += Environment.NewLine + Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.RECUPERO_CAMPI_ASSOC_NESSUN_OGG_PRINC);
                ret = false;
            }

            err += Environment.NewLine + Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.RECUPERO_CAMPI_ASSOC_CHECK, tabellaBus);
            //---VERIFICO L'ESISTENZA DEI CAMPI DI ASSOCIAZIONE REALI NEL DATABASE
            if (!this.BusSalvataggio.ControllaCampiAssociazioneBusinessBusinessFile(this.IdCategoria.Value, progressivoTipo, serie, registro, tabellaBus))
            {
                err += Environment.NewLine + Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.RECUPERO_CAMPI_ASSOC_CAMPI_MAPPPATURA_PERSONALIZZATI);
                ret = false;
            }

            return ret;
        }


        /// <summary>
        /// Checks the category and shows a message when no category is found.
        /// </summary>
        public bool ControllaMappatura(ClsInfoBus busSalvataggioSDK, bool bCategoria, out string strError)
        {
            return ControllaMappatura(busSalvataggioSDK, bCategoria, true, false, out strError);
        }

        public bool ControllaMappatura(ClsInfoBus busSalvataggioSDK, bool bCategoria,bool bVisNoMappatura, out string strError)
        {
            return ControllaMappatura(busSalvataggioSDK, bCategoria, bVisNoMappatura, false, out strError);
        }
        
        /// <summary>
        /// Verifica se la categoria prevista è coerente con la mappatura passata dalla SDK
        /// e se necessario effettua il cambio della categoria
        /// </summary>
        /// <param name="busSalvataggioSDK"></param>
        /// <param name="bCategoria"></param>
        /// <param name="strError"></param>
        /// <returns></returns>
        public bool ControllaMappatura(ClsInfoBus busSalvataggioSDK, bool bCategoria, bool bVisNoMappatura, bool barchiviazioneMassiva, out string strError)
        {
            string nomeFunzione = "ControlloEsistenzaCategoria";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            strError = string.Empty;
            bool b = true;
            try
            {
                BusSalvataggio = new ClsInfoBus();
                this._BusSalvataggio.Registro = busSalvataggioSDK.Registro;
                this._BusSalvataggio.Serie = busSalvataggioSDK.Serie;
                this._BusSalvataggio.TipoOggetto = busSalvataggioSDK.TipoOggetto;
                this._BusSalvataggio.Provenienza = busSalvataggioSDK.Provenienza;

                //----------VERIFICO LA CONGRUENZA DELLA MAPPATURA STESSA.
                if (busSalvataggioSDK.ListaInfoSalvataggio != null)
                {
                    if (!ControlliPreliminariSDK(busSalvataggioSDK.ListaInfoSalvataggio, out strError))
                    {
                        return false;
                    }
                }
                if (bCategoria)
                {
                    string app = string.Empty;
                    string app2 = string.Empty;
                    // The lookup also returns the series and register that the new bus object
                    // takes on success.
                    List<int> cod = busSalvataggioSDK.GetCategorieArchiviazione(out app,out app2, false, false, false, null,barchiviazioneMassiva);

                    //----------VERIFICO CHE LA CATEGORIA E' COERENTE CON LA MAPPATURA PASSATA DALLA SDK.
                    if (cod == null || cod.Count == 0)
                    {
                        // Without a matching category the error text and message are produced only
                        // when bVisNoMappatura is true; the description of the bus object replaces
                        // TipoOggetto when it exists.
                        if (bVisNoMappatura)
                        {
                            ClsBusOggetti oBOgg = ClsBusOggetti.GetByPK(busSalvataggioSDK.CodiceOggetto);
                            string ss = busSalvataggioSDK.TipoOggetto;
                            if (oBOgg != null)
                                ss = oBOgg.Descrizione;
                            strError = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERR_CATEGORIA_PER_ALBERO_NON_TROV, ss);
                            
                            GestoreMessaggi.ClsGestioneMessaggi.AddErrore("", Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ERR_INDICIZZ_FORZATO_VERIF_CAT_IN_ALBERO));
                        }
                        return false;
                    }

                    BusSalvataggio.Serie = app;
                    BusSalvataggio.Registro = app2;
                }

                return b;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Each entry must have at least one field value and one entry must be principale; only
        /// when both hold are the field keys checked, and that check's text replaces msgError.
        /// </summary>
        private bool ControlliPreliminariSDK(List<Utility.ClsInfoSalvataggio> ListaInfoSalvataggio, out string msgError)
        {
            msgError = string.Empty;
            bool bPrincipale = false;
            bool bRitorno = true;
            foreach (ClsInfoSalvataggio item in ListaInfoSalvataggio)
            {
                if (item.ListCampiValore.Count < 1)
                {
                    msgError = Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.TIPOLOGIA_OGGETTO_NESSUN_CAMPO_VALORE_DISPONIBILE);
                    bRitorno = false;
                }
                if (item.bPrincipale)
                    bPrincipale = true;
            }
            if (!bPrincipale)
            {
                bRitorno = false;
                msgError +=  Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.MANCATA_MARCATURA_OGGETTO_PRINC);
            }
            if (bRitorno)
                bRitorno = VerificaEsistenzaCampiChiaveOggettoPrincipale(ListaInfoSalvataggio, out msgError);
            return bRitorno;
        }

        /// <summary>
        /// Every key of every entry is checked by ChekCampo; unknown keys are listed once each,
        /// joined with commas, in the error text.
        /// </summary>
        private bool VerificaEsistenzaCampiChiaveOggettoPrincipale(List<ClsInfoSalvataggio> ListaInfoSalvataggio, out string msgError)
        {
            bool esito = true;
            msgError = string.Empty;
            List<string> ListaKeyCampi = new List<string>();
            ClsInfoBus bus = new ClsInfoBus();
            foreach (ClsInfoSalvataggio item in ListaInfoSalvataggio)
            {
                foreach (string s in item.ListCampiValore.Keys)
                {
                    if (!bus.ChekCampo(s))
                    {
                        if (!ListaKeyCampi.Contains(s))
                            ListaKeyCampi.Add(s);
                        esito = false;
                    }
                }
            }
            if (!esito)
            {
                string s1 = string.Join(",",ListaKeyCampi.ToArray());
                msgError = msgError + Utility.clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.CAMPI_ASSOC_NON_TROV, s1);
            }
            return esito;
        }

        /// <summary>
        /// Fills the fields from the association GetAssociazioneCampi returns for this document;
        /// exceptions are reported with this instance as sender.
        /// </summary>
        private bool AssociaCampi(string tabellaBus, int progressivoTipo, string serie, string registro, string codOggettoBus)
        {
            string nomeFunzione = "AssociaCampi";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            bool ret = true;
            try
            {
                //Verifico la corretta associazione
                Dictionary<int, string> elencoValori = this.BusSalvataggio.GetAssociazioneCampi(tabellaBus, this.idCategoria.Value, progressivoTipo, serie, registro, codOggettoBus, idDocumento.Value);
                AggionacampiValori(elencoValori);
            }
            catch (Exception ex)
            {
                ret = false;
                ClsGestioneMessaggi.GeneraErrore(this, chiamante, ex.Message,
                    ClsStrutture.enumTipoErrore.SEGNALAZIONE);
            }

            return ret;
        }

        /// <summary>
        /// Writes each mapped value into the field with the same number, cuts dates to their length
        /// or 10, fills sibling fields from the base table for primary keys, then falls back to the
        /// default for empty values.
        /// </summary>
        private void AggionacampiValori(Dictionary<int, string> elencoValori)
        {
            foreach (KeyValuePair<int, string> item in elencoValori)
            {
                foreach (ValoriCorpoDocumento val in ValoriCorpo)
                {
                    if (val.CorpoCat.NumCampo.Value == item.Key)
                    {
                        val.Valore = item.Value;

                        if (val.CorpoCat.Tipo.Equals("D"))
                        {
                            Int16 lenghtMax = 10;
                            if (val.CorpoCat.Lunghezza.HasValue)
                                lenghtMax = val.CorpoCat.Lunghezza.Value;
                            if (item.Value.ToString().Length > lenghtMax)
                                val.Valore = item.Value.ToString().Substring(0, lenghtMax);
                            else
                                val.Valore = item.Value.ToString();
                        }
                        if (val.CorpoCat.ChiavePrimaria)
                        {
                            // Sibling fields are filled right after the key value is set, before
                            // the default fallback is applied to the key.
                            AggiornaCampiDaTabellaBase(val.CorpoCat.CodTabella.Value, val.CorpoCat.CodCampo.Value, val.Valore, val.CorpoCat.Tipo);
                        }

                        if ((string.IsNullOrEmpty(val.Valore) && !val.CorpoCat.Tipo.Equals("A")) ||
                            (string.IsNullOrEmpty(val.Valore) && val.CorpoCat.Obbligatorio))
                            val.Valore = val.CorpoCat.ValDefault;
                    }
                }
            }
        }
        /// <summary>
        /// Looks up the base-table row whose key equals filtroValore, after aligning the table with
        /// the management system for that value, and copies its columns into the other fields bound
        /// to the same table.
        /// </summary>
        public void AggiornaCampiDaTabellaBase(int codTabella, int codCampo, string filtroValore, string tipo)
        {
            string nomeFunzione = "AggiornaCampiDaTabellaBase";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                //TROVO LA TABELLA BASE
                ClsTabellaBase tb = new ClsTabellaBase(codTabella);
                tb.ValorizzaClasseTabellaByCodice(codTabella);

                //RECUPERO IL NOME DEL CAMPO
                string NomeCampoTabellaBase = CorpoTabellaBase.GetNomeCampoByCodiceTabellaCodiceCampo(codTabella, codCampo);

                //COSTRUZIONE FILTRO WHERE
                List<Utility.ClsFiltroGenerico> lstFiltri = new List<ClsFiltroGenerico>();
                ClsFiltroGenerico fil = new ClsFiltroGenerico();
                fil.NomeFiltro = NomeCampoTabellaBase;
                fil.Operatore = "=";
                // The filter type comes from the category field's type letter passed in tipo.
                fil.Tipo = Utility.Tipo.GetTipoGenericByLettera(tipo);
                fil.Valore = filtroValore;
                lstFiltri.Add(fil);

                //RECUPERO LA DATATABLE DALLA QUALE RECUPERARE I VALORI
                string valLog = string.Empty;
                tb.AllineaGestionale(filtroValore, out valLog);
                System.Data.DataTable d = tb.GetTabellaBase(false, lstFiltri, " AND ");

                string nomeTabella = tb.TestataTB.Descrizione;

                foreach (ValoriCorpoDocumento val in ValoriCorpo)
                {
                    if (val.CorpoCat.CodTabella == codTabella && val.CorpoCat.CodCampo != codCampo)
                    {
                        NomeCampoTabellaBase = CorpoTabellaBase.GetNomeCampoByCodiceTabellaCodiceCampo(codTabella, val.CorpoCat.CodCampo.Value);

                        if (d != null)
                        {
                            if (d.Rows.Count > 0)
                            {
                                if (d.Columns.Contains(NomeCampoTabellaBase))
                                {
                                    // A column holding this fixed literal as text is replaced with
                                    // today's short date.
                                    if (d.Rows[0][NomeCampoTabellaBase].ToString() == "01/01/1800 00:00:00")
                                    {
                                        val.Valore = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).ToShortDateString();
                                    }
                                    else
                                    {
                                        val.Valore = d.Rows[0][NomeCampoTabellaBase].ToString();
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch
            {
                //Faccio funzionare i campi in sdk quando non mappati
            }
        }

        /// <summary>
        /// Copies the matching files into a folder under their own names, overwriting existing
        /// files; the output list holds only the names copied, and copy errors are appended to
        /// msgErrore while the method still returns true.
        /// </summary>
        public static bool GetFileByCategoriaInPath(string login, string codDitta, string strAziendaBus, int idCategoria, List<Utility.ClsFiltroGenerico> lstFiltri, string PathDestinazione, bool bTutti, bool bPrimo, out List<string> ListaPathFile, ref string msgErrore)
        {
            ListaPathFile = new List<string>();
            List<string> appoggio = new List<string>();
            try
            {
                if (DB.EntityDinamica.GetPathFileByCategoria(login, codDitta, strAziendaBus, idCategoria, lstFiltri, bTutti, bPrimo, out ListaPathFile))
                {
                    foreach (string pathFile in ListaPathFile)
                    {
                        string pathFileOrigine = GestoreFiles.ClsGestoreFiles.GetPathAssoluto(pathFile, false);
                        string pathFileName = System.IO.Path.GetFileName(pathFile);
                        string NewPathFile = System.IO.Path.Combine(PathDestinazione, pathFileName);
                        try
                        {
                            if (System.IO.File.Exists(NewPathFile))
                            {
                                // The read-only attribute is cleared first so an existing file can
                                // be deleted; files with the same name from different folders
                                // overwrite each other.
                                System.IO.File.SetAttributes(NewPathFile, System.IO.FileAttributes.Normal);
                                System.IO.File.Delete(NewPathFile);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            System.IO.File.Copy(pathFileOrigine, NewPathFile, true);
                            appoggio.Add(pathFileName);
                        }
                        catch(Exception ex)
                        {
                            msgErrore += Environment.NewLine + clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.DOCUMENTI_PROBLEMA_LETTURA_COPIA_PATHORIGINE_PATHDEST, pathFileOrigine, NewPathFile, ex.ToString());
                        }
                    }
                    ListaPathFile = appoggio;
                }
                return true;
            }
            catch (Exception ex)
            {
                msgErrore = ex.Message + "/n" + ex.StackTrace;
                return false;
            }
        }
        /// <summary>
        /// Builds one zip from the matching files: the first is compressed by ClsZip.ComprimiFile,
        /// the rest are added as package parts; a part with the same file name is replaced.
        /// </summary>
        public static bool GetFileByCategoria(string login, string codDitta, string strAziendaBus, int idCategoria, List<Utility.ClsFiltroGenerico> lstFiltri, string pathZip, bool bTutti, bool bPrimo, out List<string> ListaPathFile, ref string msgErrore)
        {
            ListaPathFile = new List<string>();
            try
            {
                if (DB.EntityDinamica.GetPathFileByCategoria(login, codDitta, strAziendaBus, idCategoria, lstFiltri, bTutti, bPrimo, out ListaPathFile))
                {
                    //elimino il file se esiste
                    if (System.IO.File.Exists(pathZip))
                        System.IO.File.Delete(pathZip);
                    bool bPrimaVolta = true;
                    foreach (string pathFile in ListaPathFile)
                    {
                        string path = GestoreFiles.ClsGestoreFiles.GetPathAssoluto(pathFile, false);

                        if (bPrimaVolta)
                        {
                            if (!ClsZip.ComprimiFile(path, "", pathZip, ref msgErrore))
                                return false;
                            bPrimaVolta = false;
                        }
                        else
                        {
                            using (Package p = System.IO.Packaging.Package.Open(pathZip, FileMode.OpenOrCreate))
                            {
                                // The part URI is made from the file name only, so the folder
                                // structure is not kept.
                                System.Uri u = PackUriHelper.CreatePartUri(new System.Uri(".\\" + System.IO.Path.GetFileName(path), UriKind.Relative));
                                if (p.PartExists(u))
                                {
                                    p.DeletePart(u);
                                }
                                PackagePart packagePart = p.CreatePart(u, "", CompressionOption.Normal);
                                using (FileStream inputStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                                {
                                    using (Stream dest = packagePart.GetStream())
                                    {
                                        ClsZip.CopyStream(inputStream, dest);
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                msgErrore = ex.Message + "/n" + ex.StackTrace;
                return false;
            }
        }
        /// <summary>
        /// Maps each IdCampo to its PathFile for rows of the current company whose BarcodeNTSP
        /// equals the barcode; duplicate ids or any error return null.
        /// </summary>
        public static Dictionary<int, string> GetListaIdDocumentiNomeFileByBarcode(int _idCategoria, string _barcode, object senderPerGestore)
        {
            //------------------CONTIENE IL CODCAMPO E IL NOME DEL FILE CONVERSO
            Dictionary<int, string> dRet = new Dictionary<int, string>();
            try
            {
                ClsCategoria clsCat = new ClsCategoria(senderPerGestore);
                if (!clsCat.ValorizzaClasseCategoriaByCodice(_idCategoria))
                {
                    return null;
                }


                List<Utility.ClsFiltroGenerico> lstFiltriCommand = new List<ClsFiltroGenerico>();

                //------------FILTRO CODICE DITTA
                ClsFiltroGenerico f = new ClsFiltroGenerico();
                CorpoCategoria c = clsCat.GetCorpoByNomeColonna("CodiceDitta");
                f.NomeFiltro = c.Nome;
                f.Tipo = Tipo.GetTipoGenericByLettera(c.Tipo);
                f.Operatore = "=";
                f.Valore = ClsFramework.CodiceDitta;
                lstFiltriCommand.Add(f);

                //------------FILTRO BARCODE
                ClsFiltroGenerico q = new ClsFiltroGenerico();
                CorpoCategoria p = clsCat.GetCorpoByNomeColonna("BarcodeNTSP");
                q.Tipo = Tipo.GetTipoGenericByLettera(p.Tipo);
                q.NomeFiltro = p.Nome;
                q.Operatore = "=";
                q.Valore = _barcode;
                lstFiltriCommand.Add(q);

                DataTable dtFile = clsCat.GetRecordCategoria(false, 0, lstFiltriCommand, " AND ");
                if (dtFile != null)
                {
                    CorpoCategoria colonna = clsCat.GetCorpoByNomeColonna("PathFile");
                    CorpoCategoria corpoID = clsCat.GetCorpoByNomeColonna("IdCampo");

                    for (int i = 0; i < dtFile.Rows.Count; i++)
                    {
                        dRet.Add(Convert.ToInt32(dtFile.Rows[i][corpoID.Nome].ToString()), dtFile.Rows[i][colonna.Nome].ToString());
                    }
                }

                return dRet;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region Inserimento Scollegamento Fascicoli
        /// <summary>
        /// Removes the link between this document and a fascicolo; the fascicolo must be modifiable
        /// and non-administrators need write permission, and a missing link still counts as
        /// success.
        /// </summary>
        public bool EliminaDaFascicolo(int CodFascicolo)
        {
            try
            {
                if (TestaFascicolo.IsModificabile(CodFascicolo) == false)
                    return false;
                if (!ClsFramework.IsAmministratore)
                {
                    if (DB.Fascicoli_Testa.IsPermessoUtenteScrittura(CodFascicolo, ClsFramework.Login) == false)
                    {
                        ClsGestioneMessaggi.GeneraErrore("", "", clsErrori.enumTipoErrore.DOCUMENTO_UTENTE_NON_AUTORIZZATO_MODIFICARE_FASCICOLO, ClsStrutture.enumTipoErrore.SEGNALAZIONE);
                        return false;
                    }
                }
                CorpoFascicolo oCF = CorpoFascicolo.GetByPkFascicolo(CodFascicolo, idCategoria, idDocumento);
                if (oCF != null)
                    oCF.Delete();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion Inserimento Scollegamento Fascicoli
        #region Inserimento Rimozione Lotto


        /// <summary>
        /// Adds the document to the open lotto matching its category's document type and grouping
        /// class, after checking the file, the mapping and the break fields.
        /// </summary>
        public bool InsertIntoLotto(out string err)
        {
            err = "";
            string nomeFunzione = "InsertIntoLotto";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            try
            {

                if (string.IsNullOrEmpty(PathCompletoFile))
                {
                    err = "Il documento non ha file associato.";
                    return false;
                }
                if (!ClsGestoreFiles.EsistenzaFile(PathCompletoFile))
                {
                    err = "Il file associato al documento corrente non esiste.";
                    return false;
                }
                int codLottoAssociato = 0;
                if (this.IsInLotto(out codLottoAssociato))
                {
                    err = "Il  documento corrente risulta essere già associato a lotti.";
                    return false;
                }
                //RECUPERO LA TIPOLOGIA ASSOCIATA ALLA CATEGORIA
                ClsCategorieAs categoriaAssociata = ClsCategorieAs.GetByCodCategoria(this.idCategoria.Value);
                if (categoriaAssociata == null)
                {
                    err = "La categoria non è associata a nessuna tipologia documento e, quindi, il documento non è associabile a nessun lotto";
                    return false;
                }
                //TROVO IL LOTTO PER RACCOGLIERE IL DOCUMENTO
                ClsASLottiTestata lottoTesta = ClsASLottiTestata.GetByTipoDocumentoClasseRagg(categoriaAssociata.CodTipoDocumento.Value, categoriaAssociata.CodClasseRaggruppamento);
                if (lottoTesta == null)
                {
                    err = "Non esistono lotti aperti che abbiano la stessa tipologia documento e classe di raggruppamento della categoria  pertanto il documento non è associabile al lotto ";
                    return false;
                }
                //TROVO LA MAPPATURA TRA CATEGORIA E TIPO DOCUMENTO
                ClsAsCategorieDocumentiCorpo_Collection mappatureCategoria = ClsAsCategorieDocumentiCorpo.GetByCodiceCategoria(categoriaAssociata.CodCategoria.Value);
                string err_msg = "";
                //VERIFICO SE ESISTE MAPPATURA TRA TTUTTI I CAMPI DELLA CATEGORIA E TIPO DOCUMENTO ASSOCIATI
                if (!ClsAsCategorieDocumentiCorpo.ValidaEsistenzaMappatura(categoriaAssociata, mappatureCategoria, out err_msg))
                {
                    err = "Esistono  campi della tipologia documento non associati alla categoria. " + err_msg;
                    return false;
                }


                System.Nullable<int> CampoRottura = null;
                System.Nullable<int> CampoRottura2 = null;
                CorpoTipoDocumento_Collection campiTipoDoc = CorpoTipoDocumento.GetByCodTipoDocumento(categoriaAssociata.CodTipoDocumento.Value);

                if (campiTipoDoc != null)
                {
                    // The first two fields flagged CampoRottura in the document type are the break
                    // fields.
                    List<CorpoTipoDocumento> camporottura = campiTipoDoc.FindAll(x => x.CampoRottura);

                    if (camporottura != null)
                    {
                        if (camporottura.Count > 0)
                            CampoRottura = camporottura[0].CodCampo;
                        if (camporottura.Count > 1)
                            CampoRottura2 = camporottura[1].CodCampo;
                    }
                }


                System.Nullable<int> CodCampoCategoriaRottura1 = null;
                string nomeCampoRotturaInCategoria1 = "";
                string descrizioneCampoRotturaInCategoria1 = "";

                if (CampoRottura != null)
                {
                    if (!GetInfoCampo(categoriaAssociata, CampoRottura, out CodCampoCategoriaRottura1, out nomeCampoRotturaInCategoria1, out descrizioneCampoRotturaInCategoria1, out err))
                        return false;
                }
                System.Nullable<int> CodCampoCategoriaRottura2 = null;
                string nomeCampoRotturaInCategoria2 = "";
                string descrizioneCampoRotturaInCategoria2 = "";

                if (CampoRottura2 != null)
                {
                    if (!GetInfoCampo(categoriaAssociata, CampoRottura2, out CodCampoCategoriaRottura2, out nomeCampoRotturaInCategoria2, out descrizioneCampoRotturaInCategoria2, out err))
                        return false;
                }


                //VERIFICO SE CI SONO GIA DEI DOCUMENTI ASSOCIATI AL LOTTO SE CI SONO   ALLORA NON CI SI DEVE PREOCCUPARE DI VERIFICARE LA CONGRUENZA DEI VALORI DEI CAMPI ROTTURA 
                ClsASLottiCorpo_Collection lottoCorpoList = ClsASLottiCorpo.GetByLotto(lottoTesta.Codice.Value);
                bool bLottoCorpoPresente = false;
                if (lottoCorpoList != null)
                {
                    if (lottoCorpoList.Count > 0)
                    {
                        bLottoCorpoPresente = true;
                    }
                }

                ValoriCorpoDocumento valoreCampoRotturaterFindVCD = null;
                ValoriCorpoDocumento valoreCampoRotturaterFindVCD2 = null;
                if (CampoRottura != null)
                {
                    valoreCampoRotturaterFindVCD = this.ValoriCorpo.Find(d =>
                        d.CorpoCat.Descrizione == descrizioneCampoRotturaInCategoria1 &&
                        d.CorpoCat.Nome == nomeCampoRotturaInCategoria1 &&
                        d.CorpoCat.NumCampo == CodCampoCategoriaRottura1.Value);
                    valoreCampoRotturaterFindVCD2 = null;
                    if (CodCampoCategoriaRottura2.HasValue)
                    {
                        valoreCampoRotturaterFindVCD2 = this.ValoriCorpo.Find(d =>
                            d.CorpoCat.Descrizione == descrizioneCampoRotturaInCategoria2 &&
                            d.CorpoCat.Nome == nomeCampoRotturaInCategoria2 &&
                            d.CorpoCat.NumCampo == CodCampoCategoriaRottura2.Value);
                    }
                }

                // An empty lotto takes its break values from this document; a lotto that already
                // has documents requires matching values instead.
                if (!bLottoCorpoPresente)
                {
                    //VA AGGIORNATO IL CAMPO ROTTURA DEL LOTTO TESTA con i valori dei campi della categoria
                    if (valoreCampoRotturaterFindVCD != null)
                        lottoTesta.ValoreCampoRottura = valoreCampoRotturaterFindVCD.Valore;
                    if (CodCampoCategoriaRottura2 != null && valoreCampoRotturaterFindVCD2 != null)
                        lottoTesta.ValoreCampoRottura2 = valoreCampoRotturaterFindVCD2.Valore;
                    else
                        lottoTesta.ValoreCampoRottura2 = "";
                    lottoTesta.Update();
                }
                else
                {
                    //il lotto contiene un documento allora devo verificare solo la congruenza  valoreCampoRotturaterFindVCD con il valore del lotto Testa
                    if (CampoRottura != null)
                    {
                        if (!CheckCampiRotturaEsistenti(categoriaAssociata, lottoTesta.ValoreCampoRottura, CampoRottura, descrizioneCampoRotturaInCategoria1, valoreCampoRotturaterFindVCD, out err))
                            return false;
                        if (CampoRottura2 != null)
                        {
                            if (!CheckCampiRotturaEsistenti(categoriaAssociata, lottoTesta.ValoreCampoRottura2, CampoRottura2, descrizioneCampoRotturaInCategoria2, valoreCampoRotturaterFindVCD2, out err))
                                return false;
                        }

                    }
                }
                //------------- VERIFICA UTENTE ABILITATO LOTTI
                if (!ClsASLottiTestata.IsUtenteAbilitatoLotti(out err))
                {
                    return false;
                }
                // A body row for this lotto, category and document already present is rejected.
                ClsASLottiCorpo lottoCorpo = ClsASLottiCorpo.GetByPk(lottoTesta.Codice, categoriaAssociata.CodCategoria, this.IdDocumento);
                if (lottoCorpo != null)
                { err = "Documento già associato al lotto"; return false; }

                //Inserimento all'interno del lotto.
                lottoCorpo = new ClsASLottiCorpo();
                lottoCorpo.CodLotto = lottoTesta.Codice;
                lottoCorpo.CodCategoria = categoriaAssociata.CodCategoria;
                lottoCorpo.CodCampo = this.IdDocumento;
                lottoCorpo.RespintoDaPostel = "";

                // An Insert result of -1 returns false with an empty error text.
                if (lottoCorpo.Insert() == -1)
                {
                    return false;
                }
                return true;

            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Compares a document break value with the lotto's: integer types compare as double, so
        /// "007" equals "7"; other types need the exact same text.
        /// </summary>
        private static bool CheckCampiRotturaEsistenti(ClsCategorieAs categoriaAssociata, string lottoValoreCampoRottura,
            System.Nullable<int> codCampoRottura, string descrizioneCampoRotturaInCategoria, ValoriCorpoDocumento CampoRottura,
            out string err)
        {
            err = "";
            CorpoTipoDocumento TipocorpoTipoDoc = CorpoTipoDocumento.GetByPk(categoriaAssociata.CodTipoDocumento.Value, codCampoRottura.Value);

            if (TipocorpoTipoDoc == null)
            {
                err = "Attenzione non esistono campi rottura per il documento associato. ";
                return false;
            }
            else if (string.IsNullOrEmpty(TipocorpoTipoDoc.Tipo))
            {
                err = "Non si è riusciti a determinare il tipo di un campo di rottura della tipologia documento, pertanto il documento non è associabile. ";
                return false;
            }
            else
            {
                if (TipocorpoTipoDoc.Tipo == Utility.Tipo.GetIntero())
                {
                    //INTERO
                    if (!(Convert.ToDouble(CampoRottura.Valore) == Convert.ToDouble(lottoValoreCampoRottura)))
                    {
                        err = " Non è possibile associare il documento a lotti in quanto c'è un'incongruenza in un campo di rottura.  Il campo "
                        + descrizioneCampoRotturaInCategoria + " dovrebbe avere valore " + lottoValoreCampoRottura + " affinché il file possa essere associato al lotto.";
                        return false;
                    }
                }
                else
                {
                    //STRING
                    if (CampoRottura.Valore != lottoValoreCampoRottura)
                    {
                        err = " Non è possibile associare il documento a lotti in quanto c'è un'incongruenza in un campo di rottura.  Il campo "
                        + descrizioneCampoRotturaInCategoria + " dovrebbe avere valore " + lottoValoreCampoRottura + " affinché il file possa essere associato al lotto.";
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Resolves a document-type break field to the first linked category field and its name and
        /// description; a null break field returns true with empty outputs.
        /// </summary>
        private static bool GetInfoCampo(ClsCategorieAs categoriaAssociata, System.Nullable<int> codCampoRottura, 
            out System.Nullable<int> CodCampoCategoriaRottura, out string nomeCampoRotturaInCategoria, out string descrizioneCampoRotturaInCategoria, 
            out string err)
        {
            err = string.Empty;
            CodCampoCategoriaRottura = null;
            nomeCampoRotturaInCategoria = string.Empty;
            descrizioneCampoRotturaInCategoria = string.Empty;
            if (codCampoRottura.HasValue)
            {
                //COME CAMPO DI ROTTURA PER LA CATEGORIA SI PRENDE IL PRIMO CHE TROVO
                ClsASCampiCategorie_Collection listaCampiCategoria =
                    ClsASCampiCategorie.GetByCodiceCategoriaCodCampoTipoDocumento(categoriaAssociata.CodCategoria.Value, codCampoRottura.Value);
                if (listaCampiCategoria != null)
                {
                    if (listaCampiCategoria.Count > 0)
                    {
                        CodCampoCategoriaRottura = listaCampiCategoria[0].CodCampoCategoria;
                    }
                }
                if (!CodCampoCategoriaRottura.HasValue)
                {
                    err = "Non è presente il collegamento tra un campo rottura della tipologia documento e i campi della categoria . ";
                    return false;
                }
                // trovo una descrizione del campo in categoria associato al campo di rottura
                ClsStrutturaProspettive struturaProspettive = ClsStrutturaProspettive.GetByCodiceNumCampo(categoriaAssociata.CodCategoria.Value, CodCampoCategoriaRottura.Value);

                if (struturaProspettive != null)
                {
                    if (string.IsNullOrEmpty(struturaProspettive.Nome))
                    {
                        err = "Non  si è riusciti a ottenere il nome del campo della categoria  associato ad un campo di rottura della tipologia documento, pertanto il record non è associabile al lotto.";
                        return false;
                    }
                    if (string.IsNullOrEmpty(struturaProspettive.Descrizione))
                    {
                        err = "Non  si è riusciti a ottenere  la descrizione del campo della categoria  associato ad un campo di rottura della tipologia documento, pertanto il record non è associabile al lotto.";
                        return false;
                    }
                    nomeCampoRotturaInCategoria = struturaProspettive.Nome;
                    descrizioneCampoRotturaInCategoria = struturaProspettive.Descrizione;
                }
                else
                {
                    err = "Non  si è riusciti a ottenere il campo della categoria  associato ad un campo di rottura della tipologia documento, pertanto il record non è associabile al lotto.";
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Removes the document from every lotto body row for its category and id; it must be in an
        /// open lotto and the user must be enabled for lotti.
        /// </summary>
        public bool DeleteFromLotto(out string err)
        {
            err = "";
            string nomeFunzione = "InsertIntoLotto";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            try
            {
                int codLottoAssociato = 0;
                if (!this.IsInLotto(out codLottoAssociato))
                {
                    err = "Documento non  associato a nesun lotto.";
                    return false;
                }
                //---------------CONTROLLI LOTTO
                if (!this.IsInLottoAperto())
                {
                    err = "Il file è associato a un lotto non aperto. Non è possibile deassociarlo.";
                    return false;
                }
                if (!ClsASLottiTestata.IsUtenteAbilitatoLotti(out err))
                {
                    return false;
                }

                ClsASLottiCorpo_Collection lottoCorpoList = ClsASLottiCorpo.GetByCategoriaDocumento(this.idCategoria.Value, this.idDocumento.Value);
                {
                    foreach (ClsASLottiCorpo lottoCorpo in lottoCorpoList)
                    {
                        lottoCorpo.Delete();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }
        #endregion Inserimento Rimozione Lotto

        public static DateTime GetDataUltMod(string login, string codDitta, string strAziendaBus, int idCategoria, List<Utility.ClsFiltroGenerico> lstFiltri)
        {
            // Delegates to the same query with unchanged arguments.
            return DB.EntityDinamica.GetDataULtMod(login, codDitta, strAziendaBus, idCategoria, lstFiltri);
        }

        /// <summary>
        /// Zips only the first matching document's file: it is downloaded into the App folder under
        /// its rule-based name, zipped as that name plus ".zip" in the target folder, and the
        /// downloaded copy is deleted; the zip path is returned, or an empty string with msgErrore
        /// set.
        /// </summary>
        public static string setZipByCategoria(string login, string codDitta, string strAziendaBus, int idCategoria, List<Utility.ClsFiltroGenerico> lstFiltri, string pathZip, ref string msgErrore)
        {
            string ret = "";
            string nomeFileTemp = "";
            string nomeFile = "";

            try
            {
                List<int> lstID = GetListaDocumenti(idCategoria, lstFiltri);
                if (lstID != null)
                {
                    if (lstID.Count > 0)
                    {
                        ClsDocumento doc = GetDocumentoById(idCategoria, lstID[0]);
                        nomeFileTemp = doc.getNomeFile(false);
                        string pathApplication = ClsFramework.PATH_APPLICAZIONE + "\\App";
                        // The download also records the App copy as the document's working copy
                        // path.
                        doc.DowloadFileInPath(pathApplication, out nomeFile);
                        if (nomeFile.Trim().Length > 0)
                        {
                            pathZip = System.IO.Path.Combine(pathZip, nomeFileTemp + ".zip");

                            try
                            {
                                if (System.IO.File.Exists(pathZip))
                                    System.IO.File.Delete(pathZip);
                                if (ClsZip.ComprimiFile(nomeFile, "", pathZip, ref msgErrore))
                                {
                                    ret = pathZip;
                                    try
                                    {
                                        System.IO.File.Delete(nomeFile);
                                    }
                                    catch (System.IO.IOException)
                                    { }
                                }
                            }
                            catch (Exception ex)
                            {
                                msgErrore = ex.Message + "/n" + ex.StackTrace;
                            }
                        }
                        else
                        {
                            throw new Exception("Nessun file archiaviato");
                        }

                    }
                    else
                    {
                        throw new Exception("Nessun file archiaviato");
                    }
                }
                else
                {
                    throw new Exception("Nessun file archiaviato");
                }

            }
            catch (Exception ex)
            {
                msgErrore = ex.Message + "/n" + ex.StackTrace;
            }
            return ret;
        }
    }
}
