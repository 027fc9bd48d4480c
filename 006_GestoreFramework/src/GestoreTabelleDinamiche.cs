using System.Data.SqlClient; 

namespace GestoreFramework
{
    public class GestoreTabelleDinamiche
    {
        public GestoreTabelleDinamiche()
        {

        }
    }
}
