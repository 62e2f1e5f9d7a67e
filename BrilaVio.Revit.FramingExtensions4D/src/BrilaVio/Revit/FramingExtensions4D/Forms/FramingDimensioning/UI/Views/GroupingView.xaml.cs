/*
 * Code-behind for the grouping user control; it only builds the XAML-defined content and adds no
 * logic.
 */
using System.Windows.Controls;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для GroupingView.xaml
    /// </summary>
    public partial class GroupingView : UserControl
    {
        public GroupingView()
        {
            InitializeComponent();
        }
    }
}
