
namespace DB
{ 
    /// <summary>
    /// Summary description for FE_Parametri_Validation
    /// </summary>
    public class FE_Parametri_Validation
    {   
    }
}
