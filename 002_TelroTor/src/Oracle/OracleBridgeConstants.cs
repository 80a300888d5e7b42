/*
 * Lists the Oracle bridge's class strings, then its method name strings grouped loosely by object
 * kind. Unlike the MySql set, it has one ARGUMENTS constant and one COLUMNS constant rather than a
 * pair per object kind.
 */
namespace TelroTor.Oracle
{
    public static class OracleBridgeConstants
    {
        /// <summary>
        /// Assembly-qualified: the full type name, a comma, then the assembly name; every class
        /// string here names the same assembly.
        /// </summary>
        public const string ORACLE_CLASS_AUTHENTICATION = "BrideDex.Bridge.Oracle.Connection, BrideDex.Bridge.Oracle";
        public const string ORACLE_CLASS_DATABASE = "BrideDex.Bridge.Oracle.Database, BrideDex.Bridge.Oracle";
        public const string ORACLE_CLASS_FUNCTION = "BrideDex.Bridge.Oracle.Function, BrideDex.Bridge.Oracle";
        public const string ORACLE_CLASS_PACKAGE = "BrideDex.Bridge.Oracle.Package, BrideDex.Bridge.Oracle";
        public const string ORACLE_CLASS_PROCEDURE = "BrideDex.Bridge.Oracle.Procedure, BrideDex.Bridge.Oracle";
        public const string ORACLE_CLASS_SCRIPT = "BrideDex.Bridge.Oracle.Script, BrideDex.Bridge.Oracle";
        public const string ORACLE_CLASS_TABLE = "BrideDex.Bridge.Oracle.Table, BrideDex.Bridge.Oracle";
        public const string ORACLE_CLASS_VIEW = "BrideDex.Bridge.Oracle.View, BrideDex.Bridge.Oracle";
        public const string ORACLE_CLASS_USER = "BrideDex.Bridge.Oracle.User, BrideDex.Bridge.Oracle";

        /// <summary>
        /// 19 of the 26 method values here, GetToken included, equal a MySql method value; only
        /// Dependencies, References, Types, Sequences, Synonyms, Packages and Children do not.
        /// </summary>
        public const string ORACLE_METHOD_GETTOKEN = "GetToken";
        public const string ORACLE_METHOD_TRIGGERS = "Triggers";
        public const string ORACLE_METHOD_DEPENDENCIES = "Dependencies";
        public const string ORACLE_METHOD_REFERENCES = "References";
        public const string ORACLE_METHOD_TYPES = "Types";
        public const string ORACLE_METHOD_SEQUENCES = "Sequences";
        public const string ORACLE_METHOD_SYNONYMS = "Synonyms";
        public const string ORACLE_METHOD_SCRIPT = "Script";
        public const string ORACLE_METHOD_INDEXES = "Indexes";
        public const string ORACLE_METHOD_INDEXCOLUMNS = "IndexColumns";

        public const string ORACLE_METHOD_FUNCTIONS = "Functions";
        /// <summary>
        /// A single constant serves arguments of both functions and procedures, whereas the MySql
        /// set keeps two fields with this same value.
        /// </summary>
        public const string ORACLE_METHOD_ARGUMENTS = "Arguments";

        public const string ORACLE_METHOD_PACKAGES = "Packages";
        public const string ORACLE_METHOD_CHILDREN = "Children";
        public const string ORACLE_METHOD_PROCEDURES = "Procedures";
        public const string ORACLE_METHOD_EXECUTE = "Execute";

        public const string ORACLE_METHOD_TABLES = "Tables";
        public const string ORACLE_METHOD_CONSTRAINTS = "Constraints";
        public const string ORACLE_METHOD_CONSTRAINTCOLUMNS = "ConstraintColumns";
        /// <summary>
        /// The one columns constant in this class; it has no separate view variant.
        /// </summary>
        public const string ORACLE_METHOD_COLUMNS = "Columns";
        public const string ORACLE_METHOD_BROWSE = "Browse";

        public const string ORACLE_METHOD_VIEWS = "Views";

        public const string ORACLE_METHOD_USERS = "GetAllUsers";

        public const string ORACLE_METHOD_DATATYPES = "DataTypes";

        public const string ORACLE_METHOD_TABLE_CREATE = "CreateTable";
        public const string ORACLE_METHOD_TABLE_ALTER = "AlterTable";
    }
}
