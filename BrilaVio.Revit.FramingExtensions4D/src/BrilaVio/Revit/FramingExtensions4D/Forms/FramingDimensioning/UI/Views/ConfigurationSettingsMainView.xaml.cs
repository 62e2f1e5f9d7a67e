/*
 * Code-behind for the configuration settings window. Closing can start from the view model raising
 * Close, which gives a chosen DialogResult, or from the window itself, which always ends with
 * false. Each path detaches both handlers first, so neither one runs for a close it started
 * itself.
 */
using BrilaVio.Common.UI.ViewInitialization;
using BrilaVio.Common.UI.ViewInitialization.ViewInitiliazers;
using BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrilaVio.Wpf.Preload;
using System.ComponentModel;
using System.Windows;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для ConfigurationSettingsMainView.xaml
    /// </summary>
    public partial class ConfigurationSettingsMainView : Window
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            InitializeComponent();

            viewInitializer.InitializeView(this);
            DataContext = viewModel;

            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        /// <summary>
        /// A close not started by the view model tells the view model CloseView(false). The Close
        /// subscription is removed first, so a Close event raised by that call cannot re-enter this
        /// window. The DataContext is then cleared.
        /// </summary>
        private void ViewClosing(object sender, CancelEventArgs e)
        {
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            ((ConfigurationSettingsMainViewModel)DataContext).CloseView(false);
            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Detaching Closing first keeps Close() from running ViewClosing, which would
            // overwrite the result with false.
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            DialogResult = result;
            Close();
        }
    }
}
