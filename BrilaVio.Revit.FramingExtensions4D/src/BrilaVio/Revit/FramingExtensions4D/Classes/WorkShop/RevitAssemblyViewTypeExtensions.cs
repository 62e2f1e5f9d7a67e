namespace BrilaVio.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>
    /// Tells the detail kinds of assembly views apart.
    /// </summary>
    public static class RevitAssemblyViewTypeExtensions
    {
        /// <summary>
        /// True for the detail section seen from the front or back.
        /// </summary>
        public static bool IsDetailSectionA(this RevitAssemblyViewType viewType)
        {
            return viewType == RevitAssemblyViewType.DetailSection_A;
        }

        /// <summary>
        /// True for the detail section seen from the sides.
        /// </summary>
        public static bool IsDetailSectionB(this RevitAssemblyViewType viewType)
        {
            return viewType == RevitAssemblyViewType.DetailSection_B;
        }

        /// <summary>
        /// True for the plan detail seen from above or below.
        /// </summary>
        public static bool IsPlanDetail(this RevitAssemblyViewType viewType)
        {
            return viewType == RevitAssemblyViewType.Plan_Detail;
        }
    }
}
