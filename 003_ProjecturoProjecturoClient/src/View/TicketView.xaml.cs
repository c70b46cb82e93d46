/*
 * User control code-behind that only loads its XAML; any binding relies on the DataContext given
 * by its containing view.
 */
using System.Windows.Controls;
using Projecturo.ProjecturoClient.ViewModel;
using System.Windows;
using Projecturo.Model;

namespace Projecturo.ProjecturoClient.View
{
    /// <summary>
    /// Interaction logic for TicketView.xaml
    /// </summary>
    public partial class TicketView : UserControl
    {
        public TicketView()
        {
            InitializeComponent();
        }
    }
}
