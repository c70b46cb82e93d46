/*
 * Links one user to one project as a record with its own id.
 */
using Neits.Common;
using Neits.UserService;

namespace Projecturo.Model
{
    public class UserProject : IInstanceIdentifier
    {
        public virtual long Id { get; set; }

        public virtual IUser User { get; set; }

        public virtual Project Project { get; set; }
    }
}
