using System.Threading;
using System.Windows;
using Projecturo.Model;
using Projecturo.ProjecturoClient.ViewModel;

namespace Projecturo.ProjecturoClient
{
    public partial class App : Application
    {

        void Application_Startup(object sender, StartupEventArgs e)
        {
            View.LoginView loginView = new View.LoginView();
            ViewModelBase loginViewModel = ViewModelManager.Instance.CreateViewModel(typeof(LoginInformation));

            // Hooked up before the window is shown, so a close request first releases the model
            // from the manager, opens the main window after a sign-in, then closes the window.
            loginViewModel.CloseRequested += (d, p) =>
            {
                ViewModelManager.Instance.ReleaseViewModel(loginViewModel.ViewModelReference.CurrentViewModelId);
                if (Thread.CurrentPrincipal is User)
                {
                    new MainWindow().Show();
                }
                loginView.Close();
            };

            loginView.DataContext = loginViewModel;
            loginView.Show();
        }
    }
}
