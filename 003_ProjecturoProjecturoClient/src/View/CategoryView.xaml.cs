/*
 * Code-behind for the category user control; it only loads its XAML and adds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace Projecturo.ProjecturoClient.View
{
    /// <summary>
    /// Interaction logic for CategoryView.xaml
    /// </summary>
    public partial class CategoryView : UserControl
    {
        public CategoryView()
        {
            InitializeComponent();
        }
    }
}
