/*
 * Maps an assembly view type to the axis pair it looks along: front/back, left/right or
 * top/bottom. The detail-section and plan-detail checks come first, then a switch over specific
 * elevation and plan values, with INVALID as the fallback.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.WorkShop;

namespace BrilaVio.Revit.SmartAssemblies.TMP;

public static class ViewTypeAbstarctUtilities
{
    public static ViewTypeAbstarct GetViewPosition(RevitAssemblyViewType assViewType)
    {
        // These checks run before the switch, so a value matched by one of them takes that result
        // even if it also has a switch case.
        if (assViewType.IsDetailSectionA())
        {
            return ViewTypeAbstarct.FrontBack;
        }

        if (assViewType.IsDetailSectionB())
        {
            return ViewTypeAbstarct.LeftRight;
        }

        if (assViewType.IsPlanDetail())
        {
            return ViewTypeAbstarct.TopBottom;
        }

        switch (assViewType)
        {
            case RevitAssemblyViewType.Elevation_FM:
            case RevitAssemblyViewType.Elevation_BK:
                return ViewTypeAbstarct.FrontBack;
            case RevitAssemblyViewType.Plan_TOP:
            case RevitAssemblyViewType.Plan_BOT:
                return ViewTypeAbstarct.TopBottom;
            case RevitAssemblyViewType.Elevation_LSmallWall:
            case RevitAssemblyViewType.Elevation_RSmallWall:
                return ViewTypeAbstarct.LeftRight;
                
            // Any other value returns INVALID rather than throwing, so callers must check for it.
            default:
                return ViewTypeAbstarct.INVALID;
        }
    }
}
