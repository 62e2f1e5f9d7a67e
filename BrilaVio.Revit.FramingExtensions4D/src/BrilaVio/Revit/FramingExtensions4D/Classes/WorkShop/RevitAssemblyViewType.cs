namespace BrilaVio.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>
    /// The kinds of view created for an assembly in a workshop drawing.
    /// </summary>
    public enum RevitAssemblyViewType
    {
        /// <summary>
        /// Elevation seen from the front.
        /// </summary>
        Elevation_FM,
        /// <summary>
        /// Elevation seen from the back.
        /// </summary>
        Elevation_BK,
        /// <summary>
        /// Plan seen from above.
        /// </summary>
        Plan_TOP,
        /// <summary>
        /// Plan seen from below.
        /// </summary>
        Plan_BOT,
        /// <summary>
        /// Elevation of the left small wall side.
        /// </summary>
        Elevation_LSmallWall,
        /// <summary>
        /// Elevation of the right small wall side.
        /// </summary>
        Elevation_RSmallWall,
        /// <summary>
        /// Detail section seen from the front or back.
        /// </summary>
        DetailSection_A,
        /// <summary>
        /// Detail section seen from the sides.
        /// </summary>
        DetailSection_B,
        /// <summary>
        /// Plan detail seen from above or below.
        /// </summary>
        Plan_Detail
    }
}
