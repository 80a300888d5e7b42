/*
 * Supplies the TFS bridge's seven class strings, each an assembly-qualified type name in one
 * shared assembly, and its method name strings. The method values are laid out in groups by object
 * kind: workspaces, shelvesets, users and groups, queries, work items, builds, branches and source
 * control, then areas and iterations. The constants fix only the strings and say nothing about any
 * calling order.
 */
namespace TelroTor.TFS
{
    public static class TFSBridgeConstants
    {
        public const string TFS_CLASS_AUTHENTICATION = "BrideDex.Bridge.TFS.Connection, BrideDex.Bridge.TFS";
        public const string TFS_CLASS_SERVER = "BrideDex.Bridge.TFS.Server, BrideDex.Bridge.TFS";
        public const string TFS_CLASS_CHANGESET = "BrideDex.Bridge.TFS.Changeset, BrideDex.Bridge.TFS";
        public const string TFS_CLASS_QUERY = "BrideDex.Bridge.TFS.Query, BrideDex.Bridge.TFS";
        public const string TFS_CLASS_WORKITEM = "BrideDex.Bridge.TFS.WorkItem, BrideDex.Bridge.TFS";
        public const string TFS_CLASS_BUILD = "BrideDex.Bridge.TFS.Build, BrideDex.Bridge.TFS";
        public const string TFS_CLASS_BRANCH = "BrideDex.Bridge.TFS.Branch, BrideDex.Bridge.TFS";

        /// <summary>
        /// GetToken is the same value as the MySql, Oracle and SqlServer token constants.
        /// </summary>
        public const string TFS_METHOD_GETTOKEN = "GetToken";

        public const string TFS_METHOD_COLLECTIONS = "Collections";
        public const string TFS_METHOD_PROJECTS = "Projects";
        public const string TFS_METHOD_SOURCECONTROL = "SourceControl";
        /// <summary>
        /// Workspace values spell WorkSpace with a capital S, in GetWorkSpaces, GetWorkSpaceMapping
        /// and both Delete entries.
        /// </summary>
        public const string TFS_METHOD_WORKSPACES = "GetWorkSpaces";
        public const string TFS_METHOD_WORKSPACE_MAPPINGS = "GetWorkSpaceMapping";
        public const string TFS_METHOD_WORKSPACE_DELETE = "DeleteWorkSpace";
        public const string TFS_METHOD_WORKSPACE_MAPPING_DELETE = "DeleteWorkSpaceMapping";

        /// <summary>
        /// Shelveset values use ShelveSet casing; the change listing is ShelveSetChanges, distinct
        /// from the GetPendingChanges value used for ordinary pending sets below.
        /// </summary>
        public const string TFS_METHOD_SHELVESETS = "ShelveSets";
        public const string TFS_METHOD_SHELVESET_PENDINGSETS = "ShelveSetPendingSets";
        public const string TFS_METHOD_SHELVESET_PENDINGSET_CHANGES = "ShelveSetChanges";

        public const string TFS_METHOD_USERS = "GetValidUsers";
        public const string TFS_METHOD_GROUPS = "GetValidGroups";

        public const string TFS_METHOD_QUERIES = "Queries";
        /// <summary>
        /// ExecuteQuery, not the plain Execute value that the database bridge constants use.
        /// </summary>
        public const string TFS_METHOD_EXECUTE_QUERY = "ExecuteQuery";

        public const string TFS_METHOD_PROJECT_WORKITEMS = "ProjectWorkItems";
        public const string TFS_METHOD_WORKITEM_TYPES = "GetWorkItemTypes";

        public const string TFS_METHOD_WORKITEM_CREATE = "CreateWorkItem";
        public const string TFS_METHOD_WORKITEM_UPDATE = "UpdateWorkItem";

        public const string TFS_METHOD_WORKITEM_STATES = "GetStates";
        public const string TFS_METHOD_WORKITEM_REASONS = "GetReasons";
        public const string TFS_METHOD_WORKITEM_ASSIGNEDTO = "GetAssignedTo";

        /// <summary>
        /// Changeset casing differs across values (ChangesetWorkItems, BuildChangeSets,
        /// ChangeSets), so only the constants reproduce them reliably.
        /// </summary>
        public const string TFS_METHOD_CHANGESET_WORKITEMS = "ChangesetWorkItems";
        public const string TFS_METHOD_BUILD_WORKITEMS = "BuildWorkItems";

        public const string TFS_METHOD_BUILDS = "Builds";
        public const string TFS_METHOD_BUILD_DETAILS = "BuildDetails";
        public const string TFS_METHOD_QUEUE_BUILD = "QueueBuild";
        public const string TFS_METHOD_STOP_BUILD = "StopBuild";

        public const string TFS_METHOD_BRANCHES = "Branches";
        public const string TFS_METHOD_PENDINGSETS = "GetPendingSets";
        public const string TFS_METHOD_PENDINGSET_CHANGES = "GetPendingChanges";
        public const string TFS_METHOD_LABELS = "GetLabels";
        public const string TFS_METHOD_LABEL_ITEMS = "GetLabelItems";
        public const string TFS_METHOD_BUILD_CHANGESETS = "BuildChangeSets";
        /// <summary>
        /// Changes is a separate value from GetPendingChanges and ShelveSetChanges; the three never
        /// collide.
        /// </summary>
        public const string TFS_METHOD_CHANGES = "Changes";

        public const string TFS_METHOD_DOWNLOAD_FILE = "DownloadFile";

        /// <summary>
        /// Named WORKITEM_CHANGESETS but valued ChangeSets with no WorkItem part, unlike
        /// ChangesetWorkItems above.
        /// </summary>
        public const string TFS_METHOD_WORKITEM_CHANGESETS = "ChangeSets";

        /// <summary>
        /// Unlock, GetHistory, CheckOut, CheckIn and UndoPendingChanges mix Get-prefixed and bare
        /// forms within one group.
        /// </summary>
        public const string TFS_METHOD_UNLOCK = "Unlock";
        public const string TFS_METHOD_HISTORY = "GetHistory";
        public const string TFS_METHOD_CHECKOUT = "CheckOut";
        public const string TFS_METHOD_CHECKIN = "CheckIn";
        public const string TFS_METHOD_UNDO = "UndoPendingChanges";

        public const string TFS_METHOD_AREAS = "GetAreas";
        public const string TFS_METHOD_ITERATIONS = "GetIterations";
    }
}
