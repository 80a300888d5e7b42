namespace TelroTor.Model
{
    /// <summary>
    /// Server.Type codes used as plain ints.
    /// </summary>
    public static class MP_DatabaseType
    {
        public const int MP_DB_PostgreSql = 4;
    }
}
