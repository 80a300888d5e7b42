/*
 * Grid screen for defining a MySQL table's columns, with a text box for the table name above the
 * grid. FindChildViews must run before SetTitle or ApplyTheme, because both use the Table box.
 * Loading reuses a response that is already present. The title and the table name follow whether
 * the parent screen was reached through Add or Edit.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using TelroTor.Controllers;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System;

namespace TelroTor.MySql
{
    public class MySqlTableAddEditFragment : GridFragment
    {
        public MySqlTableAddEditFragment()
        {
            ViewId = Resource.Layout.FragmentMySqlTableAddEdit;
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
                // Data is fetched only while no response is stored; otherwise AfterLoad runs on
                // the existing one.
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
                Table.Text = DataController.GetColumnValueInScreen("SCREEN_MYSQL_TABLE", "TABLE_NAME", Parent).ToString();
                // When editing, the name is filled from the parent screen and locked, so the table
                // cannot be renamed here.
                Table.Enabled = false;
                MainActivity.SetHeader(ResourceManager.GetString(Resource.String.editTable));
            }

            if (Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_AddButton)
                MainActivity.SetHeader(ResourceManager.GetString(Resource.String.addTable));
        }

        public override void ApplyTheme(View view, bool refresh)
        {
            base.ApplyTheme(view, refresh);
            // The text box's background is tinted with the theme color, painted over its own
            // colors while keeping their alpha.
            Table.Background.SetColorFilter(TelroTorApplication.CurrentApplication.TintColor, PorterDuff.Mode.SrcAtop);
        }
    }
}
