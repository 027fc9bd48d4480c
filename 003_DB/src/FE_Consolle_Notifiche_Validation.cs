/*
 * Declares an empty class in namespace DB with only a parameterless constructor.
 */
namespace DB {
	public class FE_Consolle_Notifiche_Validation {
		public FE_Consolle_Notifiche_Validation() {}
	} // classe


} // Namespace
