/*
 * Holds one workflow template in memory while it is edited and saved. The template is a header
 * list, its header categories, and body rows that each carry their own category list and point to
 * a parent row through padreId. Apri loads the data and attaches PropertyChanged handlers that
 * raise the _isChange and _isChangeAttivita flags. The editing methods change rows through the
 * same flags, testPreSalva and testPreSalvaRiga validate, and Salva turns the state into delete
 * and insert commands run by one ExecuteTransaction call. The Task methods follow the same pattern
 * for a single body row, and the combo methods read lookup lists. Init (or Ripristina) must run
 * before Apri, because the constructor leaves the lists null and Apri appends to ocol_Testa.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GestoreFramework
{
    /// <summary>
    /// Lists and flags are public or exposed through properties, so callers and this class both
    /// read and change the same state between calls.
    /// </summary>
    public class clsWF_MManage : Cls_Base, IDisposable
    {
        /// <summary>
        /// Passed to Cls_Base.GetChiamante to build the method name that the combo loaders report
        /// in their errors.
        /// </summary>
        const string NomeClasse = "clsWF_MManage";
        public event EventHandler OnAdd;

        /// <summary>
        /// Sender statico condiviso da tutte le istanze della classe
        /// </summary>
        public static Object senderStatico;

        //Collezioni
        public List<clsWF_MTesta> ocol_Testa;
        /// <summary>
        /// Header categories; matched by CodiceTp against the categories of each row in
        /// testPreSalvaRiga. Can become null after Apri if the lookup returns null, and some checks
        /// in Salva and testPreSalva accept that.
        /// </summary>
        public List<clsWF_MTesta_Categorie> ocol_T_Cat;
        /// <summary>
        /// Body rows form a tree: padreId holds the codice of the parent row and 0 marks the start
        /// row. A codice below 1 marks a row not yet saved, which Salva replaces with a real code.
        /// </summary>
        public List<clsWF_MCorpo> ocol_Corpo = null;
        /// <summary>
        /// Chooses the save path in Salva and SalvaTask: true assigns fresh codes with no deletes,
        /// false deletes the stored records before inserting them again.
        /// </summary>
        private bool _isNew;
        /// <summary>
        /// Set by any edit or handled property change; cleared only by a successful open, save or
        /// restore.
        /// </summary>
        private bool _isChange;
        /// <summary>
        /// Like _isChange, but raised only by changes to body rows or their categories.
        /// </summary>
        private bool _isChangeAttivita;

        //istanze
        private clsWF_MTesta oTesta = null;
        /// <summary>
        /// Only Dispose reads this field, to detach its handler.
        /// </summary>
        public clsWF_MTesta_Categorie oTesta_Cat = null;
        /// <summary>
        /// NuovoRiga points this at the row it prepares and subscribes to its changes.
        /// </summary>
        public clsWF_MCorpo oCorpo = null;
        /// <summary>
        /// Snapshot of the row under edit, taken by EditRiga or ApriTask. RipristinaRiga and
        /// RipristinaTask copy it back; null there means the row had no earlier state.
        /// </summary>
        public clsWF_MCorpo oCorpoCopy = null;

        public clsWF_MManage()
        {

        }
        /// <summary>
        /// Creates the three empty lists that Apri, NuovoRiga and Salva read; calling it again
        /// drops anything already loaded.
        /// </summary>
        public void Init()
        {

            this.ocol_Testa = new List<clsWF_MTesta>();
            
            this.ocol_T_Cat = new List<clsWF_MTesta_Categorie>();
            this.ocol_Corpo = new List<clsWF_MCorpo>();
        }

        #region Property

        public bool isNew
        {
            get { return _isNew; }
        }

        public bool isChange
        {
            get { return _isChange; }
        }

        public bool isChangeAttivita
        {
            get { return this._isChangeAttivita; }
            set { this._isChangeAttivita = value; }
        }

        #endregion

        #region Gestione Bozze/Moduli        
        /// <summary>
        /// Only the header categories are reset. ocol_Testa and ocol_Corpo keep their contents, so
        /// any rows already present stay part of the new template.
        /// </summary>
        public void Nuovo()
        {

            this.ocol_T_Cat = new List<clsWF_MTesta_Categorie>();
            _isNew = true;
            _isChange = true;
        }

        /// <summary>
        /// No row is created here: the last element of ocol_Corpo is taken and stamped as a new,
        /// unsaved row. An empty list skips that step, and the flags are still raised.
        /// </summary>
        public void NuovoRiga()
        {

            if (this.ocol_Corpo.Count > 0) //seleziona elemento
            {
                // nRiga ends one above the highest nRiga in the list, the last row included, and
                // never below 0. Rows with nRiga 1, 3, 2 give 2, then 4, then 4 stays, so the
                // result is 4.
                int nRiga = 0;
                foreach (clsWF_MCorpo item in this.ocol_Corpo)
                {
                    if (nRiga <= item.nRiga)
                        nRiga = item.nRiga + 1;
                }

                this.oCorpo = this.ocol_Corpo[this.ocol_Corpo.Count - 1];
                this.oCorpo.PropertyChanged += oCorpo_PropertyChanged;
                // The temporary code is the negated row count, so with three rows the prepared row
                // gets -3. Salva treats any code below 1 as unsaved and replaces it.
                this.oCorpo.codice = this.ocol_Corpo.Count * -1;
                this.oCorpo.nRiga = nRiga;
                this.oCorpo.deleted = false;
                this.oCorpo.created = true;
            }

            // With no snapshot, a later RipristinaRiga removes this row instead of restoring it.
            this.oCorpoCopy = null;
            _isChange = true;
            _isChangeAttivita = true;
        }

        /// <summary>
        /// Soft delete: the row stays in the list with deleted set. Salva's delete step still
        /// covers it, and its insert step skips it, so the stored record goes away.
        /// </summary>
        public void EliminaRiga(clsWF_MCorpo oCorpo)
        {
            oCorpo.deleted = true;
            _isChange = true;
            _isChangeAttivita = true;
        }

        public void EliminaTestataCategoria()
        {
            _isChange = true;
        }

        /// <summary>
        /// Takes a Clone of row nElement before editing so RipristinaRiga can roll it back. An
        /// index out of range ends in the catch, which reports a critical error and leaves
        /// oCorpoCopy as the blank object created just above.
        /// </summary>
        public void EditRiga(int nElement)
        {
            try
            {
                //creo una copia dell'oggetto prima della modifica
                this.oCorpoCopy = new clsWF_MCorpo();
                this.oCorpoCopy = (clsWF_MCorpo)ocol_Corpo[nElement].Clone();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "EditRiga", "EditRiga: " + ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
            }
        }

        /// <summary>
        /// Rolls row nElement back to oCorpoCopy. An index out of range does nothing. With no
        /// snapshot the row is removed, which undoes a NuovoRiga.
        /// </summary>
        public void RipristinaRiga(int nElement)
        {
            try
            {
                if (nElement >= 0 && this.ocol_Corpo.Count > nElement)
                {
                    if (this.oCorpoCopy == null)
                    {
                        this.ocol_Corpo.RemoveAt(nElement);
                        return;
                    }

                    // The fields are copied one by one. codice, deleted, created and CodiceWmt are
                    // not in this list and keep their current values.
                    this.ocol_Corpo[nElement].codGruppo = this.oCorpoCopy.codGruppo;
                    this.ocol_Corpo[nElement].descrAtt = this.oCorpoCopy.descrAtt;
                    this.ocol_Corpo[nElement].email = this.oCorpoCopy.email;
                    this.ocol_Corpo[nElement].flgAbiliNote = this.oCorpoCopy.flgAbiliNote;
                    this.ocol_Corpo[nElement].flgCancPrevTask = this.oCorpoCopy.flgCancPrevTask;
                    this.ocol_Corpo[nElement].flgDistattivo = this.oCorpoCopy.flgDistattivo;
                    this.ocol_Corpo[nElement].flgChiusura = this.oCorpoCopy.flgChiusura;
                    this.ocol_Corpo[nElement].flgDocuFull = this.oCorpoCopy.flgDocuFull;
                    this.ocol_Corpo[nElement].padreId = this.oCorpoCopy.padreId;
                    this.ocol_Corpo[nElement].nRiga = this.oCorpoCopy.nRiga;
                    this.ocol_Corpo[nElement].nome = this.oCorpoCopy.nome;

                    // The row's categories are emptied and refilled with the same objects held in
                    // the snapshot's oCorpo_CatClone list.
                    if (this.ocol_Corpo[nElement].oCorpo_Cat != null)
                        this.ocol_Corpo[nElement].oCorpo_Cat.Clear();

                    if (this.oCorpoCopy.oCorpo_CatClone != null)
                        foreach (clsWF_MCorpo_Categorie item in this.oCorpoCopy.oCorpo_CatClone)
                        {
                            this.ocol_Corpo[nElement].oCorpo_Cat.Add(item);
                        }
                    this.ocol_Corpo[nElement].Clone();


                }
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "ReplaceRiga", "ReplaceRiga: " + ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
            }
        }

        /// <summary>
        /// Validates one row against the whole template and stops at the first failure, which is
        /// reported through GeneraErrore before false is returned. ocol_Testa must hold at least
        /// one header. On success the row's created flag is cleared.
        /// </summary>
        public bool testPreSalvaRiga(clsWF_MCorpo oNewCorpo)
        {
            if (!oNewCorpo.testPreSalva())
                return false;

            // The category checks run only when the first header's flgBloccoFascCat is false,
            // while Salva's opening check reads the last header.
            if (!ocol_Testa[0].flgBloccoFascCat)
            {
                if (this.ocol_T_Cat.Count == 0)
                {
                    // controllo che abbia delle categorie di Prospettiva di appartenenza
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "ClsWf_manager.testPreSalvaRiga", Utility.clsErrori.enumTipoErrore.WF_E_PROS_MISS_SAVE_001, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                    return false;
                }

                // A single header category with CodiceTp 0 counts as no category chosen.
                if (this.ocol_T_Cat.Count == 1)
                {
                    if (this.ocol_T_Cat[0].CodiceTp == 0)
                    {
                        // controllo che abbia delle categorie di Prospettiva di appartenenza
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "ClsWf_manager.testPreSalvaRiga", Utility.clsErrori.enumTipoErrore.WF_ERRORE_SELEZ_CATEGO_PROSP_001, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                        return false;
                    }
                }

                if (oNewCorpo.oCorpo_Cat != null)
                {
                    foreach (clsWF_MCorpo_Categorie item in oNewCorpo.oCorpo_Cat)
                    {
                        // Every category of the row needs a positive codiceTp that also appears
                        // among the header categories. Header {5, 7} and row category 9 fail, and
                        // the message carries the description of 9 read from the database and the
                        // row's descrAtt.
                        if (item.codiceTp <= 0)
                        {
                            // controllo che la categoria del corpo sia valorizzata
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "ClsWf_manager.testPreSalvaRiga", Utility.clsErrori.enumTipoErrore.WF_E_PROS_MISS_SAVE_002, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                            return false;
                        }
                        else if (ocol_T_Cat.Exists(x => x.CodiceTp == item.codiceTp) == false)
                        {
                            // controllo che la categoria del corpo sia presente nella testata
                            string value = DB.TestataProspettiva.GetByPk(item.codiceTp).Descrizione;
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "ClsWf_manager.testPreSalvaRiga", Utility.clsErrori.enumTipoErrore.WF_E_PROS_MISS_SAVE_003, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE, value, oNewCorpo.descrAtt);
                            return false;
                        }
                    }
                }
            }

            // se c'è una sola riga deve essere per forza quella di Partenza/Creazione documento
            if (ocol_Corpo.Count > 1)
            {
                // With more than one row, a row that is not the start (padreId not 0) must point
                // to the codice of some row in ocol_Corpo, deleted rows included. padreId 12 among
                // codes {10, 11} fails with error 008.
                if (oNewCorpo.padreId != 0)
                {

                    bool bControllo = false;
                    foreach (clsWF_MCorpo oCorpo in ocol_Corpo)
                    {
                        if (oNewCorpo.padreId == oCorpo.codice)
                            bControllo = true;
                    }

                    if (bControllo == false)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "testPreSalvaRiga", Utility.clsErrori.enumTipoErrore.WF_E_PROS_MISS_SAVE_008, Utility.ClsStrutture.enumTipoErrore.Critico);
                        return false;
                    }
                }
            }

            // controllo che il padreId non sia identico al codice
            if (ocol_Corpo.Count > 0)
            {
                // A row may not be its own parent. Code -1 is exempt, so padreId = codice = -1
                // passes.
                if (oNewCorpo.padreId == oNewCorpo.codice && oNewCorpo.codice != -1)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "testPreSalvaRiga", Utility.clsErrori.enumTipoErrore.WF_E_PROS_MISS_SAVE_009, Utility.ClsStrutture.enumTipoErrore.Critico);
                    return false;
                }
            }

            //controllo che non ci siano flag di Chiusura duplicati
            if (oNewCorpo.flgChiusura)
            {
                // Only one live closing row is allowed. Rows are told apart by codice, and the
                // check is skipped when the row under test is itself deleted.
                foreach (clsWF_MCorpo oCorpo in ocol_Corpo)
                {
                    // solo gli item non deleted e che non sono il record corrente
                    if (oCorpo.flgChiusura
                        && oNewCorpo.codice != oCorpo.codice
                        && !oNewCorpo.deleted
                        && !oCorpo.deleted)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "testPreSalvaRiga", Utility.clsErrori.enumTipoErrore.WF_E_PROS_MISS_SAVE_005, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                        return false;
                    }
                }
            }

            //controllo che ci sia una partenza
            bool bPresenzaChiusura = false;
            // At least one row in the whole list, deleted rows included, must have padreId 0.
            // testPreSalva later requires exactly one live start row.
            foreach (clsWF_MCorpo oCorpo in ocol_Corpo)
            {
                if (oCorpo.padreId == 0)
                {
                    bPresenzaChiusura = true;
                    break;
                }
            }
            if (!bPresenzaChiusura)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "testPreSalvaRiga", Utility.clsErrori.enumTipoErrore.WF_E_PROSP_CORPO_PARTENZA_004, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                return false;
            }

            // Reached only after every check passed.
            oNewCorpo.created = false;

            return true;
        }

        /// <summary>
        /// Whole-template validation, stopping at the first reported failure. Each header runs its
        /// own testPreSalva, and the local oTesta ends as the last header, whose flgBloccoFascCat
        /// governs the category checks below.
        /// </summary>
        public bool testPreSalva()
        {
            clsWF_MTesta oTesta = null;
            if (this.ocol_Testa != null)
            {
                foreach(clsWF_MTesta item in this.ocol_Testa)
                {
                    oTesta =  item;
                    if (!oTesta.testPreSalva())
                    {
                        return false;
                    }
                }
            }

            
            // se non ho selezionato alcuna prospettiva
            if (ocol_Corpo.Count == 0)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "ClsWf_manager.testPreSalva", Utility.clsErrori.enumTipoErrore.WF_E_PROS_MISS_SAVE_007, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                return false;
            }
            // controllo che abbia delle categorie di Prospettiva di appartenenza
            else if (!oTesta.flgBloccoFascCat && (ocol_T_Cat == null || ocol_T_Cat.Count == 0))
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "ClsWf_manager.testPreSalva", Utility.clsErrori.enumTipoErrore.WF_E_PROS_MISS_SAVE_006, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                return false;
            }

            // A header category still at CodiceTp 0 is rejected, the same rule testPreSalvaRiga
            // applies when there is only one.
            if (!oTesta.flgBloccoFascCat)
            {
                foreach (clsWF_MTesta_Categorie item in ocol_T_Cat)
                {
                    if (item.CodiceTp == 0)
                    {
                        // controllo che abbia delle categorie di Prospettiva di appartenenza
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "ClsWf_manager.testPreSalva", Utility.clsErrori.enumTipoErrore.WF_E_PROS_MISS_SAVE_001, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                        return false;
                    }
                }
            }

            // controllo che le categorie di Prospettiva di appartenenza non siano doppioni
            if (ocol_T_Cat != null)
            {
                // Each category searches the list for its own CodiceTp, so any count above 1 is a
                // duplicate. For {3, 5, 3} the first item finds two matches and error 004 is
                // reported.
                List<clsWF_MTesta_Categorie> lstDoppioni;
                foreach (clsWF_MTesta_Categorie item in ocol_T_Cat)
                {
                    lstDoppioni = ocol_T_Cat.FindAll(x => x.CodiceTp == item.CodiceTp);
                    if (lstDoppioni != null && lstDoppioni.Count > 1)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "ClsWf_manager.testPreSalva", Utility.clsErrori.enumTipoErrore.WF_E_PROS_MISS_SAVE_004, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                        return false;
                    }
                }
            }

            //controllo che ci sia una chiusura
            bool bPresenzaChiusura = false;
            // Runs over all rows, deleted rows included. Each live closing row must have no live
            // children, every row must pass testPreSalvaRiga, and at least one live closing row
            // must exist.
            foreach (clsWF_MCorpo oCorpo in ocol_Corpo)
            {
                //controllo che la riga di chiusura non abbia righe figlie
                if (oCorpo.flgChiusura)
                {
                    // A closing row with codice 20 fails if a non-deleted row has padreId 20; a
                    // deleted child does not count.
                    if (ocol_Corpo.Exists(x => x.padreId == oCorpo.codice && !x.deleted))
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "ClsWf_manager.testPreSalvaRiga", Utility.clsErrori.enumTipoErrore.WF_E_PROS_MISS_SAVE_010, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                        return false;
                    }
                }

                // Deleted rows are validated too, and a row that passes has its created flag
                // cleared.
                if (!testPreSalvaRiga(oCorpo))
                {
                    return false;
                }

                if (oCorpo.flgChiusura && !oCorpo.deleted)
                    bPresenzaChiusura = true;
            }

            if (!bPresenzaChiusura)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "ClsWf_manager.testPreSalvaRiga", Utility.clsErrori.enumTipoErrore.WF_E_PROSP_CORPO_CHIUSURA_004, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                return false;
            }

            //controllo che ci sia un partenza
            int i = 0;
            // Counts live rows with padreId 0, and the count must be exactly 1: none or two both
            // give error PARTENZA_004.
            foreach (clsWF_MCorpo oCorpo in ocol_Corpo)
            {
                if (!oCorpo.deleted)
                    if (oCorpo.padreId == 0)
                        i++;
            }

            if (i != 1)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "ClsWf_manager.testPreSalvaRiga", Utility.clsErrori.enumTipoErrore.WF_E_PROSP_CORPO_PARTENZA_004, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves the template as a full rewrite. When the template is not new, every stored record
        /// is deleted and, unless bDelete is set, everything is inserted again. Returns false after
        /// reporting an error on any validation failure or exception.
        /// </summary>
        public bool Salva(bool bDelete)
        {
            // An empty header category list is rejected here unless the last header has
            // flgBloccoFascCat set. A null list is allowed through.
            if (this.ocol_T_Cat != null && this.ocol_T_Cat.Count == 0
                && !(this.ocol_Testa.Count > 0 && this.ocol_Testa[this.ocol_Testa.Count - 1].flgBloccoFascCat))//seleziona elemento
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "testPreSalvaRiga", Utility.clsErrori.enumTipoErrore.WF_E_PROS_MISS_SAVE_001, Utility.ClsStrutture.enumTipoErrore.INFORMAZIONE);
                return false;
            }

            try
            {

                // Every delete and insert is collected here first and sent by the single
                // ExecuteTransaction call at the end, so nothing is written before validation
                // passes and all commands are built.
                BranotorSqlCommandCollection cmdCol = new BranotorSqlCommandCollection();

                //controllo se gli oggetti sono valorizzati correttamente
                foreach (clsWF_MTesta item in ocol_Testa)
                {
                    this.oTesta = new clsWF_MTesta();
                    this.oTesta = item;
                    if (!this.testPreSalva())
                    {
                        return false;
                    }
                }

                DB.WF_Mod_Testa myDBTesta = this.oTesta.ValorizzaRecordByDB();

                //------------Gestione tab_WF_mod_Testa-------------------
                if (_isNew)
                {
                    //assegno un codice provvisorio
                    this.oTesta.Codice = DB.WF_Mod_Testa.GetMax() + 1;
                    // The new header code is the current maximum plus one, read before the
                    // transaction runs: a maximum of 41 gives 42. It goes to the record and to
                    // every header category.
                    myDBTesta.wmt_Codice = this.oTesta.Codice;

                    foreach (clsWF_MTesta_Categorie item in this.ocol_T_Cat)
                    {

                        item.CodiceWmt = this.oTesta.Codice;
                    }

                    //assegno un codice provvisorio
                    int newCodice = DB.WF_Mod_Corpo.GetMax() + 1;

                    // Every row of a new template gets a sequential code from the body maximum
                    // plus one, deleted rows included. Children are pointed at the new code before
                    // the parent's own code changes, because the Where matches on the old code.
                    foreach (clsWF_MCorpo oCorpo in this.ocol_Corpo)
                    {
                        oCorpo.CodiceWmt = this.oTesta.Codice;
                        // The Where is evaluated when it is enumerated below. Rows A(-1, parent 0)
                        // and B(-2, parent -1) with a start of 100 give B.padreId 100 and A.codice
                        // 100, then B.codice 101.
                        IEnumerable<clsWF_MCorpo> oCorpoFigli = ocol_Corpo.Where(p => p.padreId == oCorpo.codice);
                        if (oCorpoFigli.Count() > 0)
                        {
                            foreach (clsWF_MCorpo oCorpoFiglio in oCorpoFigli)
                            {
                                oCorpoFiglio.padreId = newCodice;
                            }
                        }
                        oCorpo.codice = newCodice;
                        newCodice++;

                        if (oCorpo.oCorpo_Cat != null)
                        {
                            foreach (clsWF_MCorpo_Categorie item in oCorpo.oCorpo_Cat)
                            {
                                // Row categories follow the row's new code.
                                item.codiceWmc = oCorpo.codice;
                            }
                        }
                    }
                }
                else
                {
                    // An existing template is deleted record by record: each row's categories and
                    // the row itself, deleted rows included, then the header categories and the
                    // header.
                    DB.WF_Mod_Corpo oCorpo_DB = null;
                    foreach (clsWF_MCorpo oCorpo in this.ocol_Corpo)
                    {
                        oCorpo_DB = oCorpo.ValorizzaRecordByDB();
                        cmdCol.AddCommand(DB.WF_Mod_Corpo_Categorie.GetDeleteCommandByTesta(oCorpo.codice));
                        cmdCol.AddCommand(oCorpo_DB.GetDeleteCommand());
                    }
                    cmdCol.AddCommand(DB.WF_Mod_Testa_Categorie.GetDeleteCommandByTesta(myDBTesta.wmt_Codice));
                    cmdCol.AddCommand(myDBTesta.GetDeleteCommand());
                }

                // With bDelete set, only the delete commands built above run.
                if (!bDelete)
                {
                    cmdCol.AddCommand(myDBTesta.GetInsertCommand());

                    //------------Gestione tab_WF_activity_dom_temp-------------------
                    if (this.ocol_T_Cat != null)
                    {
                        foreach (clsWF_MTesta_Categorie item in this.ocol_T_Cat)
                        {
                            // Header categories added since loading still have CodiceWmt 0 and
                            // take the header code; any other value is kept as it stands.
                            if (item.CodiceWmt == 0)
                            {
                                item.CodiceWmt = this.oTesta.Codice;
                            }
                            DB.WF_Mod_Testa_Categorie oTesta_Cat_DB = item.ValorizzaRecordByDB();
                            cmdCol.AddCommand(oTesta_Cat_DB.GetInsertCommand());
                        }
                    }

                    //------------Gestione tab_WF_activity_temp-------------------
                    int newCodice = DB.WF_Mod_Corpo.GetMax() + 1;

                    // Unsaved rows (code below 1) get their new codes before any insert command
                    // is built, so every parent link already holds the real code.
                    foreach (clsWF_MCorpo oCorpo in this.ocol_Corpo)
                    {
                        // In the new-template branch every code is already positive, so this pass
                        // only changes rows added to an existing template.
                        if (!oCorpo.deleted && oCorpo.codice < 1)
                        {
                            IEnumerable<clsWF_MCorpo> oCorpoFigli = ocol_Corpo.Where(p => p.padreId == oCorpo.codice);
                            // ToList takes the matching children once, before any of their padreId
                            // values change.
                            foreach (clsWF_MCorpo oCorpoFiglio in oCorpoFigli.ToList())
                            {
                                oCorpoFiglio.padreId = newCodice;
                            }
                            oCorpo.codice = newCodice;
                            newCodice++;
                        }
                    }

                    // Inserts every live row. Deleted rows were already covered by the delete
                    // step, so skipping them here removes them.
                    foreach (clsWF_MCorpo oCorpo in this.ocol_Corpo)
                    {
                        if (!oCorpo.deleted)
                        {

                            // fisso il codice di testata al valore Salvato nella test 
                            if (oCorpo.CodiceWmt == 0)
                            {
                                // Rows added since loading take the header code; rows loaded from
                                // the database keep theirs.
                                oCorpo.CodiceWmt = this.oTesta.Codice;
                            }

                            // Any row still unsaved (code below 1) gets a new code here. Its
                            // children are redirected first, using the same order as in the
                            // new-template branch.
                            if (oCorpo.codice < 1)
                            {
                                IEnumerable<clsWF_MCorpo> oCorpoFigli = ocol_Corpo.Where(p => p.padreId == oCorpo.codice);
                                if (oCorpoFigli.Count() > 0)
                                {
                                    foreach (clsWF_MCorpo oCorpoFiglio in oCorpoFigli)
                                    {
                                        oCorpoFiglio.padreId = newCodice;
                                    }
                                }
                                oCorpo.codice = newCodice;
                                newCodice++;
                            }

                            // Built after the code is final, so the inserted record carries the
                            // real codice and the real padreId links.
                            DB.WF_Mod_Corpo oCorpo_DB = oCorpo.ValorizzaRecordByDB();
                            cmdCol.AddCommand(oCorpo_DB.GetInsertCommand());

                            if (oCorpo.oCorpo_Cat != null)
                            {
                                foreach (clsWF_MCorpo_Categorie item in oCorpo.oCorpo_Cat)
                                {
                                    // Only categories still at 0 take the row code; any other
                                    // codiceWmc is written as it stands.
                                    if (item.codiceWmc == 0)
                                    {
                                        item.codiceWmc = oCorpo.codice;
                                    }
                                    DB.WF_Mod_Corpo_Categorie oCorpo_Cat_DB = item.ValorizzaRecordByDB();
                                    cmdCol.AddCommand(oCorpo_Cat_DB.GetInsertCommand());
                                }
                            }
                        }
                    }
                }

                // The flags are cleared only after execution returns. An exception skips them, is
                // reported as critical, and leaves the in-memory codes as they were reassigned.
                BranotorSql.ExecuteTransaction(cmdCol);
                _isNew = false;
                _isChange = false;
                _isChangeAttivita = false;
                return true;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "Salva()", ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return false;
            }
        }

        /// <summary>
        /// Drops all loaded data by putting in new empty lists and clearing the flags. oTesta,
        /// oCorpoCopy and handlers already attached are left as they are.
        /// </summary>
        public void Ripristina()
        {
            this._isNew = false;
            _isChange = false;
            this._isChangeAttivita = false;
            this.ocol_Testa = new List<clsWF_MTesta>();
            this.ocol_T_Cat = new List<clsWF_MTesta_Categorie>();
            this.ocol_Corpo = new List<clsWF_MCorpo>();
        }
        
        /// <summary>
        /// Loads template id: the header is appended to ocol_Testa, which must not be null, then
        /// the header categories, the rows and each row's categories, which are read by the row
        /// code. Handlers are attached as the data is loaded, and the flags are cleared at the end.
        /// </summary>
        public bool Apri(int id)
        {

            try
            {

                this.oTesta = clsWF_MTesta.GetByPk(id);
                
                this.ocol_Testa.Add(oTesta);

                foreach (clsWF_MTesta item in this.ocol_Testa)
                {
                    item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(oTestata_PropertyChanged);
                }
                this.ocol_T_Cat = clsWF_MTesta_Categorie.GetByPk(id);

                if (this.ocol_T_Cat != null)
                {
                    foreach (clsWF_MTesta_Categorie item in this.ocol_T_Cat)
                    {
                        item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(oTestataCatego_PropertyChanged);
                    }
                }

                // Replaces the row list outright, unlike ocol_Testa, which was appended to.
                this.ocol_Corpo = clsWF_MCorpo.GetByPk(id);

                if (this.ocol_Corpo != null)
                {
                    foreach (clsWF_MCorpo item in this.ocol_Corpo)
                    {
                        item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(oCorpo_PropertyChanged);

                        item.oCorpo_Cat = clsWF_MCorpo_Categorie.GetByPk(item.codice);
                        if (item.oCorpo_Cat != null)
                        {
                            foreach (clsWF_MCorpo_Categorie item1 in item.oCorpo_Cat)
                            {
                                item1.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.oCorpoCatego_PropertyChanged);
                            }
                        }
                    }
                }
                _isNew = false;
                _isChange = false;
                _isChangeAttivita = false;



                return true;
            }
            catch (Exception ex)
            {
                // Whatever was loaded before the failure stays in the fields.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "Apri()", ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return false;
            }
        }
        
        /// <summary>
        /// Only raises _isChange; the category lists are edited directly by the caller.
        /// </summary>
        public void EditCategorie()
        {
            _isChange = true;
        }

        /// <summary>
        /// Only sets _isNew, so the next Salva assigns fresh header and row codes and inserts a
        /// copy instead of deleting the stored records.
        /// </summary>
        public bool Duplica()
        {
            _isNew = true;

            return true;
        }
        #endregion

        #region Gestione Task
        //--------TASK------------------
        /// <summary>
        ///  Apre task
        /// </summary>
        /// <param name="id">
        ///  Codice del corpo da aprire
        /// </param>
        /// <returns></returns>
        public bool ApriTask(int id)
        {

            // Replaces ocol_Corpo with a list holding only the row read for id. It attaches
            // handlers (including the row's OnAdd), loads its categories and keeps a Clone in
            // oCorpoCopy for RipristinaTask. If the lookup gives null, the list holds one null
            // element and no snapshot is taken.
            try
            {
                //lista che conterrà solo l'oggetto passato come parametro
                this.ocol_Corpo = new List<clsWF_MCorpo>();

                //recupero il corpo dal suo codice, per quanto riguarda la testata verrà usato -99999
                this.ocol_Corpo.Add(clsWF_MCorpo.GetByPk(id, -99999));

                foreach (clsWF_MCorpo item in this.ocol_Corpo)
                {
                    if (item != null)
                    {
                        item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(oCorpo_PropertyChanged);
                        item.OnAdd += OnAdd_Catego_corpo;

                        //--------- UTILIZZATA IN CASO D ODIFICHE AL TASK (PER VERIFICARE CHE OGNI AGGIORNAMENTO DEL TASK DEBBA ESSERE SALVATO)
                        item.oCorpo_Cat = clsWF_MCorpo_Categorie.GetByPk(item.codice);

                        if (item.oCorpo_Cat != null)
                        {
                            foreach (clsWF_MCorpo_Categorie item1 in item.oCorpo_Cat)
                            {
                                item1.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.oCorpoCatego_PropertyChanged);
                            }
                        }
                        //------------------------------------------------------------------------------------------------------
                        this.oCorpoCopy = new clsWF_MCorpo();
                        // Taken after the categories are loaded, so the snapshot includes them.
                        this.oCorpoCopy = (clsWF_MCorpo)ocol_Corpo[0].Clone();
                    }
                }
                // Unlike Apri, _isChangeAttivita is not cleared here.
                _isNew = false;
                _isChange = false;
                return true;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "Apri()", ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return false;
            }
        }

        /// <summary>
        /// Only raises the flags; the categories are removed by the caller.
        /// </summary>
        public void DeleteCorpoCategoTask()
        {
            _isChange = true;
            _isChangeAttivita = true;
        }

        /// <summary>
        /// Makes SalvaTask assign a fresh code instead of deleting first.
        /// </summary>
        public void NuovoTask()
        {
            _isNew = true;
        }
        public void NuovaRigaTask()
        {
            // Needs at least one row in ocol_Corpo; the call acts on the first row.
            ocol_Corpo[0].Add(null);
        }

        /// <summary>
        /// Saves the single task row in ocol_Corpo[0] with the same delete-then-insert pattern as
        /// Salva. bDelete picks testPreDelete instead of testPreSalva and leaves out the inserts.
        /// </summary>
        public bool SalvaTask(bool bDelete)
        {

            try
            {
                if (!bDelete)
                {
                    if (!this.ocol_Corpo[0].testPreSalva())
                        return false;
                }
                else
                {
                    if (!this.ocol_Corpo[0].testPreDelete())
                        return false;
                }



                BranotorSqlCommandCollection cmdCol = new BranotorSqlCommandCollection();


                if (_isNew)
                {
                    // The new task gets -99999 as its header code, the same value ApriTask passes
                    // when reading a task back. codice and nRiga both take the body maximum plus
                    // one.
                    ocol_Corpo[0].CodiceWmt = -99999;
                    int newCodice = DB.WF_Mod_Corpo.GetMax() + 1;
                    ocol_Corpo[0].codice = newCodice;
                    ocol_Corpo[0].nRiga = newCodice;

                    foreach (clsWF_MCorpo_Categorie item in ocol_Corpo[0].oCorpo_Cat)
                    {
                        item.codiceWmc = ocol_Corpo[0].codice;
                    }
                }

                else
                {
                    // An existing task is replaced: its categories and record are deleted, then
                    // inserted again below unless bDelete is set.
                    DB.WF_Mod_Corpo oCorpo_DB = ocol_Corpo[0].ValorizzaRecordByDB();
                    cmdCol.AddCommand(DB.WF_Mod_Corpo_Categorie.GetDeleteCommandByTesta(ocol_Corpo[0].codice));
                    cmdCol.AddCommand(oCorpo_DB.GetDeleteCommand());
                }

                if (!bDelete)
                {
                    DB.WF_Mod_Corpo oCorpo_DB = ocol_Corpo[0].ValorizzaRecordByDB();
                    cmdCol.AddCommand(oCorpo_DB.GetInsertCommand());

                    if (this.ocol_Corpo[0].oCorpo_Cat != null)
                    {
                        foreach (clsWF_MCorpo_Categorie item in this.ocol_Corpo[0].oCorpo_Cat)
                        {
                            // Categories added since loading still have codiceWmc 0 and take the
                            // row code.
                            if (item.codiceWmc == 0)
                            {
                                item.codiceWmc = this.ocol_Corpo[0].codice;
                            }
                            DB.WF_Mod_Corpo_Categorie oCorpo_Cat_DB = item.ValorizzaRecordByDB();
                            cmdCol.AddCommand(oCorpo_Cat_DB.GetInsertCommand());
                        }
                    }
                }

                // Flags are reset only when the commands ran without an exception.
                BranotorSql.ExecuteTransaction(cmdCol);
                _isNew = false;
                _isChange = false;
                _isChangeAttivita = false;
                return true;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, "SalvaTask", ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return false;
            }
        }

        /// <summary>
        /// Same rollback as RipristinaRiga, with two differences: no snapshot empties the whole
        /// list, and categories are restored only when the row already has a category list. The
        /// flags are cleared even when nElement is out of range.
        /// </summary>
        public void RipristinaTask(int nElement)
        {
            try
            {
                if (nElement >= 0 && this.ocol_Corpo.Count > nElement)
                {
                    if (this.oCorpoCopy == null)
                    {
                        this.ocol_Corpo = new List<clsWF_MCorpo>();
                        return;
                    }

                    this.ocol_Corpo[nElement].codGruppo = this.oCorpoCopy.codGruppo;
                    this.ocol_Corpo[nElement].descrAtt = this.oCorpoCopy.descrAtt;
                    this.ocol_Corpo[nElement].email = this.oCorpoCopy.email;
                    this.ocol_Corpo[nElement].flgAbiliNote = this.oCorpoCopy.flgAbiliNote;
                    this.ocol_Corpo[nElement].flgCancPrevTask = this.oCorpoCopy.flgCancPrevTask;
                    this.ocol_Corpo[nElement].flgDistattivo = this.oCorpoCopy.flgDistattivo;
                    this.ocol_Corpo[nElement].flgChiusura = this.oCorpoCopy.flgChiusura;
                    this.ocol_Corpo[nElement].flgDocuFull = this.oCorpoCopy.flgDocuFull;
                    this.ocol_Corpo[nElement].padreId = this.oCorpoCopy.padreId;
                    this.ocol_Corpo[nElement].nRiga = this.oCorpoCopy.nRiga;
                    this.ocol_Corpo[nElement].nome = this.oCorpoCopy.nome;
                    if (this.ocol_Corpo[nElement].oCorpo_Cat != null)
                    {
                        this.ocol_Corpo[nElement].oCorpo_Cat.Clear();

                        foreach (clsWF_MCorpo_Categorie item in this.oCorpoCopy.oCorpo_CatClone)
                        {
                            this.ocol_Corpo[nElement].oCorpo_Cat.Add(item);
                        }
                        this.ocol_Corpo[nElement].Clone();
                    }

                }

                _isChange = false;
                _isChangeAttivita = false;
                _isNew = false;

            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "ReplaceRiga", "ReplaceRiga: " + ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
            }
        }
        #endregion

        #region Eventi

        /// <summary>
        /// Any call sets _isChange, because the handler built on the line above is never null.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = new System.ComponentModel.PropertyChangedEventHandler(oTestata_PropertyChanged);
            if (handler != null)
            {
                _isChange = true;
            }

        }
        /// <summary>
        /// Header and header category edits raise only _isChange, not the row flag.
        /// </summary>
        void oTestata_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _isChange = true;
        }
        void oTestataCatego_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _isChange = true;
        }

        /// <summary>
        /// Row edits, row category edits and OnAdd from a task row raise both flags.
        /// </summary>
        void oCorpo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _isChangeAttivita = true;
            _isChange = true;
        }
        public void oCorpoCatego_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _isChangeAttivita = true;
            _isChange = true;
        }
        void OnAdd_Catego_corpo(object sender, EventArgs e)
        {
            _isChangeAttivita = true;
            _isChange = true;
        }
        #endregion

        #region Distruttore
        /// <summary>
        /// Only the handlers on the three single-object fields are detached. Handlers that Apri and
        /// ApriTask attached to list items are not touched here.
        /// </summary>
        public void Dispose()
        {
            if (this.oTesta != null)
                this.oTesta.PropertyChanged -= this.oTestata_PropertyChanged;
            if (this.oTesta_Cat != null)
                this.oTesta_Cat.PropertyChanged -= this.oTestataCatego_PropertyChanged;
            if (this.oCorpo != null)
                this.oCorpo.PropertyChanged -= this.oCorpo_PropertyChanged;
            this.oTesta = null;
        }


        #endregion

        #region Popolamento Combo WF

        #region Public Combo


        /// <summary>
        /// Builds the header combo. The first entry is a placeholder with Codice 0, followed by the
        /// headers in descending wmt_Codice order, each description prefixed by its code: code 42
        /// with description "Ordini" shows "42 - Ordini". Returns null after reporting an error.
        /// </summary>
        public List<clsWF_MTesta> GetAllWF_MTesta()
        {

            const string NomeFunzione = "GetAllWF_MTesta";
            // Computed before the try so the catch can name the method in its report.
            string NomeMetodo = Cls_Base.GetChiamante(clsWF_MManage.NomeClasse, NomeFunzione);
            try
            {
                DB.WF_Mod_Testa_Collection col = DB.WF_Mod_Testa.GetAllCollection_Ord_Pers("wmt_Codice desc");

                List<clsWF_MTesta> lst = new List<clsWF_MTesta>();
                clsWF_MTesta oItem = new clsWF_MTesta();
                oItem.Codice = 0;
                oItem.Descrizione = "<seleziona elemento>";

                lst.Add(oItem);

                foreach (DB.WF_Mod_Testa item in col)
                {
                    oItem = clsWF_MTesta.GetDB(item);
                    oItem.Descrizione = oItem.Codice + " - " + oItem.Descrizione;

                    lst.Add(oItem);

                }

                return lst;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeMetodo, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return null;
            }




        }
        /// <summary>
        /// All body rows, with no placeholder entry; returns null on error.
        /// </summary>
        public List<clsWF_MCorpo> GetAllWF_MCorpo()
        {


            const string NomeFunzione = "GetAllWF_MCorpo";
            string NomeMetodo = Cls_Base.GetChiamante(clsWF_MManage.NomeClasse, NomeFunzione);
            try
            {
                DB.WF_Mod_Corpo_Collection col = DB.WF_Mod_Corpo.GetAllCollection();

                List<clsWF_MCorpo> lst = new List<clsWF_MCorpo>();

                clsWF_MCorpo oItem;

                foreach (DB.WF_Mod_Corpo item in col)
                {
                    oItem = clsWF_MCorpo.GetDB(item);

                    lst.Add(oItem);

                }

                return lst;


            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeMetodo, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }
        
        /// <summary>
        /// Task rows for a combo, after a placeholder with codice 0; returns null on error.
        /// </summary>
        public List<clsWF_MCorpo> GetAllWF_Task()
        {
            const string NomeFunzione = "GetAllWF_MCorpo";
            string NomeMetodo = Cls_Base.GetChiamante(clsWF_MManage.NomeClasse, NomeFunzione);

            try
            {
                List<clsWF_MCorpo> lst = new List<clsWF_MCorpo>();
                clsWF_MCorpo oItem = new clsWF_MCorpo();
                oItem.codice = 0;
                oItem.nome = "<seleziona elemento>";

                lst.Add(oItem);

                DB.WF_Mod_Corpo_Collection col = DB.WF_Mod_Corpo.GetAllCollectionTask();

                foreach (DB.WF_Mod_Corpo item in col)
                {
                    oItem = clsWF_MCorpo.GetDB(item);

                    lst.Add(oItem);

                }

                return lst;


            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeMetodo, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return null;
            }





        }
        
        /// <summary>
        /// All stored header categories, with no placeholder; returns null on error.
        /// </summary>
        public List<clsWF_MTesta_Categorie> GetAllWF_MTesta_Categorie()
        {
            const string NomeFunzione = "GetAllWF_MTesta_Categorie";
            string NomeMetodo = Cls_Base.GetChiamante(clsWF_MManage.NomeClasse, NomeFunzione);
            try
            {
                DB.WF_Mod_Testa_Categorie_Collection col = DB.WF_Mod_Testa_Categorie.GetAllCollection();

                List<clsWF_MTesta_Categorie> lst = new List<clsWF_MTesta_Categorie>();

                clsWF_MTesta_Categorie oItem;

                foreach (DB.WF_Mod_Testa_Categorie item in col)
                {
                    oItem = clsWF_MTesta_Categorie.GetDB(item);
                    lst.Add(oItem);

                }

                return lst;


            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeMetodo, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return null;
            }


        }
        /// <summary>
        /// All categories, ordered by Descrizione and wrapped with senderStatico as their sender.
        /// </summary>
        public List<TestaCategoria> GetAllCategorie()
        {
            const string NomeFunzione = "GetAllFl_Diff";
            string NomeMetodo = Cls_Base.GetChiamante(clsWF_MManage.NomeClasse, NomeFunzione);
            try
            {
                DB.TestataProspettiva_Collection Colec = DB.TestataProspettiva.GetAllCollection_Ord("Descrizione");

                List<GestoreFramework.TestaCategoria> lstTestaCat = new List<TestaCategoria>();
                GestoreFramework.TestaCategoria oItem;

                foreach (DB.TestataProspettiva item in Colec)
                {
                    oItem = new GestoreFramework.TestaCategoria(senderStatico);
                    oItem.Codice = item.Codice;
                    oItem.Descrizione = item.Descrizione;
                    lstTestaCat.Add(oItem);
                }
                return lstTestaCat;

            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeMetodo, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return null;
            }



        }

        /// <summary>
        /// All groups, with only code and extended description copied; returns null on error.
        /// </summary>
        public List<ClsGruppi> GetAllGruppi()
        {
            const string NomeFunzione = "GetAllGruppi";
            string NomeMetodo = Cls_Base.GetChiamante(clsWF_MManage.NomeClasse, NomeFunzione);
            try
            {
                DB.Gruppi_Anagrafe_Collection Colec = DB.Gruppi_Anagrafe.GetAllCollection();

                List<ClsGruppi> lstGruppi = new List<ClsGruppi>();
                ClsGruppi oItem;

                foreach (DB.Gruppi_Anagrafe item in Colec)
                {
                    oItem = new GestoreFramework.ClsGruppi(senderStatico);
                    oItem.CodGruppo = item.CodGruppo;
                    oItem.DescrizioneEstesa = item.DescrizioneEstesa;
                    lstGruppi.Add(oItem);
                }
                return lstGruppi;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeMetodo, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Only the email code is copied into each item; returns null on error.
        /// </summary>
        public List<ClsWF_Email> GetAllWfEmail()
        {
            const string NomeFunzione = "GetAllWfEmail";
            string NomeMetodo = Cls_Base.GetChiamante(clsWF_MManage.NomeClasse, NomeFunzione);
            try
            {
                DB.WF_Email_Collection Colec = DB.WF_Email.GetAllCollection();

                List<ClsWF_Email> lst = new List<ClsWF_Email>();
                ClsWF_Email oItem;

                foreach (DB.WF_Email item in Colec)
                {
                    oItem = new GestoreFramework.ClsWF_Email(senderStatico);
                    oItem.wfe_CodiceEmail = item.wfe_CodiceEmail;
                    lst.Add(oItem);
                }
                return lst;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeMetodo, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        #endregion





        #endregion




    }
}
