/*
 * Wraps the DB.tabcauc table of codes and descriptions, turning its numeric code into a string and
 * back. GetByPK and the instance GetAllCollection build objects with the plain description through
 * GetTabcaucGestitiByDB. GetListTabCauc instead uses GetByDB, which puts the code in front of the
 * description for display in lists. Every method reports exceptions through ClsGestioneMessaggi
 * and returns null.
 */
using System;
using System.Collections.Generic;
using Utility;
using GestoreMessaggi;

namespace GestoreFramework
{
    public class ClsTabcauc : Cls_Base
    {
        #region Attributi
        private const string NomeClasse = "ClsTabcauc";
        private static object senderStatico;
        private string tb_descauc;
        private string tb_codcauc;
        /// <summary>
        /// Read from ClsFramework.AziendaBusiness when the instance is created, so later changes to
        /// that value do not reach existing instances.
        /// </summary>
        private string aziendaBusiness = ClsFramework.AziendaBusiness;
        #endregion
        #region Costruttori
        public ClsTabcauc() { }

        public ClsTabcauc(object sender)
            : base(sender)
        {
        }
        #endregion
        #region Proprieta
        public string AziendaBusiness { get { return this.aziendaBusiness; } }

        public string tb_Descauc
        {
            get { return this.tb_descauc; }
            set
            {
                this.tb_descauc = value;
            }
        }
        public string tb_Codcauc
        {
            get { return this.tb_codcauc; }
            set
            {
                this.tb_codcauc = value;
            }
        }



        #endregion
        #region Metodi
        /// <summary>
        /// Returns null both when no record matches and when the lookup throws; only the second
        /// case is reported.
        /// </summary>
        public static ClsTabcauc GetByPK(object codice, string iddb)
        {
            string NomeMetodo = "GetByPK";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.tabcauc retDB = DB.tabcauc.GetByPk(codice, iddb);
                if (retDB != null)
                {
                    return GetTabcaucGestitiByDB(retDB);
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }
        /// <summary>
        /// Instance method, so it reports through senderPerGestore. Unlike GetListTabCauc, it keeps
        /// descriptions without the code prefix.
        /// </summary>
        public tabcauc_Collection GetAllCollection(string idDb)
        {
            string NomeMetodo = "GetAllCollection";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.tabcauc_Collection retDB = DB.tabcauc.GetAllCollection(idDb);
                tabcauc_Collection gets = new tabcauc_Collection();
                foreach (DB.tabcauc singleDB in retDB)
                {
                    gets.Add(GetTabcaucGestitiByDB(singleDB));
                }
                return gets;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }
        private static ClsTabcauc GetTabcaucGestitiByDB(DB.tabcauc TabcaucDB)
        {
            string NomeMetodo = "GetTabcaucGestitiByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                return new ClsTabcauc
                {
                    tb_Codcauc = TabcaucDB.tb_codcauc.ToString(),
                    tb_Descauc = TabcaucDB.tb_descauc,
                };

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }
        /// <summary>
        /// Inverse of GetTabcaucGestitiByDB. The string code is parsed with Convert.ToInt16, so
        /// text that is not a number within the Int16 range throws, is reported, and gives null. A
        /// null code becomes 0.
        /// </summary>
        private DB.tabcauc ValorizzaRecordTabcaucByDB()
        {
            string NomeMetodo = "ValorizzaRecordOperatByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                return new DB.tabcauc
                {
                    tb_codcauc = Convert.ToInt16(this.tb_Codcauc),
                    tb_descauc = this.tb_descauc,
                };

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Uses the current ClsFramework.AziendaBusiness as the database id.
        /// </summary>
        public static tabcauc_Collection GetListTabCauc()
        {
            return GetListTabCauc(ClsFramework.AziendaBusiness);
        }
        /// <summary>
        /// A null collection from the DB layer gives an empty list, while an exception gives null.
        /// </summary>
        public static tabcauc_Collection GetListTabCauc(string AziendaBusiness)
        {
            string NomeMetodo = "GetByCodOggetto";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.tabcauc_Collection tabC = DB.tabcauc.GetAllCollection(AziendaBusiness);
                tabcauc_Collection retColl = new tabcauc_Collection();
                if (tabC != null)
                {
                    foreach (DB.tabcauc DBSing in tabC)
                    {
                        retColl.Add(GetByDB(DBSing));
                    }
                }

                return retColl;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        private static ClsTabcauc GetByDB(DB.tabcauc tabC)
        {
            string NomeMetodo = "GetByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                return new ClsTabcauc
                {
                    tb_codcauc = tabC.tb_codcauc.ToString(),
                    tb_descauc = tabC.tb_codcauc.ToString() + " - " + tabC.tb_descauc,
                };

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }
        #endregion

        #region Classi subordinate
        /// <summary>
        /// List returned by the read methods. TotaleRighePerPaginazione is a separate counter,
        /// default 0, and is not derived from Count.
        /// </summary>
        [Serializable]
        public class tabcauc_Collection : List<ClsTabcauc>
        {
            private int _totaleRighePerPaginazione = 0;
            public int TotaleRighePerPaginazione { get { return this._totaleRighePerPaginazione; } set { this._totaleRighePerPaginazione = value; } }
        }
        #endregion
    }
}
