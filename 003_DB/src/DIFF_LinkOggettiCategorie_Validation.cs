namespace DB
{
	/// <summary>
	/// Validation of <see cref="DIFF_LinkOggettiCategorie" /> objects.
	/// </summary>
	public class DIFF_LinkOggettiCategorie_Validation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DIFF_LinkOggettiCategorie_Validation" /> class.
		/// </summary>
		public DIFF_LinkOggettiCategorie_Validation()
		{
		}
	}
}
