namespace DB
{
	/// <summary>
    /// Summary description for AS_Postel_Metadati_Validation
    /// </summary>
    public class AS_Postel_Metadati_Validation
    {
        public AS_Postel_Metadati_Validation()
        {
        }
    }
}
