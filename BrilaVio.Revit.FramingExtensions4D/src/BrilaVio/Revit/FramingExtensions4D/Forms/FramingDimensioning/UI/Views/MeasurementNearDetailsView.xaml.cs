/*
 * Code-behind for the measurement-near-details control; it only builds the XAML content and adds
 * no behaviour.
 */
using System.Windows.Controls;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для MeasurementNearDetailsView.xaml
    /// </summary>
    public partial class MeasurementNearDetailsView : UserControl
    {
        public MeasurementNearDetailsView()
        {
            InitializeComponent();
        }
    }
}
