/*
 * Carries a username and password pair as two unchecked settable strings.
 */
namespace Projecturo.Model
{
    public class LoginInformation
    {
        public string Username
        {
            get;
            set;
        }
        public string Password
        {
            get;
            set;
        }
    }
}
