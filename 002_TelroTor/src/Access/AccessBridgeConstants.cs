namespace TelroTor.Access {
	/// <summary>
	/// Class names here are assembly-qualified type names ("Type, Assembly") and method names are
	/// plain member names, so both must match the bridge exactly, including case.
	/// </summary>
	public static class AccessBridgeConstants {
		// authentication class
		public const string ACCESS_CLASS_AUTHENTICATION = "BrideDex.Bridge.Access.Connection, BrideDex.Bridge.Access";
		// authentication method
		public const string ACCESS_METHOD_GETTOKEN = "GetToken";
		// database class
		public const string ACCESS_CLASS_DATABASE = "BrideDex.Bridge.Access.Database, BrideDex.Bridge.Access";
		// table class
		public const string ACCESS_CLASS_TABLE = "BrideDex.Bridge.Access.Table, BrideDex.Bridge.Access";
		// relation class
		public const string ACCESS_CLASS_RELATION = "BrideDex.Bridge.Access.Relation, BrideDex.Bridge.Access";
		// query class
		public const string ACCESS_CLASS_QUERY = "BrideDex.Bridge.Access.Query, BrideDex.Bridge.Access";
		// script class
		public const string ACCESS_CLASS_SCRIPT = "BrideDex.Bridge.Access.Script, BrideDex.Bridge.Access";
		// methods
		// Each method name is paired with a class constant on a screen; the same name, such as
		// "Columns", is sent to both the table, query and relation classes.
		public const string ACCESS_METHOD_TABLES = "Tables";
		public const string ACCESS_METHOD_QUERIES = "Queries";
		public const string ACCESS_METHOD_FORMS = "Forms";
		public const string ACCESS_METHOD_REPORTS = "Reports";
		public const string ACCESS_METHOD_MACROS = "Macros";
		public const string ACCESS_METHOD_MODULES = "Modules";
		public const string ACCESS_METHOD_RELATIONS = "Relations";
		public const string ACCESS_METHOD_COLUMNS = "Columns";
		public const string ACCESS_METHOD_BROWSE = "Browse";
		public const string ACCESS_METHOD_INDEXES = "Indexes";
		public const string ACCESS_METHOD_INDEX_COLUMNS = "IndexColumns";
		public const string ACCESS_METHOD_SCRIPT = "Script";
		public const string ACCESS_METHOD_EXECUTE = "Execute";
	}
}
