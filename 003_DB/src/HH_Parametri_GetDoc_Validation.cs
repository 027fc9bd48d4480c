
/*
 * Declares an empty class that has only a parameterless constructor.
 */
namespace DB
{
    public class HH_Parametri_GetDoc_Validation
    {
        public HH_Parametri_GetDoc_Validation()
        {

        }
    }
}
