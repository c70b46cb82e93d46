/*
 * Sign-in window code-behind that only loads its XAML; App startup assigns its DataContext and
 * closes it.
 */
using System.Windows;
using Projecturo.ProjecturoClient.ViewModel;

namespace Projecturo.ProjecturoClient.View
{
    /// <summary>
    /// Interaction logic for LoginView.xaml
    /// </summary>
    public partial class LoginView : Window
    {
        public LoginView()
        {
            InitializeComponent();
        }

    }
}
