
namespace GestoreFramework
{
    /// <summary>
    /// Has no members; it is only constructed.
    /// </summary>
    public class ClsVariabiliComuni
    {
        public ClsVariabiliComuni()
        { }
    }
}
