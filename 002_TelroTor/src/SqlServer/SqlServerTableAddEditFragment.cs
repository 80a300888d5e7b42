/*
 * Shows the table designer screen: an EditText for the table name and a Spinner for its schema
 * above the column grid. On first load it asks the controller for rows and fetches the database's
 * schemas over the bridge, filling the spinner when they arrive. Whether the parent table screen
 * was opened to add or to edit decides the header, whether name and schema are locked, and which
 * schema is preselected.
 */
using System.Collections.Generic;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using TelroTor.Instruments;
using TelroTor.Bridge;
using Android.App;
using TelroTor.Controllers;
using Android.Views.InputMethods;
using System;
using TelroTor.Fragments;
using TelroTor.Controls;
using System.Linq;
using TelroTor.Model;

namespace TelroTor.SqlServer
{
	public class SqlServerTableAddEditFragment : GridFragment
    {
        List<string> schemas;
        public List<string> Schemas
        {
            get
            { 
                return schemas; 
            }
            set 
            {
                schemas = value; 
            }
        }

        EditText table;
        public EditText Table
		{
			get
			{
				return table;
			}
			set
			{
				table = value;
			}
		}

        Spinner schema;
        public Spinner Schema
        {
            get
            {
                return schema;
            }
            set
            {
                schema = value;
            }
        }

		public SqlServerTableAddEditFragment()
		{
			ViewId = Resource.Layout.FragmentSqlServerTableAddEdit;
		}

		public override void FindChildViews(View view)
		{
			base.FindChildViews(view);

			// Table and Schema are set only here; SetTitle, ApplyTheme and InitSchemaSpinner all
			// use them.
			Table = view.FindViewById<EditText>(Resource.Id.EditTextTable);
			Schema = view.FindViewById<Spinner>(Resource.Id.SpinnerSchema);
		}

		public override void LoadData()
		{
			try
			{
				// A controller that already holds a Response is not reloaded; AfterLoad runs
				// instead.
				if (DataController.Response == null)
				{
					DataController.loadData(Parent);
                    LoadSchema();
				}
				else
				{
					AfterLoad();
				}
			}
			catch (Exception ex)
			{
				MessageHelper.ShowException(ex);
			}
		}

		public override void SetTitle()
		{
			if (Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_EditButton)
			{
                // On edit the name comes from the selected table row and cannot be changed.
                Table.Text = DataController.GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASE_TABLE", "Table", Parent).ToString();
				Table.Enabled = false;

				MainActivity.SetHeader(ResourceManager.GetString(Resource.String.editTable));
            }

            if (Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_AddButton)
            {
				MainActivity.SetHeader(ResourceManager.GetString(Resource.String.addTable));
            }
        }

	    public override void ApplyTheme(View view, bool refresh)
	    {
	        base.ApplyTheme(view, refresh);

	        // Tints both input backgrounds with the application's tint color.
	        Table.Background.SetColorFilter(TelroTorApplication.CurrentApplication.TintColor, PorterDuff.Mode.SrcAtop);
	        Schema.Background.SetColorFilter(TelroTorApplication.CurrentApplication.TintColor, PorterDuff.Mode.SrcAtop);
	    }

        
        private void LoadSchema()
        {
            // Schemas are fetched only while null. A failed reply, or one with no tables, leaves
            // Schemas null, so a later call asks again.
            if (Schemas == null)
            {
                var parameters = new Dictionary<string, object>();
                parameters.Add("PageSize", -1);

                String databaseName = DataController.GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASES", "Database", Parent) as String;
                
                List<object> additionalParameters = new List<object> {databaseName};

                Action<BridgeResponse> action = (BridgeResponse bridgeResponse) => {
                    if (bridgeResponse?.MatrixResponse?.Success == true)
                    {
                        List<Table> tables = bridgeResponse.MatrixResponse.Tables;
                        if (tables?.Any() == true)
                        {
                            Schemas = new List<string>();
                            Table table = bridgeResponse.MatrixResponse.Tables.First();
                            // Each row's Name in the first result table becomes one schema entry.
                            table.Rows.ForEach(a => Schemas.Add(a.GetColumnValue("Name", table.Columns)?.ToString()));
                            InitSchemaSpinner();
                        }
                    }
                };
                BridgeRequest bridgeRequest = BridgeRequest.AppMatrixBridgeRequest(
                    "BrideDex.Bridge.Sql.Schema, BrideDex.Bridge.Sql", 
                    "GetSecuritySchemas", 
                    additionalParameters,
                    parameters
                );
                bridgeRequest.SetResponseHandler(this, action);
                BridgeCaller.Invoke(bridgeRequest);
            }
        }

        private void InitSchemaSpinner()
        {
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(MainActivity, Android.Resource.Layout.SimpleSpinnerItem, Schemas.ToArray());
            Schema.Adapter = adapter;

            // Edit selects the table's own schema and locks the spinner; add preselects dbo.
            if (Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                
                String schemaName = DataController.GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASE_TABLE", "Schema", Parent) as String;

                Schema.SetSelection(Schemas.IndexOf(schemaName));
                Schema.Enabled = false;
            }
            else
            {
                Schema.SetSelection(Schemas.IndexOf("dbo"));
            }
        }
    }
}
