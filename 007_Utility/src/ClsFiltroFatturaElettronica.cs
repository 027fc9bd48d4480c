/*
 * Holds one filter condition as a mutable bag: the column in Campo, the operator kind in
 * TipoFiltro, and up to two untyped operands in Value and Value1.
 */
namespace Utility
{
    public class ClsFiltroFatturaElettronica
    {        
        private object _Value;
        /// <summary>
        /// A second operand; nothing here sets or requires it.
        /// </summary>
        private object _Value1;
        private TipoFiltro _TipoFiltro;


        private NomeColonna _Campo;


        public object Value
        {
            get { return _Value; }
            set { _Value = value; }
        }


        public object Value1
        {
            get { return _Value1; }
            set { _Value1 = value; }
        }


        public TipoFiltro TipoFiltro
        {
            get { return _TipoFiltro; }
            set { _TipoFiltro = value; }
        }

        public NomeColonna Campo
        {
            get { return _Campo; }
            set { _Campo = value; }
        }
    }
}
