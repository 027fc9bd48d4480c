/*
 * Wraps AS_Lotti_Corpo rows, each identified by a lot, a category and a field code, so that
 * callers work with ClsASLottiCorpo objects instead of DB records. The static readers fetch DB
 * records and turn each one into a new instance through GetDB. Insert, Update and Delete first
 * call Valida, which asks ClsASLottiTestata whether the user may work on lots. They then rebuild a
 * DB record from the current properties with ValorizzaRecordByDB and run the DB operation on it.
 * All methods except the final count query catch exceptions, report them through
 * ClsGestioneMessaggi.GeneraErrore as technical errors, and return false, null or -1 instead of
 * throwing.
 */
#region

using System;
using Utility;
using DB;
using GestoreMessaggi;

#endregion

namespace GestoreFramework
{
    public class ClsASLottiCorpo : Cls_Base
    {
        #region Costanti

        private const string NomeClasse = "ClsASLottiCorpo";

        #endregion

        #region Membri

        /// <summary>
        /// Shared by every instance; the static methods pass it to GeneraErrore as the sender, and
        /// it is null until some caller assigns it.
        /// </summary>
        public static object senderStatico;
        /// <summary>
        /// Together with _CodCategoria and _CodCampo this forms the three values that GetByPk
        /// takes; null means not set and is copied to the DB record as is.
        /// </summary>
        private int? _CodLotto;
        private int? _CodCategoria;
        private int? _CodCampo;
        /// <summary>
        /// Not part of the lookup values; it is copied unchanged in both directions by GetDB and
        /// ValorizzaRecordByDB.
        /// </summary>
        private string _RespintoDaPostel;

        #endregion

        #region Proprietà

        public ClsASLottiCorpo() : base() { }

        public ClsASLottiCorpo(object sender) : base(sender) { }

        public int? CodLotto
        {
            get { return _CodLotto; }
            set { _CodLotto = value; }
        }

        public int? CodCategoria
        {
            get { return _CodCategoria; }
            set { _CodCategoria = value; }
        }

        public int? CodCampo
        {
            get { return _CodCampo; }
            set { _CodCampo = value; }
        }

        public string RespintoDaPostel
        {
            get { return _RespintoDaPostel; }
            set { _RespintoDaPostel = value; }
        }

        #endregion

        #region Metodi

        /// <summary>
        /// Restituisce true se sono presenti documenti in lotti nella categoria di conservazione indicata
        /// </summary>
        /// <param name="codiceCategoria">Codice Categoria da ricercare</param>
        /// <returns></returns>
        public static bool IsLottiInCategoria(int codiceCategoria)
        {
            // The reported method name goes into the caller string given to GeneraErrore, so it is
            // what appears in any error logged from this method.
            string NomeMetodo = "Valida";
            string _chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Any row in the category counts: one or more rows give true. An error also
                // returns false, so a failed query cannot be told apart from an empty category.
                AS_Lotti_Corpo_Collection coll = AS_Lotti_Corpo.GetByCodCategoria(codiceCategoria);

                if (coll.Count > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, _chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.TECNICO);
                return false;
            }
        }

        /// <summary>
        /// With no access modifier this is private; it copies the four columns into a new wrapper
        /// for GetByPk and the collection readers. A null db throws inside the try, so the error is
        /// reported and null is returned.
        /// </summary>
        static ClsASLottiCorpo GetDB(AS_Lotti_Corpo db)
        {
            string NomeMetodo = "GetDB";
            string _chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                return new ClsASLottiCorpo
                           {
                               CodCampo = db.CodCampo,
                               CodCategoria = db.CodCategoria,
                               CodLotto = db.CodLotto,
                               RespintoDaPostel = db.RespintoDaPostel

                           };
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, _chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }

        /// <summary>
        /// The reverse of GetDB: it builds a fresh AS_Lotti_Corpo from the current property values.
        /// Insert, Update and Delete call it only after Valida succeeds, so the record reflects the
        /// properties at that moment.
        /// </summary>
        private AS_Lotti_Corpo ValorizzaRecordByDB()
        {
            string NomeMetodo = "ValorizzaRecordByDB";
            string _chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                return new AS_Lotti_Corpo
                {
                    CodCampo = CodCampo,
                    CodCategoria = CodCategoria,
                    CodLotto = CodLotto,
                    RespintoDaPostel = RespintoDaPostel

                };
            }
            catch (Exception ex)
            {
                // Instance methods report through senderPerGestore, while the static ones use the
                // shared senderStatico.
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, _chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }


        public static ClsASLottiCorpo GetByPk(object CodLotto, object CodCategoria, object CodCampo)
        {
            string NomeMetodo = "GetByPK";
            string _chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // The three values are passed through untyped as objects; when no row is found the
                // DB layer returns null and this method returns null too, the same as on an error.
                AS_Lotti_Corpo fpDB = AS_Lotti_Corpo.GetByPk(CodLotto, CodCategoria, CodCampo);

                if (fpDB != null)
                    return GetDB(fpDB);

                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, _chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }

        /// <summary>
        /// Insert di un record in AS_Lotti_Corpo
        /// </summary>
        /// <returns>-1 se la validazione fallisce o si verifica un errore</returns>
        public int Insert()
        {
            string NomeMetodo = "Insert";
            string _chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // valorizzo l'oggetto DB prima dell'inserimento
                if (!Valida()) return -1;

                // Reached only after Valida passed and reported nothing; the result of fpDB.Insert
                // is returned unchanged, while -1 also covers a failed validation or a caught
                // exception.
                AS_Lotti_Corpo fpDB = ValorizzaRecordByDB();
                int i = fpDB.Insert();

                return i;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, _chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return -1;
            }
        }

        /// <summary>
        /// Update di un record in AS_Lotti_Corpo
        /// </summary>
        /// <returns>-1 se la validazione fallisce o si verifica un errore</returns>
        public int Update()
        {
            string NomeMetodo = "Update";
            string _chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {

                // The same permission check guards updates; when it fails Valida has already
                // logged the reason, so no further message is raised here.
                if (!Valida()) return -1;

                // valorizzo l'oggetto DB prima dell'update
                AS_Lotti_Corpo fpDB = ValorizzaRecordByDB();
                // The record sent to Update is rebuilt from the current properties, so the values
                // set on this instance are the ones passed to the DB layer.
                int i = fpDB.Update();

                return i;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, _chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return -1;
            }
        }

        /// <summary>
        /// Delete di un record in AS_Lotti_Corpo
        /// </summary>
        /// <returns>-1 se la validazione fallisce o si verifica un errore</returns>
        public int Delete()
        {
            string NomeMetodo = "Delete";
            string _chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Delete goes through the same permission check as the writes, even though it only
                // removes the record.
                if (!Valida()) return -1;

                // valorizzo l'oggetto DB prima della cancellazione
                AS_Lotti_Corpo fpDB = ValorizzaRecordByDB();
                int i = fpDB.Delete();

                return i;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, _chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return -1;
            }
        }

        /// <summary>
        /// Metodo di validazione prima delle operazioni di insert, update e delete
        /// </summary>
        /// <returns>true se la validazione da esito positivo</returns>
        public bool Valida()
        {
            string NomeMetodo = "Valida";
            string _chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Filled by IsUtenteAbilitatoLotti through its out parameter and used as the error
                // text when the user is not enabled.
                string msgErrore = "";
                // l'utente per inserire, modificare o cancellare deve essere abilitato
                if (!ClsASLottiTestata.IsUtenteAbilitatoLotti(out msgErrore))
                {
                    // A denied permission is reported with the message returned by
                    // ClsASLottiTestata, and returning false makes Insert, Update or Delete stop
                    // with -1.
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore,
                                                    _chiamante,
                                                    msgErrore,
                                                    Utility.ClsStrutture.enumTipoErrore.TECNICO);
                    return false;
                }

                // tutto ok per inserimento
                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, _chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return false;
            }
        }

        public static ClsASLottiCorpo_Collection GetByLotto(object CodLotto)
        {
            string NomeMetodo = "GetAllCollection";
            string _chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Rows are selected by lot code in the DB layer; the code is passed through
                // untyped.
                AS_Lotti_Corpo_Collection collDB = AS_Lotti_Corpo.GetByCodLotto(CodLotto);

                ClsASLottiCorpo_Collection coll = new ClsASLottiCorpo_Collection();

                //carica la collection
                if (collDB != null)
                {
                    foreach (AS_Lotti_Corpo item in collDB)
                    {
                        // Rows are mapped one to one; if GetDB fails it reports the error and
                        // returns null, and that null is still added to the list.
                        ClsASLottiCorpo ts = GetDB(item);
                        coll.Add(ts);
                    }
                }
                // ritorna la collection
                return coll;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, _chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }

        }

        /// <summary>
        /// restituisce i documenti appartenenti alla stessa categoria conservazione
        /// </summary>
        /// <param name="CodCategoria"></param>
        /// <param name="codDocumento"></param>
        /// <returns></returns>
        public static ClsASLottiCorpo_Collection GetByCategoriaDocumento(int CodCategoria, int codDocumento)
        {
            string NomeMetodo = "GetAllCollection";
            string _chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Filtering by category and document code happens in the DB layer; the rows are
                // then mapped one by one through GetDB, as in GetByLotto.
                AS_Lotti_Corpo_Collection collDB = AS_Lotti_Corpo.GetByCategoriaDocumento(CodCategoria, codDocumento);

                ClsASLottiCorpo_Collection coll = new ClsASLottiCorpo_Collection();


                //carica la collection
                if (coll != null)
                {
                    foreach (AS_Lotti_Corpo item in collDB)
                    {
                        ClsASLottiCorpo ts = GetDB(item);
                        coll.Add(ts);
                    }
                }
                // ritorna la collection
                return coll;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, _chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }

        }



        public static ClsASLottiCorpo_Collection GetAllCollection()
        {
            string NomeMetodo = "GetAllCollection";
            string _chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Loads every row with no filter; TotaleRighePerPaginazione is never set here, so
                // it stays 0 on the returned collection.
                AS_Lotti_Corpo_Collection collDB = AS_Lotti_Corpo.GetAllCollection();

                ClsASLottiCorpo_Collection coll = new ClsASLottiCorpo_Collection();


                //carica la collection
                if (coll != null)
                {
                    foreach (AS_Lotti_Corpo item in collDB)
                    {
                        ClsASLottiCorpo ts = GetDB(item);
                        coll.Add(ts);
                    }
                }
                // ritorna la collection
                return coll;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, _chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
                return null;
            }
        }

        /// <summary>
        ///  Questo metodo permette di ottenere il numero del documenti associati a un lotto di una determinata
        /// tipologia di CTD e nel periodo di imposta indicati
        /// </summary>
        /// <param name="annoFiscale">Anno di imposta indicato in fase di creazione del lotto</param>
        /// <param name="codiceDitta">Codice Ditta (es.000)</param>
        /// <param name="codAnagrafeDittaImprInf">Codice dell'Anagrafe ditta dell'impronta informatica, è parametrizzato in BF_Parametri e va passato alla StoreProcedure</param>
        /// <param name="codTipoDocImpronta">Tipo documento impronta (fattura acquisto, vendita..)</param>
        /// <returns></returns>
        public static int GetNumDocAssociatiALottiDiUnaTipologiaImprontaInformatica(int annoFiscale, string codiceDitta, string codAnagrafeDittaImprInf, int codTipoDocImpronta)
        {
            // Unlike the other methods there is no try/catch here, so any exception from the DB
            // layer reaches the caller and nothing is reported through GeneraErrore.
            return AS_Lotti_Corpo.GetNumDocAssociatiALottiDiUnaTipologiaImprontaInformatica(annoFiscale, codiceDitta, codAnagrafeDittaImprInf, codTipoDocImpronta);
        }

        #endregion
    }
}
