/*
 * Provides a detail form for one Access database entry, binding Server properties to edit fields
 * by name. Loading blanks the password so it is not shown. Validate requires a name and a database
 * path, and rejects a case-insensitive duplicate name unless it belongs to the record being
 * edited. In edit mode, blank password fields take their stored values back. New or changed
 * password values are then Base64-encoded before any errors are reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Access
{
    public class AccessDetailFragment : DetailFragment
    {
        public AccessDetailFragment() : base()
        {
            ViewId = Resource.Layout.FragmentAccessDetail;
            Title = "Access " + ResourceManager.GetString(Resource.String.database);

            // Keys are Server property names. "Database" binds the database password field, while
            // the file path lives in ServerName.
            BindInfos = new Dictionary<string, int>
            {
                {"Name", Resource.Id.EditTextName },
                {"ServerName", Resource.Id.EditTextDatabase },
                {"User", Resource.Id.EditTextUser },
                {"Password", Resource.Id.EditTextPassword },
                {"Database", Resource.Id.EditTextDBPassword }
            };
        }

        /// <summary>
        /// The password is cleared after the base binding. If the user leaves it blank while
        /// editing, Validate restores the stored value.
        /// </summary>
        public override void LoadData(object data)
        {
            base.LoadData(data);
            ((Server)data).Password = string.Empty;
        }
        public override bool Validate(object data)
        {
            Server server = (Server)data;
            List<String> list = new List<string>();
            List<Server> listServer = Repository.GetServers((int)ServerType.ACCESS);
            Server originalServer;

            if (string.IsNullOrWhiteSpace(server.Name))
            {
                list.Add(ResourceManager.GetString(Resource.String.invalidName));
            }
            else
            {
                Server duplicateServer = listServer.FirstOrDefault(a => string.Equals(a.Name, server.Name, StringComparison.OrdinalIgnoreCase));
                if (duplicateServer != null)
                {
                    // A matching name counts as a duplicate when adding, or when editing a record
                    // with a different Id. Keeping a record's own name, even in different case, is
                    // allowed.
                    if ((CallingFragment.LastClickedButton != MP_Button.MP_EditButton) || (duplicateServer.Id != server.Id))
                    {
                        list.Add(ResourceManager.GetString(Resource.String.duplicateEntry));
                    }
                }
            }
            if (string.IsNullOrWhiteSpace(server.ServerName))
            {
                list.Add(ResourceManager.GetString(Resource.String.invalidDatabase));
            }

            //  In Edit mode, if any parameter is not changed, set it to its original value
            originalServer = null;
            // Here "not changed" means the field was left blank. The record is looked up by Id
            // among the stored servers.
            if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                originalServer = listServer.FirstOrDefault(a => a.Id == server.Id);
                if (string.IsNullOrWhiteSpace(server.Password))
                {
                    server.Password = originalServer.Password;
                }
                if (string.IsNullOrWhiteSpace(server.Database))
                {
                    server.Database = originalServer.Database;
                }
            }

            //  Encrypt not-null and changed value of Password/Database
            if (!string.IsNullOrWhiteSpace(server.Password))
            {
                // In edit mode, a value equal to the stored one is already encoded and is kept as
                // is. A differing value is treated as newly typed text and is encoded. When
                // adding, every non-blank value is encoded.
                if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
                {
                    if (server.Password != originalServer.Password)
                    {
                        server.Password = Encryption.ToBase64(server.Password);
                    }
                }
                else
                {
                    server.Password = Encryption.ToBase64(server.Password);
                }
            }
            // The database password follows the same rule as the password: encode only if new or
            // changed.
            if (!string.IsNullOrWhiteSpace(server.Database))
            {
                if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
                {
                    if (server.Database != originalServer.Database)
                    {
                        server.Database = Encryption.ToBase64(server.Database);
                    }
                }
                else
                {
                    server.Database = Encryption.ToBase64(server.Database);
                }
            }

            // Restoring and encoding happen before this check, so the passed server is modified
            // even when validation fails. All collected messages are shown together.
            if (list.Any())
            {
                MessageHelper.ShowMessage(list, false);
                return false;
            }
            return true;
        }
    }
}
