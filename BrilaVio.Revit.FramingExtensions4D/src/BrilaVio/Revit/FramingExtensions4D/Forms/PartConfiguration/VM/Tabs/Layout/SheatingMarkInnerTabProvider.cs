/*
 * Sets up the inner sheathing variant of the sheathing mark tab. It shares the tag
 * "SheatingMarkTab" with the outer variant and takes Sheathing_LayoutTree_Tab1 images from the
 * SheathingLayout folder.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingMarkInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingMarkInnerTabProvider()
        {
            TAG = "SheatingMarkTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating");
            
            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\SheathingLayout\\";
            // The same Tab1 image set and caption key as the other inner layout tabs; only the tag
            // differs.
            BaseImageName = "Sheathing_LayoutTree_Tab1";

            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
