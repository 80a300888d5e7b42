namespace TelroTor.MySql
{
    /// <summary>
    /// These are screen ids for the MySQL pages. They share one string space with ScreenConstants,
    /// so a value here must not repeat a value used anywhere else.
    /// </summary>
    public static class MySqlScreenConstants
    {
        /// <summary>
        /// Some ids here end in _ID in their value and some do not. Compare whole strings only and
        /// never derive one id from another.
        /// </summary>
        public const string SCREEN_MYSQL_USERS_ID = "SCREEN_MYSQL_USERS_ID";

        public const string SCREEN_MYSQL_DATABASES_ID = "SCREEN_MYSQL_DATABASES_ID";
        public const string SCREEN_MYSQL_DATABASE_ID = "SCREEN_MYSQL_DATABASE_ID";
        public const string SCREEN_MYSQL_TABLE_ID = "SCREEN_MYSQL_TABLE";

        public const string SCREEN_MYSQL_VIEW_ID = "SCREEN_MYSQL_VIEW";
        public const string SCREEN_MYSQL_INDEX_ID = "SCREEN_MYSQL_INDEX";

        public const string SCREEN_MYSQL_PROCEDURE_ID = "SCREEN_MYSQL_PROCEDURE";
        public const string SCREEN_MYSQL_FUNCTION_ID = "SCREEN_MYSQL_FUNCTION";
        public const string SCREEN_MYSQL_TRIGGER_ID = "SCREEN_MYSQL_TRIGGER";

        public const string SCREEN_MYSQL_TABLE_HOME_ID = "SCREEN_MYSQL_TABLE_HOME";

        public const string SCREEN_MYSQL_TABLE_COLUMN_ID = "SCREEN_MYSQL_TABLE_COLUMN";
        public const string SCREEN_MYSQL_TABLE_CONSTRAINT_ID = "SCREEN_MYSQL_TABLE_CONSTRAINT";
        public const string SCREEN_MYSQL_TABLE_INDEX_ID = "SCREEN_MYSQL_TABLE_INDEX";
        public const string SCREEN_MYSQL_TABLE_TRIGGER_ID = "SCREEN_MYSQL_TABLE_TRIGGER";

        /// <summary>
        /// Both the add and the edit flows use this one screen id. Code that needs to tell them
        /// apart has to do so some other way, not by the id.
        /// </summary>
        public const string SCREEN_MYSQL_TABLE_ADD_EDIT_ID = "SCREEN_MYSQL_TABLE_ADD_EDIT_ID";
        public const string SCREEN_MYSQL_INDEX_COLUMNS_ID = "SCREEN_MYSQL_INDEX_COLUMNS";
        public const string SCREEN_MYSQL_TABLE_INDEX_COLUMNS_ID = "SCREEN_MYSQL_TABLE_INDEX_COLUMNS";
        public const string SCREEN_MYSQL_TABLE_CONSTRAINT_COLUMNS_ID = "SCREEN_MYSQL_TABLE_CONSTRAINT_COLUMNS";

        /// <summary>
        /// This value is the same string as the MySQL "Columns" method name, not a SCREEN_ prefixed
        /// id. A lookup that mixes screen ids and method names could match both.
        /// </summary>
        public const string SCREEN_MYSQL_VIEW_COLUMN_ID = "Columns";

        public const string SCREEN_MYSQL_PROCEDURE_ARGUMENTS_ID = "SCREEN_MYSQL_PROCEDURE_ARGUMENTS";
        public const string SCREEN_MYSQL_FUNCTION_ARGUMENTS_ID = "SCREEN_MYSQL_FUNCTION_ARGUMENTS";

        public const string SCREEN_MYSQL_TABLE_BROWSE_ID = "SCREEN_MYSQL_TABLE_BROWSE_ID";
    }
}
