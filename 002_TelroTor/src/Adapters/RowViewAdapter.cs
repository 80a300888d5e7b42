/*
 * A base grid adapter that takes its item count from the fragment's data controller and keeps the
 * selection in GridFragment.SelectedRow. Subclasses build rows in GetView, size cells in
 * GetCellSize and set Container in InitView. SelectRow recolors only the visible children of
 * Container, so off-screen rows pick up their color when they are next drawn.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using TelroTor.Fragments;
using TelroTor.Instruments;

namespace TelroTor.Adapters
{
    public class RowViewAdapter : BaseAdapter
    {
        public RowViewAdapter(GridFragment gridFragment)
        {
            GridFragment = gridFragment;
        }

        /// <summary>
        /// Gap in pixels between grid cells; MetroAdapter also counts it in its column width math.
        /// </summary>
        public virtual int Spacing
        {
            get
            {
                return ResourceManager.dpToPx(15);
            }
        }

        /// <summary>
        /// The list or grid whose visible children SelectRow repaints. It must be set before any
        /// row is selected.
        /// </summary>
        public AbsListView Container { get; set; }

        public GridFragment GridFragment { get; set; }

        public virtual void InitView(View view)
        {
        }

        public override int Count
        {
            get
            {
                return GridFragment.DataController.Count();
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // Item ids are the positions; GetItem returns no item.
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return null;
        }

        public virtual void RefreshView()
        {
        }

        public virtual Point GetCellSize()
        {
            return null;
        }
        /// <summary>
        /// Stores the new selection, then repaints the old and new rows if they are on screen.
        /// Children of Container are indexed from the first visible position: with rows 10 to 15
        /// visible, row 12 is child 2. Selecting the row that is already selected does nothing.
        /// </summary>
        public virtual void SelectRow(int position)
        {
            if (GridFragment.SelectedRow != position)
            {
                int oldPosition = GridFragment.SelectedRow;
                GridFragment.SelectedRow = position;

                //  deselect row
                var container = Container;
                int firstVisiblePosition = container.FirstVisiblePosition;
                int lastVisiblePosition = container.LastVisiblePosition;

                for (int i = firstVisiblePosition; i <= lastVisiblePosition; i++)
                {
                    if (oldPosition == i)
                    {
                        container.GetChildAt(i - firstVisiblePosition).SetBackgroundColor(RowBackground(oldPosition));
                        break;
                    }
                }

                //  select row
                for (int i = firstVisiblePosition; i <= lastVisiblePosition; i++)
                {
                    if (GridFragment.SelectedRow == i)
                    {
                        container.GetChildAt(i - firstVisiblePosition).SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Background that SelectRow restores on a deselected row.
        /// </summary>
        public virtual Color RowBackground(int index)
        {
            return Color.LightGray;
        }

        public virtual int PageSize
        {
            get { return -1; }
        }

        public virtual void ApplyTheme()
        {
            // Redraws all rows so they pick up a changed tint color.
            NotifyDataSetChanged();
        }

        public virtual void ClearAdapter()
        {
        }
    }
}
