/*
 * Implements IIdentity with a fixed authentication type and a name and flag that only code in this
 * assembly can set, as User.Identity does.
 */
using System.Security.Principal;

namespace Projecturo.Model
{
    public class UserIdentity : System.Security.Principal.IIdentity
    {
        #region IIdentity Member

        private bool isAuthenticated;
        public string AuthenticationType
        {
            get
            {
                return "Standard";
            }
        }

        public bool IsAuthenticated
        {
            get
            {
                return isAuthenticated;
            }
            // Internal setter: callers outside the assembly see IsAuthenticated as read-only, and
            // it stays false until set.
            internal set
            {
                isAuthenticated = value;
            }
        }

        private string name;
        public string Name
        {
            get
            {
                return name;
            }
            internal set
            {
                name = value;
            }
        }

        #endregion
    }
}
