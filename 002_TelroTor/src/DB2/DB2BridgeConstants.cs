/*
 * Assembly-qualified class names and method names for DB2 calls through the bridge, in the same
 * class-plus-method shape as the Access constants, covering connection tokens, schema objects,
 * scripts and execution. Several method names share one string: "Arguments" for functions,
 * procedures and types, "Columns" for tables and views, and "Indexes" and "Triggers" twice each.
 * Which call runs therefore depends on the class constant each name is paired with.
 */
using System;

namespace TelroTor.DB2 {
	public static class DB2BridgeConstants {
		// authentication class
		public const string DB2_CLASS_AUTHENTICATION = "BrideDex.Bridge.DB2.Connection, BrideDex.Bridge.DB2";
		// authentication method
		public const string DB2_METHOD_GETTOKEN = "GetToken";
		// authentication key
		public const string DB2_PASSWORD_KEY = "YOUR_DB2_PASSWORD_KEY";
		// database class
		public const string DB2_CLASS_DATABASE = "BrideDex.Bridge.DB2.Database, BrideDex.Bridge.DB2";
		// table class
		public const string DB2_CLASS_TABLE = "BrideDex.Bridge.DB2.Table, BrideDex.Bridge.DB2";
		// view class
		public const string DB2_CLASS_VIEW = "BrideDex.Bridge.DB2.View, BrideDex.Bridge.DB2";
		// script class
		public const string DB2_CLASS_SCRIPT = "BrideDex.Bridge.DB2.Script, BrideDex.Bridge.DB2";
		// procedure class
		public const string DB2_CLASS_PROCEDURE = "BrideDex.Bridge.DB2.Procedure, BrideDex.Bridge.DB2";
		// function class
		public const string DB2_CLASS_FUNCTION = "BrideDex.Bridge.DB2.Function, BrideDex.Bridge.DB2";
		// type class
		public const string DB2_CLASS_TYPE = "BrideDex.Bridge.DB2.Type, BrideDex.Bridge.DB2";
		// methods
		public const string DB2_METHOD_SCHEMAS = "Schemas";
		public const string DB2_METHOD_TABLESPACES = "TableSpaces";
		public const string DB2_METHOD_TRIGGERS = "Triggers";
		public const string DB2_METHOD_SCRIPT = "Script";
		public const string DB2_METHOD_INDEXES = "Indexes";
		public const string DB2_METHOD_INDEX_COLUMNS = "IndexColumns";
		public const string DB2_METHOD_PACKAGES = "Packages";
		public const string DB2_METHOD_USERS = "Users";
		public const string DB2_METHOD_GROUPS = "Groups";
		public const string DB2_METHOD_FUNCTIONS = "Functions";
		public const string DB2_METHOD_FUNCTION_ARGUMENTS = "Arguments";
		public const string DB2_METHOD_PROCEDURES = "Procedures";
		/// <summary>
		/// Equal to DB2_METHOD_FUNCTION_ARGUMENTS and DB2_METHOD_TYPE_ARGUMENTS; only the procedure
		/// class paired with it sets it apart.
		/// </summary>
		public const string DB2_METHOD_PROCEDURE_ARGUMENTS = "Arguments";
		public const string DB2_METHOD_EXECUTE = "Execute";
		public const string DB2_METHOD_TABLES = "Tables";
		public const string DB2_METHOD_ALIASES = "Aliases";
		public const string DB2_METHOD_NICKNAMES = "NickNames";
		public const string DB2_METHOD_TABLE_CONSTRAINTS = "Constraints";
		public const string DB2_METHOD_CONSTRAINT_COLUMNS = "ConstraintColumns";
		/// <summary>
		/// Equal to DB2_METHOD_VIEW_COLUMNS; the table or view class paired with it decides which
		/// object's columns are listed.
		/// </summary>
		public const string DB2_METHOD_TABLE_COLUMNS = "Columns";
		public const string DB2_METHOD_TABLE_BROWSE = "Browse";
		/// <summary>
		/// Equal to DB2_METHOD_INDEXES, as DB2_METHOD_TABLE_TRIGGERS is to DB2_METHOD_TRIGGERS.
		/// These are separate constants, so editing one value does not change its twin.
		/// </summary>
		public const string DB2_METHOD_TABLE_INDEXES = "Indexes";
		public const string DB2_METHOD_TABLE_TRIGGERS = "Triggers";
		public const string DB2_METHOD_STRUCT_TYPES = "StructTypes";
		public const string DB2_METHOD_DISTINCT_TYPES = "DistinctTypes";
		public const string DB2_METHOD_TYPE_ARGUMENTS = "Arguments";
		public const string DB2_METHOD_VIEWS = "Views";
		public const string DB2_METHOD_VIEW_COLUMNS = "Columns";
	}
}
