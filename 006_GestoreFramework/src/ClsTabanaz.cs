/*
 * Wraps rows of the DB.tabanaz table in ClsTabanaz objects that carry a codditt code and a
 * tb_azrags1 text. GetByPK fetches one record and GetAllCollection fetches all records of a
 * database through the DB layer, and both hand each record to GettabanazGestitiByDB, which copies
 * the two fields into a fresh instance. Any exception is reported through ClsGestioneMessaggi and
 * becomes a null result, so callers must check for null. The nested tabanaz_Collection is the list
 * type that bulk loads return.
 */
using System;
using System.Collections.Generic;
using Utility;

namespace GestoreFramework
{
    /// <summary>
    /// Classe di gestione per la gestione delle tipologie Azienda
    /// </summary>
    public class ClsTabanaz : Cls_Base
    {
        #region COSTANTI
        /// <summary>
		/// Nome della classe usata per scrivere l'errore 
		/// </summary>
		private const string NomeClasse = "ClsTabanaz";
        #endregion

        #region VARIABILI DI CLASSE
        /// <summary>
        /// Sender passed to the error reporter by the static methods GetByPK and
        /// GettabanazGestitiByDB, which have no instance sender of their own; nothing in this class
        /// assigns it.
        /// </summary>
        static Object senderStatico;

        #endregion

        #region PROPRIETA'
        private string codditt;

        public string CodDitt
        {
            get { return codditt; }
            set { codditt = value; }
        }
        private string tb_azrags1;

        public string Tb_Azrags1
        {
            get { return tb_azrags1; }
            set { tb_azrags1 = value; }
        }
        #endregion

        #region COSTRUTTORI

        /// <summary>
        /// Parameterless constructor, used by GettabanazGestitiByDB to build instances without
        /// passing a sender to the base class.
        /// </summary>
        public ClsTabanaz()
        {
        }

        public ClsTabanaz(Object sender)
            : base(sender)
        {

        }
        #endregion
        #region metodi Classe
        /// <summary>
        /// Returns null both when no record matches codice in database iddb and when the lookup
        /// throws, so a null result alone does not tell the caller which case happened.
        /// </summary>
        public static ClsTabanaz GetByPK(Object codice, string iddb)
        {
            #region Gestione messaggi
            string NomeMetodo = "GetByPK";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            #endregion

            try
            {
                DB.tabanaz oTipiFirmaDB = DB.tabanaz.GetByPk(codice, iddb);
                if (oTipiFirmaDB != null)
                {
                    return GettabanazGestitiByDB(oTipiFirmaDB);
                }

                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Instance method, so errors are reported with this object's senderPerGestore. A null
        /// collection from the DB layer yields an empty tabanaz_Collection, while an exception
        /// yields null, and the logged text names only idDb, not the exception.
        /// </summary>
        public tabanaz_Collection GetAllCollection(string idDb)
        {
            #region Gestione messaggi

            string NomeMetodo = "GetAllCollection";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            #endregion

            try
            {
                DB.tabanaz_Collection oTabazAzDB = DB.tabanaz.GetAllCollection(idDb);
                tabanaz_Collection oListaClaz = new tabanaz_Collection();
                if (oTabazAzDB != null)
                {
                    // ciclo la lista e la carico di oggetti gestionali
                    foreach (var res in oTabazAzDB)
                    {
                        oListaClaz.Add(GettabanazGestitiByDB(res));
                    }
                }

                return oListaClaz;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, "Non è stato possibile effettuare la connessione al db: " + idDb, ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }


        }
        #endregion
        #region UTILITY

        /// <summary>
        /// Writes straight into the private fields of a new instance; a null tipitabanazDB throws
        /// on the first read and the catch turns that into a null return.
        /// </summary>
        private static ClsTabanaz GettabanazGestitiByDB(DB.tabanaz tipitabanazDB)
        {
            #region Gestione messaggi
            string NomeMetodo = "GettabanazGestitiByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            #endregion

            try
            {
                ClsTabanaz GestioneTipiFirmaUtente = new ClsTabanaz();

                GestioneTipiFirmaUtente.tb_azrags1 = tipitabanazDB.tb_azrags1;
                GestioneTipiFirmaUtente.codditt = tipitabanazDB.codditt;
                
              

                return GestioneTipiFirmaUtente;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }

        }

        private DB.tabanaz ValorizzaRecordTabanazByDB()
        {
            #region Gestione messaggi
            string NomeMetodo = "ValorizzaRecordOperatByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            #endregion

            try
            {
                DB.tabanaz oRecords = new DB.tabanaz
                {
                   tb_aznazion1= tb_azrags1,
                   codditt=codditt
                };
                return oRecords;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }

        }
        #endregion
        /// <summary>
        /// Classe di gestione della Collection di oggetti ClsTabanaz
        /// </summary>
        [Serializable]
        public class tabanaz_Collection : List<ClsTabanaz>
        {
            /// <summary>
            /// Stays 0 unless a caller sets TotaleRighePerPaginazione; no method in this class sets
            /// it.
            /// </summary>
            int _totaleRighePerPaginazione = 0;
            public tabanaz_Collection()
            {

            }

            public int TotaleRighePerPaginazione
            {
                get { return _totaleRighePerPaginazione; }
                set { _totaleRighePerPaginazione = value; }
            }
        }
    }
}
