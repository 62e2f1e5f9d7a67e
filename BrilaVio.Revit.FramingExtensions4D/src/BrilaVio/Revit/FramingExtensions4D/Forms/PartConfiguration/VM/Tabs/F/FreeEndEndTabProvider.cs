/*
 * Sets up the free end-to-end connection tab. Its caption comes from a one-argument localization
 * lookup, and its images are EndConnectionTree_Tab4 from the Free-End-End-Outer-Inner folder.
 */
using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
    {
        public FreeEndEndTabProvider()
        {
            // The same tag is used by FreeStartEndInner, FreeStartEndOuter and
            // LOuterCornerOuterTabProvider, so TAG alone does not tell these tabs apart.
            TAG = "PartConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");

            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\EndConnection" +
                            "\\Free-End-End-Outer-Inner\\";
            BaseImageName = "EndConnectionTree_Tab4";

            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
