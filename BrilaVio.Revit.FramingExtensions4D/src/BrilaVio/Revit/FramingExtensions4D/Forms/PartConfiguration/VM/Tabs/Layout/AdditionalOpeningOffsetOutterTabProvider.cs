/*
 * Sets up the outer sheathing variant of the additional opening offset tab. It uses a tag shared
 * with the inner variant, the outer sheathing caption key, and Sheathing_LayoutTree_Tab2 images
 * from the SheathingLayout folder.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetOutterTabProvider()
        {
            TAG = "AdditionalOpeningOffsetTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\SheathingLayout\\";
            // Tab2 marks the outer variant and Tab1 the inner one. Both variants read from the
            // same folder.
            BaseImageName = "Sheathing_LayoutTree_Tab2";

            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
