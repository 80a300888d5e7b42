/*
 * Builds the settings for each TFS screen from its string id: which rows a screen loads, how they
 * are shown, which buttons it has and which screen a row leads to. The one method creates a new
 * TFSBridgeScreenData, stores the id and an empty BridgeParameters map, and then fills it in the
 * if block whose literal equals the id. Screens refer to each other only by these id strings. Menu
 * screens list their ChildScreens, list screens name one ChildScreen or a DetermineChildScreen
 * handler, and BridgeParameters entries pair a parameter name with the id of a screen higher up.
 * The parent argument is read only by the source control and source control history blocks.
 */
namespace TelroTor.TFS
{
	public static class TFSScreenFactory
	{
		/// <summary>
		/// screenId is compared with C# string equality, which is ordinal and case-sensitive. The
		/// blocks are separate ifs, not else-ifs, but every literal is different, so at most one
		/// block runs for a given id. An id that matches no block, null included, returns an object
		/// with only ID and an empty BridgeParameters set. parent may be null for every screen
		/// except SCREEN_TFS_SOURCECONTROL_HISTORY_ID, which reads parent.Screen.ID without a null
		/// check.
		/// </summary>
		public static TFSBridgeScreenData GetScreen(string screenId, Model.Parent parent)
		{
			var screenData = new TFSBridgeScreenData();
			screenData.ID = screenId;
			// The map is created before any block runs. Blocks can then Add to it directly, and a
			// screen with no fixed entries, or an unknown id, still returns an empty map rather
			// than null.
			screenData.BridgeParameters = new Instruments.OrderedDictionary<string, string>();
			// Top-level list of collections, whose rows open the collection home menu. This screen
			// and the project list use MetroAdapter for rows and ListAdapter as the alternate,
			// which is the reverse of most of the deeper list screens.
			if (screenId == "SCREEN_TFS_COLLECTION_ID")
			{
				screenData.TitleField = "Name";
				screenData.ChildScreen = "SCREEN_TFS_COLLECTION_HOME_ID";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.MetroAdapter);
				// The collection list adds no BridgeParameters entries. Many screens below it add
				// an Id entry that points back to SCREEN_TFS_COLLECTION_ID.
				screenData.BridgeType = "MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "Collections";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "collections";
				// Rows here are identified by their Collection column, and the collection home
				// screen uses the same column name as its TitleField.
				screenData.KeyFields = new string[] { "Collection" };
				screenData.AlternateRowView = typeof(Adapters.ListAdapter);
			}
			// Menu screen for one collection. It sets ContentIsMenu with MetroDataController and
			// lists its entries as ChildScreens ids, so it needs no BridgeType, BridgeMethod or
			// KeyFields.
			if (screenId == "SCREEN_TFS_COLLECTION_HOME_ID")
			{
				screenData.Title = "Objects";
				screenData.DataController = typeof(Controllers.MetroDataController);
				screenData.RowView = typeof(Adapters.MetroAdapter);
				screenData.ContentIsMenu = true;
				screenData.Disclosure = true;
				screenData.TitleField = "Collection";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_HomeButton };
				// Each of these five ids has its own block in this method. An id added here
				// without a matching block would open a screen with only ID and an empty
				// BridgeParameters.
				screenData.ChildScreens = new string[] { "SCREEN_TFS_PROJECT_ID", "SCREEN_TFS_WORKSPACE_ID", "SCREEN_TFS_SHELVESET_ID", "SCREEN_TFS_USER_ID", "SCREEN_TFS_GROUP_ID" };
				screenData.Image = "collections";
			}
			// List of projects in a collection; each row opens the project home menu.
			if (screenId == "SCREEN_TFS_PROJECT_ID")
			{
				screenData.Title = "Projects";
				screenData.ChildScreen = "SCREEN_TFS_PROJECT_HOME_ID";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.MetroAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "Projects";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "projects";
				screenData.KeyFields = new string[] { "Name" };
				// Pairs the parameter name Id with the collection screen id. This is the only
				// fixed entry, so the project list depends on exactly one screen above it.
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.AlternateRowView = typeof(Adapters.ListAdapter);
			}
			// Menu screen for one project, built the same way as the collection home but with
			// seven ChildScreens. Its TitleField, Name, is the same column the project list uses
			// as its key.
			if (screenId == "SCREEN_TFS_PROJECT_HOME_ID")
			{
				screenData.Title = "Objects";
				screenData.DataController = typeof(Controllers.MetroDataController);
				screenData.RowView = typeof(Adapters.MetroAdapter);
				screenData.ContentIsMenu = true;
				screenData.Disclosure = true;
				screenData.TitleField = "Name";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_HomeButton };
				screenData.ChildScreens = new string[] { "SCREEN_TFS_QUERY_ID", "SCREEN_TFS_WORKITEM_ID", "SCREEN_TFS_BUILD_ID", "SCREEN_TFS_BRANCH_ID", "SCREEN_TFS_PENDINGSET_ID", "SCREEN_TFS_LABEL_ID", "SCREEN_TFS_SOURCE_CONTROL_ID" };
				screenData.Image = "projects";
			}
			// List of queries for a project. Its rows are shown with ListAdapter and MetroAdapter
			// is the alternate, as on most of the deeper list screens.
			if (screenId == "SCREEN_TFS_QUERY_ID")
			{
				screenData.Title = "Queries";
				// ChildScreen points back to this same screen, so query folders can be nested.
				// DetermineChildScreen is also set; its handler returns this ChildScreen for
				// folders and the query result screen otherwise.
				screenData.ChildScreen = "SCREEN_TFS_QUERY_ID";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Query, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "Queries";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "workitemqueries";
				screenData.KeyFields = new string[] { "Name" };
				// Parameters and the child screen are worked out by named handlers rather than
				// fixed mappings. The queries screen is under the project home screen, so those
				// handlers supply the collection id, the project name and the folder path.
				screenData.DetermineBridgeParameters = "queryParameters";
				screenData.DetermineChildScreen = "queryChildScreen";
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Result rows of one query. No block in this method lists this id as a ChildScreen or
			// in ChildScreens, and it sets neither ChildScreen nor Disclosure.
			if (screenId == "SCREEN_TFS_EXECUTE_QUERY_ID")
			{
				screenData.Title = "Result";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Query, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "ExecuteQuery";
				screenData.Buttons = new Model.MP_Button[] {Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_AddButton, Model.MP_Button.MP_EditButton, Model.MP_Button.MP_ExpandCollapse};
				screenData.Image = "workitems";
				screenData.TitleField = "Name";
				// This screen has no fixed BridgeParameters; it relies entirely on the
				// "executeQueryParameters" handler. It has no ChildScreen; Add and Edit open the
				// TFSWorkItemFragment set as DetailFragment.
				screenData.DetermineBridgeParameters = "executeQueryParameters";
				// Rows are keyed by Id. The Add and Edit buttons in its button set appear together
				// with DetailFragment on all four work item screens in this method.
				screenData.KeyFields = new string[] { "Id" };
				screenData.DetailFragment = typeof(TFSWorkItemFragment);
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Work items of one project. Unlike the other work item screens, it gets its
			// parameters only from fixed entries and has no handler.
			if (screenId == "SCREEN_TFS_WORKITEM_ID")
			{
				screenData.Title = "WorkItems";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.WorkItem, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "ProjectWorkItems";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_AddButton, Model.MP_Button.MP_EditButton, Model.MP_Button.MP_ExpandCollapse};
				screenData.Image = "workitems";
				screenData.KeyFields = new string[] { "Id" };
				// Entries go in as Id and then Name, each paired with the screen id one level up.
				// The same pair appears on the build, branch, pending set, label and source
				// control lists.
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.BridgeParameters.Add("Name", "SCREEN_TFS_PROJECT_ID");
				screenData.DetailFragment = typeof(TFSWorkItemFragment);
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Changesets linked to a work item. No block here names this id as a child. This
			// screen, the build changesets and the source control history all use
			// SCREEN_TFS_CHANGESET_CHANGES_ID as ChildScreen, each with its own BridgeType and
			// BridgeMethod.
			if (screenId == "SCREEN_TFS_WORKITEM_CHANGESET_ID")
			{
				screenData.Title = "ChangeSets";
				screenData.ChildScreen = "SCREEN_TFS_CHANGESET_CHANGES_ID";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.WorkItem, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "ChangeSets";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_NoteButton, Model.MP_Button.MP_ExpandCollapse};
				screenData.Image = "thistory";
				// This screen has no fixed BridgeParameters entries, so all its parameters come
				// from the named handler.
				screenData.DetermineBridgeParameters = "workitemChangesetParameters";
				screenData.KeyFields = new string[] { "Id" };
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// List of builds for a project. It is the only screen here with the Start button, and
			// its rows open the build detail screen.
			if (screenId == "SCREEN_TFS_BUILD_ID")
			{
				screenData.Title = "Builds";
				screenData.ChildScreen = "SCREEN_TFS_BUILD_DETAIL_ID";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Build, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "Builds";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_StartButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "build";
				screenData.KeyFields = new string[] { "Name" };
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.BridgeParameters.Add("Name", "SCREEN_TFS_PROJECT_ID");
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Detail rows of one build. The Title is "Builds", the same as the list above it, and
			// it has no ChildScreen or Disclosure.
			if (screenId == "SCREEN_TFS_BUILD_DETAIL_ID")
			{
				screenData.Title = "Builds";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Build, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "BuildDetails";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_StopButton, Model.MP_Button.MP_HistoryButton, Model.MP_Button.MP_NoteButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "build";
				screenData.TitleField = "Name";
				screenData.DetermineBridgeParameters = "buildDetailParameters";
				// Rows are keyed by Number, which is also the parameter name that
				// SCREEN_TFS_BUILD_WORKITEM_ID pairs with this screen's id.
				screenData.KeyFields = new string[] { "Number" };
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Changesets of one build, with parameters only from the named handler. No block in
			// this method lists this id as a child.
			if (screenId == "SCREEN_TFS_BUILD_CHANGESET_ID")
			{
				screenData.Title = "Changesets";
				screenData.ChildScreen = "SCREEN_TFS_CHANGESET_CHANGES_ID";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Changeset, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "BuildChangeSets";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_NoteButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "thistory";
				screenData.DetermineBridgeParameters = "buildChangesetParameters";
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
				screenData.KeyFields = new string[] { "Id" };
			}
			// Work items of one build. Its three fixed entries go collection, project, then build
			// detail, which follows the chain of screens from the top down.
			if (screenId == "SCREEN_TFS_BUILD_WORKITEM_ID")
			{
				screenData.Title = "WorkItems";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.WorkItem, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "BuildWorkItems";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_HistoryButton, Model.MP_Button.MP_AddButton, Model.MP_Button.MP_EditButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "workitems";
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.BridgeParameters.Add("Name", "SCREEN_TFS_PROJECT_ID");
				// Pairs the parameter name Number with the build detail screen, whose rows are
				// keyed by that same column name.
				screenData.BridgeParameters.Add("Number", "SCREEN_TFS_BUILD_DETAIL_ID");
				screenData.DetailFragment = typeof(TFSWorkItemFragment);
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
				screenData.KeyFields = new string[] { "Id" };
			}
			// Changes in one changeset, reached from all three changeset lists.
			if (screenId == "SCREEN_TFS_CHANGESET_CHANGES_ID")
			{
				// The rows are keyed by "Item", and the child screen comes from the
				// "changesChildScreen" handler.
				screenData.Title = "Changes";
				screenData.ChildScreen = "SCREEN_TFS_SOURCE_ID";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Changeset, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "Changes";
				screenData.Disclosure = true;
				// The screen title comes from an Id column, while the rows themselves are keyed by
				// a different column.
				screenData.TitleField = "Id";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "thistory";
				screenData.DetermineBridgeParameters = "changesParameters";
				screenData.DetermineChildScreen = "changesChildScreen";
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
				screenData.KeyFields = new string[] { "Item" };
			}
			// Work items linked to a changeset. Like the other work item screens it has Add, Edit
			// and TFSWorkItemFragment, but its parameters come only from the named handler.
			if (screenId == "SCREEN_TFS_CHANGESET_WORKITEM_ID")
			{
				screenData.Title = "WorkItems";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.WorkItem, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "ChangesetWorkItems";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_HistoryButton, Model.MP_Button.MP_AddButton, Model.MP_Button.MP_EditButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "workitems";
				screenData.DetermineBridgeParameters = "changesetWorkItemParameters";
				screenData.DetailFragment = typeof(TFSWorkItemFragment);
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
				screenData.KeyFields = new string[] { "Id" };
			}
			// Unlike the list screens, this one uses TFSSourceDataController with
			// TFSSourceFragment as MainFragment. It sets no KeyFields, no BridgeParameters entries
			// and no AlternateRowView, and it has only the Mail and Home buttons.
			if (screenId == "SCREEN_TFS_SOURCE_ID")
			{
				screenData.Title = "Source";
				screenData.DataController = typeof(TFSSourceDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "DownloadFile";
				screenData.Disclosure = true;
				screenData.TitleField = "Id";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton };
				screenData.MainFragment = typeof(TFSSourceFragment);
			}
			// Branch list with no ChildScreen, no handler and no Disclosure, so its rows are not
			// linked to any further screen here. Rows are keyed by the Branch column.
			if (screenId == "SCREEN_TFS_BRANCH_ID")
			{
				screenData.Title = "Branches";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Branch, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "Branches";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "schemas";
				screenData.KeyFields = new string[] { "Branch" };
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.BridgeParameters.Add("Name", "SCREEN_TFS_PROJECT_ID");
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Pending sets of a project. Each row opens the pending changes screen.
			if (screenId == "SCREEN_TFS_PENDINGSET_ID")
			{
				screenData.Title = "Pending Sets";
				screenData.ChildScreen = "SCREEN_TFS_PENDINGSET_CHANGES_ID";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "GetPendingSets";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "pendingsets";
				screenData.KeyFields = new string[] { "Name" };
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.BridgeParameters.Add("Name", "SCREEN_TFS_PROJECT_ID");
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Pending changes in one set. It is the only screen with the Unlock and Undo buttons,
			// and its rows are keyed by FileName.
			if (screenId == "SCREEN_TFS_PENDINGSET_CHANGES_ID")
			{
				screenData.Title = "Pending Changes";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "GetPendingChanges";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_UnlockButton, Model.MP_Button.MP_UndoButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "pendingsets";
				screenData.KeyFields = new string[] { "FileName" };
				screenData.DetermineBridgeParameters = "pendingChangesParameters";
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Labels of a project. Each row opens the label items screen.
			if (screenId == "SCREEN_TFS_LABEL_ID")
			{
				screenData.Title = "Labels";
				screenData.ChildScreen = "SCREEN_TFS_LABEL_ITEMS_ID";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "GetLabels";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "labels";
				screenData.KeyFields = new string[] { "Name" };
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.BridgeParameters.Add("Name", "SCREEN_TFS_PROJECT_ID");
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Items under one label. Only DetermineChildScreen is set, with no fixed ChildScreen,
			// so every child screen comes from the handler. The Title repeats "Labels".
			if (screenId == "SCREEN_TFS_LABEL_ITEMS_ID")
			{
				screenData.Title = "Labels";
				screenData.DetermineChildScreen = "labelItemsChildScreen";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "GetLabelItems";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[]  { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "labels";
				screenData.KeyFields = new string[] { "Item" };
				screenData.TitleField = "Name";
				screenData.DetermineBridgeParameters = "labelItemsParameters";
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Source control list. It sets a parameters handler and also adds the fixed collection
			// and project entries.
			if (screenId == "SCREEN_TFS_SOURCE_CONTROL_ID")
			{
				screenData.DetermineChildScreen = "sourceControlChildScreen";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "SourceControl";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_HistoryButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "sourcecontrol";
				screenData.KeyFields = new string[] { "Item" };
				screenData.DetermineBridgeParameters = "sourceControlParameters";
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.BridgeParameters.Add("Name", "SCREEN_TFS_PROJECT_ID");
				// The ?. operators send a null parent, or a parent with no Screen, to the else
				// branch. If this list was opened from another source control list, the title
				// becomes the Item column of the parent row, so each nested level shows its own
				// item.
				if (parent?.Screen?.ID == "SCREEN_TFS_SOURCE_CONTROL_ID")
				{
					// Here parent.Data must be a Model.Row and parent.DataController must be set,
					// because both are dereferenced without checks. If the Item value is null,
					// Title is left null.
					var dataRow = parent.Data as Model.Row;
					screenData.Title = dataRow.GetColumnValue("Item", parent.DataController.Table.Columns)?.ToString();
				}
				else
				{
					screenData.Title = "SourceControl";
				}
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Changeset history reached by id. No block here lists it as a child, and its rows
			// open the changes screen, as the other two changeset lists do.
			if (screenId == "SCREEN_TFS_SOURCECONTROL_HISTORY_ID")
			{
				screenData.Title = "Changesets";
				screenData.ChildScreen = "SCREEN_TFS_CHANGESET_CHANGES_ID";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Changeset, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "GetHistory";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_NoteButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "thistory";
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				// This is the only entry whose value depends on parent: it stores the id of the
				// calling screen, not a fixed screen id. Because parent and parent.Screen are
				// dereferenced unchecked, a null parent throws here.
				screenData.BridgeParameters.Add("ServerItem", parent.Screen.ID);
				screenData.KeyFields = new string[] { "Id" };
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Workspaces in a collection. It has the Delete button, and each row opens the
			// workspace mapping screen.
			if (screenId == "SCREEN_TFS_WORKSPACE_ID")
			{
				screenData.Title = "WorkSpaces";
				screenData.ChildScreen = "SCREEN_TFS_WORKSPACE_MAPPING_ID";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "GetWorkSpaces";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_DeleteButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "workspace";
				screenData.KeyFields = new string[] { "Name" };
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.Disclosure = true;
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Folder mappings of one workspace. It also has the Delete button, and its rows are
			// keyed by LocalItem.
			if (screenId == "SCREEN_TFS_WORKSPACE_MAPPING_ID")
			{
                screenData.Title = "Mapping";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "GetWorkSpaceMapping";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_DeleteButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "workspace";
				screenData.KeyFields = new string[] { "LocalItem" };
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.BridgeParameters.Add("Name", "SCREEN_TFS_WORKSPACE_ID");
				// Name and OwnerName are both paired with the workspace screen id, so two
				// parameters come from the same screen above.
				screenData.BridgeParameters.Add("OwnerName", "SCREEN_TFS_WORKSPACE_ID");
				screenData.TitleField = "Name";
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Users of a collection. It has no ChildScreen, and its only fixed entry is the
			// collection Id.
			if (screenId == "SCREEN_TFS_USER_ID")
			{
				screenData.Title = "Users";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "GetValidUsers";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "users";
				screenData.KeyFields = new string[] { "AccountName" };
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Groups of a collection, set up in the same way as the user list apart from the
			// bridge method, title and image. Both are keyed by AccountName.
			if (screenId == "SCREEN_TFS_GROUP_ID")
			{
				screenData.Title = "Groups";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "GetValidGroups";
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "groups";
				screenData.KeyFields = new string[] { "AccountName" };
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Shelvesets. This screen has no fixed entries, so all its parameters come from the
			// named handler. Each row opens the shelveset changes screen.
			if (screenId == "SCREEN_TFS_SHELVESET_ID")
			{
				screenData.Title = "ShelveSets";
				screenData.ChildScreen = "SCREEN_TFS_SHELVESET_PENDINGSET_CHANGE_ID";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Changeset, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "ShelveSets";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "shelvesets";
				screenData.KeyFields = new string[] { "Name" };
				screenData.DetermineBridgeParameters = "shelvesetParameters";
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// Changes in one shelveset. As on the workspace mapping screen, Name and OwnerName are
			// both paired with the id of the screen above.
			if (screenId == "SCREEN_TFS_SHELVESET_PENDINGSET_CHANGE_ID")
			{
				screenData.Title = "Changes";
				screenData.DataController = typeof(TFSBridgeDataController);
				screenData.RowView = typeof(Adapters.ListAdapter);
				screenData.BridgeType = "MakeProg.Bridge.TFS.Changeset, MakeProg.Bridge.TFS";
				screenData.BridgeMethod = "ShelveSetChanges";
				screenData.Disclosure = true;
				screenData.Buttons = new Model.MP_Button[] { Model.MP_Button.MP_SearchButton, Model.MP_Button.MP_DetailButton, Model.MP_Button.MP_MailButton, Model.MP_Button.MP_HomeButton, Model.MP_Button.MP_RefreshButton, Model.MP_Button.MP_ExpandCollapse };
				screenData.Image = "shelvesets";
				screenData.KeyFields = new string[] { "FileName" };
				screenData.BridgeParameters.Add("Id", "SCREEN_TFS_COLLECTION_ID");
				screenData.BridgeParameters.Add("Name", "SCREEN_TFS_SHELVESET_ID");
				screenData.BridgeParameters.Add("OwnerName", "SCREEN_TFS_SHELVESET_ID");
				// This screen has no fixed ChildScreen, so the named handler alone decides where a
				// row leads.
				screenData.DetermineChildScreen = "shelvesetChangeseChildScreen";
				screenData.AlternateRowView = typeof(Adapters.MetroAdapter);
			}
			// A new instance is returned on every call, with no caching, so callers may
			// change it without affecting other screens.
			return screenData;
		}
	}
}
