/*
 * Reference type carrying one lot's integer code and description; the lot-list methods create a
 * new instance for each lot.
 */
using GestoreFramework;

namespace IntegrazioneSdk
{
    public class structListaLotti{
        private int _intCodLotto;
        private string _strDescrLotto;
        
        public int codLotto { get { return _intCodLotto; } set { _intCodLotto = value; } }
        public string descrLotto { get { return _strDescrLotto; } set { _strDescrLotto = value; } }
    }
 
}
