/*
 * Maps rows of the DB.WF_Mod_Corpo_Categorie table to bindable objects that hold a mandatory flag
 * and two integer codes, and writes them back. Reads go through the static GetByPk overloads: one
 * returns every row for a code, the other a single row for a code and a body id, and both hand the
 * DB records to a GetDB overload that turns the "S"/"N" flag into a bool and null codes into 0.
 * Writes go the other way: Insert, Update and Delete run a check, build a DB record with
 * ValorizzaRecordByDB and return the DB layer's Int32 result, or -1 when the check fails or
 * anything throws. Property setters raise PropertyChanged only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Utility;


namespace GestoreFramework
{
    /// <summary>
    /// Implements INotifyPropertyChanged so that bound views see edits to the three properties, and
    /// ICloneable through a shallow MemberwiseClone.
    /// </summary>
    public class clsWF_MCorpo_Categorie : Cls_Base, INotifyPropertyChanged, ICloneable
    {

        #region COSTANTI
        private const string NomeClasse = "clsWF_MCorpo_Categorie";
        #endregion

        #region VARIABILI DI CLASSE
        /// <summary>
        /// Sender used for error reporting by the static GetByPk and GetDB methods, which have no
        /// instance sender; nothing in this class assigns it.
        /// </summary>
        public static Object senderStatico;
        #endregion
        #region attributi

        private bool _flgObblig;


        private Int32 _codiceTp;


        private Int32 _codiceWmc;

        #endregion
        #region Getters/Setters
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string PropertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        //faccio una proprietà per ogni attributo della classe
        public bool flgObblig
        {
            get { return this._flgObblig; }
            set
            {
                // Compares against the current value, so assigning the same value again raises no
                // event; the other two setters follow the same rule.
                if (value != this.flgObblig)
                {
                    this._flgObblig = value;
                    this.OnPropertyChanged("flgObblig");
                }
            }
        }

        //faccio una proprietà per ogni attributo della classe
        public Int32 codiceTp
        {
            get { return this._codiceTp; }
            set
            {
                if (value != this.codiceTp)
                {
                    this._codiceTp = value;
                    this.OnPropertyChanged("codiceTp");
                }
            }
        }

        //faccio una proprietà per ogni attributo della classe
        public Int32 codiceWmc
        {
            get { return this._codiceWmc; }
            set
            {
                if (value != this.codiceWmc)
                {
                    this._codiceWmc = value;
                    this.OnPropertyChanged("codiceWmc");
                }
            }
        }
        #endregion
        #region costruttore
        /// <summary>
        /// Defaults are false and 0. A fresh instance with codiceTp left at 0 is rejected by
        /// testPreSalva, so Insert returns -1 until codiceTp is set.
        /// </summary>
        public clsWF_MCorpo_Categorie()
        {
            _flgObblig = false;

            _codiceWmc = 0;

            _codiceTp = 0;
        }

        #endregion
        #region metodi classe

        #region Query
        /// <summary>
        /// Returns null when the DB layer returns no collection or when mapping fails; otherwise it
        /// returns a list that is empty when no rows match.
        /// </summary>
        public static List<clsWF_MCorpo_Categorie> GetByPk(Int32 Codice)
        {
            string NomeMetodo = "GetByPK";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.WF_Mod_Corpo_Categorie_Collection oWF_Mod_Corpo_Categorie_CollectionDB = DB.WF_Mod_Corpo_Categorie.GetByPk(Codice);

                if (oWF_Mod_Corpo_Categorie_CollectionDB != null)
                {
                    return GetDB(oWF_Mod_Corpo_Categorie_CollectionDB);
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
        /// Both keys are passed to the DB layer unchanged as objects; null comes back for a missing
        /// row or on any exception.
        /// </summary>
        public static clsWF_MCorpo_Categorie GetByPk(Object Codice, Object idCorpo)
        {
            string NomeMetodo = "GetByPK";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.WF_Mod_Corpo_Categorie oWF_Mod_Corpo_CategorieDB = DB.WF_Mod_Corpo_Categorie.GetByPk(Codice, idCorpo);

                if (oWF_Mod_Corpo_CategorieDB != null)
                {
                    return GetDB(oWF_Mod_Corpo_CategorieDB);
                }

                return null;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }
        #endregion

        #region Utility

        private static clsWF_MCorpo_Categorie GetDB(DB.WF_Mod_Corpo_Categorie db)
        {
            string NomeMetodo = "GetDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                clsWF_MCorpo_Categorie oclsWF_MCorpo_Categorie = new clsWF_MCorpo_Categorie();

                // Any value other than "S", including "N", gives false; for example a row holding
                // "S" gives true.
                oclsWF_MCorpo_Categorie.flgObblig = (db.wmg_flgObblig.ToString() == "S" ? true : false);

                // A null code becomes 0, so after loading, 0 cannot be told apart from a stored 0;
                // such an object is then refused by Insert through testPreSalva.
                oclsWF_MCorpo_Categorie.codiceTp = db.wmg_codiceTp.HasValue ? (Int32)db.wmg_codiceTp : 0;

                oclsWF_MCorpo_Categorie.codiceWmc = db.wmg_codiceWmc.HasValue ? (Int32)db.wmg_codiceWmc : 0;

                return oclsWF_MCorpo_Categorie;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Applies the same mapping as the single-row overload to each row. An exception on any row
        /// discards the rows already built and returns null instead of a partial list.
        /// </summary>
        private static List<clsWF_MCorpo_Categorie> GetDB(DB.WF_Mod_Corpo_Categorie_Collection db)
        {
            string NomeMetodo = "GetDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                List<clsWF_MCorpo_Categorie> lstWF_MCorpo_Categorie = new List<clsWF_MCorpo_Categorie>();
                foreach (DB.WF_Mod_Corpo_Categorie risDB in db)
                {
                    clsWF_MCorpo_Categorie oclsWF_MCorpo_Categorie = new clsWF_MCorpo_Categorie();

                    oclsWF_MCorpo_Categorie.flgObblig = (risDB.wmg_flgObblig.ToString() == "S" ? true : false);
                    oclsWF_MCorpo_Categorie.codiceTp = risDB.wmg_codiceTp.HasValue ? (Int32)risDB.wmg_codiceTp : 0;
                    oclsWF_MCorpo_Categorie.codiceWmc = risDB.wmg_codiceWmc.HasValue ? (Int32)risDB.wmg_codiceWmc : 0;

                    lstWF_MCorpo_Categorie.Add(oclsWF_MCorpo_Categorie);
                }
                return lstWF_MCorpo_Categorie;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return null;
            }
        }
        #endregion

        #region Save, Delete
        /// <summary>
        /// Returns the DB layer's insert result, or -1 when testPreSalva fails or the insert
        /// throws.
        /// </summary>
        public Int32 Insert()
        {
            string NomeMetodo = "Insert";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                if (!testPreSalva())
                    return -1;
                DB.WF_Mod_Corpo_Categorie oWF_Mod_Corpo_CategorieDB = ValorizzaRecordByDB();
                return oWF_Mod_Corpo_CategorieDB.Insert();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return -1;
            }
        }

        public Int32 Update()
        {
            string NomeMetodo = "Update";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Valida always returns true, so here -1 comes only from an exception.
                if (!Valida())
                    return -1;
                DB.WF_Mod_Corpo_Categorie oWF_Mod_Corpo_CategorieDB = ValorizzaRecordByDB();
                return oWF_Mod_Corpo_CategorieDB.Update();
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return -1;
            }
        }

        public Int32 Delete()
        {
            string NomeMetodo = "Delete";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // ValidaCancellazione always returns true, so the delete runs on the record built
                // from the current property values.
                if (ValidaCancellazione())
                {
                    DB.WF_Mod_Corpo_Categorie oWF_Mod_Corpo_CategorieDB = ValorizzaRecordByDB();
                    return oWF_Mod_Corpo_CategorieDB.Delete();
                }
                return -1;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.ERRORE);
                return -1;
            }
        }

        #endregion

        #region Valorizza DAL DB
        /// <summary>
        /// Reverses GetDB: true is written as "S" and false as "N", so a load followed by a save
        /// keeps the flag. The codes are copied as they are, so a 0 is written as 0, not as null.
        /// </summary>
        public DB.WF_Mod_Corpo_Categorie ValorizzaRecordByDB()
        {
            string NomeMetodo = "ValorizzaRecordByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.WF_Mod_Corpo_Categorie oRecords = new DB.WF_Mod_Corpo_Categorie
                {
                    wmg_flgObblig = flgObblig == true ? "S" : "N"
                    ,
                    wmg_codiceTp = codiceTp
                    ,
                    wmg_codiceWmc = codiceWmc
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

        #region Test Prima del Save
        /// <summary>
        /// Checks only codiceTp; codiceWmc may still be 0 when the insert goes ahead.
        /// </summary>
        public bool testPreSalva()
        {
            if (this.codiceTp == 0)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, "clsWF_MCorpo_Categorie.TestPresalva", "Codice categoria non impostato!", ClsStrutture.enumTipoErrore.ERRORE);
                return false;
            }
            return true;
        }

        public bool Valida()
        {
            return true;
        }


        public bool ValidaCancellazione()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Shallow copy: the PropertyChanged delegate field is copied too, so the clone notifies
        /// the same subscribers as the original until they are changed.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }
}
