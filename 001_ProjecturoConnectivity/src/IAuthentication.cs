using Jaltarix.Common;

namespace Projecturo.Connectivity
{
    /// <summary>
    /// Signs users in against a given data context.
    /// </summary>
    public interface IAuthentication
    {
        Jaltarix.UserService.IUser Login(Projecturo.Model.LoginInformation loginInformation, IDataContext context);
    }
}
