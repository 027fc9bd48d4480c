/*
 * Has only an empty constructor; holds no state and performs no checks.
 */
namespace DB
{
    public class FE_CondizioniPagamento_Validation 
    {
        public FE_CondizioniPagamento_Validation()
        {
        
        }

       
    }
}
