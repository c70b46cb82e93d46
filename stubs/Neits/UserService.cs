// Stand-in for the Neits framework's user interfaces, written from their callers in Projecturo.
using System.Security.Principal;
using Neits.Common;

namespace Neits.UserService
{
    public interface IUser : IPrincipal, IInstanceIdentifier, IHasDataContext, ICreated, IChanged
    {
        string Username { get; set; }
        string Password { get; set; }
    }

    public interface IUserService
    {
        IUser LoginUser(IUser user, IDataContext context);
    }
}
