/*
 * Business wrapper for one MultiFile_ViewCampiTabBase row, keyed by category code, TabBase code
 * and field code. It converts rows from the DB layer through GetDB and writes rows back through
 * ValorizzaRecordByDB. Insert, Update and Delete rebuild the DB record from the properties and
 * return the DB result, or -1 after a reported exception. The static helpers list visible fields,
 * return them as a DataTable or cancel them for a category and TabBase by calling the DB layer
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Utility;
using GestioneMessaggi = GestoreMessaggi.ClsGestioneMessaggi;

namespace GestoreFramework
{
    public class ClsMultiFile_ViewCampiTabBase : Cls_Base
    {
        private const string NomeClasse = "ClsMultiFile_ViewCampiTabBase";

        /// <summary>
        /// Public and static, so callers can set it for the static methods GetDB, GetByPk and
        /// GetAll to report errors against. It is one value shared by every instance.
        /// </summary>
        public static Object senderStatico;

        #region membri

        private int _CodiceCategoria;

        private int _CodiceTabBase;

        private int _CodCampo;


        #endregion
        #region metodi pubblici

        public ClsMultiFile_ViewCampiTabBase()
            : base()
        {

        }

        public ClsMultiFile_ViewCampiTabBase(Object senderPerGestore)
            : base(senderPerGestore)
        {

        }

        #endregion

        #region proprietà

        //CodiceCategoria
        public int CodiceCategoria
        {
            get { return _CodiceCategoria; }
            set { _CodiceCategoria = value; }
        }

        //CodiceTabBase
        public int CodiceTabBase
        {
            get { return _CodiceTabBase; }
            set { _CodiceTabBase = value; }
        }

        //CodCampo
        public int CodCampo
        {
            get { return _CodCampo; }
            set { _CodCampo = value; }
        }


        #endregion

        #region metodi statici

        #region conversioni oggetti db --> Cls_

        /// <summary>
        /// Reads the three DB codes through .Value, so a null code throws
        /// InvalidOperationException. That error is reported through senderStatico, and null is
        /// returned.
        /// </summary>
        public static ClsMultiFile_ViewCampiTabBase GetDB(DB.MultiFile_ViewCampiTabBase db)
        {
            string nomeFunzione = "GetDB"; 
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                ClsMultiFile_ViewCampiTabBase item = new ClsMultiFile_ViewCampiTabBase();

                item.CodiceCategoria = db.CodiceCategoria.Value;

                item.CodiceTabBase = db.CodiceTabBase.Value;

                item.CodCampo = db.CodCampo.Value;



                return item;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(senderStatico, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }
        #endregion

        #region conversioni oggetti Cls_ --> db

        /// <summary>
        /// Copies the three int properties into the DB record; GetDB reads those same fields back
        /// with .Value.
        /// </summary>
        public DB.MultiFile_ViewCampiTabBase ValorizzaRecordByDB()
        {
            string nomeFunzione = "ValorizzaRecordByDB"; 
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.MultiFile_ViewCampiTabBase item = new DB.MultiFile_ViewCampiTabBase();

                item.CodiceCategoria = this.CodiceCategoria;

                item.CodiceTabBase = this.CodiceTabBase;

                item.CodCampo = this.CodCampo;



                return item;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(this.senderPerGestore, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }

        /// <summary>
        /// Both checks return true, so the early -1 branches in Insert, Update and Delete are not
        /// taken as the code stands.
        /// </summary>
        private bool Valida()
        {
            return true;
        }

        private bool ValidaCancellazione()
        {
            return true;

        }

        #endregion

        #region metodi CRUD
        /// <summary>
        /// Returns the DB Insert result, or -1 after reporting an exception. Callers therefore
        /// treat -1 as failure here, not 0.
        /// </summary>
        public int Insert()
        {
            string nomeFunzione = "Insert"; 
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                if (!Valida())
                    return -1;

                DB.MultiFile_ViewCampiTabBase objDB = ValorizzaRecordByDB();

                return objDB.Insert();
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(this.senderPerGestore, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return -1;
            }
        }


        public int Update()
        {
            string nomeFunzione = "Update"; 
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                if (!Valida())
                    return -1;

                DB.MultiFile_ViewCampiTabBase objDB = ValorizzaRecordByDB();

                return objDB.Update();
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(this.senderPerGestore, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return -1;
            }
        }

        /// <summary>
        /// Here the check wraps the DB call instead of returning early, with the same -1 outcome
        /// when it fails.
        /// </summary>
        public int Delete()
        {
            string nomeFunzione = "Delete";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                if (ValidaCancellazione())
                {
                    DB.MultiFile_ViewCampiTabBase objDB = ValorizzaRecordByDB();

                    return objDB.Delete();
                }

                return -1;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(this.senderPerGestore, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return -1;
            }
        }
        #endregion

        #region altri metodi public

        /// <summary>
        /// Direct delegation with no try/catch, so DB exceptions reach the caller, unlike in the
        /// CRUD methods above.
        /// </summary>
        public static List<String> GetElencoCampiVisibili(int CodiceCategoria, int CodiceTabBase)
        {
            return DB.MultiFile_ViewCampiTabBase.GetElencoCampiVisibili(CodiceCategoria, CodiceTabBase);
        }

        /// <summary>
        /// Takes the three keys as strings and passes them unchanged to the DB lookup, although the
        /// properties are ints. It returns null both for no row and after a reported exception.
        /// </summary>
        public static ClsMultiFile_ViewCampiTabBase GetByPk
       (
        string CodiceCategoria
 ,        string CodiceTabBase
 ,        string CodiceCampo) 
        {
            string nomeFunzione = "GetByPK";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            
            try
            {
                DB.MultiFile_ViewCampiTabBase objDB = DB.MultiFile_ViewCampiTabBase.GetByPk(
                    CodiceCategoria, 
                    CodiceTabBase, 
                    CodiceCampo);
                if (objDB != null)
                {
                    return GetDB(objDB);
                }
                return null;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(senderStatico, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return null;
            }
        }

        /// <summary>
        /// Creates the collection before the try, so an exception returns the rows gathered so far
        /// instead of null. A row whose GetDB conversion fails is added as a null entry.
        /// </summary>
        public static ClsMultiFile_ViewCampiTabBase_Collection GetAll()
        {
            string nomeFunzione = "GetAll";
            string funzioneChiamante = Cls_Base.GetChiamante(NomeClasse, nomeFunzione);
            ClsMultiFile_ViewCampiTabBase_Collection coll = new ClsMultiFile_ViewCampiTabBase_Collection();

            try
            {
                DB.MultiFile_ViewCampiTabBase_Collection collDb = DB.MultiFile_ViewCampiTabBase.GetAllCollection();
                if (collDb != null)
                {
                    foreach (DB.MultiFile_ViewCampiTabBase item in collDb)
                    {
                        coll.Add(GetDB(item));
                    }
                }
                return coll;
            }
            catch (Exception ex)
            {
                GestioneMessaggi.GeneraErrore(senderStatico, funzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.BUSINESSEXCEPTION);
                return coll;
            }
        }


        /// <summary>
        /// No error handling here: the DataTable and any exception come straight from the DB layer.
        /// </summary>
        public static DataTable GetDatatableCampiTabBase(int par_CodiceCategoria, int par_CodiceTabBase)
        {
            return DB.MultiFile_ViewCampiTabBase.GetDatatableCampiTabBase(
                    par_CodiceCategoria,
                    par_CodiceTabBase
                );
        }

        /// <summary>
        /// Returns the DB layer's boolean unchanged and lets its exceptions propagate.
        /// </summary>
        public static bool CancellaCampiTabBase(int par_CodiceCategoria, int par_CodiceTabBase)
        {
            return DB.MultiFile_ViewCampiTabBase.CancellaCampiTabBase(
                par_CodiceCategoria, 
                par_CodiceTabBase
                );
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// List of rows. TotaleRighePerPaginazione is a paging total independent of Count; GetAll does
    /// not set it, so it stays 0 unless a caller assigns it.
    /// </summary>
    [Serializable]
    public class ClsMultiFile_ViewCampiTabBase_Collection : List<ClsMultiFile_ViewCampiTabBase>
    {
        private int _totaleRighePerPaginazione = 0;

        public ClsMultiFile_ViewCampiTabBase_Collection()
        { }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }

    }
}
