/*
 * Code-behind for the dimension configuration user control; it only builds the XAML, and its
 * behaviour comes from bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для DimensionConfigurationView.xaml
    /// </summary>
    public partial class DimensionConfigurationView : UserControl
    {
        public DimensionConfigurationView()
        {
            InitializeComponent();
        }
    }
}
