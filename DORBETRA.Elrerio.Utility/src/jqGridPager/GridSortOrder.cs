/*
 * Sort direction for a jqGrid pager: ascending is 0, descending is 1.
 */
namespace DORBETRA.Elrerio.Utility.jqGridPager
{
    public enum GridSortOrder
    {
        Asc = 0,
        Desc = 1
    }
}
