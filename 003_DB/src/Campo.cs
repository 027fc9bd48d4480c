/*
 * Holds a name and a type as two plain strings, with no checks; both stay null until set.
 */
namespace DB
{
    public class Campo
    {
        private string _Nome;

     

        private string _Tipo;

        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }
        public string Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }
    }
}
