/*
 * Screen ID strings for the DB2 screens, serving the same role as the Access IDs: keys compared as
 * exact, case-sensitive text when a screen is built, and entries in child-screen lists and bridge
 * parameter maps. Code should refer to these constants rather than retype the text.
 */
namespace TelroTor.DB2 {
	public static class DB2ScreenConstants {
		// screen identificador
		public const string SCREEN_DB2_SCHEMA_ID = "SCREEN_DB2_SCREEN_DB2_SCHEMA";
		public const string SCREEN_DB2_SCHEMA_HOME_ID = "SCREEN_DB2_SCHEMA_HOME";
		public const string SCREEN_DB2_TABLE_ID = "SCREEN_DB2_TABLE";
		public const string SCREEN_DB2_VIEW_ID = "SCREEN_DB2_VIEW";
		public const string SCREEN_DB2_ALIASE_ID = "SCREEN_DB2_ALIASE";
		public const string SCREEN_DB2_NICKNAME_ID = "SCREEN_DB2_NICKNAME";
		public const string SCREEN_DB2_INDEX_ID = "SCREEN_DB2_INDEX";
		public const string SCREEN_DB2_TRIGGER_ID = "SCREEN_DB2_TRIGGER";
		public const string SCREEN_DB2_TABLESPACE_ID = "SCREEN_DB2_TABLESPACE";
		/// <summary>
		/// Group of application objects, with procedure, function, package, distinct type and
		/// structured type IDs following.
		/// </summary>
		public const string SCREEN_DB2_APPLICATION_OBJECTS_ID = "SCREEN_DB2_APPLICATION_OBJECTS";
		/// <summary>
		/// User and group lists follow as SCREEN_DB2_USER_GROUP_USER_ID and
		/// SCREEN_DB2_USER_GROUP_GROUP_ID.
		/// </summary>
		public const string SCREEN_DB2_USERGROUPS_ID = "SCREEN_DB2_USERGROUPS";
		public const string SCREEN_DB2_APPLICATION_OBJECT_PROCEDURE_ID = "SCREEN_DB2_APPLICATION_OBJECT_PROCEDURE";
		public const string SCREEN_DB2_APPLICATION_OBJECT_FUNCTION_ID = "SCREEN_DB2_APPLICATION_OBJECT_FUNCTION";
		public const string SCREEN_DB2_APPLICATION_OBJECT_PACKAGE_ID = "SCREEN_DB2_APPLICATION_OBJECT_PACKAGE";
		public const string SCREEN_DB2_APPLICATION_OBJECT_DIST_TYPE_ID = "SCREEN_DB2_APPLICATION_OBJECT_DIST_TYPE";
		public const string SCREEN_DB2_APPLICATION_OBJECT_STRU_TYPE_ID = "SCREEN_DB2_APPLICATION_OBJECT_STRU_TYPE";
		public const string SCREEN_DB2_USER_GROUP_USER_ID = "SCREEN_DB2_USER_GROUP_USER";
		public const string SCREEN_DB2_USER_GROUP_GROUP_ID = "SCREEN_DB2_USER_GROUP_GROUP";
		/// <summary>
		/// Table screens: a per-table menu ID, then columns, constraints, indexes, triggers and
		/// browse, then index-column and constraint-column lists.
		/// </summary>
		public const string SCREEN_DB2_TABLE_HOME_ID = "SCREEN_DB2_TABLE_HOME";
		public const string SCREEN_DB2_TABLE_COLUMN_ID = "SCREEN_DB2_TABLE_COLUMN";
		public const string SCREEN_DB2_TABLE_CONSTRAINT_ID = "SCREEN_DB2_TABLE_CONSTRAINT";
		public const string SCREEN_DB2_TABLE_INDEX_ID = "SCREEN_DB2_TABLE_INDEX";
		public const string SCREEN_DB2_TABLE_TRIGGER_ID = "SCREEN_DB2_TABLE_TRIGGER";
		public const string SCREEN_DB2_TABLE_BROWSE_ID = "SCREEN_DB2_TABLE_BROWSE";
		/// <summary>
		/// Two index-column IDs exist, one plain and one with the TABLE_ prefix; they are distinct
		/// strings and must not be swapped.
		/// </summary>
		public const string SCREEN_DB2_INDEX_COLUMNS_ID = "SCREEN_DB2_INDEX_COLUMNS";
		public const string SCREEN_DB2_TABLE_INDEX_COLUMNS_ID = "SCREEN_DB2_TABLE_INDEX_COLUMNS";
		public const string SCREEN_DB2_TABLE_CONSTRAINT_COLUMNS_ID = "SCREEN_DB2_TABLE_CONSTRAINT_COLUMNS";
		/// <summary>
		/// View screens: a per-view menu plus column and trigger lists.
		/// </summary>
		public const string SCREEN_DB2_VIEW_HOME_ID = "SCREEN_DB2_VIEW_HOME";
		public const string SCREEN_DB2_VIEW_COLUMN_ID = "SCREEN_DB2_VIEW_COLUMN";
		public const string SCREEN_DB2_VIEW_TRIGGER_ID = "SCREEN_DB2_VIEW_TRIGGER";
		/// <summary>
		/// Argument lists for procedures, functions, structured types and distinct types.
		/// </summary>
		public const string SCREEN_DB2_PROCEDURE_ARGUMENTS_ID = "SCREEN_DB2_PROCEDURE_ARGUMENTS";
		public const string SCREEN_DB2_FUNCTION_ARGUMENTS_ID = "SCREEN_DB2_FUNCTION_ARGUMENTS";
		public const string SCREEN_DB2_STRU_TYPE_ARGUMENTS_ID = "SCREEN_DB2_STRUCT_TYPE_ARGUMENTS";
		public const string SCREEN_DB2_DIST_TYPE_ARGUMENTS_ID = "SCREEN_DB2_DIST_TYPE_ARGUMENT";
	}
}
