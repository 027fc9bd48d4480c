
/*
 * Declares an empty class that has only a default constructor.
 */
namespace GestoreFramework
{
    public class GestoreTabelleDinamiche
    {
        public GestoreTabelleDinamiche()
        {

        }
    }
}
