/*
 * Screen IDs for the Access screens. AccessScreenFactory.GetScreen compares them with == to choose
 * a branch, so matching is exact and case-sensitive. They also fill ChildScreen lists and serve as
 * bridge parameter values.
 */
namespace TelroTor.Access {
	public static class AccessScreenConstants {
		// screen identificador
		public const string SCREEN_ACCESS_HOME_ID = "SCREEN_ACCESS_HOME";
		public const string SCREEN_ACCESS_TABLE_ID = "SCREEN_ACCESS_TABLE";
		public const string SCREEN_ACCESS_QUERY_ID = "SCREEN_ACCESS_QUERY";
		public const string SCREEN_ACCESS_QUERY_COLUMN_ID = "SCREEN_ACCESS_QUERY_COLUMN";
		public const string SCREEN_ACCESS_FORM_ID = "SCREEN_ACCESS_FORM";
		public const string SCREEN_ACCESS_REPORT_ID = "SCREEN_ACCESS_REPORT";
		public const string SCREEN_ACCESS_MODULE_ID = "SCREEN_ACCESS_MODULE";
		public const string SCREEN_ACCESS_MACRO_ID = "SCREEN_ACCESS_MACRO";
		public const string SCREEN_ACCESS_RELATION_ID = "SCREEN_ACCESS_RELATION";
		public const string SCREEN_ACCESS_RELATION_COLUMN_ID = "SCREEN_ACCESS_RELATION_COLUMN";
		/// <summary>
		/// Per-table menu, whose children are the column, index and browse IDs below.
		/// </summary>
		public const string SCREEN_ACCESS_TABLE_HOME_ID = "SCREEN_ACCESS_TABLE_HOME";
		public const string SCREEN_ACCESS_TABLE_COLUMN_ID = "SCREEN_ACCESS_TABLE_COLUMN";
		public const string SCREEN_ACCESS_TABLE_INDEX_ID = "SCREEN_ACCESS_TABLE_INDEX";
		public const string SCREEN_ACCESS_TABLE_BROWSE_ID = "SCREEN_ACCESS_TABLE_BROWSE";
		public const string SCREEN_ACCESS_INDEX_COLUMN_ID = "SCREEN_ACCESS_INDEX_COUMN";
	}
}
