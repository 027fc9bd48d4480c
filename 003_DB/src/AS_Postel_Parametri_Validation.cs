/*
 * Placeholder class with only an empty constructor and no members.
 */
namespace DB
{
    public class AS_Postel_Parametri_Validation
    {
        public AS_Postel_Parametri_Validation() { }

    }
}
