/*
 * Maps links between a category code and a base-table code, with a display order, between the
 * DB.MultiFile_CategoriaTabBase record and this business object. Insert, Update and Delete convert
 * the properties with ValorizzaRecordByDB and write the record after a validation step that here
 * always passes. The static readers fetch records or a joined DataTable and convert them row by
 * row. GetTabelleAssocibiliMultifile turns the linked codes into clsTabelle objects, and OrdineMax
 * and SwapPosition delegate straight to the DB layer. Exceptions are reported through
 * ClsGestioneMessaggi.GeneraErrore as BLOCCANTE and turned into -1, null or the collection built
 * so far, except in OrdineMax and SwapPosition, which let them through.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace GestoreFramework
{
    public class ClsMultiFile_CategoriaTabBase : Cls_Base
    {
        private const string NomeClasse = "ClsMultiFile_CategoriaTabBase";
        public static object senderStatico;





        #region Attributi
        /// <summary>
        /// The key fields and ordine are plain ints, so an unset value reads as 0 rather than null.
        /// </summary>
        private int _CodiceCategoria;
        private int _CodiceTabBase;
        private int _ordine;
        /// <summary>
        /// Filled only by GetDatatableJoinTabBase from the joined description column; GetDB and
        /// ValorizzaRecordByDB ignore it, so it is never written back.
        /// </summary>
        private string _descrTabBase;
        #endregion

        #region Costruttori
        public ClsMultiFile_CategoriaTabBase() { }
        public ClsMultiFile_CategoriaTabBase(object senderPerGestore)
            : base(senderPerGestore)
        { }
        #endregion

        #region Properties
        public int CodiceCategoria
        {
            get { return _CodiceCategoria; }
            set { _CodiceCategoria = value; }
        }
        public int CodiceTabBase
        {
            get { return _CodiceTabBase; }
            set { _CodiceTabBase = value; }
        }
        public int ordine
        {
            get { return _ordine; }
            set { _ordine = value; }
        }
        public string DescrTabBase
        {
            get { return _descrTabBase; }
            set { _descrTabBase = value; }
        }

        #endregion

        #region Metodi
        /// <summary>
        /// Copies the two codes and ordine through .Value. Any exception while doing so, such as a
        /// record field without a value, is reported and yields null, which GetAll then adds to its
        /// list.
        /// </summary>
        public static ClsMultiFile_CategoriaTabBase GetDB(DB.MultiFile_CategoriaTabBase db)
        {
            string metodo = "GetDB";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                return new ClsMultiFile_CategoriaTabBase()
		{
 CodiceCategoria = db.CodiceCategoria.Value, 
 CodiceTabBase = db.CodiceTabBase.Value, 
 ordine = db.ordine.Value
		}
;
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }
        /// <summary>
        /// DescrTabBase is not part of the record, so Insert and Update write only the two codes
        /// and ordine.
        /// </summary>
        public DB.MultiFile_CategoriaTabBase ValorizzaRecordByDB()
        {
            string metodo = "ValorizzaRecordByDB";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                return  new DB.MultiFile_CategoriaTabBase()
	            {
                    CodiceCategoria = CodiceCategoria, 
                    CodiceTabBase = CodiceTabBase, 
                    ordine = ordine
	            }
;
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }
        /// <summary>
        /// Always returns true, so Insert and Update stop only on an exception.
        /// </summary>
        private bool Valida()
        {
            return true;
        }

        private bool ValidaCancellazione()
        {
            return true;
        }
        /// <summary>
        /// ordine is written as it stands and nothing here computes it, so a caller that wants the
        /// next position has to set it first, for instance from OrdineMax.
        /// </summary>
        public int Insert()
        {
            string metodo = "Insert";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                if (!Valida())
                    return -1;

                DB.MultiFile_CategoriaTabBase record = ValorizzaRecordByDB();
	            return record.Insert();
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return -1;
            }
        }

        public int Update()
        {
            string metodo = "Update";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                if (!Valida())
                    return -1;

                DB.MultiFile_CategoriaTabBase record = this.ValorizzaRecordByDB();
	            return record.Update();
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return -1;
            }
        }
        public int Delete()
        {
            string metodo = "Delete";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                // ValidaCancellazione always returns true, so the -1 below is reached only if that
                // changes.
                if (ValidaCancellazione())
                {
                    DB.MultiFile_CategoriaTabBase record = this.ValorizzaRecordByDB();
                    return record.Delete();
                }
                return -1;
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return -1;
            }
        }
        /// <summary>
        /// Takes both codes as strings although the properties are ints, and passes them to the DB
        /// layer unchanged; it returns null when nothing matches or on error.
        /// </summary>
        public static ClsMultiFile_CategoriaTabBase GetByPk(string CodiceCategoria, string CodiceTabBase)
        {
            string metodo = "GetByPK";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                DB.MultiFile_CategoriaTabBase dataContainer = DB.MultiFile_CategoriaTabBase.GetByPk(CodiceCategoria, CodiceTabBase);
                if (dataContainer != null)
                {
                    return GetDB(dataContainer);
                }

                return null;
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }

         public static ClsMultiFile_CategoriaTabBase_Collection GetAll()
        {
            string metodo = "GetAll";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            // Created before the try so that the catch can return it: if GetAllCollection throws,
            // the caller gets an empty collection rather than null.
            ClsMultiFile_CategoriaTabBase_Collection ret = new ClsMultiFile_CategoriaTabBase_Collection();
            try
            {
                
                DB.MultiFile_CategoriaTabBase_Collection dataContainer = DB.MultiFile_CategoriaTabBase.GetAllCollection();
                if (dataContainer != null)
                {
                    foreach(DB.MultiFile_CategoriaTabBase i in dataContainer){
				        ret.Add(GetDB(i));
			        }
                }

                return ret;
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return ret;
            }
        }

        /// <summary>
        /// Despite its name it returns a collection, built from a DataTable that also carries the
        /// xx_descrizione column used for DescrTabBase.
        /// </summary>
        public static ClsMultiFile_CategoriaTabBase_Collection GetDatatableJoinTabBase(int par_CodiceCategoria)
        {
            string metodo = "GetDatatableJoinTabBase";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            ClsMultiFile_CategoriaTabBase_Collection ret = new ClsMultiFile_CategoriaTabBase_Collection();
            try
            {

                DataTable dt = DB.MultiFile_CategoriaTabBase.GetDatatableJoinTabBase(par_CodiceCategoria);
                if (dt != null)
                {
                    ClsMultiFile_CategoriaTabBase item = null;
                    foreach (DataRow drNow in dt.Rows)
                    {

                        // Each column is copied only when it isn't DBNull, so a null ordine leaves
                        // 0 and a null description leaves DescrTabBase null. A missing column
                        // throws, and the catch returns the items added before that row.
                        item = new ClsMultiFile_CategoriaTabBase();
                        if (drNow["CodiceCategoria"] != DBNull.Value ) item.CodiceCategoria = System.Convert.ToInt32(drNow["CodiceCategoria"]);
                        if (drNow["CodiceTabBase"] != DBNull.Value ) item.CodiceTabBase = System.Convert.ToInt32(drNow["CodiceTabBase"]);
                        if (drNow["ordine"] != DBNull.Value ) item.ordine = System.Convert.ToInt32(drNow["ordine"]);
                        if (drNow["xx_descrizione"] != DBNull.Value ) item.DescrTabBase = System.Convert.ToString(drNow["xx_descrizione"]);
                        
                        ret.Add(item);
                    }
                }

                return ret;
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return ret;
            }
        }

        /// <summary>
        /// Fetches the codes linked to the category as a list of objects and lets
        /// clsTabelle.GetTabelleByCodici turn them into table objects; it returns null on error.
        /// </summary>
        public static clsTabelle_Collection GetTabelleAssocibiliMultifile(int par_codCategoria)
        {
            string metodo = "GetTabelleAssocibiliMultifile";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                System.Collections.Generic.List<object> input = DB.MultiFile_CategoriaTabBase.GetTabelleAssociateByCodCategoria(par_codCategoria); 
                return clsTabelle.GetTabelleByCodici(input);
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }


        /// <summary>
        /// Same body as GetTabelleAssocibiliMultifile, and it passes the same method name to
        /// GetChiamante, so its error reports look like reports from that method.
        /// </summary>
        public static clsTabelle_Collection GetTabelleAssocibiliMultifile2(int par_codCategoria)
        {
            string metodo = "GetTabelleAssocibiliMultifile";
            string nomeMetodo = GetChiamante(NomeClasse, metodo);
            try
            {
                System.Collections.Generic.List<object> input =  DB.MultiFile_CategoriaTabBase.GetTabelleAssociateByCodCategoria(par_codCategoria) ; 
                return clsTabelle.GetTabelleByCodici(input);
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeMetodo, Err.ToString(), Utility.ClsStrutture.enumTipoErrore.BLOCCANTE);
                return null;
            }
        }

        /// <summary>
        /// No try/catch: an exception from the DB layer reaches the caller instead of being
        /// reported.
        /// </summary>
        public static int OrdineMax(int par_CodiceCategoria)
        {
            return DB.MultiFile_CategoriaTabBase.OrdineMax(par_CodiceCategoria);
        }

        /// <summary>
        /// Passes bMoveUp through to choose the direction of the swap; as with OrdineMax,
        /// exceptions are not caught here.
        /// </summary>
        public static bool SwapPosition(int par_CodiceCategoria, int par_TabBase, bool bMoveUp)
        {
            return DB.MultiFile_CategoriaTabBase.SwapPosition(par_CodiceCategoria, par_TabBase, bMoveUp);
        }

        #endregion
    }

    /// <summary>
    /// Serializable list of these objects; TotaleRighePerPaginazione stays 0 unless a caller sets
    /// it.
    /// </summary>
    [Serializable()]
    public class ClsMultiFile_CategoriaTabBase_Collection : List<ClsMultiFile_CategoriaTabBase>
    {
        private int _totaleRighePerPaginazione = 0;

        #region Properties
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
        #endregion
    }
}
