

/*
 * Wraps DB.FE_CausalePagamento data-layer records, which pair a CodGestionale with a CodFE. The
 * static lookup reads one record by CodGestionale and copies both codes into a new instance
 * through GetFE_CausalePagamentoByDb. ValorizzaRecord builds the reverse copy, from an instance to
 * a new data-layer record.
 */
namespace GestoreFramework
{
    public class ClsFE_CausalePagamento : Cls_Base
    {
        #region Const e Var
        private const string NomeClasse = "ClsFE_CausalePagamento";
        #endregion


        #region Proprieta'
        string _CodGestionale;
        string _CodFE;

        public string CodGestionale
        {
            get { return _CodGestionale; }
            set { _CodGestionale = value; }
        }

        public string CodFE
        {
            get { return _CodFE; }
            set { _CodFE = value; }
        }
        #endregion


        #region Costruttori
        public ClsFE_CausalePagamento()
        { }
        public ClsFE_CausalePagamento(object senderPerGestore) : base(senderPerGestore) { }
        #endregion

        #region Metodi

        // private 
        private static ClsFE_CausalePagamento GetFE_CausalePagamentoByDb(DB.FE_CausalePagamento param)
        { return new ClsFE_CausalePagamento() { CodFE = param.CodFE, CodGestionale = param.CodGestionale }; }

        /// <summary>
        /// Builds a new data-layer record from this instance's two codes; it is the mirror of
        /// GetFE_CausalePagamentoByDb.
        /// </summary>
        private DB.FE_CausalePagamento ValorizzaRecord()
        { return new DB.FE_CausalePagamento() { CodFE = this.CodFE, CodGestionale = this.CodGestionale }; }

        // public
        public static ClsFE_CausalePagamento GetByCodGestionale(string param)
        {
            string NomeMetodo = "GetByCodGestionale";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // A null result means no record exists for that code. The method then returns
                // null, so callers must test for null before reading CodFE.
                DB.FE_CausalePagamento fe_cau = DB.FE_CausalePagamento.GetByCodGestionale(param);
                if (fe_cau != null)
                {
                    ClsFE_CausalePagamento causaleClass = GetFE_CausalePagamentoByDb(fe_cau);
                    return causaleClass;
                }

                return null;
            }
            catch (System.Exception e)
            {
                // The method is static, so there is no instance sender and null is passed to the
                // error logger. An exception also yields null, which callers cannot tell apart
                // from a missing record by the return value alone.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(null, NomeFunzione, e.ToString(), Utility.ClsStrutture.enumTipoErrore.err_Fatale);
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Collection di oggetti di tipo ClsFE_CausalePagamento
    /// </summary>
    [System.Serializable]
    public class ClsFE_CausalePagamento_Collection : System.Collections.Generic.List<ClsFE_CausalePagamento>
    {
        #region COSTRUTTORI - const
        public ClsFE_CausalePagamento_Collection()
        { }

        /// <summary>
        /// This counter is separate from the list's Count and starts at 0. Nothing in this file
        /// sets it.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
        #endregion
    }

}
