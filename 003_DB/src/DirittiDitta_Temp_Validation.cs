
/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace DB
{
    public class DirittiDitta_Temp_Validation
    {
        public DirittiDitta_Temp_Validation()
        {
		}

    }
}
