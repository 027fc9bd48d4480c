/*
 * Manages the file extensions assigned to user groups, each stored with a description, by mapping
 * DB.TipiFileGestiti records to and from ClsTipiFileGestiti objects. The read methods return the
 * whole table, the rows of one group, or the rows for every group of the logged-in user. Saving
 * replaces a group's whole set: a delete command for each existing row of the group, then an
 * insert command for each item in the given list. SetTipiFile runs that batch through
 * BranotorSql.ExecuteTransaction, while SqlCommandTipiFileGestitiDaGruppo returns the same batch
 * without running it. Both first require the group to exist in Gruppi_Anagrafe.
 */
using System;
using System.Collections.Generic;

using GestoreMessaggi;
using enumTipoErrore = Utility.ClsStrutture.enumTipoErrore;
using enumErrori = Utility.clsErrori.enumTipoErrore;

namespace GestoreFramework
{
    /// <summary>
    /// Visualizzazione del record della classe TipiFileGestiti
    /// </summary>
    /// <remarks>
    /// <revisionHistory>
    ///    <revision date="06/07/2011">
    ///        <strong>Modifiche varie</strong>
    ///    </revision>
    /// </revisionHistory>
    /// </remarks>
    public class ClsTipiFileGestiti : Cls_Base
    {
        #region Dichiarazione delle variabili

        /// <summary>
        /// Combined with the method name by GetChiamante to label error reports.
        /// </summary>
        private const string NomeClasse = "ClsTipiFileGestiti";

        /// <summary>
        /// Oggetto statico per la gestione degli errori
        /// </summary>
        public static object senderStatico;

        /// <summary>
        /// Key of the group that owns the extension; one group holds many extension/description
        /// pairs.
        /// </summary>
        private string codGruppo;
        private string estensione;
        private string descrizione;

        #endregion

        #region Costruttori

        public ClsTipiFileGestiti()
            : base()
        {
        }

        public ClsTipiFileGestiti(object sender)
            : base(sender)
        {
        }

        #endregion 

        #region Definizione delle Proprieta

        public string CodGruppo
        {
            get { return codGruppo; }
            set { codGruppo = value; }
        }

        public string Estensione
        {
            get { return estensione; }
            set { estensione = value; }
        }

        public string Descrizione
        {
            get { return descrizione; }
            set { descrizione = value; }
        }

        #endregion

        #region Definizione dei Metodi

        /// <summary>
        /// Restituisce la collection oggetti di tipo ClsTipiFileGestiti dalla collection oggetti
        /// di tipo DB.TipiFileGestiti
        /// </summary>
        /// <returns>Oggetto di tipo ClsTipiFileGestiti.TipiFileGestiti_Collection</returns>
        public TipiFileGestiti_Collection GetCollection()
        {
            string NomeFunzione = "GetCollection";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // Loads the whole table no matter what this instance holds; the instance serves
                // only as the sender for error reports.
                DB.TipiFileGestiti_Collection DBCollection = DB.TipiFileGestiti.GetAllCollection();
                // The constructor copies only the paging total from the database collection, and
                // the loop below adds the items. If the database layer returns null, the
                // constructor throws, and the method reports the error and returns null.
                TipiFileGestiti_Collection ClsCollection = new TipiFileGestiti_Collection(DBCollection);

                foreach (DB.TipiFileGestiti clsDB in DBCollection)
                {
                    // Items are built with the parameterless constructor, so they carry no sender
                    // of their own.
                    ClsCollection.Add(GetTipiFileGestitiByDB(clsDB));
                }

                return ClsCollection;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return null;
            }
        }

        /// <summary>
        /// Effettua il caricamento del record su un oggetto di tipo ClsTipiFileGestiti utilizzando
        /// un oggetto di tipo DB.TipiFileGestiti
        /// </summary>
        /// <param name="tipiFileGestitiDB"></param>
        /// <returns>Restituisce un oggetto di tipo oggetto di tipo ClsTipiFileGestiti</returns>
        private ClsTipiFileGestiti GetTipiFileGestitiByDB(DB.TipiFileGestiti tipiFileGestitiDB)
        {
            string NomeFunzione = "GetTipiFileGestitiByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                ClsTipiFileGestiti tipiFileGestitiCls = new ClsTipiFileGestiti();

                tipiFileGestitiCls.CodGruppo = tipiFileGestitiDB.CodGruppo;
                tipiFileGestitiCls.Descrizione = tipiFileGestitiDB.Descrizione;
                tipiFileGestitiCls.Estensione = tipiFileGestitiDB.Estensione;

                return tipiFileGestitiCls;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return null;
            }
        }

        /// <summary>
        /// Replaces every extension of a group with the contents of lst in one transaction.
        /// Example: a group holding pdf and doc, saved with a list of pdf and xls, gets two deletes
        /// and two inserts and ends up with pdf and xls. An empty list only deletes, which clears
        /// the group.
        /// </summary>
        public static bool SetTipiFile(List<ClsTipiFileGestiti> lst, string codGruppo)
        {
            string NomeFunzione = "SetTipiFile";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);
            // This stays true unless the group is missing or an exception occurs; the result of
            // ExecuteTransaction is not read.
            bool bRitorno = true;

            try
            {
                // controllo esistenza gruppo
                DB.Gruppi_Anagrafe gruppoCls = DB.Gruppi_Anagrafe.GetByPk(codGruppo);
                // With an unknown group, error 473 is reported with the group code and nothing is
                // deleted or inserted.
                if (gruppoCls == null)
                {
                    bRitorno = false;
                    ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, enumErrori.Errore473_ERR_Funzioni_Gruppo_Mancanti, enumTipoErrore.Generico, codGruppo);
                    return bRitorno;
                }

                DB.TipiFileGestiti_Collection collDB = DB.TipiFileGestiti.GetByGruppo(codGruppo);

                // Deletes and inserts go into one command collection so that ExecuteTransaction
                // runs them together.
                BranotorSqlCommandCollection comColl = new BranotorSqlCommandCollection();

                // cancello tutti i tipiFileGestiti gia' esistenti
                if (collDB != null)
                {
                    foreach (DB.TipiFileGestiti clsDB in collDB)
                    {
                        // Each existing row supplies its own delete command.
                        comColl.AddCommand(clsDB.GetDeleteCommand());
                    }
                }

                // e inserisco quelli appena selezionati
                DB.TipiFileGestiti tipiFileDB;
                // The CodGruppo of the list items is ignored; every insert uses the codGruppo
                // parameter.
                foreach (ClsTipiFileGestiti tipiFile in lst)
                {
                    tipiFileDB = new DB.TipiFileGestiti();
                    tipiFileDB.CodGruppo = codGruppo;
                    // A null description is stored as an empty string. The extension is copied
                    // exactly as given.
                    if (tipiFile.Descrizione == null)
                        tipiFileDB.Descrizione = String.Empty;
                    else
                        tipiFileDB.Descrizione = tipiFile.Descrizione;
                    tipiFileDB.Estensione = tipiFile.Estensione;
                    comColl.AddCommand(tipiFileDB.GetInsertCommand());
                }
                BranotorSql.ExecuteTransaction(comColl);
            }
            catch (Exception e)
            {
                bRitorno = false;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, e.ToString(), enumTipoErrore.Globale);
            }

            return bRitorno;
        }

        /// <summary>
        /// Ottiene i tipi file utilizzando i gruppi di appartenenza dell''utente corrente
        /// </summary>
        /// <param name="lstTipiFile">Parametro di output</param>
        /// <returns></returns>
        public static bool GetTipiFileByUtenteCorrente(out List<ClsTipiFileGestiti> lstTipiFile)
        {
            // Uses the same label as GetTipiFile, so error reports from the two methods share a
            // name.
            string NomeFunzione = "GetTipiFile";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);
            bool bRitorno = true;

            List<ClsTipiFileGestiti> lst = new List<ClsTipiFileGestiti>();
            // Starts empty, so when the login belongs to no group the loop adds nothing and the
            // method returns true with an empty list.
            DB.TipiFileGestiti_Collection collTipiFileDB = new DB.TipiFileGestiti_Collection();

            try
            {
                string gruppi = "";
                // The group list for ClsFramework.Login comes back as a string and is passed
                // unchanged to GetByGruppi. If the lookup returns false, the query is skipped.
                if (DB.Gruppi_AssociazioneUtenti.GetGruppiAppartenenzaUtente(ClsFramework.Login, out gruppi))
                    collTipiFileDB = DB.TipiFileGestiti.GetByGruppi(gruppi);

                if (collTipiFileDB != null)
                {
                    ClsTipiFileGestiti tipoFile;
                    foreach (DB.TipiFileGestiti tipoFileGestitoDB in collTipiFileDB)
                    {
                        tipoFile = new ClsTipiFileGestiti();
                        // CodGruppo is taken from each row because the rows can belong to several
                        // groups. The same extension in two groups produces two entries.
                        tipoFile.CodGruppo = tipoFileGestitoDB.CodGruppo;
                        tipoFile.Descrizione = tipoFileGestitoDB.Descrizione; ;
                        tipoFile.Estensione = tipoFileGestitoDB.Estensione;

                        lst.Add(tipoFile);
                    }
                }

                lstTipiFile = lst;
            }
            catch (Exception e)
            {
                // On an exception the output list is null rather than empty, and the method
                // returns false.
                lstTipiFile = null;
                bRitorno = false;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, e.ToString(), enumTipoErrore.Globale);
            }

            return bRitorno;
        }

        /// <summary>
        /// Ottiene i tipi file per lo specifico gruppo richiesto
        /// </summary>
        /// <param name="codGruppo">Codice del gruppo da utilizzare</param>
        /// <param name="lstTipiFile">Parametro di output</param>
        /// <returns></returns>
        public static bool GetTipiFile(string codGruppo, out List<ClsTipiFileGestiti> lstTipiFile)
        {
            string NomeFunzione = "GetTipiFile";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);
            bool bRitorno = true;

            List<ClsTipiFileGestiti> lst = new List<ClsTipiFileGestiti>();
            DB.TipiFileGestiti_Collection collTipiFileDB = new DB.TipiFileGestiti_Collection();

            try
            {
                // Only the rows of the requested group are read, and CodGruppo is filled from the
                // parameter below, not from the row.
                collTipiFileDB = DB.TipiFileGestiti.GetByGruppo(codGruppo);

                if (collTipiFileDB != null)
                {
                    ClsTipiFileGestiti tipoFile;
                    foreach (DB.TipiFileGestiti tipoFileGestitoDB in collTipiFileDB)
                    {
                        tipoFile = new ClsTipiFileGestiti();
                        tipoFile.CodGruppo = codGruppo;
                        tipoFile.Descrizione = tipoFileGestitoDB.Descrizione; ;
                        tipoFile.Estensione = tipoFileGestitoDB.Estensione;

                        lst.Add(tipoFile);
                    }
                }

                lstTipiFile = lst;
            }
            catch (Exception e)
            {
                lstTipiFile = null;
                bRitorno = false;
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, e.ToString(), enumTipoErrore.Globale);
            }

            return bRitorno;
        }

        /// <summary>
        /// Controlla l'esistemza in lista della stessa estensione
        /// </summary>
        /// <param name="estensione"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool IsFileEsistente(string estensione, List<ClsTipiFileGestiti> lst)
        {
            string NomeFunzione = "IsFileEsistente";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            bool ret = false;

            try
            {
                // String.Equals compares case-sensitively, so "PDF" does not match "pdf". The loop
                // keeps scanning after a match without changing the result. An item with a null
                // Estensione throws, and the value found so far is returned after the error is
                // reported.
                foreach (ClsTipiFileGestiti cls in lst)
                {
                    if (cls.Estensione.Equals(estensione))
                    {
                        ret = true;
                    }
                }
                return ret;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return ret;
            }
        }

        /// <summary>
        /// Controlla l'esistemza in lista della stessa estensione
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool IsFileEsistente(List<ClsTipiFileGestiti> lst)
        {
            string NomeFunzione = "IsFileEsistente";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            bool ret = false;

            try
            {
                // cerco l'estensione in tutta la lista
                // se la conta supera 1 esco con true

                int ct;
                // For each item, this counts the items with the same extension, including the item
                // itself, so a count above 1 means a repeat. Example: for pdf, doc, pdf, the first
                // pass counts 2 and returns true. The == operator compares string values, so two
                // null extensions also count as a repeat.
                for (int i = 0; i < lst.Count; i++)
                {
                    ct = 0;
                    for (int j = 0; j < lst.Count; j++)
                    {
                        if (lst[i].Estensione == lst[j].Estensione)
                            ct++;
                    }

                    // se il contatore supera 1 vuol dire che c'è un duplicato
                    if (ct > 1)
                    {
                        ret = true;
                        return ret;
                    }
                }

                return ret;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return ret;
            }
        }

        /// <summary>
        /// Ottiene la sqlCommand utilizzata in fase di inserimento gruppi
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="codGruppo"></param>
        /// <returns></returns>
        public BranotorSqlCommandCollection SqlCommandTipiFileGestitiDaGruppo(
            List<ClsTipiFileGestiti> lst,
            string codGruppo)
        {
            string NomeFunzione = "SqlCommandTipiFileGestitiDaGruppo";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            BranotorSqlCommandCollection comColl = new BranotorSqlCommandCollection();
            // The flag is turned off by a missing group or an exception, and either case makes the
            // method return null instead of a partial batch.
            bool ok = true;

            try
            {
                if (ok)
                {
                    // controllo esistenza gruppo
                    DB.Gruppi_Anagrafe gruppoCls = DB.Gruppi_Anagrafe.GetByPk(codGruppo);
                    if (gruppoCls == null)
                    {
                        ok = false;
                        // Unlike SetTipiFile, a missing group is reported here as a Globale error
                        // with a plain-text message.
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Gruppo: " + codGruppo + " non trovato in Gruppi_Anagrafe.", enumTipoErrore.Globale);
                    }
                }

                if (ok)
                {
                    // From here on, the batch is built exactly as in SetTipiFile: deletes for the
                    // group's current rows, then one insert per list item.
                    DB.TipiFileGestiti_Collection collDB = DB.TipiFileGestiti.GetByGruppo(codGruppo);

                    // cancello tutti i tipiFileGestiti gia' esistenti
                    if (collDB != null)
                    {
                        foreach (DB.TipiFileGestiti clsDB in collDB)
                        {
                            comColl.AddCommand(clsDB.GetDeleteCommand());
                        }
                    }

                    // e inserisco quelli appena selezionati
                    DB.TipiFileGestiti tipiFileDB;
                    foreach (ClsTipiFileGestiti tipiFile in lst)
                    {
                        tipiFileDB = new DB.TipiFileGestiti();
                        tipiFileDB.CodGruppo = codGruppo;
                        if (tipiFile.Descrizione == null)
                            tipiFileDB.Descrizione = String.Empty;
                        else
                            tipiFileDB.Descrizione = tipiFile.Descrizione;
                        tipiFileDB.Estensione = tipiFile.Estensione;
                        comColl.AddCommand(tipiFileDB.GetInsertCommand());
                    }
                }
            }
            catch (Exception e)
            {
                ok = false;
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, e.ToString(), enumTipoErrore.Globale);
            }


            // A null return means that nothing should be executed. An empty but valid list yields
            // only the delete commands.
            if (ok)
                return comColl;
            else
                return null;
        }

        #endregion

        #region Classi Ausiliarie

        /// <summary>
        /// Classe base utilizzata per la creazione della TipiFileGestiti_Collection
        /// </summary>
        /// <remarks>
        /// <revisionHistory>
        ///    <revision date="06/07/2011">
        ///        <strong>Modifiche varie</strong>
        ///    </revision>
        /// </revisionHistory>
        /// </remarks>
        [Serializable()]
        public class TipiFileGestiti_Collection : List<ClsTipiFileGestiti>
        {
            private int _totaleRighePerPaginazione = 0;

            /// <summary>
            /// collDB must not be null, because its paging total is read here. The items are not
            /// copied; the caller adds them.
            /// </summary>
            public TipiFileGestiti_Collection(DB.TipiFileGestiti_Collection collDB)
            {
                // Valorizzo il campo per la paginazione
                this.TotaleRighePerPaginazione = collDB.TotaleRighePerPaginazione;
            }

            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }

        #endregion
    }

}
