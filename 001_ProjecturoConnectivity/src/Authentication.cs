/*
 * Turns the login information into a User that carries only the username and password. It passes
 * that user and the given data context to the injected user service and returns its result
 * unchanged.
 */
using Unity;
using Neits.Common;
using Neits.UserService;
using Projecturo.Model;
using System;

namespace Projecturo.Connectivity
{
    public class Authentication : IAuthentication
    {
        /// <summary>
        /// Set by the Unity container when this object is built up, and it must be set before Login
        /// runs.
        /// </summary>
        [Dependency]
        public IUserService UserService { get; set; }

        public Neits.UserService.IUser Login(LoginInformation loginInformation, IDataContext context)
        {
            if (loginInformation == null)
            {
                throw new ArgumentNullException("loginInformation");
            }

            User user = new User() { Username = loginInformation.Username, Password = loginInformation.Password };
            return UserService.LoginUser(user, context);
        }
    }
}
