using System.Windows.Controls;

namespace Projecturo.ProjecturoClient.View
{
    /// <summary>
    /// Interaction logic for DashboardView.xaml
    /// </summary>
    public partial class DashboardView : UserControl
    {

        public DashboardView()
        {
            // Loads DashboardView.xaml.
            InitializeComponent();
        }
    }
}
