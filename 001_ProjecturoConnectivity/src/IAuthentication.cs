/*
 * Declares the login that returns a user service user for the given credentials and data context.
 */
using Neits.Common;

namespace Projecturo.Connectivity
{
    public interface IAuthentication
    {
        Neits.UserService.IUser Login(Projecturo.Model.LoginInformation loginInformation, IDataContext context);
    }
}
