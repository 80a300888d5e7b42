/*
 * Substring test using the given StringComparison; a null text returns false instead of throwing.
 */
using System;

namespace TelroTor.Instruments
{
	public static class StringExtension
	{
		public static bool Contains(this string text, string searchText, StringComparison comparison)
		{
			if (text == null)
			{
				return false;
			}
			return (text.IndexOf(searchText, comparison) > -1);
		}
	}
}
