/*
 * Represents a ditta as a code plus a description and reads, writes and deletes ditte through the
 * DB.Ditte layer. Read methods turn each DB.Ditte into a new ClsDitte carrying only Codice and
 * Descrizione, returned in a Ditte_Collection or through an out parameter with a bool result.
 * Write methods either build a DB.Ditte from the current values or queue delete and insert
 * commands for one BranotorSql.ExecuteTransaction call. Errors go to
 * ClsGestioneMessaggi.GeneraErrore and come back as null, 0 or false rather than exceptions.
 * ValidaDelete refuses the code DEFAULT, and SetDitte and SetDitta skip it.
 */
using System;
using System.Collections.Generic;
using GestoreMessaggi;
using Utility;
using enumTipoErrore = Utility.ClsStrutture.enumTipoErrore;

namespace GestoreFramework
{
    /// <summary>
    /// Entità Ditte
    /// </summary>
    public class ClsDitte : Cls_Base
    {
        #region COSTANTI

        private const string NomeClasse = "ClsDitte";

        #endregion

        #region STATIC

        public static object senderStatico = null;

        #endregion

        #region CLASSI INTERNE

        /// <summary>
        /// Tipato per le ditte
        /// </summary>
        [Serializable]

        public class Ditte_Collection : List<ClsDitte>
        {
            #region COSTRUTTORI

            public Ditte_Collection()
            {
            }

            #endregion

            #region PROPERTIES

            /// <summary>
            /// Integer kept apart from the list's Count. It starts at 0 and changes only through
            /// its setter.
            /// </summary>
            private int _totaleRighePerPaginazione = 0;

            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }

            #endregion
        }

        #endregion

        #region FIELDS PRIVATI

        /// <summary>
        /// Backing fields for Codice and Descrizione, the only data a ClsDitte carries.
        /// ValidaDelete and Delete read codice directly and call Trim on it, so it needs a value
        /// before they run.
        /// </summary>
        private string codice;
        private string descrizione;

        #endregion
        
        #region COSTRUTTORI

        public ClsDitte() : base() { }

        public ClsDitte(object sender) : base(sender) { }

        /// <summary>
        /// Sets both values through the properties. This overload implicitly calls the
        /// parameterless base constructor, so, unlike ClsDitte(object), it passes no sender.
        /// </summary>
        public ClsDitte(string codice, string descrizione)
        {
            this.Codice = codice;
            this.Descrizione = descrizione;
        }
        #endregion

        #region PROPERTIES

        public string Codice
        {
            get { return codice; }
            set { codice = value; }
        }

        public string Descrizione
        {
            get { return descrizione; }
            set { descrizione = value; }
        }


        #endregion

        #region METODI

        /// <summary>
        /// Recupera le ditte dell'utente corrente
        /// </summary>
        public Ditte_Collection GetCollectionForUtenteCorrente()
        {
            string NomeFunzione = "GetCollectionForUtenteCorrente";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                // Passes ClsFramework.Login to the data layer as the current user. Each row is
                // converted by GetDitteGestitiByDB, which returns null on failure, so the
                // collection can hold null entries. A null coll makes the foreach throw, and the
                // catch returns null.
                DB.Ditte_Collection coll = DB.Ditte.GetCollectionForUtenteCorrente(ClsFramework.Login);

                Ditte_Collection retCollection = new Ditte_Collection();
                foreach (DB.Ditte ditteDB in coll)
                {
                    retCollection.Add(GetDitteGestitiByDB(ditteDB));
                }
                return retCollection;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
                return null;
            }
        }

        /// <summary>
        /// Recupera la lista di tutte le ditte che possono essere associate al dbbusiness corrente
        /// </summary>
        /// <param name="idAziendaBusiness">Azienda corrente associata al db business</param>
        public Ditte_Collection GetAssociabiliForDbBusinessCollection(string idAziendaBusiness)
        {
            String NomeFunzione = "GetAssociabiliForDbBusinessCollection";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                // Same conversion loop, over the rows the data layer returns for
                // idAziendaBusiness; a null collection also ends in the catch with a null result.
                DB.Ditte_Collection coll = DB.Ditte.GetAssociabiliForDbBusinessCollection(idAziendaBusiness);
                Ditte_Collection retCollection = new Ditte_Collection();
                foreach (DB.Ditte ditteDB in coll)
                {
                    retCollection.Add(GetDitteGestitiByDB(ditteDB));
                }
                return retCollection;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
                return null;
            }
        }

        /// <summary>
        /// Recupera la lista di tutte le ditte
        /// </summary>
        public Ditte_Collection GetAllCollection()
        {
            String NomeFunzione = "GetAllCollection";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.Ditte_Collection coll = DB.Ditte.GetAllCollection();
                Ditte_Collection retCollection = new Ditte_Collection();
                foreach (DB.Ditte ditteDB in coll)
                {
                    retCollection.Add(GetDitteGestitiByDB(ditteDB));
                }
                return retCollection;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
                return null;
            }
        }

        /// <summary>
        /// Recupera l'entità richiesta
        /// </summary>
        public ClsDitte GetByPK(object codice)
        {
            String NomeFunzione = "GetByPK";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                // A missing row gives null with no message, while a failure gives null after
                // GeneraErrore. Only the raised error tells the two cases apart.
                DB.Ditte ditteDB = DB.Ditte.GetByPk(codice);
                if (ditteDB != null)
                {
                    return GetDitteGestitiByDB(ditteDB);
                }
                else
                {
                    return null;   
                }
                
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
                return null;
            }
        }

        /// <summary>
        /// Effettua la persistenza dell'entità
        /// </summary>
        public int Insert()
        {
            String NomeFunzione = "Insert";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            // Returns the data layer's Insert result as is. Any exception, including the one
            // thrown when ValorizzaRecordDittaByDB yields null, gives 0 after an error report.
            try
            {
                //Converto l'entità
                DB.Ditte myDitte = ValorizzaRecordDittaByDB();
                //Inserisco l'entità
                return myDitte.Insert();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
                return 0;
            }
        }

        /// <summary>
        /// Aggiorna i campi non chiavi di ditte
        /// </summary>
        public int Update()
        {
            String NomeFunzione = "Update";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                //Converto l'entità
                DB.Ditte myDitte = ValorizzaRecordDittaByDB();
                //Aggiorno l'entità
                return myDitte.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
                return 0;
            }
        }

        /// <summary>
        /// Verifica se è possibile cancellare l'entità
        /// </summary>
        public bool ValidaDelete()
        {
            // Checks run in this order and stop at the first failure, raising one message: the
            // DEFAULT code, then the ditta in use (ClsFramework.CodiceDitta), then lots in state
            // "F" and "C", which the messages call signed and closed. The first two comparisons
            // trim and upper-case both sides, so " default " is refused too. There is no try here,
            // so a null codice throws to the caller; inside Delete, that exception lands in
            // Delete's catch.
            bool isValid = true;
            if (codice.Trim().ToUpper() == "DEFAULT")
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "", "Non è possibile cancellare la  ditta DEFAULT", enumTipoErrore.ERRORE_PUBBLICO);
                return false;
            }
            if (codice.Trim().ToUpper() == ClsFramework.CodiceDitta.Trim().ToUpper())
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "", "Non è possibile cancellare la Ditta che si sta attualmente usando!", enumTipoErrore.ERRORE_PUBBLICO);
                return false;
            }
            if (ClsASLottiTestata.EsistenzaByCodiceDittaBusinessStato(codice, "F"))
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "", "La ditta possiede dei lotti firmati. Cancellazione non possibile.", enumTipoErrore.ERRORE_PUBBLICO);
                return false;
            }
            if (ClsASLottiTestata.EsistenzaByCodiceDittaBusinessStato(codice, "C"))
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "", "La ditta possiede dei lotti chiusi. Cancellazione non possibile.", enumTipoErrore.ERRORE_PUBBLICO);
                return false;
            }
            return isValid;
        }

        /// <summary>
        /// Effettua la cancellazione dell'entità
        /// </summary>
        public bool Delete()
        {
            String NomeFunzione = "Delete";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                //Controlli da effettuare prima di procedere alla cancellazione della ditta
                if(ValidaDelete()) {
                    //Converto l'entità
                    DB.Ditte myDitte = ValorizzaRecordDittaByDB();
                    //Cancello l'entità
                    bool isRetCheck = myDitte.DeleteCascading();
                    // isRetCheck first holds the DeleteCascading result, so files are touched only
                    // after the database delete succeeded. It is then overwritten with the
                    // file-removal result, so Delete returns false when the ditta is gone but some
                    // files remain.
                    if (isRetCheck)
                    {
                        // Cancellazione dei files presenti nelle directory delle categorie gestite
                        List<Documento> lstDocToDelete = new List<Documento>();
                        TestaCategoria ctg = new TestaCategoria(this);
                        // For every category with a non-null Codice, collects the document codes
                        // for this ditta and pairs each with the category code in a Documento. A
                        // null category list or a null code list adds nothing. Example: categories
                        // 1 and 2 with documents {10, 11} and {} give Documento(1,10) and
                        // Documento(1,11).
                        List<TestaCategoria> lstCateg = ClsCategoria.GetTestateOrderBy("Descrizione");
                        if (lstCateg != null)
                        {
                            foreach (TestaCategoria categoria in lstCateg)
                            {
                                List<int> lstCod = new List<int>();
                                if (categoria.Codice != null)
                                {
                                    lstCod = ClsDocumento.GetAllListaDocumentiByCodDitta(categoria.Codice.Value, this.Codice);
                                    if (lstCod != null)
                                    {
                                        foreach (int cod in lstCod)
                                        {
                                            lstDocToDelete.Add(new Documento(categoria.Codice.Value, cod));
                                        }
                                    }
                                }
                            }
                        }
                        string lstFailedDoc;
                        // Called even with an empty list. lstFailedDoc receives the text appended
                        // to the warning below, and codice identifies the ditta whose files are
                        // removed.
                        isRetCheck = ClsDocumento.CancellaListaDocumentiDitta(lstDocToDelete, true, out lstFailedDoc, codice);
                        if (isRetCheck == false)
                        {
                            ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, "Attenzione la ditta è stata eliminata, ma non tutti i fi le sono stati cancellati" + Environment.NewLine + lstFailedDoc, enumTipoErrore.ERRORE_PUBBLICO);
                        }
                    }
                    return isRetCheck;
                }
                else
                {
                    // A delete refused by validation returns false, after the message raised by ValidaDelete.
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
                return false;
            }
        }


        #region METODI PRIVATI

        /// <summary>
        /// Copies only Codice and Descrizione into a new ClsDitte made with the parameterless
        /// constructor. A null ditteDB throws on the first read, and the catch reports it and
        /// returns null.
        /// </summary>
        private ClsDitte GetDitteGestitiByDB(DB.Ditte ditteDB)
        {
            String NomeFunzione = "GetDitteGestitiByDB";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                ClsDitte ditta = new ClsDitte();
                ditta.Codice = ditteDB.Codice;
                ditta.Descrizione = ditteDB.Descrizione;
                return ditta;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
                return null;
            }
        }

        /// <summary>
        /// Inverse of GetDitteGestitiByDB, used by Insert, Update and Delete. It builds a fresh
        /// DB.Ditte from the two properties and does not query the database.
        /// </summary>
        private DB.Ditte ValorizzaRecordDittaByDB()
        {
            String NomeFunzione = "ValorizzaRecordDittaByDB";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            try
            {
                DB.Ditte ritorno = new DB.Ditte()
                {
                    Descrizione = Descrizione,
                    Codice = Codice
                };
                return ritorno;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
                return null;
            }
        }
        #endregion


        #endregion

        #region GESTIONE DITTE

        /// <summary>
        /// Memorizza le ditte
        /// </summary>
        public bool SetDitte(List<ClsDitte> lst)
        {
            string NomeFunzione = "SetDitte";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            bool ret = true;
            try
            {
                // Replaces the stored set in one ExecuteTransaction call. It queues a delete for
                // every stored row except DEFAULT, then an insert for every item of lst except
                // DEFAULT. Deletes come first, so a code present both in the table and in lst is
                // removed and added again. Example: stored {DEFAULT, A, B} with lst {A, C} gives
                // deletes A, B and inserts A, C, leaving DEFAULT, A, C.
                DB.Ditte_Collection lstDitteDb = DB.Ditte.GetAllCollection();
                BranotorSqlCommandCollection cmds = new BranotorSqlCommandCollection();
                if (lstDitteDb != null)
                {
                    foreach (DB.Ditte ditte in lstDitteDb)
                    {
                        // This DEFAULT test and the one in the item loop use Equals, which is
                        // exact and case-sensitive, unlike ValidaDelete, so a row coded "default"
                        // is deleted.
                        if (!ditte.Codice.Equals("DEFAULT"))
                        {
                            cmds.AddCommand(ditte.GetDeleteCommand());
                        }
                    }
                }

                DB.Ditte itemDb;
                // An exception while queuing, such as a null lst or an item with a null Codice,
                // reaches the catch before ExecuteTransaction, so nothing runs and false is
                // returned. Duplicate codes in lst queue two inserts for the same code;
                // IsEsistente can detect such a list beforehand.
                foreach (ClsDitte item in lst)
                {
                    if (!item.Codice.Equals("DEFAULT"))
                    {
                        itemDb = new DB.Ditte();
                        itemDb.Codice = item.Codice;
                        itemDb.Descrizione = item.Descrizione;
                        cmds.AddCommand(itemDb.GetInsertCommand());
                    }
                }
                BranotorSql.ExecuteTransaction(cmds);
            }
            catch (Exception ex)
            {
                ret = false;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
            }

            return ret;
        }

        /// <summary>
        /// Memorizza la ditta
        /// </summary>
        public bool SetDitta(ClsDitte ditta)
        {
            string NomeFunzione = "SetDitta";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            bool ret = true;
            try
            {
                // Single-item form of SetDitte. It deletes the stored row with the same code, if
                // there is one and it is not DEFAULT, then inserts ditta unless its code is
                // DEFAULT, both in one transaction. A null ditta throws here and returns false.
                DB.Ditte ditteDb = DB.Ditte.GetByPk(ditta.Codice);
                BranotorSqlCommandCollection cmds = new BranotorSqlCommandCollection();
                if (ditteDb != null)
                {
                    if (!ditteDb.Codice.Equals("DEFAULT"))
                    {
                        cmds.AddCommand(ditteDb.GetDeleteCommand());
                    }
                }
                if (!"DEFAULT".Equals(ditta.Codice))
                {
                    DB.Ditte itemDb = new DB.Ditte();
                    itemDb.Codice = ditta.Codice;
                    itemDb.Descrizione = ditta.Descrizione;
                    cmds.AddCommand(itemDb.GetInsertCommand());
                }
                BranotorSql.ExecuteTransaction(cmds);
            }
            catch (Exception ex)
            {
                ret = false;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
            }

            return ret;
        }

        /// <summary>
        /// Recupera la ditta corrente
        /// </summary>
        public bool GetDitta(string codice, out ClsDitte ditte)
        {
            string NomeFunzione = "GetDitta";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            bool ret = false;
            // ditte always receives ditteItem, because the assignment after the catch runs on both
            // paths and overwrites the null set in the catch. A missing row still returns true
            // with an empty ClsDitte whose Codice is null, so only Codice shows whether the row
            // was found.
            ClsDitte ditteItem = new ClsDitte();
            try
            {
                DB.Ditte dittaDb = DB.Ditte.GetByPk(codice);
                if (dittaDb != null)
                {
                    ditteItem.Codice = dittaDb.Codice;
                    ditteItem.Descrizione = dittaDb.Descrizione;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                ret = false;
                ditte = null;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
            }

            ditte = ditteItem;
            return ret;
        }

        /// <summary>
        /// Recupera le ditte
        /// </summary>
        public bool GetDitte(out List<ClsDitte> lst)
        {
            string NomeFunzione = "GetDitte";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            bool ret = false;
            List<ClsDitte> lstItem = new List<ClsDitte>();
            try
            {
                // The new collection is replaced at once by the query result. A null result gives
                // true with an empty list, while an exception gives false and a null list.
                DB.Ditte_Collection lstDitteDb = new DB.Ditte_Collection();
                lstDitteDb = DB.Ditte.GetAllCollection();
                if (lstDitteDb != null)
                {
                    ClsDitte itemDitta;
                    foreach (DB.Ditte ditte in lstDitteDb)
                    {
                        itemDitta = new ClsDitte();
                        itemDitta.Codice = ditte.Codice;
                        itemDitta.Descrizione = ditte.Descrizione;
                        lstItem.Add(itemDitta);
                    }
                }
                ret = true;
            }
            catch (Exception ex)
            {
                ret = false;
                lstItem = null;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
            }

            lst = lstItem;

            return ret;
        }

        /// <summary>
        /// Recupera le ditte tranne quella passata in input
        /// </summary>
        public bool GetDitteTranneCorrente(string ditta, out List<ClsDitte> lst)
        {
            string NomeFunzione = "GetDitteTranneCorrente";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            bool ret = false;
            List<ClsDitte> lstItem = new List<ClsDitte>();
            try
            {
                DB.Ditte_Collection lstDitteDb = new DB.Ditte_Collection();
                lstDitteDb = DB.Ditte.GetAllCollection();
                if (lstDitteDb != null)
                {
                    ClsDitte itemDitta;
                    foreach (DB.Ditte ditte in lstDitteDb)
                    {
                        // The exclusion uses string !=, which is exact and case-sensitive with no
                        // trimming: ditta "a" keeps a row coded "A".
                        if (ditte.Codice != ditta)
                        {
                            itemDitta = new ClsDitte();
                            itemDitta.Codice = ditte.Codice;
                            itemDitta.Descrizione = ditte.Descrizione;
                            lstItem.Add(itemDitta);
                        }
                    }
                }
                ret = true;
            }
            catch (Exception ex)
            {
                ret = false;
                lstItem = null;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
            }

            lst = lstItem;

            return ret;
        }

        /// <summary>
        /// Verifica se esistono nella lista passata in input più occorrenze si di una ditta
        /// </summary>
        public bool IsEsistente(List<ClsDitte> lstDitte)
        {
            string NomeFunzione = "IsEsistente";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            bool ret = false;
            try
            {
                // For each position i, the inner loop counts every code equal to
                // lstDitte[i].Codice, itself included, so occ is at least 1 and goes above 1 only
                // for a repeated code. The first repeat ends the scan with true. Example: codes A,
                // B, A give occ 2 at i = 0. An empty list returns false. A null list is reported
                // as an error and also returns false. The comparison is case-sensitive, and two
                // null codes count as equal.
                for (int i = 0; i < lstDitte.Count; i++)
                {
                    int occ = 0;
                    for (int j = 0; j < lstDitte.Count; j++)
                    {
                        if (lstDitte[i].Codice == lstDitte[j].Codice)
                        {
                            occ = occ + 1;
                        }
                    }
                    if (occ > 1)
                    {
                        ret = true;
                        return ret;
                    }
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
            }

            return ret;
        }

        /// <summary>
        /// Cancella la ditta passata in input
        /// </summary>
        public bool Elimina(string ditta)
        {
            string NomeFunzione = "Elimina";
            string NomeFunzioneCompleto = GetChiamante(NomeClasse, NomeFunzione);
            bool ret = true;
            try
            {
                // Deletes one row by code with the plain Delete, without ValidaDelete, the DEFAULT
                // guard or the document removal that Delete performs. An unknown code gives a null
                // dittaDb, so the call throws, and the catch reports it and returns false.
                DB.Ditte dittaDb = DB.Ditte.GetByPk(ditta);
                dittaDb.Delete();
            }
            catch (Exception ex)
            {
                ret = false;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneCompleto, ex.ToString(), enumTipoErrore.ERRORE_PUBBLICO);
            }

            return ret;
        }
        #endregion
    }
}
