

namespace DB
{
	/// <summary>
	/// Summary description for tabcauc.
	/// </summary>
	public class tabcauc_Validation
	{
        /// <summary>
        /// Empty placeholder: it holds no rules, and the constructor does nothing.
        /// </summary>
        public tabcauc_Validation()
		{
			
		}
	}
}
