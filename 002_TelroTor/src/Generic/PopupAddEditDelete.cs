using System;
using TelroTor.Fragments;
using Android.Views;
using Android.Widget;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Generic
{
	public class PopupAddEditDelete : PopupMenu
	{
		/// <summary>
		/// Each action passes null for the toolbar button, which add, edit and delete do not use.
		/// </summary>
		public PopupAddEditDelete (BaseFragment fragment) : base(fragment)
		{
			Add (ResourceManager.GetString (Resource.String.add), "add", 
				popupitem => {
					Fragment.DataController.add (null);
				});
			Add (ResourceManager.GetString (Resource.String.edit), "edit", 
				popupitem => {
					Fragment.DataController.edit (null);
				});
			Add (ResourceManager.GetString (Resource.String.delete), "delete", 
				popupitem => {
					Fragment.DataController.delete (null);
				});
		}
	}
}
