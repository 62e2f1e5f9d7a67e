/*
 * Code-behind for the measure rule common settings control. After the XAML is built, the
 * OrderedMeasureDetails element is made both a drag source and a drop target, so its items can be
 * dragged within it.
 */
using GongSolutions.Wpf.DragDrop;
using System.Windows.Controls;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для MeasureRuleCommonSettingsView.xaml
    /// </summary>
    public partial class MeasureRuleCommonSettingsView : UserControl
    {
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();
            DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
            DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
        }
    }
}
