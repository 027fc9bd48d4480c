namespace DB
{
	/// <summary>
    /// Summary description for ElencoParametri_Validation
    /// </summary>
    public class ElencoParametri_Validation
    {
        public ElencoParametri_Validation()
        {
        }
    }
}
