/*
 * Detail form for a Windows user. The constructor sets the layout and title and maps WindowsUser
 * property names to EditText ids in BindInfos. Validate checks that the same four properties are
 * not blank, collecting one message per failure. If any fail, it shows them all together and
 * returns false.
 */
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Linq;
using System.Collections.Generic;
using TelroTor.Adapters;
using TelroTor.Fragments;
using Android.Content;

namespace TelroTor.Windows
{
	public class WindowsUserDetailFragment : DetailFragment
	{
		public WindowsUserDetailFragment() : base()
		{
			ViewId = Resource.Layout.FragmentWindowsUserDetail;
			this.Title = ResourceManager.GetString(Resource.String.user);

			// Keys match the property names Validate reads, one key per edit text.
			Dictionary<string, int> data = new Dictionary<string, int>();
			data.Add("FirstName", Resource.Id.EditTextFirstName);
			data.Add("LastName", Resource.Id.EditTextLastName);
			data.Add("LogonName", Resource.Id.EditTextLogonName);
			data.Add("Password", Resource.Id.EditTextPassword);
			BindInfos = data;
		}

		public override bool Validate(object data)
		{
            // Data of another type fails this cast; null data passes it and then fails at the
            // first field check.
            var user = (WindowsUser)data;
            var errors = new List<string>();
            if (String.IsNullOrWhiteSpace(user.FirstName))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidFirstName));
            }
            if (String.IsNullOrWhiteSpace(user.LastName))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidLastName));
            }
            if (String.IsNullOrWhiteSpace(user.LogonName))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidLogonName));
            }
            // A password made only of spaces is rejected like an empty one.
            if (String.IsNullOrWhiteSpace(user.Password))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidPassword));
            }


            if (errors.Any())
            {
                MessageHelper.ShowMessage(errors, false);
                return false;
             }
            return true;
		}

    }
}
