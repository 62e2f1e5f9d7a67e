/*
 * Sets up the inner start-end connection tab. Its caption comes from a one-argument localization
 * lookup, and its images are EndConnectionTree_Tab1 from the Start-End-Connection-Inner folder.
 */
using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        public FreeStartEndInner()
        {
            TAG = "PartConnectionSettingsTab";
            this.DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");

            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\EndConnection" +
                            "\\Start-End-Connection-Inner\\";
            // Tab1 here and Tab2 in FreeStartEndOuter, each read from its own folder. The tag
            // "PartConnectionSettingsTab" is the same for both.
            BaseImageName = "EndConnectionTree_Tab1";

            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
