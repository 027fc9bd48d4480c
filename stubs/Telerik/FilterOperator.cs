// Stand-in for Telerik.WinControls.Data.FilterOperator (outside grid library, no package served):
// only the operator names that 007_Utility/src/ClsOperatoreFiltro.cs uses.
namespace Telerik.WinControls.Data
{
    public enum FilterOperator
    {
        None,
        IsLike,
        IsNotLike,
        IsEqualTo,
        IsNotEqualTo,
        IsLessThan,
        IsLessThanOrEqualTo,
        IsGreaterThan,
        IsGreaterThanOrEqualTo,
        StartsWith,
        EndsWith,
        Contains,
        NotContains,
        IsNull,
        IsNotNull,
        IsContainedIn,
        IsNotContainedIn
    }
}
