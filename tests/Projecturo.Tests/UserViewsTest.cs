/*
 * Runs the user management and user profile view models against the database after signing in
 * through LoginTest.SignIn. The first test links one new project to the administrator and leaves
 * another unlinked, then checks which list each one appears in. The second creates a user and
 * signs in as that user, so the profile edits them. It then tries the password change first with a
 * wrong old password and then with the right one.
 */
using System.Linq;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Projecturo.Connectivity;
using Projecturo.Model;
using Projecturo.ProjecturoClient.ViewModel;

namespace Projecturo.Tests
{
    [TestClass]
    public class UserViewsTest
    {
        [TestMethod]
        public void UserManagementListsUsersProjectsAndProjectsOfSelectedUser()
        {
            IStorage storage = LoginTest.SignIn("admin", "admin").Connectivity.Storage;
            User administrator = (User)Thread.CurrentPrincipal;
            Project project = new Project { Name = "Assigned" };
            storage.Save(project);
            administrator.Projects.Add(project);
            // The link is stored by saving the user, not the project.
            storage.Save(administrator);
            storage.Save(new Project { Name = "Unassigned" });

            UserManagementViewModel viewModel = (UserManagementViewModel)ViewModelManager.Instance.CreateViewModel(typeof(UserManagement));

            Assert.IsTrue(viewModel.Users.Any(user => user.Username == "admin"));
            // This checks for a subset, not equality, because other tests such as StorageTest also
            // save projects.
            CollectionAssert.IsSubsetOf(new[] { "Assigned", "Unassigned" }, viewModel.Projects.Select(p => p.Name).ToList());
            // No user is selected after creation, so UsersProjects is null.
            Assert.IsNull(viewModel.UsersProjects);
            viewModel.SelectedUser = viewModel.Users.Single(user => user.Username == "admin");
            CollectionAssert.Contains(viewModel.UsersProjects.Select(p => p.Name).ToList(), "Assigned");
            CollectionAssert.DoesNotContain(viewModel.UsersProjects.Select(p => p.Name).ToList(), "Unassigned");
        }

        [TestMethod]
        public void PasswordChangeNeedsTheOldPassword()
        {
            IStorage storage = LoginTest.SignIn("admin", "admin").Connectivity.Storage;
            User user = new User { Username = "changer", ShortName = "changer", Password = "old", Role = UserRoles.Contributor };
            storage.Save(user);
            // UserProfilViewModel.Save reads Thread.CurrentPrincipal, so this second sign-in makes
            // it change this user rather than admin.
            LoginTest.SignIn("changer", "old");
            UserProfilViewModel viewModel = (UserProfilViewModel)ViewModelManager.Instance.CreateViewModel(typeof(UserProfil));
            viewModel.UserProfil.OldPassword = "wrong";
            viewModel.UserProfil.NewPassword = "new";

            viewModel.SaveCommand.Execute(null);
            Assert.IsNotNull(viewModel.Message);
            // A wrong old password leaves the stored password as it was.
            Assert.AreEqual("old", storage.Get<User>(user.Id).Password);

            viewModel.UserProfil.OldPassword = "old";
            viewModel.SaveCommand.Execute(null);
            User stored = storage.Get<User>(user.Id);
            Assert.AreEqual("new", stored.Password);
            Assert.AreEqual(user.Id, stored.ChangedBy.Id);
            // The save ran as this user, who is therefore stamped as the changer.
            Assert.IsTrue(stored.ChangeDate > user.ChangeDate);
        }
    }
}
