/*
 * One saved server connection stored as an SQLite row. Type separates server kinds within the
 * table, and Password holds Base64 text that BridgeRequest decodes. Database and Domain are read
 * differently, or not at all, depending on the server kind.
 */
using System;
using SQLite;

namespace TelroTor.Model
{
    public class Server
    {
        public Server()
        {
        }
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public int Type { get; set; }

        public string Name { get; set; }

        public string ServerName { get; set; }

        public int Port { get; set; }

        public string Database { get; set; }

        public bool SSL { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public bool WinAuth { get; set; }

        public string Domain { get; set; }
    }
}
