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
	}
}
