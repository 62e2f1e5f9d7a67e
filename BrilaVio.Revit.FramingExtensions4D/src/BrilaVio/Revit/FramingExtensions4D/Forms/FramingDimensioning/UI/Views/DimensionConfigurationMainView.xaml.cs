/*
 * Code-behind for the dimension configuration window. Closing follows two paths. When the view
 * model raises Close, the window takes the given DialogResult; when the window is closed directly,
 * the view model is told CloseView(false) and the result is false. Each path detaches both
 * handlers before acting, so neither re-enters the other. The view model's Load runs once, on the
 * first Loaded event.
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
    /// Логика взаимодействия для DimensionConfigurationMainView.xaml
    /// </summary>
    public partial class DimensionConfigurationMainView : Window
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();

            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            // Loading waits for Loaded so the view model starts after the window is shown and
            // bound.
            Loaded += Load;

            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // Removing the Close subscription before CloseView(false) keeps this window's
            // CloseView from running if the view model raises Close there. Clearing DataContext
            // releases the bindings.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            ((DimensionConfigurationMainViewModel)DataContext).CloseView(false);
            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Without this removal, Close() would trigger ViewClosing and replace the chosen
            // result with false.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            DialogResult = result;
            Close();
        }

        private void Load(object sender, System.EventArgs args)
        {
            // Detached first, because Loaded can fire again if the window is re-added to a visual
            // tree.
            Loaded -= Load;
            ((DimensionConfigurationMainViewModel)DataContext).Load();
        }
    }
}
