/*
 * Implicit values, First=0 through Sort=5; reordering members renumbers them.
 */
namespace TelroTor.Model
{
    public enum PageAction
    {
        First,
        Last,
        Next,
        Previous,
        Filter,
        Sort
    }
}
