// Stand-in for the Neits framework's sign-in service: it looks the user up through the persistence service.
using System.Linq;
using System.Security.Principal;
using Neits.Common;
using Neits.PersistenceService;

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

    public class UserService : IUserService
    {
        private readonly IPersistenceService persistenceService;

        public UserService(IPersistenceService persistenceService)
        {
            this.persistenceService = persistenceService;
        }

        /// <summary>
        /// The stored user with the user name and password of the given user in the given data
        /// context, or null when there is none.
        /// </summary>
        public IUser LoginUser(IUser user, IDataContext context)
        {
            Filter filter = new Filter { { "Username", user.Username }, { "Password", user.Password }, { "DataContext", context } };
            return persistenceService.GetList<IUser>(filter).FirstOrDefault();
        }
    }
}
