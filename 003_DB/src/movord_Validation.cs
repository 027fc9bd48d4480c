

/*
 * Declares movord_Validation, an empty class with no members or behaviour.
 */
namespace DB
{
	#region Validation movord
	public class movord_Validation{}
	#endregion
}
