

/*
 * Declares a public class whose only member is an empty constructor, so it carries no data and no
 * behavior.
 */
namespace DB
{
    public class CampiTabella_Temp_Validation
    {
        public CampiTabella_Temp_Validation()
        {

        }
    }
}
