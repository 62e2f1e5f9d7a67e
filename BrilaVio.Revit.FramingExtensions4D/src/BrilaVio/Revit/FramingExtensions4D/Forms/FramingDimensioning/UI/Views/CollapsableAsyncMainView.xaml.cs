/*
 * Code-behind for a window whose width toggles between an expanded width, measured once after
 * layout, and a fixed narrow strip. A button from the template does the toggling. It swaps the
 * arrow icon and clears or restores the title. The window gets square corners through the Desktop
 * Window Manager and has its minimize and maximize buttons hidden once its native handle exists.
 */
using BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrilaVio.Wpf.Extensions;
using BrilaVio.Wpf.Preload;
using BrilaVio.Wpf.Styles.Controls;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для CollapsableAsyncMainView.xaml
    /// </summary>
    public partial class CollapsableAsyncMainView : Window
    {
        #region Constructor
        /// <summary>
        /// The title is kept separately so it can be restored after collapsing clears it.
        /// </summary>
        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            _title = title;
            Preloader.Load();
            InitializeComponent();
            DataContext = viewModel;
            SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }
        #endregion
        #region Apply corners
        /// <summary>
        /// The native handle exists only from SourceInitialized on, so the corner preference cannot
        /// be applied earlier.
        /// </summary>
        private void OnSourceInitialized(object sender, System.EventArgs e)
        {
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(hwnd);
        }

        [DllImport("dwmapi.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);

        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }
        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            DwmWindowCornerPreference corners = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            // Attribute 33 is the DWM window corner preference. The enum value is passed by
            // reference together with its four-byte size.
            DwmSetWindowAttribute(hwnd, 33, ref corners, sizeof(int));
        }
        #endregion
        /// <summary>
        /// The close button lives in the window template, so its TemplatedParent is this window.
        /// </summary>
        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            Window window = (Window)((FrameworkElement)sender).TemplatedParent;
            window.Close();
        }

        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            double newWidth = e.NewSize.Width;
            double prevWidth = e.PreviousSize.Width;
            // The first SizeChanged comes from zero width and is skipped. The next one records the
            // expanded width, and after that _widthOnStart is non-zero, so later resizes are
            // ignored. Example: 0→400 is skipped; 400→420 stores 420 as the width to expand back
            // to.
            if (_widthOnStart == 0 && prevWidth != 0)
            {
                _widthOnStart = newWidth;
                SizeToContent = SizeToContent.Width;
                Width = newWidth;
                // A collapse requested before the width was recorded is applied again here,
                // because that first measurement overrides the earlier Width.
                if (_startCollapsed)
                {
                    SetStartAsCollapsed();
                    _startCollapsed = false;
                }
            }
        }

        private double _widthOnStart;
        /// <summary>
        /// Collapsed width in device-independent units. IsCollapsed allows a tolerance of 1, while
        /// the button handler compares exactly.
        /// </summary>
        private double _widthCollapsed = 59;
        private bool _startCollapsed;
        private string _title = string.Empty;
        public override void OnApplyTemplate()
        {
            DependencyObject btnCollapse = GetTemplateChild("btnCollapse");
            if (btnCollapse != null)
            {
                ((Button)btnCollapse).Click += btnCollapseClick;
            }
            base.OnApplyTemplate();
        }
        /// <summary>
        /// Before the template is applied the button lookup returns null, so only the width and the
        /// flag are set. The flag makes the first recorded resize collapse the window again.
        /// </summary>
        public void SetStartAsCollapsed()
        {
            _startCollapsed = true;
            DependencyObject btnCollapse = GetTemplateChild("btnCollapse");
            Width = _widthCollapsed;
            if (btnCollapse != null)
            {
                XamlImage resultIcon = ((Button)btnCollapse).Content as XamlImage;
                resultIcon.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
            }
        }

        public bool IsCollapsed()
        {
            return Math.Abs(Width - _widthCollapsed) < 1;
        }
        /// <summary>
        /// Expanding restores the recorded start width and the title, and collapsing clears the
        /// title. Example: at width 59, a click sets the width back to, say, 420 and shows the left
        /// arrow.
        /// </summary>
        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;
                XamlImage resultIcon = ((Button)sender).Content as XamlImage;
                resultIcon.SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
                Title = _title;
            }
            else
            {
                Width = _widthCollapsed;
                XamlImage resultIcon = ((Button)sender).Content as XamlImage;
                resultIcon.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
                Title = "";
            }
        }
        protected override void OnSourceInitialized(System.EventArgs e)
        {
            base.OnSourceInitialized(e);

            // this hides both the minimize and maximize buttons
            this.HideMinimizeAndMaximizeButtons();
        }
    }
}
