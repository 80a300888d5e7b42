/*
 * String identifiers for each application kind, from database back ends to TFS, Windows, Visual
 * Studio and Access, plus one placeholder parameter key. They are plain strings compared as text,
 * so code should use these constants instead of retyping the values.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
namespace TelroTor.Generic {
	public static class ApplicationConstants {
		public const String APP_MYSQL = "APP_MYSQL";
		public const String APP_POSTGRESQL = "APP_POSTGRESQL";
		public const String APP_ORACLE = "APP_ORACLE";
		public const String APP_DB2 = "APP_DB2";
		public const String APP_SQLSERVER = "APP_SQLSERVER";
		public const String APP_TFS = "APP_TFS";
		public const String APP_WINDOWS = "APP_WINDOWS";
		public const String PLACEHOLDER_PARAM = "PLACEHOLDER_PARAM";
		public const String APP_VISUAL_STUDIO = "APP_VISUALSTUDIO";
		public const String APP_ACCESS = "APP_ACCESS";
	}
}
