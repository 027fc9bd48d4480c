using System;
using System.Collections.Generic;
using DB;
using GestoreMessaggi;
using Utility;
namespace GestoreFramework
{
    /// <summary>
    /// Classe contenente i diritti dei gruppi per la ditta
    /// </summary>
    public class ClsDirittiGruppiDitta : Cls_Base
    {
        #region Variabili e costanti

        /// <summary>
        /// Nome della classe usata per il log
        /// </summary>
        private const string NomeClasse = "ClsDirittiGruppiDitta";

        
        /// <summary>
        /// Variabile che contiene lo sender dell'applicazione
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// The fields below hold one group and company pair with its three rights. They are filled
        /// by the Get methods and read by the Set methods.
        /// </summary>
        private string codGruppo;

        private string codiceDitta;

        private bool lettura;

        private bool scrittura;

        private bool conservazionesost;

        #endregion

        #region Costruttori

        /// <summary>
        /// Costruttore di <see cref="ClsDirittiGruppiDitta"/>.
        /// </summary>
        public ClsDirittiGruppiDitta(object sender)
            : base(sender)
        {
        } 
        #endregion

        #region Proprietà

        /// <summary>
        /// Codice del gruppo
        /// </summary>
        public string CodGruppo
        {
            get
            {
                return codGruppo;
            }
            set
            {
                codGruppo = value;
            }
        }

        /// <summary>
        /// Codice della ditta
        /// </summary>
        public string CodiceDitta
        {
            get
            {
                return codiceDitta;
            }
            set
            {
                codiceDitta = value;
            }
        }

        /// <summary>
        /// Diritto di lettura
        /// </summary>
        public bool Lettura
        {
            get
            {
                return lettura;
            }
            set
            {
                lettura = value;
            }
        }

        /// <summary>
        /// Diritto di scrittura
        /// </summary>
        public bool Scrittura
        {
            get
            {
                return scrittura;
            }
            set
            {
                scrittura = value;
            }
        }

        /// <summary>
        /// Diritto di conservazione sostituitiva
        /// </summary>
        public bool ConservazioneSost
        {
            get
            {
                return conservazionesost;
            }
            set
            {
                conservazionesost = value;
            }
        }


        #endregion

        #region Metodi pubblici

        /// <summary>
        /// Inserisce nel database dei diritti del gruppo per la ditta
        /// </summary>
        /// <param name="lst">Lista dei diritti di gruppo ditta</param>
        /// <param name="codGruppo">Codice del gruppo</param>
        /// <returns>True se l'impostazione è andata bene, false altrimenti</returns>
        public static bool SetDirittiGruppoDittaDaGruppi(List<ClsDirittiGruppiDitta> lst, string codGruppo)
        {
            #region Dichiarazioni

            //Dichiaro il nome del metodo
            string nomeMetodo = "SetDirittiGruppoDittaDaGruppi";

            //Ricavo il chiamante
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            // This stays true only if every check passes. The catch sets it to false on any
            // exception.
            bool result = true;

            #endregion

            try
            {
                #region Controlli sui parametri

                #region Controllo che i codici gruppi della lista corrispondano al codice gruppo

                if (result)
                {
                    // Every item is checked, and one bad item is enough to stop the whole save. An
                    // unknown group fails without a message, while a known group that differs from
                    // codGruppo logs CODICI_GRUPPO_NON_CORRISPONDONO. An empty lst passes the
                    // check, and the save then deletes all of the group's rows.
                    foreach (var item in lst)
                    {
                        //Prelevo il gruppo dal database
                        Gruppi_Anagrafe grp =
                            Gruppi_Anagrafe.GetByPk(item.CodGruppo);

                        //Controllo che il gruppo esista
                        if (grp == null)
                            result = false;
                        else  //Controllo se i codici del gruppo corrispondono
                            if (item.CodGruppo != codGruppo)
                            {
                                //Non corrispondono: errore
                                result = false;
                                //Scrivo il log
                                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.CODICI_GRUPPO_NON_CORRISPONDONO);
                            }
                    }
                }

                #endregion

                #endregion

                #region Aggiorno il database

                if (result)
                {
                    //Ricavo dal db la lista delle relazioni
                    DirittiGruppiDitta_Collection rel =
                        DirittiGruppiDitta.GetByGruppo(codGruppo);

                    //Creo le command collection per il delete delle relazioni
                    BranotorSqlCommandCollection cmdColl = new BranotorSqlCommandCollection();

                    // A null result from the lookup means there is nothing to delete, and the
                    // method goes straight to the inserts.
                    if (rel != null)
                    {
                        //Creo la lista dei delete
                        foreach (DirittiGruppiDitta item in rel)
                        {
                            // Every stored row for the group is deleted before the new rows are
                            // inserted. A company left out of lst ends up with no row, which means
                            // no rights.
                            cmdColl.AddCommand(item.GetDeleteCommand());
                        }
                    }

                    //Creo le command collection per l'insert delle relazioni
                    foreach (ClsDirittiGruppiDitta item in lst)
                    {
                        DirittiGruppiDitta grpr = new DirittiGruppiDitta();
                        // The row takes the group from the parameter, not from the item. The check
                        // above has already required the two to be equal.
                        grpr.CodGruppo = codGruppo;
                        grpr.CodiceDitta = item.CodiceDitta;
                        // Rights are stored as "S" or "N". The Get methods read back only an exact
                        // "S" as true.
                        grpr.ConservazioneSost = item.ConservazioneSost ? "S" : "N";
                        grpr.Lettura = item.Lettura ? "S" : "N";
                        grpr.Scrittura = item.Scrittura ? "S" : "N";

                        //Aggiungo il comando alle command collection
                        cmdColl.AddCommand(
                            grpr.GetInsertCommand());
                    }

                    //Eseguo la transazione
                    BranotorSql.ExecuteTransaction(cmdColl);
                }

                #endregion

            }
            catch (Exception ex)
            {
                // The exception is logged through the static sender rather than an instance,
                // because this is a static method.
                result = false;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
            }

            return result;
        }

        /// <summary>
        /// Ritorna la command collection per gli inserimenti dei diritti del gruppo per la ditta
        /// </summary>
        /// <param name="lst">Lista dei diritti di gruppo ditta</param>
        /// <param name="codGruppo">Codice del gruppo</param>
        /// <returns>La command collection con delete e insert, null in caso di errore</returns>
        public static BranotorSqlCommandCollection SqlCommandDirittiGruppoDittaDaGruppi(List<ClsDirittiGruppiDitta> lst, string codGruppo)
        {
            #region Dichiarazioni

            //Dichiaro il nome del metodo
            string nomeMetodo = "SqlCommandDirittiGruppoDittaDaGruppi";

            //Ricavo il chiamante
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            // The collection is created before the try so the final return can reach it. It is
            // returned only when result is still true.
            BranotorSqlCommandCollection cmdColl = new BranotorSqlCommandCollection();

            bool result = true;

            #endregion

            try
            {
                #region Controlli sui parametri

                #region Controllo che i codici gruppi della lista corrispondano al codice gruppo

                if (result)
                {
                    // This is the same validation as the Set method, so both paths accept and
                    // reject the same lists.
                    foreach (var item in lst)
                    {
                        //Prelevo il gruppo dal database
                        Gruppi_Anagrafe grp =
                            Gruppi_Anagrafe.GetByPk(item.CodGruppo);

                        //Controllo che il gruppo esista
                        if (grp == null)
                            result = false;
                        else  //Controllo se i codici del gruppo corrispondono
                            if (item.CodGruppo != codGruppo)
                            {
                                //Non corrispondono: errore
                                result = false;
                                //Scrivo il log
                                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.CODICI_GRUPPO_NON_CORRISPONDONO);
                            }
                    }
                }

                #endregion

                #endregion

                #region Creo i comandi

                if (result)
                {
                    //Ricavo dal db la lista delle relazioni
                    DirittiGruppiDitta_Collection rel =
                        DirittiGruppiDitta.GetByGruppo(codGruppo);

                    if (rel != null)
                    {
                        //Creo la lista dei delete
                        foreach (DirittiGruppiDitta item in rel)
                        {
                            // Deletes are queued before inserts so the rewrite replaces every
                            // existing row of the group. The queued commands keep this order, and
                            // the inserts would meet the old rows if it were reversed.
                            cmdColl.AddCommand(item.GetDeleteCommand());
                        }
                    }

                    //Creo le command collection per l'insert delle relazioni
                    foreach (ClsDirittiGruppiDitta item in lst)
                    {
                        DirittiGruppiDitta grpr = new DirittiGruppiDitta();
                        grpr.CodGruppo = codGruppo;
                        grpr.CodiceDitta = item.CodiceDitta;
                        grpr.ConservazioneSost = item.ConservazioneSost ? "S" : "N";
                        grpr.Lettura = item.Lettura ? "S" : "N";
                        grpr.Scrittura = item.Scrittura ? "S" : "N";

                        //Aggiungo il comando alle command collection
                        cmdColl.AddCommand(
                            grpr.GetInsertCommand());
                    }

                    // On success this returns the delete and insert commands without running them,
                    // so the caller can add them to a larger transaction.
                    return cmdColl;
                }

                #endregion

            }
            catch (Exception ex)
            {
                result = false;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
            }

            // Null tells the caller that validation or command building failed. An empty
            // collection is a valid result, since it can come from an empty list for a group with
            // no stored rows.
            return result ? cmdColl : null;
        }

        /// <summary>
        /// Ritorna la lista dei diritti per i gruppi da passare alla web page.
        /// Il metodo ritorna la lista di tutte le ditte associate in relazione 
        /// al gruppo specificato come parametro
        /// </summary>
        /// <param name="codGruppo">Codice del gruppo</param>
        /// <returns>Lista dei diritti di gruppo ditta</returns>
        public static List<ClsDirittiGruppiDitta> GetDirittiGruppiDittaDaGruppi(string codGruppo)
        {
            #region Dichiarazioni

            //Dichiaro il nome del metodo
            string nomeMetodo = "GetDirittiGruppiDittaDaGruppi";

            //Ricavo il chiamante
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            List<ClsDirittiGruppiDitta> lstReturn = new List<ClsDirittiGruppiDitta>();
            // This empty collection is overwritten by the lookup right away. Only the null check
            // below decides whether stored rows exist.
            DirittiGruppiDitta_Collection gruppiDittaColl = new DirittiGruppiDitta_Collection();
            #endregion

            try
            {

                #region Ricavo lista gruppi ditta

                //Ricavo lista di tutti i DirittiGruppiDitta associate al gruppo specificato
                gruppiDittaColl = DirittiGruppiDitta.GetByGruppo(codGruppo);

                if (gruppiDittaColl != null)
                {
                    //Popolo le relazioni
                    foreach (DirittiGruppiDitta grpr in gruppiDittaColl)
                    {
                        // Instances built here pass a null sender. Errors in these static methods
                        // are reported through senderStatico instead.
                        ClsDirittiGruppiDitta tmp = new ClsDirittiGruppiDitta(null);
                        tmp.CodGruppo = grpr.CodGruppo;
                        tmp.CodiceDitta = grpr.CodiceDitta;
                        // Anything other than an exact, case-sensitive "S" counts as no right, so
                        // "s" or "N" both give false.
                        tmp.ConservazioneSost = grpr.ConservazioneSost.Equals("S") ? true : false;
                        tmp.Lettura = grpr.Lettura.Equals("S") ? true : false;
                        tmp.Scrittura = grpr.Scrittura.Equals("S") ? true : false;
                        lstReturn.Add(tmp);
                    }
                }

                #endregion
                #region Aggiunta codiceDitta non presenti nella lista

                //Ricavo la lista di tutte le ditte
                Ditte_Collection dsColl = Ditte.GetAllCollection();

                // Companies with no stored row for this group are appended with every right false.
                // This lets the page show one entry per company. For example, with 3 stored rows
                // and 5 companies, the list ends with 5 entries, 2 of them all false.
                bool esiste = false;

                if (dsColl != null)
                {
                    foreach (Ditte item in dsColl)
                    {
                        esiste = false;
                        // This is a linear search on each pass, so the cost is companies times
                        // list entries. The break stops at the first match.
                        foreach (ClsDirittiGruppiDitta tmp in lstReturn)
                        {
                            // Company codes are compared with ==, which is an ordinal,
                            // case-sensitive string comparison.
                            if (item.Codice == tmp.CodiceDitta)
                            {
                                esiste = true;
                                break;
                            }
                        }

                        //Aggiungo la ditta alla lista
                        if (!esiste)
                        {
                            ClsDirittiGruppiDitta tmp = new ClsDirittiGruppiDitta(null);
                            tmp.CodiceDitta = item.Codice;
                            tmp.CodGruppo = codGruppo;
                            tmp.ConservazioneSost = false;
                            tmp.Lettura = false;
                            tmp.Scrittura = false;
                            lstReturn.Add(tmp);
                        }
                    }
                }

                #endregion

            }
            catch (Exception ex)
            {
                // Null signals failure. Any entries already built are discarded, so the caller
                // never sees a partial list.
                lstReturn = null;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante,  ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
            }

            return lstReturn;
        }

        #endregion

        #region Ditta Gruppo

        /// <summary>
        /// Inserisce nel database dei diritti del gruppo per la ditta
        /// </summary>
        /// <param name="lst">Lista dei diritti di gruppo ditta</param>
        /// <param name="codDitta">Codice della ditta</param>
        /// <returns>True se l'impostazione è andata bene, false altrimenti</returns>
        public static bool SetDirittiGruppoDittaDaDitta(List<ClsDirittiGruppiDitta> lst, string codDitta)
        {
            #region Dichiarazioni

            //Dichiaro il nome del metodo
            string nomeMetodo = "SetDirittiGruppoDittaDaDitta";

            //Ricavo il chiamante
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            bool result = true;

            #endregion

            try
            {
                #region Controlli sui parametri

                // Only the company's existence is checked here. The group codes in lst are not
                // validated against the database before the insert.
                if (result)
                {
                    //Prelevo la ditta dal database
                    Ditte d =
                        Ditte.GetByPk(codDitta);

                    //Controllo che la ditta esista
                    if (d == null)
                    {
                        result = false;

                        // A missing company is reported with the code that says the company codes
                        // do not match.
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, clsErrori.enumTipoErrore.CODICI_DITTA_NON_CORRISPONDONO);
                    }
                }

                #endregion

                #region Aggiorno il database

                if (result)
                {
                    //Ricavo dal db la lista delle relazioni
                    DirittiGruppiDitta_Collection rel =
                        DirittiGruppiDitta.GetByCodiceDitta(codDitta);

                    //Creo le command collection per il delete delle relazioni
                    BranotorSqlCommandCollection cmdColl = new BranotorSqlCommandCollection();

                    if (rel != null)
                    {
                        //Creo la lista dei delete
                        foreach (DirittiGruppiDitta item in rel)
                        {
                            // Every stored row for the company is deleted, whatever its group. A
                            // group left out of lst loses all of its rights on this company.
                            cmdColl.AddCommand(item.GetDeleteCommand());
                        }
                    }

                    //Creo le command collection per l'insert delle relazioni
                    foreach (ClsDirittiGruppiDitta item in lst)
                    {
                        DirittiGruppiDitta grpr = new DirittiGruppiDitta();
                        // Unlike the group-based save, both keys come from each item. This means
                        // an item whose CodiceDitta differs from codDitta is inserted for that
                        // other company, while the delete covered only codDitta.
                        grpr.CodGruppo = item.CodGruppo;
                        grpr.CodiceDitta = item.CodiceDitta;
                        grpr.Lettura = item.Lettura ? "S" : "N";
                        grpr.Scrittura = item.Scrittura ? "S" : "N";
                        grpr.ConservazioneSost = item.ConservazioneSost ? "S" : "N";

                        //Aggiungo il comando alle command collection
                        cmdColl.AddCommand(
                            grpr.GetInsertCommand());
                    }

                    //Eseguo la transazione
                    BranotorSql.ExecuteTransaction(cmdColl);
                }

                #endregion

            }
            catch (Exception ex)
            {
                result = false;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
            }

            return result;
        }

        /// <summary>
        /// Ritorna la lista dei diritti per i gruppi da passare alla web page.
        /// Il metodo ritorna la lista di tutti i gruppi associati in relazione 
        /// alla ditta specificata come parametro
        /// </summary>
        /// <param name="codDitta">Codice della ditta</param>
        /// <returns>Lista dei diritti di gruppo ditta</returns>
        public static List<ClsDirittiGruppiDitta> GetDirittiGruppiDittaDaDitta(string codDitta)
        {
            #region Dichiarazioni

            //Dichiaro il nome del metodo
            string nomeMetodo = "GetDirittiGruppiDittaDaDitta";

            //Ricavo il chiamante
            string chiamante = Cls_Base.GetChiamante(NomeClasse, nomeMetodo);

            // This starts empty so that, when no rows are stored, the list holds only the
            // all-false filler entries for every group.
            List<ClsDirittiGruppiDitta> lstReturn = new List<ClsDirittiGruppiDitta>();

            #endregion

            try
            {
                #region Ricavo lista gruppi ditta

                //Ricavo lista di tutti i DirittiGruppiDitta associati alla ditta specificata
                DirittiGruppiDitta_Collection gruppiDittaColl = new DirittiGruppiDitta_Collection();
                gruppiDittaColl = DirittiGruppiDitta.GetByCodiceDitta(codDitta);

                if (gruppiDittaColl != null)
                {
                    //Popolo le relazioni
                    foreach (DirittiGruppiDitta grpr in gruppiDittaColl)
                    {
                        ClsDirittiGruppiDitta tmp = new ClsDirittiGruppiDitta(null);
                        tmp.CodGruppo = grpr.CodGruppo;
                        tmp.CodiceDitta = grpr.CodiceDitta;
                        tmp.ConservazioneSost = grpr.ConservazioneSost.Equals("S") ? true : false;
                        tmp.Lettura = grpr.Lettura.Equals("S") ? true : false;
                        tmp.Scrittura = grpr.Scrittura.Equals("S") ? true : false;
                        lstReturn.Add(tmp);
                    }
                }

                #endregion
                #region Aggiunta gruppi non presenti nella lista

                //Ricavo la lista di tutti i gruppi
                Gruppi_Anagrafe_Collection dsColl = Gruppi_Anagrafe.GetAllCollection();

                bool esiste = false;

                if (dsColl != null)
                {
                    foreach (Gruppi_Anagrafe item in dsColl)
                    {
                        esiste = false;
                        foreach (ClsDirittiGruppiDitta tmp in lstReturn)
                        {
                            // Group codes are compared ordinally. Groups with no row for this
                            // company are appended with every right false.
                            if (item.CodGruppo == tmp.CodGruppo)
                            {
                                esiste = true;
                                break;
                            }
                        }

                        //Aggiungo il gruppo alla lista
                        if (!esiste)
                        {
                            ClsDirittiGruppiDitta tmp = new ClsDirittiGruppiDitta(null);
                            // Filler entries take the company code from the parameter, so they
                            // match the rows loaded above.
                            tmp.CodiceDitta = codDitta;
                            tmp.CodGruppo = item.CodGruppo;
                            tmp.ConservazioneSost = false;
                            tmp.Lettura = false;
                            tmp.Scrittura = false;
                            lstReturn.Add(tmp);
                        }

                    }
                }

                #endregion

            }
            catch (Exception ex)
            {
                // On an exception the whole list is replaced with null, as in the group-based
                // read.
                lstReturn = null;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Eccezione);
            }

            return lstReturn;
        }

        #endregion
    }
}
