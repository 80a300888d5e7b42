/*
 * Add/edit form for a saved PostgreSQL server connection. Loading blanks the password on the
 * model. Validate checks the fields against the servers stored in the Repository, and on edit it
 * treats a blank password as "keep the stored one". Validate also passes the password through
 * Encryption.ToBase64 when it is new or changed.
 */
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System.Collections.Generic;
using System.Linq;

namespace TelroTor.PostgreSql
{
    public class PostgreSqlDetailFragment : DetailFragment
    {
        public PostgreSqlDetailFragment() : base()
        {
            ViewId = Resource.Layout.FragmentPostgreSqlDetail;
            Title = ResourceManager.GetString(Resource.String.postgreSqlServer);
            BindInfos = new Dictionary<string, int> {
                {"Name", Resource.Id.EditTextName },
                {"ServerName", Resource.Id.EditTextServer },
                {"Port", Resource.Id.EditTextPort },
                {"User", Resource.Id.EditTextUser },
                {"Password", Resource.Id.EditTextPassword }
            };
        }

        public override void LoadData(object data)
        {
            // The password is cleared after the base load, on the model object passed in.
            base.LoadData(data);
            Server server = (Server)data;
            server.Password = string.Empty;
        }

        public override bool Validate(object data)
        {
            Server server = (Server)data;
            List<string> errors = new List<string>();
            List<Server> servers = Repository.GetServers(MP_DatabaseType.MP_DB_PostgreSql);

            if (string.IsNullOrWhiteSpace(server.Name))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidName));
            }
            else
            {
                // Name uniqueness ignores case. On edit, a match with the same Id is the server
                // itself and is allowed.
                Server serverWithMatchingName = servers.FirstOrDefault(a => string.Equals(a.Name, server.Name, System.StringComparison.OrdinalIgnoreCase));
                if (serverWithMatchingName != null)
                {
                    if (CallingFragment.LastClickedButton != MP_Button.MP_EditButton || serverWithMatchingName.Id != server.Id)
                    {
                        errors.Add(ResourceManager.GetString(Resource.String.duplicateEntry));
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(server.ServerName))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidServer));
            }

            Server matchingServer = null;
            // On edit the stored record is found by Id. A blank password takes the stored value,
            // which is already in its saved form.
            if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                matchingServer = servers.FirstOrDefault(a => a.Id == server.Id);

                if (string.IsNullOrWhiteSpace(server.Password))
                {
                    server.Password = matchingServer.Password;
                }
            }

            // Zero counts as a missing port; addRow in the server controller starts new servers at
            // 5432.
            if (server.Port == 0)
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidPort));
            }
            if (string.IsNullOrWhiteSpace(server.User))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidUser));
            }
            // The password is converted only when it differs from the saved one. An unchanged or
            // restored password is kept as is, while a new one typed on edit, or any password on
            // add, goes through ToBase64. This step runs before the error check, so the password
            // on data is converted even when false is returned.
            if (string.IsNullOrWhiteSpace(server.Password))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidPassword));
            }
            else if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                if (server.Password != matchingServer.Password)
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
