namespace DB
{
	/// <summary>
	/// Validation of <see cref="RegolaNomeFile" /> objects.
	/// </summary>
	public class RegolaNomeFile_Validation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RegolaNomeFile_Validation" /> class.
		/// </summary>
		public RegolaNomeFile_Validation()
		{
		}
	}
}
