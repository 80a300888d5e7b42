/*
 * Edits the sort order of the parent grid's controller. Rows are loaded from that controller's
 * Sorts, which gotoPage sends with each paged request. In table view a row shows as a header
 * column plus a Yes/No Ascending column, and in tile view as the header followed by the ascending
 * or descending text. A new sort starts ascending. Saving maps the header to a table column and
 * adds or replaces the row depending on the last toolbar button. Saving, deleting and the search
 * button all clear the parent grid's selection and redraw it, and the search button also returns
 * to the parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelroTor.Instruments;
using TelroTor.Model;
using TelroTor.Views;
using Android.Content;
using TelroTor.Adapters;
using TelroTor.Bridge;
using TelroTor.Controls;
using TelroTor.Fragments;

namespace TelroTor.Controllers
{
    public class SortDataController : TableDataController
    {
        public SortDataController()
        {
        }

        public override void loadData(Parent parent)
        {
            Rows = GridFragment.Parent.DataController.Sorts;
        }

        public override List<string> ColumnHeaders
        {
            get
            {
                return new List<string>() { ResourceManager.GetString(Resource.String.column), ResourceManager.GetString(Resource.String.ascending) };
            }
        }

        public override List<int> ColumnWidths
        {
            get
            {
                // The header width is the longest header plus one, so headers "Id" and "Created"
                // give 8. The Ascending column stays at 10.
                var sorts = Rows.Cast<Sort>().ToList();
                if (sorts.Any())
                {
                    return new List<int>() { sorts.Max(a => a.Header.Length) + 1, 10 };
                }
                else
                {
                    // Fixed widths are used when no sorts exist yet.
                    return new List<int>() { 30, 10 };
                }
            }
        }

        public override MetroData GetMetroData(int index)
        {
            var data = (Sort)GetRowData(index);
            // The tile text is the header, a space, and then the localized ascending or descending
            // word.
            return new MetroData(data) { Image = "sortmetro", Menu = data.Header + " " + (data.Ascending ? ResourceManager.GetString(Resource.String.ascending) : ResourceManager.GetString(Resource.String.descending)) };
        }

        public override List<string> ColumnNames
        {
            get
            {
                return new List<string>() { "Header", "Ascending" };
            }
        }

        public override Dictionary<string, Func<Object, String>> FormatColumns
        {
            get
            {
                // Builds on the base formatting map, so the Ascending bool is shown through
                // Conversion.BoolToYesNo in table view.
                var columns = base.FormatColumns;
                columns.Add("Ascending", Conversion.BoolToYesNo);
                return columns;
            }
        }

        public override void addRow()
        {
            var data = new Sort();
            // New sorts default to ascending before the detail screen opens.
            data.Ascending = true;
            GridFragment.ShowDetail(data);
        }

        public override bool SaveRow(Object data, DetailFragment detailFragment)
        {
            var sort = data as Sort;

            // The chosen header is resolved against the table already loaded by the parent grid's
            // controller.
            sort.Column = GridFragment.Parent.DataController.Table.ColumnForHeader(sort.Header);

            // The Add button appends, and the Edit button replaces the row at the selected index.
            // After any other button the list is left as is, but the parent is still refreshed.
            if (GridFragment.LastClickedButton == MP_Button.MP_AddButton)
            {
                Rows.Add(sort);
            }
            else if (GridFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                Rows[GridFragment.SelectedRow] = sort;
            }

            RefreshParent();

            return true;
        }

        private void RefreshParent()
        {
            var gridFragment = GridFragment.Parent.DataController.Fragment as GridFragment;
            // Sort changes alter the parent's row order, so its selection is cleared before it
            // redraws.
            gridFragment.SelectedRow = -1;
            gridFragment.RefreshView();
        }

        public override bool deleteRow()
        {
            // Reached after deleteTouched has checked the selection and asked for confirmation.
            Rows.RemoveAt(GridFragment.SelectedRow);
            RefreshParent();
            return true;
        }

        public override bool SearchCondition(Object data, string searchText)
        {
            var item = data as Sort;
            var sortStr = null as string;
            // The search matches the wording the current view shows: ascending or descending in
            // tiles, yes or no in table rows.
            if (GridFragment.RowView is MetroAdapter)
            {
                sortStr = item.Ascending ? ResourceManager.GetString(Resource.String.ascending) : ResourceManager.GetString(Resource.String.descending);
            }
            else
            {
                sortStr = item.Ascending ? ResourceManager.GetString(Resource.String.yes) : ResourceManager.GetString(Resource.String.no);
            }
            // Matches on either the header or that direction word, ignoring case.
            return item.Header.Contains(searchText, StringComparison.OrdinalIgnoreCase) ||
            sortStr.Contains(searchText, StringComparison.OrdinalIgnoreCase);
        }

        public override void searchTouched(ImageButton button)
        {
            // On this screen the search button closes the sort list and returns to the refreshed
            // parent instead of opening the pager.
            RefreshParent();
            TelroTorApplication.CurrentApplication.MainActivity.PopBackStack();
        }
    }
}
