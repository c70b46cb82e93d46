/*
 * Drives sign-in along the client's own path. ViewModelManager creates the login view model, whose
 * SetUp reads the data contexts from storage, and the command signs in through Connectivity. Each
 * helper first clears Thread.CurrentPrincipal, so a principal left by an earlier test cannot make
 * a failed sign-in look like a success. SignIn is shared with the other test classes, which need a
 * signed-in user before they save.
 */
using System;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Neits.UserService;
using Projecturo.Connectivity;
using Projecturo.Model;
using Projecturo.ProjecturoClient.ViewModel;

namespace Projecturo.Tests
{
    [TestClass]
    public class LoginTest
    {
        /// <summary>
        /// A login view model as the client creates it, with no one signed in.
        /// </summary>
        internal static LoginViewModel CreateLoginViewModel(string username, string password)
        {
            Thread.CurrentPrincipal = null;
            LoginViewModel viewModel = (LoginViewModel)ViewModelManager.Instance.CreateViewModel(typeof(LoginInformation));
            viewModel.LoginInformation.Username = username;
            viewModel.LoginInformation.Password = password;
            return viewModel;
        }

        internal static LoginViewModel SignIn(string username, string password)
        {
            LoginViewModel viewModel = CreateLoginViewModel(username, password);
            viewModel.LoginCommand.Execute(null);
            return viewModel;
        }

        [TestMethod]
        public void SignInAsAdministratorSetsPrincipalAndRequestsClose()
        {
            LoginViewModel viewModel = CreateLoginViewModel("admin", "admin");
            bool closeRequested = false;
            viewModel.CloseRequested += (sender, e) => closeRequested = true;
            // SetUp selects the first stored data context, so this expects the seeded data to hold
            // one named Projecturo as the first.
            Assert.AreEqual("Projecturo", viewModel.SelectedDataContext.Name);

            viewModel.LoginCommand.Execute(null);

            User user = Thread.CurrentPrincipal as User;
            Assert.IsNotNull(user);
            Assert.AreEqual("admin", user.Username);
            Assert.IsTrue(user.IsInRole("Administrator"));
            // Only the handler attached above sets this flag, so it proves the close was asked
            // for.
            Assert.IsTrue(closeRequested);
            Assert.IsNull(viewModel.Message);
        }

        [TestMethod]
        public void WrongPasswordKeepsWindowOpenWithMessage()
        {
            LoginViewModel viewModel = CreateLoginViewModel("admin", "wrong");
            bool closeRequested = false;
            viewModel.CloseRequested += (sender, e) => closeRequested = true;

            viewModel.LoginCommand.Execute(null);

            // Login returns before setting the principal when no user is found, so the null set by
            // CreateLoginViewModel stays.
            Assert.IsNull(Thread.CurrentPrincipal);
            Assert.IsFalse(closeRequested);
            Assert.IsNotNull(viewModel.Message);
        }

        [TestMethod]
        public void LoginWithoutInformationThrows()
        {
            LoginViewModel viewModel = CreateLoginViewModel(null, null);
            // Calls Authentication directly with no login information at all, rather than through
            // the command.
            Assert.ThrowsExactly<ArgumentNullException>(() => viewModel.Connectivity.Authentication.Login(null, viewModel.SelectedDataContext));
        }

        [TestMethod]
        public void ConnectivityKeepsAuthenticationAndStorageWithTheirDependencies()
        {
            IConnectivity connectivity = CreateLoginViewModel(null, null).Connectivity;

            IAuthentication authentication = connectivity.Authentication;
            IStorage storage = connectivity.Storage;

            // Reading each property twice gives the same instance, so Connectivity keeps them
            // instead of resolving anew.
            Assert.AreSame(authentication, connectivity.Authentication);
            Assert.AreSame(storage, connectivity.Storage);
            // The user service comes from the IUserService registration in ViewModelManager.
            Assert.IsInstanceOfType<UserService>(((Authentication)authentication).UserService);
            Assert.IsNotNull(((Storage)storage).PersistenceService);
        }

        [TestMethod]
        public void DisposedViewModelIsReleased()
        {
            LoginViewModel viewModel = CreateLoginViewModel(null, null);
            long id = viewModel.ViewModelReference.CurrentViewModelId;
            Assert.AreSame(viewModel, ViewModelManager.Instance.GetViewModel(id));

            // GetViewModel gives null only for ids no longer in the dictionary, so Dispose must
            // have released this one.
            viewModel.Dispose();

            Assert.IsNull(ViewModelManager.Instance.GetViewModel(id));
        }
    }
}
