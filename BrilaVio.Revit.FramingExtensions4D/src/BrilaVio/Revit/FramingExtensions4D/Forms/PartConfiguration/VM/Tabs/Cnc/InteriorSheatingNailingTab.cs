/*
 * Matches ExteriorSheatingNailingTab in every step but the tag. The caller's localization codes
 * and defaults set the caption and group box title, and the images use the base name
 * CNC_Nailing_Tab1 in the CNC tab folder.
 */
using BrilaVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrilaVio.Revit.FramingExtensions4D.Classes.Utils;

namespace BrilaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// The two MlCode parameters are the localization keys, and each default text is passed
        /// beside its key; the tag and images do not depend on any argument.
        /// </summary>
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "InteriorSheatingNailingTab";
            this.DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath = "pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component" +
                            "\\Forms" +
                            "\\PartConfiguration" +
                            "\\Resources" +
                            "\\Images" +
                            "\\Tabs" +
                            "\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";

            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
