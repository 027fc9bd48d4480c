
/*
 * Declares an empty class whose only member is a public parameterless constructor.
 */
namespace GestoreFramework
{
    public class GestoreTabelleBase
    {
        public GestoreTabelleBase()
        { }
    }
}
