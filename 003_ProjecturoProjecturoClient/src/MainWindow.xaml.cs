using System.Windows.Controls;

namespace Projecturo.ProjecturoClient
{
    public partial class MainWindow
    {
        /// <summary>
        /// InitializeComponent loads the XAML; it must run before anything touches the window.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
