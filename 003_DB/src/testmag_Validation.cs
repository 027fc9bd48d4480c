/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace DB
{
    public class testmag_Validation
    {
        public testmag_Validation() { }
    }
}
