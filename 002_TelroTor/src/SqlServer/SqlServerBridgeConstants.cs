/*
 * Gathers the SqlServer bridge's class strings, all assembly-qualified type names in one shared
 * assembly, and the method name strings used with them. 48 of the 54 method values carry a Get
 * prefix, so they differ from the bare MySql and Oracle forms for the same kind of listing
 * (GetUserTables against Tables, GetColumns against Columns). Only GetToken, CreateTable,
 * AlterTable, Browse and Execute match those sets exactly.
 */
namespace TelroTor.SqlServer
{
    public static class SqlServerBridgeConstants
    {
        /// <summary>
        /// Every class string below ends with the same assembly name. Type names mix singular and
        /// plural forms (Table beside Views, Synonyms, Assemblies), so keep each exactly as
        /// written.
        /// </summary>
        public const string SQLSERVER_CLASS_AUTHENTICATION = "BrideDex.Bridge.Sql.Connection, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_DATABASE = "BrideDex.Bridge.Sql.Database, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_TABLE = "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_VIEW = "BrideDex.Bridge.Sql.Views, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_SCRIPT = "BrideDex.Bridge.Sql.Script, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_SYNONYM = "BrideDex.Bridge.Sql.Synonyms, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_STOREDPROCEDURE = "BrideDex.Bridge.Sql.StoredProcedure, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_FUNCTION = "BrideDex.Bridge.Sql.Function, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_TRIGGER = "BrideDex.Bridge.Sql.Trigger, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_ASSEMBLY = "BrideDex.Bridge.Sql.Assemblies, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_TYPE = "BrideDex.Bridge.Sql.Types, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_RULE = "BrideDex.Bridge.Sql.Rule, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_DEFAULT = "BrideDex.Bridge.Sql.Default, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_USER = "BrideDex.Bridge.Sql.User, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_ROLE = "BrideDex.Bridge.Sql.Role, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_SCHEMA = "BrideDex.Bridge.Sql.Schema, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_SYMMETRICKEYS = "BrideDex.Bridge.Sql.SymmetricKeys, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_ASYMMETRICKEYS = "BrideDex.Bridge.Sql.AsymmetricKeys, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_DATABASE_AUDIT_SPECIFICATION = "BrideDex.Bridge.Sql.DatabaseAuditSpecification, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_SERVER_AUDIT_SPECIFICATION = "BrideDex.Bridge.Sql.ServeAuditSpecifications, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_LOGIN = "BrideDex.Bridge.Sql.Login, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_SERVER_ROLE = "BrideDex.Bridge.Sql.ServerRole, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_CREDENTIAL = "BrideDex.Bridge.Sql.Credential, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_AUDIT = "BrideDex.Bridge.Sql.Audit, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_BACKUP_DEVICE = "BrideDex.Bridge.Sql.BackupDevice, BrideDex.Bridge.Sql";
        public const string SQLSERVER_CLASS_SQL_LOG = "BrideDex.Bridge.Sql.SqlLogs, BrideDex.Bridge.Sql";
        /// <summary>
        /// Last class string; nothing in this file ties any of the method constants that follow to
        /// a particular class.
        /// </summary>
        public const string SQLSERVER_CLASS_SQL_AGENT = "BrideDex.Bridge.Sql.Agent, BrideDex.Bridge.Sql";

        public const string SQLSERVER_METHOD_GETTOKEN = "GetToken";
        /// <summary>
        /// The value is the singular GetUserDatabase under a plural field name. Here, and in
        /// LOGINS, DEFAULTS, CREDENTIALS and others, the string cannot be rebuilt from the field
        /// name.
        /// </summary>
        public const string SQLSERVER_METHOD_DATABASES = "GetUserDatabase";

        public const string SQLSERVER_METHOD_TABLES = "GetUserTables";

        /// <summary>
        /// CreateTable and AlterTable share their values with the MySql and Oracle constants;
        /// DropTable has no counterpart in those sets.
        /// </summary>
        public const string SQLSERVER_METHOD_TABLE_CREATE = "CreateTable";
        public const string SQLSERVER_METHOD_TABLE_ALTER = "AlterTable";
        public const string SQLSERVER_METHOD_TABLE_DROP = "DropTable";

        public const string SQLSERVER_METHOD_TABLE_BROWSE = "Browse";

        public const string SQLSERVER_METHOD_VIEWS = "GetUserViews";

        /// <summary>
        /// GetScript, not the Script value used by the MySql and Oracle script constants.
        /// </summary>
        public const string SQLSERVER_METHOD_GETSCRIPT = "GetScript";
        public const string SQLSERVER_METHOD_EXECUTE = "Execute";

        public const string SQLSERVER_METHOD_COLUMNS = "GetColumns";
        public const string SQLSERVER_METHOD_KEYS = "GetKeys";
        public const string SQLSERVER_METHOD_CONSTRAINTS = "GetConstraints";
        public const string SQLSERVER_METHOD_TRIGGERS = "GetTriggers";
        public const string SQLSERVER_METHOD_INDEXES = "GetIndexes";
        public const string SQLSERVER_METHOD_STATISTICS = "GetStatistics";
        public const string SQLSERVER_METHOD_SYNONYMS = "GetSynonyms";
        public const string SQLSERVER_METHOD_STOREDPROCEDURES = "GetUserStoredProcedure";
        /// <summary>
        /// GetParameters sits with the stored-procedure entries. Functions get two separate values
        /// below, GetFunctionParameters and GetAggregateFunctionParameters, where MySql and Oracle
        /// reuse one Arguments string.
        /// </summary>
        public const string SQLSERVER_METHOD_PARAMETERS = "GetParameters";

        /// <summary>
        /// Function listings are split three ways, aggregate, scalar-valued and table-valued, each
        /// with its own value.
        /// </summary>
        public const string SQLSERVER_METHOD_AGGREGATE_FUNCTION = "GetAggregateFunctions";
        public const string SQLSERVER_METHOD_SCALAR_FUNCTION = "GetScalarValuedFunctions";
        public const string SQLSERVER_METHOD_TABLE_FUNCTION = "GetTableValuedFunctions";
        public const string SQLSERVER_METHOD_FUNCTION_PARAMETERS = "GetFunctionParameters";
        public const string SQLSERVER_METHOD_AGGREGATE_FUNCTION_PARAMETERS = "GetAggregateFunctionParameters";

        public const string SQLSERVER_METHOD_ASSEMBLIES = "GetUserAssembly";
        /// <summary>
        /// GetUserDefinedDatatype, GetUserDefinedTabletype and GetUserDefinedtype differ only after
        /// UserDefined, with mixed casing, so compare with the constants rather than retyped
        /// strings.
        /// </summary>
        public const string SQLSERVER_METHOD_USERDEFINED_DATATYPE = "GetUserDefinedDatatype";
        public const string SQLSERVER_METHOD_USERDEFINED_TABLETYPE = "GetUserDefinedTabletype";
        public const string SQLSERVER_METHOD_USERDEFINED_TYPE = "GetUserDefinedtype";
        public const string SQLSERVER_METHOD_XMLSCHEMA = "GetXMLSchema";

        public const string SQLSERVER_METHOD_RULES = "GetRules";
        public const string SQLSERVER_METHOD_DEFAULTS = "GetDefault";

        /// <summary>
        /// Database-level security listings come first, through GetDatabaseAuditSpecifications; the
        /// server-level ones follow from GetLogin.
        /// </summary>
        public const string SQLSERVER_METHOD_USERS = "GetDatabaseUsers";
        public const string SQLSERVER_METHOD_APPLICATION_ROLES = "GetApplicationRoles";
        public const string SQLSERVER_METHOD_DATABASE_ROLES = "GetDatabaseRoles";
        public const string SQLSERVER_METHOD_SCHEMAS = "GetSecuritySchemas";
        public const string SQLSERVER_METHOD_SYMMETRICKEYS = "GetSymmetricKeys";
        public const string SQLSERVER_METHOD_ASYMMETRICKEYS = "GetAsymmetricKeys";
        public const string SQLSERVER_METHOD_DATABASE_AUDIT_SPECIFICATIONS = "GetDatabaseAuditSpecifications";
        public const string SQLSERVER_METHOD_LOGINS = "GetLogin";
        public const string SQLSERVER_METHOD_SERVER_ROLES = "GetServerRole";
        public const string SQLSERVER_METHOD_CREDENTIALS = "GetCredential";
        public const string SQLSERVER_METHOD_AUDITS = "GetAudits";
        public const string SQLSERVER_METHOD_SERVER_AUDIT_SPECIFICATIONS = "GetServeAuditSpecification";
        public const string SQLSERVER_METHOD_BACKUP_DEVICES = "GetBackupDevice";
        /// <summary>
        /// GetSqlLogs and GetSqlLogArchive are separate from GetLogs and GetLogDetails further
        /// down; the values never overlap.
        /// </summary>
        public const string SQLSERVER_METHOD_SQL_LOGS = "GetSqlLogs";
        public const string SQLSERVER_METHOD_SQL_LOG_ARCHIVE = "GetSqlLogArchive";
        public const string SQLSERVER_METHOD_JOBS = "GetJobs";
        public const string SQLSERVER_METHOD_JOB_ACTIVITY = "GetJobActivity";
        public const string SQLSERVER_METHOD_ALERTS = "GetAlerts";
        public const string SQLSERVER_METHOD_OPERATORS = "GetOperators";
        public const string SQLSERVER_METHOD_AGENT_LOGS = "GetLogs";
        public const string SQLSERVER_METHOD_AGENT_LOG_DETAILS = "GetLogDetails";
        /// <summary>
        /// One of only six method values without a Get prefix, alongside CreateTable, AlterTable,
        /// DropTable, Browse and Execute.
        /// </summary>
        public const string SQLSERVER_METHOD_CHANGE_JOB_STATE = "ChangeJobState";
        /// <summary>
        /// GetSqlDataTypes, where MySql and Oracle use the plain DataTypes value.
        /// </summary>
        public const string SQLSERVER_METHOD_SQL_DATA_TYPES = "GetSqlDataTypes";
    }
}
