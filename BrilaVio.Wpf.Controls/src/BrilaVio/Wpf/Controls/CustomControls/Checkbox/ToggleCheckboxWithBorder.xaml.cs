/*
 * Code-behind for a user control that exposes a label text and a checked state as dependency
 * properties for its markup to bind.
 */
using BrilaVio.Wpf.Controls.Core.Binding;
using System.Windows;
using System.Windows.Controls;

namespace BrilaVio.Wpf.Controls.CustomControls.Checkbox
{
    /// <summary>
    /// ToggleCheckboxWithBorder.xaml
    /// </summary>
    public partial class ToggleCheckboxWithBorder : UserControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text),
            typeof(string),
            typeof(ToggleCheckboxWithBorder),
            new PropertyMetadata(string.Empty));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// A change to IsChecked invalidates rendering. The metadata does not ask for two-way
        /// binding by default, so a binding needs Mode=TwoWay to carry toggles back to its source.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            nameof(IsChecked),
            typeof(bool),
            typeof(ToggleCheckboxWithBorder),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }



        public ToggleCheckboxWithBorder()
        {
            // Loads the control's markup, which must happen before any named element in it is
            // used.
            InitializeComponent();
        }
    }
}
