/*
 * Sets up the inner sheathing variant of the additional opening offset tab. It uses a tag shared
 * with the outer variant, the inner sheathing caption key, and Sheathing_LayoutTree_Tab1 images
 * from the SheathingLayout folder.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetInnerTabProvider()
        {
            // AdditionalOpeningOffsetOutterTabProvider uses the same tag. The caption and the
            // image name (Tab1 here, Tab2 there) set the two apart.
            TAG = "AdditionalOpeningOffsetTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating");
            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";

            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
