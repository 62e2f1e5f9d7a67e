/*
 * Sets up the tab for the free start connection of the sheathing, taking its caption from
 * localization and its preview images from a folder inside this assembly's resources.
 */
using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    /// <summary>
    /// Shares the PartConnectionSettingsTab tag with the L corner and T connection tabs.
    /// </summary>
    public class FreeEndStartTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Free start connection tab covering outer and inner sheathing, with the third end
        /// connection preview image.
        /// </summary>
        public FreeEndStartTabProvider()
        {
            TAG = "PartConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionFreeEndStartConnectionSheathing");

            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\EndConnection" +
                            "\\Free-End-Outer-Inner\\";
            BaseImageName = "EndConnectionTree_Tab3";

            // Called only after BaseImagePath and BaseImageName are set, so it sees both.
            SetDefaultImages();
        }
    }
}
