/*
 * Maps body fields of document categories between DB.As_CategorieDocumentiCorpo records and this
 * editable object, and validates a whole set of these mappings before it is saved. Reading goes
 * through GetAllCollection or GetByCodiceCategoria, which turn each record into an instance with
 * GetDB and translate "S"/"N" flags into booleans. Writing goes the other way through
 * ValorizzaRecordByDB. Salva converts the edited collection, loads or creates the category header,
 * runs Valida, and only then asks the DB collection to save. Valida checks the document type and
 * the type compatibility of each linked row, and through ValidaEsistenzaMappatura checks that
 * every body field of the document type is linked exactly once.
 */
using System;
using System.Collections.Generic;
using Utility;
using GestoreMessaggi;
namespace GestoreFramework
{
    /// <summary>
    /// One instance per mapping row: a category field, optionally linked to a body field of the
    /// document type through TipiDocumento_CodCampo.
    /// </summary>
    public class ClsAsCategorieDocumentiCorpo : Cls_Base
    {
        #region attibuti
        /// <summary>
        /// Class name that is combined with the method name through GetChiamante to label error
        /// reports.
        /// </summary>
        private const string NomeClasse = "ClsAsCategorieDocumentiCorpo";
        /// <summary>
        /// Sender used for error reports by the static methods, which have no instance sender; the
        /// instance methods use senderPerGestore instead.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// Description, type and length of the category field. For each linked row, Valida passes
        /// type and length to ConfrontaCampiTipo together with Tipo and Lunghezza.
        /// </summary>
        private string _CategoriaDescrizione;
        private string _CategoriaTipo;
        private Nullable<short> _CategoriaLunghezza;
        private string _Descrizione;
        private string _Tipo;
        private Nullable<short> _Lunghezza;
        /// <summary>
        /// Every Boolean flag here and below is stored in the record as a string.
        /// ValorizzaRecordByDB writes "S" for true and "N" for false, and GetDB reads only an exact
        /// "S" as true.
        /// </summary>
        private Boolean _ProgressivoNumerico;
        private Boolean _ProgressivoDataDa;
        private Boolean _ProgressivoDataA;
        /// <summary>
        /// GetDB fills this from the record and adds a " ( gruppo n )" suffix when CodGruppo has a
        /// value.
        /// </summary>
        private string _DescrizioneTabellaBase;
        private Nullable<int> _CodScheda;
        private Nullable<int> _NumCampo;
        private Nullable<int> _CodGruppo;
        private Nullable<int> _CodCategoria;
        private Nullable<int> _CodCampoCategoria;
        private Nullable<int> _CodCampoTipoDocumento;
        /// <summary>
        /// Code of the linked document type field, stored in the record column Expr10. Null means
        /// the row is not linked, and Valida leaves such rows out of every check.
        /// </summary>
        private Nullable<int> _TipiDocumento_CodCampo;
        private Nullable<int> _CodTipoDocumento;
        private Boolean _CampoDiSistema;
        private Boolean _Visibile;
        private Boolean _CampoRottura;
        private Boolean _Obbligatorio;
        private Boolean _CampoControlloProgrLottoPrecedenti;
        private string _CodiceMetadatoPostel;
        private Boolean _DataInizioValiditaDocumenti;
        private Boolean _DataFineValiditaDocumenti;
        private Nullable<int> _CodCampo;
        private string _Nome;
        private string _ValDefault;
        private Boolean _CampoAggiuntivo;
        private Boolean _Univoco;
        private Boolean _CampoCategoriaObbligatorio;
        private string _Metadato;
        private Boolean _NascondiAdUtente;
        private Nullable<int> _CodTabella;
        private Nullable<int> _Posizione;
        private Boolean _ChiavePrimaria;
        private Boolean _IsNew;
        #endregion
        #region costruttori
        public ClsAsCategorieDocumentiCorpo()
        { }
        public ClsAsCategorieDocumentiCorpo(object sender)
            : base(sender) { }
        #endregion
        #region Proprieta
        public string CategoriaDescrizione
        {
            get { return this._CategoriaDescrizione; }
            set
            {
                this._CategoriaDescrizione = value;
            }
        }
        public string CategoriaTipo
        {
            get { return this._CategoriaTipo; }
            set
            {
                this._CategoriaTipo = value;
            }
        }
        public Nullable<short> CategoriaLunghezza
        {
            get { return this._CategoriaLunghezza; }
            set
            {
                this._CategoriaLunghezza = value;
            }
        }
        public string Descrizione
        {
            get { return this._Descrizione; }
            set
            {
                this._Descrizione = value;
            }
        }
        public string Tipo
        {
            get { return this._Tipo; }
            set
            {
                this._Tipo = value;
            }
        }
        public Nullable<short> Lunghezza
        {
            get { return this._Lunghezza; }
            set
            {
                this._Lunghezza = value;
            }
        }
        public Boolean ProgressivoNumerico
        {
            get { return this._ProgressivoNumerico; }
            set
            {
                this._ProgressivoNumerico = value;
            }
        }
        public Boolean ProgressivoDataDa
        {
            get { return this._ProgressivoDataDa; }
            set
            {
                this._ProgressivoDataDa = value;
            }
        }
        public Boolean ProgressivoDataA
        {
            get { return this._ProgressivoDataA; }
            set
            {
                this._ProgressivoDataA = value;
            }
        }
        public string DescrizioneTabellaBase
        {
            get { return this._DescrizioneTabellaBase; }
            set
            {
                this._DescrizioneTabellaBase = value;
            }
        }
        public Nullable<int> CodScheda
        {
            get { return this._CodScheda; }
            set
            {
                this._CodScheda = value;
            }
        }
        public Nullable<int> NumCampo
        {
            get { return this._NumCampo; }
            set
            {
                this._NumCampo = value;
            }
        }
        public Nullable<int> CodGruppo
        {
            get { return this._CodGruppo; }
            set
            {
                this._CodGruppo = value;
            }
        }
        public Nullable<int> CodCategoria
        {
            get { return this._CodCategoria; }
            set
            {
                this._CodCategoria = value;
            }
        }
        public Nullable<int> CodCampoCategoria
        {
            get { return this._CodCampoCategoria; }
            set
            {
                this._CodCampoCategoria = value;
            }
        }
        public Nullable<int> CodCampoTipoDocumento
        {
            get { return this._CodCampoTipoDocumento; }
            set
            {
                this._CodCampoTipoDocumento = value;
            }
        }
        public Nullable<int> TipiDocumento_CodCampo
        {
            get { return this._TipiDocumento_CodCampo; }
            set
            {
                this._TipiDocumento_CodCampo = value;
            }
        }
        public Nullable<int> CodTipoDocumento
        {
            get { return this._CodTipoDocumento; }
            set
            {
                this._CodTipoDocumento = value;
            }
        }

        public Boolean CampoDiSistema
        {
            get { return this._CampoDiSistema; }
            set
            {
                this._CampoDiSistema = value;
            }
        }

        public Boolean Visibile
        {
            get { return this._Visibile; }
            set
            {
                this._Visibile = value;
            }
        }
        public Boolean CampoRottura
        {
            get { return this._CampoRottura; }
            set
            {
                this._CampoRottura = value;
            }
        }
        public Boolean Obbligatorio
        {
            get { return this._Obbligatorio; }
            set
            {
                this._Obbligatorio = value;
            }
        }
        public Boolean CampoControlloProgrLottoPrecedenti
        {
            get { return this._CampoControlloProgrLottoPrecedenti; }
            set
            {
                this._CampoControlloProgrLottoPrecedenti = value;
            }
        }
        public string CodiceMetadatoPostel
        {
            get { return this._CodiceMetadatoPostel; }
            set
            {
                this._CodiceMetadatoPostel = value;
            }
        }
        public Boolean DataInizioValiditaDocumenti
        {
            get { return this._DataInizioValiditaDocumenti; }
            set
            {
                this._DataInizioValiditaDocumenti = value;
            }
        }
        public Boolean DataFineValiditaDocumenti
        {
            get { return this._DataFineValiditaDocumenti; }
            set
            {
                this._DataFineValiditaDocumenti = value;
            }
        }
        public Nullable<int> CodCampo
        {
            get { return this._CodCampo; }
            set
            {
                this._CodCampo = value;
            }
        }
        public string Nome
        {
            get { return this._Nome; }
            set
            {
                this._Nome = value;
            }
        }
        public string ValDefault
        {
            get { return this._ValDefault; }
            set
            {
                this._ValDefault = value;
            }
        }
        public Boolean CampoAggiuntivo
        {
            get { return this._CampoAggiuntivo; }
            set
            {
                this._CampoAggiuntivo = value;
            }
        }
        public Boolean Univoco
        {
            get { return this._Univoco; }
            set
            {
                this._Univoco = value;
            }
        }
        public Boolean CampoCategoriaObbligatorio
        {
            get { return this._CampoCategoriaObbligatorio; }
            set
            {
                this._CampoCategoriaObbligatorio = value;
            }
        }
        public string Metadato
        {
            get { return this._Metadato; }
            set
            {
                this._Metadato = value;
            }
        }
        public Boolean NascondiAdUtente
        {
            get { return this._NascondiAdUtente; }
            set
            {
                this._NascondiAdUtente = value;
            }
        }
        public Nullable<int> CodTabella
        {
            get { return this._CodTabella; }
            set
            {
                this._CodTabella = value;
            }
        }
        public Nullable<int> Posizione
        {
            get { return this._Posizione; }
            set
            {
                this._Posizione = value;
            }
        }
        public Boolean ChiavePrimaria
        {
            get { return this._ChiavePrimaria; }
            set
            {
                this._ChiavePrimaria = value;
            }
        }
        #endregion
        #region metodi

        /// <summary>
        /// Builds a new DB record from the current values, turning each boolean into "S" or "N" and
        /// TipiDocumento_CodCampo into Expr10. If construction throws, the error is reported and
        /// null is returned.
        /// </summary>
        public DB.As_CategorieDocumentiCorpo ValorizzaRecordByDB()
        {
            string NomeMetodo = "ValorizzaRecordByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // DescrizioneTabellaBase is written as held, so a value loaded by GetDB carries
                // its group suffix into the new record.
                return new DB.As_CategorieDocumentiCorpo
                {
                    CategoriaDescrizione = CategoriaDescrizione,
                    CategoriaTipo = CategoriaTipo,
                    CategoriaLunghezza = CategoriaLunghezza,
                    Descrizione = Descrizione,
                    Tipo = Tipo,
                    Lunghezza = Lunghezza,
                    ProgressivoNumerico = ProgressivoNumerico ? "S" : "N",
                    ProgressivoDataDa = ProgressivoDataDa ? "S" : "N",
                    ProgressivoDataA = ProgressivoDataA ? "S" : "N",
                    CodScheda = CodScheda,
                    DescrizioneTabellaBase = DescrizioneTabellaBase,
                    NumCampo = NumCampo,
                    CodGruppo = CodGruppo,
                    CodCategoria = CodCategoria,
                    CodCampoCategoria = CodCampoCategoria,
                    CodCampoTipoDocumento = CodCampoTipoDocumento,
                    Expr10 = this.TipiDocumento_CodCampo,
                    CodTipoDocumento = CodTipoDocumento,
                    CampoDiSistema = CampoDiSistema ? "S" : "N",
                    Visibile = Visibile ? "S" : "N",
                    CampoRottura = CampoRottura ? "S" : "N",
                    Obbligatorio = Obbligatorio ? "S" : "N",
                    CampoControlloProgrLottoPrecedenti = CampoControlloProgrLottoPrecedenti ? "S" : "N",
                    CodiceMetadatoPostel = CodiceMetadatoPostel,
                    DataInizioValiditaDocumenti = DataInizioValiditaDocumenti ? "S" : "N",
                    DataFineValiditaDocumenti = DataFineValiditaDocumenti ? "S" : "N",
                    CodCampo = CodCampo,
                    Nome = Nome,
                    ValDefault = ValDefault,
                    CampoAggiuntivo = CampoAggiuntivo ? "S" : "N",
                    Univoco = Univoco ? "S" : "N",
                    CampoCategoriaObbligatorio = CampoCategoriaObbligatorio ? "S" : "N",
                    Metadato = Metadato,
                    NascondiAdUtente = NascondiAdUtente ? "S" : "N",
                    CodTabella = CodTabella,
                    Posizione = Posizione,
                    ChiavePrimaria = ChiavePrimaria ? "S" : "N",
                };

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }



        /// <summary>
        /// Loads every record and converts each one with GetDB. When a single conversion fails,
        /// GetDB reports the error and returns null, and that null is still added to the list. When
        /// the whole load throws, the method returns null rather than an empty collection.
        /// </summary>
        public static ClsAsCategorieDocumentiCorpo_Collection GetAllCollection()
        {
            string NomeMetodo = "GetAllCollection";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.As_CategorieDocumentiCorpo_Collection collDB = DB.As_CategorieDocumentiCorpo.GetAllCollection();
                ClsAsCategorieDocumentiCorpo_Collection collGest = new ClsAsCategorieDocumentiCorpo_Collection();
                if (collGest != null)
                {
                    foreach (DB.As_CategorieDocumentiCorpo singleDB in collDB)
                    {
                        collGest.Add(GetDB(singleDB));
                    }
                }
                return collGest;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }
        /// <summary>
        /// Builds an instance from one record, the inverse of ValorizzaRecordByDB except for
        /// DescrizioneTabellaBase. A flag is true only for the exact string "S"; "N", null,
        /// lower-case "s" or any other text gives false.
        /// </summary>
        private static ClsAsCategorieDocumentiCorpo GetDB(DB.As_CategorieDocumentiCorpo t)
        {
            string NomeMetodo = "GetDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                ClsAsCategorieDocumentiCorpo gest = new ClsAsCategorieDocumentiCorpo();

                gest.CategoriaDescrizione = t.CategoriaDescrizione;
                gest.CategoriaTipo = t.CategoriaTipo;
                gest.CategoriaLunghezza = t.CategoriaLunghezza;
                gest.Descrizione = t.Descrizione;
                gest.Tipo = t.Tipo;
                gest.Lunghezza = t.Lunghezza;
                gest.ProgressivoNumerico = (t.ProgressivoNumerico == "S" ? true : false);
                gest.ProgressivoDataDa = (t.ProgressivoDataDa == "S" ? true : false);
                gest.ProgressivoDataA = (t.ProgressivoDataA == "S" ? true : false);
                gest.CodScheda = t.CodScheda;
                // Example: DescrizioneTabellaBase "Clienti" with CodGruppo 3 becomes "Clienti (
                // gruppo 3 )". With CodGruppo null it stays "Clienti".
                gest.DescrizioneTabellaBase = t.DescrizioneTabellaBase; if (t.CodGruppo != null) gest.DescrizioneTabellaBase += " ( gruppo " + t.CodGruppo.Value.ToString() + " )";
                gest.NumCampo = t.NumCampo;
                gest.CodGruppo = t.CodGruppo;
                gest.CodCategoria = t.CodCategoria;
                gest.CodCampoCategoria = t.CodCampoCategoria;
                gest.CodCampoTipoDocumento = t.CodCampoTipoDocumento;
                // The record exposes the link to the document type field under the column name
                // Expr10.
                gest.TipiDocumento_CodCampo = t.Expr10;
                gest.CodTipoDocumento = t.CodTipoDocumento;
                gest.CampoDiSistema = (t.CampoDiSistema == "S" ? true : false);
                gest.Visibile = (t.Visibile == "S" ? true : false);
                gest.CampoRottura = (t.CampoRottura == "S" ? true : false);
                gest.Obbligatorio = (t.Obbligatorio == "S" ? true : false);
                gest.CampoControlloProgrLottoPrecedenti = (t.CampoControlloProgrLottoPrecedenti == "S" ? true : false);
                gest.CodiceMetadatoPostel = t.CodiceMetadatoPostel;
                gest.DataInizioValiditaDocumenti = (t.DataInizioValiditaDocumenti == "S" ? true : false);
                gest.DataFineValiditaDocumenti = (t.DataFineValiditaDocumenti == "S" ? true : false);
                gest.CodCampo = t.CodCampo;
                gest.Nome = t.Nome;
                gest.ValDefault = t.ValDefault;
                gest.CampoAggiuntivo = (t.CampoAggiuntivo == "S" ? true : false);
                gest.Univoco = (t.Univoco == "S" ? true : false);
                gest.CampoCategoriaObbligatorio = (t.CampoCategoriaObbligatorio == "S" ? true : false);
                gest.Metadato = t.Metadato;
                gest.NascondiAdUtente = (t.NascondiAdUtente == "S" ? true : false);
                gest.CodTabella = t.CodTabella;
                gest.Posizione = t.Posizione;
                gest.ChiavePrimaria = (t.ChiavePrimaria == "S" ? true : false);


                return gest;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }


        }
        /// <summary>
        /// Same conversion as GetAllCollection, limited to the records of one category. A null
        /// result from the DB layer gives an empty collection, while an exception gives null.
        /// </summary>
        public static ClsAsCategorieDocumentiCorpo_Collection GetByCodiceCategoria(int codiceCategoria)
        {
            string NomeMetodo = "GetAllCollection";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.As_CategorieDocumentiCorpo_Collection collDB = DB.As_CategorieDocumentiCorpo.GetByCodiceCategoria(codiceCategoria);
                ClsAsCategorieDocumentiCorpo_Collection collGest = new ClsAsCategorieDocumentiCorpo_Collection();
                if (collDB != null)
                {
                    foreach (DB.As_CategorieDocumentiCorpo singleDB in collDB)
                    {
                        collGest.Add(GetDB(singleDB));
                    }
                }
                return collGest;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Saves all mappings of one category. Each edited row is converted first. The category
        /// header is then loaded by code, or created as new with that code, and given the grouping
        /// class and document type passed in, so Valida checks the values about to be saved rather
        /// than the stored ones. Valida reports its own errors (bstampaErrore true). On failure the
        /// method returns false without saving and leaves Err empty. On success, both the result
        /// and Err come from the DB collection's Save.
        /// </summary>
        public bool Salva(ClsAsCategorieDocumentiCorpo_Collection collCampiAss, int codiceCategoria, int codTipoDocumento, string codClasseRaggruppamento, out string Err)
        {
            Err = "";
            DB.As_CategorieDocumentiCorpo_Collection collDB = new DB.As_CategorieDocumentiCorpo_Collection();
            foreach (ClsAsCategorieDocumentiCorpo singleGest in collCampiAss)
            {
                collDB.Add(singleGest.ValorizzaRecordByDB());
            }

            ClsCategorieAs categoriaAssociata = ClsCategorieAs.GetByCodCategoria(codiceCategoria);
            if (categoriaAssociata == null)
            {
                categoriaAssociata = new ClsCategorieAs();
                categoriaAssociata.IsNew = true;
                categoriaAssociata.CodCategoria = codiceCategoria;
            }
            categoriaAssociata.CodClasseRaggruppamento = codClasseRaggruppamento;
            categoriaAssociata.CodTipoDocumento = codTipoDocumento;
            string err = "";

            if (Valida(categoriaAssociata, collCampiAss, out err, true))
                return collDB.Save(codiceCategoria, codTipoDocumento, codClasseRaggruppamento, out Err);

            return false;
        }



        /// <summary>
        /// Checks a set of mappings against the category header in a fixed order and stops at the
        /// first stage that fails: document type code 0, at least one linked row, document type
        /// known, grouping class when required, type compatibility of linked rows, then exact
        /// coverage of the document type's fields. erroreRet always receives the message, and
        /// bstampaErrore decides whether it is also sent to GeneraErrore.
        /// </summary>
        public bool Valida(ClsCategorieAs categoriaAssociata, ClsAsCategorieDocumentiCorpo_Collection collCampiAss, out string erroreRet, bool bstampaErrore)
        {
            string nomeMetodo = "Valida";
            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                erroreRet = "";
                /* Se il codice tipo documento è 0 => considera ins i doc manuale => esce senza controllo */
                if (categoriaAssociata.CodTipoDocumento == 0)
                {
                    // Code 0 accepts the set without any further check, even when rows are linked
                    // or the collection is empty.
                    return true;//Nn ci sono tipi documenti associati
                }
                //Controllo che ci siano campi associati
                bool tipoDocumentoAssociato = false;
                // The scan ends at the first linked row. One linked row is enough to pass this
                // stage; full coverage is checked later by ValidaEsistenzaMappatura.
                foreach (ClsAsCategorieDocumentiCorpo singleGest in collCampiAss)
                {
                    if (singleGest.TipiDocumento_CodCampo != null)
                    {
                        tipoDocumentoAssociato = true;
                        break;
                    }
                }
                if (!tipoDocumentoAssociato)
                {
                    erroreRet = "Attenzione non sono stati collegati tutti i campi previsti per il tipo documento associato alla categoria";
                    if (bstampaErrore)
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, erroreRet, ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                //Prima di controllare i campi verifico il tipo documento
                TestaTipoDocumento TipoDocumento;
                // A null code is not equal to 0, so it passes the first test. If no row is linked,
                // the caller sees the missing-link message instead of this one.
                if (categoriaAssociata.CodTipoDocumento == null)
                {
                    erroreRet = "Codice tipo Documento obbligatorio.";
                    if (bstampaErrore)
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, erroreRet, ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }

                // An unknown code gets the same message as a missing one.
                TipoDocumento = TestaTipoDocumento.GetByPk(categoriaAssociata.CodTipoDocumento.Value);
                if (TipoDocumento == null)
                {
                    erroreRet = "Codice tipo Documento obbligatorio.";
                    if (bstampaErrore)
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, erroreRet, ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                // The grouping class is required only for document types that admit progressive
                // checks, and both null and an empty string fail.
                if (TipoDocumento.AmmetteControlloProgressivi)
                    if (string.IsNullOrEmpty(categoriaAssociata.CodClasseRaggruppamento))
                    {
                        erroreRet = "Codice Classe Raggruppamento obbligatorio.";
                        if (bstampaErrore)
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, erroreRet, ClsStrutture.enumTipoErrore.ERRORE);
                        return false;
                    }
                //Passato il controllo del tipo documento, passo a quello dei campi
                string erroreRetCategoria = string.Empty;
                bool retValCampo = false;
                string erroreRetCampo = string.Empty;
                // Every linked row is compared and every mismatch message is collected, one per
                // line, so all incompatibilities are reported together instead of only the first.
                foreach (ClsAsCategorieDocumentiCorpo singleGest in collCampiAss)
                {
                    if (singleGest.TipiDocumento_CodCampo != null)// Controllo effettuato solo sui campi effettivamente associati a un campo tipo documento
                    {
                        erroreRetCampo = string.Empty;
                        retValCampo = Utility.ClsUtilityCompareCampi.ConfrontaCampiTipo(singleGest.CategoriaDescrizione, singleGest.CategoriaTipo, singleGest.CategoriaLunghezza, singleGest.Tipo, singleGest.Lunghezza, out erroreRetCampo);
                        if (!retValCampo)
                        {
                            erroreRetCategoria += erroreRetCampo + Environment.NewLine;
                        }
                    }
                }
                if (erroreRetCategoria != string.Empty)
                {
                    erroreRet = "Attenzione associazioni non coerenti:" + Environment.NewLine + erroreRetCategoria;
                    if (bstampaErrore)
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, erroreRet, ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }
                erroreRetCategoria = string.Empty;
                // Runs only when all linked rows are type-compatible. Failure is read from the
                // returned message text: any non-empty text rejects the set.
                ValidaEsistenzaMappatura(categoriaAssociata, collCampiAss, out erroreRetCategoria);
                if (erroreRetCategoria != string.Empty)
                {
                    erroreRet = "Attenzione associazioni non coerenti:" + Environment.NewLine + erroreRetCategoria;
                    if (bstampaErrore)
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, erroreRet, ClsStrutture.enumTipoErrore.ERRORE);
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any exception becomes a false result with the exception text as the message.
                // This report has no caller label.
                erroreRet = ex.ToString();
                if (bstampaErrore)
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, null, erroreRet, ClsStrutture.enumTipoErrore.ERRORE);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks that each body field of the document type is linked by exactly one row. Example:
        /// with document type fields A and B, and two rows linked to A but none to B, it adds an
        /// "associato a più campi" line for A and a "non associato" line for B, and returns false.
        /// Rows linked to codes outside the document type are not reported. A null field list from
        /// the DB returns true with an empty message.
        /// </summary>
        public static bool ValidaEsistenzaMappatura( ClsCategorieAs categoriaAssociata, ClsAsCategorieDocumentiCorpo_Collection collCampiAss, out String errore)
        {
            bool ret = true;
            CorpoTipoDocumento_Collection collDBTipoDoc = new CorpoTipoDocumento_Collection();
            errore = string.Empty;
            // Needs a non-null CodTipoDocumento because of .Value; Valida checks this before
            // calling.
            collDBTipoDoc = CorpoTipoDocumento.GetByCodTipoDocumento(categoriaAssociata.CodTipoDocumento.Value);
            List<ClsAsCategorieDocumentiCorpo> result;
            if (collDBTipoDoc != null)
            {
                foreach (CorpoTipoDocumento item in collDBTipoDoc)
                {
                    // Validazione della sola presenza del campo
                    result = collCampiAss.FindAll(x => x.TipiDocumento_CodCampo == item.CodCampo);
                    if (result != null)
                    {
                        if (result.Count == 0)
                        {
                            errore += "Campo Tipo documento " + item.Descrizione + " non associato" + Environment.NewLine;
                            ret = false;
                        }
                        if (result.Count > 1)
                        {
                            errore += "Campo Tipo documento " + item.Descrizione + "  associato a più campi" + Environment.NewLine; ;
                            ret = false;
                        }
                    }
                    else
                    {
                        errore += "Campo Tipo documento " + item.Descrizione + " non associato" + Environment.NewLine; ;
                        ret = false;

                    }
                }
            }
            return ret;
        }


      


        #endregion
    }
    /// <summary>
    /// List of mappings passed between the read methods, Salva and Valida.
    /// TotaleRighePerPaginazione is a separate counter, default 0, and is not derived from Count.
    /// </summary>
    [Serializable]
    public class ClsAsCategorieDocumentiCorpo_Collection : List<ClsAsCategorieDocumentiCorpo>
    {
        private int _totaleRighePerPaginazione = 0;
        public int TotaleRighePerPaginazione { get { return this._totaleRighePerPaginazione; } set { this._totaleRighePerPaginazione = value; } }
    }
}
