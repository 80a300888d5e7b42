/*
 * Class and method name strings for the bridge's authentication token call and its demo-mode
 * check.
 */
using TelroTor.Generic;
namespace TelroTor.Bridge {
	public static class BridgeConstants {
		// class
		public const string CLASS_AUTHENTICATION = "BackOffice.Service.Authentication, BackOffice.Service";
		public const string CLASS_LICENSE = "WindowsProg.Bridge.License";
		// method
		public const string METHOD_GETTOKEN = "GetTokenAndroid";
		public const string METHOD_ISINDEMO = "IsInDemo";
	}
}
