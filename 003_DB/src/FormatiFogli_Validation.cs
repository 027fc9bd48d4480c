
/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace DB
{
    public class FormatiFogli_Validation
    {
        public FormatiFogli_Validation()
        {
        }

    }
}
