/*
 * Persists bridges, servers and preferences in one SQLite file in the personal folder, using
 * sqlite-net. Each method opens its own connection and disposes it before returning, so no
 * connection is shared between calls. The other methods expect the tables that CreateDatabase
 * creates, and CreateDatabase also ensures that one preferences row exists.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using SQLite;
using Android.Content.Res;
using TelroTor.Instruments;

namespace TelroTor.Model
{
    public static class Repository
    {
        /// <summary>
        /// Changing this name points the app at a different file that starts without tables.
        /// </summary>
        public const string dbName = "WindowsProg.db";

        /// <summary>
        /// CreateTable creates missing tables and leaves existing rows in place, so this can run at
        /// every start. It returns the first preferences row, which on a new database is the
        /// default row just inserted.
        /// </summary>
        public static Preferences CreateDatabase()
        {
            using (var connection = new SQLiteConnection(DBPath))
            {
                connection.CreateTable<Bridge>();
                connection.CreateTable<Server>();
                connection.CreateTable<Preferences>();

                if (!connection.Table<Preferences>().Any())
                {
                    connection.Insert(Preferences.DefaultPreferences());
                }

                return connection.Table<Preferences>().First();
            }
        }

        /// <summary>
        /// Recomputed on each access from Environment.SpecialFolder.Personal.
        /// </summary>
        public static string DBPath
        {
            get
            {
                var path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                return Path.Combine(path, dbName);
            }
        }

        public static List<Bridge> GetBridges()
        {
            using (var connection = new SQLiteConnection(DBPath))
            {
                return connection.Table<Bridge>().ToList();
            }
        }

        public static void AddBridge(Bridge bridge)
        {
            using (var connection = new SQLiteConnection(DBPath))
            {
                connection.Insert(bridge);
            }
        }

        public static void UpdateBridge(Bridge bridge)
        {
            using (var connection = new SQLiteConnection(DBPath))
            {
                connection.Update(bridge);
            }
        }

        public static void DeleteBridge(Bridge bridge)
        {
            using (var connection = new SQLiteConnection(DBPath))
            {
                connection.Delete(bridge);
            }
        }

        /// <summary>
        /// Server kinds share one table and are told apart only by Server.Type.
        /// </summary>
        public static List<Server> GetServers(int type)
        {
            using (var connection = new SQLiteConnection(DBPath))
            {
                return connection.Table<Server>().Where(a => a.Type == type).ToList();
            }
        }

        public static void AddServer(Server server)
        {
            using (var connection = new SQLiteConnection(DBPath))
            {
                connection.Insert(server);
            }
        }

        /// <summary>
        /// Update and Delete find the row by the Id primary key, so the object must carry the Id it
        /// received on insert.
        /// </summary>
        public static void UpdateServer(Server server)
        {
            using (var connection = new SQLiteConnection(DBPath))
            {
                connection.Update(server);
            }
        }

        public static void DeleteServer(Server server)
        {
            using (var connection = new SQLiteConnection(DBPath))
            {
                connection.Delete(server);
            }
        }

        /// <summary>
        /// Updates the row with the same Id; a Preferences object that was never inserted has Id 0
        /// and matches no row.
        /// </summary>
        public static void UpdatePreferences(Preferences preferences)
        {
            using (var connection = new SQLiteConnection(DBPath))
            {
                connection.Update(preferences);
            }
        }
    }
}
