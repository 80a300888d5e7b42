/*
 * Provides the form for a MySQL server connection entry. It binds Server properties to the edit
 * fields; the Database property takes the value of the charset field. LoadData blanks the
 * password, so the field starts empty. Validate collects every error and shows them together. In
 * edit mode an empty password keeps the stored value, a changed one is passed through
 * Encryption.ToBase64, and an unchanged one is left as is. A new entry's password is always
 * converted.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.MySql
{
    public class MySqlDetailFragment : DetailFragment
    {
        public MySqlDetailFragment()
        {
            ViewId = Resource.Layout.FragmentMySqlDetail;

            Title = ResourceManager.GetString(Resource.String.mysqlServer);

            BindInfos = new Dictionary<string, int>()
            {
                { nameof(Server.Name), Resource.Id.EditTextName },
                { nameof(Server.ServerName), Resource.Id.EditTextServer },
                { nameof(Server.Port), Resource.Id.EditTextPort },
                { nameof(Server.Database), Resource.Id.EditTextCharSet },
                { nameof(Server.User), Resource.Id.EditTextUser },
                { nameof(Server.Password), Resource.Id.EditTextPassword },
            };
        }

        public override void LoadData(object data)
        {
            base.LoadData(data);

            var server = data as Server;
            // An empty password is what later tells Validate, in edit mode, to keep the stored
            // one.
            server.Password = string.Empty;

        }

        public override bool Validate(object data)
        {
            var server = data as Server;
            var actionErrors = new List<string>();

            // This one list serves both the duplicate-name check and the lookup of the stored
            // password.
            var servers = Repository.GetServers(1);

            //name check
            if (string.IsNullOrWhiteSpace(server.Name))
            {
                actionErrors.Add(ResourceManager.GetString(Resource.String.invalidName));
            }
            else
            {
                var serverExist = servers.FirstOrDefault(a => string.Equals(a.Name, server.Name, StringComparison.OrdinalIgnoreCase));
                if(serverExist != null)
                {
                    // A name clash is allowed only when editing the server with that same Id.
                    if(CallingFragment.LastClickedButton != MP_Button.MP_EditButton || serverExist.Id != server.Id)
                    {
                        actionErrors.Add(ResourceManager.GetString(Resource.String.duplicateEntry));
                    }
                }
            }

            //server name
            if (string.IsNullOrWhiteSpace(server.ServerName))
            {
                actionErrors.Add(ResourceManager.GetString(Resource.String.invalidServer));
            }

            Server oldServer = null;

            if(CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                oldServer = servers.FirstOrDefault(a => a.Id == server.Id);

                if(string.IsNullOrWhiteSpace(server.Password))
                {
                    // The stored value is already converted, so it is copied back unchanged.
                    server.Password = oldServer.Password;
                }
            }

            //port
            if (server.Port == 0)
            {
                actionErrors.Add(ResourceManager.GetString(Resource.String.invalidPort));
            }

            //user
            if (string.IsNullOrWhiteSpace(server.User))
            {
                actionErrors.Add(ResourceManager.GetString(Resource.String.invalidUser));
            }

            //charset
            if (string.IsNullOrWhiteSpace(server.Database))
            {
                actionErrors.Add(ResourceManager.GetString(Resource.String.invalidCharset));
            }

            //password
            if (string.IsNullOrWhiteSpace(server.Password))
            {
                actionErrors.Add(ResourceManager.GetString(Resource.String.invalidPassword));
            }
            else
            {
                if(CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
                {
                    // Equal to the stored value means the stored, already converted password was
                    // kept, so converting it again is skipped.
                    if(server.Password != oldServer.Password)
                    {
                        server.Password = Encryption.ToBase64(server.Password);
                    }
                }
                else
                {
                    // New entries have no stored value, so their password is always converted.
                    server.Password = Encryption.ToBase64(server.Password);
                }
            }

            if(actionErrors.Any())
            {
                MessageHelper.ShowMessage(actionErrors);
                return false;
            }

            return true;
        }
    }
}
