/*
 * Checks that GetViewPosition maps each assembly view kind to its viewing direction pair,
 * including detail sections and plan details, and that a value outside the enum, 99, gives
 * INVALID.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.WorkShop;
using BrilaVio.Revit.SmartAssemblies.TMP;
using Xunit;

namespace BrilaVio.Tests.Revit.SmartAssemblies.TMP
{
    public class ViewTypeAbstarctUtilitiesTests
    {
        /// <summary>
        /// Section A faces front and back while section B faces left and right, so detail sections
        /// differ.
        /// </summary>
        [Theory]
        [InlineData(RevitAssemblyViewType.Elevation_BK, ViewTypeAbstarct.FrontBack)]
        [InlineData(RevitAssemblyViewType.Plan_TOP, ViewTypeAbstarct.TopBottom)]
        [InlineData(RevitAssemblyViewType.Elevation_RSmallWall, ViewTypeAbstarct.LeftRight)]
        [InlineData(RevitAssemblyViewType.DetailSection_A, ViewTypeAbstarct.FrontBack)]
        [InlineData(RevitAssemblyViewType.DetailSection_B, ViewTypeAbstarct.LeftRight)]
        [InlineData(RevitAssemblyViewType.Plan_Detail, ViewTypeAbstarct.TopBottom)]
        [InlineData((RevitAssemblyViewType)99, ViewTypeAbstarct.INVALID)]
        public void GetViewPosition_MapsKindToViewingDirection(RevitAssemblyViewType kind, ViewTypeAbstarct expected)
        {
            Assert.Equal(expected, ViewTypeAbstarctUtilities.GetViewPosition(kind));
        }
    }
}
