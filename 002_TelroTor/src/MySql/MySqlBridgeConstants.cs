/*
 * Supplies the class and method name strings for the MySql bridge. Each CLASS string is an
 * assembly-qualified type name: the full type name, then a comma and the assembly name. Each
 * METHOD string is a bare member name. Several method values repeat, so a string on its own does
 * not always pick out one operation.
 */
namespace TelroTor.MySql
{
    public static class MySqlBridgeConstants
    {
        public const string MYSQL_CLASS_AUTHENTICATION = "BrideDex.Bridge.MySql.Connection, BrideDex.Bridge.MySql";
        /// <summary>
        /// GetToken is also the value of the token method constants in the Oracle, SqlServer and
        /// TFS sets.
        /// </summary>
        public const string MYSQL_METHOD_GETTOKEN = "GetToken";
        public const string MYSQL_PASSWORD_KEY = "YOUR_MYSQL_PASSWORD_KEY";

        public const string MYSQL_CLASS_DATABASE = "BrideDex.Bridge.MySql.Database, BrideDex.Bridge.MySql";
        public const string MYSQL_CLASS_TABLE = "BrideDex.Bridge.MySql.Table, BrideDex.Bridge.MySql";
        public const string MYSQL_CLASS_VIEW = "BrideDex.Bridge.MySql.View, BrideDex.Bridge.MySql";
        public const string MYSQL_CLASS_SCRIPT = "BrideDex.Bridge.MySql.Script, BrideDex.Bridge.MySql";
        public const string MYSQL_CLASS_PROCEDURE = "BrideDex.Bridge.MySql.Procedure, BrideDex.Bridge.MySql";
        public const string MYSQL_CLASS_FUNCTION = "BrideDex.Bridge.MySql.Function, BrideDex.Bridge.MySql";
        public const string MYSQL_CLASS_USER = "BrideDex.Bridge.MySql.User, BrideDex.Bridge.MySql";

        public const string MYSQL_METHOD_DATABASES = "Databases";
        public const string MYSQL_METHOD_TABLES = "Tables";
        public const string MYSQL_METHOD_TABLE_COLUMNS = "Columns";
        public const string MYSQL_METHOD_TABLE_INDEXES = "Indexes";
        public const string MYSQL_METHOD_TABLE_CONSTRAINTS = "Constraints";
        public const string MYSQL_METHOD_TABLE_TRIGGERS = "Triggers";
        public const string MYSQL_METHOD_TABLE_CREATE = "CreateTable";
        public const string MYSQL_METHOD_TABLE_ALTER = "AlterTable";
        public const string MYSQL_METHOD_CONSTRAINT_COLUMNS = "ConstraintColumns";
        public const string MYSQL_METHOD_INDEX_COLUMNS = "IndexColumns";

        public const string MYSQL_METHOD_VIEWS = "Views";
        /// <summary>
        /// Same value as MYSQL_METHOD_TABLE_COLUMNS, so a lookup keyed on the method string alone
        /// cannot tell table columns from view columns.
        /// </summary>
        public const string MYSQL_METHOD_VIEW_COLUMNS = "Columns";

        public const string MYSQL_METHOD_PROCEDURES = "Procedures";
        public const string MYSQL_METHOD_FUNCTIONS = "Functions";
        public const string MYSQL_METHOD_PROCEDURE_ARGUMENTS = "Arguments";
        /// <summary>
        /// Shares the value Arguments with MYSQL_METHOD_PROCEDURE_ARGUMENTS, so the two constants
        /// are interchangeable wherever only the string counts.
        /// </summary>
        public const string MYSQL_METHOD_FUNCTION_ARGUMENTS = "Arguments";

        public const string MYSQL_METHOD_EXECUTE = "Execute";
        public const string MYSQL_METHOD_SCRIPT = "Script";

        public const string MYSQL_METHOD_USER = "GetAllUsers";

        public const string MYSQL_METHOD_DATATYPES = "DataTypes";

        public const string MYSQL_METHOD_TABLE_BROWSE = "Browse";
    }
}
