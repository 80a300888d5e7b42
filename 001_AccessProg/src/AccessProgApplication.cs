using System.Collections.Generic;

using Android.App;

namespace AccessProg
{
	/// <summary>
	/// Gives AccessProg its own file provider authority, so mailed attachments can be shared.
	/// </summary>
	[Application]
	public class AccessProgApplication : TelroTor.TelroTorApplication
	{
		public AccessProgApplication ()
		{
		}

		// The native (generated in Java) code looks for this constructor.
		public AccessProgApplication (System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) :
			base (javaReference, transfer)
		{
		}

		public override string Authorities
		{
			get
			{
				return "com.bridedex.accessprog.files";
			}
		}

		public override List<string> InAppProducts
		{
			get
			{
				var productIdList = new List<string>();
				productIdList.Add("com.bridedex.accessprog.access");
				return productIdList;
			}
		}

		public override List<string> InAppSubscriptions
		{
			get
			{
				var productIdList = new List<string>();
				productIdList.Add("com.bridedex.accessprog.accessqtly");
				productIdList.Add("com.bridedex.accessprog.accessyearly");
				return productIdList;
			}
		}
	}
}
