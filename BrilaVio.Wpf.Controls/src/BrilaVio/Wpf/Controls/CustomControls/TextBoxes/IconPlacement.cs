#nullable disable
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace BrilaVio.Wpf.Controls.CustomControls.TextBoxes
{
    /// <summary>
    /// Defines the placement options for icons in IconTextBox
    /// </summary>
    public enum IconPlacement
    {
        /// <summary>
        /// Icon is placed on the left side
        /// </summary>
        Left,

        /// <summary>
        /// Icon is placed on the right side
        /// </summary>
        Right
    }
}
