/*
 * Detail form for a TFS server entry. LoadData blanks the password after binding. Validate
 * therefore reads an empty password on edit as "keep the stored one". Validate checks name
 * uniqueness, URL, user and password. A new or changed password is passed through
 * Encryption.ToBase64 before the object is returned for saving.
 */
using System.Collections.Generic;
using System.Linq;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.TFS
{
	public class TFSDetailFragment : DetailFragment
	{
		public TFSDetailFragment() : base()
		{
			ViewId = Resource.Layout.FragmentTFSDetail;
			Title = ResourceManager.GetString(Resource.String.tfs);
			BindInfos = new Dictionary<string, int>
			{
				{ "Name", Resource.Id.EditTextName },
				{ "ServerName", Resource.Id.EditTextTFSUrl },
				{ "User", Resource.Id.EditTextUser },
				{ "Password", Resource.Id.EditTextPassword }
			};
		}

		public override void LoadData(object data)
		{
			// The password is cleared after base.LoadData so the stored value is not shown;
			// Validate restores it if the field is left empty.
			base.LoadData(data);
			((Server)data).Password = string.Empty;
		}

		public override bool Validate(object data)
		{
			Server serverData = (Server)data;
			List<string> validations = new List<string>();

			var serverList = Repository.GetServers(7);
			if (string.IsNullOrWhiteSpace(serverData.Name))
				validations.Add(ResourceManager.GetString(Resource.String.invalidName));
			else
			{
				Server existingServer = serverList.FirstOrDefault(a => string.Equals(a.Name, serverData.Name, System.StringComparison.CurrentCultureIgnoreCase));

				// A duplicate name is accepted only when editing the entry with the same Id.
				if (existingServer != null && (CallingFragment.LastClickedButton != MP_Button.MP_EditButton
					|| existingServer.Id != serverData.Id))
					validations.Add(ResourceManager.GetString(Resource.String.duplicateEntry));
			}

			if (string.IsNullOrWhiteSpace(serverData.ServerName))
				validations.Add(ResourceManager.GetString(Resource.String.invalidTFSUrl));

			Server existingData = null;

			// On edit, an empty password means unchanged: it is copied from the stored entry so
			// the password check below passes.
			if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
			{
				existingData = serverList.FirstOrDefault(a => a.Id == serverData.Id);
				if (string.IsNullOrWhiteSpace(serverData.Password))
					serverData.Password = existingData.Password;
			}

			if (string.IsNullOrWhiteSpace(serverData.User))
				validations.Add(ResourceManager.GetString(Resource.String.invalidUser));
			if (string.IsNullOrWhiteSpace(serverData.Password))
				validations.Add(ResourceManager.GetString(Resource.String.invalidPassword));
			else if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
			{
				// Stored passwords are already encoded, so only a value that differs from the
				// stored one is encoded; re-encoding an unchanged value would encode it twice.
				if (serverData.Password != existingData.Password) //The user edited the password
					serverData.Password = Encryption.ToBase64(serverData.Password);
				//Else leave it as it is. It's already encrypted from Repository
			}
			else
			{
				// When adding, the typed password is always encoded. This runs before the failure
				// check, so serverData is altered even when Validate returns false.
				serverData.Password = Encryption.ToBase64(serverData.Password);
			}
			if (validations.Any())
			{
				MessageHelper.ShowMessage(validations);
				return false;
			}
			return true;
		}
	}
}
