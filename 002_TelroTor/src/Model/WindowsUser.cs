/*
 * Holds a user's first and last names, logon name and password.
 */
namespace TelroTor.Model
{
    public class WindowsUser
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string LogonName { get; set; }
        public string Password { get; set; }
    }
}
