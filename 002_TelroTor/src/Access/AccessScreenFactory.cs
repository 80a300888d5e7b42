/*
 * Builds the settings of one Access screen from its ID: a new AccessBridgeScreenData gets a title,
 * toolbar buttons, row adapters and a data controller type, and bridge-backed lists also get a
 * class and method name from AccessBridgeConstants. Screens link into a tree through ChildScreen
 * and ChildScreens, starting at the home menu, so renaming an ID means updating both its branch
 * and every list that names it. Bridge parameter maps pair a parameter name with the ID of an
 * ancestor screen in that tree, tying each column or index list to the table, index, query or
 * relation list above it.
 */
using TelroTor.Adapters;
using TelroTor.Controllers;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System.Collections.Generic;

namespace TelroTor.Access {
	public static class AccessScreenFactory {
		/// <summary>
		/// The branches are separate ifs rather than else-ifs, but every ID compared is a distinct
		/// string, so at most one branch runs. An unknown ID still returns a screen, never null,
		/// carrying only its ID and an empty parameter map. parent is read only by the query studio
		/// branch.
		/// </summary>
		public static ScreenData GetScreen(string screenId, Parent parent) {
			AccessBridgeScreenData screen = new AccessBridgeScreenData();
			screen.ID = screenId;
			// Created for every screen, so screens that add no parameters hold an empty map rather
			// than null.
			screen.BridgeParameters = new OrderedDictionary<string, string>();

			// Root menu of the Access tree: ContentIsMenu with ChildScreens names the seven
			// top-level lists, each built by a branch below. As on the per-table menu, no bridge
			// class or method is set.
			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_HOME_ID ) {
				screen.Title = "Home";
				screen.DataController = typeof( MetroDataController );
				screen.RowView = typeof( MetroAdapter );
				screen.ContentIsMenu = true;
				screen.Disclosure = true;
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_HomeButton
				};
				screen.ChildScreens = new string[] {
					AccessScreenConstants.SCREEN_ACCESS_TABLE_ID,
					AccessScreenConstants.SCREEN_ACCESS_QUERY_ID,
					AccessScreenConstants.SCREEN_ACCESS_RELATION_ID,
					AccessScreenConstants.SCREEN_ACCESS_FORM_ID,
					AccessScreenConstants.SCREEN_ACCESS_REPORT_ID,
					AccessScreenConstants.SCREEN_ACCESS_MODULE_ID,
					AccessScreenConstants.SCREEN_ACCESS_MACRO_ID,
				};
			}

			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_TABLE_ID ) {
				screen.Title = "Tables";
				// A Tables row leads to the query studio when Application.IsSqlProg() is true,
				// otherwise to the per-table menu. The literal must match the one compared in the
				// query studio branch at the end of this method.
				if ( Application.IsSqlProg() ) {
					screen.ChildScreen = "SCREEN_QUERY_STUDIO";
				} else {
					screen.ChildScreen = AccessScreenConstants.SCREEN_ACCESS_TABLE_HOME_ID;
				}
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_ScriptButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
					MP_Button.MP_ExpandCollapse,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( MetroAdapter );
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_TABLE;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_TABLES;
				screen.Disclosure = true;
				// MP_ScriptButton appears on exactly the screens that set BridgeEntity: the seven
				// top-level lists and the index list.
				screen.BridgeEntity = "TABLE";
				// The key field name "Table" is the same name the column, browse, index and
				// index-column screens use for their Table parameter.
				screen.KeyFields = new string[] { "Table" };
				screen.Image = ("tables");
				// Every screen in this method that sets AlternateRowView also lists
				// MP_ExpandCollapse, and the reverse holds; the two menus, Browse and the query
				// studio set neither. A Metro primary view pairs with a List alternate, and a List
				// primary with a Metro alternate.
				screen.AlternateRowView = typeof( ListAdapter );
			}

			// Per-table menu reached from a Tables row. Its three children are the column, index
			// and browse lists, and TitleField names the same "Table" field that the Tables list
			// keys on.
			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_TABLE_HOME_ID ) {
				screen.Title = "Home";
				screen.DataController = typeof( MetroDataController );
				screen.RowView = typeof( MetroAdapter );
				screen.ContentIsMenu = true;
				screen.Disclosure = true;
				screen.TitleField = "Table";
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_HomeButton,
				};
				screen.ChildScreens = new string[] {
					AccessScreenConstants.SCREEN_ACCESS_TABLE_COLUMN_ID,
					AccessScreenConstants.SCREEN_ACCESS_TABLE_INDEX_ID,
					AccessScreenConstants.SCREEN_ACCESS_TABLE_BROWSE_ID,
				};
			}

			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_TABLE_COLUMN_ID ) {
				screen.Title = "Columns";
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
					MP_Button.MP_ExpandCollapse,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( ListAdapter );
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_TABLE;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_COLUMNS;
				// The value is a screen ID, not a table name: it points at the Tables list two
				// levels up (Tables, per-table menu, this list), whose only key field is also
				// "Table".
				screen.BridgeParameters.Add( "Table", AccessScreenConstants.SCREEN_ACCESS_TABLE_ID );
				screen.KeyFields = new string[] { "TableColumn" };
				screen.Image = ("columns");
				screen.AlternateRowView = typeof( MetroAdapter );
			}

			// Unlike the other table lists, Browse sets no KeyFields, no BridgeEntity, no
			// alternate row view and no expand/collapse button, and it reuses the "columns" image.
			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_TABLE_BROWSE_ID ) {
				screen.Title = "Browse";
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( ListAdapter );
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_TABLE;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_BROWSE;
				screen.BridgeParameters.Add( "Table", AccessScreenConstants.SCREEN_ACCESS_TABLE_ID );
				screen.Image = ("columns");
			}

			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_TABLE_INDEX_ID ) {
				screen.Title = "Indexes";
				// The only list under the per-table menu that has its own child screen. Like every
				// screen here with Disclosure set, it names a child.
				screen.ChildScreen = AccessScreenConstants.SCREEN_ACCESS_INDEX_COLUMN_ID;
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_ScriptButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
					MP_Button.MP_ExpandCollapse,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( MetroAdapter );
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_TABLE;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_INDEXES;
				screen.BridgeEntity = "INDEX";
				screen.BridgeParameters.Add( "Table", AccessScreenConstants.SCREEN_ACCESS_TABLE_ID );
				// Two key fields, Index then Table; the index-column list below takes parameters
				// under both of these names.
				screen.KeyFields = new string[] { "Index", "Table" };
				screen.Image = ("indexes");
				screen.AlternateRowView = typeof( ListAdapter );
				screen.Disclosure = true;
			}

			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_INDEX_COLUMN_ID ) {
				screen.Title = "Columns";
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
					MP_Button.MP_ExpandCollapse,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( ListAdapter );
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_TABLE;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_INDEX_COLUMNS;
				// Table comes from the Tables list three levels up and Index from the index list
				// directly above, matching that list's two key fields.
				screen.BridgeParameters.Add( "Table", AccessScreenConstants.SCREEN_ACCESS_TABLE_ID );
				screen.BridgeParameters.Add( "Index", AccessScreenConstants.SCREEN_ACCESS_TABLE_INDEX_ID );
				screen.KeyFields = new string[] { "IndexColumn" };
				screen.TitleField = "Index";
				screen.Image = ("columns");
				screen.AlternateRowView = typeof( MetroAdapter );
			}

			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_QUERY_ID ) {
				screen.Title = "Queries";
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_ScriptButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
					MP_Button.MP_ExpandCollapse,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( MetroAdapter );
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_QUERY;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_QUERIES;
				screen.BridgeEntity = "QUERY";
				screen.KeyFields = new string[] { "Query" };
				screen.Image = ("queries");
				screen.AlternateRowView = typeof( ListAdapter );
			}

			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_QUERY_COLUMN_ID ) {
				screen.Title = "Columns";
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
					MP_Button.MP_ExpandCollapse,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( ListAdapter );
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_QUERY;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_COLUMNS;
				// Query is taken from the Queries list, whose key field carries the same name.
				screen.BridgeParameters.Add( "Query", AccessScreenConstants.SCREEN_ACCESS_QUERY_ID );
				screen.KeyFields = new string[] { "QueryColumn" };
				screen.TitleField = "Query";
				screen.Image = ("columns");
				screen.AlternateRowView = typeof( MetroAdapter );
			}

			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_RELATION_ID ) {
				screen.Title = "Relations";
				// Relation rows open their column list directly, with no intermediate menu as
				// tables have.
				screen.ChildScreen = AccessScreenConstants.SCREEN_ACCESS_RELATION_COLUMN_ID;
				screen.Disclosure = true;
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_ScriptButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
					MP_Button.MP_ExpandCollapse,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( MetroAdapter );
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_RELATION;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_RELATIONS;
				screen.BridgeEntity = "RELATION";
				screen.KeyFields = new string[] { "Relation" };
				screen.Image = ("relations");
				screen.AlternateRowView = typeof( ListAdapter );
			}

			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_RELATION_COLUMN_ID ) {
				screen.Title = "Columns";
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
					MP_Button.MP_ExpandCollapse,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( ListAdapter );
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_RELATION;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_COLUMNS;
				// The parameter names the Relations list, whose single key field is also
				// "Relation".
				screen.BridgeParameters.Add( "Relation", AccessScreenConstants.SCREEN_ACCESS_RELATION_ID );
				// Relation column rows are keyed by two fields, Table and Name, rather than by one
				// column field as on the other column lists.
				screen.KeyFields = new string[] { "Table", "Name" };
				screen.TitleField = "Relation";
				screen.Image = ("columns");
				screen.AlternateRowView = typeof( MetroAdapter );
			}

			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_FORM_ID ) {
				screen.Title = "Forms";
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_ScriptButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
					MP_Button.MP_ExpandCollapse,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( MetroAdapter );
				// AccessBridgeConstants has no form, report, module or macro class, so these four
				// lists each call their own method on the database class.
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_DATABASE;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_FORMS;
				screen.BridgeEntity = "FORM";
				screen.KeyFields = new string[] { "Form" };
				screen.Image = ("forms");
				screen.AlternateRowView = typeof( ListAdapter );
			}

			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_REPORT_ID ) {
				screen.Title = "Reports";
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_ScriptButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
					MP_Button.MP_ExpandCollapse,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( MetroAdapter );
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_DATABASE;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_REPORTS;
				screen.BridgeEntity = "REPORT";
				screen.KeyFields = new string[] { "Report" };
				screen.Image = ("reports");
				screen.AlternateRowView = typeof( ListAdapter );
			}

			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_MODULE_ID ) {
				screen.Title = "Modules";
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_ScriptButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
					MP_Button.MP_ExpandCollapse,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( MetroAdapter );
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_DATABASE;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_MODULES;
				screen.BridgeEntity = "MODULE";
				screen.KeyFields = new string[] { "Module" };
				screen.Image = ("modules");
				screen.AlternateRowView = typeof( ListAdapter );
			}

			if ( screenId == AccessScreenConstants.SCREEN_ACCESS_MACRO_ID ) {
				screen.Title = "Macros";
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_ScriptButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_RefreshButton,
					MP_Button.MP_ExpandCollapse,
				};
				screen.DataController = typeof( AccessBridgeDataController );
				screen.RowView = typeof( MetroAdapter );
				screen.BridgeType = AccessBridgeConstants.ACCESS_CLASS_DATABASE;
				screen.BridgeMethod = AccessBridgeConstants.ACCESS_METHOD_MACROS;
				screen.BridgeEntity = "MACRO";
				screen.KeyFields = new string[] { "Macro" };
				screen.Image = ("macros");
				screen.AlternateRowView = typeof( ListAdapter );
			}

			// Built from a literal ID rather than an AccessScreenConstants entry, and reached from
			// the Tables list when IsSqlProg() is true. It sets no bridge class or method and
			// shows a QueryStudioFragment as its main view.
			if ( screenId == "SCREEN_QUERY_STUDIO" ) {
				screen.Title = "Query";
				// Copies the application from the parent's screen, so parent and parent.Screen
				// must be set whenever this ID is requested.
				screen.Application = parent.Screen.Application;
				screen.ChildScreen = "SCREEN_QUERY_RESULT";
				screen.DataController = typeof( AccessQueryDataController );
				screen.Buttons = new MP_Button[] {
					MP_Button.MP_MailButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_SaveButton,
					MP_Button.MP_OpenButton,
				};
				screen.MainFragment = typeof( QueryStudioFragment );
			}

			// Beyond ID and the parameter map, each property keeps its default unless the matching
			// branch assigned it.
			return screen;
		}
	}
}
