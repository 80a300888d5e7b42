/*
 * A ListAdapter that reports a page size of -1, the value TableDataController.gotoPage sends with
 * its paged requests when this adapter is the grid's row view.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Support.V4.Content;
using Android.Graphics;
using TelroTor.Fragments;

namespace TelroTor.Adapters
{
    public class SelectListAdapter : ListAdapter
    {
        public SelectListAdapter(GridFragment gridFragment) : base(gridFragment)
        {
        }

        public override int PageSize { get => -1; }
    }
}
