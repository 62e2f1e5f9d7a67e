#nullable disable

using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace BrilaVio.Wpf.Controls.CustomControls.Panels
{
    /// <summary>
    /// Specifies when and how space is distributed around panel children.
    /// </summary>
    public enum SpacingMode
    {
        /// <summary>
        /// No added spacing.
        /// </summary>
        None,

        /// <summary>
        /// Even spacing around and between all children.
        /// </summary>
        Uniform,

        /// <summary>
        /// Space goes only between neighboring children, none at the outer edges.
        /// </summary>
        BetweenItemsOnly,

        /// <summary>
        /// Space goes only at the outer edges, none between children.
        /// </summary>
        StartAndEndOnly
    }
}
