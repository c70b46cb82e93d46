using System.Windows.Controls;

namespace Projecturo.ProjecturoClient.View
{
    /// <summary>
    /// Interaction logic for UserProfilView.xaml
    /// </summary>
    public partial class UserProfilView : UserControl
    {


        public UserProfilView()
        {
            InitializeComponent();
        }
    }
}
