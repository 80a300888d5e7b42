/*
 * Supplies fixed configuration to the TelroTor application base class: an authority string, a
 * license key given as three string parts with a matching int array, and two lists of product
 * identifiers. Each getter builds its value afresh on every read, so a caller that changes a
 * returned list or array does not affect later reads.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content.Res;

namespace WindowsProg
{
	/// <summary>
	/// Subclasses TelroTorApplication, which reads the overridden members below to configure file
	/// sharing, licensing and billing.
	/// </summary>
	[Application (Debuggable = false)]
	public class WindowsProgApplication : TelroTor.TelroTorApplication
	{
		/// <summary>
		/// Does no work of its own, so only the base parameterless constructor runs.
		/// </summary>
		public WindowsProgApplication ()
		{
		}

		// The native (generated in Java) code looks for this constructor.
  		public WindowsProgApplication (System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) :
			base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Adds nothing beyond the base startup; removing the base call would skip whatever the
		/// base class does when the application is created.
		/// </summary>
		public override void OnCreate()
		{
			base.OnCreate ();
		}

		public override string Authorities 
		{
			get 
			{
                // Returns the same constant on every read; the product and subscription IDs below
                // begin with this same prefix.
                return "com.bridedex.windowsprog.files";
			}
		}
        public override KeyValuePair<string[], int[]> LicenseKey
		{
			get 
			{
				// Both arrays hold three entries, and the ints count 0, 1 and 2 in the same order
				// as the string parts.
				return new KeyValuePair<string[], int[]>(
					new string[]{"YOUR_LICENSE_KEY_PART_1"
					,"YOUR_LICENSE_KEY_PART_2"
					,"YOUR_LICENSE_KEY_PART_3"}
						, new int[] {0,1,2});
			}
		}
        public override List<string> InAppProducts
        {
            get
            {
                // Eight IDs, each the shared prefix plus one name; every name here also appears
                // twice in InAppSubscriptions.
                var productIdList = new List<string>();
                productIdList.Add("com.bridedex.windowsprog.mysql");
                productIdList.Add("com.bridedex.windowsprog.sqlserver");
                productIdList.Add("com.bridedex.windowsprog.oracle");
                productIdList.Add("com.bridedex.windowsprog.postgresql");
                productIdList.Add("com.bridedex.windowsprog.db2");
                productIdList.Add("com.bridedex.windowsprog.access");
                productIdList.Add("com.bridedex.windowsprog.tfs");
                productIdList.Add("com.bridedex.windowsprog.windows");
                return productIdList;
            }
        }
        public override List<string> InAppSubscriptions
        {
            get
            {
                // Sixteen IDs: for each name, in the same order as InAppProducts, the qtly entry
                // comes first and the yearly entry second.
                var productIdList = new List<string>();
                productIdList.Add("com.bridedex.windowsprog.mysqlqtly");
                productIdList.Add("com.bridedex.windowsprog.mysqlyearly");
                productIdList.Add("com.bridedex.windowsprog.sqlserverqtly");
                productIdList.Add("com.bridedex.windowsprog.sqlserveryearly");
                productIdList.Add("com.bridedex.windowsprog.oracleqtly");
                productIdList.Add("com.bridedex.windowsprog.oracleyearly");
                productIdList.Add("com.bridedex.windowsprog.postgresqlqtly");
                productIdList.Add("com.bridedex.windowsprog.postgresqlyearly");
                productIdList.Add("com.bridedex.windowsprog.db2qtly");
                productIdList.Add("com.bridedex.windowsprog.db2yearly");
                productIdList.Add("com.bridedex.windowsprog.accessqtly");
                productIdList.Add("com.bridedex.windowsprog.accessyearly");
                productIdList.Add("com.bridedex.windowsprog.tfsqtly");
                productIdList.Add("com.bridedex.windowsprog.tfsyearly");
                productIdList.Add("com.bridedex.windowsprog.windowsqtly");
                productIdList.Add("com.bridedex.windowsprog.windowsyearly");
                return productIdList;
            }
        }
	}
}
