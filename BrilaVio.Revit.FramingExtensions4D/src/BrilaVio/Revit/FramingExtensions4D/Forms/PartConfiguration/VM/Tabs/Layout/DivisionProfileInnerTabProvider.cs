/*
 * Sets up the inner sheathing variant of the division profile tab. It shares the tag
 * "DivisionProfileTab" with the outer variant and takes Sheathing_LayoutTree_Tab1 images from the
 * SheathingLayout folder.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;


namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileInnerTabProvider()
        {
            TAG = "DivisionProfileTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating");
            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\SheathingLayout\\";
            // The same Tab1 image set as the other inner sheathing layout tabs, so changing it
            // here does not separate them.
            BaseImageName = "Sheathing_LayoutTree_Tab1";

            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
