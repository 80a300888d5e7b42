/*
 * Detail form for a type 6 server: BindInfos ties Server property names to edit fields, LoadData
 * blanks the password, and Validate checks the entry against stored type 6 servers, collecting
 * every message before showing them together. On edit an empty password keeps the stored value; a
 * new one goes through Encryption.ToBase64 before the caller saves.
 */
using System.Collections.Generic;
using System.Linq;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Windows
{
    public class WindowsDetailFragment : DetailFragment
    {
        public WindowsDetailFragment()
        {
            ViewId = Resource.Layout.FragmentWindowsDetail;

            Title = ResourceManager.GetString(Resource.String.machine);

            BindInfos = new Dictionary<string, int>
            {
                { "Name", Resource.Id.EditTextName },
                { "ServerName", Resource.Id.EditTextMachine },
                { "User", Resource.Id.EditTextUser },
                { "Password", Resource.Id.EditTextPassword },
                { "Domain", Resource.Id.EditTextDomain }
            };
        }

        public override void LoadData(object data)
        {
            base.LoadData(data);

            Server server = (Server)data;

            // Blanked after base.LoadData; on edit, Validate puts the stored value back when the
            // field is left blank.
            server.Password = string.Empty;
        }

        public override bool Validate(object data)
        {
            Server server = (Server)data;
            List<string> message = new List<string>();

            // Read once and used both for the duplicate check and for finding the stored record.
            List<Server> servers = Repository.GetServers(6);

            if (string.IsNullOrWhiteSpace(server.Name))
            {
                message.Add(ResourceManager.GetString(Resource.String.invalidName));
            }
            else
            {
                // Names are compared ignoring case, so "Web" clashes with "web"; a match is
                // allowed only when editing that same record (same Id).
                var duplicate = servers.FirstOrDefault(a => string.Equals(a.Name, server.Name, System.StringComparison.InvariantCultureIgnoreCase));

                if (duplicate != null)
                {
                    if (CallingFragment.LastClickedButton != MP_Button.MP_EditButton || duplicate.Id != server.Id)
                        message.Add(ResourceManager.GetString(Resource.String.duplicateEntry));
                }
            }

            if (string.IsNullOrWhiteSpace(server.ServerName))
                message.Add(ResourceManager.GetString(Resource.String.invalidMachine));

            Server oldServer = null;

            if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                // The stored record, found by Id, supplies the password when none was typed.
                oldServer = servers.FirstOrDefault(a => a.Id == server.Id);

                if (string.IsNullOrWhiteSpace(server.Password))
                    server.Password = oldServer.Password;
            }

            if (string.IsNullOrWhiteSpace(server.User))
                message.Add(ResourceManager.GetString(Resource.String.invalidUser));

            if (string.IsNullOrWhiteSpace(server.Domain))
                message.Add(ResourceManager.GetString(Resource.String.invalidDomain));

            if (string.IsNullOrWhiteSpace(server.Password))
                message.Add(ResourceManager.GetString(Resource.String.invalidPassword));

            // Password
            else if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                // A password equal to the stored one is already converted and is kept; a different
                // one is new text and is converted. On add it is always converted.
                if (server.Password != oldServer.Password)
                    server.Password = Encryption.ToBase64(server.Password);
            }
            else
                server.Password = Encryption.ToBase64(server.Password);

            // Show message
            if (message.Any())
            {
                // Every collected message is shown at once, and false stops the save.
                MessageHelper.ShowMessage(message, false);

                return false;
            }

            return true;
        }
    }
}
