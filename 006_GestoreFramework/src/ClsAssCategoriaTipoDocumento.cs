/*
 * Models the link between a category and a document type as one object: a document-type header, a
 * grouping class and a list of body rows. Each body row pairs a non-system category field with the
 * document-type field it is linked to. ValorizzaClasseAssCategoriaTipoDocumentoByCodice fills the
 * object from the database and calls CorpoAssCategoriaTipoDocumento.GetByPk for the rows.
 * GetOggettiDB turns a filled object back into a DB.AS_Categorie record and its
 * DB.AS_CampiCategorie links, and EliminaAssociazioniEsistenti clears the document-type side of
 * every row. The loading and clearing methods report exceptions through GestoreMessaggi and return
 * false instead of throwing, while GetOggettiDB lets them reach the caller.
 */
using System;
using Utility;

namespace GestoreFramework
{
    public class ClsAssCategoriaTipoDocumento : Cls_Base
    {
        private const string NomeClasse = "ClsAssCategoriaTipoDocumento";
        public static object senderStatico;

        private TestaTipoDocumento _testaAssociazione;
        /// <summary>
        /// Starts null and is filled only by a successful load or by assignment through
        /// CorpoAssociazione; the methods below treat null as having no rows.
        /// </summary>
        private System.Collections.Generic.List<CorpoAssCategoriaTipoDocumento> _corpoAssociazione;
        private ClsClassiRaggruppamento _classeRaggruppamento;

        public TestaTipoDocumento TestaAssociazione
        {
            get { return _testaAssociazione; }
            set { _testaAssociazione = value; }
        }

        public System.Collections.Generic.List<CorpoAssCategoriaTipoDocumento> CorpoAssociazione
        {
            get { return _corpoAssociazione; }
            set { _corpoAssociazione = value; }
        }

        public ClsClassiRaggruppamento ClasseRaggruppamento
        {
            get { return _classeRaggruppamento; }
            set { _classeRaggruppamento = value; }
        }

        public ClsAssCategoriaTipoDocumento(object senderPerGestore) : base(senderPerGestore)
        {
            // Header and grouping class begin as empty objects tied to the caller's sender, so a
            // new association can be passed to GetOggettiDB, which reads TestaAssociazione.Codice
            // without a null check.
            _classeRaggruppamento = new ClsClassiRaggruppamento(senderPerGestore);
            _testaAssociazione = new TestaTipoDocumento(senderPerGestore);
        }

        /// <summary>
        /// Funzione che serve a svuotare la classe prima dell'inserimento di una nuova associazione.
        /// </summary>
        public bool EliminaAssociazioniEsistenti()
        {
            NomeMetodo = "ValorizzaClasseAssCatagoriaTipoDocumentoByCodice";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Only the TP* half of each row is reset. The Cat* values and the rows themselves
                // stay in the list, so the category fields remain available to be linked again. A
                // null list means there is nothing to do and the method still returns true.
                if (CorpoAssociazione != null)
                {
                    foreach (var temp in CorpoAssociazione)
                    {
                        temp.TPCampoControlloProgrLottoPrecedenti = false;
                        temp.TPCampoRottura = false;
                        temp.TPCodCampoTipoDocumento = null;
                        temp.TPCodiceMetadatoPostel = string.Empty;
                        temp.TPCodTipoDocumento = null;
                        temp.TPDataFineValiditaDocumenti = false;
                        temp.TPDataInizioValiditaDocumenti = false;
                        temp.TPDescrizione = string.Empty;
                        temp.TPLunghezza = null;
                        temp.TPObbligatorio = false;
                        temp.TPProgressivoDataA = false;
                        temp.TPProgressivoDataDa = false;
                        temp.TPProgressivoNumerico = false;
                        temp.TPTipo = string.Empty;
                    }
                }

                return true;
            }
            catch (Exception exc)
            {
                // Any exception is logged as Critico against this object's sender and turned into
                // false.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return false;
            }
        }


        /// <summary>
        /// Funzione per caricare i valori di una classe valori da una associazione categoria già esistante
        /// </summary>
        /// <param name="iCodiceCategoria"></param>
        public bool ValorizzaClasseAssCategoriaTipoDocumentoByCodice(int iCodiceCategoria)
        {
            NomeMetodo = "ValorizzaClasseAssCatagoriaTipoDocumentoByCodice";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Zero is treated as no category: a warning (ATTENZIONE, not Critico) is raised
                // and nothing is loaded, so the current header, grouping class and rows stay as
                // they were.
                if (iCodiceCategoria == 0)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneChiamante, "Codice categoria nullo.", ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }

                // The category record's CodTipoDocumento and CodClasseRaggruppamento drive the
                // header, grouping class and rows loaded below.
                DB.AS_Categorie associazioneCategoria = DB.AS_Categorie.GetByPk(iCodiceCategoria);

                if (associazioneCategoria != null)
                {
                    // The header is replaced by the loaded object, so any sender given at
                    // construction is lost and has to be set again just after. A category with no
                    // document type (code 0, not found) keeps an empty header.
                    _testaAssociazione = TestaTipoDocumento.GetByPk(associazioneCategoria.CodTipoDocumento) ?? new TestaTipoDocumento(senderPerGestore);
                    // Unlike the header, this has no fallback, so ClasseRaggruppamento may be null
                    // after a load; the next lines and GetOggettiDB check for that.
                    _classeRaggruppamento = ClsClassiRaggruppamento.GetByPk(associazioneCategoria.CodClasseRaggruppamento);

                    _testaAssociazione.senderPerGestore = this; //serve per la gestione errori.
                    if (ClasseRaggruppamento != null) _classeRaggruppamento.senderPerGestore = this;

                    // Rows are looked up from the category code plus the document-type code stored
                    // on the category. If GetByPk fails, it logs the error and returns null; that
                    // null is stored here while this method still returns true.
                    _corpoAssociazione = CorpoAssCategoriaTipoDocumento.GetByPk(iCodiceCategoria,Convert.ToInt32(associazioneCategoria.CodTipoDocumento));

                    return true;
                }
                else
                {
                    // With no category record, the header and grouping class are reset to empty
                    // objects, but _corpoAssociazione keeps whatever rows it held before.
                    _testaAssociazione = new TestaTipoDocumento(senderPerGestore);
                    _classeRaggruppamento = new ClsClassiRaggruppamento(senderPerGestore);
                    return false;
                }
            }
            catch (Exception exc)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return false;
            }
        }

        #region OggettiDaClasseAss --> DB.AS_Categorie
        /// <summary>
        /// Serve a reperire gli oggetti del DB da quelli presenti nella classe ClsAssCategoriaTipoDocumento
        /// </summary>
        public static void GetOggettiDB(int iCodiceCategoria, ClsAssCategoriaTipoDocumento clsAssCategoriaTipoDocumento,
                                        out DB.AS_Categorie associazioneCategoria, out System.Collections.Generic.List<DB.AS_CampiCategorie> lstAssociazioneCampiCategoria)
        {
            // Builds records for saving without touching the database. The category code comes
            // from the parameter, the document-type code from the header, and the grouping code
            // only when a grouping class is set; otherwise the new record keeps that field's
            // default. There is no try/catch, so a null argument or header throws to the caller.
            associazioneCategoria = new DB.AS_Categorie();
            associazioneCategoria.CodCategoria = iCodiceCategoria;
            associazioneCategoria.CodTipoDocumento = clsAssCategoriaTipoDocumento.TestaAssociazione.Codice;
            if (clsAssCategoriaTipoDocumento.ClasseRaggruppamento != null)
                associazioneCategoria.CodClasseRaggruppamento = clsAssCategoriaTipoDocumento.ClasseRaggruppamento.Codice;

            // Each row becomes one link record. For example, a row with CatNumCampo 3,
            // TPCodCampoTipoDocumento 7 and CatCodCategoria 12 gives CodCampoCategoria 3,
            // CodCampoTipoDocumento 7, CodCategoria 12; the category code comes from the row, not
            // from iCodiceCategoria. A null body gives an empty list, not null.
            lstAssociazioneCampiCategoria = new System.Collections.Generic.List<DB.AS_CampiCategorie>();
            if (clsAssCategoriaTipoDocumento.CorpoAssociazione != null)
            {
                DB.AS_CampiCategorie temp;
                foreach (CorpoAssCategoriaTipoDocumento corpo in clsAssCategoriaTipoDocumento.CorpoAssociazione)
                {
                    temp = new DB.AS_CampiCategorie();
                    temp.CodCampoCategoria = corpo.CatNumCampo;
                    temp.CodCampoTipoDocumento = corpo.TPCodCampoTipoDocumento;
                    temp.CodCategoria = corpo.CatCodCategoria;

                    lstAssociazioneCampiCategoria.Add(temp);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// One body row of the association: the Cat* properties describe a category field and the TP*
    /// properties the document-type field linked to it. EliminaAssociazioniEsistenti clears only
    /// the TP* half.
    /// </summary>
    public class CorpoAssCategoriaTipoDocumento : Cls_Base
    {
        #region Variabili di classe corpo Categoria

        private System.Nullable<int> catCodcategoria;
        private System.Nullable<int> catNumCampo;
        private System.Nullable<int> catPosizione;
        private System.Nullable<int> catCodTabella;
        private System.Nullable<int> catCodCampo;
        private System.Nullable<int> catCodGruppo;
        private string catNome;
        private string catTipo;
        private System.Nullable<short> catLunghezza;
        private bool catChiavePrimaria;
        private string catValDefault;
        private bool catCampoAggiuntivo;
        private string catDescrizione;
        private bool catUnivoco;
        private bool catObbligatorio;
        private bool catVisibile;
        private bool catCampoDiSistema;
        private string catMetadato;
        private string catTabellaBaseProvenienza;
        private bool catNascondiAdUtente;

        #endregion

        #region Variabili di classe corpo tipo documento

        //Per uniformità con l'applicativo C#, lascio il TP come prefisso.
        private System.Nullable<int> _tpCodTipoDocumento;
        /// <summary>
        /// Backs TPCodCampoTipoDocumento: the linked document-type field code that GetOggettiDB
        /// writes into each link record.
        /// </summary>
        private System.Nullable<int> _tpCodCampo;
        private string _tpDescrizione;
        private string _tpTipo;
        private System.Nullable<short> _tpLunghezza;
        private bool _tpProgressivoNumerico;
        private bool _tpProgressivoDataDa;
        private bool _tpProgressivoDataA;
        private bool _tpCampoRottura;
        private bool _tpObbligatorio;
        private bool _tpCampoControlloProgrLottoPrecedenti;
        private string _tpCodiceMetadatoPostel;
        private bool _tpDataInizioValiditaDocumenti;
        private bool _tpDataFineValiditaDocumenti;

        #endregion

        #region Proprietà di classe corpo categoria

        public System.Nullable<int> CatCodCategoria
        {
            get { return catCodcategoria; }
            set { catCodcategoria = value; }
        }

        public System.Nullable<int> CatNumCampo
        {
            get { return catNumCampo; }
            set { catNumCampo = value; }
        }

        public System.Nullable<int> CatPosizione
        {
            get { return catPosizione; }
            set { catPosizione = value; }
        }

        public System.Nullable<int> CatCodTabella
        {
            get { return catCodTabella; }
            set { catCodTabella = value; }
        }

        public System.Nullable<int> CatCodCampo
        {
            get { return catCodCampo; }
            set { catCodCampo = value; }
        }

        public System.Nullable<int> CatCodGruppo
        {
            get { return catCodGruppo; }
            set { catCodGruppo = value; }
        }

        public string CatNome
        {
            get { return catNome; }
            set { catNome = value; }
        }

        public string CatTipo
        {
            get { return catTipo; }
            set { catTipo = value; }
        }

        public System.Nullable<short> CatLunghezza
        {
            get { return catLunghezza; }
            set { catLunghezza = value; }
        }

        public bool CatChiavePrimaria
        {
            get { return catChiavePrimaria; }
            set { catChiavePrimaria = value; }
        }

        public string CatValDefault
        {
            get { return catValDefault; }
            set { catValDefault = value; }
        }

        public bool CatCampoAggiuntivo
        {
            get { return catCampoAggiuntivo; }
            set { catCampoAggiuntivo = value; }
        }

        public string CatDescrizione
        {
            get { return catDescrizione; }
            set { catDescrizione = value; }
        }

        public bool CatUnivoco
        {
            get { return catUnivoco; }
            set { catUnivoco = value; }
        }

        public bool CatObbligatorio
        {
            get { return catObbligatorio; }
            set { catObbligatorio = value; }
        }

        public bool CatVisibile
        {
            get { return catVisibile; }
            set { catVisibile = value; }
        }

        public bool CatCampoDiSistema
        {
            get { return catCampoDiSistema; }
            set { catCampoDiSistema = value; }
        }

        public string CatMetadato
        {
            get { return catMetadato; }
            set { catMetadato = value; }
        }

        public string CatTabellaBaseProvenienza
        {
            get { return catTabellaBaseProvenienza; }
            set { catTabellaBaseProvenienza = value; }
        }

        public bool CatNascondiAdUtente
        {
            get { return catNascondiAdUtente; }
            set { catNascondiAdUtente = value; }
        }

        #endregion

        #region Proprietà di classe corpo tipo documento
        public System.Nullable<int> TPCodTipoDocumento
        {
            get { return _tpCodTipoDocumento; }
            set { _tpCodTipoDocumento = value; }
        }

        public System.Nullable<int> TPCodCampoTipoDocumento
        {
            get { return _tpCodCampo; }
            set { _tpCodCampo = value; }
        }

        public string TPDescrizione
        {
            get { return _tpDescrizione; }
            set { _tpDescrizione = value; }
        }

        public string TPTipo
        {
            get { return _tpTipo; }
            set { _tpTipo = value; }
        }

        public System.Nullable<short> TPLunghezza
        {
            get { return _tpLunghezza; }
            set { _tpLunghezza = value; }
        }

        public bool TPProgressivoNumerico
        {
            get { return _tpProgressivoNumerico; }
            set { _tpProgressivoNumerico = value; }
        }

        public bool TPProgressivoDataDa
        {
            get { return _tpProgressivoDataDa; }
            set { _tpProgressivoDataDa = value; }
        }

        public bool TPProgressivoDataA
        {
            get { return _tpProgressivoDataA; }
            set { _tpProgressivoDataA = value; }
        }

        public bool TPCampoRottura
        {
            get { return _tpCampoRottura; }
            set { _tpCampoRottura = value; }
        }

        public bool TPObbligatorio
        {
            get { return _tpObbligatorio; }
            set { _tpObbligatorio = value; }
        }

        public bool TPCampoControlloProgrLottoPrecedenti
        {
            get { return _tpCampoControlloProgrLottoPrecedenti; }
            set { _tpCampoControlloProgrLottoPrecedenti = value; }
        }

        public string TPCodiceMetadatoPostel
        {
            get { return _tpCodiceMetadatoPostel; }
            set { _tpCodiceMetadatoPostel = value; }
        }

        public bool TPDataInizioValiditaDocumenti
        {
            get { return _tpDataInizioValiditaDocumenti; }
            set { _tpDataInizioValiditaDocumenti = value; }
        }

        public bool TPDataFineValiditaDocumenti
        {
            get { return _tpDataFineValiditaDocumenti; }
            set { _tpDataFineValiditaDocumenti = value; }
        }
        #endregion

        public CorpoAssCategoriaTipoDocumento(object sender) : base (sender)
        {
            senderPerGestore = sender;
        }

        private const string NomeClasse = "CorpoAssCategoriaTipoDocumento";
        /// <summary>
        /// Error sender for the static GetByPk, which has no instance sender; it stays null unless
        /// a caller assigns it.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// Serve a prendere gli oggetti che appartengono alla corpo del tipo di documento che hanno una categoria
        /// </summary>
        /// <param name="iCodiceCategoria">Codice categoria</param>
        /// <param name="iTipoDocumento">Tipo Documento</param>
        public static System.Collections.Generic.List<CorpoAssCategoriaTipoDocumento> GetByPk(int iCodiceCategoria, int iTipoDocumento)
        {
            string NomeMetodo = "GetByPk";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Starts from every field of the category and drops system fields (CampoDiSistema
                // true), so those never become rows.
                CorpoCategoria_Collection corpoCategoria = CorpoCategoria.GetByCodice(iCodiceCategoria);
                System.Collections.Generic.List<CorpoCategoria>
                    listaCorpoCategoria = corpoCategoria.FindAll(delegate(CorpoCategoria c) { return c.CampoDiSistema == false; });

                System.Collections.Generic.List<CorpoAssCategoriaTipoDocumento> listaCorpo = new System.Collections.Generic.List<CorpoAssCategoriaTipoDocumento>();

                foreach (CorpoCategoria temp in listaCorpoCategoria)
                {
                    // Rows are created with a null sender, and CatTabellaBaseProvenienza is not
                    // copied below, so it stays null.
                    CorpoAssCategoriaTipoDocumento corpoAss = new CorpoAssCategoriaTipoDocumento(null);

                    corpoAss.CatCampoAggiuntivo = temp.CampoAggiuntivo;
                    corpoAss.CatCampoDiSistema = temp.CampoDiSistema;
                    corpoAss.CatChiavePrimaria = temp.ChiavePrimaria;
                    corpoAss.CatCodCampo = temp.CodCampo;
                    corpoAss.CatCodCategoria = temp.CodCategoria;
                    corpoAss.CatCodGruppo = temp.CodGruppo;
                    corpoAss.CatCodTabella = temp.CodTabella;
                    corpoAss.CatDescrizione = temp.Descrizione;
                    corpoAss.CatLunghezza = temp.Lunghezza;
                    corpoAss.CatMetadato = temp.Metadato;
                    corpoAss.CatNascondiAdUtente = temp.NascondiAdUtente;
                    corpoAss.CatNome = temp.Nome;
                    corpoAss.CatNumCampo = temp.NumCampo;
                    corpoAss.CatObbligatorio = temp.Obbligatorio;
                    corpoAss.CatPosizione = temp.Posizione;
                    corpoAss.CatTipo = temp.Tipo;
                    corpoAss.CatUnivoco = temp.Univoco;
                    corpoAss.CatValDefault = temp.ValDefault;
                    corpoAss.CatVisibile = temp.Visibile;

                    // The category record is read again for every field; its document type must
                    // equal iTipoDocumento or the row is skipped.
                    DB.AS_Categorie categoria = DB.AS_Categorie.GetByPk(temp.CodCategoria);

                    if (categoria.CodTipoDocumento == iTipoDocumento)
                    {
                        // A row is kept only when the category field has a link record and the
                        // linked document-type field exists; otherwise the Cat* values just copied
                        // are discarded. For example, with non-system fields 1, 2 and 3 and links
                        // only for 1 and 3, the list holds two rows.
                        DB.AS_CampiCategorie campoCategoria = DB.AS_CampiCategorie.GetByCategoriaNumCampo(temp.CodCategoria, temp.NumCampo);
                        if (campoCategoria != null)
                        {
                            CorpoTipoDocumento corpoTipoDocumento =
                                CorpoTipoDocumento.GetByPk(iTipoDocumento, Convert.ToInt32(campoCategoria.CodCampoTipoDocumento));

                            if (corpoTipoDocumento != null)
                            {
                                corpoAss.TPCampoControlloProgrLottoPrecedenti = corpoTipoDocumento.CampoControlloProgrLottoPrecedenti;
                                corpoAss.TPCampoRottura = corpoTipoDocumento.CampoRottura;
                                // The field code comes from the link record, while the other TP*
                                // values come from the document-type field itself.
                                corpoAss.TPCodCampoTipoDocumento = campoCategoria.CodCampoTipoDocumento;
                                corpoAss.TPCodiceMetadatoPostel = corpoTipoDocumento.CodiceMetadatoPostel;
                                corpoAss.TPCodTipoDocumento = corpoTipoDocumento.CodTipoDocumento;
                                corpoAss.TPDataFineValiditaDocumenti = corpoTipoDocumento.DataFineValiditaDocumenti;
                                corpoAss.TPDataInizioValiditaDocumenti = corpoTipoDocumento.DataInizioValiditaDocumenti;
                                corpoAss.TPDescrizione = corpoTipoDocumento.Descrizione;
                                corpoAss.TPLunghezza = corpoTipoDocumento.Lunghezza;
                                corpoAss.TPObbligatorio = corpoTipoDocumento.Obbligatorio;
                                corpoAss.TPProgressivoDataA = corpoTipoDocumento.ProgressivoDataA;
                                corpoAss.TPProgressivoDataDa = corpoTipoDocumento.ProgressivoDataDa;
                                corpoAss.TPProgressivoNumerico = corpoTipoDocumento.ProgressivoNumerico;
                                corpoAss.TPTipo = corpoTipoDocumento.Tipo;
                                listaCorpo.Add(corpoAss);
                            }
                        }
                    }
                }

                return listaCorpo; //Ritorna la lista di corpoAss.
            }
            catch (Exception exc)
            {
                // On any exception the error is logged against senderStatico and null is returned.
                // Callers therefore get null on failure and an empty list for a category with no
                // linked fields.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }

        /// <summary>
        /// Imposta come campi aggiuntivi gli elementi della lista CorpoCategoria passata.
        /// </summary>
        public bool AggiungiCorpoByCorpoCategoria(System.Collections.Generic.List<CorpoCategoria> lstCorpoCampiPersonalizzati)
        {
            string NomeMetodo = "AggiungiCorpoByCampiPersonalizzati";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Changes the CorpoCategoria objects passed in, in place. Each one becomes an
                // additional, non-system, non-key field with no table, field, group or base-table
                // origin. This instance's own properties are not touched. A null list makes the
                // foreach throw, which is logged and returns false.
                foreach (CorpoCategoria corpoCat in lstCorpoCampiPersonalizzati)
                {
                    corpoCat.CampoAggiuntivo = true;
                    corpoCat.CampoDiSistema = false;
                    corpoCat.ChiavePrimaria = false;
                    corpoCat.CodCampo = null;
                    corpoCat.CodGruppo = null;
                    corpoCat.CodTabella = null;
                    corpoCat.TabellaBaseProvenienza = String.Empty;
                }

                return true;
            }
            catch (Exception exc)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return false;
            }
        }
    }
}
