
/*
 * Declares an empty CampiTabella validation class with a parameterless constructor.
 */
namespace DB
{
    public class CampiTabella_Validation
    {
        public CampiTabella_Validation()
        {
        }
    }
}
