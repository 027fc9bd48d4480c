/*
 * Maps one electronic-invoice console entry between this object and a DB.FE_Consolle record, and
 * wraps insert, update, lookup and delete so that failures are appended to a ref error string and
 * reported as false or null rather than thrown. Reads pass through ValorizzaClasseByDB and writes
 * through ValorizzaRecord, so the two mappings must be changed together whenever a stored property
 * is added. Deletion first calls IsFatturaElettronicaCancellabile, then removes the notifications,
 * the console row and finally the linked document. UndoStato either deletes the entry or moves a
 * FIR entry back to ARC and removes its signed copy. AggiornaConsolle creates a new entry from a
 * document's body values, using the field numbers configured on the electronic document type.
 */
using System;
using System.Collections.Generic;
using Utility;

namespace GestoreFramework
{
    public class ClsFE_Consolle : Cls_Base
    {
        /// <summary>
        /// Class name passed with each method name to GetChiamante at the start of every method.
        /// </summary>
        const string NomeClasse = "ClsFE_Consolle";

        #region Parametri o proprietà
        /// <summary>
        /// Primary key of the console row; Insert overwrites it with the highest stored key plus
        /// one and then writes the new key back here.
        /// </summary>
        private int? _ID_Record;
        /// <summary>
        /// Category and record key of the linked document; together they locate it through
        /// ClsDocumento.GetDocumentoById, and if either is null the delete and undo paths skip the
        /// document.
        /// </summary>
        private int? _CodiceCategoria;
        private int? _ChiaveRecordCategoria;

        /// <summary>
        /// These two PDF fields are not copied by ValorizzaRecord or ValorizzaClasseByDB, so they
        /// exist only on this object and are neither saved nor loaded.
        /// </summary>
        private int? _CodiceCategoriaPDF;
        private int? _ChiaveRecordCategoriaPDF;

        private string _CodiceDitta;
        private string _CodiceDittaImprontaInformatica;
        /// <summary>
        /// Status code compared trimmed and upper-cased against ARC, FIR, ACC and SCA by the
        /// deletion and undo rules below.
        /// </summary>
        private string _StatoCodice;
        private string _StatoSDI;
        private string _StatoPA;
        private string _NomeFileOriginale;
        private string _IdSdi;
        private DateTime? _DataInvioSdi;
        private DateTime? _DataPresaInCaricoPA;
        private string _U_MsgIdPec;
        private DateTime? _DataGenerazioneXML;
        private string _Note;
        private DateTime? _DocData;
        private string _DocNum;
        private string _DocTipo;
        private string _DocCliente;
        private string _DocClienteRagioneSociale;
        private string _DocSerie;
        private string _LoginModStatoManuale;
        private string _TipoArchiviazione;

        public int? ID_Record
        {
            get { return _ID_Record; }
            set { _ID_Record = value; }
        }
        public int? CodiceCategoria
        {
            get { return _CodiceCategoria; }
            set { _CodiceCategoria = value; }
        }

        public int? ChiaveRecordCategoria
        {
            get { return _ChiaveRecordCategoria; }
            set { _ChiaveRecordCategoria = value; }
        }


        public int? CodiceCategoriaPDF
        {
            get { return _CodiceCategoriaPDF; }
            set { _CodiceCategoriaPDF = value; }
        }

        public int? ChiaveRecordCategoriaPDF
        {
            get { return _ChiaveRecordCategoriaPDF; }
            set { _ChiaveRecordCategoriaPDF = value; }
        }


        public string CodiceDitta
        {
            get { return _CodiceDitta; }
            set { _CodiceDitta = value; }
        }

        public string CodiceDittaImprontaInformatica
        {
            get { return _CodiceDittaImprontaInformatica; }
            set { _CodiceDittaImprontaInformatica = value; }
        }

        public string StatoCodice
        {
            get { return _StatoCodice; }
            set { _StatoCodice = value; }
        }

        public string StatoSDI
        {
            get { return _StatoSDI; }
            set { _StatoSDI = value; }
        }

        public string StatoPA
        {
            get { return _StatoPA; }
            set { _StatoPA = value; }
        }

        public string NomeFileOriginale
        {
            get { return _NomeFileOriginale; }
            set { _NomeFileOriginale = value; }
        }

        public string IdSdi
        {
            get { return _IdSdi; }
            set { _IdSdi = value; }
        }

        public DateTime? DataInvioSdi
        {
            get { return _DataInvioSdi; }
            set { _DataInvioSdi = value; }
        }

        public DateTime? DataPresaInCaricoPA
        {
            get { return _DataPresaInCaricoPA; }
            set { _DataPresaInCaricoPA = value; }
        }

        public string U_MsgIdPec
        {
            get { return _U_MsgIdPec; }
            set { _U_MsgIdPec = value; }
        }

        public DateTime? DataGenerazioneXML
        {
            get { return _DataGenerazioneXML; }
            set { _DataGenerazioneXML = value; }
        }

        public string Note
        {
            get { return _Note; }
            set { _Note = value; }
        }

        public DateTime? DocData
        {
            get { return _DocData; }
            set { _DocData = value; }
        }

        public string DocNum
        {
            get { return _DocNum; }
            set { _DocNum = value; }
        }

        public string DocTipo
        {
            get { return _DocTipo; }
            set { _DocTipo = value; }
        }

        public string DocCliente
        {
            get { return _DocCliente; }
            set { _DocCliente = value; }
        }

        public string DocClienteRagioneSociale
        {
            get { return _DocClienteRagioneSociale; }
            set { _DocClienteRagioneSociale = value; }
        }

        public string DocSerie
        {
            get { return _DocSerie; }
            set { _DocSerie = value; }
        }


        public string LoginModStatoManuale
        {
            get { return _LoginModStatoManuale; }
            set { _LoginModStatoManuale = value; }
        }

        public string TipoArchiviazione
        {
            get { return _TipoArchiviazione; }
            set { _TipoArchiviazione = value; }
        }


        /// <summary>
        /// In-memory flag only: it is not part of either record mapping, so it is lost on reload
        /// and never stored.
        /// </summary>
        private bool _Selezionato = false;

        public bool Selezionato
        {
            get { return _Selezionato; }
            set { _Selezionato = value; }
        }

        /// <summary>
        /// Unlike the PDF fields and Selezionato, this value is carried both ways by the record
        /// mappings.
        /// </summary>
        private string _StatoDocEasy;

        public string StatoDocEasy
        {
            get { return _StatoDocEasy; }
            set { _StatoDocEasy = value; }
        }

        #endregion

        #region Constructor

        public ClsFE_Consolle() { }

        public ClsFE_Consolle(object senderPerGestore) : base(senderPerGestore) { }

        #endregion

        #region Metodi di istanza

        /// <summary>
        /// Builds a fresh DB record from the current properties; Insert, Update and Delete all
        /// start from it, so any property missing here is never written and Delete reads the ID and
        /// document keys from it.
        /// </summary>
        private DB.FE_Consolle ValorizzaRecord()
        {
            return new DB.FE_Consolle
            {
                ID_Record = this.ID_Record,
                CodiceCategoria = this.CodiceCategoria,
                ChiaveRecordCategoria = this.ChiaveRecordCategoria,
                CodiceDitta = this.CodiceDitta,
                CodiceDittaImprontaInformatica = this.CodiceDittaImprontaInformatica,
                StatoCodice = this.StatoCodice,
                StatoSDI = this.StatoSDI,
                StatoPA = this.StatoPA,
                NomeFileOriginale = this.NomeFileOriginale,
                IdSdi = this.IdSdi,
                DataInvioSdi = this.DataInvioSdi,
                DataPresaInCaricoPA = this.DataPresaInCaricoPA,
                U_MsgIdPec = this.U_MsgIdPec,
                Note = this.Note,
                DocData = this.DocData,
                DocNum = this.DocNum,
                DocTipo = this.DocTipo,
                DocCliente = this.DocCliente,
                DocClienteRagioneSociale = this.DocClienteRagioneSociale,
                DocSerie = this.DocSerie,
                DataGenerazioneXML = this.DataGenerazioneXML,
                LoginModStatoManuale=this.LoginModStatoManuale,
                TipoArchiviazione=this.TipoArchiviazione,
                StatoDocEasy=this.StatoDocEasy
            };
        }

        /// <summary>
        /// Builds a new instance through the parameterless constructor, so the result has no sender
        /// for the base class; every caller checks the record for null before calling.
        /// </summary>
        private static ClsFE_Consolle ValorizzaClasseByDB(DB.FE_Consolle objDb)
        {
            #region Valorizzo la classe
            return new ClsFE_Consolle
            {
                ID_Record = objDb.ID_Record,
                CodiceCategoria = objDb.CodiceCategoria,
                ChiaveRecordCategoria = objDb.ChiaveRecordCategoria,
                CodiceDitta = objDb.CodiceDitta,
                CodiceDittaImprontaInformatica = objDb.CodiceDittaImprontaInformatica,
                StatoCodice = objDb.StatoCodice,
                StatoSDI = objDb.StatoSDI,
                StatoPA = objDb.StatoPA,
                NomeFileOriginale = objDb.NomeFileOriginale,
                IdSdi = objDb.IdSdi,
                DataInvioSdi = objDb.DataInvioSdi,
                DataPresaInCaricoPA = objDb.DataPresaInCaricoPA,
                U_MsgIdPec = objDb.U_MsgIdPec,
                Note = objDb.Note,
                DocData = objDb.DocData,
                DocNum = objDb.DocNum,
                DocTipo = objDb.DocTipo,
                DocCliente = objDb.DocCliente,
                DocClienteRagioneSociale = objDb.DocClienteRagioneSociale,
                DocSerie = objDb.DocSerie,
                DataGenerazioneXML = objDb.DataGenerazioneXML,
                LoginModStatoManuale= objDb.LoginModStatoManuale,
                TipoArchiviazione = objDb.TipoArchiviazione,
                StatoDocEasy= objDb.StatoDocEasy
            };
            #endregion
        }


        /// <summary>
        /// Returns true and sets ID_Record on success; on a -1 result or an exception it appends a
        /// message to strError, which accumulates with +=, so text from earlier calls stays in
        /// front.
        /// </summary>
        public bool Insert(ref string strError)
        {
            string NomeMetodo = "Insert";
            string strChiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.FE_Consolle objDb = ValorizzaRecord();

                // The key is computed, not taken from the caller: if the highest stored key is 41,
                // the new row gets 42, replacing any ID_Record already set on this object.
                objDb.ID_Record = DB.FE_Consolle.GetMaxCodice() + 1;

                if (objDb.Insert() != -1)
                {
                    // Writing the key back lets later Update or Delete calls on this same object
                    // reach the new row, and AggiornaConsolle reads it as the new console id.
                    this.ID_Record = objDb.ID_Record;
                    return true;
                }
                else
                {
                    strError += "Errore nel salvataggio dei dati della consolle. ";
                    return false;
                }

            }
            catch (Exception ex)
            {

                strError += "Errore nel salvataggio dei dati della consolle. Err: " + ex.Message;
                return false;
            }

        }

        /// <summary>
        /// Returns false when objDb.Update returns -1; an update that touches no rows still
        /// counts as success.
        /// </summary>
        public bool Update(ref string strError)
        {
            string NomeMetodo = "Update";
            string strChiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // The record is rebuilt from every current property, so the update carries
                // whatever this object holds, including nulls.
                DB.FE_Consolle objDb = ValorizzaRecord();

                if (objDb.Update() == -1)
                {
                    strError += "Errore nell'aggiornamento  dei dati della consolle. ";
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {

                strError += "Errore nell'aggiornamento  dei dati della consolle. Err: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The parameters share names with the properties and hide them, so the lookup uses the
        /// arguments and the company in ClsFramework.CodiceDitta, not this object's fields. It
        /// returns a new instance without filling this one, and returns null both when nothing
        /// matches and when an exception occurs.
        /// </summary>
        public ClsFE_Consolle GetByPkDocumento(object CodiceCategoria, object ChiaveRecordCategoria)
        {
            string NomeMetodo = "GetByPkDocumento";
            string strChiamante = GetChiamante(NomeClasse, NomeMetodo);
            ClsFE_Consolle objClasse = null;

            try
            {
                DB.FE_Consolle objDb = DB.FE_Consolle.GetByCodDoc(ClsFramework.CodiceDitta, CodiceCategoria, ChiaveRecordCategoria);
                if (objDb != null)
                    objClasse = ValorizzaClasseByDB(objDb);

                return objClasse;

            }
            catch (Exception ex)
            {

                return objClasse;
            }
        }


        /// <summary>
        /// Looks up by key alone, with no company filter in the call; like the method above it
        /// returns a new instance, or null when the row is missing or the lookup throws.
        /// </summary>
        public ClsFE_Consolle GetByPk(object idRecord)
        {
            string NomeMetodo = "GetByPkDocumento";
            string strChiamante = GetChiamante(NomeClasse, NomeMetodo);
            ClsFE_Consolle objClasse = null;

            try
            {
                DB.FE_Consolle objDb = DB.FE_Consolle.GetByPk(idRecord);
                if (objDb != null)
                    objClasse = ValorizzaClasseByDB(objDb);

                return objClasse;

            }
            catch (Exception ex)
            {

                return objClasse;
            }
        }

        /// <summary>
        /// Returns an empty collection, never null, both when nothing matches and when the query
        /// throws, so callers cannot tell the two apart.
        /// </summary>
        public static ClsFE_Consolle_Collection GetByNomeFile(string NomeFile, string codiceDitta)
        {
            string NomeMetodo = "GetByNomeFile";
            string strChiamante = GetChiamante(NomeClasse, NomeMetodo);

            ClsFE_Consolle_Collection objClasseCollection = new ClsFE_Consolle_Collection();

            try
            {
                DB.FE_Consolle_Collection objDbCollection = DB.FE_Consolle.GetByNomeFile(NomeFile, codiceDitta);

                if (objDbCollection != null)
                {
                    foreach (DB.FE_Consolle objDb in objDbCollection)
                    {
                        objClasseCollection.Add(ValorizzaClasseByDB(objDb));
                    }
                }

                return objClasseCollection;

            }
            catch (Exception ex)
            {

                return objClasseCollection;
            }
        }


        /// <summary>
        /// Gathers the distinct CodiceDittaImprontaInformatica values of the records returned by
        /// GetStatoNonFinale, in first-seen order: records with A, B, A give [A, B]. A null value
        /// is kept once like any other, and on an exception the values gathered so far are
        /// returned.
        /// </summary>
        public static List<string> GetByDittaInformaticaAttiva()
        {
            string NomeMetodo = "GetByDittaInformaticaAttiva";
            string strChiamante = GetChiamante(NomeClasse, NomeMetodo);

            ClsFE_Consolle_Collection objClasseCollection = new ClsFE_Consolle_Collection();
            List<string> lRes = new List<string>();

            try
            {
                DB.FE_Consolle_Collection objDbCollection = DB.FE_Consolle.GetStatoNonFinale();

                if (objDbCollection != null)
                {
                    foreach (DB.FE_Consolle objDb in objDbCollection)
                    {
                        if (!lRes.Contains(objDb.CodiceDittaImprontaInformatica))
                        {
                            lRes.Add(objDb.CodiceDittaImprontaInformatica);
                        }
                    }
                }

                return lRes;

            }
            catch (Exception ex)
            {

                return lRes;
            }
        }

        /// <summary>
        /// Same shape as GetByNomeFile, filtering on the PEC message id and company: an empty
        /// collection on no match or on error.
        /// </summary>
        public static ClsFE_Consolle_Collection GetByU_MsgIdPec(string U_MsgIdPe, string codiceDitta)
        {
            string NomeMetodo = "GetByNomeFile";
            string strChiamante = GetChiamante(NomeClasse, NomeMetodo);

            ClsFE_Consolle_Collection objClasseCollection = new ClsFE_Consolle_Collection();

            try
            {
                DB.FE_Consolle_Collection objDbCollection = DB.FE_Consolle.GetByU_MsgIdPec(U_MsgIdPe, codiceDitta);

                if (objDbCollection != null)
                {
                    foreach (DB.FE_Consolle objDb in objDbCollection)
                    {
                        objClasseCollection.Add(ValorizzaClasseByDB(objDb));
                    }
                }

                return objClasseCollection;

            }
            catch (Exception ex)
            {

                return objClasseCollection;
            }
        }

        /// <summary>
        /// Reloads the entry by key, so the rules apply to the stored status, not to the caller's
        /// in-memory copy. A missing row fails; a null status skips both status checks; allowed
        /// statuses are ARC, FIR, ACC and SCA, or only ARC when ByBusiness is true. If the status
        /// passes and a linked document exists, that document's own blocking checks decide.
        /// </summary>
        public static bool IsFatturaElettronicaCancellabile(int id_record, bool ByBusiness, ref string strError)
        {
            ClsFE_Consolle objClasse = new ClsFE_Consolle();
            objClasse = objClasse.GetByPk(id_record);
            if (objClasse == null)
            {
                strError += "Record non trovato. ";
                return false;
            }

            if (objClasse.StatoCodice != null)
            { 
                // Trimming and upper-casing make " fir" count as FIR; any other code, for example
                // INV, stops here with a message.
                if (objClasse.StatoCodice.Trim().ToUpper() != "ARC" && objClasse.StatoCodice.Trim().ToUpper() != "FIR"
                    && objClasse.StatoCodice.Trim().ToUpper() != "ACC" && objClasse.StatoCodice.Trim().ToUpper() != "SCA"
                    )
                {
                    strError += "Non è possibile cancellare id che non siano in stato diverso da archiviato o firmato, scartato da sdi , con notifica . ";
                    return false;
                }

                if (ByBusiness)
                {
                    if (objClasse.StatoCodice.Trim().ToUpper() != "ARC")
                    {
                        strError += "Non è possibile cancellare id che non siano in stato diverso da archiviato. ";
                        return false;
                    }
                }            
            }




            // Without both document keys there is nothing further to check, so the entry can be
            // deleted.
            if (!objClasse.ChiaveRecordCategoria.HasValue || !objClasse.CodiceCategoria.HasValue)
                return true;

            ClsDocumento objDocumento = ClsDocumento.GetDocumentoById(objClasse.CodiceCategoria.Value, objClasse.ChiaveRecordCategoria.Value, false);

            if (objDocumento == null)
                return true;

            int IdEasyAdmDoc = -1;

            // The out id is not used; the document's check result and any message it appends
            // become this method's result.
            return objDocumento.ControlliBloccantiCancellazione(out IdEasyAdmDoc, false, ref strError);
        }

        /// <summary>
        /// Rolls back one step: a status other than FIR, or a null status, deletes the whole entry;
        /// a FIR entry is set back to ARC and loses its signed copy. Any status failing
        /// IsFatturaElettronicaCancellabile stops first.
        /// </summary>
        public bool UndoStato(ref string strError)
        {
            // Both this check and the next are repeated inside Delete when that branch is taken.
            if (!this.ID_Record.HasValue)
            {
                strError += "Id Record non valorizzato.";
                return false;
            }


            // The check reads the stored status while the choice below reads this object's
            // StatoCodice, so an object still holding FIR whose stored row is ARC passes here and
            // then takes the FIR path.
            if (!IsFatturaElettronicaCancellabile(this.ID_Record.Value, false, ref strError))
            {
                return false;
            }

            bool bAnnulla = false;

            if (this.StatoCodice != null)
            { if (this.StatoCodice.Trim().ToUpper() != "FIR") { bAnnulla = true; } }
            else

                bAnnulla = true;

            // Any status other than FIR, or a null status, goes through the full Delete, which
            // also removes the notifications and the linked document.
            if (bAnnulla)
                return this.Delete(ref strError);


            // Reached only with status FIR, so this branch always runs and the else branch is
            // never taken.
            if (this.StatoCodice.Trim().ToUpper() == "FIR")
            {
                // The keys are saved before the update so that the document can be located
                // afterwards.
                int? chiave = this.ChiaveRecordCategoria;
                int? cat = this.CodiceCategoria;

                // Set before Update: if Update fails, this object holds ARC while the stored row
                // keeps FIR.
                this.StatoCodice = "ARC";

                if (!Update(ref strError))
                    return false;


                // This and the next two early exits return true yet append a warning, so strError
                // can hold text even on success.
                if (!chiave.HasValue || !cat.HasValue)
                {
                    strError += " E' stato cambiato lo stato del  record della consolle attenzione non aveva nessun documento associato.";
                    return true;
                }

                ClsDocumento objDocumento = ClsDocumento.GetDocumentoById(cat.Value, chiave.Value);

                if (objDocumento == null)
                {
                    strError += " E' stato cambiato lo stato del  record della consolle attenzione il documento associato non esiste.";
                    return true;
                }

                if (!objDocumento.IsFirmato)
                {
                    strError += " Attenzione il file associato all'id consolle: " + this.ID_Record + " non  era firmato. Documento non modificato."; ;
                    return true;
                }




                // By this point the stored status is already ARC, so a false result here leaves
                // the row at ARC with the signed file still present.
                if (objDocumento.DeleteFirmato())
                {
                    return true;
                }
                else
                {
                    strError += "Errore nella cancellazione del file  firmato. ";
                    return false;
                }
            }
            else
            {
                strError += "Errore nella cancellazione del file  firmato Stato non gestito per la cancellazione  ";
                return false;
            }

        }

        /// <summary>
        /// Order is notifications, then the console row, then the linked document; a document
        /// failure returns false after the row is already gone.
        /// </summary>
        public bool Delete(ref string strError)
        {
            string NomeMetodo = "Delete";
            string strChiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                if (!this.ID_Record.HasValue)
                {
                    strError += "Id Record non valorizzato.";
                    return false;
                }

                // Checks the stored row's status, the same rule UndoStato applies before calling
                // this method.
                if (!IsFatturaElettronicaCancellabile(this.ID_Record.Value, false, ref strError))
                {
                    return false;
                }

                DB.FE_Consolle objDb = ValorizzaRecord();
                int? chiave = objDb.ChiaveRecordCategoria;
                int? cat = objDb.CodiceCategoria;

                #region delete



                DB.FE_Consolle_Notifiche_Collection Coll;
                try
                {
                 // Notifications are found by the console key and deleted one by one; their Delete
                 // results are not inspected, and only a -1 from the console row's Delete stops
                 // the method.
                 Coll=   DB.FE_Consolle_Notifiche.GetByIdRecord(objDb.ID_Record);


                    if (Coll != null)
                    {
                        foreach (DB.FE_Consolle_Notifiche Dettaglio in Coll)
                        {
                            Dettaglio.Delete();
                        }
                    }

                    if (objDb.Delete() == -1)
                    {
                        strError += "Errore nella Cancellazione dei dati della consolle. ";
                        return false;
                    }
                }
                catch (Exception ex)
                {

                    strError += "Errore nella Cancellazione dei dati della consolle. Err: " + ex.Message;
                    return false;
                }

                #endregion

                // With no document keys the removal is complete, and the warning is appended while
                // the method still returns true.
                if (!chiave.HasValue || !cat.HasValue)
                {
                    strError += " E' stato cancellato il record della consolle che non aveva nessun documento associato.";
                    return true;
                }

                ClsDocumento objDocumento = ClsDocumento.GetDocumentoById(cat.Value, chiave.Value);
                if (objDocumento == null)
                {
                    strError += " E' stato cancellato il record della consolle il cui documento associato non esiste.";
                    return true;
                }
                // The document's deletion decides the final result, with the console row already
                // removed either way.
                if (!objDocumento.CancellaDocumento())
                {
                    strError += "Documento non cancellato.";
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {

                strError += "Errore nella Cancellazione dei dati della consolle. Err: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Scoped to ClsFramework.CodiceDitta, with top and the filters handed to the data layer.
        /// Unlike the single-query methods above, an exception returns null instead of an empty
        /// collection, so callers must test for null.
        /// </summary>
        public static ClsFE_Consolle_Collection GetAllCollection(int? top, List<ClsFiltroFatturaElettronica> filtriFeImpostati)
        {
            string NomeMetodo = "GetAllCollection";
            string strChiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.FE_Consolle_Collection objDbCollection = DB.FE_Consolle.GetAllCollection(top, ClsFramework.CodiceDitta, filtriFeImpostati);

                ClsFE_Consolle_Collection objClasseCollection = new ClsFE_Consolle_Collection();

                if (objDbCollection != null)
                {
                    foreach (DB.FE_Consolle objDb in objDbCollection)
                    {
                        objClasseCollection.Add(ValorizzaClasseByDB(objDb));
                    }
                }

                return objClasseCollection;

            }
            catch (Exception ex)
            {
                return null;
            }

        }

        /// <summary>
        /// Same contract as the filtered overload: rows of the current company limited by top, and
        /// null on an exception.
        /// </summary>
        public static ClsFE_Consolle_Collection GetAllCollection(int? top)
        {
            string NomeMetodo = "GetAllCollection";
            string strChiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.FE_Consolle_Collection objDbCollection = DB.FE_Consolle.GetByCodiceDitta(ClsFramework.CodiceDitta, top);

                ClsFE_Consolle_Collection objClasseCollection = new ClsFE_Consolle_Collection();

                if (objDbCollection != null)
                {
                    foreach (DB.FE_Consolle objDb in objDbCollection)
                    {
                        objClasseCollection.Add(ValorizzaClasseByDB(objDb));
                    }
                }

                return objClasseCollection;

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Shorthand for an automatic entry: manuale is false and the status is ARC.
        /// </summary>
        public static bool AggiornaConsolle(string DittaBf, string dittaImprontaInf, ClsFE_TipoDocumento tipodocFe, ClsDocumento docAgg, ref int idConsolle, ref string error)
        {
            return AggiornaConsolle(DittaBf, dittaImprontaInf, tipodocFe, docAgg, false, "ARC", ref idConsolle, ref error);
        }




        /// <summary>
        /// Always inserts a new entry, never updates one. docAgg.IdDocumento and IdCategoria must
        /// have values, because .Value on an empty nullable throws; the catch below turns that into
        /// false with a message.
        /// </summary>
        public static bool AggiornaConsolle(string DittaBf, string dittaImprontaInf, ClsFE_TipoDocumento tipodocFe, ClsDocumento docAgg, bool manuale,string Stato,ref int idConsolle, ref string error)
        {
            try
            {
                ClsFE_Consolle objConsolle = new ClsFE_Consolle();
                objConsolle.ChiaveRecordCategoria = docAgg.IdDocumento.Value;
                objConsolle.CodiceCategoria = docAgg.IdCategoria.Value;
                objConsolle.CodiceDitta = DittaBf;
                objConsolle.CodiceDittaImprontaInformatica = dittaImprontaInf;
                // Local time of creation, not taken from the document.
                objConsolle.DataGenerazioneXML = DateTime.Now;
                objConsolle.StatoCodice = Stato;

                ValoriCorpoDocumento objValore;

                // Matched by body-category name rather than by field number; Find keeps the first
                // match and leaves the property null when none exists.
                objValore = docAgg.ValoriCorpo.Find(c => c.CorpoCat.Nome.Equals("NomeFileOriginale"));
                if (objValore != null)
                    objConsolle.NomeFileOriginale = objValore.Valore;
          


                // This and each block below copy a value only when the type's field number is set
                // and greater than zero and a body value with that NumCampo exists; otherwise the
                // property stays null.
                if (tipodocFe.NumCampoDocCliente != null)
                {
                    if (tipodocFe.NumCampoDocCliente > 0)
                    {
                        objValore = docAgg.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == tipodocFe.NumCampoDocCliente); if (objValore != null)
                            objConsolle.DocCliente = objValore.Valore;
                    }
                }


                if (tipodocFe.NumCampoDocClienteRagioneSociale != null)
                {
                    if (tipodocFe.NumCampoDocClienteRagioneSociale > 0)
                    {
                        objValore = docAgg.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == tipodocFe.NumCampoDocClienteRagioneSociale);
                        if (objValore != null)
                        {
                            objConsolle.DocClienteRagioneSociale = objValore.Valore;
                        }
                    }
                }


                if (tipodocFe.NumCampoDocData != null)
                {
                    if (tipodocFe.NumCampoDocData > 0)
                    {
                        objValore = docAgg.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == tipodocFe.NumCampoDocData);
                        if (objValore != null)
                        {
                            DateTime dRes;
                            // TryParse uses the current culture, so the same text can parse on one
                            // machine and not another; an unparsable value leaves DocData null
                            // without an error.
                            if (DateTime.TryParse(objValore.Valore, out dRes))
                                objConsolle.DocData = dRes;

                        }
                    }
                }


                if (tipodocFe.NumCampoDocNum != null)
                {
                    if (tipodocFe.NumCampoDocNum > 0)
                    {
                        objValore = docAgg.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == tipodocFe.NumCampoDocNum);
                        if (objValore != null)
                            objConsolle.DocNum = objValore.Valore;
                    }
                }

                if (tipodocFe.NumCampoDocSerie != null)
                {
                    if (tipodocFe.NumCampoDocSerie > 0)
                    {
                        objValore = docAgg.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == tipodocFe.NumCampoDocSerie);
                        if (objValore != null)
                            objConsolle.DocSerie = objValore.Valore;
                    }
                }


                if (tipodocFe.NumCampoDocTipo != null)
                {
                    if (tipodocFe.NumCampoDocTipo > 0)
                    {
                        objValore = docAgg.ValoriCorpo.Find(x => x.CorpoCat.NumCampo == tipodocFe.NumCampoDocTipo);
                        if (objValore != null)
                            objConsolle.DocTipo = objValore.Valore;
                    }
                }

                // A manual entry records the current login and the archiving type M; an automatic
                // one leaves both null.
                if (manuale)
                {
                    objConsolle.LoginModStatoManuale = ClsFramework.Login;
                    objConsolle.TipoArchiviazione = "M";
                }

                // Insert assigns the key; when it fails it has already appended its own message,
                // so error receives two messages.
                if (objConsolle.Insert(ref error))
                {
                    idConsolle = objConsolle.ID_Record.Value;
                    return true;
                }
                else
                {
                    error += "Errore in inserimento dati in consolle";
                    return false;
                }

            }
            catch (Exception ex)
            {
                error += "Errore in inserimento dati in consolle. Err: " + ex.Message;
                return false;
            }


        }
        #endregion
    }
}
