/*
 * Screen for adding or editing an Oracle table: the grid of columns inherited from GridFragment,
 * plus an EditText for the table name. FindChildViews must run before SetTitle or ApplyTheme,
 * because both of them use Table. LoadData asks the controller to load only when it has no
 * response yet; otherwise it runs AfterLoad on the data already held. SetTitle reads the parent
 * screen's last click to set the header, and for an edit it also fills in and locks the table
 * name.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System;

namespace TelroTor.Oracle
{
    public class OracleTableAddEditFragment : GridFragment
    {
        public OracleTableAddEditFragment()
        {
            // Layout that FindChildViews searches for EditTextTable.
            ViewId = Resource.Layout.FragmentOracleTableAddEdit;
        }

        public EditText Table { get; set; }

        public override void FindChildViews(View view)
        {
            base.FindChildViews(view);
            Table = view.FindViewById<EditText>(Resource.Id.EditTextTable);
        }

        public override void LoadData()
        {
            try
            {
                // A controller that already holds a response is not queried again; the existing
                // data is shown through AfterLoad.
                if (DataController.Response == null)
                    DataController.loadData(Parent);
                else
                    AfterLoad();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public override void SetTitle()
        {
            if (Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                Table.Text = DataController.GetColumnValueInScreen("SCREEN_ORACLE_TABLE", "TABLE_NAME", Parent).ToString();
                // Disabled so that the name sent to the alter call stays the one read from the
                // table screen.
                Table.Enabled = false;
                MainActivity.SetHeader(ResourceManager.GetString(Resource.String.editTable));
            }

            if (Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_AddButton)
                MainActivity.SetHeader(ResourceManager.GetString(Resource.String.addTable));
        }

        public override void ApplyTheme(View view, bool refresh)
        {
            base.ApplyTheme(view, refresh);
            // Tints only the name field's background with the application's tint colour, on top of
            // the base theming.
            Table.Background.SetColorFilter(TelroTorApplication.CurrentApplication.TintColor, PorterDuff.Mode.SrcAtop);
        }
    }
}
