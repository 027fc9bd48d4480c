/*
 * Reads and rewrites the links between groups and users stored in the Gruppi_AssociazioneUtenti
 * table, where each link is an instance holding a group code, a user and an IsAssociato flag. The
 * Get methods build lists for editing: first the rows already linked, marked true, then the users
 * or groups not yet linked, marked false. The Set methods take such a list back. They delete every
 * stored row for the fixed group or user and insert one row for each item still marked true, all
 * in one transaction. Every static method catches its own exceptions, reports them through
 * GeneraErrore and returns false instead of throwing.
 */
using System;
using System.Collections.Generic;
using GestoreMessaggi;
using Utility;

namespace GestoreFramework
{
    /// <summary>
    /// Classe per gestire la tabella AssociazioneGruppiUtenti
    /// </summary>
    public class ClsAssociazioneGruppiUtenti : Cls_Base
    {
        /// <summary>
        /// Passed with each method name to GetChiamante, which builds the caller label that goes
        /// with every error report of this class.
        /// </summary>
        private const string NomeClasse = "ClsAssociazioneGruppiUtenti";
        /// <summary>
        /// Starts as null and is the sender of the error reports of every static method here.
        /// EliminaAssociazioneGruppo reports through senderPerGestore instead.
        /// </summary>
        public static object senderStatico = null;
        private string _codGruppo;
        private string _utente;
        /// <summary>
        /// True when the user-group pair is stored or should be stored. The Set methods write a row
        /// only for items with this flag. GetAssociazioneGruppiTranneCorrente leaves it at false.
        /// </summary>
        private bool _isAssociato;

        public ClsAssociazioneGruppiUtenti() { }
        public ClsAssociazioneGruppiUtenti(object sender) : base(sender) { }

        /// <summary>
        /// Codice del gruppo che associo all utente o viceversa
        /// </summary>
        public string CodGruppo
        {
            get { return _codGruppo; }
            set { _codGruppo = value; }
        }

        /// <summary>
        /// Utente con cui associo ad un gruppo
        /// </summary>
        public string Utente
        {
            get { return _utente; }
            set { _utente = value; }
        }


        /// <summary>
        /// Associato
        /// </summary>
        public bool IsAssociato
        {
            get { return _isAssociato; }
            set { _isAssociato = value; }
        }


        /// <summary>
        /// Effettua l'associazione fra i gruppi ed un utente
        /// </summary>
        /// <param name="lst">Lista di associazioni</param>
        /// <param name="codGruppo">Codice del gruppo</param>
        /// <returns>True se l'inserimento è andato a buon fine, altrimenti False</returns>
        public static bool SetAssociazioneGruppi(List<ClsAssociazioneGruppiUtenti> lst, string codGruppo)
        {
            // Starts true, so a run with no exceptions reports success; only the catch turns it
            // false.
            bool retValue = true;
            string NomeMetodo = "SetAssociazioneGruppi";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {

                // Loads the whole association table and filters it in memory below, so every
                // stored link is read, not only those of this group.
                DB.Gruppi_AssociazioneUtenti_Collection listaInDb = DB.Gruppi_AssociazioneUtenti.GetAllCollection();
                // Collects every delete and insert so that ExecuteTransaction applies them as one
                // batch. If anything throws before that call, no command has been sent.
                BranotorSqlCommandCollection comandi = new BranotorSqlCommandCollection();
                if (listaInDb != null)
                {
                    foreach (DB.Gruppi_AssociazioneUtenti g in listaInDb)
                    {
                        // A delete is queued for every stored row of this group, whatever the
                        // incoming list says. Users left out of the list or marked false therefore
                        // lose their link.
                        if (g.CodGruppo == codGruppo)
                        {
                            comandi.AddCommand(g.GetDeleteCommand());
                        }
                    }
                }

                // Example: stored rows G/u1 and G/u2, and a list that marks u2 and u3 true and u1
                // false. The commands are delete G/u1, delete G/u2, insert G/u2, insert G/u3,
                // leaving G linked to u2 and u3. A list with nothing marked true only clears the
                // group. A null list throws here, before the batch runs, and the result is false.
                foreach (ClsAssociazioneGruppiUtenti a in lst)
                {
                    if (a.IsAssociato == true) //seleziono solo il campo associato
                    {
                        DB.Gruppi_AssociazioneUtenti associazione = new DB.Gruppi_AssociazioneUtenti();
                        // The group code comes from the parameter, not from the item, so each item
                        // only supplies its Utente.
                        associazione.CodGruppo = codGruppo;
                        associazione.Utente = a.Utente;
                        comandi.AddCommand(associazione.GetInsertCommand());
                    }
                }

                // Deletes were queued ahead of inserts, so a pair that is both removed and
                // re-added appears first as a delete and then as an insert in the same batch.
                BranotorSql.ExecuteTransaction(comandi);
            }
            catch (Exception ex)
            {
                retValue = false;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
            }
            return retValue;
        }

        /// <summary>
        /// Effettua l'associazione fra gli utenti ed un gruppo
        /// </summary>
        /// <param name="lst">Lista di associazioni</param>
        /// <param name="utente">Utente</param>
        /// <returns>True se l'inserimento è andato a buon fine, altrimenti False</returns>
        public static bool SetAssociazioneUtenti(List<ClsAssociazioneGruppiUtenti> lst, string utente)
        {
            string NomeMetodo = "SetAssociazioneUtenti";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            bool retValue = true;
            try
            {
                // Mirrors SetAssociazioneGruppi with the roles swapped: all stored rows of this
                // user are deleted, and the user's new groups are inserted in one transaction.
                DB.Gruppi_AssociazioneUtenti_Collection listaInDb = DB.Gruppi_AssociazioneUtenti.GetAllCollection();
                BranotorSqlCommandCollection comandi = new BranotorSqlCommandCollection();
                if (listaInDb != null)
                {
                    foreach (DB.Gruppi_AssociazioneUtenti g in listaInDb)
                    {
                        // Matches by user only, so every group link of this user is removed before
                        // the new set is written. Groups missing from lst, or marked false, end up
                        // unlinked.
                        if (g.Utente == utente)
                        {
                            comandi.AddCommand(g.GetDeleteCommand());
                        }
                    }
                }

                foreach (ClsAssociazioneGruppiUtenti a in lst)
                {
                    if (a.IsAssociato == true)
                    {
                        DB.Gruppi_AssociazioneUtenti associazione = new DB.Gruppi_AssociazioneUtenti();
                        // Here the group code comes from each item and the user from the
                        // parameter; the item's own Utente is not used.
                        associazione.CodGruppo = a.CodGruppo;
                        associazione.Utente = utente;
                        comandi.AddCommand(associazione.GetInsertCommand());
                    }
                }

                BranotorSql.ExecuteTransaction(comandi);
            }
            catch (Exception ex)
            {
                retValue = false;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
            }
            return retValue;
        }

        /// <summary>
        /// Lista delle associazioni di un gruppo
        /// </summary>
        /// <param name="codGruppo">Codice del gruppo</param>
        /// <param name="lst">Lista delle associazioni</param>
        /// <returns>True se la ricerca è andata a buon fine, altrimenti False</returns>
        public static bool GetAssociazioneGruppi(string codGruppo, out List<ClsAssociazioneGruppiUtenti> lst)
        {
            string NomeMetodo = "GetAssociazioneGruppi";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            // Becomes true only after both reads finish. On an exception lst comes back null, so
            // callers must check the result before using the list.
            bool retValue = false;
            List<ClsAssociazioneGruppiUtenti> lista = new List<ClsAssociazioneGruppiUtenti>();
            try
            {
                DB.Gruppi_AssociazioneUtenti_Collection listaInDb = new DB.Gruppi_AssociazioneUtenti_Collection();
                listaInDb = DB.Gruppi_AssociazioneUtenti.GetAllCollection();

                if (listaInDb != null)
                {
                    // First pass: every stored row of this group becomes an item marked
                    // associated, in table order.
                    foreach (DB.Gruppi_AssociazioneUtenti g in listaInDb)
                    {
                        ClsAssociazioneGruppiUtenti elemento = new ClsAssociazioneGruppiUtenti();
                        if (codGruppo == g.CodGruppo)
                        {
                            elemento.IsAssociato = true;
                            elemento.Utente = g.Utente;
                            elemento.CodGruppo = g.CodGruppo;
                            lista.Add(elemento);
                        }
                    }
                }

                //utenti non associati
                DB.Utenti_Collection listaUtenti = DB.Utenti.GetAllCollection();
                if (listaUtenti!=null && listaUtenti.Count > 0)
                {
                    // Second pass: each user whose Login matches no item yet is appended as
                    // unassociated, so each user appears after the linked ones. Example: users u1,
                    // u2, u3 with only u2 linked to G give [u2 true, u1 false, u3 false]. A linked
                    // user missing from Utenti keeps its true item.
                    foreach (DB.Utenti u in listaUtenti)
                    {
                        ClsAssociazioneGruppiUtenti associazione = lista.Find(delegate(ClsAssociazioneGruppiUtenti c)
                            {
                                // String == compares Login with the stored Utente exactly,
                                // case-sensitive, so logins differing only in case count as
                                // different users.
                                return c.Utente == u.Login;                             
                            });

                        if (associazione == null) //l'utente non è presente nella lista dei gruppi associati
                        {
                            ClsAssociazioneGruppiUtenti elemento = new ClsAssociazioneGruppiUtenti();
                            elemento.IsAssociato = false;
                            elemento.Utente = u.Login;
                            elemento.CodGruppo = codGruppo;
                            lista.Add(elemento);
                        }
                    }
                }
                retValue = true;
            }
            catch (Exception ex)
            {
                retValue = false;
                lista = null;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
            }
            lst = lista;
            return retValue;
        }

        /// <summary>
        /// Lista delle associazioni di un utente
        /// </summary>
        /// <param name="utente">Utente</param>
        /// <param name="lst">Lista delle associazioni</param>
        /// <returns>True se la ricerca è andata a buon fine, altrimenti False</returns>
        public static bool GetAssociazioneUtenti(string utente, out List<ClsAssociazioneGruppiUtenti> lst)
        {
            string NomeMetodo = "GetAssociazioneUtenti";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            bool retValue = false;
            List<ClsAssociazioneGruppiUtenti> lista = new List<ClsAssociazioneGruppiUtenti>();
            try
            {
                DB.Gruppi_AssociazioneUtenti_Collection listaInDb = new DB.Gruppi_AssociazioneUtenti_Collection();
                listaInDb = DB.Gruppi_AssociazioneUtenti.GetAllCollection();
                // The pass over all groups sits inside this check. If the association read returns
                // null, the method returns true with an empty list rather than listing every group
                // as unassociated.
                if (listaInDb != null)
                {
                    foreach (DB.Gruppi_AssociazioneUtenti g in listaInDb)
                    {
                        // Collects the groups already linked to this user, each marked associated,
                        // in table order.
                        if (g.Utente == utente)
                        {
                            ClsAssociazioneGruppiUtenti elemento = new ClsAssociazioneGruppiUtenti();
                            elemento.Utente = g.Utente;
                            elemento.CodGruppo = g.CodGruppo;
                            elemento.IsAssociato = true;
                            lista.Add(elemento);
                        }
                    }

                    //gruppi non associati
                    DB.Gruppi_Anagrafe_Collection listaGruppi = new DB.Gruppi_Anagrafe_Collection();
                    listaGruppi = DB.Gruppi_Anagrafe.GetAllCollection();
                    // Appends each group from Gruppi_Anagrafe not yet linked, so each group
                    // appears after the linked ones. Example: groups A, B, C with the user linked
                    // to B give [B true, A false, C false].
                    foreach (DB.Gruppi_Anagrafe gruppo in listaGruppi)
                    {
                        ClsAssociazioneGruppiUtenti associazione = lista.Find(delegate(ClsAssociazioneGruppiUtenti c)
                        {
                            return c.CodGruppo == gruppo.CodGruppo;
                        });

                        if (associazione == null) //il gruppo non è presente nella lista dei gruppi associati
                        {
                            ClsAssociazioneGruppiUtenti elemento = new ClsAssociazioneGruppiUtenti();
                            elemento.Utente = utente;
                            elemento.CodGruppo = gruppo.CodGruppo;
                            elemento.IsAssociato = false;
                            lista.Add(elemento);
                        }
                    }

                }
                retValue = true;
            }
            catch (Exception ex)
            {
                retValue = false;
                lista = null;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
            }
            lst = lista;
            return retValue;
        }

        /// <summary>
        /// Restituisce le associazioni dei gruppi diversi da quello corrente
        /// </summary>
        /// <param name="codGruppo">Codice del gruppo corrente</param>
        /// <param name="lst">Lista delle associazioni</param>
        /// <returns>True se la ricerca è andata a buon fine, altrimenti False</returns>
        public static bool GetAssociazioneGruppiTranneCorrente(string codGruppo, out List<ClsAssociazioneGruppiUtenti> lst)
        {
            string NomeMetodo = "GetAssociazioneGruppiTranneCorrente";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            bool retValue = false;
            List<ClsAssociazioneGruppiUtenti> lista = new List<ClsAssociazioneGruppiUtenti>();
            try
            {
                DB.Gruppi_AssociazioneUtenti_Collection listaInDb = new DB.Gruppi_AssociazioneUtenti_Collection();
                listaInDb = DB.Gruppi_AssociazioneUtenti.GetAllCollection();

                if (listaInDb != null)
                {
                    foreach (DB.Gruppi_AssociazioneUtenti g in listaInDb)
                    {
                        // Keeps the rows of every other group. The items carry only user and
                        // group, with IsAssociato left at false. A user linked to several other
                        // groups appears once per group.
                        if (g.CodGruppo != codGruppo)
                        {
                            ClsAssociazioneGruppiUtenti elemento = new ClsAssociazioneGruppiUtenti();
                            elemento.Utente = g.Utente;
                            elemento.CodGruppo = g.CodGruppo;
                            lista.Add(elemento);
                        }
                    }
                }
                retValue = true;
            }
            catch (Exception ex)
            {
                retValue = false;
                lista = null;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
            }
            lst = lista;
            return retValue;
        }

        /// <summary>
        /// Controlla che l'utente sia presente nella lista delle associazioni
        /// </summary>
        /// <param name="utente">Utente Associato</param>
        /// <param name="lst">Lista dei gruppi a cui è associato l'utente</param>
        /// <returns>True se l'utente è presente nella lista</returns>
        public bool IsAssociazioneGruppoUtenteEsistente(string utente, List<ClsAssociazioneGruppiUtenti> lst)
        {
            bool esito = false;
            // A null or empty list gives false. Otherwise the loop checks every item without
            // stopping, and any item whose Utente equals the argument makes the result true. No
            // instance state is read.
            if (lst != null && lst.Count > 0)
            {
                foreach (ClsAssociazioneGruppiUtenti a in lst)
                {
                    // string.Equals compares ordinally and case-sensitively, so the user must
                    // match character for character.
                    if (a.Utente.Equals(utente))
                    {
                        esito = true;
                    }
                }
            }
            return esito;
        }


        /// <summary>
        /// Controlla che l'associazione fatta sia stata già inserita in DB
        /// </summary>
        /// <param name="lst">Lista dei gruppi a cui è associato l'utente</param>
        /// <returns>True se esiste già nel db</returns>
        public bool IsAssociazioneGruppoEsistente(List<ClsAssociazioneGruppiUtenti> lst)
        {
            bool esito = false;
            // Uses this instance's CodGruppo, which must be set before the call. If no group
            // exists with that code, the result is false without looking at lst.
            ClsGruppi gruppo = ClsGruppi.GetByPk(_codGruppo);
            if (gruppo != null)
            {
                foreach (ClsAssociazioneGruppiUtenti a in lst)
                {
                    // Each item's group is reloaded by key and compared by the code ClsGruppi
                    // returns, one lookup per item until the first match.
                    ClsGruppi gruppoPadre = ClsGruppi.GetByPk(a.CodGruppo);
                    if (gruppoPadre != null)
                    {
                        if (gruppoPadre.CodGruppo.Equals(gruppo.CodGruppo))
                        {
                            // The break stops the scan at the first item pointing to this group. A
                            // later item whose group lookup fails can then no longer set the
                            // result back to false.
                            esito = true;
                            break;
                        }
                    }
                    else
                    {
                        esito = false;
                    }
                }
            }
            return esito;
        }


        public bool EliminaAssociazioneGruppo(String codicegruppo, String utente)
        {
            string NomeMetodo = "EliminaAssociazioneGruppo";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            bool retValue = true;
            try
            {
                // Fetches the single row keyed by group code and user and deletes it. Any
                // exception raised while fetching or deleting is reported through senderPerGestore
                // and turns the result false.
                DB.Gruppi_AssociazioneUtenti associazione = DB.Gruppi_AssociazioneUtenti.GetByPk(codicegruppo, utente);
                associazione.Delete();

            }
            catch (Exception ex)
            {
                retValue = false;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
            }
            return retValue;
        }


    }
}
