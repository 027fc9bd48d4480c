/*
 * Keeps one category in memory (header, ordered field rows, file-name rules, rights, user
 * visibility, document-type association and barcode mappings) and moves it to and from the DB
 * layer. ValorizzaClasseCategoriaByCodice loads every part by code. The editing methods change the
 * field list, taking new field numbers, positions and group codes from the rows already present.
 * SalvaCategoria validates, appends missing system fields, converts everything through
 * ValorizzaDB_ByClsCategoria and hands it to one DB.EntityDinamica call. EliminaCategoria runs its
 * checks, deletes through the same conversion and then clears links in document types and
 * notifications. Most methods report failures through ClsGestioneMessaggi and return false or
 * null.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using Utility;

using GestoreMessaggi ;
using GestoreFiles;

namespace GestoreFramework
{
    public class ClsCategoria : Cls_Base
    {
        /// <summary>
        /// Class label passed to Cls_Base.GetChiamante together with each method name, building the
        /// origin text that every error message of this class carries.
        /// </summary>
        private const string NomeClasse = "ClsCategoria";
        /// <summary>
        /// Static, so a single value is shared by every instance and by the static methods, which
        /// have no senderPerGestore to report through. Several instance methods, such as
        /// GetRecordCategoria and EsisteTabellaBaseInCorpo, also report through it, so their
        /// messages carry whatever sender was assigned last by any caller.
        /// </summary>
        public static object senderStatico;
        /// <summary>
        /// Only stored and returned by iMaxNumCampo. GetNumCampo and GetMaxNumCampo compute their
        /// maximum by scanning the field rows, not from this value.
        /// </summary>
        private int _iMaxNumCampo = 0;
        private TestaCategoria _testaCategoria;
        /// <summary>
        /// The field rows of the category. CorpoCAT returns this same list object, so edits made
        /// through either are shared. OrdinaCorpoByPosizione replaces it with a new list, and after
        /// that a list obtained earlier no longer reflects the category.
        /// </summary>
        private List<CorpoCategoria> _corpoCategoria;
        /// <summary>
        /// Null until loaded or assigned. At save a null list counts as no rules, and the field is
        /// replaced with only the rules that pass ClsRegolaNomeFile.ValidaRegola, so rejected rules
        /// also disappear from the object.
        /// </summary>
        private List<ClsRegolaNomeFile> _regolaNomeFile;
        /// <summary>
        /// Group rights. The constructor loads them for object type "C" with code 0, and
        /// ValorizzaClasseCategoriaByCodice replaces them with the rights of the loaded code.
        /// </summary>
        private List<ClsDirittiGruppi> _lstDirittiGruppi;
        /// <summary>
        /// Company rights for ClsFramework.CodiceDitta. They are loaded and replaced the same way
        /// as the group rights.
        /// </summary>
        private List<ClsDirittiDitta> _lstDirittiDitta;
		/// <summary>
		/// Null until loaded. At save a null list is converted as an empty one, so no visibility
		/// rows are written.
		/// </summary>
		private List<ClsUtenteVisibilita> _utenteVisibilita;
		/// <summary>
		/// Created empty in the constructor, so code that reads its CorpoAssociazione must allow
		/// for a null body, as the association methods below do.
		/// </summary>
		private ClsAssCategoriaTipoDocumento _associazioneTipoDocumento;
        /// <summary>
        /// Null until loaded. ValidaMappatureBarcode accepts null as no mappings, and the value is
        /// passed to ClsBarcodeMappatura.GetBarcodeMappaturaDB as it is.
        /// </summary>
        private List<ClsBarcodeMappatura> _barcodeMappatura;

        /// <summary>
        /// Creates an empty header and association with the given sender and loads the rights for
        /// object type "C" with code 0. The field list is not created here, so CorpoCAT stays null
        /// until ValorizzaClasseCategoriaByCodice or a caller sets it. Until then, methods that
        /// enumerate it throw internally, report the exception and return false or null.
        /// </summary>
        public ClsCategoria(object senderPerGestore)
            : base(senderPerGestore)
        {
            _testaCategoria = new TestaCategoria(senderPerGestore);
			_associazioneTipoDocumento = new ClsAssCategoriaTipoDocumento(senderPerGestore);

			_lstDirittiDitta = ClsDirittiDitta.GetDirittiDittaDaOggetto(ClsFramework.CodiceDitta, "C", 0);
            _lstDirittiGruppi = ClsDirittiGruppi.GetDirittiGruppiDaOggetto("C", 0);
            _regolaNomeFile = null;
			_utenteVisibilita = null;
            _barcodeMappatura = null;
        }
        
        public int iMaxNumCampo
        {
            get { return _iMaxNumCampo; }
            set { _iMaxNumCampo = value; }
        }
        
        /// <summary>
        /// Replaceable by callers. GetRecordCategoria, the deletion checks and GetMaxPosizioneDB
        /// read Codice or Descrizione from it directly, so it must be non-null before they run.
        /// </summary>
        public TestaCategoria TestataCAT
        {
            get { return _testaCategoria; }
            set 
            {
                _testaCategoria = value;
            }
        }

        /// <summary>
        /// Gets and replaces the backing list itself. No copy is made in either direction, so the
        /// caller and this object share one list.
        /// </summary>
        public List<CorpoCategoria> CorpoCAT
        {
            get { return _corpoCategoria; }
            set 
            {
                _corpoCategoria = value;
                
            }
        }

        public List<ClsRegolaNomeFile> RegolaNomeFile
        {
            get { return this._regolaNomeFile; }
            set { this._regolaNomeFile = value; }
        }

        public List<ClsDirittiGruppi> DirittiGruppi
        {
            get { return this._lstDirittiGruppi; }
            set { this._lstDirittiGruppi = value; }
        }

        public List<ClsDirittiDitta> DirittiDitta
        {
            get { return this._lstDirittiDitta; }
            set { this._lstDirittiDitta = value; }
        }
        
		public List<ClsUtenteVisibilita> UtenteVisibilita
        {
			get { return this._utenteVisibilita; }
			set { this._utenteVisibilita = value; }
		}

		public ClsAssCategoriaTipoDocumento AssociazioneTipoDocumento
        {
			get { return _associazioneTipoDocumento; }
			set { _associazioneTipoDocumento = value; }
		}

        /// <summary>
        /// Set by ValorizzaClasseCategoriaByCodice from the stored mappings. It is validated by
        /// ValidaMappatureBarcode and converted at save.
        /// </summary>
        public List<ClsBarcodeMappatura> BarcodeMappatura
        {
            get { return _barcodeMappatura; }
            set { _barcodeMappatura = value; }
        }

        /// <summary>
        /// Permette di Salvare una categoria su database A.S. con le validazioni del caso. 
        /// Si puo valorizzare l'oggetto ClsCategoria dalla classe ClsCategoria.ValorizzaClasseCategoriaByCodice. 
        /// Prima di salvare, ritorna false se avvengono errori e genera messaggi.
        /// </summary>
        /// <param name="operazione">Enum per identificare se l'operazione è inserimento , aggiornamento, cancellazione</param>
        /// <returns></returns>
        public bool SalvaCategoria(ClsStrutture.enumOperazione operazione)
        {
            // Runs every validation. Use the two-argument overload with true only when the body,
            // association and barcode checks must be skipped; the header is checked either way.
            return SalvaCategoria(operazione, false);
        }
        
        /// <summary>
        /// ByPass Controlli Serve per saltare la fase di Validazione
        /// </summary>
        public bool SalvaCategoria(ClsStrutture.enumOperazione operazione, Boolean bByPassControlli)
        {
            string NomeMetodo = "SalvaCategoria";
            // Origin label for every message raised by this method, built from the class and
            // method names.
            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Validation runs before AggiungiCampiDiSistema on purpose. On Insert,
                // ValidaListaCorpoCategoria refuses rows named PathFile or CodiceDitta, so adding
                // the system rows first would make every new category fail. ValidaDati reports its
                // own messages, so this path returns false without raising another.
                if (!ValidaDati(operazione, bByPassControlli))
                {                 
                    return false;
                }

                // Appends any missing system row after the existing ones. The in-memory category
                // keeps these rows after the call, even if conversion or the DB save below fails.
                this.AggiungiCampiDiSistema();

                DB.TestataProspettiva testataProspettiva = new DB.TestataProspettiva();

                List<DB.StrutturaProspettive> lstStrutturaProspettive = new List<DB.StrutturaProspettive>();
                List<DB.DirittiDitta> lstDirittiDitta = new List<DB.DirittiDitta>();
                List<DB.DirittiGruppi> lstDirittiGruppi = new List<DB.DirittiGruppi>();
                List<DB.RegolaNomeFile> lstRegolaNomeFile = new List<DB.RegolaNomeFile>();
                List<DB.UtenteVisibilita> lstUtenteVisibilita = new List<DB.UtenteVisibilita>();
                DB.AS_Categorie associazioneCategoria = new DB.AS_Categorie();
                List<DB.AS_CampiCategorie> lstAssociazioneCampiCategoria = new List<DB.AS_CampiCategorie>();
                List<DB.ClsBarcodeMappatura> lstBarcodeMappatura = new List<DB.ClsBarcodeMappatura>();

                // Converts header, rows, rights, rules, visibility, association and barcodes into
                // DB objects. On Insert this also takes a new code from
                // DB.TestataProspettiva.GetProgressivo and stamps it, with field numbers, on the
                // in-memory rows; the in-memory header's Codice is not changed. A false result has
                // already been reported inside, so nothing more is raised here.
                if (ValorizzaDB_ByClsCategoria(operazione,
                                                out testataProspettiva,
                                                out lstStrutturaProspettive,
                                                out lstDirittiGruppi,
                                                out lstDirittiDitta,
                                                out lstRegolaNomeFile,
                                                out lstUtenteVisibilita,
                                                out associazioneCategoria,
                                                out lstAssociazioneCampiCategoria,
                                                out lstBarcodeMappatura))
                {
                    string Err = string.Empty;
                    Err = string.Empty;
                    // A single DB call receives all parts. Err is filled by reference and is read
                    // only when the call returns false.
                    if (!DB.EntityDinamica.EseguiSalvataggioCategoria(operazione,
                                                                            testataProspettiva,
                                                                            lstStrutturaProspettive,
                                                                            lstDirittiGruppi,
                                                                            lstDirittiDitta,
                                                                            lstRegolaNomeFile,
                                                                            lstUtenteVisibilita,
                                                                            associazioneCategoria,
                                                                            lstAssociazioneCampiCategoria,
                                                                            lstBarcodeMappatura,
                                                                            ref Err))
                    {
                        // A DB failure with no text still produces a message, using a fixed text,
                        // so every false result from this step reaches the user.
                        if (!Err.Equals(string.Empty))
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                Err,
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                            return false;
                        }
                        else
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               "Errore nel salvataggio categoria.",
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }

                // Reached only when conversion and the DB save both succeeded.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, whether from validation, system-row creation, conversion or the
                // DB call, becomes a message with the full exception text and a false return.
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                        NomeFunzioneConErrore,
                                                        ex.ToString(),
                                                        ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }

        /// <summary>
        /// Splits the rules into those ValidaRegola accepts against the given rows and those it
        /// rejects. Accepted rules are returned in their original order, and the rejection texts
        /// are concatenated into errore without separators. Example: rule R1 is valid and rule R2
        /// fails with text X, giving the list [R1] and errore X. An empty input gives an empty list
        /// and an empty errore.
        /// </summary>
        private List<ClsRegolaNomeFile> Valida(List<ClsRegolaNomeFile> lstRegolaNomeFile, List<CorpoCategoria> list, out string errore)
        {
            errore = "";
            List<ClsRegolaNomeFile> lstValide = new List<ClsRegolaNomeFile>();
            string _errore;
            foreach (ClsRegolaNomeFile regola in lstRegolaNomeFile)
            {
                _errore = "";
                // Each rule is checked on its own, so one failing rule does not stop the others
                // from being kept.
                if (regola.ValidaRegola(list, out _errore))
                {
                    lstValide.Add(regola);
                }
                else errore += _errore;
            }
            return lstValide;
        }

        /// <summary>
        /// Elimina categoria partendo dalla classe di categoria corrente..
        /// </summary>
        /// <returns></returns>
        public bool EliminaCategoria(bool bCancellareLottiAperti, bool bCancellaCatPerArchiviazioneBarcodeGenerici, bool bCancellaRecordCategoria)
        {
            string NomeMetodo = "EliminaCategoria";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            string pathBase = string.Empty;

            try
            {  
                // ValidaEliminazioneCategoria raises its own messages and, when it passes, sets
                // pathBase to the base folder of the indexed files. A refusal falls through to the
                // final false without any further message.
                if (ValidaEliminazioneCategoria(bCancellareLottiAperti, bCancellaCatPerArchiviazioneBarcodeGenerici, bCancellaRecordCategoria, out pathBase))
                {
                    List<string> lstPathFiles = new List<string>();
                    List<string> lstNomeFiles = new List<string>();
                    List<Boolean> lstStatoFile = new List<Boolean>();
                    string descFile = string.Empty;

                    // Rows of the files linked to this category for the current company, read by
                    // header description. Column 0 is read as the file name and the Descrizione
                    // column as its label.
                    DataTable dtFileCollegati = GetFileCollegati();
                    if (dtFileCollegati != null && dtFileCollegati.Rows.Count > 0)
                    {
                        // Replaces pathBase with the folder for unlinked files. If that folder
                        // cannot be found, nothing has been deleted yet and the method stops.
                        if (!ClsGestoreFiles.TrovaCartellaFileDeassociati(ref pathBase, ClsStrutture.enumTipoScollegamento.StdViewer))
                        {
                            return false;
                        }

                        foreach (DataRow r in dtFileCollegati.Rows)
                        {
                            // Joins folder and file name with a backslash: folder D and file a.pdf
                            // give D\a.pdf. A trailing backslash on the folder would be doubled.
                            string pathFile = pathBase + @"\" + r[0].ToString();
                            lstPathFiles.Add(pathFile);
                            lstNomeFiles.Add(r[0].ToString());
                            // Labels are accumulated with a dash separator. Example: two files
                            // labelled X and Y give " - X - Y".
                            descFile += " - " + r["Descrizione"].ToString();
                            
                            // Each collected file gets a false state entry, which keeps the three
                            // lists the same length and index-aligned.
                            Boolean statoFile = false; 
                            lstStatoFile.Add(statoFile);
                        }
                    }

                    DB.TestataProspettiva testataProspettiva = new DB.TestataProspettiva();
                    
                    List<DB.StrutturaProspettive> lstStrutturaProspettive = new List<DB.StrutturaProspettive>();
                    List<DB.DirittiGruppi> lstDirittiGruppi = new List<DB.DirittiGruppi>();
                    List<DB.DirittiDitta> lstDirittiDitta = new List<DB.DirittiDitta>();
                    List<DB.RegolaNomeFile> lstRegolaNomeFile = new List<DB.RegolaNomeFile>();
                    List<DB.UtenteVisibilita> lstUtenteVisibilita = new List<DB.UtenteVisibilita>();
                    DB.AS_Categorie associazioneCategoria = new DB.AS_Categorie();
					List<DB.AS_CampiCategorie> lstAssociazioneCampiCategoria = new List<DB.AS_CampiCategorie>();
                    List<DB.ClsBarcodeMappatura> lstBarcodeMappatura = new List<DB.ClsBarcodeMappatura>();

                    // With Delete, the conversion reads the stored header by code instead of
                    // building one and leaves field numbering alone. It returns null for both
                    // association parts, which are therefore passed as null to the delete call.
                    if (ValorizzaDB_ByClsCategoria(ClsStrutture.enumOperazione.Delete,
                                                    out testataProspettiva,
                                                    out lstStrutturaProspettive,
                                                    out lstDirittiGruppi,
                                                    out lstDirittiDitta,
                                                    out lstRegolaNomeFile,
                                                    out lstUtenteVisibilita,
                                                    out associazioneCategoria,
													out lstAssociazioneCampiCategoria,
                                                    out lstBarcodeMappatura))
                    {
                        string Err = string.Empty;
                        // The delete call takes the company rights before the group rights, the
                        // reverse of the order used by EseguiSalvataggioCategoria, so keep the
                        // arguments in this sequence when either call changes. Err is an out value
                        // here and is reported as given, even when empty.
                        if (!DB.EntityDinamica.EliminaCategoria(ClsFramework.CodiceDitta,
                                                                testataProspettiva,
                                                                lstStrutturaProspettive,
                                                                lstDirittiDitta,
                                                                lstDirittiGruppi,
                                                                lstRegolaNomeFile,
                                                                lstUtenteVisibilita,
                                                                associazioneCategoria,
                                                                lstAssociazioneCampiCategoria,
                                                                lstBarcodeMappatura,
                                                                out Err))
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                Err,
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                            return false;
                        }
                        else
                        {
                            // Runs only after the category was deleted. Every document type whose
                            // CodiceCategoria equals the deleted code is set back to 0 and updated
                            // one at a time. A null collection skips the step.
                            DB.FE_TipoDocumento_Collection tipiDocumenti2 = DB.FE_TipoDocumento.GetAllCollection();
                            if (tipiDocumenti2 != null)
                            {
                                foreach (DB.FE_TipoDocumento tipo in tipiDocumenti2)
                                {
                                    if (tipo.CodiceCategoria == testataProspettiva.Codice)
                                    {
                                        tipo.CodiceCategoria = 0;
                                        tipo.Update();
                                    }
                                }
                            }
                            // Notifications for this company and category code are then deleted
                            // one row at a time. A null collection means there are none to remove.
                            DB.CampiNotifiche_Collection notifiche=DB.CampiNotifiche.GetByCodiceCategoria(ClsFramework.CodiceDitta, testataProspettiva.Codice);
                            if (notifiche != null)
                            {
                                foreach (DB.CampiNotifiche notifica in notifiche)
                                {
                                    notifica.Delete();
                                }
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                    
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions in this method are reported with this instance as the sender, not
                // senderPerGestore.
                ClsGestioneMessaggi.GeneraErrore(this,
                                                        NomeFunzioneConErrore,
                                                        ex.ToString(),
                                                        ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }
       
        public List<TestaCategoria> GetTestataCategoriaRead()
        {
            return null;
           
        }

        public List<TestaCategoria> GetTestataCategoriaWrite()
        {
            return null;
       }

		public CorpoCategoria GetCorpoByNomeColonna(string nomeColonna)
        {
			string NomeMetodo = "GetCorpoByNomeColonna";
			string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

			try
			{
				// List.Find returns the first row whose Nome equals nomeColonna exactly
				// (case-sensitive), and no match gives null. A null field list, or a row with a
				// null Nome reached before the match, throws; that is reported and also yields
				// null.
				CorpoCategoria corpo = _corpoCategoria.Find(c => c.Nome.Equals(nomeColonna));
				if (corpo != null)
				{
					return corpo;
				}
				return null;
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
														NomeFunzioneConErrore,
														ex.ToString(),
														ClsStrutture.enumTipoErrore.NessunErrore);
				return null;
			}
		}

        /// <summary>
        /// Static lookup of the category rows tied to one lot. Nothing is reported through
        /// ClsGestioneMessaggi: the DB layer's text comes back in err, and an exception puts its
        /// Message in err and returns null.
        /// </summary>
        public static DataTable GetRecordCategoriaByLotto(int codCategoria, int codLotto, out string err)
        {
            err = "";
            try
            {
                DataTable dt = new DataTable();
                dt = DB.EntityDinamica.GetCategoriaByCodiceLotto(codCategoria, codLotto, out err);
                return dt;
            }
            catch(Exception Ex)
            {
                err = Ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Funzione per ritornare i record di una categoria presenti in Archiflow.
        /// </summary>
        /// <param name="lstFiltro">Lista dei campi da filtrare</param>
        /// <param name="iTop">Filtro su numero record da visualizzare</param>
        /// <param name="bIsPaginato">Filtro se effettuare la paginazione dei dati</param>
        /// <param name="campiVisibili">Lista dei campi da visualizzare separati da ;</param>
        /// <param name="ordinamento">Lista dei campi da ordinare separati dalle virgole</param>,
        /// <param name="filtroAndOr">Utilizzato per indicare se il filtro va eseguito con un and tra i campi o un or tra i campi</param>
        /// <returns></returns>
        public DataTable GetRecordCategoria(Boolean bIsPaginato, int iTop, List<ClsFiltroGenerico> lstFiltro, string filtroAndOr, string[] ordinamento = null, string campiVisibili = "")
        {
            string NomeMetodo = "GetRecordCategoria";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // A null or zero header code stops the query with a KO message, reported through
                // the static sender.
                if (TestataCAT.Codice == null || TestataCAT.Codice == 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico,
                                                            NomeFunzioneConErrore,
                                                            clsErrori.enumTipoErrore.MANCATO_SETTAGGIO_PARAMETRO_CLASSE_ATTUALE,
                                                            ClsStrutture.enumTipoErrore.KO);
                    return null;
                }

                DataTable dt = new DataTable();
                string err = string.Empty;
                // The current login's permission on this category decides the filtering. With
                // Amministrazione the per-user visibility rules are not applied; with any other
                // permission they are.
                ClsStrutture.enumPermessi permesso = ClsSecurity.GetPermesso(ClsFramework.Login, ClsFramework.CodiceDitta, ClsStrutture.enumTipoDiOggetto.CATEGORIA, Convert.ToInt32(TestataCAT.Codice));
                Boolean ApplicaVisbilita = true;
                if(permesso == ClsStrutture.enumPermessi.Amministrazione)
                    ApplicaVisbilita = false;

                // The category code is passed twice, once as the table to read and once for the
                // visibility lookup, together with the login used by that lookup. ordinamento may
                // be null and campiVisibili empty, as the defaults allow.
                dt = DB.EntityDinamica.GetCategoria(bIsPaginato, iTop, Convert.ToInt32(TestataCAT.Codice), lstFiltro, ordinamento, campiVisibili, filtroAndOr, ApplicaVisbilita, ClsFramework.Login, Convert.ToInt32(TestataCAT.Codice), out err);

                // Success is judged only by err. Any text from the DB layer turns the result into
                // null with an "Errore: " message, whatever the table holds.
                if (err.Equals(string.Empty))
                {
                    return dt;
                }
                else
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                            NomeFunzioneConErrore,
                                                            "Errore: " + err,
                                                            ClsStrutture.enumTipoErrore.NessunErrore);
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Exceptions go through the static sender, while DB errors above use
                // senderPerGestore.
                ClsGestioneMessaggi.GeneraErrore(senderStatico,
                                                        NomeFunzioneConErrore,
                                                        ex.ToString(),
                                                        ClsStrutture.enumTipoErrore.NessunErrore);
                return null;
            }
        }

        /// <summary>
        /// Controllo che permette di vertificare se il campo passato è associato ad una tipologia 
        /// documento di archiviazione sostitutiva
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public bool IsCampoAssociatoPerArchiviazioneSostitutiva(CorpoCategoria c)
        {
            string NomeMetodo = "IsCampoAssociatoPerArchiviazioneSostitutiva";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // With no association body, no field can be linked, so the answer is false.
                if (_associazioneTipoDocumento.CorpoAssociazione != null)
                {
                    // The two branches split by field kind. CodCampo is nullable and a null code
                    // passes the != 0 test, so a non-key row with a null or non-zero code is
                    // looked up by field number. A key row, or a row with code 0, is looked up by
                    // table and group instead.
                    if (!c.ChiavePrimaria && c.CodCampo != 0)
                    {
                        // Linked when an association entry has the same category field number and
                        // a document-type code.
                        CorpoAssCategoriaTipoDocumento cor = _associazioneTipoDocumento.CorpoAssociazione.Find(x => x.CatNumCampo == c.NumCampo && x.TPCodTipoDocumento != null);
                        if(cor != null)
                        {
                            // The message is raised here, and ValidaEliminazioneCorpo adds its
                            // own, so a refused deletion produces two messages.
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                              "Il campo è associato ad un campo tipologia documento per l'archiviazione sostitutiva",
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                            return true;
                        }
                    }
                    else
                    {
                        // For a key row, every decoded row of the same table and group counts: any
                        // entry with that table, that group and a document-type field code makes
                        // it linked.
                        CorpoAssCategoriaTipoDocumento cor = _associazioneTipoDocumento.CorpoAssociazione.Find(x => x.CatCodTabella == c.CodTabella && x.CatCodGruppo == c.CodGruppo && x.TPCodCampoTipoDocumento != null);
                        if (cor != null)
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                              "Il campo è associato/possiede dei campi decodificati che sono associati ad un campo tipologia documento per l'archiviazione sostitutiva",
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                            return true;
                        }
                    }

                    return false;
                    
                }

                return false;
            }
            catch (Exception ex)
            {
                // Exceptions go through the static sender and answer false, which callers read as
                // not linked.
                ClsGestioneMessaggi.GeneraErrore(senderStatico,
                                                        NomeFunzioneConErrore,
                                                        "Si è verificata la seguente eccezione nella routine di controllo campo categoria associato per archiviazione sostitutiva: " + ex.ToString(),
                ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }

        /// <summary>
        /// Tells whether any row uses the given base-table code. Both sides go through
        /// Convert.ToInt32, so the argument can be any boxed integer or numeric string. Rows with a
        /// null table, or a null argument, are skipped, and a null field list gives false.
        /// </summary>
        public bool EsisteTabellaBaseInCorpo(object iCodiceTabellaBaseCorrente)
        {
            string NomeMetodo = "EsisteTabellaBase";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                if (_corpoCategoria != null)
                {
                    foreach (CorpoCategoria c in _corpoCategoria)
                    {
                        if ((c.CodTabella != null) && (iCodiceTabellaBaseCorrente != null))
                        {
                            if (Convert.ToInt32(c.CodTabella) == Convert.ToInt32(iCodiceTabellaBaseCorrente))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico,
                                                        NomeFunzioneConErrore,
                                                        ex.ToString(),
                                                        ClsStrutture.enumTipoErrore.NessunErrore);

                return false;
            }

        }
        /// <summary>
        /// Builds one entry per distinct group code found in the rows, labelled with the base
        /// table's description. Example: for description D and groups 1, 1 and 2, the entries are
        /// "D (gruppo 1) " and "D (gruppo 2) ". The list is empty when no row uses the table.
        /// </summary>
        public List<GruppoTabellaBase> DistinctGruppiByTabellaBase(int iCodiceTabellaBase)
        {
            string NomeMetodo = "DistinctGruppiByTabellaBase";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                List<GruppoTabellaBase> lstGruppi = new List<GruppoTabellaBase>();
                List<int> iGruppi = new List<int>();
                // Read before the check. For an unknown table code the null header throws while
                // labels are built, which is reported and gives null.
                TestaTabellaBase t = TestaTabellaBase.GetByPk(iCodiceTabellaBase);

                if (EsisteTabellaBaseInCorpo(iCodiceTabellaBase))
                {
                    foreach (CorpoCategoria cor in _corpoCategoria)
                    {
                        // Convert.ToInt32 turns a null group into 0, so rows without a group
                        // contribute a group 0 entry.
                        iGruppi.Add(Convert.ToInt32(cor.CodGruppo));
                    }

                    IEnumerable<int> listaPrenotazioniSenzaRipetizioni = iGruppi.Distinct<int>();

                    foreach (int i in listaPrenotazioniSenzaRipetizioni)
                    {
                        GruppoTabellaBase g = new GruppoTabellaBase();
                        g.Codice = i;
                        g.Descrizione = t.Descrizione + " (gruppo " + i + ") ";
                        lstGruppi.Add(g);
                    }

                }

                return lstGruppi;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico,
                                                        NomeFunzioneConErrore,
                                                        ex.ToString(),
                                                        ClsStrutture.enumTipoErrore.NessunErrore);

                return null;
            }
        }

        /// <summary>
        /// Checks every selected row through ValidaEliminazioneCorpo without stopping at the first
        /// refusal, so a message is raised for each row that cannot be removed. The result is true
        /// only if all rows pass, and an empty selection gives true.
        /// </summary>
        public bool ValidaEliminazioneListaCorpo(Boolean bGridCambiata, List<CorpoCategoria> lstCorpoSelezionati)
        {
            string NomeMetodo = "ValidaEliminazioneListaCorpo";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                if (bGridCambiata)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                            NomeFunzioneConErrore,
                                                            "Prima occorre salvare o annullare le modifiche in corso",
                                                            ClsStrutture.enumTipoErrore.NessunErrore);

                }
                Boolean bRepylay = true;
                // The loop runs to the end even after a failure so that every blocked row is
                // reported, not just the first.
                foreach (CorpoCategoria c in lstCorpoSelezionati)
                {
                    if (!ValidaEliminazioneCorpo(c))
                    {
                        bRepylay = false;
                    }
                }

                return bRepylay;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                              NomeFunzioneConErrore,
                                                              ex.ToString(),
                                                              ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }
        /// <summary>
        /// Valida eliminazione dal corpo
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool ValidaEliminazioneCorpo(CorpoCategoria c)
        {
            string NomeMetodo = "ValidaEliminazioneCorpo";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // System rows are refused before any other test, so the association lookup is
                // never run for them.
                if (c.CampoDiSistema)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                              "Non è possibile cancellare il campo in quanto è un campo di sistema.",
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                    return false;
                }

                // Blocks rows linked to a document-type field;
                // IsCampoAssociatoPerArchiviazioneSostitutiva has already raised its own message.
                if (IsCampoAssociatoPerArchiviazioneSostitutiva(c))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                              "Non è possibile cancellare il campo in quanto è associato ad un campo di una tipologia documento per archiviazione sostitutiva",
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                    return false;
                }
                
                // A key row taken from a base table (not an added row) is blocked while other
                // non-key rows of the same table and group remain, because those rows belong to
                // the table the key identifies. Removing those rows first unblocks it. Added rows
                // and non-key rows skip this test.
                if (c.CampoAggiuntivo == false && c.ChiavePrimaria == true)
                {
                    CorpoCategoria cor = _corpoCategoria.Find(x => x.CodTabella == c.CodTabella && x.CodGruppo == c.CodGruppo && x.ChiavePrimaria == false);
                    if (cor != null)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                            NomeFunzioneConErrore,
                                                            "Questo campo non è cancellabile; nella Categoria vi sono altri campi presi da una Tabella della quale questo campo è chiave primaria. Eliminare prima i restanti campi e poi procedere all'eliminazione di questo.",
                                                            ClsStrutture.enumTipoErrore.NessunErrore);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }
        /// <summary>
        /// Removes custom fields from CorpoCAT: rows that are not system rows, are marked as added
        /// and have no base table (null or 0). The rows are first copied to a separate list, so
        /// removing from CorpoCAT does not change the list being walked. Returns true even when
        /// nothing matched; a null CorpoCAT is reported and gives false.
        /// </summary>
        public bool RimuoviCampiPersonalizzatiByClasseCategoria()
        {
            NomeMetodo = "RimuoviCampiPersonalizzatiByClasseCategoria";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                List<CorpoCategoria> lstCorpoDaRimuovere = new List<CorpoCategoria>();

                foreach (CorpoCategoria c in CorpoCAT)
                {
                    lstCorpoDaRimuovere.Add(c);
                }

                for (int t = 0; t < lstCorpoDaRimuovere.Count; t++)
                {
                    if (lstCorpoDaRimuovere[t].CampoDiSistema == false && lstCorpoDaRimuovere[t].CampoAggiuntivo == true && (lstCorpoDaRimuovere[t].CodTabella == null || lstCorpoDaRimuovere[t].CodTabella == 0))
                    {
                        CorpoCAT.Remove(lstCorpoDaRimuovere[t]);
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(this,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }

        /// <summary>
        /// Returns the custom-field rows without changing the body: not system, added, and with
        /// neither a base table nor a field code (null or 0). The filter is stricter than the one
        /// in RimuoviCampiPersonalizzatiByClasseCategoria, which does not look at CodCampo. The
        /// result is a new list holding the same row objects.
        /// </summary>
        public List<CorpoCategoria> ValorizzaCampiPersonalizzatiByClasseCategoria()
        {
            NomeMetodo = "ValorizzaCampiPersonalizzatiByClasseCategoria";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                List<CorpoCategoria> lstCorpoCampiPersonalizzati = new List<CorpoCategoria>();

                foreach (CorpoCategoria c in CorpoCAT)
                {
                    if (c.CampoDiSistema == false && c.CampoAggiuntivo == true && (c.CodTabella == null || c.CodTabella == 0) && (c.CodCampo == null || c.CodCampo == 0))
                    {
                        lstCorpoCampiPersonalizzati.Add(c);
                    }

                }

                return lstCorpoCampiPersonalizzati;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(this,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return null;
            }
        }
        

        /// <summary>
        /// Expects the rows sorted by position, as Sposta ensures. It finds the row at the given
        /// position and returns the position of the row after it, with a null next position
        /// becoming 0. The last row returns its own position, meaning no move, and a position not
        /// present returns 1. Example: for positions 1, 3 and 7, current 3 gives 7 and current 7
        /// gives 7.
        /// </summary>
        private int GetMinPosizioneMaggioreDiCorrente(int iPosizioneCorrente)
        {
            string NomeMetodo = "GetMinPosizioneMaggioreDiCorrente";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {   
                for (int i = 0; i < _corpoCategoria.Count(); i++)
                {
                    if (_corpoCategoria[i].Posizione == iPosizioneCorrente)
                    {
                        if ((i + 1) < _corpoCategoria.Count())
                            return Convert.ToInt32(_corpoCategoria[i+1].Posizione);
                        else
                            return iPosizioneCorrente;
                    }
                }

                return 1;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return 1;
            }
        }

        /// <summary>
        /// Mirror of GetMinPosizioneMaggioreDiCorrente: returns the position of the row before the
        /// one at the given position. Example: for positions 1, 3 and 7, current 3 gives 1, current
        /// 1 gives 1, and a position not present gives 1. A null previous position becomes 0, which
        /// Sposta treats as a failed move.
        /// </summary>
        private int GetMaxPosizioneMinoreDiCorrente(int iPosizioneCorrente)
        {
            string NomeMetodo = "GetMaxPosizioneMinoreDiCorrente";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                for (int i = 0; i < _corpoCategoria.Count(); i++)
                {
                    if (_corpoCategoria[i].Posizione == iPosizioneCorrente)
                    {
                        if (i > 0)
                            return Convert.ToInt32(_corpoCategoria[i - 1].Posizione);
                        else
                            return iPosizioneCorrente;
                    }
                }

                return 1;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return 1;
            }
        }

        /// <summary>
        /// Linear scan for the row with the smallest position. A null position never compares as
        /// smaller, so when every row has a null position, or the list is empty, the placeholder
        /// created at the start is returned. That placeholder is not part of the list.
        /// </summary>
        private CorpoCategoria GetMinPosizione()
        {
            string NomeMetodo = "GetMinPosizione";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            int iPosizioneMinore = int.MaxValue;

            try
            {
                CorpoCategoria cat_min = new CorpoCategoria(senderPerGestore);


                // Strict less-than keeps the first of several rows sharing the smallest position.
                foreach(CorpoCategoria cat in _corpoCategoria)
                {
                    if(cat.Posizione < iPosizioneMinore)
                    {
                        iPosizioneMinore = Convert.ToInt32(cat.Posizione);
                        cat_min = cat;
                    }
                }
                
                return cat_min;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return null;
            }
        }

        /// <summary>
        /// True when positions strictly increase from row to row. Equal neighbours, or a null
        /// position on either side, give false, and an empty or one-row list counts as sorted.
        /// Example: 1, 3, 3 gives false; 1, 3, 7 gives true.
        /// </summary>
        private bool ValidaOrdinamentoLista()
        {
            string NomeMetodo = "ValidaOrdinamentoLista";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                for(int i = 0; i < _corpoCategoria.Count; i++)
                {
                    int u = i + 1;

                    if (u < _corpoCategoria.Count)
                    {
                        if (!(_corpoCategoria[i].Posizione < _corpoCategoria[u].Posizione))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }
        /// <summary>
        /// Sorts the rows by position only when ValidaOrdinamentoLista says they are out of order.
        /// It is a selection sort: n passes for n rows, each moving the smallest remaining row from
        /// the old list into a new one. Example: positions 5, 2 and 9 become 2, 5 and 9. Rows
        /// sharing a position keep their relative order.
        /// </summary>
        private bool OrdinaCorpoByPosizione()
        {
            string NomeMetodo = "OrdinaCorpoByPosizione";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                if (!ValidaOrdinamentoLista())
                {
                    List<CorpoCategoria> lstCorpoCategoria = new List<CorpoCategoria>();
                    int iConteggio = _corpoCategoria.Count;

                    for (int i = 0; i < iConteggio; i++)
                    {
                        // Each pass rescans the remaining rows, so the cost grows with the square
                        // of the row count.
                        CorpoCategoria cat_min = GetMinPosizione();
                        if (cat_min != null && !_corpoCategoria.Contains(cat_min) && _corpoCategoria.Count > 0)
                            cat_min = _corpoCategoria[0];

                        if (cat_min != null)
                        {
                            // If GetMinPosizione returns its placeholder (fields with a null
                            // position), the first remaining field is taken instead, so those
                            // fields keep their order at the end of the new list.
                            _corpoCategoria.Remove(cat_min);
                            lstCorpoCategoria.Add(cat_min);
                        }
                    }

                    // The field is pointed at the new list, while the old list object has been
                    // emptied by the removals; a list taken from CorpoCAT before this call ends up
                    // empty.
                    _corpoCategoria = lstCorpoCategoria;
                }


                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }

        /// <summary>
        /// Cambia l'ordine dei campi a video
        /// </summary>
        /// <param name="iPosizioneCorrente"></param>
        /// <param name="direzione"></param>
        /// <returns></returns>
        public Boolean Sposta(int iPosizioneCorrente, ClsStrutture.enumDirezioni direzione)
        {
            NomeMetodo = "Sposta";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);


            try
            {   
                // Sorting first is what makes the neighbour lookups below correct, since they take
                // the adjacent row in list order. The sort is not repeated after the swap, so list
                // order and positions disagree until the next call sorts again.
                if(OrdinaCorpoByPosizione())
                {
                    if (direzione == ClsStrutture.enumDirezioni.SU)
                    {
                        // Moving up swaps with the previous row's position. A previous position of
                        // 0 or null gives 0, which fails the move with no message. At the first
                        // row the lookup returns the current position, so nothing changes and true
                        // is returned.
                        int iPosScambio = GetMaxPosizioneMinoreDiCorrente(iPosizioneCorrente);

                        if (iPosScambio != 0)
                        {
                            if (iPosScambio != iPosizioneCorrente)
                            {
                                // Both rows are located before either changes; changing one first
                                // would let the second Find match the row just changed. Example:
                                // positions 1, 3 and 7, moving 3 up: the row at 1 takes 3 and the
                                // row at 3 takes 1.
                                CorpoCategoria ca_up = _corpoCategoria.Find(x => x.Posizione == iPosScambio);
                                CorpoCategoria ca_dw = _corpoCategoria.Find(x => x.Posizione == iPosizioneCorrente);

                                if (ca_up != null)
                                    ca_up.Posizione = iPosizioneCorrente;

                                if (ca_dw != null)
                                    ca_dw.Posizione = iPosScambio;
                            }

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Moving down swaps with the next row's position. At the last row the
                        // lookup returns the current position, so nothing changes and true is
                        // returned.
                        int iPosScambio = GetMinPosizioneMaggioreDiCorrente(iPosizioneCorrente);

                        if (iPosScambio != iPosizioneCorrente)
                        {
                            foreach (CorpoCategoria c in _corpoCategoria)
                            {
                                if (c.Posizione == iPosizioneCorrente)
                                {
                                    c.Posizione = iPosScambio;
                                    // continue skips the second test for a row just changed, which
                                    // would otherwise match its new value and swap it straight
                                    // back. Example: positions 1, 3 and 7, moving 3 down: the row
                                    // at 3 takes 7 and the row at 7 takes 3.
                                    continue;
                                }

                                if (c.Posizione == iPosScambio)
                                {
                                    c.Posizione = iPosizioneCorrente;
                                    continue;
                                }

                            }
                        }


                        return true;
                    }
                }
                else
                {
                    // Reached only when sorting threw and was already reported; this adds a
                    // second, fixed message.
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                           NomeFunzioneConErrore,
                                                           "Ordinamento errato.",
                                                           ClsStrutture.enumTipoErrore.NessunErrore);
                    
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }
        /// <summary>
        /// Adds every field of a base table to the body as a new group of that table. The group
        /// code is one above the highest group already used for the table, or 0 when the table is
        /// not yet in the body, so repeated calls add groups 0, 1, 2 and so on. Each row is named
        /// description!name_group, for example D!Codice_1. The lookups of the DB header and of the
        /// group happen before the loop.
        /// </summary>
        public Boolean AggiornaCorpoByTabellaBase(List<CorpoTabellaBase> lstCorpoTB, int codiceTabellaBase)
        {
            string NomeMetodo = "AggiornaCorpoByTabellaBase";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Computed once before the loop, so every row added here shares one group, even
                // though the rows added below raise the table's maximum.
                int? codiceGruppo = GetCodiceGruppo(codiceTabellaBase);
                TestaTabellaBase testataTabellaBase = TestaTabellaBase.GetByPk(codiceTabellaBase);

                foreach (CorpoTabellaBase c in lstCorpoTB)
                {
                    CorpoCategoria corpoCategoria = ValorizzaCorpoCategoriaByTabellaBase(c, codiceTabellaBase);

                    // A null or 0 field number or position is replaced with one above the current
                    // maximum. Each row is added to CorpoCAT before the next is built, so the
                    // values keep rising: with a highest field number of 10, three new rows get
                    // 11, 12 and 13.
                    if (corpoCategoria.NumCampo == null || corpoCategoria.NumCampo == 0)
                    {
                        corpoCategoria.NumCampo = GetNumCampo();
                    }
                    if (corpoCategoria.Posizione == null || corpoCategoria.Posizione == 0)
                    {
                        corpoCategoria.Posizione = GetPosizione();
                    }
                    corpoCategoria.CodGruppo = codiceGruppo;

                    // The group is set before the name is built because the name ends with it. An
                    // unknown table code makes the description lookup throw; that is reported and
                    // gives false, with earlier rows already added.
                    corpoCategoria.Nome = testataTabellaBase.Descrizione + "!" + corpoCategoria.Nome + "_" + corpoCategoria.CodGruppo;
                    corpoCategoria.TabellaBaseProvenienza = GetTabellaProvenienza(codiceTabellaBase, corpoCategoria.CodGruppo);

                    CorpoCAT.Add(corpoCategoria);
                }

                return true;

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }

        /// <summary>
        /// Synchronises one existing group of a base table with the given field list. List fields
        /// missing from that table and group (matched by CodCampo) are added as in the other
        /// overload, but with the given group. Rows of that table and group whose CodCampo is not
        /// in the list are then removed. Example: the group holds fields 1 and 2 and the list has 2
        /// and 3, so field 3 is added and field 1 removed.
        /// </summary>
        public Boolean AggiornaCorpoByTabellaBase(List<CorpoTabellaBase> lstCorpoTB, int codiceTabellaBase, int gruppo)
        {
            string NomeMetodo = "AggiornaCorpoByTabellaBase";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                TestaTabellaBase testataTabellaBase = TestaTabellaBase.GetByPk(codiceTabellaBase);

                foreach (CorpoTabellaBase tab in lstCorpoTB)
                {
                    // Rows already in the group are found by table, group and field code and left
                    // untouched, keeping their positions and names.
                    CorpoCategoria corpoCat = CorpoCAT.Find(c => c.CodTabella == codiceTabellaBase && c.CodGruppo == gruppo && c.CodCampo == tab.CodCampo);
                    if (corpoCat == null)
                    {
                        CorpoCategoria corpoCategoria = ValorizzaCorpoCategoriaByTabellaBase(tab, codiceTabellaBase);

                        if (corpoCategoria.NumCampo == null || corpoCategoria.NumCampo == 0)
                        {
                            corpoCategoria.NumCampo = GetNumCampo();
                        }
                        if (corpoCategoria.Posizione == null || corpoCategoria.Posizione == 0)
                        {
                            corpoCategoria.Posizione = GetPosizione();
                        }
                        corpoCategoria.CodGruppo = gruppo;
                        corpoCategoria.TabellaBaseProvenienza = GetTabellaProvenienza(codiceTabellaBase, gruppo);
                        corpoCategoria.Nome = testataTabellaBase.Descrizione + "!" + corpoCategoria.Nome + "_" + gruppo;
                        CorpoCAT.Add(corpoCategoria);
                    }
                }

                // FindAll returns a separate list, so rows can be removed from _corpoCategoria
                // while this list is walked.
                List<CorpoCategoria> lstCorpoCat = CorpoCAT.FindAll(c => c.CodTabella == codiceTabellaBase && c.CodGruppo == gruppo);
                foreach (CorpoCategoria corpoCategoria in lstCorpoCat)
                {
                    // List entries are also matched on their own CodTabella, so an entry belonging
                    // to another table does not keep a row.
                    CorpoTabellaBase tab = lstCorpoTB.Find(c => c.CodTabella == codiceTabellaBase && c.CodCampo == corpoCategoria.CodCampo);
                    if (tab == null)
                    {
                        _corpoCategoria.Remove(corpoCategoria);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }
        
        /// <summary>
        /// Adds custom fields to the body. The row is marked as added, not a system row, not hidden
        /// and not a key, and its table, group and field code are cleared. After this it matches
        /// the custom-field filters of ValorizzaCampiPersonalizzatiByClasseCategoria and
        /// RimuoviCampiPersonalizzatiByClasseCategoria. Returns true once every row is added; an
        /// exception is reported and gives false with earlier rows already added.
        /// </summary>
        public Boolean AggiungiCorpoByCampiPersonalizzati(List<CorpoCategoria> lstCorpoCampiPersonalizzati)
        {
            string NomeMetodo = "AggiungiCorpoByCampiPersonalizzati";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                foreach(CorpoCategoria c in lstCorpoCampiPersonalizzati)
                {
                    // Prefixes the name once: Note becomes E!Note and E!Note stays as it is.
                    // StartsWith is case-sensitive, so a name beginning with e! still receives the
                    // prefix.
                    if (!c.Nome.StartsWith("E!"))
                        c.Nome = "E!" + c.Nome;

                    // Only a value of exactly 0 is replaced; a null field number or position is
                    // kept here. A null field number is filled later, on Insert, by
                    // GetListaCorpoDB.
                    if (c.NumCampo == 0)
                    {
                        c.NumCampo = GetNumCampo();
                    }
                    c.CampoAggiuntivo = true;
                    c.CampoDiSistema = false;
                    c.NascondiAdUtente = false;
                    c.ChiavePrimaria = false;
                    c.CodCampo = null;
                    c.CodGruppo = null;
                    c.CodTabella = null;
                    c.TabellaBaseProvenienza = string.Empty;

                    if (c.Posizione == 0)
                    {
                        c.Posizione = GetPosizione();
                    }
                    
                    CorpoCAT.Add(c);
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }

        /// <summary>
        /// Next free field number: one above the highest NumCampo in the body. Null values are
        /// skipped because a null never compares greater, and an empty body gives 1. Example: 2, 5
        /// and null give 6. A null body is reported and gives null, which callers store as the
        /// row's number.
        /// </summary>
        private int? GetNumCampo()
        {
            string NomeMetodo = "GetNumCampo";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            int iMaxNumeroCampo = 0;

            try
            {
                foreach(CorpoCategoria c in CorpoCAT)
                {
                    if (c.NumCampo > iMaxNumeroCampo)
                    {
                        iMaxNumeroCampo = Convert.ToInt32(c.NumCampo);
                    }
                }

                return iMaxNumeroCampo + 1;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return null;
            }
        }
        
        /// <summary>
        /// Next free position, computed like GetNumCampo but on Posizione: positions 1, 4 and 9
        /// give 10, and an empty body gives 1. AggiungiCampiDiSistema calls it once per new row, so
        /// each system row lands after the previous one.
        /// </summary>
        private int? GetPosizione()
        {
            string NomeMetodo = "GetNumCampo";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            int iMaxPosizione = 0;

            try
            {
                foreach (CorpoCategoria c in CorpoCAT)
                {
                    if (c.Posizione > iMaxPosizione)
                    {
                        iMaxPosizione = Convert.ToInt32(c.Posizione);
                    }
                }

                return iMaxPosizione + 1;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return null;
            }
        }
        
        /// <summary>
        /// Label of where a row came from: the base table's description followed by the group, for
        /// example "D (gruppo 2)". A null group gives an empty string, as does an unknown table
        /// code, whose failure is reported.
        /// </summary>
        private string GetTabellaProvenienza(int codiceTabellaBase, int? codiceGruppo)
        {
            string NomeMetodo = "GetTabellaProvenienza";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                if(codiceGruppo != null)
                {
                    TestaTabellaBase testataTabellaBase = TestaTabellaBase.GetByPk(codiceTabellaBase);
                    return testataTabellaBase.Descrizione + " (gruppo " + codiceGruppo + ")";
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return string.Empty;
            }
        }

        /// <summary>
        /// Next group code for a base table, found by scanning every row with that table code and
        /// keeping the highest group. A null group is never greater than the running maximum, so
        /// such rows only mark the table as used. A null body is reported and gives null.
        /// </summary>
        private int? GetCodiceGruppo(int codiceTabellaBase)
        {
            string NomeMetodo = "GetCodiceGruppo";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                bool esiste = false;
                int iCodiceGruppo = 0;

                foreach (CorpoCategoria corpoCategoria in CorpoCAT)
                {
                    if (corpoCategoria.CodTabella == codiceTabellaBase)
                    {
                        esiste = true;

                        if (corpoCategoria.CodGruppo > iCodiceGruppo)
                        {
                            iCodiceGruppo = Convert.ToInt32(corpoCategoria.CodGruppo);
                        }
                    }
                }

                // The +1 applies only when the table is used. Example: rows in groups 0 and 1 give
                // 2, a table used only in group 0 gives 1, and an absent table starts at 0.
                if(esiste)
                {
                    return iCodiceGruppo + 1;
                }
                else
                {
                    return iCodiceGruppo;
                }
                
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return null;
            }
        }
        
        /// <summary>
        /// Static conversion of a base-table field into a category row. Flags stored as "S" become
        /// true and anything else false. The row is not mandatory, not added and not a system row,
        /// and carries the given table code. Field number, position, group and origin label are
        /// left to the caller, and the row is created with a null sender. An exception is reported
        /// through senderStatico and gives null.
        /// </summary>
        public static CorpoCategoria ValorizzaCorpoCategoriaByTabellaBase(CorpoTabellaBase c, Nullable<int> codiceTabellaBase)
        {
            string NomeMetodo = "ValorizzaCorpoCategoriaByTabellaBase";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                CorpoCategoria corpoCategoria = new CorpoCategoria(null);

                corpoCategoria.CampoAggiuntivo = false;
                corpoCategoria.CampoDiSistema = false;
                corpoCategoria.NascondiAdUtente = false;
                corpoCategoria.ChiavePrimaria = c.ChiavePrimaria == "S" ? true : false;
                corpoCategoria.CodCampo = c.CodCampo;
                corpoCategoria.CodTabella = codiceTabellaBase;
                corpoCategoria.Descrizione = c.DescrizioneCategoria;
                corpoCategoria.Lunghezza = c.Lunghezza;
                corpoCategoria.Metadato = c.Metadato;
                corpoCategoria.Nome = c.Nome;
                corpoCategoria.Obbligatorio = false;
                corpoCategoria.Tipo = c.Tipo;
                corpoCategoria.Univoco = c.Univoco == "S" ? true : false;
                corpoCategoria.ValDefault = c.ValDefault;

                return corpoCategoria;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return null;
            }
        }

        /// <summary>
        /// Ritorna la posizione massima presente a Database.
        /// </summary>
        /// <returns></returns>
        public int GetMaxPosizioneDB()
        {
            // Reads the stored maximum for the current header code, which can differ from the
            // in-memory rows until they are saved.
            return DB.StrutturaProspettive.GetPosizioneMassima(TestataCAT.Codice);
        }

        /// <summary>
        /// True when a row has exactly this Nome (case-sensitive); a null body gives false. A row
        /// with a null Nome makes Equals throw, and this method has no catch, so the exception
        /// reaches the caller.
        /// </summary>
        private bool EsiteCampoSistema(string nomeCampoSistema)
        {
            if (_corpoCategoria == null)
            {
                return false;
            }

            foreach (CorpoCategoria t in _corpoCategoria)
            {
                if (t.Nome.Equals(nomeCampoSistema))
                {
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// Aggiunge campi di sistema
        /// </summary>
        private void AggiungiCampiDiSistema()
        {
            // Each block below adds one system row only if no row has that exact name, so the
            // method can run on every save without duplicating rows. Rows are appended with the
            // next free position, computed as the body grows, so they follow the existing fields
            // in the order written here.
            CorpoCategoria c;

            // PathFile is a hidden text row of length 255. ValidaListaCorpoCategoria forbids this
            // name for user rows on Insert, so only this block creates it.
            if (!EsiteCampoSistema("PathFile"))
            {
                c = new CorpoCategoria(senderPerGestore);
                c.CampoAggiuntivo = false;
                c.CampoDiSistema = true;
                c.NascondiAdUtente = false;
                c.ChiavePrimaria = false;
                c.CodCampo = null;
                c.CodCategoria = null;
                c.CodGruppo = null;
                c.CodTabella = null;
                c.Descrizione = @"File Collegato";
                c.Lunghezza = 255;

                c.Metadato = null;
                c.Nome = "PathFile";
                // The field number is left null; on Insert, GetListaCorpoDB numbers it together
                // with the other unnumbered rows.
                c.NumCampo = null;
                c.Obbligatorio = false;
                c.Posizione = GetPosizione();
                c.Tipo = "A";
                c.Univoco = false;
                c.ValDefault = string.Empty;
                c.Visibile = false;

                // Needed when validation was bypassed, because only ValidaListaCorpoCategoria
                // refuses a null body. The same guard is repeated in every block because the first
                // block to run may not be this one.
                if (_corpoCategoria == null)
                {
                    _corpoCategoria = new List<CorpoCategoria>();
                }

                _corpoCategoria.Add(c);
            }
            
            // Hidden numeric row of length 9 with default "3", created not mandatory like the rows
            // before it.
            if (!EsiteCampoSistema("ModalitaVisualizzazione"))
            {
                c = new CorpoCategoria(senderPerGestore);
                c.CampoAggiuntivo = false;
                c.CampoDiSistema = true;
                c.NascondiAdUtente = false;
                c.ChiavePrimaria = false;
                c.CodCampo = null;
                c.CodCategoria = null;
                c.CodGruppo = null;
                c.CodTabella = null;
                c.Descrizione = "Modalità Visualizzazione";
                c.Lunghezza = 9;
                c.Metadato = null;
                c.Nome = "ModalitaVisualizzazione";
                c.NumCampo = null;
                c.Obbligatorio = false;
                c.Posizione = GetPosizione();
                c.Tipo = "N";
                c.Univoco = false;
                c.ValDefault = "3";
                c.Visibile = false;

                if (_corpoCategoria == null)
                {
                    _corpoCategoria = new List<CorpoCategoria>();
                }

                _corpoCategoria.Add(c);
            }

            // Hidden one-character text row with default "N".
            if (!EsiteCampoSistema("FirmaDigitale"))
            {
                c = new CorpoCategoria(senderPerGestore);
                c.CampoAggiuntivo = false;
                c.CampoDiSistema = true;
                c.NascondiAdUtente = false;
                c.ChiavePrimaria = false;
                c.CodCampo = null;
                c.CodCategoria = null;
                c.CodGruppo = null;
                c.CodTabella = null;
                c.Descrizione = "File Firmato";
                c.Lunghezza = 1;
                c.Metadato = null;
                c.Nome = "FirmaDigitale";
                c.NumCampo = null;
                c.Obbligatorio = false;
                c.Posizione = GetPosizione();
                c.Tipo = "A";
                c.Univoco = false;
                c.ValDefault = "N";
                c.Visibile = false;

                if (_corpoCategoria == null)
                {
                    _corpoCategoria = new List<CorpoCategoria>();
                }

                _corpoCategoria.Add(c);
            }

            // The creator row is visible, with text of length 40 and an empty default.
            if (!EsiteCampoSistema("OperatoreCreatore"))
            {
                c = new CorpoCategoria(senderPerGestore);
                c.CampoAggiuntivo = false;
                c.CampoDiSistema = true;
                c.NascondiAdUtente = false;
                c.ChiavePrimaria = false;
                c.CodCampo = null;
                c.CodCategoria = null;
                c.CodGruppo = null;
                c.CodTabella = null;
                c.Descrizione = "Utente Creatore";
                c.Lunghezza = 40;
                c.Metadato = null;
                c.Nome = "OperatoreCreatore";
                c.NumCampo = null;
                c.Obbligatorio = false;
                c.Posizione = GetPosizione();
                c.Tipo = "A";
                c.Univoco = false;
                c.ValDefault = "";
                c.Visibile = true;

                if (_corpoCategoria == null)
                {
                    _corpoCategoria = new List<CorpoCategoria>();
                }

                _corpoCategoria.Add(c);
            }


            // The creation date row is visible, of type D and length 10, with default 01/01/1900;
            // the last-change date row below uses the same settings.
            if (!EsiteCampoSistema("DataCreazione"))
            {
                c = new CorpoCategoria(senderPerGestore);
                c.CampoAggiuntivo = false;
                c.CampoDiSistema = true;
                c.NascondiAdUtente = false;
                c.ChiavePrimaria = false;
                c.CodCampo = null;
                c.CodCategoria = null;
                c.CodGruppo = null;
                c.CodTabella = null;
                c.Descrizione = "Data Creazione";
                c.Lunghezza = 10;
                c.Metadato = null;
                c.Nome = "DataCreazione";
                c.NumCampo = null;
                c.Obbligatorio = false;
                c.Posizione = GetPosizione();
                c.Tipo = "D";
                c.Univoco = false;
                c.ValDefault = "01/01/1900";
                c.Visibile = true;

                if (_corpoCategoria == null)
                {
                    _corpoCategoria = new List<CorpoCategoria>();
                }

                _corpoCategoria.Add(c);
            }


            if (!EsiteCampoSistema("OperatoreUltimaModifica"))
            {
                c = new CorpoCategoria(senderPerGestore);
                c.CampoAggiuntivo = false;
                c.CampoDiSistema = true;
                c.NascondiAdUtente = false;
                c.ChiavePrimaria = false;
                c.CodCampo = null;
                c.CodCategoria = null;
                c.CodGruppo = null;
                c.CodTabella = null;
                c.Descrizione = "Utente Ultima Modifica";
                c.Lunghezza = 40;
                c.Metadato = null;
                c.Nome = "OperatoreUltimaModifica";
                c.NumCampo = null;
                c.Obbligatorio = false;
                c.Posizione = GetPosizione();
                c.Tipo = "A";
                c.Univoco = false;
                c.ValDefault = "";
                c.Visibile = true;

                if (_corpoCategoria == null)
                {
                    _corpoCategoria = new List<CorpoCategoria>();
                }

                _corpoCategoria.Add(c);
            }


            if (!EsiteCampoSistema("DataUltimaModifica"))
            {
                c = new CorpoCategoria(senderPerGestore);
                c.CampoAggiuntivo = false;
                c.CampoDiSistema = true;
                c.NascondiAdUtente = false;
                c.ChiavePrimaria = false;
                c.CodCampo = null;
                c.CodCategoria = null;
                c.CodGruppo = null;
                c.CodTabella = null;
                c.Descrizione = "Data Ultima Modifica";
                c.Lunghezza = 10;
                c.Metadato = null;
                c.Nome = "DataUltimaModifica";
                c.NumCampo = null;
                c.Obbligatorio = false;
                c.Posizione = GetPosizione();
                c.Tipo = "D";
                c.Univoco = false;
                c.ValDefault = "01/01/1900";
                c.Visibile = true;

                if (_corpoCategoria == null)
                {
                    _corpoCategoria = new List<CorpoCategoria>();
                }

                _corpoCategoria.Add(c);
            }

            // Visible text row of length 100 with an empty default.
            if (!EsiteCampoSistema("BarcodeNTSP"))
            {
                c = new CorpoCategoria(senderPerGestore);
                c.CampoAggiuntivo = false;
                c.CampoDiSistema = true;
                c.NascondiAdUtente = false;
                c.ChiavePrimaria = false;
                c.CodCampo = null;
                c.CodCategoria = null;
                c.CodGruppo = null;
                c.CodTabella = null;
                c.Descrizione = "Barcode NTSP";
                c.Lunghezza = 100;
                c.Metadato = null;
                c.Nome = "BarcodeNTSP";
                c.NumCampo = null;
                c.Obbligatorio = false;
                c.Posizione = GetPosizione();
                c.Tipo = "A";
                c.Univoco = false;
                c.ValDefault = "";
                c.Visibile = true;

                if (_corpoCategoria == null)
                {
                    _corpoCategoria = new List<CorpoCategoria>();
                }

                _corpoCategoria.Add(c);
            }
            
            // Visible text row of length 200 with an empty default.
            if (!EsiteCampoSistema("NomeFileOriginale"))
            {
                c = new CorpoCategoria(senderPerGestore);
                c.CampoAggiuntivo = false;
                c.CampoDiSistema = true;
                c.NascondiAdUtente = false;
                c.ChiavePrimaria = false;
                c.CodCampo = null;
                c.CodCategoria = null;
                c.CodGruppo = null;
                c.CodTabella = null;
                c.Descrizione = "Nome File Originale";
                c.Lunghezza = 200;

                c.Metadato = null;
                c.Nome = "NomeFileOriginale";
                c.NumCampo = null;
                c.Obbligatorio = false;
                c.Posizione = GetPosizione();
                c.Tipo = "A";
                c.Univoco = false;
                c.ValDefault = string.Empty;
                c.Visibile = true;

                if (_corpoCategoria == null)
                {
                    _corpoCategoria = new List<CorpoCategoria>();
                }

                _corpoCategoria.Add(c);
            }

			// IdCampo is the first system row created as mandatory: numeric, length 9, default
			// "0".
			if (!EsiteCampoSistema("IdCampo"))
			{
				c = new CorpoCategoria(senderPerGestore);
				c.CampoAggiuntivo = false;
				c.CampoDiSistema = true;
				c.NascondiAdUtente = false;
				c.ChiavePrimaria = false;
				c.CodCampo = null;
				c.CodCategoria = null;
				c.CodGruppo = null;
				c.CodTabella = null;
				c.Descrizione = "IdCampo";
				c.Lunghezza = 9;
                c.Metadato = null;
				c.Nome = "IdCampo";
				c.NumCampo = null;
                c.Obbligatorio = true;
				c.Posizione = GetPosizione();
				c.Tipo = "N";
				c.Univoco = false;
				c.ValDefault = "0";
				c.Visibile = true;
				if (_corpoCategoria == null)
				{
					_corpoCategoria = new List<CorpoCategoria>();
				}

				_corpoCategoria.Add(c);
			}

			// CodiceDitta is a mandatory hidden text row of length 15. ValidaListaCorpoCategoria
			// forbids this name for user rows on Insert.
			if (!EsiteCampoSistema("CodiceDitta"))
			{
				c = new CorpoCategoria(senderPerGestore);
				c.CampoAggiuntivo = false;
				c.CampoDiSistema = true;
				c.NascondiAdUtente = false;
				c.ChiavePrimaria = false;
				c.CodCampo = null;
				c.CodCategoria = null;
				c.CodGruppo = null;
				c.CodTabella = null;
				c.Descrizione = "CodiceDitta";
				c.Lunghezza = 15;
                c.Metadato = null;
				c.Nome = "CodiceDitta";
				c.NumCampo = null;
                c.Obbligatorio = true;
                c.Posizione = GetPosizione();
				c.Tipo = "A";
				c.Univoco = false;
				c.ValDefault = "";
				c.Visibile = false;
                // Assigned a second time after the shared defaults; the later value, true, is the
                // one kept.
                c.NascondiAdUtente = true;

				if (_corpoCategoria == null)
				{
					_corpoCategoria = new List<CorpoCategoria>();
				}

				_corpoCategoria.Add(c);
			}
			//ulteriori campi di sistema
			if (!EsiteCampoSistema("Ultima Revisione"))
			{
				// The three revision rows use names containing spaces and are all mandatory and
				// visible: a one-character flag with default "S", and a numeric revision and a
				// numeric parent id, both with default "0".
				CorpoCategoria _c = new CorpoCategoria(senderPerGestore);
				_c.CampoAggiuntivo = false;
				_c.CampoDiSistema = true;
				_c.NascondiAdUtente = false;
				_c.ChiavePrimaria = false;
				_c.CodCampo = null;
				_c.CodCategoria = null;
				_c.CodGruppo = null;
				_c.CodTabella = null;
				_c.Descrizione = "Ultima Revisione";
				_c.Lunghezza = 1;
                _c.Metadato = null;
				_c.Nome = "Ultima Revisione";
				_c.NumCampo = null;
				_c.Obbligatorio = true;
				_c.Posizione = GetPosizione();
				_c.Tipo = "A";
				_c.Univoco = false;
				_c.ValDefault = "S";
				_c.Visibile = true;

				if (_corpoCategoria == null)
				{
					_corpoCategoria = new List<CorpoCategoria>();
				}

				_corpoCategoria.Add(_c);
			}
			if (!EsiteCampoSistema("Numero Revisione"))
			{
				CorpoCategoria _c = new CorpoCategoria(senderPerGestore);
				_c.CampoAggiuntivo = false;
				_c.CampoDiSistema = true;
				_c.NascondiAdUtente = false;
				_c.ChiavePrimaria = false;
				_c.CodCampo = null;
				_c.CodCategoria = null;
				_c.CodGruppo = null;
				_c.CodTabella = null;
				_c.Descrizione = "Revisione";
				_c.Lunghezza = 9;
                _c.Metadato = null;
				_c.Nome = "Numero Revisione";
				_c.NumCampo = null;
				_c.Obbligatorio = true;
				_c.Posizione = GetPosizione();
				_c.Tipo = "N";
				_c.Univoco = false;
				_c.ValDefault = "0";
				_c.Visibile = true;

				if (_corpoCategoria == null)
				{
					_corpoCategoria = new List<CorpoCategoria>();
				}

				_corpoCategoria.Add(_c);
			}
			if (!EsiteCampoSistema("Padre Revisione"))
			{
				CorpoCategoria _c = new CorpoCategoria(senderPerGestore);
				_c.CampoAggiuntivo = false;
				_c.CampoDiSistema = true;
				_c.NascondiAdUtente = false;
				_c.ChiavePrimaria = false;
				_c.CodCampo = null;
				_c.CodCategoria = null;
				_c.CodGruppo = null;
				_c.CodTabella = null;
				_c.Descrizione = "Id Doc Revisione 0";
				_c.Lunghezza = 9;
                _c.Metadato = null;
				_c.Nome = "Padre Revisione";
				_c.NumCampo = null;
				_c.Obbligatorio = true;
				_c.Posizione = GetPosizione();
				_c.Tipo = "N";
				_c.Univoco = false;
				_c.ValDefault = "0";
				_c.Visibile = true;

				if (_corpoCategoria == null)
				{
					_corpoCategoria = new List<CorpoCategoria>();
				}

				_corpoCategoria.Add(_c);
			}
            //Fe viewer id oggetto DocEasy
            if (!EsiteCampoSistema("ID oggetto doceasy"))
            {
                // This object-id row starts with NascondiAdUtente true and Visibile false; it is a
                // text row of length 500.
                CorpoCategoria _c = new CorpoCategoria(senderPerGestore);
                _c.CampoAggiuntivo = false;
                _c.CampoDiSistema = true;
                _c.NascondiAdUtente = true;
                _c.ChiavePrimaria = false;
                _c.CodCampo = null;
                _c.CodCategoria = null;
                _c.CodGruppo = null;
                _c.CodTabella = null;
                _c.Descrizione = "Id Oggetto DocEasy";
                _c.Lunghezza = 500;
                _c.Metadato = null;
                _c.Nome = "ID oggetto doceasy";
                _c.NumCampo = null;
                _c.Obbligatorio = false;
                _c.Posizione = GetPosizione();
                _c.Tipo = "A";
                _c.Univoco = false;
                _c.ValDefault = string.Empty;
                _c.Visibile = false;

                if (_corpoCategoria == null)
                {
                    _corpoCategoria = new List<CorpoCategoria>();
                }

                _corpoCategoria.Add(_c);
            }
            //Fe viewer stato oggetto DocEasy
            if (!EsiteCampoSistema("ID stato doceasy"))
            {
                // Unlike the object-id row above, NascondiAdUtente stays false here, while
                // Visibile is false as well; it is a text row of length 100.
                CorpoCategoria _c = new CorpoCategoria(senderPerGestore);
                _c.CampoAggiuntivo = false;
                _c.CampoDiSistema = true;
                _c.NascondiAdUtente = false;
                _c.ChiavePrimaria = false;
                _c.CodCampo = null;
                _c.CodCategoria = null;
                _c.CodGruppo = null;
                _c.CodTabella = null;
                _c.Descrizione = "Stato DocEasy";
                _c.Lunghezza = 100;
                _c.Metadato = null;
                _c.Nome = "ID stato doceasy";
                _c.NumCampo = null;
                _c.Obbligatorio = false;
                _c.Posizione = GetPosizione();
                _c.Tipo = "A";
                _c.Univoco = false;
                _c.ValDefault = string.Empty;
                _c.Visibile = false;

                if (_corpoCategoria == null)
                {
                    _corpoCategoria = new List<CorpoCategoria>();
                }

                _corpoCategoria.Add(_c);
            }
        }
        /// <summary>
        /// Ritona lo struttura prospettive a partire dall'oggetto corpo categoria.
        /// </summary>
        /// <param name="corpoBF"></param>
        /// <returns></returns>
        public static DB.StrutturaProspettive GetCorpoDB(CorpoCategoria corpoBF)
        {
            string NomeMetodo = "GetCorpoDB";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            // Null in, null out; callers get no message for it.
            if (corpoBF == null)
            {
                return null;
            }

            DB.StrutturaProspettive corpoDB = new DB.StrutturaProspettive();

                // Booleans are stored as "S" or "N". GetCorpoBF reverses this, reading anything
                // other than "S" as false.
                corpoDB.CampoAggiuntivo = corpoBF.CampoAggiuntivo ? "S" : "N";
                corpoDB.CampoDiSistema = corpoBF.CampoDiSistema ? "S" : "N";
                corpoDB.ChiavePrimaria = corpoBF.ChiavePrimaria ? "S" : "N";
                corpoDB.CodCampo = corpoBF.CodCampo;
                corpoDB.CodGruppo = corpoBF.CodGruppo;
                // The in-memory category code is stored in the CodScheda column.
                corpoDB.CodScheda = corpoBF.CodCategoria;
                corpoDB.CodTabella = corpoBF.CodTabella;
                // A default of "*" is replaced by the date 01/01/1800 in short form.
                // DateTime.Parse and ToShortDateString both use the current culture, so the stored
                // text follows that culture's date format.
                if (corpoBF.ValDefault == "*")
                {
                    corpoDB.ValDefault = DateTime.Parse("01/01/1800").ToShortDateString();
                }
                else
                {
                    corpoDB.ValDefault = corpoBF.ValDefault;
                }
                corpoDB.Lunghezza = corpoBF.Lunghezza;
                corpoDB.Metadato = corpoBF.Metadato;
                corpoDB.Descrizione = corpoBF.Descrizione;
                corpoDB.Nome = corpoBF.Nome;
                corpoDB.NumCampo = corpoBF.NumCampo;
                corpoDB.Posizione = corpoBF.Posizione;
                corpoDB.Obbligatorio = corpoBF.Obbligatorio ? "S" : "N";
                corpoDB.Visibile = corpoBF.Visibile ? "S" : "N";
                corpoDB.Univoco = corpoBF.Univoco ? "S" : "N";
                corpoDB.Tipo = corpoBF.Tipo;
                corpoDB.NascondiAdUtente = corpoBF.NascondiAdUtente ? "S" : "N";
                

                return corpoDB;
           
        }

       
        /// <summary>
        /// Lista di corpo categorie
        /// </summary>
        private List<DB.StrutturaProspettive> GetListaCorpoDB(ClsStrutture.enumOperazione operazione, int Codice)
        {
            string NomeMetodo = "GetListaCampiTabellaByTabellaBase";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                List<DB.StrutturaProspettive> lstCorpoCategoria = new List<DB.StrutturaProspettive>();
                int iMaxNumeroCampo;

                // Only on Insert: every row is stamped with the new category code, and rows
                // without a number are numbered from the highest number present. Example: numbers
                // 3, null, 5 and null become 3, 6, 5 and 7. The rows are changed in place, so
                // CorpoCAT keeps these values after the save.
                if (operazione == ClsStrutture.enumOperazione.Insert)
                {
                    iMaxNumeroCampo = GetMaxNumCampo(CorpoCAT);
                    foreach (CorpoCategoria c in CorpoCAT)
                    {
                        CorpoCategoria corpo = c;
                        corpo.CodCategoria = Codice;

                        if (corpo.NumCampo == null || corpo.NumCampo == 0)
                        {
                            corpo.NumCampo = iMaxNumeroCampo + 1;
                            iMaxNumeroCampo++;
                        }
                    }
                }

                // Every row is converted for every operation, including Delete, in list order.
                foreach (CorpoCategoria c in CorpoCAT)
                {
                    CorpoCategoria corpo = c;
                    DB.StrutturaProspettive corpoDB = GetCorpoDB(corpo);

                    lstCorpoCategoria.Add(corpoDB);
                }

                return lstCorpoCategoria;

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                // Exceptions are reported and give null, which ValorizzaDB_ByClsCategoria passes
                // on as its field list.
                return null;
            }
        }
        /// <summary>
        /// Highest NumCampo in the given list, or 0 if the list is empty or every value is null;
        /// unlike GetNumCampo it adds nothing.
        /// </summary>
        private int GetMaxNumCampo(List<CorpoCategoria> CorpoCAT)
        {
            int iMaxNumeroCampo = 0;
            foreach (CorpoCategoria c in CorpoCAT)
            {
                if (c.NumCampo > iMaxNumeroCampo)
                {
                    iMaxNumeroCampo = Convert.ToInt32(c.NumCampo);
                }
            }
            return iMaxNumeroCampo;
        }
        /// <summary>
        /// Restituisce Gli Oggetti In Struttura DataBase
        /// </summary>
        /// <param name="operazione"></param>
        /// <returns></returns>
        private bool ValorizzaDB_ByClsCategoria(ClsStrutture.enumOperazione operazione, out DB.TestataProspettiva testata, out List<DB.StrutturaProspettive> lstCorpoCategoria, out List<DB.DirittiGruppi> lstDirittiGruppi, out List<DB.DirittiDitta> lstDirittiDitta, out List<DB.RegolaNomeFile> lstRegolaNomeFile, out List<DB.UtenteVisibilita> lstUtenteVisibilita, out DB.AS_Categorie associazioneCategoria, out List<DB.AS_CampiCategorie> lstAssociazioneCampiCategoria, out List<DB.ClsBarcodeMappatura> lstBarcodeMappatura)
        {
			string NomeMetodo = "ValorizzaDB_ByClsCategoria";

			string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

			try
			{
                // The header comes first because its code is needed by the row and barcode
                // conversions. On Insert a duplicate description makes GetTestataDB return null,
                // so reading testata.Codice throws and the catch clears every output and returns
                // false.
                testata = GetTestataDB(operazione);
                lstCorpoCategoria = GetListaCorpoDB(operazione, Convert.ToInt32(testata.Codice));
                lstDirittiGruppi = ClsDirittiGruppi.GetListaDirittiGruppiByBF(_lstDirittiGruppi);
                lstDirittiDitta = ClsDirittiDitta.GetListaDirittiDittaByBF(_lstDirittiDitta);

                String descriptErr = string.Empty;
                // Rejected file-name rules are dropped from the object itself, and their error
                // text is not reported from here.
                _regolaNomeFile = Valida(_regolaNomeFile ?? new List<ClsRegolaNomeFile>(), CorpoCAT, out descriptErr);
                lstRegolaNomeFile = ClsRegolaNomeFile.GetListaRegoleNomeFile(_regolaNomeFile);
                lstUtenteVisibilita = ClsUtenteVisibilita.GetListaUtenteVisibilita(_utenteVisibilita ?? new List<ClsUtenteVisibilita>());
                // Sets the shared static sender of ClsBarcodeMappatura before the call. Being
                // static, it stays set for every later user of that class.
                ClsBarcodeMappatura.senderStatico = senderPerGestore;
                lstBarcodeMappatura = ClsBarcodeMappatura.GetBarcodeMappaturaDB(Convert.ToInt32(testata.Codice), _barcodeMappatura);

                // The association is converted only on Update. Insert and Delete pass null for
                // both association outputs.
                if (operazione == ClsStrutture.enumOperazione.Update)
					ClsAssCategoriaTipoDocumento.GetOggettiDB(Convert.ToInt32(testata.Codice), 
                                                                _associazioneTipoDocumento, 
                                                                out associazioneCategoria, 
                                                                out lstAssociazioneCampiCategoria);
				else
				{
					associazioneCategoria 				= null;
					lstAssociazioneCampiCategoria 		= null;
				}

				return true;
			}
			catch (Exception ex)
			{
				// Out parameters must be assigned on every path, so the catch clears them all
				// before reporting.
				testata = null;
                lstCorpoCategoria = null;
                lstDirittiDitta = null;
                lstDirittiGruppi = null;
                lstRegolaNomeFile = null;
				lstUtenteVisibilita = null;
				associazioneCategoria = null;
				lstAssociazioneCampiCategoria = null;
                lstBarcodeMappatura = null;

                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
			}
		}
        /// <summary>
        /// Prende i campi dalla categoria per aggiornare la corrispondente associazione
        /// </summary>
        /// <returns></returns>
        public bool AggiornaCorpoAssociazioneDaCorpoCategoria()
        { 
            string NomeMetodo = "AggiornaCorpoAssociazioneDaCorpoCategoria";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // With no association body there is nothing to synchronise, and the result is
                // true.
                if (_associazioneTipoDocumento.CorpoAssociazione != null)
                {  
                    // Only visible, non-system rows take part in adding entries.
                    List<CorpoCategoria> listaCategoria = _corpoCategoria.FindAll(c => c.Visibile == true && c.CampoDiSistema == false);

                    foreach (CorpoCategoria cat in listaCategoria)
                    {
                        // A row already in the association, matched by category code and field
                        // number, is left unchanged.
                        CorpoAssCategoriaTipoDocumento assCorpo = _associazioneTipoDocumento.CorpoAssociazione.Find(c => c.CatCodCategoria == cat.CodCategoria && c.CatNumCampo == cat.NumCampo);
                        
                        if(assCorpo == null)
                        {
                            assCorpo = new CorpoAssCategoriaTipoDocumento(senderPerGestore);

                            assCorpo.CatCampoAggiuntivo = cat.CampoAggiuntivo;
                            assCorpo.CatCampoDiSistema = cat.CampoDiSistema;
                            assCorpo.CatChiavePrimaria = cat.ChiavePrimaria;
                            assCorpo.CatCodCampo = cat.CodCampo;
                            assCorpo.CatCodCategoria = cat.CodCategoria;
                            assCorpo.CatCodGruppo = cat.CodGruppo;
                            assCorpo.CatCodTabella = cat.CodTabella;
                            assCorpo.CatDescrizione = cat.Descrizione;
                            assCorpo.CatLunghezza = cat.Lunghezza;
                            assCorpo.CatMetadato = cat.Metadato;
                            assCorpo.CatNascondiAdUtente = cat.NascondiAdUtente;
                            assCorpo.CatNome = cat.Nome;
                            assCorpo.CatNumCampo = cat.NumCampo;
                            assCorpo.CatObbligatorio = cat.Obbligatorio;
                            assCorpo.CatPosizione = cat.Posizione;
                            assCorpo.CatTipo = cat.Tipo;
                            assCorpo.CatUnivoco = cat.Univoco;
                            assCorpo.CatValDefault = cat.ValDefault;
                            assCorpo.CatVisibile = cat.Visibile;

                            // A new entry is added only when a stored category-field link exists
                            // and the linked document-type field is found. Otherwise the row stays
                            // out of the association, and the entry built above is discarded.
                            DB.AS_CampiCategorie campiCategorie = DB.AS_CampiCategorie.GetByCategoriaNumCampo(cat.CodCategoria, cat.NumCampo);

                            if(campiCategorie != null)
                            {
                                // The document-type field is looked up with the association header
                                // code and the field code from the stored link.
                                CorpoTipoDocumento corpoTipo = CorpoTipoDocumento.GetByPk(Convert.ToInt32(_associazioneTipoDocumento.TestaAssociazione.Codice), Convert.ToInt32(campiCategorie.CodCampoTipoDocumento));

                                if(corpoTipo != null)
                                {
                                    assCorpo.TPCampoControlloProgrLottoPrecedenti = corpoTipo.CampoControlloProgrLottoPrecedenti;
                                    assCorpo.TPCampoRottura = corpoTipo.CampoRottura;
                                    assCorpo.TPCodCampoTipoDocumento = campiCategorie.CodCampoTipoDocumento;
                                    assCorpo.TPCodiceMetadatoPostel = corpoTipo.CodiceMetadatoPostel;
                                    assCorpo.TPCodTipoDocumento = corpoTipo.CodTipoDocumento;
                                    assCorpo.TPDataFineValiditaDocumenti = corpoTipo.DataFineValiditaDocumenti;
                                    assCorpo.TPDataInizioValiditaDocumenti = corpoTipo.DataInizioValiditaDocumenti;
                                    assCorpo.TPDescrizione = corpoTipo.Descrizione;
                                    assCorpo.TPLunghezza = corpoTipo.Lunghezza;
                                    assCorpo.TPObbligatorio = corpoTipo.Obbligatorio;
                                    assCorpo.TPProgressivoDataA = corpoTipo.ProgressivoDataA;
                                    assCorpo.TPProgressivoDataDa = corpoTipo.ProgressivoDataDa;
                                    assCorpo.TPProgressivoNumerico = corpoTipo.ProgressivoNumerico;
                                    assCorpo.TPTipo = corpoTipo.Tipo;

                                    _associazioneTipoDocumento.CorpoAssociazione.Add(assCorpo);
                                }
                            }
                        }
                    }

                    // Second pass: entries whose field number no longer appears in the body are
                    // collected and then removed, because a List cannot be changed while it is
                    // being enumerated.
                    if (_associazioneTipoDocumento.CorpoAssociazione != null)
                    {
                        List<CorpoAssCategoriaTipoDocumento> lstCorpoAssociazioneDaRimuovere = new List<CorpoAssCategoriaTipoDocumento>();
                        foreach (CorpoAssCategoriaTipoDocumento assCorpo in _associazioneTipoDocumento.CorpoAssociazione)
                        {
                            // Matched on field number only, across all rows, hidden and system
                            // rows included.
                            CorpoCategoria cat = _corpoCategoria.Find(c => c.NumCampo == assCorpo.CatNumCampo);

                            if(cat == null)
                                lstCorpoAssociazioneDaRimuovere.Add(assCorpo);
                        }

                        foreach (CorpoAssCategoriaTipoDocumento assCorpo in lstCorpoAssociazioneDaRimuovere)
                        {
                            _associazioneTipoDocumento.CorpoAssociazione.Remove(assCorpo);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneConErrore, ex.ToString(), ClsStrutture.enumTipoErrore.NessunErrore);

                return false;
            }
        }
        /// <summary>
        /// Prende i campi dall'associazione per aggiornare la corrispondente categoria
        /// </summary>
        /// <returns></returns>
        public bool AggiornaCorpoCategoriaDaCorpoAssociazione()
        {
            string NomeMetodo = "AggiornaCorpoCategoriaDaCorpoAssociazione";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            { 
                // Marks as mandatory each row that has an association entry with the same category
                // code and field number. Rows without one keep their current flag, so nothing is
                // made optional here. A null CorpoCAT is reported and gives false.
                foreach (CorpoCategoria corpoCat in CorpoCAT)
                {
                    if (AssociazioneTipoDocumento.CorpoAssociazione != null)
                    {
                        CorpoAssCategoriaTipoDocumento assCorpo = AssociazioneTipoDocumento.CorpoAssociazione.Find(c => c.CatCodCategoria == corpoCat.CodCategoria && c.CatNumCampo == corpoCat.NumCampo);
                        
                        if (assCorpo != null)
                        {
                            corpoCat.Obbligatorio = true;
                        }
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);

                return false;
            }
        }

        /// <summary>
        /// The header check runs first, even when the other checks are bypassed. The remaining
        /// checks stop at the first failure: rows, then association, then barcodes. Each check
        /// reports its own messages, so this method raises one only for an exception.
        /// </summary>
        public bool ValidaDati(ClsStrutture.enumOperazione operazione, Boolean bypassControlli)
        {
			string NomeMetodo = "ValidaDati";

			string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

			try
			{
                if (!ValidaTestaCategoria(operazione))
                {
                    return false;
                }
               
                //I controlli aggiuntivi devono essere bypassati solo dalla classe relativa alla struttura 
                //delle categorie utilizzata per l'archiviazione sostitutiva automatica per eliminare
                //se necessario campi dal corpo delle categorie dei tipi documenti collegati alla categora stessa
                if(!bypassControlli)
                {
                    if (!ValidaListaCorpoCategoria(operazione))
                    {
                        return false;
                    }

                    if (!ValidaPerArchiviazioneSostitutiva(operazione))
                    {
                        return false;
                    }

                    if (!ValidaMappatureBarcode())
                    {
                        return false;
                    }
                }
                
				return true;
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
														NomeFunzioneConErrore,
														ex.ToString(),
														ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
			}
		}

        /// <summary>
        /// Runs ValidaMappatura on every mapping without stopping, so all faulty mappings are
        /// reported. The result is true when there are no mappings or all of them pass.
        /// </summary>
        public bool ValidaMappatureBarcode()
        {
            string NomeMetodo = "ValidaMappatureBarcode";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                if (_barcodeMappatura != null )
                {
                    if (BarcodeMappatura.Count() > 0)
                    {
                        Boolean bRepylay = true;

                        foreach (ClsBarcodeMappatura m in _barcodeMappatura)
                        {
                            if (!ValidaMappatura(m))
                            {
                                bRepylay = false;
                            }
                        }

                        if (!bRepylay)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                       NomeFunzioneConErrore,
                                                       ex.ToString(),
                                                       ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }
        /// <summary>
        /// Checks one barcode mapping in order: header present, description present, category code
        /// present, body rows on the header's category, each body row valid, and no repeated field
        /// code. The first refusal reports and returns false.
        /// </summary>
        private bool ValidaMappatura(ClsBarcodeMappatura mappatura)
        {
            string NomeMetodo = "ValidaMappatura";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                if (mappatura.TestaMappaBarcode == null)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                         NomeFunzioneConErrore,
                                         "La testata della mappatura non può essere nulla.",
                                         ClsStrutture.enumTipoErrore.NessunErrore);

                    return false;
                }

                if (mappatura.TestaMappaBarcode.Descrizione == null || mappatura.TestaMappaBarcode.Descrizione.Equals(string.Empty))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                            NomeFunzioneConErrore,
                                                            "La testata della mappatura barcode è obbligatoria.",
                                                            ClsStrutture.enumTipoErrore.NessunErrore);

                    return false;
                }

                if (mappatura.TestaMappaBarcode.CodCategoria == null)
                { 
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                        NomeFunzioneConErrore,
                                                         "Il codice categoria per la mappatura deve essere valorizzato quando l'operazione è di modifica.",
                                                         ClsStrutture.enumTipoErrore.NessunErrore);
                    return false;
                }

                // The null check above guarantees a code to convert.
                TestaCategoria categoria = TestaCategoria.GetByPk(Convert.ToInt32(mappatura.TestaMappaBarcode.CodCategoria));

                if (categoria == null && mappatura.TestaMappaBarcode.CodCategoria != 0 && mappatura.TestaMappaBarcode.CodCategoria != null)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                            NomeFunzioneConErrore,
                                                            "Non è stato trovato il codice categoria per la mappatura corrente.",
                                                            ClsStrutture.enumTipoErrore.NessunErrore);
                }
                else
                { 
                    if (mappatura.CorpoMappaBarcode != null)
                    { 
                        foreach (CorpoMappaturaBarcode corpoBarcode in mappatura.CorpoMappaBarcode)
                        { 
                            // Every body row must carry the header's category code; the first
                            // mismatch stops the validation.
                            if (corpoBarcode.CodCategoria != mappatura.TestaMappaBarcode.CodCategoria)
                            {
                                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                        NomeFunzioneConErrore,
                                                                        "La categoria all'interno del corpo mappatura barcode deve essere la stessa della testata per tutte le righe del corpo.",
                                                                        ClsStrutture.enumTipoErrore.NessunErrore);
                                return false;
                            }
                        }
                    }
                }

                if (mappatura.CorpoMappaBarcode != null)
                { 
                    foreach (CorpoMappaturaBarcode corpoBarcode in mappatura.CorpoMappaBarcode)
                    {
                        // Each row validates itself against the whole body list, and the first
                        // failure stops the method without a message from here.
                        if (!corpoBarcode.Valida(mappatura.CorpoMappaBarcode))
                            return false;
                    }
                }
                
                if (mappatura.CorpoMappaBarcode != null)
                { 
                    if (mappatura.CorpoMappaBarcode != null && mappatura.CorpoMappaBarcode.Count != 0)
                    { 
                         // Compares every pair of rows: a non-zero field code used by two rows is
                         // a duplicate, while 0 may repeat. Example: codes 3, 0 and 3 fail at the
                         // first and third rows; codes 0, 0 and 4 pass.
                         for (int i = 0; i < mappatura.CorpoMappaBarcode.Count; i++)
                        {
                            for (int u = 0; u < mappatura.CorpoMappaBarcode.Count; u++)
                            {
                                if (i != u)
                                {
                                    if (mappatura.CorpoMappaBarcode[i].CodCampo != 0)
                                    {
                                        if (mappatura.CorpoMappaBarcode[i].CodCampo == mappatura.CorpoMappaBarcode[u].CodCampo)
                                        {
                                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                    NomeFunzioneConErrore,
                                                                    "Risulta un campo duplicato nella mappatura barcode",
                                                                    ClsStrutture.enumTipoErrore.NessunErrore);
                                            return false;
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
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }

        /// <summary>
        /// Checks the document-type association before a save. On Update it first synchronises
        /// association and body, then checks the linked document type, the grouping class and
        /// missing or mismatched fields. On Insert it passes without checks, and any other
        /// operation, such as Delete, fails here.
        /// </summary>
        private bool ValidaPerArchiviazioneSostitutiva(ClsStrutture.enumOperazione operazione)
        {
            string NomeMetodo = "ValidaPerArchiviazioneSostitutiva";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // A header code of 0 with no body means no association, so there is nothing to
                // check.
                if(_associazioneTipoDocumento.TestaAssociazione.Codice==0 && _associazioneTipoDocumento.CorpoAssociazione==null)
                    return true;
                
                if (operazione == ClsStrutture.enumOperazione.Update)
                {
                    // Adds entries for newly linked rows and drops entries of rows no longer
                    // present, so the checks below see the current body.
                    if (!this.AggiornaCorpoAssociazioneDaCorpoCategoria())
                        return false;

                    //Aggiorno i campi nell'associazione
                    foreach (CorpoAssCategoriaTipoDocumento a in _associazioneTipoDocumento.CorpoAssociazione)
                    {
                        // Only rows of the current category code that are visible and not system
                        // rows refresh the entry's category-side copy.
                        CorpoCategoria corpoCat = _corpoCategoria.Find(c => c.CodCategoria == _testaCategoria.Codice && c.NumCampo == a.CatNumCampo && c.Visibile && !c.CampoDiSistema);

                        if (corpoCat != null)
                        {
                            a.CatPosizione = corpoCat.Posizione;
                            a.CatCodTabella = corpoCat.CodTabella;
                            a.CatCodCampo = corpoCat.CodCampo;
                            a.CatCodGruppo = corpoCat.CodGruppo;
                            a.CatTipo = corpoCat.Tipo;
                            a.CatLunghezza = corpoCat.Lunghezza;
                            a.CatTabellaBaseProvenienza = corpoCat.TabellaBaseProvenienza;
                            a.CatChiavePrimaria = corpoCat.ChiavePrimaria;
                            a.CatDescrizione = corpoCat.Descrizione;
                        }

                        // The document-type side is refreshed from the stored field, looked up
                        // with the association header code and the entry's field code.
                        CorpoTipoDocumento corpoTipo = CorpoTipoDocumento.GetByPk(Convert.ToInt32(_associazioneTipoDocumento.TestaAssociazione.Codice), Convert.ToInt32(a.TPCodCampoTipoDocumento));

                        if (corpoTipo != null)
                        {
                            a.TPTipo = corpoTipo.Tipo;
                            a.TPLunghezza = corpoTipo.Lunghezza;
                            a.TPProgressivoNumerico = corpoTipo.ProgressivoNumerico;
                            a.TPProgressivoDataDa = corpoTipo.ProgressivoDataDa;
                            a.TPProgressivoDataA = corpoTipo.ProgressivoDataA;
                        }

                    }

                    List<CorpoCategoria> corpiCategoria = _corpoCategoria.FindAll(c => c.Visibile == true && c.CampoDiSistema == false);

                    if (corpiCategoria != null)
                    {
                        foreach (CorpoCategoria corpoCat in corpiCategoria)
                        {
                            CorpoAssCategoriaTipoDocumento corpoAssociazioneCorr = _associazioneTipoDocumento.CorpoAssociazione.Find(c => c.CatCodCategoria == corpoCat.CodCategoria && c.CatNumCampo == corpoCat.NumCampo);

                            if (corpoAssociazioneCorr == null)
                            {
                                corpoAssociazioneCorr = new CorpoAssCategoriaTipoDocumento(senderPerGestore);

                                corpoAssociazioneCorr.CatNumCampo = corpoCat.NumCampo;
                                corpoAssociazioneCorr.CatPosizione = corpoCat.Posizione;
                                corpoAssociazioneCorr.CatCodTabella = corpoCat.CodTabella;
                                corpoAssociazioneCorr.CatCodCampo = corpoCat.CodCampo;
                                corpoAssociazioneCorr.CatCodGruppo = corpoCat.CodGruppo;
                                corpoAssociazioneCorr.CatTipo = corpoCat.Tipo;
                                corpoAssociazioneCorr.CatLunghezza = corpoCat.Lunghezza;
                                corpoAssociazioneCorr.CatTabellaBaseProvenienza = corpoCat.TabellaBaseProvenienza;
                                corpoAssociazioneCorr.CatChiavePrimaria = corpoCat.ChiavePrimaria;
                                corpoAssociazioneCorr.CatDescrizione = corpoCat.Descrizione;

                        
                            }
                        }
                    }


                    //Devo controllare che il tipo documento collegato sia ancora valido
                    if (_associazioneTipoDocumento.TestaAssociazione.Codice == 0)
                    {
                        return true;
                    }

                    // With a document type that supports progressive checks, a chosen grouping
                    // class must still exist. With one that does not, a chosen class only produces
                    // a message and the save goes on.
                    TestaTipoDocumento testaTipoDoc = TestaTipoDocumento.GetByPk(_associazioneTipoDocumento.TestaAssociazione.Codice);

                    if (testaTipoDoc != null)
                    {
                        if (testaTipoDoc.AmmetteControlloProgressivi)
                        {
                            if (_associazioneTipoDocumento.ClasseRaggruppamento != null)
                            {
                                ClsClassiRaggruppamento c = ClsClassiRaggruppamento.GetByPk(_associazioneTipoDocumento.ClasseRaggruppamento.Codice);

                                if (c == null)
                                {
                                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                                    NomeFunzioneConErrore,
                                                                                    "- E' obbligatorio scegliere una classe di raggruppamento per la categoria attuale; se la si è già scelta è probabile che non sia più esistente",
                                                                                    ClsStrutture.enumTipoErrore.NessunErrore);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            if (_associazioneTipoDocumento.ClasseRaggruppamento != null)
                            {
                                if (!_associazioneTipoDocumento.ClasseRaggruppamento.Codice.Equals(string.Empty))
                                {
                                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                                    NomeFunzioneConErrore,
                                                                                    "E' stata scelta una classe di raggruppamento ma la tipologia scelta non supporta controllo progressivi; l'associazione non è obbligatoria e può essere eliminata.",
                                                                                    ClsStrutture.enumTipoErrore.NessunErrore);
                                }
                            }
                        }
                    }

                    //Controllo se i tipi tabella della categori ci sono ancora nel tipo documento
                    string lstTipiTabellaDaRimuovere = string.Empty;
                    foreach (CorpoAssCategoriaTipoDocumento a in _associazioneTipoDocumento.CorpoAssociazione)
                    {
                        //Controllo che i tipi tabella di questa categoria non non siano stati cancellati dal tipo documento
                        CorpoTipoDocumento corpoTipo = CorpoTipoDocumento.GetByPk(Convert.ToInt32(a.TPCodTipoDocumento), Convert.ToInt32(a.TPCodCampoTipoDocumento));
                        
                        if (corpoTipo == null)
                        {
                            lstTipiTabellaDaRimuovere += a.TPDescrizione;
                        }
                    }

                    if (!lstTipiTabellaDaRimuovere.Equals(string.Empty))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                "- I seguenti campi della categoria sono associati a campi della tipologia documento che non sono più esistenti: " + lstTipiTabellaDaRimuovere,
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                        return false;
                    }

                    //Controllo la coerenza dei campi dal punto di vista del tipo di dati e della lunghezza tra campi categoria e campi tipologia documento
                    string campiDifformi = string.Empty;
                    string tipoDiConflitto = string.Empty;
                    foreach (CorpoAssCategoriaTipoDocumento a in _associazioneTipoDocumento.CorpoAssociazione)
                    {
                        // Utility.ClsUtilityCompareCampi.ConfrontaCampiTipo compares the category
                        // and document-type type and length of each entry. The conflict kind it
                        // returns is not used; only the descriptions of failing entries are
                        // listed.
                        if (!Utility.ClsUtilityCompareCampi.ConfrontaCampiTipo(a.CatDescrizione, a.CatTipo, a.CatLunghezza, a.TPTipo, a.TPLunghezza, out tipoDiConflitto))
                        {
                            campiDifformi += a.CatDescrizione;
                        }
                    }

                    if (!campiDifformi.Equals(string.Empty))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                "- I seguenti campi della categoria sono associati a campi della tipologia documento ma non hanno coerenza nel tipo di dati oppure hanno tipo di dati con lunghezza maggiore di quella del campo associato:" + campiDifformi,
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                        return false;
                    }

                    //Se un campo della tipologia documento non è stato associato lo segnalo come informativa
                    string campiTipoDocNonAssociati = string.Empty;

                    // Document-type fields with no matching entry are listed for information only;
                    // the method still returns true afterwards.
                    CorpoTipoDocumento_Collection corpiTipoDocumento = CorpoTipoDocumento.GetByCodTipoDocumento(_associazioneTipoDocumento.TestaAssociazione.Codice);

                    foreach (CorpoTipoDocumento tipodoc in corpiTipoDocumento)
                    {
                        CorpoAssCategoriaTipoDocumento cor = _associazioneTipoDocumento.CorpoAssociazione.Find(c => c.TPCodTipoDocumento == tipodoc.CodTipoDocumento && c.TPCodCampoTipoDocumento == tipodoc.CodCampo);

                        if (cor == null)
                        {
                            campiTipoDocNonAssociati += " Campo: " + tipodoc.Descrizione + " Tipo: " + tipodoc.Tipo;
                            // Text fields also show their length in the informational list.
                            if (tipodoc.Tipo == "A") campiTipoDocNonAssociati += ", Lunghezza: " + tipodoc.Lunghezza;
                        }
                    }

                    if (!campiTipoDocNonAssociati.Equals(string.Empty))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                    NomeFunzioneConErrore,
                                                                    "- I seguenti campi della tipologia documento non sono stati associati: " + campiTipoDocNonAssociati,
                                                                    ClsStrutture.enumTipoErrore.NessunErrore);
                    }
                    return true;
                }
                else if (operazione == ClsStrutture.enumOperazione.Insert)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               ex.ToString(),
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }

        /// <summary>
        /// True when a stored header already has this description. An exception is reported and
        /// answers false, which lets the name pass.
        /// </summary>
        private bool IsNomeCategoriaDuplicato(string descrizioneTabella)
		{
			string NomeMetodo = "IsNomeCategoriaDuplicato";

			string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

			try
			{
                DB.TestataProspettiva testata = DB.TestataProspettiva.GetByDescrizione(descrizioneTabella);
                if (testata != null)
				{
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
														NomeFunzioneConErrore,
														ex.ToString(),
														ClsStrutture.enumTipoErrore.NessunErrore);
				return false;
			}
		}
		
        /// <summary>
        /// Header checks in order: header present, non-empty name, refused substrings and
        /// characters, the shared file-name character rule, a unique name on Insert, and no
        /// versioning while a document type points at this category. The first failure reports and
        /// returns false.
        /// </summary>
        private Boolean ValidaTestaCategoria(ClsStrutture.enumOperazione operazione)
		{
			string NomeMetodo = "ValidaTestaCategoria";

			string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

			try
			{
				if (_testaCategoria == null)
				{
					ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
										NomeFunzioneConErrore,
										"La testata non può essere nulla.",
										ClsStrutture.enumTipoErrore.NessunErrore);
					return false;
				}

				if (_testaCategoria.Descrizione == null || _testaCategoria.Descrizione.Equals(string.Empty))
				{
					ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
												NomeFunzioneConErrore,
												"Il nome della categoria è un dato obbligatorio.",
												ClsStrutture.enumTipoErrore.NessunErrore);
					return false;
				}

                if (_testaCategoria.Descrizione.Contains("_tempkkk"))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                    NomeFunzioneConErrore,
                                                    "Il nome Categoria non può contenere la stringa _Temp",
                                                    ClsStrutture.enumTipoErrore.NessunErrore);
                    return false;
                } 
				
                if (_testaCategoria.Descrizione.Contains("."))
				{
					ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
													NomeFunzioneConErrore,
													"Il nome Categoria non può contenere il carattere . (punto)",
													ClsStrutture.enumTipoErrore.NessunErrore);
					return false;
				}

                // Any rejection this call makes is raised by the call itself; a rejection stops
                // the validation.
                if (!ClsFramework.ValiditaCaratteriCampoAmmessiPerNomeFile(_testaCategoria.Descrizione, "Nome Categoria"))
                {
                    return false;
                }

                // Only Insert checks for a duplicate name, since on Update the stored header
                // already carries this description.
                if (operazione == ClsStrutture.enumOperazione.Insert)
				{
					if (IsNomeCategoriaDuplicato(_testaCategoria.Descrizione))
					{
						ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
															NomeFunzioneConErrore,
															"Nome categoria duplicato.",
															ClsStrutture.enumTipoErrore.NessunErrore);
						return false;
					}
				}
                // With versioning on, any document type whose CodiceCategoria equals this header's
                // code blocks the save.
                if (_testaCategoria.Versioning)
                {
                    DB.FE_TipoDocumento_Collection tipoDocs = DB.FE_TipoDocumento.GetAllCollection();
                    foreach (DB.FE_TipoDocumento tipoDoc in tipoDocs)
                    {
                        if (tipoDoc.CodiceCategoria == _testaCategoria.Codice)
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                               NomeFunzioneConErrore,
                                                               "Impossibile settare revisioni automatiche in tipi documenti fatturazione elettonica",
                                                               ClsStrutture.enumTipoErrore.NessunErrore);
                            return false;
                        }
                    }
                }
				return true;
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
						NomeFunzioneConErrore,
						ex.ToString(),
						ClsStrutture.enumTipoErrore.NessunErrore);
				return false;
			}
		}

		/// <summary>
		/// Validates the row list. Unlike the other validators it has no try/catch, so an exception
		/// reaches the handler in ValidaDati. The list must exist and hold at least one row.
		/// </summary>
		private Boolean ValidaListaCorpoCategoria(ClsStrutture.enumOperazione operazione)
		{
			string NomeMetodo = "ValidaListaCorpoTabellaBase";

			string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

			string errore = string.Empty;

			if (_corpoCategoria == null)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
													NomeFunzioneConErrore,
													"Il corpo categoria non può essere nullo.",
													ClsStrutture.enumTipoErrore.NessunErrore);
				return false;
			}
			if (_corpoCategoria.Count() < 1)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
													NomeFunzioneConErrore,
													"Nel corpo categoria deve esistere almeno un record.",
													ClsStrutture.enumTipoErrore.NessunErrore);
				return false;
			}

			//Controllo che nel corpo ci siano tutte le chiavi primarie delle tabbelle di base scelte nel corpo
			List<Utility.ClsStrutture.clsGruppoTabella> lstGruppiTabella = new List<Utility.ClsStrutture.clsGruppoTabella>();

			// Collects each table-and-group pair used by rows linked to an existing base table;
			// these pairs drive the primary-key check below.
			foreach (CorpoCategoria corpoCategoria in _corpoCategoria)
			{
                CorpoCategoria c = corpoCategoria;

                if (c.CodTabella != 0 && c.CodTabella != null)
				{
					TestaTabellaBase testaTab = TestaTabellaBase.GetByPk(c.CodTabella);
					if (testaTab != null)
					{
						if (c.CodGruppo != null)
						{
							Utility.ClsStrutture.clsGruppoTabella gruppoTabella = new Utility.ClsStrutture.clsGruppoTabella();
							gruppoTabella.CodGruppo = Convert.ToInt32(c.CodGruppo);
							gruppoTabella.CodTabella = Convert.ToInt32(c.CodTabella);

							// A repeated pair would only repeat the key check below for the same
							// table.
							if (!lstGruppiTabella.Contains(gruppoTabella))
							{
								lstGruppiTabella.Add(gruppoTabella);
							}
						}
						else
						{
							ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
																NomeFunzioneConErrore,
																"Il codice gruppo deve essere valorizzato quando il campo categorie è associato ad una tabella di base.",
																ClsStrutture.enumTipoErrore.NessunErrore);
						}
					}
					else
					{
						ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
															NomeFunzioneConErrore,
															"La tabella di base con il codice :" + c.CodTabella + " non esiste nel database.",
															ClsStrutture.enumTipoErrore.NessunErrore);
					}
				}
			}

			foreach (Utility.ClsStrutture.clsGruppoTabella gr in lstGruppiTabella)
			{
				Boolean chiaveDellaTabellaTrovata = false;

				// For each pair, the rows of that table are examined: a row's field code must
				// exist in the base table definition, and one of them must be the table's primary
				// key.
				foreach (CorpoCategoria c in _corpoCategoria)
				{
					if (c.CodTabella == gr.CodTabella)
					{
						if (c.CodCampo == null || c.CodCampo == 0)
						{
							ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
																NomeFunzioneConErrore,
																"Il codice campo per la tabella con codice:" + c.CodTabella + "è nullo o 0.",
																ClsStrutture.enumTipoErrore.NessunErrore);

						}
						else
						{
							CorpoTabellaBase corpoTabellaBase = CorpoTabellaBase.GetByPK(Convert.ToInt32(c.CodTabella), Convert.ToInt32(c.CodCampo));

							if (corpoTabellaBase != null)
							{
								if (c.ChiavePrimaria == true)
								{
									chiaveDellaTabellaTrovata = true;
								}
							}
							else
							{
								ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
																NomeFunzioneConErrore,
																"Il codice campo: " + c.CodCampo + "per la tabella base Codice:" + c.CodTabella + " non esiste.",
																ClsStrutture.enumTipoErrore.NessunErrore);
							}
						}
					}
				}

				if (!chiaveDellaTabellaTrovata)
				{
					ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
														NomeFunzioneConErrore,
														"Nella categoria " + _testaCategoria.Descrizione + " per il gruppo " + gr.CodGruppo + " non è stato inserito il campo chiave primaria della tabella di base con codice " + gr.CodTabella + ".",
														ClsStrutture.enumTipoErrore.NessunErrore);
				}
			}

			string campiDuplicati = string.Empty;

			foreach (CorpoCategoria c in _corpoCategoria)
			{
				// Counts rows with the same Descrizione, so a duplicated label is listed once per
				// occurrence: two rows labelled Data give " Data  Data ". Any duplicate fails the
				// validation.
				int numeroBaseConStessoNome = _corpoCategoria.FindAll(cat => cat.Descrizione == c.Descrizione).Count;

				if (numeroBaseConStessoNome > 1)
				{
					campiDuplicati = campiDuplicati + " " + c.Descrizione + " ";
				}
			}

			if (!campiDuplicati.Equals(string.Empty))
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
														NomeFunzioneConErrore,
														"Nella Categoria " + _testaCategoria.Descrizione + " ci sono alcuni campi con lo stesso nome:" + campiDuplicati,
														ClsStrutture.enumTipoErrore.NessunErrore);
				return false;
			}

			foreach (CorpoCategoria corpoCategoria in _corpoCategoria)
			{
                CorpoCategoria corpo = corpoCategoria;
                // Gives the row this category's sender before it validates itself, so its messages
                // reach the same sender.
                corpo.senderPerGestore = senderPerGestore;
                // Per row: its own checks, a unique Nome, allowed characters and, on Insert, names
                // reserved for system rows. The first failing row stops the validation.
                if (!corpo.ValidaRigaCorpoCategoria(out errore))
				{
                    return false;
				}

                // Nome is compared exactly here, after Descrizione was compared above, so both the
                // label and the technical name must be unique.
                if (!IsNomeCampoCategoriaUnivoco(corpo.Nome))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                "Il nome campo :" + corpo.Nome + ", non è univoco all'interno della lista dei campi.",
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
					return false;
				}
				if (!corpo.ValidaNomeCampo())
				{
					ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
															 NomeFunzioneConErrore,
															 "Il nome campo :" + corpo.Nome + ", contiene caratteri non ammessi.",
															 ClsStrutture.enumTipoErrore.NessunErrore);
					return false;
				}

                // Reserved names are refused only on Insert. A category loaded for Update already
                // holds the PathFile and CodiceDitta system rows from its first save, and on
                // Insert this check runs before AggiungiCampiDiSistema adds them.
                if (operazione == ClsStrutture.enumOperazione.Insert)
				{
                    if (corpo.Nome.Equals("PathFile"))
					{
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
																 NomeFunzioneConErrore,
																 "Nessun Campo può avere come nome PathFile",
																 ClsStrutture.enumTipoErrore.NessunErrore);
						return false;
                    }
                    if (corpo.Nome.Equals("CodiceDitta"))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                 NomeFunzioneConErrore,
                                                                 "Nessun Campo può avere come nome CodiceDitta",
                                                                 ClsStrutture.enumTipoErrore.NessunErrore);
                        return false;
                    }
                    if (corpo.Nome.Equals("Importato"))
					{
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
																 NomeFunzioneConErrore,
																 "Nessun Campo può avere come nome Importato",
																 ClsStrutture.enumTipoErrore.NessunErrore);
                        return false;
                    }
				}
            }
            return true;
			
		}

		/// <summary>
		/// Static existence test by code; any exception answers false without a message.
		/// </summary>
		public static bool checkEsistenzaCategoria(int codiceCategoria)
		{
			try
			{
                DB.TestataProspettiva testata = DB.TestataProspettiva.GetByPk(codiceCategoria);
				if (testata != null)
				{
					return true;
				}
				return false;
			}
			catch (Exception)
			{
				return false;
			}

		}

		/// <summary>
		/// Returns the stored description for the code, or an empty string when the code is unknown
		/// or the lookup throws.
		/// </summary>
		public static string TrovaNomeCategoria(int codiceCategoria)
		{
			string NomeMetodo = "TrovaNomeCategoria";

			string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

			try
			{
                DB.TestataProspettiva testata = DB.TestataProspettiva.GetByPk(codiceCategoria);
				if (testata != null)
				{
					return testata.Descrizione;
				}
				return string.Empty;
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderStatico,
													NomeFunzioneConErrore,
													ex.ToString(),
													ClsStrutture.enumTipoErrore.NessunErrore);
				return string.Empty;
			}
		}

		/// <summary>
		/// True when at most one row has exactly this Nome, so a name that is absent also passes. A
		/// null body is reported and gives false.
		/// </summary>
		public Boolean IsNomeCampoCategoriaUnivoco(string nomeCampo)
		{
			string NomeMetodo = "IsNomeCampoCategoriaUnivoco";

			string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

			int contaDuplicati = 0;

			try
			{
				foreach (CorpoCategoria c in _corpoCategoria)
				{
					if (c.Nome.Equals(nomeCampo))
					{
						contaDuplicati ++;
					}
				}

				if (contaDuplicati > 1)
				{
					return false;
				}

				return true;
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
														NomeFunzioneConErrore,
														ex.ToString(),
														ClsStrutture.enumTipoErrore.NessunErrore);
				return false;
			}
		}
                
    /// <summary>
    /// Permette di valorizzare la classe corrente a partire dal codice.
    /// </summary>
    /// <param name="CodCategoria"></param>
    /// <returns></returns>
        public bool ValorizzaClasseCategoriaByCodice(int CodCategoria)
        {
            NomeMetodo = "ValorizzaClasseCategoriaByCodice";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);


            try
            {

                // The header is reset first, so the previous category's header is not kept after a
                // failed load.
                TestataCAT = new TestaCategoria(senderPerGestore);

                if (CodCategoria == 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                "Codice categoria nullo. Selezionare una categoria esistente.",
                                                                ClsStrutture.enumTipoErrore.KO);

                    return false;
                }
                else
                {
                    // A code with no stored header leaves TestataCAT null and returns false before
                    // any other part is replaced.
                    TestataCAT = TestaCategoria.GetByPk(CodCategoria);

                    if (TestataCAT == null)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                    NomeFunzioneConErrore,
                                                                    "Codice categoria non valido.",
                                                                    ClsStrutture.enumTipoErrore.KO);

                        return false;
                    }

                    // The remaining parts are replaced from the DB one after another. An exception
                    // part-way is reported and leaves the object with a mix of new and previous
                    // parts, and a null body from GetByCodice leaves CorpoCAT null.
                    CorpoCAT = GetByCodice(CodCategoria);
                    DirittiDitta = ClsDirittiDitta.GetDirittiDittaDaOggetto(ClsFramework.CodiceDitta, "C", CodCategoria);
                    DirittiGruppi = ClsDirittiGruppi.GetDirittiGruppiDaOggetto("C", CodCategoria);

					RegolaNomeFile = ClsRegolaNomeFile.GetRegolaFile(CodCategoria);
					UtenteVisibilita = ClsUtenteVisibilita.GetUtenteVisibilita(CodCategoria);
					// A new association object is created and loaded, so references to the old one
					// keep the previous data.
					AssociazioneTipoDocumento = new ClsAssCategoriaTipoDocumento(senderPerGestore);
					AssociazioneTipoDocumento.ValorizzaClasseAssCategoriaTipoDocumentoByCodice(CodCategoria);
                    BarcodeMappatura = ClsBarcodeMappatura.GetBarcodeMappatura(CodCategoria);
                }

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                ex.ToString(),
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }
       
        /// <summary>
        /// prende il corpo della categoria,  a partire dal codice
        /// </summary>
        /// <param name="CodCategoria"></param>
        /// <returns></returns>
        public List<CorpoCategoria> GetByCodice(object CodCategoria)
        {
            
            string NomeMetodo = "GetByCodice";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.StrutturaProspettive_Collection genericCollection = DB.StrutturaProspettive.GetByCodice(CodCategoria);
                List<CorpoCategoria> lstCollectionBF = new List<CorpoCategoria>();

                // A null collection from the DB gives null rather than an empty list, so callers
                // must allow for both.
                if (genericCollection != null)
                {
                    foreach (DB.StrutturaProspettive c in genericCollection)
                    {
                        // A row whose conversion throws is added as a null entry.
                        lstCollectionBF.Add(GetCorpoBF(c));
                    }

                    return lstCollectionBF;
                }

                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                ex.ToString(),
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                return null;
            }
        }
		/// <summary>
		/// Converte Objecto struttura prospettive del db in corpo categoria.
		/// </summary>
		/// <param name="t"></param>
		/// <returns></returns>
		private static CorpoCategoria GetCorpoBF(DB.StrutturaProspettive t)
		{
			string NomeMetodo = "GetStrutturaProspettiveByDB";

			string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

			try
			{
				if (t != null)
				{
					CorpoCategoria item = new CorpoCategoria(null);

					// Only "S" maps to true; any other stored value, including null, gives false.
					item.CampoAggiuntivo = t.CampoAggiuntivo == "S" ? true : false;
					item.CampoDiSistema = t.CampoDiSistema == "S" ? true : false;
					item.NascondiAdUtente = t.NascondiAdUtente == "S" ? true : false;
					item.ChiavePrimaria = t.ChiavePrimaria == "S" ? true : false;
					item.CodCampo = t.CodCampo;
					item.CodCategoria = t.CodScheda;
					item.CodGruppo = t.CodGruppo;
					item.CodTabella = t.CodTabella;
					item.Descrizione = t.Descrizione;
					item.Lunghezza = t.Lunghezza;
					item.Metadato = t.Metadato;
					item.Nome = t.Nome;
					item.NumCampo = t.NumCampo;
					item.Obbligatorio = t.Obbligatorio == "S" ? true : false;
					item.Posizione = t.Posizione;
					item.Tipo = t.Tipo;
					item.Univoco = t.Univoco == "S" ? true : false;
					item.Visibile = t.Visibile == "S" ? true : false;
                    // The stored default is kept when Utility.Tipo.ValidaDefaultTipo accepts it
                    // for the row's type; otherwise the type's default from GetValDefaultByTipo is
                    // used.
                    if(Utility.Tipo.ValidaDefaultTipo(t.Tipo,t.ValDefault))
                    {
                        item.ValDefault = t.ValDefault;   
                    }
                    else
                    {
                        item.ValDefault = Utility.Tipo.GetValDefaultByTipo(t.Tipo);
                    }
					

					return item;
				}

				return null;
			}
			catch (Exception ex)
			{
				ClsGestioneMessaggi.GeneraErrore(senderStatico,
														NomeFunzioneConErrore,
														ex.ToString(),
														ClsStrutture.enumTipoErrore.NessunErrore);
				return null;

			}
		}

        /// <summary>
        /// ordina per code struttura prospettive
        /// </summary>
        public static List<TestaCategoria> GetTestateOrderBy(string strNomeColonna)
		{
            string NomeMetodo = "GetTestateOrderBy";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            List<TestaCategoria> listTestaCategorie = new List<TestaCategoria>();
            try
            {
            
				// An empty column name is reported with a KO message and yields an empty list. A
				// null name goes on to the query.
				if (strNomeColonna == string.Empty)
				{
					ClsGestioneMessaggi.GeneraErrore(senderStatico,
															NomeFunzioneConErrore,
															clsErrori.enumTipoErrore.MANCATO_SETTAGGIO_PARAMETRO_BASE_AL_METODO,
															ClsStrutture.enumTipoErrore.KO);

				}
				else
				{
					DB.TestataProspettiva_Collection lstTabelle = DB.TestataProspettiva.GetAllCollection_Ord(strNomeColonna);
                    
                    foreach (DB.TestataProspettiva t in lstTabelle)
					{
                        // Each header's association row is read and passed to
                        // GetTabelleGestitiByDB, so there is one extra lookup per category.
                        DB.AS_Categorie associazioneCat = DB.AS_Categorie.GetByPk(t.Codice);
						listTestaCategorie.Add(GetTabelleGestitiByDB(t, associazioneCat));
					}
				}

                
			}
			catch (Exception ex)
			{
                // After an exception the result is null, not the partial list.
                listTestaCategorie = null;
				ClsGestioneMessaggi.GeneraErrore(senderStatico,
                    NomeFunzioneConErrore,
                    ex.ToString(),
                    ClsStrutture.enumTipoErrore.NessunErrore);
			}

            return listTestaCategorie;
		}

        /// <summary>
        /// ordina per code struttura prospettive
        /// </summary>
        public static List<TestaCategoria> GetTestateNoVersioningOrderBy(string strNomeColonna)
        {
            string NomeMetodo = "GetTestateOrderBy";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            List<TestaCategoria> listTestaCategorie = new List<TestaCategoria>();
            try
            {

                if (strNomeColonna == string.Empty)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico,
                                                            NomeFunzioneConErrore,
                                                            clsErrori.enumTipoErrore.MANCATO_SETTAGGIO_PARAMETRO_BASE_AL_METODO,
                                                            ClsStrutture.enumTipoErrore.KO);

                }
                else
                {
                    DB.TestataProspettiva_Collection lstTabelle = DB.TestataProspettiva.GetAllCollection_Ord(strNomeColonna);

                    foreach (DB.TestataProspettiva t in lstTabelle)
                    {
                        if (t.Versioning == "N")
                        {
                            DB.AS_Categorie associazioneCat = DB.AS_Categorie.GetByPk(t.Codice);
                            listTestaCategorie.Add(GetTabelleGestitiByDB(t, associazioneCat));
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                listTestaCategorie = null;
                ClsGestioneMessaggi.GeneraErrore(senderStatico,
                    NomeFunzioneConErrore,
                    ex.ToString(),
                    ClsStrutture.enumTipoErrore.NessunErrore);
            }

            return listTestaCategorie;
        }



        /// <summary>
        /// Filters the ordered headers to those the current user may see. Administrators get the
        /// categories associated with the company; other users get those associated with their
        /// login, optionally narrowed to one category. bscrittura is passed to both lookups. A null
        /// code list is reported with a KO message and gives an empty list.
        /// </summary>
        public static List<TestaCategoria> GetTestateVisibiliOrderBy(string strNomeColonna, bool bscrittura, int? codCategoria)
        {
            string NomeMetodo = "GetTestateOrderBy";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            List<TestaCategoria> listaCategorie = new List<TestaCategoria>();
            List<TestaCategoria> listaCategorieRit = new List<TestaCategoria>();

            listaCategorie = GetTestateOrderBy(strNomeColonna);

            if (ClsFramework.IsAmministratore)
            {
                if (listaCategorie != null)
                {
                    // Codes allowed for the company; a header is kept when its code is in this
                    // list.
                    List<int> indiciCategorie = DB.TestataProspettiva.GetCategorieAssociateADitta(ClsFramework.CodiceDitta, bscrittura);

                    if (indiciCategorie != null)
                    {
                        foreach (TestaCategoria t in listaCategorie)
                        {
                            TestaCategoria cat = t;

                            // cat.Codice.Value throws for a header without a code, and this branch
                            // has no catch, so the exception reaches the caller.
                            if (indiciCategorie.Contains(cat.Codice.Value))
                            {
                                listaCategorieRit.Add(cat);
                            }
                        }

                        return listaCategorieRit;
                    }
                    else
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzioneConErrore, clsErrori.enumTipoErrore.NESSUNA_CATEGORIA_ASSOCIATA_A_DITTA, ClsStrutture.enumTipoErrore.KO);
                    }
                }

                return listaCategorieRit;
            }
            else
            {
                // In this branch any exception returns the headers collected so far, without a
                // message.
                try
                {
                    // A category code of 0 is treated like null, meaning no single category is
                    // chosen.
                    Nullable<int> iCatScelta = codCategoria;
                    if(iCatScelta != null) if(iCatScelta==0) iCatScelta=null;
                    if (listaCategorie != null)
                    {
                        List<int> indiciCategorie = DB.TestataProspettiva.GetCategorieAssociateAUtente(ClsFramework.Login, ClsFramework.CodiceDitta, iCatScelta, bscrittura);
                        if (indiciCategorie != null)
                        {
                            foreach (TestaCategoria t in listaCategorie)
                            {
                                TestaCategoria cat = t;
							
                                if (indiciCategorie.Contains(cat.Codice.Value))
                                {
                                    listaCategorieRit.Add(cat);
                                }
                            }

                        }
                        else
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzioneConErrore, clsErrori.enumTipoErrore.NESSUNA_CATEGORIA_ASSOCIATA_A_UTENTE, ClsStrutture.enumTipoErrore.KO);
                        }
                    }
                    return listaCategorieRit;
                }
                catch (Exception) { return listaCategorieRit; }
            }
        }


       
        /// <summary>
        /// Controlla se esiste una Categoria per de sciri
        /// </summary>
        /// <param name="descrizioneCategoria"></param>
        /// <returns></returns>
        private bool EsisteCategoria(string descrizioneCategoria)
        {
            string NomeMetodo = "EsisteCategoria";

			string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // A null or blank description skips the query and counts as not existing.
                if (descrizioneCategoria == null || descrizioneCategoria.Trim().Equals(string.Empty))
                {
                    return false;
                }

                DB.TestataProspettiva testata = DB.TestataProspettiva.GetByDescrizione(descrizioneCategoria);

                if (testata == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                ex.ToString(),
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
         }

        /// <summary>
        /// Builds the DB header for the operation. Insert creates a new header with a fresh
        /// progressive code, unless the description already exists. Delete returns the stored
        /// header unchanged, and Update returns the stored header overwritten with the in-memory
        /// values. Any other operation, a duplicate or an exception gives null.
        /// </summary>
        private DB.TestataProspettiva GetTestataDB(ClsStrutture.enumOperazione operazione)
        {
            string NomeMetodo = "GetTestataDB";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                if (operazione == ClsStrutture.enumOperazione.Insert)
                {
                    if (EsisteCategoria(_testaCategoria.Descrizione))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                    NomeFunzioneConErrore,
                                                                    "La categoria " + TestataCAT.Descrizione + "esiste già nel db.",
                                                                    ClsStrutture.enumTipoErrore.NessunErrore);
                        return null;
                    }

                    // GetProgressivo is called each time an Insert header is built, so the code is
                    // taken here, before the save is known to succeed.
                    DB.TestataProspettiva testa = new DB.TestataProspettiva
                    {
                        CartellaCorrente = _testaCategoria.CartellaCorrente,
                        Codice = DB.TestataProspettiva.GetProgressivo(),
                        Descrizione = _testaCategoria.Descrizione,
                        ProgressivoFile = _testaCategoria.ProgressivoFile,
                        Versioning = _testaCategoria.Versioning ? "S" : "N",

                    };
                    return testa;
                }
                else if (operazione == ClsStrutture.enumOperazione.Delete)
                {
                    DB.TestataProspettiva testa = DB.TestataProspettiva.GetByPk(_testaCategoria.Codice);
                    return testa;
                }
                else if (operazione == ClsStrutture.enumOperazione.Update)
                {
                    // An unknown code makes these assignments throw; the exception is reported and
                    // null is returned.
                    DB.TestataProspettiva testa = DB.TestataProspettiva.GetByPk(_testaCategoria.Codice);
                    testa.CartellaCorrente = _testaCategoria.CartellaCorrente;
                    testa.Codice = _testaCategoria.Codice;
                    testa.Descrizione = _testaCategoria.Descrizione;
                    testa.ProgressivoFile = _testaCategoria.ProgressivoFile;
                    testa.Versioning = (_testaCategoria.Versioning ? "S" : "N");

                    return testa;
                }

                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                     NomeFunzioneConErrore,
                                                                ex.ToString(),
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                return null;
            }
        }

        /// <summary>
        /// Static copy of a stored header into a TestaCategoria with a null sender, where
        /// Versioning "S" becomes true. An exception is reported through senderStatico and gives
        /// null.
        /// </summary>
        public static TestaCategoria GetTabelleGestitiByDB(DB.TestataProspettiva test, DB.AS_Categorie associazioneCat)
        {
            string NomeMetodo = "GetTabelleGestitiByDB";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            TestaCategoria testataCategoria = new TestaCategoria(null);

			try
			{
				testataCategoria.CartellaCorrente		= test.CartellaCorrente;
				testataCategoria.Codice					= test.Codice;
				testataCategoria.Descrizione			= test.Descrizione;
				testataCategoria.ProgressivoFile		= test.ProgressivoFile;
				testataCategoria.Versioning				= (test.Versioning == "S" ? true : false);
			}
			catch (Exception ex)
			{
				testataCategoria = null;
				ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzioneConErrore, ex.ToString(), ClsStrutture.enumTipoErrore.NessunErrore);
			}
			return testataCategoria;

        }
        /// <summary>
        /// Controlla sequestialmente seguenti condizioni :
        ///  - esiste la categoria ?
        ///  - esiste corpo categoria ?
        ///  - la categoria è associata a qualche lotto?
        ///  - ci sono lotti aperti associati ad essa ?
        /// </summary>
        /// <returns></returns>
        public bool ValidaEliminazioneCategoria(bool bCancellareLottiAperti, bool bCancellaCatPerArchiviazioneBarcodeGenerici, bool bCancellaRecordCategoria, out string pathBase)
        {
            string NomeMetodo = "ValidaEliminazioneCategoria";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            pathBase = string.Empty;

            try
            {
                // The stored header is found by description, while the lot checks below use
                // TestataCAT.Codice.
                DB.TestataProspettiva testataProspettiva = DB.TestataProspettiva.GetByDescrizione(TestataCAT.Descrizione);

                if (testataProspettiva == null)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                               "Errore: Categoria non trovata nel db!",
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                    return false;
                }

                DB.StrutturaProspettive_Collection strutturaProspettive = DB.StrutturaProspettive.GetByCodice(testataProspettiva.Codice);

                // An empty or missing stored body stops the deletion before the lot checks run.
                if (strutturaProspettive == null || strutturaProspettive.Count <= 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                "Il corpo della categoria è nullo / Non esistono righe nel corpo della categoria",
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                    return false;
                }

                // Records in closed or signed lots block deletion, and no flag overrides this.
                if (CategoriaPossiedeRecordInLottiConStato(Convert.ToInt32(TestataCAT.Codice), ClsStrutture.enumStatoLotto.LT_CHIUSO, ClsFramework.CodiceDitta) ||
                    CategoriaPossiedeRecordInLottiConStato(Convert.ToInt32(TestataCAT.Codice), ClsStrutture.enumStatoLotto.LT_FIRMATO, ClsFramework.CodiceDitta))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                               "Non è possibile cancellare la categoria in quanto possiede dei record associati a lotti chiusi e/o firmati",
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                    return false;
                }

                // Records in open lots block deletion unless bCancellareLottiAperti is true. This
                // refusal uses KO, like the other flag-controlled refusals below, while the closed
                // and signed case uses NessunErrore.
                if (CategoriaPossiedeRecordInLottiConStato(Convert.ToInt32(TestataCAT.Codice), ClsStrutture.enumStatoLotto.LT_APERTO, ClsFramework.CodiceDitta))
                {
                    if (!bCancellareLottiAperti)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                   NomeFunzioneConErrore,
                                                                  "ATTENZIONE: la categoria che si intende cancellare possiede dei record collegati a lotti aperti.",
                                                                   ClsStrutture.enumTipoErrore.KO);
                        return false;
                    }
                }
                
                //Devo controllare se sul database è settato l'angolo dell'archiviazione dei barcode generici
                //alla categoria che si intende cancellare, se si bisogna chiedere conferma per procedere
                ClsSecurity ptSecurity = new ClsSecurity(senderPerGestore);
                // The generic-barcode check runs only when the licence includes ModuloRadix;
                // without it, the barcode parameters are not consulted.
                if (ptSecurity.IsModuloPresenteSuLic(ClsStrutture.enumModuli.ModuloRadix))
                {
                    if (IsCategoriaPerArchiviazioneBarcodeGenerici())
                    {
                        if (!bCancellaCatPerArchiviazioneBarcodeGenerici)
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                   NomeFunzioneConErrore,
                                                                  "ATTENZIONE: la categoria che si intende cancellare ha è utilizzata per archiviazione dei barcode generici",
                                                                   ClsStrutture.enumTipoErrore.KO);
                            return false;
                        }
                    }
                }

                //Devo inoltre controllare se è necessario cancellare preventivamente dei record nella categoria
                int iNrrecordCategoria = GetNumRecordCategoria(TestataCAT.Descrizione);
                if (iNrrecordCategoria > 0)
                {
                    if (!bCancellaRecordCategoria)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                   NomeFunzioneConErrore,
                                                                  "ATTENZIONE: la categoria che si intende cancellare possiede dei record e non è possibile cancellare automaticamente tali record.",
                                                                   ClsStrutture.enumTipoErrore.KO);
                        return false;
                    }
                }

                // Last, the indexed-files base folder must be configured; it is returned in
                // pathBase for EliminaCategoria.
                if (!ClsGestoreFiles.TrovaCartellaBaseFileIndicizzati(ref pathBase))
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                "ATTENZIONE: non è stata impostata la cartella base per i file indicizzati e, quindi, non sarà possibile indicizzare, ricercare o effettuare altre operazioni con le categorie." + Environment.NewLine + "Contattare l'amministratore!",
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(this,
                                                                NomeFunzioneConErrore,
                                                                ex.ToString(),
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }
        /// <summary>
        /// Reads the linked files by header description and current company code.
        /// </summary>
        private DataTable GetFileCollegati()
        {
            DataTable dtRitorno = DB.EntityDinamica.GetFileCollegatiACategoria(TestataCAT.Descrizione, ClsFramework.CodiceDitta);
            return dtRitorno;
        }
        /// <summary>
        /// Counts the rows of the category's data table through DB.EntityDinamica with the P_
        /// prefix, passing the header's description instead of the argument. An exception is
        /// reported and gives -1.
        /// </summary>
        public int GetNumRecordCategoria(string descrizioneCategoria)
        {
            string NomeMetodo = "GetNumRecordCategoria";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                return DB.EntityDinamica.GetNumeroRecordTabellaDinamica(ClsStrutture.Prefisso.P_, _testaCategoria.Descrizione);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                ex.ToString(),
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                return -1;
            }
        }
        /// <summary>
        /// True when at least one barcode parameter row refers to this category code; an exception
        /// is reported and answers false.
        /// </summary>
        public bool IsCategoriaPerArchiviazioneBarcodeGenerici()
        {
            string NomeMetodo = "IsCategoriaPerArchiviazioneBarcodeGenerici";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.Barcode_Parametri_Collection lstParametri = DB.Barcode_Parametri.GetByCategoria(_testaCategoria.Codice);
                
                if(lstParametri != null && lstParametri.Count > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                ex.ToString(),
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }
        /// <summary>
        /// Ritorna se è presente almeno un lotto con lo stato passato
        /// </summary>
        /// <param name="CodiceCategoria"></param>
        /// <param name="enumStatoLotto"></param>
        /// <returns></returns>
        private bool CategoriaPossiedeRecordInLottiConStato(int CodiceCategoria, ClsStrutture.enumStatoLotto enumStatoLotto, string CodiceDitta)
        {
            string NomeMetodo = "CategoriaPossiedeRecordInLottiConStato";

            string NomeFunzioneConErrore = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                string statoLotto = string.Empty;

                // Lot states map to the letters "A", "C" and "F" used by the count query; any
                // other state leaves an empty string.
                if (enumStatoLotto == ClsStrutture.enumStatoLotto.LT_APERTO)
                {
                    statoLotto = "A";
                }
                else if (enumStatoLotto == ClsStrutture.enumStatoLotto.LT_CHIUSO)
                {
                    statoLotto = "C";
                }
                else if (enumStatoLotto == ClsStrutture.enumStatoLotto.LT_FIRMATO)
                {
                    statoLotto = "F";
                }

                // Any positive count means records exist. An exception is reported and answers
                // false, which the deletion checks read as no records.
                int iRecord = DB.EntityDinamica.GetNumeroRecordAssociazioneLottoCategoria(CodiceCategoria, statoLotto, CodiceDitta);

                if(iRecord > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                                NomeFunzioneConErrore,
                                                                ex.ToString(),
                                                                ClsStrutture.enumTipoErrore.NessunErrore);
                return false;
            }
        }              
    }
}
