
namespace DB
{
	/// <summary>
	/// Estensioni e commenti alla classe BUS_Ditte
	/// </summary>
    public class BUS_Ditte_Validation 
    {
		#region Constructors
        /// <summary>
        /// Holds no members; this class only reserves a place for manual extensions to BUS_Ditte.
        /// </summary>
        public BUS_Ditte_Validation()
        {
        }
        #endregion
		#region Properties
		#endregion

    }
}
