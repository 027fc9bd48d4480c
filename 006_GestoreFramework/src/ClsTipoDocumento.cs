/*
 * Loads a document type's header and field rows from the database by code, converts rows between
 * the database form (flags stored as "S"/"N") and the business form (booleans), validates the
 * header and rows, and validates single column values of a base table for insert or modify. Most
 * methods catch exceptions, report them through ClsGestioneMessaggi.GeneraErrore with a caller
 * string built from the class and method name, and return false, null or -1 instead of throwing.
 * ValorizzaDB_ByClsTipoDocumento first builds the header through GetTestataDB and then the rows
 * through GetListaCorpoByTipoDocumento, and both read the TestaTipoDocumento and
 * CorpoTipoDocumento properties, so those must be filled before it runs. Static helpers have no
 * instance sender and report through senderStatico instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GestoreMessaggi;
using Utility;
using static Utility.ClsStrutture;
using DB;

namespace GestoreFramework
{
    public class ClsTipoDocumento : Cls_Base
    {
        private const string NomeClasse = "ClsTipoDocumento";
        /// <summary>
        /// Sender used for error reports by the static methods; nothing in this class assigns it,
        /// so it must be set from outside before those reports reach a handler.
        /// </summary>
        public static object senderStatico;

        private TestaTipoDocumento _testaTipoDocumento;

        public TestaTipoDocumento TestaTipoDocumento
        {
            get { return _testaTipoDocumento; }
            set { _testaTipoDocumento = value; }
        }

        private List<CorpoTipoDocumento> _corpoTipoDocumento;

        public List<CorpoTipoDocumento> CorpoTipoDocumento
        {
            get { return _corpoTipoDocumento; }
            set { _corpoTipoDocumento = value; }
        }

        public ClsTipoDocumento(object senderPerGestore)
            : base(senderPerGestore)
        {
        }

        /// <summary>
        /// Replaces the header with a new empty object before checking the code, so a rejected code
        /// still leaves an empty header; 0 is treated like null. For code 5 the header comes from
        /// GetByPk(5) and the rows from GetByCodice(5). It returns true once both lookups complete,
        /// even if GetByCodice returned null after reporting its own error.
        /// </summary>
        public bool ValorizzaClasseTipoDocumentoByCodice(int? iCodice)
        {
            this.NomeMetodo = "ValorizzaClasseTipoDocumentoByCodice";
            string chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                TestaTipoDocumento = new TestaTipoDocumento(senderPerGestore);
                if (iCodice == null || iCodice == 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "Codice TipoDocumento nullo. ", enumTipoErrore.ERRORE);
                    return false;
                }
              
                TestaTipoDocumento = TestaTipoDocumento.GetByPk(iCodice);
              
                // Null when the database returns no collection; the rows property is replaced
                // either way.
                CorpoTipoDocumento = GetByCodice(iCodice);

                return true;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return false;
            }
        }

        #region metodi privati

        /// <summary>
        /// Both out parameters are cleared first so every return path has them assigned; if the
        /// rows cannot be built the header is cleared too, so the caller gets both or neither.
        /// </summary>
        private bool ValorizzaDB_ByClsTipoDocumento(enumOperazione operazione, out AS_TipiDocumento_Testata testaTipoDocumento, out List<AS_TipiDocumento_Corpo> lstCorpoTipoDocumento)
        {
            string nomeMetodo = "ValorizzaDB_ByClsTipoDocumento";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                testaTipoDocumento = null;
                lstCorpoTipoDocumento = null;

                testaTipoDocumento = GetTestataDB(operazione);
                if (testaTipoDocumento == null)
                {
                    return false;
                }


                lstCorpoTipoDocumento = GetListaCorpoByTipoDocumento();
                if (lstCorpoTipoDocumento == null)
                {
                    testaTipoDocumento = null;
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                testaTipoDocumento = null;
                lstCorpoTipoDocumento = null;
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return false;
            }
        }

        /// <summary>
        /// Insert builds a new row with a fresh code after rejecting a duplicate description;
        /// Delete only loads the existing row by code; Update loads it and overwrites every field
        /// from the business header. Any other operation yields null.
        /// </summary>
        private AS_TipiDocumento_Testata GetTestataDB(enumOperazione operazione)
        {
            string nomeMetodo = "GetTestataDB";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (operazione == enumOperazione.Insert)
                {

                    // A null or blank description counts as not existing, so it is not rejected
                    // here.
                    if (EsisteTipoDocumento(_testaTipoDocumento.Descrizione))
                    {
                        ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "La tabella " + _testaTipoDocumento.Descrizione + "esiste già nel db.", enumTipoErrore.Eccezione);
                        return null;
                    }

                    AS_TipiDocumento_Testata testa = new AS_TipiDocumento_Testata();

                    // The new code is taken from GetProgressivo before anything is saved.
                    testa.Codice = AS_TipiDocumento_Testata.GetProgressivo();
                    // Booleans become "S" for true and "N" for false, the form read back by the
                    // database-to-business conversion.
                    testa.AmmetteControlloProgressivi = _testaTipoDocumento.AmmetteControlloProgressivi ? "S" : "N";
                    testa.Descrizione = _testaTipoDocumento.Descrizione;
                    testa.Obbligatorio = _testaTipoDocumento.Obbligatorio ? "S" : "N";
                    testa.TipoDocImprontaInf = _testaTipoDocumento.TipoDocImprontaInf;
                    testa.TipoProceduraPostel = _testaTipoDocumento.TipoProceduraPostel;
                    testa.flgDocEasy = _testaTipoDocumento.flgDocEasy ? "S" : "N";
                    testa.CartellaDocEasy = _testaTipoDocumento.CartellaDocEasy;
                    testa.ClasseDocumentaleDocEasy = _testaTipoDocumento.ClasseDocumentaleDocEasy;
                    return testa;
                }
                else if (operazione == enumOperazione.Delete)
                {
                    AS_TipiDocumento_Testata testa = AS_TipiDocumento_Testata.GetByPk(_testaTipoDocumento.Codice);
                    return testa;
                }
                else if (operazione == enumOperazione.Update)
                {
                    // If no row is loaded the first assignment throws, and the catch reports it
                    // and returns null.
                    AS_TipiDocumento_Testata testa = AS_TipiDocumento_Testata.GetByPk(_testaTipoDocumento.Codice);

                    testa.Descrizione = _testaTipoDocumento.Descrizione;
                    testa.AmmetteControlloProgressivi = _testaTipoDocumento.AmmetteControlloProgressivi ? "S" : "N";
                    testa.Codice = _testaTipoDocumento.Codice;
                    testa.Obbligatorio = _testaTipoDocumento.Obbligatorio ? "S" : "N";
                    testa.TipoDocImprontaInf = _testaTipoDocumento.TipoDocImprontaInf;
                    testa.TipoProceduraPostel = _testaTipoDocumento.TipoProceduraPostel;
                    testa.flgDocEasy = _testaTipoDocumento.flgDocEasy ? "S" : "N";
                    testa.CartellaDocEasy = _testaTipoDocumento.CartellaDocEasy;
                    testa.ClasseDocumentaleDocEasy = _testaTipoDocumento.ClasseDocumentaleDocEasy;

                    return testa;
                }
                return null;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return null;
            }
        }

        /// <summary>
        /// True only when a row with this description is found; a lookup exception is reported and
        /// counts as not existing, so an insert check continues.
        /// </summary>
        private bool EsisteTipoDocumento(string descrizione)
        {
            string nomeMetodo = "EsisteTipoDocumento";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (descrizione == null || descrizione.Trim().Equals(string.Empty))
                {
                    return false;
                }
                AS_TipiDocumento_Testata tipoDoc = AS_TipiDocumento_Testata.GetByDescrizione(descrizione);

                if (tipoDoc == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return false;
            }
        }

        /// <summary>
        /// Converts each business row in order; a null entry becomes a null entry. A null row list
        /// throws in the loop, is reported and yields null, which makes
        /// ValorizzaDB_ByClsTipoDocumento fail.
        /// </summary>
        private List<AS_TipiDocumento_Corpo> GetListaCorpoByTipoDocumento()
        {
            string nomeMetodo = "GetListaCorpoByTipoDocumento";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                List<AS_TipiDocumento_Corpo> lstCorp = new List<AS_TipiDocumento_Corpo>();
                foreach (CorpoTipoDocumento col in this.CorpoTipoDocumento)
                {
                    AS_TipiDocumento_Corpo corpo = GetCorpoTipoDocumentoByBF(col);
                    lstCorp.Add(corpo);
                }
                return lstCorp;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return null;
            }
        }

        /// <summary>
        /// Converts every database row for the code into its business form; a null entry in the
        /// database collection becomes a null entry in the result.
        /// </summary>
        public CorpoTipoDocumento_Collection GetByCodice(Object oCodice)
        {
            string nomeMetodo = "GetByCodice";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                AS_TipiDocumento_Corpo_Collection tabContrCorpo = AS_TipiDocumento_Corpo.GetByCodice(oCodice);
                CorpoTipoDocumento_Collection lstCol = new CorpoTipoDocumento_Collection();


                if (tabContrCorpo != null)
                {
                    foreach (AS_TipiDocumento_Corpo item in tabContrCorpo)
                    {
                        lstCol.Add(GetCorpoTipoDocumentoByDB(item));
                    }
                    return lstCol;
                }
                return null;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return null;
            }
        }

        /// <summary>
        /// Only the exact string "S" becomes true; "N", null or lower-case "s" become false. Being
        /// static, it reports through senderStatico.
        /// </summary>
        private static CorpoTipoDocumento GetCorpoTipoDocumentoByDB(AS_TipiDocumento_Corpo t)
        {
            string nomeMetodo = "GetCorpoTipoDocumentoGestitoByDB";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (t != null)
                {
                    CorpoTipoDocumento col = new CorpoTipoDocumento()
                    {

                        CampoControlloProgrLottoPrecedenti = (t.CampoControlloProgrLottoPrecedenti == "S" ? true : false),
                        CampoRottura = (t.CampoRottura == "S" ? true : false),
                        CodCampo = t.CodCampo,
                        CodiceMetadatoPostel = t.CodiceMetadatoPostel,
                        CodTipoDocumento = t.CodTipoDocumento,
                        DataFineValiditaDocumenti = (t.DataFineValiditaDocumenti == "S" ? true : false),
                        DataInizioValiditaDocumenti = (t.DataInizioValiditaDocumenti == "S" ? true : false),
                        Descrizione = t.Descrizione,
                        Lunghezza = t.Lunghezza,
                        Obbligatorio = (t.Obbligatorio == "S" ? true : false),
                        ProgressivoDataA = (t.ProgressivoDataA == "S" ? true : false),
                        ProgressivoDataDa = (t.ProgressivoDataDa == "S" ? true : false),
                        ProgressivoNumerico = (t.ProgressivoNumerico == "S" ? true : false),
                        CodCampoObbligatorietaAlternativa = t.CodCampoObbligatorietaAlternativa,
                        Tipo = t.Tipo

                    };

                    return col;
                }
                return null;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return null;
            }
        }

        /// <summary>
        /// Inverse of the database-to-business conversion: anything other than true becomes "N".
        /// There is no catch here, so an exception reaches the caller's handler in
        /// GetListaCorpoByTipoDocumento.
        /// </summary>
        private AS_TipiDocumento_Corpo GetCorpoTipoDocumentoByBF(CorpoTipoDocumento corpoBF)
        {
            string nomeMetodo = "GetCorpoTipoDocumentoByDB";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            if (corpoBF == null)
                return null;

            AS_TipiDocumento_Corpo t = new AS_TipiDocumento_Corpo();

            t.CampoControlloProgrLottoPrecedenti = (corpoBF.CampoControlloProgrLottoPrecedenti == true ? "S" : "N");
            t.CodCampo = corpoBF.CodCampo;
            t.CampoRottura = (corpoBF.CampoRottura == true ? "S" : "N");
            t.CodiceMetadatoPostel = corpoBF.CodiceMetadatoPostel;
            t.CodTipoDocumento = corpoBF.CodTipoDocumento;
            t.DataFineValiditaDocumenti = (corpoBF.DataFineValiditaDocumenti == true ? "S" : "N");
            t.DataInizioValiditaDocumenti = (corpoBF.DataInizioValiditaDocumenti == true ? "S" : "N");
            t.Descrizione = corpoBF.Descrizione;
            t.Lunghezza = corpoBF.Lunghezza;
            t.Obbligatorio = (corpoBF.Obbligatorio == true ? "S" : "N");
            t.ProgressivoDataA = (corpoBF.ProgressivoDataA == true ? "S" : "N");
            t.ProgressivoDataDa = (corpoBF.ProgressivoDataDa == true ? "S" : "N");
            t.ProgressivoNumerico = (corpoBF.ProgressivoNumerico == true ? "S" : "N");
            t.Tipo = corpoBF.Tipo;
            t.CodCampoObbligatorietaAlternativa = corpoBF.CodCampoObbligatorietaAlternativa;
            corpoBF.AttributoDocEasy = corpoBF.AttributoDocEasy;
            return t;
            
        }

        /// <summary>
        /// Rejects a null or empty row list, then checks rows in order and stops at the first
        /// invalid one. Each row receives this instance's sender first so its own errors go to the
        /// same handler.
        /// </summary>
        private bool ValidaListaCorpoTipoDocumento()
        {
            string nomeMetodo = "ValidaListaCorpoTipoDocumento";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            String isOK = string.Empty;
            if (this._corpoTipoDocumento == null)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "Il corpo tabella base non può essere nullo.", enumTipoErrore.Eccezione);
                return false;
            }

            if (_corpoTipoDocumento.Count() < 1)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "Nel corpo tabella base deve esistere almeno un record.", enumTipoErrore.Eccezione);
                return false;
            }


            foreach (CorpoTipoDocumento corpo in _corpoTipoDocumento)
            {
                corpo.senderPerGestore = this.senderPerGestore;
                if (!corpo.ValidaRigaCorpoTipoDocumento(out isOK))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region metodi pubblici

        /// <summary>
        /// The header is checked before the rows, so a header error stops validation and no row
        /// errors are reported.
        /// </summary>
        public bool ValidaDati(enumOperazione operazione)
        {
            string nomeMetodo = "ValidaDati";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (!ValidaTestaTipoDocumento(operazione))
                {
                    return false;
                }
                if (!ValidaListaCorpoTipoDocumento())
                {
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return false;
            }
        }

        /// <summary>
        /// Rejects a missing header or a null or empty description; a description of only spaces
        /// passes.
        /// </summary>
        private bool ValidaTestaTipoDocumento(enumOperazione operazione)
        {
            string nomeMetodo = "ValidaTestaTabellaBase";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            if (_testaTipoDocumento == null)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "La testata non può essere nulla.", enumTipoErrore.Eccezione);
                return false;
            }

            if (_testaTipoDocumento.Descrizione == null || _testaTipoDocumento.Descrizione.Equals(string.Empty))
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "Il nome della tabella è un dato obbligatorio.", enumTipoErrore.Eccezione);
                return false;
            }

            
            return true;
        }

        /// <summary>
        /// Checks run in this order: autoincrement, mandatory, length, type; the first failure
        /// stops the rest.
        /// </summary>
        public bool ValidaInserimentoRigaTabellaBase(CorpoTabellaBase colonnaCorrente, int codiceTabellaBase)
        {
            string nomeMetodo = "ValidaInserimentoRigaTabellaBase";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (!ValidaAutoIncrement(colonnaCorrente, codiceTabellaBase))
                {
                    return false;
                }
                if (!ValidaObbligatorio(colonnaCorrente))
                {
                    return false;
                }
                

               
                // Length is checked only for non-null values of columns whose type is not "V".
                // Example: declared length 5 and value "123456" give 6 > 5, which fails. If
                // GetLunghezza fails it returns -1, so any non-null value fails here with the
                // length message.
                if (colonnaCorrente.ValorePerAlimenta != null)
                {
                    if (colonnaCorrente.Tipo != "V")
                    {
                        if (colonnaCorrente.ValorePerAlimenta.ToString().Length > this.GetLunghezza(colonnaCorrente, codiceTabellaBase))
                        {
                            ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "La lunghezza massima consentita è errata.", enumTipoErrore.Eccezione);
                            return false;
                        }
                    }
                }

                if (!ValidaTipo(colonnaCorrente))
                {
                    return false;
                }

                return true;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return false;
            }
        }

        /// <summary>
        /// Same as the insert check but without the autoincrement step. A -1 from GetLunghezza
        /// stops at once without another message, since GetLunghezza has already reported its
        /// error; the length is looked up again for the comparison.
        /// </summary>
        public bool ValidaModificaRigaTabellaBase(CorpoTabellaBase colonnaCorrente, int codiceTabellaBase)
        {
            string nomeMetodo = "ValidaModificaRigaTabellaBase";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (!ValidaObbligatorio(colonnaCorrente))
                {
                    return false;
                }

                if (this.GetLunghezza(colonnaCorrente, codiceTabellaBase) == -1)
                {
                    return false;
                }
                else
                {
                    if (colonnaCorrente.ValorePerAlimenta != null && colonnaCorrente.Tipo != "V" && colonnaCorrente.ValorePerAlimenta.ToString().Length > this.GetLunghezza(colonnaCorrente, codiceTabellaBase))
                    {
                        ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, "La lunghezza massima consentita è errata.", enumTipoErrore.Eccezione);
                        return false;
                    }

                }

                if (!ValidaTipo(colonnaCorrente))
                {
                    return false;
                }

                return true;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return false;
            }
        }
        #endregion


        #region Metodi Privati
        /// <summary>
        /// Only columns marked "S" are checked: the table is loaded by code and a progressive
        /// number is requested for the column name and table description. A result of 0 fails
        /// without a message; a missing table throws and is reported.
        /// </summary>
        private bool ValidaAutoIncrement(CorpoTabellaBase colonnaCorrente, int codiceTabellaBase)
        {
            string nomeMetodo = "ValidaAutoIncrement";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (colonnaCorrente.Autoincrementante == "S")
                {
                    int numeroProgressivo = 0;
                    Tabelle tabellaBase = Tabelle.GetByPk(codiceTabellaBase);
                    numeroProgressivo = EntityDinamica.GetProgressivoTabellaBase(colonnaCorrente.Nome,tabellaBase.Descrizione );

                    if (numeroProgressivo == 0)
                    {
                        return false;
                    }
                    return true;
                }
                return true;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return false;
            }
        }

        /// <summary>
        /// Reads the column definition from the database by table code and column name; type "V"
        /// gives 0. A stored length beyond the Int16 range makes Convert.ToInt16 throw, and the
        /// catch returns -1, which the callers treat as failure.
        /// </summary>
        private int GetLunghezza(CorpoTabellaBase colonnaCorrente, object codiceTabellaBase)
        {
            string nomeMetodo = "GetLunghezza";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                CorpoTabellaBase corpoTabellaBase = CorpoTabellaBase.GetByCodiceNomeCampo(Convert.ToInt32(codiceTabellaBase), colonnaCorrente.Nome);
                if (corpoTabellaBase.Tipo == "V")
                    return 0;
                return Convert.ToInt16(corpoTabellaBase.Lunghezza);
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return -1;
            }
        }

        /// <summary>
        /// Only columns marked "S" are mandatory, and autoincrement columns are exempt because
        /// their value is generated. A null or empty value fails; a value of only spaces passes.
        /// </summary>
        private bool ValidaObbligatorio(CorpoTabellaBase colonnaCorrente)
        {
            string nomeMetodo = "ValidaObbligatorio";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            if (colonnaCorrente.Obbligatorio == "S")
            {
                if (colonnaCorrente.Autoincrementante == "S")
                {
                    return true;
                }

                if (colonnaCorrente.ValorePerAlimenta == null || colonnaCorrente.ValorePerAlimenta.ToString().Equals(string.Empty))
                {
                    ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, chiamante, colonnaCorrente.Nome + " - E' obbligatorio inserire un valore.", enumTipoErrore.Eccezione);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A null or empty value passes; whether it is allowed is decided by ValidaObbligatorio.
        /// </summary>
        private static bool ValidaTipo(CorpoTabellaBase colonnaCorrente)
        {
            string nomeMetodo = "ValidaTipo";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // Tipo.ValidaDefaultTipo decides validity by the column's type letter; the error
                // text adds the type's description looked up by the same letter.
                if (colonnaCorrente.ValorePerAlimenta != null && !colonnaCorrente.ValorePerAlimenta.ToString().Equals(string.Empty))
                {
                    if (!Tipo.ValidaDefaultTipo(colonnaCorrente.Tipo, colonnaCorrente.ValorePerAlimenta.ToString()))
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico , chiamante, colonnaCorrente.Nome + " - " + "Tipo non valido. - " + Utility.Tipo.GetTipoGenericByLettera(colonnaCorrente.Tipo).Descrizione, enumTipoErrore.Eccezione);
                        return false;
                    }
                    return true;
                }

                return true;
               
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return false;
            }
        }

      
        /// <summary>
        /// Example: "abcd" with length 3 gives 4 &gt; 3 and fails; a length equal to the limit
        /// passes. A null length makes .Value throw and a null value throws too, both reported and
        /// returning false.
        /// </summary>
        private static bool IsLunghezzaCorretta(String strValore, short? iLunghezza)
        {
            string nomeMetodo = "IsLunghezzaCorretta";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                if (strValore.Length > iLunghezza.Value)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.ValoreOltreLunhezzaMax, enumTipoErrore.Eccezione, iLunghezza.ToString());
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, exc.ToString(), enumTipoErrore.Eccezione);
                return false;
            }
        }

        /// <summary>
        /// Returns "OK" or an error text; the type letter is upper-cased, so "n" acts as "N". A
        /// null type throws from ToUpper, which is not caught here.
        /// </summary>
        private static String IsTipoCorretto(string strTipo, String p)
        {
            String strRet;
            switch (strTipo.ToUpper())
            {
                case "A":
                    try
                    {
                        p.ToString();
                        strRet = "OK";
                    }
                    catch
                    {
                        strRet = "Il valore non è di tipo stringa.";
                    }
                    break;
                case "N":
                    try
                    {
                        // Convert.ToDecimal parses with the current culture, and a null value
                        // converts to 0, so null passes as "OK".
                        Convert.ToDecimal(p);
                        strRet = "OK";
                    }
                    catch
                    {
                        strRet = "Il valore non è di tipo numerico.";
                    }
                    break;
                case "D":
                    try
                    {
                        // A null value converts to DateTime.MinValue and so passes as "OK".
                        Convert.ToDateTime(p);
                        strRet = "OK";
                    }
                    catch
                    {
                        strRet = "Il valore non è di tipo data.";
                    }
                    break;

                default:
                    try
                    {
                        // On a null value ToString throws, and the catch returns the error text.
                        p.ToString();
                        strRet = "OK";
                    }
                    catch
                    {
                        strRet = "Il valore non è di tipo stringa.";
                    }
                    break;

            }
            return strRet;
        }
        #endregion
    }
}
