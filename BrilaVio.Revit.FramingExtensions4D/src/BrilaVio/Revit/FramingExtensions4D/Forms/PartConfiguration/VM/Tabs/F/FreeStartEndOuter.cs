/*
 * Sets up the outer start-end connection tab. Its caption comes from a one-argument localization
 * lookup, and its images are EndConnectionTree_Tab2 from the Start-End-Connection-Outer folder.
 */
using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        public FreeStartEndOuter()
        {
            TAG = "PartConnectionSettingsTab";

            DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");

            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\EndConnection" +
                            "\\Start-End-Connection-Outer\\";
            // Tab2 here and Tab1 in FreeStartEndInner. The tag is shared with the other end
            // connection tabs, so folder and image name are what set them apart.
            BaseImageName = "EndConnectionTree_Tab2";

            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
