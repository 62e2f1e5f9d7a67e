/*
 * Code-behind for the measure-near-details control; it only builds the XAML content and adds no
 * logic.
 */
using System.Windows.Controls;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для MeasureNearDetailsView.xaml
    /// </summary>
    public partial class MeasureNearDetailsView : UserControl
    {
        public MeasureNearDetailsView()
        {
            InitializeComponent();
        }
    }
}
