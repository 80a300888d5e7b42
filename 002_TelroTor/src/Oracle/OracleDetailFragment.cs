/*
 * Detail form for an Oracle connection entry: binds Name, ServerName, User and Password to their
 * edit fields, clears the password on load and checks the entry before saving. Validate collects
 * every error, shows them together and returns false if there are any; along the way it settles
 * which password to store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Oracle
{
    public class OracleDetailFragment : DetailFragment
    {
        public OracleDetailFragment()
        {
            ViewId = Resource.Layout.FragmentOracleDetail;

            Title = ResourceManager.GetString(Resource.String.oracle);
            Dictionary<string, int> binds = new Dictionary<string, int>();
            binds.Add("Name", Resource.Id.EditTextName);
            binds.Add("ServerName", Resource.Id.EditTextServer);
            binds.Add("User", Resource.Id.EditTextUser);
            binds.Add("Password", Resource.Id.EditTextPassword);
            BindInfos = binds;
        }

        public override void LoadData(object data)
        {
            base.LoadData(data);
            Server server = (Server)data;

            // The stored password is cleared so the field starts empty; Validate restores it if
            // the field is left blank.
            server.Password = string.Empty;
        }

        /// <summary>
        /// A name clashes with another Type 3 server's name regardless of case, except when editing
        /// the entry that owns that name. On edit, a blank password keeps the stored value
        /// unchanged, while a typed one such as "secret" differs from it and is stored as the
        /// base64 of its UTF-8 text. A new entry's non-blank password is encoded the same way.
        /// </summary>
        public override bool Validate(object data)
        {
            Server server = (Server)data;

            List<string> errors = new List<string>();

            List<Server> servers = Repository.GetServers(3);

            if (string.IsNullOrWhiteSpace(server.Name))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidName));
            }
            else
            {
                Server existingServer = servers.FirstOrDefault(a => string.Equals(a.Name, server.Name, StringComparison.InvariantCultureIgnoreCase));
                if (existingServer != null)
                {
                    if (CallingFragment.LastClickedButton != MP_Button.MP_EditButton || existingServer.Id != server.Id)
                    {
                        errors.Add(ResourceManager.GetString(Resource.String.duplicateEntry));
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(server.ServerName))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidServer));
            }

            Server existing = null;
            if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                existing = servers.FirstOrDefault(a => a.Id == server.Id);

                if (string.IsNullOrWhiteSpace(server.Password))
                {
                    server.Password = existing.Password;
                }
            }

            if (string.IsNullOrWhiteSpace(server.User))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidUser));
            }

            if (string.IsNullOrWhiteSpace(server.Password))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidPassword));
            }
            else if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                if (server.Password != existing.Password)
                {
                    server.Password = Encryption.ToBase64(server.Password);
                }
            }
            else
            {
                server.Password = Encryption.ToBase64(server.Password);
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
