/*
 * Sets up the outer sheathing variant of the sheathing layout tab. It shares the tag
 * "SheathingLayoutTab" with SheatingLayoutInnerTabProvider and takes Sheathing_LayoutTree_Tab2
 * images from the SheathingLayout folder.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutOuterTabProvider()
        {
            TAG = "SheathingLayoutTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\SheathingLayout\\" ;
            // Tab2 for outer and Tab1 for inner, the same split every layout pair in this folder
            // follows.
            BaseImageName = "Sheathing_LayoutTree_Tab2";

            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
