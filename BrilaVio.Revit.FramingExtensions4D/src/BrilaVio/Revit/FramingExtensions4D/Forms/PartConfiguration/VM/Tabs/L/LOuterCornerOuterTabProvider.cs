/*
 * Gives the L connection tab its tag and a caption from a single localization key. It takes
 * LConnectionTree_Tab3 images from the Outer-Corner-Outer-Sheating folder under L, then loads the
 * default images.
 */
using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    /// <summary>
    /// L connection corner outer outer sheating tab
    /// </summary>
    public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public LOuterCornerOuterTabProvider()
        {
            // This tag string is shared with the end connection tabs under F, so code selecting by
            // TAG reaches all of them.
            TAG = "PartConnectionSettingsTab";
            this.DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");

            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\L" +
                            "\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";

            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
