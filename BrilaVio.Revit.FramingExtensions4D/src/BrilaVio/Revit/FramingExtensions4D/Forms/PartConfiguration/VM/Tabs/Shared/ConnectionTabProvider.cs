using Ac.Mui;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    /// <summary>
    /// T connection tab of the sheathing tree, with the T connection preview image.
    /// </summary>
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        public ConnectionTabProvider()
        {
            // This tag is also used by the L corner and end connection tabs.
            TAG = "PartConnectionSettingsTab";
            this.DisplayName = Localization.GetString("globalCaptionTConnection");

            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\T\\";
            BaseImageName = "TConnectionTree_Tab1";

            // Must follow the path and name assignments, because the default images are built from
            // them.
            SetDefaultImages();
        }
    }
}
