/*
 * Declares an empty class whose only constructor takes no arguments and does nothing.
 */
namespace DB
{
    public class AS_ImprontaInf_AnagrafiDitte_Validation
    {
        public AS_ImprontaInf_AnagrafiDitte_Validation()
        {
        }
    }
}
