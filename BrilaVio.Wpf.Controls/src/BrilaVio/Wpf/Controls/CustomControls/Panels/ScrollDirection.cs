namespace BrilaVio.Wpf.Controls.CustomControls.Panels
{
    /// <summary>
    /// Specifies the scrolling direction.
    /// </summary>
    public enum ScrollDirection
    {
        /// <summary>
        /// Scroll vertically.
        /// </summary>
        Vertical,

        /// <summary>
        /// Scroll horizontally.
        /// </summary>
        Horizontal
    }
}
