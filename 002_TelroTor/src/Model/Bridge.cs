using SQLite;

namespace TelroTor.Model
{
    /// <summary>
    /// A stored bridge connection. Password holds the MD5 hash that GetTokenAndroid expects.
    /// </summary>
    public class Bridge
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Server { get; set; }

        public int Port { get; set; }

        public int TimeOut { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public bool SSL { get; set; }
    }
}
