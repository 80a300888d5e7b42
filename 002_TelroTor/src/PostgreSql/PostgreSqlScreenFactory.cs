/*
 * Builds the settings for one screen of a PostgreSQL browser from its string ID, filling a new
 * PostgreSqlBridgeScreenData with its title, data controller, row adapters, buttons, icon, key
 * fields and links to other screens. The screens form a tree through ChildScreen and ChildScreens.
 * A home menu leads to users and databases, databases lead to schemas, and schemas lead to a
 * per-schema menu of object lists; tables lead to a per-table menu of column, index, constraint,
 * trigger, rule and browse lists. List screens name a bridge type and method for their data
 * controller, and their BridgeParameters pair each parameter name with the ID of a screen earlier
 * in that chain. Application.IsSqlProg() swaps the schema and table menus for the table list and
 * the query studio, and no state survives between calls.
 */
using System.Collections.Generic;
using TelroTor.Model;
using TelroTor.Controllers;
using TelroTor.Adapters;
using TelroTor.Fragments;
using TelroTor.Instruments;

namespace TelroTor.PostgreSql
{
	/// <summary>
	/// Stateless, with no fields, so GetScreen can be called from anywhere in any order.
	/// </summary>
	public static class PostgreSqlScreenFactory
	{
		/// <summary>
		/// Checks screenId against each known ID in independent if blocks rather than else-if. The
		/// IDs are distinct, so at most one block runs. Matching is ordinary case-sensitive string
		/// equality. An unknown ID is not an error. parent is read only by the two query screens.
		/// </summary>
		public static ScreenData GetScreen (string screenId, Parent parent)
		{
			// A fresh instance on every call, and each block assigns new arrays. A caller can
			// change the result without touching what later calls return.
			var screen = new PostgreSqlBridgeScreenData ();
			screen.ID = screenId;
			// Created before any ID check, so every result gets a non-null map, including menus
			// and unknown IDs. This also lets the blocks call Add directly. No block adds the same
			// key twice.
			screen.BridgeParameters = new OrderedDictionary<string, string> ();

			// Root menu. Like the other two menus, it uses MetroDataController with ContentIsMenu,
			// and fills ChildScreens with several IDs instead of a single ChildScreen.
			if (screenId == "SCREEN_POSTGRESQL_HOME") {
				screen.Title = "Objects";
				screen.DataController = typeof(MetroDataController);
				screen.RowView = typeof(MetroAdapter);
				screen.ContentIsMenu = true;
				screen.Disclosure = true;
				screen.TitleField = "Name";

				// Menu screens carry only the query and home buttons. The list screens below add
				// search, detail, mail, refresh and expand/collapse.
				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_QueryButton, MP_Button.MP_HomeButton
			};

				screen.ChildScreens = new string [] {
				"SCREEN_POSTGRESQL_USERS", "SCREEN_POSTGRESQL_DATABASES"
			};
			}

			// Databases list, the parent of the schema list. Its key field datname is the
			// parameter name that every deeper screen ties back to this screen.
			if (screenId == "SCREEN_POSTGRESQL_DATABASES") {
				screen.Title = "Databases";
				screen.ChildScreen = "SCREEN_POSTGRESQL_SCHEMA";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(MetroAdapter);
				// Assembly-qualified type name in the "Namespace.Type, Assembly" form that
				// Type.GetType accepts. BridgeMethod is set alongside it for this list.
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Database, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Databases";
				screen.Disclosure = true;

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};

				screen.Image = "databases";
				screen.KeyFields = new string[] { "datname" };
				// In every block that sets AlternateRowView, it is the other of the two adapters
				// from RowView. Here Metro is first and the list adapter is the alternate. The
				// users screen below uses the reverse pairing.
				screen.AlternateRowView = typeof(ListAdapter);
			}

			// Users list, reached from the root menu. It adds no BridgeParameters and has no
			// ChildScreen.
			if (screenId == "SCREEN_POSTGRESQL_USERS") {
				screen.Title = "Users";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.User, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "GetAllUsers";
				// Set to false explicitly; leaf lists elsewhere simply leave Disclosure at its
				// default.
				screen.Disclosure = false;

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};

				screen.Image = "users";
				screen.AlternateRowView = typeof(MetroAdapter);
				screen.KeyFields = new string[] { "usename" };
			}

			// Schema list, reached from a database.
			if (screenId == "SCREEN_POSTGRESQL_SCHEMA") {
				screen.Title = "Schemas";

				// When IsSqlProg is true, a schema's child is the table list directly. Otherwise
				// the SCHEMA_HOME menu with its seven object lists comes next.
				if (Application.IsSqlProg ()) {
					screen.ChildScreen = "SCREEN_POSTGRESQL_SCHEMA_TABLE";
				} else {
					screen.ChildScreen = "SCREEN_POSTGRESQL_SCHEMA_HOME";
				}

				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(MetroAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Database, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Schemas";
				screen.Disclosure = true;

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};

				screen.Image = "database";
				// The only parameter here: datname, tied to the databases screen.
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.KeyFields = new string[] { "schema_name" };
				screen.AlternateRowView = typeof(ListAdapter);
			}

			// Per-schema menu. Within this method, only the schema list leads here, and only when
			// IsSqlProg is false.
			if (screenId == "SCREEN_POSTGRESQL_SCHEMA_HOME") {
				screen.Title = "Objects";
				screen.DataController = typeof(MetroDataController);
				screen.RowView = typeof(MetroAdapter);
				screen.ContentIsMenu = true;
				screen.Disclosure = true;
				// schema_name matches the key field of the schema list that leads here.
				screen.TitleField = "schema_name";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_QueryButton, MP_Button.MP_HomeButton
			};

				// Seven list screens, each defined further down. Each one ties datname to the
				// databases screen and schema_name to the schema screen through its
				// BridgeParameters.
				screen.ChildScreens = new string [] {
				"SCREEN_POSTGRESQL_SCHEMA_DOMAIN",
				"SCREEN_POSTGRESQL_SCHEMA_FUNCTION",
				"SCREEN_POSTGRESQL_SCHEMA_SEQUENCE",
				"SCREEN_POSTGRESQL_SCHEMA_TABLE",
				"SCREEN_POSTGRESQL_SCHEMA_TRIGGER",
				"SCREEN_POSTGRESQL_SCHEMA_VIEW",
				"SCREEN_POSTGRESQL_SCHEMA_INDEX"

			};

				screen.Image = "schemas";
			}

			// Domains list. Its child is the domain constraint list, which ties a domain_name
			// parameter back to this screen.
			if (screenId == "SCREEN_POSTGRESQL_SCHEMA_DOMAIN") {
				screen.Title = "Domains";
				screen.ChildScreen = "SCREEN_POSTGRESQL_DOMAIN_CONSTRAINT";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Database, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Domains";
				screen.Disclosure = true;

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};

				screen.Image = "domains";
				// In most BridgeParameters entries in this method, the key is also a KeyFields
				// name of the screen it points to. For example, datname is the key of the
				// databases list and schema_name the key of the schema list.
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.KeyFields = new string[] { "domain_name" };
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Functions list, leading to the argument list for a function.
			if (screenId == "SCREEN_POSTGRESQL_SCHEMA_FUNCTION") {
				screen.Title = "Functions";
				// BridgeEntity is set only on the function, table, view, index, trigger,
				// constraint, domain constraint and rule lists. The domain, sequence, column and
				// browse lists leave it unset.
				screen.BridgeEntity = "FUNCTION";
				screen.ChildScreen = "SCREEN_POSTGRESQL_FUNCTION_ARGUMENTS";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				// Functions and their arguments use the Function bridge type. The schema-level
				// domain, sequence, trigger, index and domain-constraint lists use the Database
				// type instead.
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Function, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Functions";
				screen.Disclosure = true;

				// MP_ScriptButton appears on exactly the screens that set BridgeEntity, and on no
				// other screen here.
				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};

				screen.Image = "functions";
				screen.KeyFields = new string[] { "routine_name" };
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Sequences is a leaf. There is no ChildScreen and Disclosure is left at its default,
			// false.
			if (screenId == "SCREEN_POSTGRESQL_SCHEMA_SEQUENCE") {
				screen.Title = "Sequences";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Database, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Sequences";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};

				screen.Image = "sequences";
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.KeyFields = new string[] { "sequence_name" };
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Tables list. It switches to the Table bridge type, which the per-table lists below
			// also use.
			if (screenId == "SCREEN_POSTGRESQL_SCHEMA_TABLE") {
				screen.Title = "Tables";
				screen.BridgeEntity = "TABLE";

				// When IsSqlProg is true, a table's child is the query studio rather than the
				// per-table menu. That makes the whole path databases, schemas, tables, query
				// studio.
				if (Application.IsSqlProg ()) {
					screen.ChildScreen = "SCREEN_QUERY_STUDIO";
				} else {
					screen.ChildScreen = "SCREEN_POSTGRESQL_TABLE_HOME";
				}
					
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(MetroAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Table, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Tables";
				screen.Disclosure = true;

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};
				
				screen.Image = "tables";
				screen.KeyFields = new string[] { "table_name" };
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.AlternateRowView = typeof(ListAdapter);
			}

			// Schema-level trigger list, a leaf with no ChildScreen.
			if (screenId == "SCREEN_POSTGRESQL_SCHEMA_TRIGGER") {
				screen.Title = "Triggers";
				screen.BridgeEntity = "TRIGGER";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Database, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Triggers";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};

				screen.Image = "triggers";
				// Two key fields, because PostgreSQL only requires a trigger name to be unique per
				// table. The same name can therefore appear on several tables in one schema.
				screen.KeyFields = new string[] { "trigger_name", "event_object_table" };
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Views list, leading to the view column list.
			if (screenId == "SCREEN_POSTGRESQL_SCHEMA_VIEW") {
				screen.Title = "Views";
				screen.BridgeEntity = "VIEW";
				screen.ChildScreen = "SCREEN_POSTGRESQL_VIEW_COLUMN";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.View, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Views";
				screen.Disclosure = true;

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};

				screen.Image = "views";
				// A view's name is carried in table_name. The view column screen uses this field
				// as its title and ties its own table_name parameter to this screen.
				screen.KeyFields = new string[] { "table_name" };
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Schema-level index list. Its child is SCREEN_POSTGRESQL_SCHEMA_INDEX_COLUMNS, a
			// different ID from the table-level SCREEN_POSTGRESQL_INDEX_COLUMNS reached through
			// the per-table menu.
			if (screenId == "SCREEN_POSTGRESQL_SCHEMA_INDEX") {
				screen.Title = "Indexes";
				screen.BridgeEntity = "INDEX";
				screen.ChildScreen = "SCREEN_POSTGRESQL_SCHEMA_INDEX_COLUMNS";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Database, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Indexes";
				screen.Disclosure = true;

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse

			};

				screen.Image = "indexes";
				screen.KeyFields = new string[] { "indexname" };
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Column list of an index reached through the per-schema menu, with the Database
			// bridge type. On this path no table screen sits above it, so both indexname and
			// tablename are tied to the schema index screen.
			if (screenId == "SCREEN_POSTGRESQL_SCHEMA_INDEX_COLUMNS") {
				screen.Title = "Columns";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Database, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "IndexColumns";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse

			};

				screen.Image = "columns";
				// Matches the key field of the index list above.
				screen.TitleField = "indexname";
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("indexname", "SCREEN_POSTGRESQL_SCHEMA_INDEX");
				// Spelled tablename here, while the table-level index column screen uses
				// table_name. Keep each spelling as it is when editing either screen.
				screen.BridgeParameters.Add ("tablename", "SCREEN_POSTGRESQL_SCHEMA_INDEX");
				screen.KeyFields = new string[] { "column_name" };
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Domain constraint list, a leaf under the domains list.
			if (screenId == "SCREEN_POSTGRESQL_DOMAIN_CONSTRAINT") {
				screen.Title = "Constraints";
				screen.BridgeEntity = "DOMAINCONSTRAINT";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Database, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "DomainConstraints";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};

				screen.Image = "constraints";
				screen.KeyFields = new string[] { "constraint_name" };
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				// Adds domain_name, tied to the domains list, to the usual database and schema
				// entries.
				screen.BridgeParameters.Add ("domain_name", "SCREEN_POSTGRESQL_SCHEMA_DOMAIN");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Per-table menu. Within this method, only the table list leads here, and only when
			// IsSqlProg is false.
			if (screenId == "SCREEN_POSTGRESQL_TABLE_HOME") {
				screen.Title = "Objects";
				screen.DataController = typeof(MetroDataController);
				screen.RowView = typeof(MetroAdapter);
				screen.ContentIsMenu = true;
				screen.Disclosure = true;
				// table_name is the key field of the table list that leads here.
				screen.TitleField = "table_name";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_QueryButton, MP_Button.MP_HomeButton
			};

				// Six table-level screens. Each one ties table_name to the table list, datname to
				// the databases list and schema_name to the schema list.
				screen.ChildScreens = new string [] {
				"SCREEN_POSTGRESQL_TABLE_COLUMN",
				"SCREEN_POSTGRESQL_TABLE_INDEX",
				"SCREEN_POSTGRESQL_TABLE_CONSTRAINT",
				"SCREEN_POSTGRESQL_TABLE_TRIGGER",
				"SCREEN_POSTGRESQL_TABLE_RULE",
				"SCREEN_POSTGRESQL_TABLE_BROWSE_ID"
			};
			}

			// Table column list, a leaf. It uses the same bridge method name, Columns, as the view
			// column list, but with the Table bridge type.
			if (screenId == "SCREEN_POSTGRESQL_TABLE_COLUMN") {
				screen.Title = "Columns";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Table, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Columns";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse

			};

				screen.Image = "columns";
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("table_name", "SCREEN_POSTGRESQL_SCHEMA_TABLE");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.KeyFields = new string[] { "column_name" };
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Browse list. Unlike the other table-level lists, it sets no KeyFields, no
			// AlternateRowView and no expand/collapse button.
			if (screenId == "SCREEN_POSTGRESQL_TABLE_BROWSE_ID") {
				screen.Title = "Browse";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Table, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Browse";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
			};

				screen.Image = "columns";
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("table_name", "SCREEN_POSTGRESQL_SCHEMA_TABLE");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
			}

			// Table-level index list, with the Table bridge type.
			if (screenId == "SCREEN_POSTGRESQL_TABLE_INDEX") {
				screen.Title = "Indexes";
				screen.BridgeEntity = "INDEX";
				// This child takes indexname from this list and table_name from the table list.
				screen.ChildScreen = "SCREEN_POSTGRESQL_INDEX_COLUMNS";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Table, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Indexes";
				screen.Disclosure = true;

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse

			};

				screen.Image = "indexes";
				screen.KeyFields = new string[] { "indexname" };
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("table_name", "SCREEN_POSTGRESQL_SCHEMA_TABLE");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Table constraint list, leading to the constraint column list.
			if (screenId == "SCREEN_POSTGRESQL_TABLE_CONSTRAINT") {
				screen.Title = "Constraints";
				screen.BridgeEntity = "CONSTRAINT";
				screen.ChildScreen = "SCREEN_POSTGRESQL_CONSTRAINT_COLUMNS";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Table, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Constraints";
				screen.Disclosure = true;

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};

				screen.Image = "constraints";
				// Two key fields, since the same constraint name can occur on more than one table.
				screen.KeyFields = new string[] { "constraint_name", "table_name" };
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("table_name", "SCREEN_POSTGRESQL_SCHEMA_TABLE");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Table-level trigger list. It shares the TRIGGER entity and Triggers method name with
			// the schema-level list, but uses the Table bridge type.
			if (screenId == "SCREEN_POSTGRESQL_TABLE_TRIGGER") {
				screen.Title = "Triggers";
				screen.BridgeEntity = "TRIGGER";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Table, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Triggers";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};

				screen.Image = "triggers";
				// Uses table_name here, where the schema-level trigger list uses
				// event_object_table as its second key.
				screen.KeyFields = new string[] { "trigger_name", "table_name" };
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("table_name", "SCREEN_POSTGRESQL_SCHEMA_TABLE");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Rule list, a leaf keyed by rule name plus table.
			if (screenId == "SCREEN_POSTGRESQL_TABLE_RULE") {
				screen.Title = "Rules";
				screen.BridgeEntity = "RULE";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Table, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Rules";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse
			};

				screen.Image = "rules";
				screen.KeyFields = new string[] { "rulename", "table_name" };
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				screen.BridgeParameters.Add ("table_name", "SCREEN_POSTGRESQL_SCHEMA_TABLE");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Column list of one table constraint, a leaf.
			if (screenId == "SCREEN_POSTGRESQL_CONSTRAINT_COLUMNS") {
				screen.Title = "Columns";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Table, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "ConstraintColumns";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse

			};

				screen.Image = "columns";
				// constraint_name matches the first key field of the constraint list above.
				screen.TitleField = "constraint_name";
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				// Tied to the constraint list, with table_name tied to the table list. This screen
				// adds no schema_name entry.
				screen.BridgeParameters.Add ("constraint_name", "SCREEN_POSTGRESQL_TABLE_CONSTRAINT");
				screen.BridgeParameters.Add ("table_name", "SCREEN_POSTGRESQL_SCHEMA_TABLE");
				screen.KeyFields = new string[] { "column_name" };
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Table-level index columns. It has the same IndexColumns method as the schema-level
			// screen, but uses the Table bridge type.
			if (screenId == "SCREEN_POSTGRESQL_INDEX_COLUMNS") {
				screen.Title = "Columns";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Table, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "IndexColumns";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse

			};

				screen.Image = "columns";
				screen.TitleField = "indexname";
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				// indexname comes from the table-level index list, and table_name from the table
				// list.
				screen.BridgeParameters.Add ("indexname", "SCREEN_POSTGRESQL_TABLE_INDEX");
				screen.BridgeParameters.Add ("table_name", "SCREEN_POSTGRESQL_SCHEMA_TABLE");
				screen.KeyFields = new string[] { "column_name" };
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Column list of a view, a leaf, using the View bridge type.
			if (screenId == "SCREEN_POSTGRESQL_VIEW_COLUMN") {
				screen.Title = "Columns";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.View, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Columns";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse

			};

				screen.TitleField = "table_name";
				screen.Image = "columns";
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				// Tied to the views screen, not the table list, even though the key name is the
				// same as on the table-level screens.
				screen.BridgeParameters.Add ("table_name", "SCREEN_POSTGRESQL_SCHEMA_VIEW");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.KeyFields = new string[] { "column_name" };
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Argument list of a function, a leaf.
			if (screenId == "SCREEN_POSTGRESQL_FUNCTION_ARGUMENTS") {
				screen.Title = "Arguments";
				screen.DataController = typeof(PostgreSqlBridgeDataController);
				screen.RowView = typeof(ListAdapter);
				screen.BridgeType = "BrideDex.Bridge.PostgreSql.Function, BrideDex.Bridge.PostgreSql";
				screen.BridgeMethod = "Arguments";

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_ExpandCollapse

			};

				screen.Image = "arguments";
				screen.KeyFields = new string[] { "parameter_name" };
				// routine_name is the key field of the function list above.
				screen.TitleField = "routine_name";
				screen.BridgeParameters.Add ("datname", "SCREEN_POSTGRESQL_DATABASES");
				// Tied to the function list, whose KeyFields is routine_name. Here the parameter
				// key and the named screen's key field differ.
				screen.BridgeParameters.Add ("specific_name", "SCREEN_POSTGRESQL_SCHEMA_FUNCTION");
				screen.BridgeParameters.Add ("schema_name", "SCREEN_POSTGRESQL_SCHEMA");
				screen.AlternateRowView = typeof(MetroAdapter);
			}

			// Plain query screen. It uses PostgreSqlQueryDataController, with SCREEN_QUERY_RESULT
			// as its child, and sets no BridgeType or BridgeMethod.
			if (screenId == "SCREEN_QUERY_DATABASE") {
				screen.Title = "Query";
				// Copies Application from the calling screen. If parent or parent.Screen is null,
				// this throws a NullReferenceException for this ID and for the query studio.
				screen.Application = parent.Screen.Application;
				screen.ChildScreen = "SCREEN_QUERY_RESULT";
				screen.DataController = typeof(PostgreSqlQueryDataController);

				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_MailButton, 
				MP_Button.MP_HomeButton
			};
			}

			// Query studio, the child of a table when IsSqlProg is true. It has the same
			// controller and child as the plain query screen.
			if (screenId == "SCREEN_QUERY_STUDIO") {
				screen.Title = "Query";
				screen.Application = parent.Screen.Application;
				screen.ChildScreen = "SCREEN_QUERY_RESULT";
				screen.DataController = typeof(PostgreSqlQueryDataController);

				// Adds save and open buttons to the mail and home buttons of the plain query
				// screen.
				screen.Buttons = new MP_Button[] { 
				MP_Button.MP_MailButton, 
				MP_Button.MP_HomeButton,
				MP_Button.MP_SaveButton,
				MP_Button.MP_OpenButton
			};

				// The only screen here that sets MainFragment.
				screen.MainFragment = typeof(QueryStudioFragment);
			}
				
			// When no block matched, the result still carries the ID and the empty parameter map,
			// with every other property at its default.
			return screen;
		}
	}
}
