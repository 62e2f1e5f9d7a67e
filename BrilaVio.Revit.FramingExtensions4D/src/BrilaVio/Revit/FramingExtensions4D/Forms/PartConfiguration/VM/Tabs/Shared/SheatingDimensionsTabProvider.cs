using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    /// <summary>
    /// Sheathing dimensions tab, the sheathing counterpart of the part dimensions tab, with the same
    /// tag and preview image name.
    /// </summary>
    public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingDimensionsTabProvider()
        {
            TAG = "SheathingDimensionsTree_Tab1";
            this.DisplayName = Localization.GetString("globalCaptionSheatingDimensions");

            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\SheatingDimensions\\";
            BaseImageName = "SheathingDimensionsTree_Tab1";

            // Must follow the path and name assignments, because the default images are built from
            // them.
            SetDefaultImages();
        }
    }
}
