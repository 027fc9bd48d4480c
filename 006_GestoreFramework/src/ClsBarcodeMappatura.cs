/*
 * Loads barcode mappings for a category as header-plus-rows pairs, converts them into DB-layer
 * objects for saving, and deletes a stored mapping. GetBarcodeMappatura reads the headers through
 * TestaMappaturaBarcode.GetByCategoria, then loads each header's rows with
 * CorpoMappaturaBarcode.GetByCategoriaTestata. GetBarcodeMappaturaDB goes the other way:
 * GetTestaDB gives codes to unsaved headers, and GetListCorpoDB and GetCorpoDB copy the rows and
 * stamp each with its header's code. Every method catches exceptions, reports them as fatal
 * through ClsGestioneMessaggi, and returns null or false instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using Utility;
using GestoreMessaggi;
using DB;

namespace GestoreFramework
{
    /// <summary>
    /// One mapping: a header plus the collection of body rows that belong to it.
    /// </summary>
    public class ClsBarcodeMappatura : Cls_Base
    {
        #region "Variabili private"

        /// <summary>
        /// Combined with each method name through Cls_Base.GetChiamante to label error reports.
        /// </summary>
        private const string NomeClasse = "ClsBarcodeMappatura";

        /// <summary>
        /// The header of this mapping; the sender constructor starts it as an empty header built
        /// with the same sender.
        /// </summary>
        private TestaMappaturaBarcode testaMappaBarcode;
        /// <summary>
        /// Rows of this mapping; can be null, either before assignment or when the row lookup found
        /// nothing.
        /// </summary>
        private CorpoMappaturaBarcode_Collection corpoMappaBarcode;

        #endregion

        #region "Proprietà statiche"

        /// <summary>
        /// Variabile che contiene il sender (generalmente il form chiamante)
        /// come tipo di oggetto
        /// </summary>
        public static object senderStatico = null;

        #endregion

        #region "Costruttori"

        public ClsBarcodeMappatura()
        {
        }

        /// <summary>
        /// Costruttore principale della classe
        /// </summary>
        /// <param name="sender">Oggetto chiamante</param>
        public ClsBarcodeMappatura(object sender)
            : base(sender)
        {
            // setta il form chiamante come proprietà della classe base
            this.senderPerGestore = sender;

            // Variabili di classe private
            this.testaMappaBarcode = new TestaMappaturaBarcode(sender);
            // The rows are not loaded here; GetBarcodeMappatura assigns them after construction.
            this.corpoMappaBarcode = null;

        }


        #endregion

        #region "Proprietà"


        public TestaMappaturaBarcode TestaMappaBarcode
        {
            set { this.testaMappaBarcode = value; }
            get { return this.testaMappaBarcode; }
        }


        public CorpoMappaturaBarcode_Collection CorpoMappaBarcode
        {
            set { this.corpoMappaBarcode = value; }
            get { return this.corpoMappaBarcode; }
        }

        #endregion

        #region "Metodi"



        /// <summary>
        /// Builds one ClsBarcodeMappatura per header stored for the category, each filled with that
        /// header's rows. A category code of 0 returns null, while a category with no headers
        /// returns an empty list.
        /// </summary>
        public static List<ClsBarcodeMappatura> GetBarcodeMappatura(int iCodiceCategoria)
        {

            string metodo = "GetBarcodeMappatura";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);

            try
            {

                if (iCodiceCategoria == 0)
                {
                    return null;
                }

                List<ClsBarcodeMappatura> scheda = new List<ClsBarcodeMappatura>();

                TestaMappaturaBarcode_Collection collTestateMappatura = TestaMappaturaBarcode.GetByCategoria(iCodiceCategoria);

                if (collTestateMappatura != null)
                {
                    foreach (TestaMappaturaBarcode testaMap in collTestateMappatura)
                    {
                        // The rows are looked up by category and header code, so each pair only
                        // holds rows that belong to its own header.
                        CorpoMappaturaBarcode_Collection collMapp = CorpoMappaturaBarcode.GetByCategoriaTestata(iCodiceCategoria, Convert.ToInt32(testaMap.Codice));

                        // Each new instance takes senderStatico as its sender, not the sender of
                        // any existing instance.
                        ClsBarcodeMappatura barcode = new ClsBarcodeMappatura(senderStatico);
                        barcode.TestaMappaBarcode = testaMap;
                        barcode.CorpoMappaBarcode = collMapp;

                        scheda.Add(barcode);

                    }

                }

                // If GetByCategoria returned null, the loop is skipped and an empty list is
                // returned.
                return scheda;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }

            
        }


        /// <summary>
        /// Lists the allowed barcode data types, keyed by the same codes that
        /// CorpoMappaturaBarcode.Valida accepts in TipoDato.
        /// </summary>
        public static Dictionary<string, string> GetValoriTipoBarcode()
        {

            string metodo = "GetValoriTipoBarcode";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);

            try
            {
                Dictionary<string, string> retval = new Dictionary<string, string>();

                retval.Add("A", "Attributo");
                retval.Add("C", "Costante");

                return retval;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }

        }

        /// <summary>
        /// Ottiene la lista degli oggetti barcode mapping tradotti per il livello db
        /// </summary>
        /// <param name="iCodiceCategoria">codice categoria al quale è riferito il mapping</param>
        /// <param name="list">lista di mapping</param>
        /// <returns>Oggetto List di Barcode_Mapping</returns>
        public static List<DB.ClsBarcodeMappatura> GetBarcodeMappaturaDB(int iCodiceCategoria, List<ClsBarcodeMappatura> list)
        {

            // Converts mappings into DB objects, one per input mapping and in the same order. A
            // null list gives an empty result. The category argument is not read by this code.
            string metodo = "GetBarcodeMappaturaDB";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);

            try
            {
                List<DB.ClsBarcodeMappatura> result = new List<DB.ClsBarcodeMappatura>();
                
                // Last code handed to a new header in this call; passed by ref so that each
                // unsaved header gets the next consecutive code.
                int UltimoNuovo = 0;

                if (list != null)
                {
                    foreach (ClsBarcodeMappatura item in list)
                    {
                        DB.ClsBarcodeMappatura oggetto = new DB.ClsBarcodeMappatura();

                        // The header must be converted first, because its code, which may have
                        // just been assigned, is what the rows are stamped with on the next line.
                        oggetto.TestaDB = GetTestaDB(item.TestaMappaBarcode, ref UltimoNuovo);
                        oggetto.LstCorpoDB = GetListCorpoDB(item.CorpoMappaBarcode, Convert.ToInt32(oggetto.TestaDB.Codice));

                        result.Add(oggetto);
                    }

                }

                return result;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }

        }

        /// <summary>
        /// Converts every row in the collection with GetCorpoDB, keeping their order. If the input
        /// is null, the loop throws, and the catch reports the error and returns null.
        /// </summary>
        private static Barcode_MappaturaCorpo_Collection GetListCorpoDB(CorpoMappaturaBarcode_Collection corpoMappaturaBarcode_Collection, int codiceTesta)
        {

            string metodo = "GetListCorpoDB";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);

            try
            {
                Barcode_MappaturaCorpo_Collection result = new Barcode_MappaturaCorpo_Collection();

                foreach (CorpoMappaturaBarcode item in corpoMappaturaBarcode_Collection)
                {

                    Barcode_MappaturaCorpo corpo = GetCorpoDB(item, codiceTesta);
                    result.Add(corpo);

                }

                return result;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }
        }

        /// <summary>
        /// Copies a row field by field into the DB type, but sets the header reference from
        /// codiceTesta rather than from the row, so rows follow a newly assigned header code.
        /// </summary>
        private static Barcode_MappaturaCorpo GetCorpoDB(CorpoMappaturaBarcode corpo, int codiceTesta)
        {

            string metodo = "GetCorpoDB";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);

            try
            {
                Barcode_MappaturaCorpo result = new Barcode_MappaturaCorpo();

                result.CodCampo = corpo.CodCampo;
                result.CodCategoria = corpo.CodCategoria;
                result.CodiceTestaMappatura = codiceTesta;
                result.Inizio = corpo.Inizio;
                result.Lunghezza = corpo.Lunghezza;
                result.Note = corpo.Note;
                result.Progressivo = corpo.Progressivo;
                result.TipoDato = corpo.TipoDato;
                result.Valore = corpo.Valore;

                return result;

            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }
        }

        /// <summary>
        /// Converts a header and gives it a code if it has none. Example: GetMaxDB returns 7, and
        /// three headers in one call have codes null, 0 and 12. They get 8, 9 and 12, and
        /// UltimoNuovo ends at 9.
        /// </summary>
        private static Barcode_MappaturaTesta GetTestaDB(TestaMappaturaBarcode testaMappaturaBarcode, ref int UltimoNuovo)
        {
            string metodo = "GetTestaDB";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);

            try
            {
                Barcode_MappaturaTesta result = new Barcode_MappaturaTesta();

                result.CodCategoria = testaMappaturaBarcode.CodCategoria;
                
                // A null code and a code of 0 both count as an unsaved header.
                if (testaMappaturaBarcode.Codice == null || testaMappaturaBarcode.Codice != null && testaMappaturaBarcode.Codice == 0)
                {
                    // The database maximum is read only for the first new header in a call. Later
                    // ones count up from UltimoNuovo, because they are not yet in the database.
                    if (UltimoNuovo == 0)
                        result.Codice = DB.Barcode_MappaturaTesta.GetMaxDB() + 1;
                    else
                    {
                        result.Codice = UltimoNuovo + 1;
                    }
                    UltimoNuovo = Convert.ToInt32(result.Codice);
                }
                else
                {
                    // A header that already has a code keeps it, and UltimoNuovo does not change.
                    result.Codice = testaMappaturaBarcode.Codice;
                }

                result.Descrizione = testaMappaturaBarcode.Descrizione;
                return result;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }

        }



        /// <summary>
        /// Elimina la mappatura corrente
        /// </summary>
        /// <returns></returns>
        public bool EliminaMappaturaByCategoria(int codiceCategoria, int codiceTestaMapp)
        {
            // Deletes a header's rows and then the header itself, in one transaction. Returns true
            // unless an exception occurs, even if nothing was found to delete.
            string metodo = "EliminaMappaturaByCategoria";
            string classeChiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            Boolean retVal = true;
            try
            {
                BranotorSqlCommandCollection commands = new BranotorSqlCommandCollection();

                // Rows are fetched by header code and category, the same argument order used in
                // CorpoMappaturaBarcode.GetByCategoriaTestata.
                Barcode_MappaturaCorpo_Collection corpoMapp = Barcode_MappaturaCorpo.GetByCategoriaTestata(codiceTestaMapp, codiceCategoria);

                if (corpoMapp != null)
                {

                    foreach (Barcode_MappaturaCorpo corpo in corpoMapp)
                    {
                        // Each row contributes its own delete command; all of them are queued
                        // before the header's.
                        commands.AddCommand(corpo.GetDeleteCommand(
                            ));
                    }

                }

                // The header is looked up by its code alone; codiceCategoria only limits which
                // rows are deleted.
                Barcode_MappaturaTesta testaMapp = Barcode_MappaturaTesta.GetByPk(codiceTestaMapp);

                if (testaMapp != null)
                {

                    // The header delete is queued last, so ExecuteTransaction runs it after the
                    // row deletes.
                    commands.AddCommand(testaMapp.GetDeleteCommand(
                    ));

                }

                //Effettua l'eliminazione in una transazione
                BranotorSql.ExecuteTransaction(commands);

            }
            catch (Exception e)
            {
                // Any failure, in the lookups or in the transaction, makes the method return
                // false.
                retVal = false;
                ClsGestioneMessaggi.GeneraErrore(metodo, classeChiamante, e.ToString(), ClsStrutture.enumTipoErrore.err_Fatale);

            }
            return retVal;
        }

        #endregion
    }
}
