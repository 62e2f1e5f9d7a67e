/*
 * Sets up the outer sheathing variant of the division profile tab. It shares the tag
 * "DivisionProfileTab" with the inner variant and takes Sheathing_LayoutTree_Tab2 images from the
 * SheathingLayout folder.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{

    public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileOuterTabProvider()
        {
            TAG = "DivisionProfileTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\SheathingLayout\\";
            // The same Tab2 image set as the other outer sheathing layout tabs; the caption key
            // also matches theirs.
            BaseImageName = "Sheathing_LayoutTree_Tab2";

            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
