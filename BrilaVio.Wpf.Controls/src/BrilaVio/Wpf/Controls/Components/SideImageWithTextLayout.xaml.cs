/*
 * Declares the bindable settings of a user control that pairs an image with text: the image and
 * its size, the main text, a notification flag with its tooltip text, a second text with its own
 * visibility, and two menu-layout visibilities. Each is a dependency property whose CLR wrapper
 * only calls GetValue or SetValue, so values from XAML, styles and bindings all pass through the
 * WPF property system and no code here reacts to a change. By default the image is 48 by 48, no
 * notification shows, the second text is collapsed, and the horizontal menu is visible while the
 * vertical one is collapsed.
 */
using BrilaVio.Wpf.Controls.Core.Binding;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BrilaVio.Wpf.Controls.Components
{
    public partial class SideImageWithTextLayout : UserControl
    {
        /// <summary>
        /// The default is null, so no image is shown until a source is set or bound.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(
            nameof(ImageSource),
            typeof(ImageSource),
            typeof(SideImageWithTextLayout),
            new PropertyMetadata(null));

        public ImageSource ImageSource
        {
            // The property is registered as ImageSource, so the "as" cast only turns an unset
            // value into null and never hides a wrong type.
            get => GetValue(ImageSourceProperty) as ImageSource;
            set => SetValue(ImageSourceProperty, value);
        }

        /// <summary>
        /// The default must be the double 48.0 and not the int 48, because WPF rejects metadata
        /// whose default type differs from the registered property type.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register(
            nameof(ImageWidth),
            typeof(double),
            typeof(SideImageWithTextLayout),
            new PropertyMetadata(48.0));

        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register(
            nameof(ImageHeight),
            typeof(double),
            typeof(SideImageWithTextLayout),
            new PropertyMetadata(48.0));

        public double ImageWidth
        {
            get => (double)GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }

        public double ImageHeight
        {
            get => (double)GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }

        /// <summary>
        /// The default is an empty string rather than null, so a reader of Text gets "" when
        /// nothing was set.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text),
            typeof(string),
            typeof(SideImageWithTextLayout),
            new PropertyMetadata(string.Empty));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// The flag and NotificationToolTipText are separate properties, and nothing here clears
        /// the tooltip text when the flag turns off.
        /// </summary>
        public static readonly DependencyProperty ShowNotificationProperty = DependencyProperty.Register(
            nameof(ShowNotification),
            typeof(bool),
            typeof(SideImageWithTextLayout),
            new PropertyMetadata(false));

        public bool ShowNotification
        {
            get => (bool)GetValue(ShowNotificationProperty);
            set => SetValue(ShowNotificationProperty, value);
        }

        public static readonly DependencyProperty NotificationToolTipTextProperty = DependencyProperty.Register(
            nameof(NotificationToolTipText),
            typeof(string),
            typeof(SideImageWithTextLayout),
            new PropertyMetadata(string.Empty));

        public string NotificationToolTipText
        {
            get => (string)GetValue(NotificationToolTipTextProperty);
            set => SetValue(NotificationToolTipTextProperty, value);
        }

        public static readonly DependencyProperty TextObsoleteProperty = DependencyProperty.Register(
            nameof(TextObsolete),
            typeof(string),
            typeof(SideImageWithTextLayout),
            new PropertyMetadata(string.Empty));

        public string TextObsolete
        {
            get => (string)GetValue(TextObsoleteProperty);
            set => SetValue(TextObsoleteProperty, value);
        }

        /// <summary>
        /// Collapsed by default, so TextObsolete takes no layout space unless a caller makes it
        /// visible.
        /// </summary>
        public static readonly DependencyProperty ObsoleteTextVisibilityProperty = DependencyProperty.Register(
            nameof(ObsoleteTextVisibility),
            typeof(Visibility),
            typeof(SideImageWithTextLayout),
            new PropertyMetadata(Visibility.Collapsed));

        public Visibility ObsoleteTextVisibility
        {
            get => (Visibility)GetValue(ObsoleteTextVisibilityProperty);
            set => SetValue(ObsoleteTextVisibilityProperty, value);
        }

        /// <summary>
        /// Defaults to Collapsed while the horizontal variant defaults to Visible; nothing in this
        /// class keeps the two exclusive, so a caller switching layouts must set both.
        /// </summary>
        public static readonly DependencyProperty VisibilityVerticalMenuProperty = DependencyProperty.Register(
            nameof(VisibilityVerticalMenu),
            typeof(Visibility),
            typeof(SideImageWithTextLayout),
            new PropertyMetadata(Visibility.Collapsed));

        public Visibility VisibilityVerticalMenu
        {
            get => (Visibility)GetValue(VisibilityVerticalMenuProperty);
            set => SetValue(VisibilityVerticalMenuProperty, value);
        }

        public static readonly DependencyProperty VisibilityHorizontalMenuProperty = DependencyProperty.Register(
            nameof(VisibilityHorizontalMenu),
            typeof(Visibility),
            typeof(SideImageWithTextLayout),
            new PropertyMetadata(Visibility.Visible));

        public Visibility VisibilityHorizontalMenu
        {
            get => (Visibility)GetValue(VisibilityHorizontalMenuProperty);
            set => SetValue(VisibilityHorizontalMenuProperty, value);
        }

        public SideImageWithTextLayout()
        {
            // Loads the control's markup; named elements from the XAML exist only after this call.
            InitializeComponent();
        }
    }
}
