/*
 * Gives the window's user management and user profile views their view models, each created by
 * ViewModelManager for its model type.
 */
using System.Windows.Controls;
using Projecturo.Model;
using Projecturo.ProjecturoClient.ViewModel;

namespace Projecturo.ProjecturoClient
{
    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
            // The named views exist only once InitializeComponent has run, so these assignments
            // must come after it.
            userManagementView.DataContext = ViewModelManager.Instance.CreateViewModel(typeof(UserManagement));
            userProfilView.DataContext = ViewModelManager.Instance.CreateViewModel(typeof(UserProfil));
        }
    }
}
