/*
 * Loads the CodScheda and NumCampo pairs stored for one category in the DB layer's
 * CampiCategoriaNonVisibiliWeb records and returns them as framework objects.
 * GetCollectionForCategoria asks the DB layer for the rows, turns each one into a new instance
 * through the private converter, and gathers them in a ClsCampiCategoriaNonVisibiliWeb_Collection.
 * Errors are reported as blocking through ClsGestioneMessaggi with this instance's sender.
 */
using System;
using DB;
using Utility;
using GestoreMessaggi;

namespace GestoreFramework
{
    public class ClsCampiCategoriaNonVisibiliWeb : Cls_Base
    {

        private const string NomeClasse = "ClsCampiCategoriaNonVisibiliWeb";

        #region proprietà private

        private int _CodScheda;
        private int _NumCampo;
        #endregion

        #region costruttori

        public ClsCampiCategoriaNonVisibiliWeb()
        {

        }
        public ClsCampiCategoriaNonVisibiliWeb(object sender)
            : base(sender)
        {

        }
        #endregion

        public int CodScheda
        {
            get { return _CodScheda; }
            set { _CodScheda = value; }
        }

        public int NumCampo
        {
            get { return _NumCampo; }
            set { _NumCampo = value; }
        }

        #region funzioni gestione DB
        /// <summary>
        ///Restituisce una collection di ClsCampiCategoriaNonVisibiliWeb in base alla categoria, data in input
        /// </summary>
        public ClsCampiCategoriaNonVisibiliWeb_Collection GetCollectionForCategoria(int idCategoria)
        {
            string metodo = "GetCollectionForCategoria";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            try
            {
                // A null result from the DB layer is treated as no rows, so the method returns an
                // empty collection rather than null.
                DB.CampiCategoriaNonVisibiliWeb_Collection resultDB = DB.CampiCategoriaNonVisibiliWeb.GetCollectionForCategoria(idCategoria);
                ClsCampiCategoriaNonVisibiliWeb_Collection s = new ClsCampiCategoriaNonVisibiliWeb_Collection();
                if (resultDB != null)
                {                    
                    foreach (DB.CampiCategoriaNonVisibiliWeb table in resultDB)
                    {                        
                        s.Add(this.GetCampiCategoriaNonVisibiliWebByDB(table));
                    }
                }
                return s;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Blocco);
                // Callers get null only on failure. That includes a row with a null NumCampo or
                // CodScheda, because its .Value throws inside the converter.
                return null;
            }
        }

        /// <summary>
        /// Copies the two codes from a DB record into a new instance built with the parameterless
        /// constructor, so the result carries no sender passed by the caller.
        /// </summary>
        private ClsCampiCategoriaNonVisibiliWeb GetCampiCategoriaNonVisibiliWebByDB(CampiCategoriaNonVisibiliWeb t)
        {
            return new ClsCampiCategoriaNonVisibiliWeb
            {
                NumCampo = t.NumCampo.Value,
                CodScheda = t.CodScheda.Value
            };
        }
        #endregion
       
    }
}
