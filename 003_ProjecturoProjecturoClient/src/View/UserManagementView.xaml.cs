/*
 * Code-behind for the user management user control; it only loads its XAML and adds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace Projecturo.ProjecturoClient.View
{
    /// <summary>
    /// Interaction logic for UserManagementView.xaml
    /// </summary>
    public partial class UserManagementView : UserControl
    {
        public UserManagementView()
        {
            InitializeComponent();
        }
    }
}
