namespace TelroTor.Model
{
    /// <summary>
    /// Server.Type codes; the other kinds are written as literals.
    /// </summary>
    public enum ServerType
    {
        ACCESS = 8,
    }
}
