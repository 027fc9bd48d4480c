using System;
using DB;
using Utility;
using GestoreMessaggi;

namespace GestoreFramework
{
    /// <summary>
    /// In questa tabella memorizzo la corrispondenza tra la natura gestionale e quella della fattura elettronica
    /// </summary>
    public class ClsFE_Natura : Cls_Base
    {
        /// <summary>
        /// Passed to GetChiamante so error messages name this class; keep it in step with the class
        /// name.
        /// </summary>
        private const string NomeClasse = "ClsFE_Natura";

        #region Proprietà

     
        /// <summary>
        /// Codice natura Gestionale
        /// </summary>
        private string _CodGestionale;


        /// <summary>
        /// Codice natura Fatt.El.
        /// </summary>
        private string _CodFE;


        /// <summary>
        /// Codice natura Gestionale
        /// </summary>
        public string CodGestionale
        {
            get
            {
                return _CodGestionale;
            }
            set
            {
                _CodGestionale = value;
            }
        }

        /// <summary>
        /// Codice natura Fatt.El.
        /// </summary>
        public string CodFE
        {
            get
            {
                return _CodFE;
            }
            set
            {
                _CodFE = value;
            }
        }
        #endregion

        #region Costruttori


        public ClsFE_Natura()
        {
        }

        public ClsFE_Natura(object senderPerGestore)
            : base(senderPerGestore)
        {

        }
        #endregion

        #region Funzioni di riconversione

        /// <summary>
        /// Riconverte un DB.FE_Natura in ClsFE_Natura
        /// </summary>
        private static ClsFE_Natura GetFE_NaturaByDb(DB.FE_Natura param)
        {
            // Builds a fresh object with the parameterless constructor, so the result has no
            // sender for error reporting.
            return new ClsFE_Natura
            {
                CodFE = param.CodFE,
                CodGestionale = param.CodGestionale
            };
        }
        
        /// <summary>
        /// Valorizza un record DB.FE_Natura partendo dalle proprietà di ClsFE_Natura
        /// </summary>
        private DB.FE_Natura ValorizzaRecord()
        {
            // Copies only the two codes; the record is new and not attached to anything read
            // before.
            return new DB.FE_Natura
            {
                CodFE = this.CodFE,
                CodGestionale = this.CodGestionale
            };
        }


        #endregion
        
        #region Metodi di selezione

        /// <summary>
        /// Looks up the e-invoice nature for a management code. Returns null both when no row
        /// exists and when the lookup throws, so callers cannot tell a missing mapping from a
        /// failure; the error is reported as blocking with a null sender.
        /// </summary>
        public static ClsFE_Natura GetByCodGestionale(string param)
        {
            string metodo = "GetByCodGestionale";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            try
            {
                DB.FE_Natura db = FE_Natura.GetByCodGestionale(param);
                if (db != null)
                    return GetFE_NaturaByDb(db);
                else
                    return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(null, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Blocco);
                return null;
            }
        }        
        #endregion

    }
}
