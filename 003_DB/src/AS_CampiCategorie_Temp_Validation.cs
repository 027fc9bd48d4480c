/*
 * Declares an empty class holding nothing but a parameterless constructor.
 */
namespace DB
{
    public class AS_CampiCategorie_Temp_Validation
    {
        public AS_CampiCategorie_Temp_Validation()
        {
        }
    }
}
