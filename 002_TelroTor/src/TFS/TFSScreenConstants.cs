/*
 * Screen identifiers for the TFS screens. Each value ends in _ID, and none equals a value in
 * ScreenConstants or MySqlScreenConstants. Each value also equals its field name, except
 * SCREEN_TFS_SOURCECONTROL_ID, whose value spells SOURCE_CONTROL with an extra underscore.
 */
namespace TelroTor.TFS
{
    public static class TFSScreenConstants
    {
        /// <summary>
        /// Collection has both a plain key and a _HOME_ID key, as does project further down.
        /// </summary>
        public const string SCREEN_TFS_COLLECTION_ID = "SCREEN_TFS_COLLECTION_ID";
        public const string SCREEN_TFS_COLLECTION_HOME_ID = "SCREEN_TFS_COLLECTION_HOME_ID";
        public const string SCREEN_TFS_PROJECT_ID = "SCREEN_TFS_PROJECT_ID";
        /// <summary>
        /// Kept apart from SCREEN_TFS_SOURCE_ID further down, which has no CONTROL part; the two
        /// are distinct keys.
        /// </summary>
        public const string SCREEN_TFS_SOURCECONTROL_ID = "SCREEN_TFS_SOURCE_CONTROL_ID";

        public const string SCREEN_TFS_SOURCECONTROL_HISTORY_ID = "SCREEN_TFS_SOURCECONTROL_HISTORY_ID";
        public const string SCREEN_TFS_WORKSPACE_ID = "SCREEN_TFS_WORKSPACE_ID";
        public const string SCREEN_TFS_WORKSPACE_MAPPING_ID = "SCREEN_TFS_WORKSPACE_MAPPING_ID";

        public const string SCREEN_TFS_SHELVESET_ID = "SCREEN_TFS_SHELVESET_ID";
        public const string SCREEN_TFS_USER_ID = "SCREEN_TFS_USER_ID";
        public const string SCREEN_TFS_GROUP_ID = "SCREEN_TFS_GROUP_ID";

        public const string SCREEN_TFS_PROJECT_HOME_ID = "SCREEN_TFS_PROJECT_HOME_ID";
        public const string SCREEN_TFS_QUERY_ID = "SCREEN_TFS_QUERY_ID";
        public const string SCREEN_TFS_EXECUTE_QUERY_ID = "SCREEN_TFS_EXECUTE_QUERY_ID";
        public const string SCREEN_TFS_WORKITEM_ID = "SCREEN_TFS_WORKITEM_ID";
        /// <summary>
        /// Same words as SCREEN_TFS_CHANGESET_WORKITEM_ID further down in swapped order, yet a
        /// different key; pick by word order.
        /// </summary>
        public const string SCREEN_TFS_WORKITEM_CHANGESET_ID = "SCREEN_TFS_WORKITEM_CHANGESET_ID";

        public const string SCREEN_TFS_BUILD_ID = "SCREEN_TFS_BUILD_ID";
        public const string SCREEN_TFS_BUILD_DETAIL_ID = "SCREEN_TFS_BUILD_DETAIL_ID";
        public const string SCREEN_TFS_BUILD_CHANGESET_ID = "SCREEN_TFS_BUILD_CHANGESET_ID";
        public const string SCREEN_TFS_BUILD_WORKITEM_ID = "SCREEN_TFS_BUILD_WORKITEM_ID";

        public const string SCREEN_TFS_BRANCH_ID = "SCREEN_TFS_BRANCH_ID";
        public const string SCREEN_TFS_PENDINGSET_ID = "SCREEN_TFS_PENDINGSET_ID";
        /// <summary>
        /// This value ends in CHANGES, while the shelveset variant at the bottom ends in CHANGE;
        /// they are distinct keys.
        /// </summary>
        public const string SCREEN_TFS_PENDINGSET_CHANGES_ID = "SCREEN_TFS_PENDINGSET_CHANGES_ID";
        public const string SCREEN_TFS_LABEL_ID = "SCREEN_TFS_LABEL_ID";
        public const string SCREEN_TFS_LABEL_ITEMS_ID = "SCREEN_TFS_LABEL_ITEMS_ID";
        public const string SCREEN_TFS_CHANGESET_CHANGES_ID = "SCREEN_TFS_CHANGESET_CHANGES_ID";
        public const string SCREEN_TFS_SOURCE_ID = "SCREEN_TFS_SOURCE_ID";
        public const string SCREEN_TFS_CHANGESET_WORKITEM_ID = "SCREEN_TFS_CHANGESET_WORKITEM_ID";

        /// <summary>
        /// Shelveset pending-set screens use their own keys, separate from the plain pending-set
        /// ones above.
        /// </summary>
        public const string SCREEN_TFS_SHELVESET_PENDINGSET_ID = "SCREEN_TFS_SHELVESET_PENDINGSET_ID";
        public const string SCREEN_TFS_SHELVESET_PENDINGSET_CHANGE_ID= "SCREEN_TFS_SHELVESET_PENDINGSET_CHANGE_ID";
    }
}
