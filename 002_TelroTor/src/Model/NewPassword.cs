namespace TelroTor.Model
{
    /// <summary>
    /// The new password of a Windows user and its retyped copy.
    /// </summary>
    public class NewPassword
    {
        public string Password { get; set; }
        public string Retype { get; set; }
    }
}
