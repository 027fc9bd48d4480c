/*
 * Bridges read and write permissions between company codes and three kinds of object, keyed by a
 * type letter (C, F or T) and an object code, and the DB layer's DirittiDitta records. Instance
 * members convert one ClsDirittiDitta to or from a DB.DirittiDitta and run single-row CRUD. The
 * S/N text in the database becomes the Lettura and Scrittura flags, and the flags become S/N again
 * on the way back. The static methods work on whole lists: the Set methods validate a list and
 * then replace the stored rows for one object or one company in a single BranotorSql transaction,
 * and the Get methods read stored rows and add default entries for every company or object that
 * has none. Errors are reported through ClsGestioneMessaggi rather than thrown, so callers must
 * check for false, null or 0 results.
 */
using System;
using System.Collections.Generic;


using GestoreMessaggi;
using Utility;


namespace GestoreFramework
{
    /// <summary>
    /// One instance is one permission row: a company (Ditta), a type letter (Tipo), an object code
    /// (Codice), and read and write flags, plus a display-only description that is never written to
    /// the database.
    /// </summary>
    public class ClsDirittiDitta : Cls_Base
    {

        /// <summary>
        /// Passed with each method name to GetChiamante, so error messages identify where they were
        /// raised.
        /// </summary>
        private const string NomeClasse = "ClsDirittiDitta";

        #region Costruttori

        public ClsDirittiDitta()
        {

        }

        /// <summary>
        /// Passes the sender to the base class, which presumably uses it to route the messages
        /// raised by the instance methods.
        /// </summary>
        public ClsDirittiDitta(object sender)
            : base(sender)
        {

        }
        #endregion

        #region Dichiarazione Tipi

        /// <summary>
        /// Only this nested collection type carries the Serializable attribute, which applies to
        /// the collection itself.
        /// </summary>
        [Serializable]
    public class DirittiDitta_Collection : List<ClsDirittiDitta>
    {
        /// <summary>
        /// Paging total kept alongside the items. GetAllCollection in this class never sets it, so
        /// the collections built there keep the value 0.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        public DirittiDitta_Collection()
        {

        }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
        }
        #endregion

        #region Dichiarazioni Oggetti Privati

        /// <summary>
        /// Static and shared by every instance, it is the sender passed to ClsGestioneMessaggi by
        /// all the static methods, so those messages go to whatever object was last assigned here,
        /// or to null if nothing was.
        /// </summary>
        public static object senderStatico;
        private string ditta;
        private string tipo;
        /// <summary>
        /// Nullable. SetDirittiDittaDaOggetto treats a value of 0 as a placeholder to replace with
        /// the target object code, but leaves null unchanged.
        /// </summary>
        private int? codice;
        /// <summary>
        /// Stored as "S" when true and "N" when false. On reading, only an exact "S" counts as
        /// true.
        /// </summary>
        private Boolean lettura;
        private Boolean scrittura;
        /// <summary>
        /// Filled only by the static Get methods and never written back, so Insert, Update and
        /// Delete ignore it and GetDirittiDittaGestitiByDB leaves it empty.
        /// </summary>
        private string descrizioneOggetto;


        #endregion

        #region Dichiarazioni Proprieta


        public string Ditta
        {
            get { return this.ditta; }
            set { this.ditta = value; }
        }

        public string Tipo
        {
            get { return this.tipo; }
            set { this.tipo = value; }
        }

        public int? Codice
        {
            get { return this.codice; }
            set { this.codice = value; }
        }

        public Boolean Lettura
        {
            get { return this.lettura; }
            set { this.lettura = value; }
        }

        public Boolean Scrittura
        {
            get { return this.scrittura; }
            set { this.scrittura = value; }
        }

        public string DescrizioneOggetto
        {
            get { return this.descrizioneOggetto; }
            set { this.descrizioneOggetto = value; }
        }

        #endregion

        #region Metodi


        /// <summary>
        /// Creazione dei tipi DirittiDitta per le tabelle di base di tipo 'N' non loggabili
        /// </summary>
        /// <param name="strDescrizioneTabellaBase">Descrizione della tabella di base</param>
        public Boolean CreaDirittiDitta(string strDescrizioneTabellaBase)
        {
            // CreaDirittiDitta inserts a row only for a base table that is found by its
            // description and whose Generale field is exactly "N". Otherwise it writes nothing and
            // still returns true.
            string nomeMetodo = "CreaDirittiDitta";

            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // Lookup by description, not by key. A description with no match returns null and
                // ends the method with true.
                DB.Tabelle tabelleCorrente = DB.Tabelle.GetByDescrizione(strDescrizioneTabellaBase);

                if (tabelleCorrente != null)
                {
                    if (tabelleCorrente.Generale == "N")
                    {
                        int? codice = tabelleCorrente.Codice;
                        // The table's own code replaces this instance's Codice, while Ditta, Tipo
                        // and the flags come from this instance, which must be set before the
                        // call.
                        DB.DirittiDitta dirittiDitta = new DB.DirittiDitta()
                        {
                            Codice = codice,
                            Ditta = this.Ditta,
                            Lettura = this.Lettura == true ? "S" : "N",
                            Scrittura = this.Scrittura == true ? "S" : "N",
                            Tipo = this.Tipo
                        };

                        // The count returned by Insert is discarded, so a result of true does not
                        // prove that a row was written.
                        dirittiDitta.Insert();
                    }


                }

                return true;
            }
            catch (Exception ex)
            {

                // Exceptions are logged as ERRORE through the instance sender and turned into
                // false, so the caller sees failure only through the return value.
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Errore in creazione diritti ditta: " + ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return false;

            }
        }

        /// <summary>
        /// Ritorna tutti i diritti ditta.
        /// </summary>
        /// <returns>DirittiDitta_Collection</returns>
        public DirittiDitta_Collection GetAllCollection()
        {
            string nomeMetodo = "GetAllCollection";

            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // Every stored row is converted with GetDirittiDittaGestitiByDB. A null from that
                // conversion is added to the collection as a null element, and the collection's
                // paging total stays 0.
                DB.DirittiDitta_Collection dirittiDittaDB = DB.DirittiDitta.GetAllCollection();
                DirittiDitta_Collection dirittiDittaCollection = new DirittiDitta_Collection();
                foreach (DB.DirittiDitta d in dirittiDittaDB)
                {
                    dirittiDittaCollection.Add(this.GetDirittiDittaGestitiByDB(d));
                }
                return dirittiDittaCollection;

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                // A failed load returns null rather than an empty collection, so callers have to
                // tell these two results apart.
                return null;
            }
        }

        /// <summary>
        /// Ritorna un record ClsDirittiDitta in base alla chiave primaria.
        /// </summary>
        public ClsDirittiDitta GetByPK(object ditta,object codice,object tipo)
        {
            // Builds a ClsDirittiDitta from the row with the given primary key, or returns null
            // when there is no row or the lookup throws.
            string nomeMetodo = "GetByPK";

            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);

            try 
            {
                // The DB lookup receives its arguments in the order ditta, tipo, codice, which
                // differs from this method's parameter order of ditta, codice, tipo.
                DB.DirittiDitta dirittiDitta = DB.DirittiDitta.GetByPk(ditta, tipo, codice);
                if (dirittiDitta != null)
                {
                    return this.GetDirittiDittaGestitiByDB(dirittiDitta);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Insert, Update and Delete all go through ValorizzaRecordDirittiDittaByDB, so they act on
        /// a DB record built from this instance's current properties, not on any record loaded
        /// earlier.
        /// </summary>
        public int Insert()
        {
            string nomeMetodo = "Insert";

            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.DirittiDitta direttiditta = ValorizzaRecordDirittiDittaByDB();

                // Returns the DB layer's integer result, and 0 when an exception is caught, so 0
                // covers both "nothing affected" and "failed".
                return direttiditta.Insert();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return 0;
            }

        }

        /// <summary>
        /// Update relies on Ditta, Tipo and Codice to identify the row, so those three properties
        /// must already hold the key of an existing record.
        /// </summary>
        public int Update()
        {
            string nomeMetodo = "Update";

            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.DirittiDitta direttiditta = ValorizzaRecordDirittiDittaByDB();

                return direttiditta.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return 0;
            }
        }

        /// <summary>
        /// Delete builds a fresh record from the current properties, so only the key values, not
        /// the flags, decide which row is targeted.
        /// </summary>
        public int Delete()
        {
            string nomeMetodo = "Delete";

            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                DB.DirittiDitta direttiditta = ValorizzaRecordDirittiDittaByDB();

                return direttiditta.Delete();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return 0;
            }
        }

        /// <summary>
        /// Ritorna un oggetto di tipo ClsDirittiDitta valorizzato con l'oggetto di DB.DirittiDitta
        /// </summary>
        private ClsDirittiDitta GetDirittiDittaGestitiByDB(DB.DirittiDitta ditteDB)
        {
            // Maps one DB row to a new ClsDirittiDitta. For example, Lettura "S" and Scrittura "N"
            // become true and false, and a null or lowercase value becomes false.
            string nomeMetodo = "GetDirittiDittaGestitiByDB";

            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                // The new object is built with the parameterless constructor, so it has no sender
                // of its own, and DescrizioneOggetto is left unset.
                return new ClsDirittiDitta()
                {
                    Codice = ditteDB.Codice,
                    Ditta = ditteDB.Ditta,
                    Lettura = ditteDB.Lettura == "S" ? true : false,
                    Scrittura = ditteDB.Scrittura == "S" ? true : false,
                    Tipo = ditteDB.Tipo
                };

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Ritorna un DB.DirittiDitta valorizzato con i valori di ClsDirittiDitta
        /// </summary>
        private DB.DirittiDitta ValorizzaRecordDirittiDittaByDB()
        {
            // Reverse mapping of the current instance: true becomes "S" and false becomes "N", so
            // a row written here always holds one of those two letters.
            string nomeMetodo = "ValorizzaRecordDirittiDittaByDB";

            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);

            try
            {
                return new DB.DirittiDitta()
                {
                    Codice = this.Codice,
                    Ditta = this.Ditta,
                    Lettura = this.Lettura == true ? "S" : "N",
                    Scrittura = this.Scrittura == true ? "S" : "N",
                    Tipo = this.Tipo
                };

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }


        /// <summary>
        /// Aggiorna la tabella DirittiDitta per l'oggetto indicato
        /// </summary>
        /// <param name="lst">Passare una lista contenente tutti gli elementi ClsDirittiDitta che si vuole venga inseriti</param>
        /// <param name="tipo">Tipo corrispondente al codice (C=Categoria, F=Fascicolo, T=tabella generale)</param>
        /// <param name="codice">Codice dell'oggetto corrispondente al tipo</param>
        /// <param name="errore">Output di tipo stringa, riporta l'eventuale messaggio d'errore</param>
        public static Boolean SetDirittiDittaDaOggetto(List<ClsDirittiDitta> lst, string tipo, int codice,out string errore)
        {
            //INIZIALIZZAZIONI
            string nomeMetodo = "SetDirittiDittaDaOggetto";

            // The method runs in stages (type check, object existence, list check, then a
            // delete-and-insert transaction), and each stage runs only while result is still true,
            // so the first failing stage stops all later writes.
            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);

            Boolean result = true; //variabile di uscita dell'ok del risultato
            errore = String.Empty;  //variabile di errore

            try
            {
                //valido il tipo
                if (tipo == "C" || tipo == "F" || tipo == "T")
                {
                    
                }
                else
                {
                    // Any type other than C, F or T fails at once. Messages are appended with a
                    // newline, so several problems can build up in errore.
                    errore += " Il tipo non è corretto. " + Environment.NewLine;
                    result = false;
                }

                //valido CodiceCategoria
                if (result)
                {
                    // For type T and type C, an object code of 0 skips the existence check, so 0
                    // passes validation without a lookup.
                    if (tipo == "T")
                    {
                        // The unary plus has no effect, so this is a plain comparison with zero.
                        if (codice != +0)
                        {
                            DB.Tabelle tab = DB.Tabelle.GetByPk(codice);
                            if (tab == null)
                            {
                                result = false;
                                errore += " Tabella di base non esistente. " + Environment.NewLine;
                            }
                        } 
                    }

                    if (tipo == "C")
                    {
                        if (codice != +0)
                        {
                            DB.TestataProspettiva tp = DB.TestataProspettiva.GetByPk(codice);
                            if (tp == null)
                            {
                                result = false;
                                errore += " Categoria non esistente. " + Environment.NewLine;
                            }
                        } 
                    }

                    // Type F has no zero exemption: the folder is looked up even for code 0, and a
                    // missing folder fails validation.
                    if (tipo == "F")
                    {
                        //valido codice fascicolo
                        DB.Fascicoli_Testa fascicolo = DB.Fascicoli_Testa.GetByPk(codice);

                        if (fascicolo == null)
                        {
                            result = false;
                            errore += " Fascicolo non esistente. " + Environment.NewLine;
                        }

                    }
                }

                //valido lista, imposto il codice nei diritti con codice 0
                //controllo Ditta esistente
                //controllo Tipo e Codice
                if (result)
                {
                    // Placeholder pass: each entry whose Codice is 0 takes the target code. For
                    // example, with codice 7, an entry with 0 becomes 7 and an entry with 5 stays
                    // 5, then fails the match check below.
                    for (int i = 0; i < lst.Count; i++)
                    {
                        int? tempCodice = lst[i].Codice;
                        // The null test is implied by the comparison with 0, since a null int?
                        // never equals 0, so null entries stay null and later fail the match with
                        // codice.
                        if (tempCodice == 0 && !(tempCodice == null))
                        {
                            lst[i].Codice = codice;
                        }
                    }
                    // Every entry needs an existing company and must carry exactly the Tipo and
                    // Codice being replaced. Otherwise the whole list is rejected and nothing is
                    // deleted.
                    foreach (ClsDirittiDitta dd in lst)
                    {
                        DB.Ditte ditta = DB.Ditte.GetByPk(dd.Ditta);
                        if (ditta == null)
                        {
                            // An unknown company clears result without adding text to errore, so
                            // the caller can receive false with an empty message.
                            result = false;
                        }
                        else
                        {
                            if(dd.Codice == codice && dd.Tipo == tipo) 
                            {
                                
                            }
                            else
                            {
                                result = false;
                                errore += " CodiceDitta e/o Tipo non corrispondono ai parametri d'ingresso. " + Environment.NewLine;
                            }
                        }
                        
                    }

                }

                //cancello i record associati al codice
                //inserisco i nuovi dati
                if (result)
                {
                    // cerco tutti i records con chiave Tipo, Codice
                    if (codice != 0)
                    {
                        // A code of 0 skips this whole block, so no rows are removed or added, yet
                        // the method still returns true when validation passed.
                        DB.DirittiDitta_Collection ddc = DB.DirittiDitta.GetByTipoCodice(tipo, codice);
                        // The deletes and inserts are gathered into one command collection and run
                        // as one transaction, so the old permission set should not be removed
                        // without the new one being written.
                        BranotorSqlCommandCollection cmdc = new BranotorSqlCommandCollection();
                        if (ddc != null)
                        {
                           
                            foreach (DB.DirittiDitta dd in ddc)
                            {
                                
                                // Deletes are added before inserts, so a row with the same key as
                                // an old one is removed first and then written again from the
                                // list.
                                cmdc.AddCommand(dd.GetDeleteCommand());
                            }

                        }
                        // Each list entry becomes a new row with S/N flags, so the list passed in
                        // becomes the complete stored permission set for this object.
                        foreach (ClsDirittiDitta dittaInsert in lst)
                        {
                            DB.DirittiDitta dd = new DB.DirittiDitta();
                            dd.Ditta = dittaInsert.Ditta;
                            dd.Codice = dittaInsert.Codice;
                            dd.Lettura = dittaInsert.Lettura == true ? "S" : "N";
                            dd.Scrittura = dittaInsert.Scrittura == true ? "S" : "N";
                            dd.Tipo = dittaInsert.Tipo;

                            cmdc.AddCommand(dd.GetInsertCommand());
                        }

                        // An exception from the transaction is caught below and turned into false.
                        // The message goes to the error manager only and is not added to errore.
                        BranotorSql.ExecuteTransaction(cmdc);

                    }
                    else
                    {
                        

                    }

                }

            }

           
            catch (Exception ex)
            {
                // The catch sets result to false and sends the exception text through the static
                // sender, while errore keeps whatever validation text it already held.
                result = false;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
            }

            return result;
        }

        /// <summary>
        /// Same pattern as SetDirittiDittaDaOggetto, but the key is a company: it replaces every
        /// stored row of one type for codDitta with the given list.
        /// </summary>
        public static Boolean SetDirittiDittaDaDitta(List<ClsDirittiDitta> lst, string tipo, string codDitta,out string errore)
        {
            //INIZIALIZZAZIONI
            string nomeMetodo = "SetDirittiDittaDaDitta";

            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);

            Boolean result = true; //variabile di uscita dell'ok del risultato
            errore = String.Empty;  //variabile di errore

            try
            {
                //valido il tipo
                if (tipo == "C" || tipo == "F" || tipo == "T")
                {
                    
                }
                else
                {
                    errore += " Il tipo non è corretto. " + Environment.NewLine;
                    result = false;
                }

                //valido codDitta
                if (result)
                {
                    // A null or empty company code skips the existence check. With null, Equals
                    // further down throws, which the catch turns into false.
                    if (codDitta!=null && !codDitta.Equals(String.Empty))
                    {
                        DB.Ditte ditta = DB.Ditte.GetByPk(codDitta);
                        if (ditta == null)
                        {
                            result = false;
                            errore += " Ditta non esistente. " + Environment.NewLine;
                           
                        }

                    }

                }

                //Controllo Codici esistente
                //controllo Codice ditta
                foreach (ClsDirittiDitta dd in lst)
                {
                    // This loop runs even if an earlier check has failed, because it is not
                    // guarded by result. An entry with a null Ditta throws here, and the exception
                    // ends in the catch.
                    if (dd.Ditta.Equals(codDitta))
                    {
                        if (tipo == "T")
                        {
                            // For type T and type C, each entry's code must exist. For type F no
                            // per-entry check is made, so any code is accepted.
                            if (DB.Tabelle.GetByPk(dd.Codice) == null)
                            {
                                errore += " Tabella di base non esistente " + dd.Codice + Environment.NewLine;
                                result = false;
                            }
                        }
                        else if (tipo == "C")
                        {
                            if (DB.TestataProspettiva.GetByPk(dd.Codice) == null)
                            {
                                errore += " Categoria non esistente codice: " + dd.Codice + Environment.NewLine;
                                result = false;
                            }
                        }
                    }
                    else
                    {
                        // The first entry for another company stops the loop, so later entries are
                        // not checked and add no messages.
                        errore += " Codice ditta non corrispondente " + Environment.NewLine;
                        result = false;
                        break;
                    }
                }

                //cancello i record associati al codice
                //inserisco i nuovi dati
                if (result)
                {
                    // cerco tutti i records con chiave Tipo, CodiceDitta
                    if (!codDitta.Equals(String.Empty))
                    {
                        // Only rows of this type that belong to this company are deleted. The
                        // entries' own Tipo values are written as given and are not compared with
                        // tipo.
                        DB.DirittiDitta_Collection ddc = DB.DirittiDitta.GetByTipoDitta(tipo,codDitta);
                        BranotorSqlCommandCollection cmdc = new BranotorSqlCommandCollection();
                        if (ddc != null)
                        {
                           
                            foreach (DB.DirittiDitta dd in ddc)
                            {
                               
                                cmdc.AddCommand(dd.GetDeleteCommand());
                            }

                        }
                        foreach (ClsDirittiDitta dittaInsert in lst)
                        {
                            DB.DirittiDitta dd = new DB.DirittiDitta();
                            dd.Ditta = dittaInsert.Ditta;
                            dd.Codice = dittaInsert.Codice;
                            dd.Lettura = dittaInsert.Lettura == true ? "S" : "N";
                            dd.Scrittura = dittaInsert.Scrittura == true ? "S" : "N";
                            dd.Tipo = dittaInsert.Tipo;

                            cmdc.AddCommand(dd.GetInsertCommand());
                        }

                        // The deletes and inserts commit together. An empty codDitta skips this
                        // block entirely and writes nothing.
                        BranotorSql.ExecuteTransaction(cmdc);

                    }
                    else
                    {
                        

                    }

                }

            }

           

            catch (Exception ex)
            {
                result = false;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
            }

            return result;

        }

        /// <summary>
        /// Ritorna Diritti ditta in funzione del tipo e codice specificato
        /// </summary>
        /// <param name="dittaCorrente">String contenente Ditta Corrente</param>
        /// <param name="tipo">Tipo corrispondente al codice (C=Categoria, F=Fascicolo, T=tabella generale)</param>
        /// <param name="codice">Codice dell'oggetto corrispondente al tipo</param>
        public static List<ClsDirittiDitta> GetDirittiDittaDaOggetto(string dittaCorrente,string tipo, int codice)
        {
            // Builds the permissions grid for one object: the stored rows first, then one entry
            // for each company that has no stored row. This method has no try/catch, so database
            // or null errors reach the caller.
            List<ClsDirittiDitta> lst = new List<ClsDirittiDitta>();
            DB.DirittiDitta_Collection ddcOut = new DB.DirittiDitta_Collection();
            // The empty collection created on the line above is replaced by the query result at
            // once. A null result just skips the loop of stored rows.
            ddcOut = DB.DirittiDitta.GetByTipoCodice(tipo, codice);
            ClsDirittiDitta dirittiDittaTemp;
            if (ddcOut != null)
            {
                foreach (DB.DirittiDitta dd in ddcOut)
                {
                    dirittiDittaTemp = new ClsDirittiDitta();
                    dirittiDittaTemp.Ditta = dd.Ditta;
                    dirittiDittaTemp.Codice = dd.Codice;
                    dirittiDittaTemp.Tipo = dd.Tipo;
                    // An exact "S" maps to true. A null flag would throw here, and with no catch
                    // the exception goes straight to the caller.
                    dirittiDittaTemp.Lettura = dd.Lettura.Equals("S") ? true : false;
                    dirittiDittaTemp.Scrittura = dd.Scrittura.Equals("S") ? true : false;

                    lst.Add(dirittiDittaTemp);
                }
            }

            //inserimento singolo record per le ditte mancanti

            DB.Ditte_Collection ditteDB = DB.Ditte.GetAllCollection();
            // Set to true when a company already has an entry in the list. An entry is added only
            // when the flag stays false, despite what its name suggests.
            Boolean isMancante = false;

            if (ditteDB != null)
            {
                // Quadratic scan: each company is checked against the whole list, which also grows
                // as entries are added inside this loop.
                foreach (DB.Ditte d in ditteDB)
                {
                    isMancante = false;

                    foreach (ClsDirittiDitta dd in lst)
                    {
                        // Matches are on the company code only, since every row loaded above
                        // already belongs to this type and code.
                        if (d.Codice == dd.Ditta)
                        {
                            isMancante = true;
                            break;
                        }
                    }

                    if (!isMancante)
                    {
                        dirittiDittaTemp = new ClsDirittiDitta();
                        dirittiDittaTemp.Ditta = d.Codice;
                        dirittiDittaTemp.Codice = codice;
                        dirittiDittaTemp.Tipo = tipo;
                        dirittiDittaTemp.DescrizioneOggetto = d.Descrizione;
                        // Of the added entries, only the current company gets read and write
                        // access. The others keep the default false. A null dittaCorrente throws
                        // here if any company is missing from the list.
                        if (dittaCorrente.Equals(d.Codice))
                        {
                            dirittiDittaTemp.Lettura = true;
                            dirittiDittaTemp.Scrittura = true;
                        }
                        lst.Add(dirittiDittaTemp);
                      
                    }
                   

                }

            }



            return lst;
        }

        /// <summary>
        /// Builds the grid from a company's side: its stored rows of one type, each with the
        /// object's description, then false/false entries for every table (type T) or category
        /// (type C) that has no row.
        /// </summary>
        public static List<ClsDirittiDitta> GetDirittiDittaDaDitta(string dittaCorrente, string tipo)
        {
            //INIZIALIZZAZIONI
            string nomeMetodo = "GetDirittiDittaDaDitta";

            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);

            List<ClsDirittiDitta> lst = new List<ClsDirittiDitta>();
            DB.DirittiDitta_Collection ddcOut = new DB.DirittiDitta_Collection();
            try
            {
                // The collection created above is replaced by this query result. A null result
                // skips the stored rows but still lets the fill-in step run.
                ddcOut = DB.DirittiDitta.GetByTipoDitta(tipo, dittaCorrente);
                ClsDirittiDitta dirittiDittaTemp;
                DB.Tabelle tabella;
                DB.TestataProspettiva categoria;
                DB.Tabelle_Collection tabelleGenerali;
                Boolean isTabellaPresente;
                DB.TestataProspettiva_Collection categorieProspettiva;
                if (ddcOut != null)
                {
                    foreach (DB.DirittiDitta dd in ddcOut)
                    {
                        dirittiDittaTemp = new ClsDirittiDitta();
                        dirittiDittaTemp.Ditta = dd.Ditta;
                        dirittiDittaTemp.Codice = dd.Codice;
                        dirittiDittaTemp.Tipo = dd.Tipo;
                        // Rows of type F get neither a description nor a fill-in, so for F only
                        // the stored rows come back.
                        if (tipo == "T")
                        {
                            tabella = DB.Tabelle.GetByPk(dd.Codice);
                            if (tabella != null)
                            {
                                dirittiDittaTemp.DescrizioneOggetto = tabella.Descrizione;
                            }
                            else
                            {
                                //messaggio di errore
                                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, clsErrori.enumTipoErrore.tabellaNonEsistente, ClsStrutture.enumTipoErrore.ATTENZIONE, Convert.ToString(dd.Codice));
                                // A stored row that points to a missing table makes the whole call
                                // return null after a warning, so no partial list comes back.
                                return null;
                            }

                        }
                        else if (tipo == "C")
                        {
                            categoria = DB.TestataProspettiva.GetByPk(dd.Codice);
                            if (categoria != null)
                            {
                                dirittiDittaTemp.DescrizioneOggetto = categoria.Descrizione;
                            }
                            else
                            {
                                //messaggio di errore
                                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, clsErrori.enumTipoErrore.categoriaNonEsistente, ClsStrutture.enumTipoErrore.ATTENZIONE, Convert.ToString(dd.Codice));
                                return null;
                            }
                        }


                        // As elsewhere, only an exact "S" maps to true. A null value throws and is
                        // turned into a null result by the catch.
                        dirittiDittaTemp.Lettura = dd.Lettura.Equals("S") ? true : false;
                        dirittiDittaTemp.Scrittura = dd.Scrittura.Equals("S") ? true : false;

                        lst.Add(dirittiDittaTemp);
                    }

                }

                //controllo presenza di tutte le tabelle generali
                if (tipo == "T")
                {
                    // Fill-in for type T: each base table not yet in the list is added for
                    // dittaCorrente with both flags false, so the result covers every table.
                    tabelleGenerali = DB.Tabelle.GetAllCollection();
                    isTabellaPresente = false;
                    if (tabelleGenerali != null)
                    {
                        foreach (DB.Tabelle tab in tabelleGenerali)
                        {
                            isTabellaPresente = false;
                            foreach (ClsDirittiDitta dirittoDitta in lst)
                            {
                                // Matching uses Codice alone. For example, if table 4 already has
                                // a stored row, it is skipped, while table 9, with no row, gets a
                                // new entry with read and write both false.
                                if (tab.Codice == dirittoDitta.Codice)
                                {
                                    isTabellaPresente = true;
                                    break;
                                }
                            }

                            if (!isTabellaPresente)
                            {
                                dirittiDittaTemp = new ClsDirittiDitta();
                                dirittiDittaTemp.Ditta = dittaCorrente;
                                dirittiDittaTemp.Codice = tab.Codice;
                                dirittiDittaTemp.Tipo = tipo;
                                dirittiDittaTemp.DescrizioneOggetto = tab.Descrizione;
                                dirittiDittaTemp.Lettura = false;
                                dirittiDittaTemp.Scrittura = false;
                                lst.Add(dirittiDittaTemp);

                            }


                        }

                    }
                }
                else if (tipo == "C")
                {
                    // Same fill-in for type C, using all categories instead of all tables.
                    categorieProspettiva = DB.TestataProspettiva.GetAllCollection();
                    isTabellaPresente = false;
                    if (categorieProspettiva != null)
                    {
                        foreach (DB.TestataProspettiva dd in categorieProspettiva)
                        {
                            isTabellaPresente = false;
                            foreach (ClsDirittiDitta dirittoDitta in lst)
                            {
                                if (dd.Codice == dirittoDitta.Codice)
                                {
                                    isTabellaPresente = true;
                                    break;
                                }
                            }

                            if (!isTabellaPresente)
                            {
                                dirittiDittaTemp = new ClsDirittiDitta();
                                dirittiDittaTemp.Ditta = dittaCorrente;
                                dirittiDittaTemp.Codice = dd.Codice;
                                dirittiDittaTemp.Tipo = tipo;
                                dirittiDittaTemp.DescrizioneOggetto = dd.Descrizione;
                                dirittiDittaTemp.Lettura = false;
                                dirittiDittaTemp.Scrittura = false;
                                lst.Add(dirittiDittaTemp);
                            }
                        }

                    }
                }

                // The list holds the stored rows first and the added default entries after them,
                // in the order the collections returned them.
                return lst;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }

            
            

        }

        /// <summary>
        /// Ritorna una lista tipo AccessoDb.DirittiDitta a partire da una lista di ClsDirittiDitta valorizzata
        /// </summary>
        /// <param name="lstDirittiDitta">Lista di ClsDirittiDitta da convertire</param>
        public static List<DB.DirittiDitta> GetListaDirittiDittaByBF(List<ClsDirittiDitta> lstDirittiDitta)
        {
            // Converts a whole list to DB records in order. Any exception makes the whole result
            // null.
            string nomeMetodo = "GetListaDirittiDittaByBF";

            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                List<DB.DirittiDitta> dirittiDittaListDB = new List<DB.DirittiDitta>();
                DB.DirittiDitta dirittiDittaDBtemp;
                foreach (ClsDirittiDitta dd in lstDirittiDitta)
                {
                    // A null element gives a warning and a null entry in the result, so the output
                    // list always has the same number of elements as the input.
                    dirittiDittaDBtemp = GetDirittiDittaDB(dd);
                    dirittiDittaListDB.Add(dirittiDittaDBtemp);
                }

                return dirittiDittaListDB;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Static form of the same S/N mapping used by ValorizzaRecordDirittiDittaByDB, and
        /// DescrizioneOggetto is again not carried over.
        /// </summary>
        private static DB.DirittiDitta GetDirittiDittaDB(ClsDirittiDitta d)
        {
            // Messages raised here carry the method name GetListaDirittiDittaByBF, the name of its
            // only caller in this class.
            string nomeMetodo = "GetListaDirittiDittaByBF";

            string Chiamante = GetChiamante(NomeClasse, nomeMetodo);
            if (d == null)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, clsErrori.enumTipoErrore.oggettoInesistente, ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
            else
            {
                // Builds the record directly from the entry's properties. A null Codice stays null
                // in the DB record.
                return new DB.DirittiDitta()
                {
                    Ditta = d.Ditta,
                    Codice = d.Codice,
                    Lettura = d.Lettura == true ? "S" : "N",
                    Scrittura = d.Scrittura == true ? "S" : "N",
                    Tipo = d.Tipo
                };
            }

            
        }

       
        #endregion
    }
}
