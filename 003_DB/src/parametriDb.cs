/*
 * Holds a name and a value as two plain string properties, with no checks.
 */
namespace DB
{
    public class parametriDb
    {

        string _Nome;
        string _Valore;
        public string Nome { get { return _Nome; } set { _Nome = value; } }
        public string Valore { get { return _Valore; } set { _Valore = value; } }

    }
}
