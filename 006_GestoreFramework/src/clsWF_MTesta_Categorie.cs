/*
 * Business object for WF_Mod_Testa_Categorie rows, each linking a CodiceWmt to a CodiceTp with a
 * mandatory flag stored in the database as "S" or "N". Setters raise PropertyChanged for data
 * binding, but only when the value actually changes. Two static GetByPk overloads read by one key,
 * giving a list, or by two keys, giving one item, and GetDB converts DB records into this class.
 * Insert, Update and Delete first call a validation hook, build a DB record with
 * ValorizzaRecordByDB and return the record method's result. They return -1 on a failed check or a
 * reported exception. As written, all three hooks return true.
 */
using System;
using System.Collections.Generic;

using DB;
using GestoreMessaggi;
using System.ComponentModel;

namespace GestoreFramework
{
    public class clsWF_MTesta_Categorie : Cls_Base, INotifyPropertyChanged
    {
        #region "Gestione Azioni Dataset"

        private const string NomeClasse = "clsWF_MTesta_Categorie";
        public static object senderStatico;

        #endregion

        #region "Cambio valore -> property changed"
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by each setter after the field has changed, so handlers read the new value. With
        /// no subscriber, nothing happens.
        /// </summary>
        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }
        #endregion

        #region "dichiaraz. campi"
        private int _codiceWmt;
        private int _CodiceTp;
        private bool _flgObblig;
        #endregion

        #region "Property"
        public int CodiceWmt
        {
            get { return _codiceWmt; }
            set
            {
                // Compares with the current value first, so assigning the same value raises no
                // event. A new object starts at 0 and false, so mapping a 0 or false from the
                // database raises nothing either.
                if (value != this.CodiceWmt)
                {
                    _codiceWmt = value;
                    OnPropertyChanged("CodiceWmt");
                }
            }
        }
        public int CodiceTp
        {
            get { return _CodiceTp; }
            set
            {
                if (value != this.CodiceTp)
                {
                    _CodiceTp = value;
                    OnPropertyChanged("CodiceTp");
                }
            }
        }
        public bool flgObblig
        {
            get { return _flgObblig; }
            set
            {
                if (value != this.flgObblig)
                {
                    _flgObblig = value;
                    OnPropertyChanged("flgObblig");
                }
            }
        }
        #endregion

        #region "GetByPK"
        /// <summary>
        /// Reads all rows for one key and maps them into a plain list; GetCollectionByWmp_CodiceWmt
        /// passes a wmp_CodiceWmt as this key. An empty DB collection gives an empty list. Null
        /// means the DB layer returned null or a failure was reported.
        /// </summary>
        public static List<clsWF_MTesta_Categorie> GetByPk(object Codice)
        {
            const string strIdMetodo = "GetByPK";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                WF_Mod_Testa_Categorie_Collection coll = WF_Mod_Testa_Categorie.GetByPk(Codice);
                if (coll != null)
                {
                    return GetDB(coll);
                }

                return null;

            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }

        /// <summary>
        /// Two-key lookup of a single row. Both overloads report under the same method id
        /// "GetByPK", so the message alone does not show which one failed.
        /// </summary>
        public static clsWF_MTesta_Categorie GetByPk(object Codice, object idTestata)
        {
            const string strIdMetodo = "GetByPK";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                WF_Mod_Testa_Categorie elemento = WF_Mod_Testa_Categorie.GetByPk(Codice, idTestata);
                if (elemento != null)
                {
                    return GetDB(elemento);
                }

                return null;

            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }
        #endregion

        #region "GetDB"
        /// <summary>
        /// Public single-record mapper, also used by GetCollectionByWmp_CodiceWmt. A null db throws
        /// inside the try and yields null after a report.
        /// </summary>
        public static clsWF_MTesta_Categorie GetDB(WF_Mod_Testa_Categorie db)
        {
            const string strIdMetodo = "GetDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {

                clsWF_MTesta_Categorie t = new clsWF_MTesta_Categorie();
                // Null codes become 0, so after loading a missing code and a real 0 look the same.
                t.CodiceWmt = db.wmp_CodiceWmt ?? 0;
                t.CodiceTp = db.wmp_CodiceTp ?? 0;
                // Only the exact string "S" gives true; "s", "N", any other text or null give
                // false.
                t.flgObblig = db.wmp_flgObblig == "S" ? true : false;

                return t;

            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }

        /// <summary>
        /// Private twin of the single-record GetDB for a whole collection. If any element fails,
        /// the report names GetDB and the whole list is lost as null.
        /// </summary>
        static List<clsWF_MTesta_Categorie> GetDB(WF_Mod_Testa_Categorie_Collection db)
        {
            const string strIdMetodo = "GetDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                List<clsWF_MTesta_Categorie> lista = new List<clsWF_MTesta_Categorie>();

                foreach (WF_Mod_Testa_Categorie dbArt in db)
                {
                    clsWF_MTesta_Categorie t = new clsWF_MTesta_Categorie();
                    t.CodiceWmt = dbArt.wmp_CodiceWmt ?? 0;
                    t.CodiceTp = dbArt.wmp_CodiceTp ?? 0;
                    t.flgObblig = dbArt.wmp_flgObblig == "S" ? true : false;

                    lista.Add(t);
                }

                return lista;

            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }
        #endregion

        #region "Insert/Update/Delete"
        public int Insert()
        {
            const string strIdMetodo = "Insert";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                // Validation comes first: a false result returns -1 without touching the database.
                // This is the same value used after a reported exception.
                if (testPreSalva() == false) return -1;

                WF_Mod_Testa_Categorie valori = ValorizzaRecordByDB();

                return valori.Insert();
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return -1;
            }
        }

        public int Update()
        {
            const string strIdMetodo = "Update";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                // Update checks with Valida rather than testPreSalva, so the insert path and the
                // update path can apply different rules.
                if (Valida() == false) return -1;
                WF_Mod_Testa_Categorie valori = ValorizzaRecordByDB();

                return valori.Update();
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return -1;
            }
        }

        public int Delete()
        {
            const string strIdMetodo = "Delete";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                // Deletion goes ahead only when ValidaCancellazione allows it. The record sent is
                // rebuilt from the current properties.
                if (ValidaCancellazione() == true)
                {
                    WF_Mod_Testa_Categorie valori = ValorizzaRecordByDB();

                    return valori.Delete();
                }
                else
                    return -1;

            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return -1;
            }
        }
        #endregion

        #region "ValorizzaRecord"
        /// <summary>
        /// Public, so callers can obtain the DB record directly. flgObblig is written as "S" or
        /// "N", the exact pair GetDB reads back, so the flag keeps its value through a save and
        /// reload.
        /// </summary>
        public WF_Mod_Testa_Categorie ValorizzaRecordByDB()
        {
            const string strIdMetodo = "ValorizzaRecordByDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                WF_Mod_Testa_Categorie valori = new WF_Mod_Testa_Categorie
                {
                    wmp_CodiceWmt = this.CodiceWmt,
                    wmp_CodiceTp = this.CodiceTp,
                    wmp_flgObblig = this.flgObblig ? "S" : "N"
                };

                return valori;
            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }
        #endregion

        #region "Test Dati Prima di Operazioni"
        /// <summary>
        /// Hook checked by Insert before saving; as written, it accepts every object.
        /// </summary>
        public bool testPreSalva()
        {
            return true;
        }
        #endregion

        #region "Test Dati Prima di operazioni"
        /// <summary>
        /// Hook checked by Update before saving; as written, it accepts every object.
        /// </summary>
        public bool Valida()
        {
            return true;
        }
        #endregion

        #region "Test Dati Prima di operazioni"
        /// <summary>
        /// Hook checked by Delete; as written, it allows every deletion.
        /// </summary>
        public bool ValidaCancellazione()
        {
            return true;
        }
        #endregion
        #region "Personalizzazioni"
        /// <summary>
        /// Runs the same DB query as GetByPk(object) but returns the paging collection, mapping
        /// each row through the public GetDB. A row that fails mapping is reported and added as a
        /// null entry. A null DB result gives an empty collection rather than null.
        /// </summary>
        public static clsWF_MTesta_Categorie_Collection GetCollectionByWmp_CodiceWmt(int wmp_CodiceWmt)
        {
            const string strIdMetodo = "GetCollectionByWmp_CodiceWmt";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, strIdMetodo);
            try
            {
                WF_Mod_Testa_Categorie_Collection coll = WF_Mod_Testa_Categorie.GetByPk(wmp_CodiceWmt);
                clsWF_MTesta_Categorie_Collection l = new clsWF_MTesta_Categorie_Collection();
                if (coll != null)
                {
                    foreach (WF_Mod_Testa_Categorie db in coll)
                    {
                        l.Add(GetDB(db));
                    }
                }
                return l;

            }
            catch (Exception exc)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, exc.ToString(), Utility.ClsStrutture.enumTipoErrore.Eccezione);
                return null;
            }
        }
        #endregion

    }

    /// <summary>
    /// Eredito dalla lista
    /// </summary>
    [Serializable()]
    public class clsWF_MTesta_Categorie_Collection : List<clsWF_MTesta_Categorie>
    {
        /// <summary>
        /// Paging total kept apart from Count. GetCollectionByWmp_CodiceWmt leaves it at 0.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Informazione associata alla collection indispensabile per la paginazione
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
}
