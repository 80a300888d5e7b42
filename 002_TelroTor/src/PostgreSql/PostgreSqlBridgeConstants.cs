/*
 * Names of the PostgreSQL bridge's classes and methods, which requests send as strings to select
 * the remote handler. Class values are assembly-qualified type names in the form "Type, Assembly".
 * Method values are plain method names used together with one of those classes.
 */
namespace TelroTor.PostgreSql
{
    public class PostgreSqlBridgeConstants
    {
        /// <summary>
        /// Used with POSTGRESQL_METHOD_GETTOKEN by the server controller's token request.
        /// </summary>
        public const string POSTGRESQL_CLASS_AUTHENTICATION = "MakeProg.Bridge.PostgreSql.Connection, MakeProg.Bridge.PostgreSql";
        public const string POSTGRESQL_METHOD_GETTOKEN = "GetToken";

        public const string POSTGRESQL_CLASS_DATABASE = "MakeProg.Bridge.PostgreSql.Database, MakeProg.Bridge.PostgreSql";
        public const string POSTGRESQL_CLASS_USER = "MakeProg.Bridge.PostgreSql.User, MakeProg.Bridge.PostgreSql";
        public const string POSTGRESQL_CLASS_FUNCTION = "MakeProg.Bridge.PostgreSql.Function, MakeProg.Bridge.PostgreSql";
        public const string POSTGRESQL_CLASS_TABLE = "MakeProg.Bridge.PostgreSql.Table, MakeProg.Bridge.PostgreSql";
        public const string POSTGRESQL_CLASS_VIEW = "MakeProg.Bridge.PostgreSql.View, MakeProg.Bridge.PostgreSql";
        public const string POSTGRESQL_CLASS_SCRIPT = "MakeProg.Bridge.PostgreSql.Script, MakeProg.Bridge.PostgreSql";


        /// <summary>
        /// Method names are sent as given, so each value must match the bridge method's name
        /// exactly, whatever the constant is called.
        /// </summary>
        public const string POSTGRESQL_METHOD_DATABASES = "Databases";
        public const string POSTGRESQL_METHOD_SCHEMAS = "Schemas";
        public const string POSTGRESQL_METHOD_TRIGGERS = "Triggers";
        public const string POSTGRESQL_METHOD_SCRIPT = "Script";
        public const string POSTGRESQL_METHOD_INDEXES = "Indexes";
        public const string POSTGRESQL_METHOD_INDEXCOLUMNS = "IndexColumns";
        public const string POSTGRESQL_METHOD_SEQUENCES = "Sequences";
        public const string POSTGRESQL_METHOD_DOMAINS = "Domains";
        public const string POSTGRESQL_METHOD_DOMAIN_CONSTRAINTS = "DomainConstraints";
        /// <summary>
        /// The value differs from the constant's name, because users are fetched through
        /// GetAllUsers.
        /// </summary>
        public const string POSTGRESQL_METHOD_USERS = "GetAllUsers";

        public const string POSTGRESQL_METHOD_FUNCTIONS = "Functions";
        public const string POSTGRESQL_METHOD_TABLES = "Tables";
        public const string POSTGRESQL_METHOD_CONSTRAINTS = "Constraints";
        public const string POSTGRESQL_METHOD_CONSTRAINT_COLUMNS = "ConstraintColumns";
        public const string POSTGRESQL_METHOD_COLUMNS = "Columns";
        public const string POSTGRESQL_METHOD_BROWSE = "Browse";
        public const string POSTGRESQL_METHOD_RULES = "Rules";

        public const string POSTGRESQL_METHOD_VIEWS = "Views";
        /// <summary>
        /// Function arguments use the method name Arguments, not a name built from the constant.
        /// </summary>
        public const string POSTGRESQL_METHOD_FUNCTION_ARGUMENTS = "Arguments";
        public const string POSTGRESQL_METHOD_EXECUTE = "Execute";
    }
}
