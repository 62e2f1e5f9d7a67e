/*
 * Code-behind for the configuration selection window. Its view model closes it by raising Close,
 * which sets DialogResult and closes the window. The view model must be a
 * ConfigurationSelectionMainViewModel, because both handlers cast DataContext to that type. The
 * handler is detached on either path so the view model keeps no reference to the closed window.
 */
using BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrilaVio.Common.UI.ViewInitialization;
using System.ComponentModel;
using System.Windows;
using BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using BrilaVio.Common.UI.ViewInitialization.ViewInitiliazers;
using BrilaVio.Wpf.Preload;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для ConfigurationSelectionMainView.xaml
    /// </summary>
    public partial class ConfigurationSelectionMainView : Window
    {
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }
        /// <summary>
        /// The initializer runs after InitializeComponent so it sees the built visual tree.
        /// </summary>
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();

            viewInitializer.InitializeView(this);
            DataContext = viewModel;

            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }
        private void ViewClosing(object sender, CancelEventArgs e)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
        }

        /// <summary>
        /// Unsubscribing before Close() means ViewClosing's second removal does nothing.
        /// </summary>
        private void CloseView(bool result)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
            DialogResult = result;
            Close();
        }
    }
}
