/*
 * Edits the filters of the parent grid's controller, which that controller's gotoPage sends with
 * its paged requests. Rows are loaded from the parent's Filters and shown either as a four-column
 * table or as tiles whose text is each filter's composed SQL fragment. A new or edited Filter goes
 * through the detail screen. SaveRow maps the chosen header to a table column, rebuilds the SQL
 * text and stores the row. After a save or a delete, RefreshParent clears the parent grid's
 * selection and redraws it. The search button does the same and then returns to the parent screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using TelroTor.Adapters;
using TelroTor.Bridge;
using TelroTor.Controls;
using TelroTor.Fragments;
using TelroTor.Generic;
using TelroTor.Instruments;
using TelroTor.Model;
using TelroTor.Views;

namespace TelroTor.Controllers
{
    public class FilterDataController : TableDataController
    {
        public FilterDataController()
        {
        }

        public override void loadData(Parent parent)
        {
            Rows = GridFragment.Parent.DataController.Filters;
        }

        public override List<string> ColumnHeaders
        {
            get
            {
                return new List<string>() { ResourceManager.GetString(Resource.String.andor), ResourceManager.GetString(Resource.String.column), ResourceManager.GetString(Resource.String.operator1), ResourceManager.GetString(Resource.String.value) };
            }
        }

        public override List<int> ColumnWidths
        {
            get
            {
                // Each width is the longest value in that column plus one. For example, operators
                // "=" and "LIKE" give an operator width of 5.
                var filters = Rows.Cast<Filter>().ToList();
                if (filters.Any())
                {
                    return new List<int>() { filters.Max(a => a.AndOr.Length) + 1, filters.Max(a => a.Header.Length) + 1, filters.Max(a => a.Operator.Length) + 1, filters.Max(a => a.Value.Length) + 1 };
                }
                else
                {
                    // Fixed widths are used when there are no filters yet.
                    return new List<int>() { 6, 25, 40, 30 };
                }
            }
        }

        public override List<string> ColumnNames
        {
            get
            {
                return new List<string>() { "AndOr", "Header", "Operator", "Value" };
            }
        }

        public override MetroData GetMetroData(int index)
        {
            var data = (Filter)GetRowData(index);
            return new MetroData(data) { Image = "filtermetro", Menu = data.SQL };
        }

        public override void addRow()
        {
            var data = new Filter();
            GridFragment.ShowDetail(data);
        }

        public override bool SaveRow(Object data, DetailFragment detailFragment)
        {
            var filter = data as Filter;

            // Header holds the text chosen in the detail form, and it is resolved against the
            // table already loaded by the parent grid's controller.
            filter.Column = GridFragment.Parent.DataController.Table.ColumnForHeader(filter.Header);
            // For example, AndOr "AND", Header "Name", Operator "=" and Value "Bob" give "AND Name
            // = Bob", which also becomes the tile text.
            filter.SQL = string.Format("{0} {1} {2} {3}", filter.AndOr, filter.Header, filter.Operator, filter.Value);
            // The Add button appends, and the Edit button replaces the row at the selected index.
            // After any other button the list is unchanged, but the parent is still refreshed and
            // true is returned.
            if (GridFragment.LastClickedButton == MP_Button.MP_AddButton)
            {
                Rows.Add(filter);
            }
            else if (GridFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                Rows[GridFragment.SelectedRow] = filter;
            }

            RefreshParent();

            return true;
        }

        private void RefreshParent()
        {
            // The edited filters change what the parent grid should show, so its selection is
            // cleared before it redraws.
            var gridFragment = GridFragment.Parent.DataController.Fragment as GridFragment;
            gridFragment.SelectedRow = -1;
            gridFragment.RefreshView();
        }

        public override bool deleteRow()
        {
            // Reached through TableDataController.deleteTouched, which has already checked
            // isRowSelected and asked for confirmation.
            Rows.RemoveAt(GridFragment.SelectedRow);
            RefreshParent();
            return true;
        }

        public override bool SearchCondition(Object data, string searchText)
        {
            var item = data as Filter;
            // Matches when any of the four fields contains the text, ignoring case.
            return item.AndOr.Contains(searchText, StringComparison.OrdinalIgnoreCase) ||
                   item.Header.Contains(searchText, StringComparison.OrdinalIgnoreCase) ||
                   item.Value.Contains(searchText, StringComparison.OrdinalIgnoreCase) ||
                   item.Operator.Contains(searchText, StringComparison.OrdinalIgnoreCase);
        }

        public override void searchTouched(ImageButton button)
        {
            // On this screen the search button closes the filter list and returns to the refreshed
            // parent instead of opening the pager.
            RefreshParent();
            TelroTorApplication.CurrentApplication.MainActivity.PopBackStack();
        }
    }
}
