/*
 * Pairs a CorpoTabellaBase reference with a string Valore through two plain get/set properties,
 * with no logic of its own.
 */
namespace GestoreFramework
{
    public class ClsValoriCorpoTabellaBase
    {
        private CorpoTabellaBase corpoTabellaBase;

        public CorpoTabellaBase CorpoTabellaBase
        {
            get { return corpoTabellaBase; }
            set { corpoTabellaBase = value; }
        }
        private string valore;
        
        public string Valore
        {
            get { return valore; }
            set { valore = value; }
        }
        
    }
}
