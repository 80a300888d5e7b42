/*
 * Builds the configuration for each screen of an Oracle database browser from a screen ID string.
 * Each call fills a fresh OracleBridgeScreenData with a title, toolbar buttons, row adapters and a
 * data controller, and list screens also get a bridge type, method and parameters. Screens link to
 * each other by ID: ChildScreen or ChildScreens names the IDs that lead from users to an objects
 * menu, then to tables, views, indexes and other object lists, and then to their columns or
 * arguments. Some screens read context from the parent: the application for the query screens, and
 * its ID and first key field for the dependency and reference screens. Application.IsSqlProg and
 * the display width change the drill-down path and the toolbar of the users and tables screens.
 */
using System.Collections.Generic;
using TelroTor.Adapters;
using TelroTor.Controllers;
using Android.Content.Res;
using TelroTor.Instruments;
using TelroTor.Model;
using TelroTor.Fragments;
using System.Linq;

namespace TelroTor.Oracle
{
	/// <summary>
	/// Has no fields, and every call builds a new screen object, so a caller that changes one
	/// returned screen does not affect any other.
	/// </summary>
	public static class OracleScreenFactory
	{
		/// <summary>
		/// Configures the screen through the one if block whose literal matches screenId. The
		/// blocks are separate ifs rather than else-ifs, but each compares against a different
		/// literal, so at most one runs. An unknown or null ID comes back with only ID and an empty
		/// BridgeParameters set. parent must be non-null because parent.Screen is read for every
		/// ID.
		/// </summary>
		public static OracleBridgeScreenData GetScreen(string screenId, Parent parent)
		{
			var screen = new OracleBridgeScreenData();
			screen.ID = screenId;
			// Starts empty for each screen. Each entry pairs a key field name with the ID of the
			// ancestor screen whose KeyFields holds that name, for example USERNAME with
			// SCREEN_ORACLE_USERS, whose KeyFields is USERNAME. The add/edit and query screens add
			// no entries.
			screen.BridgeParameters = new OrderedDictionary<string, string>();
			// Null when the parent's screen is not an OracleBridgeScreenData. Only the dependency
			// and reference blocks read it, and there it must be non-null with at least one key
			// field, or those blocks throw.
			OracleBridgeScreenData oracleBridgeScreenData = parent.Screen as OracleBridgeScreenData;
			if (screenId == "SCREEN_ORACLE_USERS")
			{
				screen.Title = "Users";
				// In the SqlProg case the users list skips the per-user objects menu and leads
				// straight to that user's tables.
				if (Application.IsSqlProg())
				{
					screen.ChildScreen = "SCREEN_ORACLE_TABLE";
					screen.Image = "user";
				}
				else
					screen.ChildScreen = "SCREEN_ORACLE_USER_HOME";
				// Users is the only list here with MetroAdapter as RowView and ListAdapter as
				// AlternateRowView; the other list screens use the reverse.
				screen.RowView = typeof(MetroAdapter);
				screen.Disclosure = true;
				screen.TitleField = "Name";
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_QueryButton,
				MP_Button.MP_RefreshButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				// BridgeType strings use the "type name, assembly name" form, and BridgeMethod
				// names a member of that type.
				screen.BridgeType = "MakeProg.Bridge.Oracle.User, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "GetAllUsers";
				// USERNAME matches the key that every descendant list screen pairs with
				// SCREEN_ORACLE_USERS in its BridgeParameters.
				screen.KeyFields = new string[]
				{
				"USERNAME"
				};
				screen.AlternateRowView = typeof(ListAdapter);
			}
			// A menu screen rather than a list: it uses MetroDataController with ContentIsMenu and
			// a ChildScreens array, and sets no bridge type or key fields. TitleField USERNAME is
			// the key field of the users screen above it.
			if (screenId == "SCREEN_ORACLE_USER_HOME")
			{
				screen.Title = "Objects";
				screen.DataController = typeof(MetroDataController);
				screen.RowView = typeof(MetroAdapter);
				screen.Disclosure = true;
				screen.TitleField = "USERNAME";
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_QueryButton,
				MP_Button.MP_HomeButton
				};
				// Ten object-type screens. Each ID here has its own block further down; an ID
				// without a block would come back with only ID set.
				screen.ChildScreens = new string[]
				{
				"SCREEN_ORACLE_TABLE",
				"SCREEN_ORACLE_VIEW",
				"SCREEN_ORACLE_INDEX",
				"SCREEN_ORACLE_PROCEDURE",
				"SCREEN_ORACLE_FUNCTION",
				"SCREEN_ORACLE_TRIGGER",
				"SCREEN_ORACLE_TYPE",
				"SCREEN_ORACLE_SEQUENCE",
				"SCREEN_ORACLE_SYNONYM",
				"SCREEN_ORACLE_PACKAGE"
				};
				screen.ContentIsMenu = true;
				screen.Image = "user";
			}
			if (screenId == "SCREEN_ORACLE_TABLE")
			{
				screen.Title = "Tables";
				// In SqlProg a table leads into the query studio, and the toolbar has no add, edit
				// or delete buttons. Otherwise a table opens the per-table objects menu.
				if (Application.IsSqlProg())
				{
					screen.ChildScreen = "SCREEN_QUERY_STUDIO";
					screen.Buttons = new MP_Button[]
					{
					MP_Button.MP_RefreshButton,
					MP_Button.MP_QueryButton,
					MP_Button.MP_SearchButton,
					MP_Button.MP_DetailButton,
					MP_Button.MP_ScriptButton,
					MP_Button.MP_DependentButton,
					MP_Button.MP_ReferenceButton,
					MP_Button.MP_HomeButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_ExpandCollapse
					};
				}
				else
				{
					screen.ChildScreen = "SCREEN_ORACLE_TABLE_HOME";
					// The width picks the toolbar. When the display's pixel width exceeds
					// dpToPx(429), Add, Edit and Delete get separate buttons (13 in all);
					// otherwise they merge into MP_AddEditDeleteButton (11 in all). For example,
					// if dpToPx(429) returned 858, a 1080-pixel-wide display would get the first
					// list and a 720-pixel one the second. The width is read only once, while this
					// screen is built.
					if (ResourceManager.GetScreenSize().WidthPixels > ResourceManager.dpToPx(429))
						screen.Buttons = new MP_Button[]
						{
						MP_Button.MP_AddButton,
						MP_Button.MP_EditButton,
						MP_Button.MP_DeleteButton,
						MP_Button.MP_RefreshButton,
						MP_Button.MP_QueryButton,
						MP_Button.MP_SearchButton,
						MP_Button.MP_DetailButton,
						MP_Button.MP_ScriptButton,
						MP_Button.MP_DependentButton,
						MP_Button.MP_ReferenceButton,
						MP_Button.MP_HomeButton,
						MP_Button.MP_MailButton,
						MP_Button.MP_ExpandCollapse
						};
					else
						screen.Buttons = new MP_Button[]
						{
						MP_Button.MP_AddEditDeleteButton,
						MP_Button.MP_RefreshButton,
						MP_Button.MP_QueryButton,
						MP_Button.MP_SearchButton,
						MP_Button.MP_DetailButton,
						MP_Button.MP_ScriptButton,
						MP_Button.MP_DependentButton,
						MP_Button.MP_ReferenceButton,
						MP_Button.MP_HomeButton,
						MP_Button.MP_MailButton,
						MP_Button.MP_ExpandCollapse
						};
				}
				// Both branches above share the settings from here on; only ChildScreen and
				// Buttons depend on SqlProg and the width.
				screen.RowView = typeof(ListAdapter);
				screen.Disclosure = true;
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Table, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Tables";
				// TABLE_NAME is the key that the per-table child screens pair with
				// SCREEN_ORACLE_TABLE. A dependency or reference screen opened from here also
				// takes it as its first parameter.
				screen.KeyFields = new string[]
				{
				"TABLE_NAME"
				};
				// Entries are added from the nearest ancestor outward. Here the user is the only
				// ancestor needed.
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				// BridgeEntity is set only on screens that list one kind of schema object (table,
				// view, index, package, procedure, function, trigger, type, sequence, synonym,
				// constraint). Column, argument, browse, dependency, reference and menu screens
				// leave it unset.
				screen.BridgeEntity = "TABLE";
				screen.Image = "tables";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			// Table add/edit screen. It sets DetermineBridgeParameters to a name instead of adding
			// BridgeParameters or KeyFields, and it names both a main fragment and a detail
			// fragment. Its Table type with method Columns is the same pair the table's columns
			// screen uses.
			if (screenId == "SCREEN_ORACLE_TABLE_ADD_EDIT_ID")
			{
				screen.Title = "Table";
				screen.DataController = typeof(OracleTableAddEditDataController);
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_HomeButton,
				MP_Button.MP_AddButton,
				MP_Button.MP_EditButton,
				MP_Button.MP_DeleteButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_MailButton
				};
				screen.BridgeType = "MakeProg.Bridge.Oracle.Table, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Columns";
				screen.DetermineBridgeParameters = "tableParameters";
				screen.DetailFragment = typeof(OracleColumnDetailFragment);
				screen.MainFragment = typeof(OracleTableAddEditFragment);
			}
			// A view leads into its own objects menu, SCREEN_ORACLE_VIEW_HOME_ID, not straight
			// into columns.
			if (screenId == "SCREEN_ORACLE_VIEW")
			{
				screen.Title = "Views";
				screen.ChildScreen = "SCREEN_ORACLE_VIEW_HOME_ID";
				screen.RowView = typeof(ListAdapter);
				screen.Disclosure = true;
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_DependentButton,
				MP_Button.MP_ReferenceButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.View, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Views";
				// VIEW_NAME is the key that the view's columns and triggers screens pair with
				// SCREEN_ORACLE_VIEW.
				screen.KeyFields = new string[]
				{
				"VIEW_NAME"
				};
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.BridgeEntity = "VIEW";
				screen.Image = "views";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			// Schema-wide indexes use the Database bridge type. The per-table indexes screen names
			// a method with the same name, Indexes, on the Table type, so BridgeType is the only
			// thing that tells them apart.
			if (screenId == "SCREEN_ORACLE_INDEX")
			{
				screen.Title = "Indexes";
				screen.ChildScreen = "SCREEN_ORACLE_INDEX_COLUMNS";
				screen.RowView = typeof(ListAdapter);
				screen.Disclosure = true;
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Database, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Indexes";
				screen.KeyFields = new string[]
				{
				"INDEX_NAME"
				};
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.BridgeEntity = "INDEX";
				screen.Image = "indexes";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			// TitleField INDEX_NAME is the key field of the indexes screen above. The parameters
			// carry the index first, then the user.
			if (screenId == "SCREEN_ORACLE_INDEX_COLUMNS")
			{
				screen.Title = "Columns";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Database, MakeProg.Bridge.Oracle";
				// IndexColumns is also the method of the per-table index columns screen, which
				// uses the Table type instead of Database.
				screen.BridgeMethod = "IndexColumns";
				screen.TitleField = "INDEX_NAME";
				screen.KeyFields = new string[]
				{
				"COLUMN_NAME"
				};
				screen.BridgeParameters.Add("INDEX_NAME", "SCREEN_ORACLE_INDEX");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.AlternateRowView = typeof(MetroAdapter);
				screen.Image = "columns";
			}
			// Packages key on OBJECT_NAME. That key travels down two levels, to members and then
			// to arguments.
			if (screenId == "SCREEN_ORACLE_PACKAGE")
			{
				screen.Title = "Packages";
				screen.ChildScreen = "SCREEN_ORACLE_PACKAGE_CHILDREN";
				screen.RowView = typeof(ListAdapter);
				screen.Disclosure = true;
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_DependentButton,
				MP_Button.MP_ReferenceButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Package, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Packages";
				screen.KeyFields = new string[]
				{
				"OBJECT_NAME"
				};
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.BridgeEntity = "PACKAGE";
				screen.Image = "packages";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			// Package members screen. Each drill-down level from packages adds one
			// BridgeParameters entry, so the arguments screen below ends up with three.
			if (screenId == "SCREEN_ORACLE_PACKAGE_CHILDREN")
			{
				screen.Title = "Columns";
				screen.ChildScreen = "SCREEN_ORACLE_PACKAGE_ARGUMENTS";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Package, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Children";
				// OBJECT_NAME is the packages screen's key field, so the title comes from the
				// package row the user chose.
				screen.TitleField = "OBJECT_NAME";
				screen.KeyFields = new string[]
				{
				"PROCEDURE_NAME"
				};
				screen.BridgeParameters.Add("OBJECT_NAME", "SCREEN_ORACLE_PACKAGE");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.Disclosure = true;
				screen.AlternateRowView = typeof(MetroAdapter);
				screen.Image = "procedures";
			}
			if (screenId == "SCREEN_ORACLE_PACKAGE_ARGUMENTS")
			{
				screen.Title = "Columns";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Package, MakeProg.Bridge.Oracle";
				// Arguments is also the method name on the Procedure and Function types below;
				// BridgeType decides which one is meant.
				screen.BridgeMethod = "Arguments";
				screen.TitleField = "PROCEDURE_NAME";
				screen.KeyFields = new string[]
				{
				"ARGUMENT_NAME"
				};
				// Three entries, nearest first: the member from SCREEN_ORACLE_PACKAGE_CHILDREN
				// (key PROCEDURE_NAME), the package from SCREEN_ORACLE_PACKAGE (key OBJECT_NAME),
				// then the user.
				screen.BridgeParameters.Add("PROCEDURE_NAME", "SCREEN_ORACLE_PACKAGE_CHILDREN");
				screen.BridgeParameters.Add("OBJECT_NAME", "SCREEN_ORACLE_PACKAGE");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.AlternateRowView = typeof(MetroAdapter);
				screen.Image = "arguments";
			}
			// Procedures and functions key on OBJECT_NAME, like packages. Their argument screens
			// therefore pair OBJECT_NAME with their own parent screen's ID rather than with the
			// packages screen.
			if (screenId == "SCREEN_ORACLE_PROCEDURE")
			{
				screen.Title = "Procedures";
				screen.ChildScreen = "SCREEN_ORACLE_PROCEDURE_ARGUMENTS";
				screen.RowView = typeof(ListAdapter);
				screen.Disclosure = true;
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_DependentButton,
				MP_Button.MP_ReferenceButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Procedure, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Procedures";
				screen.KeyFields = new string[]
				{
				"OBJECT_NAME"
				};
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.BridgeEntity = "PROCEDURE";
				screen.Image = "procedures";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_ORACLE_PROCEDURE_ARGUMENTS")
			{
				screen.Title = "Arguments";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Procedure, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Arguments";
				screen.TitleField = "OBJECT_NAME";
				screen.KeyFields = new string[]
				{
				"ARGUMENT_NAME"
				};
				// OBJECT_NAME resolves against SCREEN_ORACLE_PROCEDURE here. The function
				// arguments block pairs the same key with SCREEN_ORACLE_FUNCTION.
				screen.BridgeParameters.Add("OBJECT_NAME", "SCREEN_ORACLE_PROCEDURE");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.AlternateRowView = typeof(MetroAdapter);
				screen.Image = "arguments";
			}
			if (screenId == "SCREEN_ORACLE_FUNCTION")
			{
				screen.Title = "Functions";
				screen.ChildScreen = "SCREEN_ORACLE_FUNCTION_ARGUMENTS";
				screen.RowView = typeof(ListAdapter);
				screen.Disclosure = true;
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_DependentButton,
				MP_Button.MP_ReferenceButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Function, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Functions";
				screen.KeyFields = new string[]
				{
				"OBJECT_NAME"
				};
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.BridgeEntity = "FUNCTION";
				screen.Image = "functions";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_ORACLE_FUNCTION_ARGUMENTS")
			{
				screen.Title = "Columns";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				// Same Arguments method name as for procedures, but on the Function type.
				screen.BridgeType = "MakeProg.Bridge.Oracle.Function, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Arguments";
				screen.TitleField = "OBJECT_NAME";
				screen.KeyFields = new string[]
				{
				"ARGUMENT_NAME"
				};
				screen.BridgeParameters.Add("OBJECT_NAME", "SCREEN_ORACLE_FUNCTION");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.AlternateRowView = typeof(MetroAdapter);
				screen.Image = "arguments";
			}
			// Triggers, types, sequences and synonyms set no ChildScreen and leave Disclosure
			// unset. In the SCREEN_ORACLE_ blocks, Disclosure is set exactly where ChildScreen or
			// ChildScreens is set.
			if (screenId == "SCREEN_ORACLE_TRIGGER")
			{
				screen.Title = "Triggers";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_DependentButton,
				MP_Button.MP_ReferenceButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				// Triggers, types, sequences and synonyms are listed per user through the Database
				// type. Table and view triggers use their own types further down.
				screen.BridgeType = "MakeProg.Bridge.Oracle.Database, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Triggers";
				screen.KeyFields = new string[]
				{
				"TRIGGER_NAME"
				};
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.BridgeEntity = "TRIGGER";
				screen.Image = "triggers";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_ORACLE_TYPE")
			{
				screen.Title = "Types";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_DependentButton,
				MP_Button.MP_ReferenceButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Database, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Types";
				screen.KeyFields = new string[]
				{
				"TYPE_NAME"
				};
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.BridgeEntity = "TYPE";
				screen.Image = "types";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_ORACLE_SEQUENCE")
			{
				screen.Title = "Sequences";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_DependentButton,
				MP_Button.MP_ReferenceButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Database, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Sequences";
				screen.KeyFields = new string[]
				{
				"SEQUENCE_NAME"
				};
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.BridgeEntity = "SEQUENCE";
				screen.Image = "sequences";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_ORACLE_SYNONYM")
			{
				screen.Title = "Synonyms";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Database, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Synonyms";
				screen.KeyFields = new string[]
				{
				"SYNONYM_NAME"
				};
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.BridgeEntity = "SYNONYM";
				screen.Image = "aliases";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			// Per-table menu reached from the non-SqlProg tables list. TitleField TABLE_NAME is
			// the tables screen's key field.
			if (screenId == "SCREEN_ORACLE_TABLE_HOME")
			{
				screen.Title = "Objects";
				screen.DataController = typeof(MetroDataController);
				screen.RowView = typeof(MetroAdapter);
				screen.Disclosure = true;
				screen.TitleField = "TABLE_NAME";
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_QueryButton,
				MP_Button.MP_HomeButton
				};
				// Four detail lists plus a data browse screen; each ID has its own block below.
				screen.ChildScreens = new string[]
				{
				"SCREEN_ORACLE_TABLE_COLUMN",
				"SCREEN_ORACLE_TABLE_CONSTRAINT",
				"SCREEN_ORACLE_TABLE_INDEX",
				"SCREEN_ORACLE_TABLE_TRIGGER",
				"SCREEN_ORACLE_TABLE_BROWSE_ID"
				};
				screen.ContentIsMenu = true;
			}
			// Browse sets no KeyFields, BridgeEntity or AlternateRowView. It only needs the table
			// and user as parameters.
			if (screenId == "SCREEN_ORACLE_TABLE_BROWSE_ID")
			{
				screen.Title = "Browse";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Table, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Browse";
				screen.BridgeParameters.Add("TABLE_NAME", "SCREEN_ORACLE_TABLE");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.Image = "columns";
			}
			// Uses the same Columns method on the Table type as the add/edit screen. This screen,
			// unlike that one, takes its parameters from the table and user screens.
			if (screenId == "SCREEN_ORACLE_TABLE_COLUMN")
			{
				screen.Title = "Columns";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Table, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Columns";
				screen.KeyFields = new string[]
				{
				"COLUMN_NAME"
				};
				screen.BridgeParameters.Add("TABLE_NAME", "SCREEN_ORACLE_TABLE");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.Image = "columns";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			// Constraints lead to their columns and key on CONSTRAINT_NAME, which the child screen
			// uses as its title field and parameter.
			if (screenId == "SCREEN_ORACLE_TABLE_CONSTRAINT")
			{
				screen.Title = "Constraints";
				screen.ChildScreen = "SCREEN_ORACLE_TABLE_CONSTRAINT_COLUMNS";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Table, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Constraints";
				screen.KeyFields = new string[]
				{
				"CONSTRAINT_NAME"
				};
				screen.BridgeParameters.Add("TABLE_NAME", "SCREEN_ORACLE_TABLE");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.Disclosure = true;
				screen.BridgeEntity = "CONSTRAINT";
				screen.Image = "constraints";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_ORACLE_TABLE_CONSTRAINT_COLUMNS")
			{
				screen.Title = "Columns";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Table, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "ConstraintColumns";
				screen.TitleField = "CONSTRAINT_NAME";
				screen.KeyFields = new string[]
				{
				"COLUMN_NAME"
				};
				// The table comes first, then the constraint, both paired with the IDs of the
				// screens above this one.
				screen.BridgeParameters.Add("TABLE_NAME", "SCREEN_ORACLE_TABLE");
				screen.BridgeParameters.Add("CONSTRAINT_NAME", "SCREEN_ORACLE_TABLE_CONSTRAINT");
				screen.AlternateRowView = typeof(MetroAdapter);
				screen.Image = "columns";
			}
			// Per-table indexes lead to SCREEN_ORACLE_TABLE_INDEX_COLUMNS, not to the schema-wide
			// SCREEN_ORACLE_INDEX_COLUMNS.
			if (screenId == "SCREEN_ORACLE_TABLE_INDEX")
			{
				screen.Title = "Indexes";
				screen.ChildScreen = "SCREEN_ORACLE_TABLE_INDEX_COLUMNS";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Table, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Indexes";
				screen.KeyFields = new string[]
				{
				"INDEX_NAME"
				};
				screen.BridgeParameters.Add("TABLE_NAME", "SCREEN_ORACLE_TABLE");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.Disclosure = true;
				screen.BridgeEntity = "INDEX";
				screen.Image = "indexes";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_ORACLE_TABLE_INDEX_COLUMNS")
			{
				screen.Title = "Columns";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Table, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "IndexColumns";
				screen.TitleField = "INDEX_NAME";
				screen.KeyFields = new string[]
				{
				"COLUMN_NAME"
				};
				// INDEX_NAME pairs with the per-table indexes screen here. The schema-wide index
				// columns block pairs the same key with SCREEN_ORACLE_INDEX.
				screen.BridgeParameters.Add("INDEX_NAME", "SCREEN_ORACLE_TABLE_INDEX");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.AlternateRowView = typeof(MetroAdapter);
				screen.Image = "columns";
			}
			if (screenId == "SCREEN_ORACLE_TABLE_TRIGGER")
			{
				screen.Title = "Triggers";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Table, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Triggers";
				screen.KeyFields = new string[]
				{
				"TRIGGER_NAME"
				};
				screen.BridgeParameters.Add("TABLE_NAME", "SCREEN_ORACLE_TABLE");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.BridgeEntity = "TRIGGER";
				screen.Image = "triggers";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			// Per-view menu with two child screens. TitleField VIEW_NAME is the views screen's key
			// field.
			if (screenId == "SCREEN_ORACLE_VIEW_HOME_ID")
			{
				screen.Title = "Objects";
				screen.DataController = typeof(MetroDataController);
				screen.RowView = typeof(MetroAdapter);
				screen.Disclosure = true;
				screen.TitleField = "VIEW_NAME";
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_QueryButton,
				MP_Button.MP_HomeButton
				};
				screen.ChildScreens = new string[]
				{
				"SCREEN_ORACLE_VIEW_COLUMN",
				"SCREEN_ORACLE_VIEW_TRIGGER"
				};
				screen.ContentIsMenu = true;
			}
			if (screenId == "SCREEN_ORACLE_VIEW_COLUMN")
			{
				// Same Columns method name as the table columns screen, but on the View type, with
				// VIEW_NAME as the parent key.
				screen.Title = "Columns";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.View, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Columns";
				screen.KeyFields = new string[]
				{
				"COLUMN_NAME"
				};
				screen.BridgeParameters.Add("VIEW_NAME", "SCREEN_ORACLE_VIEW");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.Image = "columns";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			if (screenId == "SCREEN_ORACLE_VIEW_TRIGGER")
			{
				screen.Title = "Triggers";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_ScriptButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.View, MakeProg.Bridge.Oracle";
				screen.BridgeMethod = "Triggers";
				screen.KeyFields = new string[]
				{
				"TRIGGER_NAME"
				};
				screen.BridgeParameters.Add("VIEW_NAME", "SCREEN_ORACLE_VIEW");
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.BridgeEntity = "TRIGGER";
				screen.Image = "triggers";
				screen.AlternateRowView = typeof(MetroAdapter);
			}
			// Dependency list. Its parameters come from whichever screen opened it, not from a
			// fixed ancestor.
			if (screenId == "SCREEN_ORACLE_DEPENDENCY")
			{
				screen.Title = "Dependencies";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Database, MakeProg.Bridge.Oracle";
				// The methods are swapped by parent. Opened from tables or views, this screen
				// names Dependencies; from any other parent it names References. For example, a
				// parent of SCREEN_ORACLE_TABLE gives Dependencies and SCREEN_ORACLE_PROCEDURE
				// gives References. SCREEN_ORACLE_REFERENCE does the reverse.
				if (parent.Screen.ID == "SCREEN_ORACLE_TABLE" || parent.Screen.ID == "SCREEN_ORACLE_VIEW")
					screen.BridgeMethod = "Dependencies";
				else
					screen.BridgeMethod = "References";
				screen.KeyFields = new string[]
				{
				"NAME"
				};
				// The first entry pairs the parent's first key field with the parent's ID. From
				// SCREEN_ORACLE_TABLE it is (TABLE_NAME, SCREEN_ORACLE_TABLE); from
				// SCREEN_ORACLE_PACKAGE it is (OBJECT_NAME, SCREEN_ORACLE_PACKAGE). This line
				// needs the cast parent to be non-null with a non-empty KeyFields.
				screen.BridgeParameters.Add(oracleBridgeScreenData.KeyFields.First<string>(), oracleBridgeScreenData.ID);
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.AlternateRowView = typeof(MetroAdapter);
				screen.Image = "odependency";
			}
			// Mirror of the dependency screen, with the same parent-derived parameters and the
			// opposite method choice.
			if (screenId == "SCREEN_ORACLE_REFERENCE")
			{
				screen.Title = "References";
				screen.RowView = typeof(ListAdapter);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_RefreshButton,
				MP_Button.MP_QueryButton,
				MP_Button.MP_SearchButton,
				MP_Button.MP_DetailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_MailButton,
				MP_Button.MP_ExpandCollapse
				};
				screen.DataController = typeof(OracleBridgeDataController);
				screen.BridgeType = "MakeProg.Bridge.Oracle.Database, MakeProg.Bridge.Oracle";
				// From SCREEN_ORACLE_VIEW this names References; from SCREEN_ORACLE_FUNCTION it
				// names Dependencies.
				if (parent.Screen.ID == "SCREEN_ORACLE_TABLE" || parent.Screen.ID == "SCREEN_ORACLE_VIEW")
					screen.BridgeMethod = "References";
				else
					screen.BridgeMethod = "Dependencies";
				screen.KeyFields = new string[]
				{
				"NAME"
				};
				// Same parent-derived entry as in the dependency block, so the same requirement on
				// the parent applies.
				screen.BridgeParameters.Add(oracleBridgeScreenData.KeyFields.First<string>(), oracleBridgeScreenData.ID);
				screen.BridgeParameters.Add("USERNAME", "SCREEN_ORACLE_USERS");
				screen.AlternateRowView = typeof(MetroAdapter);
				screen.Image = "oreference";
			}
			// Query screens copy the parent's Application instead of setting bridge fields, use
			// OracleQueryDataController, and both lead to SCREEN_QUERY_RESULT.
			if (screenId == "SCREEN_QUERY_DATABASE")
			{
				screen.Title = "Query";
				screen.Application = parent.Screen.Application;
				screen.ChildScreen = "SCREEN_QUERY_RESULT";
				screen.DataController = typeof(OracleQueryDataController);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton
				};
			}
			// The studio is the SqlProg tables list's child. It differs from SCREEN_QUERY_DATABASE
			// only in its save and open buttons and in naming QueryStudioFragment as the main
			// fragment.
			if (screenId == "SCREEN_QUERY_STUDIO")
			{
				screen.Title = "Query";
				screen.Application = parent.Screen.Application;
				screen.ChildScreen = "SCREEN_QUERY_RESULT";
				screen.DataController = typeof(OracleQueryDataController);
				screen.Buttons = new MP_Button[]
				{
				MP_Button.MP_MailButton,
				MP_Button.MP_HomeButton,
				MP_Button.MP_SaveButton,
				MP_Button.MP_OpenButton
				};
				screen.MainFragment = typeof(QueryStudioFragment);
			}
			// Also reached when no block matched, returning a screen with only its ID and empty
			// parameters.
			return screen;
		}
	}
}
