/*
 * Sets up the detail form for a DB2 server entry and checks a Server before it is accepted. The
 * constructor binds Server properties to edit-text views. LoadData clears the model's password
 * after the base load. Validate collects every problem into one list, rejects a name that matches
 * another stored server case-insensitively, and when editing refills an empty password from the
 * stored entry. It also rewrites a new or changed password through Encryption.ToBase64, so
 * validation changes the object it checks.
 */
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroTor.DB2
{
    public class DB2DetailFragment : DetailFragment
    {
        public DB2DetailFragment()
        {
            ViewId = Resource.Layout.FragmentDB2Detail;
            Title = ResourceManager.GetString(Resource.String.db2);
            // Keys are Server property names and values are the view ids they bind to.
            BindInfos = new Dictionary<string, int> {
                { "Name", Resource.Id.EditTextName},
                { "ServerName", Resource.Id.EditTextServer},
                { "Port", Resource.Id.EditTextPort},
                { "Database", Resource.Id.EditTextDatabase},
                { "User", Resource.Id.EditTextUser},
                { "Password", Resource.Id.EditTextPassword} };
        }

        public override void LoadData(object data)
        {
            base.LoadData(data);
            (data as Server).Password = string.Empty;
        }

        public override bool Validate(object data)
        {
            Server server = (Server)data;

            List<string> errors = new List<string>();

            List<Server> list = Repository.GetServers(5);

            if (string.IsNullOrWhiteSpace(server.Name))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidName));
            }
            else
            {
                // Names are compared ignoring case, so "Prod" and "prod" count as the same entry.
                Server srv = list.FirstOrDefault(a => string.Equals(a.Name, server.Name, StringComparison.OrdinalIgnoreCase));
                if (srv != null)
                {
                    // A match is only allowed when editing and the match is the record being
                    // edited: adding "Prod" when "Prod" exists fails, but saving an edit of that
                    // same Id passes.
                    if (CallingFragment.LastClickedButton != MP_Button.MP_EditButton || srv.Id != server.Id)
                    {
                        errors.Add(ResourceManager.GetString(Resource.String.duplicateEntry));
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(server.ServerName))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidServer));
            }

            Server foundServer = null;

            // Editing with the password field left empty keeps the stored value, which has already
            // been encoded.
            if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                foundServer = list.FirstOrDefault(a => a.Id == server.Id);
                if (string.IsNullOrWhiteSpace(server.Password))
                {
                    //forget updating password if not specified
                    server.Password = foundServer.Password;
                }
            }

            if (server.Port == 0)
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidPort));
            }

            if (string.IsNullOrWhiteSpace(server.User))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidUser));
            }

            if (string.IsNullOrWhiteSpace(server.Database))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidDatabase));
            }

            // This runs after the refill, so an empty field on edit only fails if the stored
            // password is also empty.
            if (string.IsNullOrWhiteSpace(server.Password))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidPassword));
            }
            else
            {
                if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
                {
                    // A refilled password equals the stored one and is left as is, so it is not
                    // encoded a second time; any other value is treated as new plain text.
                    if (server.Password != foundServer.Password)
                    {
                        server.Password = Encryption.ToBase64(server.Password);
                    }
                }
                else
                {
                    server.Password = Encryption.ToBase64(server.Password);
                }
            }

            // All messages are shown together, and the caller gets false so nothing is saved.
            if (errors.Any())
            {
                MessageHelper.ShowMessage(errors, false);
                return false;
            }

            return true;
        }

    }
}
