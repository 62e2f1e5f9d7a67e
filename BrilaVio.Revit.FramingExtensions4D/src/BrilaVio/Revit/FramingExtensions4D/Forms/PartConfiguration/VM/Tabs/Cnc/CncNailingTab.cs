/*
 * Sets the tag, a caption and a group box title that both come from the same localization key, and
 * images from the CNC tab folder under the base name CNC_Nailing_Tab1, the same name
 * ExteriorSheatingNailingTab and InteriorSheatingNailingTab use.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{

    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";
            this.DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";

            // Called after the path and name are set, the order every image tab in these files
            // keeps.
            SetDefaultImages();
        }

    }
}
