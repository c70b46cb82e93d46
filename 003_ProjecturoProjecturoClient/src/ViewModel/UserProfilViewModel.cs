using System.Threading;
using Neits.UserService;
using Projecturo.Model;

namespace Projecturo.ProjecturoClient.ViewModel
{
    /// <summary>
    /// Changes the password of the signed-in user.
    /// </summary>
    public class UserProfilViewModel : ViewModelBase
    {
        private readonly UserProfil userProfil = new UserProfil();

        public UserProfil UserProfil
        {
            get { return userProfil; }
        }

        /// <summary>
        /// The old password must match the signed-in user's; then the new one is set and the user
        /// is saved. Otherwise nothing changes and a message says why.
        /// </summary>
        protected override void Save()
        {
            IUser user = (IUser)Thread.CurrentPrincipal;
            if (user.Password != UserProfil.OldPassword)
            {
                Message = "The old password is wrong.";
                return;
            }
            user.Password = UserProfil.NewPassword;
            Connectivity.Storage.Save(user);
            Message = "The password is changed.";
        }
    }
}
