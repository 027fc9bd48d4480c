/*
 * Manages user groups stored in DB.Gruppi_Anagrafe; each group has a code, an extended description
 * and an administrator flag stored as "S" or "N". The readers GetAllGruppi, GetGruppi,
 * GetGruppiTranneCorrente and GetByPk load rows and map them into ClsGruppi objects. SetGruppi
 * replaces the whole set of groups in one transaction, while EliminaGruppo deletes a single group.
 * Helper checks test list membership, duplicate codes, whether a workflow task uses a group, and
 * the field and existence rules before an insert or update. Most methods catch their errors, send
 * them to ClsGestioneMessaggi.GeneraErrore, and return false, null, or an empty or partial list.
 */
using System;
using System.Collections.Generic;
namespace GestoreFramework
{
    public class ClsGruppi:Cls_Base
    {
        const string NomeClasse = "ClsGruppi";

        /// <summary>
        /// Hides the inherited static sender; SetGruppi, GetByPk and ValorizzaGruppoByDB report
        /// errors with it, while GetAllGruppi reports with an empty string.
        /// </summary>
        public static new object senderStatico; //Proprietà statica

        #region Membri Classe
       private string _codGruppo;
       private string _descrizioneEstesa;
       private Boolean _isAmministratore;
       #endregion

       #region Constructors
       public ClsGruppi() : base() { }
       public ClsGruppi(object sender): base(sender) { }
       #endregion

       #region Properties

       public string CodGruppo
       {
           get { return _codGruppo; }
           set { _codGruppo = value; }
       }
       public string DescrizioneEstesa
       {
           get { return _descrizioneEstesa; }
           set { _descrizioneEstesa = value; }
       }
       public Boolean IsAmministratore
       {
           get { return _isAmministratore; }
           set { _isAmministratore = value; }
       }
        #endregion

       #region Metodi Pubblici

        /// <summary>
        /// Effettua la sostituzione dei gruppi nel database inserendo quelli presenti nela collezione passata al metodo
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
       public static bool SetGruppi(List<ClsGruppi> lst)
       {
           const string NomeMetodo = "SetGruppi";
           string chiamante = GetChiamante( NomeClasse,NomeMetodo);
           Boolean flgEsito = true;
           try
           {
               // Every existing row is read first so that a delete command can be queued for it;
               // the incoming list then replaces the old set.
               DB.Gruppi_Anagrafe_Collection gruppiLstToDel = DB.Gruppi_Anagrafe.GetAllCollection();
               BranotorSqlCommandCollection ctCollection = new BranotorSqlCommandCollection();
               //costruisco le delete di ogni singolo gruppi nela lista su db
               if (gruppiLstToDel != null)
               {
                   foreach (DB.Gruppi_Anagrafe gr in gruppiLstToDel)
                   {
                       // Only the group coded exactly "Amministratori" (case-sensitive) is neither
                       // deleted nor reinserted, so it survives whatever the incoming list holds.
                       // Example: the DB holds Amministratori, A and B and lst holds A and C, so
                       // deletes are queued for A and B, inserts for A and C, and Amministratori
                       // is left untouched.
                       if (!(gr.CodGruppo.Equals("Amministratori")))
                       {
                           ctCollection.AddCommand(gr.GetDeleteCommand());
                       }
                   }
               }
               //costruisco le insert
               DB.Gruppi_Anagrafe temp;
               // A null lst, or an item with a null CodGruppo, throws before ExecuteTransaction is
               // reached, so nothing queued is executed and false is returned.
               foreach (ClsGruppi g in lst)
               {
                   if (!(g.CodGruppo.Equals("Amministratori")))
                   {
                       temp = new DB.Gruppi_Anagrafe();
                       temp.CodGruppo = g.CodGruppo;
                       temp.DescrizioneEstesa = g.DescrizioneEstesa;
                       // The bool is stored as "S" for true and "N" for false, the reverse of the
                       // mapping the readers use.
                       temp.flagAmministratore = g.IsAmministratore == true ? "S" : "N";
                       ctCollection.AddCommand(temp.GetInsertCommand());
                   }
               }
               // All queued commands go to ExecuteTransaction together, the deletes added before
               // the inserts; the cleanup of related objects that follows runs only if this call
               // does not throw, and it is not part of the same batch.
               BranotorSql.ExecuteTransaction(ctCollection);
               //Elimino gli oggetti del protocollo collegati a gruppi eliminati
               DB.Gruppi_Anagrafe.DeleteOggettiCollegatiGruppiCancellati();
           }
           catch (Exception ex)
           {
               flgEsito = false;
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
           }
           return flgEsito;

       }

       /// <summary>
       /// Recupera tamite metodo statico 
       /// </summary>
       /// <returns></returns>
       public static List<ClsGruppi> GetAllGruppi()
       {
           const string NomeMetodo = "GetAllGruppi";
           string chiamante = GetChiamante(NomeClasse, NomeMetodo);
           // Created before the try, so an error returns the groups mapped so far, and a null DB
           // collection gives an empty list.
           List<ClsGruppi> lst = new List<ClsGruppi>();
           try
           {
               DB.Gruppi_Anagrafe_Collection glst = new DB.Gruppi_Anagrafe_Collection();
               glst = DB.Gruppi_Anagrafe.GetAllCollection();
               if (glst != null)
               {
                   ClsGruppi tmp;
                   foreach (DB.Gruppi_Anagrafe g in glst)
                   {
                       tmp = new ClsGruppi();
                       // Only the exact string "S" maps to true; "N", null or any other value
                       // reads as a non-administrator.
                       tmp.IsAmministratore = g.flagAmministratore == "S" ? true : false;
                       tmp.DescrizioneEstesa = g.DescrizioneEstesa;
                       tmp.CodGruppo = g.CodGruppo;
                       lst.Add(tmp);
                   }
               }
               return lst;
           }
           catch (Exception ex)
           {
               // Reported with an empty string as sender rather than with senderStatico.
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore("", chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
               return lst;
           }
       }

        /// <summary>
        /// Recupera la Lista completa dei gruppi 
        /// </summary>
        /// <returns></returns>
       public bool GetGruppi(out List<ClsGruppi> lst)
       {
           const string NomeMetodo = "GetGruppi";
           string chiamante = GetChiamante( NomeClasse,NomeMetodo);
           bool flgEsito = false;
           List<ClsGruppi> lstGruppi = new List<ClsGruppi>();
           try
           {
               DB.Gruppi_Anagrafe_Collection glst = new DB.Gruppi_Anagrafe_Collection();
               glst = DB.Gruppi_Anagrafe.GetAllCollection();
               if (glst != null)
               {
                   ClsGruppi tmp;
                   foreach (DB.Gruppi_Anagrafe g in glst)
                   {
                       tmp = new ClsGruppi();
                       tmp.IsAmministratore = g.flagAmministratore == "S" ? true : false;
                       tmp.DescrizioneEstesa = g.DescrizioneEstesa;
                       tmp.CodGruppo = g.CodGruppo;
                       lstGruppi.Add(tmp);
                   }
               }
               // Reached only when loading and mapping have finished; on an error the out list is
               // set to null, so callers must check the returned bool before they use it.
               flgEsito = true;
           }
           catch (Exception ex)
           {
               flgEsito = false;
               lstGruppi = null;
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
           }
           lst = lstGruppi;
           return flgEsito;
       }

        /// <summary>
        /// Recupera la lista completa dei gruppi , escludendo quello passato in input
        /// </summary>
        /// <param name="codGruppo"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
       public bool GetGruppiTranneCorrente(string codGruppo , out List<ClsGruppi> lst)
       {
           const string NomeMetodo = "GetGruppiTranneCorrente";
           string chiamante = GetChiamante( NomeClasse,NomeMetodo);
           bool flgEsito = false;
           List<ClsGruppi> lstGruppi = new List<ClsGruppi>();
           try
           {
               DB.Gruppi_Anagrafe_Collection glst = new DB.Gruppi_Anagrafe_Collection();
               glst = DB.Gruppi_Anagrafe.GetAllCollection();
               if (glst != null)
               {
                   ClsGruppi tmp;
                   foreach (DB.Gruppi_Anagrafe g in glst)
                   {
                       // The exclusion uses an exact, case-sensitive string comparison; a
                       // codGruppo that matches no row leaves the list complete.
                       if (g.CodGruppo != codGruppo)
                       {
                           tmp = new ClsGruppi();
                           tmp.IsAmministratore = g.flagAmministratore == "S" ? true : false;
                           tmp.DescrizioneEstesa = g.DescrizioneEstesa;
                           tmp.CodGruppo = g.CodGruppo;
                           lstGruppi.Add(tmp);
                       }
                   }
               }
               flgEsito = true;
           }
           catch (Exception ex)
           {
               flgEsito = false;
               lstGruppi = null;
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
           }
           lst = lstGruppi;
           return flgEsito;
       }

        /// <summary>
        ///verifica che il codGruppo passato sia effettivamente esiste all'interno della lista 
        /// </summary>
        /// <param name="codGruppo"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
       public bool IsGruppoEsistente(string codGruppo, List<ClsGruppi> lst)
       {
           const string NomeMetodo = "IsGruppoEsistente";
           string chiamante = GetChiamante( NomeClasse,NomeMetodo);
           bool flgEsito = false;
           try
           {
               // The loop does not stop at the first match; a later match just sets true again. A
               // null lst, or an item with a null CodGruppo, throws into the catch, which returns
               // whatever had been found up to that point.
               foreach (ClsGruppi g in lst)
               {
                   if (g.CodGruppo.Equals(codGruppo))
                   {
                       flgEsito = true;
                   }
               }
           }
           catch (Exception ex)
           {
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore( senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
           }
           return flgEsito;
       }

        /// <summary>
        /// Recupera un gruppo tramite la sua chiave
        /// </summary>
        /// <param name="codGruppo"></param>
        /// <returns></returns>
       public static ClsGruppi GetByPk(string codGruppo)
       {
           const string NomeMetodo = "GetByPk";
           string chiamante = GetChiamante(NomeClasse, NomeMetodo);
           try
           {
               // Stays null when no row has this code; an error also yields null, so the result
               // alone does not tell the two cases apart.
               ClsGruppi gruppo = null;
               DB.Gruppi_Anagrafe gr = DB.Gruppi_Anagrafe.GetByPk(codGruppo);
               if (gr != null)
               {
                   gruppo = ValorizzaGruppoByDB(gr);
               }
               return gruppo;
           }
           catch (Exception ex)
           {
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
               return null;
           }
       }

        /// <summary>
        /// verifica che ci sia un solo gruppo per le kiave inserita. 
        /// </summary>
        /// <param name="lstGruppi"></param>
        /// <returns></returns>
       public bool IsGruppoEsistente(List<ClsGruppi> lstGruppi)
       {
           const string NomeMetodo = "IsGruppoEsistente";
           string chiamante = GetChiamante( NomeClasse,NomeMetodo);
           bool flgEsito = false;
           try
           {
               // Despite its name, this overload returns true when some code appears more than
               // once. Each item is counted against the whole list, itself included, so a count
               // above 1 means a duplicate. Example: codes A, B, A give a count of 2 at i = 0 and
               // return true at once; A, B, C give counts of 1 each and return false.
               for (int i = 0; i < lstGruppi.Count; i++)
               {
                   int contatore=0;
                   for (int j = 0; j < lstGruppi.Count; j++)
                   {
                       if (lstGruppi[i].CodGruppo == lstGruppi[j].CodGruppo)
                       {
                           contatore++;
                       }
                   }
                   if (contatore > 1)
                   {
                       flgEsito = true;
                       return flgEsito;
                   }
               }
           }
           catch (Exception ex)
           {
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore,chiamante,ex.ToString(),Utility.ClsStrutture.enumTipoErrore.TECNICO);
           }
           return flgEsito;
       }

       public bool EliminaGruppo(string codicegruppo)
       {
           const string NomeMetodo = "IsGruppoEsistente";
           string chiamante = GetChiamante( NomeClasse,NomeMetodo);
           bool flgEsito = true;
           try
           {
               // A code with no row gives null, and the Delete call then throws, so an unknown
               // code ends as false with a technical error report.
               DB.Gruppi_Anagrafe gruppo = DB.Gruppi_Anagrafe.GetByPk(codicegruppo);
               gruppo.Delete();
           }
           catch (Exception ex)
           {
               flgEsito = false;
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
           }
           return flgEsito;
       }

        /// <summary>
        /// Verifica se un gruppo è un gruppo di un task di workflow
        /// </summary>
        /// <param name="codGruppo">Codice del gruppo su cui effetturare i controlli</param>
        /// <returns></returns>
       public bool IsGruppoWorkflow(string codGruppo)
       {
           const string NomeMetodo = "IsGruppoWorkflow";
           string chiamante = GetChiamante(NomeClasse, NomeMetodo);
           bool flgEsito = false;
           try
           {
               // True when GetTaskByCodGruppo finds a workflow task for this code; any error gives
               // false.
               DB.WF_Mod_Corpo WFMC = DB.WF_Mod_Corpo.GetTaskByCodGruppo(codGruppo);
               return (WFMC != null);
           }
           catch (Exception ex)
           {
               flgEsito = false;
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
           }
           return flgEsito;
       }


       #endregion
        

       #region Metodi Privati

       private static ClsGruppi ValorizzaGruppoByDB(DB.Gruppi_Anagrafe ga)
       {
           const string NomeMetodo = "ValorizzaGruppoByDB";
           string chiamante = GetChiamante(NomeClasse, NomeMetodo);
           ClsGruppi cg = new ClsGruppi() ;
           try
           {
               // Sets the private fields directly; the flag follows the same rule as the readers,
               // with only "S" counting as true.
               cg._codGruppo = ga.CodGruppo;
               cg._descrizioneEstesa = ga.DescrizioneEstesa;
               cg._isAmministratore = (ga.flagAmministratore == "S" ? true : false);
               return cg;
           }
           catch (Exception ex)
           {
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.TECNICO);
               return null;
           }
       }

       /// <summary>
       /// Runs its checks in order and stops at the first failure, reporting a LOGICO error before
       /// it returns false: first the code must be present, then it must pass the existence test
       /// for operazione, then the description must be present.
       /// </summary>
       public bool ValidaGruppo(Utility.ClsStrutture.enumOperazione  operazione)
       {
           const string NomeMetodo = "ValidaGruppo";
           string chiamante = GetChiamante(NomeClasse, NomeMetodo);
           ClsGruppi grTemp;
           if (_codGruppo == null || _codGruppo.Equals(String.Empty))
           {
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante , "Il codice gruppo non può essere nullo", Utility.ClsStrutture.enumTipoErrore.LOGICO);
               return false;
           }

           //verifico che il codice inserito esiste già
           grTemp = GetByPk(this.CodGruppo);

           // Insert requires the code to be unused and Update requires it to exist, while LIBERO
           // and any other value skip the existence test. GetByPk runs in every case above, so a
           // lookup error it reports leaves grTemp null, and that null passes an Insert.
           if (operazione == Utility.ClsStrutture.enumOperazione.Insert)
           {
               if (grTemp != null)
               {
                   GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il gruppo è già esistente", Utility.ClsStrutture.enumTipoErrore.LOGICO);
                   return false;
               }
           }
           else if (operazione == Utility.ClsStrutture.enumOperazione.Update)
           {
               if (grTemp == null)
               {
                   GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "Il gruppo selezionato non può essere modificato", Utility.ClsStrutture.enumTipoErrore.LOGICO);
                   return false;
               }
           }
           else if (operazione == Utility.ClsStrutture.enumOperazione.LIBERO)
           {
               //Niente
           }

           // The description is checked only after the code checks pass, so each call reports at
           // most one validation message.
           if (_descrizioneEstesa == null || _descrizioneEstesa.Equals(String.Empty))
           {
               GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, "La descrizione estesa è un dato obbligatorio", Utility.ClsStrutture.enumTipoErrore.LOGICO);
               return false;
           }
           return true;
       }

       #endregion


    }
}
