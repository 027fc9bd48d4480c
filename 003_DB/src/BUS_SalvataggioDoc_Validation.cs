/*
 * Empty class with only a parameterless constructor and no members.
 */
namespace DB
{
    public class BUS_SalvataggioDoc_Validation
    {
        public BUS_SalvataggioDoc_Validation()
        {
        }
    }
}
