using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Neits.UserService;
using Projecturo.Model;
using Projecturo.ProjecturoClient.Command;

namespace Projecturo.ProjecturoClient.ViewModel
{
    /// <summary>
    /// Signs a user in with a user name, a password and one of the stored data contexts.
    /// </summary>
    public class LoginViewModel : ViewModelBase
    {
        private readonly LoginInformation loginInformation = new LoginInformation();
        private DelegateCommand loginCommand;

        public LoginInformation LoginInformation
        {
            get { return loginInformation; }
        }

        public IList<DataContext> DataContexts { get; private set; }

        public DataContext SelectedDataContext { get; set; }

        public ICommand LoginCommand
        {
            get
            {
                if (loginCommand == null)
                {
                    loginCommand = new DelegateCommand(Login);
                }
                return loginCommand;
            }
        }

        /// <summary>
        /// The first stored data context is selected.
        /// </summary>
        public override void SetUp()
        {
            DataContexts = Connectivity.Storage.GetList<DataContext>();
            SelectedDataContext = DataContexts.FirstOrDefault();
            base.SetUp();
        }

        /// <summary>
        /// The signed-in user becomes the current principal and the window is asked to close; a
        /// failed sign-in leaves the window open with a message.
        /// </summary>
        private void Login()
        {
            IUser user = Connectivity.Authentication.Login(LoginInformation, SelectedDataContext);
            if (user == null)
            {
                Message = "The user name or the password is wrong.";
                return;
            }
            Thread.CurrentPrincipal = user;
            CloseCommand.Execute(null);
        }
    }
}
