/*
 * Carries an old and a new password as two unchecked settable strings.
 */
namespace Projecturo.Model
{
    public class UserProfil
    {
        public string NewPassword
        {
            get;
            set;
        }
        public string OldPassword
        {
            get;
            set;
        }  
    }
}
