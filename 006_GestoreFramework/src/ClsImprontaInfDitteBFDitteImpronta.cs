/*
 * Manages the links between a business company (CodiceDittaBF) and one or more Impronta company
 * records, each link with a default flag. Most reads load the whole
 * AS_ImprontaInf_DitteBFDitteImpronta table and filter by company code in memory.
 * GetPredefinitoByCodiceDittaBF and GetDitteImprontaConDescrizione instead let the DB layer do the
 * filtering. The flag is stored as "S"/"N" and is converted to a bool and back. SetAssociazione
 * rewrites all links of a company by queuing deletes and inserts for a single ExecuteTransaction
 * call, and errors are logged through GeneraErrore and reach callers as false or null.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{

    /// <summary>
    /// Classi per la gestione dell'associazione ditta business fiscale - ditta impronta
    /// </summary>
    public class ClsImprontaInfDitteBFDitteImpronta : Cls_Base 
    {
        /// <summary>
        /// GetChiamante pairs this name with each method name to label the origin of logged errors.
        /// </summary>
        private const string NomeClasse = "ClsImprontaInfDitteBFDitteImpronta";

        #region metodi interni

        public ClsImprontaInfDitteBFDitteImpronta()
            : base() { }

        public ClsImprontaInfDitteBFDitteImpronta(object sender)
            : base(sender) { }

        #endregion metodi interni

        #region property 
        private string codiceDittaBF;
        public string CodiceDittaBF
        {
            get { return codiceDittaBF; }
            set { codiceDittaBF = value; }
        }

        private string codiceAnagrafeDittaImprInf;        
        public string CodiceAnagrafeDittaImprInf
        {
            get { return codiceAnagrafeDittaImprInf; }
            set { codiceAnagrafeDittaImprInf = value; }
        }

        private bool predefinito;
        public bool Predefinito
        {
            get { return predefinito; }
            set { predefinito = value; }
        }

        /// <summary>
        /// Filled only by the reads that get a description back from the DB layer,
        /// GetPredefinitoByCodiceDittaBF and GetDitteImprontaConDescrizione. SetAssociazione never
        /// stores it.
        /// </summary>
        private string descrDittaImpronta;
        public string DescrDittaImpronta
        {
            get { return descrDittaImpronta; }
            set { descrDittaImpronta = value; }
        }
        #endregion property

        #region Metodi

        /// <summary>
        /// Metodo per il recupero dell'impronta predefinita 
        /// </summary>
        /// <param name="codiceDitta">Codice della ditta business</param>
        /// <returns>Oggetto della classe ClsImprontaInfDitteBFDitteImpronta</returns>
        public static ClsImprontaInfDitteBFDitteImpronta GetPredefinitoByCodiceDittaBF(string codiceDitta)
        {
            string nomeMetodo = "GetPredefinitoByCodiceDittaBF";
            string chiamante = GetChiamante(ClsImprontaInfDitteBFDitteImpronta.NomeClasse, nomeMetodo);
            // Created before the lookup but returned only when a row is found. A missing row or an
            // error gives null.
            ClsImprontaInfDitteBFDitteImpronta j = new ClsImprontaInfDitteBFDitteImpronta();
            try
            {
                DB.AS_ImprontaInf_DitteBFDitteImpronta d = new DB.AS_ImprontaInf_DitteBFDitteImpronta();
                d = DB.AS_ImprontaInf_DitteBFDitteImpronta.GetPredefinitoByCodiceDittaBF(codiceDitta); 
                if (d != null)
                {                 
                    j.CodiceAnagrafeDittaImprInf = d.CodiceAnagrafeDittaImprInf;
                    j.CodiceDittaBF = d.CodiceDittaBF;
                    // Only "S" counts as default; any other stored value reads as false.
                    j.Predefinito = (d.Predefinito == "S" ? true : false);
                    j.DescrDittaImpronta = d.DescrDittaImpronta;
                    return j;
                }
                else
                    return null;

            }
            catch (Exception err)
            {
                // The method is static, so the error is logged with an empty sender.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore("", chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
            }
            return null;
        }


        /// <summary>
        /// Metodo per il salvataggio delle associazioni ditta business, ditta impronta
        /// </summary>
        /// <param name="lst">Lista della classe elenco contenenti le associazioni da salvare</param>
        /// <param name="codDitta">Codice della ditta da associare</param>
        /// <returns>TRUE se la procedura ha successo</returns>
        public bool SetAssociazione(List<ClsImprontaInfDitteBFDitteImpronta> lst, string codDitta)
        {
            string nomeMetodo = "SetAssociazione";
            string chiamante = GetChiamante(ClsImprontaInfDitteBFDitteImpronta.NomeClasse, nomeMetodo);
            bool riuscito = true;

            try
            {
                // Every ordered pair of different positions is compared, so n entries take n*(n-1)
                // comparisons. For example, codes A, B, A fail at i=0, j=2, before anything is
                // read or written. Two entries whose codes are both null also compare equal and
                // are reported as a duplicate.
                for (int i = 0; i < lst.Count; i++)
                {
                    for (int j = 0; j < lst.Count; j++)
                    {
                        if (i != j)
                        {                            
                            if (lst[i].codiceAnagrafeDittaImprInf == lst[j].codiceAnagrafeDittaImprInf)
                            {
                                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Codice ditta duplicato.", Utility.ClsStrutture.enumTipoErrore.ERRORE);
                                return false;
                            }
                        }

                    }
                }

                // The whole table is read and the rows of codDitta are picked out in memory. Each
                // of those rows becomes a delete command, so the old links are replaced, not
                // merged with the new ones.
                DB.AS_ImprontaInf_DitteBFDitteImpronta_Collection col = DB.AS_ImprontaInf_DitteBFDitteImpronta.GetAllCollection();

                // Deletes are queued ahead of inserts in the same collection, and nothing runs
                // until ExecuteTransaction below. An empty lst therefore only removes all links of
                // codDitta.
                BranotorSqlCommandCollection cc = new BranotorSqlCommandCollection();

                if (col != null)
                {
                    foreach (DB.AS_ImprontaInf_DitteBFDitteImpronta d in col)
                    {
                        if (d.CodiceDittaBF == codDitta)
                        {
                            cc.AddCommand(d.GetDeleteCommand());
                        }
                    }
                }                

                foreach (ClsImprontaInfDitteBFDitteImpronta j in lst)
                {                    

                    DB.AS_ImprontaInf_DitteBFDitteImpronta d = new DB.AS_ImprontaInf_DitteBFDitteImpronta();
                    d.CodiceDittaBF = codDitta;

                    // A null code ends the method before ExecuteTransaction, so none of the queued
                    // deletes runs. This check does not catch an empty string.
                    if (j.codiceAnagrafeDittaImprInf == null)
                    {
                        riuscito = false;
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Codice ditta obbligatorio", Utility.ClsStrutture.enumTipoErrore.ERRORE);
                        return false;
                    }

                    d.CodiceAnagrafeDittaImprInf = j.CodiceAnagrafeDittaImprInf;
                    // Only the code and the flag are written. The entry's DescrDittaImpronta and
                    // its own CodiceDittaBF are ignored, and codDitta is used instead.
                    d.Predefinito = j.Predefinito ? "S" : "N";

                    cc.AddCommand(d.GetInsertCommand());
                }                

                // This is the only place where the database changes. An exception here is caught
                // below and turns the result to false.
                BranotorSql.ExecuteTransaction(cc);


            }
            catch (Exception err)
            {
                // Also reached when lst is null, because lst.Count throws.
                riuscito = false;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);

            }
            return riuscito;
        }

        /// <summary>
        /// Metodo che recupera le associazioni della ditta da associare
        /// </summary>
        /// <param name="codDitta">Codice della ditta da associare</param>
        /// <param name="lst">Lista delle ditte associate per la ditta passata</param>
        /// <returns>TRUE se la procedura è andata a buon fine, altrimenti FALSE</returns>
        public bool GetAssociazione(string codDitta, out List<ClsImprontaInfDitteBFDitteImpronta> lst)
        {
            string nomeMetodo = "GetAssociazione";
            string chiamante = GetChiamante(ClsImprontaInfDitteBFDitteImpronta.NomeClasse, nomeMetodo);
            bool riuscito = false;
            List<ClsImprontaInfDitteBFDitteImpronta> lstdatoOut = new List<ClsImprontaInfDitteBFDitteImpronta>();

            try
            {
                DB.AS_ImprontaInf_DitteBFDitteImpronta_Collection col = new DB.AS_ImprontaInf_DitteBFDitteImpronta_Collection();
                col = DB.AS_ImprontaInf_DitteBFDitteImpronta.GetAllCollection();
                // When the DB layer returns null, the result is still true with an empty list.
                if (col != null)
                {
                    foreach (DB.AS_ImprontaInf_DitteBFDitteImpronta d in col)
                    {
                        if (d.CodiceDittaBF == codDitta)
                        {
                            ClsImprontaInfDitteBFDitteImpronta j = new ClsImprontaInfDitteBFDitteImpronta();
                            j.CodiceAnagrafeDittaImprInf = d.CodiceAnagrafeDittaImprInf;
                            // No description is loaded here; GetDitteImprontaConDescrizione
                            // supplies it when it is needed.
                            j.CodiceDittaBF = codDitta;
                            j.Predefinito = (d.Predefinito == "S" ? true : false);
                            lstdatoOut.Add(j);
                        }
                    }
                }
                riuscito = true;
            }
            catch (Exception err)
            {
                riuscito = false;
                // After an error the out list is null rather than empty, so callers need to check
                // the return value before using the list.
                lstdatoOut = null;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
            }
            lst = lstdatoOut;
            return riuscito;

        }

        /// <summary>
        /// Metodo che dato il codice ditta business, recupera l'elenco delle ditte associabili resistuendole come lista
        /// escludendo l'associazione corrente (utilizzato nella pagina di associazione)
        /// </summary>
        /// <param name="codDitta">Codice della ditta BF</param>        
        /// <param name="lst">Lista della classe elenco</param>
        /// <returns>TRUE se la procedura è andata a buon fine, altrimenti FALSE</returns>
        public bool GetAssociazioneTranneCorrente(string codDitta, out List<ClsImprontaInfDitteBFDitteImpronta> lst)
        {
            string nomeMetodo = "GetAssociazioneTranneCorrente";
            string chiamante = GetChiamante(ClsImprontaInfDitteBFDitteImpronta.NomeClasse, nomeMetodo);
            bool riuscito = false;
            List<ClsImprontaInfDitteBFDitteImpronta> lstdatoOut = new List<ClsImprontaInfDitteBFDitteImpronta>();

            try
            {
                DB.AS_ImprontaInf_DitteBFDitteImpronta_Collection col = new DB.AS_ImprontaInf_DitteBFDitteImpronta_Collection();
                col = DB.AS_ImprontaInf_DitteBFDitteImpronta.GetAllCollection();
                if (col != null)
                {
                    foreach (DB.AS_ImprontaInf_DitteBFDitteImpronta d in col)
                    {
                        // Keeps the rows of every other company. For example, with codDitta "01"
                        // and rows (01,X), (02,Y), (03,Z), the result holds Y and Z. An Impronta
                        // code linked to several other companies appears once for each link.
                        if (d.CodiceDittaBF != codDitta)
                        {
                            ClsImprontaInfDitteBFDitteImpronta j = new ClsImprontaInfDitteBFDitteImpronta();
                            j.CodiceAnagrafeDittaImprInf = d.CodiceAnagrafeDittaImprInf;
                            // Each copy is given codDitta rather than the row's own company, and
                            // its Predefinito stays false.
                            j.CodiceDittaBF = codDitta;
                            lstdatoOut.Add(j);
                        }
                    }
                }
                riuscito = true;
            }
            catch (Exception err)
            {
                riuscito = false;
                lstdatoOut = null;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
            }
            lst = lstdatoOut;
            return riuscito;

        }

        /// <summary>
        /// Metodo che effettua la verifica sulle associazioni presenti per evitare riduntanza del dato
        /// </summary>
        /// <param name="codDitta">codice della ditta business fiscale</param>
        /// <param name="lst">Lista della classe ClsImprontaInfDitteBFDitteImpronta</param>
        /// <returns>TRUE se l'associazione esiste altrimenti FALSE</returns>
        public bool IsAssociazioneEsistente(string codDitta, List<ClsImprontaInfDitteBFDitteImpronta> lst)
        {
            string nomeMetodo = "IsAssociazioneEsistente";
            string chiamante = GetChiamante(ClsImprontaInfDitteBFDitteImpronta.NomeClasse, nomeMetodo);
            bool riuscito = false;

            try
            {
                // The loop does not stop at the first match, and the result is true if any entry's
                // CodiceDittaBF equals codDitta under an ordinal, case-sensitive comparison. A
                // null lst, or an entry with a null CodiceDittaBF, throws; the error is logged and
                // the value reached so far is returned.
                foreach (ClsImprontaInfDitteBFDitteImpronta j in lst)
                {
                    if (j.CodiceDittaBF.Equals(codDitta))
                    {
                        riuscito = true;
                    }
                }

            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
            }

            return riuscito;
        }

        /// <summary>
        /// Metodo che gestisce l'eliminazione di una associazione tra ditte
        /// </summary>
        /// <param name="codDitta">Codice della ditta BF</param>
        /// <param name="codice">Codice della ditta Impronta</param>
        /// <returns>TRUE se la procedura è andata a buon fine, altrimenti FALSE</returns>
        public bool EliminaAssociazione(string codDitta, string codice)
        {
            string nomeMetodo = "IsAssociazioneEsistente";
            string chiamante = GetChiamante(ClsImprontaInfDitteBFDitteImpronta.NomeClasse, nomeMetodo);
            bool riuscito = true;

            try
            {
                // Looks up the single link by both codes and deletes it straight away, instead of
                // queuing a command as SetAssociazione does. A failure in either the lookup or the
                // delete is logged and gives false.
                DB.AS_ImprontaInf_DitteBFDitteImpronta d = DB.AS_ImprontaInf_DitteBFDitteImpronta.GetByPk(codDitta, codice);
                d.Delete();
            }
            catch (Exception err)
            {
                riuscito = false;
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
            }

            return riuscito;
        }

        #region Ricerca

        /// <summary>
        /// Metodo che recupera l'elenco delle ditte associate alla ditta passata, restiutendola in un 
        /// oggetto c# collection 
        /// </summary>
        /// <param name="codiceDitta">Codice della ditta</param>
        /// <returns>Oggetto ClsImprontaInfDitteBFDitteImpronta_Collection</returns>
        public static ClsImprontaInfDitteBFDitteImpronta_Collection GetDitteImprontaConDescrizione(string codiceDitta)
        {
            string nomeMetodo = "GetDitteImprontaConDescrizione";
            string chiamante = GetChiamante(ClsImprontaInfDitteBFDitteImpronta.NomeClasse, nomeMetodo);
            ClsImprontaInfDitteBFDitteImpronta_Collection lst = new ClsImprontaInfDitteBFDitteImpronta_Collection();
            try
            {
                DB.AS_ImprontaInf_DitteBFDitteImpronta_Collection col = new DB.AS_ImprontaInf_DitteBFDitteImpronta_Collection();
                // Here the DB layer does the company filtering and also supplies
                // DescrDittaImpronta, unlike the in-memory filtering in GetAssociazione.
                col = DB.AS_ImprontaInf_DitteBFDitteImpronta.GetDitteImprontaConDescrizione(codiceDitta);
                if (col != null)
                {
                    foreach (DB.AS_ImprontaInf_DitteBFDitteImpronta d in col)
                    {
                        ClsImprontaInfDitteBFDitteImpronta j = new ClsImprontaInfDitteBFDitteImpronta();
                        j.CodiceAnagrafeDittaImprInf = d.CodiceAnagrafeDittaImprInf;
                        j.CodiceDittaBF = d.CodiceDittaBF;
                        j.Predefinito = (d.Predefinito == "S" ? true : false);                        
                        j.DescrDittaImpronta = d.DescrDittaImpronta;
                        lst.Add(j);
                    }
                }
                // An empty collection means there are no links, or that the DB layer answered
                // null; null is returned only after a logged error.
                return lst;

            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore("", chiamante, err.ToString(), Utility.ClsStrutture.enumTipoErrore.ERRORE);
            }
            return null;
        }

        #endregion Ricerca

        #endregion Metodi
    }

    #region C# Collection
    [Serializable]
    public class ClsImprontaInfDitteBFDitteImpronta_Collection : List<ClsImprontaInfDitteBFDitteImpronta>
    {
        /// <summary>
        /// Independent of Count: it holds a total set by whoever fills the collection, and it is 0
        /// until set.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }

    #endregion
}
