/*
 * A MetroAdapter that reports a page size of -1, which TableDataController.gotoPage places in its
 * paged requests whenever this tile adapter is the grid's row view.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using TelroTor.Instruments;
using TelroTor.Model;
using Android.Support.V4.Content;
using Android.Graphics;
using TelroTor.Fragments;

namespace TelroTor.Adapters
{
    public class SelectMetroAdapter : MetroAdapter
    {
        public SelectMetroAdapter(GridFragment gridFragment) : base(gridFragment)
        {
        }

        public override int PageSize { get => -1; }
    }
}
