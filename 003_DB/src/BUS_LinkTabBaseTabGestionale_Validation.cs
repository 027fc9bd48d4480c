
namespace DB {
#region Validation
	// ****************************************************************
	// Custom Validation for BUS_LinkTabBaseTabGestionale_Collection
	// ****************************************************************
	/// <summary> 
	/// DBCONNECTION: AZ_Catasto
	/// </summary>
	public class BUS_LinkTabBaseTabGestionale_Validation {};

	#endregion Validation
}
