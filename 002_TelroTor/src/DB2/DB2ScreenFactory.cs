/*
 * Builds the settings object for each screen of a DB2 catalog browser, chosen by a string screen
 * id. GetScreen creates one DB2BridgeScreenData, fills it from the branch whose id matches, and
 * returns it. The screens link into a drill-down tree through ChildScreen or ChildScreens, so a
 * new screen must also be added to its parent's list. Data screens name a bridge type and method,
 * plus BridgeParameters that tie each field they need to the screen id that lists it; menu screens
 * only list their children. Two branches pick their child on Application.IsSqlProg(), and only the
 * two query screens read parent.
 */
namespace TelroTor.DB2
{
	using TelroTor.Adapters;
	using TelroTor.Controllers;
	using TelroTor.Fragments;
	using TelroTor.Instruments;
	using TelroTor.Model;
	using System;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Holds no state. Every call to GetScreen builds a new object and new arrays, so a caller can
	/// change the result without affecting later calls.
	/// </summary>
	public static class DB2ScreenFactory
	{
		/// <summary>
		/// The branches are separate if statements, not else-if. Each one compares screenId against
		/// a different literal, so at most one branch runs; a repeated id in a later branch would
		/// overwrite fields set by an earlier one. The match is an exact, case-sensitive string
		/// comparison. parent is read only in the two query branches, so a null parent works for
		/// every other id but throws NullReferenceException for those two.
		/// </summary>
		public static ScreenData GetScreen(string screenId, Parent parent)
		{
			// ID and an empty BridgeParameters are set before any branch. This way every returned
			// object carries its id and a non-null parameter map, even when no branch matches, and
			// branches can call Add without creating the map first.
			DB2BridgeScreenData screenData = new DB2BridgeScreenData();
			screenData.ID = screenId;
			// Keys are field names and values are screen ids. For example, TABNAME maps to
			// SCREEN_DB2_TABLE, the screen whose KeyFields is TABNAME. INDSCHEMA and VIEWSCHEMA
			// are the exceptions: they point at screens whose KeyFields holds a different column.
			screenData.BridgeParameters = new OrderedDictionary<string, string>();
			// The schema list is the root of the tree. Its id carries the SCREEN_DB2_ prefix
			// twice, and every SCHEMANAME value in BridgeParameters below repeats that exact
			// string. Renaming the id here means changing all of those values as well.
			if (screenId == "SCREEN_DB2_SCREEN_DB2_SCHEMA")
			{
				screenData.Title = "Schemas";
				// In the IsSqlProg mode a chosen schema opens its tables directly; otherwise it
				// opens the schema's Objects menu. Combined with the same switch in the tables
				// branch, that mode's path is Schemas, then Tables, then the query studio,
				// skipping both Objects menus.
				if (Application.IsSqlProg())
				{
					screenData.ChildScreen = "SCREEN_DB2_TABLE";
					screenData.Image = "schemas";
				}
				else
				{
					screenData.ChildScreen = "SCREEN_DB2_SCHEMA_HOME";
					screenData.Image = "db2";
				}
				screenData.DataController = typeof(DB2BridgeDataController);
				// This is the only data screen that starts with MetroAdapter rows and keeps
				// ListAdapter as the alternate. Every other branch that sets AlternateRowView does
				// the reverse.
				screenData.RowView = typeof(MetroAdapter);
				// Bridge types use the assembly-qualified form: type name, comma, assembly name.
				// The same BridgeMethod name, such as Triggers, Columns, Indexes or Arguments,
				// appears under several of these types, so the type string decides which method is
				// meant.
				screenData.BridgeType = "BrideDex.Bridge.DB2.Database, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Schemas";
				screenData.Disclosure = true;
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				// KeyFields names the column that identifies a row on this screen. Child screens
				// refer back to it, as SCREEN_DB2_SCHEMA_HOME does with TitleField SCHEMANAME and
				// every schema-scoped data screen does with its SCHEMANAME parameter.
				screenData.KeyFields = new string[] { "SCHEMANAME" };
				screenData.AlternateRowView = typeof(ListAdapter);
			}
			// Menu screens use MetroDataController with ContentIsMenu and list several
			// ChildScreens instead of one ChildScreen. They set no BridgeType, BridgeMethod or
			// KeyFields. Here TitleField repeats the key field of the screen that opens this menu.
			if (screenId == "SCREEN_DB2_SCHEMA_HOME")
			{
				screenData.Title = "Objects";
				screenData.DataController = typeof(MetroDataController);
				screenData.RowView = typeof(MetroAdapter);
				screenData.ContentIsMenu = true;
				screenData.Disclosure = true;
				screenData.TitleField = "SCHEMANAME";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_QueryButton, MP_Button.MP_HomeButton };
				// Each of these nine ids has its own branch further down. A child id added without
				// a branch would get back an object with only ID and an empty parameter map.
				screenData.ChildScreens = new string[] { "SCREEN_DB2_TABLE", "SCREEN_DB2_VIEW", "SCREEN_DB2_ALIASE", "SCREEN_DB2_NICKNAME", "SCREEN_DB2_TRIGGER", "SCREEN_DB2_INDEX", "SCREEN_DB2_TABLESPACE", "SCREEN_DB2_APPLICATION_OBJECTS", "SCREEN_DB2_USERGROUPS" };
				screenData.Image = "schemas";
			}
			if (screenId == "SCREEN_DB2_TABLE")
			{
				screenData.Title = "Tables";
				// Same mode switch as the schema screen. In the IsSqlProg mode a table goes
				// straight to SCREEN_QUERY_STUDIO; otherwise it opens SCREEN_DB2_TABLE_HOME.
				if (Application.IsSqlProg())
				{
					screenData.ChildScreen = "SCREEN_QUERY_STUDIO";
				}
				else
				{
					screenData.ChildScreen = "SCREEN_DB2_TABLE_HOME";
				}
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Table, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Tables";
				screenData.Disclosure = true;
				// Tables, views, constraints, procedures and functions are the only screens whose
				// buttons include MP_ScriptButton, and they are also the only ones that set
				// BridgeEntity. Keep the two together when adding a scriptable object.
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_ScriptButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "tables";
				screenData.KeyFields = new string[] { "TABNAME" };
				// A single parameter, SCHEMANAME, tied to the schema screen. The table-level
				// screens below send TABNAME from this screen in addition to it.
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.BridgeEntity = "TABLE";
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_DB2_TABLE_HOME")
			{
				screenData.Title = "Objects";
				screenData.DataController = typeof(MetroDataController);
				screenData.RowView = typeof(MetroAdapter);
				screenData.ContentIsMenu = true;
				screenData.Disclosure = true;
				// TABNAME matches the KeyFields of SCREEN_DB2_TABLE, the only screen that opens
				// this menu.
				screenData.TitleField = "TABNAME";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_QueryButton, MP_Button.MP_HomeButton };
				// All five children send TABNAME tied to SCREEN_DB2_TABLE and SCHEMANAME tied to
				// the schema screen. The index and constraint children also lead one level deeper.
				screenData.ChildScreens = new string[] { "SCREEN_DB2_TABLE_COLUMN", "SCREEN_DB2_TABLE_CONSTRAINT", "SCREEN_DB2_TABLE_INDEX", "SCREEN_DB2_TABLE_TRIGGER", "SCREEN_DB2_TABLE_BROWSE" };
			}
			if (screenId == "SCREEN_DB2_TABLE_COLUMN")
			{
				screenData.Title = "Columns";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Table, BrideDex.Bridge.DB2";
				// Columns on the Table bridge type. SCREEN_DB2_VIEW_COLUMN calls a method of the
				// same name on the View type, and sends VIEWNAME and VIEWSCHEMA instead of these
				// two parameters.
				screenData.BridgeMethod = "Columns";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "columns";
				screenData.KeyFields = new string[] { "COLNAME" };
				screenData.BridgeParameters.Add("TABNAME", "SCREEN_DB2_TABLE");
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Browse is the only data screen with no KeyFields, no AlternateRowView and no
			// MP_ExpandCollapse button. In this method, MP_ExpandCollapse appears on exactly the
			// screens that set an AlternateRowView.
			if (screenId == "SCREEN_DB2_TABLE_BROWSE")
			{
				screenData.Title = "Browse";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Table, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Browse";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton };
				screenData.Image = "columns";
				screenData.BridgeParameters.Add("TABNAME", "SCREEN_DB2_TABLE");
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
			}
			// Index list scoped to one table; SCREEN_DB2_INDEX lists indexes for a whole schema
			// through the Database type. Disclosure is true here because ChildScreen is set. In
			// this method Disclosure is set on exactly the screens that have ChildScreen or
			// ChildScreens, apart from the two query screens.
			if (screenId == "SCREEN_DB2_TABLE_INDEX")
			{
				screenData.Title = "Indexes";
				screenData.ChildScreen = "SCREEN_DB2_TABLE_INDEX_COLUMNS";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Table, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Indexes";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "indexes";
				screenData.KeyFields = new string[] { "INDNAME" };
				screenData.BridgeParameters.Add("TABNAME", "SCREEN_DB2_TABLE");
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.Disclosure = true;
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// The parameters come from the chosen index, not the table. Both INDNAME and INDSCHEMA
			// are tied to SCREEN_DB2_TABLE_INDEX, although that screen's KeyFields holds only
			// INDNAME. TitleField INDNAME matches the parent's key field.
			if (screenId == "SCREEN_DB2_TABLE_INDEX_COLUMNS")
			{
				screenData.Title = "Columns";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Table, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "IndexColumns";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "columns";
				screenData.TitleField = "INDNAME";
				screenData.KeyFields = new string[] { "COLNAME" };
				screenData.BridgeParameters.Add("INDNAME", "SCREEN_DB2_TABLE_INDEX");
				screenData.BridgeParameters.Add("INDSCHEMA", "SCREEN_DB2_TABLE_INDEX");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Constraint list with a drill-down to its columns. It is scriptable through
			// MP_ScriptButton with BridgeEntity CONSTRAINT.
			if (screenId == "SCREEN_DB2_TABLE_CONSTRAINT")
			{
				screenData.Title = "Constraints";
				screenData.ChildScreen = "SCREEN_DB2_TABLE_CONSTRAINT_COLUMNS";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Table, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Constraints";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ScriptButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "constraints";
				screenData.KeyFields = new string[] { "CONSTNAME" };
				screenData.BridgeParameters.Add("TABNAME", "SCREEN_DB2_TABLE");
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.Disclosure = true;
				screenData.BridgeEntity = "CONSTRAINT";
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Three parameters from three levels, added in this order: CONSTNAME from the
			// constraint list, TABNAME from the table list and SCHEMANAME from the schema list.
			if (screenId == "SCREEN_DB2_TABLE_CONSTRAINT_COLUMNS")
			{
				screenData.Title = "Columns";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Table, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "ConstraintColumns";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "columns";
				screenData.KeyFields = new string[] { "COLNAME" };
				screenData.TitleField = "CONSTNAME";
				screenData.BridgeParameters.Add("CONSTNAME", "SCREEN_DB2_TABLE_CONSTRAINT");
				screenData.BridgeParameters.Add("TABNAME", "SCREEN_DB2_TABLE");
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Triggers scoped to one table, through the Table type. The schema-wide list is
			// SCREEN_DB2_TRIGGER and the view-scoped one is SCREEN_DB2_VIEW_TRIGGER; each calls
			// Triggers on a different bridge type.
			if (screenId == "SCREEN_DB2_TABLE_TRIGGER")
			{
				screenData.Title = "Triggers";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Table, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Triggers";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "triggers";
				screenData.KeyFields = new string[] { "TRIGNAME" };
				screenData.BridgeParameters.Add("TABNAME", "SCREEN_DB2_TABLE");
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Views follow the Tables pattern but always open their Objects menu; this branch has
			// no IsSqlProg switch.
			if (screenId == "SCREEN_DB2_VIEW")
			{
				screenData.Title = "Views";
				screenData.ChildScreen = "SCREEN_DB2_VIEW_HOME";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.View, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Views";
				screenData.Disclosure = true;
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_ScriptButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "views";
				screenData.KeyFields = new string[] { "VIEWNAME" };
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.BridgeEntity = "VIEW";
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// View menu with two children. Both send VIEWNAME and VIEWSCHEMA tied to
			// SCREEN_DB2_VIEW, and neither sends SCHEMANAME from the schema screen.
			if (screenId == "SCREEN_DB2_VIEW_HOME")
			{
				screenData.Title = "Objects";
				screenData.DataController = typeof(MetroDataController);
				screenData.RowView = typeof(MetroAdapter);
				screenData.ContentIsMenu = true;
				screenData.Disclosure = true;
				screenData.TitleField = "VIEWNAME";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_QueryButton, MP_Button.MP_HomeButton };
				screenData.ChildScreens = new string[] { "SCREEN_DB2_VIEW_COLUMN", "SCREEN_DB2_VIEW_TRIGGER" };
			}
			if (screenId == "SCREEN_DB2_VIEW_COLUMN")
			{
				screenData.Title = "Columns";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.View, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Columns";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "columns";
				screenData.KeyFields = new string[] { "COLNAME" };
				// VIEWSCHEMA is tied to the view list, although that screen's KeyFields holds only
				// VIEWNAME.
				screenData.BridgeParameters.Add("VIEWNAME", "SCREEN_DB2_VIEW");
				screenData.BridgeParameters.Add("VIEWSCHEMA", "SCREEN_DB2_VIEW");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_DB2_VIEW_TRIGGER")
			{
				screenData.Title = "Triggers";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.View, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Triggers";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "triggers";
				screenData.KeyFields = new string[] { "TRIGNAME" };
				screenData.BridgeParameters.Add("VIEWNAME", "SCREEN_DB2_VIEW");
				screenData.BridgeParameters.Add("VIEWSCHEMA", "SCREEN_DB2_VIEW");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Aliases and nicknames use the Table bridge type but hang off the schema menu, so
			// they send only SCHEMANAME. Both key on TABNAME and share the aliases image.
			if (screenId == "SCREEN_DB2_ALIASE")
			{
				screenData.Title = "Aliases";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Table, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Aliases";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "aliases";
				screenData.KeyFields = new string[] { "TABNAME" };
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_DB2_NICKNAME")
			{
				screenData.Title = "NickNames";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Table, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "NickNames";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "aliases";
				screenData.KeyFields = new string[] { "TABNAME" };
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Schema-wide triggers through the Database type, filtered only by SCHEMANAME.
			if (screenId == "SCREEN_DB2_TRIGGER")
			{
				screenData.Title = "Triggers";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Database, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Triggers";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "triggers";
				screenData.KeyFields = new string[] { "TRIGNAME" };
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Schema-wide index list through the Database type. Its child SCREEN_DB2_INDEX_COLUMNS
			// reads from this screen, not from the table-scoped index list.
			if (screenId == "SCREEN_DB2_INDEX")
			{
				screenData.Title = "Indexes";
				screenData.ChildScreen = "SCREEN_DB2_INDEX_COLUMNS";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Database, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Indexes";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "indexes";
				screenData.KeyFields = new string[] { "INDNAME" };
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.Disclosure = true;
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Mirrors SCREEN_DB2_TABLE_INDEX_COLUMNS on the Database type. INDNAME and INDSCHEMA
			// come from SCREEN_DB2_INDEX, so each index-columns screen must stay paired with its
			// own parent list.
			if (screenId == "SCREEN_DB2_INDEX_COLUMNS")
			{
				screenData.Title = "Columns";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Database, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "IndexColumns";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "columns";
				screenData.TitleField = "INDNAME";
				screenData.KeyFields = new string[] { "COLNAME" };
				screenData.BridgeParameters.Add("INDNAME", "SCREEN_DB2_INDEX");
				screenData.BridgeParameters.Add("INDSCHEMA", "SCREEN_DB2_INDEX");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// The only data screen that adds nothing to BridgeParameters, so its map stays empty
			// and no field from the schema selection is passed.
			if (screenId == "SCREEN_DB2_TABLESPACE")
			{
				screenData.Title = "Table Spaces";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Database, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "TableSpaces";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "tablespaces";
				screenData.KeyFields = new string[] { "TBSPACE" };
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Menu reached from the schema menu. Unlike the schema, table and view menus, it sets
			// no TitleField.
			if (screenId == "SCREEN_DB2_APPLICATION_OBJECTS")
			{
				screenData.Title = "Application Objects";
				screenData.DataController = typeof(MetroDataController);
				screenData.RowView = typeof(MetroAdapter);
				screenData.ContentIsMenu = true;
				screenData.Disclosure = true;
				screenData.Buttons = new MP_Button[] { MP_Button.MP_QueryButton, MP_Button.MP_HomeButton };
				screenData.ChildScreens = new string[] { "SCREEN_DB2_APPLICATION_OBJECT_PROCEDURE", "SCREEN_DB2_APPLICATION_OBJECT_FUNCTION", "SCREEN_DB2_APPLICATION_OBJECT_PACKAGE", "SCREEN_DB2_APPLICATION_OBJECT_STRU_TYPE", "SCREEN_DB2_APPLICATION_OBJECT_DIST_TYPE" };
				screenData.Image = "objects";
			}
			// Procedures and functions each open an arguments screen. That screen sends
			// ROUTINENAME tied back to the routine list that opened it, plus SCHEMANAME.
			if (screenId == "SCREEN_DB2_APPLICATION_OBJECT_PROCEDURE")
			{
				screenData.Title = "Procedures";
				screenData.ChildScreen = "SCREEN_DB2_PROCEDURE_ARGUMENTS";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Procedure, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Procedures";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ScriptButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "procedures";
				screenData.KeyFields = new string[] { "ROUTINENAME" };
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.Disclosure = true;
				screenData.BridgeEntity = "PROCEDURE";
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_DB2_PROCEDURE_ARGUMENTS")
			{
				screenData.Title = "Columns";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Procedure, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Arguments";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "arguments";
				screenData.KeyFields = new string[] { "PARMNAME" };
				// ROUTINENAME must name the procedure list here and the function list in the
				// function branch, because both lists key on ROUTINENAME and only the screen id
				// tells them apart.
				screenData.BridgeParameters.Add("ROUTINENAME", "SCREEN_DB2_APPLICATION_OBJECT_PROCEDURE");
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.TitleField = "ROUTINENAME";
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_DB2_APPLICATION_OBJECT_FUNCTION")
			{
				screenData.Title = "Functions";
				screenData.ChildScreen = "SCREEN_DB2_FUNCTION_ARGUMENTS";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Function, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Functions";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ScriptButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "functions";
				screenData.KeyFields = new string[] { "ROUTINENAME" };
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.Disclosure = true;
				screenData.BridgeEntity = "FUNCTION";
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_DB2_FUNCTION_ARGUMENTS")
			{
				screenData.Title = "Columns";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Function, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Arguments";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "arguments";
				screenData.KeyFields = new string[] { "PARMNAME" };
				screenData.BridgeParameters.Add("ROUTINENAME", "SCREEN_DB2_APPLICATION_OBJECT_FUNCTION");
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.TitleField = "ROUTINENAME";
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Packages have no child screen and no Disclosure. They are listed through the
			// Database type with SCHEMANAME.
			if (screenId == "SCREEN_DB2_APPLICATION_OBJECT_PACKAGE")
			{
				screenData.Title = "Packages";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Database, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Packages";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "packages";
				screenData.KeyFields = new string[] { "PKGNAME" };
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Struct types drill down to their attributes. Distinct types below use the same Type
			// bridge but have no child.
			if (screenId == "SCREEN_DB2_APPLICATION_OBJECT_STRU_TYPE")
			{
				screenData.Title = "Struct Types";
				screenData.ChildScreen = "SCREEN_DB2_STRUCT_TYPE_ARGUMENTS";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Type, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "StructTypes";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "types";
				screenData.KeyFields = new string[] { "TYPENAME" };
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.Disclosure = true;
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_DB2_STRUCT_TYPE_ARGUMENTS")
			{
				screenData.Title = "Arguments";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Type, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Arguments";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "arguments";
				// Rows key on ATTR_NAME. TYPENAME, tied to the struct type list, is also used as
				// the title field.
				screenData.KeyFields = new string[] { "ATTR_NAME" };
				screenData.BridgeParameters.Add("TYPENAME", "SCREEN_DB2_APPLICATION_OBJECT_STRU_TYPE");
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.TitleField = "TYPENAME";
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_DB2_APPLICATION_OBJECT_DIST_TYPE")
			{
				screenData.Title = "Distinct Types";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Type, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "DistinctTypes";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "types";
				screenData.KeyFields = new string[] { "TYPENAME" };
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// Security menu with users and groups. Both children call the Database type and key on
			// GRANTEE.
			if (screenId == "SCREEN_DB2_USERGROUPS")
			{
				screenData.Title = "Security";
				screenData.DataController = typeof(MetroDataController);
				screenData.RowView = typeof(MetroAdapter);
				screenData.ContentIsMenu = true;
				screenData.Disclosure = true;
				screenData.Buttons = new MP_Button[] { MP_Button.MP_QueryButton, MP_Button.MP_HomeButton };
				screenData.ChildScreens = new string[] { "SCREEN_DB2_USER_GROUP_USER", "SCREEN_DB2_USER_GROUP_GROUP" };
				screenData.Image = "securities";
			}
			if (screenId == "SCREEN_DB2_USER_GROUP_USER")
			{
				screenData.Title = "Users";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Database, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Users";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "users";
				screenData.KeyFields = new string[] { "GRANTEE" };
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_DB2_USER_GROUP_GROUP")
			{
				screenData.Title = "Groups";
				screenData.DataController = typeof(DB2BridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.DB2.Database, BrideDex.Bridge.DB2";
				screenData.BridgeMethod = "Groups";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_QueryButton, MP_Button.MP_MailButton, MP_Button.MP_RefreshButton, MP_Button.MP_HomeButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "groups";
				screenData.KeyFields = new string[] { "GRANTEE" };
				screenData.BridgeParameters.Add("SCHEMANAME", "SCREEN_DB2_SCREEN_DB2_SCHEMA");
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			// The query screens carry no bridge settings and use DB2QueryDataController. They take
			// Application from parent.Screen, so parent and its Screen must be non-null for these
			// ids.
			if (screenId == "SCREEN_QUERY_DATABASE")
			{
				screenData.Title = "Query";
				screenData.Application = parent.Screen.Application;
				screenData.ChildScreen = "SCREEN_QUERY_RESULT";
				screenData.DataController = typeof(DB2QueryDataController);
				screenData.Buttons = new MP_Button[] { MP_Button.MP_MailButton, MP_Button.MP_HomeButton };
			}
			// Reached from SCREEN_DB2_TABLE in the IsSqlProg mode. It differs from
			// SCREEN_QUERY_DATABASE only by the Save and Open buttons and by setting MainFragment
			// to QueryStudioFragment.
			if (screenId == "SCREEN_QUERY_STUDIO")
			{
				screenData.Title = "Query";
				screenData.Application = parent.Screen.Application;
				screenData.ChildScreen = "SCREEN_QUERY_RESULT";
				screenData.DataController = typeof(DB2QueryDataController);
				screenData.Buttons = new MP_Button[] { MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_SaveButton, MP_Button.MP_OpenButton };
				screenData.MainFragment = typeof(QueryStudioFragment);
			}
			// For an id that no branch matches, including null, the object comes back with only ID
			// and the empty BridgeParameters set, and every other field at its default.
			return screenData;
		}
	}
}
