/*
 * Form for a new password typed twice: the Password and Retype fields bind to a NewPassword
 * object, Validate accepts it only when both are non-blank and equal, and the title goes to the
 * dialog or to the activity header depending on how the fragment is shown.
 */
using System.Collections.Generic;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Windows
{
    public class WindowsNewPasswordFragment : DetailFragment
    {
        public WindowsNewPasswordFragment()
        {
            ViewId = Resource.Layout.FragmentWindowsNewPassword;

            Title = ResourceManager.GetString(Resource.String.newPassword);

            BindInfos = new Dictionary<string, int>
            {
                { "Password", Resource.Id.EditTextPassword },
                { "Retype", Resource.Id.EditTextRetypePassword }
            };
        }

        public override bool Validate(object data)
        {
            NewPassword newPassword = data as NewPassword;

            if (string.IsNullOrWhiteSpace(newPassword.Password) || string.IsNullOrWhiteSpace(newPassword.Retype))
            {
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.invalidPassword), false);

                return false;
            }

            // string.Equals without a comparison argument is ordinal and case-sensitive, so "Abc"
            // and "abc" do not match.
            if (!string.Equals(newPassword.Password, newPassword.Retype))
            {
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.passwordDoesNotMatch), false);

                return false;
            }

            return true;
        }

        public override void SetTitle()
        {
            // Dialog is set when the fragment was shown through PushFragment's dialog path;
            // otherwise the screen is inline and the title goes to the activity's header bar.
            if (Dialog != null)
                Dialog.SetTitle(Title);
            else
                MainActivity.SetHeader(Title);
        }
    }
}
