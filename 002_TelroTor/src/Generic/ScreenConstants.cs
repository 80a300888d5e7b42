/*
 * Holds the string keys that identify top-level screens, plus PLACEHOLDER_PARAM, as const fields.
 * C# copies const values into every assembly that reads them, so a changed value reaches those
 * callers only once they are rebuilt. Any comparison sees the values, not the field names. Only
 * four values (SCREEN_HOME_ID, SCREEN_MYSQL_SERVER_ID, SCREEN_MYSQL_HOME_ID, PLACEHOLDER_PARAM)
 * equal their field names.
 */
namespace TelroTor.Generic
{
    public static class ScreenConstants
    {
        public const string SCREEN_BRIDGE_ID = "SCREEN_BIRDGE_ID";
        public const string SCREEN_HOME_ID = "SCREEN_HOME_ID";
        public const string SCREEN_MYSQL_SERVER_ID = "SCREEN_MYSQL_SERVER_ID";
        /// <summary>
        /// From here most values drop the _ID ending that their field names carry, so a string
        /// written out from a field name will not match; reference the field instead.
        /// </summary>
        public const string SCREEN_SQLSERVER_ID = "SCREEN_SQLSERVER";
        public const string SCREEN_ORACLE_SERVER_ID = "SCREEN_ORACLE_SERVER";
        public const string SCREEN_POSTGRESQL_SERVER_ID = "SCREEN_POSTGRESQL_SERVER";
        public const string SCREEN_ACCESS_SERVER_ID = "SCREEN_ACCESS_SERVER";
        public const string SCREEN_VISUALSTUDIO_SERVER_ID = "SCREEN_VISUALSTUDIO_SERVER";
        public const string SCREEN_VISUALSTUDIO_HOME_ID = "SCREEN_VISUALSTUDIO_HOME";
        public const string SCREEN_POSTGRESQL_HOME_ID = "SCREEN_POSTGRESQL_HOME";
        public const string SCREEN_DB2_SERVER_ID = "SCREEN_DB2_SERVER";
        public const string SCREEN_WINDOWS_SERVER_ID = "SCREEN_WINOWS_SERVER";
        public const string SCREEN_TFS_SERVER_ID = "SCREEN_TFS_SERVER";
        public const string SCREEN_MYSQL_HOME_ID = "SCREEN_MYSQL_HOME_ID";
        public const string SCREEN_INQUERY_GENERAL_ID = "SCREEN_INQUERY_GENERAL";
        public const string SCREEN_SORT_GENERAL_ID = "SCREEN_SORT_GENERAL";
        public const string SCREEN_QUERY_STUDIO_ID = "SCREEN_QUERY_STUDIO";
        public const string SCREEN_QUERY_RESULT_ID = "SCREEN_QUERY_RESULT";
        public const string SCREEN_QUERY_DATABASE_ID = "SCREEN_QUERY_DATABASE";
        public const string SCREEN_FILE_BROWSER_ID = "SCREEN_FILE_BROWSER";
        public const string SCREEN_REMOTE_FILE_BROWSER_ID = "SCREEN_REMOTE_FILE_BROWSER";
        public const string SCREEN_STORE_ID = "SCREEN_STORE";
        public const string SCREEN_STORE_PRODUCTS_ID = "SCREEN_STORE_PRODUCTS";
        public const string SCREEN_STORE_YEARLY_ID = "SCREEN_STORE_YEARLY";
        public const string SCREEN_STORE_QTLY_ID = "SCREEN_STORE_QTLY";
        public const string PLACEHOLDER_PARAM = "PLACEHOLDER_PARAM";
    }
}
