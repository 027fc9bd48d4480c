/*
 * Converts document-type definitions between database records and two editable objects: a header
 * (TestaTipoDocumento) and its body fields (CorpoTipoDocumento). Records come in through static
 * lookups that delegate to the DB classes, and each row is mapped so that "S" becomes true and any
 * other flag value becomes false. Writes go the other way: the current property values are copied
 * into a fresh DB record, with booleans written back as "S" or "N", and that record's Insert,
 * Update or Delete is called. Every method catches its own exceptions, passes them to GeneraErrore
 * and returns a fallback value (null, 0, -1 or false), so callers must check return values.
 * Validation lives in separate methods, and the write methods do not call it.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{
    /// <summary>
    /// Parte corpo
    /// </summary>
    public class CorpoTipoDocumento : Cls_Base
    {
        #region PRIVATE

        /// <summary>
        /// Combined with each method's NomeMetodo through GetChiamante to build the caller label
        /// attached to error reports.
        /// </summary>
        private const string NomeClasse = "CorpoTipoDocumento";
        /// <summary>
        /// Static, so one value is shared by every instance; the static lookups, GetMaxCod and
        /// ValorizzaRecordByDB report errors against it, while Insert, Update, Delete and
        /// ValidaRigaCorpoTipoDocumento use the inherited senderPerGestore instead.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// Together with _CodCampo this is the pair that GetByPk looks up; Insert derives CodCampo
        /// from the other fields sharing this document type.
        /// </summary>
        private int? _CodTipoDocumento;
        private int? _CodCampo;
        private string _Descrizione;
        private string _Tipo;
        private short? _Lunghezza;
        /// <summary>
        /// The three progressive flags are read by TestaTipoDocumento.Valida: when the header
        /// allows progressive checks, at least one field must have ProgressivoNumerico,
        /// ProgressivoDataDa or ProgressivoDataA set.
        /// </summary>
        private bool _ProgressivoNumerico;
        private bool _ProgressivoDataDa;
        private bool _ProgressivoDataA;
        /// <summary>
        /// When true on an alphanumeric field, ValidaRigaCorpoTipoDocumento caps Lunghezza at 255.
        /// </summary>
        private bool _CampoRottura;
        private bool _Obbligatorio;
        private bool _CampoControlloProgrLottoPrecedenti;
        private string _CodiceMetadatoPostel;
        /// <summary>
        /// TestaTipoDocumento.Valida requires at least one field of the document type with this
        /// flag set, and at least one with _DataFineValiditaDocumenti set.
        /// </summary>
        private bool _DataInizioValiditaDocumenti;
        private bool _DataFineValiditaDocumenti;
        /// <summary>
        /// Holds a field code of the same document type; Delete nulls this value on the records
        /// GetByCodiceObbligatorieta returns for the field being removed.
        /// </summary>
        private int? _CodCampoObbligatorietaAlternativa;
        private string _AttributoDocEasy;

        /// <summary>
        /// Starts true for objects built in code; GetCampiTabellaBF sets it to false for objects
        /// loaded from the database. Insert does not change it.
        /// </summary>
        private bool _IsNew = true;
        #endregion
        #region COSTRUTTORI

        /// <summary>
        /// Used by GetCampiTabellaBF's object initializer; no sender is passed to the base class
        /// here.
        /// </summary>
        public CorpoTipoDocumento() { }

        public CorpoTipoDocumento(object sender) : base(sender)
        {

        }
        #endregion
        #region PROPERTIES


        public int? CodTipoDocumento
        {
            get { return _CodTipoDocumento; }
            set { _CodTipoDocumento = value; }
        }

        public int? CodCampo
        {
            get { return _CodCampo; }
            set { _CodCampo = value; }
        }

        public string Descrizione
        {
            get { return _Descrizione; }
            set { _Descrizione = value; }
        }

        public string Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        /// <summary>
        /// Nullable: a null length passes the 255-character check in ValidaRigaCorpoTipoDocumento,
        /// because a comparison with null is false.
        /// </summary>
        public short? Lunghezza
        {
            get { return _Lunghezza; }
            set { _Lunghezza = value; }
        }

        public bool ProgressivoNumerico
        {
            get { return _ProgressivoNumerico; }
            set { _ProgressivoNumerico = value; }
        }


        public bool ProgressivoDataDa
        {
            get { return _ProgressivoDataDa; }
            set { _ProgressivoDataDa = value; }
        }

        public bool ProgressivoDataA
        {
            get { return _ProgressivoDataA; }
            set { _ProgressivoDataA = value; }
        }


        public bool CampoRottura
        {
            get { return _CampoRottura; }
            set { _CampoRottura = value; }
        }

        public bool Obbligatorio
        {
            get { return _Obbligatorio; }
            set { _Obbligatorio = value; }
        }

        public bool CampoControlloProgrLottoPrecedenti
        {
            get { return _CampoControlloProgrLottoPrecedenti; }
            set { _CampoControlloProgrLottoPrecedenti = value; }
        }

        public string CodiceMetadatoPostel
        {
            get { return _CodiceMetadatoPostel; }
            set { _CodiceMetadatoPostel = value; }
        }

        public bool DataInizioValiditaDocumenti
        {
            get { return _DataInizioValiditaDocumenti; }
            set { _DataInizioValiditaDocumenti = value; }
        }

        public bool DataFineValiditaDocumenti
        {
            get { return _DataFineValiditaDocumenti; }
            set { _DataFineValiditaDocumenti = value; }
        }

        public int? CodCampoObbligatorietaAlternativa
        {
            get { return _CodCampoObbligatorietaAlternativa; }
            set { _CodCampoObbligatorietaAlternativa = value; }
        }

        public string AttributoDocEasy
        {
            get { return _AttributoDocEasy; }
            set { _AttributoDocEasy = value; }
        }

        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        #endregion
        #region METODI
        /// <summary>
        /// Computes the next field code for a document type by scanning every field it has and
        /// returning the highest CodCampo plus one. For example, existing codes 1, 3 and 7 give 8,
        /// and a type with no fields gives 1.
        /// </summary>
        private int GetMaxCod(object codTipoDocumento)
        {
            const string NomeMetodo = "GetMaxCod";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                int maxCodCampo = 0;
                CorpoTipoDocumento_Collection lista = GetByCodTipoDocumento(codTipoDocumento);

                // GetByCodTipoDocumento returns null only after an exception; in that case the
                // scan is skipped and the result is 1.
                if (lista != null)
                {
                    foreach (var campo in lista)
                    {
                        // A null CodCampo compares as false, so such a field is ignored and does
                        // not affect the maximum.
                        if (campo.CodCampo > maxCodCampo)
                            maxCodCampo = campo.CodCampo.Value;
                    }
                }

                return maxCodCampo + 1;
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                // An exception is reported and -1 is returned; Insert assigns whatever comes back
                // to CodCampo.
                return -1;
            }
        }

        /// <summary>
        /// Passes both keys straight to the DB layer. Unlike the other lookups, a failure here is
        /// not reported: the exception is dropped and null is returned.
        /// </summary>
        public static Dictionary<int, string> getElencoCampiAssociatiByCategoriaByDocumento(object codCategoria, object codTipoDocumento)
        {
            const string NomeMetodo = "getElencoCampiAssociatiByCategoriaByDocumento";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                return DB.AS_TipiDocumento_Corpo.getElencoCampiAssociatiByCategoriaByDocumento(codCategoria, codTipoDocumento);
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// Same contract as getElencoCampiAssociatiByCategoriaByDocumento, but it reads through the
        /// corresponding DB query for the DocEasy attribute. Failures are also dropped silently and
        /// null is returned.
        /// </summary>
        public static Dictionary<int, string> getElencoCampiAssociatiByCategoriaByDocumentoDocEasy(object codCategoria, object codTipoDocumento)
        {
            const string NomeMetodo = "getElencoCampiAssociatiByCategoriaByDocumento";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                return DB.AS_TipiDocumento_Corpo.getElencoCampiAssociatiByCategoriaByDocumentoDocEasy(codCategoria, codTipoDocumento);
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// Loads every body field of one document type. A null DB result gives an empty collection,
        /// while an exception gives null after reporting, so callers have to tell these two cases
        /// apart.
        /// </summary>
        public static CorpoTipoDocumento_Collection GetByCodTipoDocumento(object codTipoDocumento)
        {
            const string NomeMetodo = "GetByCodTipoDocumento";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_TipiDocumento_Corpo_Collection lstDb = DB.AS_TipiDocumento_Corpo.GetByCodice(codTipoDocumento);
                CorpoTipoDocumento_Collection lstBF = new CorpoTipoDocumento_Collection();

                if (lstDb != null)
                {
                    foreach (var item in lstDb)
                    {
                        // Each DB row is mapped through GetCampiTabellaBF, and the collection
                        // keeps the order of the DB collection.
                        lstBF.Add(GetCampiTabellaBF(item));
                    }
                }
                return lstBF;
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }

        /// <summary>
        /// Maps one DB row to a business object. Each flag is true only for the exact string "S",
        /// so "N", null, an empty string or a lowercase "s" all become false. A null row gives
        /// null.
        /// </summary>
        private static CorpoTipoDocumento GetCampiTabellaBF(DB.AS_TipiDocumento_Corpo campiTabellaDB)
        {
            const string NomeMetodo = "GetCampiTabellaBF";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                if (campiTabellaDB == null)
                    return null;

                // IsNew is set to false so the loaded object is marked as coming from the
                // database, unlike an object made with a constructor.
                return new CorpoTipoDocumento
                {
                    CampoControlloProgrLottoPrecedenti = campiTabellaDB.CampoControlloProgrLottoPrecedenti == "S" ? true : false,
                    CampoRottura = campiTabellaDB.CampoRottura == "S" ? true : false,
                    CodCampo = campiTabellaDB.CodCampo,
                    Lunghezza = campiTabellaDB.Lunghezza,
                    CodiceMetadatoPostel = campiTabellaDB.CodiceMetadatoPostel,
                    CodTipoDocumento = campiTabellaDB.CodTipoDocumento,
                    DataFineValiditaDocumenti = campiTabellaDB.DataFineValiditaDocumenti == "S" ? true : false,
                    DataInizioValiditaDocumenti = campiTabellaDB.DataInizioValiditaDocumenti == "S" ? true : false,
                    Descrizione = campiTabellaDB.Descrizione,
                    Obbligatorio = campiTabellaDB.Obbligatorio == "S" ? true : false,
                    ProgressivoDataA = campiTabellaDB.ProgressivoDataA == "S" ? true : false,
                    ProgressivoDataDa = campiTabellaDB.ProgressivoDataDa == "S" ? true : false,
                    ProgressivoNumerico = campiTabellaDB.ProgressivoNumerico == "S" ? true : false,
                    Tipo = campiTabellaDB.Tipo,
                    CodCampoObbligatorietaAlternativa = campiTabellaDB.CodCampoObbligatorietaAlternativa,
                    AttributoDocEasy = campiTabellaDB.AttributoDocEasy,
                    IsNew = false

                };
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }


        /// <summary>
        /// Returns null both when no row matches the pair and when the lookup throws; only the
        /// second case is reported.
        /// </summary>
        public static CorpoTipoDocumento GetByPk(int codTipoDoc, int codCampo)
        {
            const string NomeMetodo = "CampiTabella_GetByCodiceNumCampo";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_TipiDocumento_Corpo campiTabelleDB = DB.AS_TipiDocumento_Corpo.GetByPk(codTipoDoc, codCampo);
                return GetCampiTabellaBF(campiTabelleDB);

            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }

        /// <summary>
        /// Valida la singola riga Campo
        /// </summary>
        /// <returns></returns>
        public bool ValidaRigaCorpoTipoDocumento(out string nomeColonna)
        {
            const string NomeMetodo = "ValidaRigaCorpoTipoDocumento";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            string msgDuplicati = string.Empty;
            nomeColonna = string.Empty;
            // Checks run in order, and the first failure is reported through senderPerGestore and
            // returns false. A null or empty description fails before anything else is checked.
            if (string.IsNullOrEmpty(this.Descrizione))
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Inserire la descrizione del campo", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }

            // All three conditions must hold to fail. For example, CampoRottura true, Tipo
            // alphanumeric and Lunghezza 300 are rejected; Lunghezza 255, or a numeric type with
            // length 300, passes.
            if (CampoRottura && this.Tipo == Utility.Tipo.GetAlfanumerico() && this.Lunghezza > 255)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Un campo di rottura alfanumerico può avere una lunghezza massima di 255 caratteri.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            return true;
        }

        public int Insert()
        {
            const string NomeMetodo = "Insert";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Any CodCampo set by the caller is overwritten. If the type already has fields
                // with codes 2 and 5, this record is inserted as 6.
                CodCampo = GetMaxCod(CodTipoDocumento);
                // The metadata code is always blanked before the record is built, so a value set
                // by the caller is not stored on insert.
                CodiceMetadatoPostel = "";
                DB.AS_TipiDocumento_Corpo tipoCampoDB = ValorizzaRecordByDB();
                // Returns the DB Insert result; on an exception it returns 0, which a caller
                // cannot tell apart from a zero result.
                return tipoCampoDB.Insert();
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return 0;
            }
        }

        public int Update()
        {
            const string NomeMetodo = "Update";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Builds a full record from the current property values, so every column is
                // written from this object. Unlike the header's Update, no modification timestamp
                // is touched here.
                DB.AS_TipiDocumento_Corpo tipoCampoDB = ValorizzaRecordByDB();
                return tipoCampoDB.Update();
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return 0;
            }
        }

        public int Delete()
        {
            const string NomeMetodo = "Delete";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Aggiorno la colonna CodCampoObbligatorietaAlternativa
                try
                {
                    // Before deleting, this clears the alternative-mandatory reference on the
                    // records returned for this type and field, updating them one at a time. Any
                    // exception in this loop is dropped, so records already updated stay updated
                    // and the delete still runs.
                    DB.AS_TipiDocumento_Corpo_Collection campiObbAltEreditati = DB.AS_TipiDocumento_Corpo.GetByCodiceObbligatorieta(this.CodTipoDocumento, this.CodCampo);
                    if (campiObbAltEreditati != null)
                    {
                        foreach (var item in campiObbAltEreditati)
                        {
                            item.CodCampoObbligatorietaAlternativa = null;
                            item.Update();
                        }
                    }
                }
                catch (Exception)
                {
                }


                // The delete record is built the same way as for Update, from the current values
                // including CodTipoDocumento and CodCampo.
                DB.AS_TipiDocumento_Corpo tipoCampoDB = ValorizzaRecordByDB();
                return tipoCampoDB.Delete();
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                // Delete signals failure with -1, while Insert and Update use 0.
                return -1;
            }
        }

        /// <summary>
        /// Reverse of GetCampiTabellaBF: each boolean becomes "S" or "N", and the other properties
        /// are copied as they are. A flag loaded as null or "s" is therefore written back as "N".
        /// </summary>
        private DB.AS_TipiDocumento_Corpo ValorizzaRecordByDB()
        {
            const string NomeMetodo = "GetCampiTabellaBF";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                if (this == null)
                    return null;

                return new DB.AS_TipiDocumento_Corpo
                {
                    CampoControlloProgrLottoPrecedenti = this.CampoControlloProgrLottoPrecedenti ? "S" : "N",
                    CampoRottura = this.CampoRottura ? "S" : "N",
                    CodCampo = this.CodCampo,
                    Lunghezza = this.Lunghezza,
                    CodiceMetadatoPostel = this.CodiceMetadatoPostel,
                    CodTipoDocumento = this.CodTipoDocumento,
                    DataFineValiditaDocumenti = this.DataFineValiditaDocumenti ? "S" : "N",
                    DataInizioValiditaDocumenti = this.DataInizioValiditaDocumenti ? "S" : "N",
                    Descrizione = this.Descrizione,
                    Obbligatorio = this.Obbligatorio ? "S" : "N",
                    ProgressivoDataA = this.ProgressivoDataA ? "S" : "N",
                    ProgressivoDataDa = this.ProgressivoDataDa ? "S" : "N",
                    ProgressivoNumerico = this.ProgressivoNumerico ? "S" : "N",
                    CodCampoObbligatorietaAlternativa = this.CodCampoObbligatorietaAlternativa,
                    AttributoDocEasy = this.AttributoDocEasy,
                    Tipo = this.Tipo
                };

            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }
    }

        #endregion

        #region PARTE TESTATA
        /// <summary>
        /// Parte testata
        /// </summary>
    public class TestaTipoDocumento : Cls_Base
    {
        #region PRIVATE


        private const string NomeClasse = "TestaTipoDocumento";
        /// <summary>
        /// Static and shared by all instances; the static lookups and ValorizzaRecordByClasse
        /// report errors against it, while the instance writes and Valida use senderPerGestore.
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// Defaults to 0, which Valida rejects, so a new header must get a nonzero code before it
        /// validates.
        /// </summary>
        private int? _Codice = 0;
        private string _Descrizione;
        private bool _AmmetteControlloProgressivi;
        private bool _Obbligatorio;
        /// <summary>
        /// The empty-string default passes Valida's null and two-character checks.
        /// </summary>
        private string _TipoProceduraPostel = "";
        private short? _TipoDocImprontaInf;

        /// <summary>
        /// Mapped to "S" or "N" like the other flags when the record is built.
        /// </summary>
        private bool _flgDocEasy = false;
        private string _CartellaDocEasy;
        private string _ClasseDocumentaleDocEasy;

        private bool _IsNew = true;

        #endregion

        #region COSTRUTTORI
        /// <summary>
        /// Besides passing sender to the base class, it also assigns senderPerGestore directly,
        /// which is the target of error reports from Insert, Update, Delete and Valida.
        /// </summary>
        public TestaTipoDocumento(object sender)
            : base(sender)
        {
            // These repeat the field initializers, so both constructors start from Codice 0 and an
            // empty string.
            _Codice = 0;
            _TipoProceduraPostel = "";

            this.senderPerGestore = sender;
        }
        public TestaTipoDocumento()
        {
            _TipoProceduraPostel = "";
            _Codice = 0;
        }

        #endregion

        #region PROPERTIES
        public int? Codice
        {
            get { return _Codice; }
            set { _Codice = value; }
        }

        public string Descrizione
        {
            get { return _Descrizione; }
            set { _Descrizione = value; }
        }

        public bool AmmetteControlloProgressivi
        {
            get { return _AmmetteControlloProgressivi; }
            set { _AmmetteControlloProgressivi = value; }
        }

        public bool Obbligatorio
        {
            get { return _Obbligatorio; }
            set { _Obbligatorio = value; }
        }

        public string TipoProceduraPostel
        {
            get { return _TipoProceduraPostel; }
            set { _TipoProceduraPostel = value; }
        }

        public short? TipoDocImprontaInf
        {
            get { return _TipoDocImprontaInf; }
            set { _TipoDocImprontaInf = value; }
        }

        public bool flgDocEasy
        {
            get { return _flgDocEasy; }
            set { _flgDocEasy = value; }
        }

        public string CartellaDocEasy
        {
            get { return _CartellaDocEasy; }
            set { _CartellaDocEasy = value; }
        }

        public string ClasseDocumentaleDocEasy
        {
            get { return _ClasseDocumentaleDocEasy; }
            set { _ClasseDocumentaleDocEasy = value; }
        }

        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        #endregion

        #region METODI

        /// <summary>
        /// Returns true whenever the lookup ran without an exception, whether or not a row was
        /// found. The result is in t, which is null when nothing matched, so callers must test both
        /// the return value and t.
        /// </summary>
        public static bool GetByDescrizione(object par_Descrizione, ref TestaTipoDocumento t)
        {
            const string NomeMetodo = "GetByDescrizione";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_TipiDocumento_Testata dbTipoDoc = DB.AS_TipiDocumento_Testata.GetByDescrizione(par_Descrizione);
                // t is cleared only after the DB call returns; if that call throws, the caller's
                // previous t is left unchanged and false is returned.
                t = null;
                if (dbTipoDoc != null)
                {
                    t = GetTestataDB(dbTipoDoc);
                }

                return true;
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
        }

        /// <summary>
        /// Returns null when no row has this code, and also after a reported exception.
        /// </summary>
        public static TestaTipoDocumento GetByPk(object par_Codice)
        {
            const string NomeMetodo = "GetByPk";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_TipiDocumento_Testata dbTipoDoc = DB.AS_TipiDocumento_Testata.GetByPk(par_Codice);

                if (dbTipoDoc == null)
                    return null;

                return GetTestataDB(dbTipoDoc);
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }

        /// <summary>
        /// Public mapping from a DB header row: each flag is true only for the exact string "S". A
        /// null row throws inside the try, so the error is reported and null is returned.
        /// </summary>
        public static TestaTipoDocumento GetTestataDB(DB.AS_TipiDocumento_Testata t)
        {
            const string NomeMetodo = "GetTestataDB";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Built with a null sender, so loaded headers have no target for error reports
                // until a caller sets one.
                return new TestaTipoDocumento(null)
                {
                    Codice = t.Codice,
                    Descrizione = t.Descrizione,
                    AmmetteControlloProgressivi = (t.AmmetteControlloProgressivi == "S") ? true : false,
                    Obbligatorio = (t.Obbligatorio == "S") ? true : false,
                    TipoDocImprontaInf = t.TipoDocImprontaInf,
                    TipoProceduraPostel = t.TipoProceduraPostel,
                    flgDocEasy = (t.flgDocEasy == "S") ? true : false,
                    CartellaDocEasy = t.CartellaDocEasy,
                    ClasseDocumentaleDocEasy = t.ClasseDocumentaleDocEasy,
                    IsNew = false
                };
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }

        }

        /// <summary>
        /// Maps every header row. A null DB collection makes the foreach throw, which ends in the
        /// catch, so the method reports the error and returns null rather than an empty collection.
        /// </summary>
        public static TestaTipoDocumento_Collection GetAllCollection()
        {
            const string NomeMetodo = "GetAllCollection";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.AS_TipiDocumento_Testata_Collection lstDb = DB.AS_TipiDocumento_Testata.GetAllCollection();
                TestaTipoDocumento_Collection lstBF = new TestaTipoDocumento_Collection();
                foreach (var item in lstDb)
                {
                    lstBF.Add(GetTestataDB(item));
                }

                return lstBF;
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }

        /// <summary>
        /// Inserimento nuovo tipo documento su DB
        /// </summary>
        /// <returns></returns>
        public int Insert()
        {
            const string NomeMetodo = "Insert";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Starts at -1, but it is always overwritten by the DB Insert result before being
                // returned.
                int numeroRecordInseriti = -1;

                DB.AS_TipiDocumento_Testata tipoDoc_DB = ValorizzaRecordByClasse();
                numeroRecordInseriti = tipoDoc_DB.Insert();

                // The modification timestamp is set only after the insert call returns without
                // throwing; a failed insert leaves it unchanged.
                ClsASFDParametri.SetTimeStampModifiche();
                return numeroRecordInseriti;
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return 0;
            }
        }

        public int Update()
        {
            const string NomeMetodo = "Update";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Aggiorna il TimeStamp delle modifiche
                ClsASFDParametri.SetTimeStampModifiche();

                // The timestamp was already set before this line, so it changes even if building
                // the record or the DB Update then fails.
                DB.AS_TipiDocumento_Testata tipoDoc_DB = ValorizzaRecordByClasse();
                return tipoDoc_DB.Update();
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return 0;
            }
        }

        private DB.AS_TipiDocumento_Testata ValorizzaRecordByClasse()
        {
            const string NomeMetodo = "ValorizzaRecordByClasse";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Booleans become "S" or "N", and IsNew is not carried over because the DB record
                // has no such member here.
                return new DB.AS_TipiDocumento_Testata
                {
                    Codice = Codice,
                    Descrizione = Descrizione,
                    AmmetteControlloProgressivi = AmmetteControlloProgressivi == true ? "S" : "N",
                    Obbligatorio = Obbligatorio == true ? "S" : "N",
                    TipoDocImprontaInf = TipoDocImprontaInf,
                    TipoProceduraPostel = TipoProceduraPostel,
                    flgDocEasy = flgDocEasy == true ? "S" : "N",
                    CartellaDocEasy = CartellaDocEasy,
                    ClasseDocumentaleDocEasy = ClasseDocumentaleDocEasy
                };
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }

        public int Delete()
        {
            const string NomeMetodo = "Delete";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.AS_TipiDocumento_Testata tipoDoc_DB = ValorizzaRecordByClasse();
                // Deletion goes through the DB record's DeleteCascate, not a plain Delete; the
                // record is built from the current values, including Codice. Failure returns -1.
                return tipoDoc_DB.DeleteCascate();
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return -1;
            }
        }

        /// <summary>
        /// Metodo che valida il contenuto dell'oggetto
        /// </summary>
        public bool Valida(CorpoTipoDocumento_Collection listaCampi, bool validaCampi)
        {
            // Runs its checks in a fixed order and stops at the first failure, which is reported
            // through senderPerGestore and returns false. Body-field checks run only when
            // validaCampi is true.
            const string NomeMetodo = "ValorizzaRecordByClasse";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                if (this.Codice == null)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Codice obbligatorio.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }

                // Only null and exactly 0 are rejected here, so a negative code passes this check.
                if (this.Codice == 0)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Codice obbligatorio maggiore di 0.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }

                // Verifico la descrizione
                if (String.IsNullOrEmpty(Descrizione))
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Tipo documento: " + this.Codice + " - Descrizione obbligatoria.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }

                // Descriptions up to 50 characters pass; 51 fails. The length is checked only
                // after a null or empty description has been ruled out.
                if (this.Descrizione.Length > 50)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Tipo documento: " + this.Codice + " - La lunghezza eccede i 50 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }


                if (validaCampi)
                {
                    bool erroreCampi = false;

                    // Valido la lista dei campi
                    if (listaCampi != null)
                    {
                        // An empty list fails only when validaCampi is true; a null list skips
                        // this check.
                        if (listaCampi.Count == 0)
                        {
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione il tipo documento " + this.Codice + " non ha campi impostati.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                            return false;
                        }
                    }

                    // Verifico se ammette controllo dei progressivi
                    if (this.AmmetteControlloProgressivi)
                    {
                        // The requirement is met by either kind of progressive field. For example,
                        // a list whose only flagged field has ProgressivoDataA passes, as does one
                        // with only ProgressivoNumerico; a list with neither fails.
                        bool flgCampoProgrWristAllCategorie = false;
                        // Verifico se è stato selezionato almeno un campo come progressivo
                        if (listaCampi != null)
                        {
                            var progr = listaCampi.FindAll(x => x.ProgressivoNumerico == true);
                            if (progr.Count != 0)
                            {
                                flgCampoProgrWristAllCategorie = true;
                            }
                        }

                        bool flgCampoProgrWristByCategorie = false;
                        // Verifico se ha selezionato le date progressivi
                        if (listaCampi != null)
                        {
                            var progrData = listaCampi.FindAll(x => x.ProgressivoDataDa == true || x.ProgressivoDataA == true);
                            if (progrData.Count != 0)
                            {
                                flgCampoProgrWristByCategorie = true;
                            }
                        }

                        if (flgCampoProgrWristByCategorie || flgCampoProgrWristAllCategorie)
                        {
                            erroreCampi = false;


                        }
                        else
                        {
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione il tipo documento " + this.Codice + " ammette controllo progressivi, ma non sono stati impostati correttamente i campi che fungeranno da controllo progressivi.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                            return false;
                        }
                    }

                    // Verifico il campo per la data inizio validità documenti
                    var dataInizio = listaCampi.FindAll(x => x.DataInizioValiditaDocumenti == true);
                    // At least one field must have DataInizioValiditaDocumenti set; a list with
                    // none fails here, even if the progressive checks passed.
                    if (dataInizio == null)
                        erroreCampi = true;
                    else if (dataInizio.Count == 0)
                        erroreCampi = true;

                    if (erroreCampi)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione la tipologia documento " + this.Codice + " non ha impostato nessun campo per il controllo data inizio validità documenti.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                        return false;
                    }

                    // Verifico il campo per la data fine validità documenti
                    var dataFine = listaCampi.FindAll(x => x.DataFineValiditaDocumenti == true);
                    // Same rule for the end-of-validity flag. This check is reached only after the
                    // start-of-validity check has passed, so erroreCampi is still false on entry.
                    if (dataFine == null)
                        erroreCampi = true;
                    else if (dataFine.Count == 0)
                        erroreCampi = true;

                    if (erroreCampi)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Attenzione la tipologia documento " + this.Codice + " non ha impostato nessun campo per il controllo data fine validità documenti.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                        return false;
                    }
                }

                // These header checks run whether or not validaCampi is true.
                if (this.TipoProceduraPostel == null)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "TipoProceduraPostel obbligatoria.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }

                // Up to two characters are accepted, so "" and "AB" pass and "ABC" fails.
                if (this.TipoProceduraPostel.Length > 2)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "TipoProceduraPostel: la lunghezza eccede i 2 caratteri consentiti.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }


                // TipoDocImprontaInf has no default value, so it must be set explicitly for
                // validation to succeed.
                if (this.TipoDocImprontaInf == null)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Tipo Documento obbligatorio.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }


                return true;
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
        }

        #endregion
    }
        #endregion

        #region COLLECTION
    /// <summary>
    /// Collection Testate Tipi Documentoi
    /// </summary>
    [Serializable()]
    public class TestaTipoDocumento_Collection : List<TestaTipoDocumento>
    {
        /// <summary>
        /// A plain stored value: nothing here sets it from Count, so it holds whatever total the
        /// caller assigns, such as the full row count behind one page.
        /// </summary>
        int _totaleRighePerPaginazione = 0;
        public TestaTipoDocumento_Collection()
            : base()
        { }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }

    /// <summary>
    /// Collection corpo di Tipo documento
    /// </summary>
    /// 
    [Serializable()]
    public class CorpoTipoDocumento_Collection :
        List<CorpoTipoDocumento>
    {
        /// <summary>
        /// Same pattern as the header collection: a stored total that is independent of how many
        /// items the list holds.
        /// </summary>
        int _totaleRighePerPaginazione = 0;
        public CorpoTipoDocumento_Collection()
            : base()
        { }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
        #endregion
}
