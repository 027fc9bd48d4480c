
/*
 * Holds an empty validation class for WF_Mod_Corpo with no members.
 */
namespace DB
{
	public class WF_Mod_Corpo_Validation
	{
		#region Properties

		#endregion
	}
}
