using System;
using DB;
using Utility;
using GestoreMessaggi;

namespace GestoreFramework
{
    /// <summary>
    /// In questa tabella memorizzo la corrispondenza tra le modalità di pagamento gestionale e quelle della fattura elettronica
    /// </summary>
    public class ClsFE_ModalitaPagamento : Cls_Base
    {
        /// <summary>
        /// Passed to GetChiamante so error messages name this class; keep it in step with the class
        /// name.
        /// </summary>
        private const string NomeClasse = "ClsFE_ModalitaPagamento";

        #region Proprietà

        
        /// <summary>
        /// Codice modalità pagamento Gestionale
        /// </summary>
        private string _CodGestionale;


        /// <summary>
        /// Codice modalità pagamento Fatt.El.
        /// </summary>
        private string _CodFE;


        /// <summary>
        /// Codice modalità pagamento Gestionale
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
        /// Codice modalità pagamento Fatt.El.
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


        public ClsFE_ModalitaPagamento()
        {
        }

        public ClsFE_ModalitaPagamento(object senderPerGestore)
            : base(senderPerGestore)
        {

        }
        #endregion

        #region Funzioni di riconversione

        /// <summary>
        /// Riconverte un DB.FE_ModalitaPagamento in ClsFE_ModalitaPagamento
        /// </summary>
        private static ClsFE_ModalitaPagamento GetFE_ModalitaPagamentoByDb(DB.FE_ModalitaPagamento param)
        {
            // Builds a fresh object with the parameterless constructor, so the result has no
            // sender for error reporting.
            return new ClsFE_ModalitaPagamento
            {
                CodFE = param.CodFE,
                CodGestionale = param.CodGestionale
            };
        }
        
        /// <summary>
        /// Valorizza un record DB.FE_ModalitaPagamento partendo dalle proprietà di ClsFE_ModalitaPagamento
        /// </summary>
        private DB.FE_ModalitaPagamento ValorizzaRecord()
        {
            // Copies only the two codes into a new record.
            return new DB.FE_ModalitaPagamento
            {
                CodFE = this.CodFE,
                CodGestionale = this.CodGestionale
            };
        }


        #endregion
        
        #region Metodi di selezione

        /// <summary>
        /// Looks up the e-invoice payment method for a management code. Returns null both when the
        /// row is missing and when the lookup throws; in the second case a blocking error is raised
        /// with a null sender.
        /// </summary>
        public static ClsFE_ModalitaPagamento GetByCodGestionale(string param)
        {
            string metodo = "GetByCodGestionale";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            try
            {
                DB.FE_ModalitaPagamento db = FE_ModalitaPagamento.GetByCodGestionale(param);
                if (db != null)
                    return GetFE_ModalitaPagamentoByDb(db);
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
