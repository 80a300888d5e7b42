/*
 * Paging menu for a grid fragment. Each entry forwards a PageAction to the fragment's
 * TableDataController, either to move between pages or to open the filter or sort view.
 */
using System;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using TelroTor.Controllers;

namespace TelroTor.Generic
{
	public class PopupPager : PopupMenu
	{
		public PopupPager (GridFragment gridFragment) : base(gridFragment)
		{
			// The controller is read once here and captured by every handler. If it is not a
			// TableDataController, `as` yields null and tapping any item throws.
			var dataController = GridFragment.DataController as TableDataController;
			Add (ResourceManager.GetString (Resource.String.first), "first",
				popupitem => {
					dataController.navigatePage(PageAction.First);
				});
			Add (ResourceManager.GetString (Resource.String.previous), "prev",
				popupitem => {
					dataController.navigatePage(PageAction.Previous);
				});
			Add (ResourceManager.GetString (Resource.String.next), "next",
				popupitem =>{
					dataController.navigatePage(PageAction.Next);
				});
			Add (ResourceManager.GetString (Resource.String.last), "last",
				popupitem =>{
					dataController.navigatePage(PageAction.Last);
				});
			Add (ResourceManager.GetString (Resource.String.filter), "filter",
				popupitem =>{
					dataController.ShowFilterSort(PageAction.Filter);
				});
			Add (ResourceManager.GetString (Resource.String.sort), "sort",
				popupitem =>{
					dataController.ShowFilterSort(PageAction.Sort);
				});
		}

		/// <summary>
		/// Returns null if Fragment has been set to something that is not a GridFragment.
		/// </summary>
		public GridFragment GridFragment { get { return Fragment as GridFragment; } }
	}
}
