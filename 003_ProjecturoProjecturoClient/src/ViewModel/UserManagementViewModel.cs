/*
 * Loads every stored user and every stored project in SetUp, and works out the selected user's
 * projects from the selection. Users and Projects are only set in SetUp, so they stay as first
 * loaded until it runs again.
 */
using System.Collections.Generic;
using Projecturo.Model;

namespace Projecturo.ProjecturoClient.ViewModel
{
    /// <summary>
    /// The stored users, all stored projects, and the projects of the selected user.
    /// </summary>
    public class UserManagementViewModel : ViewModelBase
    {
        private User selectedUser;

        public IList<User> Users { get; private set; }

        public IList<Project> Projects { get; private set; }

        public User SelectedUser
        {
            get { return selectedUser; }
            set
            {
                selectedUser = value;
                OnPropertyChanged("SelectedUser");
                // UsersProjects has no setter and is read from selectedUser, so this notice is the
                // only way a binding learns it changed.
                OnPropertyChanged("UsersProjects");
            }
        }

        public IList<Project> UsersProjects
        {
            // No selection gives null, not an empty list.
            get { return selectedUser == null ? null : selectedUser.Projects; }
        }

        public override void SetUp()
        {
            Users = Connectivity.Storage.GetList<User>();
            Projects = Connectivity.Storage.GetList<Project>();
            base.SetUp();
        }
    }
}
